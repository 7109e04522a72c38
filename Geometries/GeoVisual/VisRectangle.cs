/*
 * Draws an IDataRectangle as an outline through a world-to-panel transform, solid in its own
 * colour or dashed gray when selected. Its display name is a resource string followed by the
 * rectangle's ID.
 */
using System;
using System.Drawing;
using System.Resources;

using FlowSim.Geometries.GeoData;

namespace FlowSim.Geometries.GeoVisual
{
	[Serializable]
	public class VisRectangle : VisBase, IVisual
	{
		private IDataRectangle		mDataRectangle = null;
		
		//////////////////////////////////////////////////////////////////////////
		// construction/destruction
		
		public VisRectangle(IDataRectangle dataRectangle)
		{
			mDataRectangle = dataRectangle;
		}

		public VisRectangle(IDataRectangle dataRectangle, Color color) : base(color)
		{
			mDataRectangle = dataRectangle;
		}

		public IDataBase DataObj
		{
			get { return mDataRectangle; }
		}
		
		//////////////////////////////////////////////////////////////////////////
		// implementation of FlowSim.Geometries.GeoVisual:IVisual

		public void Paint(Graphics g, GeoTransformMatrix worldToPanel)
		{
			// A new pen is created for each paint and disposed at the end.
			Pen p = (mSelected) ? new Pen(Color.Gray) : new Pen(mColor);
			p.DashStyle = (mSelected) ? 
				System.Drawing.Drawing2D.DashStyle.Dash :
				System.Drawing.Drawing2D.DashStyle.Solid;

			// The corners are rebuilt with their Y values swapped, so the first point passed to
			// DrawRectangle carries PointUR.Y and the size is measured from it.
			Geo2D panelDL = new Geo2D(mDataRectangle.PointDL.X, mDataRectangle.PointUR.Y) * worldToPanel;
			Geo2D panelUR = new Geo2D(mDataRectangle.PointUR.X, mDataRectangle.PointDL.Y) * worldToPanel;

			g.DrawRectangle(p, 
				(float) panelDL.X, 
				(float) panelDL.Y, 
				(float) (panelUR.X - panelDL.X), 
				(float) (panelUR.Y - panelDL.Y));

			p.Dispose();
		}

		//////////////////////////////////////////////////////////////////////////
		// overrides
		
		public override string ToString()
		{
			// The resource set is looked up again on every call, and the Rect entry must exist in
			// VisGeoStrings for this assembly.
			ResourceManager resMgr = new ResourceManager("FlowSim.Geometries.GeoVisual.VisGeoStrings", this.GetType().Assembly);

			return resMgr.GetString("Rect") + " [id:" + mDataRectangle.ID.ToString() + "]";
		}
	}
}
