/*
 * Builds and rebuilds the unmanaged fields the native solver runs on. Each field is a jagged array
 * of column pointers, and each column of the distributions is one block of nine doubles per node.
 * Type, density and velocity are copied from the GeoMatrix. Distributions start at rest
 * equilibrium. UpdateMatrices stops a running solver, builds new fields for the new geometry,
 * fills their fluid nodes from the old fields, restarts the same model on the new fields, and only
 * then frees the old fields.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using FlowSim.Geometries;
using FlowSim.LB.Core;

namespace FlowSim.LB.MC
{
    public partial class LBComputationMCNative
    {
        /// <summary>
        /// tau = (6*nue + 1)/2; outside 0.3..1.5 the constructor throws.
        /// </summary>
        private void calcTau(double nue)
        {
            // Example: nue = 0.1 gives tau = (0.6 + 1) / 2 = 0.8, which is accepted; nue = 0.5
            // gives tau = 2.0, which throws.
            double tau = (nue * 6.0 + 1.0) / 2.0;
            if (tau < 0.3)
                throw new SystemException("tau zu klein -> grösseres nue waehlen");
            if (tau > 1.5)
                throw new SystemException("tau zu groß  -> kleineres nue waehlen");
            m_tau = tau;
        }

        /// <summary>
        /// Allocates nx column pointers, each pointing to ny doubles. Marshal.AllocHGlobal does not
        /// zero memory, so every element must be written before it is read.
        /// </summary>
        private static unsafe double** allocMatrix(int nx, int ny)
        {
            double** m = (double**)Marshal.AllocHGlobal(nx * sizeof(double*));
            for (int i = 0; i < nx; i++)
                m[i] = (double*)Marshal.AllocHGlobal(ny * sizeof(double));
            return m;
        }

        /// <summary>
        /// Frees each column before the pointer array. nx must be the column count used at
        /// allocation.
        /// </summary>
        private static unsafe void freeMatrix(double** m, int nx)
        {
            for (int i = 0; i < nx; i++)
                Marshal.FreeHGlobal((IntPtr)m[i]);
            Marshal.FreeHGlobal((IntPtr)m);
        }

        /// <summary>
        /// Type, density and velocity of every node from the GeoMatrix layers 2 to 5.
        /// </summary>
        private unsafe void initMatrices(GeoMatrix geoMatrix)
        {
            // These assignments overwrite the previous field pointers without freeing them, so a
            // caller replacing live fields must keep the old pointers first.
            m_geomat = allocMatrix(m_nx, m_ny);
            m_rho = allocMatrix(m_nx, m_ny);
            m_ux = allocMatrix(m_nx, m_ny);
            m_uy = allocMatrix(m_nx, m_ny);
            for (int i = 0; i < m_nx; i++)
                for (int j = 0; j < m_ny; j++)
                {
                    m_geomat[i][j] = geoMatrix.Matrix[i, j, GMI.TYPE];
                    m_rho[i][j] = geoMatrix.Matrix[i, j, GMI.PRESS];
                    m_ux[i][j] = geoMatrix.Matrix[i, j, GMI.UX];
                    m_uy[i][j] = geoMatrix.Matrix[i, j, GMI.UY];
                }
        }

        /// <summary>
        /// m_f[i][j] points at the nine distributions of a node: equilibrium at rest with density
        /// 1, zeros on VOID nodes.
        /// </summary>
        private unsafe void initDistributions()
        {
            double density = 1.0, ux = 0.0, uy = 0.0;
            double* feq = stackalloc double[9];
            // The rest equilibrium is computed once and copied into every node that is not VOID.
            equi(&density, &ux, &uy, feq);
            m_f = (double***)Marshal.AllocHGlobal(m_nx * sizeof(double**));
            for (int i = 0; i < m_nx; i++)
            {
                m_f[i] = (double**)Marshal.AllocHGlobal(m_ny * sizeof(double*));
                // A whole column is one block of m_ny * 9 doubles, so m_f[i][0] is the block start
                // that the freeing code releases.
                double* column = (double*)Marshal.AllocHGlobal(m_ny * 9 * sizeof(double));
                for (int j = 0; j < m_ny; j++)
                {
                    m_f[i][j] = column + 9 * j;
                    for (int k = 0; k < 9; k++)
                        m_f[i][j][k] = (m_geomat[i][j] != NodeType.VOID) ? feq[k] : 0.0;
                }
            }
        }

        /// <summary>
        /// The solver works on the arrays, so a running one is stopped, the arrays are built for
        /// the new geometry, the distributions of the nodes that are fluid in both geometries are
        /// taken over (Shepard over the fluid old nodes around), and the same model starts again
        /// on the new arrays, paused if it was paused.
        /// </summary>
        public virtual unsafe void UpdateMatrices(GeoMatrix geoMatrix, GeoMatrix geoMatrixOld)
        {
            // The pause and model flags are read before Stop so the restarted solver can match
            // them.
            Qt.LBComputationQtBase* old = lbComputationQt;
            bool restart = old != null && !old->m_bStopped;
            bool paused = restart && old->m_bPause;
            bool mrt = restart && old->m_bMRT;
            if (old != null)
            {
                Stop();
                // Polls until the solver thread has left its loop, so no step still touches the
                // old arrays.
                while (old->m_bRunning)
                    Thread.Sleep(1);
            }

            // The old pointers and column count are kept because initMatrices replaces the fields
            // and the old distributions are still needed for interpolation.
            double*** f = m_f;
            double** geomat = m_geomat, rho = m_rho, ux = m_ux, uy = m_uy;
            int nx = m_nx;
            m_nx = geoMatrix.SizeX;
            m_ny = geoMatrix.SizeY;
            initMatrices(geoMatrix);
            calcNumbNodes(geoMatrix);
            initDistributions();

            int n;
            double* xn = stackalloc double[4];
            double* yn = stackalloc double[4];
            double* fn = stackalloc double[4];
            for (int i = 0; i < m_nx; i++)
                for (int j = 0; j < m_ny; j++)
                {
                    if (m_geomat[i][j] != NodeType.FLUID)
                        continue;
                    // Maps the node's world position into index coordinates of the old grid.
                    // Positions outside the old grid keep the rest equilibrium.
                    Geo2D p = new Geo2D(geoMatrix.Matrix[i, j, GMI.XW], geoMatrix.Matrix[i, j, GMI.YW]) * geoMatrixOld.WorldGeoMatrixTransformer.Matrix;
                    if (p.X < 0 || p.Y < 0 || p.X > geoMatrixOld.SizeX - 1 || p.Y > geoMatrixOld.SizeY - 1)
                        continue;
                    n = 0;
                    for (int c = 0; c < 4; c++)
                    {
                        // c = 0..3 gives offsets (0,0), (1,0), (0,1), (1,1). On the last row or
                        // column the clamp makes two corners the same old node.
                        int x = Math.Min((int)p.X + c % 2, geoMatrixOld.SizeX - 1);
                        int y = Math.Min((int)p.Y + c / 2, geoMatrixOld.SizeY - 1);
                        if (geoMatrixOld.Matrix[x, y, GMI.TYPE] == NodeType.FLUID)
                        {
                            xn[n] = x;
                            yn[n] = y;
                            n++;
                        }
                    }
                    // With no fluid old neighbour, the node keeps the rest equilibrium set by
                    // initDistributions.
                    if (n == 0)
                        continue;
                    for (int k = 0; k < 9; k++)
                    {
                        for (int c = 0; c < n; c++)
                            fn[c] = f[(int)xn[c]][(int)yn[c]][k];
                        // Each of the nine directions is interpolated on its own from the same
                        // neighbour set.
                        m_f[i][j][k] = ShepardInterpolation(p.X, p.Y, &n, xn, yn, fn, 1.0);
                    }
                    // Density and velocity are recomputed from the interpolated distributions,
                    // replacing the values copied from the GeoMatrix.
                    mak(m_f[i][j], &m_rho[i][j], &m_ux[i][j], &m_uy[i][j]);
                }

            if (restart)
            {
                // The stopped solver struct is released before the new one is started.
                Marshal.FreeHGlobal((IntPtr)old);
                if (mrt)
                    RunMRT();
                else
                    RunLBGK();
                if (paused)
                    Pause();
            }
            // The old arrays are freed only after the new solver runs on the new fields, using the
            // old column count.
            for (int i = 0; i < nx; i++)
            {
                Marshal.FreeHGlobal((IntPtr)f[i][0]);
                Marshal.FreeHGlobal((IntPtr)f[i]);
            }
            Marshal.FreeHGlobal((IntPtr)f);
            freeMatrix(geomat, nx);
            freeMatrix(rho, nx);
            freeMatrix(ux, nx);
            freeMatrix(uy, nx);
        }
    }
}
