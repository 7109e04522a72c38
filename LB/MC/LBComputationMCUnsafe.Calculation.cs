using System;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

using FlowSim.LB.Core;
using FlowSim.Geometries;

namespace FlowSim.LB.MC
{
	public partial class LBComputationMCUnsafe
	{
		// feste Relaxationsraten der MRT fuer e, epsilon und die Energiefluesse q (Lallemand/Luo)
		const double S_E= 1.64;
		const double S_EPS= 1.54;
		const double S_Q= 1.9;

		public unsafe LBComputationMCUnsafe(GeoMatrix geoMatrix, double nue, int timeSteps, int[] outX, int[] outY)
		{
			m_nx= geoMatrix.SizeX;
			m_ny= geoMatrix.SizeY;
			m_nue= nue;
			calcTau(m_nue);
			mTimeSteps= timeSteps;
			initMatrices(geoMatrix);
			calcNumbNodes(geoMatrix);
			initDistributions();

			m_ci= CultureInfo.CreateSpecificCulture("en");
			mOutX= outX;
			mOutY= outY;
			if (mOutX != null && mOutY != null)
				mDataOutputLogger= new LBDataOutputLogger();
		}

		unsafe ~LBComputationMCUnsafe()
		{
			deleteMatrices(m_rho, m_ux, m_uy, m_geomat, m_f, m_nx);
		}

		/// <summary>
		/// tau = (6*nue + 1)/2; outside 0.3..1.5 the constructor throws.
		/// </summary>
		void calcTau(double nue)
		{
			double tau= (nue*6.0+1.0)/2.0;
			if (tau < 0.3)
				throw new SystemException("tau zu klein -> grösseres nue waehlen");
			if (tau > 1.5)
				throw new SystemException("tau zu groß  -> kleineres nue waehlen");
			m_tau= tau;
		}

		unsafe static double** newMatrix(int nx, int ny)
		{
			double** m= (double**)Module.@new((uint)(nx*sizeof(double*))).ToPointer();
			for(int x= 0; x<nx; x++)
				*(m+x)= (double*)Module.@new((uint)(ny*sizeof(double))).ToPointer();
			return m;
		}

		unsafe static void deleteMatrix(double** m, int nx)
		{
			if (m == null)
				return;
			for(int x= 0; x<nx; x++)
				Module.delete((IntPtr)(*(m+x)));
			Module.delete((IntPtr)m);
		}

		unsafe static void deleteMatrices(double** rho, double** ux, double** uy, double** geomat, double*** f, int nx)
		{
			deleteMatrix(rho, nx);
			deleteMatrix(ux, nx);
			deleteMatrix(uy, nx);
			deleteMatrix(geomat, nx);
			if (f == null)
				return;
			// f[x][0] ist der Anfang des Blocks einer Spalte
			for(int x= 0; x<nx; x++)
			{
				Module.delete((IntPtr)(**(f+x)));
				Module.delete((IntPtr)(*(f+x)));
			}
			Module.delete((IntPtr)f);
		}

		/// <summary>
		/// Allocates the fields for m_nx x m_ny nodes; m_f[x][y] points at the nine distributions
		/// of a node. Type, density and velocity come from the GeoMatrix layers 2 to 5.
		/// </summary>
		unsafe void initMatrices(GeoMatrix geoMatrix)
		{
			m_rho= newMatrix(m_nx, m_ny);
			m_ux= newMatrix(m_nx, m_ny);
			m_uy= newMatrix(m_nx, m_ny);
			m_geomat= newMatrix(m_nx, m_ny);
			m_f= (double***)Module.@new((uint)(m_nx*sizeof(double**))).ToPointer();
			for(int x= 0; x<m_nx; x++)
			{
				*(m_f+x)= (double**)Module.@new((uint)(m_ny*sizeof(double*))).ToPointer();
				double* block= (double*)Module.@new((uint)(m_ny*9*sizeof(double))).ToPointer();
				for(int y= 0; y<m_ny; y++)
				{
					*(*(m_f+x)+y)= block+9*y;
					*(*(m_geomat+x)+y)= geoMatrix.Matrix[x, y, GMI.TYPE];
					*(*(m_rho+x)+y)= geoMatrix.Matrix[x, y, GMI.PRESS];
					*(*(m_ux+x)+y)= geoMatrix.Matrix[x, y, GMI.UX];
					*(*(m_uy+x)+y)= geoMatrix.Matrix[x, y, GMI.UY];
				}
			}
		}

