/*
 * Renders a text object or a message into a one-bit-per-pixel bitmap and packs its pixels into a
 * byte array with size figures. GenerateBitmapDataArray drives the work:
 * CreateMonoChromeBitmapForText measures the text with GetBitmapSize, which also stores
 * bitmapDataBoundary, then DrawTextOn1bppBitmap draws into a GDI bitmap through
 * DrawWindowTextForBitmap, which places each line with the alignment helpers against that
 * boundary. CreateBitmapByte then copies the rows into a top-down array padded to a multiple of
 * four bytes. Many GDI calls are made under WNVHelperFunction.lockGDIObj.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using Fonts = WindOINV3.FontManager.Fonts;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// Each instance renders one source, chosen by the constructor; the size properties hold values
    /// only after GenerateBitmapDataArray has rendered text.
    /// </summary>
    public class BitmapDataCreator
    {
        #region Private Member Declarations

        /// <summary>
        /// Set only by the TextCDC constructor; it is null when the instance is built from a
        /// message.
        /// </summary>
        private TextCDC textCDC;
        /// <summary>
        /// Set by GetBitmapSize to (0, 0, width, height) and used by DrawWindowTextForBitmap as the
        /// alignment box, so measuring must happen before drawing.
        /// </summary>
        private Rectangle bitmapDataBoundary;
        /// <summary>
        /// Text used for measuring and for the empty check; for vertical writing it already holds
        /// the vertical layout string.
        /// </summary>
        private string textToBeDrawn;
        /// <summary>
        /// True when built from a MessageCDC; every method uses it to pick which source supplies
        /// text, font and code page.
        /// </summary>
        private bool isStartByTextManager;
        /// <summary>
        /// Set only by the MessageCDC constructor.
        /// </summary>
        private MessageCDC textManagerInfo;
        /// <summary>
        /// Largest character size found by vertical measuring; written in GetBitmapSize.
        /// </summary>
        private Size verticalMaxCharSize;

        #endregion
        
        #region Public Properties Field Implementation
        private uint bitmapDataSize;
        /// <summary>
        /// Byte count of the packed array, rounded up to a multiple of four; set by
        /// GenerateBitmapDataArray only when it renders text.
        /// </summary>
        public uint BitmapDataSize
        {
            set { bitmapDataSize = value; }
            get { return bitmapDataSize; } 
        }
        private short bitmapSizeX;
        /// <summary>
        /// Pixel width of the rendered bitmap, truncated to short.
        /// </summary>
        public short BitmapSizeX
        {
            set { bitmapSizeX = value; }
            get { return bitmapSizeX; }
        }
        private short bitmapSizeY;
        /// <summary>
        /// Pixel height of the rendered bitmap, truncated to short.
        /// </summary>
        public short BitmapSizeY
        {
            set { bitmapSizeY = value; }
            get { return bitmapSizeY; }
        }
        #endregion

        /// <summary>
        /// Messages never use vertical writing or alignment, so drawing starts each of their lines
        /// at X 0.
        /// </summary>
        public BitmapDataCreator(MessageCDC messageCDC)
        {
            isStartByTextManager = true;
            textToBeDrawn = messageCDC.Message;
            textManagerInfo = messageCDC;
        }

        public BitmapDataCreator(TextCDC textCDC)
        {
            isStartByTextManager = false;
            this.textCDC = textCDC;
            textToBeDrawn = textCDC.Text;

            // Vertical text is replaced by the layout string built from its lines, so
            // textToBeDrawn measures the same layout that drawing later builds again from
            // textCDC.Text.
            if (textCDC.VerticalWriting == eCheckState.E_CHECKED)
            {
                // Validate the new line and new line feed, length of each line and Text.
                string[] lineArray = Helper.GetLineArray(textToBeDrawn);
                textToBeDrawn = textToBeDrawn.Replace("\\\\", "\\");
                textToBeDrawn = Helper.GetStringInVeticalWrittingFormat(lineArray);
            }
        }

        /// <summary>
        /// Computes the left X of a run of width lineLength inside rectActBox. The arithmetic is
        /// integer, so centering truncates: left 0, right 101 and length 30 give (0+101-30)/2 = 35.
        /// TopRight and BottomRight align right like E_ALIGN_RIGHT, and unlisted values are
        /// centered.
        /// </summary>
        protected void UpdateDrawingTextXpos(eTextAlign align, int lineLength, Rectangle rectActBox, ref float posX)
        {
            switch (align)
            {
                case eTextAlign.E_ALIGN_LEFT:
                    posX = rectActBox.Left;
                    break;

                case eTextAlign.E_ALIGN_RIGHT:
                case eTextAlign.BottomRight:
                    posX = rectActBox.Right - lineLength;
                    break;

                case eTextAlign.E_ALIGN_CENTER:
                case eTextAlign.CenterCenter:
                    posX = (rectActBox.Left + rectActBox.Right - lineLength) / 2;
                    break;

                case eTextAlign.TopRight:
                    posX = rectActBox.Right - lineLength;
                    break;

                default:
                    //Setting default value for left_center
                    posX = (rectActBox.Left + rectActBox.Right - lineLength) / 2;
                    break;
            }
        }

        /// <summary>
        /// Computes the top Y of a block of height lineHeight. Only E_ALIGN_TOP and E_ALIGN_BOTTOM
        /// move away from the middle; LEFT_BOTTOM, E_ALIGN_CENTER and every other value center it,
        /// for example top 0, bottom 50 and height 20 give 15.
        /// </summary>
        protected void UpdateDrawingTextYpos(eTextAlign align, int lineHeight, Rectangle rectActBox, ref float posY)
        {
            switch (align)
            {
                case eTextAlign.E_ALIGN_TOP:
                    posY = rectActBox.Top;
                    break;

                case eTextAlign.E_ALIGN_BOTTOM:
                    posY = rectActBox.Bottom - lineHeight;
                    break;

                case eTextAlign.LEFT_BOTTOM:
                    posY = (rectActBox.Top + rectActBox.Bottom - lineHeight) / 2;
                    break;

                case eTextAlign.E_ALIGN_CENTER:
                    posY = (rectActBox.Top + rectActBox.Bottom - lineHeight) / 2;
                    break;

                default:
                    //Setting default value for left_center
                    posY = (rectActBox.Top + rectActBox.Bottom - lineHeight) / 2;
                    break;
            }
        }

        /// <summary>
        /// Returns null when the encoded text has no lines, or when a GDI step throws, because the
        /// exception is logged and not rethrown. GetBitmapSize must run first, because drawing
        /// positions lines against bitmapDataBoundary.
        /// </summary>
        private Bitmap DrawTextOn1bppBitmap(int bitmapWidth, int bitmapHeight, bool isPartLib = false)
        {
            Bitmap bmpImageForText = null;
            SolidBrush textBrush = new SolidBrush(Color.Black);
            string textOnCdc = string.Empty;
            string[] lineArray;
            int characterPitch = 0;
            int spaceBetweenLines = 0;
            System.Text.Encoding textEnc;

            textOnCdc = isStartByTextManager ? textManagerInfo.Message : textCDC.Text;

            int fontIndex = isStartByTextManager ? textManagerInfo.FontIndex : textCDC.FontIndex;
            LOGFONT logFontOnCDC = isStartByTextManager ? textManagerInfo.WinFontCDC.WinLogFont : textCDC.WinFontCDC.WinLogFont;

            // The vertical layout is rebuilt here from the source text, so the drawn lines match
            // what GetBitmapSize measured.
            if (!isStartByTextManager && textCDC.VerticalWriting == eCheckState.E_CHECKED)
            {
                // Validate the new line and new line feed, length of each line and Text.
                string[] lineArrayOnCDC = Helper.GetLineArray(textOnCdc);
                textOnCdc = textOnCdc.Replace("\\\\", "\\");
                textOnCdc = Helper.GetStringInVeticalWrittingFormat(lineArrayOnCDC);
            }

            // Only font index 8 reads pitch and line spacing from the font; for any other index
            // both stay 0, so characters and lines get no extra gap.
            if (fontIndex == 8)
            {
                characterPitch = (int)(isStartByTextManager ? textManagerInfo.WinFontCDC.CharacterPitch : textCDC.WinFontCDC.CharacterPitch);
                spaceBetweenLines = (int)(isStartByTextManager ? textManagerInfo.WinFontCDC.SpaceBetweenLines : textCDC.WinFontCDC.SpaceBetweenLines);
            }

            lineArray = Helper.GetLineArray(textOnCdc);
            textEnc = Helper.GetWindowsEncoding(isStartByTextManager ? textManagerInfo.WinFontCDC.CodePage : textCDC.WinFontCDC.CodePage, isPartLib);
            // Lines are encoded with the code page's encoding, so measuring and drawing work on
            // the same strings.
            lineArray = Fonts.WNV3WindowsStrokeFont.GetEncodedLinesForWindows(lineArray, textEnc);

            if (lineArray.Length > 0)
            {
                //create the virtual device.
                IntPtr hBits = IntPtr.Zero;
                IntPtr hdcScreen = IntPtr.Zero;
                IntPtr memDC = IntPtr.Zero;
                IntPtr hOldObj = IntPtr.Zero;
                try
                {
                    lock (WNVHelperFunction.lockGDIObj)
                    {
                        //Create a memory device context for the virtual device
                        hBits = Win32.CreateBitmap(bitmapWidth, bitmapHeight, 1, 1, new IntPtr(0));
                        hdcScreen = Win32.GetDC(IntPtr.Zero);//DC FOR The screen
                        memDC = Win32.CreateCompatibleDC(hdcScreen);
                        hOldObj = Win32.SelectObject(memDC, hBits);    // hdcBitmap is HDC handle of the device context for the bitmap

                        IntPtr backgroundBrush = Win32.CreateSolidBrush(System.Drawing.ColorTranslator.ToWin32(Color.White));
                        Win32.RECT rectG;
                        rectG = new Win32.RECT();
                        //Initializing the rectangle to the size of the background bitmap...it is same as 
                        //the size of the graphic object.
                        rectG.top = 0;
                        rectG.left = 0;
                        rectG.right = bitmapWidth;
                        rectG.bottom = bitmapHeight;

                        // The whole bitmap is filled with white first; the text is then drawn in
                        // black over it.
                        Win32.FillRect(memDC, ref rectG, backgroundBrush);
                        Win32.DeleteObject(backgroundBrush);
                    }
                    
                    DrawWindowTextForBitmap(memDC, lineArray, logFontOnCDC, textBrush, characterPitch, spaceBetweenLines, isStartByTextManager ? textManagerInfo.Message : textCDC.Text, textEnc);
                    // Image.FromHbitmap makes a managed copy, so the GDI bitmap can be deleted in
                    // the finally block.
                    bmpImageForText = Image.FromHbitmap(hBits);                          
                }
                catch (Exception exp)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception), exp);
                }
                finally
                {
                    lock (WNVHelperFunction.lockGDIObj)
                    {
                        //Select the objects out of the hdcBitmap DC and
                        //delete the hdcBitmap DC
                        Fonts.WNV3WindowsStrokeFont.DeleteObject(Fonts.WNV3WindowsStrokeFont.SelectObject(memDC, hOldObj));
                        Win32.DeleteDC(memDC);
                        Win32.ReleaseDC(IntPtr.Zero, hdcScreen);
                    }
                }
            }

            textBrush.Dispose();
            return bmpImageForText;
        }

        /// <summary>
        /// Draws each line onto memDC with a font created from a copy of logFt. Y is placed once
        /// for the whole block from the vertical alignment and then advanced line by line, while X
        /// is computed for each line; messages start at (0, 0) plus overhang.
        /// </summary>
        private void DrawWindowTextForBitmap(IntPtr memDC,
                                    string[] lineArray,
                                    LOGFONT logFt,
                                    SolidBrush textBrush,
                                    int characterPitch,
                                    int spaceBetweenLines,
                                    string originalText,
                                    System.Text.Encoding textEnc)
        {
            bool isVerticalWritingOnCDC = !isStartByTextManager && textCDC.VerticalWriting == eCheckState.E_CHECKED;
            float posX = 0.0f;
            float posY = 0.0f;

            int lineHeight = 0;
            int overhang = 0;
            int lastCharWidth = 0;
            Size patchRectSize = new Size();
            Size boxRect = new Size();
            Size lastCharacterSize = new Size();
            LOGFONT newWinLogFont = new LOGFONT(logFt);
            IntPtr oldObj = IntPtr.Zero;
            lock (WNVHelperFunction.lockGDIObj)
            {
                oldObj = Win32.SelectObject(memDC, Fonts.WNV3WindowsStrokeFont.CreateFontIndirect(newWinLogFont));
                Fonts.WNV3WindowsStrokeFont.SetTextColor(memDC, (uint)System.Drawing.ColorTranslator.ToWin32(Color.Black));
                // Background mode 1 is the Win32 TRANSPARENT value, so glyph cells do not paint
                // over the white fill.
                Fonts.WNV3WindowsStrokeFont.SetBkMode(memDC, 1);
            }

            // boxRect receives the size of the whole text block, and patchRectSize receives the
            // per-line cell used to advance Y.
            if (!isVerticalWritingOnCDC)
            {
                Fonts.WNV3WindowsStrokeFont.GetTextRectangleForHorizontalWriting(memDC, lineArray,
                                                                                 ref boxRect, ref patchRectSize,
                                                                                 characterPitch, spaceBetweenLines);
            }
            else
            {
                Fonts.WNV3WindowsStrokeFont.GetAbsoluteRectangleForVerticalWriting(memDC, lineArray, textCDC.Text,
                                                                                   ref boxRect, ref patchRectSize,
                                                                                   characterPitch, spaceBetweenLines);
            }

            if (!isStartByTextManager)
            {
                UpdateDrawingTextYpos(textCDC.TextAlignVertical, boxRect.Height, bitmapDataBoundary, ref posY);
            }

            foreach (string line in lineArray)
            {
                Fonts.WNV3WindowsStrokeFont.CalculateHeightAndOverhang(memDC, ref lineHeight, ref overhang, ref lastCharWidth,
                                               line);

                if (!isStartByTextManager)
                {
                    if (!isVerticalWritingOnCDC)
                    {
                        // CenterCenter and BottomRight align the whole block by its width, so
                        // every line gets the same X; other alignments measure each line on its
                        // own.
                        if (textCDC.TextAlignHorizontal == eTextAlign.CenterCenter ||
                            textCDC.TextAlignHorizontal == eTextAlign.BottomRight)
                        {
                            UpdateDrawingTextXpos(textCDC.TextAlignHorizontal, boxRect.Width,
                                                  bitmapDataBoundary, ref posX);
                        }
                        else
                        {
     
                            lock (WNVHelperFunction.lockGDIObj)
                            {
                                Fonts.WNV3WindowsStrokeFont.GetTextExtentPoint32(memDC, line, line.Length,
                                                                             ref lastCharacterSize);
                            }

                            // The line width is its GDI extent plus overhang plus last-character
                            // width plus one pitch per gap; an extent of 40, overhang 2, last
                            // width 0 and 5 characters at pitch 3 give 40+2+0+4*3 = 54.
                            UpdateDrawingTextXpos(textCDC.TextAlignHorizontal,
                                                  (lastCharacterSize.Width + overhang + lastCharWidth +
                                                   ((line.Length - 1) * characterPitch)),
                                                  bitmapDataBoundary, ref posX);
                        }
                    }
                    else
                    {
                        UpdateDrawingTextXpos(textCDC.TextAlignHorizontal, boxRect.Width, bitmapDataBoundary,
                                              ref posX);
                    }
                }
                else
                {
                    posX = 0;
                }

                // Overhang is added after alignment, so every line is offset by it, including
                // message lines that start at 0.
                posX += overhang;

                //Codepage Conversion is handled from here...
                //Handling of Character pitch overlapping has been done in this method.
                int pitchToBeConsidered = isVerticalWritingOnCDC ? spaceBetweenLines : characterPitch;
                Fonts.WNV3WindowsStrokeFont.DrawLineForWinFont(memDC, line, posX, posY, pitchToBeConsidered, patchRectSize.Width, isVerticalWritingOnCDC);

                posY = posY + patchRectSize.Height + (isVerticalWritingOnCDC ? characterPitch : spaceBetweenLines);
            }

            lock (WNVHelperFunction.lockGDIObj)
            {
                // Restores the previous font and deletes the one created above, so each call frees
                // its own font.
                Fonts.WNV3WindowsStrokeFont.DeleteObject(Fonts.WNV3WindowsStrokeFont.SelectObject(memDC, oldObj)); //Delete the logical Font used for calculating Font Metrics
            }

        }

        /// <summary>
        /// The 60×60 bitmap is only a scratch surface that supplies a Graphics for measuring; the
        /// output size comes from GetBitmapSize.
        /// </summary>
        private Bitmap CreateMonoChromeBitmapForText(bool isPartLib = false)
        {
            Image bmpForGraphicsObject = new Bitmap(60, 60);
           //Creating Graphics big enough so that any part of the text is not cut off
            Graphics graphicsObjectOnBmp = System.Drawing.Graphics.FromImage(bmpForGraphicsObject);
            graphicsObjectOnBmp.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            graphicsObjectOnBmp.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            SolidBrush textBrush = new SolidBrush(Color.Black);
            int bitmapWidth = 0; ;
            int bitmapHeight = 0;

            graphicsObjectOnBmp.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;  //Smooth The text
            // Must run before drawing, because it sets the output size and bitmapDataBoundary.
            GetBitmapSize(graphicsObjectOnBmp, ref bitmapWidth, ref bitmapHeight, isPartLib);
            Bitmap bmpImageForText = DrawTextOn1bppBitmap(bitmapWidth, bitmapHeight,isPartLib);
            graphicsObjectOnBmp.Dispose();
            bmpForGraphicsObject.Dispose();
           
            return bmpImageForText;
        }

        /// <summary>
        /// Measures the text with the source's font, code page, pitch and spacing, and writes the
        /// resulting size to bitmapWidth and bitmapHeight. Null or empty text yields 1×1 and
        /// returns early without updating bitmapDataBoundary.
        /// </summary>
        private void GetBitmapSize(Graphics graphics, ref int bitmapWidth, ref int bitmapHeight, bool isPartLib = false)
        {
            if (string.IsNullOrEmpty(textToBeDrawn))
            {
                bitmapWidth = 1;
                bitmapHeight = 1;
                return;
            }

            IntPtr winFontObj = IntPtr.Zero;
            IntPtr oldWinFontObj = IntPtr.Zero;
            Size boxRect = new Size();
            Size textRect = new Size();

            LOGFONT charLogFont = isStartByTextManager ? textManagerInfo.WinFontCDC.WinLogFont : textCDC.WinFontCDC.WinLogFont;

            // Selects a font built from the LOGFONT into the Graphics; ReleaseWinfontObject below
            // undoes this.
            Fonts.WNV3WindowsStrokeFont.PrepareDrawWinfontText(graphics, charLogFont, Color.Black, ref winFontObj, ref oldWinFontObj, false, default(Color));
            System.Text.Encoding textEnc = Helper.GetWindowsEncoding(isStartByTextManager ? textManagerInfo.WinFontCDC.CodePage : textCDC.WinFontCDC.CodePage, isPartLib);
            string[] lineArray = Fonts.WNV3WindowsStrokeFont.GetEncodedLinesForWindows(Helper.GetLineArray(textToBeDrawn), textEnc);

            if (!isStartByTextManager)
            {
                if (textCDC.VerticalWriting == eCheckState.E_CHECKED)
                {
                    verticalMaxCharSize = new Size();
                    // Vertical writing also records the largest character size in
                    // verticalMaxCharSize.
                    Fonts.WNV3WindowsStrokeFont.GetAbsoluteRectangleForVerticalWriting(winFontObj, lineArray, textCDC.Text, ref textRect,
                                                                          ref verticalMaxCharSize,
                                                                          (int)textCDC.WinFontCDC.CharacterPitch,
                                                                          (int)textCDC.WinFontCDC.SpaceBetweenLines);
                    bitmapWidth = textRect.Width;
                    bitmapHeight = textRect.Height;
                }
                else
                {
                    Fonts.WNV3WindowsStrokeFont.GetTextRectangleForHorizontalWriting(winFontObj, lineArray, ref textRect,
                                                                          ref boxRect,
                                                                          (int)textCDC.WinFontCDC.CharacterPitch,
                                                                          (int)textCDC.WinFontCDC.SpaceBetweenLines);
                    bitmapWidth = textRect.Width;
                    bitmapHeight = textRect.Height;
                }
            }
            else
            {
                Fonts.WNV3WindowsStrokeFont.GetTextRectangleForHorizontalWriting(winFontObj, lineArray, ref textRect,
                                                                      ref boxRect,
                                                                      (int)textManagerInfo.WinFontCDC.CharacterPitch,
                                                                      (int)textManagerInfo.WinFontCDC.SpaceBetweenLines);
                bitmapWidth = textRect.Width;
                bitmapHeight = textRect.Height;
            }

            Fonts.WNV3WindowsStrokeFont.ReleaseWinfontObject(graphics, ref winFontObj, ref oldWinFontObj);
            graphics.Dispose();
            // Drawing aligns lines against this box, which equals the measured text size.
            bitmapDataBoundary = new Rectangle(0, 0, bitmapWidth, bitmapHeight);
        }

        /// <summary>
        /// Returns the packed bitmap and sets BitmapDataSize, BitmapSizeX and BitmapSizeY. Text
        /// made only of trailing CR or LF characters, or a failed render, gives an empty array and
        /// leaves the properties unchanged.
        /// </summary>
        public byte[] GenerateBitmapDataArray(bool isPartLib  = false)
        {
            byte[] bitmapDataArray = new byte[0];
            char [] newLineChar = Environment.NewLine.ToCharArray();
            // TrimEnd removes any trailing CR or LF characters, so text that holds only line
            // breaks draws nothing.
            if (!string.IsNullOrEmpty(textToBeDrawn.TrimEnd(newLineChar)))
            {
                // Use Managed function to create the Bitmap - Stand Alone
                Bitmap bmpImgForText = CreateMonoChromeBitmapForText(isPartLib);
                if (bmpImgForText == null)
                {
                    return bitmapDataArray;
                }
                int width = 0;
               
                // the following would be in number of bytes
                width = (bmpImgForText.Width + 7) / 8;
                // The totalsize would be in multiple of 4
                int totalSize = ((width * bmpImgForText.Height) + 3) / 4 * 4;

                bitmapDataArray = CreateBitmapByte(bmpImgForText, totalSize, width);

                bitmapDataSize = (uint)totalSize;
                bitmapSizeX = (short)bmpImgForText.Width;
                bitmapSizeY = (short)bmpImgForText.Height;
                bmpImgForText.Dispose();
            }

            return bitmapDataArray;
        }

        /// <summary>
        /// Copies the 1bpp pixels into totalSize bytes at actualByteWidth bytes per row, top row
        /// first and with no row padding; bytes after width*height stay zero. The unused trailing
        /// bits of each row are set before inversion, so they come out 0, and every byte is
        /// inverted and then mapped through getByteReverseTable.
        /// </summary>
        private byte[] CreateBitmapByte(Bitmap srcPic, int totalSize, int actualByteWidth)
        {
            byte[] convertedBitmap = new byte[totalSize];
            System.Drawing.Imaging.BitmapData bmData = srcPic.LockBits(new System.Drawing.Rectangle(0, 0, srcPic.Width, srcPic.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
            IntPtr Iptr = bmData.Scan0;
            // A negative stride means a bottom-up layout with Scan0 at the top row, so moving back
            // by (height-1) rows reaches the lowest address. For example, stride -4 and height 3
            // move back 12-4 = 8 bytes.
            if(bmData.Stride< 0)
            {
                Iptr -= (System.Math.Abs(bmData.Stride) * (srcPic.Height) + bmData.Stride);
            }
            int LengthToProcess = System.Math.Abs(bmData.Stride) * srcPic.Height;
            byte[] Buffer = new byte[LengthToProcess];

            Marshal.Copy(Iptr, Buffer, 0, LengthToProcess);

            int i = 0;
            int j = 1;
            int paddingZeroCount = 0;
            // For a bottom-up buffer the output is filled from the end backward and columns are
            // read right to left; reversing both gives top-down rows with bytes in order. The
            // padding count shifts the index, so 2 bytes per row, 5 rows and total 12 give a first
            // write at 11-2 = 9, and the padding stays at the end.
            if (bmData.Stride <0)
            {
                i = totalSize - 1;
                j = -1;
                paddingZeroCount = totalSize - (actualByteWidth * srcPic.Height);
                if(paddingZeroCount <0)
                    paddingZeroCount = 0;
            }

            for (int y = 0; y < srcPic.Height; y++)
            {
                for(int x = 0 ; x < actualByteWidth ; x++)
                {
                    int colvalue = x;
                    if (bmData.Stride < 0)
                    {
                        colvalue = actualByteWidth - x - 1;
                    }

                    byte bitmapByte = Buffer[y * System.Math.Abs(bmData.Stride) + colvalue];

                    //Clear the unwanted bits
                    if(colvalue == actualByteWidth-1 && (8 * actualByteWidth) != srcPic.Width)
                    {
                        int bitValueToBeSet = (8 - (srcPic.Width % 8)) ;
                        for(int k = 0 ; k < bitValueToBeSet; k++)  
                        {
                            BitOperations.SetBitAtPosition(ref bitmapByte, k, true);
                        }
                    }

                    //The Byte is being written into the Reverse Order
                    convertedBitmap[i - paddingZeroCount] = (byte)~bitmapByte;
                    convertedBitmap[i - paddingZeroCount] = WNVHelperFunction.getByteReverseTable(convertedBitmap[i - paddingZeroCount]);
                    i = i + j;
                }
            }

            srcPic.UnlockBits(bmData);

            return convertedBitmap;
        }

    }
}
