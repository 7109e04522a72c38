/*
 * Drives the geometry, flow-parameter, boundary-condition and remoting dialogs as a user would.
 * Each test shows a dialog modally through Run, whose timer fills text boxes and clicks buttons on
 * the UI thread. The test then reads the object or values the dialog exposes. Invalid input and
 * Cancel are checked to leave no object and no OK result.
 */
using System;
using System.Windows.Forms;
using FlowSim;
using FlowSim.Dialogs;
using FlowSim.Geometries;
using FlowSim.Geometries.GeoData;
using FlowSim.Geometries.GeoVisual;
using Xunit;

public class DialogTests
{
	// Shows the dialog modally; a timer on the UI thread does what the user would and, at the latest
	// after a few seconds, disposes it (Close is refused while a box fails validation), so no test can hang (D9).
	static DialogResult Run(Form dlg, Action user)
	{
		Exception error = null;
		int ticks = 0;
		Timer timer = new Timer();
		timer.Interval = 50;
		timer.Tick += delegate
		{
			// The first tick is skipped, so user() runs on the second, about 100 ms after
			// ShowDialog starts; any tick past the 100th, about 5 s in, disposes the dialog.
			if (ticks++ == 1)
			{
				// A failing assertion inside user() disposes the dialog so that ShowDialog
				// returns, and it is thrown again below on the test thread.
				try { user(); } catch (Exception e) { error = e; dlg.Dispose(); }
			}
			else if (ticks > 100) dlg.Dispose();
		};
		timer.Start();
		DialogResult result;
		try { result = dlg.ShowDialog(); }
		finally { timer.Stop(); timer.Dispose(); }
		if (error != null) throw new Exception("in dialog", error);
		return result;
	}

	static T Ctl<T>(Form dlg, string name) where T : Control
	{
		// Searches nested controls too; a name that is not found throws at the [0] index.
		return (T)dlg.Controls.Find(name, true)[0];
	}

	static void Type(Form dlg, string box, double value)
	{
		// The number is written in the current culture, as are the formatted expectations in
		// FlowParamsShowsAndReturnsValues.
		Ctl<TextBox>(dlg, box).Text = value.ToString();
	}

	static void Click(Form dlg, string button)
	{
		Ctl<Button>(dlg, button).PerformClick();
	}

	[Fact]
	public void CircleOkGivesCircleCancelGivesNothing()
	{
		DlgCircle dlg = new DlgCircle(7);
		Assert.Equal(DialogResult.OK, Run(dlg, delegate
		{
			Type(dlg, "numberBoxX", 1.5); Type(dlg, "numberBoxY", -2.25); Type(dlg, "numberBoxRadius", 0.75);
			Click(dlg, "buttonOK");
		}));
		DataCircle c = (DataCircle)((VisCircle)dlg.VisGeoObj).DataObj;
		Assert.Equal(1.5, c.Center.X); Assert.Equal(-2.25, c.Center.Y); Assert.Equal(0.75, c.Radius);

		DlgCircle cancelled = new DlgCircle(8);
		Assert.Equal(DialogResult.Cancel, Run(cancelled, delegate { Click(cancelled, "buttonCancel"); }));
		Assert.Null(cancelled.VisGeoObj);

		DlgCircle bad = new DlgCircle(9);
		Assert.NotEqual(DialogResult.OK, Run(bad, delegate
		{
			Ctl<TextBox>(bad, "numberBoxRadius").Text = "x";
			Click(bad, "buttonOK");
		}));
		Assert.Null(bad.VisGeoObj);
	}

	[Fact]
	public void RectangleOkGivesRectangle()
	{
		DlgRectangle dlg = new DlgRectangle();
		Assert.Equal(DialogResult.OK, Run(dlg, delegate
		{
			Type(dlg, "numberBoxP1X", 1); Type(dlg, "numberBoxP1Y", 2); Type(dlg, "numberBoxP2X", 4.5); Type(dlg, "numberBoxP2Y", 6);
			Click(dlg, "buttonOK");
		}));
		DataRectangle r = (DataRectangle)((VisRectangle)dlg.VisGeoObj).DataObj;
		Assert.Equal(1.0, r.PointDL.X); Assert.Equal(2.0, r.PointDL.Y);
		Assert.Equal(4.5, r.PointUR.X); Assert.Equal(6.0, r.PointUR.Y);
	}

