using System;

namespace KMLConverterLib.calculator.gk
{
    public class CoordsConverter
    {
        /* das Ellipsoid */
        private Ellipsoid Ell;

        /* Grad / Bogenmass */
        private readonly double roh = 180 / Math.PI;

        /// <summary>
        /// leerer Konstruktor        
        /// </summary>
        public CoordsConverter()
        {
        }

        /// <summary>        
        /// Konstruktor
        /// </summary>
        /// <param name="Ell">das gewuenschte Ellipsoid</param>
        public CoordsConverter(Ellipsoid Ell)
        {
            this.Ell = Ell;
        }


        /**
         * Berechnung der Meridianbogenlaenge X
         * @param B Breite
         * @param index ID der errechneten Laenge
         * @return wenn Index vorhanden, Laenge an ID-Stelle; 
         *              ansonsten gesamte Laenge der Berechnung
         */
        private double calcMeridianArcLength(double B, int index)
        {

            double[] X = new double[6];
            double e2 = Ell.getE2();
            double c = Ell.getC();

            X[0] = c / roh * (1 - 3d / 4 * Math.Pow(e2, 2) + 45d / 64 * Math.Pow(e2, 4) - 175d / 256 * Math.Pow(e2, 6) + 11025d / 16384 * Math.Pow(e2, 8) - 43659d / 65536 * Math.Pow(e2, 10));
            X[1] = c * (-3d / 8 * Math.Pow(e2, 2) + 15d / 32 * Math.Pow(e2, 4) - 525d / 1024 * Math.Pow(e2, 6) + 2205d / 4096 * Math.Pow(e2, 8) - 72765d / 131072 * Math.Pow(e2, 10));
            X[2] = c * (15d / 256 * Math.Pow(e2, 4) - 105d / 1024 * Math.Pow(e2, 6) + 2205d / 16384 * Math.Pow(e2, 8) - 10395d / 65536 * Math.Pow(e2, 10));
            X[3] = c * (-35d / 3072 * Math.Pow(e2, 6) + 315d / 12288 * Math.Pow(e2, 8) - 31185d / 786432 * Math.Pow(e2, 10));
            X[4] = c * (315d / 131072 * Math.Pow(e2, 8) - 3465d / 524288 * Math.Pow(e2, 10));
            X[5] = c * (-693d / 1310720 * Math.Pow(e2, 10));

            // An index out of range asks for the full arc length at latitude B in degrees; a valid
            // index returns just that coefficient.
            if (index < 0 || index >= X.Length)
            {
                return X[0] * B + X[1] * Math.Sin(2 * B / roh) + X[2] * Math.Sin(4 * B / roh) + X[3] * Math.Sin(6 * B / roh) + X[4] * Math.Sin(8 * B / roh) + X[5] * Math.Sin(10 * B / roh);
            }

            return X[index];
        }

        /**
         * Umrechung von einem Hilfswert zu einer Breite auf dem Ellipsoid  
         * @param G errechneter Hilfswert
         * @param B Breite
         * @return Breite auf dem Ellipsoid
         */
        private double calcEllLatitude(double G, double B)
        {
            // Index 0 is the metres-per-degree term, so P is the footpoint latitude in degrees
            // before the series correction.
            double P = (G + B) / calcMeridianArcLength(B, 0);
            double e = Ell.getE2();

            double[] F = new double[3];
            F[0] = roh * (3d / 8 * Math.Pow(e, 2) - 3d / 16 * Math.Pow(e, 4) + 213d / 2048 * Math.Pow(e, 6) - 255d / 4096 * Math.Pow(e, 8));
            F[1] = roh * (21d / 256 * Math.Pow(e, 4) - 21d / 256 * Math.Pow(e, 6) + 533d / 8192 * Math.Pow(e, 8));
            F[2] = roh * (151d / 6144 * Math.Pow(e, 6) - 453d / 12288 * Math.Pow(e, 8));

            return P + F[0] * Math.Sin(2 * P / roh) + F[1] * Math.Sin(4 * P / roh) + F[2] * Math.Sin(6 * P / roh);

        }

