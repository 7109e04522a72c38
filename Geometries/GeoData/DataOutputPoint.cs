/*
 * A marker point with a fixed world radius of 2. It writes nothing into the grid. It is hit-tested
 * like DataCircle: a panel point counts when its distance from the projected center lies within
 * catchRad of the projected radius.
 */
using System;

namespace FlowSim.Geometries.GeoData
{
	/// <summary>
	/// output point DataPolygon
	/// </summary>
	[Serializable]
	public class DataOutputPoint : DataBase, IDataOutputPoint, IDataBase
	{
		Geo2D mCoords;
		/// <summary>
		/// There is no setter and no other write, so every output point has this radius.
		/// </summary>
		double mRad = 2.0;

		public DataOutputPoint(int id, Geo2D coords) : base(id) {
			mCoords = coords;
		}

		public Geo2D Coords {
			get{ return mCoords;}
			set{ mCoords = value;}
		}

		public double Radius {
			get{ return mRad;}
		}
		
		public GeoWindowCoords MaxWindow {
			get {
				return new GeoWindowCoords(mCoords.X - mRad,  mCoords.Y - mRad,
					mCoords.X + mRad,  mCoords.Y + mRad);
			}
		}
		
		/// <summary>
		/// Output points take no part in turning the geometry into grid cells.
		/// </summary>
		public void Discretize(GeoMatrix geoMatrix) {
			// do nothing
		}

		public bool PanelPointOnBoundary(Geo2D panelPoint, double catchRad, GeoTransformMatrix worldToPanel)
		{
			catchRad = System.Math.Abs(catchRad);
			Geo2D centerInPanel = mCoords * worldToPanel;
			Geo2D radiusPointInPanel = new Geo2D (mCoords.X +  mRad, mCoords.Y) * worldToPanel;
			double r = radiusPointInPanel.X - centerInPanel.X;
			double rMin = r - catchRad;
			double rMax = r + catchRad;

			double dist = System.Math.Sqrt( (centerInPanel.X - panelPoint.X)*(centerInPanel.X - panelPoint.X) +
				(centerInPanel.Y - panelPoint.Y)*(centerInPanel.Y - panelPoint.Y) );

			if( (dist >= rMin) &&
				(dist <= rMax) ) 
				return true;
			return false;
		}
		
		public void Move(Geo2D delta) {
			mCoords += delta;
		}
	}
}
