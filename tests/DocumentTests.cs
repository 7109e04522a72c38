/*
 * Tests the document model without a form. It covers discretising the boundary and obstacles onto
 * the node grid and building shapes from mouse positions through the editor's builders. It also
 * covers selecting, moving and deleting objects, changing a boundary condition, saving and
 * reopening a project, closing gaps in the grid, cutting shapes at its edges and mapping output
 * points to node indices. Positions pass through a panel-to-world transform, which is the identity
 * where the two coincide.
 */
using System.IO;
using FlowSim.Core;
using FlowSim.Document;
using FlowSim.Geometries;
using FlowSim.Geometries.GeoData;
using FlowSim.Geometries.GeoVisual;
using Xunit;

/// <summary>
/// Geometry, document and editing: the jobs as FlowPanel and FlowForm drive them.
/// </summary>
public class DocumentTests
{
	static readonly GeoTransformMatrix Identity = new GeoTransformMatrix();

	/// <summary>Boundary rectangle drawn as FlowPanel draws it (BeginRect, CalcDiagonal, CreateFromRect).</summary>
	internal static FlowDocument Channel(double maxX, double maxY)
	{
		// The channel spans (0, 0) to (maxX, maxY) in world coordinates and becomes the document's
		// first object.
		FlowDocument doc = new FlowDocument(new FlowMessenger());
		doc.GeoEditor.BoundPolyBuilder.BeginRect(new Geo2D(0, 0), Identity);
		doc.GeoEditor.BoundPolyBuilder.CalcDiagonal(new Geo2D(maxX, maxY), Identity);
		doc.AddGeoObj(doc.GeoEditor.BoundPolyBuilder.CreateFromRect());
		return doc;
	}

	static double Type(FlowDocument doc, int x, int y)
	{
		return doc.GeoMatrix.Matrix[x, y, GMI.TYPE];
	}

	[Fact]
	public void DiscretiseBoundaryAndCircle()
	{
		FlowDocument doc = Channel(100, 50);
		doc.AddGeoObj(new VisCircle(new DataCircle(0, 10, new Geo2D(50, 25))));

		// The grid width these asserts imply is 5, so 100 × 50 gives 100/5 + 1 = 21 by 50/5 + 1 =
		// 11 nodes; width 2.5 gives 41 by 21.
		Assert.Equal(21, doc.GeoMatrix.SizeX);
		Assert.Equal(11, doc.GeoMatrix.SizeY);
		Assert.Equal(NodeType.SOLID, Type(doc, 0, 0));
		Assert.Equal(NodeType.SOLID, Type(doc, 0, 5));
		Assert.Equal(NodeType.SOLID, Type(doc, 20, 10));
		Assert.Equal(NodeType.FLUID, Type(doc, 2, 2));
		// The circle's centre (50, 25) is node (10, 5).
		Assert.Equal(NodeType.VOID, Type(doc, 10, 5));		// inside the circle
		Assert.Equal(NodeType.SOLID, Type(doc, 9, 5));		// its rim
		Assert.Equal(NodeType.FLUID, Type(doc, 5, 5));

		doc.GridWidth = 2.5;
		doc.DiscretizeGeoObjects();
		Assert.Equal(41, doc.GeoMatrix.SizeX);
		Assert.Equal(21, doc.GeoMatrix.SizeY);
	}

