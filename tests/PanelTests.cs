/*
 * Drives a FlowPanel hosted on a shown Form and checks the results through the world-to-panel
 * matrix, the selection flags and the document's lists; a separate test does the same for the
 * FlowController radio buttons against a FlowSimulation. Show must come first: it joins document,
 * simulation and messenger, shows the form so the panel measures 400 x 300, then initializes the
 * transformer. Mouse input reaches the panel by invoking Control's protected handlers through
 * reflection, always in down, move, up order.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using FlowSim.Core;
using FlowSim.Document;
using FlowSim.Geometries;
using FlowSim.Geometries.GeoData;
using FlowSim.Geometries.GeoVisual;
using FlowSim.GUI;
using FlowSim.LB;
using FlowSim.LB.Core;
using Xunit;

/// <summary>
/// Drawing panel and controller: view transform, rubber band, context menu, display choices.
/// </summary>
public class PanelTests
{
	/// <summary>Press, drag and release the mouse as the panel receives it (no subclass: the panel
	/// finds its strings through GetType().Assembly).</summary>
	static void Mouse(FlowPanel panel, MouseButtons button, int x0, int y0, int x1, int y1)
	{
		// Clicks are 1, 0, 1 with no wheel delta; the move and the release both sit at the end
		// point.
		On(panel, "OnMouseDown", new MouseEventArgs(button, 1, x0, y0, 0));
		On(panel, "OnMouseMove", new MouseEventArgs(button, 0, x1, y1, 0));
		On(panel, "OnMouseUp", new MouseEventArgs(button, 1, x1, y1, 0));
	}

	static void On(Control c, string handler, System.EventArgs e)
	{
		// The protected handler is looked up on Control, and the reflected call still dispatches
		// virtually, so the panel's own override runs.
		typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
	}

	/// <summary>A shown form whose panel has a client area of 400 x 300, joined as FlowForm joins it.</summary>
	static FlowPanel Show(Form form, FlowDocument doc)
	{
		// One messenger is shared by the simulation and the panel.
		FlowMessenger messenger = new FlowMessenger();
		FlowPanel panel = new FlowPanel();
		form.ClientSize = new Size(400, 300);
		form.Controls.Add(panel);
		panel.Document = doc;
		panel.FlowSimulation = new FlowSimulation(messenger);
		panel.FlowMessenger = messenger;
		form.Show();
		// Every expected pixel below relies on this 400 x 300 client area.
		Assert.Equal(new Size(400, 300), panel.ClientSize);
		// Initialize gives scale 1 with y up and the world origin at the bottom left, e.g. (10,
		// 20) -> (10, 280).
		panel.WorldPanelTransformer.Initialize();
		return panel;
	}

	static Geo2D ToPanel(FlowPanel panel, double x, double y)
	{
		// A world point times Matrix gives panel pixels; InvertMatrix maps them back.
		return new Geo2D(x, y) * panel.WorldPanelTransformer.Matrix;
	}

	[Fact]
	public void ZoomAllFitsTheDocumentWithYUp()
	{
		using (Form form = new Form())
		{
			FlowPanel panel = Show(form, DocumentTests.Channel(100, 50));
			panel.WorldPanelTransformer.ZoomAll();
			// scale 0.9 * min(400/100, 300/50) = 3.6 about the centre (50, 25) -> (200, 150)
			Assert.Equal(new Geo2D(20, 240), ToPanel(panel, 0, 0));
			// (100, 50): x = 200 + 3.6 * 50 = 380, y = 150 - 3.6 * 25 = 60.
			Assert.Equal(new Geo2D(380, 60), ToPanel(panel, 100, 50));
			Assert.Equal(new Geo2D(100, 50), new Geo2D(380, 60) * panel.WorldPanelTransformer.InvertMatrix);
		}
	}

	[Fact]
	public void ZoomKeepsTheScaleAndToOriginPutsTheOriginBottomLeft()
	{
		using (Form form = new Form())
		{
			FlowPanel panel = Show(form, DocumentTests.Channel(100, 50));
			Assert.Equal(new Geo2D(0, 300), ToPanel(panel, 0, 0));
			Assert.Equal(new Geo2D(10, 280), ToPanel(panel, 10, 20));

			panel.WorldPanelTransformer.Zoom(100);		// about the panel centre (200, 150)
			// Measured from the centre (200, 150), the origin was at (-200, 150) and is now at
			// (-400, 300): the offset doubled, so the scale is now 2.
			Assert.Equal(new Geo2D(-200, 450), ToPanel(panel, 0, 0));
			panel.WorldPanelTransformer.ToOrigin();
			Assert.Equal(new Geo2D(0, 300), ToPanel(panel, 0, 0));
			// ToOrigin keeps scale 2 and only shifts: (10, 20) -> (20, 300 - 40).
			Assert.Equal(new Geo2D(20, 260), ToPanel(panel, 10, 20));

			// Initialize brings the scale back to 1.
			panel.WorldPanelTransformer.Initialize();
			Assert.Equal(new Geo2D(10, 280), ToPanel(panel, 10, 20));
		}
	}

	[Fact]
	public void ZoomWindowByMouse()
	{
		using (Form form = new Form())
		{
			FlowPanel panel = Show(form, DocumentTests.Channel(100, 50));
			// In Window mode a left drag chooses the area to zoom to instead of selecting.
			panel.MouseFlags = PanelMouseFlags.Window;
			// dragged up and to the left: world window x 100..300, y 50..250
			Mouse(panel, MouseButtons.Left, 300, 250, 100, 50);
			// scale min(400/200, 300/200) = 1.5 about the centre (200, 150)
			Assert.Equal(new Geo2D(200, 150), ToPanel(panel, 200, 150));
			// (100, 50): x = 200 - 1.5 * 100 = 50, y = 150 + 1.5 * 100 = 300.
			Assert.Equal(new Geo2D(50, 300), ToPanel(panel, 100, 50));
			Assert.Equal(new Geo2D(350, 0), ToPanel(panel, 300, 250));
		}
	}

	[Fact]
	public void SelectByWindowAndDeleteFromTheContextMenu()
	{
		using (Form form = new Form())
		{
			FlowDocument doc = DocumentTests.Channel(100, 50);
			// The channel polygon is element 0 and this circle becomes element 1.
			doc.AddGeoObj(new VisCircle(new DataCircle(0, 10, new Geo2D(50, 25))));
			FlowPanel panel = Show(form, doc);
			panel.WorldPanelTransformer.ZoomAll();

			// band from world (35, 10) to (65, 40), drawn from its lower left corner
			Mouse(panel, MouseButtons.Left, 146, 204, 254, 96);
			// At scale 3.6 about (50, 25) -> (200, 150), world (35, 10) maps to (146, 204) and
			// (65, 40) to (254, 96), so only the circle is selected.
			Assert.True(doc.VisGeoList[1].Selected);
			Assert.False(doc.VisGeoList[0].Selected);

			// A right click without a drag at the panel centre fills the context menu.
			Mouse(panel, MouseButtons.Right, 200, 150, 200, 150);
			Menu.MenuItemCollection items = panel.ContextMenu.MenuItems;
			Assert.Equal(new[] { "Delete", "Move", "Cancel" }, new[] { items[0].Text, items[1].Text, items[2].Text });
			// Delete removes the selected circle and leaves the channel polygon alone.
			items[0].PerformClick();
			Assert.IsType<DataBoundPolygon>(Assert.Single(doc.DataGeoList));
		}
	}

	[Fact]
	public void ControllerRadioButtonsSetTheDisplay()
	{
		using (Form form = new Form())
		{
			FlowSimulation sim = new FlowSimulation(new FlowMessenger());
			FlowController controller = new FlowController();
			controller.FlowSimulation = sim;
			form.Controls.Add(controller);
			form.Show();
			int changed = 0;
			controller.ShowFlagChanged += delegate { changed++; };

			Click(controller, "radioButtonIso");
			Assert.Equal(SimShowFlags.Isolines, sim.ShowFlags);
			// Isolines shows panelIso and hides panelArrow.
			Assert.True(Find(controller, "panelIso").Visible);
			Assert.False(Find(controller, "panelArrow").Visible);
			Click(controller, "radioButtonRho");
			Assert.Equal(SimTypeFlags.Press, sim.TypeFlags);
			Click(controller, "radioButtonVort");
			Assert.Equal(SimTypeFlags.Vortex, sim.TypeFlags);
			Click(controller, "radioButtonNone");
			Assert.Equal(SimShowFlags.None, sim.ShowFlags);
			// With nothing shown, the type choices are hidden too.
			Assert.False(Find(controller, "panelType").Visible);
			Click(controller, "radioButtonVect");
			Assert.Equal(SimShowFlags.Vectors, sim.ShowFlags);
			Click(controller, "radioButtonBlack");
			Assert.Equal(SimVecTypeFlags.Black, sim.VecTypeFlags);
			Assert.False(Find(controller, "panelValue").Visible);
			// Three matches the Iso, None and Vect clicks, the only ones that change ShowFlags.
			Assert.Equal(3, changed);
		}
	}

	static Control Find(Control parent, string name)
	{
		// Searches nested children; if nothing matches, indexing the empty array throws.
		return parent.Controls.Find(name, true)[0];
	}

	/// <summary>
	/// Sets Checked directly rather than clicking, so the controller reacts to the button's change
	/// of state.
	/// </summary>
	static void Click(Control parent, string name)
	{
		((RadioButton)Find(parent, name)).Checked = true;
	}
}
