using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using FlowSim.Core;
using FlowSim.Document;
using FlowSim.Geometries;
using FlowSim.LB;
using FlowSim.LB.Core;
using Xunit;

/// <summary>FlowServer started as its README says, on a loopback port the test picks.</summary>
public class FlowServerProcess : IDisposable
{
	public readonly int Port;
	public readonly Process Server;

	public FlowServerProcess()
	{
		Port = RemoteTests.FreePort();
		Server = RemoteTests.StartServer(Port.ToString());
		string line;
		while ((line = Server.StandardOutput.ReadLine()) != null && !line.StartsWith("Start listening on Port " + Port))
			;
		Assert.NotNull(line);
	}

	public void Dispose()
	{
		Server.StandardInput.WriteLine();
		if (!Server.WaitForExit(5000))
			Server.Kill();
	}
}

/// <summary>The Remote variant through FlowServer, and FlowSimulation walking all six variants.</summary>
public class RemoteTests : IClassFixture<FlowServerProcess>
{
	readonly FlowServerProcess server;

	public RemoteTests(FlowServerProcess server)
	{
		this.server = server;
	}

	internal static int FreePort()
	{
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	internal static Process StartServer(string input)
	{
		ProcessStartInfo si = new ProcessStartInfo("mono", "FlowServer.exe");
		si.WorkingDirectory = Path.GetDirectoryName(typeof(RemoteTests).Assembly.Location);
		si.UseShellExecute = false;
		si.RedirectStandardInput = true;
		si.RedirectStandardOutput = true;
		Process p = Process.Start(si);
		p.StandardInput.WriteLine(input);
		return p;
	}

	/// <summary>Points Remoting.Port of this program's config at the port, as Extras → Remoting writes it.</summary>
	static void SetRemotingPort(int port)
	{
		string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
		XmlDocument xml = new XmlDocument();
		xml.Load(file);
		xml.SelectSingleNode("//configuration/appSettings/add[attribute::key='Remoting.Port']").Attributes["value"].Value = port.ToString();
		xml.Save(file);
		System.Configuration.ConfigurationManager.RefreshSection("appSettings");
	}

	static bool WaitFor(ref int count, int n)
	{
		for (int t = 0; t < 600 && count < n; t++)
			Thread.Sleep(50);
		return count >= n;
	}

	[Fact]
	public void ServerRefusesAPortThatIsNoNumber()
	{
		Process p = StartServer("abc");
		string output = p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		Assert.Contains("Port must be hole number!", output);
	}

	[Fact]
	public void RemoteRunComputesOnTheServer()
	{
		SetRemotingPort(server.Port);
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
		Assert.True(WaitFor(ref updates, 20));

		using (Bitmap bmp = new Bitmap(400, 100))
		using (Graphics g = Graphics.FromImage(bmp))
			sim.Paint(g, doc.GeoMatrix, new GeoTransformMatrix(2, 0, 0, 0, -2, 100), new Point(0, 0), bmp.Size);
		Assert.InRange(maxUx, 0.03, 0.2);

		sim.Pause();
		for (int t = 0; t < 100 && !sim.Paused; t++)
			Thread.Sleep(20);
		Assert.True(sim.Paused);
		Thread.Sleep(300);
		int held = updates;
		Thread.Sleep(500);
		Assert.Equal(held, updates);
		sim.Resume();
		Assert.True(WaitFor(ref updates, held + 5));
		sim.Stop();
		Assert.False(sim.Running);
	}

	[Fact]
	public void NoServerReportsTheErrorAndDoesNotRun()
	{
		SetRemotingPort(FreePort());
		FlowDocument doc = ArraySolverTests.Channel();
		FlowSimulation sim = new FlowSimulation(new FlowMessenger());
		sim.CodeFlags = SimCodeFlags.Remote;
		Assert.Equal(1, Modal.Run(delegate { sim.Run(doc.GeoMatrix, doc.Nue, 10, null, null); }));
		Assert.False(sim.Running);
	}

	[Fact]
	public void RunWalksAllVariantsAndModels()
	{
		SetRemotingPort(server.Port);
		FlowDocument doc = ArraySolverTests.Channel();
		FlowSimulation sim = new FlowSimulation(new FlowMessenger());
		foreach (SimCodeFlags code in Enum.GetValues(typeof(SimCodeFlags)))
			foreach (SimModelFlags model in Enum.GetValues(typeof(SimModelFlags)))
			{
				sim.CodeFlags = code;
				sim.ModelFlags = model;
				int updates = 0;
				EventHandler h = delegate { Interlocked.Increment(ref updates); };
				sim.UpdateView += h;
				sim.Run(doc.GeoMatrix, doc.Nue, 10, null, null);
				Assert.True(WaitFor(ref updates, 3), code + " " + model);
				foreach (SimShowFlags show in new SimShowFlags[] { SimShowFlags.Vectors, SimShowFlags.Isolines, SimShowFlags.Field, SimShowFlags.None })
				{
					sim.ShowFlags = show;
					using (Bitmap bmp = new Bitmap(400, 100))
					using (Graphics g = Graphics.FromImage(bmp))
						Assert.Equal(0, Modal.Run(delegate { sim.Paint(g, doc.GeoMatrix, new GeoTransformMatrix(2, 0, 0, 0, -2, 100), new Point(0, 0), bmp.Size); }));
				}
				sim.Stop();
				sim.UpdateView -= h;
				Assert.False(sim.Running);
			}
	}
}
