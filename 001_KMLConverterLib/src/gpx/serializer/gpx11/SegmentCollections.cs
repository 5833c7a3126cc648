/*
 * Typed ArrayList wrappers for trksegType and ptType items; trkType keeps its segments in a
 * trksegTypeCollection. Add stores the object and returns that same reference, and the
 * parameterless Add creates a new instance, stores it and returns it, so a caller can append first
 * and fill in afterwards. The indexer hides ArrayList's object indexer and casts on read, so an
 * item of another type put in through the untyped ArrayList methods throws InvalidCastException
 * when it is read back.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace KMLConverterLib.gpx.serializer.gpx11
{
    /// <summary>
    /// Typed wrappers over ArrayList for track segments and segment points, like the ones in
    /// TypeCollections.cs.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class trksegTypeCollection : ArrayList
    {
        public trksegType Add(trksegType obj)
        {
            base.Add(obj);
            return obj;
        }

        public trksegType Add()
        {
            return Add(new trksegType());
        }

        public void Insert(int index, trksegType obj)
        {
            base.Insert(index, obj);
        }

        /// <summary>
        /// Removes only the first item equal to obj; when none matches, the list is left as it was.
        /// </summary>
        public void Remove(trksegType obj)
        {
            base.Remove(obj);
        }

        new public trksegType this[int index]
        {
            get { return (trksegType)base[index]; }
            set { base[index] = value; }
        }
    }

    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class ptTypeCollection : ArrayList
    {
        public ptType Add(ptType obj)
        {
            base.Add(obj);
            return obj;
        }

        public ptType Add()
        {
            return Add(new ptType());
        }

        public void Insert(int index, ptType obj)
        {
            base.Insert(index, obj);
        }

        public void Remove(ptType obj)
        {
            base.Remove(obj);
        }

        new public ptType this[int index]
        {
            get { return (ptType)base[index]; }
            set { base[index] = value; }
        }
    }
}
