/*
 * Renders ladder rungs into print-preview page images and lays out and draws page header and
 * footer text. SetHorizontalPages adds one PrintItem per column band to printPageList, and
 * CreatePagesForPreview later reads that list by page number. CreatePagesForPreview crops each
 * rung between its start and end offsets, renders it through ScreenManager.RePrintScreen, scales
 * it by the zoom factor and stacks it down the page. For headers and footers, ProcessHeaderFooter
 * fills in page-number tokens, StringToLines and GetNoOfLines cap the line count, and the
 * FormatHeaderFooterString variants trim each line to the width before the Print methods draw it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace WINDLDR
{
	partial class PrintManagement
	{
        /// <summary>
        /// Creating pages for print preview thumbnail images
        /// </summary>
        /// <param name="graphics"></param>
        private void CreatePagesForPreview(System.Drawing.Graphics graphics, int ladderImageWidth, int pageCount)
        {
            // Any exception is shown in a message box and the method returns, so the page may be
            // left partly drawn.
            try
            {

                // The ladder is fetched once and kept, and PrintHeaderForLadderDiagram later reads
                // its subroutine and macro lists.
                if (ladder == null)
                {
                    ladder = mainForm.ScreenManager.GetMainProgram();
                }
                float scaling = printSettings.Printitems.LadderSettings.PrintZoomFactor;
                int rungElementWidth = (int)(WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementWidth() + WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth);
                // The first division is integer division, and Convert.ToInt32 then rounds.
                // Example: width 1000, element 50, zoom 0.75 gives 20 / 0.75 = 26.67, which rounds
                // to 27; the decrement makes it 26; then 1000 < (int)(27*50*0.75) = 1012, so the
                // check below lowers it to 25.
                int columns = Convert.ToInt32(ladderImageWidth / rungElementWidth / scaling);
                columns--;
                if (ladderImageWidth < (int)((columns + 1) * rungElementWidth * scaling))
                {
                    columns--;
                }
                
                // The average character height is the pixel height of one comment or mnemonic text
                // line, and LadderLineHeight is the height of one ladder line.
                double ladderLineHeight = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                int ladderHeight = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineHeight;
                // Both factors are truncated to int before they are multiplied, giving the
                // vertical gap between rungs when they are not drawn as one continuous rung.
                int ladderspace = (int)WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineSeperator * (int)WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                _ = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight;
                _ = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineHeight;

                // pageCount is 1-based, and printPageList is indexed from zero.
                int pageNo = pageCount - 1;
                graphics.Clear(Color.White);
                PrintItem printItem = (PrintItem)printPageList[pageNo];
                int programID = printItem.ProgramID;
                int startRungIndex = printItem.GetStartRungIndex;
                int endRungIndex = printItem.GetEndRungIndex;
                PRINT_INFO startItem = printItem.GetStartDataType;
                PRINT_INFO endItem = printItem.GetEndDataType;
                int startLine = printItem.GetStartLine;
                int endLine = printItem.GetEndLine;
                int startColumn = printItem.StartColumn;
                int startLineOffset = 0; // The offset of the start line (First line to be printed).
                int endLineOffset = 0; // The offset of the last line to be printed.
                
                IProgram prog = mainForm.ScreenManager.GetProgram(programID);
                IRung startRung = prog.GetRung(startRungIndex);
                int rungcommentlinestodisplay = startRung.GetNumberOfRungCommentLinesToDisplay();
                int ladderlinestodisplay = startRung.GetNumberOfLadderLinesToDisplay();

                IRung endRung = prog.GetRung(endRungIndex);
                int endcommentlinestodisplay = endRung.GetNumberOfRungCommentLinesToDisplay();
                int endladderlinestodisplay = endRung.GetNumberOfLadderLinesToDisplay();
                int endmnemoniclinestodisplay = endRung.GetNumberOfMnemonicLinesToDisplay();

                switch (startItem)
                {
                    case PRINT_INFO.RUNGCOMMENT:
                        startLineOffset = (int)(startLine * ladderLineHeight);
                        break;
                    case PRINT_INFO.LADDER:
                        startLineOffset = (startLine * ladderHeight) + (int)(rungcommentlinestodisplay * ladderLineHeight);
                        break;
                    case PRINT_INFO.MNEMONIC:
                        startLineOffset = (int)(startLine * ladderLineHeight) + ((ladderlinestodisplay) * ladderHeight) + ((int)(rungcommentlinestodisplay * ladderLineHeight));
                        break;
                }
                // SEPARATOR ends the page after the whole rung, including every mnemonic line. An
                // end offset that stays 0 is treated further down as the full rung height.
                switch (endItem)
                {
                    case PRINT_INFO.RUNGCOMMENT:
                        endLineOffset = (int)(endLine * ladderLineHeight);
                        break;
                    case PRINT_INFO.LADDER:
                        endLineOffset = (endLine * ladderHeight) + (int)(endcommentlinestodisplay * ladderLineHeight);
                        break;
                    case PRINT_INFO.MNEMONIC:
                        endLineOffset = (int)(endLine * ladderLineHeight) + ((endladderlinestodisplay) * ladderHeight) + ((int)(endcommentlinestodisplay * ladderLineHeight));
                        break;
                    case PRINT_INFO.SEPARATOR:
                        endLineOffset = (int)(endmnemoniclinestodisplay * ladderLineHeight) + ((endladderlinestodisplay) * ladderHeight) + ((int)(endcommentlinestodisplay * ladderLineHeight));
                        break;
                }

                // y is the running top of the next rung image on the page, in scaled pixels.
                int y = 0;
                for (int i = startRungIndex; i <= endRungIndex; i++)
                {
                    IRung currRung = prog.GetRung(i);
                    // The X position of the right power rail, counted in element columns, sets how
                    // wide the rendered rung is in pixels.
                    int resource = currRung.GetRightPowerRailPosition().X;
                    int actualRungPixels = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.GetReferenceArea().X + (resource * rungElementWidth) + (int)WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth;
                    int rungSize = (int)(currRung.GetRungSizeInPixels());

                    //Added for Continuous Line in Print Preview
                    if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowContinuousRung && i != prog.GetRungCount() - 1)
                    {
                        rungSize += (int)WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                        WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ContiLineForCurrRungInPrintPreview = true;
                    }
                    else
                    {
                        WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ContiLineForCurrRungInPrintPreview = false;
                    }
                    int rungStartPosition = 0;
                    int rungEndPosition = actualRungPixels;
                    int rungontInTop = 0;
                    int rungontInBottom = rungSize;
                    // On later horizontal bands the crop starts at (startColumn + 1) element
                    // widths. Example: startColumn 10 with width 50 starts at 550.
                    if (startColumn != 0)
                    {
                        rungStartPosition = (startColumn + 1) * rungElementWidth;
                    }
                    else
                    {
                        rungStartPosition = 0;
                    }
                    // From here rungEndPosition is used as a crop width rather than a right edge.
                    if (actualRungPixels != rungStartPosition)
                    {
                        rungEndPosition = actualRungPixels - rungStartPosition;
                    }

                    Rectangle cropRectangle = new Rectangle();

                    bool isEmpty = false;

                    // When the rung is wider than one page, the crop width is capped. The first
                    // band (startColumn 0) gets columns + 1 elements, and later bands get columns
                    // elements.
                    if (resource > columns)
                    {
                        if (rungEndPosition > columns * rungElementWidth)
                        {
                            if (startColumn == 0)
                            {
                                rungEndPosition = (columns + 1) * rungElementWidth;
                            }
                            else
                            {
                                rungEndPosition = columns * rungElementWidth;
                            }
                        }
                        // A band that starts at or beyond the page's column count is flagged, and
                        // its width is then widened by one element.
                        if (startColumn >= columns)
                        {
                            isEmpty = true;
                        }
                    }

                    // Only the first and last rungs of the page are cropped vertically, and every
                    // rung between them is drawn at full height.
                    if (i.Equals(startRungIndex))
                    {
                        rungontInTop = startLineOffset;
                    }
                    if (i.Equals(endRungIndex))
                    {
                        if (endLineOffset != 0)
                        {
                            rungontInBottom = endLineOffset;
                        }
                    }
                    if (isEmpty)
                    {
                        rungEndPosition = rungEndPosition + rungElementWidth;
                    }

                    // If the right rail is not fixed and the rung ends before this band's first
                    // column, nothing is drawn. y still advances by the same amount as a drawn
                    // rung, so rows line up across horizontal bands.
                    if (!(WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed) && resource < startColumn)
                    {
                        y = y + (int)Math.Ceiling(rungontInBottom * scaling) - (int)Math.Ceiling(rungontInTop * scaling);
                        if (!WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowContinuousRung)
                        {
                            y = y + (int)Math.Ceiling(ladderspace * scaling);
                        }
                    }
                    else
                    {
                        // Bitmap needs a positive width and height, so the crop must leave at
                        // least one pixel each way.
                        Bitmap ladderImage = new Bitmap(rungEndPosition, rungontInBottom - rungontInTop);

                        Graphics imgGraphics = Graphics.FromImage(ladderImage);
                        imgGraphics.Clear(Color.White);

                        Rectangle destinationRect = new Rectangle(0, 0, actualRungPixels, rungSize);
                        // The source rectangle is in rung coordinates. Passing -rungontInTop
                        // shifts the drawing up, so the cropped top lands at row 0 of the bitmap.
                        Rectangle scourceRect = new Rectangle(rungStartPosition, rungontInTop, rungEndPosition, rungontInBottom - rungontInTop);
                        // UseDefaultColor is a global setting, and it is true only for the length
                        // of this RePrintScreen call.
                        WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.UseDefaultColor = true;
                        mainForm.ScreenManager.RePrintScreen(imgGraphics, scourceRect, destinationRect, programID, printSettings.Printitems.LadderSettings.PrintRungNumbers, -rungontInTop, i);
                        imgGraphics.Dispose();
                        WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.UseDefaultColor = false;

                        Image image = (Image)ladderImage;
                        // The rung is scaled by the zoom factor and rounded up. Example: 400x120
                        // at 0.75 gives 300x90. The bitmap is then repainted with bicubic
                        // interpolation from the unscaled image.
                        Bitmap newImage = new Bitmap(image, new Size((int)Math.Ceiling(image.Width * scaling), (int)Math.Ceiling(image.Height * scaling)));
                        Graphics sourceCropBitmap = Graphics.FromImage(newImage);
                        sourceCropBitmap.SmoothingMode = SmoothingMode.Default;
                        sourceCropBitmap.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        sourceCropBitmap.CompositingQuality = CompositingQuality.HighQuality;
                        sourceCropBitmap.DrawImage(image, new Rectangle(0, 0, newImage.Width, newImage.Height));
                        sourceCropBitmap.Flush(System.Drawing.Drawing2D.FlushIntention.Sync);
                        sourceCropBitmap.Dispose();
                        // cropRectangle is never resized, so every rung is drawn at X = 0.
                        graphics.DrawImage(newImage, new Point(cropRectangle.Width, y));
                        graphics.Flush(FlushIntention.Sync);
                        image.Dispose();
                        newImage.Dispose();
                        // Rounding the top and bottom separately, rather than rounding their
                        // difference, matches the skipped-rung branch exactly.
                        y = y + (int)Math.Ceiling(rungontInBottom * scaling) - (int)Math.Ceiling(rungontInTop * scaling);
                        if (!WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowContinuousRung)
                        {
                            y = y + (int)Math.Ceiling(ladderspace * scaling);
                        }
                        ladderImage.Dispose();
                    }
                }
                // A full collection runs every GC_INTERVAL pages, including the first page (pageNo
                // 0), to release the many bitmaps made per page.
                if (pageNo % GC_INTERVAL == 0)
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
			}
			catch (Exception ex)
			{
                Console.WriteLine(ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}
        }

        /// <summary>
        /// Splits the rung into number of columns per page.
        /// </summary>
        /// <param name="rung"></param>
        /// <param name="printItm"></param>
        /// <param name="rungWidthMax"></param>
        /// <param name="printableAreaWidth"></param>
        public void SetHorizontalPages(IRung rung, PrintItem printItm, int rungWidthMax, int printableAreaWidth)
        {
            // This is ceiling division. Example: 25 columns with 10 per page gives 2 remainder 5,
            // so 3 pages.
            int hPageCount = rungWidthMax / noOfColumnsPerPage;
            if (rungWidthMax % noOfColumnsPerPage > 0)
            {
                hPageCount++;
            }
            int hPageCountTemp = 0;
            // For a page that holds only mnemonic lines of a single rung, the page count comes
            // from the measured width of those lines instead. It is used only when it is smaller.
            // Example: 1500 px over 1000 px printable width gives 2 pages.
            if ((printItm.GetStartDataType.Equals(PRINT_INFO.MNEMONIC) &&
                printItm.GetEndDataType.Equals(PRINT_INFO.MNEMONIC))
                || (printItm.GetStartDataType.Equals(PRINT_INFO.MNEMONIC) &&
                printItm.GetEndDataType.Equals(PRINT_INFO.SEPARATOR)))
            {
                if (printItm.GetStartRungIndex.Equals(printItm.GetEndRungIndex))
                {
                    int lineLength = GetWidthOfMnemonicLine(rung,
                    printItm.GetStartLine, printItm.GetEndLine, rungWidthMax);
                    hPageCountTemp = lineLength / printableAreaWidth;
                    if (lineLength % printableAreaWidth > 0)
                    {
                        hPageCountTemp++;
                    }
                    if (hPageCountTemp < hPageCount)
                    {
                        hPageCount = hPageCountTemp;
                    }
                }
            }
            // StartColumn is set on the original item before each Clone, so each listed copy keeps
            // its own band. Afterwards the original is left with the last band's value.
            for (int i = 0; i < hPageCount; i++)
            {
                printItm.StartColumn = i * noOfColumnsPerPage;
                PrintItem cloneItem = printItm.Clone();
                printPageList.Add(cloneItem);
            }
        }

        /// <summary>
        /// Both page tokens are replaced in turn. Example: page 3 of 10 gives "-3-" for strPageNo
        /// and "-3/10-" for strMaxPageNo. The input must be non-null.
        /// </summary>
        private string ProcessHeaderFooter(string originalHeaderFooter)
        {
            return originalHeaderFooter.Replace(strPageNo, "-" + pageNumber.ToString() + "-").
                Replace(strMaxPageNo, "-" + pageNumber.ToString() + "/" + maxPagePrinted.ToString() + "-");
        }

        /// <summary>
        /// Formats the header and footer string.
        /// </summary>
        /// <param name="graphicsOject"></param>
        /// <param name="headerFooterAlignment"> Header/footer alignment value.</param>
        /// <param name="font"> Font of the header/footer text.</param>
        /// <param name="strHeaderFooter"> Header Footer string</param>
        /// <param name="leftPoint">Printable area's left position.</param>
        /// <param name="rightPoint">Printable area's right position.</param>
        /// <returns>Formatted string corresponding the alignment text style.</returns>
        private string FormatHeaderFooterString(
            Graphics graphicsOject,
            bool? headerFooterAlignment,
            Font font,
            string strHeaderFooter,
            int leftPoint,
            int rightPoint)
        {
            // The result starts with a line break. Callers split it with RemoveEmptyEntries, so
            // that break and any blank lines in the setting produce no output line.
            string printHeaderFooterStyle = "\r\n";
            string[] lines = strHeaderFooter.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            // Calculte Width size using string which consists of 2 characters(AA) and 1 character(A).
            float spaceWidth = graphicsOject.MeasureString("AA", font).Width - graphicsOject.MeasureString("A", font).Width;
            // Example: 800 px between the edges with 10 px per character gives 80 - 1 = 79
            // characters per line.
            int charsPerWidth = (int)((rightPoint - leftPoint) / spaceWidth) - 1;
            string temporarystrHeaderFooter = "";
            // At most HEADER_FOOTER_LINE_COUNT non-empty lines are kept, and any further lines are
            // dropped.
            int linesToBeSelected = (lines.Length < HEADER_FOOTER_LINE_COUNT) ? lines.Length : HEADER_FOOTER_LINE_COUNT;
            for (int line = 0; line < linesToBeSelected; line++)
            {
                string headerFooterLine = lines[line];
                // A null alignment means centred: the middle slice is kept. Example: 100
                // characters with room for 79 starts at (100 - 79) / 2 = 10.
                if (!headerFooterAlignment.HasValue)
                {
                    if (headerFooterLine.Length > charsPerWidth)
                    {
                        temporarystrHeaderFooter = headerFooterLine.Substring((headerFooterLine.Length - charsPerWidth) / 2, charsPerWidth);
                    }
                    else
                    {
                        temporarystrHeaderFooter = headerFooterLine;
                    }
                }
                else if (headerFooterAlignment == true)
                {
                    if (headerFooterLine.Length > charsPerWidth)
                    {
                        temporarystrHeaderFooter = headerFooterLine.Substring(0, charsPerWidth);
                    }
                    else
                    {
                        temporarystrHeaderFooter = headerFooterLine;
                    }
                }
                else if (headerFooterAlignment == false)
                {
                    if (headerFooterLine.Length > charsPerWidth)
                    {
                        temporarystrHeaderFooter = headerFooterLine.Substring(headerFooterLine.Length - charsPerWidth, charsPerWidth);
                    }
                    else
                    {
                        temporarystrHeaderFooter = headerFooterLine;
                    }
                }
                printHeaderFooterStyle += temporarystrHeaderFooter + "\r\n";
            }
            return printHeaderFooterStyle;
        }

        /// <summary>
        /// Works the same as FormatHeaderFooterString, but each line has only one third of the
        /// width, matching one cell of the three-cell footer.
        /// </summary>
        private string FormatHeaderFooterString_Landscape(
            Graphics graphicsOject,
            bool? headerFooterAlignment,
            Font font,
            string strHeaderFooter,
            int leftPoint,
            int rightPoint)
        {
            string printHeaderFooterStyle = "\r\n";
            string[] lines = strHeaderFooter.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            // Calculte Width size using string which consists of 2 characters(AA) and 1 character(A).
            float spaceWidth = graphicsOject.MeasureString("AA", font).Width - graphicsOject.MeasureString("A", font).Width;
            // Example: 900 px / 3 = 300, and 300 / 10 px per character gives 30 - 1 = 29
            // characters per line.
            int charsPerWidth = (int)((rightPoint - leftPoint) / 3 / spaceWidth) - 1;
            string temporarystrHeaderFooter = "";
            int linesToBeSelected = (lines.Length < HEADER_FOOTER_LINE_COUNT) ? lines.Length : HEADER_FOOTER_LINE_COUNT;
            for (int line = 0; line < linesToBeSelected; line++)
            {
                string headerFooterLine = lines[line];
                if (!headerFooterAlignment.HasValue)
                {
                    if (headerFooterLine.Length > charsPerWidth)
                    {
                        temporarystrHeaderFooter = headerFooterLine.Substring((headerFooterLine.Length - charsPerWidth) / 2, charsPerWidth);
                    }
                    else
                    {
                        temporarystrHeaderFooter = headerFooterLine;
                    }
                }
                else if (headerFooterAlignment == true)
                {
                    if (headerFooterLine.Length > charsPerWidth)
                    {
                        temporarystrHeaderFooter = headerFooterLine.Substring(0, charsPerWidth);
                    }
                    else
                    {
                        temporarystrHeaderFooter = headerFooterLine;
                    }
                }
                else if (headerFooterAlignment == false)
                {
                    if (headerFooterLine.Length > charsPerWidth)
                    {
                        temporarystrHeaderFooter = headerFooterLine.Substring(headerFooterLine.Length - charsPerWidth, charsPerWidth);
                    }
                    else
                    {
                        temporarystrHeaderFooter = headerFooterLine;
                    }
                }
                printHeaderFooterStyle += temporarystrHeaderFooter + "\r\n";
            }
            return printHeaderFooterStyle;
        }

        /// <summary>
        /// Truncates the strHeaderFooter string to maximum of noOfLines lines seperated by \n.
        /// </summary>
        /// <param name="strHeaderFooter"></param>
        /// <param name="noOfLines"></param>
        /// <returns></returns>
        private string StringToLines(string strHeaderFooter, int noOfLines)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Splitting on '\n' alone leaves any '\r' at the end of each line. Each line's
                // leading spaces show up as the empty tokens before its first word.
                string[] strLines = strHeaderFooter.Split('\n');
                for (int i = 0; i < strLines.Length; i++)
                {
                    string[] strArray = strLines[i].Split(' ');
                    char[] strChars = strLines[i].ToCharArray();
                    byte cntr = 0;
                    foreach (string strLine in strArray)
                    {
                        // Each empty token counts one leading space, and the loop stops at the
                        // first word. More than 125 leading spaces removes the first 61
                        // characters, and more than 50 removes the first 50. Example: "   abc"
                        // counts 3 and stays unchanged.
                        if (strLine == "")
                        {
                            cntr++;
                            continue;
                        }
                        else if (cntr > 125)
                        {
                            strLines[i] = strLines[i].Remove(0, 61);
                            break;

                        }
                        else if (cntr > 50)
                        {
                            strLines[i] = strLines[i].Remove(0, 50);
                            break;
                        }
                        else
                            break;
                    }
                }
                // Only the first noOfLines lines are kept, and each is written back with
                // AppendLine.
                int linesToBeSelected = (strLines.Length < noOfLines) ? strLines.Length : noOfLines;
                for (int i = 0; i < linesToBeSelected; i++)
                {
                    sb.AppendLine(strLines[i]);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the smaller of the line count and noOfLines. Example: "a\nb\nc" with 2 returns
        /// 2. Unlike FormatHeaderFooterString, blank lines are counted here.
        /// </summary>
        private int GetNoOfLines(string strHeaderFooter, int noOfLines)
        {
            StringBuilder sb = new StringBuilder();
            int linesToBeSelected;
            try
            {
                string[] strLines = strHeaderFooter.Split('\n');
                linesToBeSelected = (strLines.Length < noOfLines) ? strLines.Length : noOfLines;
                for (int i = 0; i < linesToBeSelected; i++)
                {
                    sb.AppendLine(strLines[i]);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return linesToBeSelected;
        }

        /// <summary>
        /// The height is (lines + 2) Courier New line heights at the scaled size, so an empty
        /// header still reserves two lines.
        /// </summary>
        public float GetHeaderHeightForLadder(float scalingFactor)
        {
            string header = printSettings.HeaderAndFooterSettings.Header;
            int noofLines = 0;
            if (!string.IsNullOrEmpty(header))
            {
                noofLines = GetNoOfLines(header, HEADER_FOOTER_LINE_COUNT);
            }           
            Font headerFont = new System.Drawing.Font("Courier New", (FONT_SIZE * scalingFactor));
            return (noofLines + 2) * headerFont.GetHeight();
        }
        /// <summary>
        /// Sizes the footer the same way as GetHeaderHeightForLadder: two extra line heights on top
        /// of the footer's capped line count.
        /// </summary>
        public float GetFooterHeightForLadder(float scalingFactor)
        {
            string footer = printSettings.HeaderAndFooterSettings.Footer;
            int noofLines = 0;
            if (!string.IsNullOrEmpty(footer))
            {
                noofLines = GetNoOfLines(footer, HEADER_FOOTER_LINE_COUNT);
            }            
            Font footerFont = new System.Drawing.Font("Courier New", (FONT_SIZE * scalingFactor));
            return (noofLines + 2) * footerFont.GetHeight();
        }
        /// <summary>
        /// Prints header on each page.
        /// </summary>
        /// <param name="graphicsOject"></param>
        /// <param name="font">font of header text.</param>
        /// <param name="topOffset">header text top offset.</param>
        /// <param name="leftOffset">header text left offset.</param>
        /// <param name="rightOffset">header text right offset</param>
        private void PrintHeader(Graphics graphicsOject,
            Font font,
            int topOffset,
            int leftOffset,
            int rightOffset)
        {
            // The capped header text is used only to measure the block's total height. The drawn
            // lines come from formatting the processed header again.
            bool? headerAlignment = printSettings.HeaderAndFooterSettings.HeaderAlignment;
            string strHeader = ProcessHeaderFooter(printSettings.HeaderAndFooterSettings.Header);
            if (!string.IsNullOrEmpty(strHeader))
            {
                strHeader = StringToLines(strHeader, HEADER_FOOTER_LINE_COUNT);
            }
            SizeF strSize = graphicsOject.MeasureString(strHeader, font);
         
            string headerString = FormatHeaderFooterString(graphicsOject, headerAlignment,
               font, ProcessHeaderFooter(printSettings.HeaderAndFooterSettings.Header), leftOffset, rightOffset);
            string[] lines = headerString.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // calculate height of the marquee as per number of lines.
            int offsetY = (int)(topOffset - strSize.Height);

            // In landscape the block is framed by a rectangle running from its top down to
            // topOffset.
            if (LandscapeFlag)
            {
                Pen p1 = new Pen(System.Drawing.Color.Black, 1);
                graphicsOject.DrawRectangle(p1, leftOffset, offsetY, rightOffset - leftOffset, topOffset - offsetY);
            }
            for (int line = 0; line < lines.Length; line++)
            {
                strSize = graphicsOject.MeasureString(lines[line], font);

                if (LandscapeFlag)
                {
                    int wordLength = lines[line].Length;
                    // In landscape each line loses one character at a time until its measured
                    // width fits between the two offsets.
                    while ((rightOffset - leftOffset) < strSize.Width)
                    {
                        wordLength -= 1;
                        lines[line] = lines[line].Substring(0, wordLength);
                        strSize = graphicsOject.MeasureString(lines[line], font);
                    }
                }

                int offsetXActual = 0;
                if (!headerAlignment.HasValue)
                {
                    // Centred lines split the spare width evenly, and a line wider than the area
                    // is clamped to the left edge just below.
                    offsetXActual = leftOffset + (int)(rightOffset - leftOffset - strSize.Width) / 2;
                }
                else if (headerAlignment == true)
                {
                    offsetXActual = leftOffset;
                }
                else if (headerAlignment == false)
                {
                    offsetXActual = (int)(rightOffset - strSize.Width);
                }
                if (offsetXActual < leftOffset)
                {
                    offsetXActual = leftOffset;
                }
                graphicsOject.DrawString(lines[line], font, Brushes.Black, offsetXActual, offsetY);
                offsetY += (int)Math.Ceiling(strSize.Height);
            }
        }
        /// <summary>
        /// Prints footer on each page.
        /// </summary>
        /// <param name="graphicsOject"></param>
        /// <param name="font">font of footer text.</param>
        /// <param name="bottomOffset">footer text top offset.</param>
        /// <param name="leftOffset">footer text left offset.</param>
        /// <param name="rightOffset">footer text right offset</param>
        /// <param name="Slot">slot text.</param>
        /// <param name="ModuleName">module name text.</param>
        private void PrintFooter_ExpansionModuleSeetings(Graphics graphicsOject,
            Font font,
            int bottomOffset,
            int leftOffset,
            int rightOffset, string Slot, string ModuleName)
        {
            // Footer text starts InputTypeCWRE526 below bottomOffset.
            bool? footerAlignment = printSettings.HeaderAndFooterSettings.FooterAlignment;
            string strformatedFooter = ProcessHeaderFooter(printSettings.HeaderAndFooterSettings.Footer);
            int offsetY = (int)(bottomOffset + InputTypeCWRE526);
            SizeF strSize;

            if (!string.IsNullOrEmpty(strformatedFooter))
            {
                strformatedFooter = StringToLines(strformatedFooter, HEADER_FOOTER_LINE_COUNT);
                strSize = graphicsOject.MeasureString(strformatedFooter, font);
            }
            else
            {
                strformatedFooter = StringToLines(ModuleName, 1);
                strSize = graphicsOject.MeasureString(strformatedFooter, font);
                offsetY = offsetY + (int)Math.Ceiling(strSize.Height);
            }
            string footerString = FormatHeaderFooterString_Landscape(graphicsOject, footerAlignment,
                font, ProcessHeaderFooter(printSettings.HeaderAndFooterSettings.Footer), leftOffset, rightOffset);
            string[] lines = footerString.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // calculate height of the marquee as per number of lines.
            int strWidth1, strWidth2, strWidth3;

            // The width is split into three equal cells. Example: left 100, right 1000 gives cell
            // edges at 100, 400 and 700.
            strWidth2 = leftOffset + (rightOffset - leftOffset) / 3;
            strWidth1 = leftOffset;
            strWidth3 = leftOffset + ((rightOffset - leftOffset) / 3) * 2;

            int offsetXActual = 0;
            for (int line = 0; line < lines.Length; line++)
            {
                strSize = graphicsOject.MeasureString(lines[line], font);
                if (LandscapeFlag)
                {
                    int wordLength = lines[line].Length;
                    // Lines are trimmed to fit a single cell, which is one third of the width.
                    while (((rightOffset - leftOffset) / 3) < strSize.Width )
                    {
                        wordLength -= 1;
                        lines[line] = lines[line].Substring(0, wordLength);
                        strSize = graphicsOject.MeasureString(lines[line], font);
                    }
                }
                // The footer text goes in the middle cell when alignment is null, the left cell
                // when it is true, and the right cell when it is false.
                if (!footerAlignment.HasValue)
                {
                    offsetXActual = strWidth2;
                }
                else if (footerAlignment == true)
                {
                    offsetXActual = strWidth1;
                }
                else
                {
                    offsetXActual = strWidth3;
                }
                graphicsOject.DrawString(lines[line], font, Brushes.Black, offsetXActual, offsetY);
                offsetY += (int)Math.Ceiling(strSize.Height);
            }

            // Create a black pen.  
            System.Drawing.Pen blackPen = new Pen(System.Drawing.Color.Black, 1);

            // Create rectangle.
            graphicsOject.DrawRectangle(blackPen, leftOffset, bottomOffset, rightOffset - leftOffset, offsetY - bottomOffset);

            graphicsOject.DrawLine(blackPen, strWidth2, bottomOffset, strWidth2, offsetY);
            graphicsOject.DrawLine(blackPen, strWidth3, bottomOffset, strWidth3, offsetY);

            // Slot and ModuleName go back to the first text row and fill the two cells the footer
            // text does not use. With true, Slot is in the middle and ModuleName on the right.
            // With false, Slot is on the left and ModuleName in the middle.
            offsetY = (int)(bottomOffset + InputTypeCWRE526);

            if (!footerAlignment.HasValue)
            {
                offsetXActual = strWidth1;
                graphicsOject.DrawString(Slot, font, Brushes.Black, offsetXActual, offsetY);
                graphicsOject.DrawString(ModuleName, font, Brushes.Black, strWidth3, offsetY);
            }
            else if (footerAlignment == true)
            {
                offsetXActual = strWidth2;
                graphicsOject.DrawString(Slot, font, Brushes.Black, offsetXActual, offsetY);
                graphicsOject.DrawString(ModuleName, font, Brushes.Black, strWidth3, offsetY);
            }
            else
            {
                offsetXActual = strWidth1;
                graphicsOject.DrawString(Slot, font, Brushes.Black, offsetXActual, offsetY);
                graphicsOject.DrawString(ModuleName, font, Brushes.Black, strWidth2, offsetY);
            }
        }


        /// <summary>
        /// Prints header on each page.
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="actualPageOffset">printable area margins of the page.</param>
        /// <param name="programID">program whose header is printed, -1 for none.</param>
        public void PrintHeaderForLadderDiagram(Graphics graphicsObject,
            Margins actualPageOffset, int programID)
        {
            // The font grows with the ladder zoom factor, so the header scales with the rungs.
            Font headerFont = new Font("Courier New", (printSettings.Printitems.LadderSettings.PrintZoomFactor * FONT_SIZE));
            ILadderSettings ladderPrintSettings = printSettings.Printitems.LadderSettings;
            bool? headerAlignment = printSettings.HeaderAndFooterSettings.HeaderAlignment;
            string strHeader;
            // A subroutine's or user macro's stored info replaces the configured header for that
            // program. Any other ID, or -1, uses the configured header with its page tokens filled
            // in.
            if (programID != -1)
            {
                if (ladder.SubroutineInfoList.ContainsKey(programID))
                {
                    strHeader = ladder.SubroutineInfoList[programID];
                }
                else if (ladder.UserDefineMacroInfoList.ContainsKey(programID))
                {
                    strHeader = ladder.UserDefineMacroInfoList[programID];
                }
                else
                {
                    strHeader = ProcessHeaderFooter(printSettings.HeaderAndFooterSettings.Header);

                }
            }
            else
            {
                strHeader = ProcessHeaderFooter(printSettings.HeaderAndFooterSettings.Header);
            }
            
            if (!string.IsNullOrEmpty(strHeader))
            {
                strHeader = StringToLines(strHeader, HEADER_FOOTER_LINE_COUNT);
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendLine();
            sb.Append(strHeader);
            strHeader = sb.ToString();
            strHeader = FormatHeaderFooterString(graphicsObject, headerAlignment,
                 headerFont, strHeader, actualPageOffset.Left, actualPageOffset.Right);

            string[] lines = strHeader.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            SizeF strSize;
            int offsetX;
            // calculate height of the marquee as per number of lines.
            int offsetY = actualPageOffset.Top;

            for (int line = 0; line < lines.Length; line++)
            {
                // MeasureString leaves out trailing spaces by default, so their width is added
                // back. This lets centred and right-aligned lines keep their trailing padding.
                // Example: "ABC  " adds two space widths.
                string selString = lines[line];
                string sel1String = selString.TrimEnd();
                int spaceCount = selString.Length - sel1String.Length;
                strSize = graphicsObject.MeasureString(lines[line], headerFont);
                strSize.Width = graphicsObject.MeasureString(" ", headerFont).Width * spaceCount + strSize.Width;
                if (!headerAlignment.HasValue)
                {
                    offsetX = actualPageOffset.Left + (int)(actualPageOffset.Right - actualPageOffset.Left - strSize.Width) / 2;
                }
                else if (headerAlignment == true)
                {
                    offsetX = actualPageOffset.Left;
                }
                else
                {
                    offsetX = (int)(actualPageOffset.Right - strSize.Width);
                }
                // A line wider than the margins would start left of the left margin, so it is
                // pinned to the left margin.
                if (offsetX < actualPageOffset.Left)
                {
                    offsetX = actualPageOffset.Left;
                }
                graphicsObject.DrawString(lines[line], headerFont, Brushes.Black, offsetX, offsetY);
                offsetY += (int)Math.Ceiling(strSize.Height);
            }
        }
	}
}
