/*
 * Base for this module's application services, which sets their localization resource and
 * object-mapper context.
 */
using QuaviNia.XTime.FileSystem.Localization;
using Volo.Abp.Application.Services;

namespace QuaviNia.XTime.FileSystem;

public abstract class FileSystemAppService : ApplicationService
{
    protected FileSystemAppService()
    {
        LocalizationResource = typeof(FileSystemResource);
        // This makes ObjectMapper use the mapper registered for FileSystemApplicationModule.
        ObjectMapperContext = typeof(FileSystemApplicationModule);
    }
}
