/*
 * Declares the Windows API entry points the editor calls through P/Invoke, plus int-handle
 * overloads and named constants for some arguments. Most calls work on a device context: it is
 * obtained with GetDC and returned with ReleaseDC, or made with CreateCompatibleDC and freed with
 * DeleteDC. Pens, brushes and bitmaps made here are put into that context with SelectObject and
 * deleted with DeleteObject once the previous object is selected back. Stock objects from
 * GetStockObject are never deleted. With SetROP2(R2_NOT), drawing the same figure twice inverts
 * the pixels twice and so restores the screen.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace WindOINV3.GlobalLibrary.WNVGlobalHelper
{
    /// <summary>
    /// The Windows API calls of the panel editor (GDI drawing of ghost lines and fills, font
    /// enumeration and the font dialog, window messages). They are plain user32/gdi32/comdlg32/
    /// kernel32 imports; off Windows they are only reached where the code draws through a device
    /// context handle.
    /// </summary>
    public static class Win32
    {
        /// <summary>Stock object index of the hollow brush.</summary>
        public const int NULL_BRUSH = 5;

        /// <summary>Raster mode that inverts the screen colour (R2_NOT).</summary>
        public const int R2_NOT = 6;

        /// <summary>Called once a font face by EnumFonts; returning 0 stops the enumeration.</summary>
        public delegate int EnumFontFamexProcDel(IntPtr lpelfe, IntPtr lpntme, int FontType, int lParam);

        /// <summary>Return values of the font enumeration callback.</summary>
        public enum DialogReturn
        {
            /// <summary>
            /// EnumFonts stops calling the callback as soon as it returns zero, and EnumFonts
            /// itself returns the last value the callback gave.
            /// </summary>
            F_STOP = 0,
            F_CONTINUE = 1,
        }

        /// <summary>Raster operations of BitBlt.</summary>
        public enum TernaryRasterOperations : uint
        {
            /// <summary>
            /// These are the standard GDI ternary raster codes; the uint base matches the DWORD
            /// dwRop of BitBlt, which takes this enum directly.
            /// </summary>
            SRCCOPY = 0x00CC0020,
            SRCPAINT = 0x00EE0086,
            SRCAND = 0x008800C6,
            SRCINVERT = 0x00660046,
            BLACKNESS = 0x00000042,
            WHITENESS = 0x00FF0062,
        }

        /// <summary>The CHOOSEFONT structure of the font dialog.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct CHOOSEFONT
        {
            /// <summary>
            /// ChooseFont fails unless this holds the native size of the structure, so set it to
            /// Marshal.SizeOf of this struct before the call.
            /// </summary>
            public int lStructSize;
            public IntPtr hwndOwner;
            public IntPtr hDC;
            /// <summary>
            /// Pointer to a LOGFONT in unmanaged memory the caller allocates; the dialog reads the
            /// starting font from it and writes the chosen one back.
            /// </summary>
            public IntPtr lpLogFont;
            /// <summary>
            /// Filled in by the dialog, in tenths of a point (120 for 12 pt).
            /// </summary>
            public int iPointSize;
            public int Flags;
            /// <summary>
            /// A COLORREF, laid out 0x00BBGGRR, not the ARGB order of Color.ToArgb.
            /// </summary>
            public int rgbColors;
            public IntPtr lCustData;
            public IntPtr lpfnHook;
            public string lpTemplateName;
            public IntPtr hInstance;
            public string lpszStyle;
            /// <summary>
            /// A WORD in the native structure; it must stay short, and the fields must stay in this
            /// order, or every later offset shifts under the sequential layout.
            /// </summary>
            public short nFontType;
            public int nSizeMin;
            public int nSizeMax;
        }

        /// <summary>
        /// Takes a pointer, so the caller copies CHOOSEFONT into unmanaged memory
        /// (Marshal.StructureToPtr) and reads the result back with PtrToStructure.
        /// </summary>
        [DllImport("comdlg32.dll", CharSet = CharSet.Auto, EntryPoint = "ChooseFont")]
        public static extern bool ChooseFont(IntPtr lpcf);

        /// <summary>
        /// The delegate is used only during this synchronous call; a caller that stored it for
        /// later use would have to keep it referenced.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern int EnumFonts(IntPtr hdc, string lpFaceName, EnumFontFamexProcDel lpFontFunc, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        /// <summary>
        /// Pair every GetDC with ReleaseDC on the same window handle; a context from
        /// CreateCompatibleDC is freed with DeleteDC instead.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern IntPtr GetActiveWindow();

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>SetForegroundWindow for a window handle kept as an int.</summary>
        public static bool SetForegroundWindow(int hWnd)
        {
            // Widens the int handle to IntPtr; calls with an int resolve to this overload, calls
            // with an IntPtr to the import.
            return SetForegroundWindow(new IntPtr(hWnd));
        }

        /// <summary>
        /// lParam is passed as a pointer to a POINT, so a message that writes a point fills this
        /// variable.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, ref Point lParam);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, bool wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>SendMessage for a window handle kept as an int.</summary>
        public static int SendMessage(int hWnd, int msg, int wParam, int lParam)
        {
            return SendMessage(new IntPtr(hWnd), msg, wParam, lParam);
        }

        /// <summary>
        /// wBar is SB_HORZ (0), SB_VERT (1) or SB_BOTH (3); a nonzero bShow shows the bar, zero
        /// hides it.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ShowScrollBar(IntPtr hWnd, int wBar, int bShow);

        [DllImport("user32.dll")]
        public static extern void mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo);

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error give the reason when this returns false.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool IsWow64Process(IntPtr hProcess, out bool wow64Process);

        /// <summary>
        /// nIndex takes the DeviceCaps values cast to int, e.g. LOGPIXELSY (90) for the dots per
        /// logical inch vertically.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        /// <summary>
        /// Pass the screen or window context here: a new memory context holds a monochrome bitmap,
        /// so a bitmap made compatible with it is monochrome.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);

        /// <summary>
        /// Returns the object previously selected; select it back before deleting the new one,
        /// since a selected object cannot be deleted.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern IntPtr GetStockObject(int fnObject);

        /// <summary>
        /// Returns the previous mix mode, which should be restored once the inverted drawing is
        /// done.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern int SetROP2(IntPtr hdc, int fnDrawMode);

        /// <summary>
        /// crColor is a COLORREF (0x00BBGGRR); ColorTranslator.ToWin32 gives that order from a
        /// Color.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreatePen(int fnPenStyle, int nWidth, int crColor);

        /// <summary>CreatePen with the pen style named.</summary>
        public static IntPtr CreatePen(UtilityFunction.CreatePenTypes fnPenStyle, int nWidth, int crColor)
        {
            return CreatePen((int)fnPenStyle, nWidth, crColor);
        }

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateSolidBrush(int crColor);

        /// <summary>The RECT structure of the GDI calls.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            /// <summary>
            /// FillRect fills up to but not including right and bottom.
            /// </summary>
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateBitmap(int nWidth, int nHeight, uint cPlanes, uint cBitsPerPel, IntPtr lpvBits);

        [DllImport("user32.dll")]
        public static extern int FillRect(IntPtr hDC, ref RECT lprc, IntPtr hbr);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreatePatternBrush(IntPtr hbmp);

        /// <summary>
        /// fuFillType 0 (FLOODFILLBORDER) fills out to the border of colour crColor; 1
        /// (FLOODFILLSURFACE) fills while the pixels have colour crColor.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool ExtFloodFill(IntPtr hdc, int nXStart, int nYStart, int crColor, int fuFillType);

        [DllImport("gdi32.dll")]
        public static extern int GetPixel(IntPtr hdc, int nXPos, int nYPos);

        [DllImport("gdi32.dll")]
        public static extern int SetPixel(IntPtr hdc, int X, int Y, int crColor);

        /// <summary>
        /// Receives the position held before the move.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool MoveToEx(IntPtr hdc, int X, int Y, ref Point lpPoint);

        [DllImport("gdi32.dll")]
        public static extern bool LineTo(IntPtr hdc, int nXEnd, int nYEnd);

        [DllImport("gdi32.dll")]
        public static extern bool Rectangle(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);

        [DllImport("gdi32.dll")]
        public static extern bool Ellipse(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);

        [DllImport("gdi32.dll")]
        public static extern bool Arc(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nXStartArc, int nYStartArc, int nXEndArc, int nYEndArc);

        [DllImport("gdi32.dll")]
        public static extern bool Pie(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nXRadial1, int nYRadial1, int nXRadial2, int nYRadial2);

        [DllImport("gdi32.dll")]
        public static extern bool Polyline(IntPtr hdc, Point[] lppt, int cPoints);

        [DllImport("gdi32.dll")]
        public static extern bool Polygon(IntPtr hdc, Point[] lpPoints, int nCount);

        /// <summary>
        /// Between BeginPath and EndPath, drawing calls build a path instead of drawing; StrokePath
        /// then draws it with the selected pen and discards it.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool BeginPath(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern bool EndPath(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern bool StrokePath(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdc, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, TernaryRasterOperations dwRop);
    }

    /// <summary>
    /// Names of the Windows API values the drawing code passes.
    /// </summary>
    public static class UtilityFunction
    {
        /// <summary>Pen styles of CreatePen.</summary>
        public enum CreatePenTypes
        {
            PS_SOLID = 0,
            PS_DASH = 1,
            PS_DOT = 2,
            PS_DASHDOT = 3,
            PS_DASHDOTDOT = 4,
            PS_NULL = 5,
            /// <summary>
            /// Keeps a wide pen's stroke inside the bounding rectangle of the figure. Pens wider
            /// than 1 accept only PS_SOLID, PS_NULL or PS_INSIDEFRAME.
            /// </summary>
            PS_INSIDEFRAME = 6,
        }
    }
}
