/*
 * Turns Garmin coordinate text, made of a hemisphere letter, whole degrees and decimal minutes,
 * into signed decimal degrees; both public methods split the text and hand the parts to getValue.
 */
using System;
using System.Globalization;

namespace KMLConverterLib.parser
{
    public class GarminCalculator
    {
        /// <summary>
        /// en-GB parsing expects a point as the decimal separator.
        /// </summary>
        protected static IFormatProvider format = new CultureInfo("en-GB", true);

        /// <summary>
        /// Converts a value like E00812.345 (direction, degrees, minutes) to degrees
        /// </summary>
        public static double getLongitutde(string v)
        {
            // W or S, in either case, makes the value negative; any other letter counts as
            // positive.
            string direction = v.Substring(0, 1);
            string value = v.Substring(1);
            int factor = 1;
            if (direction.ToLower().Equals("w") || direction.ToLower().Equals("s"))
            {
                factor = -1;
            }
            // Longitude uses three degree digits: E00812.345 splits into 008 and 12.345, giving 8
            // + 12.345 / 60 = 8.20575.
            string degrees = value.Substring(0, 3);
            string minutes = value.Substring(3);
            return getValue(degrees, minutes, factor);
        }

        /// <summary>
        /// Converts a value like N4712.345 (direction, degrees, minutes) to degrees
        /// </summary>
        public static double getLatitutde(string v)
        {
            string direction = v.Substring(0, 1);
            string value = v.Substring(1);
            int factor = 1;
            if (direction.ToLower().Equals("w") || direction.ToLower().Equals("s"))
            {
                factor = -1;
            }
            // Latitude uses two degree digits: S4712.345 gives -(47 + 12.345 / 60) = -47.20575.
            string degrees = value.Substring(0, 2);
            string minutes = value.Substring(2);
            return getValue(degrees, minutes, factor);
        }

        protected static double getValue(string hour, string minute_and_second, int faktor)
        {
            // Text shorter than the split point throws from Substring, and non-numeric parts throw
            // FormatException here.
            double degrees = double.Parse(hour, format);
            double minutes = double.Parse(minute_and_second, format);
            return (degrees + minutes / 60d) * faktor;
        }
    }
}
