using System;
using System.Collections.Generic;
using KMLConverterLib.kml;
using KMLConverterLib.tomtom;
using KMLConverterLib.kml.utils;

namespace KMLConverterLib.parser
{
    /// <summary>
    /// This class parses .asc Files from tomtom. The content of these files sometimes seems to be
    /// seperated with "," so we extend our CSVParser class and only override the parse method.
    /// </summary>

    public class AscParser : CSVParser,IParser
    {
        /// <summary>
        /// Parses a .asc file and returns an asc document
        /// </summary>
        /// <param name="filename">The .asc file</param>
        /// <returns>an ascdocument</returns>
        public IGeoDocument parse(string filename)
        {
            // Lines without at least three comma-separated fields, or whose coordinates fail to
            // parse, are dropped silently, so headers and blank lines produce nothing.
            List<String> lines = FileUtils.getSingleLinesOfFile(filename);
            List<Placemark> placemarks = new List<Placemark>();
            int i = 0;
            foreach (String line in lines)
            {
                // Field order is longitude, latitude, name. A comma inside the quoted name splits
                // it, and only the text before that comma is kept.
                String[] split = line.Split(',');
               
                try
                {
                    string longi = split[0];
                    string lat = split[1];
                    string name = split[2];
                    name = name.Replace("\"", "");
                    // The counter advances before the coordinates are parsed, so a line that fails
                    // there still uses up a number.
                    ++i;

                    // The running number, starting at 1, becomes the placemark name, and the
                    // file's name text becomes its description.
                    Placemark p = new Placemark(i.ToString(),name);
                    PlacemarkPoint pp = new PlacemarkPoint(longi,lat);
                    p.setPlacemarkpoint(pp);
                    placemarks.Add(p);
                }
                
                

                catch( Exception e )
                {

                }
                
            }
            IGeoDocument doc = new AscDocument(placemarks);
            return doc;
        }
    }
}
