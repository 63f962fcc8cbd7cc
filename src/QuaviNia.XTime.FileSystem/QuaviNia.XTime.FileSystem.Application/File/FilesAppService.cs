/*
 * Public paged listing of files in one channel, with optional category and keyword filters, mapped
 * through the application AutoMapper profile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using QuaviNia.XTime.FileSystem.File.App.Dtos;

namespace QuaviNia.XTime.FileSystem.File;

public class FilesAppService : FileSystemAppService,IFilesAppService
{
    private readonly IFilesRepository _filesRepository;
    private readonly IFileCategoriesRepository _fileCategoriesRepository;
    public FilesAppService(IFilesRepository filesRepository,IFileCategoriesRepository fileCategoriesRepository)
    {
        _filesRepository = filesRepository;
        _fileCategoriesRepository = fileCategoriesRepository;
    }
    
    
    public virtual async Task<PagedResultDto<FilesPageResponseDto>> GetPageAsync(FilesPageRequestDto input)
    {
        PagedAndSortedResultRequestDto requestDto = new PagedAndSortedResultRequestDto
        {
            MaxResultCount = input.PageSize,
            SkipCount = input.GetSkipCount()
        };
        
        var filesQueryable = await _filesRepository.GetQueryableAsync().ConfigureAwait(false);
        var query = filesQueryable.Where(files => files.ChannelId == input.ChannelId);
        // A null or Guid.Empty category skips the category filter.
        if (input.CategoryId != null && input.CategoryId != Guid.Empty)
        {
            var fileCategoriesQueryable = await _fileCategoriesRepository.GetQueryableAsync().ConfigureAwait(false);
            // The matching file ids are loaded into memory, and the files query then checks them
            // with Contains.
            var categoryFileIds = fileCategoriesQueryable.Where
            (x => x.CategoryId.Equals(input.CategoryId)).Select(x => x.FileId)
                .ToList();
            query = query.Where(x => categoryFileIds.Contains(x.Id));
        }
        // Unlike the admin listing, no ordering is applied here, so the order of rows across pages
        // is left to the data source.
        query = query.WhereIf(!string.IsNullOrEmpty(input.Keyword),
                x => x.Title.Contains(input.Keyword.Trim()));
        
        
        // The total is counted on the filtered query before paging.
        var count = query.Count();
        var list = query.PageBy(requestDto).ToList();
        var dtos = ObjectMapper.Map<List<Files>, List<FilesPageResponseDto>>(list);
        return new PagedResultDto<FilesPageResponseDto>(count, dtos);
    }
    
    
   
}
