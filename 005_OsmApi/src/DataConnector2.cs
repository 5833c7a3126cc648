/*
 * Talks to an OpenStreetMap-style HTTP API. createPoint and createWay build small XML documents in
 * memory, send each with an authenticated PUT to a path under settings.Server, and read the reply
 * body as the new numeric id. readData instead fetches every object inside a bounding box as an
 * XmlDocument. The protected field p_v is the only state, and it goes into both the request path
 * and the osm element's version attribute, so subclasses change API version just by setting it in
 * their constructor. Create failures come back as -1 or false, with text appended to the caller's
 * errormessages string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using OsmApi;


namespace OsmApi
{

    /// <summary>
    /// Implemented by Osm05Impl and its subclasses. getBBox and getMapUrl take longitude min,
    /// longitude max, then latitude min and max, while readData takes both maxima first, so check
    /// each signature before passing coordinates.
    /// </summary>
    public interface IOsmApi
    {
        Int64 createPoint(double longitude, double latitutde, OsmApiSettings settings, ref string errormessages, string name);
        bool createWay(List<Int64> nodes, OsmApiSettings settings, ref string errormessages);
        XmlDocument readData(double longitudemax, double latitudemax, double longitutdemin, double latitudemin, OsmApiSettings settings);
        string getBBox(double minlo, double maxlo, double minla, double maxla);
        string getMapUrl(double minlo, double maxlo, double minla, double maxla);

    }
}

namespace OsmApi.impl
{

	/// <summary>
	/// Implements the 0.5 protocol, where each create is a single authenticated PUT with no
	/// changeset; Osm04Impl and Osm06Impl inherit its helpers and change p_v.
	/// </summary>
	public class Osm05Impl : IOsmApi
	{
        /// <summary>
        /// Goes into every URL path (…/api/0.5/…) and every osm version attribute; subclasses
        /// overwrite it in their constructors, before any request can be built.
        /// </summary>
        protected String p_v = "0.5";

        /// <summary>
        /// Sends the credentials as HTTP Basic, encoded as UTF-8.
        /// </summary>
        protected void addAuthentication(ref HttpWebRequest req, OsmApiSettings settings)
        {
            // Credentials are joined as user:password before encoding; for example a:b becomes the
            // bytes 61 3A 62 and the header value Basic YTpi.
            String s = settings.Username + ":" + settings.Password;

            byte[] encode = System.Text.Encoding.UTF8.GetBytes(s);

            string returnValue = Convert.ToBase64String(encode);

            req.Headers.Add("Authorization", "Basic " + returnValue);

        }

        /// <summary>
        /// Writes one nd element per node id in list order, so the way follows the nodes in the
        /// order given; an empty list yields a way with no nd elements. Node ids are Int64 and need
        /// no escaping.
        /// </summary>
        protected string createWayContent(List<Int64> nodes)
        {
            StringBuilder contentbuilder = new StringBuilder();
            contentbuilder.Append("<?xml version='1.0' encoding='UTF-8'?>");
            contentbuilder.Append("<osm version='"); contentbuilder.Append(p_v); contentbuilder.Append("' >");

            // The timestamp is written in the invariant sortable format (yyyy-MM-ddTHH:mm:ss).
            contentbuilder.Append("<way id='0' "); contentbuilder.Append(" timestamp='" + DateTime.Now.ToString("s", System.Globalization.CultureInfo.InvariantCulture) + "' visible='true' >");
            contentbuilder.Append("<tag k='created_by' v='KMLManager' />");
            foreach (Int64 nodeid in nodes)
            {
                contentbuilder.Append("<nd ref=\"" + nodeid + "\" />");
            }

            contentbuilder.Append("</way>");
            contentbuilder.Append("</osm>");
            return contentbuilder.ToString();
        }

        /// <summary>
        /// Coordinates use the current culture's ToString, and the comma replacement turns a
        /// comma-decimal value such as 8,25 into 8.25, so the XML always carries a dot as the
        /// decimal separator.
        /// </summary>
        protected virtual string createNodeContent(double longitude, double latitutde, string name)
        {
            String lo = longitude.ToString();
            lo = lo.Replace(',', '.');
            String la = latitutde.ToString();
            la = la.Replace(',', '.');
            StringBuilder contentbuilder = new StringBuilder();
            contentbuilder.Append("<?xml version='1.0' encoding='UTF-8'?>");
            contentbuilder.Append("<osm version='" + p_v + "' >");
            contentbuilder.Append("<node id='0' ");
            contentbuilder.Append("lat='" + la + "' lon='" + lo); contentbuilder.Append("' timestamp='" + DateTime.Now.ToString("s", System.Globalization.CultureInfo.InvariantCulture) + "' visible='true' >");
            contentbuilder.Append("<tag k='created_by' v='KMLManager' />");
            // The name sits in a single-quoted attribute, so it is escaped first; a name like A &
            // B's becomes A &amp; B&apos;s.
            contentbuilder.Append("<tag k='name' v='" + System.Security.SecurityElement.Escape(name) + "' />");
            contentbuilder.Append("</node>");
            contentbuilder.Append("</osm>");

            return contentbuilder.ToString();
        }

        /// <summary>
        /// GetResponse sends the prepared request, and the whole body is parsed into a new
        /// XmlDocument. The reader is closed in the finally block even when Load throws, and that
        /// exception still reaches the caller.
        /// </summary>
        protected XmlDocument createDocumentFromUrl(HttpWebRequest request)
        {
            XmlDocument xmldoc = new XmlDocument();
            StreamReader stream = new StreamReader(request.GetResponse().GetResponseStream());

            try
            {
                xmldoc.Load(stream);
            }
            finally
            {
                stream.Close();
            }



            return xmldoc;
        }

        /// <summary>
        /// The reply body is expected to be just the new id as text: a body of 123456 parses to
        /// 123456. Any non-numeric reply, such as an error page, lands in the catch, and the method
        /// returns -1.
        /// </summary>
        public virtual Int64 createPoint(double longitude, double latitutde, OsmApiSettings settings, ref string errormessages, string name)
        {
            Int64 createdid = -1;
            #region request

            string seraddrtowrite = settings.Server + "/api/" + p_v + "/node/create";
            HttpWebRequest webrequest;
            webrequest = (HttpWebRequest)HttpWebRequest.Create(seraddrtowrite);
            webrequest.Accept = "text/html, image/gif, image/jpeg, *; q=.2, */*; q=.2";
            webrequest.KeepAlive = true;
            // Turning off Expect: 100-continue makes the body go out with the headers instead of
            // waiting for an interim 100 reply.
            webrequest.ServicePoint.Expect100Continue = false;
            webrequest.Method = "PUT";
            webrequest.ContentType = "text/xml; charset=UTF-8";
            addAuthentication(ref webrequest, settings);

            #endregion
            //content aufbauen

            string contenttosend = createNodeContent(longitude, latitutde, name);
            // The body has to be written and the stream closed before GetResponse, which completes
            // and sends the PUT.
            StreamWriter stOut = new StreamWriter(webrequest.GetRequestStream(),
                System.Text.Encoding.UTF8);
            stOut.Write(contenttosend.ToString());
            // Clean up
            stOut.Flush();
            stOut.Close();
            // Read response
            StreamReader streamreader = null;
            string readvalue = "";
            try
            {
                streamreader = new StreamReader(webrequest.GetResponse().GetResponseStream());
                readvalue = streamreader.ReadToEnd();
                createdid = Int64.Parse(readvalue);
            }
            catch (Exception ex)
            {
                // If GetResponse itself throws, readvalue is still empty and the exception's
                // message is added instead.
                errormessages = errormessages + (readvalue == "" ? ex.Message : readvalue);
                createdid = -1;
            }
            finally
            {
                try
                {
                    // When GetResponse threw, streamreader is still null; the exception from
                    // calling Close on it is absorbed here, so -1 is still returned.
                    streamreader.Close();
                }
                catch (Exception ex1)
                {
                }
            }
            return createdid;

        }
        /// <summary>
        /// Uses the same request shape as createPoint but sends it to /way/create, and returns true
        /// only when the reply parses to an id greater than zero.
        /// </summary>
        public virtual bool createWay(List<Int64> nodes, OsmApiSettings settings, ref string errormessages)
        {
            Int64 createdid = -1;
            #region request

            string seraddrtowrite = settings.Server + "/api/" + p_v + "/way/create";
            HttpWebRequest webrequest;
            webrequest = (HttpWebRequest)HttpWebRequest.Create(seraddrtowrite);
            webrequest.Accept = "text/html, image/gif, image/jpeg, *; q=.2, */*; q=.2";
            webrequest.KeepAlive = true;
            webrequest.ServicePoint.Expect100Continue = false;
            webrequest.Method = "PUT";
            webrequest.ContentType = "text/xml; charset=UTF-8";
            addAuthentication(ref webrequest, settings);

            #endregion
            //content aufbauen

            string contenttosend = createWayContent(nodes);
            StreamWriter stOut = new StreamWriter(webrequest.GetRequestStream(),
                System.Text.Encoding.UTF8);
            stOut.Write(contenttosend.ToString());
            // Clean up
            stOut.Flush();
            stOut.Close();
            // Read response
            StreamReader streamreader = new StreamReader(webrequest.GetResponse().GetResponseStream());
            string readvalue = "";
            // Only reading and parsing are guarded; an exception from GetResponse on the line
            // above is not caught in this method.
            try
            {
                readvalue = streamreader.ReadToEnd();
                createdid = Int64.Parse(readvalue);
            }
            catch (Exception ex)
            {
                errormessages = errormessages + readvalue;
                createdid = -1;
            }
            streamreader.Close();

            // A reply of 0 or a negative number counts as failure, just like a reply that fails to
            // parse.
            if (createdid > 0)
            {
                return true;
            }
            return false;
            
        }

        /// <summary>
        /// The arguments are reordered into getBBox's order of min and max longitude, then min and
        /// max latitude. The request goes to the fixed host built into getBBox, so settings is not
        /// read here.
        /// </summary>
        public XmlDocument readData(double longitudemax, double latitudemax, double longitutdemin, double latitudemin, OsmApiSettings settings)
        {
            string serveraddresstoread = getBBox(longitutdemin, longitudemax, latitudemin, latitudemax);

            #region request

            HttpWebRequest webrequest;
            webrequest = (HttpWebRequest)HttpWebRequest.Create(serveraddresstoread);
            webrequest.Method = "GET";
            webrequest.ContentType = "text/html; charset=UTF-8";

            #endregion

            return createDocumentFromUrl(webrequest);
        }

        /// <summary>
        /// Lists the bbox as left,bottom,right,top. Example: minlo 8.1, maxlo 8.2, minla 49.0,
        /// maxla 49.1 gives bbox=8.1,49,8.2,49.1, because 49.0 formats as 49; commas from a
        /// comma-decimal culture are replaced by dots.
        /// </summary>
        public string getBBox(double minlo, double maxlo, double minla, double maxla)
        {
            StringBuilder contentbuilder = new StringBuilder(
                "http://api.openstreetmap.org/api/"+p_v+"/map/?bbox="
                );
            contentbuilder.Append(minlo.ToString().Replace(',', '.'));
            contentbuilder.Append(",");
            contentbuilder.Append(minla.ToString().Replace(',', '.'));
            contentbuilder.Append(",");
            contentbuilder.Append(maxlo.ToString().Replace(',', '.'));
            contentbuilder.Append(",");
            contentbuilder.Append(maxla.ToString().Replace(',', '.'));
            return contentbuilder.ToString();
        }

        /// <summary>
        /// Builds a browser link to the map view of the same area, using named minlat, maxlat,
        /// minlon and maxlon parameters instead of a bbox list.
        /// </summary>
        public string getMapUrl(double minlo, double maxlo, double minla, double maxla)
        {
            StringBuilder contentbuilder = new StringBuilder(
                    "http://www.openstreetmap.org/index.html?minlat="
                    );
            contentbuilder.Append(minla.ToString().Replace(',', '.'));
            contentbuilder.Append("&maxlat=");
            contentbuilder.Append(maxla.ToString().Replace(',', '.'));
            contentbuilder.Append("&minlon=");
            contentbuilder.Append(minlo.ToString().Replace(',', '.'));
            contentbuilder.Append("&maxlon=");
            contentbuilder.Append(maxlo.ToString().Replace(',', '.'));
            return contentbuilder.ToString();
        }
    }


    /// <summary>
    /// Behaves exactly like the 0.5 class; only the version string in URLs and payloads becomes
    /// 0.4.
    /// </summary>
    public class Osm04Impl : Osm05Impl
    {
        public Osm04Impl()
            : base()
        {
            p_v = "0.4";
        } 
    }

}
