/*
 * Holds a Nokia landmark collection and turns placemark lists into it. doSaveItems and
 * createDocumentFromList each replace the stored landmarks with one landmark per placemark, taking
 * the name, latitude, longitude and altitude, and getDocument returns the stored collection. Tree
 * and folder views are not provided: the append method does nothing, two readers return null, and
 * the keep methods throw.
 */
using System;
using System.Collections.Generic;
using KMLConverterLib.nokia.serializer;
using KMLConverterLib.parser;
using KMLConverterLib.kml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace KMLConverterLib.nokia
{
    public class NokiaDocument : XMLDocument
    {
        /// <summary>
        /// This is the collection that getDocument returns. The Nokia setter and both save methods
        /// replace it or its landmark list.
        /// </summary>
        private landmarkCollectionType nokia;
        public NokiaDocument() : base()
        {
            nokia = new landmarkCollectionType();
        }
        public NokiaDocument(landmarkCollectionType nokia)
            : base()
        {
            this.nokia = nokia;
        }
        public landmarkCollectionType Nokia
        {
            get
            {
                return nokia;
            }
            set
            {
                this.nokia = value;
            }
        }

        public List<Placemark> getAllPlacemarks()
        {
            Type t = getSelectedType("POINT_TYPE");
            return getAllPlacemarks(nokia, t); 
        }
        public List<Placemark> getAllLinestrings()
        {
            Type t = getSelectedType("LINE_STRING");
            return getAllPlacemarks(nokia, t); 
        }
        /// <summary>
        /// Callers must handle the null that the next two methods return.
        /// </summary>
        public void appendLinestringFromPlacemarks(List<Placemark> placemarks, string name, Object append) {
        }
        public TreeNode getDocumentTreeNodes(string type) {
            return null;
        }
        public List<Placemark> getListForFolder(Object ft, string type) {
            return null;
        }
        public void keepLinestrings() {
            throw new Exception("Currently not supported for Nokia xml.");
        }
        public void keepLinstringsAndPOI() {
            throw new Exception("Currently not supported for Nokia xml.");
        }
        public int getDocumentType() {
            return ParserFactory.NOKIA;
        }
        /// <summary>
        /// Always returns OK. Existing landmarks are discarded, but the collection's name and
        /// description stay. Descriptions are not copied here, unlike in createDocumentFromList.
        /// For example, saving three placemarks over a collection of ten leaves three landmarks.
        /// </summary>
        public override DialogResult doSaveItems (List<Placemark> list)
        {
            DialogResult dr = DialogResult.OK;
            if (nokia == null) {
                nokia = new landmarkCollectionType();
            }
            landmarkTypeCollection landmarkcollection = new landmarkTypeCollection();
            foreach (Placemark pm in list) {
                landmarkType ltype = new landmarkType();
                ltype.name = pm.WaypointType.wName;
                ltype.lat = pm.Pp.Lat;
                ltype.lon = pm.Pp.Lon;
                ltype.alt = pm.Pp.Alt;
                landmarkcollection.Add(ltype);
            }
            nokia.landmarkCollection = landmarkcollection;
            return dr;
        }
        public override object getDocument()
        {
            return this.nokia;
        }
        /// <summary>
        /// Starts from a new collection, so any earlier name and description are lost. The result
        /// is both stored and returned.
        /// </summary>
        public override object createDocumentFromList(List<Placemark> list)
        {
            landmarkCollectionType landmarktype = new landmarkCollectionType();
            landmarkTypeCollection landmarkcollection = new landmarkTypeCollection();
            foreach (Placemark pm in list)
            {
                landmarkType ltype = new landmarkType();
                ltype.name = pm.WaypointType.wName;
                ltype.description = pm.WaypointType.commentText;
                ltype.lat = pm.Pp.Lat;
                ltype.lon = pm.Pp.Lon;
                ltype.alt = pm.Pp.Alt;
                landmarkcollection.Add(ltype);
            }
            this.nokia = landmarktype;
            this.nokia.landmarkCollection = landmarkcollection;
            return this.nokia;
        }

    }
}
