/*
 * Draws a circle's data object as an ellipse outline. Both corners of its world bounding square go
 * through the world-to-panel matrix, and the ellipse fills the rectangle between them. A selected
 * circle is drawn gray and dash-dot, and ToString builds a localized label with the circle's ID.
 */
using System;
using System.Drawing;
using FlowSim.Geometries.GeoData;

namespace FlowSim.Geometries.GeoVisual
{
	/// <summary>
	/// Summary description for VisCircle.
	/// </summary>
	[Serializable]
	public class VisCircle : VisBase, IVisual
	{
		IDataCircle mDataCircle;
		
		/// <summary>
		/// Creates and holds a new DataCircle; the other constructors wrap an existing one.
		/// </summary>
		public VisCircle(int id, double radius, Geo2D center) {
			mDataCircle = new DataCircle(id, radius, center);
		}
		
		public VisCircle(IDataCircle circle) {
			mDataCircle = circle;
		}
		
		public VisCircle(IDataCircle circle, Color color) : base(color) {
			mDataCircle = circle;
		}
		
		public IDataBase DataObj {
			get{ return mDataCircle;}
		}
		
		public void Paint(Graphics g, GeoTransformMatrix worldToPanel) {
			Pen pen;
			if( mSelected )
				pen = new Pen(Color.Gray );
			else
				pen = new Pen(mColor);
			pen.DashStyle = mSelected ? System.Drawing.Drawing2D.DashStyle.DashDot : System.Drawing.Drawing2D.DashStyle.Solid;
			// The corners are projected separately, so the ellipse's width and height follow the
			// panel scale of each axis.
			Geo2D minPoint = worldToPanel * new Geo2D(mDataCircle.Center.X - mDataCircle.Radius,  mDataCircle.Center.Y - mDataCircle.Radius);
			Geo2D maxPoint = worldToPanel * new Geo2D(mDataCircle.Center.X + mDataCircle.Radius,  mDataCircle.Center.Y + mDataCircle.Radius);

			g.DrawEllipse(pen, (float)minPoint.X, (float)minPoint.Y, (float)(maxPoint.X - minPoint.X), (float)(maxPoint.Y - minPoint.Y) );
			pen.Dispose();
		}
		
		public override string ToString() {
			System.Resources.ResourceManager geoResources = new System.Resources.ResourceManager("FlowSim.Geometries.GeoVisual.VisGeoStrings", base.GetType().Assembly );
			return geoResources.GetString("Circle") + " [id:" + mDataCircle.ID.ToString() + "]";
		}
	}
}
