/*
 * Repository contract for file-category link rows, with no members beyond the generic ones.
 */
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.FileSystem.File;

public interface IFileCategoriesRepository : IRepository<FileCategories, Guid>
{
}
