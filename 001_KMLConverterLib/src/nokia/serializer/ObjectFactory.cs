/*
 * Types that XmlSerializer maps to the Nokia landmark schema, plus ArrayList wrappers for their
 * repeated elements. The serialized data lives in public fields prefixed with two underscores that
 * carry the XmlElement attributes. The properties of the same names are marked XmlIgnore, so the
 * serializer reads and writes only the fields while code uses the properties. Null fields are left
 * out of the output because each element is declared not nullable, and categoryType writes its id
 * only after the property setter marks it specified.
 */
namespace KMLConverterLib.nokia.serializer {
    using System.Collections;
    
    
    /// <remarks/>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class categoryTypeCollection : ArrayList {
        /// <remarks/>
        public categoryType Add(categoryType obj) {
            // Returns the same object it adds, so a caller can add an item and fill it in one
            // expression.
            base.Add(obj);
            return obj;
        }
        
        /// <remarks/>
        public categoryType Add() {
            // Appends a new empty categoryType and returns it so the caller can fill it in.
            return this.Add(new categoryType());
        }
        
        /// <remarks/>
        public void Insert(int index, categoryType obj) {
            // ArrayList rules apply, so an index outside 0 to Count throws.
            base.Insert(index, obj);
        }
        
        /// <remarks/>
        public void Remove(categoryType obj) {
            // Removes the first element equal to obj. Nothing happens if there is no such element.
            base.Remove(obj);
        }
        
        /// <remarks/>
        public new categoryType this[int index] {
            // This indexer hides ArrayList's object indexer. An element of another type added
            // through an untyped ArrayList method makes this cast throw InvalidCastException.
            get {
                return ((categoryType)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <remarks/>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class mediaLinkTypeCollection : ArrayList {
        /// <remarks/>
        public mediaLinkType Add(mediaLinkType obj) {
            // Same typed wrapper pattern as categoryTypeCollection, here for mediaLinkType.
            base.Add(obj);
            return obj;
        }
        
        /// <remarks/>
        public mediaLinkType Add() {
            return this.Add(new mediaLinkType());
        }
        
        /// <remarks/>
        public void Insert(int index, mediaLinkType obj) {
            base.Insert(index, obj);
        }
        
        /// <remarks/>
        public void Remove(mediaLinkType obj) {
            base.Remove(obj);
        }
        
        /// <remarks/>
        public new mediaLinkType this[int index] {
            get {
                return ((mediaLinkType)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <remarks/>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class landmarkTypeCollection : ArrayList {
        /// <remarks/>
        public landmarkType Add(landmarkType obj) {
            // Same pattern as categoryTypeCollection. landmarkCollectionType keeps its landmarks
            // in one of these, and each item is written as a repeated landmark element directly
            // inside the collection element.
            base.Add(obj);
            return obj;
        }
        
        /// <remarks/>
        public landmarkType Add() {
            return this.Add(new landmarkType());
        }
        
        /// <remarks/>
        public void Insert(int index, landmarkType obj) {
            base.Insert(index, obj);
        }
        
        /// <remarks/>
        public void Remove(landmarkType obj) {
            base.Remove(obj);
        }
        
        /// <remarks/>
        public new landmarkType this[int index] {
            get {
                return ((landmarkType)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="landmarkCollectionType", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class landmarkCollectionType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __name;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="description", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __description;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(landmarkType), ElementName="landmark", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public landmarkTypeCollection __landmarkCollection;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string name {
            // Reads the field that XmlSerializer fills from the name element.
            get {
                return this.__name;
            }
            set {
                this.__name = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string description {
            get {
                return this.__description;
            }
            set {
                this.__description = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public landmarkTypeCollection landmarkCollection {
            get {
                // The list is created on first read, so this getter never returns null. A
                // collection that was never filled reads as empty and serializes with no landmark
                // elements.
                if ((this.__landmarkCollection == null)) {
                    this.__landmarkCollection = new landmarkTypeCollection();
                }
                return this.__landmarkCollection;
            }
            set {
                this.__landmarkCollection = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="categoryType", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class categoryType {
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedShort", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
        public ushort __id;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __idSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __name;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public ushort id {
            get {
                return this.__id;
            }
            set {
                // Writing id also sets __idSpecified. XmlSerializer pairs that flag with __id and
                // emits the id element only when it is true, so an id assigned through the field
                // alone is not written.
                this.__id = value;
                this.__idSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string name {
            get {
                return this.__name;
            }
            set {
                this.__name = value;
            }
        }
    }
}
