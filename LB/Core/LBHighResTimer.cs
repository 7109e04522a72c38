using System.Runtime.InteropServices;

namespace FlowSim.LB.Core
{
	/// <summary>
	/// High resolution timer with Window's QueryPeformanceCounter() API
	/// </summary>
	public class LBHighResTimer
	{
		#region " P/Invokes "

		[DllImport("kernel32")]
		private static extern bool QueryPerformanceFrequency(ref long 
			lpFrequency);

		[DllImport("kernel32")]
		private static extern bool QueryPerformanceCounter(ref long 
			lpPerformanceCount);

		// Helper variables
		private long mFrequency = 0;
		/// <summary>
		/// Holds raw counter ticks; only Stop turns them into seconds.
		/// </summary>
		private long mStartCount = 0;

		#endregion " P/Invokes "

		/// <summary>
		/// Constructor, inits the QueryPeformanceFrequency value.
		/// </summary>
		public LBHighResTimer()
		{
			// The frequency is fixed while the system runs, so it is read only once.
			QueryPerformanceFrequency(ref mFrequency);
		}

		/// <summary>
		/// Starts the timer.
		/// </summary>
		public void Start()
		{
			QueryPerformanceCounter(ref mStartCount);
		}

		/// <summary>
		/// Stops the timer and returns the elapsed time in seconds.
		/// </summary>
		/// <returns> 
		/// Returns the elapsed time in seconds.
		/// </returns>
		public double Stop()
		{
			long mEndCount = 0;
			QueryPerformanceCounter(ref mEndCount);
			
			// Dividing ticks by ticks per second gives seconds; 3,000,000 ticks at 10,000,000 per
			// second is 0.3 s. Without a prior Start the result counts from a tick of zero.
			return (double)(mEndCount - mStartCount) / (double)mFrequency;
		}
	}
}
