// Stand-in for Qt's QThread (Qt 3.2): a thread object whose run() a subclass overrides and
// start(Priority) begins. Only what the MC native solver (LB/MC/) uses is here. Like a Qt thread it
// does not keep the process alive.
using System.Threading;

public abstract class QThread
{
	public enum Priority
	{
		IdlePriority, LowestPriority, LowPriority, NormalPriority,
		HighPriority, HighestPriority, TimeCriticalPriority, InheritPriority
	}

	static readonly ThreadPriority[] sPriorities= {
		ThreadPriority.Lowest, ThreadPriority.Lowest, ThreadPriority.BelowNormal, ThreadPriority.Normal,
		ThreadPriority.AboveNormal, ThreadPriority.Highest, ThreadPriority.Highest, ThreadPriority.Normal };

	protected abstract void run();

	public void start(Priority priority)
	{
		Thread thread= new Thread(new ThreadStart(run));
		thread.IsBackground= true;
		thread.Priority= sPriorities[(int)priority];
		thread.Start();
	}
}
