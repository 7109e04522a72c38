using System;
using System.Drawing;
using FlowSim.Geometries.GeoData;
using FlowSim.Geometries.GeoVisual;

namespace FlowSim.Dialogs
{
	/// <summary>
	/// Polygon dialog for the boundary polygon: always closed, drawn in blue.
	/// </summary>
	public class DlgBoundPolygon : DlgPolygon
	{
		public DlgBoundPolygon()
		{
			mDataPoly = new DataBoundPolygon(0);
			checkBoxClosed.Checked = true;
			checkBoxClosed.Enabled = false;
		}

		public override IVisual VisGeoObj
		{
			get
			{
				return new VisBoundPolygon( this.mDataPoly, Color.Blue );
			}
		}
	}
}
