/*
 * Implements the lattice-Boltzmann step on jagged arrays, so each node's nine populations sit in
 * their own array that the collision code works on directly. initMatrices copies node types,
 * densities and velocities from the GeoMatrix, initDistributions fills equilibrium populations,
 * and each step runs a collide method and then propagate. UpdateMatrices rebuilds the fields for a
 * new geometry and interpolates the populations from the old grid.
 */
using System;
using FlowSim.LB.Core;
using FlowSim.Geometries;

namespace FlowSim.LB
{
	/// <summary>
	/// Lattice-Boltzmann D2Q9 solver on jagged arrays: fields [x][y], populations [x][y][k]. Directions:
	/// 0 rest, 1 +x, 2 +y, 3 -x, 4 -y, 5 +x+y, 6 -x+y, 7 -x-y, 8 +x-y.
	/// </summary>
	public class LBComputationSafeJagged: LBComputationSafeBase
	{
		private double[][][]	m_f;
		private double[][]	m_rho;
		private double[][]	m_ux;
		private double[][]	m_uy;
		/// <summary>
		/// Node type codes stored as doubles and compared against the NodeType constants.
		/// </summary>
		private double[][]	m_geomat;

		public LBComputationSafeJagged(GeoMatrix geoMatrix, double nue, int timeSteps, int[] outX, int[] outY) : base(geoMatrix,nue,timeSteps,outX,outY)
		{
		}

		/// <summary>
		/// These return the arrays held at the time of the call; UpdateMatrices replaces them with
		/// new ones.
		/// </summary>
		public double[][] Rho	{ get { return m_rho; } }
		public double[][] Ux		{ get { return m_ux; } }
		public double[][] Uy		{ get { return m_uy; } }

		protected override double rhoAt(int i,int j)
		{
			return m_rho[i][j];
		}

		/// <summary>
		/// Carries the running flow over to the new geometry.
		/// </summary>
		public override void UpdateMatrices(GeoMatrix geoMatrix, GeoMatrix geoMatrixOld)
		{
			// The lock is the monitor the step loop holds, so the swap happens between steps.
			// f_old is null before initDistributions has run; in that case the thread later builds
			// m_f at the new size.
			lock(this)
			{
				double[][][] f_old=m_f;
				m_nx	=geoMatrix.SizeX;
				m_ny	=geoMatrix.SizeY;
				initMatrices(geoMatrix);
				calcNumbNodes(geoMatrix);
				if(f_old!=null)
				{
					m_f	=newDistributions(m_nx,m_ny);
					interpolateMatrices(geoMatrix,geoMatrixOld,f_old);
				}
			}
		}

		#region collide methods

		private static double[][] newField(int nx,int ny)
		{
			double[][] a=new double[nx][];
			for(int i=0;i<nx;i++)
			{
				a[i]=new double[ny];
			}
			return a;
		}

		private static double[][][] newDistributions(int nx,int ny)
		{
			double[][][] a=new double[nx][][];
			for(int i=0;i<nx;i++)
			{
				a[i]=new double[ny][];
				for(int j=0;j<ny;j++)
				{
					a[i][j]=new double[9];
				}
			}
			return a;
		}

		/// <summary>
		/// ux and uy are momentum sums that are not divided by density, which matches the
		/// incompressible equi. At the rest state the +/- terms cancel to 0 and the density is 1.
		/// </summary>
		private static void mak(double[] f,out double density,out double ux,out double uy)
		{
			density	=f[0]+f[1]+f[2]+f[3]+f[4]+f[5]+f[6]+f[7]+f[8];
			ux		=f[1]-f[3]+f[5]-f[6]-f[7]+f[8];
			uy		=f[2]-f[4]+f[5]+f[6]-f[7]-f[8];
		}

		private static void swap(double[] f,int k,int l)
		{
			double t=f[k];
			f[k]=f[l];
			f[l]=t;
		}

