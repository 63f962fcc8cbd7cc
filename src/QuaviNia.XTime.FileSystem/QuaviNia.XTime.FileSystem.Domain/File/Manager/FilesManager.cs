/*
 * Builds and edits file entities in memory without saving them. CreateAsync sets a new id, the
 * channel and a local-time CreateTime, then passes the entity to UpdateAsync to fill in the
 * editable fields.
 */
using Volo.Abp.Domain.Services;

namespace QuaviNia.XTime.FileSystem.File.Manager;

public class FilesManager : DomainService
{
    public Task<Files> CreateAsync(Guid channelId, string title, string extension, string thumb, string url)
    {
        var model = new Files { Id = Guid.NewGuid(), ChannelId = channelId, CreateTime = DateTime.Now };
        return UpdateAsync(model, title, extension, thumb, url);
    }

    /// <summary>
    /// Changes and returns the same instance, leaving Id, ChannelId and CreateTime as they were.
    /// </summary>
    public Task<Files> UpdateAsync(Files model, string title, string extension, string thumb, string url)
    {
        model.Title = title;
        model.Extension = extension;
        model.Thumb = thumb;
        model.Url = url;
        return Task.FromResult(model);
    }
}
