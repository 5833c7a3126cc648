/*
 * Charts a height profile with distance in km on the X axis and height in m on the Y axis, and
 * shows an altitude difference below the chart.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using KMLConverterLib.calculator;
using ZedGraph;

namespace KMLGMapView
{
    public partial class HeightProfileForm : Form
    {
        private Calculator calc = new Calculator();
        
        public HeightProfileForm()
        {
            InitializeComponent();
            heightProfileControle.GraphPane.Title.IsVisible = false;
            heightProfileControle.GraphPane.XAxis.Title.Text = "km";
            heightProfileControle.GraphPane.YAxis.Title.Text = "m";
        }

        public void updateData(List<DistancePoint> datalist)
        {
            PointPairList list1 = new PointPairList();
            PointPair p;
            foreach (DistancePoint point in datalist)
            {
                p = new PointPair(point.Distance, point.Height);
                list1.Add(p);
            }

            // Points are drawn with a blue line over a white-to-red gradient fill. AxisChange then
            // rescales the axes to fit the new data.
            LineItem curve = heightProfileControle.GraphPane.AddCurve("Profile", list1, Color.Blue, SymbolType.Default);
            curve.Line.Fill = new Fill(Color.White, Color.Red, 45F);
            curve.Label.IsVisible = false;
            heightProfileControle.AxisChange();

            // The difference is computed by Calculator from the same list and is shown in metres.
            double altdif = calc.getAltitudeDifference(datalist);
            labelAltitudeDifference.Text = altdif.ToString() + " m";
        
        }
    }
}
