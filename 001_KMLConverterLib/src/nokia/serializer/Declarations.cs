/*
 * Holds the namespace string of a landmark schema used by the classes in this namespace.
 */
using System.Xml.Serialization;
using KMLConverterLib.kml;
using KMLConverterLib.kml.serializer.kml21;


using KMLConverterLib.nokia.serializer;

namespace KMLConverterLib.nokia.serializer {        
    public struct Declarations {
        /// <summary>
        /// Schema version string for Nokia
        /// </summary>
        public const string SchemaVersion = "http://www.nokia.com/schemas/location/landmarks/1/0";
    }
}
