using System;
using System.Collections.Generic;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
using KMLConverterLib.kml.serializer.kml21;
using KMLConverterLib.parser;

namespace KMLConverterLib.osm
{
	///<summary>The document class for openstreetmap</summary>
	public class OsmDocument : IGeoDocument
	{
		private OsmData osmdata;
		
		///<remarks>the linestrings built from the ways</remarks>
		private List<Placemark> linestringlist = new List<Placemark>();
		
		
		public OsmDocument(OsmData osmdata)
		{
			this.osmdata = osmdata;
		}
		
		/// <summary>
		/// OSM nodes are exposed only as parts of ways, so no standalone placemarks are ever
		/// returned.
		/// </summary>
		public List<Placemark> getAllPlacemarks()
		{ 
			List<Placemark> emptylist = new List<Placemark>();
			return emptylist; }
		public List<Placemark> getAllLinestrings()
		{
			//only do this if we don't have done it before
			if (linestringlist.Count == 0 )
			{
				foreach (Way w in osmdata.WayList)
				{
					List<NodeRef> noderefs = w.NodeRef;
					List<Placemark> listrefs = new List<Placemark>();
					foreach (NodeRef nradr in noderefs)
					{
						// A node reference that the file does not hold, as in bounding-box extracts,
						// is skipped.
						OsmNode nd = osmdata.getNodeById(nradr.Reference);
						if (nd == null) continue;
						Placemark pl = new Placemark();
						PlacemarkPoint pt = new PlacemarkPoint(nd.Lon, nd.Lat);
						pl.setPlacemarkpoint(pt);
						listrefs.Add(pl);
					}
					//get the name for the way
					String way_display_name = "";
					// Takes the first tag with key "name"; ways without one get an empty name.
					foreach (Tag t in w.Taglist)
					{
						String k = t.K;
						if (k.Equals("name"))
						{
							way_display_name = t.V;
							break;
						}
					}
					Placemark lspm = new Placemark(w.ID, way_display_name);
					String linestring = PlacemarkUtils.getLinestring(listrefs);
					lspm.setLinestring(linestring);
					linestringlist.Add(lspm);
				}//end for waylist
				
			}//end if
			
			return linestringlist;
				
		}
		
		public void appendLinestringFromPlacemarks(List<Placemark> placemarks, String name, Object append)
		{throw new GeoNotSupportedException();}
		
		public KMLTreeNode getDocumentTreeNodes(String type)
		{
			//just return the complete document as one node
			KMLTreeNode apppendnode = new KMLTreeNode("Document", osmdata.GetType(), osmdata);
			return apppendnode;
		}
		
		///<remarks>Dummy impl. You should'nt use it</remarks>
		public List<Placemark> getListForFolder(object ft, string type) 
		{throw new GeoNotSupportedException();}
		
		
		 /// <summary>
		 /// An OSM document cannot be filtered, so exporters that clone and filter must first
		 /// convert it to KML.
		 /// </summary>
		 public void keepLinestrings() { throw new GeoNotSupportedException();}
		 public void keepLinstringsAndPOI() { throw new GeoNotSupportedException();}
				 
		
		///<summary>The type of the document</summary>
		public int getDocumentType()
		{
			return ParserFactory.OSM;
		}
	}
}
