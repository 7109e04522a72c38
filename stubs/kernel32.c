/* Stand-in for the Windows kernel32 functions QueryPerformanceFrequency and
   QueryPerformanceCounter (used by LBHighResTimer), on the monotonic clock in nanoseconds.
   Built by FlowSim.csproj into libkernel32.so beside FlowSim.dll, where Mono finds it. */
#include <time.h>

int QueryPerformanceFrequency(long long *frequency)
{
	*frequency = 1000000000LL;
	return 1;
}

int QueryPerformanceCounter(long long *count)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	*count = (long long)ts.tv_sec * 1000000000LL + ts.tv_nsec;
	return 1;
}
