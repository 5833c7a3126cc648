/*
 * Maps an OpenStreetMap way element: its id, the ordered nd references to its nodes, and its tags.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace KMLConverterLib.osm
{
    [Serializable()]
    public class Way
    {
    	private string id;    	
    	/// <summary>
    	/// Unlike OsmNode's tag list, both lists here start null.
    	/// </summary>
    	private List<NodeRef> noderef;    	
    	private List<Tag> taglist;
		
	   	[XmlAttribute("id")]
	   	public string ID {
	   		get { return id; }
	   		set {id = value;}
	   	}
	   	
	   	[XmlElement(ElementName="nd")]
	   	public List<NodeRef> NodeRef {
	   		get {return noderef;}
	   		set {noderef = value;}
	   	}
	   	
	   	[XmlElement(ElementName="tag")]
	   	public List<Tag> Taglist {
	   		get {return taglist;}
	   		set {taglist = value;}
	   	}
    }
}
