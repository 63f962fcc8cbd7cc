/*
 * Module class for the contracts layer, with no service registrations of its own.
 */
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.FileSystem;

public class FileSystemApplicationContractsModule : AbpModule
{
}
