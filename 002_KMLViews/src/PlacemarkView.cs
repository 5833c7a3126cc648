/*
 * A Windows Forms control that shows a geo document's folder tree on the left and, in a grid on
 * the right, the placemarks of the folder picked in the tree. Selecting a tree node loads that
 * folder's placemark list from geodocument, caches it in placemarktable and binds it as the grid's
 * DataSource. Every toolbar and menu handler reads the list back by casting DataSource to
 * List<Placemark>, so they all act on the same cached instance. Sorting and check-box toggling
 * change that instance in place, so the changes are still there when the folder is selected again.
 * Exports go through doExport to the inherited export method with a DocumentExporterFactory id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using KMLConverterLib.kml;
using KMLConverterLib.kml.serializer.kml21;
using KMLConverterLib.kml.sorter;

namespace KMLViews
{
    /// <summary>
    /// Relies on members of AbstractControl: geodocument, GEOMETRY_TYPE, resmg, readRessource,
    /// export, uploadOsm and showOsmBox.
    /// </summary>
    public class PlacemarkView : AbstractControl
    {

        /// <summary>
        /// Maps the object returned by KMLTreeNode.getFeatureType to the List&lt;Placemark&gt;
        /// loaded for it. Lookup uses that object's Equals and GetHashCode. A null list is cached
        /// like any other value. initialize does not clear this table.
        /// </summary>
        protected Hashtable placemarktable = new Hashtable();
        
        /// <summary>
        /// Designer container that owns placemarkBindingSource; Dispose releases it.
        /// </summary>
        private IContainer components = null;

        private ToolStrip toolStrip1;
        private SplitContainer splitContainer1;
        private TreeView treeViewKmlDocument;
        private DataGridView dataGridViewPlacemarks;
        private BindingSource placemarkBindingSource;
        protected ToolStripButton toolStripButtonCalculator;
        private ToolStripButton toolStripButtonIntSorter;
        private global::System.Windows.Forms.ToolStripButton toolStripButtonAppend;
        private ToolStripButton toolStripButtonSortABC;
        private ToolStripButton toolStripButtonReverseSorter;
        private global::System.Windows.Forms.ToolStripButton toolStripButtonHeight;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private global::System.Windows.Forms.ToolStripMenuItem gPXToolStripMenuItem;
        private global::System.Windows.Forms.ToolStripMenuItem aSCToolStripMenuItem;
        private global::System.Windows.Forms.ToolStripMenuItem cSVToolStripMenuItem;
        private global::System.Windows.Forms.ToolStripMenuItem xMLToolStripMenuItem;
        private global::System.Windows.Forms.DataGridViewCheckBoxColumn placemarkSelectedDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn Longitutde;
        private DataGridViewTextBoxColumn Latitute;
        private DataGridViewTextBoxColumn Altitude;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn placemarkNameDataGridViewTextBoxColumn;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn placemarkDescriptionDataGridViewTextBoxColumn;
        private global::System.Windows.Forms.ToolStripMenuItem oVLASCIIToolStripMenuItem;
        private global::System.Windows.Forms.ToolStripDropDownButton toolStripButton1;
        private global::System.Windows.Forms.ToolStripMenuItem uploadOSMToolStripMenuItem1;
        private global::System.Windows.Forms.ToolStripMenuItem oSMBoxToolStripMenuItem;
		/// <summary>
		/// Raised by toolStripButtonAppend_Click after geodocument gains a linestring. It is
		/// invoked with no null check, so without a subscriber that handler ends in its catch and
		/// shows the exception message instead of the confirmation.
		/// </summary>
		public event DataChangedEventHandler ChangedEvent;
        private ToolStripMenuItem iTNToolStripMenuItem;
        private ToolStripMenuItem pTHToolStripMenuItem;
        private ToolStripMenuItem kMLToolStripMenuItem;
        private ToolStripMenuItem oV2ToolStripMenuItem;
        private ToolStripMenuItem medionToolStripMenuItem;
        private ToolStripMenuItem goPalTrackToolStripMenuItem;
        private ToolStripMenuItem goPalRouteToolStripMenuItem;
        private ToolStripMenuItem garminPOILoaderCSVToolStripMenuItem;
        private ToolStripMenuItem nokiaMapsPOIToolStripMenuItem;
        private ToolStripMenuItem navigonToolStripMenuItem;
        private ToolStripMenuItem navigon6ToolStripMenuItem;
        private ToolStripMenuItem navigon5ToolStripMenuItem;
        private ToolStripMenuItem gPXMapsourceToolStripMenuItem;
        private ToolStripDropDownButton toolStripButtonPreview;
        private ToolStripMenuItem googleEarthToolStripMenuItem;
        private ToolStripMenuItem openstreetmapToolStripMenuItem;
        private ToolStripMenuItem osmosisPolygonToolStripMenuItem;
        private ToolStripMenuItem josmOSMXMLToolStripMenuItem;

        public PlacemarkView()
        {
            // readRessource runs before the designer code builds the controls.
            readRessource();
            InitializeComponent();
            // This handler alone decides what the grid shows and whether the toolbar is usable.
            treeViewKmlDocument.AfterSelect += new TreeViewEventHandler(treeView_afterSelect);
            // Mono raises no CellContentClick for a column header, only ColumnHeaderMouseClick.
            if (Type.GetType("Mono.Runtime") != null)
                dataGridViewPlacemarks.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dataGridViewPlacemarks_ColumnHeaderMouseClick);
        }

        /// <summary>
        /// Passes the header click on as row index -1, which makes CellContentClick toggle every
        /// row.
        /// </summary>
        private void dataGridViewPlacemarks_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dataGridViewPlacemarks_CellContentClick(sender, new DataGridViewCellEventArgs(e.ColumnIndex, -1));
        }

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rebuilds the tree from geodocument, filtered by GEOMETRY_TYPE, and unbinds the grid so
        /// no list from the previous document stays visible. If geodocument is null, nothing
        /// changes. Errors are shown in a message box.
        /// </summary>
        protected override void initialize()
		{
            try
            {
                if (geodocument != null)
                {
                    treeViewKmlDocument.Nodes.Clear();

                    KMLTreeNode tree = geodocument.getDocumentTreeNodes(GEOMETRY_TYPE);
                    treeViewKmlDocument.Nodes.Add(tree);
                    try
                    {
                        // Any exception from the grid while unbinding is ignored, so the new tree
                        // is kept.
                        dataGridViewPlacemarks.DataSource = null;
                    }
                    catch (Exception) { }
                }
            }
            catch(Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
		}

        /// <summary>
        /// Sets Enabled on the top-level toolbar items only. Items inside the drop-downs are not
        /// touched, but they cannot be reached while their parent is disabled.
        /// </summary>
        protected void enableToolStripItems(bool enable)
        {
            ToolStripItemCollection items = this.toolStrip1.Items;
            foreach (ToolStripItem item in items)
            {
                item.Enabled = enable;
            }
        }

        /// <summary>
        /// The grid is filled only for nodes that have at least one direct child
        /// (GetNodeCount(false) &gt; 0). A leaf node leaves it empty and disables the toolbar.
        /// Example: the first time a folder with feature F is selected, getListForFolder(F,
        /// GEOMETRY_TYPE) is called and its list cached; with 5 placemarks, count is 5 and the
        /// toolbar is enabled. Selecting F again rebinds the same list instance without querying
        /// geodocument.
        /// </summary>
        protected void treeView_afterSelect(object sender, TreeViewEventArgs e)
        {
            TreeView tv = (TreeView)sender;
            KMLTreeNode currentNode = (KMLTreeNode)tv.SelectedNode;
            // Unbinds the grid first so that a node which yields no list leaves an empty grid.
            dataGridViewPlacemarks.DataSource = null;
            int count = 0;
            if (currentNode.GetNodeCount(false) > 0)
            {
                Object feature = currentNode.getFeatureType();
                List<Placemark> placemarks = null;
                // A node with no feature object leaves placemarks null: the grid stays unbound and
                // count is 0.
                if (feature != null)
                {
                    // has user already selected this node??
                    if (placemarktable.ContainsKey(feature))
                    {
                        placemarks = (List<Placemark>) placemarktable[feature];
                    }
                    else
                    {
                        placemarks = geodocument.getListForFolder(feature, GEOMETRY_TYPE);
                        placemarktable.Add(feature, placemarks);
                    }
                }                
                // Binds the List itself rather than placemarkBindingSource. Every handler depends
                // on this, because each one casts DataSource straight to List<Placemark>.
                dataGridViewPlacemarks.DataSource = placemarks;
                count = placemarks == null ? 0 : placemarks.Count;
            }
            if (count > 0)
            {
                enableToolStripItems(true);
            }
            else
            {
                enableToolStripItems(false);
            }
        }

        /// <summary>
        /// Exports the bound list with the GPX exporter, the same as gPXToolStripMenuItem_Click.
        /// </summary>
        protected void exportButton_click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.GPX_EXPORTER);
        }

        protected void toolStripButtonCalculator_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the whole bound list, unchecked rows included.
                List<Placemark> placemarks = (List<Placemark>)dataGridViewPlacemarks.DataSource;
                KMLConverterLib.calculator.Calculator c = new KMLConverterLib.calculator.Calculator();
                // Shows the value from getDistance with a " km" suffix.
                MessageBox.Show(Convert.ToString(c.getDistance(placemarks)) + " km");
            }
            catch(Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        protected void toolStripButtonIntSorter_Click(object sender, EventArgs e)
        {
            try
            {
                List<Placemark> placemarks = (List<Placemark>)dataGridViewPlacemarks.DataSource;

                PlacemarkIntSorter sorter = new PlacemarkIntSorter();
                // Sorts the cached list in place, so the new order stays for this folder.
                // List.Sort is not stable: placemarks that compare equal may swap places.
                placemarks.Sort(sorter.Compare);
                // List<T> raises no change notifications, so the grid has to be repainted by hand.
                dataGridViewPlacemarks.Invalidate();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected void toolStripButtonAppend_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog's Linestring property holds the name; it starts out as the folder
                // name when one is available.
                LinestringName ln = new LinestringName();                
                List<Placemark> placemarks = (List<Placemark>)dataGridViewPlacemarks.DataSource;
                KMLTreeNode currentNode = (KMLTreeNode)treeViewKmlDocument.SelectedNode;

                // The feature object may be of another type; then the dialog starts with no
                // default name.
                FeatureType ft = currentNode.getFeatureType() as FeatureType;
                if (ft != null)
                {
                    // set name of folder as default linestring name 
                    ln.Linestring = ft.name;
                }

                if (ln.ShowDialog() == DialogResult.OK)
                {
                    // Passes the full bound list, the chosen name and the folder's feature object;
                    // geodocument adds the linestring.
                    geodocument.appendLinestringFromPlacemarks(placemarks, ln.Linestring, currentNode.getFeatureType());
                    ln.Dispose();
                    ChangedEvent(this, new EventArgs());
                    MessageBox.Show(resmg.GetString("add_path"));
                }
                ln.Dispose();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void toolStripButtonSortABC_Click(object sender, EventArgs e)
        {
            try
            {
                List<Placemark> placemarks = (List<Placemark>)dataGridViewPlacemarks.DataSource;                
                // Uses Placemark's own IComparable ordering. If Placemark has no such ordering,
                // List.Sort throws InvalidOperationException, which the catch shows.
                placemarks.Sort();

                dataGridViewPlacemarks.Invalidate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void toolStripButtonReverseSorter_Click(object sender, EventArgs e)
        {
            try
            {
                List<Placemark> placemarks = (List<Placemark>)dataGridViewPlacemarks.DataSource;

                PlacemarkIntReverseSorter sorter = new PlacemarkIntReverseSorter();
                // Same in-place pattern as the int sorter, with PlacemarkIntReverseSorter as the
                // comparer.
                placemarks.Sort(sorter.Compare);
                dataGridViewPlacemarks.Invalidate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void toolStripButtonHeight_Click(object sender, EventArgs e)
        {
            // The form is created before the try, so it exists even if building the profile fails.
            // It is shown only on success.
            KMLGMapView.HeightProfileForm hpf = new KMLGMapView.HeightProfileForm();
            try
            {
                List<Placemark> placemarks = (List<Placemark>)dataGridViewPlacemarks.DataSource;
                KMLConverterLib.calculator.Calculator c = new KMLConverterLib.calculator.Calculator();

                // The altitude profile is computed from the whole bound list and shown in a form
                // that does not block the rest of the window.
                hpf.updateData(c.getAltitudeProfile(placemarks));
                hpf.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shared by every format menu item. Passes the whole bound list, including unchecked rows,
        /// and null as the third argument; which placemarks are written is up to export. There is
        /// no try/catch here, so exceptions from export leave the click handler.
        /// </summary>
        private void doExport(int exporttype)
        {
            List<Placemark> selectedPM = (List<Placemark>)dataGridViewPlacemarks.DataSource;
            export(exporttype, selectedPM, null);
        }
        
        /// <summary>
        /// This and the handlers below only choose the DocumentExporterFactory constant for their
        /// menu item.
        /// </summary>
        private void gPXToolStripMenuItem_Click(object sender, EventArgs e)
        {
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

        private void pTHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.PTH_EXPORTER);
        }
        
        private void kMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.KML_EXPORTER);
		}

        private void iTNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.ITN_EXPORTER);
        }

        private void oV2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.OV2_EXPORTER);
        }

        private void uploadOSMToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        
        private void goPalTrackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.GOPAL_TRACK_EXPORTER);
        }

        private void goPalRouteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.GOPAL_ROUTE_EXPORTER);
        }

        private void garminPOILoaderCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This menu item uses the GARMIN_POI_LOADER_EXPORT constant.
            doExport(DocumentExporterFactory.GARMIN_POI_LOADER_EXPORT);
        }

        private void nokiaMapsPOIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.NOKIA_LMX_EXPORTER);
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

        private void osmosisPolygonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The osmosis menu item maps to OSMOSIS_POLYLINE_EXPORTER.
            doExport(DocumentExporterFactory.OSMOSIS_POLYLINE_EXPORTER);
        }

        private void josmOSMXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doExport(DocumentExporterFactory.JOSM_EXPORTER);
        }

        private void uploadOSMToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                List<Placemark> placemarks = (List<Placemark>)dataGridViewPlacemarks.DataSource;
                // Passes the bound list to the inherited upload with false as its flag.
                uploadOsm(placemarks, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }

        private void oSMBoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<Placemark> placemarks = (List<Placemark>)dataGridViewPlacemarks.DataSource;
                // Hands the bound list to the inherited showOsmBox.
                showOsmBox(placemarks);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Row index -1 (a header click, or the one forwarded under Mono) flips every placemark to
        /// the opposite of the first one's state. Example: first checked, others mixed, so all
        /// become unchecked. A click in column 0 on a data row flips each selected cell's placemark
        /// instead. Errors are swallowed without a message.
        /// </summary>
        private void dataGridViewPlacemarks_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                List<Placemark> placemarks = (List<Placemark>)dataGridViewPlacemarks.DataSource;

                if (e.RowIndex == -1)
                {
                    // An empty list skips the toggle, so placemarks[0] is never read.
                    if (placemarks.Count > 0)
                    {
                        Placemark placemark = placemarks[0];
                        Boolean selected = placemark.isSelected();
                        foreach (Placemark pm in placemarks)
                        {
                            pm.setSelected(!selected);
                        }
                        dataGridViewPlacemarks.Invalidate();
                    }
                }

                else
                    if (e.ColumnIndex == 0)
                    {
                        DataGridViewSelectedCellCollection selectedCells = dataGridViewPlacemarks.SelectedCells;
                        // Casts every selected cell to DataGridViewCheckBoxCell. If a cell from
                        // another column is selected, the cast throws and the empty catch ends the
                        // loop, leaving earlier placemarks flipped and later ones unchanged.
                        foreach (DataGridViewCheckBoxCell cell in selectedCells)
                        {
                            // Row index equals list index because the grid is bound directly to
                            // the list and users cannot add or delete rows.
                            Placemark placemark = placemarks[cell.RowIndex];
                            placemark.setSelected(!placemark.isSelected());
                        }
                        dataGridViewPlacemarks.Invalidate();
                    }
            }
            catch (Exception) { }
        }

        private void googleEarthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The exporter is built with a null argument and given the bound list with true as its
            // second argument.
            KMLGMapView.GMapExporter gm = new KMLGMapView.GMapExporter(null);
            try
            {
                List<Placemark> placemarks = (List<Placemark>)dataGridViewPlacemarks.DataSource;
                gm.show(placemarks, true);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void openstreetmapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OsmMapForm osmMap = new OsmMapForm();
            try
            {
                List<Placemark> placemarks = (List<Placemark>)dataGridViewPlacemarks.DataSource;
                osmMap.setPlacemarks(placemarks, false);
                // Shown as a modal dialog owned by this control.
                osmMap.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Runs after the catch as well, so the map form is disposed whether or not showing it
            // failed.
            osmMap.Dispose();
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer-built layout: the tree goes in the split container's left panel and the grid in
        /// its right panel. The grid starts bound to a binding source typed as Placemark, so the
        /// designer columns can resolve their properties. AutoGenerateColumns is false, so only the
        /// six declared columns appear. Each DataPropertyName must match a Placemark property name
        /// exactly as spelled, for example "Latitute". Texts and layout come from the resource file
        /// through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(PlacemarkView));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewKmlDocument = new System.Windows.Forms.TreeView();
            this.dataGridViewPlacemarks = new System.Windows.Forms.DataGridView();
            this.placemarkSelectedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Longitutde = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Latitute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Altitude = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.placemarkNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.placemarkDescriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.placemarkBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.kMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gPXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gPXMapsourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aSCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iTNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oVLASCIIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pTHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oV2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.garminPOILoaderCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nokiaMapsPOIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.medionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goPalTrackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goPalRouteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.navigonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.navigon6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.navigon5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.osmosisPolygonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.josmOSMXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonCalculator = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonIntSorter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonReverseSorter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSortABC = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAppend = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPreview = new System.Windows.Forms.ToolStripDropDownButton();
            this.googleEarthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openstreetmapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonHeight = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.uploadOSMToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.oSMBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPlacemarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.placemarkBindingSource)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewKmlDocument);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewPlacemarks);
            // 
            // treeViewKmlDocument
            // 
            resources.ApplyResources(this.treeViewKmlDocument, "treeViewKmlDocument");
            this.treeViewKmlDocument.Name = "treeViewKmlDocument";
            // 
            // dataGridViewPlacemarks
            // 
            this.dataGridViewPlacemarks.AllowUserToAddRows = false;
            this.dataGridViewPlacemarks.AllowUserToDeleteRows = false;
            this.dataGridViewPlacemarks.AllowUserToOrderColumns = true;
            this.dataGridViewPlacemarks.AutoGenerateColumns = false;
            this.dataGridViewPlacemarks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPlacemarks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.placemarkSelectedDataGridViewCheckBoxColumn,
            this.Longitutde,
            this.Latitute,
            this.Altitude,
            this.placemarkNameDataGridViewTextBoxColumn,
            this.placemarkDescriptionDataGridViewTextBoxColumn});
            this.dataGridViewPlacemarks.DataSource = this.placemarkBindingSource;
            resources.ApplyResources(this.dataGridViewPlacemarks, "dataGridViewPlacemarks");
            this.dataGridViewPlacemarks.Name = "dataGridViewPlacemarks";
            this.dataGridViewPlacemarks.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPlacemarks_CellContentClick);
            // 
            // placemarkSelectedDataGridViewCheckBoxColumn
            // 
            this.placemarkSelectedDataGridViewCheckBoxColumn.DataPropertyName = "PlacemarkSelected";
            this.placemarkSelectedDataGridViewCheckBoxColumn.FillWeight = 10F;
            resources.ApplyResources(this.placemarkSelectedDataGridViewCheckBoxColumn, "placemarkSelectedDataGridViewCheckBoxColumn");
            this.placemarkSelectedDataGridViewCheckBoxColumn.Name = "placemarkSelectedDataGridViewCheckBoxColumn";
            // 
            // Longitutde
            // 
            this.Longitutde.DataPropertyName = "Longitude";
            this.Longitutde.FillWeight = 20F;
            resources.ApplyResources(this.Longitutde, "Longitutde");
            this.Longitutde.Name = "Longitutde";
            this.Longitutde.ReadOnly = true;
            // 
            // Latitute
            // 
            this.Latitute.DataPropertyName = "Latitute";
            this.Latitute.FillWeight = 20F;
            resources.ApplyResources(this.Latitute, "Latitute");
            this.Latitute.Name = "Latitute";
            this.Latitute.ReadOnly = true;
            // 
            // Altitude
            // 
            this.Altitude.DataPropertyName = "Altitude";
            this.Altitude.FillWeight = 20F;
            resources.ApplyResources(this.Altitude, "Altitude");
            this.Altitude.Name = "Altitude";
            this.Altitude.ReadOnly = true;
            // 
            // placemarkNameDataGridViewTextBoxColumn
            // 
            this.placemarkNameDataGridViewTextBoxColumn.DataPropertyName = "PlacemarkName";
            resources.ApplyResources(this.placemarkNameDataGridViewTextBoxColumn, "placemarkNameDataGridViewTextBoxColumn");
            this.placemarkNameDataGridViewTextBoxColumn.Name = "placemarkNameDataGridViewTextBoxColumn";
            this.placemarkNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // placemarkDescriptionDataGridViewTextBoxColumn
            // 
            this.placemarkDescriptionDataGridViewTextBoxColumn.DataPropertyName = "PlacemarkDescription";
            resources.ApplyResources(this.placemarkDescriptionDataGridViewTextBoxColumn, "placemarkDescriptionDataGridViewTextBoxColumn");
            this.placemarkDescriptionDataGridViewTextBoxColumn.Name = "placemarkDescriptionDataGridViewTextBoxColumn";
            // 
            // placemarkBindingSource
            // 
            this.placemarkBindingSource.DataSource = typeof(KMLConverterLib.kml.Placemark);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.toolStripButtonCalculator,
            this.toolStripButtonIntSorter,
            this.toolStripButtonReverseSorter,
            this.toolStripButtonSortABC,
            this.toolStripButtonAppend,
            this.toolStripButtonPreview,
            this.toolStripButtonHeight,
            this.toolStripButton1});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kMLToolStripMenuItem,
            this.gPXToolStripMenuItem,
            this.gPXMapsourceToolStripMenuItem,
            this.aSCToolStripMenuItem,
            this.iTNToolStripMenuItem,
            this.cSVToolStripMenuItem,
            this.xMLToolStripMenuItem,
            this.oVLASCIIToolStripMenuItem,
            this.pTHToolStripMenuItem,
            this.oV2ToolStripMenuItem,
            this.garminPOILoaderCSVToolStripMenuItem,
            this.nokiaMapsPOIToolStripMenuItem,
            this.medionToolStripMenuItem,
            this.navigonToolStripMenuItem,
            this.osmosisPolygonToolStripMenuItem,
            this.josmOSMXMLToolStripMenuItem});
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            // 
            // kMLToolStripMenuItem
            // 
            this.kMLToolStripMenuItem.Name = "kMLToolStripMenuItem";
            resources.ApplyResources(this.kMLToolStripMenuItem, "kMLToolStripMenuItem");
            this.kMLToolStripMenuItem.Click += new System.EventHandler(this.kMLToolStripMenuItem_Click);
            // 
            // gPXToolStripMenuItem
            // 
            this.gPXToolStripMenuItem.Name = "gPXToolStripMenuItem";
            resources.ApplyResources(this.gPXToolStripMenuItem, "gPXToolStripMenuItem");
            this.gPXToolStripMenuItem.Click += new System.EventHandler(this.gPXToolStripMenuItem_Click);
            // 
            // gPXMapsourceToolStripMenuItem
            // 
            this.gPXMapsourceToolStripMenuItem.Name = "gPXMapsourceToolStripMenuItem";
            resources.ApplyResources(this.gPXMapsourceToolStripMenuItem, "gPXMapsourceToolStripMenuItem");
            this.gPXMapsourceToolStripMenuItem.Click += new System.EventHandler(this.gPXMapsourceToolStripMenuItem_Click);
            // 
            // aSCToolStripMenuItem
            // 
            this.aSCToolStripMenuItem.Name = "aSCToolStripMenuItem";
            resources.ApplyResources(this.aSCToolStripMenuItem, "aSCToolStripMenuItem");
            this.aSCToolStripMenuItem.Click += new System.EventHandler(this.aSCToolStripMenuItem_Click);
            // 
            // iTNToolStripMenuItem
            // 
            this.iTNToolStripMenuItem.Name = "iTNToolStripMenuItem";
            resources.ApplyResources(this.iTNToolStripMenuItem, "iTNToolStripMenuItem");
            this.iTNToolStripMenuItem.Click += new System.EventHandler(this.iTNToolStripMenuItem_Click);
            // 
            // cSVToolStripMenuItem
            // 
            this.cSVToolStripMenuItem.Name = "cSVToolStripMenuItem";
            resources.ApplyResources(this.cSVToolStripMenuItem, "cSVToolStripMenuItem");
            this.cSVToolStripMenuItem.Click += new System.EventHandler(this.cSVToolStripMenuItem_Click);
            // 
            // xMLToolStripMenuItem
            // 
            this.xMLToolStripMenuItem.Name = "xMLToolStripMenuItem";
            resources.ApplyResources(this.xMLToolStripMenuItem, "xMLToolStripMenuItem");
            this.xMLToolStripMenuItem.Click += new System.EventHandler(this.xMLToolStripMenuItem_Click);
            // 
            // oVLASCIIToolStripMenuItem
            // 
            this.oVLASCIIToolStripMenuItem.Name = "oVLASCIIToolStripMenuItem";
            resources.ApplyResources(this.oVLASCIIToolStripMenuItem, "oVLASCIIToolStripMenuItem");
            this.oVLASCIIToolStripMenuItem.Click += new System.EventHandler(this.oVLASCIIToolStripMenuItem_Click);
            // 
            // pTHToolStripMenuItem
            // 
            this.pTHToolStripMenuItem.Name = "pTHToolStripMenuItem";
            resources.ApplyResources(this.pTHToolStripMenuItem, "pTHToolStripMenuItem");
            this.pTHToolStripMenuItem.Click += new System.EventHandler(this.pTHToolStripMenuItem_Click);
            // 
            // oV2ToolStripMenuItem
            // 
            this.oV2ToolStripMenuItem.Name = "oV2ToolStripMenuItem";
            resources.ApplyResources(this.oV2ToolStripMenuItem, "oV2ToolStripMenuItem");
            this.oV2ToolStripMenuItem.Click += new System.EventHandler(this.oV2ToolStripMenuItem_Click);
            // 
            // garminPOILoaderCSVToolStripMenuItem
            // 
            this.garminPOILoaderCSVToolStripMenuItem.Name = "garminPOILoaderCSVToolStripMenuItem";
            resources.ApplyResources(this.garminPOILoaderCSVToolStripMenuItem, "garminPOILoaderCSVToolStripMenuItem");
            this.garminPOILoaderCSVToolStripMenuItem.Click += new System.EventHandler(this.garminPOILoaderCSVToolStripMenuItem_Click);
            // 
            // nokiaMapsPOIToolStripMenuItem
            // 
            this.nokiaMapsPOIToolStripMenuItem.Name = "nokiaMapsPOIToolStripMenuItem";
            resources.ApplyResources(this.nokiaMapsPOIToolStripMenuItem, "nokiaMapsPOIToolStripMenuItem");
            this.nokiaMapsPOIToolStripMenuItem.Click += new System.EventHandler(this.nokiaMapsPOIToolStripMenuItem_Click);
            // 
            // medionToolStripMenuItem
            // 
            this.medionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.goPalTrackToolStripMenuItem,
            this.goPalRouteToolStripMenuItem});
            this.medionToolStripMenuItem.Name = "medionToolStripMenuItem";
            resources.ApplyResources(this.medionToolStripMenuItem, "medionToolStripMenuItem");
            // 
            // goPalTrackToolStripMenuItem
            // 
            this.goPalTrackToolStripMenuItem.Name = "goPalTrackToolStripMenuItem";
            resources.ApplyResources(this.goPalTrackToolStripMenuItem, "goPalTrackToolStripMenuItem");
            this.goPalTrackToolStripMenuItem.Click += new System.EventHandler(this.goPalTrackToolStripMenuItem_Click);
            // 
            // goPalRouteToolStripMenuItem
            // 
            this.goPalRouteToolStripMenuItem.Name = "goPalRouteToolStripMenuItem";
            resources.ApplyResources(this.goPalRouteToolStripMenuItem, "goPalRouteToolStripMenuItem");
            this.goPalRouteToolStripMenuItem.Click += new System.EventHandler(this.goPalRouteToolStripMenuItem_Click);
            // 
            // navigonToolStripMenuItem
            // 
            this.navigonToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.navigon6ToolStripMenuItem,
            this.navigon5ToolStripMenuItem});
            this.navigonToolStripMenuItem.Name = "navigonToolStripMenuItem";
            resources.ApplyResources(this.navigonToolStripMenuItem, "navigonToolStripMenuItem");
            // 
            // navigon6ToolStripMenuItem
            // 
            this.navigon6ToolStripMenuItem.Name = "navigon6ToolStripMenuItem";
            resources.ApplyResources(this.navigon6ToolStripMenuItem, "navigon6ToolStripMenuItem");
            this.navigon6ToolStripMenuItem.Click += new System.EventHandler(this.navigon6ToolStripMenuItem_Click);
            // 
            // navigon5ToolStripMenuItem
            // 
            this.navigon5ToolStripMenuItem.Name = "navigon5ToolStripMenuItem";
            resources.ApplyResources(this.navigon5ToolStripMenuItem, "navigon5ToolStripMenuItem");
            this.navigon5ToolStripMenuItem.Click += new System.EventHandler(this.navigon5ToolStripMenuItem_Click);
            // 
            // osmosisPolygonToolStripMenuItem
            // 
            this.osmosisPolygonToolStripMenuItem.Name = "osmosisPolygonToolStripMenuItem";
            resources.ApplyResources(this.osmosisPolygonToolStripMenuItem, "osmosisPolygonToolStripMenuItem");
            this.osmosisPolygonToolStripMenuItem.Click += new System.EventHandler(this.osmosisPolygonToolStripMenuItem_Click);
            // 
            // josmOSMXMLToolStripMenuItem
            // 
            this.josmOSMXMLToolStripMenuItem.Name = "josmOSMXMLToolStripMenuItem";
            resources.ApplyResources(this.josmOSMXMLToolStripMenuItem, "josmOSMXMLToolStripMenuItem");
            this.josmOSMXMLToolStripMenuItem.Click += new System.EventHandler(this.josmOSMXMLToolStripMenuItem_Click);
            // 
            // toolStripButtonCalculator
            // 
            resources.ApplyResources(this.toolStripButtonCalculator, "toolStripButtonCalculator");
            this.toolStripButtonCalculator.Image = global::KMLViews.Properties.Resources.Calculator;
            this.toolStripButtonCalculator.Name = "toolStripButtonCalculator";
            this.toolStripButtonCalculator.Click += new System.EventHandler(this.toolStripButtonCalculator_Click);
            // 
            // toolStripButtonIntSorter
            // 
            this.toolStripButtonIntSorter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonIntSorter, "toolStripButtonIntSorter");
            this.toolStripButtonIntSorter.Name = "toolStripButtonIntSorter";
            this.toolStripButtonIntSorter.Click += new System.EventHandler(this.toolStripButtonIntSorter_Click);
            // 
            // toolStripButtonReverseSorter
            // 
            this.toolStripButtonReverseSorter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonReverseSorter, "toolStripButtonReverseSorter");
            this.toolStripButtonReverseSorter.Name = "toolStripButtonReverseSorter";
            this.toolStripButtonReverseSorter.Click += new System.EventHandler(this.toolStripButtonReverseSorter_Click);
            // 
            // toolStripButtonSortABC
            // 
            this.toolStripButtonSortABC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonSortABC, "toolStripButtonSortABC");
            this.toolStripButtonSortABC.Name = "toolStripButtonSortABC";
            this.toolStripButtonSortABC.Click += new System.EventHandler(this.toolStripButtonSortABC_Click);
            // 
            // toolStripButtonAppend
            // 
            this.toolStripButtonAppend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonAppend, "toolStripButtonAppend");
            this.toolStripButtonAppend.Name = "toolStripButtonAppend";
            this.toolStripButtonAppend.Click += new System.EventHandler(this.toolStripButtonAppend_Click);
            // 
            // toolStripButtonPreview
            // 
            this.toolStripButtonPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonPreview.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.googleEarthToolStripMenuItem,
            this.openstreetmapToolStripMenuItem});
            resources.ApplyResources(this.toolStripButtonPreview, "toolStripButtonPreview");
            this.toolStripButtonPreview.Name = "toolStripButtonPreview";
            // 
            // googleEarthToolStripMenuItem
            // 
            this.googleEarthToolStripMenuItem.Name = "googleEarthToolStripMenuItem";
            resources.ApplyResources(this.googleEarthToolStripMenuItem, "googleEarthToolStripMenuItem");
            this.googleEarthToolStripMenuItem.Click += new System.EventHandler(this.googleEarthToolStripMenuItem_Click);
            // 
            // openstreetmapToolStripMenuItem
            // 
            this.openstreetmapToolStripMenuItem.Name = "openstreetmapToolStripMenuItem";
            resources.ApplyResources(this.openstreetmapToolStripMenuItem, "openstreetmapToolStripMenuItem");
            this.openstreetmapToolStripMenuItem.Click += new System.EventHandler(this.openstreetmapToolStripMenuItem_Click);
            // 
            // toolStripButtonHeight
            // 
            resources.ApplyResources(this.toolStripButtonHeight, "toolStripButtonHeight");
            this.toolStripButtonHeight.Image = global::KMLViews.Properties.Resources._3d_bar_chart;
            this.toolStripButtonHeight.Name = "toolStripButtonHeight";
            this.toolStripButtonHeight.Click += new System.EventHandler(this.toolStripButtonHeight_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uploadOSMToolStripMenuItem1,
            this.oSMBoxToolStripMenuItem});
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            // 
            // uploadOSMToolStripMenuItem1
            // 
            this.uploadOSMToolStripMenuItem1.Name = "uploadOSMToolStripMenuItem1";
            resources.ApplyResources(this.uploadOSMToolStripMenuItem1, "uploadOSMToolStripMenuItem1");
            this.uploadOSMToolStripMenuItem1.Click += new System.EventHandler(this.uploadOSMToolStripMenuItem1_Click);
            // 
            // oSMBoxToolStripMenuItem
            // 
            this.oSMBoxToolStripMenuItem.Name = "oSMBoxToolStripMenuItem";
            resources.ApplyResources(this.oSMBoxToolStripMenuItem, "oSMBoxToolStripMenuItem");
            this.oSMBoxToolStripMenuItem.Click += new System.EventHandler(this.oSMBoxToolStripMenuItem_Click);
            // 
            // PlacemarkView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PlacemarkView";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPlacemarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.placemarkBindingSource)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
