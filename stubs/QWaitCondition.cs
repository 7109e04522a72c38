// Stand-in for Qt's QWaitCondition (Qt 3): wait(time) blocks until wakeAll() or the timeout.
// A struct, because it lives inside the unmanaged solver structs of the MC native variant (LB/MC/);
// all instances share one monitor and tell their wake-ups apart by a counter of their own.
using System.Threading;

public struct QWaitCondition
{
	static readonly object sMonitor= new object();
	int m_wakeups;

	public bool wait(int time)
	{
		lock(sMonitor)
		{
			int wakeups= m_wakeups;
			while(wakeups == m_wakeups)
				if (!Monitor.Wait(sMonitor, time))
					return false;
			return true;
		}
	}

	public void wakeAll()
	{
		lock(sMonitor)
		{
			m_wakeups++;
			Monitor.PulseAll(sMonitor);
		}
	}
}
