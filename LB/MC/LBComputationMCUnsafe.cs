/*
 * Runs a two-dimensional lattice Boltzmann flow computation on a background thread. Density and
 * two velocity fields are kept as unmanaged arrays of row pointers, which a viewer reads through
 * the pointer properties. Pause and Resume change a flag under the object's own monitor, and
 * Resume pulses that monitor so threads waiting on it wake. The per-node helpers are exact
 * inverses: equi fills nine equilibrium values from density and velocity, and mak sums nine values
 * back into density and velocity. ShepardInterpolation takes its scratch buffer from Module's
 * native allocator.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

using FlowSim.LB.Core;
using FlowSim.Geometries;

namespace FlowSim.LB.MC
{
	public partial class LBComputationMCUnsafe : ILBComputation
	{
		unsafe double** m_rho;
		unsafe double** m_ux;
		unsafe double** m_uy;
		unsafe double*** m_f;
		unsafe double** m_geomat;
		Thread mThread;
	  int m_nx;
	  int m_ny;
	  int mTimeSteps= 0;
    double m_tau;
	  double m_nue;
	  bool mPause= false;
	  double mNups;
	  double mNumbNodes;
	  LBDataOutputLogger mDataOutputLogger;
	  int[] mOutX= null;
	  int[] mOutY= null;
		CultureInfo m_ci = null;

		public unsafe double** Rho
		{
			get{return m_rho;}
		}
		
		
		public unsafe  double** Ux
		{
			get{return m_ux;}
		}

		public unsafe  double** Uy
		{
			get{return m_uy;}
		}
		
		public virtual double Nups
		{
			get { return mNups; }
		}
		
		public virtual bool Running
		{
			get { return mThread.IsAlive; }
		}
		
		public virtual bool Paused
		{
			// True whenever the worker is in WaitSleepJoin, so any sleep or join it makes also
			// reads as paused, not only a wait on the monitor.
			get{return mThread.ThreadState == ThreadState.WaitSleepJoin; }
		}
		
		public virtual event EventHandler TimeStepsCalculated;
		
		/// <summary>
		/// Lattice weights and factors, computed once so equi multiplies instead of dividing.
		/// </summary>
		struct LBCONSTANTS
		{
			public static readonly double OneOverNine       = 1.0 / 9.0;
			public static readonly double OneOver36         = 1.0 / 36.0;
			public static readonly double OneOverFour       = 1.0 / 4.0;
			public static readonly double OneOverSix        = 1.0 / 6.0;
			public static readonly double OneOverThree      = 1.0 / 3.0;
			public static readonly double OneOverTwelve     = 1.0 / 12.0;
			public static readonly double FourOverNine		= 4.0 / 9.0;
			public static readonly double TwoOverThree		= 2.0 / 3.0;
		};
		

		/// <summary>
		/// Get the data output node in the geometry. If a node of type 6 is found 
		/// in geoMatrix, its position is stored and the method returns true.
		/// </summary>
		public unsafe  bool getDataOutputNode(GeoMatrix geoMatrix, int *outputX, int *outputY)
		{
			// Scans column by column (x outer), so the first MARKING node with the smallest x,
			// then smallest y, wins; the bounds come from m_nx and m_ny, not from geoMatrix.
			for(int x= 0; x<m_nx; x++)
				for(int y= 0; y<m_ny; y++){
					if (geoMatrix.Matrix[x, y, GMI.TYPE] == NodeType.MARKING) {
						*outputX= x;
						*outputY= y;
						return true;
					}
				}
			*outputX= -1;
			*outputY= -1;
			return false;
		}

		public virtual  void RunLBGK()
		{
			// Each call replaces mThread with a new worker; the priority is lowered only after
			// Start has been called.
			mThread = new Thread(new ThreadStart(calculationLBGK));
			mThread.Start();
			mThread.Priority = ThreadPriority.BelowNormal;
		}
		
		public virtual  void RunMRT()
		{
			mThread = new Thread(new ThreadStart(calculationMRT));
			mThread.Start();
			mThread.Priority = ThreadPriority.BelowNormal;
		}

		public virtual  void Stop()
		{
			// Only a running thread is aborted; the logger is closed and dropped in any case.
			if (mThread.IsAlive)
			{
				mThread.Abort();
			}
			if (mDataOutputLogger != null)
				mDataOutputLogger.Close();
			mDataOutputLogger= null;
		}
		
		public virtual  void Pause()
		{
			// Only the flag changes here; Resume's PulseAll wakes whatever waits on this same
			// object.
			Monitor.Enter(this);
			mPause= true;
			Monitor.Exit(this);
		}
		
		public virtual  void Resume()
		{
			Monitor.Enter(this);
			mPause= false;
			Monitor.PulseAll(this);
			Monitor.Exit(this);
		}
		
		protected void OnTimeStepsCalculated(EventArgs e)
		{
			if (TimeStepsCalculated != null)
			{
				TimeStepsCalculated(this, e);
			}
		}
		
		

		/// <summary>
		/// Direction order follows mak: 0 rest, 1 +x, 2 +y, 3 -x, 4 -y, 5 +x+y, 6 -x+y, 7 -x-y, 8
		/// +x-y. With density 1 and zero velocity this gives 4/9, four times 1/9 and four times
		/// 1/36, summing to 1. Passing the result to mak returns the same density, ux and uy
		/// exactly, because the velocity-squared terms cancel in the sums.
		/// </summary>
		unsafe void  equi(double* density, double* ux, double* uy, double* feq)
		{
			// feq[0][x][y], weights= 4/9
			// feq[id][x][y], weights= 1/9
			// feq[id][x][y], weights= 1/36
			double t1, t2, t3, t4, tmult;

			t1 = *(ux)**(ux);
			t2 = *(uy)**(uy);
			tmult = *(ux)**(uy)*LBCONSTANTS.OneOverFour;
			
			*(feq) = (*density)*LBCONSTANTS.FourOverNine - (t2+t1)*LBCONSTANTS.TwoOverThree;
			t3 = (*(ux) + t1)*LBCONSTANTS.OneOverThree + (*density) * LBCONSTANTS.OneOverNine - LBCONSTANTS.OneOverSix*t2;
			*(feq+1) = t3;
			*(feq+3) = t3 - (*(ux))*LBCONSTANTS.TwoOverThree;
			t4 = (*(uy) + t2)*LBCONSTANTS.OneOverThree + (*density) * LBCONSTANTS.OneOverNine - LBCONSTANTS.OneOverSix*t1;
			*(feq+2) = t4;
			*(feq+4) = t4 - (*(uy))*LBCONSTANTS.TwoOverThree;
			t3 = (*(ux) + *(uy) + t2 + t1)*LBCONSTANTS.OneOverTwelve +  (*density) *LBCONSTANTS.OneOver36 + tmult;
			*(feq+5) = t3;
			*(feq+7) = t3 - (*(ux) + *(uy))*LBCONSTANTS.OneOverSix;
			t3 = (*density) * LBCONSTANTS.OneOver36 - (*(ux) - *(uy) - t1 - t2)*LBCONSTANTS.OneOverTwelve - tmult;
			*(feq+6) = t3;
			*(feq+8) = (*(ux) - *(uy))*LBCONSTANTS.OneOverSix + t3;
		}

		/// <summary>
		/// ux and uy are the signed sums of the moving values and are not divided by density,
		/// matching how equi takes them.
		/// </summary>
		unsafe void  mak(double* f, double* density, double* ux, double* uy)
		{
			*density= (*(f+6) + *(f+5) + *(f+4) + *(f+3) + *(f+2) + *(f+1) + (*f) + *(f+7) + *(f+8));
			*ux= *(f+1) - *(f+3) + *(f+5) - *(f+6) - *(f+7) + *(f+8);
			*uy= *(f+2) - *(f+4) + *(f+6) + *(f+5) - *(f+7) - *(f+8);
		}

		/// <summary>
		/// Counts every node that is not VOID, walls and markings included, into a double.
		/// </summary>
		void calcNumbNodes(GeoMatrix geoMatrix)
		{
			mNumbNodes= 0;
			for(int x= 0; x<m_nx; x++)
				for(int y= 0; y<m_ny; y++)
					if (geoMatrix.Matrix[x, y, GMI.TYPE] != NodeType.VOID)
						mNumbNodes++;
		}

		/// <summary>
		/// Inverse-distance weighting with exponent nue: each sample's weight is d^-nue over the
		/// sum of all of them. Samples at distances 1 and 2 with nue 2 get weights 1 and 0.25,
		/// normalised to 0.8 and 0.2, so values 10 and 20 give 12. With no samples, every loop is
		/// skipped and 0 is returned.
		/// </summary>
		unsafe static double ShepardInterpolation(double x, double y, int *n_stuetz, double* xn, double* yn, double* fn, double nue)
		{
			double wert= 0;
			double entfernung= 0;
			double normmatrix;
			double entf, ex, ey;
			double *n= (double*)Module.@new((uint)(*n_stuetz*sizeof(double))).ToPointer();

			int i1= 0;
			double *m= yn;
			while(i1 < *n_stuetz)
			{
				// m walks yn, and adding the distance between the two arrays reads the matching xn
				// entry.
				ex= *(m+(int)(xn-yn)) - x;
				ey= *m - y;
				// A point closer than 1e-10 to a sample would have an infinite weight, so that
				// sample's value is returned directly after freeing the buffer.
				if ((Math.Abs(ex) < 1e-10) && (Math.Abs(ey) < 1e-10))
				{
					Module.delete((IntPtr)n);
					return *(fn+i1);
				}
				entf= Math.Sqrt(ex*ex+ey*ey);
				entfernung= Math.Pow(entf, -nue)+entfernung;
				i1++;
				m++;
			}

			i1= 0;
			m= yn;
			normmatrix= 1/entfernung;
			/* normierung der Entfernungsmatrix */
			while(i1 < *n_stuetz)
			{
				ex= *(m+(int)(xn-yn)) - x;
				ey= *m - y;
				entf= Math.Pow(Math.Sqrt(ex*ex+ey*ey), -nue);
				*(n+i1)= entf*normmatrix;
				i1++;
				m++;
			}
			
			i1= 0;
			double *fs= fn;
			while(i1 < *n_stuetz)
			{
				wert= *(n+i1)* *(fs)+wert;
				fs++;
				i1++;
			}
			Module.delete((IntPtr)n);
			return wert;
		}

	}
}
