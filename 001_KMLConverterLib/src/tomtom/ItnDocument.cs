/*
 * Wraps a placemark list in the CSVDocument base and reports ParserFactory.ASC as its type, the
 * same value AscDocument returns.
 */
using System.Collections.Generic;
using KMLConverterLib.parser;
using KMLConverterLib.kml;
using KMLConverterLib.csv;

namespace KMLConverterLib.tomtom
{
    public class ItnDocument : CSVDocument
    {
        public ItnDocument(List<Placemark> list) : base(list) {
        }

        public int getDocumentType()
        {
            return ParserFactory.ASC;
        }
    }
}
