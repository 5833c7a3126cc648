/*
 * Uploads a GPX file to an OpenStreetMap API server as a multipart/form-data POST with HTTP Basic
 * authentication. uploadGpxFile builds the create URL from serverurl and API_VERSION and calls
 * addAuthentication. It then writes one file part and three text form fields, each opened by the
 * shared BOUNDARY, and ends the body with the closing delimiter. The response body is read and
 * must parse as a number. Failures while sending or reading are reported through the bool result
 * and errormessage; a failure reading the file is rethrown instead.
 */
using System;
using System.Net;
using System.Text;
using System.Xml.XPath;
using System.IO;
using Dotnet.Commons.IO;

namespace obvaria.OsmApi.Api
{
	public abstract class OSMAPI
	{
	
	    /// <summary>
	    /// Placed between "/api/" and "/gpx/create" in the upload URL.
	    /// </summary>
	    protected string API_VERSION="0.6";
		
		
		
		
		protected String username = "osm-user@mail.example";
		public String USERNAME {
			get { return username; }
			set { username = value; }
		}
		
		protected String password = "YOUR_PASSWORD";
		public String PASSWORD {
			get { return password; }
			set { password = value; }
		}
		
		protected String serverurl = "https://api06.dev.openstreetmap.org";
		public String SERVERURL {
			get { return serverurl; }			
			set { serverurl = value; }
		}
			
		
		/// <summary>
		/// Separates the parts of the request body and must match the boundary named in the
		/// Content-Type header set in uploadGpxFile.
		/// </summary>
		protected const string BOUNDARY = "----------------------------d10f7aa230e8";
		
		protected OSMAPI()
		{
		}
		
		/// <summary>
		/// Joins username and password with a colon, encodes the result as UTF-8 and then Base64,
		/// so "a:b" becomes "Basic YTpi". It is virtual so a subclass can supply other credentials
		/// or another scheme.
		/// </summary>
		protected virtual void addAuthentication(ref HttpWebRequest req) {
			
            string user = username + ":" + password;
            byte[] bytes = Encoding.UTF8.GetBytes(user);
            string authtoken = Convert.ToBase64String(bytes);
            req.Headers.Add("Authorization", "Basic " +  authtoken); 
			
		}
		
		/// <summary>
		/// Reads the whole file as text before writing anything, so an unreadable file throws
		/// before this part's header reaches the stream.
		/// </summary>
		private void writeContentDispositionFile(StreamWriter writer, string name, string filename, string filepath) {
				
		string content =  FileUtils.ReadTextFile(filepath);	
				
		writer.WriteLine("--" + BOUNDARY);
		writer.WriteLine("Content-Disposition: form-data; name=\"" + name + "\"; filename=\"" + filename +"\"" );
		writer.WriteLine("Content-Type: application/octet-stream");
		writer.WriteLine();		
		writer.WriteLine(content);	
		
		}
		
		public void writeContentDisposition(StreamWriter writer, string name, string value) {			
			writer.WriteLine("--" + BOUNDARY);
			writer.WriteLine("Content-Disposition: form-data; name=\"" + name + "\"");
			writer.WriteLine();		
			writer.WriteLine(value);			
		}
		
		
		public virtual bool uploadGpxFile(string filename, string filepath, ref string errormessage) {
			
			bool result= true;
			
			// Turns off the Expect: 100-continue handshake so the body is sent at once; this
			// setting is process-wide and also affects later requests.
			ServicePointManager.Expect100Continue = false; 
			
			string create_url = serverurl + "/api/" + API_VERSION + "/gpx/create";
			
            HttpWebRequest hwreq = (HttpWebRequest) WebRequest.Create(create_url);
 			hwreq.Method = "POST";
 			
 			addAuthentication(ref hwreq);           
                        
            hwreq.ContentType = "multipart/form-data; boundary=" + BOUNDARY;
            hwreq.UserAgent="Free User Agent";
            hwreq.Accept= "text/html, image/gif, image/jpeg, *; q=.2, */*; q=.2";
            hwreq.KeepAlive= false;
            
            
            // UTF8Encoding(false) writes no byte-order mark, which would otherwise come before the
            // first boundary line.
            StreamWriter writer = 
            new StreamWriter(hwreq.GetRequestStream(), new UTF8Encoding(false));            
            
						
			// If the file cannot be read, the request is aborted and the exception goes to the
			// caller rather than becoming a false result.
			try {
			writeContentDispositionFile(writer,"file", filename, filepath);			
			} catch (Exception) {
				hwreq.Abort();
				throw;
			}
          	writeContentDisposition(writer, "description", "beschreibung");
			writeContentDisposition(writer, "tags", "merkmale");			
			writeContentDisposition(writer, "visibility", "private");
			
			
			// The trailing "--" after the boundary marks the end of the multipart body.
			writer.WriteLine("--" + BOUNDARY + "--");
            
            try {
			// The body has to be flushed and the stream closed before GetResponse can send the
			// request and wait for the reply.
			writer.Flush();
 			writer.Close();
 			} catch (Exception ex) {
 				errormessage = ex.Message;
 				return false;
 			} 
              
            StreamReader readr =null;
            
            
            
            string resultstring="";              
              
            try { 
            readr = new StreamReader (     hwreq.GetResponse().GetResponseStream()          );
               
            resultstring = readr.ReadToEnd();             
            
            // A body that is not a whole number, such as an HTML error page, throws here, so
            // result becomes false and errormessage holds the parse error. The parsed value itself
            // is not kept.
            long numresult = long.Parse(resultstring);
             
            } catch (Exception ex) {
            	result = false;
            	errormessage = ex.Message;
            }    
            
            finally {
            try {
            readr.Close();
            } catch (Exception ex) {
            }
            }
              
              
              
			  
			
			// True only when the response body parsed as a number.
			return result;
		}
		
	}
}
