/*
 * A concrete OSMAPI that uses the base upload behavior without changes.
 */
namespace obvaria.OsmApi.Api
{
	public class OSMAPI_v06 : OSMAPI
	{
		public OSMAPI_v06()
		{
		}
	}
}
