/*
 * Module that loads the domain, contracts, DDD application, AutoMapper and site application
 * modules, and sets up AutoMapper for this assembly.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using QuaviNia.XTime.Site;

namespace QuaviNia.XTime.FileSystem;

[DependsOn(
    typeof(FileSystemDomainModule),
    typeof(FileSystemApplicationContractsModule),
    typeof(AbpDddApplicationModule),
    typeof(AbpAutoMapperModule),
    typeof(SiteApplicationModule)
)]
public class FileSystemApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Registers a mapper keyed to this module, which the ObjectMapperContext in
        // FileSystemAppService selects.
        context.Services.AddAutoMapperObjectMapper<FileSystemApplicationModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // Adds every profile in this assembly; validate: false skips checking their member
            // lists.
            options.AddMaps<FileSystemApplicationModule>(validate: false);
        });
    }
}
