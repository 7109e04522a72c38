using System;
using FlowSim.Geometries.GeoData;

namespace FlowSim.Geometries.GeoData
{
	/// <summary>
	/// Summary description for DataRectangle.
	/// </summary>
	[Serializable]
	public class DataRectangle : DataBase, IDataRectangle, IDataBase
	{
		private Geo2D mPointDownLeft;
		private Geo2D mPointUpRight;

		/// <summary>
		/// The corners are stored as given. Discretize and MaxWindow expect DL to hold the smaller
		/// world coordinates.
		/// </summary>
		public DataRectangle(int id, Geo2D pointDL, Geo2D pointUR) : base(id) {
			mPointDownLeft = pointDL;
			mPointUpRight = pointUR;
		}

		public Geo2D PointDL {
			get{ return mPointDownLeft;}
			set{ mPointDownLeft = value;}
		}

		public Geo2D PointUR {
			get{ return mPointUpRight;}
			set{ mPointUpRight = value;}
		}
		
		public GeoWindowCoords MaxWindow {
			get {
				return new GeoWindowCoords(mPointDownLeft.X, mPointDownLeft.Y, mPointUpRight.X,  mPointUpRight.Y);
			}
		}
		
		public void Discretize(GeoMatrix geoMatrix) {
			// borders are discretized as "wall"
			Geo2D minPoint = mPointDownLeft * geoMatrix.WorldGeoMatrixTransformer.Matrix;
			Geo2D maxPoint = mPointUpRight * geoMatrix.WorldGeoMatrixTransformer.Matrix;
			// Both corners are rounded to grid cells. The outermost ring of cells becomes SOLID and
			// everything enclosed becomes VOID, overwriting what was there before.
			int minX = (int)(minPoint.X + 0.5);
			int minY = (int)(minPoint.Y + 0.5);
			int maxX = (int)(maxPoint.X + 0.5);
			int maxY = (int)(maxPoint.Y + 0.5);
			// Only the part inside the grid is written.
			for(int X = Math.Max(minX, 0); X <= Math.Min(maxX, geoMatrix.SizeX - 1); X++) {
				for(int Y = Math.Max(minY, 0); Y <= Math.Min(maxY, geoMatrix.SizeY - 1); Y++) {
					if(X == minX || X == maxX
						|| Y == minY || Y == maxY )
					{
						geoMatrix.Matrix[X,Y,GMI.TYPE] = NodeType.SOLID;
					} else {
						geoMatrix.Matrix[X,Y,GMI.TYPE] = NodeType.VOID;
					}
				}
			}
		}
		
		/// <summary>
		/// Hit test against the four sides in panel space. The side ranges assume that the panel Y
		/// of the DL corner is greater than that of the UR corner, which is the case when the
		/// transform flips the Y axis.
		/// </summary>
		public bool PanelPointOnBoundary(Geo2D panelPoint, double catchRad, GeoTransformMatrix worldToPanel) {
			catchRad = System.Math.Abs(catchRad);
			Geo2D minPoint = mPointDownLeft * worldToPanel;
			Geo2D maxPoint = mPointUpRight * worldToPanel;
			// projection on lateral side
			if (panelPoint.Y >= (maxPoint.Y - catchRad) && panelPoint.Y <= (minPoint.Y + catchRad)) {
				// projection on left side
				if (System.Math.Abs(panelPoint.X - minPoint.X) < catchRad) {
					return true;
				}
				// projection on right side
				if (System.Math.Abs(panelPoint.X - maxPoint.X) < catchRad) {
					return true;
				}
			}
			// projection on top or bottom side
			if (panelPoint.X >= (minPoint.X - catchRad) && panelPoint.X <= (maxPoint.X + catchRad)) {
				// projection on side through the down-left corner
				if (System.Math.Abs(panelPoint.Y - minPoint.Y) < catchRad) {
					return true;
				}
				// projection on side through the up-right corner
				if (System.Math.Abs(panelPoint.Y - maxPoint.Y) < catchRad) {
					return true;
				}
			}
			return false;
		}
		
		public void Move(Geo2D delta) {
			mPointDownLeft += delta;
			mPointUpRight += delta;
		}
	}
}
