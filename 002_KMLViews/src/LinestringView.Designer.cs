namespace KMLViews
{
    partial class LinestringView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinestringView));
            this.toolStripSpecific = new System.Windows.Forms.ToolStrip();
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
            this.medionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goPalTrackToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.goPalRouteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.navigonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.navigon6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.navigon5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.osmosisPolylineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openOfficeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.josmOSMXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonCalc = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.googleMapsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openstreetmapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonHeight = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.oSMBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadOSMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonSpecific = new System.Windows.Forms.ToolStripDropDownButton();
            this.hToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.placemarkNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.placemarkDescriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.placemarkBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStripSpecific.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.placemarkBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripSpecific
            // 
            this.toolStripSpecific.AccessibleDescription = null;
            this.toolStripSpecific.AccessibleName = null;
            resources.ApplyResources(this.toolStripSpecific, "toolStripSpecific");
            this.toolStripSpecific.BackgroundImage = null;
            this.toolStripSpecific.Font = null;
            this.toolStripSpecific.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.toolStripButtonCalc,
            this.toolStripButton1,
            this.toolStripButtonHeight,
            this.toolStripButton2,
            this.toolStripButtonSpecific});
            this.toolStripSpecific.Name = "toolStripSpecific";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.AccessibleDescription = null;
            this.toolStripDropDownButton1.AccessibleName = null;
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.BackgroundImage = null;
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
            this.medionToolStripMenuItem,
            this.navigonToolStripMenuItem,
            this.osmosisPolylineToolStripMenuItem,
            this.openOfficeToolStripMenuItem,
            this.excelToolStripMenuItem,
            this.josmOSMXMLToolStripMenuItem});
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            // 
            // kMLToolStripMenuItem
            // 
            this.kMLToolStripMenuItem.AccessibleDescription = null;
            this.kMLToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.kMLToolStripMenuItem, "kMLToolStripMenuItem");
            this.kMLToolStripMenuItem.BackgroundImage = null;
            this.kMLToolStripMenuItem.Name = "kMLToolStripMenuItem";
            this.kMLToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.kMLToolStripMenuItem.Click += new System.EventHandler(this.kMLToolStripMenuItem_Click);
            // 
            // gPXToolStripMenuItem
            // 
            this.gPXToolStripMenuItem.AccessibleDescription = null;
            this.gPXToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.gPXToolStripMenuItem, "gPXToolStripMenuItem");
            this.gPXToolStripMenuItem.BackgroundImage = null;
            this.gPXToolStripMenuItem.Name = "gPXToolStripMenuItem";
            this.gPXToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.gPXToolStripMenuItem.Click += new System.EventHandler(this.gPXToolStripMenuItem_Click);
            // 
            // gPXMapsourceToolStripMenuItem
            // 
            this.gPXMapsourceToolStripMenuItem.AccessibleDescription = null;
            this.gPXMapsourceToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.gPXMapsourceToolStripMenuItem, "gPXMapsourceToolStripMenuItem");
            this.gPXMapsourceToolStripMenuItem.BackgroundImage = null;
            this.gPXMapsourceToolStripMenuItem.Name = "gPXMapsourceToolStripMenuItem";
            this.gPXMapsourceToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.gPXMapsourceToolStripMenuItem.Click += new System.EventHandler(this.gPXMapsourceToolStripMenuItem_Click);
            // 
            // aSCToolStripMenuItem
            // 
            this.aSCToolStripMenuItem.AccessibleDescription = null;
            this.aSCToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.aSCToolStripMenuItem, "aSCToolStripMenuItem");
            this.aSCToolStripMenuItem.BackgroundImage = null;
            this.aSCToolStripMenuItem.Name = "aSCToolStripMenuItem";
            this.aSCToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.aSCToolStripMenuItem.Click += new System.EventHandler(this.aSCToolStripMenuItem_Click);
            // 
            // iTNToolStripMenuItem
            // 
            this.iTNToolStripMenuItem.AccessibleDescription = null;
            this.iTNToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.iTNToolStripMenuItem, "iTNToolStripMenuItem");
            this.iTNToolStripMenuItem.BackgroundImage = null;
            this.iTNToolStripMenuItem.Name = "iTNToolStripMenuItem";
            this.iTNToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.iTNToolStripMenuItem.Click += new System.EventHandler(this.iTNToolStripMenuItem_Click);
            // 
            // cSVToolStripMenuItem
            // 
            this.cSVToolStripMenuItem.AccessibleDescription = null;
            this.cSVToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.cSVToolStripMenuItem, "cSVToolStripMenuItem");
            this.cSVToolStripMenuItem.BackgroundImage = null;
            this.cSVToolStripMenuItem.Name = "cSVToolStripMenuItem";
            this.cSVToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.cSVToolStripMenuItem.Click += new System.EventHandler(this.cSVToolStripMenuItem_Click);
            // 
            // xMLToolStripMenuItem
            // 
            this.xMLToolStripMenuItem.AccessibleDescription = null;
            this.xMLToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.xMLToolStripMenuItem, "xMLToolStripMenuItem");
            this.xMLToolStripMenuItem.BackgroundImage = null;
            this.xMLToolStripMenuItem.Name = "xMLToolStripMenuItem";
            this.xMLToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.xMLToolStripMenuItem.Click += new System.EventHandler(this.xMLToolStripMenuItem_Click);
            // 
            // oVLASCIIToolStripMenuItem
            // 
            this.oVLASCIIToolStripMenuItem.AccessibleDescription = null;
            this.oVLASCIIToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.oVLASCIIToolStripMenuItem, "oVLASCIIToolStripMenuItem");
            this.oVLASCIIToolStripMenuItem.BackgroundImage = null;
            this.oVLASCIIToolStripMenuItem.Name = "oVLASCIIToolStripMenuItem";
            this.oVLASCIIToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.oVLASCIIToolStripMenuItem.Click += new System.EventHandler(this.oVLASCIIToolStripMenuItem_Click);
            // 
            // pTHToolStripMenuItem
            // 
            this.pTHToolStripMenuItem.AccessibleDescription = null;
            this.pTHToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.pTHToolStripMenuItem, "pTHToolStripMenuItem");
            this.pTHToolStripMenuItem.BackgroundImage = null;
            this.pTHToolStripMenuItem.Name = "pTHToolStripMenuItem";
            this.pTHToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.pTHToolStripMenuItem.Click += new System.EventHandler(this.pTHToolStripMenuItem_Click);
            // 
            // medionToolStripMenuItem
            // 
            this.medionToolStripMenuItem.AccessibleDescription = null;
            this.medionToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.medionToolStripMenuItem, "medionToolStripMenuItem");
            this.medionToolStripMenuItem.BackgroundImage = null;
            this.medionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.goPalTrackToolStripMenuItem1,
            this.goPalRouteToolStripMenuItem});
            this.medionToolStripMenuItem.Name = "medionToolStripMenuItem";
            this.medionToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // goPalTrackToolStripMenuItem1
            // 
            this.goPalTrackToolStripMenuItem1.AccessibleDescription = null;
            this.goPalTrackToolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.goPalTrackToolStripMenuItem1, "goPalTrackToolStripMenuItem1");
            this.goPalTrackToolStripMenuItem1.BackgroundImage = null;
            this.goPalTrackToolStripMenuItem1.Name = "goPalTrackToolStripMenuItem1";
            this.goPalTrackToolStripMenuItem1.ShortcutKeyDisplayString = null;
            this.goPalTrackToolStripMenuItem1.Click += new System.EventHandler(this.goPalTrackToolStripMenuItem1_Click);
            // 
            // goPalRouteToolStripMenuItem
            // 
            this.goPalRouteToolStripMenuItem.AccessibleDescription = null;
            this.goPalRouteToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.goPalRouteToolStripMenuItem, "goPalRouteToolStripMenuItem");
            this.goPalRouteToolStripMenuItem.BackgroundImage = null;
            this.goPalRouteToolStripMenuItem.Name = "goPalRouteToolStripMenuItem";
            this.goPalRouteToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.goPalRouteToolStripMenuItem.Click += new System.EventHandler(this.goPalRouteToolStripMenuItem_Click);
            // 
            // navigonToolStripMenuItem
            // 
            this.navigonToolStripMenuItem.AccessibleDescription = null;
            this.navigonToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.navigonToolStripMenuItem, "navigonToolStripMenuItem");
            this.navigonToolStripMenuItem.BackgroundImage = null;
            this.navigonToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.navigon6ToolStripMenuItem,
            this.navigon5ToolStripMenuItem});
            this.navigonToolStripMenuItem.Name = "navigonToolStripMenuItem";
            this.navigonToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // navigon6ToolStripMenuItem
            // 
            this.navigon6ToolStripMenuItem.AccessibleDescription = null;
            this.navigon6ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.navigon6ToolStripMenuItem, "navigon6ToolStripMenuItem");
            this.navigon6ToolStripMenuItem.BackgroundImage = null;
            this.navigon6ToolStripMenuItem.Name = "navigon6ToolStripMenuItem";
            this.navigon6ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.navigon6ToolStripMenuItem.Click += new System.EventHandler(this.navigon6ToolStripMenuItem_Click);
            // 
            // navigon5ToolStripMenuItem
            // 
            this.navigon5ToolStripMenuItem.AccessibleDescription = null;
            this.navigon5ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.navigon5ToolStripMenuItem, "navigon5ToolStripMenuItem");
            this.navigon5ToolStripMenuItem.BackgroundImage = null;
            this.navigon5ToolStripMenuItem.Name = "navigon5ToolStripMenuItem";
            this.navigon5ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.navigon5ToolStripMenuItem.Click += new System.EventHandler(this.navigon5ToolStripMenuItem_Click);
            // 
            // osmosisPolylineToolStripMenuItem
            // 
            this.osmosisPolylineToolStripMenuItem.AccessibleDescription = null;
            this.osmosisPolylineToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.osmosisPolylineToolStripMenuItem, "osmosisPolylineToolStripMenuItem");
            this.osmosisPolylineToolStripMenuItem.BackgroundImage = null;
            this.osmosisPolylineToolStripMenuItem.Name = "osmosisPolylineToolStripMenuItem";
            this.osmosisPolylineToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.osmosisPolylineToolStripMenuItem.Click += new System.EventHandler(this.osmosisPolylineToolStripMenuItem_Click);
            // 
            // openOfficeToolStripMenuItem
            // 
            this.openOfficeToolStripMenuItem.AccessibleDescription = null;
            this.openOfficeToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.openOfficeToolStripMenuItem, "openOfficeToolStripMenuItem");
            this.openOfficeToolStripMenuItem.BackgroundImage = null;
            this.openOfficeToolStripMenuItem.Name = "openOfficeToolStripMenuItem";
            this.openOfficeToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.openOfficeToolStripMenuItem.Click += new System.EventHandler(this.openOfficeToolStripMenuItem_Click);
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.AccessibleDescription = null;
            this.excelToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.excelToolStripMenuItem, "excelToolStripMenuItem");
            this.excelToolStripMenuItem.BackgroundImage = null;
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            this.excelToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.excelToolStripMenuItem.Click += new System.EventHandler(this.excelToolStripMenuItem_Click);
            // 
            // josmOSMXMLToolStripMenuItem
            // 
            this.josmOSMXMLToolStripMenuItem.AccessibleDescription = null;
            this.josmOSMXMLToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.josmOSMXMLToolStripMenuItem, "josmOSMXMLToolStripMenuItem");
            this.josmOSMXMLToolStripMenuItem.BackgroundImage = null;
            this.josmOSMXMLToolStripMenuItem.Name = "josmOSMXMLToolStripMenuItem";
            this.josmOSMXMLToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.josmOSMXMLToolStripMenuItem.Click += new System.EventHandler(this.josmOSMXMLToolStripMenuItem_Click);
            // 
            // toolStripButtonCalc
            // 
            this.toolStripButtonCalc.AccessibleDescription = null;
            this.toolStripButtonCalc.AccessibleName = null;
            resources.ApplyResources(this.toolStripButtonCalc, "toolStripButtonCalc");
            this.toolStripButtonCalc.BackgroundImage = null;
            this.toolStripButtonCalc.Image = global::KMLViews.Properties.Resources.Calculator;
            this.toolStripButtonCalc.Name = "toolStripButtonCalc";
            this.toolStripButtonCalc.Click += new System.EventHandler(this.toolStripButtonCalc_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AccessibleDescription = null;
            this.toolStripButton1.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.BackgroundImage = null;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.googleMapsToolStripMenuItem,
            this.openstreetmapToolStripMenuItem});
            this.toolStripButton1.Name = "toolStripButton1";
            // 
            // googleMapsToolStripMenuItem
            // 
            this.googleMapsToolStripMenuItem.AccessibleDescription = null;
            this.googleMapsToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.googleMapsToolStripMenuItem, "googleMapsToolStripMenuItem");
            this.googleMapsToolStripMenuItem.BackgroundImage = null;
            this.googleMapsToolStripMenuItem.Name = "googleMapsToolStripMenuItem";
            this.googleMapsToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.googleMapsToolStripMenuItem.Click += new System.EventHandler(this.googleMapsToolStripMenuItem_Click);
            // 
            // openstreetmapToolStripMenuItem
            // 
            this.openstreetmapToolStripMenuItem.AccessibleDescription = null;
            this.openstreetmapToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.openstreetmapToolStripMenuItem, "openstreetmapToolStripMenuItem");
            this.openstreetmapToolStripMenuItem.BackgroundImage = null;
            this.openstreetmapToolStripMenuItem.Name = "openstreetmapToolStripMenuItem";
            this.openstreetmapToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.openstreetmapToolStripMenuItem.Click += new System.EventHandler(this.openstreetmapToolStripMenuItem_Click);
            // 
            // toolStripButtonHeight
            // 
            this.toolStripButtonHeight.AccessibleDescription = null;
            this.toolStripButtonHeight.AccessibleName = null;
            resources.ApplyResources(this.toolStripButtonHeight, "toolStripButtonHeight");
            this.toolStripButtonHeight.BackgroundImage = null;
            this.toolStripButtonHeight.Image = global::KMLViews.Properties.Resources._3d_bar_chart;
            this.toolStripButtonHeight.Name = "toolStripButtonHeight";
            this.toolStripButtonHeight.Click += new System.EventHandler(this.toolStripButtonHeight_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.AccessibleDescription = null;
            this.toolStripButton2.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.BackgroundImage = null;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oSMBoxToolStripMenuItem,
            this.uploadOSMToolStripMenuItem});
            this.toolStripButton2.Name = "toolStripButton2";
            // 
            // oSMBoxToolStripMenuItem
            // 
            this.oSMBoxToolStripMenuItem.AccessibleDescription = null;
            this.oSMBoxToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.oSMBoxToolStripMenuItem, "oSMBoxToolStripMenuItem");
            this.oSMBoxToolStripMenuItem.BackgroundImage = null;
            this.oSMBoxToolStripMenuItem.Name = "oSMBoxToolStripMenuItem";
            this.oSMBoxToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.oSMBoxToolStripMenuItem.Click += new System.EventHandler(this.oSMBoxToolStripMenuItem_Click);
            // 
            // uploadOSMToolStripMenuItem
            // 
            this.uploadOSMToolStripMenuItem.AccessibleDescription = null;
            this.uploadOSMToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.uploadOSMToolStripMenuItem, "uploadOSMToolStripMenuItem");
            this.uploadOSMToolStripMenuItem.BackgroundImage = null;
            this.uploadOSMToolStripMenuItem.Name = "uploadOSMToolStripMenuItem";
            this.uploadOSMToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.uploadOSMToolStripMenuItem.Click += new System.EventHandler(this.uploadOSMToolStripMenuItem_Click);
            // 
            // toolStripButtonSpecific
            // 
            this.toolStripButtonSpecific.AccessibleDescription = null;
            this.toolStripButtonSpecific.AccessibleName = null;
            resources.ApplyResources(this.toolStripButtonSpecific, "toolStripButtonSpecific");
            this.toolStripButtonSpecific.BackgroundImage = null;
            this.toolStripButtonSpecific.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSpecific.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hToolStripMenuItem});
            this.toolStripButtonSpecific.Name = "toolStripButtonSpecific";
            // 
            // hToolStripMenuItem
            // 
            this.hToolStripMenuItem.AccessibleDescription = null;
            this.hToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.hToolStripMenuItem, "hToolStripMenuItem");
            this.hToolStripMenuItem.BackgroundImage = null;
            this.hToolStripMenuItem.Name = "hToolStripMenuItem";
            this.hToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.hToolStripMenuItem.Click += new System.EventHandler(this.hToolStripMenuItem_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AccessibleDescription = null;
            this.dataGridView.AccessibleName = null;
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.BackgroundImage = null;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.placemarkNameDataGridViewTextBoxColumn,
            this.placemarkDescriptionDataGridViewTextBoxColumn});
            this.dataGridView.DataSource = this.placemarkBindingSource;
            this.dataGridView.Font = null;
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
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
            this.placemarkDescriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.placemarkDescriptionDataGridViewTextBoxColumn.DataPropertyName = "PlacemarkDescription";
            resources.ApplyResources(this.placemarkDescriptionDataGridViewTextBoxColumn, "placemarkDescriptionDataGridViewTextBoxColumn");
            this.placemarkDescriptionDataGridViewTextBoxColumn.Name = "placemarkDescriptionDataGridViewTextBoxColumn";
            this.placemarkDescriptionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // placemarkBindingSource
            // 
            this.placemarkBindingSource.DataSource = typeof(KMLConverterLib.kml.Placemark);
            // 
            // LinestringView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.toolStripSpecific);
            this.Font = null;
            this.Name = "LinestringView";
            this.toolStripSpecific.ResumeLayout(false);
            this.toolStripSpecific.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.placemarkBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStripSpecific;
        private System.Windows.Forms.ToolStripButton toolStripButtonCalc;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.BindingSource placemarkBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn placemarkNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn placemarkDescriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.ToolStripButton toolStripButtonHeight;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem gPXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aSCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oVLASCIIToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton2;
        private System.Windows.Forms.ToolStripMenuItem oSMBoxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadOSMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iTNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pTHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButtonSpecific;
        private System.Windows.Forms.ToolStripMenuItem hToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem medionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goPalTrackToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem goPalRouteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem navigonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem navigon6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem navigon5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gPXMapsourceToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem googleMapsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openstreetmapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openOfficeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem osmosisPolylineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem josmOSMXMLToolStripMenuItem;
    }
}
