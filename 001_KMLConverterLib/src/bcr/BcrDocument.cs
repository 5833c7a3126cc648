/*
 * Reports the BCR type on top of CSVDocument. Because getDocumentType is hidden with new, calls
 * through a CSVDocument or IGeoDocument reference still return CSV.
 */
using System.Collections.Generic;
using KMLConverterLib.csv;
using KMLConverterLib.kml;

namespace KMLConverterLib.bcr
{
	public class BcrDocument : CSVDocument
	{
		public BcrDocument(List<Placemark> list) : base(list) {
		}
		
		public new int getDocumentType() {
			return KMLConverterLib.parser.ParserFactory.BCR;
		}
	}
}
