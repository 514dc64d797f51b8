/*
 * The reader contract either searches default sources using an assembly's location or reads one
 * given file.
 */
using System.Reflection;

namespace IronSoftware.IronConfigurationManager.Infrastructure
{
    public interface IConfigurationReader
    {
        string Read(string key, Assembly context);
        string ReadFromFile(string key, string fileName, FileType fileType);
    }
}
