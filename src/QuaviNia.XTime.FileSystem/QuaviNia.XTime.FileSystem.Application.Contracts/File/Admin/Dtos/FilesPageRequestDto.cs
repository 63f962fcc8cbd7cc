/*
 * Paging query for the files of one channel, which can be narrowed by category and by keyword.
 */
namespace QuaviNia.XTime.FileSystem.File.Admin.Dtos;

public class FilesPageRequestDto
{
    public Guid ChannelId { get; set; }
    public Guid? CategoryId { get; set; }
    public string? Keyword { get; set; }
    public int PageIndex { get; set; }
    public int PageSize { get; set; }

    /// <summary>
    /// PageIndex counts from 1, so index 3 with size 10 skips (3 - 1) * 10 = 20 rows.
    /// </summary>
    public int GetSkipCount() => (PageIndex - 1) * PageSize;
}
