/*
 * Defines the XML shape of the feature list and the display text of each tag. OsmFeatures maps the
 * root "osm" element, and each "tag" child element becomes an OsmTag with key, value and
 * description. OsmTag looks up readable text in the resource manager when it is first needed,
 * falls back to the raw strings, caches the result and sorts by it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using obvaria.OsmApi;
using obvaria.OsmApi.Xml;
using obvaria.OsmApi.Resources;
using log4net;


namespace obvaria.OsmApi.XApi
{ 
  [XmlRoot("osm")]
    public  class OsmFeatures {
	
    private List<OsmTag> osmlist = new List<OsmTag>();
    

    [XmlElement(ElementName="tag")]
    public List<OsmTag> Osmlist {
        get { return this.osmlist; }
        set { this.osmlist = value; }
    }

}

	public class OsmTag : IComparable<OsmTag>
	{		
		
		public OsmTag()
		{			
						
		}
		
		private String valuedescription = "";
		
		
		/// <summary>
		/// If description is set, its resource entry is used; otherwise the resource entry for
		/// keyvalue is used. Each falls back to its own raw text when no entry exists. For example,
		/// an empty description and keyvalue "bench" with no resource entry give "bench". An empty
		/// string means "not yet looked up", so an empty result is looked up again on every read.
		/// </summary>
		public String ValueDescription {
			get { 
				if (valuedescription.Equals("")) {            
		            try {		      
		            	if (!description.Equals("")) {						
		            		valuedescription = Resource.ResourceManager.GetString(description);		            		
		            		if (valuedescription == null) {						
							valuedescription = description;
						}
		            	} else {						
							valuedescription = Resource.ResourceManager.GetString(keyvalue);
							if (valuedescription == null) {
								valuedescription = keyvalue;
							}
						}		            	
		            } catch (System.Exception ex) {					
					// Any lookup exception falls back to a copy of the value, even when a
					// description was set.
					valuedescription = (String) Keyvalue.Clone();					
		            }  
				}
				return valuedescription; 
			}			

		}
		
		private String keydescription = "";
		
		/// <summary>
		/// Resolves the key the same way: its resource entry, or the key itself if there is none or
		/// the lookup throws. The result is cached in keydescription.
		/// </summary>
		public String getKeyDescription() {
			
			if (keydescription.Equals("")) {            
			            try {
			            	keydescription = Resource.ResourceManager.GetString(key);
			            	if (keydescription == null) {
			            		keydescription = key;
			            	}
			            } catch (System.Exception ex) {
						keydescription = (String) key.Clone();
			            }
			}
			return keydescription;
			
		}


		private	String key="";	
		
		[XmlElement(ElementName="key")]
		public String Key {
			get { return key; }			
			set { key = value; }
		}
		
		private	String keyvalue="";			
		
		[XmlElement(ElementName="value")]
		public String Keyvalue {
			get { return keyvalue; }
			set { keyvalue = value; }
		}
		
		private	String description="";			
		
		[XmlElement(ElementName="description")]
		public String  Description {
			get { return description; }
			set { description = value; }
		}
		
		 /// <summary>
		 /// Compares with string.CompareTo, which uses the current culture. Sorting therefore
		 /// triggers the resource lookups for every entry.
		 /// </summary>
		 public int CompareTo(OsmTag other)
              {              
              return this.ValueDescription.CompareTo(other.ValueDescription);
              }
		
	}
}
