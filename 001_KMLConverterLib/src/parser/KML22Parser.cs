using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;

namespace KMLConverterLib.parser
{
	public class KML22Parser : IParser
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(KML22Parser));

		public bool hasPropertyDialog()
		{
			return false;
		}

		public IGeoDocument parse(string filename)
		{
			IGeoDocument result = null;

			// A name ending in ".kmz" in any case is opened as a zip archive, and only its first
			// ".kml" entry is read; with no such entry the result is null. Archive and readers are
			// closed after reading.
			if (filename.ToLower().EndsWith(".kmz")) //this is a zip file
			{

				//open the zip file
				using (ICSharpCode.SharpZipLib.Zip.ZipFile zipfile = new ICSharpCode.SharpZipLib.Zip.ZipFile(filename))
				//iterate over all files
				foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry zipentry in zipfile)
				{
					if (zipentry.IsFile && zipentry.Name.Contains(".kml"))
					{
						using (TextReader tr = new StreamReader(zipfile.GetInputStream(zipentry)))
							result = this.parse(tr);
						break;
					}
				}

			}
			else
			{
				using (TextReader tr = new StreamReader(filename))
					result = this.parse(tr);
			}

			return result;
		}

		public IGeoDocument parse(TextReader textreader)
		{
			XmlDocument doc = new XmlDocument();
			// Stops external entities and DTDs from being fetched while loading.
			doc.XmlResolver = null;
			doc.Load(textreader);

			List<Track> tracklist = new List<Track>();
			List<PlacemarkList> placemarklist = new List<PlacemarkList>();
			//search for linestrings
			XmlNodeList linestringlist = doc.GetElementsByTagName("LineString");
			if (linestringlist != null)
			{
				log.Info("get " + linestringlist.Count + " linestrings");
			}

			foreach (XmlNode linestring in linestringlist)
			{
				foreach (XmlNode node in linestring.ChildNodes)
				{
					try
					{
						if (node.Name.ToLower().Equals("coordinates"))
						{

							List<Placemark> plmarks = PlacemarkUtils.getPlacemarklist(node.InnerText);
							Track t = new Track();
							t.Placemarklist = plmarks;

							// get the namelement
							//the name element is one child element of the parent element of the coordinates element
							foreach (XmlNode nameNode in linestring.ParentNode.ChildNodes)
							{
								try
								{
									if (nameNode.Name.ToLower().Equals("name"))
									{
										t.Name = nameNode.InnerText;
										break;
									}
								}
								catch (Exception ex)
								{
									log.Warn("name parsing " + ex.Message);
								}
							}

							tracklist.Add(t);
						}
					}
					catch (Exception ex)
					{
						log.Warn("linestring parsing: " + ex.Message);
					}
				}
			}


			//search for points
			XmlNodeList pointlist = doc.GetElementsByTagName("Point");
			// All points go into one list, and that single list is added even when the file has no
			// points.
			PlacemarkList myplacemarklist = new PlacemarkList();

			foreach (XmlNode point in pointlist)
			{
				foreach (XmlNode node in point.ChildNodes)
				{
					try
					{
						if (node.Name.ToLower().Equals("coordinates"))
						{

							List<Placemark> plmarks = PlacemarkUtils.getPlacemarklist(node.InnerText);
							Placemark newPlacemark = new Placemark();
							// Only the first coordinate tuple of a Point is used; bad coordinates
							// throw and are logged, and the point is skipped.
							PlacemarkPoint placemarkpoint = new PlacemarkPoint(plmarks[0].Longitude, plmarks[0].Latitute, plmarks[0].Altitude);

							newPlacemark.setPlacemarkpoint(placemarkpoint);

							// get the namelement
							//the name element is one child element of the parent element of the coordinates element
							foreach (XmlNode nameNode in point.ParentNode.ChildNodes)
							{
								try
								{
									if (nameNode.Name.ToLower().Equals("name"))
									{
										newPlacemark.PlacemarkName = nameNode.InnerText;
										break;
									}
								}
								catch (Exception ex)
								{
									log.Warn("name parsing " + ex.Message);
								}
							}

							myplacemarklist.Placemarklist.Add(newPlacemark);
						}
					}
					catch (Exception ex)
					{
						log.Warn("linestring parsing: " + ex.Message);
					}
				}
			}
			placemarklist.Add(myplacemarklist);
			return new KML22Document(tracklist, placemarklist);
		}

		public void export(string filename, IGeoDocument kml)
		{
			throw new GeoNotSupportedException();
		}

		public void exportToKML(string filename, IGeoDocument exportdoc)
		{
			throw new GeoNotSupportedException();
		}
	}
}
