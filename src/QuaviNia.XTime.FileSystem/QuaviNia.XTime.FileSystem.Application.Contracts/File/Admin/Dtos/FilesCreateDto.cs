/*
 * Input for creating a file record in one channel: its title, extension, thumbnail, URL and the
 * category ids to link to it.
 */
namespace QuaviNia.XTime.FileSystem.File.Admin.Dtos;

public class FilesCreateDto
{
    public Guid ChannelId { get; set; }
    public string Title { get; set; }
    public string Extension { get; set; }
    public string Thumb { get; set; }
    public string Url { get; set; }
    public List<Guid> Categories { get; set; }
}
