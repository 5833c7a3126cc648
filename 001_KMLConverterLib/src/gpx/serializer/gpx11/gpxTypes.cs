/*
 * Maps GPX 1.1 onto classes for XmlSerializer in the GPX 1.1 namespace. Each class keeps its XML
 * content in public fields with a double-underscore prefix, which the serializer reads and writes,
 * and offers XmlIgnore properties with the plain names for code. Collection properties create an
 * empty collection on first read, so callers can add without null checks, while a collection that
 * stays null writes nothing. In wptType the setters of the value-typed members also set a matching
 * Specified flag, and without that flag the value is left out of the output. Route points reuse
 * wptType, and extensionsType keeps unknown elements as raw XmlElement objects.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
namespace KMLConverterLib.gpx.serializer.gpx11 {
	/// <summary>
	/// The content of a GPX 1.1 file: waypoints, then routes, then tracks (the order the schema asks).
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.topografix.com/GPX/1/1", TypeName="gpxType")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	public class gpxType {
		
		/// <summary>
		/// A root read without a version attribute keeps the value the constructor set.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="version", DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __version;
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="creator", DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __creator;
		
		/// <summary>
		/// The serializer writes these three collections in their declaration order, so moving one
		/// of the fields changes the element order in the file; each item becomes one wpt element
		/// directly under gpx, with no wrapping element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="wpt", Type=typeof(wptType), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public wptTypeCollection __wptCollection;
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="rte", Type=typeof(rteType), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public rteTypeCollection __rteCollection;
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="trk", Type=typeof(trkType), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public trkTypeCollection __trkCollection;
		
		/// <summary>
		/// Creating the collection on first read lets callers add waypoints at once; an empty
		/// collection still writes no wpt element.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public wptTypeCollection wptCollection {
			get {
				if ((this.__wptCollection == null)) {
					this.__wptCollection = new wptTypeCollection();
				}
				return this.__wptCollection;
			}
			set {
				// Null may be assigned; the next read through the getter replaces it with a new
				// empty collection.
				this.__wptCollection = value;
			}
		}
		
		/// <summary>
		/// Same create-on-first-read pattern as wptCollection, for rte elements.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public rteTypeCollection rteCollection {
			get {
				if ((this.__rteCollection == null)) {
					this.__rteCollection = new rteTypeCollection();
				}
				return this.__rteCollection;
			}
			set {
				this.__rteCollection = value;
			}
		}
		
		/// <summary>
		/// Same create-on-first-read pattern, for trk elements.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public trkTypeCollection trkCollection {
			get {
				if ((this.__trkCollection == null)) {
					this.__trkCollection = new trkTypeCollection();
				}
				return this.__trkCollection;
			}
			set {
				this.__trkCollection = value;
			}
		}
		
		public gpxType() {
			// GPX 1.1 requires both attributes on the root.
			this.__version = "1.1";
			// A file that carries its own creator attribute replaces this on reading, because the
			// serializer runs this constructor before it assigns what it has read.
			this.__creator = "KMLConverterLib";
		}
	}

	/// <summary>
	/// A waypoint, route point or track point (wpt, rtept, trkpt); lat and lon are attributes.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.topografix.com/GPX/1/1", TypeName="wptType")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	public class wptType {
		
		/// <summary>
		/// Written only while __latSpecified is true; the serializer pairs the two by name plus
		/// Specified, so renaming one field without the other makes lat written every time.
		/// DataType decimal gives invariant text, e.g. 47.5 becomes lat="47.5" on any machine
		/// culture.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="lat", DataType="decimal")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public decimal __lat;
		
		/// <summary>
		/// Nav Field, Don 't use this
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __latSpecified;
		
		/// <summary>
		/// Same pairing as __lat: left out unless __lonSpecified is true.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="lon", DataType="decimal")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public decimal __lon;
		
		/// <summary>
		/// Nav Field, Don 't use this
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __lonSpecified;
		
		/// <summary>
		/// Left out unless __eleSpecified is set; on reading, the serializer sets that flag when an
		/// ele element is present, so code can tell a missing elevation from an elevation of 0.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="ele", DataType="decimal", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public decimal __ele;
		
		/// <summary>
		/// Nav Field, Don 't use this
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __eleSpecified;
		
		/// <summary>
		/// Left out unless __timeSpecified is set, which the serializer also sets itself when it
		/// reads a time element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="time", DataType="dateTime", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public DateTime __time;
		
		/// <summary>
		/// Nav Field, Don 't use this
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __timeSpecified;
		
		/// <summary>
		/// Strings need no Specified flag: a null name writes no element, and IsNullable=false
		/// keeps the serializer from writing an xsi:nil element in its place.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="name", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __name;
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="desc", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __desc;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal lat {
			get {
				return this.__lat;
			}
			set {
				this.__lat = value;
				// Setting through the property is what marks the value for output; assigning __lat
				// directly leaves the flag unchanged, and a false flag keeps the attribute out of
				// the file.
				this.__latSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal lon {
			get {
				return this.__lon;
			}
			set {
				this.__lon = value;
				// Marks lon for output, as lat does above.
				this.__lonSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal ele {
			get {
				return this.__ele;
			}
			set {
				this.__ele = value;
				// Without this flag, an elevation set here would not be written.
				this.__eleSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public DateTime time {
			get {
				return this.__time;
			}
			set {
				this.__time = value;
				// Marks the time for output; assigning __time directly would not.
				this.__timeSpecified = true;
			}
		}
		
		/// <summary>
		/// Plain pass-through; null here means no name element is written.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string name {
			get {
				return this.__name;
			}
			set {
				this.__name = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string desc {
			get {
				return this.__desc;
			}
			set {
				this.__desc = value;
			}
		}
		
	}

	/// <summary>
	/// A route: its name, description and rtept points in order.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.topografix.com/GPX/1/1", TypeName="rteType")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	public class rteType {
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="name", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __name;
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="desc", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __desc;
		
		/// <summary>
		/// rtept points use the same wptType as waypoints, so each carries lat, lon and the
		/// optional ele, time, name and desc; items appear directly under rte in collection order.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="rtept", Type=typeof(wptType), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public wptTypeCollection __rteptCollection;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string name {
			get {
				return this.__name;
			}
			set {
				this.__name = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string desc {
			get {
				return this.__desc;
			}
			set {
				this.__desc = value;
			}
		}
		
		/// <summary>
		/// Created empty on first read, so points can be added at once; a route whose collection
		/// stays null writes no rtept element.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public wptTypeCollection rteptCollection {
			get {
				if ((this.__rteptCollection == null)) {
					this.__rteptCollection = new wptTypeCollection();
				}
				return this.__rteptCollection;
			}
			set {
				this.__rteptCollection = value;
			}
		}
		
	}

	/// <summary>
	/// A track: its name, description and trkseg segments in order.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.topografix.com/GPX/1/1", TypeName="trkType")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	public class trkType {
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="name", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __name;
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="desc", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __desc;
		
		/// <summary>
		/// One trkseg element per item, in collection order, directly under trk; what a segment
		/// holds is defined by trksegType.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="trkseg", Type=typeof(trksegType), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public trksegTypeCollection __trksegCollection;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string name {
			get {
				return this.__name;
			}
			set {
				this.__name = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string desc {
			get {
				return this.__desc;
			}
			set {
				this.__desc = value;
			}
		}
		
		/// <summary>
		/// Created empty on first read, like the other collection getters.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public trksegTypeCollection trksegCollection {
			get {
				if ((this.__trksegCollection == null)) {
					this.__trksegCollection = new trksegTypeCollection();
				}
				return this.__trksegCollection;
			}
			set {
				this.__trksegCollection = value;
			}
		}
		
	}

	/// <summary>
	/// A link to an external resource: href attribute, optional text and mime type.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.topografix.com/GPX/1/1", TypeName="linkType")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	public class linkType {
		
		/// <summary>
		/// href is an attribute, so it is written on the link element itself, ahead of the text and
		/// type child elements.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="href", DataType="anyURI")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __href;
		
		/// <summary>
		/// Null text or type writes no element, as for the other strings.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="text", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __text;
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="type", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __type;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string href {
			get {
				return this.__href;
			}
			set {
				this.__href = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string text {
			get {
				return this.__text;
			}
			set {
				this.__text = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string type {
			get {
				return this.__type;
			}
			set {
				this.__type = value;
			}
		}
		
	}

	/// <summary>
	/// Holds the elements other schemas add under "extensions".
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.topografix.com/GPX/1/1", TypeName="extensionsType")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	public class extensionsType {
		
		/// <summary>
		/// Any elements of other namespaces, kept as they were read.
		/// </summary>
		[System.Xml.Serialization.XmlAnyElementAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public XmlElement[] __Any;
		
		/// <summary>
		/// Returns the stored array itself, so changing its elements changes what is written; null
		/// writes nothing.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public XmlElement[] Any {
			get {
				return this.__Any;
			}
			set {
				this.__Any = value;
			}
		}
		
	}
}
