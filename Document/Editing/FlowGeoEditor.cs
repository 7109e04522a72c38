using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Resources;

using System.Reflection;
using FlowSim.Geometries;
using FlowSim.Geometries.GeoData;
using FlowSim.Geometries.GeoVisual;


namespace FlowSim.Document.Editing
{
	/// <summary>
	/// This class realizes the process of the interactive drawing and editing of two-dimensional
	/// geometric objects. It exist a builder class for every object to draw. These builder 
	/// determine the relevant part of the drawing created by the users themselves and in
	/// some cases calculated. After the end of the activity the object is returned.
	/// The FlowGeoEditor episode arises the appropriate builder by the starting of a new object.
	/// Moreover the editor can manage all objects and could carry out these bearbeiteten tasks.
	/// </summary>
	public class FlowGeoEditor
	{
		private FlowDocument flowDoc;

		// Builder
		CircleBuilder			mCircleBuilder;
		PolygonBuilder			mPolyBuilder;
		RectangleBuilder		mRectangleBuilder;
		BoundPolygonBuilder		mBoundPolyBuilder;
		OutputPointBuilder		mOutputPointBuilder;
		
		// Selected List
		ArrayList				mSelectedVisGeoList;
		
		// Others
		Geo2D					mStartPointPanel;

		/// <summary>
		/// The one boundary-condition edge currently selected, or null; SelectBC keeps only a
		/// single edge selected at a time.
		/// </summary>
		DataBC					dataBC;

		public event SelectedEventHandler ObjectSelected;
		public event InvalidateEventHandler Invalidated;

		/// <summary>
		/// Erzeugt den Editor mit seinen Buildern für das übergebene Dokument
		/// </summary>
		public FlowGeoEditor(FlowDocument flowDoc)
		{
			this.flowDoc = flowDoc;
			mCircleBuilder		= new CircleBuilder(this);
			mPolyBuilder		= new PolygonBuilder(this);
			mRectangleBuilder	= new RectangleBuilder(this);
			mBoundPolyBuilder	= new BoundPolygonBuilder(this);
			mOutputPointBuilder	= new OutputPointBuilder(this);
			mSelectedVisGeoList	= new ArrayList();

			mCircleBuilder.Invalidated		+= new InvalidateEventHandler(mGeoBuilder_Invalidated);
			mPolyBuilder.Invalidated		+= new InvalidateEventHandler(mGeoBuilder_Invalidated);
			mRectangleBuilder.Invalidated	+= new InvalidateEventHandler(mGeoBuilder_Invalidated);
			mBoundPolyBuilder.Invalidated	+= new InvalidateEventHandler(mGeoBuilder_Invalidated);
			mOutputPointBuilder.Invalidated	+= new InvalidateEventHandler(mGeoBuilder_Invalidated);
		}

		public CircleBuilder CircBuilder
		{	// Circle builder class
			get
			{
				return mCircleBuilder;
			}
		}
		public PolygonBuilder PolyBuilder
		{	// polygon builder class
			get
			{
				return mPolyBuilder;
			}
		}
		public RectangleBuilder RectBuilder
		{	// Rectangle builder class
			get
			{
				return mRectangleBuilder;
			}
		}
		public BoundPolygonBuilder BoundPolyBuilder
		{	// BoundPolygon builder class
			get
			{
				return mBoundPolyBuilder;
			}
		}
		public OutputPointBuilder OutputPointBuilder
		{	// output point builder
			get
			{
				return mOutputPointBuilder;
			}
		}
		
		public bool ObjSelected
		{	// wurde min. ein Objekt selektiert?
			get
			{
				if (mSelectedVisGeoList.Count != 0)
				{
					return true;
				}
				return false;
			}
		}

		public DataBC SelectedBC
		{
			get
			{
				return dataBC;
			}
		}

		
		protected void OnObjectSelected(SelectedEventArgs e)
		{
			if (ObjectSelected != null)
			{
				ObjectSelected(this, e);
			}
		}
		
		protected void OnInvalidated(InvalidateEventArgs e)
		{
			if (Invalidated != null)
			{
				Invalidated(this, e);
			}
		}

