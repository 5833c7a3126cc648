/*
 * Maps the GPX 1.1 email element and the gpx document root onto classes for XmlSerializer. Values
 * live in the public double-underscore fields that carry the XML mapping; the plain-named
 * properties wrap them and are marked XmlIgnore so each value appears only once in the XML.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace KMLConverterLib.gpx.serializer.gpx11 {
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.topografix.com/GPX/1/1", TypeName="emailType")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	public class emailType {
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="id", DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __id;
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="domain", DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __domain;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string id {
			get {
				return this.__id;
			}
			set {
				this.__id = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string domain {
			get {
				return this.__domain;
			}
			set {
				this.__domain = value;
			}
		}
	}


	
	
	/// <summary>
	/// Adds no members of its own: it only gives gpxType the root element name gpx in the GPX 1.1
	/// namespace, so XmlSerializer can start and read a whole document with it.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="gpx", IsNullable=false)]
	[System.Serializable()]
	public class gpx : gpxType {
	}
	
	
}
