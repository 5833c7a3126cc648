/*
 * Converts between WGS84 longitude and latitude in degrees and strip-based easting and northing on
 * the Bessel ellipsoid, in both directions. The forward method turns the point into earth-centred
 * x, y, z coordinates and applies a small rotation, a scale of 0.9999933 and a shift to move it
 * onto Bessel. It then recovers Bessel latitude and longitude and projects them onto a 3-degree
 * strip with series formulas. The inverse method undoes each step in reverse order, with the signs
 * of the rotation and the shift flipped. Both methods read only the static constants and return
 * their results through ref parameters.
 */
using System;


namespace KMLConverterLib.calculator.gk
{
    public class GKCalculator
    {
        /// <summary>
        /// Fixed height in metres above the ellipsoid, assumed for every point in both directions
        /// because no height is passed in.
        /// </summary>
        static readonly double h = 4.21;
        static readonly double a_bessel = 6377397.155;
        static readonly double b_bessel = 6356078.962;
        /// <summary>
        /// Squared first eccentricity of the Bessel ellipsoid, derived from its two semi-axes.
        /// </summary>
        static readonly double e2_bessel = (Math.Pow(a_bessel, 2) - Math.Pow(b_bessel, 2)) / Math.Pow(a_bessel, 2);
        /// <summary>
        /// Third flattening n; every series coefficient below is built from this value.
        /// </summary>
        static readonly double n_bessel = (a_bessel - b_bessel) / (a_bessel + b_bessel);

        static readonly double a_wgs84 = 6378137;
        static readonly double b_wgs84 = 6356752.314;
        static readonly double e2_wgs84 = (Math.Pow(a_wgs84, 2) - Math.Pow(b_wgs84, 2)) / Math.Pow(a_wgs84, 2);


        /// <summary>
        /// Coefficients that convertGkToLongLat uses to turn a northing into the footpoint
        /// latitude; despite the names, they all come from the Bessel n.
        /// </summary>
        static readonly double alpha_gk_wgs84 = (a_bessel + b_bessel) / 2 * (1 + Math.Pow(n_bessel, 2) / 4 + Math.Pow(n_bessel, 4) / 64);
        static readonly double beta_gk_wgs84 = (n_bessel * 3 / 2) - (Math.Pow(n_bessel, 3) * 27 / 32) + (Math.Pow(n_bessel, 5) * 269 / 512);
        static readonly double gamma_gk_wgs84 = (Math.Pow(n_bessel, 2) * 21 / 16) - (Math.Pow(n_bessel, 4) * 55 / 32);
        static readonly double delta_gk_wgs84 = (Math.Pow(n_bessel, 3) * 151 / 96) - (Math.Pow(n_bessel, 5) * 417 / 128);
        static readonly double epsilon_gk_wgs84 = Math.Pow(n_bessel, 4) * 1097/512;

        /// <summary>
        /// Meridian arc series that convertLongLatToGK uses for the northing; alpha here has the
        /// same value as alpha_gk_wgs84.
        /// </summary>
        static readonly double alpha_wgs84_Gk = (a_bessel + b_bessel) / 2 * (1 + Math.Pow(n_bessel, 2) / 4 + Math.Pow(n_bessel, 4) / 64);
        static readonly double beta_wgs84_gk = (-3 * n_bessel / 2) + (9 * Math.Pow(n_bessel, 3) / 16) - (3 * Math.Pow(n_bessel, 5) / 32);
        static readonly double gamma_wgs84_gk = (15 * Math.Pow(n_bessel, 2) / 16) - (15 * Math.Pow(n_bessel, 4) / 32);
        static readonly double delta_wgs84_gk = (-35 * Math.Pow(n_bessel, 3) / 48) + (105 * Math.Pow(n_bessel, 5) / 256);
        static readonly double epsilon_wgs84_gk = Math.Pow(n_bessel, 4) * 315 / 512;