		/// <summary>
		/// Node codes 1 (bounce-back), 2 (equilibrium at the prescribed velocity) and 3 (at the
		/// prescribed density); returns false for a normal node.
		/// </summary>
		private bool collideBoundary(int i,int j)
		{
			// Bounce-back swaps opposite pairs so that streaming returns each population the way
			// it came. A VEL node keeps its density from the populations and takes the field
			// velocity. A PRESS node keeps its velocity from the populations and takes the field
			// density. equi then writes straight into f.
			double flag=m_geomat[i][j];
			double[] f=m_f[i][j];
			double density,ux,uy;

			if(flag==NodeType.SOLID)
			{
				swap(f,1,3);
				swap(f,2,4);
				swap(f,5,7);
				swap(f,6,8);
				m_ux[i][j]=0.0;
				m_uy[i][j]=0.0;
				return true;
			}
			if(flag==NodeType.VEL || flag==NodeType.PRESS)
			{
				mak(f,out density,out ux,out uy);
				if(flag==NodeType.VEL)
				{
					ux=m_ux[i][j];
					uy=m_uy[i][j];
				}
				else
				{
					density=m_rho[i][j];
				}
				equi(density,ux,uy,f);
				m_rho[i][j]=density;
				m_ux[i][j]=ux;
				m_uy[i][j]=uy;
				return true;
			}
			return false;
		}

		protected override void collideLBGK()
		{
			double	density,ux,uy;
			double[] feq	=new double[9];
			// Example: tau 0.8 gives omega 1.25, so each population moves 125% of its distance to
			// equilibrium.
			double	omega	=1.0/m_tau;

			for(int i=0;i<m_nx;i++)
			{
				for(int j=0;j<m_ny;j++)
				{
					// Short-circuit: collideBoundary runs only for non-VOID nodes, and the nodes
					// it handles skip the bulk collision.
					if(m_geomat[i][j]==NodeType.VOID || collideBoundary(i,j)){continue;}

					double[] f=m_f[i][j];
					mak(f,out density,out ux,out uy);
					equi(density,ux,uy,feq);
					for(int k=0;k<9;k++)
					{
						f[k]+=omega*(feq[k]-f[k]);
					}
					m_rho[i][j]	=density;
					m_ux[i][j]	=ux;
					m_uy[i][j]	=uy;
				}
			}
		}

		/// <summary>
		/// D2Q9 MRT with the orthogonal moments rho, e, epsilon, jx, qx, jy, qy, pxx, pxy.
		/// </summary>
		protected override void collideMRT()
		{
			double	density,ux,uy,usqr,e,eps,qx,qy,pxx,pxy;
			// snu relaxes the stress moments pxx and pxy, which set the viscosity; e, eps and q
			// use the fixed rates.
			double	snu		=1.0/m_tau;

			for(int i=0;i<m_nx;i++)
			{
				for(int j=0;j<m_ny;j++)
				{
					if(m_geomat[i][j]==NodeType.VOID || collideBoundary(i,j)){continue;}

					double[] f=m_f[i][j];
					mak(f,out density,out ux,out uy);
					usqr	=ux*ux+uy*uy;

					// All moments are taken from the pre-collision populations before any f[k]
					// changes.
					e	=-4.0*f[0]-(f[1]+f[2]+f[3]+f[4])+2.0*(f[5]+f[6]+f[7]+f[8]);
					eps	= 4.0*f[0]-2.0*(f[1]+f[2]+f[3]+f[4])+(f[5]+f[6]+f[7]+f[8]);
					qx	=-2.0*f[1]+2.0*f[3]+f[5]-f[6]-f[7]+f[8];
					qy	=-2.0*f[2]+2.0*f[4]+f[5]+f[6]-f[7]-f[8];
					pxx	=f[1]-f[2]+f[3]-f[4];
					pxy	=f[5]-f[6]+f[7]-f[8];

					// Each deviation from its equilibrium (e -2rho+3u², eps rho-3u², q -u, pxx
					// ux²-uy², pxy uxuy) is scaled by its rate and divided by the moment's squared
					// norm. Density and momentum are conserved and need no update.
					e	=SE*(e-(-2.0*density+3.0*usqr))/36.0;
					eps	=SEPS*(eps-(density-3.0*usqr))/36.0;
					qx	=SQ*(qx+ux)/12.0;
					qy	=SQ*(qy+uy)/12.0;
					pxx	=snu*(pxx-(ux*ux-uy*uy))/4.0;
					pxy	=snu*(pxy-ux*uy)/4.0;

					// Each row subtracts the moment basis values of direction k times the scaled
					// deviations; for direction 0 those values are -4 for e and 4 for eps, and 0
					// for the q and p moments.
					f[0]	-=-4.0*e+4.0*eps;
					f[1]	-=-e-2.0*eps-2.0*qx+pxx;
					f[2]	-=-e-2.0*eps-2.0*qy-pxx;
					f[3]	-=-e-2.0*eps+2.0*qx+pxx;
					f[4]	-=-e-2.0*eps+2.0*qy-pxx;
					f[5]	-=2.0*e+eps+qx+qy+pxy;
					f[6]	-=2.0*e+eps-qx+qy-pxy;
					f[7]	-=2.0*e+eps-qx-qy+pxy;
					f[8]	-=2.0*e+eps+qx-qy-pxy;

					m_rho[i][j]	=density;
					m_ux[i][j]	=ux;
					m_uy[i][j]	=uy;
				}
			}
		}

