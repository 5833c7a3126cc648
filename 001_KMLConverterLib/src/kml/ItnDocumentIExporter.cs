using System;
using System.Collections.Generic;
using System.Text;
using KMLConverterLib.kml.utils;
using System.Globalization;
using KMLConverterLib.calculator;
using KMLConverterLib.converter;

namespace KMLConverterLib.kml {
    public class ItnDocumentIExporter : AbstractExporter {
        private IFormatProvider provider = new CultureInfo("en-US");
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
            return "ITN (*.itn)|*.itn";
        }

        public override void exportWaypoints(List<Placemark> placemarks, string filename) {
            StringBuilder content = new StringBuilder();
            string lon;
            string lat;

            
            // Each selected placemark becomes "lon|lat|description|0|".
            foreach (Placemark placemark in placemarks) {
                if (placemark.isSelected())
                {
                    lon = getValue(placemark.Longitude);
                    lat = getValue(placemark.Latitute);
                    content.Append(lon);
                    content.Append("|");
                    content.Append(lat);
                    content.Append("|");
                    content.Append(placemark.PlacemarkDescription);
                    content.Append("|");
                    content.Append("0|");                    
                    content.Append(Environment.NewLine);
                }
            }
            FileUtils.writeContentToFile(filename, content.ToString());
        }

        /// <summary>
        /// Turns a coordinate into degrees times 100000 without a decimal point: the integer part
        /// with its sign, then five decimals. For example 8.5 becomes "850000", 48.1372 becomes
        /// "4813720", -8.5 "-850000" and 120.5 "12050000". Longer values are cut, not rounded.
        /// </summary>
        private string getValue(double wert) {
            // The en-US provider guarantees a point as decimal separator, so the split below finds
            // the fraction part; the fixed pattern never gives an exponent.
            string value = wert.ToString("0.##########", provider);
            string[] array = value.Split('.');
            int targetLength = array[0].Length + 5;
            value = array.Length > 1 ? array[0] + array[1] : array[0];

            if (value.Length < targetLength) {
                int length = value.Length;
                for (int i = 0; i < targetLength - length; i++) {
                    value += "0";
                }
            }
            else {
                value = value.Substring(0, targetLength);
            }
            return value;
        }
    }
}
