/*
 * AutoMapper maps for the admin service, from Files and FileCategories to the admin DTOs.
 */
using AutoMapper;
using QuaviNia.XTime.FileSystem.File;
using QuaviNia.XTime.FileSystem.File.Admin.Dtos;

namespace QuaviNia.XTime.FileSystem;

public class FileSystemAdminApplicationAutoMapperProfile : Profile
{
    public FileSystemAdminApplicationAutoMapperProfile()
    {
        // MemberList.Destination means that configuration validation checks destination members,
        // so each DTO property needs a matching source.
        CreateMap<Files, FilesDto>(MemberList.Destination);
        CreateMap<Files, FilesCreateResponseDto>(MemberList.Destination);
        CreateMap<Files, FilesUpdateResponseDto>(MemberList.Destination);
        CreateMap<Files, FilesPageResponseDto>(MemberList.Destination);
        CreateMap<FileCategories, FilesDtoCategory>(MemberList.Destination);

    }
}
