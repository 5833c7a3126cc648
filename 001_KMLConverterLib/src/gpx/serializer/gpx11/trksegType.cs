/*
 * Maps a GPX 1.1 track segment: its points are written as repeated trkpt elements of type wptType
 * with no wrapping element, followed by an optional extensions element. Both properties create
 * their object on first read, so callers can add to them without a null check.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
namespace KMLConverterLib.gpx.serializer.gpx11 {
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.topografix.com/GPX/1/1", TypeName="trksegType")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	public class trksegType {
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="trkpt", Type=typeof(wptType), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public wptTypeCollection __trkptCollection;
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="extensions", Type=typeof(extensionsType), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public extensionsType __extensions;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public wptTypeCollection trkptCollection {
			get {
				if ((this.__trkptCollection == null)) {
					this.__trkptCollection = new wptTypeCollection();
				}
				return this.__trkptCollection;
			}
			set {
				this.__trkptCollection = value;
			}
		}
		
		/// <summary>
		/// Reading this property leaves __extensions non-null, and XmlSerializer then writes an
		/// extensions element even when nothing was put into it. Only a field that has never been
		/// read stays null and is omitted.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public extensionsType extensions {
			get {
				if ((this.__extensions == null)) {
					this.__extensions = new extensionsType();
				}
				return this.__extensions;
			}
			set {
				this.__extensions = value;
			}
		}
	}
}
