// Stand-in for the OpenStreetMap API server (API 0.6 and 0.5, map download, GPX upload) and the
// XAPI node search, which cannot be reached here. It listens on 127.0.0.1 only, checks one
// configured user name and password (HTTP Basic), keeps in memory what it is sent and answers
// from it, exactly for the calls the program makes. It also answers requests sent to it as an
// HTTP proxy (absolute URI in the request line), so `http_proxy=http://127.0.0.1:PORT` points
// the program's fixed hosts at it.
// Command line: mono OsmServer.exe PORT USER PASSWORD   (PORT 0 picks a free port)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

namespace OsmServer
{
    /// <summary>A stored node: id, changeset, position and tags.</summary>
    public class StoredNode
    {
        public long Id;
        public long Changeset;
        public double Lat;
        public double Lon;
        public Dictionary<string, string> Tags = new Dictionary<string, string>();
    }

    /// <summary>A stored way: id, changeset, node refs and tags.</summary>
    public class StoredWay
    {
        public long Id;
        public long Changeset;
        public List<long> Refs = new List<long>();
        public Dictionary<string, string> Tags = new Dictionary<string, string>();
    }

    /// <summary>An uploaded GPX file with its form fields.</summary>
    public class StoredGpx
    {
        public long Id;
        public string FileName;
        public string Content;
        public Dictionary<string, string> Fields = new Dictionary<string, string>();
    }

    public class OsmApiServer
    {
        static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        readonly string user;
        readonly string password;
        TcpListener listener;
        Thread acceptThread;
        long nextId = 1;

        public readonly List<StoredNode> Nodes = new List<StoredNode>();
        public readonly List<StoredWay> Ways = new List<StoredWay>();
        /// <summary>Changeset id to open (true) or closed (false).</summary>
        public readonly Dictionary<long, bool> Changesets = new Dictionary<long, bool>();
        public readonly List<StoredGpx> GpxFiles = new List<StoredGpx>();

        public int Port { get; private set; }

        public OsmApiServer(int port, string user, string password)
        {
            Port = port;
            this.user = user;
            this.password = password;
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            acceptThread = new Thread(AcceptLoop) { IsBackground = true };
            acceptThread.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(delegate { Serve(client); });
            }
        }

