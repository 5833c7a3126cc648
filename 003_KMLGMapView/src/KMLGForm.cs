/*
 * Empty form set up only from its designer resources.
 */
using System.Windows.Forms;

namespace KMLGMapView
{
    public partial class KMLGForm : Form
    {
        public KMLGForm()
        {
            InitializeComponent();
        }
    }
}
