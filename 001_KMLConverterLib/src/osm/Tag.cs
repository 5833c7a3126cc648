/*
 * The k and v attributes of an OpenStreetMap tag element, used by both nodes and ways, kept as raw
 * strings.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace KMLConverterLib.osm
{
    [Serializable()]
    public class Tag
    {
    	private string key;
    	private string value;
    	
    	[XmlAttribute("k")]
	   	public string K {
	   		get { return key; }
	   		set {key = value;}
	   	}
	   	
    	[XmlAttribute("v")]
	   	public string V {
	   		get { return value; }
	   		set {this.value = value;}
	   	}
    	
    }
}
