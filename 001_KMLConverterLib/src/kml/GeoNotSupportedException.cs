/*
 * Thrown by documents, exporters and parsers for an operation their format doesn't support; it
 * carries no message.
 */
using System;

namespace KMLConverterLib.kml
{
	public class GeoNotSupportedException : System.ApplicationException
	{	
		public GeoNotSupportedException() {
		
		}
		
	}
}