        /***
         * Koordinatentransformation von Breite und Laenge auf Rechts- und Hochwert
         * @param b Breite                    
         * @param l Laenge
         * @return gibt die Punktdaten mit Rechts- und Hochwwert, sowie Breite und 
         *         Laenge im PkitRHBL-Objekt zurueck  
         */
        public PointRHBL BL2RH(double b, double l)
        {

            PointRHBL p = new PointRHBL(0.0, 0.0, b, l);
            // The zone number comes from the longitude: with 3-degree zones, l = 10.2 gives (10.2
            // + 1.5)/3 = 3.9, so zone 3.
            int kZ = (int)((p.getLongitude() + (Ell.getDEG() == 3 ? 0.5 : 1) * Ell.getDEG()) / Ell.getDEG());
            double N = Ell.getN(p.getLatitude());
            double V = Math.Pow(Ell.getEta(p.getLatitude()), 2);

            // The central meridian is kZ*DEG, less 3 when DEG is not 3.
            double L_mL = kZ * Ell.getDEG() - (Ell.getDEG() == 3 ? 0 : 3);
            double lmL = p.getLongitude() - L_mL;

            double tB = Math.Tan(p.getLatitude() / roh);

            double[] H = new double[4];
            double[] R = new double[4];

            H[0] = calcMeridianArcLength(p.getLatitude(), -1);
            H[1] = 1d / (2 * Math.Pow(roh, 2)) * N * Math.Pow(Math.Cos(p.getLatitude() / roh), 2) * tB;
            H[2] = 1d / (24 * Math.Pow(roh, 4)) * N * Math.Pow(Math.Cos(p.getLatitude() / roh), 4) * tB * (5 - Math.Pow(tB, 2) + 9 * V);
            H[3] = 1d / (720 * Math.Pow(roh, 6)) * N * Math.Pow(Math.Cos(p.getLatitude() / roh), 6) * tB * (61 - 58 * Math.Pow(tB, 2) + Math.Pow(tB, 4) + 270 * V - 330 * Math.Pow(tB, 2) * V);

            R[0] = 1d / roh * N * Math.Cos(p.getLatitude() / roh);
            R[1] = 1d / (6 * Math.Pow(roh, 3)) * N * Math.Pow(Math.Cos(p.getLatitude() / roh), 3) * (1 - Math.Pow(tB, 2) + V);
            R[2] = 1d / (120 * Math.Pow(roh, 5)) * N * Math.Pow(Math.Cos(p.getLatitude() / roh), 5) * (5 - 18 * Math.Pow(tB, 2) + Math.Pow(tB, 4));
            R[3] = 1d / (5040 * Math.Pow(roh, 7)) * N * Math.Pow(Math.Cos(p.getLatitude() / roh), 7) * (61 - 479 * Math.Pow(tB, 2) + 179 * Math.Pow(tB, 4) - Math.Pow(tB, 6));

            p.setNorth(Ell.getScale() * (H[0] + H[1] * Math.Pow(lmL, 2) + H[2] * Math.Pow(lmL, 4) + H[3] * Math.Pow(lmL, 6)));
            // The easting is the false easting of 500000 plus the zone number times 1000000: zone
            // 3 at the central meridian gives 3500000. UTM zones count 30 more, as RH2BL reads them.
            p.setEast(Ell.getScale() * (R[0] * lmL + R[1] * Math.Pow(lmL, 3) + R[2] * Math.Pow(lmL, 5) + R[3] * Math.Pow(lmL, 7)) + 500000d + (kZ + (Ell.getUTM() ? 30 : 0)) * 1000000d);

            return p;
        }

        /***
         * Koordinatentransformation von Rechts- und Hochwert auf Breite und Laenge
         * @param r Rechtswert                    
         * @param h Hochwert
         * @return gibt die Punktdaten mit Rechts- und Hochwwert, sowie Breite und
         *         Laenge im PkitRHBL-Objekt zurueck   
         */
        public PointRHBL RH2BL(double r, double h)
        {

            PointRHBL p = new PointRHBL(r, h, 0.0, 0.0);

            int kZ;
            double h1, r1, N, V;

            double[] Bfl = new double[4];
            double[] Lfl = new double[4];

            h1 = p.getNorth() / Ell.getScale();
            // The zone is read back from the millions digit of the easting, so it must be the same
            // zone BL2RH wrote.
            kZ = (int)(p.getEast() / 1000000d);
            r1 = (p.getEast() - 500000d - 1000000d * kZ) / Ell.getScale();

            Bfl[0] = calcEllLatitude(h1, 0);
            N = Ell.getN(Bfl[0]);
            V = Math.Pow(Ell.getEta(Bfl[0]), 2);

            Bfl[1] = -roh / (2 * Math.Pow(N, 2)) * Math.Tan(Bfl[0] / roh) * (1 + V);
            Bfl[2] = roh / (24 * Math.Pow(N, 4)) * Math.Tan(Bfl[0] / roh) * (5 + 3 * Math.Pow(Math.Tan(Bfl[0] / roh), 2) + 6 * V * (1 - Math.Pow(Math.Tan(Bfl[0] / roh), 2)));
            Bfl[3] = -roh / (720 * Math.Pow(N, 6)) * Math.Tan(Bfl[0] / roh) * (61 + 90 * Math.Pow(Math.Tan(Bfl[0] / roh), 2) + 45 * Math.Pow(Math.Tan(Bfl[0] / roh), 4));

            // The UTM flag shifts the zone number back by 30 before the central meridian is worked
            // out.
            Lfl[0] = (kZ - (Ell.getUTM() ? 30 : 0)) * Ell.getDEG() - (Ell.getDEG() - 3);
            Lfl[1] = roh / (N * Math.Cos(Bfl[0] / roh));
            Lfl[2] = -roh / (6 * Math.Pow(N, 3) * Math.Cos(Bfl[0] / roh)) * (1 + 2 * Math.Pow(Math.Tan(Bfl[0] / roh), 2) + V);
            Lfl[3] = roh / (120 * Math.Pow(N, 5) * Math.Cos(Bfl[0] / roh)) * (5 + 28 * Math.Pow(Math.Tan(Bfl[0] / roh), 2) + 24 * Math.Pow(Math.Tan(Bfl[0] / roh), 4));

            // The series are in powers of r1, the metres from the central meridian, and give
            // latitude in degrees.
            p.setLatitude(Bfl[0] + Bfl[1] * Math.Pow(r1, 2) + Bfl[2] * Math.Pow(r1, 4) + Bfl[3] * Math.Pow(r1, 6));
            p.setLongitude(Lfl[0] + Lfl[1] * r1 + Lfl[2] * Math.Pow(r1, 3) + Lfl[3] * Math.Pow(r1, 5));

            return p;
        }
    }
}
