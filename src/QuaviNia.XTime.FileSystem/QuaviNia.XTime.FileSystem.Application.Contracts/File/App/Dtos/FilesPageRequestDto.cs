/*
 * Site-side paging query, the same as the admin query it inherits from.
 */
namespace QuaviNia.XTime.FileSystem.File.App.Dtos;

public class FilesPageRequestDto : Admin.Dtos.FilesPageRequestDto
{
}
