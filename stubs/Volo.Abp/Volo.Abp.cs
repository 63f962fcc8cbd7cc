// Stand-in for the ABP Framework, which no registry here serves: only what this project calls, with in-memory repositories.
using System.Linq.Expressions;
using System.Reflection;
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AutoMapper;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Modularity;

namespace Volo.Abp.Modularity
{
    public interface ITransientDependency
    {
    }

    public class ServiceConfigurationContext(IServiceCollection services)
    {
        public IServiceCollection Services { get; } = services;
    }

    public class DependsOnAttribute(params Type[] dependedTypes) : Attribute
    {
        public Type[] DependedTypes { get; } = dependedTypes;
    }

    public abstract class AbpModule
    {
        internal IServiceCollection Services { get; set; } = null!;

        public virtual void ConfigureServices(ServiceConfigurationContext context)
        {
        }

        protected void Configure<TOptions>(Action<TOptions> configureOptions) where TOptions : class =>
            Services.Configure(configureOptions);
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpServiceCollectionExtensions
    {
        public static IServiceCollection AddApplication<TStartupModule>(this IServiceCollection services) where TStartupModule : AbpModule
        {
            var moduleTypes = FindModuleTypes(typeof(TStartupModule)).Distinct().ToList();
            foreach (var type in moduleTypes.Select(x => x.Assembly).Distinct().SelectMany(x => x.GetTypes())
                         .Where(x => !x.IsAbstract && typeof(ITransientDependency).IsAssignableFrom(x)))
            {
                // Each type is registered under every interface it implements and under itself,
                // unlike ABP, which by default exposes a class only as itself and its default
                // interfaces.
                foreach (var serviceType in type.GetInterfaces().Append(type))
                {
                    services.AddTransient(serviceType, provider =>
                    {
                        var service = ActivatorUtilities.CreateInstance(provider, type);
                        (service as ApplicationService)?.ServiceProvider = provider;
                        return service;
                    });
                }
            }
            foreach (var module in moduleTypes.Select(x => (AbpModule)Activator.CreateInstance(x)!))
            {
                module.Services = services;
                module.ConfigureServices(new ServiceConfigurationContext(services));
            }
            return services;
        }

        private static IEnumerable<Type> FindModuleTypes(Type moduleType) =>
            (moduleType.GetCustomAttribute<DependsOnAttribute>()?.DependedTypes ?? []).SelectMany(FindModuleTypes).Append(moduleType);

        /// <summary>
        /// Registers a keyed AutoMapper IMapper for each context type, unlike ABP, which registers
        /// an IObjectMapper&lt;TContext&gt;.
        /// </summary>
        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
            services.AddKeyedSingleton(typeof(TContext), (provider, _) => new MapperConfiguration(x =>
                x.AddMaps(provider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Assemblies)).CreateMapper());
    }
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperModule : AbpModule
    {
    }

    public class AbpAutoMapperOptions
    {
        public List<Assembly> Assemblies { get; } = [];

        /// <summary>
        /// validate is ignored in this stub; in ABP, passing true makes the mapping configuration
        /// be validated.
        /// </summary>
        public void AddMaps<TModule>(bool validate) => Assemblies.Add(typeof(TModule).Assembly);
    }
}

namespace Volo.Abp.Application
{
    public class AbpDddApplicationModule : AbpModule
    {
    }
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService
    {
    }

    public abstract class ApplicationService : IApplicationService, ITransientDependency
    {
        public IServiceProvider ServiceProvider { get; set; } = null!;
        protected Type? LocalizationResource { get; set; }
        protected Type? ObjectMapperContext { get; set; }
        protected IMapper ObjectMapper => ServiceProvider.GetRequiredKeyedService<IMapper>(ObjectMapperContext);
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class PagedResultDto<T>(long totalCount, IReadOnlyList<T> items)
    {
        public long TotalCount { get; set; } = totalCount;
        public IReadOnlyList<T> Items { get; set; } = items;
    }

    public class PagedAndSortedResultRequestDto
    {
        public int MaxResultCount { get; set; }
        public int SkipCount { get; set; }
    }
}

namespace System.Linq
{
    public static class AbpQueryableExtensions
    {
        public static IQueryable<T> WhereIf<T>(this IQueryable<T> query, bool condition, Expression<Func<T, bool>> predicate) =>
            condition ? query.Where(predicate) : query;

        public static IQueryable<T> PageBy<T>(this IQueryable<T> query, PagedAndSortedResultRequestDto request) =>
            query.Skip(request.SkipCount).Take(request.MaxResultCount);
    }
}

namespace Volo.Abp.Domain.Entities
{
    public abstract class Entity<TKey>
    {
        /// <summary>
        /// Id has a public setter in this stub, unlike ABP, whose Entity&lt;TKey&gt;.Id setter is
        /// protected.
        /// </summary>
        public TKey Id { get; set; } = default!;
    }
}

namespace Volo.Abp.Domain.Services
{
    public abstract class DomainService : ITransientDependency
    {
    }
}

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity, TKey> where TEntity : Entity<TKey>
    {
        Task<IQueryable<TEntity>> GetQueryableAsync();
        Task<TEntity?> FirstOrDefaultAsync(Expression<Func<TEntity, bool>> predicate);
        Task<List<TEntity>> GetListAsync(Expression<Func<TEntity, bool>> predicate);
        Task<TEntity> InsertAsync(TEntity entity);
        Task InsertManyAsync(IEnumerable<TEntity> entities);
        Task<TEntity> UpdateAsync(TEntity entity);
        Task DeleteAsync(Expression<Func<TEntity, bool>> predicate);
        Task DeleteDirectAsync(Expression<Func<TEntity, bool>> predicate);
    }

    public abstract class MemoryDbRepository<TEntity, TKey> : IRepository<TEntity, TKey>, ITransientDependency
        where TEntity : Entity<TKey>
    {
        private static readonly List<TEntity> Rows = [];

        public Task<IQueryable<TEntity>> GetQueryableAsync() => Task.FromResult(Rows.AsQueryable());

        public Task<TEntity?> FirstOrDefaultAsync(Expression<Func<TEntity, bool>> predicate) => Task.FromResult(Rows.AsQueryable().FirstOrDefault(predicate));

        public Task<List<TEntity>> GetListAsync(Expression<Func<TEntity, bool>> predicate) => Task.FromResult(Rows.AsQueryable().Where(predicate).ToList());

        public Task<TEntity> InsertAsync(TEntity entity)
        {
            Rows.Add(entity);
            return Task.FromResult(entity);
        }

        public Task InsertManyAsync(IEnumerable<TEntity> entities)
        {
            Rows.AddRange(entities);
            return Task.CompletedTask;
        }

        public Task<TEntity> UpdateAsync(TEntity entity)
        {
            Rows[Rows.FindIndex(x => x.Id!.Equals(entity.Id))] = entity;
            return Task.FromResult(entity);
        }

        public Task DeleteAsync(Expression<Func<TEntity, bool>> predicate)
        {
            Rows.RemoveAll(predicate.Compile().Invoke);
            return Task.CompletedTask;
        }

        public Task DeleteDirectAsync(Expression<Func<TEntity, bool>> predicate) => DeleteAsync(predicate);
    }
}
