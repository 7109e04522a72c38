/*
 * Draws a boundary polygon edge by edge and colors each edge by its DataBC type: SOLID in the
 * polygon's own color, VEL in green and PRESS in red. An edge whose DataBC is selected, or every
 * edge when the whole polygon is selected, is drawn with a gray dash-dot pen instead. ToString
 * returns a localized label with the polygon ID.
 */
using System;
using System.Drawing;
using FlowSim.Geometries.GeoData;

namespace FlowSim.Geometries.GeoVisual
{
	/// <summary>
	/// Summary description for VisBoundPolygon.
	/// </summary>
	[Serializable]
	public class VisBoundPolygon : VisPolygon
	{
		public VisBoundPolygon(IDataPolygon dataPolygon) : base(dataPolygon)
		{
		}
		public VisBoundPolygon(IDataPolygon dataPolygon, Color color) : base(dataPolygon, color) {
		}
		
		public override void Paint(Graphics g, GeoTransformMatrix worldToPanel) {
			Pen pen;
			if( mSelected)
				pen = new Pen(Color.Gray );
			else 
				pen = new Pen(mColor);
			pen.DashStyle = mSelected ? System.Drawing.Drawing2D.DashStyle.DashDot : System.Drawing.Drawing2D.DashStyle.Solid;
			Pen tHilitePen = new Pen(Color.Gray);
			tHilitePen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
			Pen usePen;
			Geo2D pointA, pointB;
			DataBC dataBC;
			int edgeIndex = 0;

			System.Collections.IEnumerator enumerator = mDataPolygon.Nodes.GetEnumerator();
			if(enumerator.MoveNext()) {
				pointA = ((DataNode)enumerator.Current).Coords;
				pointA = worldToPanel * pointA;

				while(enumerator.MoveNext()) {
					pointB = ((DataNode)enumerator.Current).Coords;
					pointB = worldToPanel * pointB;
					// Edge index k pairs nodes k and k+1 with BCs[k], which matches the
					// one-BC-per-edge list that DataBoundPolygon.AddNode builds.
					dataBC = (DataBC)mDataPolygon.BCs[edgeIndex];
					// Any other type code leaves the pen with the color of the previous edge, or
					// with its starting color on the first edge.
					switch((int)dataBC.Type) {
						case (int)NodeType.SOLID:
							pen.Color = mColor;
							break;
						case (int)NodeType.VEL:
							pen.Color = Color.Green;
							break;
						case (int)NodeType.PRESS:
							pen.Color = Color.Red;
							break;
					}
					if(dataBC.Selected || mSelected)
						usePen = tHilitePen;
					else
						usePen = pen;

					g.DrawLine( usePen, (float)pointA.X, (float)pointA.Y, (float)pointB.X, (float)pointB.Y );
					pointA = pointB;
					edgeIndex++;
				}
			}
			pen.Dispose();
			tHilitePen.Dispose();
		}
		
		public override string ToString() {
			System.Resources.ResourceManager geoResources = new System.Resources.ResourceManager("FlowSim.Geometries.GeoVisual.VisGeoStrings", base.GetType().Assembly );
			return geoResources.GetString("Bound") + " [id:" + mDataPolygon.ID.ToString() + "]";
		}
	}
}
