/*
 * Writes the selected placemarks as comma-separated lines of two coordinates, altitude, name and
 * description. The coordinates are either plain longitude and latitude or, when the inherited
 * convertDataToUtm flag is set, UTM easting and northing plus a zone column taken from getAsUTM.
 * The order of the two coordinate columns comes from the stored CSV settings read through
 * CSVSettingHelper. The finished text goes to FileUtils.writeContentToFile in one call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using KMLConverterLib.kml.utils;
using KMLConverterLib.calculator;
using KMLConverterLib.converter;
using KMLConverterLib.parser;

namespace KMLConverterLib.kml {
    public class CsvDocumentIExporter : AbstractExporter {
        public override bool differencTracksAndRoutes() {
            return false;
        }

        public override bool supportsUTMConversion() {
            return true;
        }

        public override bool supportsDescription() {
            return false;
        }

        public override bool supportsOnlyWaypoints() {
            return true;
        }


        public override string getFileFilter() {
            return "CSV (*.csv)|*.csv";
        }

        /// <summary>
        /// The number of columns depends on the mode: five without UTM and six with it. With
        /// longitude first, longitude 8.5, latitude 48.1, altitude 0 and name A, the line is
        /// 8.5,48.1,0,A, then the quoted description.
        /// </summary>
        public override void exportWaypoints(List<Placemark> placemarks, string filename) {
            StringBuilder content = new StringBuilder();
            bool longifirst = true;
            string sperator = ",";

            // Overwrites both defaults above; the separator always comes back as a comma, and only
            // the coordinate order is taken from the settings.
            getSettings(ref sperator, ref longifirst);

            string lon = "";
            string lat = "";
            string alt = "";
            string utmzone = "";
            UTM utm;
            

            foreach (Placemark placemark in placemarks) {
                if (placemark.isSelected()) {
                    lon = "";
                    lat = "";
                    alt = "";
                    utmzone = "";

                    
                    // In UTM mode lon and lat hold easting and northing, so the ordering switch
                    // below swaps those two columns as well.
                    if (!convertDataToUtm) {
                        lon = placemark.Longitude.ToString();
                        lat = placemark.Latitute.ToString();
                    }
                    else {
                        utm = getAsUTM(placemark);
                        lon = utm.getEasting().ToString(); //LongUtm
                        lat = utm.getNorthing().ToString(); //LatUtm
                        utmzone = utm.getZone();
                    }

                    // Current-culture ToString may give a decimal comma; turning it into a point
                    // keeps the comma free to act as the column separator.
                    alt = placemark.Altitude.ToString();
                    alt = alt.Replace(',', '.');
                    lon = lon.Replace(',', '.');
                    lat = lat.Replace(',', '.');
                    
                    if (longifirst) {
                        content.Append(lon);
                    }
                    else {
                        content.Append(lat);
                    }

                    content.Append(sperator);
                    if (longifirst) {
                        content.Append(lat);
                    }
                    else {
                        content.Append(lon);
                    }
                    content.Append(sperator);
                    // The zone column exists only in UTM mode, so files written in the two modes
                    // do not share a column layout.
                    if (convertDataToUtm) {
                        content.Append(utmzone);
                        content.Append(sperator);
                    }
                    content.Append(alt);
                    content.Append(sperator);
                    content.Append(quoteCsv(placemark.getName()));
                    content.Append(sperator);
                    // Name and description are quoted when they hold a comma, a quote or a line
                    // break, so the later columns stay in place.
                    content.Append(quoteCsv(placemark.PlacemarkDescription));
                    content.Append(Environment.NewLine);
                }
            }
            FileUtils.writeContentToFile(filename, content.ToString());
        }

        /// <summary>
        /// Reads the settings on each export, so a change to the stored LongLat flag takes effect
        /// on the next call. The incoming separator value is ignored.
        /// </summary>
        private void getSettings(ref string seperator, ref bool longifirst) {
            CSVSetting setting = CSVSettingHelper.readSettings();
            longifirst = setting.LongLat;
            seperator = ",";
        }
    }
}
