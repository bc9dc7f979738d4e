/* Stand-in for the user32.dll window functions of Windows that the project calls on its jobs (SendMessage: redraw
   switches, rich text formatting, list and scroll messages; BringWindowToTop, SetForegroundWindow, IsIconic,
   ShowWindowAsync and SetWindowPos: the main window put in front of a conversion's error message; ShowScrollBar: list
   views that hide their horizontal scroll bar; GetActiveWindow: the
   panel screen editor's paint asks whether the main window is the active one; GetDC and ReleaseDC: the screen's device
   context, which the font enumeration is given; FillRect: the background of a part's label text), so that its code runs under Mono on Linux. Windows is the host the
   program is written for and is not rebuilt: no window here is a Windows window, so each message is answered 0, as a
   window that does not handle it answers, and the window calls fail (0, FALSE), as Windows answers for a handle that
   names no window of its. The active window is asked of the X display the program's
   windows stand on (Mono's own answer, Form.ActiveForm, is none where no window manager runs, as under Xvfb). Built
   into libuser32.so (linked with libX11) by Win32.targets. */
#include <X11/Xlib.h>
#include <X11/Xatom.h>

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

int ShowScrollBar(void *window, int bar, int show)
{
    return 0;
}

/* The device context of the screen, the one GetDC answers for every window: nothing is drawn on it here, and gdi32's
   EnumFonts lists the fonts installed on the machine whatever device it is given. */
static int screen;

void *GetDC(void *window)
{
    return &screen;
}

/* 1 for the screen's device context, which stays; 0 for any other handle, as Windows answers for one it did not give. */
int ReleaseDC(void *window, void *hdc)
{
    return hdc == &screen;
}

/* The display, opened on the first call (DISPLAY, as Mono opens it). */
static Display *display;

/* The top-level window the user works in: the window manager's active window where one runs, else, with none, the
   shown window in front of the others (a dialog shown over the main window is in front of it; override-redirect
   windows, such as menus and tool tips, take no part). A window's handle in Mono is the X window that holds its
   client area, the first child of the top-level X window: that is answered. NULL with no display or no such window. */
void *GetActiveWindow(void)
{
    Window root = 0, parent, *children = NULL, active = 0, client = 0;
    unsigned int count = 0;
    XWindowAttributes attributes;
    Atom type;
    int format;
    unsigned long items = 0, after;
    unsigned char *property = NULL;

    if (display == NULL && (display = XOpenDisplay(NULL)) == NULL)
    {
        return 0;
    }
    root = DefaultRootWindow(display);
    if (XGetWindowProperty(display, root, XInternAtom(display, "_NET_ACTIVE_WINDOW", False), 0, 1, False, XA_WINDOW,
            &type, &format, &items, &after, &property) == Success && items > 0)
    {
        active = *(Window *)property;
    }
    else if (XQueryTree(display, root, &root, &parent, &children, &count))
    {
        /* The children stand bottom first. */
        while (active == 0 && count-- > 0)
        {
            if (XGetWindowAttributes(display, children[count], &attributes) && attributes.map_state == IsViewable
                && !attributes.override_redirect)
            {
                active = children[count];
            }
        }
    }
    if (property != NULL)
    {
        XFree(property);
    }
    if (children != NULL)
    {
        XFree(children);
        children = NULL;
    }
    if (active != 0 && XQueryTree(display, active, &root, &parent, &children, &count) && count > 0)
    {
        client = children[0];
    }
    if (children != NULL)
    {
        XFree(children);
    }
    return (void *)client;
}

/* No brush is ever made (gdi32's stand-in), so nothing is filled: FALSE. */
int FillRect(void *hdc, const void *rect, void *brush)
{
    return 0;
}