	[Fact]
	public void DrawByMouseThroughTheBuilders()
	{
		FlowDocument doc = new FlowDocument(new FlowMessenger());
		int repaints = 0;
		doc.GeoEditor.Invalidated += delegate { repaints++; };
		// panel -> world: x' = 0.5 x + 10, y' = -0.5 y + 100
		GeoTransformMatrix panelToWorld = new GeoTransformMatrix(0.5, 0, 10, 0, -0.5, 100);

		doc.GeoEditor.BoundPolyBuilder.Begin(new Geo2D(0, 200), panelToWorld);
		// Only the last CalcNode before AddNode counts: (150, 10) is replaced by (200, 0), which
		// maps to world (110, 100).
		doc.GeoEditor.BoundPolyBuilder.CalcNode(new Geo2D(0, 0), panelToWorld);
		doc.GeoEditor.BoundPolyBuilder.AddNode();
		doc.GeoEditor.BoundPolyBuilder.CalcNode(new Geo2D(150, 10), panelToWorld);
		doc.GeoEditor.BoundPolyBuilder.CalcNode(new Geo2D(200, 0), panelToWorld);
		doc.GeoEditor.BoundPolyBuilder.AddNode();
		doc.GeoEditor.BoundPolyBuilder.CalcNode(new Geo2D(200, 200), panelToWorld);
		doc.GeoEditor.BoundPolyBuilder.AddNode();
		// The position still pending at Close, (100, 100), is dropped; closing adds a copy of the
		// first node, (0, 200) → world (10, 0), for 5 nodes.
		doc.GeoEditor.BoundPolyBuilder.CalcNode(new Geo2D(100, 100), panelToWorld);
		doc.GeoEditor.BoundPolyBuilder.Close();
		IVisual bound = doc.GeoEditor.BoundPolyBuilder.Create();
		doc.AddGeoObj(bound);

		// The centre (100, 100) maps to (60, 50), and the 20-pixel drag to (120, 100) becomes a
		// radius of 20 · 0.5 = 10.
		doc.GeoEditor.CircBuilder.Begin(new Geo2D(100, 100), panelToWorld);
		doc.GeoEditor.CircBuilder.CalcRadius(new Geo2D(120, 100), panelToWorld);
		doc.AddGeoObj(doc.GeoEditor.CircBuilder.Create());

		// The corners (60, 60) → (40, 70) and (20, 80) → (20, 60) are sorted into lower-left (20,
		// 60) and upper-right (40, 70).
		doc.GeoEditor.RectBuilder.Begin(new Geo2D(60, 60), panelToWorld);
		doc.GeoEditor.RectBuilder.CalcDiagonal(new Geo2D(20, 80), panelToWorld);
		doc.AddGeoObj(doc.GeoEditor.RectBuilder.Create());

		// (140, 140) → (80, 30) and the added (160, 140) → (90, 30) remain; (160, 160) was never
		// added.
		doc.GeoEditor.PolyBuilder.Begin(new Geo2D(140, 140), panelToWorld);
		doc.GeoEditor.PolyBuilder.CalcNode(new Geo2D(160, 140), panelToWorld);
		doc.GeoEditor.PolyBuilder.AddNode();
		doc.GeoEditor.PolyBuilder.CalcNode(new Geo2D(160, 160), panelToWorld);
		doc.AddGeoObj(doc.GeoEditor.PolyBuilder.Create());

		// (40, 160) maps to (30, 20).
		doc.GeoEditor.OutputPointBuilder.Begin(new Geo2D(40, 160), panelToWorld);
		doc.AddGeoObj(doc.GeoEditor.OutputPointBuilder.Create());

		Assert.True(repaints > 0);
		Assert.Equal(5, doc.DataGeoList.Count);
		Assert.IsType<VisBoundPolygon>(doc.VisGeoList[0]);
		DataBoundPolygon b = (DataBoundPolygon)doc.DataGeoList[0];
		Assert.Equal(new[] { new Geo2D(10, 0), new Geo2D(10, 100), new Geo2D(110, 100), new Geo2D(110, 0), new Geo2D(10, 0) },
			new[] { b.Nodes[0].Coords, b.Nodes[1].Coords, b.Nodes[2].Coords, b.Nodes[3].Coords, b.Nodes[4].Coords });
		Assert.Equal(5, b.Nodes.Count);

		DataCircle c = (DataCircle)doc.DataGeoList[1];
		Assert.Equal(new Geo2D(60, 50), c.Center);
		Assert.Equal(10, c.Radius, 9);

		DataRectangle r = (DataRectangle)doc.DataGeoList[2];
		Assert.Equal(new Geo2D(20, 60), r.PointDL);
		Assert.Equal(new Geo2D(40, 70), r.PointUR);

		DataPolygon p = (DataPolygon)doc.DataGeoList[3];
		Assert.Equal(2, p.Nodes.Count);		// the node still under the cursor is dropped
		Assert.Equal(new Geo2D(90, 30), p.Nodes[1].Coords);

		Assert.Equal(new Geo2D(30, 20), ((DataOutputPoint)doc.DataGeoList[4]).Coords);
		Assert.False(doc.GeoEditor.PolyBuilder.Building);
	}

