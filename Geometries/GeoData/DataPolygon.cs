/*
 * An open or closed outline of numbered world-space nodes that becomes obstacle cells in the grid.
 * Discretize maps each pair of consecutive nodes through the world-to-grid matrix. It rasterizes
 * each edge with a Bresenham-style walk (plotLine, then plotLineA, then plotLineB) that writes a
 * DataBC's type, pressure and velocity into each cell. If the last node equals the first, cells
 * inside are then marked VOID using the even-odd PointInObject test. PanelPointOnEdge hit-tests a
 * screen point against the edges.
 */
using System;
using System.Collections;

namespace FlowSim.Geometries.GeoData
{
	/// <summary>
	/// Summary description for DataPolygon's.
	/// </summary>
	[Serializable]
	public class DataPolygon : DataBase, IDataPolygon, IDataBase
	{
		protected DataNodeList mNodes;
		/// <summary>
		/// The next node ID starts at 1 and increments on each AddNode, so the nodes are numbered
		/// 1, 2, 3 in the order they are added.
		/// </summary>
		protected int mNodeID;

		public DataPolygon(int id) : base(id) {
			mNodes = new DataNodeList();
			mNodeID = 1;
		}

		public DataNodeList Nodes {
			get{ return mNodes;}
		}

		/// <summary>
		/// Plain polygons carry no per-edge boundary conditions; DataBoundPolygon overrides this
		/// with one DataBC per edge.
		/// </summary>
		public virtual ArrayList BCs {
			get {return null;}
		}
		
		public GeoWindowCoords MaxWindow {
			get {
				// The bounds start near the extremes of double, so the first node sets all four of
				// them; with no nodes the window stays inverted, with min greater than max.
				double tMinX = 1.7e+308;
				double tMaxX = -1.7e+308;
				double tMinY = 1.7e+308;
				double tMaxY = -1.7e+308;

				foreach(DataNode dataNode in mNodes) {
					Geo2D tCoords = dataNode.Coords;
					if (tMaxX < tCoords.X)
						tMaxX = tCoords.X;
					if (tMinX > tCoords.X)
						tMinX = tCoords.X;
					if (tMaxY < tCoords.Y)
						tMaxY = tCoords.Y;
					if (tMinY > tCoords.Y)
						tMinY = tCoords.Y;
				}
				return new GeoWindowCoords(tMinX, tMinY, tMaxX, tMaxY);
			}
		}
		
		public virtual void AddNode(Geo2D point) {
			mNodes.Add(new DataNode(mNodeID++, point));
		}

		// Bresenham - Algorithmus --> wenn dy/dx > 1 so vertausche xarr und yarr
		protected void plotLine( GeoMatrix geoMatrix, Geo2D pointA, Geo2D pointB, DataBC dataBC) {
			// Endpoints are rounded to the nearest cell by adding 0.5 and truncating, so 3.6 gives
			// 4 and 3.4 gives 3. The cast truncates toward zero, so -0.7 gives 0.
			int xa = (int)(pointA.X + 0.5);
			int ya = (int)(pointA.Y + 0.5);
			int xb = (int)(pointB.X + 0.5);
			int yb = (int)(pointB.Y + 0.5);
			// left to right
			if( xa <= xb)
				plotLineA( xa, ya, xb, yb, geoMatrix, dataBC);
			// right to left
			else
				plotLineA( xb, yb, xa, ya, geoMatrix, dataBC);

		}

		/// <summary>
		/// Chooses the stepping axis. For a slope magnitude of at most 1 the walk steps along x.
		/// Steeper lines swap x and y (invert), and steep downward lines also swap their endpoints
		/// so that the stepped coordinate increases. For example, (0,0)-(2,5) is walked as
		/// (0,0)-(5,2) with invert set.
		/// </summary>
		protected void plotLineA(int xa, int ya, int xb, int yb, GeoMatrix geoMatrix, DataBC dataBC) {
			// invert = false
			if( System.Math.Abs(yb - ya) <= (xb - xa))
				plotLineB(xa, ya, xb, yb, false, geoMatrix, dataBC);
			// invert = true
			else if(yb - ya > xb - xa)
				plotLineB(ya, xa, yb, xb, true, geoMatrix, dataBC);
			// invert & mirror
			else
				plotLineB(yb, xb, ya, xa, true, geoMatrix, dataBC);
		}

