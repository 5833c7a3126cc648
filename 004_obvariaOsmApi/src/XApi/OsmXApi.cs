/*
 * Searches an XAPI server for nodes that carry one tag value inside a bounding box and turns the
 * reply into OsmNode objects. searchForOsmNodes gets an XmlDocument from queryServer, which builds
 * the query URL and fetches it through XMLUtils.callXmlResultUrl. It then reads each node's
 * coordinates and its name and description tags. Coordinates are written and parsed with the en-US
 * culture so the decimal separator is always '.'.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using obvaria.OsmApi;
using obvaria.OsmApi.Api;
using obvaria.OsmApi.XmlUtils;
using log4net;


namespace obvaria.OsmApi.XApi
{
	public abstract class OsmXApi
	{
		protected static readonly ILog log =
            LogManager.GetLogger(typeof(OsmXApi));		
		
		protected string api_version = "0.6";
		
		protected String server_url = "http://www.informationfreeway.org";
		public String Server_url {
			get { return server_url; }
			set { server_url = value; }
		}
		
		
		/// <summary>
		/// Fixed so that the URL and the parsed lat/lon attributes use '.' decimals whatever the
		/// machine's locale.
		/// </summary>
		protected readonly System.Globalization.CultureInfo
            cultureInfo = new System.Globalization.CultureInfo("en-US");
		
		protected OsmXApi()
		{
			
						
		}
		
		public virtual List<OsmNode> searchForOsmNodes(
        double left_longitude, double bottom_latitude,
        double right_longitude, double top_latitude,
        string key, string keyvalue, string type) {
		
		
			XmlDocument doc = queryServer(left_longitude, bottom_latitude,
                right_longitude, top_latitude, key, keyvalue, type);
			
			List<OsmNode>  result = new List<OsmNode>();
			
			// GetElementsByTagName matches node elements at any depth in the reply.
			foreach  (XmlNode node in doc.GetElementsByTagName("node")) {
				String lat = node.Attributes.GetNamedItem("lat").Value;						
				String lon = node.Attributes.GetNamedItem("lon").Value;	
						
				String name="";
				String description = "";								
				
				XmlNodeList clist = node.ChildNodes;
				
				foreach (XmlNode childnode in clist)  {					
					// Tag elements and the name and description keys are matched
					// case-insensitively. If the same key appears more than once, the last value
					// wins.
					if (childnode.Name.ToLower().Equals("tag")) {		
					String k = childnode.Attributes.GetNamedItem("k").Value;					
					if (k.ToLower().Equals("name")) {
						name = childnode.Attributes.GetNamedItem("v").Value;
					} else if (k.ToLower().Equals("description")) {
						description = childnode.Attributes.GetNamedItem("v").Value;
					}
					
					}
				}
				
				// Builds the label. Name "Park" with description "Old" gives "Park - Old"; a name
				// alone gives "Park - "; a description alone gives "Old".
				if (!name.Equals("")) {
					name = name + " - " ;
				}
				
				name = name + description;
				
				// OsmNode takes longitude first, then latitude.
				OsmNode onode = new OsmNode(double.Parse(lon,cultureInfo),double.Parse(lat,cultureInfo),name);
				
				result.Add(onode);
				
				
				
				

			
			}
			
			return result;
			
			
			
		}
		
		/// <summary>
		/// Builds the query URL from the given values as they are. For example, type "node", key
		/// "amenity", value "bench" and a box of -1.5, 50, 0, 51 give server_url +
		/// "/api/0.6/node[amenity=bench][bbox=-1.5,50,0,51]".
		/// </summary>
		protected virtual XmlDocument queryServer(
        double left_longitude, double bottom_latitude,
        double right_longitude, double top_latitude,
        string key, string keyvalue, string type) {
		
		
			System.Text.StringBuilder url = 
                new System.Text.StringBuilder(server_url);
				
			url.Append("/api/");
			url.Append(api_version);
			url.Append("/");
			url.Append(type);
			url.Append("[");
			url.Append(key);
			url.Append("=");
			url.Append(keyvalue);
			url.Append("]");
			url.Append("[bbox=");
			url.Append(left_longitude.ToString(cultureInfo));
			url.Append(",");
			url.Append(bottom_latitude.ToString(cultureInfo));
			url.Append(",");
			url.Append(right_longitude.ToString(cultureInfo));
			url.Append(",");
			url.Append(top_latitude.ToString(cultureInfo));
			url.Append("]");
			
			log.Debug("calling: " + url.ToString());
			
			XmlDocument doc = 
                XMLUtils.callXmlResultUrl(url.ToString());
			
			return doc;
			
		}
	}
}
