/*
 * Checks every exporter the views can request from DocumentExporterFactory by id. Each writes
 * three sample placemarks, or a line through them, into a per-instance temp folder, and the result
 * is read back. The program's own parser does the reading where the format has one; otherwise the
 * format's records are read here (XML, delimited fields, an ODS zip, an XLS sheet, binary OV2
 * records). Only the third sample point is unselected, so exporters that honour selection drop it.
 * Further tests cover CSV settings and UTM, CSV quoting, complete-document export by feature type,
 * empty KML, integer sorters and route or track export; Main lets the OV2 exporter run in a child
 * process.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;
using KMLConverterLib.calculator;
using KMLConverterLib.csv;
using KMLConverterLib.kml;
using KMLConverterLib.kml.sorter;
using KMLConverterLib.kml.serializer.kml21;
using KMLConverterLib.kml.utils;
using KMLConverterLib.parser;
using NPOI.HSSF.UserModel;
using Xunit;

namespace KMLConverterLib.Tests
{
    /// <summary>
    /// Every exporter, taken from DocumentExporterFactory as the views take it, writes a file that
    /// reads back with the right coordinates.
    /// </summary>
    public class ExporterTests : IDisposable
    {
        // Alpha and Beta are selected; Gämma is not. Beta lies south, with a longitude >= 100.
        static readonly double[][] Points = { new[] { 8.5, 48.1372, 250 }, new[] { 120.5, -8.5, 10 }, new[] { 11.25, 50.75, 0 } };
        static readonly string[] Names = { "Alpha", "Beta", "Gämma" };
        /// <summary>
        /// Every number read back is parsed with the invariant culture, so a decimal comma in the
        /// machine's culture cannot change the values.
        /// </summary>
        static readonly CultureInfo En = CultureInfo.InvariantCulture;
        /// <summary>
        /// A new GUID-named folder for each test instance keeps the output of different tests
        /// apart; Dispose deletes it recursively.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "exporttests_" + Guid.NewGuid().ToString("N"));

        public ExporterTests()
        {
            TestHost.Begin();
            Directory.CreateDirectory(dir);
        }

        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// Makes placemark i from the tables with the description "about" plus its name. Only index
        /// 2 is left unselected.
        /// </summary>
        static Placemark Point(int i)
        {
            Placemark p = new Placemark(Names[i], "about " + Names[i]);
            p.setPlacemarkpoint(new PlacemarkPoint(Points[i][0], Points[i][1], Points[i][2]));
            p.setSelected(i != 2);
            return p;
        }

        static List<Placemark> List() { return new List<Placemark> { Point(0), Point(1), Point(2) }; }

        /// <summary>
        /// Joins the coordinate strings of the given points, separated by spaces, into one
        /// linestring placemark.
        /// </summary>
        static Placemark Line(string name, params int[] idx)
        {
            Placemark line = new Placemark(name, null);
            line.setLinestring(string.Join(" ", idx.Select(i => Point(i).getPlacemarkpoint().getCoordinate())));
            return line;
        }

        /// <summary>
        /// Compares the read-back positions in order with the table rows named by index, rounded to
        /// four decimals. Only longitude and latitude are checked, not altitude.
        /// </summary>
        static void AssertPoints(IEnumerable<double[]> actual, params int[] expected)
        {
            List<double[]> got = actual.ToList();
            Assert.Equal(expected.Length, got.Count);
            for (int i = 0; i < got.Count; i++) {
                Assert.Equal(Points[expected[i]][0], got[i][0], 4);
                Assert.Equal(Points[expected[i]][1], got[i][1], 4);
            }
        }

        static IEnumerable<double[]> Coords(IEnumerable<Placemark> pls)
        {
            return pls.Select(p => new[] { p.Longitude, p.Latitute });
        }

        static IGeoDocument Parse(string file) { return new ParserFactory().getParser(file).parse(file); }

        /// <summary>
        /// Splits each non-empty line on the separator character, with no handling of quoted
        /// fields.
        /// </summary>
        static string[][] Fields(string file, char sep)
        {
            return File.ReadAllLines(file).Where(l => l.Length > 0).Select(l => l.Split(sep)).ToArray();
        }

        static double D(string s) { return double.Parse(s, En); }

        /// <summary>
        /// The program's own CSV line reader with the columns the wizard would give.
        /// </summary>
        class CsvReader : CSVParser
        {
            /// <summary>
            /// Sets the protected controler as the wizard would: comma separator, the given
            /// longitude and latitude columns, and -1 for altitude, name and description. Each line
            /// is passed with its 1-based line number, and lines that yield null are dropped.
            /// </summary>
            public List<Placemark> Read(string file, int lon, int lat)
            {
                controler = new CSVWizardControler { SEPARATOR = ",", LONGITUDE = lon, LATITUDE = lat, ALTITUDE = -1, NAME = -1, DESCRIPTION = -1 };
                return File.ReadAllLines(file).Select((l, i) => getPlacemarkFromLine(l, i + 1)).Where(p => p != null).ToList();
            }
        }

        /// <summary>
        /// Reads the coordinates back: with the program's parser where it has one, else from the
        /// format's own records.
        /// </summary>
        IEnumerable<double[]> ReadBack(int id, string file)
        {
            // Namespace of the landmark XML that id 113 writes.
            XNamespace lm = "http://www.nokia.com/schemas/location/landmarks/1/0";
            switch (id) {
                // These ids write formats that ParserFactory reads, so the program's own parser
                // checks them.
                case 100: case 101: case 102: case 105: case 106: case 107: case 108:
                    return Coords(Parse(file).getAllPlacemarks());
                // Id 103 is read with longitude in column 0 and latitude in column 1.
                case 103: return Coords(new CsvReader().Read(file, 0, 1));
                case 104: return XDocument.Load(file).Descendants("Waypoints").Select(w => new[] { D(w.Element("Longitude").Value), D(w.Element("Latitute").Value) });
                case 110: return Fields(file, ',').Select(f => new[] { D(f[2]), D(f[3]) });
                // Id 111 stores whole Mercator metres as attributes, which the calculator's
                // inverse turns back into degrees.
                case 111: return XDocument.Load(file).Descendants("dest").Select(d => new[] {
                    Wgs84Calculator.xToLongitude(long.Parse(d.Attribute("Longitude").Value)), Wgs84Calculator.yToLatitude(long.Parse(d.Attribute("Latitude").Value)) });
                case 112: return Fields(file, ',').Select(f => new[] { D(f[0]), D(f[1]) });
                case 113: return XDocument.Load(file).Descendants(lm + "coordinates").Select(c => new[] { D(c.Element(lm + "longitude").Value), D(c.Element(lm + "latitude").Value) });
                // The pipe-separated rows hold the coordinates in fields 4 and 5 for id 114, and
                // in fields 11 and 12 for id 115.
                case 114: return Fields(file, '|').Select(f => new[] { D(f[4]), D(f[5]) });
                case 115: return Fields(file, '|').Select(f => new[] { D(f[11]), D(f[12]) });
                case 116: {
                    // The second ODS row must be the header, with Longitude and Latitude in
                    // columns 2 and 3; data rows follow it.
                    List<string[]> rows = OdsRows(file);
                    Assert.Equal(new[] { "", "", "Longitude", "Latitude" }, rows[1]);
                    return rows.Skip(2).Select(r => new[] { double.Parse(r[2]), double.Parse(r[3]) });
                }
                // In the .txt output, only coordinate lines are indented by four spaces, and they
                // hold longitude then latitude separated by a space.
                case 118: return File.ReadAllLines(file).Where(l => l.StartsWith("    ")).Select(l => l.Trim().Split(' ')).Select(f => new[] { D(f[0]), D(f[1]) });
                case 119:
                    // Data rows of the First Sheet run from index 3 to LastRowNum, so Range(3,
                    // LastRowNum - 2) covers exactly those rows; for LastRowNum 5 that is rows 3,
                    // 4 and 5. ToList runs inside the using, before the stream closes.
                    using (FileStream fs = File.OpenRead(file)) {
                        var sheet = new HSSFWorkbook(fs).GetSheet("First Sheet");
                        return Enumerable.Range(3, sheet.LastRowNum - 2).Select(r => new[] { sheet.GetRow(r).GetCell(1).NumericCellValue, sheet.GetRow(r).GetCell(2).NumericCellValue }).ToList();
                    }
                case 120: return XDocument.Load(file).Descendants("node").Select(n => new[] { D(n.Attribute("lon").Value), D(n.Attribute("lat").Value) });
            }
            // An id with no case throws instead of comparing against nothing.
            throw new ArgumentException("id " + id);
        }

        /// <summary>
        /// Walks the binary records. Each starts with byte 2 and a 32-bit length covering the whole
        /// record, followed by two 32-bit coordinates and a name closed by a zero byte. The name
        /// spans len - 14 bytes from offset 13: the type byte, three ints and the trailing zero
        /// make up the 14. The loop steps by each record's own length.
        /// </summary>
        static List<Tuple<string, int, int>> Ov2Records(string file)
        {
            byte[] b = File.ReadAllBytes(file);
            var records = new List<Tuple<string, int, int>>();
            for (int pos = 0; pos < b.Length; pos += BitConverter.ToInt32(b, pos + 1)) {
                Assert.Equal(2, b[pos]);
                int len = BitConverter.ToInt32(b, pos + 1);
                Assert.Equal(0, b[pos + len - 1]);
                records.Add(Tuple.Create(System.Text.Encoding.Default.GetString(b, pos + 13, len - 14), BitConverter.ToInt32(b, pos + 5), BitConverter.ToInt32(b, pos + 9)));
            }
            return records;
        }

        static List<string[]> OdsRows(string file)
        {
            // The archive's first entry must be an uncompressed mimetype and a manifest must
            // exist. Rows come from content.xml, each as its cells' texts.
            using (ZipFile zip = new ZipFile(file)) {
                Assert.Equal("mimetype", zip[0].Name);
                Assert.Equal(CompressionMethod.Stored, zip[0].CompressionMethod);
                Assert.NotNull(zip.GetEntry("META-INF/manifest.xml"));
                XNamespace table = "urn:oasis:names:tc:opendocument:xmlns:table:1.0";
                XDocument content = XDocument.Load(zip.GetInputStream(zip.GetEntry("content.xml")));
                return content.Descendants(table + "table-row").Select(r => r.Elements(table + "table-cell").Select(c => c.Value).ToArray()).ToList();
            }
        }

        /// <summary>
        /// Every export in a test goes to "out" plus the given suffix inside the instance's folder.
        /// </summary>
        string File_(string ext) { return Path.Combine(dir, "out" + ext); }

        [Theory]
        [InlineData(100, ".gpx", true)] [InlineData(101, ".kml", false)] [InlineData(102, ".asc", true)]
        [InlineData(103, ".csv", true)] [InlineData(104, ".xml", true)] [InlineData(105, ".ovl", true)]
        [InlineData(106, ".itn", true)] [InlineData(107, ".pth", true)] [InlineData(108, ".gpx", true)]
        [InlineData(110, ".trk", false)] [InlineData(111, ".xml", false)]
        [InlineData(112, ".csv", false)] [InlineData(113, ".lmx", false)] [InlineData(114, ".rte", false)]
        [InlineData(115, ".rte", false)] [InlineData(116, ".ods", false)] [InlineData(118, ".txt", true)]
        [InlineData(119, ".xls", true)] [InlineData(120, ".osm", true)]
        public void ExportWaypointsReadsBack(int id, string ext, bool checksSelection)
        {
            // Gauss-Krüger (PTH) reaches only Germany, so Beta is left out there.
            int[] pts = id == 107 ? new[] { 0, 2 } : new[] { 0, 1, 2 };
            string file = File_(ext);
            DocumentExporterFactory.getDocumentExporter(id).exportWaypoints(pts.Select(Point).ToList(), file);
            // Ids that check selection must drop index 2. Id 100 expects 0 and 1, id 101 expects
            // all three, and id 107, given 0 and 2, expects only 0.
            AssertPoints(ReadBack(id, file), pts.Where(i => i != 2 || !checksSelection).ToArray());

            // a line split into its points
            string lineFile = File_("_line" + ext);
            // A single line placemark goes through the same call and must come back as its
            // vertices. For 107 the line runs through points 0 and 2 and both return, so selection
            // does not apply to a line's vertices.
            DocumentExporterFactory.getDocumentExporter(id).exportWaypoints(Line("L", 0, pts[1]), lineFile);
            AssertPoints(ReadBack(id, lineFile), 0, pts[1]);
        }

        // Ov2DocumentExporter copies windrose.bmp from beside the program (Application.StartupPath,
        // the SDK's folder under the test host), so it runs in this assembly started as the program.
        [Fact]
        public void Ov2WritesRecordsAndTheWindroseBeside()
        {
            // CodeBase gives the assembly's location as a URI; LocalPath turns it into a file path
            // for the command line.
            string file = File_(".ov2"), exe = new Uri(GetType().Assembly.CodeBase).LocalPath;
            // Runs this assembly under mono with exporter id 109 and the output path, which lands
            // in Main.
            Process p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 109 \"" + file + "\"") { UseShellExecute = false });
            // Waits up to two minutes. A nonzero exit code means Main threw.
            Assert.True(p.WaitForExit(120000));
            Assert.Equal(0, p.ExitCode);
            List<Tuple<string, int, int>> records = Ov2Records(file);
            Assert.Equal(Names, records.Select(r => r.Item1));
            // The stored integers are degrees times 100000, so 8.5 is stored as 850000.
            AssertPoints(records.Select(r => new[] { r.Item2 / 100000.0, r.Item3 / 100000.0 }), 0, 1, 2);
            // The .bmp written beside the output must match, byte for byte, the windrose.bmp next
            // to the executable.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(exe), "windrose.bmp")), File.ReadAllBytes(Path.ChangeExtension(file, ".bmp")));
        }

        static void Main(string[] args)
        {
            new KMLConverterLib.LC.LC().getLc();
            // args[0] is the exporter id and args[1] the output path, as the OV2 test passes them.
            DocumentExporterFactory.getDocumentExporter(int.Parse(args[0])).exportWaypoints(List(), args[1]);
        }

        /// <summary>
        /// The column order comes from csvsettings.dat, created with longitude first on the first
        /// read; with UTM on, easting and northing take those columns and the zone follows.
        /// </summary>
        [Theory]
        [InlineData(false, false)] [InlineData(true, false)] [InlineData(false, true)]
        public void CsvFollowsItsSettingsAndUtm(bool latFirst, bool utm)
        {
            // The settings file sits in the work folder shared by the whole library. It is deleted
            // first and rewritten in finally so that other tests see a known state.
            string settings = FileUtils.getWorkPath("csvsettings.dat");
            try {
                File.Delete(settings);
                if (latFirst) CSVSettingHelper.writeSettings(new CSVSetting { LatLong = true });
                IExporter exporter = DocumentExporterFactory.getDocumentExporter(DocumentExporterFactory.CSV_EXPORTER);
                // With UTM on, the exporter writes easting, northing and zone in place of degrees.
                exporter.convertToUtm(utm);
                string file = File_(".csv");
                exporter.exportWaypoints(List(), file);
                Assert.True(File.Exists(settings));
                string[][] rows = Fields(file, ',');
                // Names are in column 3 normally and in column 4 with UTM, because the zone
                // occupies column 2. Gämma is absent because it is unselected.
                Assert.Equal(new[] { "Alpha", "Beta" }, rows.Select(r => r[utm ? 4 : 3]));
                if (!utm) {
                    // The reader gets the column order the settings require, so swapped columns
                    // would put Beta's 120.5 into latitude and fail.
                    AssertPoints(Coords(new CsvReader().Read(file, latFirst ? 1 : 0, latFirst ? 0 : 1)), 0, 1);
                    return;
                }
                // Zone is floor((lon + 180) / 6) + 1. Alpha at 8.5 gives 188.5 / 6 = 31, so zone
                // 32, band U for 48 north. Beta at 120.5 gives zone 51, band L for 8.5 south.
                Assert.Equal(new[] { "32U", "51L" }, rows.Select(r => r[2]));
                double[] expected = { 462801.30, 5331670.50, 224764.03, 9059537.72 };
                // i / 2 picks the row and i % 2 the column: i = 0 and 1 are Alpha's easting and
                // northing, i = 2 and 3 are Beta's, each within one metre. Beta's northing is
                // above 9,000,000 because southern latitudes count from a 10,000,000 m false
                // northing.
                for (int i = 0; i < 4; i++) Assert.InRange(D(rows[i / 2][i % 2]) - expected[i], -1, 1);
            } finally {
                // Writes a default-constructed setting back for later readers of the shared file.
                CSVSettingHelper.writeSettings(new CSVSetting());
            }
        }

        [Fact]
        public void CsvQuotesNameAndDescriptionHoldingACommaOrAQuote()
        {
            Placemark p = new Placemark("Alpha, north", "the \"top\"");
            p.setPlacemarkpoint(new PlacemarkPoint(8.5, 48.1372, 250));
            string file = File_(".csv");
            DocumentExporterFactory.getDocumentExporter(DocumentExporterFactory.CSV_EXPORTER).exportWaypoints(new List<Placemark> { p }, file);
            // A field holding a comma or a quote is wrapped in quotes, and each inner quote is
            // doubled; the altitude 250 comes just before the name.
            Assert.EndsWith(",250,\"Alpha, north\",\"the \"\"top\"\"\"", File.ReadAllLines(file)[0]);
        }

        [Fact]
        public void UnknownIdThrows()
        {
            // Id 117 has no exporter, so the factory throws GeoNotSupportedException; the export
            // theory above also leaves it out.
            Assert.Throws<GeoNotSupportedException>(() => DocumentExporterFactory.getDocumentExporter(117));
        }

        [Fact]
        public void XmlExportIntoAMissingFolderFails()
        {
            IExporter exporter = DocumentExporterFactory.getDocumentExporter(DocumentExporterFactory.XML_EXPORTER);
            // The exporter does not create the missing folder, so writing fails with some
            // IOException subtype, which ThrowsAny accepts.
            Assert.ThrowsAny<IOException>(() => exporter.exportWaypoints(List(), Path.Combine(dir, "missing", "out.xml")));
        }

        /// <summary>
        /// A document with a described point, a plain point and a line, as the KML parser makes it.
        /// </summary>
        static IGeoDocument Document()
        {
            // Builds KML 2.1 serializer objects directly; pm makes a placemark from a name, a
            // description and a geometry.
            Func<string, string, GeometryType, PlacemarkType> pm = (n, d, g) => new PlacemarkType { name = n, description = d, Item1 = g };
            FolderType folder = new FolderType { name = "F", Items1 = new FeatureType[] {
                pm("POI", "described", new PointType { coordinates = "8.5,48.1372,0" }),
                pm("Plain", null, new PointType { coordinates = "120.5,-8.5,0" }),
                pm("Track", null, new LineStringType { coordinates = "8.5,48.1372,0 120.5,-8.5,0" }) } };
            // Nests the folder inside a Document inside the kml root.
            return new KML21Document(new KmlType { Item = new DocumentType { Items1 = new FeatureType[] { folder } } });
        }

        /// <summary>
        /// KML: routes and tracks keep only lines, the other types also points with a description.
        /// GPX Mapsource: waypoints only wpt, routes and tracks each line as a rte, complete both.
        /// </summary>
        [Theory]
        [InlineData(101, ".kml", 0, "", "Track")] [InlineData(101, ".kml", 1, "POI", "Track")]
        [InlineData(108, ".gpx", 0, "", "Track")] [InlineData(108, ".gpx", 1, "POI Plain", "")]
        [InlineData(108, ".gpx", 3, "POI Plain", "Track")]
        public void CompleteDocumentKeepsTheFeaturesOfItsType(int id, string ext, int type, string points, string lines)
        {
            IGeoDocument doc = Document();
            string file = File_(ext);
            // type selects which features are kept. For 108, type 0 keeps only the track, 1 only
            // the two points, and 3 both.
            DocumentExporterFactory.getDocumentExporter(id).exportCompleteDocument(doc, type, file);
            IGeoDocument back = Parse(file);
            Assert.Equal(points, string.Join(" ", back.getAllPlacemarks().Select(p => p.getName())));
            Assert.Equal(lines, string.Join(" ", back.getAllLinestrings().Select(p => p.getName())));
            // When a line is kept, its vertices must be points 0 and 1 in that order.
            if (lines != "") AssertPoints(Coords(PlacemarkUtils.getPlacemarklist(back.getAllLinestrings()[0].getLinestring())), 0, 1);
            // The source still holds its two points, so exporting must not remove features from
            // it.
            Assert.Equal(2, doc.getAllPlacemarks().Count);
        }

        /// <summary>
        /// A KML file without features gives a tree; an empty document is read as an empty folder
        /// in the template's document, and that folder takes a line.
        /// </summary>
        [Fact]
        public void EmptyKmlGivesATreeAndItsEmptyFolderTakesALine()
        {
            string file = File_(".kml");
            // A kml root with no Document must still give a tree, with no child nodes.
            File.WriteAllText(file, "<kml xmlns=\"http://earth.google.com/kml/2.1\"></kml>");
            Assert.Equal(0, Parse(file).getDocumentTreeNodes("POINT_TYPE").Nodes.Count);
            // With an empty Document, the tree gets a folder node whose feature can take a new
            // line.
            File.WriteAllText(file, "<kml xmlns=\"http://earth.google.com/kml/2.1\"><Document></Document></kml>");
            IGeoDocument doc = Parse(file);
            KMLTreeNode folder = (KMLTreeNode)doc.getDocumentTreeNodes("POINT_TYPE").Nodes[0];
            // The line is built from List(), and the assertion expects only points 0 and 1, so the
            // unselected Gämma is left out.
            doc.appendLinestringFromPlacemarks(List(), "L", folder.getFeatureType());
            AssertPoints(Coords(PlacemarkUtils.getPlacemarklist(doc.getAllLinestrings().Single().getLinestring())), 0, 1);
        }

        [Fact]
        public void IntSortersPutNumberedPlacemarksInOrderBeforeOrAfterNamedOnes()
        {
            Func<IComparer, string, string> sort = (sorter, names) => {
                // Each name becomes a placemark, and the comparer is used through List.Sort as a
                // Comparison.
                List<Placemark> list = names.Split(' ').Select(n => new Placemark(n, "")).ToList();
                list.Sort(sorter.Compare);
                return string.Join(" ", list.Select(p => p.getName()));
            };
            // Numeric names sort ascending ahead of x, and the reverse sorter puts x first
            // followed by descending numbers.
            Assert.Equal("1 2 3 x", sort(new PlacemarkIntSorter(), "3 x 2 1"));
            Assert.Equal("x 3 2 1", sort(new PlacemarkIntReverseSorter(), "1 x 2 3"));
        }

        /// <summary>
        /// Routes and tracks from a list (unselected points left out where checked) and from a line.
        /// </summary>
        [Theory]
        [InlineData(100, ".gpx", true, true)] [InlineData(100, ".gpx", false, true)]
        [InlineData(108, ".gpx", true, true)] [InlineData(108, ".gpx", false, false)]
        [InlineData(101, ".kml", true, true)] [InlineData(120, ".osm", true, true)]
        public void RouteAndTrackReadBackAsOneLine(int id, string ext, bool route, bool checksSelection)
        {
            IExporter exporter = DocumentExporterFactory.getDocumentExporter(id);
            // Each exporter runs twice, once from the point list and once from a two-point line,
            // writing separate files.
            foreach (bool fromLine in new[] { false, true }) {
                string file = File_((fromLine ? "_line" : "") + ext);
                if (route && fromLine) exporter.exportRoute(Line("L", 0, 1), file, "R");
                else if (route) exporter.exportRoute(List(), file, "R");
                else if (fromLine) exporter.exportTrack(Line("L", 0, 1), file, "R");
                else exporter.exportTrack(List(), file, "R");
                List<Placemark> lines = Parse(file).getAllLinestrings();
                Assert.Single(lines);
                // For .osm only the line itself is checked, not its name.
                if (id != 120) Assert.Equal("R", lines[0].getName());
                // Expected vertices: from a line always 0 and 1; from the list 0 and 1 when
                // selection is honoured, otherwise all three, as in the 108 track row.
                AssertPoints(Coords(PlacemarkUtils.getPlacemarklist(lines[0].getLinestring())), checksSelection || fromLine ? new[] { 0, 1 } : new[] { 0, 1, 2 });
            }
        }

        /// <summary>
        /// A way of a bounding-box extract may name nodes outside the box; it keeps those inside.
        /// </summary>
        [Fact]
        public void OsmWayLeavingTheExtractConvertsWithItsNodesInside()
        {
            string osm = File_(".osm"), gpx = File_(".gpx");
            // Way 10 refers to node 9, which the file does not contain; the line keeps only nodes
            // 1 and 2.
            File.WriteAllText(osm, "<osm><node id='1' lat='48.1372' lon='8.5'/><node id='2' lat='-8.5' lon='120.5'/>"
                + "<way id='10'><nd ref='1'/><nd ref='9'/><nd ref='2'/><tag k='name' v='R'/></way></osm>");
            // After export as a GPX route and reading back, the line must still have just the two
            // existing nodes.
            DocumentExporterFactory.getDocumentExporter(DocumentExporterFactory.GPX_EXPORTER).exportRoute(Parse(osm).getAllLinestrings().Single(), gpx, "R");
            AssertPoints(Coords(PlacemarkUtils.getPlacemarklist(Parse(gpx).getAllLinestrings().Single().getLinestring())), 0, 1);
        }
    }
}
