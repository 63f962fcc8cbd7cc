/*
 * Site-facing contract that only pages through a channel's files, using the App DTO types.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using QuaviNia.XTime.FileSystem.File.App.Dtos;

namespace QuaviNia.XTime.FileSystem.File;

public interface IFilesAppService : IApplicationService
{
    Task<PagedResultDto<FilesPageResponseDto>> GetPageAsync(FilesPageRequestDto input);
}
