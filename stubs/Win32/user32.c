/* Stand-in for the user32.dll message function of Windows that the project calls on its jobs (SendMessage: redraw
   switches, rich text formatting, list and scroll messages), so that its code runs under Mono on Linux. Windows is
   the host the program is written for and is not rebuilt: no window here handles a Windows message, so each message
   is answered 0, as a window that does not handle it answers. Built into libuser32.so by Win32.targets. */
long SendMessage(void *window, unsigned int message, long wParam, long lParam)
{
    return 0;
}
