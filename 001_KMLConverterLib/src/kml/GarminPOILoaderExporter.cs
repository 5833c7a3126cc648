/*
 * Writes each placemark as a comma-separated line of longitude, latitude and name. The capability
 * overrides report a waypoint-only exporter. Coordinates are formatted with a fixed en-US culture.
 * The text is built in memory and written by FileUtils.writeContentToFile in one call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using KMLConverterLib.kml.utils;
using System.Globalization;
using KMLConverterLib.calculator;
using KMLConverterLib.converter;

namespace KMLConverterLib.kml {
    public class GarminPOILoaderExporter : AbstractExporter {

        /// <summary>
        /// The en-US culture always formats numbers with a decimal point, so a coordinate never
        /// contains a comma that would split it into two columns.
        /// </summary>
        private readonly CultureInfo cultureInfo = new CultureInfo("en-US");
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
            return "csv (*.csv)|*.csv";
        }

        public override void exportWaypoints(List<Placemark> placemarks, string filename) {
            StringBuilder content = new StringBuilder();

            
            // There is no isSelected check here, so every placemark in the list is written,
            // selected or not.
            foreach (Placemark placemark in placemarks) {  
                string lon = placemark.Longitude.ToString(cultureInfo);              
                string lat = placemark.Latitute.ToString(cultureInfo);              
               
                content.Append(lon);
                content.Append(",");
                content.Append(lat);
                content.Append(",");
                // A name holding a comma, a quote or a line break is quoted, so it stays one column.
                content.Append(quoteCsv(placemark.getName()));
                                                           
                content.Append(Environment.NewLine);                
            }
            FileUtils.writeContentToFile(filename, content.ToString());
        }        
    }
}
