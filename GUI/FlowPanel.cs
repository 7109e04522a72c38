/*
 * Interactive drawing surface for the flow simulator: a docked panel that paints the document's
 * layers, the simulation result and the editor overlays, and turns mouse and key input into
 * editing, selection, panning and zooming. The current tool lives in PanelMouseFlags: OnMouseDown
 * starts it, OnMouseMove updates it, OnMouseUp commits it, and Reset returns to Select mode.
 * FlowPanelSelector keeps the rubber-band rectangle in panel pixels and converts it to a world
 * window. WorldToPanelTransformer owns the matrix and inverse used by every paint and input step.
 * Redraws come from input, from the geometry editor's Invalidated event and from the simulation's
 * UpdateView event.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using FlowSim.Geometries;
using FlowSim.Core;
using FlowSim.Document;
using FlowSim.Document.Editing;
using FlowSim.LB;
using FlowSim.Dialogs;

namespace FlowSim.GUI
{
	//------------------------------------------------------ FlowPanelMouseFlags

	[Flags]
	public enum PanelMouseFlags
	{
		/// <summary>
		/// One bit per tool. OnMouseDown tests them in a fixed if-else order, Select first and Pan
		/// last, so only the first set bit of that chain acts. Polygon and BoundPoly are handled by
		/// a separate block after the chain.
		/// </summary>
		Select      = 0x0001,
		Circle      = 0x0002,
		Polygon     = 0x0004,
		Rectangle   = 0x0008,
		BoundPoly   = 0x0010,
		Move        = 0x0020,
		Pan         = 0x0040,
		Window      = 0x0080,
		BoundRect   = 0x0100,
		OutputPoint = 0x0200
	}

	//-------------------------------------------------------- FlowPanelShowFlags

	[Flags]
	public enum PanelShowFlags
	{
		/// <summary>
		/// Layers can be combined. OnPaint draws Grid, then GeoMatrix, then the simulation, then
		/// Objects, so later layers cover earlier ones. No hides all three optional layers, yet the
		/// simulation, the editor overlay and the rubber band are still painted.
		/// </summary>
		No        = 0x000,
		Grid      = 0x0001,
		GeoMatrix = 0x0002,
		Objects   = 0x0004
	}		
    
	//-------------------------------------------------------------- FlowPanel
	public class FlowPanel : System.Windows.Forms.Panel
	{
		/// <summary>
		/// Active tool; it starts as Select and Reset puts it back to Select.
		/// </summary>
		private PanelMouseFlags       mMouseFlags;
		private PanelShowFlags        mShowFlags;
		private System.Windows.Forms.ContextMenu contextMenuPanel;
		private System.ComponentModel.Container components = null;
		private FlowDocument          flowDoc = null;
		private FlowMessenger         flowMessenger = null;
		private FlowSimulation        flowSimulation = null;
		/// <summary>
		/// Created in OnCreateControl together with the transformer; both stay null until the
		/// control is created.
		/// </summary>
		private FlowPanelSelector     mPanelSelector = null;
		private WorldToPanelTransformer mWorldToPanelTransformer = null;
		/// <summary>
		/// Builder of the polygon in progress, chosen on a left press as the document's PolyBuilder
		/// or BoundPolyBuilder. OnMouseMove feeds it only while it is non-null and a polygon tool
		/// is active, and Reset sets it back to null.
		/// </summary>
		private IPolygonBuilder mPolyBuilder = null;
		
		//---------------------------------------------------------- Constructor

		public FlowPanel()
		{
			InitializeComponent();

			// Double buffering, with all painting done in WM_PAINT and by user code, keeps the
			// layered redraw flicker-free. ResizeRedraw repaints on every resize because the view
			// depends on the client size. Selectable lets the panel take focus so that Escape and
			// Delete reach OnKeyDown.
			SetStyle( ( System.Windows.Forms.ControlStyles.DoubleBuffer |
					System.Windows.Forms.ControlStyles.ResizeRedraw    |
					System.Windows.Forms.ControlStyles.Selectable      |
					System.Windows.Forms.ControlStyles.UserPaint       |
					System.Windows.Forms.ControlStyles.AllPaintingInWmPaint),
				true );

			Dock      = System.Windows.Forms.DockStyle.Fill;
			BackColor = SystemColors.ControlLightLight;

			mMouseFlags = PanelMouseFlags.Select;
			mShowFlags  = PanelShowFlags.Objects;
            
			Trace.WriteLine("Im Konstruktor...");
		}

		//------------------------------------------------------------- Document

		[System.ComponentModel.Browsable(false)]
		public FlowDocument Document
		{
			get { return flowDoc; }
			set 
				{ 
					flowDoc = value;
					// Each non-null assignment adds one subscription, so editor changes repaint
					// only their rectangle. Nothing here removes the subscription made for a
					// previous document.
					if(flowDoc != null)
						flowDoc.GeoEditor.Invalidated += 
							new System.Windows.Forms.InvalidateEventHandler(this.GeoEditor_Invalidated);
				}
		}

		//------------------------------------------------------- FlowMessenger

		[System.ComponentModel.Browsable(false)]
		public FlowMessenger FlowMessenger
		{
			get { return flowMessenger; }
			set { flowMessenger = value; }
		}

		//------------------------------------------------------ FlowSimulation

		[System.ComponentModel.Browsable(false)]
		public FlowSimulation FlowSimulation
		{
			get { return flowSimulation; }
			set 
				{ 
					flowSimulation = value; 
					// The handler marshals itself to the UI thread, so the simulation may raise
					// UpdateView from any thread.
					if(flowSimulation != null)
						flowSimulation.UpdateView += new System.EventHandler(this.FlowSimulation_UpdateView);
				}
		}

		//-------------------------------------------------------- MouseFlags

		[System.ComponentModel.Browsable(false)]
		public PanelMouseFlags MouseFlags
		{
			get { return mMouseFlags; }
			set { mMouseFlags = value; }
		}

		//-------------------------------------------------------- ShowFlag

		[System.ComponentModel.Browsable(false)]
		public PanelShowFlags ShowFlags
		{
			get { return mShowFlags; }
			set 
				{ 
					// Repaints at once so that toggled layers appear or vanish.
					mShowFlags = value;
					Invalidate();
				}
		}		 

		//------------------------------------------------- WorldPanelTransformer

		public WorldToPanelTransformer	WorldPanelTransformer
		{
			get { return mWorldToPanelTransformer; }
		}		

		#region overridden eventhandlers
	
		//-------------------------------------------------------- OnCreateControl
		protected override void OnCreateControl()
		{
			// The transformer reads ClientSize while it initializes, so the view starts with the
			// world origin at the lower-left corner of the panel as sized at creation.
			mWorldToPanelTransformer = new WorldToPanelTransformer(this);
			mPanelSelector = new FlowPanelSelector( this );

			Trace.WriteLine("In OnCreateControl...");

			base.OnCreateControl ();		
		}

		//------------------------------------------------------------ KeyDown
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			// Escape aborts any tool and returns to Select. Delete removes the editor's selection,
			// passing whether the simulation is running, and then resets.
			if(e.KeyCode == Keys.Escape)
			{
				Reset();
				Trace.WriteLine("FlowPanel KeyDown");
			}
			else if(e.KeyCode == Keys.Delete)
			{
				flowDoc.GeoEditor.DeleteSelected(flowSimulation.Running);
				Reset();
			}
			base.OnKeyDown (e);
		}

		//----------------------------------------------------------------- Paint
		protected override void OnPaint(PaintEventArgs e)
		{
			if(flowDoc != null)
			{
				// Layers are painted back to front: grid, discretized geometry, simulation field,
				// geometry objects, then the editor's overlay and the rubber band on top.
				Graphics graph = e.Graphics;

				if((mShowFlags & PanelShowFlags.Grid) == PanelShowFlags.Grid)
					flowDoc.VisGrid.Paint(graph, mWorldToPanelTransformer.Matrix);
				if((mShowFlags & PanelShowFlags.GeoMatrix) == PanelShowFlags.GeoMatrix)
					flowDoc.VisGeoMatrix.Paint(graph, mWorldToPanelTransformer.Matrix);
				
				// The simulation paints between the geometry matrix and the objects, so objects
				// stay visible over the flow field.
				if(flowSimulation != null)
					flowSimulation.Paint(
						graph, 
						flowDoc.GeoMatrix,
						WorldPanelTransformer.Matrix,
						this.Location,
						this.Size
						);

				if((mShowFlags & PanelShowFlags.Objects) == PanelShowFlags.Objects)
					flowDoc.VisGeoList.Paint(graph, mWorldToPanelTransformer.Matrix);

				flowDoc.GeoEditor.Paint(graph, this.WorldPanelTransformer.Matrix);
				if(mPanelSelector != null)
					mPanelSelector.Paint(graph);
			}

			base.OnPaint (e);
		}

		//------------------------------------------------------------ MouseWheel

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			// Reset aborts any tool in progress before zooming. One standard wheel notch (Delta
			// 120) gives 120 / 24 = 5, so Zoom scales by 1.05; a notch toward the user gives -5
			// and 0.95. Integer division turns deltas below 24 into 0, which leaves the scale
			// unchanged.
			Reset();
			mWorldToPanelTransformer.Zoom(e.Delta / 24);
			Trace.WriteLine("FlowPanel Raddrehung: " + e.Delta);
			
			base.OnMouseWheel(e);
		}

		//------------------------------------------------------------ MouseDown

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Panel pixel coordinates; each tool converts them itself with the matrix it is
			// handed.
			Geo2D startPoint = new Geo2D(e.X, e.Y);

			// The panel takes focus so that later Escape and Delete keys reach it.
			Focus();
			
			if(e.Button == MouseButtons.Left)
			{
				// A left click while a boundary condition is selected first drops that selection
				// and the current tool. The rest of the method then runs in Select mode.
				if(flowDoc.GeoEditor.SelectedBC != null)
				{
					Reset();
				}

				// Every tool except Select confines the cursor to the panel until the matching
				// release or Reset, so a drag cannot leave the panel.
				if((mMouseFlags & PanelMouseFlags.Select)!= PanelMouseFlags.Select)  
					clipCursor();

				if((mMouseFlags & PanelMouseFlags.Select) == PanelMouseFlags.Select)
				{
					// Select picks at the click point and also starts a rubber band, so OnMouseUp
					// can select by window after a drag.
					flowDoc.GeoEditor.Select(startPoint, WorldPanelTransformer.Matrix);
					mPanelSelector.Begin(startPoint);
				}
				else if((mMouseFlags & PanelMouseFlags.Window) == PanelMouseFlags.Window)
				{
					mPanelSelector.Begin(startPoint);
				}
				else if((mMouseFlags & PanelMouseFlags.Circle) == PanelMouseFlags.Circle)
				{
					flowDoc.GeoEditor.CircBuilder.Begin(startPoint, WorldPanelTransformer.InvertMatrix);
				}
				else if((mMouseFlags & PanelMouseFlags.Rectangle) == PanelMouseFlags.Rectangle)
				{
					flowDoc.GeoEditor.RectBuilder.Begin(startPoint, WorldPanelTransformer.InvertMatrix);
				}
				else if((mMouseFlags & PanelMouseFlags.BoundRect) == PanelMouseFlags.BoundRect)
				{
					flowDoc.GeoEditor.BoundPolyBuilder.BeginRect(startPoint, WorldPanelTransformer.InvertMatrix);
				}
				else if((mMouseFlags & PanelMouseFlags.OutputPoint) == PanelMouseFlags.OutputPoint)
				{
					flowDoc.GeoEditor.OutputPointBuilder.Begin(startPoint, WorldPanelTransformer.InvertMatrix);
				}
				else if((mMouseFlags & PanelMouseFlags.Move) == PanelMouseFlags.Move)
				{
					flowDoc.GeoEditor.BeginMove(startPoint);
					Trace.WriteLine("Begin Move...");
				}
				else if((mMouseFlags & PanelMouseFlags.Pan) == PanelMouseFlags.Pan) 
				{
					mWorldToPanelTransformer.BeginPan(startPoint);
					Trace.WriteLine("Begin Pan...");
				}

				// Polygon?
				if((mMouseFlags & (PanelMouseFlags.Polygon | PanelMouseFlags.BoundPoly)) != 0)
				{
					// Polygon tools take several clicks: the first press starts the polygon, each
					// later single press adds a node, and a double-click finishes it.
					if((mMouseFlags & PanelMouseFlags.Polygon) == PanelMouseFlags.Polygon)
						mPolyBuilder = flowDoc.GeoEditor.PolyBuilder;
					else
						mPolyBuilder = flowDoc.GeoEditor.BoundPolyBuilder;

					if(!mPolyBuilder.Building)
					{
						// The polygon context menu is filled only while a polygon is being built.
						// For a boundary polygon the open-ended Complete entry is disabled, so the
						// menu can only finish it closed.
						if((mMouseFlags & PanelMouseFlags.Polygon) == PanelMouseFlags.Polygon)
							addContextMenuPoly(false);
						else
							addContextMenuPoly(true);

						this.clipCursor();
						mPolyBuilder.Begin(startPoint, WorldPanelTransformer.InvertMatrix);

					}
					else if(e.Clicks > 1)
					{
						Trace.WriteLine("Anzahl der Mausklicks: "+e.Clicks);
						// The first press of a double-click already added a node through AddNode,
						// and the second press arrives with Clicks 2. That extra node is removed
						// before the polygon is closed and added to the document.
						mPolyBuilder.RemoveLastNode();
						mPolyBuilder.Close();
						flowDoc.AddGeoObj(mPolyBuilder.Create());

						// The menu stays empty until the next polygon start or right click fills
						// it again.
						contextMenuPanel.MenuItems.Clear();

						noClipCursor();
					}
					else
						mPolyBuilder.AddNode();
				}
			}
			else if(e.Button == MouseButtons.Middle)
			{
				// A middle drag pans in any tool mode. The SizeAll cursor is set on the parent,
				// and Reset restores the arrow on release.
				Parent.Cursor = Cursors.SizeAll;
				mWorldToPanelTransformer.BeginPan(startPoint);
			}

			else if(e.Button == MouseButtons.Right)
			{
				Trace.WriteLine("Rechte Maustaste gedrückt...");
				// Right clicks do nothing while a polygon is being built, so the polygon menu
				// added when it started stays in place.
				if(!flowDoc.GeoEditor.PolyBuilder.Building & 
					!flowDoc.GeoEditor.BoundPolyBuilder.Building)
				{
					// Fills the panel's ContextMenu for this right click. It gets the edit menu
					// when something is selected, the boundary-condition menu when a boundary
					// condition lies under the cursor, and otherwise no items and a reset to
					// Select.
					if((mMouseFlags & PanelMouseFlags.Select) == PanelMouseFlags.Select)
					{
						if(flowDoc.GeoEditor.ObjSelected)
							addContextMenueEdit();
						else if(flowDoc.GeoEditor.SelectBC(startPoint, WorldPanelTransformer.Matrix))
							addContextMenuBC();
							
						else
							Reset();
					}
					else
						Reset();
				}
			}

			base.OnMouseDown (e);
		}

		//------------------------------------------------------------- MouseMove

		protected override void OnMouseMove(MouseEventArgs e)
		{
			Geo2D currentPoint  = new Geo2D(e.X, e.Y);
			// Panel pixels are mapped back to world coordinates for the status text, shown with
			// two decimals.
			Geo2D currentCoords = currentPoint * mWorldToPanelTransformer.InvertMatrix;

			flowMessenger.PanelCoord = "X: " + currentCoords.X.ToString("f2") +
				"  Y: " + currentCoords.Y.ToString("f2");

			if(e.Button == MouseButtons.Left)
			{
				// Left drags update the active builder with the cursor in panel pixels; each
				// builder gets the inverse matrix to reach world coordinates.
				if((mMouseFlags & PanelMouseFlags.Circle) == PanelMouseFlags.Circle)
				{
					flowDoc.GeoEditor.CircBuilder.CalcRadius(currentPoint, WorldPanelTransformer.InvertMatrix);
				}
				else if((mMouseFlags & PanelMouseFlags.Rectangle) == PanelMouseFlags.Rectangle)
				{
					flowDoc.GeoEditor.RectBuilder.CalcDiagonal(currentPoint, WorldPanelTransformer.InvertMatrix);
				}
				else if((mMouseFlags & PanelMouseFlags.Move) == PanelMouseFlags.Move)
				{
					// The last Move argument is true only when the discretized geometry layer is
					// shown and the simulation is stopped.
					if(((mShowFlags & PanelShowFlags.GeoMatrix) == PanelShowFlags.GeoMatrix) && 
						!flowSimulation.Running)
						flowDoc.GeoEditor.Move(currentPoint, WorldPanelTransformer.InvertMatrix, true);
					else
						flowDoc.GeoEditor.Move(currentPoint, WorldPanelTransformer.InvertMatrix, false);
				}
				else if((mMouseFlags & PanelMouseFlags.Pan) == PanelMouseFlags.Pan)
				{
					mWorldToPanelTransformer.Pan(currentPoint);
				}
				else if((mMouseFlags & PanelMouseFlags.BoundRect) == PanelMouseFlags.BoundRect)
				{
					flowDoc.GeoEditor.BoundPolyBuilder.CalcDiagonal(currentPoint, WorldPanelTransformer.InvertMatrix);
				}

				// Select and Window both draw the rubber band during a left drag.
				if((mMouseFlags & (PanelMouseFlags.Select | PanelMouseFlags.Window)) != 0)
				{
					mPanelSelector.CalcDiagonal(currentPoint);
				}
			}
			else if(e.Button == MouseButtons.Middle)
			{
				mWorldToPanelTransformer.Pan(currentPoint);
			}

			// This runs with or without a pressed button. While a polygon tool is active and a
			// builder exists, the pending node follows the cursor.
			if(!(((mMouseFlags & (PanelMouseFlags.Polygon | PanelMouseFlags.BoundPoly)) == 0) | (mPolyBuilder == null)))
				mPolyBuilder.CalcNode(currentPoint, WorldPanelTransformer.InvertMatrix);

			base.OnMouseMove (e);
		}

		//-------------------------------------------------------------- MouseUp

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				// The cursor stays clipped after a left release in Select, Polygon or BoundPoly mode.
				// For polygons it is released only when the polygon is finished or the tool is reset.
				if((mMouseFlags & (PanelMouseFlags.Select | PanelMouseFlags.Polygon | PanelMouseFlags.BoundPoly)) == 0)
					noClipCursor();

				// These checks are separate ifs, not an else chain, so each matching tool bit
				// commits its own builder. A completed drag adds the built object to the document.
				if((mMouseFlags & PanelMouseFlags.Circle) == PanelMouseFlags.Circle)
				{
					flowDoc.AddGeoObj(flowDoc.GeoEditor.CircBuilder.Create());
				}
				if((mMouseFlags & PanelMouseFlags.Rectangle) == PanelMouseFlags.Rectangle)
				{
					flowDoc.AddGeoObj(flowDoc.GeoEditor.RectBuilder.Create());
				}
				if((mMouseFlags & PanelMouseFlags.BoundRect) == PanelMouseFlags.BoundRect)
				{
					flowDoc.AddGeoObj(flowDoc.GeoEditor.BoundPolyBuilder.CreateFromRect());
				}
				if((mMouseFlags & PanelMouseFlags.OutputPoint) == PanelMouseFlags.OutputPoint)
				{
					flowDoc.AddGeoObj(flowDoc.GeoEditor.OutputPointBuilder.Create());
				}
				if((mMouseFlags & PanelMouseFlags.Move) == PanelMouseFlags.Move)
				{
					// After a move the geometry is discretized again and the whole panel is
					// repainted.
					flowDoc.DiscretizeGeoObjects();
					Invalidate();
				}
				if((mMouseFlags & PanelMouseFlags.Window) == PanelMouseFlags.Window)
				{
					// Window zooms so that the dragged world window fills the panel. A click
					// without a drag gives a zero-size window, which keeps the scale and only
					// recenters on that point (see zoomToWindow).
					WorldPanelTransformer.ZoomWindow(mPanelSelector.GetWorldWindow());
				}
				if((mMouseFlags & PanelMouseFlags.Select) == PanelMouseFlags.Select)
				{
					// Select also selects by the dragged window; after a plain click that window
					// is only the click point.
					flowDoc.GeoEditor.SelectFromWindow(mPanelSelector.GetWorldWindow());
				}
			}
			else if(e.Button == MouseButtons.Middle)
			{
				// Releasing the middle button ends a pan and also resets the tool to Select.
				Reset();
                
			}

			base.OnMouseUp (e);
		}

		#endregion

		//------------------------------------------------------- Reset Panel Tool
		// für Escape Taster
		public void Reset()
		{
			// Puts the panel back into its idle state: Select tool, empty context menu, arrow
			// cursor, cursor clip lifted, editor and rubber band cleared, and a full repaint.
			// Callers use it both to cancel and to finish operations.
			Focus();
			MouseFlags = PanelMouseFlags.Select;
			contextMenuPanel.MenuItems.Clear();
			Parent.Cursor = Cursors.Arrow;
			noClipCursor();
			flowDoc.GeoEditor.Reset();
			mPanelSelector.Reset();
			Invalidate();
			mPolyBuilder = null;
		}

		//---------------------------------- Cursor auf Panelbereich einschränken
		// die Einschränkung wird beim Aufruf von noClipCursor
		// wieder aufgehoben
		private void clipCursor()
		{
			// Parent.PointToScreen turns the panel's Location, given in the parent's client
			// coordinates, into screen coordinates, so the clip covers the panel's bounds on
			// screen.
			Cursor.Clip = new Rectangle(Parent.PointToScreen(this.Location), Size);
		}

		//----------------------------------------- Cursor auf Panelbereich (aus)
		private void noClipCursor()
		{
			// An empty rectangle makes Windows Forms lift the clip and free the cursor.
			Cursor.Clip = new Rectangle(0, 0, 0, 0);
		}

		//------------------------------------------- erzeugt Kontextmenü (Edit)
		
		private void addContextMenueEdit()
		{
			// The items are rebuilt on every call, so entries from an earlier menu never pile up.
			contextMenuPanel.MenuItems.Clear();

			ResourceManager resmgrFPanel = 
				new ResourceManager("FlowSim.GUI.FlowPanelStrings", this.GetType().Assembly);
				
			System.Windows.Forms.MenuItem menuItemContextDelete = new System.Windows.Forms.MenuItem();
			System.Windows.Forms.MenuItem menuItemContextMove = new System.Windows.Forms.MenuItem();
			System.Windows.Forms.MenuItem menuItemContextCancel = new System.Windows.Forms.MenuItem();
        
			// Texts come from the FlowPanelStrings resources. editContextMenueHandler tells the
			// items apart by Index, so the order of the AddRange array below must match its cases.
			menuItemContextDelete.Text = (string)resmgrFPanel.GetObject("Delete");
			menuItemContextDelete.Click += new System.EventHandler(editContextMenueHandler);
		
			menuItemContextMove.Text = (string)resmgrFPanel.GetObject("Move");
			menuItemContextMove.Click += new System.EventHandler(editContextMenueHandler);

			menuItemContextCancel.Text = (string)resmgrFPanel.GetObject("Cancel");
			menuItemContextCancel.Click += new System.EventHandler(editContextMenueHandler);

			contextMenuPanel.MenuItems.AddRange(							   
				new System.Windows.Forms.MenuItem[] { menuItemContextDelete,
															menuItemContextMove,
															menuItemContextCancel});
		}

		//------------------------------------------------- Handler Kontextmenü
		private void editContextMenueHandler(Object sender, System.EventArgs args)
		{
			// Index follows the AddRange order in addContextMenueEdit: 0 is Delete, 1 is Move, 2
			// is Cancel.
			switch(((MenuItem)sender).Index)
			{
				case 0: // delete
					flowDoc.GeoEditor.DeleteSelected(flowSimulation.Running); // lösche elementbasierte RB, wenn Simulation läuft
					this.Reset();
					break;
				case 1: // move
					// Move sets the flag directly and keeps the selection, so the next left press
					// starts a move through GeoEditor.BeginMove.
					mMouseFlags = PanelMouseFlags.Move;
					this.Parent.Cursor = System.Windows.Forms.Cursors.SizeAll;
					break;
				case 2: // cancel
					this.Reset();
					break;
				default:
					break;
			}
		}

		//--------------------------------------Randbedingungen Kontextmenü
		private void addContextMenuBC()
		{
			ResourceManager resmgrFPanel = 
				new ResourceManager("FlowSim.GUI.FlowPanelStrings", this.GetType().Assembly);

			contextMenuPanel.MenuItems.Clear();
				
			System.Windows.Forms.MenuItem menuItemContextChangeBC = new System.Windows.Forms.MenuItem();
			System.Windows.Forms.MenuItem menuItemContextCancel = new System.Windows.Forms.MenuItem();

			menuItemContextChangeBC.Text = (string)resmgrFPanel.GetObject("ChangeBC");
			menuItemContextChangeBC.Click += new System.EventHandler(this.bcContextMenueHandler);

			menuItemContextCancel.Text = (string)resmgrFPanel.GetObject("Cancel");
			menuItemContextCancel.Click += new System.EventHandler(this.bcContextMenueHandler);

			contextMenuPanel.MenuItems.AddRange( 
					new System.Windows.Forms.MenuItem[] { menuItemContextChangeBC,
														menuItemContextCancel} );
		}

		//-------------------------------------------------- Kontextmenü Handler

		private void bcContextMenueHandler(Object sender, System.EventArgs args)
		{
			// Index 0 is ChangeBC as added in addContextMenuBC; every other index, including
			// Cancel at 1, resets.
			switch(((MenuItem)sender).Index)
			{
				case 0: // BC Dialog öffnen

					// The dialog is given the selected boundary condition. On OK its result is
					// applied through ChangeBC before Reset runs.
					DlgChangeBC dlgBCs = 
						new DlgChangeBC(flowDoc.GeoEditor.SelectedBC);

					if(dlgBCs.ShowDialog() == DialogResult.OK)
					{
						flowDoc.GeoEditor.ChangeBC(dlgBCs.BC);
						Trace.WriteLine("Dialog mit OK beendet...");
						this.Reset();
                        
						ResourceManager resmgrMessage = 
							new ResourceManager(
								"FlowSim.Core.FlowMessengerStrings",
								flowMessenger.GetType().Assembly);

						// The confirmation text is read from the messenger's own resource set,
						// found through the messenger's assembly.
						flowMessenger.Info = (string)resmgrMessage.GetObject("BCChanged");
					}
					else
						this.Reset();
					// The dialog is disposed on both outcomes, since a form shown with ShowDialog
					// is not disposed when it closes.
					dlgBCs.Dispose();
					break;
				default: // cancel
					this.Reset();
					break;
			}
		}

		/// <summary>
		/// Menu for a polygon in progress: Complete ends it open, CloseComplete closes it first,
		/// and Cancel discards it. endPolygon tells them apart by Index 0, 1 and 2.
		/// </summary>
		private void addContextMenuPoly(bool isBoundPoly)
		{
			ResourceManager resmgrFPanel = 
				new ResourceManager("FlowSim.GUI.FlowPanelStrings", this.GetType().Assembly);

			System.Windows.Forms.MenuItem menuItemContextComplete = new System.Windows.Forms.MenuItem();
			System.Windows.Forms.MenuItem menuItemContextCloseComplete = new System.Windows.Forms.MenuItem();
			System.Windows.Forms.MenuItem menuItemContextCancel = new System.Windows.Forms.MenuItem();

			menuItemContextComplete.Text = (string)resmgrFPanel.GetObject("Complete");
			menuItemContextComplete.Click += new System.EventHandler(this.endPolygon);
			if(isBoundPoly)
				menuItemContextComplete.Enabled = false;

			menuItemContextCloseComplete.Text = (string)resmgrFPanel.GetObject("CloseComplete");
			menuItemContextCloseComplete.Click += new System.EventHandler(this.endPolygon);

			menuItemContextCancel.Text = (string)resmgrFPanel.GetObject("Cancel");
			menuItemContextCancel.Click += new System.EventHandler(this.endPolygon);

			contextMenuPanel.MenuItems.AddRange(
				new System.Windows.Forms.MenuItem[] { menuItemContextComplete,
														menuItemContextCloseComplete,
														menuItemContextCancel });

		}

		/// <summary>
		/// Handles all three polygon menu entries. Cancel resets. CloseComplete closes the builder
		/// while Complete skips closing; both then add the built object, clear the menu and free
		/// the cursor. The tool flag is left unchanged.
		/// </summary>
		private void endPolygon(Object obj, System.EventArgs args)
		{
			if(((MenuItem)obj).Index == 2)
			{
				this.Reset();
				return;
			}
			else if(((MenuItem)obj).Index == 1)
			{
				mPolyBuilder.Close();
			}

			// ansonsten weiter und Polygon erstellen...
			flowDoc.AddGeoObj(mPolyBuilder.Create());

			contextMenuPanel.MenuItems.Clear();

			noClipCursor();
		}

		//----------------------------------------- FlowSimulation -> updateView

		private void FlowSimulation_UpdateView(object sender, System.EventArgs e)
		{
			// The solvers report from their own thread; the panel is invalidated on its own.
			if(this.InvokeRequired)
				this.BeginInvoke(new System.EventHandler(this.FlowSimulation_UpdateView), new object[] {sender, e});
			else
				this.Invalidate();
		}


		#region Vom Windows.Forms.Designer generierter Code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode kann nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
      this.contextMenuPanel = new System.Windows.Forms.ContextMenu();
      // 
      // FlowPanel
      // 
      this.ContextMenu = this.contextMenuPanel;
    }
		#endregion

		/// <summary>
		/// Repaints only the rectangle the geometry editor reports instead of the whole panel.
		/// </summary>
		private void GeoEditor_Invalidated(object sender, InvalidateEventArgs e)
		{
			Invalidate(e.InvalidRect);
		}
	}

	//------------------------------------------------------ class FlowPanelSelector
	public class FlowPanelSelector
	{
		private GeoWindowCoords		mPanelWindow;			// kompletter Fensterausschnitt
		private FlowPanel			flowPanel;
		private Geo2D				mStartPointPanel;		// erster Punkt (Panelkoordinaten)
		private Rectangle			mInvaliRect;					// zu invalidierender Bereich
		/// <summary>
		/// Rectangle drawn by Paint; an empty one means no rubber band is shown.
		/// </summary>
		private Rectangle			mRubberRect; 

		public FlowPanelSelector(FlowPanel panel)
		{
			flowPanel = panel;
		}

		//---------------------------------------------------------------- Begin
		public void Begin(Geo2D panelPoint)
		{
			// Starts a zero-size window at the press point, so GetWorldWindow returns that single
			// point if no drag follows. It also clears any old rubber band.
			mStartPointPanel = panelPoint;
			mPanelWindow = new GeoWindowCoords(panelPoint.X, panelPoint.Y, panelPoint.X, panelPoint.Y);
			Reset();
		}

		//---------------------------------------------------------- CalcDiagonal
		// Min ist links unten, Max rechts oben, damit GetWorldWindow bei gespiegelter
		// y-Achse ein Weltfenster mit Min < Max liefert
		public void CalcDiagonal(Geo2D panelPoint)
		{
			// Worked example: start (10, 50) and cursor (40, 20) give left 10, right 40, top 20
			// and bottom 50. The window is then Min (10, 50), Max (40, 20), and the rubber
			// rectangle is 30 by 30 at (10, 20). Fractional pixel coordinates are truncated.
			int left   = (int)Math.Min(mStartPointPanel.X, panelPoint.X);
			int right  = (int)Math.Max(mStartPointPanel.X, panelPoint.X);
			int top    = (int)Math.Min(mStartPointPanel.Y, panelPoint.Y);
			int bottom = (int)Math.Max(mStartPointPanel.Y, panelPoint.Y);

			mPanelWindow = new GeoWindowCoords(left, bottom, right, top);
			// The old and new rectangles are invalidated together so the previous dashed outline
			// is erased. The 2-pixel inflate covers the pen width at the edges.
			mInvaliRect  = Rectangle.Union(mRubberRect, Rectangle.FromLTRB(left, top, right, bottom));
			mInvaliRect.Inflate(2, 2);
			mRubberRect  = Rectangle.FromLTRB(left, top, right, bottom);
			flowPanel.Invalidate(mInvaliRect);
		}

		//---------------------------------------------------------------- Reset
		public void Reset()
		{
			// An empty rectangle stops Paint from drawing the band.
			mRubberRect = new Rectangle();
		}

		//------------------------------------------------------- GetWorldWindow
		// liefert in Weltkoordinaten transformierte Fensterkoordinaten
		public GeoWindowCoords	GetWorldWindow()
		{
			// The band is cleared first, so the dashed frame is gone on the next repaint once the
			// window has been taken.
			Reset();
			// Min and Max map through the inverse matrix. Panel y grows downward and world y
			// upward, so the panel's lower-left corner becomes the world minimum.
			Geo2D leftBottom = mPanelWindow.MinCoords * flowPanel.WorldPanelTransformer.InvertMatrix;
			Geo2D rightUpper = mPanelWindow.MaxCoords * flowPanel.WorldPanelTransformer.InvertMatrix;
			return new GeoWindowCoords(leftBottom.X, leftBottom.Y, rightUpper.X, rightUpper.Y);
		}

		//------------------------------------------------------------ Paint
		
		public void Paint(System.Drawing.Graphics graph)
		{
			// IsEmpty requires position and size all to be zero, so the band is hidden only after
			// Reset or before the first drag.
			if(!mRubberRect.IsEmpty)
			{
				// A new dashed black pen is made for each paint and disposed right after drawing.
				System.Drawing.Pen pen = new System.Drawing.Pen( Color.Black);
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
				graph.DrawRectangle(pen, mRubberRect);
				pen.Dispose();
			}
		}
		
	}

	//--------------------------------------- class WorldToPanelTransformer
	
	public class WorldToPanelTransformer : GeoTransformer
	{
		private Geo2D	mPan;
		private double      mScale;
		private FlowPanel flowPanel;
		/// <summary>
		/// Panel point of the previous Pan step. Pan moves it along so that each call adds only the
		/// movement since the last one.
		/// </summary>
		private Geo2D			 mPanStart;

		public WorldToPanelTransformer(FlowPanel panel)
		{
			flowPanel = panel;
			Initialize();
		}

		//------------------------------------------------------------ Initialize
		// Maßstab 1, Weltursprung links unten im Panel, y-Achse nach oben
		public void Initialize()
		{
			// The scaling is set before ToOrigin because ToOrigin reuses mScaling.X as the scale.
			mScaling = new Geo2D(1.0d, -1.0d);
			ToOrigin();
		}

		//-------------------------------------------------------------- ToOrigin
		// Weltursprung links unten ins Panel, der Maßstab bleibt
		public void ToOrigin()
		{
			// With scale 1 and a 400-pixel-high client area, world (0, 0) lands at panel (0, 400)
			// and world (10, 5) at panel (10, 395).
			setView(new Geo2D(0, 0), mScaling.X, new Geo2D(0, flowPanel.ClientSize.Height));
		}

		//--------------------------------------------------------------- ZoomAll
		public void ZoomAll()
		{
			// Fits all geometry of the document's data list with a 0.9 fill, which leaves a margin
			// of 5 percent on each side of the limiting axis.
			zoomToWindow(flowPanel.Document.DataGeoList.WorldWindowSize, 0.9d);
		}

		//------------------------------------------------------------ ZoomWindow
		public void ZoomWindow(GeoWindowCoords worldWindow)
		{
			// A dragged window fills the panel exactly along its limiting axis.
			zoomToWindow(worldWindow, 1.0d);
		}

		// Fenster mittig ins Panel; ohne Ausdehnung bleibt der Maßstab
		private void zoomToWindow(GeoWindowCoords window, double fill)
		{
			// The smaller of the two axis ratios keeps the whole window visible. Example: an 800
			// by 600 client area and a window from (0, 0) to (100, 50) give min(8, 12) = 8.
			// ZoomAll's 0.9 makes that 7.2 pixels per world unit, with the center (50, 25) placed
			// at panel (400, 300).
			double scale = Math.Min(
				flowPanel.ClientSize.Width / Math.Abs(window.MaxX - window.MinX),
				flowPanel.ClientSize.Height / Math.Abs(window.MaxY - window.MinY)) * fill;
			// A zero-size window divides by zero. One flat axis gives Infinity there, and Math.Min
			// picks the other ratio; two flat axes leave Infinity. An empty client area gives 0 or
			// NaN. Those last cases keep the current scale, so the view only recenters.
			if(!(scale > 0.0d) || double.IsInfinity(scale))
				scale = mScaling.X;
			setView(
				new Geo2D((window.MaxX + window.MinX) * 0.5d, (window.MaxY + window.MinY) * 0.5d),
				scale,
				new Geo2D(flowPanel.ClientSize.Width * 0.5d, flowPanel.ClientSize.Height * 0.5d));
		}

		// worldPoint kommt auf panelPoint zu liegen; panel y = -scale * world y
		private void setView(Geo2D worldPoint, double scale, Geo2D panelPoint)
		{
			// Builds the whole view at once: the pre-translation moves worldPoint to the origin,
			// the scaling flips y, and the post-translation moves it to panelPoint.
			mScale = scale;
			mPan = panelPoint;
			mPreTranslation = worldPoint * -1.0d;
			mScaling = new Geo2D(scale, -scale);
			mPostTranslation = mPan;
			update();
			flowPanel.Invalidate();
		}

		//----------------------------------------------------------- Center
		
		public void Center()
		{
			// Recenters the document's geometry in the panel without changing the scale, then
			// reports this through the messenger's status text.
			GeoWindowCoords extents = flowPanel.Document.DataGeoList.WorldWindowSize;
			Geo2D dim = new Geo2D(flowPanel.ClientSize.Width,flowPanel.ClientSize.Height);
			mPan = new Geo2D(0,0);
			Geo2D center = new Geo2D( (extents.MaxX + extents.MinX)* 0.5d, (extents.MaxY + extents.MinY)* 0.5d);
			mPreTranslation = center * -1.0d;
			// Post-translation to the client center; the pre-translation first moves the extents'
			// center to the origin.
			mPostTranslation = dim * (0.5d );
			update();
			flowPanel.Invalidate();
			ResourceManager resmgrMessage = 
				new ResourceManager(
					"FlowSim.Core.FlowMessengerStrings",		
					flowPanel.FlowMessenger.GetType().Assembly);
						flowPanel.FlowMessenger.Info = (string)resmgrMessage.GetObject("ZoomCenter");
					
		}

		//------------------------------------------------------------ Zoom
		
		public void Zoom(double prozent)
		{
			// Zooms about the panel center. The world point under the center, taken with the
			// current inverse, moves to the origin, both scaling factors are multiplied, and the
			// center is put back, so that point stays fixed. One notch in and one notch out leave
			// 1.05 × 0.95 = 0.9975 of the scale.
			Geo2D zoom = new Geo2D(
				flowPanel.ClientSize.Width * 0.5d, 
				flowPanel.ClientSize.Height * 0.5d);

			mPreTranslation = (zoom * mInvertMatrix) * -1.0d;
			double factor = ( 1.0d + prozent / 100.0d );
			mScaling  = factor * mScaling;
			mPostTranslation = zoom;
			update();
			flowPanel.Invalidate();
			// The status shows the step percentage, not the accumulated scale.
			flowPanel.FlowMessenger.Info = "Zoom: " + prozent.ToString("f0") + "%";
		}

		//---------------------------------------------------------- StartPan
		
		public void BeginPan(Geo2D startPoint)
		{
			mPanStart = startPoint;
		}

		//------------------------------------------------------------- Pan
		
		public void Pan(Geo2D endPoint)
		{
			// Adds the cursor movement in panel pixels to the post-translation. Example: moving
			// from (100, 100) to (110, 95) shifts the view 10 pixels right and 5 up on screen.
			mPostTranslation += endPoint - mPanStart;
			mPanStart = endPoint;
			update();
			flowPanel.Invalidate();
		}


	}


}
