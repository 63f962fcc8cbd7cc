/*
 * Error with a message, which the tests expect when deleting a file whose UsedCount is 1.
 */
namespace QuaviNia.XTime.FileSystem.Exceptions;

public class FilesInUseErrorException(string name) : Exception(name);
