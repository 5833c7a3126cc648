/*
 * Maps KML 2.1 onto classes that XmlSerializer reads and writes. Abstract bases list their
 * subclasses with XmlInclude, and each member that can hold several kinds of feature or geometry
 * lists one element name per concrete class, so on reading the element name picks the class to
 * create and on writing the object's runtime class picks the element name. The kml root holds one
 * feature, documents and folders hold arrays of features that may nest further, and a placemark
 * holds one geometry. Coordinates stay as the raw text of the element, so turning them into
 * numbers is left to the code using these classes.
 */
namespace KMLConverterLib.kml.serializer.kml21 {
    using System.Xml.Serialization;

    // The KML 2.1 root, features and geometries the converter reads and writes (XML namespace
    // http://earth.google.com/kml/2.1), with the bases KML21.cs builds on. Only the members the
    // code uses are mapped; other elements of a file are skipped when it is read.

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    [System.Xml.Serialization.XmlRootAttribute("kml", Namespace="http://earth.google.com/kml/2.1", IsNullable=false)]
    public class KmlType {

        /// <summary>
        /// The root's single feature; the three element names on Item decide whether a Document,
        /// Folder or Placemark object is created, and an object of any other FeatureType subclass
        /// has no element name here to be written under.
        /// </summary>
        private FeatureType itemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Document", typeof(DocumentType))]
        [System.Xml.Serialization.XmlElementAttribute("Folder", typeof(FolderType))]
        [System.Xml.Serialization.XmlElementAttribute("Placemark", typeof(PlacemarkType))]
        public FeatureType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FeatureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GeometryType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ColorStyleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimePrimitiveType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemIconType))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    public abstract class ObjectType {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DocumentType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FolderType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PlacemarkType))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    public abstract class FeatureType : ObjectType {

        /// <summary>
        /// Shared by Document, Folder and Placemark; without an XmlElement attribute these are
        /// written as elements named after the properties, base-class members before the subclass's
        /// own, and a null value writes no element.
        /// </summary>
        private string nameField;

        private string descriptionField;

        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    [System.Xml.Serialization.XmlRootAttribute("Document", Namespace="http://earth.google.com/kml/2.1", IsNullable=false)]
    public class DocumentType : FeatureType {

        /// <summary>
        /// Children in file order; a Document may hold Documents and Folders as well as Placemarks,
        /// so code that wants every placemark has to recurse through both DocumentType and
        /// FolderType.
        /// </summary>
        private FeatureType[] items1Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Document", typeof(DocumentType))]
        [System.Xml.Serialization.XmlElementAttribute("Folder", typeof(FolderType))]
        [System.Xml.Serialization.XmlElementAttribute("Placemark", typeof(PlacemarkType))]
        public FeatureType[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    [System.Xml.Serialization.XmlRootAttribute("Folder", Namespace="http://earth.google.com/kml/2.1", IsNullable=false)]
    public class FolderType : FeatureType {

        /// <summary>
        /// Same choice list as DocumentType.Items1, so a Folder nests in the same way.
        /// </summary>
        private FeatureType[] items1Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Document", typeof(DocumentType))]
        [System.Xml.Serialization.XmlElementAttribute("Folder", typeof(FolderType))]
        [System.Xml.Serialization.XmlElementAttribute("Placemark", typeof(PlacemarkType))]
        public FeatureType[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    [System.Xml.Serialization.XmlRootAttribute("Placemark", Namespace="http://earth.google.com/kml/2.1", IsNullable=false)]
    public class PlacemarkType : FeatureType {

        /// <summary>
        /// Stays null for a placemark without a geometry element, since nothing assigns it then;
        /// code reading it must check for null before casting to one of the four listed classes.
        /// </summary>
        private GeometryType item1Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LineString", typeof(LineStringType))]
        [System.Xml.Serialization.XmlElementAttribute("MultiGeometry", typeof(MultiGeometryType))]
        [System.Xml.Serialization.XmlElementAttribute("Point", typeof(PointType))]
        [System.Xml.Serialization.XmlElementAttribute("Polygon", typeof(PolygonType))]
        public GeometryType Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PointType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LineStringType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultiGeometryType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PolygonType))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    public abstract class GeometryType : ObjectType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    [System.Xml.Serialization.XmlRootAttribute("Point", Namespace="http://earth.google.com/kml/2.1", IsNullable=false)]
    public class PointType : GeometryType {

        /// <summary>
        /// The coordinates text as it stands in the file, e.g. "8.5,47.3,0" for longitude 8.5,
        /// latitude 47.3, altitude 0 in KML's lon,lat,alt order; a point holds one such tuple.
        /// </summary>
        private string coordinatesField;

        /// <remarks/>
        public string coordinates {
            get {
                return this.coordinatesField;
            }
            set {
                this.coordinatesField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    [System.Xml.Serialization.XmlRootAttribute("LineString", Namespace="http://earth.google.com/kml/2.1", IsNullable=false)]
    public class LineStringType : GeometryType {

        /// <summary>
        /// Same raw text form as PointType.coordinates, holding one tuple per vertex separated by
        /// whitespace.
        /// </summary>
        private string coordinatesField;

        /// <remarks/>
        public string coordinates {
            get {
                return this.coordinatesField;
            }
            set {
                this.coordinatesField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    [System.Xml.Serialization.XmlRootAttribute("MultiGeometry", Namespace="http://earth.google.com/kml/2.1", IsNullable=false)]
    public class MultiGeometryType : GeometryType {

        /// <summary>
        /// May contain further MultiGeometry elements, so walking all of its geometries needs
        /// recursion; order follows the file.
        /// </summary>
        private GeometryType[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LineString", typeof(LineStringType))]
        [System.Xml.Serialization.XmlElementAttribute("MultiGeometry", typeof(MultiGeometryType))]
        [System.Xml.Serialization.XmlElementAttribute("Point", typeof(PointType))]
        [System.Xml.Serialization.XmlElementAttribute("Polygon", typeof(PolygonType))]
        public GeometryType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <summary>
    /// Read so that a placemark holding a polygon has a geometry like any other (the documents
    /// skip it) and is written back as it was read.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    [System.Xml.Serialization.XmlRootAttribute("Polygon", Namespace="http://earth.google.com/kml/2.1", IsNullable=false)]
    public class PolygonType : GeometryType {

        /// <summary>
        /// Written as an element named outerBoundaryIs after the property, wrapping one LinearRing.
        /// </summary>
        private boundaryType outerBoundaryIsField;

        /// <summary>
        /// XmlElement on an array writes one innerBoundaryIs element per hole, with no wrapping
        /// element around them.
        /// </summary>
        private boundaryType[] innerBoundaryIsField;

        /// <remarks/>
        public boundaryType outerBoundaryIs {
            get {
                return this.outerBoundaryIsField;
            }
            set {
                this.outerBoundaryIsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("innerBoundaryIs")]
        public boundaryType[] innerBoundaryIs {
            get {
                return this.innerBoundaryIsField;
            }
            set {
                this.innerBoundaryIsField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    public class boundaryType {

        /// <summary>
        /// Declared with its concrete class, so the serializer needs no XmlInclude or choice list
        /// here; among these classes LinearRingType is reached only through this property, being in
        /// neither GeometryType's include list nor any geometry choice.
        /// </summary>
        private LinearRingType linearRingField;

        /// <remarks/>
        public LinearRingType LinearRing {
            get {
                return this.linearRingField;
            }
            set {
                this.linearRingField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    public class LinearRingType : GeometryType {

        /// <summary>
        /// Ring coordinates in the same raw tuple text as LineStringType.coordinates.
        /// </summary>
        private string coordinatesField;

        /// <remarks/>
        public string coordinates {
            get {
                return this.coordinatesField;
            }
            set {
                this.coordinatesField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LabelStyleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LineStyleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PolyStyleType))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    public abstract class ColorStyleType : ObjectType {

        /// <summary>
        /// hexBinary writes the bytes as hex digits in array order and reads them back the same
        /// way, so the array must already hold KML's aabbggrr order, e.g. { 0xFF, 0x00, 0x00, 0xFF
        /// } is opaque red.
        /// </summary>
        private byte[] colorField;

        private colorModeEnum colorModeField;

        public ColorStyleType() {
            // A file without a colorMode element therefore reads as normal; with the DefaultValue
            // attribute on colorMode, a value of normal is also left out when writing.
            this.colorModeField = colorModeEnum.normal;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(colorModeEnum.normal)]
        public colorModeEnum colorMode {
            get {
                return this.colorModeField;
            }
            set {
                this.colorModeField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeStampType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeSpanType))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    public abstract class TimePrimitiveType : ObjectType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    public class ItemIconType : ObjectType {

        /// <summary>
        /// Plain string elements named state and href, each written only when not null.
        /// </summary>
        private string stateField;

        private string hrefField;

        /// <remarks/>
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }

        /// <remarks/>
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }
    }
}
