/*
 * Joins, thins and de-duplicates track points by Calculator distances. combineTracks grows one
 * result track from the first input track: in each round it attaches at most one nearest track at
 * the tail and one at the head, reversing point order where needed, with isMin deciding which
 * endpoint pairing counts. cleanupTrack removes consecutive zero-distance points, while
 * cleanupTrackObvaria only deselects points lying almost on the straight path between their
 * selected neighbours, leaving the list length unchanged. combineTracks removes the tracks it
 * attaches from the caller's list, and the points it adds are the same Placemark objects.
 */
using System;
using System.Collections.Generic;
using KMLConverterLib.kml;
using KMLConverterLib.calculator;

namespace KMLConverterLib.kml.utils
{
	public class TrackUtils
	{

		/// <summary>
		/// tracklist needs at least one track and every track needs at least one point, because the
		/// first and last points are read without checks. A negative distancecheck means no limit;
		/// otherwise a pairing counts only when its distance is below distancecheck.
		/// </summary>
		public static Track combineTracks(List<Track> tracklist, double distancecheck)
		{


			Track result = new Track();
			//first : add all points of the first track to the list
			foreach (Placemark p in tracklist[0].Placemarklist)
			{
				result.Placemarklist.Add(p);
			}
			//remove this track from the list
			tracklist.RemoveAt(0);

			//this is needed for security for inifnite loops
			int maxcount = tracklist.Count + 2;
			int mycount = 0;

			Calculator calc = new Calculator();
			while (tracklist.Count > 0)
			{
				//find the shortes distance to the result track
				int lastindex = result.Placemarklist.Count - 1;
				// Despite the names, result_begin_p is the last point of the result (its tail) and
				// result_end_p is the first point (its head).
				PlacemarkPoint result_begin_p = result.Placemarklist[lastindex].Coordinate;
				PlacemarkPoint result_end_p = result.Placemarklist[0].Coordinate;

				// mintrack_1 is the best candidate to append at the tail, and mintrack_2 the best
				// to insert before the head.
				Track mintrack_1 = null;
				double mintrack_1_distance = double.MaxValue;
				bool mintrack_1_reverse = false;

				Track mintrack_2 = null;
				double mintrack_2_distance = double.MaxValue;
				bool mintrack_2_reverse = false;

				foreach (Track mytrack in tracklist)
				{
					PlacemarkPoint curr_begin_p = mytrack.Placemarklist[0].Coordinate;
					PlacemarkPoint curr_end_p = mytrack.Placemarklist[(mytrack.Placemarklist.Count - 1)].Coordinate;


					double distance_begin_begin = calc.getDistance(result_begin_p.Longitude, result_begin_p.Latitude, curr_begin_p.Longitude, curr_begin_p.Latitude, 2);
					double distance_begin_end = calc.getDistance(result_begin_p.Longitude, result_begin_p.Latitude, curr_end_p.Longitude, curr_end_p.Latitude, 2);

					double distance_end_begin = calc.getDistance(result_end_p.Longitude, result_end_p.Latitude, curr_begin_p.Longitude, curr_begin_p.Latitude, 2);
					double distance_end_end = calc.getDistance(result_end_p.Longitude, result_end_p.Latitude, curr_end_p.Longitude, curr_end_p.Latitude, 2);

					// Each candidate is classed by the smallest of its four endpoint distances,
					// with ties going to the earlier test, so a track feeds at most one side. For
					// example, if tail-to-candidate-end is 0.2 and the other three are larger, the
					// track is appended in reverse.
					if (isMin(distance_begin_begin, distance_begin_end, distance_end_begin, distance_end_end, distancecheck))
					{
						if (distance_begin_begin < mintrack_1_distance)
						{
							mintrack_1 = mytrack;
							mintrack_1_distance = distance_begin_begin;
							mintrack_1_reverse = false;
						}
					}
					else if (isMin(distance_begin_end, distance_begin_begin, distance_end_begin, distance_end_end, distancecheck))
					{
						if (distance_begin_end < mintrack_1_distance)
						{
							mintrack_1 = mytrack;
							mintrack_1_distance = distance_begin_end;
							mintrack_1_reverse = true;
						}
					}
					else if (isMin(distance_end_begin, distance_begin_begin, distance_begin_end, distance_end_end, distancecheck))
					{
						if (distance_end_begin < mintrack_2_distance)
						{
							mintrack_2 = mytrack;
							mintrack_2_distance = distance_end_begin;
							mintrack_2_reverse = true;
						}

					}
					else if (isMin(distance_end_end, distance_end_begin, distance_begin_begin, distance_begin_end, distancecheck))
					{
						if (distance_end_end < mintrack_2_distance)
						{
							mintrack_2 = mytrack;
							mintrack_2_distance = distance_end_end;
							mintrack_2_reverse = false;
						}
					}
					// When both sides already have a zero-distance match, no other track can beat
					// them, so the scan stops early.
					if ((mintrack_1_distance == 0) && (mintrack_2_distance == 0))
					{
						break;
					}
				}

				if (mintrack_1 != null)
				{
					//append the track to the result track
					if (mintrack_1_reverse)
					{
						// The points are copied backwards into the result, so the candidate's own
						// list keeps its order.
						for (int i = (mintrack_1.Placemarklist.Count - 1); i >= 0; i--)
						{
							result.Placemarklist.Add(mintrack_1.Placemarklist[i]);
						}
					}
					else
					{
						foreach (Placemark p in mintrack_1.Placemarklist)
						{
							result.Placemarklist.Add(p);
						}
					}
					tracklist.Remove(mintrack_1);
				}

				if (mintrack_2 != null)
				{
					//insert the track at the beginning of the result track
					if (mintrack_2_reverse)
					{
						//first reverse the list
						mintrack_2.Placemarklist.Reverse();
						result.Placemarklist.InsertRange(0, mintrack_2.Placemarklist);
					}
					else
					{
						result.Placemarklist.InsertRange(0, mintrack_2.Placemarklist);
					}

					//remove the track from the list
					tracklist.Remove(mintrack_2);
				}

				// Without this counter, the loop would never end once distancecheck rules out
				// every remaining track, because nothing would be removed. For example, with 3
				// tracks left, maxcount is 5 and the loop stops after at most 7 rounds, leaving
				// any unattached tracks in tracklist.
				if (mycount > maxcount)
				{
					break;
				}

				mycount++;
			}
			return result;
		}


