/*
 * Contract each geometry in DataGeoList meets: an ID, a bounding window, writing itself into a
 * GeoMatrix, a panel-space hit test and moving by an offset.
 */
namespace FlowSim.Geometries.GeoData
{
	public interface IDataBase
	{
		int ID
		{
			get;
			set;
		}

		GeoWindowCoords MaxWindow
		{
			get;
		}

		void Discretize(GeoMatrix geoMatrix);

		bool PanelPointOnBoundary(Geo2D panelPoint, double catchRad, GeoTransformMatrix worldToPanel);

		void Move(Geo2D delta);
	}
}
