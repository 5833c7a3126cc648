// Stand-in for the Dotnet.Commons library, which no package registry serves:
// only the one member that the OSM API code calls.
using System.IO;

namespace Dotnet.Commons.IO
{
    public class FileUtils
    {
        /// <summary>The whole text of the file at path.</summary>
        public static string ReadTextFile(string path)
        {
            return File.ReadAllText(path);
        }
    }
}
