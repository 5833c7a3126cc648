using System;
using System.Collections.Generic;
using System.IO;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
using KMLConverterLib.parser;
using Xunit;

// The library works through fixed files (kml.lic, work.kml, tempdoc.kml, work.gpx,
// csvsettings.dat under the work folder), so test classes must not run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KMLConverterLib.Tests
{
    /// <summary>
    /// Each file format opened as the program opens it, ParserFactory.getParser(file).parse(file),
    /// with the points and lines that come back.
    /// </summary>
    public class ParserTests
    {
        public ParserTests()
        {
            TestHost.Begin();
        }

        private static IGeoDocument Open(string name)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
            return new ParserFactory().getParser(file).parse(file);
        }

        private static void AssertPoint(Placemark p, string name, double lon, double lat, int digits = 5)
        {
            Assert.Equal(name, p.getName());
            Assert.Equal(lon, p.Longitude, digits);
            Assert.Equal(lat, p.Latitute, digits);
        }

        /// <summary>
        /// The line's name and its points as lon,lat pairs.
        /// </summary>
        private static void AssertLine(Placemark line, string name, params double[] lonlat)
        {
            Assert.Equal(name, line.getName());
            List<Placemark> points = PlacemarkUtils.getPlacemarklist(line.getLinestring());
            Assert.Equal(lonlat.Length / 2, points.Count);
            for (int i = 0; i < points.Count; i++)
            {
                Assert.Equal(lonlat[2 * i], points[i].Longitude, 5);
                Assert.Equal(lonlat[2 * i + 1], points[i].Latitute, 5);
            }
        }

        /// <summary>
        /// The polygon placemark coming first is passed over, not the end of the folder.
        /// </summary>
        [Fact]
        public void Kml21_points_lines_and_multigeometry_parts()
        {
            IGeoDocument doc = Open("sample.kml");

            Placemark church = Assert.Single(doc.getAllPlacemarks());
            AssertPoint(church, "Church", 11.5755, 48.1372);
            Assert.Equal("old tower", church.PlacemarkDescription);
            Assert.Equal(520, church.Altitude);

            List<Placemark> lines = doc.getAllLinestrings();
            Assert.Equal(3, lines.Count);
            AssertLine(lines[0], "Walk", 11.57, 48.13, 11.58, 48.14);
            AssertLine(lines[1], "Ferry", -3.7, 40.4, -3.6, 40.5);
            AssertLine(lines[2], "Ferry", -3.5, 40.6, -3.4, 40.7);
        }

        /// <summary>
        /// KML in another namespace or none is not read by the 2.1 serializer as it stands: it is
        /// moved into the 2.1 namespace and wrapped in template.kml's Document first.
        /// </summary>
        [Fact]
        public void Kml_without_the_21_namespace_is_repaired_through_the_template()
        {
            IGeoDocument doc = Open("kml22.kml");

            Placemark hut = Assert.Single(doc.getAllPlacemarks());
            AssertPoint(hut, "Hut", 10.9863, 47.4211);
            Assert.Equal("open in summer", hut.PlacemarkDescription);
            AssertLine(Assert.Single(doc.getAllLinestrings()), "Ridge", 10.98, 47.42, 10.99, 47.43);
        }

        [Fact]
        public void Gpx_waypoints_then_tracks_and_routes()
        {
            IGeoDocument doc = Open("sample.gpx");

            List<Placemark> points = doc.getAllPlacemarks();
            Assert.Equal(2, points.Count);
            AssertPoint(points[0], "Church", 11.5755, 48.1372);
            Assert.Equal("old tower", points[0].PlacemarkDescription);
            Assert.Equal(520, points[0].Altitude);
            AssertPoint(points[1], "Opera", 151.2153, -33.8568);

            List<Placemark> lines = doc.getAllLinestrings();
            Assert.Equal(2, lines.Count);
            AssertLine(lines[0], "Morning", 11.57, 48.13, 11.58, 48.14);
            AssertLine(lines[1], "Detour", 11.50, 48.10, 11.60, 48.20);
        }

        /// <summary>
        /// A value the serializer cannot read makes the parser fall back to reading node by node.
        /// </summary>
        [Fact]
        public void Gpx_the_serializer_rejects_is_read_node_by_node()
        {
            IGeoDocument doc = Open("broken.gpx");

            Placemark church = Assert.Single(doc.getAllPlacemarks());
            AssertPoint(church, "Church", 11.5755, 48.1372);
            Assert.Equal(0, church.Altitude);
            AssertLine(Assert.Single(doc.getAllLinestrings()), "Morning", 11.57, 48.13, 11.58, 48.14);
        }

        /// <summary>
        /// Read node by node, a track without a segment is passed over and every segment of a
        /// track becomes a line.
        /// </summary>
        [Fact]
        public void Gpx_read_node_by_node_takes_every_track_segment()
        {
            IGeoDocument doc = Open("segments.gpx");

            AssertPoint(Assert.Single(doc.getAllPlacemarks()), "Church", 11.5755, 48.1372);
            List<Placemark> lines = doc.getAllLinestrings();
            Assert.Equal(2, lines.Count);
            AssertLine(lines[0], "Morning", 11.57, 48.13, 11.58, 48.14);
            AssertLine(lines[1], "Morning", 11.59, 48.15, 11.60, 48.16);
        }

        /// <summary>
        /// A file another program holds open for reading is read all the same, and once read it
        /// is closed again, so it can be written.
        /// </summary>
        [Theory]
        [InlineData("sample.pth", 2, 0)]
        [InlineData("sample.plt", 0, 1)]
        [InlineData("sample.tsf", 0, 1)]
        [InlineData("slip.ovl", 2, 0)]
        [InlineData("slip.tk", 2, 0)]
        [InlineData("iblue747.csv", 3, 0)]
        [InlineData("slip.kmz", 1, 0)]
        [InlineData("slip.itn", 3, 0)]
        public void File_held_open_elsewhere_is_read_and_released(string name, int points, int lines)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
            IGeoDocument doc;
            using (File.OpenRead(file))
                doc = Open(name);

            Assert.Equal(points, doc.getAllPlacemarks().Count);
            Assert.Equal(lines, doc.getAllLinestrings().Count);
            File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
        }

        [Fact]
        public void Asc_numbers_points_and_keeps_name_as_description()
        {
            List<Placemark> points = Open("sample.asc").getAllPlacemarks();

            Assert.Equal(2, points.Count);
            AssertPoint(points[0], "1", 11.5755, 48.1372);
            Assert.Equal("Church", points[0].PlacemarkDescription);
            AssertPoint(points[1], "2", -3.7038, 40.4168);
            Assert.Equal("Puerta del Sol", points[1].PlacemarkDescription);
        }

        [Fact]
        public void Osm_way_becomes_line_through_its_nodes()
        {
            IGeoDocument doc = Open("sample.osm");

            Assert.Empty(doc.getAllPlacemarks());
            Placemark way = Assert.Single(doc.getAllLinestrings());
            AssertLine(way, "10", 11.57, 48.13, 11.58, 48.14, 11.56, 48.15);
            Assert.Equal("Isar path", way.PlacemarkDescription);
        }

        [Fact]
        public void Nmea_reads_rmc_sentences_only()
        {
            List<Placemark> points = Open("sample.nmea").getAllPlacemarks();

            Assert.Equal(2, points.Count);
            AssertPoint(points[0], "1", 11.516667, 48.1173);
            AssertPoint(points[1], "2", 151.2153, -33.8568);
        }

        [Fact]
        public void Loc_geocache_with_link_as_description()
        {
            Placemark cache = Assert.Single(Open("sample.loc").getAllPlacemarks());

            AssertPoint(cache, "Old Mill", -11.5755, 48.1372);
            Assert.Equal("cache/GC1A2B3", cache.PlacemarkDescription);
        }

        /// <summary>
        /// Gauss-Krueger (DHDN) right and high values to WGS-84; the expected positions come from
        /// an inverse transverse Mercator on Bessel and the DHDN to WGS-84 datum shift.
        /// </summary>
        [Fact]
        public void Pth_gauss_krueger_to_wgs84()
        {
            List<Placemark> points = Open("sample.pth").getAllPlacemarks();

            Assert.Equal(2, points.Count);
            AssertPoint(points[0], "1", 11.572598, 48.141434, 4);
            AssertPoint(points[1], "2", 8.998956, 50.535742, 4);
        }

        [Fact]
        public void Bcr_mercator_stations_to_wgs84()
        {
            List<Placemark> points = Open("sample.bcr").getAllPlacemarks();

            Assert.Equal(2, points.Count);
            Assert.Equal(11.5755, points[0].Longitude, 4);
            Assert.Equal(48.1372, points[0].Latitute, 4);
            Assert.Equal(-3.7038, points[1].Longitude, 4);
            Assert.Equal(40.4168, points[1].Latitute, 4);
        }

        [Fact]
        public void Plt_skips_header_and_reads_latitude_first()
        {
            IGeoDocument doc = Open("sample.plt");

            Assert.Empty(doc.getAllPlacemarks());
            AssertLine(Assert.Single(doc.getAllLinestrings()), "Track", 11.57, 48.13, 151.2153, -33.8568);
        }

        [Fact]
        public void Garmin_wpt_degrees_and_minutes_with_hemisphere()
        {
            List<Placemark> points = Open("sample.wpt").getAllPlacemarks();

            Assert.Equal(2, points.Count);
            AssertPoint(points[0], "CHURCH", 11.5755, 48.1372);
            AssertPoint(points[1], "OPERA", 151.2153, -33.8568);
        }

        [Fact]
        public void Tcx_track_of_trackpoints_with_position()
        {
            IGeoDocument doc = Open("sample.tcx");

            Assert.Empty(doc.getAllPlacemarks());
            Placemark track = Assert.Single(doc.getAllLinestrings());
            AssertLine(track, null, 11.57, 48.13, -11.58, 48.14);
        }

        [Fact]
        public void Trackspace_points_make_one_path()
        {
            IGeoDocument doc = Open("sample.tsf");

            AssertLine(Assert.Single(doc.getAllLinestrings()), "path", 11.57, 48.13, 11.58, 48.14);
        }
    }
}
