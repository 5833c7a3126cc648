/*
 * Reads a Path2D file, the layout PthExporter writes, back into a document of placemarks. Each
 * tab-separated line holds a Gauss-Krüger pair that GKCalculator turns into longitude and
 * latitude. Export goes through the shared KML template export, and parsing from a TextReader
 * throws GeoNotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using KMLConverterLib.calculator;
using KMLConverterLib.kml;
using KMLConverterLib.magicmaps;
using KMLConverterLib.kml.utils;
using KMLConverterLib.kml.serializer.kml21;


namespace KMLConverterLib.parser
{
	public class PthParser : AbstractParser, IParser
	{
		private readonly System.Globalization.CultureInfo cultureInfo =  new System.Globalization.CultureInfo("en-US");
		
		public IGeoDocument parse(string filename) {
			
			List<Placemark> l = new List<Placemark>();
			FileStream fs = new FileStream(filename,FileMode.Open,FileAccess.Read);
			TextReader tr = new StreamReader(fs);
			
			string line = null;
			
			KMLConverterLib.calculator.gk.Ellipsoid gk = new KMLConverterLib.calculator.gk.Ellipsoid("WGS84",3,false);
			
			int nr = 0;
			// Lines that don't give two numbers, such as the three header lines "# Path2D…",
			// "Pathsize: n" and "selectedPoint: -1", throw while parsing and are skipped by the
			// empty catch.
			while((line = tr.ReadLine()) != null) {
				try {
					
					string[] split = line.Split('\t');
					
					// The en-US culture expects a period as the decimal separator, matching what
					// PthExporter writes.
					double x = double.Parse(split[0],cultureInfo);
					double y = double.Parse(split[1],cultureInfo);
					
					double longitude = 0;
					double latitute = 0;
					
					KMLConverterLib.calculator.gk.GKCalculator.convertGkToLongLat(x,y, ref longitude, ref latitute);
					
					PlacemarkPoint p = new PlacemarkPoint(longitude,latitute);
					
					// nr advances only after a successful conversion, so placemarks are named 1,
					// 2, 3 in file order whatever lines were skipped.
					nr++;
					
					Placemark pl = new Placemark(nr.ToString(),"");
					pl.setPlacemarkpoint(p);
					l.Add(pl);
					
				} catch(Exception) {
				}
			}
			tr.Close();
			
			IGeoDocument d = new KMLConverterLib.magicmaps.MagicMapsDocument(l);
			return d;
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