		// creates each single point in a given line
		protected void plotLineB(int xa, int ya, int xb, int yb, bool invert, GeoMatrix geoMatrix, DataBC dataBC) {
			// invert not inverted
			if( !invert) {
				// The start cell is written before the loop, and each write is bounds-checked, so
				// the parts of a line outside the grid are skipped.
				if(xa >= 0 && xa < geoMatrix.SizeX && ya >= 0 && ya < geoMatrix.SizeY) {
					geoMatrix.Matrix[xa,ya,GMI.TYPE] = dataBC.Type;
					geoMatrix.Matrix[xa,ya,GMI.PRESS] = dataBC.Pressure;
					geoMatrix.Matrix[xa,ya,GMI.UX] = dataBC.Velocity.X;
					geoMatrix.Matrix[xa,ya,GMI.UY] = dataBC.Velocity.Y;
				}
			}
			// inverted
			else {
				if(ya >= 0 && ya < geoMatrix.SizeX && xa >= 0 && xa < geoMatrix.SizeY) {
					geoMatrix.Matrix[ya,xa,GMI.TYPE] = dataBC.Type;
					geoMatrix.Matrix[ya,xa,GMI.PRESS] = dataBC.Pressure;
					geoMatrix.Matrix[ya,xa,GMI.UX] = dataBC.Velocity.X;
					geoMatrix.Matrix[ya,xa,GMI.UY] = dataBC.Velocity.Y;
				}
			}
			// errorY adds the slope on each step, and crossing ±0.5 moves currY by one cell and
			// takes 1 off the error. For slope 0.4, (0,0)-(5,2) visits y = 0,0,1,1,2,2. When xb
			// equals xa the loop does not run, so the slope is never divided by zero.
			int currY = ya;	// currY is currY point at next x axis
			double errorY = 0;	// is for calculation the next y axis "y" as closest int of yKorr
			
			// direction from the start point to the end point (left to right)

			for( int x = xa + 1; x <= xb; x++) 
			{
				// current error of "y" next point axis < 0.5
				errorY += ( (double)(yb - ya) / (double)(xb - xa));
				// next point axis > 0.5
				if( errorY > 0.5) {
					currY++;
					errorY -= 1.0;
				}
				// next point axis < -0.5
				else if( errorY < -0.5) {
					currY--;
					errorY += 1.0;
				}
				// invert not inverted
				if( !invert) {
					if(x >= 0 && x < geoMatrix.SizeX && currY >= 0 && currY < geoMatrix.SizeY) {
						geoMatrix.Matrix[x,currY,GMI.TYPE] = dataBC.Type;
						geoMatrix.Matrix[x,currY,GMI.PRESS] = dataBC.Pressure;
						geoMatrix.Matrix[x,currY,GMI.UX] = dataBC.Velocity.X;
						geoMatrix.Matrix[x,currY,GMI.UY] = dataBC.Velocity.Y;
					}
				}
				// inverted
				else {
					if(x >= 0 && x < geoMatrix.SizeY && currY >= 0 && currY < geoMatrix.SizeX) {
						geoMatrix.Matrix[currY,x,GMI.TYPE] = dataBC.Type;
						geoMatrix.Matrix[currY,x,GMI.PRESS] = dataBC.Pressure;
						geoMatrix.Matrix[currY,x,GMI.UX] = dataBC.Velocity.X;
						geoMatrix.Matrix[currY,x,GMI.UY] = dataBC.Velocity.Y;
					}
				}
			}
		}
		
