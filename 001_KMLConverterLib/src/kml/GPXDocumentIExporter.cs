/*
 * Writes placemarks to a GPX file using the gpx11 serializer classes. Each public export method
 * builds one gpx object tree and passes it to serialize. Waypoints go straight into the wpt list,
 * a route becomes one rte of rtept points, and a track becomes one trk holding a single trkseg.
 * All three share getWptTypeCollection, which drops placemarks that are not selected. Overloads
 * that take a single Placemark first expand its line string into a placemark list, then follow the
 * list path.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using KMLConverterLib.kml.utils;
using System.Xml.Serialization;

namespace KMLConverterLib.kml
{
    using KMLConverterLib.gpx.serializer.gpx11;

    /// <summary>
    /// Converts a Placemark to a Waypoint-XML
    /// </summary>
    public class GPXDocumentIExporter : AbstractExporter
    {
        /// <summary>
        /// Tracks and routes are written differently here: tracks become trk elements and routes
        /// become rte elements.
        /// </summary>
        public override bool differencTracksAndRoutes()
        {
            return true;
        }

        /// <summary>
        /// Descriptions survive export because getWptTypeCollection copies PlacemarkDescription
        /// into each point's desc element.
        /// </summary>
        public override bool supportsDescription()
        {
            return true;
        }

        /// <summary>
        /// Routes and tracks are written as well, not only waypoints.
        /// </summary>
        public override bool supportsOnlyWaypoints()
        {
            return false;
        }


        /// <summary>
        /// Filter string for file dialogs, in the label|pattern form.
        /// </summary>
        public override string getFileFilter()
        {
            return "GPX (*.gpx)|*.gpx";
        }




        /// <summary>
        /// Writes only top-level wpt elements. If no placemark is selected, the file still gets a
        /// gpx root, but with no points.
        /// </summary>
        public override void exportWaypoints(List<Placemark> placemarks, string filename)
        {
            gpx gpx1 = new gpx();
            wptTypeCollection wptc = getWptTypeCollection(placemarks);
            gpx1.__wptCollection = wptc;
            serialize(gpx1, filename);
        }

        /// <summary>
        /// All selected placemarks become the points of one route, named name, inside
        /// rteCollection.
        /// </summary>
        public override void exportRoute(List<Placemark> placemarks, string filename, string name)
        {
            gpx gpx1 = new gpx();
            rteType rte = new rteType();
            rte.name = name;
            rteTypeCollection rtec = new rteTypeCollection();
            
            wptTypeCollection wptc = getWptTypeCollection(placemarks);
            rte.__rteptCollection = wptc;
            rte.name = name;
            rtec.Add(rte);
            gpx1.rteCollection = rtec;
            serialize(gpx1, filename);
        }

        /// <summary>
        /// Expands the placemark's line string into a placemark list with PlacemarkUtils, then
        /// writes that list as a route.
        /// </summary>
        public override void exportRoute(Placemark pl, string filename, string name) 
        {
            string linestring = pl.getLinestring();
            List<Placemark> placemarks = PlacemarkUtils.getPlacemarklist(linestring);
            exportRoute(placemarks, filename, name);
        }



        public override void exportTrack(Placemark linestring, string filename, string name)
        {
            exportLinestring(linestring, filename, name);
        }




        public override void exportTrack(List<Placemark>  placemarks, string filename, string name)
        {
            exportLinestring(placemarks, filename, name);
        }


        protected void exportLinestring(Placemark linestring, string filename, string name)
        {
            string linestringtext = linestring.getLinestring();
            List<Placemark> placemarks = PlacemarkUtils.getPlacemarklist(linestringtext);
            exportLinestring(placemarks, filename, name);
        }

        /// <summary>
        /// Builds gpx &gt; trk &gt; trkseg and puts every selected point into that single segment,
        /// so the track has no breaks.
        /// </summary>
        protected void exportLinestring(List<Placemark> placemarks, string filename, string name)
        {

            gpx gpx1 = new gpx();
            trkTypeCollection trkc = new trkTypeCollection();
            trkType trk = new trkType();
            trksegTypeCollection trksegm = new trksegTypeCollection();
            trksegType trkseg = new trksegType();
            wptTypeCollection wptc = getWptTypeCollection(placemarks);
            trkseg.__trkptCollection = wptc;
            trksegm.Add(trkseg);
            trk.__trksegCollection = trksegm;
            trk.__name = name;
            trkc.Add(trk);

            gpx1.__trkCollection = trkc;

            serialize(gpx1, filename);
        }


        /// <summary>
        /// Virtual, so a subclass can change how placemarks map to points. Each point gets the
        /// current clock time rather than a time taken from the placemark. Elevation is always
        /// marked as present, so an altitude of 0 is written as 0 instead of being left out.
        /// </summary>
        protected virtual wptTypeCollection getWptTypeCollection(List<Placemark> placemarks)
        {
            wptTypeCollection wptc = new wptTypeCollection();

            foreach (Placemark pl in placemarks)
            {
                if (pl.isSelected())
                {
                    wptType wpt = new wptType();
                    wpt.__timeSpecified = true;
                    wpt.__time = DateTime.Now;
                    // These double-to-decimal casts throw OverflowException for NaN, for infinity,
                    // or for values outside decimal's range.
                    wpt.__lat = (decimal)pl.Latitute;
                    wpt.__lon = (decimal)pl.Longitude;
                    wpt.__latSpecified = true;
                    wpt.__lonSpecified = true;
                    wpt.__eleSpecified = true;
                    wpt.__ele = (decimal)pl.Altitude;

                    wpt.__name = pl.getName();
                    wpt.__desc = pl.PlacemarkDescription;
                    wptc.Add(wpt);
                }
            }

            return wptc;
        }

        /// <summary>
        /// it`s the caller`s task to catch exceptions
        /// </summary>
        protected void serialize(gpx gpx, string filename)
        {
            XmlSerializer xser = new XmlSerializer(typeof(gpx));
            XmlWriterSettings xws = new XmlWriterSettings();
            xws.Indent = true;
            // UTF8Encoding(false) writes no byte-order mark at the start of the file.
            xws.Encoding = new System.Text.UTF8Encoding(false);

            // XmlWriter.Create with a path creates the file, or overwrites it if it already
            // exists.
            XmlWriter xw = XmlWriter.Create(filename, xws);

            xser.Serialize(xw, gpx);
            xw.Flush();
            xw.Close();


        }


    }
}
