/*
 * Module class for the domain layer, with no registrations of its own.
 */
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.FileSystem;

public class FileSystemDomainModule : AbpModule
{
}
