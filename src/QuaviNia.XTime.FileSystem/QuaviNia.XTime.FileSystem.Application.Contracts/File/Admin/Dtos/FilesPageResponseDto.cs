/*
 * One row of a file page: id, display fields and creation time, with no categories.
 */
namespace QuaviNia.XTime.FileSystem.File.Admin.Dtos;

public class FilesPageResponseDto
{
    public Guid Id { get; set; }
    public string Title { get; set; }
    public string Extension { get; set; }
    public string Thumb { get; set; }
    public string Url { get; set; }
    public DateTime CreateTime { get; set; }
}
