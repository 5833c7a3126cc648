/*
 * Loads the OSM XML file given to the constructor into an XPathDocument and runs the XPath
 * "osm/relation" on it. Any exception in getAllRelations is caught and ignored.
 */
using System;
using System.Xml;
using System.IO;
using System.Xml.XPath;

namespace obvaria.OsmApi.Xml.Parser
{

    public class OSMParser
    {
        private String filename;
        public OSMParser(String filename)
        {
            this.filename = filename;
        }

        public void getAllRelations()
        {

             try {

            FileStream fs = new FileStream(filename,FileMode.Open);

            XPathDocument Doc = new XPathDocument(fs);
            // The stream can be closed here because XPathDocument has already read it fully into
            // memory.
            fs.Close();
            XPathNavigator nv = Doc.CreateNavigator();

            String search = "osm/relation";

            nv.Select(search);

             } catch (Exception ex) {

             }



        }

    }
}
