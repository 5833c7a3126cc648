/*
 * Writes placemarks as OSM XML for JOSM. Each selected placemark becomes a node with a negative
 * id, and a route adds one way that lists those node ids in order. writeXmlHeader opens the root
 * osm element, and writeFooter closes it, then flushes and closes the writer, so every export
 * calls the header, then its body, then the footer. Coordinates are formatted with en-US culture.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;
using KMLConverterLib.kml.utils;

namespace KMLConverterLib.kml
{
    /// <summary>
    /// JOSM OSM Exporter.
    /// </summary>
    public class JosmExporter : AbstractExporter
    {
        /// <summary>
        /// en-US keeps a dot as the decimal separator whatever the system locale, so 48.5 never
        /// comes out as 48,5 in the lat and lon attributes.
        /// </summary>
        protected readonly System.Globalization.CultureInfo myCultureInfo = new System.Globalization.CultureInfo("en-US");

        public override bool differencTracksAndRoutes()
        {
            return false;
        }

        public override bool supportsUTMConversion()
        {
            return false;
        }

        public override bool supportsDescription()
        {
            return false;
        }

        public override bool supportsOnlyWaypoints()
        {
            return false;
        }

        public override string getFileFilter()
        {
            return "Josm OSM (*.osm)|*.osm";
        }

        public override void exportWaypoints(List<Placemark> placemarks, string filename)
        {
            XmlTextWriter xw = new XmlTextWriter(filename, Encoding.UTF8);
            writeXmlHeader(xw);

            writePlacemarks(xw, placemarks);

            writeFooter(xw);
        }

        /// <summary>
        /// Export routes from linestring.
        /// </summary>
        /// <param name="pl">plemark</param>
        /// <param name="filename">filename</param>
        public override void exportRoute(Placemark pl, string filename, string name)
        {
            // The linestring is parsed into new placemarks, one per coordinate token, and then
            // goes through the list overload.
            List<Placemark> placemarks = PlacemarkUtils.getPlacemarklist(pl.getLinestring());
            exportRoute(placemarks, filename, name);
        }

        /// <summary>
        /// Export placemarks as route.
        /// </summary>
        /// <param name="placemarks"></param>
        /// <param name="filename"></param>
        public override void exportRoute(List<Placemark> placemarks, string filename, string name)
        {
            XmlTextWriter xw = new XmlTextWriter(filename, Encoding.UTF8);
            writeXmlHeader(xw);

            List<int> noderefs = writePlacemarks(xw, placemarks);

            // The way id comes from the last node id minus 20: three selected placemarks get node
            // ids -2, -3 and -4, so the way id is -24, which cannot clash with any node id.
            int wayid = noderefs[noderefs.Count - 1] - 20;
            xw.WriteStartElement("way");
            xw.WriteAttributeString("id", wayid.ToString());
            xw.WriteAttributeString("action", "modify");
            xw.WriteAttributeString("visible", "true");
            // Each nd element refers to a node written above, in list order, which fixes the order
            // of points along the way.
            foreach (int noderef in noderefs)
            {
                xw.WriteStartElement("nd");
                xw.WriteAttributeString("ref", noderef.ToString());
                xw.WriteEndElement();
            }
            xw.WriteEndElement(); // end way

            writeFooter(xw);
        }

        /// <summary>
        /// Write placemarks
        /// </summary>
        /// <param name="xw"></param>
        /// <param name="placemarks"></param>
        /// <returns></returns>
        protected List<int> writePlacemarks(XmlTextWriter xw, List<Placemark> placemarks)
        {
            List<int> noderefs = new List<int>();
            // The id starts at -1 and drops before each placemark, selected or not, so the first
            // id is -2 and skipped placemarks leave gaps: selected A, unselected B and selected C
            // get -2 and -4. OSM editors treat negative ids as new objects.
            int id = -1;
            foreach (Placemark pl in placemarks)
            {
                id -= 1;
                if (pl.isSelected())
                {
                    xw.WriteStartElement("node");
                    xw.WriteAttributeString("visible", "true");
                    xw.WriteAttributeString("id", id.ToString());
                    xw.WriteAttributeString("lat", pl.Latitute.ToString(myCultureInfo));
                    xw.WriteAttributeString("lon", pl.Longitude.ToString(myCultureInfo));
                    xw.WriteEndElement();
                    // Only the ids of nodes actually written are returned, in order; exportRoute
                    // uses them as the way's node references.
                    noderefs.Add(id);
                }
            }
            return noderefs;
        }

        protected void writeXmlHeader(XmlTextWriter xw)
        {
            xw.Formatting = Formatting.Indented;
            xw.WriteStartDocument();
            xw.WriteStartElement("osm");
            xw.WriteAttributeString("creator", "KML Manager");
            xw.WriteAttributeString("version", "0.6");
        }

        protected void writeFooter(XmlTextWriter xw)
        {
            // This closes the osm element opened in writeXmlHeader; WriteEndDocument then closes
            // anything still open.
            xw.WriteEndElement();
            xw.WriteEndDocument();
            xw.Flush();
            xw.Close();
        }
    }
}
