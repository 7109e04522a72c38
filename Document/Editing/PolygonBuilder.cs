using System.Drawing;
using System.Windows.Forms;

using FlowSim.Geometries;
using FlowSim.Geometries.GeoData;
using FlowSim.Geometries.GeoVisual;


namespace FlowSim.Document.Editing
{
	/// <summary>
	/// Summary description for PolygonBuilder.
	/// </summary>
	public class PolygonBuilder : BaseBuilder, IPolygonBuilder, IGeoBuilder
	{
		// PROTECTED MEMBERS
		protected	IVisual					mVisPolygon = null;				// mezzase referenz auf polygon
		/// <summary>
		/// Set together with mVisPolygon while a polygon is being drawn; Reset clears both to null,
		/// and Create, Close and RemoveLastNode assume it is set.
		/// </summary>
		protected	IDataPolygon			mDataPolygon = null;			// mezzase referenz auf polygon
		/// <summary>
		/// When true, the last node in mDataPolygon is a provisional node that Create and Close
		/// drop before finishing the polygon.
		/// </summary>
		protected	bool				mFlagRemoveLastNode = false;
		protected	bool				mFlagBuilding = false;

		// PUBLIC METHODES
		/// <summary>
		/// Erzegt ein neues PolygonBuilder-Objekt
		/// </summary>		
		public PolygonBuilder(FlowGeoEditor flowGeoEditor) : base(flowGeoEditor)
		{
		}

		/// <summary>
		/// Beginnt ein neues Polygon im übergebenen Panelpunkt
		/// </summary>
		public void Begin(Geo2D panelPoint, GeoTransformMatrix panelToWorld)
		{
			setStartPoint(panelPoint, panelToWorld);
			newPolygon();
			mDataPolygon.AddNode(mStartPointWorld);
			mFlagRemoveLastNode = false;
			mFlagBuilding = true;
			invalidate();
		}

		/// <summary>
		/// Legt das Daten- und Visualisierungsobjekt des neuen Polygons an
		/// </summary>
		protected virtual void newPolygon()
		{
			mDataPolygon = new DataPolygon(0);
			mVisPolygon = new VisPolygon(mDataPolygon, Color.Gray);
		}

		/// <summary>
		/// Führt den vorläufigen letzten Knoten dem übergebenen Panelpunkt nach
		/// </summary>
		public void CalcNode(Geo2D panelPoint, GeoTransformMatrix panelToWorld)
		{
			if (!mFlagBuilding)
				return;
			Geo2D point = panelPoint * panelToWorld;
			if (mFlagRemoveLastNode)
			{
				DataNode lastNode = mDataPolygon.Nodes[mDataPolygon.Nodes.Count - 1];
				lastNode.Move(point - lastNode.Coords);
			}
			else
			{
				mDataPolygon.AddNode(point);
				mFlagRemoveLastNode = true;
			}
			invalidate();
		}

		public bool Building
		{
			get
			{
				return mFlagBuilding;
			}
		}
		
		/// <summary>
		/// Gibt ein IVisual-Objekt zurück
		/// </summary>
		/// <returns></returns>
		public virtual IVisual Create()
		{		
			// Drops the provisional last node so it does not end up in the finished polygon.
			if (mFlagRemoveLastNode)
			{
				mDataPolygon.Nodes.RemoveAt(mDataPolygon.Nodes.Count - 1);
			}
			// Create must only be called while a polygon is in progress; with mVisPolygon null
			// this line throws.
			mVisPolygon.Colour = Color.Black;

			IVisual visPoly = mVisPolygon;
			// The reference is copied before Reset, because Reset sets mVisPolygon to null.
			Reset();
			return visPoly;			
		}


		public void AddNode()
		{
			// Clearing the flag keeps the current last node, so Create and Close will no longer
			// remove it.
			mFlagRemoveLastNode = false;
			this.OnInvalidate(new InvalidateEventArgs(new System.Drawing.Rectangle()));
		}

		/// <summary>
		/// schließt das Polygon
		/// </summary>
		public void Close()
		{
			// With no polygon in progress nothing is closed, and only a repaint is requested.
			if (mDataPolygon != null)
			{
				if (mFlagRemoveLastNode)
				{
					mDataPolygon.Nodes.RemoveAt(mDataPolygon.Nodes.Count - 1);
					mFlagRemoveLastNode = false;
				}
				// Closing repeats the start point as the last node, so the first and last nodes
				// are equal.
				mDataPolygon.AddNode(mStartPointWorld);
			}
			this.OnInvalidate(new InvalidateEventArgs(new System.Drawing.Rectangle()));
		}

		/// <summary>
		/// löscht den letzten hinzugefügten Knoten
		/// </summary>
		public void RemoveLastNode()
		{
			// letzten Knoten löschen
			mDataPolygon.Nodes.RemoveAt(mDataPolygon.Nodes.Count - 1);
		}


		/// <summary>
		/// Setzt die Member auf Initialwerte
		/// </summary>
		public virtual void Reset()
		{
			// Leaves the builder idle: Building is false and Paint draws nothing until a new
			// polygon is started.
			mFlagRemoveLastNode = false;

			// Kennzeichen
			mFlagBuilding = false;
			
			mVisPolygon = null;
			mDataPolygon = null;
		}


		/// <summary>
		/// Paints the polyline
		/// </summary>
		/// <param name="graph"><see cref="Graphics">Graphics object</see></param>
		/// <param name="worldToPanel"><see cref="GeoTransformMatrix">GeoTransformMatrix object</see></param>
		public virtual void Paint(Graphics graph, GeoTransformMatrix worldToPanel)
		{
			if (mVisPolygon != null)
			{
				mVisPolygon.Paint(graph, worldToPanel);
			}
		}
	}
}
