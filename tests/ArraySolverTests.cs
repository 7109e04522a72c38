/*
 * Tests each array solver variant (UnsafeRect, SafeRect, SafeJagged) on a discretised channel with
 * a circular obstacle. Helpers build the solver from a FlowDocument, read its fields whatever
 * their array shape, count TimeStepsCalculated events raised on the solver thread, and stop with a
 * bounded wait. The tests check flow values, pause and resume, geometry moved during a run,
 * refused viscosities, the data output log, throughput and the views' drawing. Timing relies on
 * sleeps in loops, so every wait has an upper bound rather than an exact moment.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FlowSim.Core;
using FlowSim.Document;
using FlowSim.Geometries;
using FlowSim.Geometries.GeoData;
using FlowSim.Geometries.GeoVisual;
using FlowSim.LB;
using FlowSim.LB.Core;
using Xunit;

/// <summary>
/// The lattice-Boltzmann solvers on arrays (Unsafe Rect, Safe Rect, Safe Jagged) and their views,
/// built as FlowSimulation builds them from a FlowDocument.
/// </summary>
public class ArraySolverTests
{
	static readonly GeoTransformMatrix Identity = new GeoTransformMatrix();

	/// <summary>Channel 200 x 50 (81 x 21 nodes): inflow 0.05 on the left, pressure 1.0 on the right, circle r 7.5 at (100, 25).</summary>
	internal static FlowDocument Channel()
	{
		FlowDocument doc = DocumentTests.Channel(200, 50);
		DataBoundPolygon bound = (DataBoundPolygon)doc.DataGeoList[0];
		bound.BCs[0] = new DataBC(BCType.VEL, 0, new Geo2D(0.05, 0));
		bound.BCs[2] = new DataBC(BCType.PRESS, 1.0, new Geo2D(0, 0));
		doc.Nue = 0.1;
		doc.GridWidth = 2.5;
		// At grid width 2.5 the circle centre maps to node (100/2.5, 25/2.5) = (40, 10), which
		// ChannelFlowAroundCircle asserts is VOID.
		doc.AddGeoObj(new VisCircle(new DataCircle(0, 7.5, new Geo2D(100, 25))));
		return doc;
	}

	/// <summary>The Log folder the data output logger writes to: the build puts it beside FlowSim.exe,
	/// the test host runs from elsewhere, so every test that starts a logging run makes it here.</summary>
	internal static string LogFolder()
	{
		return Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Log")).FullName;
	}

	/// <summary>
	/// The 10 is the time-step count passed to every variant; any variant string other than the two
	/// named ones builds UnsafeRect.
	/// </summary>
	static ILBComputation Create(string variant, FlowDocument doc, int[] outX, int[] outY)
	{
		switch (variant)
		{
			case "SafeRect": return new LBComputationSafeRect(doc.GeoMatrix, doc.Nue, 10, outX, outY);
			case "SafeJagged": return new LBComputationSafeJagged(doc.GeoMatrix, doc.Nue, 10, outX, outY);
			default: return new LBComputationUnsafeRect(doc.GeoMatrix, doc.Nue, 10, outX, outY);
		}
	}

	/// <summary>
	/// SafeJagged is indexed [i][j], the rect variants [i, j]; UnsafeRect names its density Roh.
	/// Any name other than Ux or Uy reads density.
	/// </summary>
	static double Field(ILBComputation c, string name, int i, int j)
	{
		if (c is LBComputationSafeJagged)
		{
			LBComputationSafeJagged s = (LBComputationSafeJagged)c;
			return (name == "Ux" ? s.Ux : name == "Uy" ? s.Uy : s.Rho)[i][j];
		}
		if (c is LBComputationSafeRect)
		{
			LBComputationSafeRect s = (LBComputationSafeRect)c;
			return (name == "Ux" ? s.Ux : name == "Uy" ? s.Uy : s.Rho)[i, j];
		}
		LBComputationUnsafeRect u = (LBComputationUnsafeRect)c;
		return (name == "Ux" ? u.Ux : name == "Uy" ? u.Uy : u.Roh)[i, j];
	}

	/// <summary>Counts TimeStepsCalculated (one per 10 steps).</summary>
	class Counter
	{
		public int Count;
		/// <summary>
		/// The event is raised on the solver's thread while the test thread reads Count, so the
		/// increment is interlocked.
		/// </summary>
		public Counter(ILBComputation c) { c.TimeStepsCalculated += delegate { Interlocked.Increment(ref Count); }; }
		public bool WaitFor(int n)
		{
			// Waits at most 600 × 50 ms = 30 s and returns as soon as n events have arrived.
			for (int t = 0; t < 600 && Count < n; t++)
				Thread.Sleep(50);
			return Count >= n;
		}
	}

	static void Run(ILBComputation c, string model)
	{
		if (model == "MRT") c.RunMRT(); else c.RunLBGK();
	}

	static void StopAndWait(ILBComputation c)
	{
		c.Stop();
		// Gives the solver up to 100 × 20 ms = 2 s to leave Running.
		for (int t = 0; t < 100 && c.Running; t++)
			Thread.Sleep(20);
		Assert.False(c.Running);
	}

	[Theory]
	[InlineData("UnsafeRect", "LBGK")]
	[InlineData("UnsafeRect", "MRT")]
	[InlineData("SafeRect", "LBGK")]
	[InlineData("SafeRect", "MRT")]
	[InlineData("SafeJagged", "LBGK")]
	[InlineData("SafeJagged", "MRT")]
	public void ChannelFlowAroundCircle(string variant, string model)
	{
		FlowDocument doc = Channel();
		GeoMatrix m = doc.GeoMatrix;
		ILBComputation c = Create(variant, doc, null, null);
		Counter n = new Counter(c);
		Run(c, model);
		// At one event per 10 steps, 80 events mean at least 800 steps before the fields are read.
		Assert.True(n.WaitFor(80));
		StopAndWait(c);

		// Node (20, 10) is world point (50, 25), upstream of the circle on the channel axis; its
		// speed must be near the 0.05 inflow.
		Assert.InRange(Field(c, "Ux", 20, 10), 0.04, 0.09);
		for (int i = 0; i < m.SizeX; i++)
			for (int j = 0; j < m.SizeY; j++)
			{
				double type = m.Matrix[i, j, GMI.TYPE];
				if (type == NodeType.SOLID || type == NodeType.VOID)
				{
					Assert.Equal(0.0, Field(c, "Ux", i, j));
					Assert.Equal(0.0, Field(c, "Uy", i, j));
				}
				if (type == NodeType.FLUID)
					Assert.InRange(Field(c, "Rho", i, j), 0.9, 1.15);
			}
		Assert.Equal(NodeType.VOID, m.Matrix[40, 10, GMI.TYPE]);
		// Nodes (40, 3) and (40, 17) lie above and below the circle, at y = 7.5 and 42.5; flow
		// squeezed past it must be faster than the inflow.
		Assert.True(Field(c, "Ux", 40, 3) > 0.05 && Field(c, "Ux", 40, 17) > 0.05);
	}

	[Theory]
	[InlineData("UnsafeRect")]
	[InlineData("SafeRect")]
	[InlineData("SafeJagged")]
	public void PauseResumeStop(string variant)
	{
		ILBComputation c = Create(variant, Channel(), null, null);
		Counter n = new Counter(c);
		c.RunLBGK();
		Assert.True(n.WaitFor(5));
		c.Pause();
		// 200 ms lets the pause take effect before Paused is read; a count that then stays
		// unchanged over 300 ms shows no steps finish while paused.
		Thread.Sleep(200);
		Assert.True(c.Paused);
		int held = n.Count;
		Thread.Sleep(300);
		Assert.Equal(held, n.Count);
		c.Resume();
		Assert.True(n.WaitFor(held + 5));
		Assert.True(c.Running);
		StopAndWait(c);
	}

	[Theory]
	[InlineData("UnsafeRect")]
	[InlineData("SafeRect")]
	[InlineData("SafeJagged")]
	public void MovedObstacleKeepsFlowRunning(string variant)
	{
		FlowDocument doc = Channel();
		ILBComputation c = Create(variant, doc, null, null);
		// as FlowForm joins the document to the running simulation
		doc.GeoMatrixChanged += delegate(object s, GeoMatrixChangedEventArgs e) { c.UpdateMatrices(e.NewGeoMatrix, e.OldGeoMatrix); };
		Counter n = new Counter(c);
		c.RunLBGK();
		Assert.True(n.WaitFor(40));

		// (107.5, 25) is the circle's right rim, and dragging it to (67.5, 25) shifts the centre
		// by −40 to (60, 25), which is node 24 instead of 40.
		doc.GeoEditor.Select(new Geo2D(107.5, 25), Identity);
		doc.GeoEditor.BeginMove(new Geo2D(107.5, 25));
		doc.GeoEditor.Move(new Geo2D(67.5, 25), Identity, true);
		// By now the GeoMatrixChanged handler has given the new geometry to the running solver;
		// another 40 events show that it kept stepping.
		Assert.True(n.WaitFor(n.Count + 40));
		StopAndWait(c);

		GeoMatrix m = doc.GeoMatrix;
		Assert.Equal(NodeType.VOID, m.Matrix[24, 10, GMI.TYPE]);	// new place of the circle
		Assert.Equal(0.0, Field(c, "Ux", 24, 10));
		Assert.Equal(NodeType.FLUID, m.Matrix[40, 10, GMI.TYPE]);	// old place
		// The vacated node is fluid again and must carry flow in the 0.03–0.12 range.
		Assert.InRange(Field(c, "Ux", 40, 10), 0.03, 0.12);
		Assert.True(Field(c, "Ux", 24, 3) > 0.05);
		for (int i = 0; i < m.SizeX; i++)
			for (int j = 0; j < m.SizeY; j++)
				if (m.Matrix[i, j, GMI.TYPE] == NodeType.FLUID)
					Assert.InRange(Field(c, "Rho", i, j), 0.9, 1.15);
	}

	[Fact]
	public void TauOutsideRangeIsRefused()
	{
		FlowDocument doc = Channel();
		foreach (double nue in new double[] { -0.1, 0.4 })	// tau 0.2 and 1.7
		{
			// Each invalid viscosity must make the constructor of every variant throw; empty
			// output arrays are passed, not null.
			doc.Nue = nue;
			foreach (string variant in new string[] { "UnsafeRect", "SafeRect", "SafeJagged" })
				Assert.Throws<SystemException>(delegate { Create(variant, doc, new int[0], new int[0]); });
		}
	}

	[Theory]
	[InlineData("UnsafeRect")]
	[InlineData("SafeRect")]
	[InlineData("SafeJagged")]
	public void DataOutputLogGetsStepAndDensity(string variant)
	{
		string dir = LogFolder();
		FlowDocument doc = Channel();
		doc.AddGeoObj(new VisOutputPoint(new DataOutputPoint(0, new Geo2D(50, 25))));
		int[] outX, outY;
		doc.GetDataOutputNodes(out outX, out outY);
		// the file is named by the second it is opened in
		int second = DateTime.Now.Second;
		while (DateTime.Now.Second == second)
			Thread.Sleep(20);
		// Because the second has just turned, this run's log cannot share a name with a file made
		// earlier in the same second, and this listing holds only older files.
		string[] before = Directory.GetFiles(dir);

		ILBComputation c = Create(variant, doc, outX, outY);
		Counter n = new Counter(c);
		c.RunLBGK();
		Assert.True(n.WaitFor(3));
		// Pausing and waiting 300 ms before stopping lets the last logged line match the final
		// field state, which the last assert compares.
		c.Pause();
		Thread.Sleep(300);
		StopAndWait(c);

		string file = Array.Find(Directory.GetFiles(dir), delegate(string f) { return Array.IndexOf(before, f) < 0; });
		string[] lines = File.ReadAllLines(file);
		File.Delete(file);
		Assert.Equal("Format: timestep | roh", lines[4]);
		// Six header lines precede the data, with the format line at index 4; data line k must
		// hold step k + 2, so no step is skipped or repeated.
		int count = lines.Length - 6;
		Assert.True(count >= 30);
		for (int k = 0; k < count; k++)
		{
			string[] parts = lines[6 + k].Split(' ');
			Assert.Equal((k + 2).ToString(), parts[0]);
			Assert.InRange(double.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture), 0.9, 1.15);
		}
		// The output point (50, 25) is node (20, 10) at grid width 2.5; its final density must
		// match the last logged value to 10 decimals.
		Assert.Equal(Field(c, "Rho", 20, 10), double.Parse(lines[lines.Length - 1].Split(' ')[1], System.Globalization.CultureInfo.InvariantCulture), 10);
	}

	/// <summary>The log file a logger opened in this second gets.</summary>
	static string LogFile(DateTime t)
	{
		// Fields are written without zero padding, so the name depends only on the integer values
		// of day, month, year, hour, minute and second.
		return Path.Combine(LogFolder(), "date_" + t.Day + "_" + t.Month + "_" + t.Year + "_time_" + t.Hour + "_" + t.Minute + "_" + t.Second + ".log");
	}

	[Fact]
	public void DataOutputLoggerWritesEveryQueuedLineBeforeItCloses()
	{
		DateTime now = DateTime.Now;
		LBDataOutputLogger log = new LBDataOutputLogger();
		for (int i = 0; i < 5000; i++)
			log.AddData(i.ToString());
		((IDisposable)log).Dispose();
		// The logger may have opened its file in the second after now was read, so the next
		// second's name is tried too.
		string file = File.Exists(LogFile(now)) ? LogFile(now) : LogFile(now.AddSeconds(1));
		string[] lines = File.ReadAllLines(file);
		File.Delete(file);
		// Six header lines precede the data, so all 5000 queued lines must have reached the file
		// by the time Dispose returned.
		Assert.Equal(5000, lines.Length - 6);
		Assert.Equal("4999", lines[lines.Length - 1]);

		// no file could be made (a folder stands in its place): both errors are told, Dispose still ends
		DateTime[] seconds = { DateTime.Now, DateTime.Now.AddSeconds(1), DateTime.Now.AddSeconds(2) };
		foreach (DateTime t in seconds)
			Directory.CreateDirectory(LogFile(t));
		try
		{
			Assert.Equal(2, Modal.Run(delegate { ((IDisposable)new LBDataOutputLogger()).Dispose(); }));
		}
		finally
		{
			foreach (DateTime t in seconds)
				Directory.Delete(LogFile(t));
		}
	}

	static double Refreshed(ILBComputation c, double old)
	{
		// Polls up to 300 × 50 ms = 15 s for Nups to differ from old, and returns the latest value
		// either way.
		for (int t = 0; t < 300 && c.Nups == old; t++)
			Thread.Sleep(50);
		return c.Nups;
	}

	[Fact]
	public void ThroughputCountsTheStepsSinceItsLastRefresh()
	{
		ILBComputation lbgk = Create("UnsafeRect", Channel(), null, null);
		ILBComputation mrt = Create("UnsafeRect", Channel(), null, null);
		lbgk.RunLBGK();
		mrt.RunMRT();
		// refreshed after more than 3 s of work, and again 3 s later at about the same rate
		double firstLBGK = Refreshed(lbgk, 0), firstMRT = Refreshed(mrt, 0);
		double secondLBGK = Refreshed(lbgk, firstLBGK), secondMRT = Refreshed(mrt, firstMRT);
		StopAndWait(lbgk);
		StopAndWait(mrt);
		Assert.True(firstLBGK > 0 && firstMRT > 0);
		// The second refresh must report a rate within 0.6 to 1.5 times the first, so Nups covers
		// one interval rather than adding up over the whole run.
		Assert.InRange(secondLBGK / firstLBGK, 0.6, 1.5);
		Assert.InRange(secondMRT / firstMRT, 0.6, 1.5);
	}

	/// <summary>Pixels painted by one call on a fresh bitmap; a MessageBox it opens (the views report errors so) is closed and fails the test.</summary>
	static int Drawn(Action<Graphics> paint)
	{
		// The timer ticks on the UI thread, so it fires only while something pumps messages, such
		// as a MessageBox opened during paint. It closes any open form it finds and marks the test
		// failed, which lets paint return.
		bool box = false;
		int count = 0;
		using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer())
		using (Bitmap bmp = new Bitmap(420, 120))
		{
			t.Interval = 300;
			t.Tick += delegate
			{
				foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
				{
					box = true;
					f.Close();
				}
			};
			t.Start();
			using (Graphics g = Graphics.FromImage(bmp))
				paint(g);
			t.Stop();
			// Only every second pixel in each direction is sampled, at most 210 × 60 = 12600
			// samples; painted ones have nonzero alpha on the initially transparent bitmap.
			for (int x = 0; x < bmp.Width; x += 2)
				for (int y = 0; y < bmp.Height; y += 2)
					if (bmp.GetPixel(x, y).A != 0)
						count++;
		}
		Assert.False(box);
		return count;
	}

	[Theory]
	[InlineData("UnsafeRect")]
	[InlineData("SafeRect")]
	[InlineData("SafeJagged")]
	public void ViewDrawsEveryKind(string variant)
	{
		FlowDocument doc = Channel();
		GeoMatrix m = doc.GeoMatrix;
		ILBComputation c = Create(variant, doc, null, null);
		Counter n = new Counter(c);
		c.RunLBGK();
		Assert.True(n.WaitFor(30));
		StopAndWait(c);

		ILBVisComputation v = c is LBComputationSafeJagged ? new LBVisComputationSafeJagged((LBComputationSafeJagged)c)
			: c is LBComputationSafeRect ? (ILBVisComputation)new LBVisComputationSafeRect((LBComputationSafeRect)c)
			: new LBVisComputationUnsafeRect((LBComputationUnsafeRect)c);
		int ranges = 0;
		v.ValuesChanged += delegate(object s, ValuesChangedEventArgs e)
		{
			// A notification whose minimum is not below its maximum, as for a uniform field, does
			// not count toward the expected 11.
			if (double.Parse(e.MinValue) < double.Parse(e.MaxValue))
				ranges++;
		};
		// Panel x = 2·x + 10 and y = −2·y + 110, so the 200 × 50 world channel spans x 10–410 and
		// y 110–10, inside the 420 × 120 bitmap.
		GeoTransformMatrix worldToPanel = new GeoTransformMatrix(2, 0, 10, 0, -2, 110);
		int w = m.SizeX, h = m.SizeY;

		Assert.True(Drawn(delegate(Graphics g) { v.PaintVectors(0, w, 0, h, 100, m, g, worldToPanel); }) > 100);
		Assert.True(Drawn(delegate(Graphics g) { v.PaintColVectors(0, w, 0, h, 100, m, g, worldToPanel); }) > 100);
		foreach (SimTypeFlags type in Enum.GetValues(typeof(SimTypeFlags)))
		{
			// A filled field must cover more than 5000 of the at most 12600 sampled pixels, about
			// 40 %.
			Assert.True(Drawn(delegate(Graphics g) { v.PaintField(0, w, 0, h, type, m, g, worldToPanel); }) > 5000);
			Assert.True(Drawn(delegate(Graphics g) { v.PaintIsolines(0, w, 0, h, 20, type, m, g, worldToPanel); }) > 100);
		}
		Assert.Equal(11, ranges);
	}
}
