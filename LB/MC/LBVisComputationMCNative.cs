using FlowSim.LB.Core;

namespace FlowSim.LB.MC
{
    /// <summary>
    /// The view of the native variant. Its fields are double** like those of the MC unsafe
    /// variant, so it draws with that view's code and only hands it other arrays.
    /// </summary>
    public class LBVisComputationMCNative : LBVisComputationMCUnsafe
    {
        LBComputationMCNative lbComputation;

        public LBVisComputationMCNative(LBComputationMCNative lbComp) : base(null)
        {
            lbComputation= lbComp;
        }

        protected override unsafe double** Rho { get { return lbComputation.Rho; } }
        protected override unsafe double** Ux { get { return lbComputation.Ux; } }
        protected override unsafe double** Uy { get { return lbComputation.Uy; } }
    }
}
