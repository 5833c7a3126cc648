namespace KMLConverterLib.kml.serializer.kml21 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    [System.Xml.Serialization.XmlRootAttribute("LabelStyle", Namespace="http://earth.google.com/kml/2.1", IsNullable=false)]
    public class LabelStyleType : ColorStyleType {

        private float scaleField;

        public LabelStyleType() {
            this.scaleField = 1F;
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "1")]
        public float scale {
            get {
                return this.scaleField;
            }
            set {
                this.scaleField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    [System.Xml.Serialization.XmlRootAttribute("LineStyle", Namespace="http://earth.google.com/kml/2.1", IsNullable=false)]
    public class LineStyleType : ColorStyleType {

        private float widthField;

        public LineStyleType() {
            this.widthField = 1F;
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "1")]
        public float width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
    }

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
	[System.Xml.Serialization.XmlRootAttribute("PolyStyle", Namespace="http://earth.google.com/kml/2.1", IsNullable=false)]
	public class PolyStyleType : ColorStyleType {
		
		private bool fillField;
		
		private bool outlineField;
		
		public PolyStyleType() {
			this.fillField = true;
			this.outlineField = true;
		}
		/// <remarks/>
		[System.ComponentModel.DefaultValueAttribute(true)]
		public bool fill {
			get {
				return this.fillField;
			}
			set {
				this.fillField = value;
			}
		}
		/// <remarks/>
		[System.ComponentModel.DefaultValueAttribute(true)]
		public bool outline {
			get {
				return this.outlineField;
			}
			set {
				this.outlineField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
	[System.Xml.Serialization.XmlRootAttribute("BalloonStyle", Namespace="http://earth.google.com/kml/2.1", IsNullable=false)]
	public class BalloonStyleType : ObjectType
	{
		
		private byte[] itemField;
		
		private ItemChoiceType itemElementNameField;
		
		private byte[] textColorField;
		
		private string textField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("bgColor", typeof(byte[]), DataType="hexBinary")]
		[System.Xml.Serialization.XmlElementAttribute("color", typeof(byte[]), DataType="hexBinary")]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
		public byte[] Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public ItemChoiceType ItemElementName {
			get {
				return this.itemElementNameField;
			}
			set {
				this.itemElementNameField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
		public byte[] textColor {
			get {
				return this.textColorField;
			}
			set {
				this.textColorField = value;
			}
		}
		
		/// <remarks/>
		public string text {
			get {
				return this.textField;
			}
			set {
				this.textField = value;
			}
		}
	}

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    [System.Xml.Serialization.XmlRootAttribute("ListStyle", Namespace="http://earth.google.com/kml/2.1", IsNullable=false)]
    public class ListStyleType : ObjectType {

        private listItemTypeEnum listItemTypeField;

        private byte[] bgColorField;

        private ItemIconType[] itemIconField;

        public ListStyleType() {
            this.listItemTypeField = listItemTypeEnum.check;
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(listItemTypeEnum.check)]
        public listItemTypeEnum listItemType {
            get {
                return this.listItemTypeField;
            }
            set {
                this.listItemTypeField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] bgColor {
            get {
                return this.bgColorField;
            }
            set {
                this.bgColorField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemIcon")]
        public ItemIconType[] ItemIcon {
            get {
                return this.itemIconField;
            }
            set {
                this.itemIconField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    [System.Xml.Serialization.XmlRootAttribute("TimeStamp", Namespace="http://earth.google.com/kml/2.1", IsNullable=false)]
    public class TimeStampType : TimePrimitiveType {

        private string whenField;

        /// <remarks/>
        public string when {
            get {
                return this.whenField;
            }
            set {
                this.whenField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    [System.Xml.Serialization.XmlRootAttribute("TimeSpan", Namespace="http://earth.google.com/kml/2.1", IsNullable=false)]
    public class TimeSpanType : TimePrimitiveType {

        private string beginField;

        private string endField;

        /// <remarks/>
        public string begin {
            get {
                return this.beginField;
            }
            set {
                this.beginField = value;
            }
        }

        /// <remarks/>
        public string end {
            get {
                return this.endField;
            }
            set {
                this.endField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1", IncludeInSchema=false)]
    public enum ItemChoiceType {

        /// <remarks/>
        bgColor,

        /// <remarks/>
        color,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1", IncludeInSchema=false)]
    public enum ItemsChoiceType {

        /// <remarks/>
        BalloonStyle,

        /// <remarks/>
        Document,

        /// <remarks/>
        Feature,

        /// <remarks/>
        Folder,

        /// <remarks/>
        Geometry,

        /// <remarks/>
        GroundOverlay,

        /// <remarks/>
        Icon,

        /// <remarks/>
        IconStyle,

        /// <remarks/>
        LabelStyle,

        /// <remarks/>
        LatLonBox,

        /// <remarks/>
        LineString,

        /// <remarks/>
        LineStyle,

        /// <remarks/>
        LinearRing,

        /// <remarks/>
        Link,

        /// <remarks/>
        ListStyle,

        /// <remarks/>
        Location,

        /// <remarks/>
        Lod,

        /// <remarks/>
        LookAt,

        /// <remarks/>
        Model,

        /// <remarks/>
        MultiGeometry,

        /// <remarks/>
        NetworkLink,

        /// <remarks/>
        Object,

        /// <remarks/>
        Orientation,

        /// <remarks/>
        Placemark,

        /// <remarks/>
        Point,

        /// <remarks/>
        PolyStyle,

        /// <remarks/>
        Polygon,

        /// <remarks/>
        Region,

        /// <remarks/>
        Scale,

        /// <remarks/>
        ScreenOverlay,

        /// <remarks/>
        Style,

        /// <remarks/>
        StyleMap,

        /// <remarks/>
        StyleSelector,

        /// <remarks/>
        TimePrimitive,

        /// <remarks/>
        TimeSpan,

        /// <remarks/>
        TimeStamp,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    public enum colorModeEnum {

        /// <remarks/>
        normal,

        /// <remarks/>
        random,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    public enum altitudeModeEnum {

        /// <remarks/>
        clampToGround,

        /// <remarks/>
        relativeToGround,

        /// <remarks/>
        absolute,

    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    public enum refreshModeEnum {

        /// <remarks/>
        onChange,

        /// <remarks/>
        onInterval,

        /// <remarks/>
        onExpire,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    public enum styleStateEnum {

        /// <remarks/>
        normal,

        /// <remarks/>
        highlight,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    public enum listItemTypeEnum {

        /// <remarks/>
        radioFolder,

        /// <remarks/>
        check,

        /// <remarks/>
        checkHideChildren,

        /// <remarks/>
        checkOffOnly,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    public enum viewRefreshModeEnum {

        /// <remarks/>
        never,

        /// <remarks/>
        onRequest,

        /// <remarks/>
        onStop,

        /// <remarks/>
        onRegion,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1", IncludeInSchema=false)]
    public enum Item1ChoiceType {

        /// <remarks/>
        Link,

        /// <remarks/>
        Url,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://earth.google.com/kml/2.1")]
    public enum unitsEnum {

        /// <remarks/>
        fraction,

        /// <remarks/>
        pixels,

        /// <remarks/>
        insetPixels,
    }
}
