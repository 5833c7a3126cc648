/*
 * Writes placemarks as a GoPal route XML file: a tour element with an empty options element,
 * followed by one dest element per placemark. Wgs84Calculator turns each point's longitude and
 * latitude into integer coordinates. Country is fixed at 0 and the city label is a running
 * position number. Every placemark in the list is written, whether selected or not.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using KMLConverterLib.calculator;

namespace KMLConverterLib.kml
{
	public class GoPalRouteDocumentExporter : AbstractExporter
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
			return "XML (*.xml)|*.xml";
		}
		
		public override void exportWaypoints(List<Placemark> placemarks, string filename) {
			
			XmlTextWriter textWriter  = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
			textWriter.Formatting = Formatting.Indented;
			
			textWriter.WriteStartDocument();
			textWriter.WriteStartElement("tour");
			textWriter.WriteStartElement("options");
			textWriter.WriteEndElement();
			
			// nr is raised before it is written, so the first dest reads "Position 1", the second
			// "Position 2", and so on.
			int nr = 0;
			foreach(Placemark placemark in placemarks) {
				
				PlacemarkPoint point = placemark.getPlacemarkpoint();
				
				// The integer results have no decimal separator, so writing them with the default
				// ToString needs no culture.
				long xValue = Wgs84Calculator.longitudeToX(point.getLongitude());
				long yValue = Wgs84Calculator.latitudeToY(point.getLatitude());
				
				nr++;
				
				textWriter.WriteStartElement("dest");
				textWriter.WriteAttributeString("Longitude",xValue.ToString());
				textWriter.WriteAttributeString("Latitude",yValue.ToString());
				textWriter.WriteAttributeString("Country","0");
				textWriter.WriteAttributeString("City","Position " + nr.ToString());
				textWriter.WriteEndElement();
			}
			
			// This closes tour, and WriteEndDocument then closes anything left open.
			textWriter.WriteEndElement();
			textWriter.WriteEndDocument();
			textWriter.Flush();
			textWriter.Close();
		
		}
	}
}
