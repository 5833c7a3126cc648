using System;

namespace KMLViews {
    /// <summary>
    /// EventHandler für die Veränderung von Daten
    /// </summary>
    public delegate void DataChangedEventHandler(object source, EventArgs args);
}
