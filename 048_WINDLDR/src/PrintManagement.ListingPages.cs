/*
 * Draws the report's printable pages onto a GDI+ Graphics surface. It draws a cover page of
 * ladder, user and programmer details, then paginated listings of function area settings, cross
 * reference entries, tag names and extended data registers. Each listing method is called once per
 * page with a 1-based page number. It draws the shared header through PrintHeader, works out how
 * many text rows fit between TOP_OFFSET and BOTTOM_OFFSET from the height of a measured sample
 * string, takes that page's slice of a preloaded string list, and then draws the footer. On the
 * first page a bold centered title uses the top rows, so each page's slice is shifted back by that
 * many rows. The listing methods catch drawing exceptions and show them in an error message box
 * instead of passing them to the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WINDLDR
{
    internal partial class PrintManagement
    {
        #region Printing functions
        /// <summary>
        /// Prints the cover page of the report
        /// </summary>
        /// <param name="graphicsOject"></param>
        private void PrintCoverPage(Graphics graphicsOject)
        {
            // Row index for the cover page. Each text line is drawn at top + row * measured line
            // height, so adding one moves down one line. Rows before 1 are never used.
            int currentPrintY = 1;
            Font coverPageFont = new Font("Courier New", FONT_SIZE);
            int top = completePageArea.Top + GC_INTERVAL;
            int right = completePageArea.Right - GC_INTERVAL;
            int left = completePageArea.Left + GC_INTERVAL;
            // Height of a sample line, used to place the underlines under the user and title
            // fields no matter which text was measured for that field.
            SizeF lineMeasurments = graphicsOject.MeasureString("Line", coverPageFont);
            string strToPrint = string.Empty;
            SizeF stringInfo;
            // The creation date is right-aligned by starting it at right minus its measured width.
            // It sits at row 1 (top + one height) and does not advance currentPrintY.
            if (printSettings.CoverPageSettings.LadderInfoCPS.CreatedOn)
            {
                strToPrint = printSettings.LadderInfoSettings.LadderInfo.CreatedOn.ToString
                    (GlobalFunctions.GetSystemDateFormat());
                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black, right - stringInfo.Width
                                           , top + stringInfo.Height);
            }

            // The counter is pre-incremented and then post-incremented, so the control number
            // always lands on row 2 and the counter ends at 3, whether or not the date was
            // printed.
            if (printSettings.CoverPageSettings.LadderInfoCPS.ControlNo)
            {
                strToPrint = xmlResourceManager.GetMLString("LADDERINFO_CONTROL", "Control No.:")
                          + printSettings.LadderInfoSettings.LadderInfo.ControlNo;
                currentPrintY++;

                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black, right - stringInfo.Width
                                           , top + (currentPrintY++ * stringInfo.Height));
            }

            // Leaves a four-row gap between blocks. For example, after the control number the
            // counter goes from 3 to 7.
            currentPrintY = currentPrintY + 4;

            // The recipient company is drawn on the current row. After the row advances, a
            // 200-unit underline is drawn from the left margin at the new row's Y, which is the
            // bottom edge of the text just drawn.
            if (printSettings.CoverPageSettings.UserInfoCPS.Company)
            {
                strToPrint = xmlResourceManager.GetMLString("IDES_TO", "To:")
                          + printSettings.LadderInfoSettings.UserInfo.Company;

                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black, left
                                           , top + (currentPrintY++ * stringInfo.Height));
                graphicsOject.DrawLine(Pens.Black, left, top + (currentPrintY * lineMeasurments.Height),
                                                   left + 200, top + (currentPrintY * lineMeasurments.Height));
            }
            // The department and name fields follow the same pattern: text on the current row,
            // then an underline at the next row's Y.
            if (printSettings.CoverPageSettings.UserInfoCPS.Department) 
            {
                strToPrint = printSettings.LadderInfoSettings.UserInfo.Department;
                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black, left
                                           , top + (currentPrintY++ * stringInfo.Height));
                graphicsOject.DrawLine(Pens.Black, left, top + (currentPrintY * lineMeasurments.Height),
                                                   left + 200, top + (currentPrintY * lineMeasurments.Height));
            }
            if (printSettings.CoverPageSettings.UserInfoCPS.Name)
            {
                strToPrint = printSettings.LadderInfoSettings.UserInfo.Name;
                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black, left
                                           , top + (currentPrintY++ * stringInfo.Height));
                graphicsOject.DrawLine(Pens.Black, left, top + (currentPrintY * lineMeasurments.Height),
                                                   left + 200, top + (currentPrintY * lineMeasurments.Height));
            }
            // The address label is drawn without advancing the row. The value then starts right
            // after the label's measured width, inside a box one line high. The box is as wide as
            // the page minus 200 minus the label width, so the address uses exactly one row.
            if (printSettings.CoverPageSettings.UserInfoCPS.Address)
            {
                string strAddresssAbbr = xmlResourceManager.GetMLString("USERINFO_ADDRESS", "Address:");
                SizeF addressAbbrSizeF = graphicsOject.MeasureString(strAddresssAbbr, coverPageFont);
                graphicsOject.DrawString(strAddresssAbbr, coverPageFont, Brushes.Black, left
                    , top + (currentPrintY * addressAbbrSizeF.Height));
                strToPrint = printSettings.LadderInfoSettings.UserInfo.Address;
                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                PointF address = new PointF(left + addressAbbrSizeF.Width, top + (currentPrintY++ * stringInfo.Height));
                // The text format aligns to the top-left of the box. FitBlackBox keeps glyphs
                // inside the layout rectangle.
                StringFormat sFromat = new StringFormat();
                sFromat.LineAlignment = StringAlignment.Near;
                sFromat.Alignment = StringAlignment.Near;
                sFromat.FormatFlags = StringFormatFlags.FitBlackBox;
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black, new RectangleF(address, new SizeF(
                        completePageArea.Width - 200 - addressAbbrSizeF.Width, stringInfo.Height)), sFromat);
            }
            // Phone and fax are each drawn as a localized label plus the value, one row apiece, at
            // the left margin.
            if (printSettings.CoverPageSettings.UserInfoCPS.Phone)
            {
                strToPrint = xmlResourceManager.GetMLString("USERINFO_PHONE", "Phone:")
                          + printSettings.LadderInfoSettings.UserInfo.Phone;
                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black, left
                                           , top + (currentPrintY++ * stringInfo.Height));
            }
            if (printSettings.CoverPageSettings.UserInfoCPS.Fax)
            {
                strToPrint = xmlResourceManager.GetMLString("USERINFO_FAX", "Fax:")
                           + printSettings.LadderInfoSettings.UserInfo.Fax;
                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black, left
                                           , top + (currentPrintY++ * stringInfo.Height));
            }


            // Another four-row gap separates the user block from the ladder title, delivery date
            // and version block.
            currentPrintY = currentPrintY + 4;
            // The title is underlined in the same way as the user fields, one row below the text's
            // top.
            if (printSettings.CoverPageSettings.LadderInfoCPS.Title)
            {
                strToPrint = xmlResourceManager.GetMLString("LADDERINFO_TITLE", "Title:")
                          + printSettings.LadderInfoSettings.LadderInfo.Title;
                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black, left
                                           , top + (currentPrintY++ * stringInfo.Height));
                graphicsOject.DrawLine(Pens.Black, left, top + (currentPrintY * stringInfo.Height),
                                                   left + 200, top + (currentPrintY * lineMeasurments.Height));
            }
            // The delivery date uses the same system date format as the creation date at the top
            // right.
            if (printSettings.CoverPageSettings.LadderInfoCPS.DeliveredOn)
            {
                strToPrint = xmlResourceManager.GetMLString("LADDERINFO_DELIVERED", "Delivered on:")
                        + printSettings.LadderInfoSettings.LadderInfo.DeliveredOn.ToString
                                    (GlobalFunctions.GetSystemDateFormat());
                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black, left
                                           , top + (currentPrintY++ * stringInfo.Height));
            }
            if (printSettings.CoverPageSettings.LadderInfoCPS.Version) 
            {
                strToPrint = xmlResourceManager.GetMLString("LADDERINFO_VER", "Ver.:")
                            + printSettings.LadderInfoSettings.LadderInfo.Version;
                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black, left
                                           , top + (currentPrintY++ * stringInfo.Height));
            }

            // The programmer block begins after another four-row gap. It is left-aligned at a
            // fixed 300 units in from the right margin instead of at the left margin.
            currentPrintY = currentPrintY + 4;
            if (printSettings.CoverPageSettings.ProgrammerInfoCPS.Company)
            {
                strToPrint = printSettings.LadderInfoSettings.ProgrammerInfo.Company;
                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black, right - 300
                                           , top + (currentPrintY++ * stringInfo.Height));
            }
            if (printSettings.CoverPageSettings.ProgrammerInfoCPS.Department)
            {
                strToPrint = printSettings.LadderInfoSettings.ProgrammerInfo.Department;
                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black, right - 300
                                           , top + (currentPrintY++ * stringInfo.Height));
            }
            if (printSettings.CoverPageSettings.ProgrammerInfoCPS.Name)
            {
                strToPrint = xmlResourceManager.GetMLString("USERINFO_NAME", "Name:")
                           + printSettings.LadderInfoSettings.ProgrammerInfo.Name;
                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black, right - 300
                                           , top + (currentPrintY++ * stringInfo.Height));
            }
            // The programmer address label and value share a row, like the user address. Here the
            // box is only 300 minus the label width wide and two lines high, so a long address
            // wraps onto a second line.
            if (printSettings.CoverPageSettings.ProgrammerInfoCPS.Address)
            {
                string strAddresssAbbr = xmlResourceManager.GetMLString("USERINFO_ADDRESS", "Address:");
                SizeF addressAbbrSizeF = graphicsOject.MeasureString(strAddresssAbbr, coverPageFont);
                graphicsOject.DrawString(strAddresssAbbr, coverPageFont, Brushes.Black, right - 300
                    , top + (currentPrintY * addressAbbrSizeF.Height));
                strToPrint = printSettings.LadderInfoSettings.ProgrammerInfo.Address;
                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                PointF address = new PointF(right - 300 + addressAbbrSizeF.Width, top + (currentPrintY++ * stringInfo.Height));
                // When the single-line measured width does not fit the box, an extra row is
                // reserved for the wrapped line so the phone line does not overlap it. For
                // example, with a label width of 70 the box is 230 wide; an address 260 wide
                // advances the counter by two rows in total.
                if (stringInfo.Width > (300 - addressAbbrSizeF.Width))
                {
                    currentPrintY++;
                }
                StringFormat sFromat = new StringFormat();
                sFromat.LineAlignment = StringAlignment.Near;
                sFromat.Alignment = StringAlignment.Near;
                sFromat.FormatFlags = StringFormatFlags.FitBlackBox;
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black, new RectangleF(address, new SizeF(
                       300 - addressAbbrSizeF.Width, stringInfo.Height * 2)), sFromat);

            }
            if (printSettings.CoverPageSettings.ProgrammerInfoCPS.Phone)
            {
                strToPrint = xmlResourceManager.GetMLString("USERINFO_PHONE", "Phone:")
                            + printSettings.LadderInfoSettings.ProgrammerInfo.Phone;
                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black, right - 300
                                           , top + (currentPrintY++ * stringInfo.Height));
            }
            if (printSettings.CoverPageSettings.ProgrammerInfoCPS.Fax)
            {
                strToPrint = xmlResourceManager.GetMLString("USERINFO_FAX", "Fax:")
                          + printSettings.LadderInfoSettings.ProgrammerInfo.Fax;
                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black, right - 300
                                           , top + (currentPrintY++ * stringInfo.Height));
            }

            // The four-row gap is overridden just below whenever a comment exists, because the
            // comment block starts at a fixed row.
            currentPrintY = currentPrintY + 4;
            // The comment section is drawn only when the ladder comment text is non-empty.
            if (!printSettings.LadderInfoSettings.Comment.Equals(string.Empty))
            {
                // Fixes the comment heading at row 34, whatever number of fields were printed
                // above it.
                currentPrintY = 34;
                strToPrint = xmlResourceManager.GetMLString("PRINT_COMMENT_GROUP", "Comment");
                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                // The heading is centered on the full page width by starting at (page width minus
                // text width) / 2 from x = 0.
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black
                                  , ((completePageArea.Width - stringInfo.Width) / 2)
                                  , top + (currentPrintY++ * stringInfo.Height));
                // Only the width (page width minus 200) and height (200) of this rectangle are
                // reused. DrawRectangle below takes its Y from the following row, because the
                // counter advances between the two calls.
                RectangleF commentRectangle = new RectangleF(left
                                                        , top + (currentPrintY++ * stringInfo.Height)
                                                        , (completePageArea.Width - 200)
                                                        , 200);
                graphicsOject.DrawRectangle(Pens.Black, left, top + (currentPrintY++ * stringInfo.Height),
                                                commentRectangle.Width, commentRectangle.Height);
                strToPrint = printSettings.LadderInfoSettings.Comment;
                // The comment text goes in an inner box inset by InputType0_10V on the left and
                // top, 240 narrower than the page and 180 high, so it wraps inside the frame. With
                // the heading at row 34, the frame is at row 36 and this box starts at row 37 plus
                // the inset.
                RectangleF commentRectangle2 = new RectangleF(left + InputType0_10V
                                                        , top + InputType0_10V + (currentPrintY++ * stringInfo.Height)
                                                        , (completePageArea.Width - 240)
                                                        , 180);
                stringInfo = graphicsOject.MeasureString(strToPrint, coverPageFont);
                graphicsOject.DrawString(strToPrint, coverPageFont, Brushes.Black, commentRectangle2);
            }
            // Only this font is created here, and it is released once the cover page is drawn.
            coverPageFont.Dispose();
        }

        /// <summary>
        /// Prints the FAS content of the report
        /// </summary>
        /// <param name="graphicsOject"></param>
        /// <param name="pageCount"></param>
        private void PrintFAS(Graphics graphicsOject, int pageCount)
        {
            // This font is used for the header, the item rows and the footer, and the finally
            // block disposes it.
            Font faultFont = new Font("Courier New", FONT_SIZE);
            // Row counter for this page. It is 0 on page 1 to mean the title still needs drawing.
            // Later pages start their items at row 1.
            int statusCounter = (!pageCount.Equals(1)) ? 1 : 0;

            // The four offsets are turned into the margins used for every coordinate here: Top and
            // Left for rows, Right for right-aligned values, and Bottom for the footer.
            var actualMargins = CalculateActualMargins(new Margins(LEFT_OFFSET,
                RIGHT_OFFSET, TOP_OFFSET, BOTTOM_OFFSET), true);

            try
            {
                //print header
                PrintHeader(graphicsOject, faultFont, actualMargins.Top, actualMargins.Left, actualMargins.Right);

                // The printable height runs from the top offset to the bottom offset of the full
                // page area. Dividing it by the height of a measured sample gives the row
                // capacity; for example, 900 / 15 gives 60 rows.
                int pageTopMargin = completePageArea.Top + TOP_OFFSET;
                int printAreaHeight = completePageArea.Bottom - BOTTOM_OFFSET - pageTopMargin;
                SizeF faultLineMeasurments = graphicsOject.MeasureString("FAS", faultFont);
                int numLinesOnPage = (int)(printAreaHeight / faultLineMeasurments.Height);

                // With no items, the method returns after the header is drawn and without a
                // footer. The finally block still disposes the font.
                if (listFASItems.Count == 0)
                    return;

                // The title goes at row 1 and is centered on the page width using the bold
                // 11-point font. The counter then jumps to 3, so items begin two rows lower.
                if (statusCounter == 0)
                {
                    statusCounter = 1;
                    Font titleFont = new Font("Courier New", 11.0f, FontStyle.Bold);

                    string strTitle = xmlResourceManager.GetMLString("FUNCTION_AREA_0", "Function Area Settings");
                    SizeF titleSize = graphicsOject.MeasureString(strTitle, titleFont);
                    var xpos = (int)(completePageArea.Width - titleSize.Width) / 2;
                    var ypos = (int)(actualMargins.Top + statusCounter * titleSize.Height);
                    graphicsOject.DrawString(strTitle, titleFont, Brushes.Black, xpos, ypos);
                    titleFont.Dispose();

                    statusCounter += 2;
                }

                // Page p covers the indices from (p-1)*n - 2 up to p*n - 2, clamped to the list.
                // The -2 accounts for the rows the title takes on page 1. With n = 60, page 1
                // shows items 0 to 57 and page 2 starts at item 58.
                int pageEndIndex = numLinesOnPage * pageCount - 2;
                pageEndIndex = pageEndIndex <= listFASItems.Count ? pageEndIndex : listFASItems.Count;

                int pageStartIndex = (pageCount - 1) * numLinesOnPage - 2;
                pageStartIndex = (pageStartIndex > 0) ? pageStartIndex : 0;

                // listFASItems and listFASValues are read at the same index, so the values list
                // must hold at least as many entries as the items list.
                for (int itemCounter = pageStartIndex; itemCounter < pageEndIndex; ++itemCounter)
                {
                    string faultItemString = listFASItems[itemCounter];
                    string faultValueString = listFASValues[itemCounter];

                    SizeF valueMetrics = graphicsOject.MeasureString(faultValueString, faultFont);

                    // The item text is left-aligned at the left margin. The value shares the row
                    // and is right-aligned by starting at the right margin minus its measured
                    // width. Only the second call advances the row.
                    graphicsOject.DrawString(faultItemString, faultFont, Brushes.Black, actualMargins.Left,
                        actualMargins.Top + statusCounter * valueMetrics.Height);

                    graphicsOject.DrawString(faultValueString, faultFont, Brushes.Black,
                        actualMargins.Right - valueMetrics.Width,
                        actualMargins.Top + statusCounter++ * valueMetrics.Height);
                }

                PrintFooter(graphicsOject, faultFont, actualMargins.Bottom, actualMargins.Left, actualMargins.Right);
            }
            catch (Exception exception)
            {
                // The error is reported in a message box titled with the localized application
                // string. The method returns normally, so the caller goes on with the next page.
                MessageBox.Show(exception.Message, XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                faultFont.Dispose();
            }
        }
        /// <summary>
        /// Prints the Cross reference content of the report
        /// </summary>
        /// <param name="graphicsOject"></param>
        /// <param name="pageCount"></param>
        private void PrintCrossReference(Graphics graphicsOject, int pageCount)
        {
            // Entries are split on runs of three spaces, and empty parts are dropped. Seven spaces
            // between two words give three pieces: the word, an empty part that is removed, and "
            // b" with a leading space. That is why every part is trimmed later.
            string[] seperator = new string[1] { "   " };

            // These localized strings are matched against entry text. The program/configuration
            // prefix marks label entries, the line text marks line-number cells, and the device
            // address and comment texts end the look-ahead below.
            string strProgramConfig = xmlResourceManager.GetMLString("PROGRAM_0", "Program/Configuration");
            string strComment = xmlResourceManager.GetMLString("COMMENT_1", "Comment:");
            string strRung = xmlResourceManager.GetMLString("RUNG_0", "Rung");
            string strAllocNo = xmlResourceManager.GetMLString("ALLOCATION_NUMBER_1", "Device Address:");
            string strLine = xmlResourceManager.GetMLString("IDS_LINE", "Line");

            Font crossReferenceFont = new Font("Courier New", FONT_SIZE);
            // Row counter: 0 on page 1 until the title is drawn, and 1 on later pages.
            int statusCounter = (!pageCount.Equals(1)) ? 1 : 0;

            var actualMargins = CalculateActualMargins(new Margins(LEFT_OFFSET,
                RIGHT_OFFSET, TOP_OFFSET, BOTTOM_OFFSET), true);

            int pageTopMargin = completePageArea.Top + TOP_OFFSET;
            int printAreaHeight = completePageArea.Bottom - BOTTOM_OFFSET - pageTopMargin;
            // Width between the margins, used as the wrap limit for the next cell's x position.
            int textWidth = actualMargins.Right - actualMargins.Left;
            SizeF faultLineMeasurments = graphicsOject.MeasureString("FAS", crossReferenceFont);
            int numLinesOnPage = (int)(printAreaHeight / faultLineMeasurments.Height);


            try
            {
                //print header
                PrintHeader(graphicsOject, crossReferenceFont, actualMargins.Top, actualMargins.Left, actualMargins.Right);

                // An empty list leaves the page with only its header and no footer.
                if (listCrossReferenceStrings.Count == 0)
                    return;

                if (statusCounter == 0)
                {
                    statusCounter = 1;
                    Font titleFont = new Font("Courier New", 11.0f, FontStyle.Bold);

                    string strTitle = xmlResourceManager.GetMLString("CROSS_REFERENCE_0", "Cross Reference");
                    SizeF titleSize = graphicsOject.MeasureString(strTitle, titleFont);
                    var xpos = (int)(completePageArea.Width - titleSize.Width) / 2;
                    var ypos = (int)(actualMargins.Top + statusCounter * titleSize.Height);
                    graphicsOject.DrawString(strTitle, titleFont, Brushes.Black, xpos, ypos);
                    titleFont.Dispose();

                    statusCounter += 2;
                }

                // The page slice uses the same -2 title offset as the function area listing. It
                // counts list entries, including entries that are skipped or that share a row.
                int pageEndIndex = numLinesOnPage * pageCount - 2;
                pageEndIndex = pageEndIndex <= listCrossReferenceStrings.Count ? pageEndIndex : listCrossReferenceStrings.Count;

                int pageStartIndex = (pageCount - 1) * numLinesOnPage - 2;
                pageStartIndex = (pageStartIndex > 0) ? pageStartIndex : 0;

                // x is where the next cell starts in the rung-device layout. y counts cells on the
                // current row, from 1 to 4. yMax is the Y of the current row.
                var x = actualMargins.Left;
                var y = 1;
                float yMax = 0;

                for (int itemCounter = pageStartIndex; itemCounter < pageEndIndex; ++itemCounter)
                {
                    string deviceToPrint = listCrossReferenceStrings[itemCounter];
                    // Program/configuration label entries are dropped unless the settings ask for
                    // a label on each item.
                    if (!printSettings.CrossReferenceSettings.PrintLabelForEachItem &&
                        deviceToPrint.StartsWith(strProgramConfig))
                        continue;

                    string[] stringValue = deviceToPrint.Split(seperator, StringSplitOptions.RemoveEmptyEntries);
                    SizeF faultValueMetrics = graphicsOject.MeasureString(deviceToPrint, crossReferenceFont);

                    // In device-rung mode every entry starts at the left margin, so each entry
                    // gets its own row.
                    if (printSettings.CrossReferenceSettings.CrossReferenceOptionSelected == CrossReferenceOptions.DeviceRung)
                    {
                        x = actualMargins.Left;
                    }

                    // Whenever x is back at the left margin, a new row is started and the counter
                    // advances.
                    if (x == actualMargins.Left)
                    {
                        yMax = actualMargins.Top + statusCounter++ * faultValueMetrics.Height;
                    }

                    // Entries with two parts or fewer, such as headings and blank lines, are drawn
                    // whole at the left margin. In rung-device mode they also reset the cell
                    // position and count. A blank or all-space entry splits into zero parts and
                    // adds one more row as spacing.
                    if (stringValue.Length <= 2)
                    {
                        graphicsOject.DrawString(deviceToPrint, crossReferenceFont, Brushes.Black, actualMargins.Left, yMax);
                        if (printSettings.CrossReferenceSettings.CrossReferenceOptionSelected == CrossReferenceOptions.RungDevice)
                        {
                            x = actualMargins.Left;
                            y = 1; //Reset the device count.

                            if (stringValue.Length == 0)
                            {
                                statusCounter++;
                            }
                        }
                        continue;
                    }

                    for (int counter = 0; counter < stringValue.Length; ++counter)
                    {
                        stringValue[counter] = stringValue[counter].Trim();
                    }

                    // Device-rung rows place seven parts at fixed offsets of 0, 130, 180, 280,
                    // 410, 540 and 660. An entry with three to six parts raises an index
                    // exception, which the catch block reports.
                    if (printSettings.CrossReferenceSettings.CrossReferenceOptionSelected == CrossReferenceOptions.DeviceRung)
                    {
                        graphicsOject.DrawString(stringValue[0], crossReferenceFont, Brushes.Black, actualMargins.Left, yMax);
                        graphicsOject.DrawString(stringValue[1], crossReferenceFont, Brushes.Black, actualMargins.Left + 130, yMax);
                        graphicsOject.DrawString(stringValue[2], crossReferenceFont, Brushes.Black, actualMargins.Left + 180, yMax);
                        graphicsOject.DrawString(stringValue[3], crossReferenceFont, Brushes.Black, actualMargins.Left + 280, yMax);
                        graphicsOject.DrawString(stringValue[4], crossReferenceFont, Brushes.Black, actualMargins.Left + 410, yMax);
                        graphicsOject.DrawString(stringValue[5], crossReferenceFont, Brushes.Black, actualMargins.Left + 540, yMax);
                        graphicsOject.DrawString(stringValue[6], crossReferenceFont, Brushes.Black, actualMargins.Left + 660, yMax);
                    }
                    else
                    {
                        // Rung-device cells are about to wrap. If x plus the measured width of
                        // parts 1 and 2 plus 100 goes past textWidth, a new row starts. For
                        // example, x = 590 with a width of 80 gives 770, which is over 700, so the
                        // cell moves to the next row.
                        SizeF columnMetrics = graphicsOject.MeasureString(stringValue[1] + stringValue[2], crossReferenceFont);
                        if (x + columnMetrics.Width + 100f > textWidth)
                        {
                            x = actualMargins.Left;
                            yMax = actualMargins.Top + statusCounter++ * faultValueMetrics.Height;
                        }

                        // When part 2 holds the line text, the method counts the following entries
                        // up to four, stopping early at a blank, device address or comment entry.
                        // It then draws this same pair of parts that many times, 180 apart from x.
                        // x and y are not advanced here.
                        if (stringValue[2].Contains(strLine))
                        {
                            var currentX = (float)x;
                            int count = 0;
                            for (int i = itemCounter + 1; i < listCrossReferenceStrings.Count; i++)
                            {
                                var nextItem = listCrossReferenceStrings[i];
                                if (string.IsNullOrEmpty(nextItem) ||
                                    nextItem.Contains(strAllocNo) ||
                                    nextItem.Contains(strComment) ||
                                    count == 4)
                                    break;
                                count++;
                            }

                            for (var counter = 0; counter < count; ++counter)
                            {
                                graphicsOject.DrawString(stringValue[2], crossReferenceFont, Brushes.Black, currentX, yMax);
                                graphicsOject.DrawString(stringValue[3], crossReferenceFont, Brushes.Black, currentX + 80.0f, yMax);
                                currentX += 180.0f;
                            }
                        }
                        else
                        {
                            // A normal cell draws part 2 and, 80 units to the right, part 3, then
                            // moves one 180-unit cell to the right.
                            graphicsOject.DrawString(stringValue[2], crossReferenceFont, Brushes.Black, x, yMax);
                            graphicsOject.DrawString(stringValue[3], crossReferenceFont, Brushes.Black, x + 80.0f, yMax);

                            ++y;
                            x += 180;
                        }

                        // After the fourth cell y becomes 5. The layout then resets so the next
                        // entry starts a new row.
                        if (y > 4)
                        {
                            y = 1;
                            x = actualMargins.Left;
                        }
                    }
                }

                // The footer is drawn only after the page's entries are done.
                PrintFooter(graphicsOject, crossReferenceFont, actualMargins.Bottom, actualMargins.Left, actualMargins.Right);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                crossReferenceFont.Dispose();
            }
        }

        /// <summary>
        /// Prints the TagName list content of the report
        /// </summary>
        /// <param name="graphicsOject"></param>
        /// <param name="pageCount"></param>
        private void PrintTagNames(Graphics graphicsOject, int pageCount)
        {
            // Tag name entries are split on this single separator with empty parts kept, so an
            // empty field still holds its column position.
            string[] seperator = new string[1] { "ｧ" };

            Font crossReferenceFont = new Font("Courier New", FONT_SIZE);
            int statusCounter = (!pageCount.Equals(1)) ? 1 : 0;

            // The margins come from the same offsets as the other listings. Rows here are tracked
            // as a running Y (yMax) instead of a row counter.
            Margins actualMargins = CalculateActualMargins(new Margins(LEFT_OFFSET,
                RIGHT_OFFSET, TOP_OFFSET, BOTTOM_OFFSET), true);

            int pageTopMargin = completePageArea.Top + TOP_OFFSET;
            int printAreaHeight = completePageArea.Bottom - BOTTOM_OFFSET - pageTopMargin;
            _ = actualMargins.Right - actualMargins.Left;
            SizeF faultLineMeasurments = graphicsOject.MeasureString("FAS", crossReferenceFont);
            // The row capacity is worked out as in the other listings: printable height divided by
            // the height of a measured sample line.
            int numLinesOnPage = (int)(printAreaHeight / faultLineMeasurments.Height);

            try
            {
                //print header
                PrintHeader(graphicsOject, crossReferenceFont, actualMargins.Top, actualMargins.Left, actualMargins.Right);

                // With no tag names the page keeps only its header and gets no footer.
                if (listTagNameStrings.Count == 0)
                    return;

                float yMax = actualMargins.Top;

                // On page 1 the title is drawn one title height below the top margin. yMax then
                // moves down three title heights before the first entry.
                if (statusCounter == 0)
                {
                    Font titleFont = new Font("Courier New", 11.0f, FontStyle.Bold);

                    string strTitle = xmlResourceManager.GetMLString("Apltip_TagNameList", "Tag Name list");
                    SizeF titleSize = graphicsOject.MeasureString(strTitle, titleFont);
                    var xpos = (int)(completePageArea.Width - titleSize.Width) / 2;
                    var ypos = (int)(actualMargins.Top + titleSize.Height);
                    graphicsOject.DrawString(strTitle, titleFont, Brushes.Black, xpos, ypos);
                    titleFont.Dispose();

                    yMax += titleSize.Height * 3;
                    statusCounter = statusCounter + 3;
                }

                // The slice is shifted by three rows to match the title space on page 1. With n =
                // 60, page 1 shows entries 0 to 56 and page 2 starts at entry 57.
                int pageEndIndex = (numLinesOnPage * pageCount) - 3;
                pageEndIndex = (pageEndIndex <= listTagNameStrings.Count)
                               ? pageEndIndex : listTagNameStrings.Count;

                int pageStartIndex = ((pageCount - 1) * numLinesOnPage) - 3;
                pageStartIndex = pageStartIndex > 0 ? pageStartIndex : 0;

                /********
                 * Tag Name    Device      Type        Address
                 * *****/
                for (int itemCounter = pageStartIndex; itemCounter < pageEndIndex; ++itemCounter)
                {
                    string deviceString = listTagNameStrings[itemCounter];
                    var stringValue = deviceString.Split(seperator, StringSplitOptions.None);
                    var convertTo2 = new List<string>(stringValue);
                    // Fields past the fourth are joined back onto the fourth, with the separator
                    // between them, so an address containing the separator stays whole. For
                    // example, A,B,C,D,E,F becomes A,B,C and D+sep+E+sep+F.
                    if (convertTo2.Count > 4)
                    {
                        for (int i = 4; i < convertTo2.Count; i++)
                        {
                            convertTo2[3] += seperator[0];
                            convertTo2[3] += convertTo2[i];
                        }
                        convertTo2.RemoveRange(4, convertTo2.Count - 4);
                    }

                    stringValue = convertTo2.ToArray();
                    // The row height comes from measuring the whole unsplit entry.
                    SizeF deviceMesurement = graphicsOject.MeasureString(deviceString, crossReferenceFont);
                    
                    for (int i = 0; i < stringValue.Length; i++)
                    {
                        stringValue[i] = stringValue[i].Trim();
                    }

                    // The name is always at the left margin. With four fields, the others go to
                    // the device, type and address columns at offsets 150, 350 and 430.
                    graphicsOject.DrawString(stringValue[0], crossReferenceFont, Brushes.Black, actualMargins.Left, yMax);
                    if (stringValue.Length >= 4)
                    {
                        graphicsOject.DrawString(stringValue[1], crossReferenceFont, Brushes.Black, actualMargins.Left + 150, yMax);
                        graphicsOject.DrawString(stringValue[2], crossReferenceFont, Brushes.Black, actualMargins.Left + 350, yMax);
                        graphicsOject.DrawString(stringValue[3], crossReferenceFont, Brushes.Black, actualMargins.Left + 430, yMax);
                    }
                    else
                    {
                        // With fewer than four fields, fields 1 and 2 go to the type and address
                        // columns. An entry with fewer than three fields raises an index
                        // exception, which the catch block reports.
                        graphicsOject.DrawString(stringValue[1], crossReferenceFont, Brushes.Black, actualMargins.Left + 350, yMax);
                        graphicsOject.DrawString(stringValue[2], crossReferenceFont, Brushes.Black, actualMargins.Left + 430, yMax);
                    }
                    yMax += deviceMesurement.Height;
                }

                PrintFooter(graphicsOject, crossReferenceFont, actualMargins.Bottom, actualMargins.Left, actualMargins.Right);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                crossReferenceFont.Dispose();
            }
        }
        /// <summary>
        /// Prints the Extended data registers content of the report
        /// </summary>
        /// <param name="graphicsOject"></param>
        /// <param name="pageCount"></param>
        /// <param name="isPresetRange1"></param>
        private void PrintEXD(Graphics graphicsOject, int pageCount, bool isPresetRange1)
        {
            // Row counter: 0 on page 1 and 1 on later pages.
            int statusCounter = (!pageCount.Equals(1)) ? 1 : 0;
            Font pgmFont = new Font("Courier New", FONT_SIZE);

            Margins actualMargins = CalculateActualMargins(new Margins(LEFT_OFFSET,
                RIGHT_OFFSET, TOP_OFFSET, BOTTOM_OFFSET), true);

            try
            {
                //print header
                PrintHeader(graphicsOject, pgmFont, actualMargins.Top, actualMargins.Left, actualMargins.Right);

                int pageTopMargin = completePageArea.Top + TOP_OFFSET;
                int printAreaHeight = completePageArea.Bottom - BOTTOM_OFFSET - pageTopMargin;
                SizeF faultLineMeasurments = graphicsOject.MeasureString("FAS", pgmFont);
                int numLinesOnPage = (int)(printAreaHeight / faultLineMeasurments.Height);

                // An empty register list leaves only the header on the page.
                if (listEXDItems.Count == 0)
                    return;

                // The title is drawn only on page 1 of the first preset range. It then takes two
                // rows, like the function area title.
                if (statusCounter == 0 & isPresetRange1)
                {
                    statusCounter = 1;
                    Font titleFont = new Font("Courier New", 11.0f, FontStyle.Bold);

                    string strTitle = xmlResourceManager.GetMLString("EX_DATA_REGISTERS_SETTINGS");
                    SizeF titleSize = graphicsOject.MeasureString(strTitle, titleFont);
                    var xpos = (int)(completePageArea.Width - titleSize.Width) / 2;
                    var ypos = (int)(actualMargins.Top + statusCounter * titleSize.Height);
                    graphicsOject.DrawString(strTitle, titleFont, Brushes.Black, xpos, ypos);
                    titleFont.Dispose();

                    statusCounter = statusCounter + 2;
                }

                int pageEndIndex;
                int pageStartIndex;

                bool isCurrent = false;

                // First-range pages use the same -2 title offset. They stop at the range-2
                // heading, thanks to the break in the loop.
                if (isPresetRange1)
                {
                    pageStartIndex = ((pageCount - 1) * numLinesOnPage) - 2;
                    pageEndIndex = numLinesOnPage * pageCount - 2;

                    isCurrent = false;
                }
                else
                {
                    // For the second range, pages are offset by the position of the row whose
                    // trimmed text equals the localized range-2 heading, so page 1 starts at that
                    // heading. For example, with the heading at index 40 and n = 60, page 1 covers
                    // 40 to 99 and page 2 covers 100 to 159.
                    int index = listEXDItems.FindIndex(delegate (string s)
                    {
                        if (s.Trim().Equals(xmlResourceManager.GetMLString("PRESET_RANGE_2")))
                            return true;
                        else
                            return false;
                    });

                    pageStartIndex = (((pageCount - 1) * numLinesOnPage) + index);
                    pageEndIndex = index + (numLinesOnPage * pageCount);

                    // isCurrent marks the second range, which turns off the stop at the range-2
                    // heading inside the loop.
                    isCurrent = true;
                }

                // The end index is clamped to the list length. A negative start, such as one from
                // a heading that is not found, becomes 0.
                pageEndIndex = pageEndIndex <= listEXDItems.Count
                               ? pageEndIndex : listEXDItems.Count;

                pageStartIndex = pageStartIndex > 0 ? pageStartIndex : 0;

                for (int itemCounter = pageStartIndex; itemCounter < pageEndIndex; ++itemCounter)
                {
                    // listEXDItems and listEXDValues are read at the same index, so the values
                    // list must be at least as long.
                    string expansionData = listEXDItems[itemCounter];
                    string expansionDataRanges = listEXDValues[itemCounter];

                    // While printing the first range, reaching the range-2 heading ends the page,
                    // so no range-2 rows appear on first-range pages.
                    if (!isCurrent && expansionData.Trim().Equals(xmlResourceManager.GetMLString("PRESET_RANGE_2")))
                    {
                        break;
                    }

                    SizeF faultValueMetrics = graphicsOject.MeasureString(expansionDataRanges, pgmFont);

                    // The register label is left-aligned. Its range value shares the row and is
                    // right-aligned at the right margin minus its measured width. Only the second
                    // call advances the row.
                    graphicsOject.DrawString(expansionData, pgmFont, Brushes.Black,
                        actualMargins.Left, actualMargins.Top + statusCounter * faultValueMetrics.Height);

                    graphicsOject.DrawString(expansionDataRanges, pgmFont, Brushes.Black,
                        actualMargins.Right - faultValueMetrics.Width,
                        actualMargins.Top + statusCounter++ * faultValueMetrics.Height);
                }

                PrintFooter(graphicsOject, pgmFont, actualMargins.Bottom, actualMargins.Left, actualMargins.Right);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                pgmFont.Dispose();
            }
        }

        #endregion Printing functions
    }
}
