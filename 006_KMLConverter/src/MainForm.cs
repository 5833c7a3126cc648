using System;
using System.Drawing;
using System.Windows.Forms;
using KMLConverterLib.kml;
using KMLConverterLib.parser;
using KMLGMapView;
using KMLViews;

namespace KMLConverter
{
    public class MainForm : Form
    {
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem gmapKeyToolStripMenuItem;
        private ToolStripMenuItem osmToolStripMenuItem;
        private SplitContainer splitContainer;
        public PlacemarkView placemarkView;
        public LinestringView linestringView;

        public MainForm()
        {
            InitializeComponent();
            // The line view lists a line appended in the point view.
            placemarkView.ChangedEvent += new DataChangedEventHandler(linestringView.dataChangedHandler);
        }

        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.settingsToolStripMenuItem = new ToolStripMenuItem();
            this.gmapKeyToolStripMenuItem = new ToolStripMenuItem();
            this.osmToolStripMenuItem = new ToolStripMenuItem();
            this.splitContainer = new SplitContainer();
            this.placemarkView = new PlacemarkView();
            this.linestringView = new LinestringView();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.settingsToolStripMenuItem });
            this.menuStrip.Name = "menuStrip";
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.openToolStripMenuItem, this.exitToolStripMenuItem });
            this.fileToolStripMenuItem.Text = "&File";
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.gmapKeyToolStripMenuItem, this.osmToolStripMenuItem });
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.gmapKeyToolStripMenuItem.Text = "Google Maps key...";
            this.gmapKeyToolStripMenuItem.Click += new EventHandler(this.gmapKeyToolStripMenuItem_Click);
            this.osmToolStripMenuItem.Text = "OSM server and account...";
            this.osmToolStripMenuItem.Click += new EventHandler(this.osmToolStripMenuItem_Click);
            // 
            // splitContainer: points above, lines below
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.placemarkView);
            this.splitContainer.Panel2.Controls.Add(this.linestringView);
            this.splitContainer.Size = new Size(900, 676);
            this.splitContainer.SplitterDistance = 420;
            this.placemarkView.Dock = DockStyle.Fill;
            this.placemarkView.Name = "placemarkView";
            this.linestringView.Dock = DockStyle.Fill;
            this.linestringView.Name = "linestringView";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(6, 13);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 700);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "GPS and map data";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Parses the file with the parser its extension picks and hands the document to both
        /// views. Used by File, Open and by a file named on the command line.
        /// </summary>
        public void openFile(string filename)
        {
            try
            {
                IParser parser = new ParserFactory().getParser(filename);
                if (parser == null)
                {
                    MessageBox.Show("Unknown file type: " + filename);
                    return;
                }
                IGeoDocument doc = parser.parse(filename);
                placemarkView.setGeodocument(doc);
                linestringView.setGeodocument(doc);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // The extensions ParserFactory.getParser(filename) knows.
            dialog.Filter = "Geo files|*.kml;*.kmz;*.csv;*.txt;*.gpx;*.ovl;*.asc;*.itn;*.osm;*.nmea;*.log;*.loc;*.pth;*.bcr;*.tk;*.plt;*.wpt;*.tcx;*.tsf|All files|*.*";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                openFile(dialog.FileName);
            }
            dialog.Dispose();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void gmapKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GMapKeyForm form = new GMapKeyForm();
                form.ShowDialog(this);
                form.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void osmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                OsmSettingsForm form = new OsmSettingsForm();
                form.ShowDialog(this);
                form.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
