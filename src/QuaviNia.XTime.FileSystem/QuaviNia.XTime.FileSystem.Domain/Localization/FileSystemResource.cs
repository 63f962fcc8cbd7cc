/*
 * Empty class in the localization namespace; it has no members.
 */
namespace QuaviNia.XTime.FileSystem.Localization;

public class FileSystemResource
{
}
