/*
 * Speaks the 0.6 API, where every node or way belongs to a changeset. Each public create runs up
 * to three authenticated PUTs in order. createChangeset(settings) opens a changeset and parses its
 * id, the node or way is then sent with that id in its changeset attribute, and closeChangeset
 * closes the changeset. So one point or one way costs one changeset on the server. Failures come
 * back as -1 or false with text appended to errormessages. readData, getBBox and getMapUrl are
 * inherited unchanged and use p_v, which the constructor sets to 0.6.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using OsmApi;


namespace OsmApi.impl
{
    /// <summary>
    /// Overrides only the two public create methods; these do not use the 0.5 payload builders.
    /// </summary>
    public class Osm06Impl : Osm05Impl
    {

        protected string changesetid;

        public Osm06Impl()
            : base()
        {
            p_v = "0.6";
        } 


        /// <summary>
        /// Builds the body for opening a changeset: one changeset with created_by and comment tags
        /// and no id, since the server assigns the id. This overload only makes the text; the one
        /// taking settings sends it.
        /// </summary>
        protected virtual string createChangeset()
        {
            StringBuilder contentbuilder = new StringBuilder();
            contentbuilder.Append("<?xml version='1.0' encoding='UTF-8'?>");
            contentbuilder.Append("<osm version='"); contentbuilder.Append(p_v); contentbuilder.Append("' >");
            
            contentbuilder.Append("<changeset>");
            contentbuilder.Append("<tag k=\"created_by\" v=\"KMLManager\" />");
            contentbuilder.Append("<tag k=\"comment\" v=\"KMLManager\" />");
            contentbuilder.Append("</changeset>");
                        
            contentbuilder.Append("</osm>");
            return contentbuilder.ToString();
        }

        /// <summary>
        /// Coordinates arrive already as strings, and calling ToString on a string returns it
        /// unchanged. The comma replacement still turns 8,25 into 8.25. The node carries no id, and
        /// the name goes into a note tag, escaped for the double-quoted attribute, so a"b becomes
        /// a&amp;quot;b.
        /// </summary>
        protected virtual string createNodeContentWithChangeset(string longitude, string latitutde, string name,string changesetid) {
            string lo = longitude.ToString();
            lo = lo.Replace(',', '.');
            string la = latitutde.ToString();
            la = la.Replace(',', '.');
            StringBuilder contentbuilder = new StringBuilder();
            contentbuilder.Append("<?xml version='1.0' encoding='UTF-8'?>");
            contentbuilder.Append("<osm version='" + p_v + "' >");
            contentbuilder.Append("<node changeset=\"" + changesetid + "\" lat=\"" + la + "\" lon=\"" + lo + "\" >");
            contentbuilder.Append("<tag k=\"note\" v=\""+System.Security.SecurityElement.Escape(name)+"\" />");
            contentbuilder.Append("</node></osm>");
            return contentbuilder.ToString();
        }

        /// <summary>
        /// The changeset attribute ties the way to the open changeset, and node refs follow in list
        /// order. A fixed note tag takes the place of the 0.5 timestamp and created_by tags.
        /// </summary>
        protected virtual string createWayContentWithChangeset(List<Int64> nodes,string changesetid)
        {
            StringBuilder contentbuilder = new StringBuilder();
            contentbuilder.Append("<?xml version='1.0' encoding='UTF-8'?>");
            contentbuilder.Append("<osm version='"); contentbuilder.Append(p_v); contentbuilder.Append("' >");

            contentbuilder.Append("<way changeset=\""+changesetid+"\" >");
            contentbuilder.Append("<tag k=\"note\" v=\"Created by KML Manager\" />");
            foreach (Int64 nodeid in nodes)
            {
                contentbuilder.Append("<nd ref=\"" + nodeid + "\" />");
            }

            contentbuilder.Append("</way>");
            contentbuilder.Append("</osm>");
            return contentbuilder.ToString();
        }



        #region Request

        /// <summary>
        /// Sends a PUT to /changeset/{id}/close. The request stream is opened and closed without
        /// any writing, so the body is empty. The reply is read and thrown away, and any error is
        /// ignored, so callers get no signal when closing fails.
        /// </summary>
        protected virtual void closeChangeset(string changesetid, OsmApiSettings settings) {
            string seraddrtowrite = settings.Server + "/api/" + p_v + "/changeset/"+changesetid+"/close";
            HttpWebRequest webrequest;
            webrequest = (HttpWebRequest)HttpWebRequest.Create(seraddrtowrite);
            webrequest.Accept = "text/html, image/gif, image/jpeg, *; q=.2, */*; q=.2";
            webrequest.KeepAlive = false;
            webrequest.ServicePoint.Expect100Continue = false;
            webrequest.Method = "PUT";
            webrequest.ContentType = "text/xml; charset=UTF-8";
            addAuthentication(ref webrequest, settings);

            StreamWriter stOut = new StreamWriter(webrequest.GetRequestStream(),
                System.Text.Encoding.UTF8);
            // Clean up
            stOut.Flush();
            stOut.Close();
            // Read response
            StreamReader streamreader=null;
            try
            {
                streamreader = new StreamReader(webrequest.GetResponse().GetResponseStream());
                string readvalue = streamreader.ReadToEnd();                
            }
            catch (Exception ex)
            {
            }
            finally {
                try
                {
                    // streamreader is null when GetResponse threw; this inner catch absorbs the
                    // resulting exception.
                    streamreader.Close();
                }
                catch (Exception ex1)
                {
                }
            }
        }

        /// <summary>
        /// Returns the id the server sends back as plain text; a body of 42 becomes 42. If getting
        /// or parsing the reply fails, -1 is returned, and only the exception's message is
        /// appended, not the reply text. Exceptions from opening the request stream are not caught
        /// here.
        /// </summary>
        protected virtual Int64 createChangeset(OsmApiSettings settings, ref string errormessages)
        {

            Int64 createdid = -1;
            #region request

            string seraddrtowrite = settings.Server + "/api/" + p_v + "/changeset/create";
            HttpWebRequest webrequest;
            webrequest = (HttpWebRequest)HttpWebRequest.Create(seraddrtowrite);
            webrequest.Accept = "text/html, image/gif, image/jpeg, *; q=.2, */*; q=.2";
            webrequest.KeepAlive = false;           
            webrequest.ServicePoint.Expect100Continue = false;
            webrequest.Method = "PUT";
            webrequest.ContentType = "text/xml; charset=UTF-8";
            addAuthentication(ref webrequest, settings);

            #endregion
            //content aufbauen

            string contenttosend = createChangeset();
            // The changeset XML must be fully written and the stream closed before GetResponse
            // sends the request.
            StreamWriter stOut = new StreamWriter(webrequest.GetRequestStream(),
                System.Text.Encoding.UTF8);
            stOut.Write(contenttosend.ToString());
            // Clean up
            stOut.Flush();
            stOut.Close();
            // Read response
            StreamReader streamreader=null;
            try
            {
                streamreader = new StreamReader(webrequest.GetResponse().GetResponseStream());
                string readvalue = streamreader.ReadToEnd();
                createdid = Int64.Parse(readvalue);
            }
            catch (Exception ex)
            {
                errormessages = errormessages +ex.Message;
                createdid = -1;
            }
            finally
            {
                try
                {
                    streamreader.Close();
                }
                catch (Exception ex1)
                {
                }
            }
            return createdid;

        }

        /// <summary>
        /// If createChangeset returns -1, no node request is made, and -1 comes back with its
        /// message already added. Any exception from these steps is caught here, its message
        /// appended, and -1 returned.
        /// </summary>
        public override Int64  createPoint(double longitude, double latitutde, OsmApiSettings settings, ref string errormessages, string name)
        {
            Int64 createdid = -1;
            try
            {
                Int64 changeid = createChangeset(settings, ref errormessages);
                if (changeid != -1)
                {
                    createdid = createPointWithChangeset(longitude, latitutde, settings, ref errormessages, name, changeid.ToString());
                    // Runs after createPointWithChangeset returns normally, whether with an id or
                    // -1, so the changeset is closed in both cases.
                    closeChangeset(changeid.ToString(), settings);
                }

            }
            catch (Exception ex) {
                errormessages = errormessages +  ex.Message;
                createdid = (-1);
            }
            return createdid;

        }

        /// <summary>
        /// Same three-step flow as createPoint, but the way request is written inline. The inner
        /// finally closes the changeset after the way attempt even when GetResponse throws. That
        /// exception then reaches the outer catch, which appends its message. The result is true
        /// only when the reply parsed to an id above zero.
        /// </summary>
        public override bool createWay(List<Int64> nodes, OsmApiSettings settings, ref string errormessages)
        {
            Int64 createdid = -1;
            try
            {
                Int64 changeid = createChangeset(settings, ref errormessages);
                if (changeid != -1) { 
                  try {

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

                    string contenttosend = createWayContentWithChangeset(nodes, changeid.ToString());
                    StreamWriter stOut = new StreamWriter(webrequest.GetRequestStream(),
                        System.Text.Encoding.UTF8);
                    stOut.Write(contenttosend.ToString());
                    // Clean up
                    stOut.Flush();
                    stOut.Close();
                    // Read response
                    StreamReader streamreader = new StreamReader(webrequest.GetResponse().GetResponseStream());
                    string readvalue = "";
                    try
                    {
                        readvalue = streamreader.ReadToEnd();
                        // A non-numeric reply, such as an error message from the server, is
                        // appended to errormessages and leaves createdid at -1.
                        createdid = Int64.Parse(readvalue);
                    }
                    catch (Exception ex)
                    {
                        errormessages = errormessages + readvalue;
                        createdid = -1;
                    }
                    streamreader.Close();
                  } finally {
                    // The changeset is closed whether the way was created or not.
                    closeChangeset(changeid.ToString(), settings);
                  }
                }

            }
            catch (Exception ex)
            {
                errormessages = errormessages + ex.Message;
                createdid = (-1);
            }
            // An id of 0 or less, including the -1 from any failed step, maps to false.
            if (createdid > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends one node into the given changeset and returns its id, or -1 with the reply text (the
        /// exception's message when there is no reply) appended to errormessages.
        /// </summary>
        protected virtual Int64 createPointWithChangeset(double longitude, double latitutde, OsmApiSettings settings, ref string errormessages, string name,string changesetid)
        {
            Int64 createdid = -1;
            //contenttosend

            String contenttosend=createNodeContentWithChangeset(longitude.ToString(), latitutde.ToString(), name, changesetid);

            #region request

            // Uses the same endpoint as the 0.5 node create, but the body names the changeset
            // opened by the caller, which closes it only after this method returns.
            string seraddrtowrite = settings.Server + "/api/" + p_v + "/node/create";
            HttpWebRequest webrequest;
            webrequest = (HttpWebRequest)HttpWebRequest.Create(seraddrtowrite);
            webrequest.Accept = "text/html, image/gif, image/jpeg, *; q=.2, */*; q=.2";
            webrequest.KeepAlive = false;
            webrequest.ServicePoint.Expect100Continue = false;
            webrequest.Method = "PUT";
            webrequest.ContentType = "text/xml; charset=UTF-8";
            addAuthentication(ref webrequest, settings);

            #endregion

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
                // The reply body is the new node id as text, for example 987654321; non-numeric
                // text goes to the catch.
                createdid = Int64.Parse(readvalue);
            }
            catch (Exception ex)
            {
                errormessages = errormessages + (readvalue == "" ? ex.Message : readvalue);
                createdid = -1;
            }
            finally
            {
                try
                {
                    streamreader.Close();
                }
                catch (Exception ex1)
                {
                }
            }
            return createdid;

        }

        #endregion


    }

}
