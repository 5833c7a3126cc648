using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
namespace KMLConverterLib.gpx.serializer.gpx11 {
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.topografix.com/GPX/1/1", TypeName="ptsegType")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	public class ptsegType {
		
		/// <summary>
		/// The XmlSerializer binds to this field, and each "pt" element becomes one ptType entry.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.topografix.com/GPX/1/1", ElementName="pt", Type=typeof(ptType), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ptTypeCollection __ptCollection;
		/// <summary>
		/// Nav Function, Don't use this
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		public IEnumerator GetEnumerator() {
			return this.ptCollection.GetEnumerator();
		}
		
		/// <summary>
		/// Nav Method, Don 't use this
		/// </summary>
		public ptType Add(ptType obj) {
			return this.ptCollection.Add(obj);
		}
		
		/// <summary>
		/// Nav Property, Don't use this
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public ptType this[int index] {
			get {
				return this.ptCollection[index];
			}
		}
		
		/// <summary>
		/// Nav Property, Don't use this
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int Count {
			get {
				return this.ptCollection.Count;
			}
		}
		
		/// <summary>
		/// Nav Method, Don't use this
		/// </summary>
		public void Clear() {
			this.ptCollection.Clear();
		}
		
		/// <summary>
		/// Nav Method, Don't use this
		/// </summary>
		public ptType Remove(int index) {
			// Looks the element up first so it can be returned after removal by value.
			ptType obj= this.ptCollection[index];
			this.ptCollection.Remove(obj);
			return obj;
		}
		
		/// <summary>
		/// Nav Method, Don't use this
		/// </summary>
		public void Remove(Object obj) {
			this.ptCollection.Remove(obj);
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public ptTypeCollection ptCollection {
			get {
				// Created on first access, so Add, Count and enumeration never see a null list,
				// even after deserializing a segment with no points.
				if ((this.__ptCollection == null)) {
					this.__ptCollection = new ptTypeCollection();
				}
				return this.__ptCollection;
			}
			set {
				this.__ptCollection = value;
			}
		}
	}
}
