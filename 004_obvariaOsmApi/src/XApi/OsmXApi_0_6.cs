/*
 * A concrete OsmXApi that uses the base class defaults unchanged.
 */
namespace obvaria.OsmApi.XApi
{
	public class OsmXApi_0_6 : OsmXApi
	{
		public OsmXApi_0_6()
		{
		}
	}
}
