/*
 * Exposes read-only node coordinates as a Geo2D.
 */
namespace FlowSim.Geometries.GeoData
{
	public interface IDataNode
	{
		Geo2D Coords
		{
			get;
		}
	}
}
