/*
 * Holds a point as decimal degrees and converts between that and a degrees-plus-minutes form: the
 * second constructor folds minutes into degrees, and the getters split the stored value by
 * truncating to whole degrees and scaling the rest by 60.
 */
using System;

namespace KMLConverterLib.calculator {
    public class LatLon {

        private double lat;
        private double lon;

        public LatLon(double lat, double lon) {
            this.lat = lat;
            this.lon = lon;
        }

        /// <summary>
        /// Minutes are added whatever the sign of the degrees, so (-8, 30) gives -7.5, not -8.5.
        /// </summary>
        public LatLon(sbyte latDeg, float latMin, short longDeg, float longMin) {
            this.lat = latDeg + latMin / 60d;
            this.lon = longDeg + longMin / 60d;
        }

        public double getLat() {
            return lat;
        }

        public sbyte getLatDeg() {
            // The cast truncates toward zero and keeps the sign, so -8.5 gives -8.
            return (sbyte) lat;
        }

        public float getLatMin() {
            // Minutes keep the sign of lat: -8.5 gives -8 degrees and -30 minutes.
            return (float) ((lat - getLatDeg()) * 60d);
        }

        public double getLong() {
            return lon;
        }

        public short getLongDeg() {
            return (short) lon;
        }

        public float getLongMin() {
            return (float) ((lon - getLongDeg()) * 60d);
        }

        public String toString() {
            return "Latitude: " + getLatDeg() + " deg " + getLatMin() + "', Longitude: " + getLongDeg() + " deg " + getLongMin() + "'";
        }

    }
}
