/*
 * Admin operations on stored files and the category links attached to them. Writes build or change
 * a Files entity through FilesManager, save it with the files repository, and then write its
 * FileCategories rows, which are keyed by file id and built by FileCategoriesManager. Reads turn
 * entities into DTOs with ObjectMapper, using the admin AutoMapper profile. An unknown id raises
 * DataNotExistsErrorException. Paging filters by channel, by an optional category and by a
 * keyword, and returns the newest files first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using QuaviNia.XTime.FileSystem.File.Manager;
using QuaviNia.XTime.FileSystem.Exceptions;
using QuaviNia.XTime.FileSystem.File.Admin.Dtos;
using QuaviNia.XTime.Site.Exceptions;

namespace QuaviNia.XTime.FileSystem.File;

public class FilesAdminAppService : FileSystemAppService,IFilesAdminAppService
{
    private readonly IFilesRepository _filesRepository;
    private readonly FilesManager _filesManager;
    private readonly IFileCategoriesRepository _fileCategoriesRepository;
    private readonly FileCategoriesManager _fileCategoriesManager;

    public FilesAdminAppService(IFilesRepository filesRepository,FilesManager filesManager,IFileCategoriesRepository fileCategoriesRepository,FileCategoriesManager fileCategoriesManager)
    {
        _filesRepository = filesRepository;
        _filesManager = filesManager;
        _fileCategoriesRepository = fileCategoriesRepository;
        _fileCategoriesManager = fileCategoriesManager;
    }

    public async Task<FilesDto> SelectAsync(Guid id)
    {
        var model = await _filesRepository.FirstOrDefaultAsync(x =>x.Id == id).ConfigureAwait(false);
        if (model is null)
        {
            throw new DataNotExistsErrorException(nameof(id));
        }
        var dto = ObjectMapper.Map<Files, FilesDto>(model);
        // Category links live in their own table keyed by FileId, so they are loaded separately
        // from the file.
        var categories = await _fileCategoriesRepository.GetListAsync(x=>x.FileId == id).ConfigureAwait(false);
        // Categories is replaced only when rows exist, so a file without links keeps whatever
        // value the mapping produced.
        if (categories.Any())
        {
            dto.Categories = ObjectMapper.Map<List<FileCategories>, List<FilesDtoCategory>>(categories);
        }
        
        
        return dto;
    }


    public async Task<FilesCreateResponseDto> InsertAsync(FilesCreateDto input)
    {
        var model = await _filesManager.CreateAsync(input.ChannelId,input.Title, input.Extension, input.Thumb, input.Url).ConfigureAwait(false);
        // The file is saved before its categories, so the category rows are built with the id of
        // the saved model.
        model = await _filesRepository.InsertAsync(model).ConfigureAwait(false);
        
        
        if (input.Categories != null && input.Categories.Any())
        {
            var categories = await _fileCategoriesManager.CreateAsync(model.Id,input.Categories).ConfigureAwait(false);
            await _fileCategoriesRepository.InsertManyAsync(categories).ConfigureAwait(false);
        }
        return ObjectMapper.Map<Files, FilesCreateResponseDto>(model);
    }
    

    public async Task<FilesUpdateResponseDto> UpdateAsync(Guid id,FilesUpdateDto input)
    {
        var model = await _filesRepository.FirstOrDefaultAsync(x =>x.Id == id).ConfigureAwait(false);
        if (model is null)
        {
            throw new DataNotExistsErrorException(nameof(id));
        }
         // Only the title is taken from the input; extension, thumb and url are passed back from
         // the stored model, so they never change here.
         model = await _filesManager.UpdateAsync(model, input.Title, model.Extension, model.Thumb, model.Url).ConfigureAwait(false);

         model = await _filesRepository.UpdateAsync(model).ConfigureAwait(false);
         // All existing links are removed before new ones are added, so an update replaces the
         // whole set, and a null or empty Categories leaves the file with no categories at all.
         await _fileCategoriesRepository.DeleteDirectAsync(x => x.FileId == id).ConfigureAwait(false);
         if (input.Categories != null && input.Categories.Any())
         {
             var categories = await _fileCategoriesManager.CreateAsync(model.Id,input.Categories).ConfigureAwait(false);
             await _fileCategoriesRepository.InsertManyAsync(categories).ConfigureAwait(false);
         }
         
         return ObjectMapper.Map<Files, FilesUpdateResponseDto>(model);
    }
    
    public async Task DeleteAsync(Guid id)
    {
        Files? model = await _filesRepository.FirstOrDefaultAsync(x =>x.Id == id).ConfigureAwait(false);
        if (model is null)
        {
            throw new DataNotExistsErrorException(nameof(id));
        }

        // A file whose UsedCount is above zero is refused, for example a count of 1 raises
        // FilesInUseErrorException.
        if (model.UsedCount > 0)
        {
            throw new FilesInUseErrorException(nameof(model.Title));
        }
        await _filesRepository.DeleteAsync(x => x.Id == model.Id).ConfigureAwait(false);
        // Category rows are removed after the file, matched by the same id.
        await _fileCategoriesRepository.DeleteAsync(x => x.FileId == id).ConfigureAwait(false);
        
    }


    public virtual async Task<PagedResultDto<FilesPageResponseDto>> GetPageAsync(FilesPageRequestDto input)
    {
        // The page request is turned into the ABP paging DTO that PageBy reads.
        PagedAndSortedResultRequestDto requestDto = new PagedAndSortedResultRequestDto
        {
            MaxResultCount = input.PageSize,
            SkipCount = input.GetSkipCount()
        };
        
        var filesQueryable = await _filesRepository.GetQueryableAsync().ConfigureAwait(false);
        var query = filesQueryable.Where(files => files.ChannelId == input.ChannelId);
        
        // A null or Guid.Empty category means no category filter.
        if (input.CategoryId != null && input.CategoryId != Guid.Empty)
        {
            var fileCategoriesQueryable = await _fileCategoriesRepository.GetQueryableAsync().ConfigureAwait(false);
            // ToList runs the category query at once and keeps the matching file ids in memory;
            // the files query then tests them with Contains.
            var categoryFileIds = fileCategoriesQueryable.Where
            (x => x.CategoryId.Equals(input.CategoryId)).Select(x => x.FileId)
                .ToList();

            query = query.Where(x => categoryFileIds.Contains(x.Id));
        }
        // The keyword filter applies only to a non-empty keyword, which is trimmed before
        // matching; sorting by CreateTime puts the newest files first and gives pages a fixed
        // order.
        query = query.WhereIf(!string.IsNullOrEmpty(input.Keyword),
                x => x.Title.Contains(input.Keyword.Trim()))
            .OrderByDescending(x => x.CreateTime);
        
        
        // The count is taken before paging, so the total covers every match and not just the
        // current page.
        var count = query.Count();
        var list = query.PageBy(requestDto).ToList();
        var dtos = ObjectMapper.Map<List<Files>, List<FilesPageResponseDto>>(list);
        return new PagedResultDto<FilesPageResponseDto>(count, dtos);
    }


   
}
