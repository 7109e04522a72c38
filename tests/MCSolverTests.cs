/*
 * Runs the MC solver variants on a small channel document, pausing each run at a chosen
 * TimeStepsCalculated event, then checks field values, pause, resume and stop, agreement with
 * UnsafeRect, matrix updates after an obstacle moves, and drawing through the view classes.
 * Channel builds the document with inflow and pressure boundaries and an optional obstacle. Run
 * wraps one computation: its handler, running on the solver thread, counts events and calls Pause
 * at the target count, then signals Reached; WaitPaused waits for that signal and then for Paused.
 * Value reads density or a velocity component from whichever array layout the variant exposes.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using FlowSim.Core;
using FlowSim.Document;
using FlowSim.Geometries;
using FlowSim.Geometries.GeoData;
using FlowSim.Geometries.GeoVisual;
using FlowSim.LB;
using FlowSim.LB.Core;
using FlowSim.LB.MC;
using Xunit;

/// <summary>
/// The MC variants (MC Unsafe on double**, MC Native with its native solver thread) and their
/// views, built as FlowSimulation builds them.
/// </summary>
public class MCSolverTests
{
	/// <summary>
	/// Used for selection and editing, so click points are taken as plain world coordinates.
	/// </summary>
	static readonly GeoTransformMatrix Identity = new GeoTransformMatrix();

	/// <summary>Channel 100 x 50 (21 x 11 nodes): inflow 0.05 on the left, pressure 1.0 on the right.</summary>
	static FlowDocument Channel(bool circle)
	{
		FlowDocument doc = DocumentTests.Channel(100, 50);
		// The assertion makes sure an edge was actually selected before ChangeBC edits the
		// selection.
		Assert.True(doc.GeoEditor.SelectBC(new Geo2D(0, 25), Identity));
		doc.GeoEditor.ChangeBC(new DataBC(BCType.VEL, 0, new Geo2D(0.05, 0)));
		Assert.True(doc.GeoEditor.SelectBC(new Geo2D(100, 25), Identity));
		doc.GeoEditor.ChangeBC(new DataBC(BCType.PRESS, 1.0, new Geo2D(0, 0)));
		if (circle)
			doc.AddGeoObj(new VisCircle(new DataCircle(0, 10, new Geo2D(60, 25))));
		return doc;
	}

	/// <summary>A run that pauses itself in the handler of its n-th TimeStepsCalculated.</summary>
	class Run
	{
		public ILBComputation Comp;
		/// <summary>
		/// Incremented on the solver thread and read by the test thread, hence Interlocked in the
		/// handler.
		/// </summary>
		public int Events;
		/// <summary>
		/// May be raised between pauses; the handler reads it at every event.
		/// </summary>
		public int PauseAt;
		/// <summary>
		/// Manual reset, so a Set that happens before WaitOne is not lost.
		/// </summary>
		public readonly ManualResetEvent Reached = new ManualResetEvent(false);

		public Run(string variant, FlowDocument doc, int timeSteps, int pauseAt)
		{
			// no data output log: loggers opened in the same second (here, two runs at once)
			// share one file name
			int[] outX = null, outY = null;
			// Any name other than the two MC variants builds the UnsafeRect reference solver.
			if (variant == "MCUnsafe")
				Comp = new LBComputationMCUnsafe(doc.GeoMatrix, doc.Nue, timeSteps, outX, outY);
			else if (variant == "MCNative")
				Comp = new LBComputationMCNative(doc.GeoMatrix, doc.Nue, timeSteps);
			else
				Comp = new LBComputationUnsafeRect(doc.GeoMatrix, doc.Nue, timeSteps, outX, outY);
			PauseAt = pauseAt;
			Comp.TimeStepsCalculated += delegate
			{
				// Increment returns the new count, so the pause happens once, in exactly the
				// PauseAt-th handler; with pauseAt 4 the first three events pass through.
				if (Interlocked.Increment(ref Events) == PauseAt)
				{
					// Pausing from inside the handler, on the solver thread, stops the run before
					// any further step.
					Comp.Pause();
					Reached.Set();
				}
			};
		}

		public void Start(bool mrt)
		{
			if (mrt) Comp.RunMRT(); else Comp.RunLBGK();
		}

		public void WaitPaused()
		{
			// Gives up after 20 seconds, naming the event that was expected.
			Assert.True(Reached.WaitOne(20000), "no pause at event " + PauseAt);
			// Cleared so the next WaitPaused waits for a new pause instead of returning at once.
			Reached.Reset();
			// Reached is set right after Pause is requested; Paused may only become true a little
			// later, so it is polled.
			Wait(() => Comp.Paused);
		}

		public unsafe double Value(int field, int x, int y)
		{
			if (Comp is LBComputationMCUnsafe)
			{
				LBComputationMCUnsafe c = (LBComputationMCUnsafe)Comp;
				// The MC variants expose jagged [x][y] arrays; field 0 is density, 1 is x
				// velocity, 2 is y velocity.
				return (field == 0 ? c.Rho : field == 1 ? c.Ux : c.Uy)[x][y];
			}
			if (Comp is LBComputationMCNative)
			{
				LBComputationMCNative c = (LBComputationMCNative)Comp;
				return (field == 0 ? c.Rho : field == 1 ? c.Ux : c.Uy)[x][y];
			}
			LBComputationUnsafeRect r = (LBComputationUnsafeRect)Comp;
			// UnsafeRect keeps the same three fields in rectangular [x, y] arrays, with density
			// named Roh.
			return (field == 0 ? r.Roh : field == 1 ? r.Ux : r.Uy)[x, y];
		}
	}

	static void Wait(Func<bool> condition)
	{
		// At most 400 tries of 25 ms, about 10 seconds; the final assertion re-checks, so a
		// condition that never holds fails the test.
		for (int i = 0; i < 400 && !condition(); i++)
			Thread.Sleep(25);
		Assert.True(condition());
	}

	[Theory]
	[InlineData("MCUnsafe", false)]
	[InlineData("MCUnsafe", true)]
	[InlineData("MCNative", false)]
	[InlineData("MCNative", true)]
	public void ChannelRunsPausesResumesAndStops(string variant, bool mrt)
	{
		FlowDocument doc = Channel(false);
		// 50 steps per event; the run pauses itself at the fourth event.
		Run run = new Run(variant, doc, 50, 4);
		run.Start(mrt);
		run.WaitPaused();

		// Node (10, 5) lies at world (50, 25), the middle of the channel, with nodes 5 apart.
		Assert.InRange(run.Value(1, 10, 5), 0.02, 0.1);		// mid-channel flows to the right
		Assert.InRange(run.Value(0, 10, 5), 0.9, 1.1);
		// Rows y = 0 and y = 10 are the channel walls.
		Assert.Equal(0.0, run.Value(1, 10, 0));				// walls at rest
		Assert.Equal(0.0, run.Value(2, 10, 10));
		Assert.True(run.Comp.Running);

		// paused: no more steps
		int events = run.Events;
		Thread.Sleep(300);
		// An unchanged count after 300 ms shows the paused solver emits no events.
		Assert.Equal(events, run.Events);
		Assert.True(run.Comp.Paused);

		// The new target is set before Resume, so the handler sees it: two more events, then a
		// pause.
		run.PauseAt = events + 2;
		run.Comp.Resume();
		run.WaitPaused();
		Assert.Equal(events + 2, run.Events);

		// Resumed before Stop; the event count must then stay still across 300 ms.
		run.Comp.Resume();
		run.Comp.Stop();
		Thread.Sleep(300);
		events = run.Events;
		Thread.Sleep(300);
		Assert.Equal(events, run.Events);
		// Only the MCUnsafe variant is required to clear Running after Stop.
		if (variant == "MCUnsafe")
			Wait(() => !run.Comp.Running);
	}

	/// <summary>
	/// UnsafeRect's first event comes after timeSteps-1 steps (its count starts at 1), the
	/// native solver's after timeSteps steps; both are paused after 99 steps here.
	/// </summary>
	[Theory]
	[InlineData("MCUnsafe", false)]
	[InlineData("MCUnsafe", true)]
	[InlineData("MCNative", false)]
	[InlineData("MCNative", true)]
	public void AgreesWithUnsafeRect(string variant, bool mrt)
	{
		FlowDocument doc = Channel(true);
		Run reference = new Run("UnsafeRect", doc, 100, 1);
		// MCNative gets 99 steps so its first event, like UnsafeRect's with 100, comes after 99
		// steps.
		Run run = new Run(variant, doc, variant == "MCNative" ? 99 : 100, 1);
		reference.Start(mrt);
		run.Start(mrt);
		reference.WaitPaused();
		run.WaitPaused();
		double maxDiff = 0;
		// Only fluid nodes are compared, across all three fields, so walls and the obstacle's void
		// nodes are skipped.
		for (int x = 0; x < doc.GeoMatrix.SizeX; x++)
			for (int y = 0; y < doc.GeoMatrix.SizeY; y++)
				if (doc.GeoMatrix.Matrix[x, y, GMI.TYPE] == NodeType.FLUID)
					for (int field = 0; field < 3; field++)
						maxDiff = Math.Max(maxDiff, Math.Abs(run.Value(field, x, y) - reference.Value(field, x, y)));
		// Read before Stop, while both runs are still paused at the same step.
		double ux = run.Value(1, 5, 5);
		reference.Comp.Stop();
		run.Comp.Stop();
		// Guards against both solvers agreeing only because nothing flows.
		Assert.True(ux > 0.01);
		Assert.True(maxDiff < 1e-9, "max difference " + maxDiff);
	}

	[Theory]
	[InlineData("MCUnsafe")]
	[InlineData("MCNative")]
	public void UpdateMatricesFollowsAMovedObstacle(string variant)
	{
		FlowDocument doc = Channel(true);
		Run run = new Run(variant, doc, 50, 2);
		// Forwards each regenerated matrix to the running computation, passing the new and the old
		// matrix.
		doc.GeoMatrixChanged += delegate(object s, GeoMatrixChangedEventArgs e) { run.Comp.UpdateMatrices(e.NewGeoMatrix, e.OldGeoMatrix); };
		run.Start(false);
		run.WaitPaused();
		// Before the move, node (12, 5) at world (60, 25) lies inside the obstacle.
		Assert.Equal(NodeType.VOID, doc.GeoMatrix.Matrix[12, 5, GMI.TYPE]);

		// drag the circle 30 to the left, as FlowPanel does while a simulation runs
		doc.GeoEditor.Select(new Geo2D(60, 25), Identity);
		doc.GeoEditor.BeginMove(new Geo2D(60, 25));
		doc.GeoEditor.Move(new Geo2D(30, 25), Identity, true);
		// Moved 30 to the left, six nodes at spacing 5, so the obstacle now covers node (6, 5) and
		// frees node (12, 5).
		Assert.Equal(NodeType.VOID, doc.GeoMatrix.Matrix[6, 5, GMI.TYPE]);
		Assert.Equal(NodeType.FLUID, doc.GeoMatrix.Matrix[12, 5, GMI.TYPE]);

		// Four more events give the fluid time to flow into the freed nodes.
		run.PauseAt = run.Events + 4;
		run.Comp.Resume();
		run.WaitPaused();
		Assert.Equal(0.0, run.Value(1, 6, 5));				// inside the obstacle now
		Assert.InRange(run.Value(1, 12, 5), 0.02, 0.15);		// where it was, fluid flows
		Assert.InRange(run.Value(1, 6, 1), 0.02, 0.15);		// beside it, too
		run.Comp.Stop();
	}

	[Theory]
	[InlineData("MCUnsafe")]
	[InlineData("MCNative")]
	public void ViewDrawsAllKindsAndReportsRanges(string variant)
	{
		FlowDocument doc = Channel(true);
		Run run = new Run(variant, doc, 50, 3);
		run.Start(false);
		run.WaitPaused();
		ILBVisComputation view = variant == "MCUnsafe"
			? (ILBVisComputation)new LBVisComputationMCUnsafe((LBComputationMCUnsafe)run.Comp)
			: new LBVisComputationMCNative((LBComputationMCNative)run.Comp);
		string range = null;
		// Records min..max from the last ValuesChanged; range is set to null before each paint to
		// prove that paint raised it.
		view.ValuesChanged += delegate(object s, ValuesChangedEventArgs e) { range = e.MinValue + ".." + e.MaxValue; };
		// world 0..100 x 0..50 onto 400 x 200 pixels, y upward
		GeoTransformMatrix worldToPanel = new GeoTransformMatrix(4, 0, 0, 0, -4, 200);
		int nx = doc.GeoMatrix.SizeX, ny = doc.GeoMatrix.SizeY;
		using (Bitmap bmp = new Bitmap(400, 200))
		using (Graphics g = Graphics.FromImage(bmp))
		{
			foreach (SimTypeFlags type in new[] { SimTypeFlags.Press, SimTypeFlags.VelAbs, SimTypeFlags.VelX, SimTypeFlags.VelY, SimTypeFlags.Vortex })
			{
				g.Clear(Color.White);
				range = null;
				view.PaintField(0, nx, 0, ny, type, doc.GeoMatrix, g, worldToPanel);
				Assert.NotNull(range);
				// Pixel (100, 100) is world (25, 25), inside the channel and upstream of the
				// obstacle.
				Assert.NotEqual(Color.White.ToArgb(), bmp.GetPixel(100, 100).ToArgb());
			}
			// After the loop, range holds the Vortex range, the last type painted.
			string[] r = range.Split(new[] { ".." }, StringSplitOptions.None);
			Assert.True(double.Parse(r[0]) < 0 && double.Parse(r[1]) > 0);	// vorticity of both signs

			g.Clear(Color.White);
			range = null;
			view.PaintIsolines(0, nx, 0, ny, 20, SimTypeFlags.VelX, doc.GeoMatrix, g, worldToPanel);
			Assert.NotNull(range);
			Assert.True(Drawn(bmp));

			g.Clear(Color.White);
			view.PaintVectors(0, nx, 0, ny, 100, doc.GeoMatrix, g, worldToPanel);
			Assert.True(Drawn(bmp));

			g.Clear(Color.White);
			range = null;
			view.PaintColVectors(0, nx, 0, ny, 100, doc.GeoMatrix, g, worldToPanel);
			// The reported minimum speed is zero, consistent with the nodes at rest.
			Assert.StartsWith("0.0000..0.", range);
			Assert.True(Drawn(bmp));
		}
		run.Comp.Stop();
	}

	static bool Drawn(Bitmap bmp)
	{
		// Samples every second pixel in each direction and stops at the first one that is not
		// white.
		for (int x = 0; x < bmp.Width; x += 2)
			for (int y = 0; y < bmp.Height; y += 2)
				if (bmp.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
					return true;
		return false;
	}
}
