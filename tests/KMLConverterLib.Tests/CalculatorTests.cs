/*
 * Checks the coordinate calculators through their public calls against known positions:
 * great-circle distance and its sum over selected points, an altitude profile with its summed
 * height change, a Gauss-Krueger round trip, a UTM round trip, splitting a negative latitude into
 * degrees and minutes, and Mercator metres. The Point helper wraps one position in a placemark,
 * and its selected flag decides whether list-based calculations are expected to count it.
 */
using System.Collections.Generic;
using KMLConverterLib.calculator;
using KMLConverterLib.calculator.gk;
using KMLConverterLib.kml;
using Xunit;

namespace KMLConverterLib.Tests
{
    /// <summary>
    /// The calculators as public calls: distance, altitude profile, WGS84 and Gauss-Krueger,
    /// Mercator. (UTM is checked through the CSV export's UTM option.)
    /// </summary>
    public class CalculatorTests
    {
        /// <summary>
        /// Builds a placemark at one position. Selected defaults to true, so only points passed
        /// false are expected to drop out of list calculations.
        /// </summary>
        private static Placemark Point(double lon, double lat, double alt, bool selected = true)
        {
            Placemark p = new Placemark("p", "");
            p.setPlacemarkpoint(new PlacemarkPoint(lon, lat, alt));
            p.setSelected(selected);
            return p;
        }

        [Fact]
        public void Distance_in_km_adds_the_selected_points_legs()
        {
            Calculator calculator = new Calculator();
            // Berlin - Hamburg on a sphere of 6378.137 km: 255.536 km, rounded to 10 m.
            Assert.Equal(255.54, calculator.getDistance(13.405, 52.52, 9.9937, 53.5511), 2);
            // Identical start and end must give exactly zero, because this Assert.Equal takes no
            // precision argument and so allows no rounding residue.
            Assert.Equal(0, calculator.getDistance(13.405, 52.52, 13.405, 52.52));
            // The unselected point at 0,0 sits between the cities; counting it would add thousands
            // of km. The expected two legs, Berlin to Hamburg and back, show it is skipped and its
            // selected neighbours are joined directly.
            List<Placemark> points = new List<Placemark> { Point(13.405, 52.52, 0), Point(0, 0, 0, false), Point(9.9937, 53.5511, 0), Point(13.405, 52.52, 0) };
            Assert.Equal(2 * 255.54, calculator.getDistance(points), 2);
        }

        [Fact]
        public void Altitude_profile_runs_over_the_distance_and_the_difference_sums_climbs_and_descents()
        {
            Calculator calculator = new Calculator();
            // Three points go out and back, so the profile gets one entry per point with
            // cumulative distance: 0, then 255.54, then 511.08 km.
            List<DistancePoint> profile = calculator.getAltitudeProfile(new List<Placemark> { Point(13.405, 52.52, 100), Point(9.9937, 53.5511, 200), Point(13.405, 52.52, 100) });
            Assert.Equal(new[] { 0, 255.54, 511.08 }, profile.ConvertAll(d => System.Math.Round(d.Distance, 2)));
            Assert.Equal(new double[] { 100, 200, 100 }, profile.ConvertAll(d => d.Height));
            // Height goes from 100 up to 200 and back to 100. The climb of 100 plus the descent of
            // 100 gives 200, so the changes are added as absolute values rather than netting to
            // zero.
            Assert.Equal(200, calculator.getAltitudeDifference(profile));
        }

        [Fact]
        public void Wgs84_to_Gauss_Krueger_and_back()
        {
            // Both conversions return their results through ref parameters, so the locals need
            // initial values.
            double re = 0, hei = 0, lon = 0, lat = 0;
            GKCalculator.convertLongLatToGK(9, 48, ref re, ref hei);
            // Zone 3 (meridian 9); Bessel meridian arc at 48 degrees is 5317885 m, the datum
            // shift moves the point by some 100 m.
            Assert.InRange(re, 3499700, 3500300);
            Assert.InRange(hei, 5317600, 5318200);
            // Converting the computed values back must land within four decimals of the start, so
            // the forward and inverse datum shifts must cancel.
            GKCalculator.convertGkToLongLat(re, hei, ref lon, ref lat);
            Assert.Equal(9, lon, 4);
            Assert.Equal(48, lat, 4);
        }

        [Fact]
        public void Utm_easting_carries_the_utm_zone_and_converts_back()
        {
            CoordsConverter converter = new CoordsConverter(new Ellipsoid("WGS84", 6, true));
            PointRHBL p = converter.BL2RH(48, 9);
            // Longitude 9 is the central meridian of UTM zone 32, so the easting is the 500000 m
            // false easting with the zone number put in front: 32,500,000.
            Assert.Equal(32500000, p.getEast(), 3);
            // Only east and north are passed, so the inverse must read the zone back out of the
            // easting's leading digits.
            PointRHBL back = converter.RH2BL(p.getEast(), p.getNorth());
            Assert.Equal(9, back.getLongitude(), 4);
            Assert.Equal(48, back.getLatitude(), 4);
        }

        [Fact]
        public void Degrees_and_minutes_keep_the_sign_of_a_southern_latitude()
        {
            // LatLon takes latitude first. -8.5 must split into -8 degrees and -30 minutes, both
            // carrying the sign, not -9 degrees and +30 minutes.
            LatLon latlon = new LatLon(-8.5, 120.5);
            Assert.Equal(-8, latlon.getLatDeg());
            Assert.Equal(-30, latlon.getLatMin(), 4);
        }

        [Fact]
        public void Mercator_and_back()
        {
            // x grows linearly with longitude, so +180 and -180 give the same magnitude with
            // opposite signs.
            Assert.Equal(20015087, Wgs84Calculator.longitudeToX(180));
            Assert.Equal(-20015087, Wgs84Calculator.longitudeToX(-180));
            // Latitude is stretched rather than linear, and each inverse call must return its
            // input within four decimals.
            Assert.Equal(5615232, Wgs84Calculator.latitudeToY(45));
            Assert.Equal(180, Wgs84Calculator.xToLongitude(20015087), 4);
            Assert.Equal(45, Wgs84Calculator.yToLatitude(5615232), 4);
        }
    }
}
