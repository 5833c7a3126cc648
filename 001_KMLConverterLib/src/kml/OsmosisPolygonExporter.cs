/*
 * Writes the selected placemarks as a plain-text polygon file. The file starts with a line holding
 * the target file name and a line "1". Then comes one indented "longitude latitude" line per
 * selected placemark, then two END lines. Numbers are formatted with en-US, so the decimal
 * separator is a dot.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using KMLConverterLib.kml.utils;

namespace KMLConverterLib.kml {
	public class OsmosisPolygonExporter : AbstractExporter {

		protected CultureInfo culture = new CultureInfo("en-US");

		public override bool differencTracksAndRoutes() {
			return false;
		}

		public override bool supportsDescription() {
			return false;
		}

		public override bool supportsOnlyWaypoints() {
			return true;
		}

		public override String getFileFilter() {
			return "txt (*.txt)|*.txt";
		}

		public override void exportWaypoints(List<Placemark> placemarks, String filename) {
			StringBuilder content = new StringBuilder();
			CultureInfo culture = new CultureInfo("en-US");
			content.Append(filename);
			content.Append(Environment.NewLine);
			content.Append("1");
			content.Append(Environment.NewLine);
			for (int i = 0; i < placemarks.Count; i++) {
				// Unselected placemarks are skipped; with none selected the file holds only the
				// two header lines and the END lines.
				if (placemarks[i].isSelected()) {
					content.Append("    ");
					// Longitude comes before latitude, e.g. "    8.5 47.3".
					content.Append(placemarks[i].Longitude.ToString(culture));
					content.Append(" ");
					content.Append(placemarks[i].Latitute.ToString(culture));
					content.Append(Environment.NewLine);
				}
			}
			content.Append("END");
			content.Append(Environment.NewLine);
			content.Append("END");
			content.Append(Environment.NewLine);
			FileUtils.writeContentToFile(filename, content.ToString());
			
		}


	}
}
