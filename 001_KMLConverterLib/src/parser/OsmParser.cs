/*
 * Deserializes an OpenStreetMap XML file into OsmData and wraps it in an OsmDocument. Export
 * always writes KML through the AbstractParser base, and reading from a TextReader is not
 * supported.
 */
using KMLConverterLib.kml;
using KMLConverterLib.osm;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace KMLConverterLib.parser
{
	///<summary>The openstreetmap parser</summary>
	public class OsmParser : AbstractParser, IParser
	{
		
		public IGeoDocument parse(string filename)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(OsmData));
			XmlReaderSettings settings = new XmlReaderSettings();
			// DOCTYPE declarations are skipped, and with no resolver no external resources are
			// loaded while reading.
			settings.DtdProcessing = DtdProcessing.Ignore;
			settings.XmlResolver = null;
			OsmData osmdata;
			// Both readers are disposed even if Deserialize throws, and the exception reaches the
			// caller.
			using (StreamReader streamreader = new StreamReader(filename))
			using (XmlReader xmlreader = XmlReader.Create(streamreader, settings))
			{
				osmdata = (OsmData) serializer.Deserialize(xmlreader);
			}
			
			IGeoDocument doc= new OsmDocument(osmdata);
			return doc;			
		}
		
		public IGeoDocument parse(TextReader reader)
		{
			throw new GeoNotSupportedException();
		}
		
		public void export(string filename, IGeoDocument kml)
		{
			// Whatever document type comes in, the output goes through exportToKMLBase.
			exportToKML(filename, kml);
		}
		
		public void exportToKML(string filename, IGeoDocument exportdoc)
		{
			exportToKMLBase(filename, exportdoc);
		}
	}
}
