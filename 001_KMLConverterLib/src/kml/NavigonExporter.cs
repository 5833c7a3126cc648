/*
 * Exporters for Navigon .rte route files. The abstract base fixes the capability flags (waypoints
 * only, no descriptions, no separate tracks and routes) and the file filter. Each subclass writes
 * one text line per placemark in its own layout and saves the text through
 * FileUtils.writeContentToFile.
 */
using System;
using System.Collections.Generic;
using System.Text;
using KMLConverterLib.kml.utils;

namespace KMLConverterLib.kml
{
    public abstract class NavigonExporter : AbstractExporter
    {
        public override bool differencTracksAndRoutes()
        {
            return false;
        }

        public override bool supportsDescription()
        {
            return false;
        }

        public override bool supportsOnlyWaypoints()
        {
            return true;
        }

        public override string getFileFilter()
        {
            return "rte (*.rte)|*.rte";
        }
    }

    public class NavigonExporter6 : NavigonExporter
    {
        public override void exportWaypoints(List<Placemark> placemarks, string filename)
        {

            StringBuilder sb = new StringBuilder();
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

            // Every placemark is written in list order, whether it is selected or not.
            for (int i = 0; i < placemarks.Count; i++)
            {
                // Position numbers start at one: the third placemark (i = 2) yields "[Position
                // 3|][0][10]|||", then longitude, "|", latitude and "||".
                int wpnr = i + 1;
                sb.Append("[Position ");
                sb.Append(wpnr.ToString());
                sb.Append("|][0][10]|||");
                sb.Append(placemarks[i].Longitude.ToString(ci));
                sb.Append("|");
                sb.Append(placemarks[i].Latitute.ToString(ci));
                sb.Append("||");
                sb.Append(Environment.NewLine);
            }
            
            // The whole text is built first and then written in one call, which replaces any
            // existing file.
            FileUtils.writeContentToFile(filename, sb.ToString());
        }
    }
    public class NavigonExporter5 : NavigonExporter
    {
        public override void exportWaypoints(List<Placemark> placemarks, string filename)
        {

            StringBuilder sb = new StringBuilder();
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

            // As in version 6, every placemark is written, with en-US number formatting.
            for (int i = 0; i < placemarks.Count; i++)
            {
                // Eleven fixed fields come first, so longitude is the twelfth pipe-separated field
                // and latitude the thirteenth, followed by two dash fields.
                sb.Append("-|-|17|-|-|-|-|-|-|-|-|");
                sb.Append(placemarks[i].Longitude.ToString(ci));
                sb.Append("|");
                sb.Append(placemarks[i].Latitute.ToString(ci));
                sb.Append("|-|-|");
                sb.Append(Environment.NewLine);
            }

            FileUtils.writeContentToFile(filename, sb.ToString());
        }
    }


    public class NavigonExporter4 : NavigonExporter
    {
        public override void exportWaypoints(List<Placemark> placemarks, string filename)
        {

        }
    }
}