		public virtual void Discretize(GeoMatrix geoMatrix) {

			Geo2D pointA, pointB;

			System.Collections.IEnumerator enumerator = mNodes.GetEnumerator();
			if( enumerator.MoveNext() ) {
				pointA = ((DataNode)enumerator.Current).Coords * geoMatrix.WorldGeoMatrixTransformer.Matrix;
				while(enumerator.MoveNext() ) {
					pointB = ((DataNode)enumerator.Current).Coords * geoMatrix.WorldGeoMatrixTransformer.Matrix;
					// Plain polygon edges use a default DataBC: solid walls with zero pressure and
					// zero velocity.
					plotLine(geoMatrix, pointA, pointB, new DataBC());
					pointA = pointB;
				}
			}

			// filling closed polygons
			if(mNodes.Count >= 2 && mNodes[(mNodes.Count - 1)].Coords == mNodes[0].Coords) {
				// The fill box spans the world bounding box mapped into grid indices. Min values
				// truncate and max values round up so edge cells are included; the box is cut to
				// the grid.
				Geo2D maxPoint = geoMatrix.WorldGeoMatrixTransformer.Matrix * MaxWindow.MaxCoords;
				Geo2D minPoint = geoMatrix.WorldGeoMatrixTransformer.Matrix * MaxWindow.MinCoords;
				int minX = Math.Max((int)(minPoint.X), 0);
				int maxX = Math.Min((int)(maxPoint.X + 0.5), geoMatrix.SizeX - 1);
				int minY = Math.Max((int)(minPoint.Y), 0);
				int maxY = Math.Min((int)(maxPoint.Y + 0.5), geoMatrix.SizeY - 1);
				for(int X = minX; X <= maxX; X++) { 
					for(int Y = minY; Y <= maxY; Y++) {
						// Cells are tested by their stored world coordinates; inside cells already
						// plotted as SOLID keep that type.
						if ( PointInObject(new Geo2D(geoMatrix.Matrix[X,Y,GMI.XW], geoMatrix.Matrix[X,Y,GMI.YW]))) {
							if(geoMatrix.Matrix[X,Y,GMI.TYPE] != NodeType.SOLID) {
								geoMatrix.Matrix[X,Y,GMI.TYPE] = NodeType.VOID;
							}
						}

					}
				}
			}
		}
		
		/// <summary>
		/// Even-odd test that counts the edges crossed by a ray from the point toward +X. It needs
		/// a closed outline of at least four nodes (a triangle or larger); otherwise it returns
		/// false. An edge counts only when it straddles the point's Y, inclusive at one end, so a
		/// ray through a shared vertex counts it once.
		/// </summary>
		public bool PointInObject(Geo2D worldPoint) {
			if (mNodes[0].Coords != mNodes[mNodes.Count -1].Coords ||
				mNodes.Count < 4 )
				return false;
			int intersectCount = 0;
			double dY;
			Geo2D _p1, _p2;
			System.Collections.IEnumerator enumerator = mNodes.GetEnumerator();
			if( enumerator.MoveNext() ) {
				_p1 = ((DataNode)enumerator.Current).Coords;
				while(enumerator.MoveNext() ) {
					_p2 = ((DataNode)enumerator.Current).Coords;
					if( (_p1.Y <= worldPoint.Y && _p2.Y > worldPoint.Y) ||
						(_p1.Y > worldPoint.Y && _p2.Y <=worldPoint.Y) )
					{
						// The fraction along the edge at the point's height; the straddle test
						// guarantees that the two Y values differ.
						dY = (worldPoint.Y - _p1.Y) / (_p2.Y - _p1.Y);
						if(worldPoint.X < _p1.X + dY * (_p2.X - _p1.X) )
							intersectCount++;
					}
					_p1 = _p2;
				}
			}
			//if even number -> false otherwise true
			if((intersectCount & 1) != 1)
				return false;
			return true;
		}

