/*
 * Contract for a format reader that parses into an IGeoDocument and exports to a file.
 */
using System.IO;
using KMLConverterLib.kml;

namespace KMLConverterLib.parser
{
    public interface IParser
    {
        IGeoDocument parse(string filename);
        IGeoDocument parse(TextReader textreader);

        void export(string filename, IGeoDocument kml);
        void exportToKML(string filename, IGeoDocument exportdoc);
    }
}
