/*
 * Holds TCX data: waypoints go to the CSVDocument base, the track list goes into the inherited
 * linestringlist field, and the type reported is ParserFactory.TCX.
 */
using System.Collections.Generic;
using KMLConverterLib.kml;
using KMLConverterLib.parser;

namespace KMLConverterLib.garmin {
	/// <summary>
	/// TCX Document for Garmin Connectors and tourbooks
	/// </summary>
    public class TCXDocument : KMLConverterLib.csv.CSVDocument {
		
		public TCXDocument(List<Placemark> waypoints, List<Placemark> pathlist) 
		: base(waypoints) {
			linestringlist = pathlist;
		}
		
		#region IGeoDocument Members
		public int getDocumentType() {
			return ParserFactory.TCX;
		}
		#endregion
       
    }
}
