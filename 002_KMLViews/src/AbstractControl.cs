using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
using OsmApi;

namespace KMLViews
{
    /// <summary>
    /// Base of the point and line views: holds the document handed over by the host and the
    /// export and OSM actions both views share.
    /// </summary>
    public class AbstractControl : UserControl
    {
        protected IGeoDocument geodocument;

        /// <summary>
        /// Geometry key the view lists (KML21Document knows POINT_TYPE, LINE_STRING,
        /// MULTI_GEOMETRY).
        /// </summary>
        protected String GEOMETRY_TYPE = "POINT_TYPE";

        protected ResourceManager resmg;

        protected void readRessource()
        {
            resmg = new ResourceManager("KMLViews.Resources.sprachen", typeof(sprachen).Assembly);
        }

        /// <summary>
        /// Fills the view from geodocument; called whenever the host hands a document over.
        /// </summary>
        protected virtual void initialize()
        {
        }

        /// <summary>
        /// The host hands a (newly opened) document over; the view shows it at once.
        /// </summary>
        public void setGeodocument(IGeoDocument document)
        {
            geodocument = document;
            initialize();
        }

        /// <summary>
        /// Asks for a file and writes the points, or the line when one is given, with the exporter
        /// of the given id. Errors are shown as messages.
        /// </summary>
        protected void export(int exporterId, List<Placemark> points, Placemark line)
        {
            try
            {
                IExporter exporter = DocumentExporterFactory.getDocumentExporter(exporterId);
                if (exporter.supportsUTMConversion())
                {
                    exporter.convertToUtm(MessageBox.Show(resmg.GetString("convert_utm"), "", MessageBoxButtons.YesNo) == DialogResult.Yes);
                }
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = exporter.getFileFilter();
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                String filename = dialog.FileName;
                if (line == null)
                {
                    exporter.exportWaypoints(points, filename);
                }
                else if (exporter.supportsOnlyWaypoints())
                {
                    exporter.exportWaypoints(line, filename);
                }
                else if (exporter.differencTracksAndRoutes()
                    && MessageBox.Show(resmg.GetString("export_as_track"), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    exporter.exportTrack(line, filename, line.getName());
                }
                else
                {
                    exporter.exportRoute(line, filename, line.getName());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the OSM map of the ticked points' bounding box in the system's browser. Errors are
        /// shown as messages (the line view calls it without a try).
        /// </summary>
        protected void showOsmBox(List<Placemark> placemarks)
        {
            try
            {
                Double minlo = 0, maxlo = 0, minla = 0, maxla = 0;
                PlacemarkUtils.minmax(placemarks, ref minlo, ref maxlo, ref minla, ref maxla);
                IOsmApi api = OsmApiFactory.getInstance();
                Process.Start(api.getMapUrl(minlo, maxlo, minla, maxla));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Uploads the ticked points to the OSM server as nodes, and joins them into a way when
        /// asWay is set.
        /// </summary>
        protected void uploadOsm(List<Placemark> placemarks, bool asWay)
        {
            OsmUploadForm form = new OsmUploadForm(asWay);
            form.Data = placemarks;
            form.ShowDialog(this);
        }
    }
}
