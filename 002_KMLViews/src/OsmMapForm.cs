/*
 * Shows placemarks on an OsmControl that fills the window, either as one connected path or as
 * separate markers. setPlacemarks keeps only selected placemarks, turns them into parallel
 * latitude and longitude arrays for the control, and then centers the map on the first one.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using KMLConverterLib.kml;
using obvariaControls.maps;

namespace KMLViews
{
    public class OsmMapForm : Form
    {
        private OsmControl osmControl;
        private IContainer components;

        public OsmMapForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OsmMapForm));
            this.osmControl = new OsmControl();
            this.SuspendLayout();
            // 
            // osmControl
            // 
            this.osmControl.Dock = DockStyle.Fill;
            this.osmControl.Location = new Point(0, 0);
            this.osmControl.Name = "osmControl";
            this.osmControl.Size = new Size(768, 537);
            this.osmControl.TabIndex = 0;
            // 
            // OsmMapForm
            // 
            this.AutoScaleDimensions = new SizeF(6, 13);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(768, 537);
            this.Controls.Add(this.osmControl);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OsmMapForm";
            this.Text = "OsmMapForm";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// lats[i] and lons[i] belong to the same selected placemark, in list order; for example,
        /// if three of five placemarks are selected, both arrays hold three entries.
        /// </summary>
        public void setPlacemarks(List<Placemark> list,bool showAsPath)
        {
            List<Placemark> placeList = new List<Placemark>();
            foreach (Placemark mark in list)
            {
             if (mark.isSelected()) {
                 placeList.Add(mark);
             }
            }
            double[] lats = new double[placeList.Count];
            double[] lons = new double[placeList.Count];
            for (int i=0;i<placeList.Count;i++) {
                lats[i] = ((Placemark)placeList[i]).getPlacemarkpoint().getLatitude();
                lons[i] = ((Placemark)placeList[i]).getPlacemarkpoint().getLongitude();
            }

            if (showAsPath) {
                osmControl.setPath(lats, lons, null, null, null);
            }
            else {
                osmControl.setMarkers(lats, lons, null, null);
            }
            // With no selected placemarks, empty arrays go to the control and setCenter is
            // skipped, because lats[0] would be out of range.
            if (placeList.Count > 0) {
                osmControl.setCenter(lats[0], lons[0]);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        
    }
}
