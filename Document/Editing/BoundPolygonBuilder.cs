using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using FlowSim.Geometries;
using FlowSim.Geometries.GeoData;
using FlowSim.Geometries.GeoVisual;


namespace FlowSim.Document.Editing
{
	/// <summary>
	/// abgeleiteter PolygonBuilder für den Randpolygon.
	/// Es wird z.B. der Knoten bei Erstellung des Polygons NICHT verschwinden!
	/// </summary>
	public class BoundPolygonBuilder : PolygonBuilder
	{	// PRIVATE MEMBERS
		private	ArrayList				mEdges;
		protected	Rectangle			mPolyRect;						// polygon rect zwischen zwei maus-pos
		protected	GeoWindowCoords		mWorldWindow;


		// PUBLIC METHODS
		/// <summary>
		/// Initialisiert ein neues BoundPolygonBuilder-Objekt
		/// </summary>
		/// <param name="flowGeoEditor">FlowSim.Document.Editing.FlowGeoEditor object</param>
		public BoundPolygonBuilder(FlowGeoEditor flowGeoEditor) : base(flowGeoEditor)
		{
			mEdges = new ArrayList();
			mPolyRect = new Rectangle();	// polygon rect zwischen zwei maus-pos
		}

		/// <summary>
		/// Ein Randpolygon wird als DataBoundPolygon/VisBoundPolygon aufgebaut
		/// </summary>
		protected override void newPolygon()
		{
			mDataPolygon = new DataBoundPolygon(0);
			mVisPolygon = new VisBoundPolygon(mDataPolygon, Color.Gray);
		}

		/// <summary>
		/// Beginnt das Rechteck, aus dem CreateFromRect das Randpolygon erzeugt
		/// </summary>
		public void BeginRect(Geo2D panelPoint, GeoTransformMatrix panelToWorld)
		{
			setStartPoint(panelPoint, panelToWorld);
			mPolyRect = new Rectangle();
			mWorldWindow = new GeoWindowCoords(mStartPointWorld.X, mStartPointWorld.Y, mStartPointWorld.X, mStartPointWorld.Y);
			invalidate();
		}

		/// <summary>
		/// Rechteck zwischen Startpunkt und übergebenem Panelpunkt, im Panel und in der Welt
		/// </summary>
		public void CalcDiagonal(Geo2D panelPoint, GeoTransformMatrix panelToWorld)
		{
			Geo2D point = panelPoint * panelToWorld;
			mPolyRect = Rectangle.FromLTRB((int)System.Math.Min(panelPoint.X, mStartPointPanel.X), (int)System.Math.Min(panelPoint.Y, mStartPointPanel.Y),
				(int)System.Math.Max(panelPoint.X, mStartPointPanel.X), (int)System.Math.Max(panelPoint.Y, mStartPointPanel.Y));
			mWorldWindow = new GeoWindowCoords(System.Math.Min(point.X, mStartPointWorld.X), System.Math.Min(point.Y, mStartPointWorld.Y),
				System.Math.Max(point.X, mStartPointWorld.X), System.Math.Max(point.Y, mStartPointWorld.Y));
			invalidate();
		}

		/// <summary>
		/// True while at least one boundary-condition edge is held in mEdges.
		/// </summary>
		public bool EdgeSelected
		{
			get
			{
				if (mEdges.Count != 0)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Gibt ein IVisual Objekt zurück
		/// </summary>
		/// <returns></returns>
		public override IVisual Create()
		{
			if (mFlagRemoveLastNode)
			{
				mDataPolygon.Nodes.RemoveAt(mDataPolygon.Nodes.Count - 1);
			}
			// Boundary polygons are finished in blue, whereas the plain polygon builder uses
			// black.
			mVisPolygon.Colour = Color.Blue;

			IVisual visPoly = mVisPolygon;
			Reset();
			return visPoly;			
		}

		/// <summary>
		/// Erstellt einen Polygon aus dem aktuellen Fenster
		/// </summary>
		/// <returns></returns>
		public IVisual CreateFromRect()
		{
			// Builds a closed rectangle from mWorldWindow: five nodes, with the first corner
			// repeated at the end. For a window of 0..10 by 0..5 the nodes are (0,0), (0,5),
			// (10,5), (10,0), (0,0).
			mDataPolygon = new DataBoundPolygon(0);
			mDataPolygon.AddNode(new Geo2D(mWorldWindow.MinX, mWorldWindow.MinY));
			mDataPolygon.AddNode(new Geo2D(mWorldWindow.MinX, mWorldWindow.MaxY));
			mDataPolygon.AddNode(new Geo2D(mWorldWindow.MaxX, mWorldWindow.MaxY));
			mDataPolygon.AddNode(new Geo2D(mWorldWindow.MaxX, mWorldWindow.MinY));
			mDataPolygon.AddNode(new Geo2D(mWorldWindow.MinX, mWorldWindow.MinY));

			IVisual visPoly = new VisBoundPolygon(mDataPolygon, Color.Blue);
			// Reset does not touch the returned visual, because visPoly was created before
			// mDataPolygon is cleared.
			Reset();
			return visPoly;	
		}

		/// <summary>
		/// Setzt die Member auf Initialwerte
		/// </summary>
		public override void Reset()
		{
			// polygon rect zwischen zwei maus-pos
			mPolyRect = new Rectangle();
			
			mFlagRemoveLastNode = false;

			// Kennzeichen
			mFlagBuilding = false;
			
			mVisPolygon = null;
			mDataPolygon = null;

			try
			{
				// Deselects every collected edge before the list is emptied, so no edge stays
				// marked as selected after a reset.
				foreach (DataBC edge in mEdges)
				{
					edge.Selected = false;
				}
				mEdges.Clear();
			}
			catch (Exception e)
			{
				MessageBox.Show("Fehler in BoundPolyBuilder.Reset()" + "\n\n" + e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Draws the polygon in progress; when there is none, it draws the red helper rectangle if
		/// one has been set.
		/// </summary>
		public override void Paint(Graphics graph, GeoTransformMatrix worldToPanel)
		{
			if (mVisPolygon != null)
			{
				mVisPolygon.Paint(graph, worldToPanel);
			}
			else if (!mPolyRect.IsEmpty)
			{
				Pen penRect = new Pen(System.Drawing.Color.Red);
				graph.DrawRectangle(penRect, mPolyRect);
				// The pen is disposed right away because a new one is created on every paint.
				penRect.Dispose();
			}
		}

	}
}
