/* Stand-in for the user32.dll window functions of Windows that the project calls on its jobs (SendMessage: redraw
   switches, rich text formatting, list and scroll messages; BringWindowToTop, SetForegroundWindow, IsIconic,
   ShowWindowAsync and SetWindowPos: the main window put in front of a conversion's error message; GetActiveWindow: the
   panel screen editor's paint asks whether the main window is the active one), so that its code runs under Mono on
   Linux. Windows is the host the program is written for and is not rebuilt: no window here is a Windows window, so
   each message is answered 0, as a window that does not handle it answers, the window calls fail (0, FALSE), as
   Windows answers for a handle that names no window of its, and no window is active (NULL). Built into libuser32.so
   by Win32.targets. */
long SendMessage(void *window, unsigned int message, long wParam, long lParam)
{
    return 0;
}

int BringWindowToTop(void *window)
{
    return 0;
}

int SetForegroundWindow(void *window)
{
    return 0;
}

int IsIconic(void *window)
{
    return 0;
}

int ShowWindowAsync(void *window, int show)
{
    return 0;
}

int SetWindowPos(void *window, void *insertAfter, int x, int y, int width, int height, unsigned int flags)
{
    return 0;
}

void *GetActiveWindow(void)
{
    return 0;
}
