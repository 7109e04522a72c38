/*
 * A polygon whose edges each carry their own boundary condition. Each node after the first appends
 * a default DataBC, so the list holds one entry per edge, and Discretize plots edge k with BCs[k].
 * When the outline is closed, the cells inside it are then marked FLUID.
 */
using System;
using System.Collections;

namespace FlowSim.Geometries.GeoData
{
	/// <summary>
	/// Summary description for DataBoundPolygon's.
	/// </summary>
	[Serializable]
	public class DataBoundPolygon : DataPolygon
	{
		ArrayList mDataBCs;

		public DataBoundPolygon(int id) : base(id) 
		{
			mDataBCs = new ArrayList();
		}

		public override ArrayList BCs {
			get{ return mDataBCs;}
		}

		public override void AddNode(Geo2D point) {
			// The first node opens no edge, so the BC list stays one entry shorter than the node
			// list; for example, four nodes give three BCs.
			if(mNodes.Count >= 1)
				mDataBCs.Add(new DataBC());
			base.AddNode(point);
		}

		public override void Discretize(GeoMatrix geoMatrix) {
			Geo2D pointA, pointB;

			System.Collections.IEnumerator enumerator = mNodes.GetEnumerator();
			int currentBC = 0;
			if( enumerator.MoveNext() ) {
				pointA = ((DataNode)enumerator.Current).Coords * geoMatrix.WorldGeoMatrixTransformer.Matrix;
				while(enumerator.MoveNext() ) {
					pointB = ((DataNode)enumerator.Current).Coords * geoMatrix.WorldGeoMatrixTransformer.Matrix;
					// currentBC advances in step with the edges, so the edge from node k to node
					// k+1 is written with mDataBCs[k].
					plotLine(geoMatrix, pointA, pointB, (DataBC)mDataBCs[currentBC++]);
					pointA = pointB;
				}
			}

			// filling inner polygons
			if(mNodes.Count >= 2 && mNodes[(mNodes.Count - 1)].Coords == mNodes[0].Coords) {
				// The fill box and the interior test are the same as in DataPolygon.Discretize;
				// only the cell type written and the types it leaves alone differ.
				Geo2D maxPoint = geoMatrix.WorldGeoMatrixTransformer.Matrix * MaxWindow.MaxCoords;
				Geo2D minPoint = geoMatrix.WorldGeoMatrixTransformer.Matrix * MaxWindow.MinCoords;
				int minX = Math.Max((int)(minPoint.X), 0);
				int maxX = Math.Min((int)(maxPoint.X + 0.5), geoMatrix.SizeX - 1);
				int minY = Math.Max((int)(minPoint.Y), 0);
				int maxY = Math.Min((int)(maxPoint.Y + 0.5), geoMatrix.SizeY - 1);
				for(int X = minX; X <= maxX; X++) { 
					for(int Y = minY; Y <= maxY; Y++) {
						if ( PointInObject(new Geo2D(geoMatrix.Matrix[X,Y,GMI.XW], geoMatrix.Matrix[X,Y,GMI.YW]))) {
							// The fill marks interior cells as FLUID but leaves any edge cells
							// already plotted as wall, inflow or outflow.
							if( geoMatrix.Matrix[X,Y,GMI.TYPE] != NodeType.SOLID &&
								geoMatrix.Matrix[X,Y,GMI.TYPE] != NodeType.VEL &&
								geoMatrix.Matrix[X,Y,GMI.TYPE] != NodeType.PRESS)
							{
								geoMatrix.Matrix[X,Y,GMI.TYPE] = NodeType.FLUID;
							}
						}

					}
				}
			}
		}
	}
}
