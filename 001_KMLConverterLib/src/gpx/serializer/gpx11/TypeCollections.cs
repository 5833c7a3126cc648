/*
 * Typed wrappers over ArrayList for GPX 1.1 tracks, links, waypoints and routes, each with the
 * same five members. The typed Add, Insert, Remove and indexer pass straight to ArrayList. The
 * inherited object-typed members stay reachable, so anything stored through them must be of the
 * element type or the typed indexer's cast throws InvalidCastException.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace KMLConverterLib.gpx.serializer.gpx11
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class trkTypeCollection : ArrayList
    {
        /// <summary>
        /// Returns the added object so a caller can add it and keep working with it in one
        /// expression.
        /// </summary>
        public trkType Add(trkType obj)
        {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Creates a blank trkType, appends it and returns it for the caller to fill in.
        /// </summary>
        public trkType Add()
        {
            return Add(new trkType());
        }

        /// <summary>
        /// index may equal Count to append at the end; a larger index throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, trkType obj)
        {
            base.Insert(index, obj);
        }

        /// <summary>
        /// Removes the first element equal to obj; nothing happens if it is absent.
        /// </summary>
        public void Remove(trkType obj)
        {
            base.Remove(obj);
        }

        /// <summary>
        /// Hides the ArrayList indexer with a typed one: reading casts to trkType, writing stores
        /// the value without a check.
        /// </summary>
        new public trkType this[int index]
        {
            get { return (trkType)base[index]; }
            set { base[index] = value; }
        }
    }

    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class linkTypeCollection : ArrayList
    {
        public linkType Add(linkType obj)
        {
            base.Add(obj);
            return obj;
        }

        public linkType Add()
        {
            return Add(new linkType());
        }

        public void Insert(int index, linkType obj)
        {
            base.Insert(index, obj);
        }

        public void Remove(linkType obj)
        {
            base.Remove(obj);
        }

        new public linkType this[int index]
        {
            get { return (linkType)base[index]; }
            set { base[index] = value; }
        }
    }

    /// <summary>
    /// Same pattern as trkTypeCollection; Gpx11Document also uses it for track segment points.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class wptTypeCollection : ArrayList
    {
        public wptType Add(wptType obj)
        {
            base.Add(obj);
            return obj;
        }

        public wptType Add()
        {
            return Add(new wptType());
        }

        public void Insert(int index, wptType obj)
        {
            base.Insert(index, obj);
        }

        public void Remove(wptType obj)
        {
            base.Remove(obj);
        }

        new public wptType this[int index]
        {
            get { return (wptType)base[index]; }
            set { base[index] = value; }
        }
    }

    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class rteTypeCollection : ArrayList
    {
        public rteType Add(rteType obj)
        {
            base.Add(obj);
            return obj;
        }

        public rteType Add()
        {
            return Add(new rteType());
        }

        public void Insert(int index, rteType obj)
        {
            base.Insert(index, obj);
        }

        public void Remove(rteType obj)
        {
            base.Remove(obj);
        }

        new public rteType this[int index]
        {
            get { return (rteType)base[index]; }
            set { base[index] = value; }
        }
    }
}
