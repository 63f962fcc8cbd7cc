/*
 * Builds unsaved link rows, one per category id, each with a fresh id; nothing is stored here, and
 * a repeated category id gives repeated rows.
 */
using Volo.Abp.Domain.Services;

namespace QuaviNia.XTime.FileSystem.File.Manager;

public class FileCategoriesManager : DomainService
{
    public Task<List<FileCategories>> CreateAsync(Guid fileId, List<Guid> categories)
    {
        // An empty list gives an empty result, and a null list throws from Select.
        return Task.FromResult(categories.Select(x => new FileCategories { Id = Guid.NewGuid(), FileId = fileId, CategoryId = x }).ToList());
    }
}
