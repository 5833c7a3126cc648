/*
 * Maps an OpenStreetMap node element for XmlSerializer: the id, lat and lon attributes are kept as
 * unparsed strings, along with the tag children. The tag list starts empty, so a node without tags
 * still has a list.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace KMLConverterLib.osm
{
    [Serializable()]
	public class OsmNode {
		
		private string id;
		private string lat;
		private string lon;
		
		private List<Tag> taglist = new List<Tag>();
		
	   	[XmlElement(ElementName="tag")]
	   	public List<Tag> Taglist {
	   		get { return taglist; }
	   		set {taglist = value;}
	   	}
  
			   	
	   	[XmlAttribute("id")]
	   	public string ID {
	   		get { return id; }
	   		set {id = value;}
	   	}
	   	
		[XmlAttribute("lat")]
	   	public string Lat {
	   		get { return lat; }
	   		set {lat = value;}
	   	}
		
	   	[XmlAttribute("lon")]
	   	public string Lon {
	   		get { return lon; }
	   		set {lon = value;}
	   	}
		
	}
}
