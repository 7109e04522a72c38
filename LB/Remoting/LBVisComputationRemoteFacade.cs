namespace FlowSim.LB.Remoting
{
	/// <summary>
	/// Draws the fields that LBComputationRemoteFacade fetched from the server: they are double[,]
	/// like those of the SafeRect solver, so the SafeRect view draws them.
	/// </summary>
	public class LBVisComputationRemoteFacade : LBVisComputationSafeRect
	{
		private LBComputationRemoteFacade lbComputation;

		public LBVisComputationRemoteFacade(LBComputationRemoteFacade lbComp)
		{
			lbComputation = lbComp;
		}

		protected override double[,] Ux {
			get { return lbComputation.Ux; }
		}
		protected override double[,] Uy {
			get { return lbComputation.Uy; }
		}
		protected override double[,] Rho {
			get { return lbComputation.Rho; }
		}
	}
}
