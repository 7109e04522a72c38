using System;
using System.Runtime.InteropServices;
using FlowSim.LB.Core;
using FlowSim.Geometries;

namespace FlowSim.LB.MC.Qt
{
    /// <summary>
    /// The native solver: unmanaged structs on the arrays of LBComputationMCNative. The LBGK and
    /// MRT structs begin with this base, so a pointer to either serves as a pointer to the base,
    /// which holds the fields, the loop and its control (pause, stop, node-update rate).
    /// </summary>
    public unsafe struct LBComputationQtBase
    {
        public double** m_geomat;
        public double** m_ux;
        public double** m_uy;
        public double** m_rho;
        public double*** m_f;
        public double m_tau;
        public int m_nx;
        public int m_ny;
        public int m_numbNodes;
        public int m_timeSteps;
        public double m_nups;
        public bool m_bPause;
        public bool m_bStopped;
        public bool m_bRunning;
        public bool m_bMRT;
        public QWaitCondition m_pauseCondition;
        // GCHandle des MCQtEventWrapper als IntPtr
        private IntPtr m_wrapper;

        public LBComputationQtBase(double** geomat, double** ux, double** uy, double** rho, double*** f, double tau, int nx, int ny, int numbNodes, int timeSteps, MCQtEventWrapper wrapper, bool mrt)
        {
            m_geomat = geomat;
            m_ux = ux;
            m_uy = uy;
            m_rho = rho;
            m_f = f;
            m_tau = tau;
            m_nx = nx;
            m_ny = ny;
            m_numbNodes = numbNodes;
            m_timeSteps = timeSteps;
            m_nups = 0.0;
            m_bPause = false;
            m_bStopped = false;
            m_bRunning = false;
            m_bMRT = mrt;
            m_pauseCondition = new QWaitCondition();
            m_wrapper = GCHandle.ToIntPtr(GCHandle.Alloc(wrapper));
        }

        /// <summary>
        /// Runs the loop on a new thread. The struct must stay where it is (unmanaged memory)
        /// while the loop runs; m_bRunning turns false as the loop's last act.
        /// </summary>
        public void start(QThread.Priority priority)
        {
            m_bRunning = true;
            fixed (LBComputationQtBase* self = &this)
                new LBComputationQtThread(self).start(priority);
        }

        internal void run()
        {
            fixed (LBComputationQtBase* self = &this)
            {
                try
                {
                    LBHighResTimer timer = new LBHighResTimer();
                    timer.Start();
                    long step = 0;
                    while (!m_bStopped)
                    {
                        // the timed wait also covers a Resume between the test and the wait
                        while (m_bPause && !m_bStopped)
                            m_pauseCondition.wait(100);
                        if (m_bStopped)
                            break;

                        if (m_bMRT)
                            ((LBComputationQtMRT*)self)->collide();
                        else
                            ((LBComputationQtLBGK*)self)->collide();
                        propagate();

                        if (++step % m_timeSteps == 0)
                        {
                            m_nups = m_numbNodes * (double)m_timeSteps / timer.Stop();
                            ((MCQtEventWrapper)GCHandle.FromIntPtr(m_wrapper).Target).FireEvent();
                            timer.Start();
                        }
                    }
                }
                finally
                {
                    GCHandle.FromIntPtr(m_wrapper).Free();
                    m_bRunning = false;
                }
            }
        }

