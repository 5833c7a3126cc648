/*
 * Holds one GPX 1.1 point for XmlSerializer: latitude and longitude as attributes, elevation and
 * time as child elements. Each value has a matching __xSpecified flag, which XmlSerializer checks
 * before writing the member and sets when it reads that member. The public properties set the flag
 * on assignment, but writing the raw field does not, so a value assigned only through its field is
 * left out of the output.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
namespace KMLConverterLib.gpx.serializer.gpx11 {
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.topografix.com/GPX/1/1", TypeName="ptType")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	public class ptType {
		
		/// <summary>
		/// decimal keeps the exact digits of the attribute text rather than a binary floating-point
		/// approximation.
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
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="lon", DataType="decimal")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public decimal __lon;
		
		/// <summary>
		/// Nav Field, Don 't use this
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __lonSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="ele", DataType="decimal", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public decimal __ele;
		
		/// <summary>
		/// Nav Field, Don 't use this
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __eleSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="time", DataType="dateTime", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public DateTime __time;
		
		/// <summary>
		/// Nav Field, Don 't use this
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __timeSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal lat {
			get {
				return this.__lat;
			}
			set {
				this.__lat = value;
				// Without this line the attribute would be skipped on serialization even though a
				// value was assigned; the other setters do the same for their own flags.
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
				this.__timeSpecified = true;
			}
		}
		
		/// <summary>
		/// Gives a UTC view of the same stored field: the getter converts the stored value to UTC,
		/// and the setter stores it as local time. For example, in a UTC+1 zone, setting 12:00 UTC
		/// stores 13:00.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public DateTime timeUtc {
			get {
				return this.__time.ToUniversalTime();
			}
			set {
				this.__time = value.ToLocalTime();
				this.__timeSpecified = true;
			}
		}

		/// <summary>
		/// The time defaults to the current local time, but its flag stays false. A new point
		/// therefore writes no time element until time or timeUtc is assigned or a time is read
		/// from XML.
		/// </summary>
		public ptType() {
			this.__time = DateTime.Now;
		}

	}

	
}
