/*
 * Measures and draws text through GDI on a device context taken from a System.Drawing Graphics,
 * for Windows fonts written horizontally or vertically and for stroke or seven-segment fonts. A
 * caller first selects a font with PrepareDrawWinfontText, then measures with the Get...Rect
 * methods or draws with DrawWinFontText or DrawWinFontTextByVertical, and finally restores the old
 * font and returns the device context with ReleaseWinfontObject. Both measuring and drawing first
 * convert the lines with the code page's encoding. They then compute a block size from line
 * extents and glyph overhangs, and let caller-supplied CalculatePosition delegates place the block
 * inside a zoomed selection area. Many GDI calls run under a lock on the shared
 * WNVHelperFunction.lockGDIObj.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using WindOINV3.CDC;
using WindOINV3.Global;
using WindOINV3.GlobalLibrary;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;

namespace WindOINV3.FontManager.Fonts
{
    /// <summary>
    /// Static GDI helpers grouped with constants, P/Invoke declarations and the native structs they
    /// fill; the class holds no instance state.
    /// </summary>
    public class WNV3WindowsStrokeFont
    {
        #region Consts
        /// <summary>
        /// lfEscapement is in tenths of a degree, so 900 turns the text baseline by 90 degrees
        /// counterclockwise.
        /// </summary>
        public const int VERTICAL = 900;

        /// <summary>
        /// Bit values of TEXTMETRIC.tmPitchAndFamily; CalculateHeightAndOverhang tests the TrueType
        /// bit with the literal 4.
        /// </summary>
        public class PitchAndFamilyFlags
        {
            public const byte TMPF_FIXED_PITCH = 1;
            public const byte TMPF_VECTOR = 2;
            public const byte TMPF_DEVICE = 8;
            public const byte TMPF_TRUETYPE = 4;
        }
        /// <summary>
        /// GDI font weights for LOGFONT.lfWeight, from thin at 100 to heavy at 900.
        /// </summary>
        public class FontCharacteristics
        {
            public const uint FW_DONTCARE = 0;
            public const uint FW_THIN = 100;
            public const uint FW_EXTRALIGHT = 200;
            public const uint FW_LIGHT = 300;
            public const uint FW_NORMAL = 400;
            public const uint FW_MEDIUM = 500;
            public const uint FW_SEMIBOLD = 600;
            public const uint FW_BOLD = 700;
            public const uint FW_EXTRABOLD = 800;
            public const uint FW_HEAVY = 900;
        }

        /// <summary>
        /// Values for SetBkMode; only TRANSPARENT is used here, when no background color is given.
        /// </summary>
        public class BackgroundMode
        {
            public const int TRANSPARENT = 1;
            public const int OPAQUE = 2;
        }

        #endregion Consts

        #region DLL

        /// <summary>
        /// With CharSet.Auto the string goes to the Unicode entry point on current Windows, so
        /// cbString counts UTF-16 characters, which is why callers pass string.Length.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern bool TextOut(IntPtr hdc, int nXStart, int nYStart, String lpString, int cbString);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern bool GetTextExtentPoint32(IntPtr hdc, string lpString, int cbString, ref Size lpSize);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("GDI32.dll")]
        public static extern bool DeleteObject(IntPtr objectHandle);

        [DllImport("gdi32")]
        public static extern UInt32 SetTextColor(IntPtr hdc, UInt32 colorRef);

        [DllImport("Gdi32.dll")]
        public static extern bool GetTextMetrics(IntPtr hdc, ref TEXTMETRIC lptm);

        /// <summary>
        /// The extra spacing set here is added after each character that TextOut draws, which is
        /// how characterPitch takes effect in horizontal drawing.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern int SetTextCharacterExtra(IntPtr hdc, Int32 nCharExtra);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern int GetTextCharacterExtra(IntPtr hdc);

        /// <summary>
        /// This call succeeds only with TrueType fonts, which is why overhangs are read through it
        /// only when the TrueType bit is set.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern bool GetCharABCWidths(IntPtr hdc, int uFirstChar, int uLastChar, ref ABC lpabc);

        [DllImport("gdi32.dll")]
        public static extern int SetBkMode(IntPtr hdc, int iBkMode);

        [DllImport("gdi32.dll")]
        public static extern int SetBkColor(IntPtr hdc, int crColor);

        /// <summary>
        /// The returned font handle is selected into a DC and must later be deleted;
        /// ReleaseWinfontObject and the finally block of DrawStrokeFontOrSevenSegmentFontText do
        /// both.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr CreateFontIndirect([In, MarshalAs(UnmanagedType.LPStruct)] LOGFONT lplf);

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern int FillRect(IntPtr hDC, ref RECT rect, IntPtr hBrush);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateSolidBrush(int crColor);

        #endregion DLL

        #region WinfontText
        /// <summary>
        /// Supplied by the caller for X and for Y. Given an alignment, the extent of what is placed
        /// and the region in zoomed pixels, it writes the start coordinate into posXorY.
        /// </summary>
        public delegate void CalculatePosition(eTextAlign align, int widthOrHeight, Rectangle region, ref float posXorY);

        /// <summary>
        /// Background request; the Windows-font drawing paths fill only when isDrawBackGround is
        /// set and the color is not Empty, which a default Color is.
        /// </summary>
        public class DrawBackGround
        {
            public bool isDrawBackGround = false;
            public Color backGroundColor = new Color();
        }

        /// <summary>
        /// Height always comes from tmHeight of the selected font. For a TrueType font and a
        /// non-empty line, both overhangs are measured from ABC widths of the glyphs at each end.
        /// Otherwise the left overhang is 0 and the right one is tmOverhang.
        /// </summary>
        public static void CalculateHeightAndOverhang(IntPtr hdc, ref int height, ref int textLeftOverHang, ref int textRightOverHang, string lineText)
        {
            var textMetrics = new WNV3WindowsStrokeFont.TEXTMETRIC();
            // Indexing the new one-element array yields lockGDIObj itself, so this serializes with
            // every other block in this class that locks the same object.
            lock ((new object[] { WNVHelperFunction.lockGDIObj })[0])
            { WNV3WindowsStrokeFont.GetTextMetrics(hdc, ref textMetrics); }
            height = textMetrics.tmHeight;
            textLeftOverHang = 0;
            textRightOverHang = 0;
            if (((textMetrics.tmPitchAndFamily & 4) != 0) && lineText.Length > 0)
            {
                textLeftOverHang = WNV3WindowsStrokeFont.GetTextLeftOverHang(hdc, lineText);
                textRightOverHang = WNV3WindowsStrokeFont.GetTextRightOverHang(hdc, lineText);
            }
            else { textRightOverHang = textMetrics.tmOverhang; }
        }
        /// <summary>
        /// Walks back from the last character and sums how far glyph ink passes the end of the
        /// text, taking the negative C width as each glyph's overhang. nPreRightOverhang is the
        /// width already covered from the end, so an earlier glyph counts only for the part beyond
        /// it. Example: a last glyph with B=1, C=-1 adds 1 and covers 1; the glyph before it, with
        /// C=-5, adds 4 for a total of 5. The loop stops at the first glyph that adds nothing or
        /// when GetCharABCWidths fails.
        /// </summary>
        private static int GetTextRightOverHang(IntPtr hdc, string lineText)
        {
            int strLength = lineText.Length;
            int nPreTmpRightOverHangs = 0;
            var abcApi = new WNV3WindowsStrokeFont.ABC();
            int nRightOverhang = 0;
            int nPreRightOverhang = 0;
            lock ((new object[] { WNVHelperFunction.lockGDIObj })[0])
            {
                for (int i = strLength - 1; i >= 0; --i)
                {
                    if (!GetCharABCWidths(hdc, lineText[i], lineText[i], ref abcApi))
                        break;
                    nRightOverhang = -(abcApi.abcC);
                    if (nRightOverhang <= nPreRightOverhang)
                        break;
                    nPreTmpRightOverHangs += nRightOverhang - nPreRightOverhang;
                    nPreRightOverhang += (int)abcApi.abcB + abcApi.abcC + (nRightOverhang - nPreRightOverhang);
                }
            }
            return nPreTmpRightOverHangs;
        }
        /// <summary>
        /// Mirror of GetTextRightOverHang, running forward from the first character with the
        /// negative A width as the amount a glyph's ink starts left of its cell; the result is how
        /// far the text's ink reaches left of the start position.
        /// </summary>
        private static int GetTextLeftOverHang(IntPtr hdc, string lineText)
        {
            int strLength = lineText.Length;
            int nPreTmpRightOverHangs = 0;
            var abcApi = new WNV3WindowsStrokeFont.ABC();
            int nLeftOverhang = 0;
            int nPreRightOverhang = 0;
            lock ((new object[] { WNVHelperFunction.lockGDIObj })[0])
            {
                for (int i = 0; i <= strLength - 1; ++i)
                {
                    if (!GetCharABCWidths(hdc, lineText[i], lineText[i], ref abcApi))
                        break;
                    nLeftOverhang = -(abcApi.abcA);
                    if (nLeftOverhang <= nPreRightOverhang)
                        break;
                    nPreTmpRightOverHangs += nLeftOverhang - nPreRightOverhang;
                    nPreRightOverhang += (int)abcApi.abcB + abcApi.abcA + (nLeftOverhang - nPreRightOverhang);
                }
            }
            return nPreTmpRightOverHangs;
        }
        /// <summary>
        /// Lays lines out as rows of equal cells sized by the largest single glyph. Within a row,
        /// cells are separated by spaceBetweenLines, and rows are separated by characterPitch,
        /// matching DrawWinFontTextByVertical. Example: a largest glyph of 10 by 20, a longest row
        /// of 4 characters and spacing 2 give width 10*4+3*2=46; 3 rows with pitch 5 give height
        /// 25*3-5=70.
        /// </summary>
        public static void GetAbsoluteRectangleForVerticalWriting(IntPtr hdc, string[] textLines, string originString, ref Size textRect, ref Size maxCharSize, int characterPitch, int spaceBetweenLines)
        {
            maxCharSize = GetMaxCharSize(hdc, textLines);
            var cutLine = GetMaxLine(Helper.GetLineArray(originString));
            // The longest row is chosen by Helper.GetByteCount, while the width below multiplies
            // by its character count.
            var maxLine = GetMaxLine(textLines);
            textRect.Width = maxCharSize.Width * maxLine.Length + (maxLine.Length - 1) * spaceBetweenLines;
            textRect.Height = (maxCharSize.Height + characterPitch) * (textLines.Length) - characterPitch;
        }
        /// <summary>
        /// Finds the widest line, overhangs included, and derives the block size from it; the
        /// height of that line, not of the tallest one, is used for every row.
        /// </summary>
        public static void GetTextRectangleForHorizontalWriting(IntPtr hdc, string[] textLines, ref Size textRect, ref Size maxLineSize, int characterPitch, int spaceBetweenLines)
        {
            int height = 0;
            int textLeftOverHang = 0;
            int textRightOverHang = 0;
            var charSize = new Size();
            maxLineSize = new Size();
            string cutLine = string.Empty;
            // Each line is measured without characterPitch; the pitch of the widest line is added
            // once after the loop.
            foreach (var lineText in textLines)
            {
                lock ((new object[] { WNVHelperFunction.lockGDIObj })[0])
                { GetTextExtentPoint32(hdc, lineText, lineText.Length, ref charSize); }
                CalculateHeightAndOverhang(hdc, ref height, ref textLeftOverHang, ref textRightOverHang, lineText);
                // The comparison and the stored width both include the overhangs.
                // cutLine is the line whose pitch count is added below.
                if (maxLineSize.Width < charSize.Width + textLeftOverHang + textRightOverHang)
                {
                    maxLineSize.Width = charSize.Width + textLeftOverHang + textRightOverHang;
                    cutLine = lineText;
                    maxLineSize.Height = charSize.Height;
                }
            }
            //특정문자열에 LineText.Length를 곱해줌으로 잘못된 길이가 산정되는 문제발생하여 Pitch를 곱해줘야함
            textRect.Width = maxLineSize.Width + (Math.Max(cutLine.Length - 1, 0) * characterPitch);
            // Rows are separated by spaceBetweenLines with none after the last: height 16, 3 lines
            // and spacing 4 give 20*3-4=56. With no lines the result is -spaceBetweenLines.
            textRect.Height = (maxLineSize.Height + spaceBetweenLines) * (textLines.Length) - spaceBetweenLines;
            return;
        }
        /// <summary>
        /// Returns the first line whose byte count equals the largest, so ties go to the earliest
        /// line; an empty array yields null.
        /// </summary>
        public static string GetMaxLine(string[] lines)
        {
            return lines.FirstOrDefault(line => Helper.GetByteCount(line) == lines.Max(s => Helper.GetByteCount(s)));
        }
        /// <summary>
        /// Measures every character of every line on its own and keeps the largest width and the
        /// largest height separately, so the result may pair the width of one glyph with the height
        /// of another.
        /// </summary>
        public static Size GetMaxCharSize(IntPtr hdc, string[] lines)
        {
            int height = 0;
            int textLeftOverHang = 0;
            int textRightOverHang = 0;
            var charSize = new Size();
            Size maxCharSize = new Size();
            foreach (var line in lines)
            {
                string textLine = line as string;
                foreach (var ch in textLine)
                {
                    lock ((new object[] { WNVHelperFunction.lockGDIObj })[0])
                    { GetTextExtentPoint32(hdc, ch.ToString(), ch.ToString().Length, ref charSize); }
                    // The overhangs used here belong to the whole line, not to the single
                    // character, and they are added to each character's width.
                    CalculateHeightAndOverhang(hdc, ref height, ref textLeftOverHang, ref textRightOverHang, line);
                    charSize.Width = charSize.Width + textLeftOverHang + textRightOverHang;
                    maxCharSize.Width = maxCharSize.Width < charSize.Width ? charSize.Width : maxCharSize.Width;
                    maxCharSize.Height = maxCharSize.Height < charSize.Height ? charSize.Height : maxCharSize.Height;
                }
            }
            return maxCharSize;
        }

        /// <summary>
        /// Must run before any measuring or drawing on the returned hdc. It takes the Graphics'
        /// device context, selects a font created from winFont, and sets the text color and
        /// background. fontPtr receives the previously selected font, which ReleaseWinfontObject
        /// puts back; the Graphics cannot be drawn on while its hdc is held.
        /// </summary>
        public static void PrepareDrawWinfontText(Graphics graphics ,LOGFONT winFont, Color textColor, ref IntPtr hdc, ref IntPtr fontPtr, bool isVertical = false, Color backColor = new Color())
        {
            hdc = graphics.GetHdc();
            var winFontForDraw = new LOGFONT(winFont);
            if(isVertical)
            {
                // For vertical text the escapement is set before the font is created, because a
                // created font cannot be changed afterwards.
                winFontForDraw.lfEscapement = VERTICAL;
            }
            lock ((new object[] { WNVHelperFunction.lockGDIObj })[0])
            {
                fontPtr = SelectObject(hdc, CreateFontIndirect(winFontForDraw));
                SetTextColor(hdc, (UInt32)ColorTranslator.ToWin32(textColor));//파트라이브러리에서만 잘 맞으면됨.
                // A default Color means no background, and the mode becomes TRANSPARENT; otherwise
                // only the background color is set, and the mode stays as the device context has
                // it.
                if (backColor != new Color())
                {
                    SetBkColor(hdc, ColorTranslator.ToWin32(backColor));
                }
                else
                {
                    SetBkMode(hdc, BackgroundMode.TRANSPARENT);
                }
            }
        }
        /// <summary>
        /// Selecting fontPtr back returns the font made by PrepareDrawWinfontText, which is then
        /// deleted; the order matters because GDI does not delete an object still selected into a
        /// DC. ReleaseHdc then hands the context back to the Graphics.
        /// </summary>
        public static void ReleaseWinfontObject(Graphics graphics, ref IntPtr hdc, ref IntPtr fontPtr)
        {
            lock ((new object[] { WNVHelperFunction.lockGDIObj })[0])
            { var hDefault = SelectObject(hdc, fontPtr); DeleteObject(hDefault); }//전용폰트객체 삭제.
            graphics.ReleaseHdc(hdc);
        }
        /// <summary>
        /// Measures the horizontal block the same way DrawWinFontText does, with pitch and line
        /// spacing scaled by scaleZoom and rounded. The lines array is overwritten in place with
        /// encoded text.
        /// </summary>
        public static void GetWinFontTextRect(IntPtr hdc, string[] lines, int characterPitch, int spaceBetweenLines, float scaleZoom, ref Size textRect, WindowsFontCDC windowsFontCDC)
        {
            var textEncoding = Helper.GetWindowsEncoding(windowsFontCDC.CodePage);
            lines = GetEncodedLinesForWindows(lines, textEncoding);

            textRect = new Size();
            Size maxLineSize = new Size();
            int tmpCharacterPitch = Convert.ToInt32(characterPitch * scaleZoom);
            GetTextRectangleForHorizontalWriting(hdc, lines, ref textRect, ref maxLineSize, tmpCharacterPitch, Convert.ToInt32(spaceBetweenLines * scaleZoom));
        }
        /// <summary>
        /// Draws horizontal lines on an hdc prepared by PrepareDrawWinfontText. It sizes the block
        /// first, places it vertically once, then places and draws each line, and reports
        /// textPoint, dashRectPoint and minStartPoint to the caller. GDI coordinates are in zoomed
        /// pixels, while dashRectPoint is divided back by scaleZoom, which must not be zero.
        /// </summary>
        public static void DrawWinFontText(IntPtr hdc, string[] lines, eTextAlign alignX, eTextAlign alignY, Rectangle selectionArea, int characterPitch, int spaceBetweenLines, float scaleZoom, ref Point textPoint, ref Size textRect, ref Point dashRectPoint, int offsetX, int offsetY,
            CalculatePosition calculatePosX, CalculatePosition calculatePosY, DrawBackGround backGround, WindowsFontCDC windowsFontCDC, bool isStartByTextManager, out Point minStartPoint, bool isPartLib = false, bool isRangedBackground = false)
        {
            minStartPoint = new Point();
            var textEncoding = Helper.GetWindowsEncoding(windowsFontCDC.CodePage, isPartLib); //isPartLib 가 들어온건은 패턴라이브러리에서 들어온것들 어차피 string이 한줄이기 때문에 인코딩 필요가 없어도 넣어줌
            lines = GetEncodedLinesForWindows(lines, textEncoding);

            bool isFirst = true;
            float currentPosX = 0;
            float currentPosY = 0;

            int height = 0;
            int textLeftOverHang = 0;
            int textRightOverHang = 0;

            bool isStartBy2AndUseFont = false;      //Start By Text Manager & Using Plaintext Font

            //Compute Text bound
            textRect = new Size();
            Size maxLineSize = new Size();
            int characterPitchTmp = Convert.ToInt32(characterPitch * scaleZoom);
            // The block size uses rounded scaled spacing, while the row advance at the end of the
            // loop uses the unrounded product.
            GetTextRectangleForHorizontalWriting(hdc, lines, ref textRect, ref maxLineSize, characterPitchTmp, Convert.ToInt32(spaceBetweenLines * scaleZoom));
            
            // The selection area is scaled so positions match the zoomed pixel space that GDI
            // draws in.
            var selectionAreaForGDI = new Rectangle(Convert.ToInt32(selectionArea.X * scaleZoom), Convert.ToInt32(selectionArea.Y * scaleZoom),
                                                    Convert.ToInt32(selectionArea.Width * scaleZoom), Convert.ToInt32(selectionArea.Height * scaleZoom));
            calculatePosY(alignY, textRect.Height, selectionAreaForGDI, ref currentPosY);

            // This value remains only when lines is empty; the first line replaces it with the
            // unscaled block corner.
            dashRectPoint.Y = Convert.ToInt32(currentPosY) + offsetY;    //점선의 좌상단 포인트의 y 보정

            currentPosY += offsetY;

            isStartBy2AndUseFont = isStartByTextManager && Helper.IsWinFontCompatible();

            foreach (var line in lines)
            {
                CalculateHeightAndOverhang(hdc, ref height, ref textLeftOverHang, ref textRightOverHang, line);
                // Left and right alignment, and text-manager drawing with a compatible
                // font, place every line by the block width. Other alignments place each line by
                // its own width.
                if ((alignX == eTextAlign.E_ALIGN_LEFT || alignX == eTextAlign.E_ALIGN_RIGHT) | isStartBy2AndUseFont)
                {
                    calculatePosX(alignX, textRect.Width, selectionAreaForGDI, ref currentPosX);
                }
                else
                {
                    Size charSize = new Size();
                    GetTextExtentPoint32(hdc, line, line.Length, ref charSize);
                    // Example: extent 40, overhangs 1 and 2, and scaled pitch 3 on a 5-character
                    // line give 40+1+2+4*3=55.
                    int lineWidth = charSize.Width + textLeftOverHang + textRightOverHang + (line.Length - 1) * characterPitchTmp;   //라인의 가로길이 산정
                    calculatePosX(alignX, lineWidth, selectionAreaForGDI, ref currentPosX);
                }
                // Moving right by the left overhang keeps glyph ink that starts left of its cell
                // from landing before the placed position.
                currentPosX += textLeftOverHang + offsetX;
                if (isFirst)
                {
                    minStartPoint.X = (int)currentPosX;
                    minStartPoint.Y = (int)currentPosY;
                    textPoint = new Point((int)currentPosX, (int)currentPosY);
                    textPoint.X = textPoint.X - ((alignX == eTextAlign.E_ALIGN_LEFT) ? textLeftOverHang : 0);      //왼쪽정렬일때는 offset만큼 또 빼준다.
                    float startPosX = 0;
                    float startPosY = 0;
                    // The block's start is recomputed from zero, without offsets, so dashRectPoint
                    // and the background follow the whole block rather than the first line.
                    calculatePosX(alignX, textRect.Width, selectionAreaForGDI, ref startPosX);
                    calculatePosY(alignY, textRect.Height, selectionAreaForGDI, ref startPosY);
                    dashRectPoint.X = Convert.ToInt32(startPosX / scaleZoom);    //점선의 좌상단 포인트의 x
                    dashRectPoint.Y = Convert.ToInt32(startPosY / scaleZoom);    //점선의 좌상단 포인트의 y
                    // With a ranged background, each line is filled in DrawLineForWinFont instead,
                    // so this single block fill is skipped.
                    if (!isRangedBackground && backGround.isDrawBackGround && !backGround.backGroundColor.IsEmpty && !backGround.backGroundColor.Name.Equals("0"))
                    {
                        RECT windowsTextBackRect = new RECT();
                        windowsTextBackRect.left = (int)startPosX + offsetX;
                        // The top uses the first line's Y, which already includes offsetY, while
                        // the left adds offsetX to the block start.
                        windowsTextBackRect.top = textPoint.Y;
                        windowsTextBackRect.right = (int)startPosX + offsetX + textRect.Width;
                        windowsTextBackRect.bottom = textPoint.Y + textRect.Height;
                        IntPtr brush = WNV3WindowsStrokeFont.CreateSolidBrush(ColorTranslator.ToWin32(backGround.backGroundColor));
                        WNV3WindowsStrokeFont.FillRect(hdc, ref windowsTextBackRect, brush);
                        WNV3WindowsStrokeFont.DeleteObject(brush);
                    }
                    isFirst = false;
                }
                else
                {
                    // minStartPoint ends as the smallest drawn origin over all lines, which can
                    // differ from the first line when centered or right-aligned lines have unequal
                    // widths.
                    minStartPoint.X = currentPosX < minStartPoint.X ? (int)currentPosX : minStartPoint.X;
                    minStartPoint.Y = currentPosY < minStartPoint.Y ? (int)currentPosY : minStartPoint.Y;
                }
                if (!isRangedBackground)
                {
                    DrawLineForWinFont(hdc, line, currentPosX, currentPosY, characterPitchTmp);
                }
                else
                {
                    DrawLineForWinFont(hdc, line, currentPosX, currentPosY, characterPitchTmp, 0, false, backGround);
                }
                // Each row advances by the widest line's height, not by its own.
                currentPosY += maxLineSize.Height + spaceBetweenLines * scaleZoom;
            }
        }
        /// <summary>
        /// Measures the vertical block the same way DrawWinFontTextByVertical does; the lines array
        /// is overwritten in place with encoded text.
        /// </summary>
        public static void GetWinFontTextRectByVertical(IntPtr hdc, string[] lines, string originalText, int characterPitch, int spaceBetweenLines, float scaleZoom, ref Size textRect, WindowsFontCDC windowsFontCDC)
        {
            var textEncoding = Helper.GetWindowsEncoding(windowsFontCDC.CodePage);
            lines = GetEncodedLinesForWindows(lines, textEncoding);

            textRect = new Size();
            Size maxCharSize = new Size();
            int spaceBetweenLinesTmp = Convert.ToInt32(spaceBetweenLines * scaleZoom);
            GetAbsoluteRectangleForVerticalWriting(hdc, lines, originalText, ref textRect, ref maxCharSize, Convert.ToInt32(characterPitch * scaleZoom), spaceBetweenLinesTmp);
        }
        /// <summary>
        /// Draws lines as rows of fixed-width cells for vertical writing. The whole block is placed
        /// once and filled once. Each row then starts at the same X, and rows step down by the
        /// largest glyph height plus the scaled characterPitch.
        /// </summary>
        public static void DrawWinFontTextByVertical(IntPtr hdc, string[] lines, string originalText, eTextAlign alignX, eTextAlign alignY, Rectangle selectionArea, int characterPitch, int spaceBetweenLines, float scaleZoom, ref Point textPoint, ref Size textRect, int offsetX, int offsetY,
            CalculatePosition calculatePosX, CalculatePosition calculatePosY, DrawBackGround backGround, WindowsFontCDC windowsFontCDC, out Point minStartPoint, bool isPartLib = false)
        {
            minStartPoint = new Point();
            var textEncoding = Helper.GetWindowsEncoding(windowsFontCDC.CodePage, isPartLib);
            lines = GetEncodedLinesForWindows(lines, textEncoding);


            float currentPosX = 0;
            float currentPosY = 0;

            int height = 0;
            int textLeftOverHang = 0;
            int textRightOverHang = 0;

            //Compute Text bound
            textRect = new Size();
            Size maxCharSize = new Size();
            int spaceBetweenLinesTmp = Convert.ToInt32(spaceBetweenLines * scaleZoom);
            GetAbsoluteRectangleForVerticalWriting(hdc, lines, originalText, ref textRect, ref maxCharSize, Convert.ToInt32(characterPitch * scaleZoom), spaceBetweenLinesTmp);
            var selectionAreaForGDI = new Rectangle(Convert.ToInt32(selectionArea.X * scaleZoom), Convert.ToInt32(selectionArea.Y * scaleZoom),
                                                    Convert.ToInt32(selectionArea.Width * scaleZoom), Convert.ToInt32(selectionArea.Height * scaleZoom));
            calculatePosX(alignX, textRect.Width, selectionAreaForGDI, ref currentPosX);
            calculatePosY(alignY, textRect.Height, selectionAreaForGDI, ref currentPosY);

            // textPoint is the block corner before any offsets are added.
            textPoint = new Point((int)currentPosX, (int)currentPosY);

            int currentPosXOrigin = (int)currentPosX;
            currentPosY += offsetY;

            // The block is filled before any text, so glyphs are drawn on top of it; unlike the
            // horizontal path, the color name is not checked.
            if(backGround.isDrawBackGround && !backGround.backGroundColor.IsEmpty)
            {
                RECT windowsTextBackRect = new RECT();
                windowsTextBackRect.left = currentPosXOrigin + offsetX;
                windowsTextBackRect.top = (int)currentPosY;
                windowsTextBackRect.right = currentPosXOrigin + offsetX + textRect.Width;
                windowsTextBackRect.bottom = (int)(currentPosY) + textRect.Height;
                IntPtr brush = WNV3WindowsStrokeFont.CreateSolidBrush(ColorTranslator.ToWin32(backGround.backGroundColor));
                WNV3WindowsStrokeFont.FillRect(hdc, ref windowsTextBackRect, brush);
                WNV3WindowsStrokeFont.DeleteObject(brush);
            }

            bool isFirst = true;
            foreach (var line in lines)
            {
                CalculateHeightAndOverhang(hdc, ref height, ref textLeftOverHang, ref textRightOverHang, line);
                // Every row restarts at the block's X, shifted by offsetX and by that row's left
                // overhang.
                currentPosX = currentPosXOrigin + offsetX + textLeftOverHang;
                // Inside a row, each character advances by the scaled spaceBetweenLines plus the
                // largest glyph width, the same cell width used for the block size.
                DrawLineForWinFont(hdc, line, currentPosX, currentPosY, spaceBetweenLinesTmp, maxCharSize.Width, true);
                if (isFirst)
                {
                    minStartPoint.X = (int)currentPosX;
                    minStartPoint.Y = (int)currentPosY;
                    isFirst = false;
                }
                else
                {
                    minStartPoint.X = currentPosX < minStartPoint.X ? (int)currentPosX : minStartPoint.X;
                    minStartPoint.Y = currentPosY < minStartPoint.Y ? (int)currentPosY : minStartPoint.Y;
                }

                currentPosY += maxCharSize.Height + characterPitch * scaleZoom;
            }
        }
        /// <summary>
        /// Draws one line at posX, posY under the GDI lock. Vertical writing draws one character at
        /// a time in fixed steps of widthAdd plus charWidth. Horizontal writing draws the whole
        /// string with widthAdd as extra spacing between characters, optionally over a background
        /// sized to the line.
        /// </summary>
        public static void DrawLineForWinFont(IntPtr hdc, string line, float posX, float posY, int widthAdd, int charWidth = 0, bool isVerticalWriting = false, DrawBackGround backGround = null)
        {
            lock ((new object[] { WNVHelperFunction.lockGDIObj })[0])
            {
                if (isVerticalWriting) //vertical 의 경우 charBy하게 따로 그림
                {
                    string lineTmp = (string)line;
                    foreach (var c in lineTmp.ToCharArray())
                    {
                        TextOut(hdc, (int)posX, (int)posY, ((char)c).ToString(), (((char)c).ToString()).Length);
                        posX += widthAdd + charWidth;
                    }
                }
                else//원본 horizontal
                {
                    // The previous spacing is saved and restored after TextOut, so later calls on
                    // this hdc are unaffected.
                    int nCharExtra = GetTextCharacterExtra(hdc);
                    SetTextCharacterExtra(hdc, widthAdd);
                    if (backGround != null && backGround.isDrawBackGround && !backGround.backGroundColor.IsEmpty && !backGround.backGroundColor.Name.Equals("0"))
                    {
                        Size charSize = new Size();
                        GetTextExtentPoint32(hdc, line, line.Length, ref charSize);
                        var windowsTextBackRect = new RECT();
                        windowsTextBackRect.left = (int)posX;
                        windowsTextBackRect.top = (int)posY;
                        // The extent is measured after the spacing is set, and one widthAdd is
                        // taken off the right edge.
                        windowsTextBackRect.right = (int)posX + charSize.Width - widthAdd;
                        windowsTextBackRect.bottom = (int)posY + charSize.Height;
                        IntPtr brush = CreateSolidBrush(ColorTranslator.ToWin32(backGround.backGroundColor));
                        FillRect(hdc, ref windowsTextBackRect, brush);
                        DeleteObject(brush);
                    }
                    TextOut(hdc, (int)posX, (int)posY, line.ToString(), (line.ToString()).Length);
                    SetTextCharacterExtra(hdc, nCharExtra);
                }
            }
        }

        //7Segment or StrokeFont DrawText
        public static void DrawStrokeFontOrSevenSegmentFontText(Graphics graphics, Font textFont, string line, int fontWidth, Color textColor, int posX, int posY, int offsetX, int offsetY, DrawBackGround backgroundInfo = null )  //핸들객체를이용해서 문자열을 그림
        {             
            // Manages its own device context and font instead of using PrepareDrawWinfontText.
            // Text is converted through ISO-8859-1, a font is built from textFont with width
            // fontWidth and height twice that, and each character is drawn in its own fixed cell.
            Encoding strokeEncoding = Encoding.GetEncoding("iso-8859-1");
            line = WindOINV3.Global.WNVTextBoxControl.GetEncodingText(line, strokeEncoding, true, 9, false);
            var graphicsHandle = graphics.GetHdc();
            LOGFONT logFont = new LOGFONT();
            textFont.ToLogFont(logFont);
            logFont.lfWidth = fontWidth;
            // Example: fontWidth 8 gives height 16; "12:3" is drawn at posX, +8, +16 and +24, and
            // its background is 32 by 16.
            logFont.lfHeight = fontWidth * 2;
            IntPtr fontPtr = SelectObject(graphicsHandle, CreateFontIndirect(logFont));

            RECT windowsTextBackRect = new RECT();

            // The finally block restores the old font, deletes the created one and releases the
            // device context even if drawing throws.
            try   //비정상종료대비.
            {
                posX += offsetX;
                posY += offsetY;

                // Only backgroundInfo being non-null gates the fill; its isDrawBackGround flag is
                // not read here.
                if (backgroundInfo != null && !string.IsNullOrEmpty(line))
                {
                    if (!backgroundInfo.backGroundColor.Name.Equals("0"))
                    {
                        var cnt = line.ToCharArray().Length;
                        IntPtr brush = CreateSolidBrush(ColorTranslator.ToWin32(backgroundInfo.backGroundColor));
                        windowsTextBackRect.left = posX;
                        windowsTextBackRect.top = posY;
                        windowsTextBackRect.right = posX + logFont.lfWidth * cnt;
                        windowsTextBackRect.bottom = posY + logFont.lfHeight;
                        FillRect(graphicsHandle, ref windowsTextBackRect, brush);
                        DeleteObject(brush);
                    }
                }

                SetTextColor(graphicsHandle, (UInt32)ColorTranslator.ToWin32(textColor));
                SetBkMode(graphicsHandle, WNV3WindowsStrokeFont.BackgroundMode.TRANSPARENT);

                foreach (var ch in line)
                {
                    // cbString is the ISO-8859-1 byte count of a single character, which is 1.
                    TextOut(graphicsHandle, posX, posY, ch.ToString(), strokeEncoding.GetByteCount(ch.ToString()));
                    // The advance is fixed at fontWidth whatever the glyph, which gives monospaced
                    // cells.
                    posX += fontWidth;
                }
            }
            finally
            {
                DeleteObject(SelectObject(graphicsHandle, fontPtr)); // refcount 증가하므로 풀어준다.
                graphics.ReleaseHdc(graphicsHandle);
            }
        }
        #endregion WinfontText

        #region Helper
        /// <summary>
        /// Replaces each element of lines with its encoded form and returns the same array, so
        /// callers' arrays are changed in place.
        /// </summary>
        public static string[] GetEncodedLinesForWindows(string[] lines, Encoding textEncoding)
        {
            for (int i = 0; i < lines.Length; ++i)
            {
                string line = lines[i];
                lines[i] = WindOINV3.Global.WNVTextBoxControl.GetEncodingText(line, textEncoding, true, 8, false);
            }

            return lines;
        }
        /// <summary>
        /// Measures without a visible surface: a 1 by 1 bitmap supplies a Graphics and device
        /// context, the font is selected, the horizontal block is measured with scaled spacing, and
        /// everything is released in reverse order.
        /// </summary>
        public static Size GetWindowsFontTextSize(string[] lineArray, LOGFONT textFont, int characterPitch, int spaceBetweenLines, float scaleZoom)
        {
            Size textRect = new Size();
            Bitmap image = new Bitmap(1, 1);
            Graphics graphics = Graphics.FromImage(image);
            IntPtr hdc = IntPtr.Zero;
            IntPtr fontPtr = IntPtr.Zero;
            WNV3WindowsStrokeFont.PrepareDrawWinfontText(graphics, textFont, Color.Black, ref hdc, ref fontPtr);
            Size maxLineSize = new Size();
            WNV3WindowsStrokeFont.GetTextRectangleForHorizontalWriting(hdc, lineArray, ref textRect, ref maxLineSize, Convert.ToInt32(characterPitch * scaleZoom), Convert.ToInt32(spaceBetweenLines * scaleZoom));
            WNV3WindowsStrokeFont.ReleaseWinfontObject(graphics, ref hdc, ref fontPtr);
            graphics.Dispose();
            image.Dispose();
            return textRect;
        }
        /// <summary>
        /// Splits text into lines, encodes them for the code page, and measures the horizontal
        /// block on g's device context; charSpace and lineSpace are used as given, without zoom
        /// scaling.
        /// </summary>
        public static Size MeasureWindowsTextSize(Graphics g, string text, WindowsFontCDC windowsFontCDC, int charSpace, int lineSpace, bool isPartLib = false)
        {
            Size textSize = new Size();
            Size tempMaxLineSize = new Size();
            IntPtr hdc = IntPtr.Zero;
            IntPtr fontPtr = IntPtr.Zero;
            var textEncoding = Helper.GetWindowsEncoding(windowsFontCDC.CodePage, isPartLib);
            var lines = WindOINV3.CDC.Helper.GetLineArray(text);
            lines = WNV3WindowsStrokeFont.GetEncodedLinesForWindows(lines, textEncoding);
            PrepareDrawWinfontText(g, windowsFontCDC.WinLogFont, Color.Black, ref hdc, ref fontPtr);
            GetTextRectangleForHorizontalWriting(hdc, lines, ref textSize, ref tempMaxLineSize, charSpace, lineSpace);
            ReleaseWinfontObject(g, ref hdc, ref fontPtr);

            return textSize;
        }


        #endregion Helper

        #region Extra
        /// <summary>
        /// Layout of the GDI ABC structure: A and C are the spaces before and after the glyph,
        /// negative where ink extends past the cell, and B is the inked width of the glyph.
        /// </summary>
        public struct ABC
        {
            public int abcA;
            public uint abcB;
            public int abcC;
        }
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
        /// <summary>
        /// Filled by GetTextMetrics, so the field order must follow the native TEXTMETRIC; only
        /// tmHeight, tmOverhang and tmPitchAndFamily are read in this class.
        /// </summary>
        public struct TEXTMETRIC
        {
            public int tmHeight;
            public int tmAscent;
            public int tmDescent;
            public int tmInternalLeading;
            public int tmExternalLeading;
            public int tmAveCharWidth;
            public int tmMaxCharWidth;
            public int tmWeight;
            public int tmOverhang;
            public int tmDigitizedAspectX;
            public int tmDigitizedAspectY;
            public char tmFirstChar;
            public char tmLastChar;
            public char tmDefaultChar;
            public char tmBreakChar;
            public byte tmItalic;
            public byte tmUnderlined;
            public byte tmStruckOut;
            public byte tmPitchAndFamily;
            public byte tmCharSet;
        }
        #endregion Extra
    }
}
