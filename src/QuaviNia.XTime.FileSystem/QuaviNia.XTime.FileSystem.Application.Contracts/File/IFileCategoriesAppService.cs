/*
 * Application service contract for file categories; it declares no operations.
 */
using Volo.Abp.Application.Services;

namespace QuaviNia.XTime.FileSystem.File;

public interface IFileCategoriesAppService : IApplicationService
{
}
