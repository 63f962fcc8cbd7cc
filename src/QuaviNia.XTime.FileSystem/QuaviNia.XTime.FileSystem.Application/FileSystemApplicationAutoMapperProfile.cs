/*
 * AutoMapper profile for the public DTOs, which maps Files to the page response.
 */
using AutoMapper;
using QuaviNia.XTime.FileSystem.File;
using QuaviNia.XTime.FileSystem.File.App.Dtos;

namespace QuaviNia.XTime.FileSystem;

public class FileSystemApplicationAutoMapperProfile : Profile
{
    public FileSystemApplicationAutoMapperProfile()
    {
        CreateMap<Files, FilesPageResponseDto>(MemberList.Destination);
    }
}
