namespace KMLConverterLib.calculator.gk
{
    /// <summary>
    /// Holds one point in both grid and geographic form; the constructor and setters never keep the
    /// two in step.
    /// </summary>
    public class PointRHBL
    {
        /**
         * RechtsWert
         */
        private double R;

        /**
         * HochWert
         */
        private double H;

        /**
         * Breitengrad
         */
        private double B;

        /**
         * Laengengrad
         */
        private double L;

        /**
         * leerer Konstruktor
         *
         */
        public PointRHBL()
        {
        }

        /**
         * Konstruktor
         * @param r rechtswert in Metern
         * @param h hochwert in Metern
         * @param b breite in Grad
         * @param l laenge in Grad
         */
        public PointRHBL(double r, double h, double b, double l)
        {
            // r and h are in metres, b and l in degrees.
            this.R = r;
            this.H = h;
            this.B = b;
            this.L = l;
        }

        /**
         * @return R-Wert (East)
         */
        public double getEast()
        {
            return R;
        }

        /**
         * @return H-Wert (North)
         */
        public double getNorth()
        {
            return H;
        }

        /**
         * @return Breite
         */
        public double getLatitude()
        {
            return B;
        }

        /**
         * @return Laenge
         */
        public double getLongitude()
        {
            return L;
        }

        /**
         * @param r R-Wert (East)
         */
        public void setEast(double r)
        {
            this.R = r;
        }

        /**
         * @param h H-Wert (North)
         */
        public void setNorth(double h)
        {
            this.H = h;
        }

        /**
         * @param b Breite
         */
        public void setLatitude(double b)
        {
            this.B = b;
        }

        /**
         * @param l Laenge
         */
        public void setLongitude(double l)
        {
            this.L = l;
        }
    }
}
