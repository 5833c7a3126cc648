/*
 * Gives parsers shared KML 2.1 helpers: read a file into a KmlType wrapped in a KML21Document,
 * write a KmlType back, and export any IGeoDocument as KML. The export loads template.kml from the
 * application path and takes its Document element. It replaces that element's features with one
 * Placemark per point followed by one per line string, then writes the whole tree to the target
 * file. The template thus supplies everything except the features, and its root feature must be a
 * Document or the cast fails.
 */
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

using KMLConverterLib.csv;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
using KMLConverterLib.kml.serializer.kml21;
using KMLConverterLib.calculator;


namespace KMLConverterLib.parser
{
	public abstract class AbstractParser
	{	
		/// <summary>
		/// helper method if some classes want to serialize their content to a
		/// kml file.
		/// </summary>
		protected void serializeKML21Document(KmlType kmltype, string filename) {
			XmlSerializer writer = new XmlSerializer(typeof(KmlType));
			// XmlWriter.Create overwrites an existing target file.
			XmlWriter w = XmlWriter.Create(filename);
			writer.Serialize(w, kmltype);
			w.Flush();
			w.Close();
		}
		
		/// <summary>
		/// helper method if some classes want to deserialize their content from a
		/// kml file.
		/// </summary>
		protected KML21Document deserializeKML21Document(string filename) {
			KmlType kml;
			XmlSerializer reader = new XmlSerializer(typeof(KmlType));

			FileStream file = new FileStream(filename, FileMode.Open, FileAccess.Read);
			XmlTextReader xtr = new XmlTextReader(file);
			// With no resolver, external DTDs and entities named in the file are not fetched.
			xtr.XmlResolver = null;
			kml = (KmlType)reader.Deserialize(xtr);
			
			xtr.Close();
			file.Close();
			
			return new KML21Document(kml);
		}
		
		
		protected void exportToKMLBase(string filename, IGeoDocument exportdoc) {		
			
			string templateFile =
				FileUtils.getAppPath("template.kml");
			
			KML21Document document = this.deserializeKML21Document(templateFile);
			
			
			KmlType type = document.KML;
			DocumentType doc = (DocumentType) type.Item;
			
			List<Placemark> placemarks = exportdoc.getAllPlacemarks();
			List<Placemark> linestrings = exportdoc.getAllLinestrings();
			
			// Sized for points plus line strings. Points fill slots 0 to count-1 and c continues
			// from there, so with 3 points and 2 line strings the lines land in slots 3 and 4.
			FeatureType[] f = new FeatureType[placemarks.Count + linestrings.Count];
			int c = 0;
			for (int i = 0; i < placemarks.Count; i++) {
				
				Placemark pl = placemarks[i];
				
				PlacemarkType t = new PlacemarkType();
				t.name = pl.getName();
				t.description = pl.PlacemarkDescription;
		
				PointType p = new PointType();
				// Points carry their description; line strings below get only a name.
				p.coordinates = pl.getPlacemarkpoint().getCoordinate();
				
				t.Item1 = p;
				
				f[i] = t;
				c++;
			}
			
			foreach(Placemark linestring in linestrings) {
				

				PlacemarkType t = new PlacemarkType();
				t.name = linestring.getName();

				LineStringType p = new LineStringType();
				p.coordinates = linestring.getLinestring();
				
				t.Item1 = p;
				
				f[c] = t;
				c++;
			}
			
			// This replaces, rather than appends to, any features the template held.
			doc.Items1 = f;
		
		
			this.serializeKML21Document(type, filename);
			
		}
	}
}
