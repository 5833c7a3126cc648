// Stand-in for the OpenStreetMap tile map control (obvariaControls.maps.OsmControl) of the
// maker's control library, which no registry serves. A tile map needs a tile server that cannot
// be had here, so this plain control draws no tiles: it draws the markers or the path it is
// given, projected (spherical Mercator) around its centre and scaled to fit the control.
// Only the members the program calls: setMarkers, setPath, setCenter.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace obvariaControls.maps
{
    public class OsmControl : Control
    {
        private double[] lats = new double[0];
        private double[] lons = new double[0];
        private string[] names;
        private bool path;
        private Pen pathPen;
        private double centerLat;
        private double centerLon;

        public OsmControl()
        {
            DoubleBuffered = true;
            BackColor = Color.FromArgb(242, 239, 233);
        }

        /// <summary>Shows the points as markers; names (may be null) are written beside them;
        /// descriptions are not drawn.</summary>
        public void setMarkers(double[] lats, double[] lons, string[] names, string[] descriptions)
        {
            set(lats, lons, names, false, null);
        }

        /// <summary>Shows the points joined as a path, drawn with pen (default when null).</summary>
        public void setPath(double[] lats, double[] lons, string[] names, string[] descriptions, Pen pen)
        {
            set(lats, lons, names, true, pen);
        }

        public void setCenter(double lat, double lon)
        {
            centerLat = lat;
            centerLon = lon;
            Invalidate();
        }

        private void set(double[] lats, double[] lons, string[] names, bool path, Pen pen)
        {
            this.lats = lats;
            this.lons = lons;
            this.names = names;
            this.path = path;
            this.pathPen = pen;
            Invalidate();
        }

        private static double mercatorY(double lat)
        {
            double phi = lat * Math.PI / 180;
            return Math.Log(Math.Tan(Math.PI / 4 + phi / 2)) * 180 / Math.PI;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            float cx = Width / 2f, cy = Height / 2f;
            using (Pen cross = new Pen(Color.LightGray))
            {
                g.DrawLine(cross, cx, 0, cx, Height);
                g.DrawLine(cross, 0, cy, Width, cy);
            }
            int n = Math.Min(lats.Length, lons.Length);
            if (n == 0)
            {
                return;
            }
            // Offsets from the centre in projected degrees; the largest one is fitted into 90% of
            // the half size of the control.
            double centerY = mercatorY(centerLat);
            double[] dx = new double[n], dy = new double[n];
            double max = 1e-9;
            for (int i = 0; i < n; i++)
            {
                dx[i] = lons[i] - centerLon;
                dy[i] = mercatorY(lats[i]) - centerY;
                max = Math.Max(max, Math.Max(Math.Abs(dx[i]), Math.Abs(dy[i])));
            }
            double scale = 0.9 * Math.Min(cx, cy) / max;
            PointF[] pts = new PointF[n];
            for (int i = 0; i < n; i++)
            {
                pts[i] = new PointF((float)(cx + dx[i] * scale), (float)(cy - dy[i] * scale));
            }
            if (path && n > 1)
            {
                Pen pen = pathPen ?? new Pen(Color.Blue, 3);
                g.DrawLines(pen, pts);
            }
            for (int i = 0; i < n; i++)
            {
                float r = path ? 3 : 5;
                g.FillEllipse(path ? Brushes.Blue : Brushes.Red, pts[i].X - r, pts[i].Y - r, 2 * r, 2 * r);
                if (names != null && i < names.Length && names[i] != null)
                {
                    g.DrawString(names[i], Font, Brushes.Black, pts[i].X + r + 2, pts[i].Y - r);
                }
            }
        }
    }
}