		/// <summary>
		/// Streams in place: each loop runs against its direction so a source is read before it is
		/// overwritten. Sources flagged 4 send nothing.
		/// </summary>
		protected override void propagate()
		{
			int i,j;
			// The +x directions 1, 5 and 8 run from the right so that column i-1 is read before it
			// is overwritten. Column 0 receives nothing and keeps its post-collision values.
			for(i=m_nx-1;i>=1;i--)
			{
				double[][] f=m_f[i];
				double[][] fs=m_f[i-1];
				double[] gs=m_geomat[i-1];
				for(j=0;j<m_ny;j++)
				{
					if(gs[j]!=NodeType.VOID) f[j][1]=fs[j][1];
				}
				// Direction 5 also moves +y, so j descends; direction 8 moves -y, so the next loop
				// ascends.
				for(j=m_ny-1;j>0;j--)
				{
					if(gs[j-1]!=NodeType.VOID) f[j][5]=fs[j-1][5];
				}
				for(j=0;j<m_ny-1;j++)
				{
					if(gs[j+1]!=NodeType.VOID) f[j][8]=fs[j+1][8];
				}
			}
			// The -x directions 3, 6 and 7 pull from column i+1, so i ascends.
			for(i=0;i<m_nx-1;i++)
			{
				double[][] f=m_f[i];
				double[][] fs=m_f[i+1];
				double[] gs=m_geomat[i+1];
				for(j=0;j<m_ny;j++)
				{
					if(gs[j]!=NodeType.VOID) f[j][3]=fs[j][3];
				}
				for(j=m_ny-1;j>0;j--)
				{
					if(gs[j-1]!=NodeType.VOID) f[j][6]=fs[j-1][6];
				}
				for(j=0;j<m_ny-1;j++)
				{
					if(gs[j+1]!=NodeType.VOID) f[j][7]=fs[j+1][7];
				}
			}
			// Pure y streaming inside a column follows the same descending/ascending rule.
			for(i=0;i<m_nx;i++)
			{
				double[][] f=m_f[i];
				double[] gs=m_geomat[i];
				for(j=m_ny-1;j>0;j--)
				{
					if(gs[j-1]!=NodeType.VOID) f[j][2]=f[j-1][2];
				}
				for(j=0;j<m_ny-1;j++)
				{
					if(gs[j+1]!=NodeType.VOID) f[j][4]=f[j+1][4];
				}
			}
		}

		/// <summary>
		/// Fresh arrays on every call let UpdateMatrices apply new sizes; rho is read from the
		/// PRESS channel.
		/// </summary>
		protected override void initMatrices(GeoMatrix geoMatrix)
		{
			m_rho		=newField(m_nx,m_ny);
			m_ux		=newField(m_nx,m_ny);
			m_uy		=newField(m_nx,m_ny);
			m_geomat	=newField(m_nx,m_ny);

			for(int i=0;i<m_nx;i++)
			{
				for(int j=0;j<m_ny;j++)
				{
					m_geomat[i][j]	=geoMatrix.Matrix[i,j,GMI.TYPE];
					m_rho[i][j]		=geoMatrix.Matrix[i,j,GMI.PRESS];
					m_ux[i][j]		=geoMatrix.Matrix[i,j,GMI.UX];
					m_uy[i][j]		=geoMatrix.Matrix[i,j,GMI.UY];
				}
			}
		}

		/// <summary>
		/// Every node starts at rest with density 1; nodes flagged 4 hold zero populations.
		/// </summary>
		protected override void initDistributions()
		{
			m_f	=newDistributions(m_nx,m_ny);
			for(int i=0;i<m_nx;i++)
			{
				for(int j=0;j<m_ny;j++)
				{
					if(m_geomat[i][j]!=NodeType.VOID)
					{
						equi(1.0,0.0,0.0,m_f[i][j]);
					}
				}
			}
		}

