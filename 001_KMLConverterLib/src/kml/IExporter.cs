/*
 * Contract for the format exporters: capability queries let a caller see what a format handles,
 * and overloaded export methods take a whole document, a list of placemarks or a single placemark,
 * together with the target file name.
 */
using System.Collections.Generic;
using KMLConverterLib.calculator;

namespace KMLConverterLib.kml {
    public interface IExporter {
        bool differencTracksAndRoutes();
        bool supportsOnlyWaypoints();
        bool supportsDescription();
        bool supportsUTMConversion();

        string getFileFilter();

        void convertToUtm(bool utm);
        void exportCompleteDocument(IGeoDocument doc,string filename);
        void exportCompleteDocument(IGeoDocument doc, int type, string filename);
        
        void exportWaypoints(List<Placemark> placemarks, string filename);
        void exportWaypoints(Placemark pl, string filename);

        void exportRoute(List<Placemark> placemarks, string filename, string name);
        void exportRoute(Placemark pl, string filename, string name);

        void exportTrack(Placemark linestring, string filename, string name);
        void exportTrack(List<Placemark> placemarks, string filename, string name);

    }
}
