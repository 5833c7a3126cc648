/*
 * A CSV document over placemarks that reports the LOC parser type.
 */
using System.Collections.Generic;
using KMLConverterLib.kml;
using KMLConverterLib.csv;
using KMLConverterLib.parser;


namespace KMLConverterLib.geocaching
{
    public class GeocachingDocument : CSVDocument
    {
        public GeocachingDocument(List<Placemark> list)
            : base(list)
        {
        }

        /// <summary>
        /// This hides the base method rather than overriding it, so calls made through a
        /// CSVDocument reference do not reach it.
        /// </summary>
        public new int getDocumentType()
        {
            return ParserFactory.LOC;
        }

    }
}
