using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace KMLConverterLib.osm
{
   [Serializable()]
   [XmlRoot("osm")]
   public class OsmData
   {   
   		/// <summary>
   		/// Id-to-node index, filled on the first getNodeById call.
   		/// </summary>
   		Hashtable hashtable = new Hashtable();
   	
   		private List<OsmNode> nodelist;
   		
   		private List<Way> waylist;
   		
   		/// <summary>
   		/// Nodelist of the osm data
   		/// </summary>
	   	[XmlElement(ElementName="node")]
	   	public List<OsmNode> NodeList { 
	   		get { return nodelist; }
	   		set {nodelist = value;}
	   	}
	   	
	   	/// <summary>
	   	/// Waylist of the osm data
	   	/// </summary>
	   	[XmlElement(ElementName="way")]
	   	public List<Way> WayList {
	   		get {return waylist;}
	   		set {waylist = value;}
	   	}
	
	   	/// <summary>
	   	/// Retrieves a node per id. First the node hashtable hash to be filled which is
	   	/// done in the first call. At every other call the node is retrived immediatly.
	   	/// </summary>
	   	public OsmNode getNodeById(string id) {
	   		
	   	
	   		// The index is built only while it is empty, so nodes added to NodeList later are not
	   		// found. A duplicate id makes Hashtable.Add throw.
	   		if (hashtable.Count == 0) {
		   		
		   		foreach(OsmNode node in nodelist) {
		   			
		   			string nodeid = node.ID;
		   			this.hashtable.Add(nodeid,node);
		   		}
	   		}
	   		
   			// An unknown id gives null.
   			OsmNode x = (OsmNode)hashtable[id];
   			return x;
	   	}
	   	
	   	
   }
}
