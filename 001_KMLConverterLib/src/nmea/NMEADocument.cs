/*
 * Holds NMEA-derived placemarks with all of CSVDocument's behavior, differing only in reporting
 * the NMEA document type.
 */
using System.Collections.Generic;
using KMLConverterLib.kml;
using KMLConverterLib.csv;
using KMLConverterLib.parser;

namespace KMLConverterLib.nmea
{
    public class NMEADocument : CSVDocument
    {
        public NMEADocument(List<Placemark> list)
            : base(list)
        {
            

        }

        #region GeoDocumentInterface
        /// <summary>
        /// Needed to determine the correct exporters.
        /// </summary>
        /// <returns></returns>
        public int getDocumentType()
        {
            return ParserFactory.NMEA;
        }
        #endregion GeoDocumentInterface
    }
}
