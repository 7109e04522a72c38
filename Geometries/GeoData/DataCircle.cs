/*
 * A circular obstacle given by a center and a radius in world units. Discretize maps the bounding
 * box into grid indices. Each cell whose stored world coordinates lie strictly inside the circle
 * becomes VOID, then SOLID if a neighbour lies outside, so the circle ends up as a solid rim
 * around a void interior. PanelPointOnBoundary tests whether a screen point lies near the drawn
 * rim, and Move shifts only the center.
 */
using System;

namespace FlowSim.Geometries.GeoData
{
	/// <summary>
	/// circle DataPolygon
	/// </summary>
	[Serializable]
	public class DataCircle : DataBase, IDataCircle, IDataBase
	{
		Geo2D mCenter;
		double mRad;

		public DataCircle(int id, double rad, Geo2D center) : base(id) {
			mCenter = center;
			mRad = rad;
		}

		public Geo2D Center {
			get{ return mCenter;}
			set{ mCenter = value;}
		}

		public double Radius {
			get{ return mRad;}
			set{ mRad = value;}
		}
		
		/// <summary>
		/// World-space bounding square of the circle, with a side of twice the radius.
		/// </summary>
		public GeoWindowCoords MaxWindow {
			get {
				return new GeoWindowCoords(mCenter.X - mRad,  mCenter.Y - mRad,
										mCenter.X + mRad,  mCenter.Y + mRad);
			}
		}
		
		public void Discretize(GeoMatrix geoMatrix) {
			double[,,] matrix = geoMatrix.Matrix;

			Geo2D minPoint = new Geo2D(mCenter.X - mRad,  mCenter.Y - mRad) * geoMatrix.WorldGeoMatrixTransformer.Matrix;
			Geo2D maxPoint = new Geo2D(mCenter.X + mRad,  mCenter.Y + mRad) * geoMatrix.WorldGeoMatrixTransformer.Matrix;
			// Grid cells are taken by rounding the world corners of the bounding box. The cell
			// loop reads neighbours at X±1 and Y±1, so it stays off the grid's outer ring.
			int  minX = Math.Max((int)(minPoint.X + 0.5), 1);
			int  minY = Math.Max((int)(minPoint.Y + 0.5), 1);
			int  maxX = Math.Min((int)(maxPoint.X + 0.5), geoMatrix.SizeX - 2);
			int  maxY = Math.Min((int)(maxPoint.Y + 0.5), geoMatrix.SizeY - 2);

			// in Circle mit Rändern => "4"
			for(int X = minX; X <= maxX; X++) {
				for(int Y = minY; Y <= maxY; Y++) {
					// The distance is measured from the cell's stored world coordinates (XW, YW),
					// not from its indices, and a cell exactly on the radius counts as outside.
					if(System.Math.Sqrt( System.Math.Pow(mCenter.X - matrix[X,Y,GMI.XW], 2.0 ) +
						System.Math.Pow(mCenter.Y - matrix[X,Y,GMI.YW], 2.0 ) )
						< mRad)
					{
						// A cell is first set VOID and is turned SOLID as soon as one neighbour
						// checked below lies farther than the radius from the center. For example,
						// with center (0,0), radius 1, a cell at (0.9,0) and a neighbour at
						// (1.2,0), the cell becomes SOLID.
						geoMatrix.Matrix[X,Y,GMI.TYPE] = NodeType.VOID;
						//wenn äußere Punkte nicht in Kreis => Rand !
						if(System.Math.Sqrt( System.Math.Pow(mCenter.X - matrix[X-1,Y-1,GMI.XW], 2.0 ) +
							System.Math.Pow(mCenter.Y - matrix[X-1,Y-1,GMI.YW], 2.0 ) )
							> mRad)
							geoMatrix.Matrix[X,Y,GMI.TYPE] = NodeType.SOLID;
						else if( System.Math.Sqrt( System.Math.Pow(mCenter.X - matrix[X,Y-1,GMI.XW], 2.0 ) +
							System.Math.Pow(mCenter.Y - matrix[X,Y-1,GMI.YW], 2.0 ) )
							> mRad)
							geoMatrix.Matrix[X,Y,GMI.TYPE] = NodeType.SOLID;
						else if( System.Math.Sqrt( System.Math.Pow(mCenter.X - matrix[X+1,Y-1,GMI.XW], 2.0 ) +
							System.Math.Pow(mCenter.Y - matrix[X+1,Y-1,GMI.YW], 2.0 ) )
							> mRad)
							geoMatrix.Matrix[X,Y,GMI.TYPE] = NodeType.SOLID;
						else if( System.Math.Sqrt( System.Math.Pow(mCenter.X - matrix[X+1,Y,GMI.XW], 2.0 ) +
							System.Math.Pow(mCenter.Y - matrix[X+1,Y,GMI.YW], 2.0 ) )
							> mRad)
							geoMatrix.Matrix[X,Y,GMI.TYPE] = NodeType.SOLID;
						else if( System.Math.Sqrt( System.Math.Pow(mCenter.X - matrix[X+1,Y+1,GMI.XW], 2.0 ) +
							System.Math.Pow(mCenter.Y - matrix[X+1,Y+1,GMI.YW], 2.0 ) )
							> mRad)
							geoMatrix.Matrix[X,Y,GMI.TYPE] = NodeType.SOLID;
						else if( System.Math.Sqrt( System.Math.Pow(mCenter.X - matrix[X,Y+1,GMI.XW], 2.0 ) +
							System.Math.Pow(mCenter.Y - matrix[X,Y+1,GMI.YW], 2.0 ) )
							> mRad)
							geoMatrix.Matrix[X,Y,GMI.TYPE] = NodeType.SOLID;
						else if( X-1 >= minX && Y+1<= maxY && System.Math.Sqrt( System.Math.Pow(mCenter.X - matrix[X-1,Y+1,GMI.XW], 2.0 ) +
							System.Math.Pow(mCenter.Y - matrix[X-1,Y+1,GMI.YW], 2.0 ) )
							> mRad)
							geoMatrix.Matrix[X,Y,GMI.TYPE] = NodeType.SOLID;
						else if( System.Math.Sqrt( System.Math.Pow(mCenter.X - matrix[X-1,Y,GMI.XW], 2.0 ) +
							System.Math.Pow(mCenter.Y - matrix[X-1,Y,GMI.YW], 2.0 ) )
							> mRad)
							geoMatrix.Matrix[X,Y,GMI.TYPE] = NodeType.SOLID;
					}
				}
			}
		}

