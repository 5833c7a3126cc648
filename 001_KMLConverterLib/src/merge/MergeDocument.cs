/*
 * A CSVDocument built from both lists; the caller's line-string list replaces the empty one the
 * base constructor creates.
 */
using System.Collections.Generic;
using KMLConverterLib.csv;
using KMLConverterLib.kml;


namespace KMLConverterLib.merge
{
	public class MergeDocument : CSVDocument
	{
		public MergeDocument(List<Placemark> list, List<Placemark> line) : base(list) {
			this.linestringlist = line;
		}
	}
}