        void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    string requestLine = ReadLine(stream);
                    if (string.IsNullOrEmpty(requestLine)) return;
                    Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    string line;
                    while (!string.IsNullOrEmpty(line = ReadLine(stream)))
                    {
                        int colon = line.IndexOf(':');
                        if (colon > 0) headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                    string expect;
                    if (headers.TryGetValue("Expect", out expect) && expect.ToLowerInvariant() == "100-continue")
                        Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                    byte[] body = ReadBody(stream, headers);

                    string[] parts = requestLine.Split(' ');
                    int status;
                    string contentType = "text/plain; charset=utf-8";
                    string answer;
                    try
                    {
                        answer = Handle(parts[0], parts.Length > 1 ? parts[1] : "/", headers, body, out status, ref contentType);
                    }
                    catch (XmlException ex) { status = 400; answer = "Cannot read the body: " + ex.Message; }
                    catch (FormatException ex) { status = 400; answer = "Cannot read the request: " + ex.Message; }

                    byte[] payload = Encoding.UTF8.GetBytes(answer);
                    StringBuilder head = new StringBuilder();
                    head.Append("HTTP/1.1 ").Append(status).Append(' ').Append(Reason(status)).Append("\r\n");
                    head.Append("Content-Type: ").Append(contentType).Append("\r\n");
                    head.Append("Content-Length: ").Append(payload.Length).Append("\r\n");
                    if (status == 401) head.Append("WWW-Authenticate: Basic realm=\"OSM API stand-in\"\r\n");
                    head.Append("Connection: close\r\n\r\n");
                    Write(stream, head.ToString());
                    stream.Write(payload, 0, payload.Length);
                    stream.Flush();
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("OsmServer: " + ex.Message);
            }
        }

        static string Reason(int status)
        {
            switch (status)
            {
                case 200: return "OK";
                case 400: return "Bad Request";
                case 401: return "Unauthorized";
                case 404: return "Not Found";
                case 405: return "Method Not Allowed";
                case 409: return "Conflict";
                case 412: return "Precondition Failed";
                default: return "Error";
            }
        }

        string Handle(string method, string target, Dictionary<string, string> headers, byte[] body, out int status, ref string contentType)
        {
            // As a proxy the request line holds the absolute URI: keep its path and query.
            int scheme = target.IndexOf("://", StringComparison.Ordinal);
            if (scheme >= 0)
            {
                int slash = target.IndexOf('/', scheme + 3);
                target = slash < 0 ? "/" : target.Substring(slash);
            }
            target = Uri.UnescapeDataString(target);
            string query = "";
            int q = target.IndexOf('?');
            if (q >= 0) { query = target.Substring(q + 1); target = target.Substring(0, q); }

            Match m = Regex.Match(target, @"^/api/(0\.[56])/(.*?)/?$");
            if (!m.Success) { status = 404; return "Not found: " + target; }
            string version = m.Groups[1].Value;
            string path = m.Groups[2].Value;
            status = 200;

            if (method == "GET" && path == "map")
            {
                string bbox = ParseQuery(query, "bbox");
                if (bbox == null) { status = 400; return "bbox missing"; }
                contentType = "text/xml; charset=utf-8";
                return NodesXml(version, ParseBox(bbox), null, null);
            }
            Match x = Regex.Match(path, @"^node\[([^=\]]+)=([^\]]*)\]\[bbox=([^\]]*)\]$");
            if (method == "GET" && x.Success)
            {
                contentType = "text/xml; charset=utf-8";
                return NodesXml(version, ParseBox(x.Groups[3].Value), x.Groups[1].Value, x.Groups[2].Value);
            }

            bool write = (method == "PUT" && (path == "changeset/create" || path == "node/create" || path == "way/create" || Regex.IsMatch(path, @"^changeset/\d+/close$")))
                || (method == "POST" && path == "gpx/create");
            if (!write) { status = 404; return "Not found: " + method + " " + target; }
            if (!Authorized(headers)) { status = 401; return "Couldn't authenticate you"; }

            lock (this)
            {
                if (path == "gpx/create") return CreateGpx(headers, body, ref status);
                if (path.EndsWith("/close"))
                {
                    long cs = long.Parse(path.Split('/')[1], inv);
                    if (!Changesets.ContainsKey(cs)) { status = 404; return "Changeset not found"; }
                    if (!Changesets[cs]) { status = 409; return "The changeset " + cs + " was closed already"; }
                    Changesets[cs] = false;
                    return "";
                }
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(new MemoryStream(body));
                string kind = path.Substring(0, path.IndexOf('/'));
                XmlElement el = doc.DocumentElement != null && doc.DocumentElement.Name == "osm"
                    ? doc.DocumentElement.SelectSingleNode(kind) as XmlElement : null;
                if (el == null) { status = 400; return "No " + kind + " element in the body"; }
                if (kind == "changeset")
                {
                    long id = nextId++;
                    Changesets[id] = true;
                    return id.ToString(inv);
                }
                // API 0.6 puts every edit into an open changeset; 0.5 has none.
                long changeset = 0;
                if (version == "0.6")
                {
                    changeset = long.Parse(el.GetAttribute("changeset"), inv);
                    bool open;
                    if (!Changesets.TryGetValue(changeset, out open) || !open) { status = 409; return "Changeset " + changeset + " is not open"; }
                }
                Dictionary<string, string> tags = new Dictionary<string, string>();
                foreach (XmlElement t in el.SelectNodes("tag")) tags[t.GetAttribute("k")] = t.GetAttribute("v");
                if (kind == "node")
                {
                    StoredNode n = new StoredNode
                    {
                        Changeset = changeset,
                        Lat = double.Parse(el.GetAttribute("lat"), inv),
                        Lon = double.Parse(el.GetAttribute("lon"), inv),
                        Tags = tags
                    };
                    n.Id = nextId++;
                    Nodes.Add(n);
                    return n.Id.ToString(inv);
                }
                StoredWay w = new StoredWay { Changeset = changeset, Tags = tags };
                foreach (XmlElement nd in el.SelectNodes("nd"))
                {
                    long r = long.Parse(nd.GetAttribute("ref"), inv);
                    if (!Nodes.Exists(n => n.Id == r)) { status = 412; return "Way requires the node " + r + ", which does not exist"; }
                    w.Refs.Add(r);
                }
                w.Id = nextId++;
                Ways.Add(w);
                return w.Id.ToString(inv);
            }
        }

        bool Authorized(Dictionary<string, string> headers)
        {
            string auth;
            if (!headers.TryGetValue("Authorization", out auth) || !auth.StartsWith("Basic ")) return false;
            try
            {
                string pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6).Trim()));
                return pair == user + ":" + password;
            }
            catch (FormatException) { return false; }
        }

        string CreateGpx(Dictionary<string, string> headers, byte[] body, ref int status)
        {
            string ct;
            headers.TryGetValue("Content-Type", out ct);
            Match b = Regex.Match(ct ?? "", @"boundary=""?([^"";]+)""?");
            if (!b.Success) { status = 400; return "Not a multipart form"; }
            StoredGpx gpx = new StoredGpx();
            string text = Encoding.UTF8.GetString(body);
            foreach (string part in text.Split(new string[] { "--" + b.Groups[1].Value }, StringSplitOptions.None))
            {
                Match p = Regex.Match(part, @"^\r?\n(.*?)\r?\n\r?\n(.*)\r?\n\z", RegexOptions.Singleline);
                if (!p.Success) continue;
                Match name = Regex.Match(p.Groups[1].Value, @"(?<![a-z])name=""([^""]*)""");
                if (!name.Success) continue;
                Match file = Regex.Match(p.Groups[1].Value, @"filename=""([^""]*)""");
                if (name.Groups[1].Value == "file" && file.Success)
                {
                    gpx.FileName = file.Groups[1].Value;
                    gpx.Content = p.Groups[2].Value;
                }
                else gpx.Fields[name.Groups[1].Value] = p.Groups[2].Value;
            }
            if (gpx.Content == null) { status = 400; return "No file in the form"; }
            gpx.Id = nextId++;
            GpxFiles.Add(gpx);
            return gpx.Id.ToString(inv);
        }

        static string ParseQuery(string query, string name)
        {
            foreach (string pair in query.Split('&'))
                if (pair.StartsWith(name + "=")) return pair.Substring(name.Length + 1);
            return null;
        }

        /// <summary>left,bottom,right,top = minlon,minlat,maxlon,maxlat</summary>
        static double[] ParseBox(string bbox)
        {
            string[] v = bbox.Split(',');
            if (v.Length != 4) throw new FormatException("bbox needs four numbers: " + bbox);
            return new double[] { double.Parse(v[0], inv), double.Parse(v[1], inv), double.Parse(v[2], inv), double.Parse(v[3], inv) };
        }

        string NodesXml(string version, double[] box, string key, string value)
        {
            StringWriter sw = new Utf8StringWriter();
            using (XmlWriter w = XmlWriter.Create(sw, new XmlWriterSettings { Indent = true }))
            {
                w.WriteStartElement("osm");
                w.WriteAttributeString("version", version);
                w.WriteAttributeString("generator", "OsmServer stand-in");
                w.WriteStartElement("bounds");
                w.WriteAttributeString("minlat", box[1].ToString(inv));
                w.WriteAttributeString("minlon", box[0].ToString(inv));
                w.WriteAttributeString("maxlat", box[3].ToString(inv));
                w.WriteAttributeString("maxlon", box[2].ToString(inv));
                w.WriteEndElement();
                lock (this)
                {
                    foreach (StoredNode n in Nodes)
                    {
                        if (n.Lon < box[0] || n.Lat < box[1] || n.Lon > box[2] || n.Lat > box[3]) continue;
                        string v;
                        if (key != null && !(n.Tags.TryGetValue(key, out v) && (value == "*" || v == value))) continue;
                        w.WriteStartElement("node");
                        w.WriteAttributeString("id", n.Id.ToString(inv));
                        w.WriteAttributeString("lat", n.Lat.ToString(inv));
                        w.WriteAttributeString("lon", n.Lon.ToString(inv));
                        if (n.Changeset != 0) w.WriteAttributeString("changeset", n.Changeset.ToString(inv));
                        w.WriteAttributeString("visible", "true");
                        foreach (KeyValuePair<string, string> t in n.Tags)
                        {
                            w.WriteStartElement("tag");
                            w.WriteAttributeString("k", t.Key);
                            w.WriteAttributeString("v", t.Value);
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                }
                w.WriteEndElement();
            }
            return sw.ToString();
        }

        static string ReadLine(Stream s)
        {
            MemoryStream buf = new MemoryStream();
            int c;
            while ((c = s.ReadByte()) >= 0 && c != '\n') buf.WriteByte((byte)c);
            if (c < 0 && buf.Length == 0) return null;
            return Encoding.UTF8.GetString(buf.ToArray()).TrimEnd('\r');
        }

        static byte[] ReadBody(Stream s, Dictionary<string, string> headers)
        {
            MemoryStream body = new MemoryStream();
            string te, cl;
            if (headers.TryGetValue("Transfer-Encoding", out te) && te.ToLowerInvariant().Contains("chunked"))
            {
                int size;
                while ((size = int.Parse(ReadLine(s).Split(';')[0].Trim(), NumberStyles.HexNumber)) > 0)
                {
                    Copy(s, body, size);
                    ReadLine(s);
                }
                while (!string.IsNullOrEmpty(ReadLine(s))) { }
            }
            else if (headers.TryGetValue("Content-Length", out cl))
            {
                Copy(s, body, int.Parse(cl, inv));
            }
            return body.ToArray();
        }

        static void Copy(Stream from, Stream to, int count)
        {
            byte[] buf = new byte[8192];
            while (count > 0)
            {
                int n = from.Read(buf, 0, Math.Min(buf.Length, count));
                if (n <= 0) throw new IOException("Connection closed in the body");
                to.Write(buf, 0, n);
                count -= n;
            }
        }

        static void Write(Stream s, string text)
        {
            byte[] b = Encoding.ASCII.GetBytes(text);
            s.Write(b, 0, b.Length);
        }
    }

    class Utf8StringWriter : StringWriter
    {
        public override Encoding Encoding { get { return new UTF8Encoding(false); } }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: mono OsmServer.exe PORT USER PASSWORD   (PORT 0 picks a free port)");
                return 2;
            }
            OsmApiServer server = new OsmApiServer(int.Parse(args[0], CultureInfo.InvariantCulture), args[1], args[2]);
            server.Start();
            Console.WriteLine("OSM API stand-in on http://127.0.0.1:" + server.Port + "/ (also as http_proxy); Ctrl+C stops it");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