        /// <summary>
        /// Node types 1 to 4, the same in both models: 1 bounce-back, 2 equilibrium at the
        /// prescribed velocity with the node's density, 3 equilibrium at the prescribed density
        /// with the node's velocity, 4 nothing. False for a node that relaxes.
        /// </summary>
        internal bool boundary(int x, int y)
        {
            double* f = m_f[x][y];
            double t, density, ux, uy;
            switch ((int)m_geomat[x][y])
            {
                case 1:
                    t = f[1]; f[1] = f[3]; f[3] = t;
                    t = f[2]; f[2] = f[4]; f[4] = t;
                    t = f[5]; f[5] = f[7]; f[7] = t;
                    t = f[6]; f[6] = f[8]; f[8] = t;
                    return true;
                case 2:
                    mak(f, &m_rho[x][y], &ux, &uy);
                    equi(m_rho[x][y], m_ux[x][y], m_uy[x][y], f);
                    return true;
                case 3:
                    mak(f, &density, &m_ux[x][y], &m_uy[x][y]);
                    equi(m_rho[x][y], m_ux[x][y], m_uy[x][y], f);
                    return true;
                case 4:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Incompressible D2Q9 equilibrium, u being the momentum.
        /// </summary>
        internal static void equi(double rho, double ux, double uy, double* feq)
        {
            double u2 = 1.5 * (ux * ux + uy * uy);
            feq[0] = 4.0 / 9.0 * (rho - u2);
            double* cu = stackalloc double[9];
            cu[1] = ux; cu[2] = uy; cu[3] = -ux; cu[4] = -uy;
            cu[5] = ux + uy; cu[6] = uy - ux; cu[7] = -ux - uy; cu[8] = ux - uy;
            for (int k = 1; k < 9; k++)
                feq[k] = (k < 5 ? 1.0 / 9.0 : 1.0 / 36.0) * (rho + 3.0 * cu[k] + 4.5 * cu[k] * cu[k] - u2);
        }

        internal static void mak(double* f, double* rho, double* ux, double* uy)
        {
            *rho = f[0] + f[1] + f[2] + f[3] + f[4] + f[5] + f[6] + f[7] + f[8];
            *ux = f[1] - f[3] + f[5] - f[6] - f[7] + f[8];
            *uy = f[2] - f[4] + f[5] + f[6] - f[7] - f[8];
        }

        /// <summary>
        /// Streams in place; each direction's loops run against its step so a source is read
        /// before it is overwritten. Type-4 sources send nothing.
        /// </summary>
        private void propagate()
        {
            int[] cx = { 0, 1, 0, -1, 0, 1, -1, -1, 1 };
            int[] cy = { 0, 0, 1, 0, -1, 1, 1, -1, -1 };
            for (int k = 1; k < 9; k++)
            {
                int x0 = cx[k] > 0 ? m_nx - 1 : 0, dx = cx[k] > 0 ? -1 : 1;
                int y0 = cy[k] > 0 ? m_ny - 1 : 0, dy = cy[k] > 0 ? -1 : 1;
                for (int x = x0; x >= 0 && x < m_nx; x += dx)
                {
                    int xs = x - cx[k];
                    if (xs < 0 || xs >= m_nx)
                        continue;
                    for (int y = y0; y >= 0 && y < m_ny; y += dy)
                    {
                        int ys = y - cy[k];
                        if (ys >= 0 && ys < m_ny && m_geomat[xs][ys] != NodeType.VOID)
                            m_f[x][y][k] = m_f[xs][ys][k];
                    }
                }
            }
        }
    }

    /// <summary>
    /// The thread in which a solver struct's loop runs.
    /// </summary>
    unsafe class LBComputationQtThread : QThread
    {
        private LBComputationQtBase* m_computation;

        public LBComputationQtThread(LBComputationQtBase* computation)
        {
            m_computation = computation;
        }

        protected override void run()
        {
            m_computation->run();
        }
    }

    public unsafe struct LBComputationQtLBGK
    {
        public LBComputationQtBase m_base;

        public LBComputationQtLBGK(double** geomat, double** ux, double** uy, double** rho, double*** f, double tau, int nx, int ny, int numbNodes, int timeSteps, MCQtEventWrapper wrapper)
        {
            m_base = new LBComputationQtBase(geomat, ux, uy, rho, f, tau, nx, ny, numbNodes, timeSteps, wrapper, false);
        }

        internal void collide()
        {
            double* feq = stackalloc double[9];
            double omega = 1.0 / m_base.m_tau;
            for (int x = 0; x < m_base.m_nx; x++)
                for (int y = 0; y < m_base.m_ny; y++)
                {
                    if (m_base.boundary(x, y))
                        continue;
                    double* f = m_base.m_f[x][y];
                    LBComputationQtBase.mak(f, &m_base.m_rho[x][y], &m_base.m_ux[x][y], &m_base.m_uy[x][y]);
                    LBComputationQtBase.equi(m_base.m_rho[x][y], m_base.m_ux[x][y], m_base.m_uy[x][y], feq);
                    for (int k = 0; k < 9; k++)
                        f[k] += omega * (feq[k] - f[k]);
                }
        }
    }

    /// <summary>
    /// MRT on the D2Q9 moments (rho, e, eps, jx, qx, jy, qy, pxx, pxy): pxx and pxy relax with
    /// 1/tau, e, eps and q with the fixed rates of m_s, the conserved ones not at all.
    /// </summary>
    public unsafe struct LBComputationQtMRT
    {
        public LBComputationQtBase m_base;
        private fixed double m_s[9];

        // Zeilen der Momentenmatrix M; M^-1 = M^T / (Zeilennorm)
        private static readonly double[] s_M = {
            1, 1, 1, 1, 1, 1, 1, 1, 1,
            -4, -1, -1, -1, -1, 2, 2, 2, 2,
            4, -2, -2, -2, -2, 1, 1, 1, 1,
            0, 1, 0, -1, 0, 1, -1, -1, 1,
            0, -2, 0, 2, 0, 1, -1, -1, 1,
            0, 0, 1, 0, -1, 1, 1, -1, -1,
            0, 0, -2, 0, 2, 1, 1, -1, -1,
            0, 1, -1, 1, -1, 0, 0, 0, 0,
            0, 0, 0, 0, 0, 1, -1, 1, -1 };
        private static readonly double[] s_norm = { 9, 36, 36, 6, 12, 6, 12, 4, 4 };

        public LBComputationQtMRT(double** geomat, double** ux, double** uy, double** rho, double*** f, double tau, int nx, int ny, int numbNodes, int timeSteps, MCQtEventWrapper wrapper)
        {
            this = new LBComputationQtMRT();
            m_base = new LBComputationQtBase(geomat, ux, uy, rho, f, tau, nx, ny, numbNodes, timeSteps, wrapper, true);
            fixed (double* s = m_s)
            {
                s[0] = s[3] = s[5] = 0.0;
                s[1] = 1.64;
                s[2] = 1.54;
                s[4] = s[6] = 1.9;
                s[7] = s[8] = 1.0 / tau;
            }
        }

        internal void collide()
        {
            double* M = stackalloc double[81];
            for (int i = 0; i < 81; i++)
                M[i] = s_M[i];
            double* dm = stackalloc double[9];
            double* meq = stackalloc double[9];
            fixed (double* s = m_s)
                for (int x = 0; x < m_base.m_nx; x++)
                    for (int y = 0; y < m_base.m_ny; y++)
                    {
                        if (m_base.boundary(x, y))
                            continue;
                        double* f = m_base.m_f[x][y];
                        double* rho = &m_base.m_rho[x][y];
                        double* jx = &m_base.m_ux[x][y];
                        double* jy = &m_base.m_uy[x][y];
                        LBComputationQtBase.mak(f, rho, jx, jy);
                        double j2 = *jx * *jx + *jy * *jy;
                        meq[0] = *rho; meq[1] = -2.0 * *rho + 3.0 * j2; meq[2] = *rho - 3.0 * j2;
                        meq[3] = *jx; meq[4] = -*jx; meq[5] = *jy; meq[6] = -*jy;
                        meq[7] = *jx * *jx - *jy * *jy; meq[8] = *jx * *jy;
                        for (int m = 0; m < 9; m++)
                        {
                            double mom = 0;
                            for (int k = 0; k < 9; k++)
                                mom += M[9 * m + k] * f[k];
                            dm[m] = s[m] * (mom - meq[m]) / s_norm[m];
                        }
                        for (int k = 0; k < 9; k++)
                            for (int m = 0; m < 9; m++)
                                f[k] -= M[9 * m + k] * dm[m];
                    }
        }
    }
}
