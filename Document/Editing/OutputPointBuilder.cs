using System.Drawing;
using System.Windows.Forms;

using FlowSim.Geometries;
using FlowSim.Geometries.GeoData;
using FlowSim.Geometries.GeoVisual;


namespace FlowSim.Document.Editing
{
	/// <summary>
	/// Summary description for OutputPointBuilder.
	/// </summary>
	public class OutputPointBuilder : BaseBuilder, IGeoBuilder
	{
		private VisOutputPoint		mVisOutputPoint = null;			// visual output point object
		private DataOutputPoint		mDataOutputPoint = null;		// data output point object

		/// <summary>
		/// Erzegt ein neues OutputPointBuilder-Objekt
		/// </summary>		
		public OutputPointBuilder(FlowGeoEditor flowGeoEditor) : base(flowGeoEditor)
		{
		}

		/// <summary>
		/// Setzt einen neuen Ausgabepunkt in den übergebenen Panelpunkt
		/// </summary>
		public void Begin(Geo2D panelPoint, GeoTransformMatrix panelToWorld)
		{
			setStartPoint(panelPoint, panelToWorld);
			mDataOutputPoint = new DataOutputPoint(0, mStartPointWorld);
			mVisOutputPoint = new VisOutputPoint(mDataOutputPoint, Color.Gray);
			invalidate();
		}

		/// <summary>
		/// Setzt die Member auf Initialwerte
		/// </summary>
		public void Reset()
		{
			mVisOutputPoint = null;
			mDataOutputPoint = null;
		}

		/// <summary>
		/// Gibt ein IVisual Objekt zurück
		/// </summary>
		/// <returns></returns>
		public IVisual Create()
		{		
			// Output points are finished in dark olive green; there must be an output point in
			// progress, or this throws.
			mVisOutputPoint.Colour = Color.DarkOliveGreen;

			IVisual visOutputPoint = mVisOutputPoint;
			// The visual is taken out first, so the builder can be cleared without losing the
			// returned object.
			Reset();
			return visOutputPoint;
		}


		/// <summary>
		/// Draws the OutputPoint
		/// </summary>
		/// <param name="graph"><see cref="Graphics">Graphics object</see></param>
		/// <param name="worldToPanel"><see cref="GeoTransformMatrix">GeoTransformMatrix object</see></param>
		public void Paint(Graphics graph, GeoTransformMatrix worldToPanel)
		{
			if (mVisOutputPoint != null)
			{
				mVisOutputPoint.Paint(graph, worldToPanel);
			}
		}
	}
}
