/*
 * Starts FlowServer as a child process, writes a port to its standard input and reads its standard
 * output until it reports listening; End sends an empty line and kills the server if it has not
 * exited within 5 s. With a server running, the tests run FlowSimulation in Remote mode and in
 * every code and model combination, counting UpdateView events with Interlocked and polling the
 * counts with WaitFor. Without a server, a remote Run must open exactly one window, which Modal
 * closes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using FlowSim.Core;
using FlowSim.Document;
using FlowSim.Geometries;
using FlowSim.LB;
using FlowSim.LB.Core;
using Xunit;

/// <summary>The Remote variant through FlowServer, and FlowSimulation walking all six variants.</summary>
public class RemoteTests
{
	/// <summary>FlowServer started as its README says; it is given the port of this program's config (Remoting.Port).</summary>
	static Process StartServer(string input)
	{
		ProcessStartInfo si = new ProcessStartInfo("mono", "FlowServer.exe");
		// The working directory is the test assembly's folder, so the relative FlowServer.exe
		// resolves there.
		si.WorkingDirectory = Path.GetDirectoryName(typeof(RemoteTests).Assembly.Location);
		// Redirecting the standard streams requires UseShellExecute to be false.
		si.UseShellExecute = false;
		si.RedirectStandardInput = true;
		si.RedirectStandardOutput = true;
		Process p = Process.Start(si);
		// The server takes its first input line as the port.
		p.StandardInput.WriteLine(input);
		return p;
	}

	static Process Listen()
	{
		string port = (string)new System.Configuration.AppSettingsReader().GetValue("Remoting.Port", typeof(string));
		Process server = StartServer(port);
		string line;
		// Skips output up to the listening line; a null line means the output ended before that
		// line appeared.
		while ((line = server.StandardOutput.ReadLine()) != null && !line.StartsWith("Start listening on Port " + port))
			;
		Assert.NotNull(line);
		return server;
	}

	static void End(Process server)
	{
		// An empty line ends the server.
		server.StandardInput.WriteLine();
		if (!server.WaitForExit(5000))
			server.Kill();
	}

	static bool WaitFor(ref int count, int n)
	{
		// Polls at most 600 times at 50 ms, about 30 s; the ref lets it see counts raised by event
		// handlers.
		for (int t = 0; t < 600 && count < n; t++)
			Thread.Sleep(50);
		return count >= n;
	}

	[Fact]
	public void ServerRefusesAPortThatIsNoNumber()
	{
		Process p = StartServer("abc");
		// Closing input lets the server finish, so ReadToEnd returns.
		p.StandardInput.Close();
		string output = p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		Assert.Contains("Port must be hole number!", output);
	}

	[Fact]
	public void RemoteRunComputesOnTheServer()
	{
		Process server = Listen();
		try
		{
		FlowDocument doc = ArraySolverTests.Channel();
		FlowSimulation sim = new FlowSimulation(new FlowMessenger());
		sim.CodeFlags = SimCodeFlags.Remote;
		sim.ShowFlags = SimShowFlags.Field;
		sim.TypeFlags = SimTypeFlags.VelX;
		int updates = 0;
		double maxUx = 0;
		sim.UpdateView += delegate { Interlocked.Increment(ref updates); };
		sim.ValuesChanged += delegate(object s, ValuesChangedEventArgs e) { maxUx = double.Parse(e.MaxValue); };
		sim.Run(doc.GeoMatrix, doc.Nue, 10, null, null);
		Assert.True(sim.Running);
		// At least 20 updates show the remote run is producing results.
		Assert.True(WaitFor(ref updates, 20));

		using (Bitmap bmp = new Bitmap(400, 100))
		using (Graphics g = Graphics.FromImage(bmp))
			sim.Paint(g, doc.GeoMatrix, new GeoTransformMatrix(2, 0, 0, 0, -2, 100), new Point(0, 0), bmp.Size);
		Assert.InRange(maxUx, 0.03, 0.2);

		sim.Pause();
		// Pause can take effect later, so Paused is polled for up to about 2 s.
		for (int t = 0; t < 100 && !sim.Paused; t++)
			Thread.Sleep(20);
		Assert.True(sim.Paused);
		// The first second lets updates already under way arrive; after that the count must hold
		// still for 500 ms.
		Thread.Sleep(1000);
		int held = updates;
		Thread.Sleep(500);
		Assert.Equal(held, updates);
		sim.Resume();
		// Resuming must yield five more updates.
		Assert.True(WaitFor(ref updates, held + 5));
		sim.Stop();
		Assert.False(sim.Running);
		}
		finally { End(server); }
	}

	[Fact]
	public void NoServerReportsTheErrorAndDoesNotRun()
	{
		FlowDocument doc = ArraySolverTests.Channel();
		FlowSimulation sim = new FlowSimulation(new FlowMessenger());
		sim.CodeFlags = SimCodeFlags.Remote;
		// With no server listening, Run opens one window, which Modal closes; the simulation must
		// then not be running.
		Assert.Equal(1, Modal.Run(delegate { sim.Run(doc.GeoMatrix, doc.Nue, 10, null, null); }));
		Assert.False(sim.Running);
	}

	[Fact]
	public void RunWalksAllVariantsAndModels()
	{
		Process server = Listen();
		try
		{
		FlowDocument doc = ArraySolverTests.Channel();
		FlowSimulation sim = new FlowSimulation(new FlowMessenger());
		// Includes Remote, which needs the server started above.
		foreach (SimCodeFlags code in Enum.GetValues(typeof(SimCodeFlags)))
			foreach (SimModelFlags model in Enum.GetValues(typeof(SimModelFlags)))
			{
				sim.CodeFlags = code;
				sim.ModelFlags = model;
				int updates = 0;
				// The handler is kept in h so it can be removed after Stop, and subscriptions do
				// not pile up across combinations.
				EventHandler h = delegate { Interlocked.Increment(ref updates); };
				sim.UpdateView += h;
				sim.Run(doc.GeoMatrix, doc.Nue, 10, null, null);
				Assert.True(WaitFor(ref updates, 3), code + " " + model);
				// Each display mode is painted, and no paint may open a window.
				foreach (SimShowFlags show in new SimShowFlags[] { SimShowFlags.Vectors, SimShowFlags.Isolines, SimShowFlags.Field, SimShowFlags.None })
				{
					sim.ShowFlags = show;
					using (Bitmap bmp = new Bitmap(400, 100))
					using (Graphics g = Graphics.FromImage(bmp))
						Assert.Equal(0, Modal.Run(delegate { sim.Paint(g, doc.GeoMatrix, new GeoTransformMatrix(2, 0, 0, 0, -2, 100), new Point(0, 0), bmp.Size); }));
				}
				// Stopped before the next combination changes the flags.
				sim.Stop();
				sim.UpdateView -= h;
				Assert.False(sim.Running);
			}
		}
		finally { End(server); }
	}
}
