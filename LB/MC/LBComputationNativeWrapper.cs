/*
 * Wraps a lattice Boltzmann solver on a 2D grid that runs as a native Qt thread. The constructor
 * records the grid size, viscosity and step count, and calls the setup helpers. RunLBGK or RunMRT
 * then builds a solver object over the shared unmanaged arrays and starts it. Progress reaches
 * managed code through an MCQtEventWrapper handed to the solver; its event is re-raised as this
 * class's TimeStepsCalculated, with this object as sender. Pause, Resume and Stop steer the
 * running solver through its pause flag, stop flag and pause condition.
 */
using System;
using System.Runtime.InteropServices;
using FlowSim.Geometries;
using FlowSim.LB;
using FlowSim.LB.Core;

namespace FlowSim.LB.MC
{
    public class MCQtEventWrapper
    {
        public event EventHandler TimeStepsCalculated;
        /// <summary>
        /// The null check skips raising when no handler is attached; the sender is the wrapper
        /// itself.
        /// </summary>
        public void FireEvent()
        {
            if (TimeStepsCalculated != null)
                TimeStepsCalculated(this, new EventArgs());
        }

    }


    public partial class LBComputationMCNative : ILBComputation
    {
        /// <summary>
        /// Attached to m_EventWrapper in the constructor; it forwards the wrapper's event with this
        /// object as sender and the original EventArgs.
        /// </summary>
        protected void OnTimeStepsCalculated(object o, EventArgs e)
        {
            if (TimeStepsCalculated != null)
                TimeStepsCalculated(this, e);
        }

        public virtual event EventHandler TimeStepsCalculated;


        private int m_nx;
        private int m_ny;
        private int mTimeSteps;
        private double m_tau;
        private double m_nue;
        private double mNumbNodes;
        /// <summary>
        /// Null until RunLBGK or RunMRT stores a solver object allocated in unmanaged memory;
        /// Running reports only whether it is set.
        /// </summary>
        private unsafe Qt.LBComputationQtBase* lbComputationQt;

        private unsafe double*** m_f;
        private unsafe double** m_rho;
        private unsafe double** m_ux;
        private unsafe double** m_uy;
        private unsafe double** m_geomat;

        private MCQtEventWrapper m_EventWrapper;
        /// <summary>
        /// m_nx and m_ny are assigned first because calcNumbNodes loops over that range;
        /// lbComputationQt starts null, so Stop does nothing until a Run method is called.
        /// </summary>
        public unsafe LBComputationMCNative(GeoMatrix geoMatrix, double nue, int timeSteps)
        {



            m_nx = geoMatrix.SizeX;
            m_ny = geoMatrix.SizeY;


            m_nue = nue;
            calcTau(m_nue);
            mTimeSteps = timeSteps;
            initMatrices(geoMatrix);

            calcNumbNodes(geoMatrix);
            initDistributions();


            lbComputationQt = null;

            m_EventWrapper = new MCQtEventWrapper();
            m_EventWrapper.TimeStepsCalculated += new EventHandler(OnTimeStepsCalculated);

        }





        /// <summary>
        /// These return the same pointers passed to the solver object, so values read through them
        /// can change while the solver thread runs.
        /// </summary>
        public unsafe double** Rho { get { return m_rho; } }
        public unsafe double** Ux { get { return m_ux; } }
        public unsafe double** Uy { get { return m_uy; } }

        /// <summary>
        /// Reads straight through lbComputationQt, so Nups, Paused, Pause and Resume need RunLBGK
        /// or RunMRT to have run first.
        /// </summary>
        public virtual unsafe double Nups { get { return lbComputationQt->m_nups; } }