        public static void convertLongLatToGK(double longi, double lati, ref double re, ref double hei)
        {
            // Prime vertical radius of curvature on WGS84 at the input latitude, needed for the
            // cartesian coordinates.
            double n = a_wgs84 / (Math.Sqrt(1 - e2_wgs84 * Math.Pow(Math.Sin(lati / 180 * Math.PI), 2)));

            double x = (n + h) * Math.Cos(lati / 180 * Math.PI) * Math.Cos(longi / 180 * Math.PI);
            double y = (n + h) * Math.Cos(lati / 180 * Math.PI) * Math.Sin(longi / 180 * Math.PI);
            double z = ((n * Math.Pow(b_wgs84, 2) / Math.Pow(a_wgs84, 2)) + h) * Math.Sin(lati / 180 * Math.PI);

            // Small rotation about the three axes, written as the rows of a matrix;
            // convertGkToLongLat uses the same numbers with opposite signs.
            double x2 = x * 1 + y * -0.0000119021759 + z * -0.000000218166156;
            double y2 = x * 0.0000119021759 + y * 1 + z * 0.000000979323636;
            double z2 = x * 0.000000218166156 + y * -0.0000009793236 + z * 1;

            // Scale first, then the shift in metres; the inverse method adds the same shift back.
            double x3 = x2 * 0.9999933 - 598.095;
            double y3 = y2 * 0.9999933 - 73.707;
            double z3 = z2 * 0.9999933 - 418.197;

            double p = Math.Sqrt(Math.Pow(x3, 2) + Math.Pow(y3, 2));
            // u is the parametric latitude that seeds the closed-form latitude formula on the next
            // line, so no iteration is needed.
            double u = Math.Atan((z3 * a_bessel) / (p * b_bessel));
            double lat = Math.Atan((z3 + e2_bessel * Math.Pow(a_bessel, 2) / b_bessel * Math.Pow(Math.Sin(u), 3)) / (p - e2_bessel * a_bessel * Math.Pow(Math.Cos(u), 3)));
            double l = Math.Atan(y3 / x3);

            double n1 = a_bessel / (Math.Sqrt(1 - e2_bessel * Math.Pow(Math.Sin(lat), 2)));

            double lat_deg = lat * 180 / Math.PI;
            double long_deg = l * 180 / Math.PI;
            int streifenmitte;


            // Picks the strip centre that lies within 1.5 degrees of the longitude, testing 6, 9
            // and 12 in that order. For example, 10.6 is 1.6 from 9 but 1.4 from 12, so 12 is
            // chosen; any longitude outside 4.5 to 13.5 falls to 15.
            if (Math.Abs(long_deg - 6) <= 1.5)
                streifenmitte = 6;
            else if (Math.Abs(long_deg - 9) <= 1.5)
                streifenmitte = 9;
            else if (Math.Abs(long_deg - 12) <= 1.5)
                streifenmitte = 12;
            else streifenmitte = 15;

            // Longitude offset from the strip centre in radians; the series below are powers of
            // this value.
            double diffLongi = (long_deg - (streifenmitte)) * Math.PI / 180;

            double r_north = lat_deg /180*Math.PI;

            // e2prime holds a square root, so the terms below square it again.
            double e2prime = Math.Sqrt(Math.Pow(a_bessel, 2) / Math.Pow(b_bessel, 2) * e2_bessel * Math.Pow(Math.Cos(r_north),2));
            double tanr_north = Math.Tan(r_north);

            // Arc length along the meridian from the equator to the latitude, the main part of the
            // northing.
            double north_part_a = alpha_wgs84_Gk * (r_north + (beta_wgs84_gk * Math.Sin(2 * r_north)) + (gamma_wgs84_gk * Math.Sin(4 * r_north)) + (delta_wgs84_gk * Math.Sin(6 * r_north)) + (epsilon_wgs84_gk * Math.Sin(8 * r_north)));
            // Uses n1, the Bessel radius, as the other terms use Bessel values.
            double north_part_b = tanr_north / 2 * n1 * Math.Pow(Math.Cos(r_north), 2)* Math.Pow (diffLongi,2);
            double north_part_c = tanr_north / 24 * n1 * Math.Pow(Math.Cos(r_north), 4) * (5 - Math.Pow(tanr_north, 2) + 9 * Math.Pow(e2prime, 2) + (4 * Math.Pow(e2prime, 4))) * Math.Pow (diffLongi,4);

            // Northing is the meridian arc plus corrections in the square and the fourth power of
            // the offset.
            hei = north_part_a + north_part_b + north_part_c;

            double east_part_a = n1 * Math.Cos(r_north) * diffLongi;
            double east_part_b = (n1 / 6) * (Math.Pow(Math.Cos(r_north),3)) * (1 - (Math.Pow(tanr_north,2)) + (Math.Pow(e2prime,2))) * (Math.Pow(diffLongi,3));

            // Integer division makes the strip number the leading million: for 12, 12/3*1000000 is
            // 4000000, so an east offset of 1200 m gives 4501200.
            re = east_part_a + east_part_b + 500000 + streifenmitte/3 * 1000000;
            
       
        }
        public static void convertGkToLongLat(double r, double he, ref double longi, ref double lat)
        {
            // The leading million of the easting is the strip number. For 3501200, check is 3,
            // rdiff is 9 degrees, and check ends as 1200, the east offset from the strip centre.
            double check = (int)(r / 1000000);
            double rdiff = check * 3;
            check *= 1000000;
            check = r - check - 500000;

            // Footpoint latitude: the northing divided by alpha, then corrected by the sine
            // series.
            double u_foot = he / alpha_gk_wgs84;
            double R_number = u_foot + beta_gk_wgs84 * Math.Sin(2 * u_foot) + gamma_gk_wgs84 * Math.Sin(4 * u_foot) + delta_gk_wgs84 * Math.Sin(6 * u_foot) + epsilon_gk_wgs84 * Math.Sin(8 * u_foot);
            double n = a_bessel / Math.Sqrt(1 - e2_bessel * (Math.Pow(Math.Sin(R_number),2)));
            double p = Math.Sqrt((Math.Pow(a_bessel,2))/(Math.Pow(b_bessel,2)) * e2_bessel * Math.Pow(Math.Cos(R_number),2));
            double t = Math.Tan(R_number);

            double a = (t / (2 * Math.Pow(n, 2)) * (-1 - Math.Pow(p,2))*(Math.Pow(check,2)));
            double b = (t / (24 * Math.Pow(n,4)) * (5 + 3 * Math.Pow(t,2) + 6 * Math.Pow(p,2) - 6 * Math.Pow(t,2) * Math.Pow(p,2) - 4 * Math.Pow(p,4) - 9 * Math.Pow(t,2) * Math.Pow(p,4))*(Math.Pow(check,4)));

            // Latitude and longitude offsets in radians, from series in powers of the east offset.
            double r_north = R_number + a + b;
            double r_east = (1 / (n * Math.Cos(R_number))) * check;
            double r_b = (1 / (Math.Pow(n, 3) * 6 * Math.Cos(R_number)) )* (-1 - 2*Math.Pow(t,2)-Math.Pow(p,2))*Math.Pow(check,3);

            double l = rdiff + (r_east + r_b) * 180 / Math.PI;

            // long_deg holds the latitude and latit_deg holds the longitude; the lines below use
            // them in that sense.
            double long_deg = (r_north * 180 / Math.PI);
            double latit_deg = l;
            double bigN = a_bessel / Math.Sqrt(1 - e2_bessel * Math.Pow(Math.Sin(long_deg / 180 * Math.PI), 2));
            double x = (bigN + h) * Math.Cos(long_deg / 180 * Math.PI) * Math.Cos(latit_deg / 180 * Math.PI);
            double y = (bigN + h) * Math.Cos(long_deg / 180 * Math.PI) * Math.Sin(latit_deg / 180 * Math.PI);
            double z = ((bigN * Math.Pow(b_bessel, 2) / Math.Pow(a_bessel, 2)) + h) * Math.Sin(long_deg / 180 * Math.PI);

            // Reverse of the forward datum step: the rotation signs are flipped and the shift is
            // added.
            double x2 = x * 1 + y * 0.0000119021759 + z * 0.000000218166156;
            double y2 = x * -0.0000119021759 + y * 1 + z * -0.000000979323636;
            double z2 = x * -0.000000218166156 + y * 0.0000009793236 + z * 1;

            double x3 = x2 * 0.9999933 + 598.095;
            double y3 = y2 * 0.9999933 + 73.707;
            double z3 = z2 * 0.9999933 + 418.197;

            double p2 = Math.Sqrt(Math.Pow(x3, 2) + Math.Pow(y3, 2));
            // Same closed-form latitude recovery as in the forward method, now on WGS84.
            double u = Math.Atan((z3 * a_wgs84) / (p2 * b_wgs84));
            double lat2 = Math.Atan((z3 + e2_wgs84 * Math.Pow(a_wgs84, 2) / b_wgs84 * Math.Pow(Math.Sin(u), 3)) / (p2 - e2_wgs84 * a_wgs84 * Math.Pow(Math.Cos(u), 3)));
            double __long = Math.Atan(y3 / x3);
        
            lat = lat2 * 180 / Math.PI;
            longi = __long * 180 / Math.PI;
        }
    }
}
