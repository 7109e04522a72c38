/*
 * Exposes a single read-only X value.
 */
namespace FlowSim.Geometries.GeoData
{
	public interface IDataGeo
	{
		double X
		{
			get;
		}
	}
}
