/*
 * Runs a lattice-Boltzmann time loop on a background thread, while derived classes own the grid
 * arrays and supply collision, streaming, density lookup and geometry update through abstract
 * methods. The constructor sets the sizes, derives tau from the viscosity, then calls initMatrices
 * and calcNumbNodes. RunLBGK or RunMRT starts the thread, which builds the populations and then
 * repeats collide, propagate and optional logging inside lock(this). The same monitor keeps
 * UpdateMatrices between steps and carries Pause and Resume. Every mTimeSteps steps the loop
 * raises TimeStepsCalculated, and it refreshes Nups once the timer readings add up to more than
 * 3.0.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using FlowSim.LB.Core;
using FlowSim.Geometries;

namespace FlowSim.LB
{
	/// <summary>
	/// Thread, pause, timer, log and event plumbing of the managed array solvers; each derived
	/// class keeps its own arrays and computation on them.
	/// </summary>
	public abstract class LBComputationSafeBase: ILBComputation
	{
		protected const double OneOverNine	=1.0/9.0;
		protected const double OneOver36		=1.0/36.0;
		protected const double OneOverFour	=0.25;
		protected const double OneOverSix		=1.0/6.0;
		protected const double OneOverThree	=1.0/3.0;
		protected const double OneOverTwelve	=1.0/12.0;
		protected const double FourOverNine	=4.0/9.0;
		protected const double TwoOverThree	=2.0/3.0;

		// MRT-Relaxationsraten fuer e, epsilon und q
		protected const double SE		=1.64;
		protected const double SEPS	=1.54;
		protected const double SQ		=1.9;

		protected int m_nx;
		protected int m_ny;
		private int mTimeSteps;
		private bool	mPause		=false;
		protected double	m_tau;
		private double	m_nue;

		private Thread	mThread;
		/// <summary>
		/// Count of non-VOID nodes; Nups multiplies it by the steps done since the last refresh.
		/// </summary>
		private double	mNumbNodes	=0;
		private double	mNups		=0.0;
		private int[]	mOutX;
		private int[]	mOutY;
		private CultureInfo	m_ci;
		private LBDataOutputLogger mDataOutputLogger =null;

		public event EventHandler TimeStepsCalculated;

		/// <summary>
		/// The order matters: m_nx and m_ny must be set before the virtual initMatrices and
		/// calcNumbNodes run, and calcTau throws before any array is built. The logger exists only
		/// when both output arrays are given, and the loop indexes mOutY with the length of mOutX.
		/// </summary>
		protected LBComputationSafeBase(GeoMatrix geoMatrix, double nue, int timeSteps, int[] outX, int[] outY)
		{
			m_nx		=geoMatrix.SizeX;
			m_ny		=geoMatrix.SizeY;
			m_nue		=nue;

			calcTau(m_nue);
			mTimeSteps	=timeSteps;
			initMatrices(geoMatrix);
			calcNumbNodes(geoMatrix);

			// The en culture writes logged densities with a dot as the decimal separator.
			m_ci		=CultureInfo.CreateSpecificCulture("en");
			mOutX		=outX;
			mOutY		=outY;

			if(mOutX!=null && mOutY!=null)
			{
				mDataOutputLogger=new LBDataOutputLogger();
			}
		}

		public double Nups		{ get { return mNups; } }
		public bool Running		{ get { return mThread.IsAlive; } }
		public bool Paused		{ get { return mThread.ThreadState==ThreadState.WaitSleepJoin; } }

		/// <summary>
		/// The thread is started before its priority is lowered; the loop builds its own
		/// populations on first entry.
		/// </summary>
		public void RunLBGK()
		{
			mThread	=new Thread(new ThreadStart(calculationLBGK));
			mThread.Start();
			mThread.Priority=ThreadPriority.BelowNormal;
		}
		public void RunMRT()
		{
			mThread	=new Thread(new ThreadStart(calculationMRT));
			mThread.Start();
			mThread.Priority=ThreadPriority.BelowNormal;
		}
		/// <summary>
		/// Abort ends the loop through the ThreadAbortException that calculation catches without a
		/// message.
		/// </summary>
		public void Stop()
		{
			if(mThread.IsAlive)
			{
				mThread.Abort();
			}
			if(mDataOutputLogger!=null)
				mDataOutputLogger.Close();
			mDataOutputLogger=null;
		}
		/// <summary>
		/// Sets the flag without the lock, which the running steps hold nearly all the time.
		/// </summary>
		public void Pause()
		{
			mPause=true;
		}
		/// <summary>
		/// mPause is cleared before the pulse, so the woken loop does not wait again.
		/// </summary>
		public void Resume()
		{
			lock(this)
			{
				mPause=false;
				Monitor.PulseAll(this);
			}
		}

		protected void OnTimeStepsCalculated(EventArgs e)
		{
			if(TimeStepsCalculated!=null)
			{
				TimeStepsCalculated(this,e);
			}
		}

		/// <summary>
		/// tau = (6*nue + 1)/2; values outside 0.3..1.5 throw.
		/// </summary>
		private void calcTau(double nue)
		{
			// Example: nue 0.1 gives tau (0.6+1)/2 = 0.8. Accepted nue lies from about -0.067 (tau
			// 0.3) to 0.333 (tau 1.5).
			double tempTau =(nue*6.0+1.0)/2.0;
			if(tempTau <0.3)
			{
				throw new SystemException("tau zu klein -> grösseres nue waehlen");
			}
			if(tempTau >1.5)
			{
				throw new SystemException("tau zu groß  -> kleineres nue waehlen");
			}
			m_tau=tempTau;
		}

		private void calculationLBGK()
		{
			calculation(false);
		}
		private void calculationMRT()
		{
			calculation(true);
		}

		/// <summary>
		/// Runs until Stop aborts the thread; pausing takes effect between steps.
		/// </summary>
		private void calculation(bool mrt)
		{
			double	sumTime =0.0;
			try
			{
				initDistributions();

				LBHighResTimer timer=new LBHighResTimer();
				timer.Start();

				// stepInd is incremented before each step, so with mTimeSteps 100 the first event
				// comes after 99 steps and later ones every 100.
				long stepInd=1;
				long stepIndOld=1;
				while(true)
				{
					stepInd++;
					lock(this)
					{
						// Monitor.Wait releases the lock while paused, so UpdateMatrices can run;
						// Resume's PulseAll wakes the loop.
						if(mPause){Monitor.Wait(this);}

						if(mrt)	collideMRT();
						else	collideLBGK();
						propagate();

						if(mDataOutputLogger!=null)
						{
							for(int i=0;i<mOutX.Length;i++)
							{
								mDataOutputLogger.AddData(stepInd.ToString()+" "+rhoAt(mOutX[i],mOutY[i]).ToString(m_ci));
							}
						}
					}
					// gives UpdateMatrices a chance at the lock; Mono ignores the BelowNormal priority
					Thread.Yield();
					// A mTimeSteps of 0 makes the modulo throw, and the general catch below
					// reports it.
					if((stepInd % mTimeSteps)==0)
					{
						sumTime+=timer.Stop();
						if(sumTime>3.0)
						{
							// Example: 10000 nodes, 300 steps and a summed time of 3.2 give Nups
							// 937500.
							mNups=(mNumbNodes*(stepInd-stepIndOld)/sumTime);
							stepIndOld=stepInd;
							sumTime=0.0;
						}
						OnTimeStepsCalculated(new EventArgs());
						timer.Start();
					}
				}
			}
			catch(ThreadAbortException)
			{
				//Computation Ende
			}
			catch(Exception e1)
			{
				MessageBox.Show("Fehler in "+GetType().Name+".Run()\n\n"+e1.Message,"Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		protected abstract void initMatrices(GeoMatrix geoMatrix);
		protected abstract void initDistributions();
		protected abstract void collideLBGK();
		protected abstract void collideMRT();
		protected abstract void propagate();
		protected abstract double rhoAt(int i,int j);
		public abstract void UpdateMatrices(GeoMatrix geoMatrix, GeoMatrix geoMatrixOld);

		/// <summary>
		/// Incompressible equilibrium: the velocity terms are not multiplied by density.
		/// </summary>
		protected static void equi(double density,double ux,double uy,double[] feq)
		{
			// uxuy already carries the 1/4 factor used by the diagonal terms.
			double uxsqr	=ux*ux;
			double uysqr	=uy*uy;
			double uxuy		=OneOverFour*ux*uy;

			feq[0]	=density*FourOverNine-TwoOverThree*(uxsqr+uysqr);
			feq[1]	=density*OneOverNine +OneOverThree*(ux+uxsqr)-OneOverSix*uysqr;
			// Opposite directions differ only in the sign of the linear velocity term, so feq[3]
			// is feq[1] minus twice (1/3)ux. The same holds for 4 from 2, 7 from 5 and 8 from 6.
			// At rest with density 1 this gives 4/9, four times 1/9 and four times 1/36, summing
			// to 1.
			feq[3]	=feq[1]-TwoOverThree*ux;
			feq[2]	=density*OneOverNine +OneOverThree*(uy+uysqr)-OneOverSix*uxsqr;
			feq[4]	=feq[2]-TwoOverThree*uy;
			feq[5]	=density*OneOver36 +OneOverTwelve*(ux+uy+uxsqr+uysqr)+uxuy;
			feq[7]	=feq[5]-OneOverSix*(ux+uy);
			feq[6]	=density*OneOver36 -OneOverTwelve*(ux-uy-uxsqr-uysqr)-uxuy;
			feq[8]	=feq[6]+OneOverSix*(ux-uy);
		}

		protected void calcNumbNodes(GeoMatrix geoMatrix)
		{
			mNumbNodes=0;
			for(int i=0;i<m_nx;i++)
			{
				for(int j=0;j<m_ny;j++)
				{
					if(geoMatrix.Matrix[i,j,GMI.TYPE]!=NodeType.VOID)
					{
						mNumbNodes++;
					}
				}
			}
		}
	}
}
