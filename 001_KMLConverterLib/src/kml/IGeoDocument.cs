/*
 * Contract for a loaded geographic document. It returns placemarks in whole, per folder or as line
 * strings, builds a tree for display, and trims or extends its own content.
 */
using System;
using System.Collections.Generic;
using KMLConverterLib.kml;
using KMLConverterLib.kml.serializer.kml21;


namespace KMLConverterLib.kml {
    public interface IGeoDocument {

        List<Placemark> getAllPlacemarks();

        List<Placemark> getListForFolder(Object ft, string type);
        List<Placemark> getAllLinestrings();
        KMLTreeNode getDocumentTreeNodes(String type);

        void appendLinestringFromPlacemarks (List<Placemark> placemarks, string name, Object append);
        void keepLinestrings();
        void keepLinstringsAndPOI();

        int getDocumentType();
    }
}