		#endregion

		#region calc methods

		/// <summary>
		/// Fills m_f from the previous grid: bilinear where all four old neighbours were fluid,
		/// Shepard where only some were, equilibrium where none was and on walls.
		/// </summary>
		private void interpolateMatrices(GeoMatrix geoMatrix,GeoMatrix geoMatrixOld,double[][][] f_old)
		{
			int[]	x		=new int[4];
			int[]	y		=new int[4];
			double[]	xs	=new double[4];
			double[]	ys	=new double[4];
			double[]	fs	=new double[4];
			for(int i=0;i<geoMatrix.SizeX;i++)
			{
				for(int j=0;j<geoMatrix.SizeY;j++)
				{
					double flag=geoMatrix.Matrix[i,j,GMI.TYPE];
					if(flag==NodeType.VOID)
					{
						continue;
					}
					// Maps the node's world position into index space of the old grid through the
					// old grid's transformer.
					Geo2D p1=new Geo2D(geoMatrix.Matrix[i,j,GMI.XW],geoMatrix.Matrix[i,j,GMI.YW])*geoMatrixOld.WorldGeoMatrixTransformer.Matrix;
					int accepted=0;

					// A point outside the old grid keeps accepted at 0 and falls to the
					// equilibrium below.
					if(!(p1.X<0 || p1.Y<0 || p1.X>geoMatrixOld.SizeX-1 || p1.Y>geoMatrixOld.SizeY-1))
					{
						// Corners run (x0,y0), (x0+1,y0), (x0+1,y0+1), (x0,y0+1); p1 (2.3,5.7)
						// gives (2,5), (3,5), (3,6), (2,6).
						x[0]=x[3]=(int)p1.X;
						y[0]=y[1]=(int)p1.Y;
						x[1]=x[2]=x[0]+1;
						y[3]=y[2]=y[0]+1;
						// a point on the last column or row uses the cell before it
						if((geoMatrixOld.SizeX-1-p1.X)<1E-10)
						{
							// Example: SizeX 10 and p1.X 9.0 give x0 9, which shifts to the
							// corners 8 and 9.
							x[1]=x[2]=x[0];
							x[0]=x[3]=x[0]-1;
						}
						if((geoMatrixOld.SizeY-1-p1.Y)<1E-10)
						{
							y[2]=y[3]=y[0];
							y[0]=y[1]=y[0]-1;
						}

						for(int k=0;k<4;k++)
						{
							// Only FLUID corners count; other non-VOID types are left out.
							if(geoMatrixOld.Matrix[x[k],y[k],GMI.TYPE]==NodeType.FLUID)
							{
								xs[accepted]=x[k];
								ys[accepted]=y[k];
								accepted++;
							}
						}
						// With no accepted corner the loop does not run at all.
						for(int l=0;l<9 && accepted>0;l++)
						{
							if(accepted==4)
							{
								m_f[i][j][l]=LBInterpolation.BiLineareInterpolation(p1.X,p1.Y,x[0],y[0],f_old[x[0]][y[0]][l],x[1],y[1],f_old[x[1]][y[1]][l],x[2],y[2],f_old[x[2]][y[2]][l],x[3],y[3],f_old[x[3]][y[3]][l]);
							}
							else
							{
								for(int k=0;k<accepted;k++)
								{
									fs[k]=f_old[(int)xs[k]][(int)ys[k]][l];
								}
								m_f[i][j][l]=LBInterpolation.ShepardInterpolation(p1.X,p1.Y,accepted,xs,ys,fs,1.0);
							}
						}
					}

					// SOLID nodes always end at equilibrium, replacing any interpolated values.
					// PRESS and VEL nodes use their prescribed values, and others use density 1 at
					// rest.
					if(accepted==0 || flag==NodeType.SOLID)
					{
						double density=1.0,ux=0.0,uy=0.0;
						if(flag==NodeType.PRESS)
						{
							density=geoMatrix.Matrix[i,j,GMI.PRESS];
						}
						else if(flag==NodeType.VEL)
						{
							ux=geoMatrix.Matrix[i,j,GMI.UX];
							uy=geoMatrix.Matrix[i,j,GMI.UY];
						}
						equi(density,ux,uy,m_f[i][j]);
					}
				}
			}
		}

		#endregion
	}
}
