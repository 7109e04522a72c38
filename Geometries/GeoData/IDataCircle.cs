/*
 * A geometry described by a settable center and radius.
 */
namespace FlowSim.Geometries.GeoData
{
	public interface IDataCircle : IDataBase
	{
		Geo2D Center
		{
			get;
			set;
		}

		double Radius
		{
			get;
			set;
		}
	}
}
