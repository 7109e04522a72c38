/*
 * Server-side object of the remote solver: it wraps one LBComputationUnsafeRect and forwards run,
 * pause, resume, stop and geometry updates to it, and it exposes the solver's fields, throughput
 * and pause state. Because it derives from MarshalByRefObject, a client holds only a proxy, so
 * every property read or call is a round trip over the channel.
 */
using System;

using FlowSim.Geometries;

namespace FlowSim.LB.Remoting
{
	/// <summary>
	/// Läuft im FlowServer (client-aktiviert) und rechnet mit LBComputationUnsafeRect;
	/// der Client holt Felder und Zustand über LBComputationRemoteFacade ab.
	/// </summary>
	public class LBComputationRemote : MarshalByRefObject
	{
		private LBComputationUnsafeRect	mLBComputation;
		private int						mCalculated = 0;

		public LBComputationRemote(GeoMatrix geoMatrix, double nue, int timeSteps)
		{
			mLBComputation = new LBComputationUnsafeRect(geoMatrix, nue, timeSteps, null, null);
			// Counting the events lets a client find new results by polling Calculated, as
			// LBComputationRemoteFacade does, instead of subscribing across the channel.
			mLBComputation.TimeStepsCalculated += new EventHandler(mLBComputation_TimeStepsCalculated);
		}

		/// <summary>
		/// Anzahl der bisher gemeldeten TimeStepsCalculated-Ereignisse
		/// </summary>
		public int Calculated	{ get { return mCalculated; } }
		public double[,] Roh	{ get { return mLBComputation.Roh; } }
		public double[,] Ux		{ get { return mLBComputation.Ux; } }
		public double[,] Uy		{ get { return mLBComputation.Uy; } }
		public double Nups		{ get { return mLBComputation.Nups; } }
		public bool Paused		{ get { return mLBComputation.Paused; } }

		public void RunLBGK()	{ mLBComputation.RunLBGK(); }
		public void RunMRT()	{ mLBComputation.RunMRT(); }
		public void Stop()		{ mLBComputation.Stop(); }
		public void Pause()		{ mLBComputation.Pause(); }
		public void Resume()	{ mLBComputation.Resume(); }

		public void UpdateMatrices(GeoMatrix geoMatrix, GeoMatrix geoMatrixOld)
		{
			mLBComputation.UpdateMatrices(geoMatrix, geoMatrixOld);
		}

		private void mLBComputation_TimeStepsCalculated(object sender, EventArgs e)
		{
			mCalculated++;
		}
	}
}
