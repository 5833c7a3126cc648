/*
 * Serializable holder for the map key, which GMapExporter reads and writes in binary form.
 */
using System;

namespace KMLGMapView
{
    [Serializable()]
    public class GMapSettings
    {
        private string googlekey;

        public string GoogleAPIKey
        {
            get { return googlekey; }
            set { googlekey = value; }
        }

        public GMapSettings()
        {
            
        }
    }
}
