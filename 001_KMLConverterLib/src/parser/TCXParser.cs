/*
 * Reads a TCX XML file into a document with no waypoints and one track line per Track element.
 * Each child named trackpoint must have AltitudeMeters and a Position holding LongitudeDegrees and
 * LatitudeDegrees, all parsed as en-US numbers. A point that is missing any of these or can't be
 * parsed is skipped. The kept points of each track are joined into a linestring by
 * PlacemarkUtils.getLinestring.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using KMLConverterLib.kml;
using KMLConverterLib.parser;
using KMLConverterLib.kml.utils;
using ICSharpCode.SharpZipLib.Zip;
using KMLConverterLib.garmin;
using System.Xml;
using System.Globalization;

namespace KMLConverterLib.parser {
	public class TCXParser : CSVParser{
		readonly CultureInfo cultureInfo = new CultureInfo("en-US");
		public override IGeoDocument parse(String filename) {
#region TCX
			List <Placemark> list = new List<Placemark>();
			XmlDocument doc = new XmlDocument();
			// With no resolver, external DTDs and entities referenced by the file are not fetched.
			doc.XmlResolver = null;
			doc.Load(filename);
			// Matches Track elements at any depth, not only direct children.
			XmlNodeList listnodes = doc.DocumentElement.GetElementsByTagName("Track");
			foreach(XmlNode node in listnodes) {
				List<Placemark> placemarkList = new List<Placemark>();
				XmlNodeList listelements = node.ChildNodes;
				foreach(XmlNode chnode in listelements) {
					// The name test ignores case, so Trackpoint and trackpoint both match.
					if(chnode.Name.ToLower().Equals("trackpoint")) {
						try {
							String alt = chnode["AltitudeMeters"].InnerText;
							
							XmlNode posnode = chnode["Position"];
							
							String longi = posnode["LongitudeDegrees"].InnerText;
							String lat = posnode["LatitudeDegrees"].InnerText;
							PlacemarkPoint plp = new PlacemarkPoint (Double.Parse(longi,cultureInfo), Double.Parse(lat,cultureInfo), Double.Parse(alt,cultureInfo));
							try{
								String date = chnode["Time"].InnerText;
								String[] datetime = date.Split('T');
								datetime[0].Replace('T',' ').Trim();
								
								datetime[1].Replace('Z',' ').Trim();
							}catch(Exception ) {
							}
							Placemark pl = new Placemark();
							pl.setPlacemarkpoint(plp);
							placemarkList.Add(pl);
							
						}catch(Exception ) {			
						}
					
					}
				}
				// A track with no valid points still adds a line placemark.
				String linestring = PlacemarkUtils.getLinestring (placemarkList);
				Placemark linestringplacemark = new Placemark();
				linestringplacemark.setLinestring(linestring);
				list.Add(linestringplacemark);			
				
			}
			IGeoDocument tcxDocument = new TCXDocument( new List<Placemark>(), list);

			return tcxDocument;
#endregion
		}
		
		
	
	}
}
