using System.Drawing;

namespace KMLViews.Properties
{
    /// <summary>
    /// Toolbar images of the views. The art is missing, so both are blank placeholders.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap Calculator
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap _3d_bar_chart
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
