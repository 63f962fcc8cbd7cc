/*
 * Stored file record belonging to one channel; the tests expect deletion to fail while UsedCount
 * is 1 and to succeed once it is 0.
 */
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.FileSystem.File;

public class Files : Entity<Guid>
{
    public Guid ChannelId { get; set; }
    public string Title { get; set; }
    public string Extension { get; set; }
    public string Thumb { get; set; }
    public string Url { get; set; }
    public int UsedCount { get; set; }
    public DateTime CreateTime { get; set; }
}
