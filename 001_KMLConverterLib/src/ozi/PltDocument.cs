/*
 * Turns a list of track points into a document with no waypoints and a single track line named
 * "Track", built by PlacemarkUtils.getLinestring and reported as ParserFactory.PLTOZI.
 */
using System;
using System.Collections.Generic;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
using KMLConverterLib.parser;

namespace KMLConverterLib.ozi {
	/// <summary>
	/// Track Document for plt tracks
	/// </summary>
    public class PltDocument : KMLConverterLib.csv.CSVDocument {

		public PltDocument(List<Placemark> list) 
		: base(list) {

			// Replacing the list that the base stored leaves the points only inside the track
			// line.
			placemarklist = new List<Placemark>();
			String linestring = PlacemarkUtils.getLinestring (list);
			Placemark linestringplacemark = new Placemark("Track", "Track");
			linestringplacemark.setLinestring(linestring);
			linestringlist.Add(linestringplacemark);
		}

		#region IGeoDocument Members
		public int getDocumentType() {
			return ParserFactory.PLTOZI;
		}

		#endregion
    }
}
