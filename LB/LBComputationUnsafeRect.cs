/*
 * Runs a two-dimensional lattice Boltzmann flow simulation on a rectangular grid with nine
 * distribution values per node. The constructor copies node types, density and velocity from a
 * GeoMatrix, derives the relaxation time from the viscosity and counts the non-void nodes. RunLBGK
 * or RunMRT then starts a background thread that resets the distributions to equilibrium and
 * repeats a collision step followed by propagate under lock(this), which is how Pause and Resume
 * hold the loop between steps. Every mTimeSteps steps the thread raises TimeStepsCalculated and
 * may refresh Nups, and Stop aborts the thread and closes the optional density logger.
 */
using System;
using FlowSim.LB.Core;
using FlowSim.Geometries;
using FlowSim.LB;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace FlowSim.LB
{
	public partial class LBComputationUnsafeRect: ILBComputation
	{
		/// <summary>
		/// Fractions used by equi; 4/9, 1/9 and 1/36 are the rest, axis and diagonal weights, which
		/// add up to 1 (4/9 + 4·1/9 + 4·1/36).
		/// </summary>
		const double OneOverNine	 =	0.11111111111111111111111111111111;
		const double OneOver36		=	0.02777777777777777777777777777778;
		const double OneOverFour	  =	0.25;
		const double OneOverSix	   =	0.16666666666666666666666666666667;
		const double OneOverThree	 =	0.33333333333333333333333333333333;
		const double OneOverTwelve	=	0.08333333333333333333333333333333;
		const double FourOverNine	 =	0.44444444444444444444444444444444;
		const double TwoOverThree	 =	0.66666666666666666666666666666667;


		private int m_nx;
		private int m_ny;

		private int mTimeSteps;
		private bool	mPause		=false;

		private double	m_tau;
		private double	m_nue;

		/// <summary>
		/// Indexed [x, y, direction], laid out row-major, so the unsafe code finds node (i, j),
		/// direction k at offset m_ny*9*i + 9*j + k; with m_ny = 10, node (2, 3), k = 5 that is 180
		/// + 27 + 5 = 212.
		/// </summary>
		private double[,,]	m_f;
		private double[,]	m_rho;
	 	private double[,]	m_ux;
		private double[,]	m_uy;
		/// <summary>
		/// Node type codes stored as doubles so propagate can read them through a pointer with the
		/// same i*m_ny + j stride.
		/// </summary>
		private double[,]	m_geomat;

		private TimeSpan	mDuration	= new TimeSpan() ;
		private Thread	 mThread;
		/// <summary>
		/// Count of non-void nodes, the per-step work unit used for Nups.
		/// </summary>
		private double	 mNumbNodes	=0;
		private double	 mNups		=0.0;
		/// <summary>
		/// Paired coordinates of the logged nodes; entry i of both arrays names one node, so mOutY
		/// must be at least as long as mOutX.
		/// </summary>
		private int[]	 mOutX;
		private int[]	mOutY;

		private CultureInfo	m_ci;


		private LBDataOutputLogger mDataOutputLogger =null;


		public event EventHandler TimeStepsCalculated;

		/// <summary>
		/// calcTau runs first and can throw before any array is allocated; the logger is created
		/// only when both coordinate arrays are given.
		/// </summary>
		public LBComputationUnsafeRect( GeoMatrix geoMatrix, double nue, int timeSteps,int[] outX,int[] outY )
		{
			m_nx		=geoMatrix.SizeX;
			m_ny		=geoMatrix.SizeY;
			m_nue 		=nue;

			calcTau(m_nue);
			mTimeSteps 	=timeSteps;
			mDuration  	=new TimeSpan();
			initMatrices(geoMatrix);
			calcNumbNodes(geoMatrix);		

			m_ci 		=System.Globalization.CultureInfo.CreateSpecificCulture("en");
			
			mOutX 		=outX;
			mOutY 		=outY;

			if(mOutX!=null && mOutY!=null)
			{
				mDataOutputLogger=new LBDataOutputLogger();
			}

		}


		public double[,]	Roh 
		{
			get { return m_rho; }
		}
		public double[,]	Ux
		{
 			get { return m_ux; }
		}
		public double[,]	Uy
		{
 			get { return m_uy; }
		}
		public double		Nups
		{
 			get { return mNups; }
		}
		/// <summary>
		/// Running and Paused read mThread, so RunLBGK or RunMRT must have been called before
		/// either is read.
		/// </summary>
		public bool Running
		{
			get { return mThread.IsAlive; }
		}
		public bool Paused
		{
 			get{return mThread.ThreadState==ThreadState.WaitSleepJoin;}
		}
		/// <summary>
		/// Scans column by column and returns the first MARKING node, or false with (-1, -1) when
		/// the grid has none.
		/// </summary>
		private Boolean getDataOutputNode(GeoMatrix geoMatrix,out int outputX,out int outputY)
		{
			for(int i =0;i<m_nx;i++)
			{
				for(int j=0;j<m_ny;j++)
				{
					if(geoMatrix.Matrix[i,j,GMI.TYPE]==NodeType.MARKING)
					{
						outputX=i;
						outputY=j;
						return true;

					}

				}

			}

			outputX=-1;
			outputY=-1;
			return false;

		}

		/// <summary>
		/// The thread is started before its priority is lowered, so the first moments may run at
		/// normal priority.
		/// </summary>
		public void RunLBGK()
		{
			mThread			=new Thread(new ThreadStart(calculationLBGK));
			 mThread.Start();
			 mThread.Priority=ThreadPriority.BelowNormal;
		}
		public void RunMRT()
		{
			mThread			=new Thread(new ThreadStart(calculationMRT));
			 mThread.Start();
			 mThread.Priority=ThreadPriority.BelowNormal;
		}
		public void 	Stop()
		{
			// Aborting raises ThreadAbortException in the loop, which the calculation method
			// swallows as the normal end. The logger is closed also when the thread has ended.
			if( mThread.IsAlive ) {mThread.Abort();}
			if(mDataOutputLogger!=null)
				mDataOutputLogger.Close();


			mDataOutputLogger=null;
		
		}
		/// <summary>
		/// The flag is read only at the start of a step inside the loop's lock, so the current step
		/// always completes before the thread waits.
		/// </summary>
		public void Pause()
		{
			lock ( this ) 
			{
				mPause=true;
			}
		}
		/// <summary>
		/// The flag is cleared before pulsing so the woken loop, which reacquires the lock, sees it
		/// false and continues.
		/// </summary>
		public void Resume()
		{
			lock ( this )
			{
				mPause = false;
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
		/// tau = (6·nue + 1) / 2, e.g. nue = 0.1 gives 0.8; the accepted range 0.3 to 1.5
		/// corresponds to nue from about -0.067 to 1/3.
		/// </summary>
		private void calcTau( double nue )
		{
			double tempTau =0.0;

			tempTau =(nue*6.0+1.0)/2.0;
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
		/// <summary>
		/// Loops until aborted; each call starts again from uniform equilibrium, so results of an
		/// earlier run are not kept.
		/// </summary>
		private void calculationLBGK()
		{
			double		sumTime =0.0;
			 

			try
			{

				initDistributions();
				
				LBHighResTimer timer=new LBHighResTimer();
				timer.Start();
				
				// stepInd is incremented before the first step, so the first logged step is
				// numbered 2.
				long stepInd=1;
				long stepIndOld=1;


				while(true)
				{
					stepInd++;
					lock(this){
						if (mPause){Monitor.Wait(this);}

					

						collideLBGK();
						
						propagate();

						if(mDataOutputLogger!=null)
						{
							
							for(int i =0;i<mOutX.Length;i++)
							{

								// One line per output node and step, formatted with the English
								// culture so the density uses a decimal point.
								mDataOutputLogger.AddData(stepInd.ToString()+" "+m_rho[mOutX[i],mOutY[i]].ToString(m_ci));

							}
						}
					}
					// Every mTimeSteps steps the host is notified. Throughput is only refreshed
					// once more than 3 seconds of timed work have built up, and it is computed
					// from the steps since the last refresh.
					if((stepInd % mTimeSteps)==0)
					{											   
						sumTime+=timer.Stop();
						if(sumTime>3.0)
						{
							// Node updates per second, e.g. 10,000 nodes over 500 steps in 3.2 s
							// gives 1,562,500.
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
				// Any other failure, including a zero mTimeSteps in the modulo, ends the loop
				// after this dialog is shown from the worker thread.
				MessageBox.Show("Fehler in LBComputation.RunLBGK()\n\n"+e1.Message,"Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Same loop, timing and logging as calculationLBGK; only the collision step differs.
		/// </summary>
		private void calculationMRT()
		{
			double		sumTime =0.0;

			try
			{
				initDistributions();

				LBHighResTimer timer=new LBHighResTimer();
				timer.Start();

				long stepInd=1;
				long stepIndOld=1;

				while(true)
				{
					stepInd++;
					lock(this){
						if (mPause){Monitor.Wait(this);}

						collideMRT();

						propagate();

						if(mDataOutputLogger!=null)
						{
							for(int i =0;i<mOutX.Length;i++)
							{
								mDataOutputLogger.AddData(stepInd.ToString()+" "+m_rho[mOutX[i],mOutY[i]].ToString(m_ci));
							}
						}
					}
					if((stepInd % mTimeSteps)==0)
					{
						sumTime+=timer.Stop();
						if(sumTime>3.0)
						{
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
				MessageBox.Show("Fehler in LBComputation.RunMRT()\n\n"+e1.Message,"Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		#region collide methods

		/// <summary>
		/// Reads the nine values of one node starting at pf and returns their sum and the net x and
		/// y sums; the velocities are not divided by density.
		/// </summary>
		private unsafe void mak(double* pf,out double density,out double ux,out double uy)
		{

			density =*(pf+0);
			density+=*(pf+1);
			density+=*(pf+2);
			density+=*(pf+3);
			density+=*(pf+4);
			density+=*(pf+5);
			density+=*(pf+6);
			density+=*(pf+7);
			density+=*(pf+8);

			// Directions 1, 5, 8 point in +x and 3, 6, 7 in -x; likewise 2, 5, 6 point in +y and
			// 4, 7, 8 in -y.
			ux =*(pf+1);
			ux-=*(pf+3);
			ux+=*(pf+5);
			ux-=*(pf+6);
			ux-=*(pf+7);
			ux+=*(pf+8);

			uy =*(pf+2);
			uy-=*(pf+4);
			uy+=*(pf+5);
			uy+=*(pf+6);
			uy-=*(pf+7);
			uy-=*(pf+8);

		}



		/// <summary>
		/// Streams each direction in place by one node; the loops run against the direction of
		/// motion so every source is read before it is overwritten.
		/// </summary>
		private unsafe void propagate()
		{
			int i,j;
			fixed(double * pf=&m_f[0,0,0])
			{
				fixed(double* pmatrix=& m_geomat[0,0])
				{
				
					
					// Directions 1, 5, 8 move in +x, so i runs downward and column 0 keeps its
					// previous values.
					for(i=m_nx-1;i>=1;i--)
					{
						for(j=0;j<m_ny;j++)
						{
							// A source node with type code 4 does not stream, and the target keeps
							// its current value for that direction.
							if(*(pmatrix+(i-1)*m_ny+(j  ))==4){continue; }
							*(pf+m_ny*9*i	+	9*j	+	1) = *(pf+m_ny*9*(i-1)+	9*j	+	1);
						}
						for(j=m_ny-1;j>0;j--)
						{
							if(*(pmatrix+(i-1)*m_ny+(j-1))==4){continue; }
							*(pf+m_ny*9*i	+	9*j	+	5) = *(pf+m_ny*9*(i-1)+	9*(j-1)+	5);
						}

						for(j=0;j<m_ny-1;j++)
						{
							if(*(pmatrix+(i-1)*m_ny+(j+1))==4){continue; }
							*(pf+m_ny*9*i	+	9*j	+	8) = *(pf+m_ny*9*(i-1)+	9*(j+1)+	8);
						}
					}

					// Directions 3, 6, 7 move in -x, so i runs upward and the last column keeps
					// its previous values.
					for(i=0;i<m_nx-1;i++)
					{
						for(j=0;j<m_ny;j++)
						{
							if(*(pmatrix+(i+1)*m_ny+(j  ))==4){continue;}
							*(pf+m_ny*9*i	+	9*j	+	3) = *(pf+m_ny*9*(i+1)+	9*j	+	3);
						}
						for(j=m_ny-1;j>0;j--)
						{
							if(*(pmatrix+(i+1)*m_ny+(j-1))==4){continue;}
							*(pf+m_ny*9*i	+	9*j	+	6) = *(pf+m_ny*9*(i+1)+	9*(j-1)+	6);
						}

						for(j=0;j<m_ny-1;j++)
						{
							if(*(pmatrix+(i+1)*m_ny+(j+1))==4){continue;}
							*(pf+m_ny*9*i	+	9*j	+	7) = *(pf+m_ny*9*(i+1)+	9*(j+1)+	7);
						}
					}

					// Directions 2 and 4 move only along y, again ordered so each source is read
					// first.
					for(i=0;i<m_nx;i++)
					{ 

						for(j=m_ny-1;j>0;j--)
						{
							if(*(pmatrix+i*m_ny+(j-1))==4){continue;}
							*(pf+m_ny*9*i	+	9*j	+	2) = *(pf+m_ny*9*i	+	9*(j-1)+	2);
						}

						for(j=0;j<m_ny-1;j++)									   
						{
							if(*(pmatrix+i*m_ny+(j+1))==4){continue;}
							*(pf+m_ny*9*i	+	9*j	+	4) = *(pf+m_ny*9*i	+	9*(j+1)+	4);
						}
					}
				}
			}
		}

		/// <summary>
		/// Density starts from the geometry's PRESS entry and velocity from UX and UY.
		/// </summary>
		private void initMatrices(GeoMatrix geoMatrix)
		{
			m_rho		=new double[m_nx,m_ny];
			m_ux		=new double[m_nx,m_ny];
			m_uy		=new double[m_nx,m_ny];
			m_geomat	=new double[m_nx,m_ny];

			for(int i=0;i< m_nx;i++)
			{
				for(int j=0;j<m_ny;j++)
				{
					m_geomat[i,j]	=geoMatrix.Matrix[i,j,GMI.TYPE];
					m_rho[i,j]		=geoMatrix.Matrix[i,j,GMI.PRESS];
					m_ux[i,j]		=geoMatrix.Matrix[i,j,GMI.UX];
					m_uy[i,j]		=geoMatrix.Matrix[i,j,GMI.UY];
				}
			}

		}

		/// <summary>
		/// Non-void nodes get the rest equilibrium (density 1, no velocity) regardless of the
		/// initial values copied by initMatrices; void nodes get zero in all directions.
		/// </summary>
		private void initDistributions()
		{
			double[]	feq		=new double[9];
			double		density	=1.0;
			double		ux		=0.0;
			double		uy		=0.0;

			m_f	=new double[m_nx,m_ny,9];
			equi(ref density ,ref ux,ref uy,ref feq);

			for(int i=0;i< m_nx;i++)
			{
				for(int j=0;j<m_ny;j++)
				{
					if(m_geomat[i,j]!=NodeType.VOID)
					{
						for(int k=0;k<9;k++)
						{
							m_f[i,j,k]	=feq[k] ;
						}
					}
					else
					{
						for(int k=0;k<9;k++)
						{
							m_f[i,j,k]	=0.0 ;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Public copies of the same fractions for use outside this class.
		/// </summary>
		public struct LBCONSTANTS
		{
			public const double OneOverNine = 0.11111111111111111111111111111111;
			public const double OneOver36	= 0.02777777777777777777777777777778;
			public const double OneOverFour	= 0.25;
			public const double OneOverSix	= 0.16666666666666666666666666666667;
			public const double OneOverThree= 0.33333333333333333333333333333333;
			public const double OneOverTwelve=	0.08333333333333333333333333333333;
			public const double FourOverNine=	0.44444444444444444444444444444444;
			public const double TwoOverThree=	0.66666666666666666666666666666667;		

		}

		#endregion
	
		#region calc methods
		/// <summary>
		/// Counts nodes whose type is not VOID.
		/// </summary>
		private void calcNumbNodes(GeoMatrix geoMatrix)
		{
			mNumbNodes=0;
			for(int i=0;i< m_nx;i++)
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

		/// <summary>
		/// Computes equilibrium values in which density multiplies only the weights, not the
		/// velocity terms; at density 1 and zero velocity it gives 4/9, then 1/9 four times and
		/// 1/36 four times.
		/// </summary>
		private void equi(ref double density,ref double ux,ref double uy,ref double[] feq)
		{
			double uxsqr=0;
			double uysqr=0;
			double uxuy =0;
	
			uxsqr	=ux*ux;
			uysqr	=uy*uy;
			uxuy	=OneOverFour*ux*uy;

			// berechne Gleichgewichtsfunktionen
			feq[0]	 =	density*FourOverNine-TwoOverThree*(uxsqr+uysqr);
	
			feq[1]	 = density*OneOverNine   +OneOverThree*(ux+uxsqr)-OneOverSix*uysqr;
			// Each opposite direction is built from its partner by flipping the sign of the linear
			// velocity term.
			feq[3]	 =feq[1] -TwoOverThree*ux;
	
			feq[2]	 = density*OneOverNine   +OneOverThree*(uy+uysqr)-OneOverSix*uxsqr;
			feq[4]	 =feq[2] -TwoOverThree*uy;
	
			feq[5]	 = density*OneOver36	 +OneOverTwelve*(ux+uy+uxsqr+uysqr)+uxuy;
			feq[7]	 =feq[5] -OneOverSix*(ux+uy);
	
			feq[6]	 = density*OneOver36	 -OneOverTwelve*(ux-uy-uxsqr-uysqr)-uxuy;
			feq[8]	 =feq[6] +OneOverSix*(ux-uy);

		}

		/// <summary>
		/// Fills m_f for a new geometry from the distributions f_old of an old one, node by node,
		/// by mapping each non-void node into old grid coordinates.
		/// </summary>
		private void interpolateMatrices(GeoMatrix geoMatrix,GeoMatrix geoMatrixOld,double[,,] f_old)
		{

			Geo2D p,p1;
			int[]	x=new int[4];
			int[]	y=new int[4];

			int numbAccepted=0;

			bool[] accept =new bool[4];

			for(int i=0;i<geoMatrix.SizeX;i++)
			{
				for(int j=0;j<geoMatrix.SizeY;j++)
				{
					if(geoMatrix.Matrix[i,j,GMI.TYPE] != NodeType.VOID )
					{


						p=new Geo2D(geoMatrix.Matrix[i,j,GMI.XW],geoMatrix.Matrix[i,j,GMI.YW]);
					
						// World coordinates of the new node are transformed into fractional
						// indices of the old grid.
						p1=p*geoMatrixOld.WorldGeoMatrixTransformer.Matrix;

						numbAccepted=0;

						// Points outside the old grid leave numbAccepted at 0 and fall through
						// to equilibrium below.
						if(!((p1.X<0 || p1.Y<0) ||(p1.X>geoMatrixOld.SizeX-1)||(p1.Y>geoMatrixOld.SizeY-1)))
						{
							// Corners go (x0, y0), (x0+1, y0), (x0+1, y0+1), (x0, y0+1).
							x[0]=x[3]=(int)p1.X;
							y[0]=y[1]=(int)p1.Y;
							x[1]=x[2]=x[0]+1;
							y[3]=y[2]=y[0]+1;

							// On the last column the cell shifts one node back so x0+1 stays in
							// range, e.g. old SizeX = 50 and X = 49.0 gives columns 48 and 49.
							if((geoMatrixOld.SizeX-1-p1.X)< 1E-10)
							{
								x[1]=x[0];
								x[2]=x[0];
								x[0]=x[1]-1;
								x[3]=x[0];
							}

							if((geoMatrixOld.SizeY-1-p1.Y)< 1E-10)
							{
								y[2]=y[0];
								y[3]=y[0];
								y[0]=y[2]-1;
								y[1]=y[0];
							}

							for(int k=0;k<4;k++)
							{

								if(geoMatrixOld.Matrix[x[k],y[k],GMI.TYPE]==NodeType.FLUID)
								{
									accept[k]=true;
									numbAccepted++;
								}
								else
								{
									accept[k]=false;
								}
								

							}
							
							// wenn alle vier geworden sind bilineare Interpolation
							if(numbAccepted==4)
							{

								// Bilinear interpolation is used only when all four corners are
								// FLUID.
								for(int k=0;k<9;k++)
								{
									m_f[i,j,k]=LBInterpolation.BiLineareInterpolation(p1.X,p1.Y,x[0],y[0],f_old[x[0],y[0],k],x[1],y[1],f_old[x[1],y[1],k],x[2],y[2],f_old[x[2],y[2],k],x[3],y[3],f_old[x[3],y[3],k]);	
								}

							}
							// sonst Shepard
							else if(numbAccepted!=0)
							{

								// With one to three FLUID corners, only those are packed into the
								// first numbAccepted slots and passed to Shepard interpolation.
								int n=0;

								double[]	x_1=new double[4];
								double[]	y_1=new double[4];
								double[][]	f_1=new double[9][];
								for(int j1=0;j1<9;j1++)
								{
									f_1[j1]=new double[4];
								}
										

								for(int k=0;k<4;k++){
									if(accept[k])
									{
										x_1[n]=x[k];
										y_1[n]=y[k];
										for(int j1=0;j1<9;j1++)
										{
											f_1[j1][n]=f_old[x[k],y[k],j1];
										}
										n++;
									}
								}

								for(int k=0;k<9;k++)
								{
									m_f[i,j,k]=LBInterpolation.ShepardInterpolation(p1.X,p1.Y,numbAccepted,x_1,y_1,f_1[k],1.0);
								}

							}
								
						}

						// A SOLID node is reset to equilibrium even when interpolation has already
						// written it.
						if(numbAccepted==0 || geoMatrix.Matrix[i,j,GMI.TYPE]==NodeType.SOLID)
						{
							double	flag		=geoMatrix.Matrix[i,j,GMI.TYPE];
							double[]	feq			=new double[9];
							double	density		=1.0;
							double	ux			=0.0;
							double	uy			=0.0;

							// Pressure nodes take their density and velocity nodes their velocity;
							// every other node uses density 1 at rest.
							if(flag==NodeType.PRESS)
							{
								density=geoMatrix.Matrix[i,j,GMI.PRESS];
							}
							else if(flag==NodeType.VEL)
							{
								ux=geoMatrix.Matrix[i,j,GMI.UX];
								uy=geoMatrix.Matrix[i,j,GMI.UY];
								
							}
					
							equi(ref density ,ref ux,ref uy,ref feq);

							for(int k=0;k<9;k++)
							{
								m_f[i,j,k]	=feq[k] ;
							}

						}

					}

				}
			}


		}

		#endregion
	}
}
