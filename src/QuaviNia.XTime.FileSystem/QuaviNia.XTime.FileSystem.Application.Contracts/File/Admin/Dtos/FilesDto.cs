/*
 * Detail view of one file, with its linked categories as a list of objects that each hold one
 * category id.
 */
namespace QuaviNia.XTime.FileSystem.File.Admin.Dtos;

public class FilesDto
{
    public Guid Id { get; set; }
    public string Title { get; set; }
    public string Extension { get; set; }
    public string Thumb { get; set; }
    public string Url { get; set; }
    public List<FilesDtoCategory> Categories { get; set; }
}

public class FilesDtoCategory
{
    public Guid CategoryId { get; set; }
}
