/*
 * Writes the selected placemarks to a text file, one line per point: longitude, latitude and the
 * description in double quotes. The capability overrides report that this exporter handles
 * waypoints only and does not tell tracks from routes. The exportWaypoints override builds the
 * whole text in memory and passes it to FileUtils.writeContentToFile in one call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using KMLConverterLib.kml.utils;
using KMLConverterLib.calculator;
using KMLConverterLib.converter;

namespace KMLConverterLib.kml {
    public class AscDocumentIExporter : AbstractExporter {
        public override bool differencTracksAndRoutes() {
            return false;
        }

        public override bool supportsDescription() {
            return false;
        }

        public override bool supportsOnlyWaypoints() {
            return true;
        }


        public override string getFileFilter() {
            return "ASC (*.asc)|*.asc";
        }

        /// <summary>
        /// Placemarks that are not selected are skipped. With longitude 8.5, latitude 48.1 and
        /// description A,B the line is: 8.5,48.1,"A,B".
        /// </summary>
        public override void exportWaypoints(List<Placemark> placemarks, string filename) {
            StringBuilder content = new StringBuilder();
            string lon;
            string lat;
            foreach (Placemark placemark in placemarks) {
                if (placemark.isSelected())
                {
                    // ToString follows the current culture, so a culture with a decimal comma
                    // gives "8,5"; replacing the comma with a point keeps the comma free to act as
                    // the field separator.
                    lon = placemark.Longitude.ToString();
                    lon = lon.Replace(',', '.');
                    lat = placemark.Latitute.ToString();
                    lat = lat.Replace(',', '.');
                    content.Append(lon);
                    content.Append(",");
                    content.Append(lat);
                    content.Append(",\"");
                    // The description is wrapped in double quotes, its own quotes doubled, so that
                    // commas inside it stay in one field.
                    content.Append(("" + placemark.PlacemarkDescription).Replace("\"", "\"\""));
                    content.Append("\"");                                
                    content.Append(Environment.NewLine);
                }
            }
            FileUtils.writeContentToFile(filename, content.ToString());
        }

        
    }
}
