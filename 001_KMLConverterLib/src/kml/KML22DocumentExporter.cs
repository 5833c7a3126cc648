/*
 * Writes tracks and points to a KML 2.2 XML file. Each export method opens an XmlTextWriter on the
 * target file, writeXmlHeader opens the kml and Document elements, the body writers add Placemarks
 * or Folders, and writeXmlFooter closes both elements and the file, so the header and footer must
 * bracket every body write. Only placemarks whose isSelected() returns true are written. Line
 * colors rotate through a fixed palette, and the position in that palette lives on in colorindex
 * across exports made by the same instance.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.Globalization;

namespace KMLConverterLib.kml
{
	public class KML22DocumentExporter : AbstractExporter
	{
		/// <summary>
		/// This is the palette position of the next line. It is never reset between files, so a
		/// second export continues where the first stopped.
		/// </summary>
		protected int colorindex;
		/// <summary>
		/// The en-US culture makes numbers use a period as the decimal mark, which keeps it apart
		/// from the comma that separates the values of a coordinate.
		/// </summary>
		protected readonly CultureInfo myCultureInfo = new CultureInfo("en-US");

		/// <summary>
		/// These are KML color strings in hex, read in alpha, blue, green, red order.
		/// </summary>
		protected readonly string[] kmlcolors = { "ff0000ff", "ffff55ff", "ff0055ff", "ff00ffaa", "ffffff00", "ff00ffff", "ffff5a02", "ffd400d4", "ff0000aa" };

		public KML22DocumentExporter()
			: base()
		{
			this.colorindex = 0;
		}

		public override bool differencTracksAndRoutes()
		{
			return false;
		}

		public override bool supportsUTMConversion()
		{
			return false;
		}

		public override bool supportsDescription()
		{
			return true;
		}


		public override bool supportsOnlyWaypoints()
		{
			return false;
		}


		public override string getFileFilter()
		{
			return "Goolge Earth (*.kml)|*.kml";
		}

		/// <summary>
		/// Tracks flagged POIS become a Folder of points and all other tracks become styled lines;
		/// after them, every document placemark goes into one Folder with an empty name, which is
		/// written even when there are none.
		/// </summary>
		public override void exportCompleteDocument(IGeoDocument doc, string filename)
		{
			XmlTextWriter xw = new XmlTextWriter(filename, Encoding.UTF8);
			writeXmlHeader(xw);
			foreach (Track tr in doc.getAllTracks())
			{
				if (tr.POIS)
				{
					writeWaypoints(tr.Placemarklist, tr.Name, xw);
				}
				else
				{
					writeLineString(tr.Placemarklist, tr.Name, xw, tr.Description);
				}
			}
			//write waypoints
			writeWaypoints(doc.getAllPlacemarks(), "", xw);
			writeXmlFooter(xw);
		}

		public override void exportWaypoints(List<Placemark> placemarks, string filename, string name)
		{
			XmlTextWriter xw = new XmlTextWriter(filename, Encoding.UTF8);
			writeXmlHeader(xw);
			//write waypoints
			writeWaypoints(placemarks, name, xw);
			writeXmlFooter(xw);
		}

		public override void exportRoute(List<Placemark> placemarks, string filename, string name, string description)
		{
			XmlTextWriter xw = new XmlTextWriter(filename, Encoding.UTF8);
			writeXmlHeader(xw);
			writeLineString(placemarks, name, xw, description);
			writeXmlFooter(xw);

		}

		/// <summary>
		/// Each selected point is written as "lon,lat,alt" followed by a space, so for example lon
		/// 8.5, lat 47.3, alt 400 gives "8.5,47.3,400 ". When no point is selected the coordinates
		/// element is left empty.
		/// </summary>
		protected void writeLineString(List<Placemark> placemarks, string name, XmlTextWriter xw, string description)
		{
			xw.WriteStartElement("Placemark");
			//write name
			xw.WriteElementString("name", name);
			//write description
			xw.WriteElementString("description", description);

			xw.WriteStartElement("Style");
			xw.WriteStartElement("LineStyle");
			xw.WriteElementString("color", getLineStringColor());
			xw.WriteElementString("width", "2");
			// This closes LineStyle and then Style, which must happen before LineString opens so
			// that it becomes a sibling of Style.
			xw.WriteEndElement();
			xw.WriteEndElement();

			xw.WriteStartElement("LineString");
			xw.WriteStartElement("coordinates");
			foreach (Placemark p in placemarks)
			{
				if (p.isSelected())
				{
					xw.WriteString(p.Longitude.ToString(myCultureInfo));
					xw.WriteString(",");
					xw.WriteString(p.Latitute.ToString(myCultureInfo));
					xw.WriteString(",");
					xw.WriteString(p.Altitude.ToString(myCultureInfo));
					xw.WriteString(" ");
				}
			}
			// This closes coordinates, LineString and the Placemark, in that order.
			xw.WriteEndElement();
			xw.WriteEndElement();
			xw.WriteEndElement();

		}

		/// <summary>
		/// One Folder named by name gets one Placemark with a Point for each selected placemark. A
		/// null or empty description is left out.
		/// </summary>
		protected void writeWaypoints(List<Placemark> placemarks, string name, XmlTextWriter xw)
		{

			xw.WriteStartElement("Folder");
			xw.WriteElementString("name", name);

			foreach (Placemark p in placemarks)
			{
				if (p.isSelected())
				{
					xw.WriteStartElement("Placemark");
					xw.WriteElementString("name", p.getName());
					if (p.PlacemarkDescription != null && !p.PlacemarkDescription.Equals(""))
					{
						xw.WriteElementString("description", p.PlacemarkDescription);
					}
					xw.WriteStartElement("Point");
					xw.WriteStartElement("coordinates");
					xw.WriteString(p.Longitude.ToString(myCultureInfo));
					xw.WriteString(",");
					xw.WriteString(p.Latitute.ToString(myCultureInfo));
					xw.WriteString(",");
					xw.WriteString(p.Altitude.ToString(myCultureInfo));
					// This closes coordinates, Point and Placemark, so the next point starts a new
					// sibling Placemark.
					xw.WriteEndElement();
					xw.WriteEndElement();
					xw.WriteEndElement();

				}
			}

			xw.WriteEndElement();

		}

		protected void writeXmlHeader(XmlTextWriter xw)
		{
			// Indentation has to be set before the first write for it to affect the whole file.
			xw.Formatting = System.Xml.Formatting.Indented;
			xw.WriteStartDocument();
			// The KML 2.2 namespace set on the root becomes the default namespace that every child
			// element inherits.
			xw.WriteStartElement("kml", "http://www.opengis.net/kml/2.2");
			xw.WriteStartElement("Document");
		}

		protected void writeXmlFooter(XmlTextWriter xw)
		{
			xw.WriteEndElement();
			xw.WriteEndElement();
			xw.WriteEndDocument();
			xw.Flush();
			// Closing the writer releases the file opened by the export method.
			xw.Close();
		}

		protected string getLineStringColor()
		{
			// The current color is returned and then the index moves on, wrapping after the ninth
			// entry. For example, index 8 returns the last color and resets to 0.
			string color = kmlcolors[this.colorindex];
			colorindex++;
			if (colorindex >= kmlcolors.Length)
			{
				colorindex = 0;
			}
			return color;
		}
	}
}
