/*
 * Error with a message, which the tests expect when selecting a file that has been deleted.
 */
namespace QuaviNia.XTime.Site.Exceptions;

public class DataNotExistsErrorException(string name) : Exception(name);
