/*
 * Writes the selected placemarks as a plain-text OVL file. A [Symbol 1] section holds fixed
 * drawing keys, the point count and one XKoord/YKoord pair per point, numbered from 0. A
 * [MapLarge] section follows, whose centre and reference point are the last point written. The
 * text is built in a StringBuilder and saved in a single call to FileUtils.writeContentToFile.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using KMLConverterLib.kml;
using KMLConverterLib.kml.serializer.kml21;
using KMLConverterLib.kml.utils;
using ICSharpCode.SharpZipLib.Zip;
using System.Linq;

namespace KMLConverterLib.kml {
	/// <summary>
	/// Export of given placemarks to an Ovl File
	/// </summary>
	public class OvlDocumentIExporter : AbstractExporter {

		#region IExporter Members
		public override bool differencTracksAndRoutes() {
			return false;
		}

		public override bool supportsDescription() {
			return false;
		}

		public override bool supportsOnlyWaypoints() {
			return true;
		}
		#endregion
		
		#region AbstractExporter Members
		public override string getFileFilter() {
			return "OVL (*.ovl)|*.ovl";
		}

		public override void exportWaypoints(List<Placemark> placemarks, String filename) {
			 // check prerequisit
			// only selected waypoints to export
			List<Placemark> selectedplacemarks = new List<Placemark>();
			// Placemarks that are not marked selected are left out of the file and out of the
			// Punkte count.
			foreach(Placemark pl in placemarks) {
				if(pl.isSelected()) {
					selectedplacemarks.Add(pl);
				}
			}
			String latitude = "",longitude = "";
			// init string buffer
			StringBuilder builder3 = new StringBuilder();
			// header line
			builder3.Append("[Symbol 1]");
			builder3.Append(System.Environment.NewLine);

			builder3.Append("Typ=3");
			builder3.Append(System.Environment.NewLine);
			builder3.Append("Art=1");
			builder3.Append(System.Environment.NewLine);
			builder3.Append("Col=3");
			builder3.Append(System.Environment.NewLine);
			builder3.Append("Zoom=100");
			builder3.Append(System.Environment.NewLine);
			builder3.Append("Size=100");
			builder3.Append(System.Environment.NewLine);
			builder3.Append("Punkte=");
			builder3.Append(selectedplacemarks.Count);
			builder3.Append(System.Environment.NewLine);
			int count = 0;
			// X is the longitude and Y the latitude; each X line comes right before its Y line,
			// which is the order OvlParser relies on to pair them when reading.
			foreach(Placemark pl in selectedplacemarks) {
					builder3.Append("XKoord");
					builder3.Append(count.ToString());
					builder3.Append("=");
					longitude = pl.Longitude.ToString();
					// A decimal comma from the current culture becomes a point, so 9,128 is
					// written as 9.128.
					longitude = longitude.Replace(",",".");
					builder3.Append(longitude);
					builder3.Append(System.Environment.NewLine);
					builder3.Append("YKoord");
					builder3.Append(count.ToString());
					builder3.Append("=");
					latitude = pl.Latitute.ToString();
					latitude = latitude.Replace(",",".");

					builder3.Append(latitude);
					builder3.Append(System.Environment.NewLine);
					count ++;
			}
			// latitude and longitude still hold the strings of the last point written, so that
			// point becomes the map centre and the reference point; with nothing selected, their
			// initial values are written.
			builder3.Append("[MapLarge]");
			builder3.Append(System.Environment.NewLine);
			builder3.Append("MapName=Karte");
			builder3.Append(System.Environment.NewLine);
			builder3.Append("DimmFc=100");
			builder3.Append(System.Environment.NewLine);
			builder3.Append("ZoomFc=100");
			builder3.Append(System.Environment.NewLine);
			builder3.Append("CenterLat=");
			builder3.Append(latitude);
			builder3.Append(System.Environment.NewLine);
			builder3.Append("CenterLong=");
			builder3.Append(longitude);
			builder3.Append(System.Environment.NewLine);
			builder3.Append("RefOn=0");
			builder3.Append(System.Environment.NewLine);
			builder3.Append("RefLat=");
			builder3.Append(latitude);
			builder3.Append(System.Environment.NewLine);
			builder3.Append("RefLong=");
			builder3.Append(longitude);

			
			// write text to file
			FileUtils.writeContentToFile(filename, builder3.ToString());
			
			
		}
		#endregion
	}
		
}
