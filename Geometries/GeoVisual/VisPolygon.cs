/*
 * Draws a polygon's outline by projecting its nodes with the world-to-panel matrix and joining
 * consecutive nodes with straight lines. The outline looks closed only if the last node repeats
 * the first. A selected polygon uses a gray dash-dot pen, and VisBoundPolygon overrides Paint to
 * color each edge by its boundary condition.
 */
using System;
using System.Drawing;
using FlowSim.Geometries.GeoData;

namespace FlowSim.Geometries.GeoVisual
{
	/// <summary>
	/// Summary description for VisPolygon.
	/// </summary>
	[Serializable]
	public class VisPolygon : VisBase, IVisual
	{
		/// <summary>
		/// VisBoundPolygon also reads this object's Nodes and BCs.
		/// </summary>
		protected IDataPolygon mDataPolygon;

		public VisPolygon(IDataPolygon dataPolygon)
		{
			mDataPolygon = dataPolygon;
		}
		public VisPolygon(IDataPolygon dataPolygon, Color color) : base(color) {
			mDataPolygon = dataPolygon;
		}

		public IDataBase DataObj {
			get{ return mDataPolygon;}
		}
		
		public virtual void Paint(Graphics g, GeoTransformMatrix worldToPanel) {
			Pen pen;
			if( mSelected)
				pen = new Pen(Color.Gray );
			else 
				pen = new Pen(mColor);
			pen.DashStyle = mSelected ? System.Drawing.Drawing2D.DashStyle.DashDot : System.Drawing.Drawing2D.DashStyle.Solid;
			Geo2D pointA, pointB;
			
			System.Collections.IEnumerator enumerator = mDataPolygon.Nodes.GetEnumerator();
			// An empty list or a single node draws nothing.
			if(enumerator.MoveNext()) {
				pointA = ((DataNode)enumerator.Current).Coords;
				pointA = worldToPanel * pointA;
				while(enumerator.MoveNext()) {
					pointB = ((DataNode)enumerator.Current).Coords;
					pointB = worldToPanel * pointB;
					
					g.DrawLine( pen, (float)pointA.X, (float)pointA.Y, (float)pointB.X, (float)pointB.Y );
					pointA = pointB;
				}
			}
			pen.Dispose();
		}
		
		public override string ToString() {
			System.Resources.ResourceManager geoResources = new System.Resources.ResourceManager("FlowSim.Geometries.GeoVisual.VisGeoStrings", base.GetType().Assembly );
			return geoResources.GetString("Poly") + " [id:" + mDataPolygon.ID.ToString() + "]";
		}
	}
}