	[Fact]
	public void SelectMoveDeleteAndChangeBC()
	{
		FlowDocument doc = Channel(100, 50);
		doc.AddGeoObj(new VisCircle(new DataCircle(0, 10, new Geo2D(50, 25))));
		doc.AddGeoObj(new VisRectangle(new DataRectangle(0, new Geo2D(80, 5), new Geo2D(90, 15))));
		DataCircle circle = (DataCircle)doc.DataGeoList[1];

		// (60, 25) lies on the rim of the circle of radius 10 about (50, 25); dragging it to (50,
		// 30) moves the centre by (−10, 5) to (40, 30).
		doc.GeoEditor.Select(new Geo2D(60, 25), Identity);
		Assert.True(doc.GeoEditor.ObjSelected);
		doc.GeoEditor.BeginMove(new Geo2D(60, 25));
		doc.GeoEditor.Move(new Geo2D(50, 30), Identity, true);
		Assert.Equal(new Geo2D(40, 30), circle.Center);

		doc.GeoEditor.Reset();
		// The window (75, 0)–(95, 20) encloses only the rectangle (80, 5)–(90, 15), so the
		// boundary and the circle remain.
		doc.GeoEditor.SelectFromWindow(new GeoWindowCoords(75, 0, 95, 20));
		doc.GeoEditor.DeleteSelected(false);
		Assert.Equal(2, doc.DataGeoList.Count);
		Assert.False(doc.GeoEditor.ObjSelected);

		Assert.False(doc.GeoEditor.SelectBC(new Geo2D(50, 30), Identity));
		// (0, 25) is on the left edge of the boundary; its new velocity type shows at node (0, 5),
		// while the right edge at node 20 stays SOLID.
		Assert.True(doc.GeoEditor.SelectBC(new Geo2D(0, 25), Identity));
		doc.GeoEditor.ChangeBC(new DataBC(BCType.VEL, 0, new Geo2D(0.05, 0)));
		Assert.Equal(NodeType.VEL, Type(doc, 0, 5));
		Assert.Equal(NodeType.SOLID, Type(doc, 20, 5));
		Assert.Null(doc.GeoEditor.SelectedBC);

		doc.GeoEditor.DeleteAllObjects();
		Assert.Empty(doc.DataGeoList);
		Assert.Empty(doc.VisGeoList);
	}

	[Fact]
	public void SaveAndOpenProject()
	{
		FlowDocument doc = Channel(100, 50);
		doc.AddGeoObj(new VisCircle(new DataCircle(0, 10, new Geo2D(50, 25))));
		doc.GridWidth = 2.5;
		doc.Nue = 0.02;
		doc.TimeSteps = 20;
		string file = Path.Combine(Path.GetTempPath(), "channel.flow");
		doc.FlowProject.Save(file);
		Assert.False(doc.FlowProject.NeedToSave);

		FlowDocument opened = new FlowDocument(new FlowMessenger());
		int boundAdded = 0;
		// Opening adds the boundary polygon once, which is announced by one BoundPolyAdded.
		opened.BoundPolyAdded += delegate { boundAdded++; };
		opened.FlowProject.Open(file);
		Assert.Equal(2, opened.DataGeoList.Count);
		Assert.Equal(2.5, opened.GridWidth);
		Assert.Equal(0.02, opened.Nue);
		Assert.Equal(20, opened.TimeSteps);
		Assert.Equal(1, boundAdded);
		Assert.Equal(new Geo2D(50, 25), ((DataCircle)opened.DataGeoList[1]).Center);
		// The grid is rebuilt with the saved width: 100/2.5 + 1 = 41.
		Assert.Equal(41, opened.GeoMatrix.SizeX);

		// a file that holds other types than a project's is refused before they are made
		using (FileStream s = File.Create(file))
			new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(s, new NotAProject());
		// Made staying at 0 shows that no NotAProject was deserialised; the refusal is reported
		// once.
		Assert.Equal(1, Modal.Run(delegate { opened.FlowProject.Open(file); }));
		Assert.Equal(0, NotAProject.Made);
		File.Delete(file);

		// a save that fails leaves the project marked as changed
		opened.FlowProject.NeedToSave = true;
		// The path puts a file name under an existing file, so the save cannot succeed.
		Assert.Equal(1, Modal.Run(delegate { opened.FlowProject.Save(Path.Combine(file, "no-folder.flow")); }));
		Assert.True(opened.FlowProject.NeedToSave);
	}

	[System.Serializable]
	class NotAProject : System.Runtime.Serialization.IDeserializationCallback
	{
		public static int Made;
		public void OnDeserialization(object sender) { Made++; }
	}

