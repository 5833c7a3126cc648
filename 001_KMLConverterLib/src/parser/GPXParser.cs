/*
 * Reads a GPX file into a GPX 1.1 object model and writes any geo document out as KML. parse
 * copies the input to a work file and rewrites its root namespace so the XmlSerializer for gpx can
 * bind it, then deserializes. If that throws, doManual rebuilds waypoints, tracks and routes by
 * walking the original file's DOM, using fillWptType and getPointInfos to turn each point node
 * into a wptType, with unreadable numbers set to zero. exportToKML fills a KML template's document
 * with one point placemark per placemark and one line string per linestring.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using KMLConverterLib.gpx;
using KMLConverterLib.kml;
using KMLConverterLib.kml.serializer.kml21;
using KMLConverterLib.kml.utils;

namespace KMLConverterLib.parser {
	using KMLConverterLib.gpx.serializer.gpx11;

	public class GPXParser: AbstractParser, IParser {
		/// <summary>
		/// The leading space lets this be inserted directly after "&lt;gpx" without joining the tag
		/// name.
		/// </summary>
		private const string GPX_NS = " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.topografix.com/GPX/1/1\"";

		public IGeoDocument parse(String filename) {
			String workfile = FileUtils.getWorkPath("work.gpx");
			// Only the copy is rewritten; the user's file stays unchanged, and the manual fallback
			// reads that original.
			File.Copy(filename, workfile, true);
			replaceNameSpaces(workfile);
			gpx gpx = null;
			FileStream fileStream = null;
			bool wasError = false;
			try {
				XmlSerializer serializer = new XmlSerializer(typeof (gpx));
				fileStream = new FileStream(workfile, FileMode.Open);
				XmlTextReader reader = new XmlTextReader(fileStream);
				// A null resolver keeps the reader from fetching external DTDs or entities.
				reader.XmlResolver = null;
				gpx = (gpx) serializer.Deserialize(reader);
			} catch (Exception) {
				// Any failure, from opening the stream to a schema mismatch, switches to the DOM
				// fallback instead of propagating.
				wasError = true;
			} finally {
				try {
					// fileStream is still null if the FileStream constructor threw; the resulting
					// exception is swallowed here.
					fileStream.Close();
				} catch (Exception) {
					// nothing here
				}
			}

			if (wasError) {
				gpx = new gpx();
				doManual(ref gpx, filename);
			}


			return new Gpx11Document(gpx);
		}

		public IGeoDocument parse(TextReader reader) {
			throw new GeoNotSupportedException();
		}

		void replaceNameSpaces(String workfile) {
			String content = FileUtils.getFileContent(workfile);
			// A file that already mentions the GPX 1.1 namespace anywhere, in any letter case, is
			// left as is.
			if (content.ToLower().Contains("http://www.topografix.com/gpx/1/1")) {
				return;
			}
			// Everything from the first xmlns= up to the next ">" is replaced, so attributes after
			// it in that tag are dropped too.
			int xmlnsPos = content.ToLower().IndexOf("xmlns=");
			if (xmlnsPos != -1) {
				int endTagPos = content.ToLower().IndexOf(">", xmlnsPos);
				String toReplace = content.Substring(xmlnsPos, endTagPos - xmlnsPos);

				content = content.Replace(toReplace, GPX_NS);
			} else {
				// With no xmlns at all, the namespaces are inserted right after the "<gpx" tag
				// name.
				int gpxStart = content.ToLower().IndexOf("<gpx");
				int gpxEnd = content.ToLower().IndexOf(">", gpxStart);
				content = content.Insert(gpxStart + 4, GPX_NS);
			}
			FileUtils.writeContentToFile(workfile, content);
		}


		private void doManual(ref gpx gpx, String filename) {
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(filename);
			XmlNamespaceManager mgr = new XmlNamespaceManager(doc.NameTable);
			// Binding the root's namespace URI to myprefix lets XPath match elements in a default
			// namespace; every SelectNodes and SelectSingleNode below depends on it.
			mgr.AddNamespace("myprefix", doc.DocumentElement.NamespaceURI);
			// GetElementsByTagName searches all descendants, so wpt elements are found at any
			// depth.
			XmlNodeList nl1 = doc.DocumentElement.GetElementsByTagName("wpt");

			wptTypeCollection wpts = new wptTypeCollection();
			trkTypeCollection trkColl = new trkTypeCollection();
			rteTypeCollection rteColl = new rteTypeCollection();

			foreach (XmlNode node in nl1) {
				wptType wpt = new wptType();
				fillWptType(node, mgr, ref wpt);
				wpts.Add(wpt);
			}

			// process trks
			XmlNodeList nl2 = doc.DocumentElement.GetElementsByTagName("trk");
			foreach (XmlNode node in nl2) {
				trkType trk = new trkType();
				try {
					// A missing name makes SelectSingleNode return null; the resulting exception
					// is caught and the name stays unset.
					trk.name = node.SelectSingleNode("myprefix:name", mgr).InnerText;
				} catch (Exception) {
				}

				// Every trkseg of the track is read; a track with no trkseg gets no segment.
				trksegTypeCollection segColl = new trksegTypeCollection();
				foreach (XmlNode trkseg in node.SelectNodes("myprefix:trkseg", mgr)) {
					XmlNodeList trkpts = trkseg.SelectNodes("myprefix:trkpt", mgr);
					trksegType segment = new trksegType();
					wptTypeCollection ptsColl = new wptTypeCollection();

					foreach (XmlNode trkpt in trkpts) {
						wptType wpt = new wptType();
						fillWptType(trkpt, mgr, ref wpt);
						ptsColl.Add(wpt);
					}

					segment.__trkptCollection = ptsColl;
					segColl.Add(segment);
				}
				trk.trksegCollection = segColl;
				trkColl.Add(trk);
			}

			// process routes
			XmlNodeList nl3 = doc.DocumentElement.GetElementsByTagName("rte");
			foreach (XmlNode node in nl3) {
				rteType rte = new rteType();
				try {
					rte.name = node.SelectSingleNode("myprefix:name", mgr).InnerText;
				} catch (Exception) {
				}

				XmlNodeList rtepts = node.SelectNodes("myprefix:rtept", mgr);
				wptTypeCollection ptsColl = new wptTypeCollection();

				foreach (XmlNode rtept in rtepts) {
					wptType wpt = new wptType();
					fillWptType(rtept, mgr, ref wpt);
					ptsColl.Add(wpt);
				}

				rte.rteptCollection = ptsColl;
				rteColl.Add(rte);
			}
			gpx.wptCollection = wpts;
			gpx.trkCollection = trkColl;
			gpx.rteCollection = rteColl;
		}


		void fillWptType(XmlNode wptNode, XmlNamespaceManager mgr, ref wptType wpt) {
			// lat, lon and ele are marked as present even when they fall back to zero.
			wpt.__latSpecified = true;
			wpt.__lonSpecified = true;
			wpt.__eleSpecified = true;
			String name = null;
			String desc = null;
			decimal ele = (decimal) 0.0;
			decimal lat = (decimal) 0.0;
			decimal lon = (decimal) 0.0;
			getPointInfos(wptNode, mgr, ref name, ref desc, ref lat, ref lon, ref ele);
			wpt.name = name;
			wpt.desc = desc;
			wpt.lat = lat;
			wpt.lon = lon;
			wpt.ele = ele;
		}


		/// <summary>
		/// en-GB parsing expects a dot as the decimal separator, so "47.5" reads as 47.5 whatever
		/// the machine culture.
		/// </summary>
		private IFormatProvider format = new CultureInfo("en-GB", true);

		void getPointInfos(XmlNode wptNode, XmlNamespaceManager mgr, ref String name, ref String desc, ref decimal lat, ref decimal lon, ref decimal ele) {
			try {
				name = wptNode.SelectSingleNode("myprefix:name", mgr).InnerText;
			} catch (Exception) {
			}
			try {
				desc = wptNode.SelectSingleNode("myprefix:desc", mgr).InnerText;
			} catch (Exception) {
			}
			// lat and lon come from attributes, while name, desc and ele come from child elements;
			// a missing or unparsable number reads as 0, and a missing name or desc stays null.
			try {
				String latStr = wptNode.Attributes["lat"].Value;
				lat = (decimal) double.Parse(latStr, format);
			} catch (Exception) {
				lat = (decimal) 0.0;
			}
			try {
				String lonStr = wptNode.Attributes["lon"].Value;
				lon = (decimal) double.Parse(lonStr, format);
			} catch (Exception) {
				lon = (decimal) 0.0;
			}
			try {
				String elevationStr = wptNode.SelectSingleNode("myprefix:ele", mgr).InnerText;
				ele = (decimal) double.Parse(elevationStr, format);
			} catch (Exception) {
				ele = (decimal) 0.0;
			}
		}


		#region export to kml
		// ---------------------- export here

		public void export(String filename, IGeoDocument kml) {
			exportToKML(filename, kml);
		}

		public void exportToKML(String filename, IGeoDocument exportdoc) {
			String templateFile = FileUtils.getAppPath("template.kml");
			KML21Document template = deserializeKML21Document(templateFile);
			KmlType kmlType = template.KML;
			DocumentType document = (DocumentType) kmlType.Item;
			List<Placemark> placemarks = exportdoc.getAllPlacemarks();
			List<Placemark> linestrings = exportdoc.getAllLinestrings();
			// Point placemarks fill the first slots and linestrings follow; count holds the next
			// free slot after the first loop.
			FeatureType[] beans = new FeatureType[placemarks.Count + linestrings.Count];

			int count = 0;

			for (int i = 0; i < placemarks.Count; i++) {
				Placemark pl = placemarks[i];
				PlacemarkType p = new PlacemarkType();

				p.name = pl.getName();
				p.description = pl.PlacemarkDescription;

				PointType point = new PointType();
				point.coordinates = pl.getPlacemarkpoint().getCoordinate();

				p.Item1 = point;
				beans[i] = p;
				count++;
			}
			foreach (Placemark pl in linestrings) {
				PlacemarkType p = new PlacemarkType();
				p.name = pl.getName();
				LineStringType linestring = new LineStringType();
				linestring.coordinates = pl.getLinestring();
				p.Item1 = linestring;
				beans[count] = p;
				count++;
			}
			// The template's existing items are replaced as a whole by the new features.
			document.Items1 = beans;
			serializeKML21Document(kmlType, filename);
		}

		#endregion
	}
}
