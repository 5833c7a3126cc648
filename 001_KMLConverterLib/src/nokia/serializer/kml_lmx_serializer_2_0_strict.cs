/*
 * XmlSerializer mapping for a landmark document whose root element is lmx. An lmx holds one
 * landmark or a landmarkCollection. A landmark holds a name, a description, coordinates, a
 * coverage radius, an address, and repeated media links and categories. Data lives in public
 * double-underscore fields that carry the element names, types and namespace, while same-named
 * XmlIgnore properties wrap those fields. Several getters create a missing child on first read, so
 * reading a child is enough to make it appear in the output. Numeric and date values are written
 * only while their Specified flag is true, and the property setters raise that flag.
 */
namespace KMLConverterLib.nokia.serializer
{
	using System;
	using System.Xml.Serialization;
	
	
	/// <summary>
	/// Postal and contact details of a landmark. Every member is an optional string element that is
	/// left out of the output while null.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="addressInfoType", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
	public class addressInfoType {
		
        /// <summary>
        /// IsNullable=false means a null value produces no element at all, rather than an element
        /// marked nil. The same holds for every field in these classes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("country", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __country;
		
        /// <summary>
        /// Declared with the schema token type, unlike its neighbours, which use string.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("countryCode", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="token", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __countryCode;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("state", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __state;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("county", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __county;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("city", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __city;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("district", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __district;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("postalCode", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __postalCode;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("crossing1", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __crossing1;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("crossing2", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __crossing2;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("street", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __street;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("buildingName", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __buildingName;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("buildingZone", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __buildingZone;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("buildingFloor", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __buildingFloor;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("buildingRoom", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __buildingRoom;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("extension", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __extension;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("phoneNumber", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __phoneNumber;
		