		/// <summary>
		/// Every node starts at rest with density 1; nodes of type 4 hold zeros.
		/// </summary>
		unsafe void initDistributions()
		{
			double density= 1.0, ux= 0.0, uy= 0.0;
			double* feq= stackalloc double[9];
			equi(&density, &ux, &uy, feq);
			for(int x= 0; x<m_nx; x++)
				for(int y= 0; y<m_ny; y++)
				{
					double* f= *(*(m_f+x)+y);
					for(int k= 0; k<9; k++)
						*(f+k)= (*(*(m_geomat+x)+y) != NodeType.VOID) ? *(feq+k) : 0.0;
				}
		}

		void calculationLBGK()
		{
			calculation(false);
		}

		void calculationMRT()
		{
			calculation(true);
		}

		/// <summary>
		/// The loop of both models: collision and streaming under the lock, so Pause holds between
		/// two steps and UpdateMatrices exchanges the fields between two steps.
		/// </summary>
		unsafe void calculation(bool mrt)
		{
			double sumTime= 0.0;
			try
			{
				LBHighResTimer timer= new LBHighResTimer();
				timer.Start();
				long stepInd= 1;
				long stepIndOld= 1;
				while(true)
				{
					stepInd++;
					lock(this)
					{
						if (mPause)
							Monitor.Wait(this);
						if (mrt)
							collideMRT();
						else
							collideLBGK();
						propagate();
						if (mDataOutputLogger != null)
							for(int i= 0; i<mOutX.Length; i++)
								mDataOutputLogger.AddData(stepInd.ToString()+" "+(*(*(m_rho+mOutX[i])+mOutY[i])).ToString(m_ci));
					}
					if ((stepInd % mTimeSteps) == 0)
					{
						sumTime+= timer.Stop();
						if (sumTime > 3.0)
						{
							mNups= mNumbNodes*(stepInd-stepIndOld)/sumTime;
							stepIndOld= stepInd;
							sumTime= 0.0;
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
				MessageBox.Show("Fehler in LBComputationMCUnsafe."+(mrt ? "RunMRT()" : "RunLBGK()")+"\n\n"+e1.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Node types 1 to 4, the same in both models: 1 bounce-back, 2 equilibrium at the
		/// prescribed velocity with the node's density, 3 equilibrium at the prescribed density
		/// with the node's velocity, 4 nothing. Returns false for a node that relaxes.
		/// </summary>
		unsafe bool collideBoundary(int x, int y)
		{
			double* f= *(*(m_f+x)+y);
			double* rho= *(m_rho+x)+y;
			double* ux= *(m_ux+x)+y;
			double* uy= *(m_uy+x)+y;
			double density, vx, vy, t;
			switch((int)*(*(m_geomat+x)+y))
			{
				case 1:
					t= *(f+1); *(f+1)= *(f+3); *(f+3)= t;
					t= *(f+2); *(f+2)= *(f+4); *(f+4)= t;
					t= *(f+5); *(f+5)= *(f+7); *(f+7)= t;
					t= *(f+6); *(f+6)= *(f+8); *(f+8)= t;
					return true;
				case 2:
					mak(f, rho, &vx, &vy);
					equi(rho, ux, uy, f);
					return true;
				case 3:
					mak(f, &density, ux, uy);
					equi(rho, ux, uy, f);
					return true;
				case 4:
					return true;
			}
			return false;
		}

		unsafe void collideLBGK()
		{
			double* feq= stackalloc double[9];
			double omega= 1.0/m_tau;
			for(int x= 0; x<m_nx; x++)
				for(int y= 0; y<m_ny; y++)
				{
					if (collideBoundary(x, y))
						continue;
					double* f= *(*(m_f+x)+y);
					mak(f, *(m_rho+x)+y, *(m_ux+x)+y, *(m_uy+x)+y);
					equi(*(m_rho+x)+y, *(m_ux+x)+y, *(m_uy+x)+y, feq);
					for(int k= 0; k<9; k++)
						*(f+k)+= omega*(*(feq+k) - *(f+k));
				}
		}

		/// <summary>
		/// MRT with the D2Q9 moments rho, e, eps, jx, qx, jy, qy, pxx, pxy. The stress moments pxx
		/// and pxy relax with 1/tau, e, eps and q with the fixed rates; the differences to the
		/// equilibrium moments go back onto f through the inverse moment matrix.
		/// </summary>
		unsafe void collideMRT()
		{
			double omega= 1.0/m_tau;
			for(int x= 0; x<m_nx; x++)
				for(int y= 0; y<m_ny; y++)
				{
					if (collideBoundary(x, y))
						continue;
					double* f= *(*(m_f+x)+y);
					double* rho= *(m_rho+x)+y;
					double* ux= *(m_ux+x)+y;
					double* uy= *(m_uy+x)+y;
					mak(f, rho, ux, uy);
					double jx= *ux, jy= *uy, j2= jx*jx+jy*jy;
					double diag= *(f+5) + *(f+6) + *(f+7) + *(f+8);
					double axis= *(f+1) + *(f+2) + *(f+3) + *(f+4);
					double e= (-4.0 * *f - axis + 2.0*diag - (-2.0 * *rho + 3.0*j2))*S_E/36.0;
					double eps= (4.0 * *f - 2.0*axis + diag - (*rho - 3.0*j2))*S_EPS/36.0;
					double qx= (-2.0*(*(f+1) - *(f+3)) + *(f+5) - *(f+6) - *(f+7) + *(f+8) + jx)*S_Q/12.0;
					double qy= (-2.0*(*(f+2) - *(f+4)) + *(f+5) + *(f+6) - *(f+7) - *(f+8) + jy)*S_Q/12.0;
					double pxx= (*(f+1) - *(f+2) + *(f+3) - *(f+4) - (jx*jx - jy*jy))*omega/4.0;
					double pxy= (*(f+5) - *(f+6) + *(f+7) - *(f+8) - jx*jy)*omega/4.0;
					*f-= -4.0*e + 4.0*eps;
					*(f+1)-= -e - 2.0*eps - 2.0*qx + pxx;
					*(f+2)-= -e - 2.0*eps - 2.0*qy - pxx;
					*(f+3)-= -e - 2.0*eps + 2.0*qx + pxx;
					*(f+4)-= -e - 2.0*eps + 2.0*qy - pxx;
					*(f+5)-= 2.0*e + eps + qx + qy + pxy;
					*(f+6)-= 2.0*e + eps - qx + qy - pxy;
					*(f+7)-= 2.0*e + eps - qx - qy + pxy;
					*(f+8)-= 2.0*e + eps + qx - qy - pxy;
				}
		}

		/// <summary>
		/// Streams in place: directions with +x run x downward, those with -x upward, and the same
		/// for y, so every source is read before it is overwritten. Type-4 sources send nothing.
		/// </summary>
		unsafe void propagate()
		{
			int x, y;
			for(x= m_nx-1; x>0; x--)
			{
				for(y= 0; y<m_ny; y++)
					if (*(*(m_geomat+x-1)+y) != NodeType.VOID)
						*(*(*(m_f+x)+y)+1)= *(*(*(m_f+x-1)+y)+1);
				for(y= m_ny-1; y>0; y--)
					if (*(*(m_geomat+x-1)+y-1) != NodeType.VOID)
						*(*(*(m_f+x)+y)+5)= *(*(*(m_f+x-1)+y-1)+5);
				for(y= 0; y<m_ny-1; y++)
					if (*(*(m_geomat+x-1)+y+1) != NodeType.VOID)
						*(*(*(m_f+x)+y)+8)= *(*(*(m_f+x-1)+y+1)+8);
			}
			for(x= 0; x<m_nx-1; x++)
			{
				for(y= 0; y<m_ny; y++)
					if (*(*(m_geomat+x+1)+y) != NodeType.VOID)
						*(*(*(m_f+x)+y)+3)= *(*(*(m_f+x+1)+y)+3);
				for(y= m_ny-1; y>0; y--)
					if (*(*(m_geomat+x+1)+y-1) != NodeType.VOID)
						*(*(*(m_f+x)+y)+6)= *(*(*(m_f+x+1)+y-1)+6);
				for(y= 0; y<m_ny-1; y++)
					if (*(*(m_geomat+x+1)+y+1) != NodeType.VOID)
						*(*(*(m_f+x)+y)+7)= *(*(*(m_f+x+1)+y+1)+7);
			}
			for(x= 0; x<m_nx; x++)
			{
				for(y= m_ny-1; y>0; y--)
					if (*(*(m_geomat+x)+y-1) != NodeType.VOID)
						*(*(*(m_f+x)+y)+2)= *(*(*(m_f+x)+y-1)+2);
				for(y= 0; y<m_ny-1; y++)
					if (*(*(m_geomat+x)+y+1) != NodeType.VOID)
						*(*(*(m_f+x)+y)+4)= *(*(*(m_f+x)+y+1)+4);
			}
		}

		/// <summary>
		/// Carries a running flow over to a changed geometry: the fields are built anew and every
		/// node not of type 4 takes its distributions from the old grid, bilinear where the four
		/// surrounding old nodes are fluid, Shepard over the fluid ones where only some are, and
		/// equilibrium where none is or the node is a wall.
		/// </summary>
		public virtual unsafe void UpdateMatrices(GeoMatrix geoMatrix, GeoMatrix geoMatrixOld)
		{
			lock(this)
			{
				double** rho= m_rho, ux= m_ux, uy= m_uy, geomat= m_geomat;
				double*** fOld= m_f;
				int nxOld= m_nx;
				m_nx= geoMatrix.SizeX;
				m_ny= geoMatrix.SizeY;
				initMatrices(geoMatrix);
				calcNumbNodes(geoMatrix);

				int n;
				int* x= stackalloc int[4];
				int* y= stackalloc int[4];
				double* xs= stackalloc double[4];
				double* ys= stackalloc double[4];
				double* fs= stackalloc double[4];
				for(int i= 0; i<m_nx; i++)
					for(int j= 0; j<m_ny; j++)
					{
						double type= *(*(m_geomat+i)+j);
						double* f= *(*(m_f+i)+j);
						if (type == NodeType.VOID)
						{
							for(int k= 0; k<9; k++)
								*(f+k)= 0.0;
							continue;
						}
						Geo2D p= new Geo2D(geoMatrix.Matrix[i, j, GMI.XW], geoMatrix.Matrix[i, j, GMI.YW]) * geoMatrixOld.WorldGeoMatrixTransformer.Matrix;
						n= 0;
						if (type != NodeType.SOLID && p.X >= 0 && p.Y >= 0 && p.X <= geoMatrixOld.SizeX-1 && p.Y <= geoMatrixOld.SizeY-1)
						{
							// Zelle des alten Gitters; am letzten Rand eine Zelle zurueck
							int x0= Math.Min((int)p.X, geoMatrixOld.SizeX-2);
							int y0= Math.Min((int)p.Y, geoMatrixOld.SizeY-2);
							*x= *(x+3)= x0;
							*(x+1)= *(x+2)= x0+1;
							*y= *(y+1)= y0;
							*(y+2)= *(y+3)= y0+1;
							for(int c= 0; c<4; c++)
								if (geoMatrixOld.Matrix[*(x+c), *(y+c), GMI.TYPE] == NodeType.FLUID)
								{
									*(xs+n)= *(x+c);
									*(ys+n)= *(y+c);
									n++;
								}
							for(int k= 0; k<9 && n>0; k++)
							{
								for(int c= 0; c<n; c++)
									*(fs+c)= *(*(*(fOld+(int)*(xs+c))+(int)*(ys+c))+k);
								if (n == 4)
									*(f+k)= LBInterpolation.BiLineareInterpolation(p.X, p.Y, *xs, *ys, *fs, *(xs+1), *(ys+1), *(fs+1), *(xs+2), *(ys+2), *(fs+2), *(xs+3), *(ys+3), *(fs+3));
								else
									*(f+k)= ShepardInterpolation(p.X, p.Y, &n, xs, ys, fs, 1.0);
							}
						}
						if (n == 0)
						{
							double density= (type == NodeType.PRESS) ? *(*(m_rho+i)+j) : 1.0;
							double vx= (type == NodeType.VEL) ? *(*(m_ux+i)+j) : 0.0;
							double vy= (type == NodeType.VEL) ? *(*(m_uy+i)+j) : 0.0;
							equi(&density, &vx, &vy, f);
						}
					}
				deleteMatrices(rho, ux, uy, geomat, fOld, nxOld);
			}
		}
	}
}
