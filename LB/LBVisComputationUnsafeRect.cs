namespace FlowSim.LB {
	/// <summary>
	/// Draws an LBComputationUnsafeRect: its fields are double[,] like those of the SafeRect
	/// solver, so the SafeRect view draws them.
	/// </summary>
	public class LBVisComputationUnsafeRect:LBVisComputationSafeRect {
		private LBComputationUnsafeRect lbComputation;

		public LBVisComputationUnsafeRect(LBComputationUnsafeRect lbComp) {
			lbComputation = lbComp;
		}

		protected override double[,] Ux {
			get { return lbComputation.Ux; }
		}
		protected override double[,] Uy {
			get { return lbComputation.Uy; }
		}
		protected override double[,] Rho {
			get { return lbComputation.Roh; }
		}
	}
}
