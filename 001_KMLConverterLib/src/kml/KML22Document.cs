/*
 * Holds the tracks and point lists parsed from a KML document and hands them out as lists.
 * getAllPlacemarks flattens every point list into one new list, while getAllLinestrings wraps each
 * track in a single placemark whose line is built from the track's points. The getters return the
 * stored lists themselves, so changes made by a caller show up in the document. The editing and
 * tree methods all throw GeoNotSupportedException.
 */
using System.Collections.Generic;

namespace KMLConverterLib.kml
{
	public class KML22Document : IGeoDocument
	{
		protected List<Track> tracklist = new List<Track>();
		protected List<PlacemarkList> placemarklist = new List<PlacemarkList>();

		/// <summary>
		/// The field initializers are replaced by the arguments, so a null argument makes the
		/// matching getter return null and makes the flattening methods throw when they loop over
		/// it.
		/// </summary>
		public KML22Document(List<Track> tracklist, List<PlacemarkList> placemarklist)
		{
			this.tracklist = tracklist;
			this.placemarklist = placemarklist;
		}

		public List<Placemark> getAllPlacemarks()
		{
			// A fresh list is built on each call, so adding to it leaves the document unchanged,
			// but the Placemark objects in it are the document's own.
			List<Placemark> allplacemarks = new List<Placemark>();
			foreach (PlacemarkList pl in this.placemarklist)
				allplacemarks.AddRange(pl.Placemarklist);
			return allplacemarks;
		}

		/// <summary>
		/// Each track becomes one line with the track's name and description.
		/// </summary>
		public List<Placemark> getAllLinestrings()
		{
			List<Placemark> linestrings = new List<Placemark>();
			foreach (Track track in this.tracklist)
			{
				// The new placemark takes the track's name and description, and its geometry comes
				// from all of the track's points in stored order.
				Placemark line = new Placemark(track.Name, track.Description);
				line.setLinestring(KMLConverterLib.kml.utils.PlacemarkUtils.getLinestring(track.Placemarklist));
				linestrings.Add(line);
			}
			return linestrings;
		}

		public List<PlacemarkList> getAllPlacemarkLists()
		{
			return this.placemarklist;
		}

		public List<Track> getAllTracks()
		{
			return this.tracklist;
		}

		public void appendLinestringFromPlacemarks(List<Placemark> placemarks, string name, object append)
		{
			throw new GeoNotSupportedException();
		}

		public void keepLinestrings()
		{
			throw new GeoNotSupportedException();
		}

		public void keepLinstringsAndPOI()
		{
			throw new GeoNotSupportedException();

		}

		public KMLTreeNode getDocumentTreeNodes(string type)
		{
			throw new GeoNotSupportedException();
		}

		public List<Placemark> getListForFolder(object ft, string type)
		{
			throw new GeoNotSupportedException();
		}

		public int getDocumentType()
		{
			// The KML constant from ParserFactory identifies the format this document was read
			// from.
			return KMLConverterLib.parser.ParserFactory.KML;
		}
	}
}
