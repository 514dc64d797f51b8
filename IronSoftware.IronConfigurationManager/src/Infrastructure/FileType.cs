/*
 * Selects which parser, JSON or XML, reads a configuration file.
 */
namespace IronSoftware.IronConfigurationManager.Infrastructure
{
    public enum FileType
    {
        Json,
        XML
    }
}
