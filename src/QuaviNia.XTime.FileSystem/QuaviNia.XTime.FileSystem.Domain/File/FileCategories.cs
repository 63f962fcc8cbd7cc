/*
 * Link row that joins one file id to one category id, and has its own id as well.
 */
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.FileSystem.File;

public class FileCategories : Entity<Guid>
{
    public Guid FileId { get; set; }
    public Guid CategoryId { get; set; }
}
