using System;
using FlowSim.LB.Core;
using FlowSim.Geometries;

namespace FlowSim.LB
{
	public partial class LBComputationUnsafeRect
	{
		// MRT-Relaxationsraten fuer e, epsilon und q; die Spannungsmomente relaxieren mit 1/tau
		const double	SE		=1.64;
		const double	SEPS	=1.54;
		const double	SQ		=1.9;

		/// <summary>
		/// Carries the running flow over to the new geometry: fields are rebuilt from geoMatrix and
		/// the populations interpolated from the old grid.
		/// </summary>
		public void UpdateMatrices(GeoMatrix geoMatrix, GeoMatrix geoMatrixOld)
		{
			lock(this)
			{
				double[,,] f_old =m_f;

				m_nx		=geoMatrix.SizeX;
				m_ny		=geoMatrix.SizeY;
				initMatrices(geoMatrix);
				calcNumbNodes(geoMatrix);

				// Before the first step the thread builds m_f itself.
				if(f_old!=null)
				{
					m_f	=new double[m_nx,m_ny,9];
					interpolateMatrices(geoMatrix,geoMatrixOld,f_old);
				}
			}
		}

		/// <summary>
		/// Handles the node codes 1 (bounce-back), 2 (equilibrium at the node's velocity) and 3
		/// (equilibrium at the node's density); returns false for a normal node.
		/// </summary>
		private unsafe bool collideBoundary(double* pf,double flag,int i,int j,double[] feq)
		{
			double density,ux,uy,t;

			if(flag==NodeType.SOLID)
			{
				t=*(pf+1); *(pf+1)=*(pf+3); *(pf+3)=t;
				t=*(pf+2); *(pf+2)=*(pf+4); *(pf+4)=t;
				t=*(pf+5); *(pf+5)=*(pf+7); *(pf+7)=t;
				t=*(pf+6); *(pf+6)=*(pf+8); *(pf+8)=t;
				m_ux[i,j]=0.0;
				m_uy[i,j]=0.0;
				return true;
			}
			if(flag==NodeType.VEL || flag==NodeType.PRESS)
			{
				mak(pf,out density,out ux,out uy);
				if(flag==NodeType.VEL)
				{
					ux=m_ux[i,j];
					uy=m_uy[i,j];
				}
				else
				{
					density=m_rho[i,j];
				}
				equi(ref density,ref ux,ref uy,ref feq);
				for(int k=0;k<9;k++)
				{
					*(pf+k)=feq[k];
				}
				m_rho[i,j]=density;
				m_ux[i,j]=ux;
				m_uy[i,j]=uy;
				return true;
			}
			return false;
		}

		private unsafe void collideLBGK()
		{
			double	density,ux,uy,flag;
			double[]	feq		=new double[9];
			double	omega	=1.0/m_tau;

			fixed(double * pf=&m_f[0,0,0])
			{
				fixed(double* pmatrix=& m_geomat[0,0])
				{
					for(int i=0;i<m_nx;i++)
					{
						for(int j=0;j<m_ny;j++)
						{
							flag=*(pmatrix+i*m_ny+j);
							double* p=pf+m_ny*9*i+9*j;

							// Knoten im Hindernis (4) werden uebersprungen
							if(flag==NodeType.VOID || collideBoundary(p,flag,i,j,feq)){continue;}

							mak(p,out density,out ux,out uy);
							equi(ref density,ref ux,ref uy,ref feq);
							for(int k=0;k<9;k++)
							{
								*(p+k)+=omega*(feq[k]-*(p+k));
							}
							m_rho[i,j]	=density;
							m_ux[i,j]	=ux;
							m_uy[i,j]	=uy;
						}
					}
				}
			}
		}

		/// <summary>
		/// D2Q9 MRT with the moments rho, e, epsilon, jx, qx, jy, qy, pxx, pxy; the moments are
		/// orthogonal, so the back transformation divides by their squared norms 9, 36, 36, 6, 12,
		/// 6, 12, 4, 4.
		/// </summary>
		private unsafe void collideMRT()
		{
			double	density,ux,uy,flag,usqr;
			double	e,eps,qx,qy,pxx,pxy;
			double[]	feq		=new double[9];
			double	snu		=1.0/m_tau;

			fixed(double * pf=&m_f[0,0,0])
			{
				fixed(double* pmatrix=& m_geomat[0,0])
				{
					for(int i=0;i<m_nx;i++)
					{
						for(int j=0;j<m_ny;j++)
						{
							flag=*(pmatrix+i*m_ny+j);
							double* p=pf+m_ny*9*i+9*j;

							if(flag==NodeType.VOID || collideBoundary(p,flag,i,j,feq)){continue;}

							mak(p,out density,out ux,out uy);
							usqr	=ux*ux+uy*uy;

							e	=-4.0**(p+0)-(*(p+1)+*(p+2)+*(p+3)+*(p+4))+2.0*(*(p+5)+*(p+6)+*(p+7)+*(p+8));
							eps	= 4.0**(p+0)-2.0*(*(p+1)+*(p+2)+*(p+3)+*(p+4))+(*(p+5)+*(p+6)+*(p+7)+*(p+8));
							qx	=-2.0**(p+1)+2.0**(p+3)+*(p+5)-*(p+6)-*(p+7)+*(p+8);
							qy	=-2.0**(p+2)+2.0**(p+4)+*(p+5)+*(p+6)-*(p+7)-*(p+8);
							pxx	=*(p+1)-*(p+2)+*(p+3)-*(p+4);
							pxy	=*(p+5)-*(p+6)+*(p+7)-*(p+8);

							// Abweichungen vom Gleichgewicht, relaxiert und durch die Normen geteilt
							e	=SE*(e-(-2.0*density+3.0*usqr))/36.0;
							eps	=SEPS*(eps-(density-3.0*usqr))/36.0;
							qx	=SQ*(qx+ux)/12.0;
							qy	=SQ*(qy+uy)/12.0;
							pxx	=snu*(pxx-(ux*ux-uy*uy))/4.0;
							pxy	=snu*(pxy-ux*uy)/4.0;

							*(p+0)-=-4.0*e+4.0*eps;
							*(p+1)-=-e-2.0*eps-2.0*qx+pxx;
							*(p+2)-=-e-2.0*eps-2.0*qy-pxx;
							*(p+3)-=-e-2.0*eps+2.0*qx+pxx;
							*(p+4)-=-e-2.0*eps+2.0*qy-pxx;
							*(p+5)-=2.0*e+eps+qx+qy+pxy;
							*(p+6)-=2.0*e+eps-qx+qy-pxy;
							*(p+7)-=2.0*e+eps-qx-qy+pxy;
							*(p+8)-=2.0*e+eps+qx-qy-pxy;

							m_rho[i,j]	=density;
							m_ux[i,j]	=ux;
							m_uy[i,j]	=uy;
						}
					}
				}
			}
		}
	}
}
