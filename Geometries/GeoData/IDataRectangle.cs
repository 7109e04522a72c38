/*
 * A geometry given by two settable corners, PointDL and PointUR.
 */
namespace FlowSim.Geometries.GeoData
{
	public interface IDataRectangle : IDataBase
	{
		Geo2D PointDL
		{
			get;
			set;
		}

		Geo2D PointUR
		{
			get;
			set;
		}
	}
}
