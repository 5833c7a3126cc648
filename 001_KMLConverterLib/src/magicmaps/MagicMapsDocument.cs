using System;
using System.Collections.Generic;
using KMLConverterLib.kml;
using KMLConverterLib.csv;
using KMLConverterLib.parser;

namespace KMLConverterLib.magicmaps
{
    /// <summary>
    /// "MagicMaps Path" PTH File Document Object. CSV File with tab delimiter.
    /// </summary>
    public class MagicMapsDocument : CSVDocument
    {
        public MagicMapsDocument(List<Placemark> list)
            : base(list)
        {
        }

        /// <summary>
        /// returns "MagicMaps Path".PTH
        /// </summary>
        /// <returns>CSVDocument.PTH</returns>
        public new int getDocumentType()
        {
            return ParserFactory.PTH;
        }
    }

}
