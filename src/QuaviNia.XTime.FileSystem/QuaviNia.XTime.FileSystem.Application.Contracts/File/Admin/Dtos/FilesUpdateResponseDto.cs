/*
 * Result of an update, giving the file's id and title.
 */
namespace QuaviNia.XTime.FileSystem.File.Admin.Dtos;

public class FilesUpdateResponseDto
{
    public Guid Id { get; set; }
    public string Title { get; set; }
}
