/*
 * Runs the OSM API client library against the local HTTP server that ServerFixture starts once for
 * the whole test class. The tests create nodes and ways, check failure results and error text,
 * read and search data inside bounding boxes, upload a GPX file and read the feature list. As the
 * server and its stored nodes, ways and changesets are shared by all tests, each test finds its
 * own data by id, tags or coordinates rather than by counts or positions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using obvaria.OsmApi;
using obvaria.OsmApi.Api;
using obvaria.OsmApi.XApi;
using OsmApi;
using OsmServer;
using Xunit;

namespace OsmApi.Tests
{
    /// <summary>Starts the OSM API stand-in on a free loopback port for the tests of one class.</summary>
    public class ServerFixture : IDisposable
    {
        /// <summary>
        /// Port 0 lets the server take a free port; mapper/secret are the credentials it accepts,
        /// so any other password gets a 401 answer.
        /// </summary>
        public readonly OsmApiServer Server = new OsmApiServer(0, "mapper", "secret");

        public ServerFixture() { Server.Start(); }

        public string Url { get { return "http://127.0.0.1:" + Server.Port; } }

        public StoredNode AddNode(double lon, double lat, params string[] tags)
        {
            // The id is 1000 plus the number of stored nodes at the time, so ids grow as tests add
            // nodes.
            StoredNode n = new StoredNode { Id = 1000 + Server.Nodes.Count, Lon = lon, Lat = lat };
            // tags come as key/value pairs; an odd count makes tags[i + 1] throw
            // IndexOutOfRangeException.
            for (int i = 0; i < tags.Length; i += 2) n.Tags[tags[i]] = tags[i + 1];
            lock (Server) Server.Nodes.Add(n);
            return n;
        }

        public void Dispose() { Server.Stop(); }
    }

    public class OsmApiTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture fx;

        public OsmApiTests(ServerFixture fx) { this.fx = fx; }

        private OsmApiSettings settings(string password)
        {
            return new OsmApiSettings { Server = fx.Url, Username = "mapper", Password = password };
        }

        [Fact]
        public void CreatePointThenWay_ServerHoldsNodesAndWay()
        {
            IOsmApi api = OsmApiFactory.getInstance();
            string errors = "";
            // The note with & and < checks that the text reaches the server and is stored back
            // unchanged.
            long a = api.createPoint(8.25, 49.5, settings("secret"), ref errors, "Start & <Ziel>");
            long b = api.createPoint(8.5, 49.75, settings("secret"), ref errors, "Ende");

            // createWay takes the ids returned by createPoint, in way order.
            Assert.True(api.createWay(new List<long> { a, b }, settings("secret"), ref errors));
            Assert.Equal("", errors);
            StoredNode na = fx.Server.Nodes.Single(n => n.Id == a);
            Assert.Equal(new object[] { 8.25, 49.5, "Start & <Ziel>" }, new object[] { na.Lon, na.Lat, na.Tags["note"] });
            Assert.Equal("Ende", fx.Server.Nodes.Single(n => n.Id == b).Tags["note"]);
            StoredWay way = fx.Server.Ways.Single(w => w.Refs.Contains(a));
            Assert.Equal(new List<long> { a, b }, way.Refs);
            // Each create opened its own changeset and closed it again.
            Assert.NotEqual(na.Changeset, way.Changeset);
            Assert.False(fx.Server.Changesets[na.Changeset]);
            Assert.False(fx.Server.Changesets[way.Changeset]);
        }

        [Fact]
        public void WrongCredentials_GiveFailureAndErrorText()
        {
            IOsmApi api = OsmApiFactory.getInstance();
            int stored = fx.Server.Nodes.Count;
            string errors = "";
            // createPoint gives -1 on failure and adds the server's answer to errors.
            Assert.Equal(-1, api.createPoint(8.25, 49.5, settings("wrong"), ref errors, "x"));
            Assert.Contains("401", errors);

            errors = "";
            Assert.False(api.createWay(new List<long> { 1 }, settings("wrong"), ref errors));
            Assert.Contains("401", errors);
            // Neither failed call stored a node.
            Assert.Equal(stored, fx.Server.Nodes.Count);
        }

        [Fact]
        public void ReadData_ThroughProxySetting_ReturnsStoredNodesInBox()
        {
            StoredNode inside = fx.AddNode(7.55, 47.55, "name", "inside");
            StoredNode outside = fx.AddNode(7.75, 47.55, "name", "outside");
            IWebProxy before = WebRequest.DefaultWebProxy;
            // What http_proxy=http://127.0.0.1:PORT makes Mono build (loopback stays direct).
            WebRequest.DefaultWebProxy = new WebProxy(fx.Url);
            XmlDocument doc;
            try
            {
                // Empty settings use the default server, but the proxy sends the request to the
                // local server; the box is from 7.5/47.5 to 7.6/47.6 and holds the first node
                // only.
                doc = OsmApiFactory.getInstance().readData(7.6, 47.6, 7.5, 47.5, new OsmApiSettings());
            }
            finally
            {
                // The global proxy is put back so other tests connect directly.
                WebRequest.DefaultWebProxy = before;
            }

            List<string> ids = doc.SelectNodes("/osm/node/@id").Cast<XmlNode>().Select(n => n.Value).ToList();
            Assert.Equal(new List<string> { inside.Id.ToString() }, ids);
        }

        [Fact]
        public void BBoxAndMapUrl_AsTheirCommentsShow()
        {
            IOsmApi api = OsmApiFactory.getInstance();
            // The bbox is written as minlon, minlat, maxlon, maxlat although the arguments come as
            // two longitudes then two latitudes; 49.0 is printed as 49.
            Assert.Equal("http://api.openstreetmap.org/api/0.6/map/?bbox=8.1,49,8.3,49.2", api.getBBox(8.1, 8.3, 49.0, 49.2));
            Assert.Equal("http://www.openstreetmap.org/index.html?minlat=49&maxlat=49.2&minlon=8.1&maxlon=8.3", api.getMapUrl(8.1, 8.3, 49.0, 49.2));
        }

        [Fact]
        public void ReadSettings_MissingFile_GivesDefaults()
        {
            OsmApiSettings s = OsmApiSettings.readSettings(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat"));
            Assert.Equal(new[] { "https://www.openstreetmap.org", "", "" }, new[] { s.Server, s.Username, s.Password });
        }

        [Fact]
        public void UploadGpxFile_ServerHoldsTheFile()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".gpx");
            string gpx = "<?xml version=\"1.0\"?>\n<gpx version=\"1.1\"><wpt lat=\"49.5\" lon=\"8.25\"><name>A</name></wpt></gpx>";
            File.WriteAllText(path, gpx);
            // The server, user and password are set on OSMAPI_v06 directly instead of through
            // OsmApiSettings.
            OSMAPI_v06 api = new OSMAPI_v06 { SERVERURL = fx.Url, USERNAME = "mapper", PASSWORD = "secret" };
            string errors = "";
            try
            {
                Assert.True(api.uploadGpxFile("track.gpx", path, ref errors));
                // A rejected upload is a failure with the server's answer.
                api.PASSWORD = "wrong";
                // errors is not reset, so it holds the text from both calls; the 401 comes from
                // the wrong password.
                Assert.False(api.uploadGpxFile("track.gpx", path, ref errors));
                Assert.Contains("401", errors);
            }
            finally
            {
                File.Delete(path);
            }

            // A new OSMAPI_v06 defaults to an https server.
            Assert.StartsWith("https://", new OSMAPI_v06().SERVERURL);
            StoredGpx stored = fx.Server.GpxFiles.Single();
            Assert.Equal("track.gpx", stored.FileName);
            Assert.Equal(gpx, stored.Content);
            Assert.Equal("private", stored.Fields["visibility"]);
        }

        [Fact]
        public void SearchForOsmNodes_ReturnsTaggedNodesInBoxWithNameAndDescription()
        {
            fx.AddNode(9.05, 48.05, "amenity", "pub", "name", "Krone", "description", "Gasthaus");
            fx.AddNode(9.06, 48.06, "amenity", "pub", "description", "ohne Namen");
            fx.AddNode(9.07, 48.07, "amenity", "fuel", "name", "Tankstelle");
            fx.AddNode(9.50, 48.05, "amenity", "pub", "name", "Outside");
            OsmXApi_0_6 xapi = new OsmXApi_0_6 { Server_url = fx.Url };

            List<OsmNode> found = xapi.searchForOsmNodes(9.0, 48.0, 9.1, 48.1, "amenity", "pub", "node");

            // Name and description are joined with " - ", a node without a name shows its
            // description alone, and the fuel node and the node at 9.50 are left out by tag and by
            // box.
            Assert.Equal(new[] { "Krone - Gasthaus", "ohne Namen" }, found.Select(n => n.Name).ToArray());
            Assert.Equal(new[] { 9.05, 48.05 }, new[] { found[0].Longitude, found[0].Latitude });
        }

        [Fact]
        public void OsmXApiAsync_RaisesFinishedOrFailed()
        {
            fx.AddNode(10.05, 50.05, "tourism", "hotel", "name", "Post", "description", "Hotel");
            List<OsmNode> result = null;
            string failure = null;
            OsmXApiAsync search = new OsmXApiAsync(new OsmXApi_0_6 { Server_url = fx.Url }, 10.0, 50.0, 10.1, 50.1, "tourism", "hotel", "node");
            search.FinishedSearchingEvent += r => result = r;
            search.FailedSearchingEvent += m => failure = m;
            // The assertions follow startSearch directly, so the events must have fired by the
            // time it returns.
            search.startSearch();
            Assert.Null(failure);
            Assert.Equal("Post - Hotel", result.Single().Name);

            // A loopback port that nobody listens on.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            // The port was free a moment ago and nobody listens now, so the connection is refused
            // and the search fails.
            closed.Stop();
            result = null;
            search = new OsmXApiAsync(new OsmXApi_0_6 { Server_url = "http://127.0.0.1:" + port }, 10.0, 50.0, 10.1, 50.1, "tourism", "hotel", "node");
            search.FinishedSearchingEvent += r => result = r;
            search.FailedSearchingEvent += m => failure = m;
            search.startSearch();
            Assert.Null(result);
            Assert.False(string.IsNullOrEmpty(failure));
        }

        [Fact]
        public void GetOsmFeatures_SortedByDescription()
        {
            OsmFeatures features = OsmFeatureReader.getOsmFeatures(true);

            List<string> descriptions = features.Osmlist.Select(t => t.ValueDescription).ToList();
            // The feature list comes sorted by value description.
            Assert.Equal(new List<string> { "Cafe", "Camp site", "Fuel station", "Hotel", "Parking", "Pub", "Restaurant", "Supermarket" }, descriptions);
            // Index 5 of the sorted list is Pub.
            OsmTag pub = features.Osmlist[5];
            Assert.Equal(new[] { "amenity", "pub", "Amenity" }, new[] { pub.Key, pub.Keyvalue, pub.getKeyDescription() });
        }
    }
}
