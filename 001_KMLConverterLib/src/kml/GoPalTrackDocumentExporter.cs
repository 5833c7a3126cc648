/*
 * Writes placemarks as a GoPal .trk text file, one comma-separated line per placemark, with fixed
 * fields around longitude and latitude. Coordinates use the en-US culture, so the decimal point
 * stays a period and cannot clash with the commas.
 */
using System;
using System.Text;
using System.Collections.Generic;
using KMLConverterLib.calculator;

namespace KMLConverterLib.kml
{
	/// <summary>
	/// Exports gopal tracks.
	/// </summary>
	public class GoPalTrackDocumentExporter : AbstractExporter
	{
		
		private readonly IFormatProvider provider = new System.Globalization.CultureInfo("en-US");
				
		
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
			return "TRK (*.trk)|*.trk";
		}
		
		public override void exportWaypoints(List<Placemark> placemarks, string filename) {
		  StringBuilder b = new StringBuilder();
			foreach(Placemark p in placemarks) {
				b.Append("0,000000,");
				b.Append(p.getPlacemarkpoint().getLongitude().ToString(provider));
				b.Append(",");
				b.Append(p.getPlacemarkpoint().getLatitude().ToString(provider));
				b.Append(",0.0,0.0,1,0.0,1");
				b.Append(Environment.NewLine);
			}
			
			KMLConverterLib.kml.utils.FileUtils.writeContentToFile(filename,b.ToString());
		}
		
	}
}
