/*
 * Site-side page row, adding nothing to the admin row it inherits.
 */
namespace QuaviNia.XTime.FileSystem.File.App.Dtos;

public class FilesPageResponseDto : Admin.Dtos.FilesPageResponseDto
{
}