		/// <summary>
		/// Works in panel space. The on-screen radius is the panel X distance from the projected
		/// center to the projected point one radius to its right. The point hits when its distance
		/// from the projected center is within catchRad of that radius; for example, a panel radius
		/// of 50 and a catchRad of 3 accept distances from 47 to 53.
		/// </summary>
		public bool PanelPointOnBoundary(Geo2D panelPoint, double catchRad, GeoTransformMatrix worldToPanel) {
			// A negative catch radius is treated as its absolute value.
			catchRad = System.Math.Abs(catchRad);
			Geo2D centerInPanel = mCenter * worldToPanel;
			Geo2D radiusPointInPanel = new Geo2D (mCenter.X +  mRad, mCenter.Y) * worldToPanel;
			double r = radiusPointInPanel.X - centerInPanel.X;
			double rMin = r - catchRad;
			double rMax = r + catchRad;

			//1 Distanz des Punkte vom Zentrum überprüfen
			double dist = System.Math.Sqrt( (centerInPanel.X - panelPoint.X)*(centerInPanel.X - panelPoint.X) +
				(centerInPanel.Y - panelPoint.Y)*(centerInPanel.Y - panelPoint.Y) );
				
				System.Diagnostics.Trace.WriteLine("Radius World: " + mRad);
				System.Diagnostics.Trace.WriteLine("Radius Panel: " + r);
			
			if( (dist >= rMin) &&
				(dist <= rMax) ) {
				return true;
			} else {
				return false;
			}
		}
		
		public void Move(Geo2D delta) {
			mCenter += delta;
		}
	}
}
