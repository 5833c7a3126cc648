/*
 * Holds the placemarks read from an OVL file, keeping them through the CSVDocument base and
 * reporting ParserFactory.OVL as its type.
 */
using System.Collections.Generic;
using KMLConverterLib.parser;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;

namespace KMLConverterLib.ovl {
	/// <summary>
	/// Waypoint Document for ovl waypoints
	/// </summary>
    public class OvlDocument : KMLConverterLib.csv.CSVDocument {
		#region IGeoDocument Members
		public int getDocumentType() {
			return ParserFactory.OVL;
		}

		public OvlDocument(List<Placemark> list) 
		: base(list) {
		}
				
		#endregion
    }
}