		/// <summary>
		/// Plain pass-through to __country. XmlIgnore stops the serializer from writing the value a
		/// second time, since the field already carries the element mapping. Every other address
		/// property follows this same pattern.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public string country
		{
			get 
			{
				return this.__country;
			}
			set 
			{
				this.__country = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public string countryCode
		{
			get 
			{
				return this.__countryCode;
			}
			set 
			{
				this.__countryCode = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public string state
		{
			get 
			{
				return this.__state;
			}
			set 
			{
				this.__state = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public string county
		{
			get 
			{
				return this.__county;
			}
			set 
			{
				this.__county = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public string city
		{
			get 
			{
				return this.__city;
			}
			set 
			{
				this.__city = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public string district
		{
			get 
			{
				return this.__district;
			}
			set 
			{
				this.__district = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public string postalCode
		{
			get 
			{
				return this.__postalCode;
			}
			set 
			{
				this.__postalCode = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public string crossing1
		{
			get 
			{
				return this.__crossing1;
			}
			set 
			{
				this.__crossing1 = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public string crossing2
		{
			get 
			{
				return this.__crossing2;
			}
			set 
			{
				this.__crossing2 = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public string street
		{
			get 
			{
				return this.__street;
			}
			set 
			{
				this.__street = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public string buildingName
		{
			get 
			{
				return this.__buildingName;
			}
			set 
			{
				this.__buildingName = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public string buildingZone
		{
			get 
			{
				return this.__buildingZone;
			}
			set 
			{
				this.__buildingZone = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public string buildingFloor
		{
			get 
			{
				return this.__buildingFloor;
			}
			set 
			{
				this.__buildingFloor = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public string buildingRoom
		{
			get 
			{
				return this.__buildingRoom;
			}
			set 
			{
				this.__buildingRoom = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public string extension
		{
			get 
			{
				return this.__extension;
			}
			set 
			{
				this.__extension = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public string phoneNumber
		{
			get 
			{
				return this.__phoneNumber;
			}
			set 
			{
				this.__phoneNumber = value;
			}
		}
    }
	
	/// <summary>
	/// A single landmark. Coordinates, address and the two lists are created on demand by their
	/// property getters, while name and description are plain strings.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="landmarkType", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
	public class landmarkType {
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("name", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __name;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("description", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __description;
		
        /// <summary>
        /// The coordinates element is written whenever this reference is non-null. That includes
        /// after a mere read of the coordinates property.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("coordinates", typeof(coordinatesType), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public coordinatesType __coordinates;
		
        /// <summary>
        /// A float value type always holds a number, so whether it is written is decided by
        /// __coverageRadiusSpecified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("coverageRadius", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="float", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public float __coverageRadius;
        
        /// <summary>
        /// XmlSerializer pairs a bool named after a member plus Specified with that member. While
        /// this is false, coverageRadius is omitted even if it holds a number. XmlIgnore stops the
        /// flag itself from becoming an element.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __coverageRadiusSpecified;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("addressInfo", typeof(addressInfoType), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public addressInfoType __addressInfo;

        /// <summary>
        /// XmlElement on a collection writes each item as its own mediaLink element directly under
        /// landmark, with no wrapping element.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("mediaLink", typeof(mediaLinkType), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public mediaLinkTypeCollection __mediaLinkCollection;

        /// <summary>
        /// Same flat layout as the media links: each category item becomes a sibling category
        /// element under landmark.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("category", typeof(categoryType), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public categoryTypeCollection __categoryCollection;
		
		[System.Xml.Serialization.XmlIgnore()]
		public string name
		{
			get 
			{
				return this.__name;
			}
			set 
			{
				this.__name = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public string description
		{
			get 
			{
				return this.__description;
			}
			set 
			{
				this.__description = value;
			}
		}
		
		/// <summary>
		/// Reading this on a landmark without coordinates creates an empty coordinatesType. Callers
		/// can then write landmark.coordinates.latitude = x without a null check, and the new
		/// object is serialized too.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public coordinatesType coordinates
		{
			get 
			{
                if (__coordinates == null)
                {
                    __coordinates = new coordinatesType();
                }
                return this.__coordinates;
			}
			set 
			{
				this.__coordinates = value;
			}
		}
		
		/// <summary>
		/// Assigning through this setter, even a value of 0, also sets the Specified flag, so the
		/// radius is written. Assigning __coverageRadius directly leaves the radius unwritten.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public float coverageRadius
		{
			get 
			{
				return this.__coverageRadius;
			}
			set 
			{
				this.__coverageRadius = value;
                __coverageRadiusSpecified = true;
			}
		}
		
		/// <summary>
		/// Lazy, like coordinates. The first read stores a fresh addressInfoType, which is then
		/// written as an addressInfo element holding whatever strings were filled in, possibly
		/// none.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public addressInfoType addressInfo
		{
			get 
			{
                if (__addressInfo == null)
                {
                    __addressInfo = new addressInfoType();
                }
				return this.__addressInfo;
			}
			set 
			{
				this.__addressInfo = value;
			}
		}

		/// <summary>
		/// Every read returns the same stored collection, so items added to the result stay on this
		/// landmark.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public mediaLinkTypeCollection mediaLinkCollection
		{
            get
            {
                if (__mediaLinkCollection == null)
                {
                    __mediaLinkCollection = new mediaLinkTypeCollection();
                }
                return this.__mediaLinkCollection;
            }
            set
            {
                this.__mediaLinkCollection = value;
            }
		}

		/// <summary>
		/// Same lazy creation as the media list. A list that is read but never filled produces no
		/// category elements.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
	    public categoryTypeCollection categoryCollection
	    {
            get
            {
                if (__categoryCollection == null)
                {
                    __categoryCollection = new categoryTypeCollection();
                }
                return this.__categoryCollection;
            }
            set
            {
                this.__categoryCollection = value;
            }
	    }
    }
	
	/// <summary>
	/// A position reading. Every value is optional and is written only while its Specified flag is
	/// true, and only the property setters turn those flags on.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="coordinatesType", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
	public class coordinatesType {
		
        /// <summary>
        /// Example: on a new instance, __latitude is 0 and __latitudeSpecified is false, so no
        /// latitude element is written. Setting latitude = 0 through the property writes one with
        /// the value 0.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("latitude", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="double", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public double __latitude;
		
        /// <summary>
        /// XmlIgnore keeps the flag out of the XML; the serializer reads it only to decide whether
        /// __latitude is emitted.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __latitudeSpecified;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("longitude", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="double", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public double __longitude;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __longitudeSpecified;
		
        /// <summary>
        /// Altitude and the two accuracy values are float, while latitude and longitude are double.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("altitude", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="float", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public float __altitude;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __altitudeSpecified;
		
        /// <summary>
        /// The accuracy values follow the same field-plus-flag pattern, and their properties below
        /// raise the flags when assigned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("horizontalAccuracy", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="float", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public float __horizontalAccuracy;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __horizontalAccuracySpecified;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("verticalAccuracy", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="float", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public float __verticalAccuracy;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __verticalAccuracySpecified;
		
        /// <summary>
        /// The constructor fills this with the current local time, but it is still not written
        /// until a setter raises __timeStampSpecified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("timeStamp", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="dateTime", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public System.DateTime __timeStamp;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __timeStampSpecified;
		
		/// <summary>
		/// The setter stores the value and marks it present. The getter just returns the field,
		/// whether or not the flag is set.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public double latitude
		{
			get 
			{
				return this.__latitude;
			}
			set 
			{
				this.__latitude = value;
                __latitudeSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public double longitude
        {
            get
            {
                return this.__longitude;
            }
            set
            {
                this.__longitude = value;
                __longitudeSpecified = true;
            }
        }
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public float altitude
        {
            get
            {
                return this.__altitude;
            }
            set
            {
                this.__altitude = value;
                __altitudeSpecified = true;
            }
        }
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public float horizontalAccuracy
        {
            get
            {
                return this.__horizontalAccuracy;
            }
            set
            {
                this.__horizontalAccuracy = value;
                __horizontalAccuracySpecified = true;
            }
        }
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public float verticalAccuracy
        {
            get
            {
                return this.__verticalAccuracy;
            }
            set
            {
                this.__verticalAccuracy = value;
                __verticalAccuracySpecified = true;
            }
        }
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime timeStamp
        {
            get
            {
                return this.__timeStamp;
            }
            set
            {
                this.__timeStamp = value;
                __timeStampSpecified = true;
            }
        }

        /// <summary>
        /// UTC view of the same stored time. The getter converts with ToUniversalTime, and the
        /// setter converts with ToLocalTime before storing. Example: on a machine at UTC+2, setting
        /// 10:00 UTC stores 12:00 local, and reading back gives 10:00 UTC.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime timeStampUtc
        {
            get
            {
                return this.__timeStamp.ToUniversalTime();
            }
            set
            {
                this.__timeStamp = value.ToLocalTime();
                __timeStampSpecified = true;
            }
        }

        /// <summary>
        /// Seeds the timestamp with the creation time so timeStamp never reads as the DateTime
        /// default. The flag still stays false until a setter runs.
        /// </summary>
        public coordinatesType()
        {
            this.__timeStamp = System.DateTime.Now;
        }
    }

	/// <summary>
	/// A named link with a MIME type and a URL; all three are optional strings.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="mediaLinkType", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
	public class mediaLinkType {
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("name", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __name;
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("mime", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __mime;
		
        /// <summary>
        /// The schema type is anyURI, but the value is held here as a plain string.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("url", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="anyURI", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public string __url;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public string name
		{
			get 
			{
				return this.__name;
			}
			set 
			{
				this.__name = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string mime
		{
			get 
			{
				return this.__mime;
			}
			set 
			{
				this.__mime = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string url
		{
			get 
			{
				return this.__url;
			}
			set 
			{
				this.__url = value;
			}
		}
	}

	/// <summary>
	/// Root of the document, written as the lmx element in the landmark namespace.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="lmx", Namespace="http://www.nokia.com/schemas/location/landmarks/1/0", IsNullable=false)]
	public class lmx {
		
        /// <summary>
        /// Single-landmark form of the document.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("landmark", typeof(landmarkType), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public landmarkType __landmark;
		
        /// <summary>
        /// Multi-landmark form. If both this and __landmark are non-null, both elements are written
        /// under the root.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("landmarkCollection", typeof(landmarkCollectionType), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, Namespace="http://www.nokia.com/schemas/location/landmarks/1/0")]
		public landmarkCollectionType __landmarkCollection;
		
		/// <summary>
		/// Reading landmark on a fresh lmx creates it, so the root then contains a landmark element
		/// even if the caller meant to use only the collection.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public landmarkType landmark
		{
			get {                
                if (__landmark == null)
                {
                    __landmark = new landmarkType();
                }
                return __landmark;
            }
            set {
                __landmark= value;
			}
		}
		
		/// <summary>
		/// Same on-demand creation as landmark. Read only the member for the form being written,
		/// since each read leaves a non-null child behind.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public landmarkCollectionType landmarkCollection
		{
			get {                
                if (__landmarkCollection == null)
                {
                    __landmarkCollection = new landmarkCollectionType();
                }
                return __landmarkCollection;
            }
			set {
                __landmarkCollection = value;
			}
		}
	}
}
