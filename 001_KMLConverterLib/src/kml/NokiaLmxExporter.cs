/*
 * Exports placemarks as a Nokia landmark (LMX) XML file by writing elements directly with
 * XmlTextWriter, each landmark holding a name, a description, a latitude and a longitude. Numbers
 * are written with an en-US format so the decimal separator is a point, whatever the machine's
 * culture. serialize offers a second route that writes an lmx object graph through XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using KMLConverterLib.nokia.serializer;
using System.IO;

namespace KMLConverterLib.kml
{
    public class NokiaLmxExporter : AbstractExporter
    {
        /// <summary>
        /// Fixed culture for number output: 47.5 is written as 47.5, not 47,5.
        /// </summary>
        readonly IFormatProvider provider = new System.Globalization.CultureInfo("en-US");
        private const String NS = "http://www.nokia.com/schemas/location/landmarks/1/0";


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

        public override String getFileFilter()
        {
            return "LMX (*.lmx)|*.lmx";
        }



        public override void exportWaypoints(List<Placemark> placemarks, String filename)
        {
                XmlTextWriter writer = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.Namespaces = true;

                writer.WriteStartDocument();
                // Root element lmx with prefix lm in the landmark namespace; every later element
                // uses the same prefix and namespace.
                writer.WriteStartElement("lm", "lmx", NS);
                writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xsi:schemaLocation", "http://www.nokia.com/schemas/location/landmarks/1/0/ lmx.xsd");

                writer.WriteStartElement("lm", "landmarkCollection", NS);
                // All placemarks are written here; unlike ExcelExporter, selection is not checked.
                foreach (Placemark placemark in placemarks)
                {
                    writer.WriteStartElement("lm", "landmark", NS);
                    writer.WriteElementString("lm", "name", NS, placemark.getName());
                    // The description element receives the placemark name as well.
                    writer.WriteElementString("lm", "description", NS, placemark.getName());
                    writer.WriteStartElement("lm", "coordinates", NS);
                    writer.WriteElementString("lm", "latitude", NS, placemark.Latitute.ToString(provider));
                    writer.WriteElementString("lm", "longitude", NS, placemark.Longitude.ToString(provider));
                    // The first end closes coordinates, the second closes the landmark.
                    writer.WriteEndElement();
                    writer.WriteEndElement();

                }

                // Closes landmarkCollection and then the lmx root, in reverse order of opening.
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();
                // Flush pushes buffered output before Close releases the file.
                writer.Close();
                
        }

        protected void serialize(lmx lmx, String filename)
        {


            XmlSerializer serializer = new XmlSerializer(typeof(lmx));
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // UTF8Encoding(false) writes UTF-8 without a byte order mark.
            settings.Encoding = new UTF8Encoding(false);
            XmlWriter writer = XmlWriter.Create(filename, settings);
            serializer.Serialize(writer, lmx);
            writer.Flush();
            writer.Close();
        }
    }

}
