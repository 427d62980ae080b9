/*
 * Stand-in for Windows' ntdll.dll: the operating system's timer resolution, for TimerResolution.cs
 * under Mono. Built as libntdll.so, which Mono loads for DllImport("ntdll.dll"). It only keeps
 * the values; Linux's timers need no setting. All values are in 100 ns units: minimum (coarsest)
 * 156250, maximum (finest) 5000, and the current one starts at the coarsest.
 */
#define MINIMUM_RESOLUTION 156250
#define MAXIMUM_RESOLUTION 5000

static int current_resolution = MINIMUM_RESOLUTION;

int NtQueryTimerResolution(int *minimum, int *maximum, int *current)
{
	*minimum = MINIMUM_RESOLUTION;
	*maximum = MAXIMUM_RESOLUTION;
	*current = current_resolution;
	return 0;
}

int NtSetTimerResolution(int desired, int set, int *current)
{
	if (set)
	{
		if (desired < MAXIMUM_RESOLUTION)
			desired = MAXIMUM_RESOLUTION;
		else if (desired > MINIMUM_RESOLUTION)
			desired = MINIMUM_RESOLUTION;
		current_resolution = desired;
	}
	*current = current_resolution;
	return 0;
}
