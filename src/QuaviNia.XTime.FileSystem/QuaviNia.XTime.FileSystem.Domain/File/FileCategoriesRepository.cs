/*
 * Repository of file-category link rows, kept in memory by its base class.
 */
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.FileSystem.File;

public class FileCategoriesRepository : MemoryDbRepository<FileCategories, Guid>, IFileCategoriesRepository
{
}
