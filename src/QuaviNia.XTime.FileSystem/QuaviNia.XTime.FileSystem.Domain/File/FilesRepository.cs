/*
 * Repository of file records, kept in memory by its base class.
 */
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.FileSystem.File;

public class FilesRepository : MemoryDbRepository<Files, Guid>, IFilesRepository
{
}
