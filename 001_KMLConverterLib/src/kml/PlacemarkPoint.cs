/*
 * Stores one position as longitude, latitude and altitude doubles, together with matching
 * comma-separated text in longitude,latitude,altitude order. Text input is parsed with the en-GB
 * culture, so a point is the decimal separator. setAltitude rebuilds the text from the doubles so
 * the two forms stay in step.
 */
using System;
using System.Globalization;
using KMLConverterLib.kml.utils;

namespace KMLConverterLib.kml
{
    public class PlacemarkPoint
    {

        private double longitude;
        private double latitude;
        private double altitude;
        private String coordinate;
        private IFormatProvider format = new CultureInfo("en-GB", true);

        /// <summary>
        /// Takes text such as 8.5,47.1 or 8.5,47.1,410 and keeps it unchanged as the text form.
        /// With fewer than two parts it throws IndexOutOfRangeException. Without a third part,
        /// altitude stays 0.
        /// </summary>
        public PlacemarkPoint(String coordinate)
        {
            this.coordinate = coordinate;
            String[] split = coordinate.Split(',');
            String longi = split[0];
            String lati = split[1];
            longitude = double.Parse(longi, format);
            latitude = double.Parse(lati, format);
            if(split.Length>2)
                altitude = double.Parse(split[2], format);
        }
        public PlacemarkPoint(String longi, String lati)
        {
            createPlacemarkpoint(longi, lati, "0.0");
        }
        public PlacemarkPoint(String longi, String lati, String alti)
        {
            createPlacemarkpoint(longi, lati, alti);
        }

        public PlacemarkPoint(double longi, double lati)
        {
            createPlacemarkpoint(longi, lati, 0);
        }
        public PlacemarkPoint(double longi, double lati, double alti)
        {
            createPlacemarkpoint(longi, lati, alti);
        }

        /// <summary>
        /// Keeps the caller's trimmed strings as the text form. For example, 8.50, 47.1 and 0.0
        /// give 8.50,47.1,0.0.
        /// </summary>
        private void createPlacemarkpoint(String longi, String lati, String alti)
        {
            longitude = double.Parse(longi,format);
            latitude = double.Parse(lati,format);
            altitude = double.Parse(alti,format);
            coordinate = longi.Trim()+","+lati.Trim()+","+alti.Trim();

        }

        private void createPlacemarkpoint(double longi, double lati, double alti)
        {
            longitude = longi;
            latitude = lati;
            altitude = alti;
            // ToString uses the current culture, so on a system with a decimal comma 8.5 becomes
            // 8,5. Replacing the comma restores 8.5 and keeps the text splittable on commas.
            String sLong = (longitude.ToString()).Replace(",", ".");
            String sLat = (latitude.ToString()).Replace(",", ".");
            String sAlt = (altitude.ToString()).Replace(",", ".");
            coordinate = sLong.Trim() + "," + sLat.Trim() + "," + sAlt.Trim();

        }



        public double getLongitude()
        {
            return longitude;
        }
        public double getLatitude()
        {
            return latitude;
        }
        public double getAltitude()
        {
            return altitude;
        }
        public void setAltitude(double alt)
        {
            altitude = alt;
            // Rebuilding through the double overload normalizes the text. For example,
            // 8.50,47.1,0.0 with altitude 3 becomes 8.5,47.1,3.
            createPlacemarkpoint(longitude, latitude, altitude);
        }
        public void setAltitude(String alt)
        {
            try{


                altitude = double.Parse(alt, format);
                createPlacemarkpoint(longitude, latitude, altitude);
            }
            catch(Exception)
            {
                // Input that does not parse sets altitude to 0, and the coordinate text follows.
                altitude = 0;
                createPlacemarkpoint(longitude, latitude, altitude);
            }
        }
        public String getCoordinate()
        {
            return coordinate;
        }
    }
}
