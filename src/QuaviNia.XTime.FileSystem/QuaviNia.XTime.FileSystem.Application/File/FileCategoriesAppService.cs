/*
 * Application service for file categories that receives the category repository through its
 * constructor and keeps it in a read-only field.
 */
namespace QuaviNia.XTime.FileSystem.File;

public class FileCategoriesAppService : FileSystemAppService, IFileCategoriesAppService
{
    private readonly IFileCategoriesRepository _fileCategoriesRepository;
    
    public FileCategoriesAppService(IFileCategoriesRepository fileCategoriesRepository)
    {
        _fileCategoriesRepository = fileCategoriesRepository;
    }
}
