/*
 * Loads the stored map key into the text box and saves the edited key to gmapsettings.dat when OK
 * is clicked. Creating the exporter field also recopies the HTML templates.
 */
using System;
using System.Windows.Forms;
using KMLConverterLib.kml.utils;

namespace KMLGMapView
{
    public partial class GMapKeyForm : Form
    {
        private GMapSettings settings;
        private GMapExporter exp = new GMapExporter(null);

        public GMapKeyForm()
        {
            InitializeComponent();
            settings = exp.read(FileUtils.getWorkPath("gmapsettings.dat"));
            textBox1.Text = settings.GoogleAPIKey;
        }

        private void button1_Click(object sender, EventArgs e)
        {
			settings.GoogleAPIKey = textBox1.Text;
			exp.write(settings,FileUtils.getWorkPath("gmapsettings.dat"));
        }
    }
}
