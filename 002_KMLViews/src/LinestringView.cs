/*
 * Lists the line paths of the loaded geo document in a read-only grid and runs toolbar actions on
 * the selected row. init fills the grid and runs both on initialize and from dataChangedHandler.
 * Most actions start with getSelectedPlacemark, which returns the one selected path or null after
 * telling the user. The path is then either handed to the inherited export method through
 * doExport, or its linestring is split into point placemarks by PlacemarkUtils.getPlacemarklist
 * for distance, altitude profile, map display and OSM upload. Most failures are shown in a message
 * box and are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
using System.Globalization;
using KMLConverterLib.calculator.gk;
using KMLConverterLib.calculator;

namespace KMLViews
{
    public partial class LinestringView : AbstractControl
    {
        /// <summary>
        /// Fixed en-US culture, so the coordinates written by hToolStripMenuItem_Click always use
        /// '.' as the decimal separator, whatever the system locale.
        /// </summary>
        private readonly CultureInfo cultureInfo = new CultureInfo("en-US");

        public LinestringView()
        {
            // readRessource runs before the designer code builds the controls; resmg, which the
            // handlers below use for their prompts, is inherited rather than set in this class.
            readRessource();
            InitializeComponent();
            // Tags this view as the one for line geometry in the inherited GEOMETRY_TYPE field.
            GEOMETRY_TYPE = "LINE_STRING";

        }

        protected override void initialize()
        {
            base.initialize();
            // Runs after the base setup so that the grid is bound only once the base has had its
            // turn.
            init();
        }

        /// <summary>
        /// Has the EventHandler signature, so it can be subscribed to a data-changed event; each
        /// call rebinds the grid from scratch.
        /// </summary>
        public void dataChangedHandler(object sender, EventArgs e)
        {
            init();
        }

        /// <summary>
        /// Rebinds the grid to the document's line paths. If the document has none, the grid is
        /// emptied. Errors are shown to the user instead of being thrown.
        /// </summary>
        private void init()
        {
            try
            {
                // With no document the grid is left as it was.
                if (this.geodocument != null)
                {
                    List<Placemark> myList = geodocument.getAllLinestrings();
                    if (myList.Count > 0)
                    {
                        // The grid is cleared first so the list is bound again even if
                        // getAllLinestrings hands back the same list instance. This replaces the
                        // designer's placemarkBindingSource; since AutoGenerateColumns is false,
                        // only the PlacemarkName and PlacemarkDescription columns appear.
                        this.dataGridView.DataSource = null;
                        this.dataGridView.DataSource = myList;
                        this.dataGridView.Invalidate();
                    }
                    else
                    {
                        this.dataGridView.DataSource = null;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Exports each selected row with the GPX exporter. The grid has MultiSelect off, so this
        /// loop sees at most one row.
        /// </summary>
        private void toolStripButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewSelectedRowCollection selectedRows = this.dataGridView.SelectedRows;
                if (selectedRows.Count == 0)
                {
                    MessageBox.Show(this.resmg.GetString("select_linestring"));
                }
                else
                {
                    Placemark placemark;
                    foreach (DataGridViewRow row in selectedRows)
                    {
                        placemark = (Placemark)row.DataBoundItem;
                        this.export(DocumentExporterFactory.GPX_EXPORTER, null, placemark);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void toolStripButtonCalc_Click(object sender, EventArgs e)
        {
            // Stops here when nothing is selected, because getSelectedPlacemark has already shown
            // the prompt and returned null.
            Placemark placemark = this.getSelectedPlacemark();
            if (placemark != null)
            {
                String linestring = placemark.getLinestring();
                Calculator calculator = new Calculator();
                // Shows the distance of the whole linestring with a " km" suffix. There is no try
                // block here, unlike the other handlers.
                MessageBox.Show(calculator.getDistance(linestring) + " km");
            }
        }

        /// <summary>
        /// Returns the bound Placemark of the selected row, or null when no row is selected or
        /// reading it fails; in both cases the user has already seen a message. If more than one
        /// row were selected the last one would win, but MultiSelect is off, so there is at most
        /// one.
        /// </summary>
        private Placemark getSelectedPlacemark()
        {
            Placemark placemark = null;

            try
            {
                DataGridViewSelectedRowCollection selectedRows = this.dataGridView.SelectedRows;
                if (selectedRows.Count == 0)
                {
                    MessageBox.Show(this.resmg.GetString("select_linestring"));
                }
                else
                {
                    foreach (DataGridViewRow row in selectedRows)
                    {
                        placemark = (Placemark)row.DataBoundItem;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return placemark;
        }

        private void toolStripButtonHeight_Click(object sender, EventArgs e)
        {
            Placemark placemark = this.getSelectedPlacemark();
            if (placemark != null)
            {
                // The form is created before the calculation, but it is shown only if building the
                // altitude profile succeeds.
                KMLGMapView.HeightProfileForm hpf = new KMLGMapView.HeightProfileForm();
                try
                {
                    Calculator calculator = new Calculator();
                    string linestring = placemark.getLinestring();
                    hpf.updateData(calculator.getAltitudeProfile(linestring));
                    // Show is modeless, so this handler returns at once and the form stays open on
                    // its own.
                    hpf.Show();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }


        /// <summary>
        /// Shared body of the format menu items: exporttype is one of the DocumentExporterFactory
        /// constants. Each selected placemark goes to the inherited export with null as the second
        /// argument.
        /// </summary>
        private void doExport(int exporttype)
        {
            try
            {
                DataGridViewSelectedRowCollection selectedRows = this.dataGridView.SelectedRows;
                if (selectedRows.Count == 0)
                {
                    MessageBox.Show(this.resmg.GetString("select_linestring"));
                }
                else
                {
                    Placemark placemark;
                    foreach (DataGridViewRow row in selectedRows)
                    {
                        placemark = (Placemark)row.DataBoundItem;
                        this.export(exporttype, null, placemark);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void gPXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This handler and those below each only pick the exporter constant for doExport.
            doExport(DocumentExporterFactory.GPX_EXPORTER);
        }

        private void aSCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.ASC_EXPORTER);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.CSV_EXPORTER);
        }

        private void xMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.XML_EXPORTER);
        }

        private void oVLASCIIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.OVL_EXPORTER);
        }

        private void oSMBoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Placemark placemark = this.getSelectedPlacemark();
            if (placemark != null)
            {
                // Splits the path's linestring into one placemark per point, so showOsmBox gets
                // points instead of the single line placemark.
                List<Placemark> placemarks = PlacemarkUtils.getPlacemarklist(placemark.getLinestring());
                showOsmBox(placemarks);
            }    
        }

        private void uploadOSMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Placemark placemark = this.getSelectedPlacemark();
            if (placemark != null)
            {
                List<Placemark> placemarks = PlacemarkUtils.getPlacemarklist(placemark.getLinestring());
                // Sends the points of the selected path with the flag set to true.
                uploadOsm(placemarks, true);
            }    
        }

        private void iTNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.ITN_EXPORTER);
        }

        private void pTHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.PTH_EXPORTER);
        }

        private void kMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.KML_EXPORTER);
        }

        private void goPalTrackToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.GOPAL_TRACK_EXPORTER);
        }

        private void goPalRouteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.GOPAL_ROUTE_EXPORTER);
        }

        private void navigon6ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.NAVIGON_6_EXPORTER);
        }

        private void navigon5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.NAVIGON_5_EXPORTER);
        }

        private void gPXMapsourceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.GPX_MAPSOURCE_EXPORTER);
        }

        private void openOfficeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.OPEN_OFFICE_CALC_EXPORTER);
        }

        private void osmosisPolylineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.OSMOSIS_POLYLINE_EXPORTER);
        }

        private void excelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.EXCEL_EXPORTER);
        }

        private void josmOSMXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.JOSM_EXPORTER);
        }

        private void hToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes to this fixed path every time; nothing asks the user for a file name.
            String filename = @"C:\temp\test.hoe";
            try
            {
                List<Placemark> placemarks = this.geodocument.getAllLinestrings();
                // Uses the document's first path, not the grid selection. If the document has no
                // paths, this indexer throws and the catch below shows the message.
                Placemark placemark = placemarks[0];
                List<Placemark> placemarklist = PlacemarkUtils.getPlacemarklist(placemark.getLinestring());
                PointRHBL rHoB = null;
                // A single Bessel ellipsoid setup is shared by all points; a converter is created
                // from it for each point.
                Ellipsoid ellipsoid = new Ellipsoid("Bessel", 3, false);
                StringBuilder builder = new StringBuilder();
                foreach (Placemark p in placemarklist)
                {
                    // Turns the point's Latitute and Longitude into east and north values through
                    // BL2RH.
                    rHoB = new CoordsConverter(ellipsoid).BL2RH(p.Latitute, p.Longitude);
                    builder.Append("   ");
                    // Each line is three spaces, the east value, a tab and the north value, each
                    // rounded to 2 decimals. For example, east 3512345.6789 is written as
                    // 3512345.68.
                    builder.Append(String.Format(Math.Round(rHoB.getEast(), 2).ToString(this.cultureInfo)));
                    builder.Append("\t");
                    builder.Append(String.Format(Math.Round(rHoB.getNorth(), 2).ToString(this.cultureInfo)));
                    builder.Append(Environment.NewLine);
                }
                // The whole text is built in memory and written in one call, so a failure while
                // converting leaves no partly written file from this run.
                FileUtils.writeContentToFile(filename, builder.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void googleMapsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Placemark placemark = this.getSelectedPlacemark();
            if (placemark != null)
            {
                // The exporter gets null as its constructor argument, and the points are shown
                // with the flag set to false.
                KMLGMapView.GMapExporter gME = new KMLGMapView.GMapExporter(null);
                string linestring = placemark.getLinestring();
                List<Placemark> placemarks = PlacemarkUtils.getPlacemarklist(linestring);
                gME.show(placemarks, false);
            }
        }

        private void openstreetmapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Placemark placemark = this.getSelectedPlacemark();
            // The form is created before the null check, so it is disposed on every path through
            // this method, including when nothing is selected.
            OsmMapForm oSM = new OsmMapForm();
            if (placemark != null)
            {
                try
                {
                    string linestring = placemark.getLinestring();
                    List<Placemark> placemarks = PlacemarkUtils.getPlacemarklist(linestring);
                    oSM.setPlacemarks(placemarks, true);
                    // ShowDialog is modal and owned by this control; it blocks until the form
                    // closes, and only then does the Dispose below run.
                    oSM.ShowDialog(this);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            // This is reached after a caught exception too, because the catch does not rethrow.
            oSM.Dispose();
        }
    }
}
