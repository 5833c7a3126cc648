/*
 * Reads a Garmin text waypoint file line by line and turns every line starting with W into a
 * placemark, using GarminCalculator to convert the coordinate fields. The result is a
 * GarminWptDocument holding those placemarks in file order.
 */
using System;
using System.Collections.Generic;
using KMLConverterLib.garmin;
using KMLConverterLib.gpx.serializer.gpx11;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;

namespace KMLConverterLib.parser
{
    public class GarminWptParser : CSVParser, IParser
    {

        public GarminWptParser()
        {

        }

        public IGeoDocument parse(string filename)
        {



            Char[] seperators = new char[] { ' ' };
            List<Placemark> placemarks = new List<Placemark>();
            try
            {
                List<String> lines = FileUtils.getSingleLinesOfFile(filename);

                foreach (String line in lines)
                {
                    // A line that fails to parse, for example one with too few fields, is skipped
                    // and the remaining lines are still read.
                    try
                    {
                        // Only lines whose first character is W are waypoints; all others are
                        // ignored.
                        if (line.IndexOf('W') == 0)
                        {
                            // Fields are split on spaces with runs collapsed: W HOME N4712.345
                            // E00812.345 gives name HOME, latitude 47.20575 and longitude 8.20575.
                            String[] tmp = line.Split(seperators, StringSplitOptions.RemoveEmptyEntries);
                            String lon_as_string = tmp[3];
                            String lat_as_string = tmp[2];
                            String name = tmp[1];
                            double lon = GarminCalculator.getLongitutde(lon_as_string);
                            double lat = GarminCalculator.getLatitutde(lat_as_string);

                            PlacemarkPoint pp = new PlacemarkPoint(lon, lat);
                            Placemark pm = new Placemark();
                            pm.setPlacemarkpoint(pp);
                            // The one name field fills both description and name.
                            pm.PlacemarkDescription = name;
                            pm.PlacemarkName = name;

                            placemarks.Add(pm);
                        }

                    }
                    catch (Exception)
                    {
                    }

                }

            }
            catch (Exception)
            {
                // A file that cannot be read is reported to the caller, not returned empty.
                throw;
            }

            IGeoDocument doc = new GarminWptDocument(placemarks);
            return doc;
        }
    }
}