		/// <summary>
		/// Pairs are compared in the original order, and the second point of each zero-distance
		/// pair is collected. Removal waits until after the scan so the indices stay valid during
		/// it.
		/// </summary>
		public static void cleanupTrack(ref Track track)
		{
			Calculator calc = new Calculator();
			List<Placemark> tobedeleted = new List<Placemark>();

			for (int i = 0; i < (track.Placemarklist.Count - 1); i++)
			{
				Placemark p1 = track.Placemarklist[i];
				Placemark p2 = track.Placemarklist[i + 1];

				if (calc.getDistance(p1, p2) == 0)
				{
					tobedeleted.Add(p2);
				}
			}

			foreach (Placemark p in tobedeleted)
			{
				track.Placemarklist.Remove(p);
			}

		}

		public static int cleanupTrackObvaria(ref Track track, bool onlyonce)
		{
			// The track's own list object is passed on, so deselections made by the overload apply
			// to the track.
			List<Placemark> placemarklist = track.Placemarklist;
			return cleanupTrackObvaria(ref placemarklist, onlyonce);
		}

		/// <param name="onlyonce">if true then the algorithm checkes only once for eliminating the points (much faster), if false then the algorigthm checks until no point is eliminated (can toke a long time)</param>
		public static int cleanupTrackObvaria(ref List<Placemark> placemarklist, bool onlyonce)
		{
			// For each selected point i, the next two selected points are found: index2 in the
			// middle and index1 beyond it. The middle point is deselected when going through it is
			// longer than the direct path by at most 0.25 % of the shortest side. For example,
			// with a direct path of 100 and sides of 50 and 50.1, the error is 0.1 and the limit
			// is 0.125, so the point is deselected. The count of deselected points is returned.
			int result = 0;
			//the brute-force way
			//this could be sped up by a better search algorithm
			Calculator calc = new Calculator();

			for (int i = 0; i < placemarklist.Count; i++)
			{
				if (placemarklist[i].isSelected())
				{
					int index1 = -1;
					int index2 = -1;

					//####################
					//get the selected placemark
					index2 = getNextSelectedPlacemark(ref placemarklist, i);

					// The scan ends once fewer than two selected points follow i.
					if (index2 == -1)
					{
						break;
					}

					index1 = getNextSelectedPlacemark(ref placemarklist, index2);
					if (index1 == -1)
					{
						break;
					}

					//####################
					// get the distance betwen the three placemarks
					double distance12 = calc.getDistance(placemarklist[i], placemarklist[index1]);
					double distance13 = calc.getDistance(placemarklist[i], placemarklist[index2]);
					double distance23 = calc.getDistance(placemarklist[index2], placemarklist[index1]);

					//####################
					// check the distance of the three points
					double error = distance12 - distance13 - distance23;
					if (error < 0) error *= -1;
					double mindist = Math.Min(Math.Min(distance12, distance13), distance23) * 0.25 / 100;

					if (error <= mindist)
					{
						placemarklist[index2].PlacemarkSelected = false;
						result++;
						if (!onlyonce)
						{
							// Stepping back retries the same start point against the next selected
							// pair, so a run of nearly collinear points is thinned further; with
							// onlyonce the scan simply moves on.
							i--;
						}
					}
				}
			}
			return result;
		}

		protected static int getNextSelectedPlacemark(ref List<Placemark> placemarklist, int startindex)
		{
			// Returns the index of the first selected point after startindex, or -1 when there is
			// none.
			int result = -1;
			for (int i = (startindex + 1); i < placemarklist.Count; i++)
			{
				if (placemarklist[i].isSelected())
				{
					result = i;
					break;
				}
			}
			return result;
		}

		protected static bool isMin(double distance, double compare1, double compare2, double compare3, double distancecheck)
		{
			bool result = false;
			// The distance must be no larger than the three others, so with equal values several
			// calls can return true; combineTracks tests them in a fixed order, so the first such
			// pairing wins.
			if ((distance <= compare1) && (distance <= compare2) && (distance <= compare3))
			{
				if (distancecheck < 0)
				{
					result = true;
				}
				else
				{
					if (distance < distancecheck)
					{
						result = true;
					}
				}
			}
			return result;
		}
	}
}