		public bool PanelPointOnBoundary(Geo2D panelPoint, double catchRad, GeoTransformMatrix worldToPanel){
			if( PanelPointOnEdge(panelPoint, catchRad, worldToPanel) != 0) 
					return true;
			return false;
		}

		/// <summary>
		/// Returns the 1-based number of the first edge within catchRad of the panel point, or 0 if
		/// none is; edge k joins nodes k-1 and k. lambda places the foot of the perpendicular on a
		/// scale where -1 is the begin point, 1 is the end point and 0 is the midpoint. Inside that
		/// range the perpendicular distance is used; outside it, the distance to the nearer
		/// endpoint is used.
		/// </summary>
		public int PanelPointOnEdge(Geo2D panelPoint, double catchRad, GeoTransformMatrix worldToPanel) {
			if(mNodes.Count <= 1)
				return 0;

			catchRad = System.Math.Abs(catchRad);
			Geo2D pointBegin, pointEnd, footPoint;
			double lambda,abstand;
			int no_edge = 0;
			
			System.Collections.IEnumerator enumerator = mNodes.GetEnumerator();
			if(enumerator.MoveNext() ) {
				pointBegin = ((DataNode)enumerator.Current).Coords * worldToPanel;
				
				while(enumerator.MoveNext()) {
					no_edge = no_edge + 1;
					pointEnd = ((DataNode)enumerator.Current).Coords * worldToPanel;
					lambda = 2.0*(panelPoint.X * pointEnd.X) - 2.0 * (panelPoint.X * pointBegin.X) + 2.0 * (panelPoint.Y * pointEnd.Y) - 2.0 *(panelPoint.Y*pointBegin.Y) + (pointBegin.Y*pointBegin.Y) + (pointBegin.X*pointBegin.X) - (pointEnd.Y*pointEnd.Y) - (pointEnd.X*pointEnd.X);

					// A zero-length edge gives a NaN lambda, which fails the range test and falls
					// back to the endpoint distance.
					lambda /= (pointEnd.Y*pointEnd.Y) - (2.0 * pointEnd.Y * pointBegin.Y) + (pointBegin.Y*pointBegin.Y) + (pointEnd.X*pointEnd.X) - (2.0 * pointEnd.X * pointBegin.X) + (pointBegin.X*pointBegin.X);

					// lamda passing edge
					if ( System.Math.Abs(lambda) <= 1.0) {
						footPoint = new Geo2D( (pointBegin.X * (0.5 - 0.5 * lambda) + pointEnd.X * (0.5 + 0.5 * lambda) ),
							(pointBegin.Y * ( 0.5 - 0.5 * lambda) + pointEnd.Y * (0.5 + 0.5 * lambda) ) );
						abstand = System.Math.Sqrt((footPoint.X - panelPoint.X) * (footPoint.X - panelPoint.X) + (footPoint.Y - panelPoint.Y) * (footPoint.Y - panelPoint.Y));
					}
					// lamda outside border
					else {
						double abstand1 = System.Math.Sqrt((pointBegin.X - panelPoint.X) * (pointBegin.X - panelPoint.X) + (pointBegin.Y - panelPoint.Y) * (pointBegin.Y - panelPoint.Y));
						double abstand2 = System.Math.Sqrt((pointEnd.X - panelPoint.X) * (pointEnd.X - panelPoint.X) + (pointEnd.Y - panelPoint.Y) * (pointEnd.Y - panelPoint.Y));
						abstand = abstand1 <= abstand2 ? abstand1 : abstand2;
					}
					if( abstand <= catchRad) {
						System.Diagnostics.Trace.WriteLine("DataPolygon.PointOnPoundary Kante: " + no_edge);
						return no_edge;
					}
					pointBegin = pointEnd;
				}
			}
			return 0;
		}
		
		/// <summary>
		/// Each node moves in place by the same delta, so a closed outline stays closed.
		/// </summary>
		public void Move(Geo2D delta) {
			foreach(DataNode node in mNodes)
				node.Move(delta);
		}
	}
}
