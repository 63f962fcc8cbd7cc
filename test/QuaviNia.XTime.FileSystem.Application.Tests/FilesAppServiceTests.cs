/*
 * xUnit tests that drive the admin and site services through a container built from the file
 * system module. They check create, read, update and delete, including category links and the
 * in-use guard, and paging filtered by category and keyword.
 */
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.FileSystem.Exceptions;
using QuaviNia.XTime.FileSystem.File;
using QuaviNia.XTime.FileSystem.File.Admin.Dtos;
using QuaviNia.XTime.Site.Exceptions;
using Xunit;

namespace QuaviNia.XTime.FileSystem;

public class FilesAppServiceTests
{
    /// <summary>
    /// A new container is built for each test instance, but the in-memory repositories keep their
    /// rows in a static list shared across containers. Rows from other tests therefore remain, and
    /// the paging checks filter on this instance's fresh channel id.
    /// </summary>
    private readonly IServiceProvider _provider = new ServiceCollection().AddApplication<FileSystemApplicationModule>().BuildServiceProvider();
    private readonly Guid _channelId = Guid.NewGuid();

    /// <summary>
    /// Resolved again on each use, so every access gets a new transient service over the same
    /// shared rows.
    /// </summary>
    private IFilesAdminAppService Admin => _provider.GetRequiredService<IFilesAdminAppService>();

    /// <summary>
    /// Inserts a .pdf file into this test's channel and returns the new id; the params list lets
    /// callers pass category ids inline.
    /// </summary>
    private async Task<Guid> InsertAsync(string title, params List<Guid> categories)
    {
        return (await Admin.InsertAsync(new FilesCreateDto { ChannelId = _channelId, Title = title, Extension = ".pdf", Categories = categories })).Id;
    }

    [Fact]
    public async Task Admin_adds_reads_changes_and_deletes_a_file_with_its_categories()
    {
        Guid a = Guid.NewGuid(), b = Guid.NewGuid();
        var id = await InsertAsync("report", a, b);
        // The categories are expected back in the order they were given.
        Assert.Equal([a, b], (await Admin.SelectAsync(id)).Categories.Select(x => x.CategoryId));

        await Admin.UpdateAsync(id, new FilesUpdateDto { Title = "renamed", Categories = [b] });
        var dto = await Admin.SelectAsync(id);
        Assert.Equal(("renamed", ".pdf", b), (dto.Title, dto.Extension, dto.Categories.Single().CategoryId));

        // The in-memory repository hands back the stored instance itself, so setting UsedCount
        // below changes the stored row without an update call.
        var file = await _provider.GetRequiredService<IFilesRepository>().FirstOrDefaultAsync(x => x.Id == id);
        file!.UsedCount = 1;
        await Assert.ThrowsAsync<FilesInUseErrorException>(() => Admin.DeleteAsync(id));
        file.UsedCount = 0;
        await Admin.DeleteAsync(id);
        await Assert.ThrowsAsync<DataNotExistsErrorException>(() => Admin.SelectAsync(id));
        // Deleting the file is expected to remove its category links as well.
        Assert.Empty(await _provider.GetRequiredService<IFileCategoriesRepository>().GetListAsync(x => x.FileId == id));
    }

    [Fact]
    public async Task Admin_and_site_page_a_channel_by_category_and_keyword()
    {
        Guid a = Guid.NewGuid(), none = Guid.NewGuid();
        await InsertAsync("alpha one", a);
        var newest = await InsertAsync("alpha two", a);
        var beta = await InsertAsync("beta");

        // Category a has two files; page 1 of size 1 is expected to hold the later insert, so
        // results come newest first, and TotalCount counts every match (2), not just the page.
        var page = await Admin.GetPageAsync(new() { ChannelId = _channelId, CategoryId = a, PageIndex = 1, PageSize = 1 });
        Assert.Equal((2, newest), (page.TotalCount, page.Items.Single().Id));
        // The keyword has spaces around it, yet the test expects it to match "beta", so it is
        // expected to be trimmed before matching.
        page = await Admin.GetPageAsync(new() { ChannelId = _channelId, Keyword = " beta ", PageIndex = 1, PageSize = 9 });
        Assert.Equal(beta, page.Items.Single().Id);
        Assert.Empty((await Admin.GetPageAsync(new() { ChannelId = _channelId, CategoryId = none, PageIndex = 1, PageSize = 9 })).Items);

        var site = _provider.GetRequiredService<IFilesAppService>();
        // The site service is expected to apply the same category filter as the admin one.
        Assert.Empty((await site.GetPageAsync(new() { ChannelId = _channelId, CategoryId = none, PageIndex = 1, PageSize = 9 })).Items);
        Assert.Equal(2, (await site.GetPageAsync(new() { ChannelId = _channelId, CategoryId = a, PageIndex = 1, PageSize = 9 })).TotalCount);
    }
}
