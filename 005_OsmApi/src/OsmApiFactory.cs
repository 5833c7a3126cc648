/*
 * Hands every caller a new Osm06Impl, the 0.6 implementation.
 */
using OsmApi.impl;

namespace OsmApi
{
    public class OsmApiFactory
    {
        public static IOsmApi getInstance()
        {

            return new Osm06Impl();
        }
    }
}
