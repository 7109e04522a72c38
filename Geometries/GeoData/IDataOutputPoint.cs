/*
 * A geometry with settable coordinates and a read-only radius.
 */
namespace FlowSim.Geometries.GeoData
{
	public interface IDataOutputPoint : IDataBase
	{
		Geo2D Coords
		{
			get;
			set;
		}

		double Radius
		{
			get;
		}
	}
}
