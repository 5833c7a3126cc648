/*
 * Holds waypoints from a flat source as an IGeoDocument. The placemark list is kept as given, and
 * line strings start empty and grow only through appendLinestringFromPlacemarks. lockobject guards
 * the add to and the read of the line-string list, but not the placemark list. Folder queries
 * return every placemark whatever their arguments, and both keep operations throw
 * GeoNotSupportedException.
 */
using System.Collections.Generic;

using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
using KMLConverterLib.kml.serializer.kml21;

namespace KMLConverterLib.csv
{
	public class CSVDocument : IGeoDocument
	{
		protected List<Placemark> placemarklist;
		protected List<Placemark> linestringlist;
		
		protected readonly object lockobject = new object();
  
		/// <summary>
		/// We only support waypoints atm so we instanciate here an empty linestring document. 
		/// </summary>
		public CSVDocument(List<Placemark> l) {
			// The caller's list reference is stored, so later changes to that list show in this
			// document.
			this.placemarklist = l;
			this.linestringlist = new List<Placemark>();
		}
		
		
		public List<Placemark> getAllPlacemarks() {
			
			return this.placemarklist;
		}
		
		public List<Placemark> getAllLinestrings() {
			
			List<Placemark> pas;
			// Returns the live list held under the lock, not a copy.
			lock (lockobject) {
				pas = this.linestringlist;
			}
			
			return pas;
		}
		
		public void appendLinestringFromPlacemarks(List<Placemark> placemarks, string name, object append) {
			
			lock(lockobject) {

				// Each call adds one placemark whose line string PlacemarkUtils builds from the
				// given points in order.
				Placemark pl = new Placemark(name, " ");
				
				string linestring = PlacemarkUtils.getLinestring(placemarks);
				
				pl.setLinestring(linestring);
				
				this.linestringlist.Add(pl);
			}
			
		}
		
		public KMLTreeNode getDocumentTreeNodes(string type) {
			// A flat tree: a Document root with one child per placemark name, in list order.
			KMLTreeNode kmlTreeNodeRoot = new KMLTreeNode("Document", null, new object());
			
			foreach(Placemark p in this.placemarklist) {
				KMLTreeNode child = new KMLTreeNode(p.getName(), null, new object());
				kmlTreeNodeRoot.Nodes.Add(child);
			}
			
			return kmlTreeNodeRoot;
		}
		
		public List<Placemark> getListForFolder(object ft, string type) {
			
			return placemarklist;
		}
		
		public void keepLinestrings() {
			
			throw new GeoNotSupportedException();
		}
		
		
		public void keepLinstringsAndPOI() {
			
			throw new GeoNotSupportedException();
		}
		
		public int getDocumentType() {
			return KMLConverterLib.parser.ParserFactory.CSV;
		}
		
	}
}
