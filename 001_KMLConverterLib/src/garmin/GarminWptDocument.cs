/*
 * Holds Garmin waypoint placemarks by passing the list to the CSVDocument base, and reports
 * ParserFactory.GARMINWPT as its type.
 */
using System.Collections.Generic;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
using KMLConverterLib.parser;

namespace KMLConverterLib.garmin {
	/// <summary>
	/// Waypoint document for garmin waypoint files
	/// </summary>
    public class GarminWptDocument : KMLConverterLib.csv.CSVDocument {

        #region IDocument Members

        public int getDocumentType() {
            return ParserFactory.GARMINWPT;
        }
        public GarminWptDocument(List<Placemark> list) 
		: base(list) {
		}


        #endregion
    }
}