        /// <summary>
        /// Stop leaves the pointer set, so this stays true after Stop.
        /// </summary>
        public virtual unsafe bool Running
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return lbComputationQt != null;
            }
        }

        public virtual unsafe bool Paused
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return lbComputationQt->m_bPause; }
        }




        /// <summary>
        /// Allocates unmanaged memory sized for the LBGK solver and constructs it there with the
        /// shared arrays, m_tau, the node count truncated to int and the event wrapper, then starts
        /// it at low priority through the base pointer.
        /// </summary>
        public virtual unsafe void RunLBGK()
        {
            Qt.LBComputationQtLBGK* lbgk = (Qt.LBComputationQtLBGK*)Marshal.AllocHGlobal(sizeof(Qt.LBComputationQtLBGK));
            *lbgk = new Qt.LBComputationQtLBGK(m_geomat, m_ux, m_uy, m_rho, m_f, m_tau, m_nx, m_ny, (int)mNumbNodes, mTimeSteps, m_EventWrapper);
            lbComputationQt = (Qt.LBComputationQtBase*)lbgk;
            lbComputationQt->start(QThread.Priority.LowPriority);
        }


        /// <summary>
        /// Same sequence as RunLBGK, but with the MRT solver type.
        /// </summary>
        public virtual unsafe void RunMRT()
        {
            Qt.LBComputationQtMRT* mrt = (Qt.LBComputationQtMRT*)Marshal.AllocHGlobal(sizeof(Qt.LBComputationQtMRT));
            *mrt = new Qt.LBComputationQtMRT(m_geomat, m_ux, m_uy, m_rho, m_f, m_tau, m_nx, m_ny, (int)mNumbNodes, mTimeSteps, m_EventWrapper);
            lbComputationQt = (Qt.LBComputationQtBase*)mrt;
            lbComputationQt->start(QThread.Priority.LowPriority);
        }



        /// <summary>
        /// A paused thread waiting on the pause condition is woken first, then the stop flag is set
        /// and the pause flag cleared.
        /// </summary>
        public virtual unsafe void Stop()
        {
            if (lbComputationQt != null)
            {
                if (lbComputationQt->m_bPause) lbComputationQt->m_pauseCondition.wakeAll();

                lbComputationQt->m_bStopped = true;
                lbComputationQt->m_bPause = false;
            }
        }


        public virtual unsafe void Pause()
        {
            lbComputationQt->m_bPause = true;
        }

        public virtual unsafe void Resume()
        {
            // The flag is cleared before waking, so a waiter that rechecks m_bPause finds it
            // false.
            lbComputationQt->m_bPause = false;
            lbComputationQt->m_pauseCondition.wakeAll();
        }




        /// <summary>
        /// 4/9, 1/9 and 1/36 are the rest, axis and diagonal weights used by equi; the rest scale
        /// velocity terms.
        /// </summary>
        static class LBCONSTANTS
        {
            public static readonly double OneOverNine = 1.0 / 9.0;
            public static readonly double OneOver36 = 1.0 / 36.0;
            public static readonly double OneOverFour = 1.0 / 4.0;
            public static readonly double OneOverSix = 1.0 / 6.0;
            public static readonly double OneOverThree = 1.0 / 3.0;
            public static readonly double OneOverTwelve = 1.0 / 12.0;

            public static readonly double FourOverNine = 4.0 / 9.0;
            public static readonly double TwoOverThree = 2.0 / 3.0;
        }




        /* Berechnet die Gleichgewichtsfunktion (Skript S.63)
         * mit dichte u - Geschwindigkeit
         * i = 0 .. 8
         * feq = f	
         */
        private unsafe void equi(double* density, double* ux, double* uy, double* feq)
        {
            // Index layout, read off mak: 1 is +x, 3 is −x, 2 is +y, 4 is −y, 5 is (+1,+1), 6 is
            // (−1,+1), 7 is (−1,−1), 8 is (+1,−1). With density 1 and zero velocity this gives
            // 4/9, four times 1/9 and four times 1/36, summing to 1.
            double u2 = *ux * *ux;
            double v2 = *uy * *uy;

            double uxuy = *ux * *uy * LBCONSTANTS.OneOverFour;


            // mak inverts this exactly: the squared and cross terms cancel over all nine entries,
            // so the sum returns density, and f1−f3+f5−f7+f8−f6 = 2/3·ux + (ux+uy)/6 + (ux−uy)/6 =
            // ux, with no division by density.
            feq[0] = *density * (LBCONSTANTS.FourOverNine) + LBCONSTANTS.TwoOverThree * (-1 * (v2 + u2));
            feq[1] = *density * (LBCONSTANTS.OneOverNine) + LBCONSTANTS.OneOverThree * (((*ux) + u2)) + LBCONSTANTS.OneOverSix * (-1 * (v2));
            // The opposite direction is built from its partner by subtracting twice the linear
            // term: ux/3 − 2/3·ux = −ux/3, while the squared terms stay the same.
            feq[3] = feq[1] + LBCONSTANTS.TwoOverThree * (-1 * (*ux));
            feq[2] = *density * (LBCONSTANTS.OneOverNine) + LBCONSTANTS.OneOverThree * (((*uy) + v2)) + LBCONSTANTS.OneOverSix * (-1 * (u2));
            feq[4] = feq[2] + LBCONSTANTS.TwoOverThree * (-1 * (*uy));
            feq[5] = *density * (LBCONSTANTS.OneOver36) + LBCONSTANTS.OneOverTwelve * (((*ux) + (*uy) + u2 + v2)) + (uxuy);
            feq[7] = feq[5] + LBCONSTANTS.OneOverSix * (-1 * ((*ux) + (*uy)));
            feq[6] = *density * (LBCONSTANTS.OneOver36) + LBCONSTANTS.OneOverTwelve * (((*uy) - (*ux) + (*uy * *uy) + (*ux * *ux))) - (uxuy);
            feq[8] = feq[6] + LBCONSTANTS.OneOverSix * ((*ux) - (*uy));

        }



        /*  Rueckrechnen auf Dichte und Geschwindigkeit
         */
        private unsafe void mak(double* f, double* density, double* ux, double* uy)
        {

            *density = f[6] + f[5] + f[4] + f[3] + f[2] + f[1] + f[0] + f[7] + f[8];
            *ux = f[1] - f[3] + f[5] - f[6] - f[7] + f[8];
            *uy = f[2] - f[4] + f[6] + f[5] - f[7] - f[8];



        }



        /// <summary>
        /// Counts every node whose type is not VOID. The count is kept as a double and cast to
        /// int for the solver.
        /// </summary>
        private void calcNumbNodes(GeoMatrix geoMatrix)
        {
            mNumbNodes = 0;
            for (int i = 0; i < m_nx; i++)
                for (int j = 0; j < m_ny; j++)
                    if (geoMatrix.Matrix[i, j, GMI.TYPE] != NodeType.VOID)
                        mNumbNodes++;



        }



        #region Interpolation

        /// <summary>
        /// Shepard inverse-distance weighting: support point j gets weight distance^(−nue) divided
        /// by the sum over all points. For distances 1 and 2 with nue 2, the weights are 1 and
        /// 0.25, normalized to 0.8 and 0.2.
        /// </summary>
        private static unsafe double ShepardInterpolation(double x, double y, int* n_stuetz, double* xn, double* yn, double* fn, double nue)
        {


            double sum = 0;


            // Init
            double* hArr = (double*)IntPtr.Zero;


            // Initialisiere Laufvariable und Speicher
            int j = 0;
            // Holds one normalized weight per support point and is freed on both return paths.
            hArr = (double*)Marshal.AllocCoTaskMem(*n_stuetz * sizeof(Double));



            // Berechne den Abstand zum Stuetzpunkt
            for (j = 0; j < *n_stuetz; j++)
            {
                // A hit within 1e-10 on both coordinates returns that point's value, so the zero
                // distance never reaches Math.Pow with a negative exponent.
                if ((Math.Abs(xn[j] - x) < 0.0000000001) && (Math.Abs(yn[j] - y) < 0.0000000001))
                {
                    Marshal.FreeCoTaskMem(new IntPtr(hArr));
                    return fn[j];
                }


                double dx = xn[j] - x;
                double dy = yn[j] - y;

                sum += Math.Pow(Math.Sqrt(dx * dx + dy * dy), -(nue));

            }

            // The second pass recomputes each distance to turn raw weights into normalized ones
            // that sum to 1.
            for (j = 0; j < *n_stuetz; j++)
            {
                double dx = xn[j] - x;
                double dy = yn[j] - y;

                hArr[j] = Math.Pow(Math.Sqrt(dx * dx + dy * dy), -(nue)) * (1.0 / sum);
            }



            // Initialisiere Sum
            sum = 0;

            // Berechne den u-Werte an der Stelle x,y
            for (j = 0; j < *n_stuetz; j++)
            {
                sum += hArr[j] * fn[j];
            }

            // Gebe den Speicher wieder frei
            Marshal.FreeCoTaskMem(new IntPtr(hArr));

            // With zero support points, no loop runs and the result is 0.
            return (sum);
        }




        #endregion
    }
}
