/*
 * Holds one named placemark: a name, a description, an optional PlacemarkPoint for a single
 * location, optional linestring text for a path, and a selection flag that starts as true. The
 * exporters read isSelected to decide which points to write, and CompareTo orders placemarks by
 * name.
 */
using System;
using KMLConverterLib.kml.utils;
using System.Xml.Serialization;

namespace KMLConverterLib.kml
{
    [Serializable]
    [XmlType("Waypoints")]
    public class Placemark:IComparable
    {
        string name;
        PlacemarkPoint coordinate;
        string description;
        string linestring;
        bool selected = true;

        public Placemark()
        {
        }
        [XmlElement("Name")]
        public string PlacemarkName
        {
            set { name = value; }
            get { return name; }
        }
        [XmlElement("Description")]
        public string PlacemarkDescription
        {
            set { description = value; }
            get { return description; }
        }

        /// <summary>
        /// Reads the value through the point. With no point set, the null coordinate throws and the
        /// catch returns 0, so a placemark without a point reads as 0,0; Latitute and Altitude do
        /// the same.
        /// </summary>
        public double Longitude
        {
            get {


                try
                {
                    double longi = coordinate.getLongitude();
                    return longi;
                }
                catch(Exception)
                {
                    return 0;
                }
             }
            set { }
        }

        public double Latitute
        {
            get
            {
                try
                {
                    double lati = coordinate.getLatitude();
                    return lati;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            set { }
        }

        public double Altitude
        {
            get
            {
                try
                {
                    double alti = coordinate.getAltitude();
                    return alti;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            set { ;}
        }

        /// <summary>
        /// Left out of XML serialization, so a deserialized placemark keeps the field initializer's
        /// value of true.
        /// </summary>
        [XmlIgnore]
        public bool PlacemarkSelected
        {
            set { selected = value; }
            get { return selected; }
        }




        public Placemark(String name, String description)
        {
            this.name = name;
            this.description = description;
        }
        public void setPlacemarkpoint(PlacemarkPoint coordinate)
        {
            this.coordinate = coordinate;
        }
        public PlacemarkPoint getPlacemarkpoint()
        {
            return coordinate;
        }
        public String getLinestring()
        {
            return linestring;
        }
        public void setLinestring(String l)
        {
            linestring = l;
        }
        public String getName()
        {
            return name;
        }
        public bool isSelected()
        {
            return selected;
        }
        public void setSelected(bool sel)
        {
            this.selected = sel;
        }

        /// <summary>
        /// Orders by name using culture-sensitive string comparison. If ob is not a Placemark, ob
        /// is null, or this name is null, the caught exception makes it return -1. If only ob's
        /// name is null, the result is 1.
        /// </summary>
        public int CompareTo(object ob)
        {
            try
            {
                Placemark a = (Placemark)ob;
                return name.CompareTo(a.name);

            }
            catch(Exception)
            {
                return -1;
            }
        }
    }
}
