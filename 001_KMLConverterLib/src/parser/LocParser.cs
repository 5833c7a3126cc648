/*
 * Reads an XML file of waypoint elements into a GeocachingDocument, one placemark per waypoint. It
 * exports any document through the shared KML template export. Parsing from a TextReader throws
 * GeoNotSupportedException.
 */
using System;
using System.Xml;
using System.IO;
using KMLConverterLib.kml;
using KMLConverterLib.geocaching;
using System.Collections.Generic;
using KMLConverterLib.kml.serializer.kml21;

namespace KMLConverterLib.parser
{
	public class LocParser : AbstractParser, IParser
	{
		public IGeoDocument parse(string filename) {
			
			XmlDocument d = new XmlDocument();
			// With no resolver, no external DTD or entity is fetched while loading.
			d.XmlResolver = null;
			d.Load(filename);
		

			XmlNodeList list = d.DocumentElement.GetElementsByTagName("waypoint");
			
			List<Placemark> pl = new List<Placemark>();
			
			foreach(XmlNode node in list) {
				
	
				string name = "";
				string url = "";
				string longitude = "";
				string latitude = "";
				
				// Each field is read in its own try. SelectSingleNode returns null for a missing
				// child, and the catch then leaves only that field empty instead of dropping the
				// waypoint.
				try {
					name = node.SelectSingleNode("name").InnerText;
				} catch (Exception) {}
				
				try {
					url = node.SelectSingleNode("link").InnerText;
					
				} catch (Exception) {}
				
				
				try {
					latitude = node.SelectSingleNode("coord").Attributes["lat"].Value;
					longitude = node.SelectSingleNode("coord").Attributes["lon"].Value;
				} catch (Exception) {}
				
				
				// A waypoint without a coord still becomes a placemark, built from empty
				// coordinate strings.
				PlacemarkPoint p = new PlacemarkPoint(longitude,latitude);
				Placemark place = new Placemark(name,url);
				place.setPlacemarkpoint(p);
				

				pl.Add(place);
				
			}
			
		
			IGeoDocument doc = new GeocachingDocument(pl);
			

			return doc;
		}
		
		
		public IGeoDocument parse(TextReader reader) {
			throw new GeoNotSupportedException();
		}
	
		public void export(string filename, IGeoDocument kml) {
			this.exportToKML(filename,kml);
		}
		
		public void exportToKML(string filename,IGeoDocument exportdoc) {
		
			this.exportToKMLBase(filename,exportdoc);
		}
	}
}
