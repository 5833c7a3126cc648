/*
 * Uploads the selected placemarks to the OSM API as points on a background thread and can also
 * join the created nodes into a way. The Data setter fills the upload list and sets the progress
 * maximum. Start launches startUpload, which passes progress and completion back to the UI thread
 * through Invoke. finishUpload reports the count and offers to open a file that holds the
 * collected error text. Cancel and closing the form both abort the thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
using OsmApi;

namespace KMLViews
{
    public class OsmUploadForm : Form
    {

        private List<Placemark> datalist = new List<Placemark>();
        /// <summary>
        /// Collects failure text across all points, both from the API through ref and from
        /// exception messages, with one newline per failure; finishUpload writes it to
        /// uploaderror.txt.
        /// </summary>
        private String errormessage = "";

        private Thread uploadThread;
        private ResourceManager resmg;
        /// <summary>
        /// Counts created nodes; it changes only inside updateProgressBar, on the UI thread.
        /// </summary>
        private int counter;
        private bool erroroccured;
        private bool uploadasway;
        private IContainer components;
        private Button buttonCancel;
        private ProgressBar progressBar1;
        private Label label1;
        private Button buttonStart;
        private Button buttonClose;

        public OsmUploadForm(bool asway)
        {
            
            resmg = new ResourceManager("KMLViews.Resources.sprachen", typeof(sprachen).Assembly);
            InitializeComponent();
            uploadasway = asway;
        }

        /// <summary>
        /// Each assignment appends the selected placemarks to datalist rather than replacing it,
        /// and the progress maximum becomes the new total.
        /// </summary>
        public List<Placemark> Data
        {
            set
            {
                foreach (Placemark mark in value)
                {
                    if (mark.isSelected())
                    {
                        datalist.Add(mark);
                    }
                }
                progressBar1.Maximum = datalist.Count;
            }
        }

        /// <summary>
        /// Start and Close are disabled while the thread runs, so a second upload cannot start and
        /// the form cannot be closed through Close mid-upload.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            buttonCancel.Enabled = true;
            buttonStart.Enabled = false;
            buttonClose.Enabled = false;

            uploadThread = new Thread(new ThreadStart(startUpload));
            uploadThread.IsBackground = true;
            uploadThread.Start();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs through Invoke from the upload thread; with Step 1, the bar and counter advance
        /// together, once per created node.
        /// </summary>
        private void updateProgressBar()
        {
            progressBar1.PerformStep();
            counter++;
        }

        /// <summary>
        /// Start stays disabled afterwards, so each form instance uploads only once.
        /// </summary>
        private void finishUpload()
        {
            buttonCancel.Enabled = false;
            buttonStart.Enabled = false;
            buttonClose.Enabled = true;
            MessageBox.Show(resmg.GetString("uploaded_points") + " " + counter);
            if (erroroccured)
            {
                String errorfile = FileUtils.getWorkPath("uploaderror.txt");
                FileUtils.writeContentToFile(errorfile, errormessage);
                DialogResult dr = MessageBox.Show(resmg.GetString("error_occured"),"", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    Process.Start(errorfile);
                }
            }
        }

        private void startUpload()
        {
            bool asWay = uploadasway;
            IOsmApi api = OsmApiFactory.getInstance();
            OsmApiSettings settings = OsmApiSettings.readSettings(FileUtils.getWorkPath("osmsettings.dat"));
            List<long> nodelist = new List<long>();
            foreach (Placemark m in datalist)
            {
                try
                {
                    long nodeId = api.createPoint(m.Longitude, m.Latitute, settings, ref errormessage, m.getName());
                    // A return of -1 counts as a failure: the point is left out of nodelist, and a
                    // newline ends whatever the call wrote into errormessage.
                    if (nodeId != -1)
                    {
                        nodelist.Add(nodeId);
                        Invoke(new MethodInvoker(updateProgressBar));
                    }
                    else
                    {
                        errormessage += "\n";
                        erroroccured = true;
                    }
                }
                catch (Exception ex)
                {
                    errormessage += ex.Message;
                    errormessage += "\n";
                    erroroccured = true;
                }

            }
            // The way links only the successfully created nodes, in datalist order.
            if (asWay)
            {
                api.createWay(nodelist, settings, ref errormessage);
                
                
            }
            // Runs even if some points failed, so the user always gets the count and, if needed,
            // the error prompt.
            Invoke(new MethodInvoker(finishUpload));


        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try {
              // Aborting ends startUpload before it invokes finishUpload, so counter keeps only
              // the points created before the abort.
              uploadThread.Abort();
              buttonClose.Enabled = true;
              buttonCancel.Enabled = false;
            }catch(Exception ex) {
             MessageBox.Show(ex.Message); 
            } 
        }

        /// <summary>
        /// Closing the window while the upload runs stops it as Cancel does, so the upload thread
        /// never invokes on the closed form.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (uploadThread != null && uploadThread.IsAlive)
            {
                uploadThread.Abort();
            }
            base.OnFormClosing(e);
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OsmUploadForm));
            this.buttonCancel = new Button();
            this.progressBar1 = new ProgressBar();
            this.label1 = new Label();
            this.buttonStart = new Button();
            this.buttonClose = new Button();
            this.SuspendLayout();

            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackgroundImage = null;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Font = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);

            
            this.progressBar1.AccessibleDescription = null;
            this.progressBar1.AccessibleName = null;
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.BackgroundImage = null;
            this.progressBar1.Font = null;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Step = 1;

            
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";

            this.buttonStart.AccessibleDescription = null;
            this.buttonStart.AccessibleName = null;
            resources.ApplyResources(this.buttonStart, "buttonStart");
            this.buttonStart.BackgroundImage = null;
            this.buttonStart.Font = null;
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new EventHandler(this.buttonStart_Click);

            
            this.buttonClose.AccessibleDescription = null;
            this.buttonClose.AccessibleName = null;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.BackgroundImage = null;
            this.buttonClose.Font = null;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);

            
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonCancel);
            this.Font = null;
            this.Icon = null;
            this.Name = "OsmUploadForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
