/*
 * Fields an existing file can change: its title and its category ids.
 */
namespace QuaviNia.XTime.FileSystem.File.Admin.Dtos;

public class FilesUpdateDto
{
    public string Title { get; set; }
    public List<Guid> Categories { get; set; }
}