	// Node count, then one page per node; the count is taken when focus leaves its box (Validating).
	static DataPolygon EnterPolygon(DlgPolygon dlg, bool closed, double[] xy)
	{
		Assert.Equal(DialogResult.OK, Run(dlg, delegate
		{
			Ctl<TextBox>(dlg, "textBoxNumber").Text = (xy.Length / 2).ToString();
			if (closed) Ctl<CheckBox>(dlg, "checkBoxClosed").Checked = true;
			// Moving focus to the Next button triggers Validating on the count box; the assert
			// makes sure focus really moved, because otherwise the count would not be taken.
			Assert.True(Ctl<Button>(dlg, "buttonNext1").Focus());
			Click(dlg, "buttonNext1");
			for (int i = 0; i < xy.Length; i += 2)
			{
				// Only the page of the last node labels the button Finish.
				if (i == xy.Length - 2) Assert.Equal("Finish", Ctl<Button>(dlg, "buttonNext2").Text);
				Type(dlg, "numberBoxX", xy[i]); Type(dlg, "numberBoxY", xy[i + 1]);
				Click(dlg, "buttonNext2");
			}
		}));
		return (DataPolygon)((VisPolygon)dlg.VisGeoObj).DataObj;
	}

	[Fact]
	public void PolygonGivesItsNodesClosedRepeatsFirst()
	{
		DlgPolygon dlg = new DlgPolygon();
		DataPolygon p = EnterPolygon(dlg, true, new double[] { 0, 0, 3, 0, 3, 2 });
		Assert.IsType<VisPolygon>(dlg.VisGeoObj);
		// Three entered nodes plus the closing copy of the first give 4.
		Assert.Equal(4, p.Nodes.Count);
		Assert.Equal(3.0, p.Nodes[1].Coords.X); Assert.Equal(2.0, p.Nodes[2].Coords.Y);
		Assert.Equal(0.0, p.Nodes[3].Coords.X); Assert.Equal(0.0, p.Nodes[3].Coords.Y);
	}

	[Fact]
	public void BoundPolygonIsAlwaysClosed()
	{
		DlgBoundPolygon dlg = new DlgBoundPolygon();
		DataPolygon p = EnterPolygon(dlg, false, new double[] { 0, 0, 5, 0, 5, 4, 0, 4 });
		Assert.IsType<VisBoundPolygon>(dlg.VisGeoObj);
		Assert.IsType<DataBoundPolygon>(p);
		// Four corners plus the closing node give 5 nodes even though Closed was left unchecked,
		// and each of the 4 edges gets a boundary condition.
		Assert.Equal(5, p.Nodes.Count);
		Assert.Equal(4, p.BCs.Count);
	}

	[Fact]
	public void OutputPointOkGivesPoint()
	{
		DlgOutputPoint dlg = new DlgOutputPoint();
		// OK clicked past validation with an empty box builds nothing and does not end in OK
		Assert.NotEqual(DialogResult.OK, Run(dlg, delegate
		{
			Ctl<TextBox>(dlg, "numberBoxX").Text = "";
			Click(dlg, "buttonOK");
		}));
		Assert.Null(dlg.VisGeoObj);
		dlg = new DlgOutputPoint();
		Assert.Equal(DialogResult.OK, Run(dlg, delegate
		{
			Type(dlg, "numberBoxX", 2.5); Type(dlg, "numberBoxY", 1.25);
			Click(dlg, "buttonOK");
		}));
		DataOutputPoint o = (DataOutputPoint)((VisOutputPoint)dlg.VisGeoObj).DataObj;
		Assert.Equal(2.5, o.Coords.X); Assert.Equal(1.25, o.Coords.Y);
	}

