/*
 * Repository contract for file records, with no members beyond the generic ones.
 */
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.FileSystem.File;

public interface IFilesRepository : IRepository<Files, Guid>
{
}
