/*
 * Passes a list of placemarks straight to the CSVDocument base and adds only getDocumentType,
 * which reports the ParserFactory.ASC constant.
 */
using System.Xml.Serialization;
using KMLConverterLib.parser;
using KMLConverterLib.kml;
using KMLConverterLib.kml.serializer;
using System.Collections.Generic;
using KMLConverterLib.nokia;
using KMLConverterLib.nokia.serializer;
using System.Windows.Forms;
using KMLConverterLib.kml.utils;
using KMLConverterLib.csv;

namespace KMLConverterLib.tomtom
{
    public class AscDocument : CSVDocument
    {
        public AscDocument(List<Placemark> list) : base(list) {
        }

        public int getDocumentType()
        {
            return ParserFactory.ASC;
        }
    }
}
