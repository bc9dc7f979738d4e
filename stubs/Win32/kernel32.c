/* Stand-in for the few kernel32.dll functions of Windows that the project calls on its jobs, so that its code runs
   under Mono on Linux (Windows is the host the program is written for; it is not rebuilt). Built into
   libkernel32.so beside the program by Win32.targets. */
#include <time.h>

/* The ANSI code page of a Western European Windows. */
int GetACP(void)
{
    return 1252;
}

/* A monotonic counter in nanoseconds, so its frequency is 10^9 per second. */
int QueryPerformanceCounter(long long *count)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    *count = (long long)now.tv_sec * 1000000000LL + now.tv_nsec;
    return 1;
}

int QueryPerformanceFrequency(long long *frequency)
{
    *frequency = 1000000000LL;
    return 1;
}

/* No Windows library is there to load (the rich edit control's msftedit.dll among them): the null handle, as on a
   machine without the file, so callers keep their plain fallback. */
void *LoadLibrary(const char *fileName)
{
    return 0;
}

/* No function here opens a kernel object (the simulator's serial port is never opened off Windows), so no handle
   names one: FALSE, as Windows answers for an invalid handle. */
int CloseHandle(void *handle)
{
    return 0;
}
