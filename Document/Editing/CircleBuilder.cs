using System.Drawing;
using System.Windows.Forms;

using FlowSim.Geometries;
using FlowSim.Geometries.GeoData;
using FlowSim.Geometries.GeoVisual;


namespace FlowSim.Document.Editing
{
	/// <summary>
	/// This class is a builder for circles. It decides on the basis of the nodes
	/// entered by the user which shape built. 
	/// </summary>
	public class CircleBuilder : BaseBuilder, IGeoBuilder
	{
		// PRIVATE MEMBERS
		private	VisCircle			mVisCircle = null;			// visual circle object
		private	DataCircle			mDataCircle = null;			// data circle object


		// PUBLIC METHODES
		public CircleBuilder(FlowGeoEditor flowGeoEditor) : base(flowGeoEditor)
		{
		}

		/// <summary>
		/// Beginnt einen neuen Kreis im übergebenen Panelpunkt
		/// </summary>
		public void Begin(Geo2D panelPoint, GeoTransformMatrix panelToWorld)
		{
			setStartPoint(panelPoint, panelToWorld);
			mDataCircle = new DataCircle(0, 0.0, mStartPointWorld);
			mVisCircle = new VisCircle(mDataCircle, Color.Gray);
			invalidate();
		}

		/// <summary>
		/// Radius = Abstand zwischen Mittelpunkt und übergebenem Panelpunkt
		/// </summary>
		public void CalcRadius(Geo2D panelPoint, GeoTransformMatrix panelToWorld)
		{
			Geo2D delta = panelPoint * panelToWorld - mStartPointWorld;
			mDataCircle.Radius = System.Math.Sqrt(delta.X * delta.X + delta.Y * delta.Y);
			invalidate();
		}
		/// <summary>
		/// Setzt die Member auf Initialwerte
		/// </summary>
		public void Reset()
		{
			// After a reset Paint draws nothing, and Create will throw until a new circle is set.
			mVisCircle = null;
			mDataCircle = null;
		}

		/// <summary>
		/// Gibt ein IVisual Objekt zurück
		/// </summary>
		/// <returns></returns>
		public IVisual Create()
		{		
			// Requires a circle in progress; with mVisCircle null this throws a
			// NullReferenceException.
			mVisCircle.Colour = Color.Black;

			IVisual visCircle = mVisCircle;
			// The local copy holds the visual, so clearing the members here does not lose the
			// returned object.
			Reset();
			return visCircle;
		}


		/// <summary>
		/// Draws the circle
		/// </summary>
		/// <param name="graph"><see cref="Graphics">Graphics object</see></param>
		/// <param name="worldToPanel"><see cref="GeoTransformMatrix">GeoTransformMatrix object</see></param>
		public void Paint(Graphics graph, GeoTransformMatrix worldToPanel)
		{
			if (mVisCircle != null)
			{
				mVisCircle.Paint(graph, worldToPanel);
			}
		}
	}
}
