using System.Drawing;
using System.Windows.Forms;

using FlowSim.Geometries;
using FlowSim.Geometries.GeoData;
using FlowSim.Geometries.GeoVisual;


namespace FlowSim.Document.Editing
{
	/// <summary>
	/// This class is a builder for rectanges. It decides on the basis of the nodes
	/// entered by the user which shape built. 
	/// </summary>
	public class RectangleBuilder : BaseBuilder, IGeoBuilder
	{
		private	VisRectangle			mVisRectangle = null;			// visual rectangle object
		private	DataRectangle			mDataRectangle = null;			// data rectangle object


		// PUBLIC METHODES
		/// <summary>
		/// Erzegt ein neues RectangleBuilder-Objekt
		/// </summary>		
		public RectangleBuilder(FlowGeoEditor flowGeoEditor) : base(flowGeoEditor)
		{
		}

		/// <summary>
		/// Beginnt ein neues Rechteck im übergebenen Panelpunkt
		/// </summary>
		public void Begin(Geo2D panelPoint, GeoTransformMatrix panelToWorld)
		{
			setStartPoint(panelPoint, panelToWorld);
			mDataRectangle = new DataRectangle(0, mStartPointWorld, mStartPointWorld);
			mVisRectangle = new VisRectangle(mDataRectangle, Color.Gray);
			invalidate();
		}

		/// <summary>
		/// Diagonale vom Startpunkt zum übergebenen Panelpunkt; DL erhält die kleineren Koordinaten
		/// </summary>
		public void CalcDiagonal(Geo2D panelPoint, GeoTransformMatrix panelToWorld)
		{
			Geo2D point = panelPoint * panelToWorld;
			mDataRectangle.PointDL = new Geo2D(System.Math.Min(point.X, mStartPointWorld.X), System.Math.Min(point.Y, mStartPointWorld.Y));
			mDataRectangle.PointUR = new Geo2D(System.Math.Max(point.X, mStartPointWorld.X), System.Math.Max(point.Y, mStartPointWorld.Y));
			invalidate();
		}

		/// <summary>
		/// Setzt die Member auf Initialwerte
		/// </summary>
		public void Reset()
		{
			mVisRectangle = null;
			mDataRectangle = null;
		}

		/// <summary>
		/// Gibt ein IVisual Objekt zurück
		/// </summary>
		/// <returns></returns>
		public IVisual Create()
		{		
			// Requires a rectangle in progress; with mVisRectangle null this throws before Reset
			// is reached.
			mVisRectangle.Colour = Color.Black;

			IVisual visRectangle = mVisRectangle;
			// The local copy keeps the visual that is returned after the members are cleared.
			Reset();
			return visRectangle;
		}


		/// <summary>
		/// Draws the rectangle
		/// </summary>
		/// <param name="graph"><see cref="Graphics">Graphics object</see></param>
		/// <param name="worldToPanel"><see cref="GeoTransformMatrix">GeoTransformMatrix object</see></param>
		public void Paint(Graphics graph, GeoTransformMatrix worldToPanel)
		{
			if (mVisRectangle != null)
			{
				mVisRectangle.Paint(graph, worldToPanel);
			}
		}
	}
}
