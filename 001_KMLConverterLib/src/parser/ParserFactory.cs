/*
 * Maps a numeric format code, or a file's extension, to a new parser instance. The integer codes
 * are protected constants exposed through read-only static properties. getParser(String) picks a
 * code from the extension and calls getParser(int); csv and txt files are the exception and are
 * handed to CSVParserIdentifier with the full path. Both lookups store their result in the parser
 * field and return that field, so a factory remembers the last parser it produced.
 */
using System;

namespace KMLConverterLib.parser
{
    public class ParserFactory
    {
        /// <summary>
        /// These are the values getParser(int) accepts. The constants are protected, so outside
        /// callers reach them through the static properties below.
        /// </summary>
        protected  const int KMLPARSER = 0;
        protected  const int CSVPARSER = 1;
        protected  const int GPXPARSER = 2;
        protected const int OVLPARSER = 3;
        protected const int ASCPARSER = 4;
        protected const int ITNPARSER = 5;
        protected const int OSMPARSER = 6;
        protected const int NMEAPARSER = 7;
        protected const int LOCPARSER = 8;
        protected const int PTHPARSER = 9;
        protected const int BCRPARSER = 10;
        protected const int KOMPASSPARSER = 11;
        protected const int PLTOZIPARSER = 12;
        protected const int GARMINWPTPARSER = 13;
        protected const int TCXPARSER = 14;
        protected const int TRACKSPACEPARSER = 15;

        /// <summary>
        /// Holds the parser from the most recent lookup; a later lookup that matches nothing
        /// returns it again.
        /// </summary>
        protected IParser parser;

        public static int KML
        { get { return KMLPARSER; } }
        public static int CSV
        { get { return CSVPARSER; } }
        public static int GPX
        { get { return GPXPARSER; } }
        public static int OVL
        { get { return OVLPARSER; } }

        public static int ASC
        {
            get { return ASCPARSER; }
        }
        public static int ITN
        {
            get { return ITNPARSER; }
        }
        public static int OSM
        {
            get { return OSMPARSER; }
        }
        public static int NMEA
        {
            get { return NMEAPARSER; }
        }
        public static int LOC
        {
            get { return LOCPARSER; }
        }
        public static int PTH
        {
            get { return PTHPARSER; }
        }

        public static int BCR
        {
            get { return BCRPARSER; }
        }
        public static int KOMPASS
        {
            get { return KOMPASSPARSER; }
        }

        public static int PLTOZI
        {
            get { return PLTOZIPARSER; }
        }

        public static int GARMINWPT
        {
            get { return GARMINWPTPARSER; }
        }

        public static int TCX
        {
            get { return TCXPARSER; }
        }
        
        /// <summary>
        /// Named TRACKSAPCE as it stands; it returns the code for TrackspaceParser.
        /// </summary>
        public static int TRACKSAPCE
        {
            get { return TRACKSPACEPARSER; }
        }

        public ParserFactory()
        {
        }
        /// <summary>
        /// Creates a new parser on every matching call, so two lookups never return the same
        /// instance. A code outside 0 to 15 leaves the field unchanged: a fresh factory returns
        /// null, and a used one returns its previous parser.
        /// </summary>
        public IParser getParser(int type)
        {
            if (type == KMLPARSER)
            {
                this.parser = new KMLParser();
        
            }
            else if(type==CSVPARSER)
            {
                this.parser = new CSVParser();
            }
            else if (type == GPXPARSER)
            {
                this.parser = new GPXParser();
            }
            else if (type == OVLPARSER)
            {
                this.parser = new OvlParser();
            }
            else if(type == ASCPARSER)
            {
                this.parser=new AscParser();
            }
            else if (type == ITNPARSER)
            {
                this.parser = new ItnParser();
            }
            else if (type == OSMPARSER)
            {
                this.parser = new OsmParser();
            }
            else if (type == NMEAPARSER)
            {
                this.parser = new NMEAParser();
            }
            else if (type == LOCPARSER)
            {
                this.parser = new LocParser();
            }
            else if (type == PTHPARSER)
            {
                this.parser = new PthParser();
            }
            else if (type == BCRPARSER)
            {
                this.parser = new BcrParser();
            }
            else if (type == KOMPASSPARSER)
            {
                this.parser = new KompassParser();
            }
            else if (type == PLTOZIPARSER)
            {
                this.parser = new PltOziParser();
            }
            else if (type == GARMINWPTPARSER)
            {
                this.parser = new GarminWptParser();
            }
            else if (type == TCXPARSER)
            {
                this.parser = new TCXParser();
            }
            else if (type == TRACKSPACEPARSER)
            {
                this.parser = new TrackspaceParser();
            }
            return this.parser;
        }

        public IParser getParser(String filename)
        {
            // The full path is kept for CSVParserIdentifier, because filename is overwritten with
            // the extension next.
            String path = filename;
            // Only the extension is tested, so a folder or name holding ".loc" or ".tk" before it
            // does not count; lower-casing lets extensions match in any case.
            filename = System.IO.Path.GetExtension(filename).ToLower();
            // Matching uses Contains on the extension, so a longer extension that starts with a
            // listed one also matches. For example, .kmzx goes to KMLParser and .tkx to the
            // Kompass branch.
            if (filename.Contains(".kml")||filename.Contains(".kmz"))
            {
                this.parser = getParser(KML);
            }
            else if (filename.Contains(".csv")|| filename.Contains(".txt"))
            {
                // CSVParserIdentifier inspects the file at the full path, and whatever parser it
                // returns is stored and returned.
                this.parser = CSVParserIdentifier.getParserForFile(path);
            }
            else if (filename.Contains(".gpx"))
            {
                this.parser = getParser(GPX);
            }
            else if(filename.Contains(".ovl"))
            {
                this.parser = getParser(OVL);
            }
            else if (filename.Contains(".asc"))
            {
                this.parser = getParser(ASC);
            }
            else if (filename.Contains(".itn"))
            {
                this.parser = getParser(ITN);
            }
            else if (filename.Contains(".osm"))
            {
                this.parser = getParser(OSM);
            }
            else if (filename.Contains(".nmea")||filename.Contains(".log"))
            {
                // A .log file is read as NMEA data, the same as .nmea.
                this.parser = getParser(NMEA);
            }
            else if (filename.Contains(".loc"))
            {
                this.parser = getParser(LOC);
            }
            else if (filename.Contains(".pth"))
            {
                this.parser = getParser(PTH);
            }
            else if (filename.Contains(".bcr"))
            {
                this.parser = getParser(BCR);
            }
            else if (filename.Contains(".tk"))
            {
                this.parser = getParser(KOMPASS);
            }
            else if (filename.Contains(".plt"))
            {
                this.parser = getParser(PLTOZI);
            }
            else if (filename.Contains(".wpt"))
            {
                this.parser = getParser(GARMINWPT);
            }
            else if (filename.Contains(".tcx"))
            {
                this.parser = getParser(TCX);
            }
            else if (filename.Contains(".tsf"))
            {
                this.parser = getParser(TRACKSAPCE);
            }
            
            
            return this.parser;
        }
    }
}