	[Fact]
	public void FlowParamsShowsAndReturnsValues()
	{
		DlgFlowParams dlg = new DlgFlowParams(new GeoWindowCoords(0, 0, 10, 5), 0.1, 100, 0.5);
		Assert.Equal(DialogResult.OK, Run(dlg, delegate
		{
			// Width and height come from the window coordinates (10 − 0 and 5 − 0) and show two
			// decimals; the viscosity shows four.
			Assert.Equal((10.0).ToString("f2"), Ctl<Label>(dlg, "labelWidth2").Text);
			Assert.Equal((5.0).ToString("f2"), Ctl<Label>(dlg, "labelHigth2").Text);
			Assert.Equal((0.1).ToString("f4"), Ctl<TextBox>(dlg, "numberBoxNue").Text);
			Assert.Equal("100", Ctl<TextBox>(dlg, "intBoxSteps").Text);
			Assert.Equal((0.5).ToString("f2"), Ctl<TextBox>(dlg, "numberBoxWidth").Text);
			Type(dlg, "numberBoxNue", 0.02); Type(dlg, "intBoxSteps", 250); Type(dlg, "numberBoxWidth", 0.25);
			Click(dlg, "buttonOK");
		}));
		Assert.Equal(0.02, dlg.Nue); Assert.Equal(250, dlg.TimeSteps); Assert.Equal(0.25, dlg.GridWidth);
	}

	[Fact]
	public void ChangeBCOpensOnCurrentTypeAndReturnsChosenOne()
	{
		// The combo box index follows the boundary type: a default DataBC opens at 0 and PRESS at
		// 2, and index 1 selects VEL below.
		Assert.Equal(0, Ctl<ComboBox>(new DlgChangeBC(new DataBC()), "comboBoxBC").SelectedIndex);
		Assert.Equal(2, Ctl<ComboBox>(new DlgChangeBC(new DataBC(BCType.PRESS, 0, new Geo2D(0, 0))), "comboBoxBC").SelectedIndex);
		DlgChangeBC dlg = new DlgChangeBC(new DataBC(BCType.PRESS, 1.5, new Geo2D(0, 0)));
		Assert.Equal(DialogResult.OK, Run(dlg, delegate
		{
			Assert.Equal(2, Ctl<ComboBox>(dlg, "comboBoxBC").SelectedIndex);
			Assert.Equal((1.5).ToString("f4"), Ctl<TextBox>(dlg, "numberBoxPress").Text);
			Ctl<ComboBox>(dlg, "comboBoxBC").SelectedIndex = 1;
			Type(dlg, "numberBoxVelX", 0.1); Type(dlg, "numberBoxVelY", -0.2);
			Click(dlg, "buttonOK");
		}));
		DataBC bc = dlg.BC;
		Assert.Equal(BCType.VEL, bc.Type);
		// Switching to velocity leaves the pressure at 0, not at the 1.5 the dialog opened with.
		Assert.Equal(0.1, bc.Velocity.X); Assert.Equal(-0.2, bc.Velocity.Y); Assert.Equal(0.0, bc.Pressure);
	}

	[Fact]
	public void RemotingShowsConfigAndReturnsTyped()
	{
		DlgRemoting dlg = new DlgRemoting();
		Assert.Equal(DialogResult.OK, Run(dlg, delegate
		{
			Assert.Equal("127.0.0.1", Ctl<TextBox>(dlg, "textBoxIP").Text);
			Assert.Equal("65100", Ctl<TextBox>(dlg, "intBoxPort").Text);
			Ctl<TextBox>(dlg, "textBoxIP").Text = "127.0.0.2";
			Ctl<TextBox>(dlg, "intBoxPort").Text = "65101";
			Click(dlg, "buttonOK");
		}));
		// Both values come back as strings, exactly as typed.
		Assert.Equal("127.0.0.2", dlg.IPArdress);
		Assert.Equal("65101", dlg.Port);
	}

	[Fact]
	public void NumberBoxRejectsNonNumberAndKeepsFocus()
	{
		DlgCircle dlg = new DlgCircle(1);
		Run(dlg, delegate
		{
			FlowNumberBox box = Ctl<FlowNumberBox>(dlg, "numberBoxX");
			box.Focus();
			box.Text = "";
			// Focus cannot leave a box that holds empty text. Its ErrorProvider, read from the
			// private errorProvider field, carries the message.
			Assert.False(Ctl<TextBox>(dlg, "numberBoxY").Focus());
			Assert.Same(box, dlg.ActiveControl);
			ErrorProvider errors = (ErrorProvider)typeof(FlowNumberBox).GetField("errorProvider",
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
			Assert.Equal("Please enter a number.", errors.GetError(box));
			// A valid number again lets the dialog close on Cancel.
			box.Text = "1";
			Click(dlg, "buttonCancel");
		});
	}
}
