/*
 * Draws an output point as a filled disc spanning the panel rectangle between the two projected
 * corners of its fixed-radius bounding square. The disc is gray when selected and in its own color
 * otherwise. ToString labels the point with the circle resource string and its ID.
 */
using System;
using System.Drawing;
using FlowSim.Geometries.GeoData;

namespace FlowSim.Geometries.GeoVisual
{
	/// <summary>
	/// Summary description for VisOutputPoint.
	/// </summary>
	[Serializable]
	public class VisOutputPoint : VisBase, IVisual
	{
		IDataOutputPoint mDataOutputPoint;
		
		/// <summary>
		/// Creates and holds a new DataOutputPoint; the other constructors wrap an existing one.
		/// </summary>
		public VisOutputPoint(int id, Geo2D coords) {
			mDataOutputPoint = new DataOutputPoint(id, coords);
		}
		
		public VisOutputPoint(IDataOutputPoint outputPoint) {
			mDataOutputPoint = outputPoint;
		}
		
		public VisOutputPoint(IDataOutputPoint outputPoint, Color color) : base(color) {
			mDataOutputPoint = outputPoint;
		}
		
		public IDataBase DataObj {
			get{ return mDataOutputPoint;}
		}
		
		public void Paint(Graphics g, GeoTransformMatrix worldToPanel) {
			Brush brush;
			if( mSelected )
				brush = new SolidBrush(Color.Gray);
			else
				brush = new SolidBrush(mColor);
			Geo2D minPoint = worldToPanel * new Geo2D(mDataOutputPoint.Coords.X - mDataOutputPoint.Radius,  mDataOutputPoint.Coords.Y - mDataOutputPoint.Radius);
			Geo2D maxPoint = worldToPanel * new Geo2D(mDataOutputPoint.Coords.X + mDataOutputPoint.Radius,  mDataOutputPoint.Coords.Y + mDataOutputPoint.Radius);
			
			g.FillEllipse(brush, (float)minPoint.X, (float)minPoint.Y, (float)(maxPoint.X - minPoint.X), (float)(maxPoint.Y - minPoint.Y) );
			// A new brush is made on each call, so it is disposed before Paint returns.
			brush.Dispose();
		}
		
		public override string ToString() {
			// nested strings aren't possible so we take the Circle-String to avoid double entries
			System.Resources.ResourceManager geoResources = new System.Resources.ResourceManager("FlowSim.Geometries.GeoVisual.VisGeoStrings", base.GetType().Assembly );
			return geoResources.GetString("Circle") + " [id:" + mDataOutputPoint.ID.ToString() + "]";
		}
	}
}
