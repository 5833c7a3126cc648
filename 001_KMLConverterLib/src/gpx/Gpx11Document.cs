/*
 * Wraps a deserialized GPX 1.1 object graph and exposes it as placemarks: waypoints become point
 * placemarks, and each track segment and each route becomes one placemark carrying a linestring.
 * Every point conversion goes through addHeightToPoint, so elevation is copied only when the GPX
 * marks it as present. appendLinestringFromPlacemarks writes a new track into the same gpx object,
 * so later calls to getAllLinestrings include it. getDocumentTreeNodes and getListForFolder work
 * as a pair: the root tree node carries the gpx object, and handing that object back yields the
 * waypoint list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using KMLConverterLib.kml;
using System.Windows.Forms;
using KMLConverterLib.parser;

using kmlpackage = KMLConverterLib.gpx.serializer.gpx11;
namespace KMLConverterLib.gpx
{
    /// <summary>
    /// Geodocument for gpx version 1.1
    /// </summary>
    public class Gpx11Document : IGeoDocument
    {
        /// <summary>
        /// The deserialized GPX root, read by every query here and changed by
        /// appendLinestringFromPlacemarks.
        /// </summary>
        kmlpackage.gpx gpx;

        public Gpx11Document(kmlpackage.gpx gpx)
        {
            this.gpx = gpx;
        }

        /// <summary>
        /// Returns the waypoints ('wpt') of the gpx as placemarks.
        /// </summary>
        /// <returns></returns>
        public List<Placemark> getAllPlacemarks()
        {
            List<Placemark> placemarks = new List<Placemark>();
            Placemark placemark;
            PlacemarkPoint pt;
            // Each wpt becomes a placemark with its name and desc; the decimal coordinates are
            // cast to double and passed longitude first, as PlacemarkPoint takes them.
            foreach (kmlpackage.wptType waypoint in gpx.__wptCollection)
            {
                placemark = new Placemark(waypoint.name, waypoint.desc);
                pt = new PlacemarkPoint((double)waypoint.lon, (double)waypoint.lat);
                addHeightToPoint(waypoint, ref pt);

                placemark.setPlacemarkpoint(pt);
                placemarks.Add(placemark);
            }

            return placemarks;
        }


        /// <summary>
        /// Returns linestrings from 'trk' (tracks) and 'rte' (routes) 
        /// </summary>
        /// <returns></returns>
        public List<Placemark> getAllLinestrings()
        {
            List<Placemark> lineStrings = new List<Placemark>();
            List<Placemark> coordinates = new List<Placemark>();

            kmlpackage.trkTypeCollection trackcollection = gpx.__trkCollection;
            kmlpackage.rteTypeCollection routeCollection = gpx.__rteCollection;

            try
            {
                // A failure anywhere in the track loop ends track processing; lines finished
                // before it stay in the result, and the route loop still runs because it has its
                // own try.
                foreach (kmlpackage.trkType track in trackcollection)
                {
                    foreach (kmlpackage.trksegType segment in track.__trksegCollection)
                    {
                        // One list is reused for every segment; it is cleared here, and the
                        // linestring text is built from it before the next Clear, so earlier lines
                        // keep their points.
                        coordinates.Clear();
                        foreach (kmlpackage.wptType trk in segment.__trkptCollection)
                        {
                            Placemark placemark = new Placemark(trk.name, trk.desc);
                            PlacemarkPoint pt = new PlacemarkPoint((double)trk.lon, (double)trk.lat);
                            addHeightToPoint(trk, ref pt);
                            placemark.setPlacemarkpoint(pt);

                            coordinates.Add(placemark);
                        }

                        string linestring = KMLConverterLib.kml.utils.PlacemarkUtils.getLinestring(coordinates);
                        // Each segment becomes its own placemark with the track's name and
                        // description, so a track with three segments yields three lines of the
                        // same name.
                        Placemark line = new Placemark(track.name, track.desc);
                        line.setLinestring(linestring);
                        lineStrings.Add(line);
                    }
                }

            }
            catch (Exception)
            {

            }

            try
            {
                // Routes have no segments, so each route gives exactly one line built from its
                // rtept points.
                foreach (kmlpackage.rteType route in routeCollection)
                {
                    coordinates.Clear();
                    foreach (kmlpackage.wptType rte in route.__rteptCollection)
                    {
                        Placemark placemark = new Placemark(rte.name, rte.desc);
                        PlacemarkPoint pt = new PlacemarkPoint((double)rte.lon, (double)rte.lat);
                        addHeightToPoint(rte, ref pt);
                        placemark.setPlacemarkpoint(pt);

                        coordinates.Add(placemark);
                    }

                    string linestring = KMLConverterLib.kml.utils.PlacemarkUtils.getLinestring(coordinates);
                    Placemark line = new Placemark(route.name, route.desc);
                    line.setLinestring(linestring);
                    lineStrings.Add(line);
                }
            }
            catch (Exception)
            {

            }

            return lineStrings;
        }


        /// <summary>
        /// Adds a new linestring as a track with a tracksegment and the given
        /// placemark points 
        /// 
        /// </summary>
        /// <param name="placemarks"></param>
        /// <param name="name"></param>
        /// <param name="append"></param>
        public void appendLinestringFromPlacemarks(List<Placemark> placemarks, string name, object append)
        {
            // Builds one segment holding only the selected placemarks, in list order; unselected
            // ones are dropped.
            kmlpackage.trksegType segment = new kmlpackage.trksegType();
            segment.__trkptCollection = new kmlpackage.wptTypeCollection();

            foreach (Placemark placemark in placemarks)
            {
                if (placemark.isSelected())
                {
                    kmlpackage.wptType trkpt = new KMLConverterLib.gpx.serializer.gpx11.wptType();
                    trkpt.__lat = (decimal)placemark.Latitute;
                    trkpt.__lon = (decimal)placemark.Longitude;
                    trkpt.__lonSpecified = true;
                    trkpt.__latSpecified = true;
                    // Elevation is always written and flagged as present, taking Altitude as it
                    // stands.
                    trkpt.__ele = (decimal)placemark.Altitude;
                    trkpt.__eleSpecified = true;
                    segment.__trkptCollection.Add(trkpt);
                }
            }

            kmlpackage.trkTypeCollection trkcollection = gpx.__trkCollection;
            // A GPX read without any trk has no collection yet; one is created and attached so the
            // Add below has a target.
            if (trkcollection == null)
            {
                trkcollection = new kmlpackage.trkTypeCollection();
                gpx.__trkCollection = trkcollection;
            }

            kmlpackage.trkType track = new KMLConverterLib.gpx.serializer.gpx11.trkType();
            track.name = name;
            track.__trksegCollection = new kmlpackage.trksegTypeCollection();
            track.__trksegCollection.Add(segment);

            // The new track goes after any tracks already read from the file.
            gpx.__trkCollection.Add(track);
        }


        /// <summary>
        /// Returns a treenode with the waypoints of the gpx.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public KMLTreeNode getDocumentTreeNodes(String type)
        {
            // The root node holds the gpx object itself; getListForFolder recognises it by that
            // exact type.
            KMLTreeNode node = new KMLTreeNode("Document", gpx.GetType(), gpx);
            KMLTreeNode child;
            // Only waypoints become child nodes; tracks and routes do not appear in the tree.
            foreach (KMLConverterLib.gpx.serializer.gpx11.wptType pt in gpx.__wptCollection)
            {
                child = new KMLTreeNode(pt.name, pt.GetType(), pt);
                node.Nodes.Add(child);
            }

            return node;
        }

        /// <summary>
        /// Based on the getDocumentTreeNodes(String) methods this method returns placemarks
        /// based on the object that is handed in.
        /// </summary>
        /// <param name="ft"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<Placemark> getListForFolder(object ft, String type)
        {           
            List<Placemark> list = new List<Placemark>();

            // Exact type match: only the root gpx object yields the waypoints, while a waypoint
            // node's object or anything else gives an empty list. ft must not be null, or GetType
            // throws.
            if (ft.GetType() == typeof(kmlpackage.gpx))
            {
                Placemark placemark;
                PlacemarkPoint pt;
                foreach (KMLConverterLib.gpx.serializer.gpx11.wptType waypoint in gpx.__wptCollection)
                {
                    placemark = new Placemark(waypoint.name, waypoint.desc);
                    pt = new PlacemarkPoint((double)waypoint.lon, (double)waypoint.lat);
                    addHeightToPoint(waypoint, ref pt);

                    placemark.setPlacemarkpoint(pt);
                    list.Add(placemark);
                }
            }

            return list;
        }


        #region UnsupportedFeatures

        /// <summary>
        /// Both keep operations throw GeoNotSupportedException for GPX documents.
        /// </summary>
        public void keepLinestrings()
        {
            throw new GeoNotSupportedException();
        }


        public void keepLinstringsAndPOI()
        {
            throw new GeoNotSupportedException();
        }


      
        #endregion UnsupportedFeatures

        public int getDocumentType()
        {
            // Reported as GPX so the matching exporters can be chosen for this document.
            return ParserFactory.GPX;
        }


        #region HelperMethods


        /// <summary>
        /// appends the given height to the given point
        /// 
        /// </summary>
        /// <param name="waypoint"></param>
        /// <param name="pt"></param>
        private void addHeightToPoint(kmlpackage.wptType waypoint, ref PlacemarkPoint pt)
        {
            // When the GPX has no ele, the point is left as it is, keeping whatever altitude
            // PlacemarkPoint starts with.
            if (waypoint.__eleSpecified)
            {
                pt.setAltitude((double)waypoint.__ele);
            }
        }
        #endregion HelperMethods
    }
}
