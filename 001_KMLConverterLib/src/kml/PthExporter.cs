/*
 * Writes selected placemarks as a Path2D text file: a header with the point count, then one line
 * per point. GKCalculator converts each point from longitude/latitude to Gauss-Krüger coordinates.
 * The pair is written as two tab-separated values rounded to two decimals in the en-US culture,
 * the layout PthParser splits and parses back.
 */
using System;
using System.Text;
using System.Globalization;
using System.Collections.Generic;
using KMLConverterLib.calculator;
using KMLConverterLib.calculator.gk;
using KMLConverterLib.kml.utils;

namespace KMLConverterLib.kml
{
	public class PthExporter : AbstractExporter
	{
private readonly System.Globalization.CultureInfo cultureInfo =  new System.Globalization.CultureInfo("en-US");
		
		public override bool differencTracksAndRoutes() {
			return false;
		}
		
		public override bool supportsDescription() {
			return false;
		}
		
		public override bool supportsOnlyWaypoints() {
			return true;
		}
		
		public override string getFileFilter() {
			return "PTH (*.pth)|*.pth";
		}
		
		public override void exportWaypoints(List<Placemark> placemarks, string filename) {
			
			// Only selected placemarks are counted and written.
			placemarks = placemarks.FindAll(p => p.isSelected());
			// The Pathsize count must match the point lines that follow, which is why the list is
			// filtered before it is counted.
			StringBuilder builder = new StringBuilder();
			builder.Append("# Path2D file format V1.0 - MagicMaps");
			builder.Append(Environment.NewLine);
		    builder.Append("Pathsize: ");
		    builder.Append(placemarks.Count.ToString());
		    builder.Append(Environment.NewLine);
		    builder.Append("selectedPoint: -1");
		    builder.Append(Environment.NewLine);
			
		
			foreach(Placemark pl in placemarks) {
				
				double longitude = 0.0;
				double latitute = 0.0;
				
				GKCalculator.convertLongLatToGK(pl.Longitude, pl.Latitute, ref longitude, ref latitute);
				
				// Example: a Gauss-Krüger value of 3456789.1234 is written as 3456789.12, with a
				// period whatever the machine's culture.
				builder.Append(Math.Round(longitude,2).ToString(cultureInfo));
				builder.Append("\t");
				builder.Append(Math.Round(latitute,2).ToString(cultureInfo));
				builder.Append(Environment.NewLine);
				
			}

			KMLConverterLib.kml.utils.FileUtils.writeContentToFile(filename,builder.ToString());
		}
	}
}
