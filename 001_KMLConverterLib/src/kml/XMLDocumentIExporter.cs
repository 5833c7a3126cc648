/*
 * Serializes selected placemarks to XML under a Document root by wrapping them in MyXmlSerializer
 * and passing that to XmlSerializer. The Points setter does the selection, not the exporter.
 * Errors are written to the console and then rethrown.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using System.Collections.Generic;


namespace KMLConverterLib.kml
{
	public class XMLDocumentIExporter : AbstractExporter
	{
		
		public override bool differencTracksAndRoutes() {
			return false;
		}
		
		public override bool supportsUTMConversion() {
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
			MyXmlSerializer t = new MyXmlSerializer();
			t.Points = placemarks;
			try {
				
				XmlSerializer writer = new XmlSerializer(typeof(MyXmlSerializer));
				// XmlWriter.Create overwrites an existing file, and the using block disposes the
				// writer even when Serialize throws.
				using (XmlWriter w = XmlWriter.Create(filename)) {
				
				
					writer.Serialize(w, t);
					w.Flush();
					w.Close();
				}
				
			} catch(Exception ex) {
				Console.Write(ex.Message);
				// Rethrown, so that the caller sees the export fail.
				throw;
			}
		}
	}
	
	[Serializable()]
    [XmlRoot("Document")]
    public class MyXmlSerializer
    {
		
		private List<Placemark> list = new List<Placemark>();
		
     	/// <summary>
     	/// The setter appends the selected placemarks to the existing list instead of replacing it,
     	/// so setting it twice accumulates both inputs. A null value throws in the foreach.
     	/// </summary>
     	public List<Placemark> Points {
     		get {return list;}
     		set{ 
     			foreach(Placemark p in value) {
     				if (p.isSelected()) {
     					list.Add(p);
     				}
     			}
     		}
     	}
     	
    	
    }

    
}
