/*
 * Reads a pipe-separated track file into a single path: each line with a valid point adds to it,
 * and the returned document holds no waypoints and one linestring placemark named path. Export
 * goes through the shared KML export inherited from AbstractParser.
 */
using System;
using System.Collections.Generic;
using KMLConverterLib.kml;
using System.IO;
using System.Globalization;
using KMLConverterLib.garmin;

namespace KMLConverterLib.parser
{
    public class TrackspaceParser:AbstractParser ,IParser
    {
        readonly CultureInfo cultureInfo = new CultureInfo("en-US");

        public IGeoDocument parse(string filename)
        {
            List<Placemark> placemarks = new List<Placemark>();


            FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            TextReader fileStreamReader = new StreamReader(fileStream);
            String line = null;
            // Each line is parsed on its own; one that fails anywhere is skipped.
            while ((line = fileStreamReader.ReadLine()) != null)
            {
                try
                {
                    // Field 0 is longitude, 1 latitude and 3 altitude, parsed with en-US:
                    // 8.5|47.3|x|420 gives lon 8.5, lat 47.3, alt 420. Field 2 is not read.
                    String[] tmp = line.Split('|');
                    double lon = double.Parse(tmp[0], cultureInfo);
                    double lat = double.Parse(tmp[1], cultureInfo);
                    double alt = double.Parse(tmp[3], cultureInfo);

                    String name = "";
                    try
                    {
                        // With fewer than nine fields the index throws and the name stays empty.
                        name = tmp[8];
                    }
                    catch (Exception)
                    {
                        name = "";
                    }
                    PlacemarkPoint point = new PlacemarkPoint(lon, lat, alt);
                    // The field-8 text goes into the second constructor argument, the slot
                    // Gpx11Document fills with a description; the first stays empty.
                    Placemark waypoint = new Placemark("", name);
                    waypoint.setPlacemarkpoint(point);
                    placemarks.Add(waypoint);
                }
                catch (Exception)
                {
                    //lines without a valid point are skipped
                }
            }
            fileStreamReader.Close();
            // The path placemark is created even when no line held a valid point.
            Placemark lines = new Placemark("path", "");
            lines.setLinestring(KMLConverterLib.kml.utils.PlacemarkUtils.getLinestring(placemarks));
            List<Placemark> linelist=new List<Placemark>();
            linelist.Add(lines);

            // An empty waypoint list and the one path go into a TCXDocument.
            IGeoDocument doc = new TCXDocument(new List<Placemark>(), linelist);
            return doc;
        }

        public IGeoDocument parse(TextReader reader)
        {
            // Reading from a TextReader is not supported for this format.
            throw new GeoNotSupportedException();
        }

        public void export(string filename, IGeoDocument kml)
        {
            exportToKML(filename, kml);
        }

        public void exportToKML(String filename, IGeoDocument exportdoc)
        {

            exportToKMLBase(filename, exportdoc);
        }

    }
}
