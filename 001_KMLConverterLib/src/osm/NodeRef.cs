/*
 * One nd element of an OpenStreetMap way, holding a node id in its ref attribute, which
 * OsmData.getNodeById can resolve.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace KMLConverterLib.osm
{
    [Serializable()]
    public class NodeRef
    {
    	private string reference;
    	
	   	[XmlAttribute("ref")]
	   	public string Reference {
	   		get { return reference; }
	   		set {reference = value;}
	   	}
	   	
    }
}
