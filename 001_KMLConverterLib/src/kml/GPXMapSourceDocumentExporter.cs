/*
 * Writes placemarks as GPX 1.1 XML through XmlTextWriter. Each public export method opens a writer
 * on the target file and calls writeXmlHeader, which starts the document and leaves the root gpx
 * element open. It then writes its body and closes that root itself with WriteEndElement before
 * WriteEndDocument, Flush and Close. The protected write helpers only emit elements into a writer
 * that is already open, so they belong between the header and that final end element. Every lat
 * and lon attribute is formatted with the shared en-US culture, so the decimal separator is always
 * a point.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Globalization;
using KMLConverterLib.kml.utils;

namespace KMLConverterLib.kml
{
    /// <summary>
    /// Writes waypoints, tracks and routes as GPX 1.1 files.
    /// </summary>
    public class GPXMapSourceDocumentExporter : GPXDocumentIExporter
    {
        /// <summary>
        /// On a machine whose culture uses a decimal comma, ToString would write 8,5 instead of
        /// 8.5, and that is not a valid decimal in a GPX attribute.
        /// </summary>
        protected readonly CultureInfo myCultureInfo = new CultureInfo("en-US");

        public GPXMapSourceDocumentExporter()
        {
        }

        /// <summary>
        /// Writes one wpt per selected placemark, each with a fixed elevation of 0. An empty list,
        /// or one with nothing selected, still yields a well-formed gpx root with no children.
        /// </summary>
        public override void exportWaypoints(List<Placemark> placemarks, String filename)
        {
            XmlTextWriter writer = new XmlTextWriter(filename, Encoding.UTF8);
            writeXmlHeader(writer);
            foreach (Placemark placemark in placemarks)
            {
                // only selected points are written
                if (!placemark.isSelected())
                    continue;
                writer.WriteStartElement("wpt");
                writer.WriteAttributeString("lat", placemark.Latitute.ToString(myCultureInfo));
                writer.WriteAttributeString("lon", placemark.Longitude.ToString(myCultureInfo));
                writer.WriteElementString("ele", "0");
                writer.WriteElementString("name", placemark.getName());
                writer.WriteEndElement();
            }
            // closes the gpx element
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// Expands the placemark's linestring text into point placemarks, then writes them through
        /// the list overload.
        /// </summary>
        public override void exportTrack(Placemark linestring, String filename, String name)
        {
            List<Placemark> points = PlacemarkUtils.getPlacemarklist(linestring.getLinestring());
            exportTrack(points, filename, name);
        }

        /// <summary>
        /// Writes a single trk holding one trkseg. Every placemark goes in, in list order; unlike
        /// waypoints and routes, there is no selection filter and no elevation.
        /// </summary>
        public override void exportTrack(List<Placemark> placemarks, String filename, String name)
        {
            XmlTextWriter writer = new XmlTextWriter(filename, Encoding.UTF8);
            writeXmlHeader(writer);
            writer.WriteStartElement("trk");
            writer.WriteElementString("name", name);
            writer.WriteStartElement("trkseg");
            foreach (Placemark placemark in placemarks)
            {
                writer.WriteStartElement("trkpt");
                writer.WriteAttributeString("lat", placemark.Latitute.ToString(myCultureInfo));
                writer.WriteAttributeString("lon", placemark.Longitude.ToString(myCultureInfo));
                writer.WriteEndElement();
            }
            // trkseg, trk and gpx
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// writeRoute closes its own rte, so the WriteEndElement that follows closes the root gpx
        /// element.
        /// </summary>
        public override void exportRoute(List<Placemark> placemarks, String filename, String name)
        {
            XmlTextWriter writer = new XmlTextWriter(filename, Encoding.UTF8);
            writeXmlHeader(writer);
            writeRoute(placemarks, name, writer);
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush();
            writer.Close();
        }

        public override void exportCompleteDocument(IGeoDocument doc, String filename)
        {
            exportCompleteDocument(doc, DocumentExporterFactory.COMPLETE, filename);
        }

        /// <summary>
        /// type picks the content. COMPLETE writes both parts and WAYPOINTS writes only wpt. ROUTE
        /// and TRACKS both write each linestring as an rte, not a trk. Any other value leaves an
        /// empty gpx root.
        /// </summary>
        public override void exportCompleteDocument(IGeoDocument doc, int type, String filename)
        {
            XmlTextWriter writer = new XmlTextWriter(filename, Encoding.UTF8);
            writeXmlHeader(writer);
            bool complete = type == DocumentExporterFactory.COMPLETE;
            // Waypoints go first because the GPX 1.1 schema requires all wpt elements to come
            // before any rte element.
            if (complete || type == DocumentExporterFactory.WAYPOINTS)
            {
                // writeWaypoints does not check isSelected, so here every placemark of the
                // document is written, unlike in exportWaypoints.
                writeWaypoints(doc.getAllPlacemarks(), writer);
            }
            if (complete || type == DocumentExporterFactory.ROUTE || type == DocumentExporterFactory.TRACKS)
            {
                List<Placemark> linestrings = doc.getAllLinestrings();
                foreach (Placemark line in linestrings)
                {
                    String coordinates = line.getLinestring();
                    List<Placemark> points = PlacemarkUtils.getPlacemarklist(coordinates);
                    // The linestring's name becomes the rte name; writeRoute drops the points that
                    // are not selected.
                    writeRoute(points, line.getName(), writer);
                }
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// Must be the first write on a new writer. It opens gpx in the GPX 1.1 namespace and
        /// declares the xsi prefix, so that schemaLocation can name the schema. The gpx element
        /// stays open for the caller to close.
        /// </summary>
        protected void writeXmlHeader(XmlTextWriter xw)
        {
            xw.Formatting = Formatting.Indented;
            xw.WriteStartDocument();
            xw.WriteStartElement("gpx", "http://www.topografix.com/GPX/1/1");
            xw.WriteAttributeString("creator", "KML Manager");
            xw.WriteAttributeString("version", "1.1");
            xw.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
            xw.WriteAttributeString("xsi", "schemaLocation", null, "http://www.topografix.com/GPX/1/1 http://www.topografix.com/GPX/1/1/gpx.xsd");
        }

        protected void writeWaypoints(List<Placemark> placemarks, XmlTextWriter xw)
        {
            foreach (Placemark placemark in placemarks)
            {
                xw.WriteStartElement("wpt");
                xw.WriteAttributeString("lat", placemark.Latitute.ToString(myCultureInfo));
                xw.WriteAttributeString("lon", placemark.Longitude.ToString(myCultureInfo));
                xw.WriteElementString("ele", "0");
                xw.WriteElementString("name", placemark.getName());
                xw.WriteEndElement();
            }
        }

        protected void writeTrack(List<Placemark> placemarks, String name, XmlTextWriter xw)
        {
            xw.WriteStartElement("trk");
            xw.WriteElementString("name", name);
            xw.WriteStartElement("trkseg");
            foreach (Placemark placemark in placemarks)
            {
                xw.WriteStartElement("trkpt");
                xw.WriteAttributeString("lat", placemark.Latitute.ToString(myCultureInfo));
                xw.WriteAttributeString("lon", placemark.Longitude.ToString(myCultureInfo));
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.WriteEndElement();
        }

        /// <summary>
        /// Emits an rte with its name, then one rtept per selected placemark, then closes the rte.
        /// With nothing selected, the rte holds only its name.
        /// </summary>
        protected void writeRoute(List<Placemark> placemarks, String name, XmlTextWriter xw)
        {
            xw.WriteStartElement("rte");
            xw.WriteElementString("name", name);
            foreach (Placemark placemark in placemarks)
            {
                // only selected points belong to the route
                if (!placemark.isSelected())
                    continue;
                xw.WriteStartElement("rtept");
                xw.WriteAttributeString("lat", placemark.Latitute.ToString(myCultureInfo));
                xw.WriteAttributeString("lon", placemark.Longitude.ToString(myCultureInfo));
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
        }
    }
}
