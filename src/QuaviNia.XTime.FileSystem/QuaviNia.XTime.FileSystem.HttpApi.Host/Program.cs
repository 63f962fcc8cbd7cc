/*
 * Web host that registers the file system module's services. It exposes each admin service call as
 * a REST route under /api/file-system/admin/files, plus one site route for paging files.
 */
using QuaviNia.XTime.FileSystem;
using QuaviNia.XTime.FileSystem.File;
using QuaviNia.XTime.FileSystem.File.Admin.Dtos;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<FileSystemApplicationModule>();
var app = builder.Build();

var admin = app.MapGroup("/api/file-system/admin/files");
admin.MapGet("/{id}", (Guid id, IFilesAdminAppService service) => service.SelectAsync(id));
// [AsParameters] binds each property of the page request from the query string, for example
// ?ChannelId=...&PageIndex=1&PageSize=20.
admin.MapGet("/", ([AsParameters] FilesPageRequestDto input, IFilesAdminAppService service) => service.GetPageAsync(input));
admin.MapPost("/", (FilesCreateDto input, IFilesAdminAppService service) => service.InsertAsync(input));
admin.MapPut("/{id}", (Guid id, FilesUpdateDto input, IFilesAdminAppService service) => service.UpdateAsync(id, input));
admin.MapDelete("/{id}", (Guid id, IFilesAdminAppService service) => service.DeleteAsync(id));
// The site route binds the App request type, which inherits the same query fields.
app.MapGet("/api/file-system/files",
    ([AsParameters] QuaviNia.XTime.FileSystem.File.App.Dtos.FilesPageRequestDto input, IFilesAppService service) => service.GetPageAsync(input));

app.Run();