	[Fact]
	public void CloseBreaksFillsGapsBesideFluid()
	{
		GeoMatrix m = new GeoMatrix();
		// A 5 × 5 grid over (0, 0)–(4, 4), one unit per node, whose untouched nodes read VOID, as
		// the asserts on (0, 0) and (3, 3) show.
		m.Create(new GeoWindowCoords(0, 0, 4, 4), 5, 5, 1);
		m.Matrix[2, 2, GMI.TYPE] = NodeType.FLUID;
		m.Matrix[1, 2, GMI.TYPE] = NodeType.PRESS;
		m.Matrix[1, 2, GMI.PRESS] = 1.0;
		// All eight neighbours of the fluid node (2, 2), including the pressure node itself, end
		// as PRESS with value 1.0; node (0, 0), not a neighbour, stays VOID.
		m.CloseBreaks();
		for (int x = 1; x <= 3; x++)
			for (int y = 1; y <= 3; y++)
				if (x != 2 || y != 2)
				{
					Assert.Equal(NodeType.PRESS, m.Matrix[x, y, GMI.TYPE]);
					Assert.Equal(1.0, m.Matrix[x, y, GMI.PRESS]);
				}
		Assert.Equal(NodeType.VOID, m.Matrix[0, 0, GMI.TYPE]);

		// a fluid node with no boundary beside it: its gaps are sealed with wall, not flooded
		m.Create(new GeoWindowCoords(0, 0, 4, 4), 5, 5, 1);
		m.Matrix[1, 1, GMI.TYPE] = NodeType.FLUID;
		m.CloseBreaks();
		// (2, 2) touches the fluid node (1, 1) and is sealed; (3, 3) does not touch it and is left
		// alone.
		Assert.Equal(NodeType.SOLID, m.Matrix[2, 2, GMI.TYPE]);
		Assert.Equal(NodeType.VOID, m.Matrix[3, 3, GMI.TYPE]);
	}

	[Fact]
	public void ShapesReachingPastTheGridAreCutAtItsEdge()
	{
		GeoMatrix m = new GeoMatrix();
		m.Create(new GeoWindowCoords(0, 0, 8, 8), 9, 9, 1);
		// The circle about (0, 4) of radius 3 reaches to x = −3, past the grid's left edge; the
		// part inside the grid is still filled.
		new DataCircle(0, 3, new Geo2D(0, 4)).Discretize(m);
		Assert.Equal(NodeType.VOID, m.Matrix[1, 4, GMI.TYPE]);
		// The rectangle x −2..2, y 5..10 reaches past the left and top edges: node (1, 7) lies
		// inside it and (2, 7) on its edge.
		new DataRectangle(0, new Geo2D(-2, 5), new Geo2D(2, 10)).Discretize(m);
		Assert.Equal(NodeType.VOID, m.Matrix[1, 7, GMI.TYPE]);
		Assert.Equal(NodeType.SOLID, m.Matrix[2, 7, GMI.TYPE]);
		DataPolygon poly = new DataPolygon(0);
		DataBoundPolygon bound = new DataBoundPolygon(0);
		// The boundary is the square shifted by (−2, −4), that is (3, 1)–(10, 8), reaching past
		// the right edge; node (4, 2) inside it is fluid.
		foreach (Geo2D p in new Geo2D[] { new Geo2D(5, 5), new Geo2D(12, 5), new Geo2D(12, 12), new Geo2D(5, 12), new Geo2D(5, 5) })
		{
			poly.AddNode(p);
			bound.AddNode(new Geo2D(p.X - 2, p.Y - 4));
		}
		bound.Discretize(m);
		Assert.Equal(NodeType.FLUID, m.Matrix[4, 2, GMI.TYPE]);
		// The polygon (5, 5)–(12, 12) reaches past the right and top edges: node (7, 7) lies
		// inside it and (5, 7) on its left side.
		poly.Discretize(m);
		Assert.Equal(NodeType.VOID, m.Matrix[7, 7, GMI.TYPE]);
		Assert.Equal(NodeType.SOLID, m.Matrix[5, 7, GMI.TYPE]);
	}

	[Fact]
	public void OutputNodesAreGridIndices()
	{
		FlowDocument doc = Channel(100, 50);
		// With grid width 5, (31/5, 19/5) = (6.2, 3.8) rounds to node (6, 4).
		doc.AddGeoObj(new VisOutputPoint(new DataOutputPoint(0, new Geo2D(31, 19))));
		int[] outX, outY;
		doc.GetDataOutputNodes(out outX, out outY);
		Assert.Equal(new[] { 6 }, outX);
		Assert.Equal(new[] { 4 }, outY);
	}
}
