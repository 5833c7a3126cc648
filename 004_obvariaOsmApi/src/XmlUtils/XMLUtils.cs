/*
 * Sends a GET request to a URL and parses the response body into an XmlDocument;
 * OsmXApi.queryServer uses this for its queries.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using log4net;

namespace obvaria.OsmApi.XmlUtils
{
	public class XMLUtils
	{
		protected static readonly ILog log =
            LogManager.GetLogger(typeof(XMLUtils));
		
		public XMLUtils()
		{
		}
		
		public static XmlDocument callXmlResultUrl(string url) {
			
			HttpWebRequest hwreq = (HttpWebRequest) WebRequest.Create(url);
			
			StreamReader readr = null;
			
			XmlDocument doc = new XmlDocument();
			// With no resolver, external DTDs or entities named in the response are not fetched
			// while loading.
			doc.XmlResolver = null;
			
			// Request and parse errors pass to the caller; the finally block only closes the
			// reader first.
			try {
				readr = new StreamReader(hwreq.GetResponse().GetResponseStream());
				doc.Load(readr);
			} finally {
				try {
					readr.Close();
				} catch (Exception ex) {
				}
			}
			
			return doc;
		}
	}
}
