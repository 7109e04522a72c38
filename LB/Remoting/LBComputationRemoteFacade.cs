/*
 * Client-side ILBComputation that drives a LBComputationRemote in another process over a TCP
 * remoting channel. The constructor activates the remote object at the configured address and
 * fetches the first fields. RunLBGK or RunMRT starts the remote solver and then a background
 * thread. That thread polls the remote event count every 50 ms, fetches Rho, Ux and Uy again when
 * the count changes, and raises TimeStepsCalculated on itself. Stop ends the polling before it
 * stops the server.
 */
using System;
using System.Configuration;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using System.Windows.Forms;

using FlowSim.Geometries;
using FlowSim.LB.Core;

namespace FlowSim.LB.Remoting
{
	/// <summary>
	/// Client-Seite der Remote-Variante: erzeugt LBComputationRemote im FlowServer unter
	/// tcp://Remoting.IP:Remoting.Port/FlowServer und holt nach jedem Rechenabschnitt die Felder ab.
	/// </summary>
	public class LBComputationRemoteFacade : ILBComputation
	{
		private static TcpChannel		mChannel = null;
		private LBComputationRemote		mRemote;
		private Thread					mThread = null;
		private bool					mStopped = false;
		private double[,]				m_rho;
		private double[,]				m_ux;
		private double[,]				m_uy;

		public event EventHandler TimeStepsCalculated;

		public LBComputationRemoteFacade(GeoMatrix geoMatrix, double nue, int timeSteps)
		{
			AppSettingsReader reader = new AppSettingsReader();
			string url = "tcp://" + reader.GetValue("Remoting.IP", typeof(string)) + ":" +
				reader.GetValue("Remoting.Port", typeof(string)) + "/FlowServer";
			// The channel is static, so it is created and registered once and then shared by every
			// facade in the process.
			if (mChannel == null)
			{
				mChannel = new TcpChannel();
				ChannelServices.RegisterChannel(mChannel);
			}
			// wirft, wenn unter der Adresse kein Server antwortet
			mRemote = (LBComputationRemote)Activator.CreateInstance(typeof(LBComputationRemote),
				new object[] {geoMatrix, nue, timeSteps}, new object[] {new UrlAttribute(url)});
			// Fetched once here so that Rho, Ux and Uy hold values before the first poll.
			m_rho = mRemote.Roh;
			m_ux = mRemote.Ux;
			m_uy = mRemote.Uy;
		}

		public double[,] Rho	{ get { return m_rho; } }
		public double[,] Ux		{ get { return m_ux; } }
		public double[,] Uy		{ get { return m_uy; } }
		public double Nups		{ get { return mRemote.Nups; } }
		/// <summary>
		/// Running reflects the local polling thread, not the server's solver.
		/// </summary>
		public bool Running		{ get { return mThread != null && mThread.IsAlive; } }
		public bool Paused		{ get { return mRemote.Paused; } }

		public void RunLBGK()
		{
			mRemote.RunLBGK();
			startPolling();
		}
		public void RunMRT()
		{
			mRemote.RunMRT();
			startPolling();
		}
		public void Stop()
		{
			// kein Abort: ein abgebrochener Aufruf ließe die Verbindung mitten in einer Antwort zurück
			mStopped = true;
			// Join returns within about one 50 ms poll cycle after mStopped is set, so no remote
			// call from poll is in flight when the server is stopped.
			if (mThread != null)
				mThread.Join();
			mRemote.Stop();
		}
		public void Pause()		{ mRemote.Pause(); }
		public void Resume()	{ mRemote.Resume(); }

		public void UpdateMatrices(GeoMatrix geoMatrix, GeoMatrix geoMatrixOld)
		{
			mRemote.UpdateMatrices(geoMatrix, geoMatrixOld);
		}

		private void startPolling()
		{
			mThread = new Thread(new ThreadStart(poll));
			mThread.IsBackground = true;
			mThread.Start();
		}

		/// <summary>
		/// Fragt den Server ab, holt nach jedem neuen Rechenabschnitt die Felder und meldet TimeStepsCalculated
		/// </summary>
		private void poll()
		{
			// Starts at 0, so the first nonzero count from the server triggers a fetch; any change
			// counts, not only an increase.
			int calculated = 0;
			try
			{
				while (!mStopped)
				{
					Thread.Sleep(50);
					int aktCalculated = mRemote.Calculated;
					if (aktCalculated != calculated)
					{
						calculated = aktCalculated;
						m_rho = mRemote.Roh;
						m_ux = mRemote.Ux;
						m_uy = mRemote.Uy;
						if (TimeStepsCalculated != null)
							TimeStepsCalculated(this, new EventArgs());
					}
				}
			}
			catch (Exception e1)
			{
				// Any failure, such as a lost connection, ends the polling thread once the box is
				// closed, after which Running is false.
				MessageBox.Show("Fehler in LBComputationRemoteFacade\n\n" + e1.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