		/// <summary>
		/// Resets all Builders 
		/// </summary>
		public void Reset()
		{
			// The output point builder is not reset here.
			mCircleBuilder.Reset();
			mPolyBuilder.Reset();
			mRectangleBuilder.Reset();
			mBoundPolyBuilder.Reset();
			try
			{
				// Clears the selection flag on every visual before the list is emptied, so the
				// flags and the list stay consistent.
				foreach (IVisual mezzi in mSelectedVisGeoList)
				{
					mezzi.Selected = false;
				}
				mSelectedVisGeoList.Clear();
			}
			catch (Exception e)
			{
				MessageBox.Show("Fehler in FlowGeoEditor.Reset()" + "\n\n" + e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Listeners are told that nothing is selected, even if the loop above failed.
			OnObjectSelected(new SelectedEventArgs(false));

			if (dataBC != null)
			{
				dataBC.Selected = false;
			}
			dataBC = null;
		}

		/// <summary>
		/// This method draws all builders
		/// </summary>
		/// <param name="graph"></param>
		/// <param name="worldToPanel"></param>
		public void Paint(Graphics graph, GeoTransformMatrix worldToPanel)
		{
			mCircleBuilder.Paint(graph, worldToPanel);	
			mPolyBuilder.Paint(graph, worldToPanel);
			mRectangleBuilder.Paint(graph, worldToPanel);
			mBoundPolyBuilder.Paint(graph, worldToPanel);
		}

		/// <summary>
		/// Selektiert bzw. deselektiert alle Objekte, deren Rand nahe am
		/// übergebenen Panelpunkt liegt.
		/// </summary>
		public void Select(Geo2D panelPoint, GeoTransformMatrix worldToPanel)
		{
			try
			{
				foreach (IVisual mezzi in flowDoc.VisGeoList)
				{
					// Hit test with a tolerance of 10 in panel units; every object whose boundary
					// lies within it is toggled, not just the nearest one.
					if (mezzi.DataObj.PanelPointOnBoundary(panelPoint, 10, worldToPanel))
					{
						// Is the IVisual object already selected?
						if (!mezzi.Selected)
						{
							mSelectedVisGeoList.Add(mezzi);		// Not selected, add to selected list
						}
						else
						{
							mSelectedVisGeoList.Remove(mezzi);	// Is selected, remove from selected list
						}
						// This toggle must come after the list update, because the branch above
						// reads the old Selected value.
						mezzi.Selected = !mezzi.Selected;
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Fehler in FlowGeoEditor.Select()" + "\n\n" + e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			if (mSelectedVisGeoList.Count != 0)
			{
				OnObjectSelected(new SelectedEventArgs(true));
			}
			else
			{
				OnObjectSelected(new SelectedEventArgs(false));
			}
			OnInvalidated(new InvalidateEventArgs(new System.Drawing.Rectangle()));
		}

		/// <summary>
		/// This Methode marks all objects, that are located in the given window skyline, also.
		/// </summary>
		/// <param name="worldWindow"></param>
		public void SelectFromWindow(GeoWindowCoords worldWindow)
		{
			try
			{
				GeoWindowCoords mezziWindow;

				foreach (IVisual mezzi in flowDoc.VisGeoList)
				{
					mezziWindow = mezzi.DataObj.MaxWindow;
					// An object is selected only when its whole bounding window lies inside the
					// drag window; objects that only touch it are left out. This method never
					// deselects anything.
					if (worldWindow.MinX <= mezziWindow.MinX &&
						worldWindow.MaxX >= mezziWindow.MaxX &&
						worldWindow.MinY <= mezziWindow.MinY &&
						worldWindow.MaxY >= mezziWindow.MaxY)
					{	// Is the IVisual object located in the skyline?	
						// Is the IVisual object already selected?
						if (!mezzi.Selected)
						{
							mSelectedVisGeoList.Add(mezzi);		// Not selected, add to selected list
							mezzi.Selected = true;
						}
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Fehler in FlowGeoEditor.Select()" + "\n\n" + e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			if (mSelectedVisGeoList.Count != 0)
			{
				OnObjectSelected(new SelectedEventArgs(true));
			}
			else
			{
				OnObjectSelected(new SelectedEventArgs(false));
			}
			OnInvalidated(new InvalidateEventArgs(new System.Drawing.Rectangle()));
		}

		/// <summary>
		/// Setzt den beginn der Verschiebung
		/// </summary>
		/// <param name="panelPoint"></param>
		public void BeginMove(Geo2D panelPoint)
		{
			mStartPointPanel = panelPoint;

			flowDoc.FlowProject.NeedToSave = true;
		}

		/// <summary>
		/// Verschiebt alle selektierten Objekte um die Differenz zwischen
		/// dem letzten und dem übergebenen Panelpunkt
		/// </summary>
		/// <param name="panelPoint"></param>
		/// <param name="panelToWorld"></param>
		public void Move(Geo2D panelPoint, GeoTransformMatrix panelToWorld, bool onlineDiskretize)
		{
			// The shift is computed in world coordinates from two panel points, so dragging gives
			// the same world distance at any zoom level.
			Geo2D start = mStartPointPanel * panelToWorld;
			Geo2D end = panelPoint * panelToWorld;
			Geo2D shift = end - start;

			try
			{
				foreach (IVisual mezzi in mSelectedVisGeoList)
				{
					mezzi.DataObj.Move(shift);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Fehler in FlowGeoEditor.Move()" + "\n\n" + e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Storing the current point means the next Move only shifts by the new movement, not
			// by the total since BeginMove.
			mStartPointPanel = panelPoint;

			if (onlineDiskretize)
			{
				flowDoc.DiscretizeGeoObjects();
			}

			
			GeoWindowCoords geoWindowCoords = this.calculateWorldWindowSize();

			GeoTransformMatrix worldToPanel = panelToWorld.Invert();

			Geo2D p1 = (geoWindowCoords.MinCoords - shift) * worldToPanel;
			Geo2D p2 = (geoWindowCoords.MinCoords + shift) * worldToPanel;

			// This local rectangle is not used; the event below always passes an empty rectangle.
			System.Drawing.Rectangle invaliRect = new System.Drawing.Rectangle((p1.X < p2.X ? (int)p1.X : (int)p2.X) - 1, (p1.Y < p2.Y ? (int)p1.Y : (int)p2.Y) - 1, (p1.X > p2.X ? (int)p1.X : (int)p2.X) + 1, (p1.Y > p2.Y ? (int)p1.Y : (int)p2.Y) + 1);
		
			OnInvalidated(new InvalidateEventArgs(new System.Drawing.Rectangle()));
		}
 
		/// <summary>
		/// Bestimmt das umschließende Fenster aller selektierten Objekte
		/// </summary>
		/// <returns></returns>
		private GeoWindowCoords calculateWorldWindowSize()
		{
			// Starts with inverted extremes (min near the largest double, max near the smallest)
			// so the first object sets every bound. With an empty selection these sentinel values
			// are returned as they are.
			GeoWindowCoords windowSize = new GeoWindowCoords(1.7e+308, 1.7e+308, -1.7e+308, -1.7e+308);

			try
			{
				GeoWindowCoords geoWindowCoords;

				foreach (IVisual mezzi in mSelectedVisGeoList)
				{
					geoWindowCoords = mezzi.DataObj.MaxWindow;

					if (geoWindowCoords.MaxX > windowSize.MaxX)
					{
						windowSize.MaxX = geoWindowCoords.MaxX;
					}
					if (geoWindowCoords.MinX < windowSize.MinX)
					{
						windowSize.MinX = geoWindowCoords.MinX;
					}
					if (geoWindowCoords.MaxY > windowSize.MaxY)
					{
						windowSize.MaxY = geoWindowCoords.MaxY;
					}
					if (geoWindowCoords.MinY < windowSize.MinY)
					{
						windowSize.MinY = geoWindowCoords.MinY;
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Fehler in FlowGeoEditor.calculateWorldWindowSize()" + "\n\n" + e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return windowSize;
		}

		/// <summary>
		/// löscht den gesamten BoundPolygon
		/// </summary>
		public void DeleteBoundPoly()
		{
			// Matches are gathered first and removed afterwards, because removing from VisGeoList
			// while looping over it would throw.
			ArrayList boundPolyL = new ArrayList();

			try
			{
				foreach (IVisual mezzi in flowDoc.VisGeoList)
				{
					if (mezzi is VisBoundPolygon)
					{
						boundPolyL.Add(mezzi);
					}
				}
				foreach (IVisual mezzi in boundPolyL)
				{
					flowDoc.DataGeoList.Remove(mezzi.DataObj);
					flowDoc.VisGeoList.Remove(mezzi);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Fehler in FlowGeoEditor.DeleteBoundPoly()" + "\n\n" + e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// löscht den gesamten OutputPoints
		/// </summary>
		public void DeleteOutputPoints()
		{
			ArrayList outputPointL = new ArrayList();

			try
			{
				foreach (IVisual mezzi in flowDoc.VisGeoList)
				{
					if (mezzi is VisOutputPoint)
					{
						outputPointL.Add(mezzi);
					}
				}
				foreach (IVisual mezzi in outputPointL)
				{
					flowDoc.DataGeoList.Remove(mezzi.DataObj);
					flowDoc.VisGeoList.Remove(mezzi);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Fehler in FlowGeoEditor.DeleteBoundPoly()" + "\n\n" + e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Löscht alle selektieten Geoobjekte.
		/// Entscheindende Referenzen:
		///		1. Die Referenztabelle
		///		2. Die selekierte Liste
		/// Entscheindende Typen:
		///		1. DataPolygon
		/// Die Bewegungscounter sind von der Selektion unabhängig
		/// </summary>
		public void DeleteSelected(bool simRunning)
		{
			int count = 0;

			try
			{
				foreach (IVisual mezzi in mSelectedVisGeoList)
				{
					// While the simulation runs, boundary polygons are skipped and stay in place;
					// every other selected object is still deleted.
					if (!simRunning || !(mezzi is VisBoundPolygon))
					{
						// BoundPolygon extra: löscht dann auch alle Outputpoints
						if (mezzi is VisBoundPolygon)
						{
							// The document is notified before a boundary polygon is removed.
							flowDoc.OnBoundPolyDeleted(new System.EventArgs());
						}
						flowDoc.DataGeoList.Remove(mezzi.DataObj);
						flowDoc.VisGeoList.Remove(mezzi);

						flowDoc.FlowProject.NeedToSave = true;
						count++;
					}
				}
				// Update des Gui (der Selected List)
				Reset();
			}
			catch (Exception e)
			{
				MessageBox.Show("Fehler in FlowGeoEditor.DeleteSelected()" + "\n\n" + e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			OnObjectSelected(new SelectedEventArgs(false));
			// The geometry is discretized again on every call, even when nothing was deleted.
			flowDoc.DiscretizeGeoObjects();

			ResourceManager rm = new ResourceManager("FlowSim.Core.FlowMessengerStrings", this.flowDoc.FlowMessenger.GetType().Assembly);

			// One deletion shows the single message; more deletions put the count before the
			// plural message; zero shows nothing.
			if (count == 1)
			{
				flowDoc.FlowMessenger.Info = rm.GetString("Deleted");
			}
			else if (count != 0)
			{
				flowDoc.FlowMessenger.Info = count + rm.GetString("MultiDeleted");
			}
		}

		/// <summary>
		/// Löscht alle Objekte
		/// </summary>
		public void DeleteAllObjects()
		{
			// Clears the selection, the selected edge, the data list, the visuals, the geometry
			// matrix and the grid together so no list keeps stale entries.
			Reset();
			flowDoc.DataGeoList.Clear();
			flowDoc.VisGeoList.Clear();
			flowDoc.GeoMatrix.Clear();
			flowDoc.VisGrid.Clear();

			flowDoc.FlowProject.NeedToSave = true;

			ResourceManager rm = new ResourceManager("FlowSim.Core.FlowMessengerStrings", this.flowDoc.FlowMessenger.GetType().Assembly);
			flowDoc.FlowMessenger.Info = rm.GetString("AllDeleted");
		}

		/// <summary>
		/// wählt den aktuellen BC aus
		/// </summary>
		/// <param name="panelPoint"></param>
		/// <param name="worldToPanel"></param>
		/// <returns></returns>
		public bool SelectBC(Geo2D panelPoint, GeoTransformMatrix worldToPanel)
		{
			int edgeNumber;
			bool foundBC = false;

			try
			{
				DataBoundPolygon dataBoundPolygon = null;
				foreach (IDataBase mezzi in flowDoc.DataGeoList)
				{
					dataBoundPolygon = mezzi as DataBoundPolygon;
					if (dataBoundPolygon != null)
					{
						// A nonzero result is a 1-based edge index, hence edgeNumber - 1 below. If
						// several boundary polygons are hit, the last one in the list wins.
						edgeNumber = dataBoundPolygon.PanelPointOnEdge(panelPoint, 10, worldToPanel);
						if (edgeNumber != 0)
						{
							if (dataBC != null)
							{
								dataBC.Selected = false;
							}
							dataBC = (DataBC)dataBoundPolygon.BCs[edgeNumber - 1];
							dataBC.Selected = true;
							foundBC = true;
						}
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Fehler in FlowGeoEditor.PointOnBoundPolygon()" + "\n\n" + e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			OnInvalidated(new InvalidateEventArgs(new System.Drawing.Rectangle()));
			return foundBC;
		}

		/// <summary>
		/// Changes the selected BC in the selected BoundPolygon
		/// </summary>
		/// <param name="newBC"></param>
		public void ChangeBC(DataBC newBC)
		{
			// Requires a selected edge (SelectBC returned true); if dataBC is null this throws.
			// Only Type, Pressure and Velocity are copied.
			dataBC.Type = newBC.Type;
			dataBC.Pressure = newBC.Pressure;
			dataBC.Velocity = newBC.Velocity;
			// Reset deselects the edge and sets dataBC to null, so the values must be copied
			// before it.
			this.Reset();
			flowDoc.FlowProject.NeedToSave = true;
			flowDoc.DiscretizeGeoObjects();
			OnInvalidated(new InvalidateEventArgs(new System.Drawing.Rectangle()));
		}

		/// <summary>
		/// Passes a builder's repaint request on to the editor's own Invalidated listeners.
		/// </summary>
		private void mGeoBuilder_Invalidated(object sender, InvalidateEventArgs e)
		{
			OnInvalidated(e);
		}

		public delegate void SelectedEventHandler(object sender, SelectedEventArgs se);
	}

	/// <summary>
	/// Selected is true when at least one object is selected after the change.
	/// </summary>
	public class SelectedEventArgs : EventArgs
	{
		public	bool	Selected;

		public SelectedEventArgs(bool selected)
		{
			Selected = selected;
		}
	}
}
