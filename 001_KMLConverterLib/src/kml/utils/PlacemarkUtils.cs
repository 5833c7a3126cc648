/*
 * Converts between placemark lists and coordinate strings, and finds the bounds of selected
 * placemarks. getLinestring joins the coordinate of each selected placemark that has a point.
 * getPlacemarklist splits such a string into new placemarks, one per space-separated token. minmax
 * scans the selected placemarks for longitude and latitude limits.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace KMLConverterLib.kml.utils
{

    /// <summary>
    /// Placemark Utilities class.
    /// </summary>
    public class PlacemarkUtils
    {
 
        public static string getLinestring(List<Placemark> placemarks)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Placemark pl in placemarks)
            {
                // Unselected placemarks and those without a point are skipped, so they leave no
                // gap in the string.
                if (pl.isSelected() && pl.getPlacemarkpoint() != null) 
                {
                    String tmp = pl.getPlacemarkpoint().getCoordinate();
                    // Each coordinate is followed by a space and a line break; getPlacemarklist
                    // turns both back into separators.
                    sb.Append(tmp);
                    sb.Append(" ");
                    sb.Append(Environment.NewLine);
                }
                
            }
            return sb.ToString();
        }

        public static List<Placemark> getPlacemarklist(string linestring)
        {
         
            List<Placemark> list = new List<Placemark>();
            /* cleanup linestring */
            linestring = linestring.Replace("\r", " ");
            linestring = linestring.Replace("\n", " ");
            // Collapsing ", " to "," keeps a pair written as "8.5, 48.1" in one token instead of
            // splitting it into two.
            linestring = linestring.Replace(", ", ",");
            linestring = linestring.Trim();

            /* split */
            string[] pmstrings = linestring.Split(' ');
            for (int i = 0; i < pmstrings.Length; i++)
            {
                // A token that PlacemarkPoint cannot parse throws, and it is dropped here without
                // stopping the loop.
                try
                {
                    string pmstring = pmstrings[i];
                    // Tokens of two characters or fewer are ignored.
                    if (pmstring.Trim().Length > 2)
                    {
                        Placemark pm = new Placemark(null, null);
                        PlacemarkPoint pp = new PlacemarkPoint(pmstring);
                        pm.setPlacemarkpoint(pp);
                        list.Add(pm);
                    }
                }
                catch (Exception)
                {
                }
            }
            return list;
        }

        /// <summary>
        /// Calculate min and max from list of placemarks.
        /// </summary>
        /// <param name="list">list</param>
        /// <param name="minlo">minlo</param>
        /// <param name="maxlo">maxlo</param>
        /// <param name="minla">minla</param>
        /// <param name="maxla">max</param>
        public static void minmax(List<Placemark> list, ref Double minlo, ref Double maxlo, ref Double minla, ref Double maxla)
        {
            // The ±10000 starting values lie outside any longitude or latitude, so the first
            // selected placemark replaces all four. If none is selected, they come back unchanged,
            // with the minimum above the maximum.
            minlo = 10000;
            maxlo = -10000;
            minla = 10000;
            maxla = -10000;

            foreach (Placemark pl in list)
            {
                // Only selected placemarks count, matching what the exporters write.
                if (pl.isSelected())
                {
                    if (pl.Longitude < minlo)
                    {
                        minlo = pl.Longitude;
                    }
                    if (pl.Longitude > maxlo)
                    {
                        maxlo = pl.Longitude;
                    }

                    if (pl.Latitute < minla)
                    {
                        minla = pl.Latitute;
                    }
                    if (pl.Latitute > maxla)
                    {
                        maxla = pl.Latitute;
                    }
                }
            }
        }

    }
}
