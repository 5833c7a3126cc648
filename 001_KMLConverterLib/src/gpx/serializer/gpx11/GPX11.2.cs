/*
 * Defines the GPX 1.1 fix type values and the GPX 1.1 schema namespace string. Each enum member
 * carries an XmlEnum attribute giving its text in the XML, so _2d and _3d are written as "2d" and
 * "3d".
 */
namespace KMLConverterLib.gpx.serializer.gpx11 {
    using System.Xml.Serialization;

	/// <remarks/>
	[System.SerializableAttribute()]
	public enum fixType {	    
		
		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("none")]
		none,				
		
		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("2d")]
		_2d,
		

		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("3d")]
		_3d,
		

		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("dgps")]
		dgps,
		

		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("pps")]
		pps,
	}
	
	/// <summary>
	/// A struct holding only a const, read as Declarations.SchemaVersion.
	/// </summary>
	public struct Declarations {
        /// <summary>
        /// Schema version string for GPX 1.1
        /// </summary>
        public const string SchemaVersion = "http://www.topografix.com/GPX/1/1";
    }
}
