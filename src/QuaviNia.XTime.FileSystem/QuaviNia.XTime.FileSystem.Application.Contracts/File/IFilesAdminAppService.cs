/*
 * Admin contract for files: read one by id, create one, update or delete one by id, and page
 * through a channel's files. The HTTP host maps each of these calls to its own route.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using QuaviNia.XTime.FileSystem.File.Admin.Dtos;

namespace QuaviNia.XTime.FileSystem.File;

public interface IFilesAdminAppService : IApplicationService
{
    Task<FilesDto> SelectAsync(Guid id);
    Task<FilesCreateResponseDto> InsertAsync(FilesCreateDto input);
    Task<FilesUpdateResponseDto> UpdateAsync(Guid id, FilesUpdateDto input);
    Task DeleteAsync(Guid id);
    Task<PagedResultDto<FilesPageResponseDto>> GetPageAsync(FilesPageRequestDto input);
}
