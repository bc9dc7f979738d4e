/*
 * Lays out and draws a printout of a ladder program in several sections. GenerateLadderPagesInfo
 * walks the main program and each unprotected subroutine and user-defined macro rung by rung. It
 * splits rungs at comment, ladder and mnemonic line boundaries and hands each page's start and end
 * points to SetHorizontalPages, which fills printPageList. CalculateMaxPageToBePrinted turns
 * printPageList.Count and the FAS, cross-reference, tag-name, EXD and expansion-module lists into
 * consecutive 1-based page ranges and a total. PagePrintMethod maps a requested page number onto
 * those ranges and draws the matching section. GetWidthOfMnemonicLine and its two helpers rebuild
 * a rung's mnemonic text lines to measure the widest one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

using Common;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WINDLDR
{
    partial class PrintManagement
    {
        #region Calculation Of Maxpages
        /// <summary>
        /// Gives every enabled section a page count and a 1-based first page, in this fixed order:
        /// cover, ladder, FAS, cross reference, tag names, EXD part 1, EXD part 2, expansion
        /// modules. Each start is one past the sum of the counts before it. A disabled section gets
        /// count 0 and start 0. The ladder count comes from printPageList, so
        /// GenerateLadderPagesInfo must run before this method for the count to be current.
        /// </summary>
        private void CalculateMaxPageToBePrinted(Graphics graphicsOject)
        {
            // Only the height of a sample string in this font is used, so every text section is
            // paged with the same row height.
            Font printFont = new Font("Courier New", FONT_SIZE);

            // The text sections are measured inside fixed top and bottom offsets, not inside the
            // ladder margins that GenerateLadderPagesInfo uses.
            int pageTopArea = completePageArea.Top + TOP_OFFSET;
            int pageBottomArea = completePageArea.Bottom - BOTTOM_OFFSET;
            SizeF stringSize = graphicsOject.MeasureString("FAS", printFont);
            int pageHeight = pageBottomArea - pageTopArea;


            // When the cover page is enabled it is always page 1, and the ladder section then
            // starts on page 2.
            if (this.printCoverPageFlag)
            {
                this.noOfCoverPages = 1;
                this.printCoverPageStart = this.noOfCoverPages;
            }
            else
            {
                this.noOfCoverPages = 0;
                this.printCoverPageStart = 0;
            }

            if (this.printLadderFlag)
            {
                // One page per entry in printPageList; an empty list gives the ladder section no
                // pages even when it is enabled.
                this.noOfLadderProgramPages = this.printPageList.Count;
                this.printLadderPageStart = this.noOfCoverPages + 1;
            }
            else
            {
                this.noOfLadderProgramPages = 0;
                this.printLadderPageStart = 0;
            }


            if (this.printFASFlag)
            {
                // Only whole rows count; the space below the last whole row on a page is left
                // unused. For example, a page 1000 high with rows 20 high holds 50 rows.
                int noOfRowsOnPage = (int)(pageHeight / stringSize.Height);
                // Two rows beyond the item count are reserved. With 99 items and 50 rows per page,
                // 101 rows give 101 / 50 = 2 full pages with a remainder of 1, so 3 pages.
                int noOfRows = this.listFASItems.Count + 2;
                this.noOfFASPages = noOfRows / noOfRowsOnPage;

                if (noOfRows % noOfRowsOnPage > 0)
                {
                    this.noOfFASPages++;
                }

                this.printFASPageStart = this.noOfCoverPages + this.noOfLadderProgramPages + 1;
            }
            else
            {
                this.noOfFASPages = 0;
                this.printFASPageStart = 0;
            }

            if (this.printCrossReferenceFlag)
            {
                int noOfRowsOnPage = (int)(pageHeight / stringSize.Height);
                // Same rounded-up division as the FAS section, counted over the cross-reference
                // strings plus two rows.
                int noOfRows = this.listCrossReferenceStrings.Count + 2;
                this.noOfCRWPages = noOfRows / noOfRowsOnPage;

                if (noOfRows % noOfRowsOnPage > 0)
                {
                    this.noOfCRWPages++;
                }

                this.printCrossReferencePageStart = this.noOfCoverPages + this.noOfLadderProgramPages + this.noOfFASPages + 1;
            }
            else
            {
                this.noOfCRWPages = 0;
                this.printCrossReferencePageStart = 0;
            }

            if (this.printTagNameFlag)
            {
                int noOfRowsOnPage = (int)(pageHeight / stringSize.Height);
                // Same rounded-up division again, counted over the tag-name strings plus two rows.
                int noOfRows = this.listTagNameStrings.Count + 2;
                this.noOfTagNamePages = noOfRows / noOfRowsOnPage;

                if (noOfRows % noOfRowsOnPage > 0)
                {
                    this.noOfTagNamePages++;
                }

                this.printTagNamePageStart = this.noOfCoverPages + this.noOfLadderProgramPages + this.noOfFASPages + this.noOfCRWPages + 1;
            }
            else
            {
                this.noOfTagNamePages = 0;
                this.printTagNamePageStart = 0;
            }

            if (this.printEXDFlag)
            {
                // The first item whose trimmed text equals the localized PRESET_RANGE_2 string
                // splits the EXD list. Items before it form part 1; the marker item and everything
                // after it form part 2.
                int count = this.listEXDItems.FindIndex(delegate(string s)
                                                                {
                                                                    if (s.Trim().Equals(this.xmlResourceManager.GetMLString("PRESET_RANGE_2")))
                                                                    {
                                                                        return true;
                                                                    }
                                                                    return false;
                                                                });

                // Without the marker, every item belongs to part 1 and part 2 gets no pages.
                if (count.Equals(-1))
                {
                    count = this.listEXDItems.Count;
                }

                // Part 1 needs (count + 2) lines, rounded up to whole pages of whole lines, as
                // PrintEXD prints them.
                int noOfRowsOnPage = (int)(pageHeight / stringSize.Height);
                int space1 = count + 2;
                this.noOfEXD1Pages = space1 / noOfRowsOnPage;

                if (space1 % noOfRowsOnPage > 0)
                {
                    this.noOfEXD1Pages++;
                }

                if (count < this.listEXDItems.Count)
                {
                    // Part 2 reserves three extra rows. For example, 30 items split at index 10
                    // leave 20 + 3 = 23 rows, which is one page at 50 rows per page.
                    int space2 = this.listEXDItems.Count - count + 3;
                    this.noOfEXD2Pages = space2 / noOfRowsOnPage;
                    if (space2 % noOfRowsOnPage > 0)
                    {
                        this.noOfEXD2Pages++;
                    }
                }
                else
                {
                    this.noOfEXD2Pages = 0;
                }

                // Part 1 follows the tag-name section directly.
                this.printEXD1PageStart = noOfCoverPages + this.noOfLadderProgramPages + noOfFASPages + noOfCRWPages + noOfTagNamePages + 1;

                // printEXD2PageStart keeps its earlier value when part 2 is empty.
                // PagePrintMethod's range test with zero pages matches no page number, so that
                // value is never used to pick a page.
                if (this.noOfEXD2Pages > 0)
                {
                    this.printEXD2PageStart = noOfCoverPages + this.noOfLadderProgramPages + noOfFASPages + noOfCRWPages + noOfTagNamePages + noOfEXD1Pages + 1;
                }
            }
            else
            {
                this.noOfEXD1Pages = 0;
                this.noOfEXD2Pages = 0;
                this.printEXD1PageStart = 0;
                this.printEXD2PageStart = 0;
            }

            // Each expansion entry takes exactly one page, so the page count is the number of
            // entries counted below: the non-empty positions before the CPU, the CPU itself, each
            // present cartridge and each configured slot module.
            if (this.printExpansionFlag)
            {
                int count = 0;
                HMICount = 0;
                CPUCount = 0;
                CartridgeCount = 0;
                SlotCount = 0;
                // Cartridge_Page records, for each cartridge position, the 1-based page within the
                // expansion section that belongs to it, or 0 when the position is empty.
                Cartridge_Page = new int[listOfConfiguredCartriges.Count];
                // ModuleType_String is rebuilt on every call with one list of module type strings
                // per configured module row, in page order within each row.
                ModuleType_String.Clear();

                for(int j=0; j < listOfConfiguredModules.Count; j++)
                    ModuleType_String.Add(new List<string>());

                // In row 0, entries before this index are counted before the CPU and entries after
                // it as slots. The entry at the index itself is skipped; the CPU string read from
                // the function area settings takes its place.
                int index = fc6aExpansionModulesInfo.GetCPUModuleIndex();

                //print "HMI"
                for (int j = 0; j < index; j++)
                {
                    if (listOfConfiguredModules[0][j].FC6AExpansionModuleType != string.Empty)
                    {
                        count++;

                        // HMICount only counts a configured module at position 0, while count
                        // includes every non-empty position before the CPU.
                        if (j == 0)
                        {
                            HMICount++;
                        }

                       ModuleType_String[0].Add(listOfConfiguredModules[0][j].FC6AExpansionModuleType);
                    }
                }

                //print "CPU"
                count++;
                // The CPU always gets a page, so an enabled expansion section has at least one
                // page.
                CPUCount++;

                // The cast requires the PLC's function area settings to be FAS_FC6A; any other
                // type throws here.
                string cpuModuleString = FC6AExpansionModulesInfo.GetCPUModuleStringFromType(
                    ((FAS_FC6A)this.ladder.GetPlc().GetFunctionAreaSettings()).ReadCPUModuleType());

                ModuleType_String[0].Add(cpuModuleString);

                //print "Cartridge"
                for (int j = 0; j < this.listOfConfiguredCartriges.Count; j++)
                {
                    if (this.listOfConfiguredCartriges[j] != null)
                    {
                        count++;
                        CartridgeCount++;

                        ModuleType_String[0].Add(this.listOfConfiguredCartriges[j].FC6AExpansionModuleType);
                        // For example, with one module before the CPU and the CPU counted, the
                        // first present cartridge lands on section page 3.
                        Cartridge_Page[j] = count;
                    }
                    else
                        Cartridge_Page[j] = 0;
                     
                }

                //print Slot 
                for (int i = 0; i < listOfConfiguredModules.Count; i++)
                {
                    // Row 0 resumes after the CPU index and every other row starts at 0. Slot
                    // types go into their own row's list, whereas the types before the CPU, the
                    // CPU and the cartridges all go into row 0.
                    for(int j = ((i != 0) ? 0: index + 1); j < this.listOfConfiguredModules[i].Count; j++)
                    {
                        if (listOfConfiguredModules[i][j].FC6AExpansionModuleType != string.Empty)
                        {
                            count++;
                            SlotCount++;

                            ModuleType_String[i].Add(listOfConfiguredModules[i][j].FC6AExpansionModuleType);
                        }
                    }
                }

                this.noOfExpansionPages = count;
                // Expansion pages come last, after both EXD parts.
                this.printExpansionPageStart = this.noOfCoverPages + this.noOfLadderProgramPages + noOfFASPages + noOfCRWPages + noOfTagNamePages
                                                    + noOfEXD1Pages + noOfEXD2Pages + 1;
            }
            else
            {
                this.noOfExpansionPages = 0;
                this.printExpansionPageStart = 0;
            }

            // The total is never reported as 0, so a printout with no section enabled still has
            // one page, which PagePrintMethod leaves white.
            maxPagePrinted = noOfCoverPages + noOfLadderProgramPages + noOfFASPages + noOfCRWPages + noOfTagNamePages + noOfEXD1Pages + noOfEXD2Pages + noOfExpansionPages;

            if (maxPagePrinted.Equals(0))
            {
                maxPagePrinted = 1;
            }
        }
        #endregion

        #region Generate Ladder Pages For Printing
        /// <summary>
        /// Splits the main program and each unprotected subroutine and user-defined macro into
        /// printable pages. For each page it fills the shared nextPageStartInfo with a start point
        /// (program, rung, part, line), an end point and the height used. It then hands that item
        /// to SetHorizontalPages, together with the widest rung column count seen on the page. Any
        /// exception stops the layout partway and is reported as print data being too large.
        /// </summary>
        private void GenerateLadderPagesInfo()
        {
            try
            {
                // The main program is fetched on first use; later calls reuse the stored ladder.
                if (this.ladder == null)
                {
                    this.ladder = this.mainForm.ScreenManager.GetMainProgram();
                }

                // Sets a global ladder preference that stays set after this method returns.
                WindLDROptionsData.LadderPreferences.UseDefaultColor = true;
                ILadderSettings ladderSettings = this.printSettings.Printitems.LadderSettings;

                //Calculate the Bitmaping values needed for rendering
                float zoomFactor = ladderSettings.PrintZoomFactor;
                Margins margin = new Margins();
                // Margins are set in millimetres and converted to hundredths of an inch.
                // PagePrintMethod repeats the same conversion, so both methods agree on the ladder
                // area of a page.
                margin.Left = GlobalFunctions.ConvertMMToOneBy100OfInch(ladderSettings.LadderListMarginLeft);
                margin.Right = GlobalFunctions.ConvertMMToOneBy100OfInch(ladderSettings.LadderListMarginRight);
                margin.Top = GlobalFunctions.ConvertMMToOneBy100OfInch(ladderSettings.LadderListMarginTop);
                margin.Bottom = GlobalFunctions.ConvertMMToOneBy100OfInch(ladderSettings.LadderListMarginBottom);
                int headerHeight = (int)(this.GetHeaderHeightForLadder(zoomFactor));
                int footerHeight = (int)(this.GetFooterHeightForLadder(zoomFactor));

                int verticalArea = margin.Top + margin.Bottom + headerHeight + footerHeight;
                // pageHeight is the vertical space for rungs between the margins, header and
                // footer; every split below compares the height already used on a page against it.
                int pageHeight = this.completePageArea.Height - verticalArea; // available print height

                // Height of the gap between rungs: the separator line count times the average
                // character height, scaled by zoom and rounded up. For example, 2 lines of 14 at
                // zoom 1.5 gives 28 * 1.5 = 42.
                int ladderSeprationLinesHeight = (int)WindLDROptionsData.LadderPreferences.LadderLineSeperator *
                                                          (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
 
                ladderSeprationLinesHeight = ((int)Math.Ceiling(ladderSeprationLinesHeight * zoomFactor));

                // The page list is rebuilt from scratch on every call.
                this.printPageList.Clear();

                // One PrintItem is reused for every page; its start and end are overwritten after
                // each call to SetHorizontalPages.
                PrintItem nextPageStartInfo = new PrintItem();

                int avCharHeight = (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;

                int rungCommentLineHeight = WindLDROptionsData.LadderPreferences.LadderLineHeight;
                int rungLineHeight = (int)WindLDROptionsData.LadderPreferences.GetRungElementHeight();

                int horizontalArea = margin.Left + margin.Right;
     
                int dpi_X = this.printDoc.DefaultPageSettings.PrinterResolution.X;
                int dpi_Y = this.printDoc.DefaultPageSettings.PrinterResolution.Y; 

                int pageWidth = this.completePageArea.Width - horizontalArea; // available print width
                int rungColumnWidth = (int)(WindLDROptionsData.LadderPreferences.GetRungElementWidth() + WindLDROptionsData.LadderPreferences.LadderLineWidth);
                // The integer division runs before the zoom division, and Convert.ToInt32 then
                // rounds to nearest, so the result can exceed what fits; the decrements below pull
                // it back. For example, width 800, column 50, zoom 1.5: 16 / 1.5 = 10.67 rounds to
                // 11, minus one is 10. Since 11 * 50 * 1.5 = 825 is more than 800, it drops to 9.
                this.noOfColumnsPerPage = Convert.ToInt32((pageWidth / rungColumnWidth) / zoomFactor);

                this.noOfColumnsPerPage--;

                if (pageWidth < (int)((this.noOfColumnsPerPage + 1) * rungColumnWidth * zoomFactor))
                {
                    this.noOfColumnsPerPage--;
                }

                // The width left after one rung column is passed to SetHorizontalPages with every
                // page.
                int freeHoriPixels = pageWidth - rungColumnWidth;
    
                // Enlist all subroutines and user defined macros
                List<int> programIds = new List<int>();
                // Main Program is always first page
                programIds.Add(-1);
                // Protected subroutines and user-defined macros are left out of the printout
                // entirely. The others follow the main program in the order their info lists
                // enumerate them, subroutines before macros.
                foreach (KeyValuePair<int, string> kvp in this.ladder.SubroutineInfoList)
                {
                    if (!this.ladder.GetSubroutine(kvp.Key).IsProtected)
                    {
                        programIds.Add(kvp.Key);
                    }
                }

                foreach (KeyValuePair<int, string> kvp in this.ladder.UserDefineMacroInfoList)
                {
                    if (!this.ladder.GetUserDefineMacro(kvp.Key).IsProtected)
                    {
                        programIds.Add(kvp.Key);
                    }
                }

                for (int i = 0; i < programIds.Count; i++)
                {
                    IProgram tempRldProgram = this.mainForm.ScreenManager.GetProgram(programIds[i]);
                    int compltVertPxsCmtdown = 0;
                    int horPixelsOnThisPage = 0;
                    int maxColumnsOnThisPage = 0;
                    int linesPrintedOnThisPgForRungCmt = 0;
                    int linesPrintedOnThisPgForLdr = 0;
                    int linesPrintedOnThisPgForMnemonic = 0;
                    int totalNoOfLinesForLdrProgram = tempRldProgram.GetRungCount();
                    int startRungNumber = tempRldProgram.GetStartRungNumber();
                    nextPageStartInfo.SetPageStartInfo(tempRldProgram.ID, startRungNumber,
                                                        PRINT_INFO.RUNGCOMMENT, 0);
                    
                    // Rungs run from the program's start rung number up to, but not including, its
                    // rung count.
                    for (int rungNumber = startRungNumber; rungNumber < totalNoOfLinesForLdrProgram; rungNumber++)
                    {
                        IRung tempRungObject = tempRldProgram.GetRung(rungNumber);

                        // In continuous-rung mode every rung except the last gets one extra
                        // character height. Outside that mode, this space is added instead as a
                        // separator after the rung, further down.
                        int totalLadderHeight = (int)tempRungObject.GetRungSizeInPixels();
                                    if (WindLDROptionsData.LadderPreferences.CanShowContinuousRung & rungNumber != totalNoOfLinesForLdrProgram - 1)
                                    {
                                        totalLadderHeight += (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                                    }
                        int totalLadderWidth = tempRungObject.GetLadderColumns();
                        int totalLadderLines = tempRungObject.GetLadderLines();
                        // A rung is measured as three stacked parts: comment lines, ladder lines
                        // and mnemonic lines. When the rung overflows a page, the parts are placed
                        // in that order.
                        int rungCommentLines = tempRungObject.GetNumberOfRungCommentLinesToDisplay();
                        int rungCommentHeight = avCharHeight * rungCommentLines;
                        int ladderHeight = totalLadderLines * rungLineHeight;
                        int linesOfMnemonic = 0;
                        int mnemonicHeight = 0;


                        // Mnemonic lines only count toward the rung's height when mnemonics are
                        // displayed.
                        if (WindLDROptionsData.LadderPreferences.CanDisplayMnemonics)
                        {
                            linesOfMnemonic = tempRungObject.GetNumberOfMnemonicLinesToDisplay();
                            mnemonicHeight = avCharHeight * linesOfMnemonic;
                        }

                        // Each height is scaled by the zoom factor and rounded up, so a rung is
                        // never measured smaller than it draws. The remaining-part heights shrink
                        // as parts are placed on earlier pages.
                        int totalLadderHeightAfterZooming = (int)Math.Ceiling(totalLadderHeight * zoomFactor);
                        int totalLadderWidthAfterZooming = (int)Math.Ceiling(totalLadderWidth * zoomFactor);
                        int remainingRungCommentHeight = (int)Math.Ceiling(rungCommentHeight * zoomFactor);
                        int remainingLadderHeight = (int)Math.Ceiling(ladderHeight * zoomFactor);
                        int remainingMnemonicHeight = (int)Math.Ceiling(mnemonicHeight * zoomFactor);

                                    // maxColumnsOnThisPage is the widest rung on the page being
                                    // built; after every page break it is reset to the current
                                    // rung's width.
                                    if (totalLadderWidth > maxColumnsOnThisPage)
                                    {
                                        maxColumnsOnThisPage = totalLadderWidth;
                                    }

                        // As long as the rest of the rung does not fit below what is already on
                        // the page, this loop places as much of it as fits, closes the page and
                        // continues on an empty one. tempVariable is the free height left on the
                        // current page.
                        while (compltVertPxsCmtdown + totalLadderHeightAfterZooming > pageHeight)
                        {
                            int tempVariable = pageHeight - compltVertPxsCmtdown;
                            // The whole remaining comment fits, so it is placed, and the loop goes
                            // on to try the ladder part on the same page.
                            if (remainingRungCommentHeight < tempVariable)
                            {
                                tempVariable -= remainingRungCommentHeight;
                                totalLadderHeightAfterZooming -= remainingRungCommentHeight;
                                horPixelsOnThisPage = remainingRungCommentHeight;
                                remainingRungCommentHeight = 0;
                            }
                            else
                            {
                                    int rungComentsToPrint =tempVariable / (int)Math.Ceiling(avCharHeight * zoomFactor);
                                if (rungComentsToPrint != 0)
                                {
                                    horPixelsOnThisPage += rungComentsToPrint * (int)Math.Ceiling(avCharHeight * zoomFactor);
                                    totalLadderHeightAfterZooming -= rungComentsToPrint * (int)Math.Ceiling(avCharHeight * zoomFactor);
                                    remainingRungCommentHeight -= rungComentsToPrint * (int)Math.Ceiling(avCharHeight * zoomFactor);
                                    linesPrintedOnThisPgForRungCmt += rungComentsToPrint;
                                    // LadderHeight records how much of the page is used when it
                                    // closes: the earlier rungs plus the comment lines that fit.
                                    nextPageStartInfo.LadderHeight = compltVertPxsCmtdown +
                                                        (rungComentsToPrint * (int)Math.Ceiling(avCharHeight * zoomFactor));
                                    nextPageStartInfo.SetPageEndInfo(rungNumber, PRINT_INFO.RUNGCOMMENT,
                                                                        linesPrintedOnThisPgForRungCmt);
                                    SetHorizontalPages(tempRungObject, nextPageStartInfo, maxColumnsOnThisPage, freeHoriPixels);
                                    maxColumnsOnThisPage = totalLadderWidth;
                                    nextPageStartInfo.SetPageStartInfo(tempRldProgram.ID, rungNumber,
                                                                PRINT_INFO.RUNGCOMMENT, linesPrintedOnThisPgForRungCmt);
                                }
                                else
                                {
                                    // Not even one comment line fits, so the page closes after the
                                    // previous rung's separator and the whole rung moves to the
                                    // next page.
                                    nextPageStartInfo.SetPageEndInfo(rungNumber - 1, PRINT_INFO.SEPARATOR, 0);
                                    nextPageStartInfo.LadderHeight = compltVertPxsCmtdown;
                                    SetHorizontalPages(tempRungObject, nextPageStartInfo, maxColumnsOnThisPage, freeHoriPixels);
                                    maxColumnsOnThisPage = totalLadderWidth;
                                    nextPageStartInfo.SetPageStartInfo(tempRldProgram.ID, rungNumber,
                                                                PRINT_INFO.RUNGCOMMENT, 0);
                                    horPixelsOnThisPage = 0;
                                }

                                // After a page break the new page is empty; continue re-tests the
                                // reduced remaining height against a full page.
                                compltVertPxsCmtdown = 0;
                                continue;
                            }


                            // Height of one zoomed ladder line, rounded up; the ladder part is
                            // only ever split at multiples of it.
                            int ldrSpace = (int)Math.Ceiling((double)(rungLineHeight * zoomFactor));

                            // The remaining ladder part is taken whole only if more than one
                            // ladder line of space is still left after it. Otherwise it is split
                            // into whole lines.
                            if (remainingLadderHeight < tempVariable && (tempVariable - remainingLadderHeight) > ldrSpace)
                            {
                                tempVariable -= remainingLadderHeight;
                                totalLadderHeightAfterZooming -= remainingLadderHeight;
                                horPixelsOnThisPage = remainingLadderHeight;
                                remainingLadderHeight = 0;
                            }
                            else
                            {
                                    int ladderLinesToPrint = tempVariable / ldrSpace;
                                if (ladderLinesToPrint != 0)
                                {
                                    horPixelsOnThisPage += ladderLinesToPrint * ldrSpace;
                                    totalLadderHeightAfterZooming -= ladderLinesToPrint * ldrSpace;
                                    remainingLadderHeight -= ladderLinesToPrint * ldrSpace;
                                    linesPrintedOnThisPgForLdr += ladderLinesToPrint;
                                    nextPageStartInfo.LadderHeight = compltVertPxsCmtdown + (ladderLinesToPrint * ldrSpace);
                                    nextPageStartInfo.SetPageEndInfo(rungNumber, PRINT_INFO.LADDER, linesPrintedOnThisPgForLdr);
                                    SetHorizontalPages(tempRungObject, nextPageStartInfo, maxColumnsOnThisPage, freeHoriPixels);
                                    maxColumnsOnThisPage = totalLadderWidth;
                                    nextPageStartInfo.SetPageStartInfo(tempRldProgram.ID, rungNumber,
                                                                        PRINT_INFO.LADDER, linesPrintedOnThisPgForLdr);
                                }
                                else
                                {
                                    // No ladder line fits. A rung without comments moves whole to
                                    // the next page, which ends after the previous rung plus the
                                    // separator height. A rung with comments ends the page after
                                    // all its comment lines and continues with its ladder part on
                                    // the next page.
                                    if (rungCommentLines.Equals(0))
                                    {
                                        nextPageStartInfo.SetPageEndInfo(rungNumber - 1, PRINT_INFO.SEPARATOR, 0);
                                        nextPageStartInfo.LadderHeight = compltVertPxsCmtdown + ladderSeprationLinesHeight;
                                    }
                                    else
                                    {
                                        nextPageStartInfo.SetPageEndInfo(rungNumber,
                                                PRINT_INFO.RUNGCOMMENT, rungCommentLines);
                                        nextPageStartInfo.LadderHeight = compltVertPxsCmtdown +
                                                                        (rungCommentLines * (int)Math.Ceiling(avCharHeight * zoomFactor));
                                    }
                                    SetHorizontalPages(tempRungObject, nextPageStartInfo, maxColumnsOnThisPage, freeHoriPixels);
                                    maxColumnsOnThisPage = totalLadderWidth;
                                    nextPageStartInfo.SetPageStartInfo(tempRldProgram.ID, rungNumber,
                                                                PRINT_INFO.LADDER, 0);
                                    horPixelsOnThisPage = 0;
                                }
                                compltVertPxsCmtdown = 0;
                                continue;
                            }

                            // The mnemonic stage only runs when the rung has mnemonic lines to
                            // show.
                            if (Math.Ceiling(zoomFactor * (linesOfMnemonic * avCharHeight)) != 0)
                            {

                                int mnemonicSpace = (int)Math.Ceiling((double)(avCharHeight * zoomFactor));
                                // The remaining mnemonics fit, so the whole rung has been placed.
                                // The break only fires when this rung's index equals the last rung
                                // index of this.ladder, the main program.
                                if (remainingMnemonicHeight < tempVariable)
                                {
                                    tempVariable -= remainingMnemonicHeight;
                                    totalLadderHeightAfterZooming -= remainingMnemonicHeight;
                                    horPixelsOnThisPage = remainingMnemonicHeight;
                                    remainingMnemonicHeight = 0;

                                    if (rungNumber.Equals(this.ladder.GetRungCount() - 1))
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                        // Mnemonic lines are split by whole lines like the other
                                        // parts. When none fits, the page ends after the rung's
                                        // full ladder part and the next page starts at its first
                                        // mnemonic line.
                                        int mnemonicLinesToPrint = tempVariable / mnemonicSpace;
                                    if (mnemonicLinesToPrint != 0)
                                    {
                                        horPixelsOnThisPage += mnemonicLinesToPrint *
                                                                (int)Math.Ceiling(avCharHeight * zoomFactor);
                                        totalLadderHeightAfterZooming -= mnemonicLinesToPrint *
                                                                (int)Math.Ceiling(avCharHeight * zoomFactor);
                                        remainingMnemonicHeight -= mnemonicLinesToPrint *
                                                                (int)Math.Ceiling(avCharHeight * zoomFactor);
                                        linesPrintedOnThisPgForMnemonic += mnemonicLinesToPrint;
                                        nextPageStartInfo.LadderHeight = compltVertPxsCmtdown + (mnemonicLinesToPrint *
                                                    (int)Math.Ceiling(avCharHeight * zoomFactor));
                                        nextPageStartInfo.SetPageEndInfo(rungNumber,
                                                PRINT_INFO.MNEMONIC, linesPrintedOnThisPgForMnemonic);
                                        SetHorizontalPages(tempRungObject, nextPageStartInfo, maxColumnsOnThisPage, freeHoriPixels);
                                        maxColumnsOnThisPage = totalLadderWidth;
                                        nextPageStartInfo.SetPageStartInfo(tempRldProgram.ID, rungNumber,
                                                        PRINT_INFO.MNEMONIC, linesPrintedOnThisPgForMnemonic);
                                    }
                                    else
                                    {
                                        nextPageStartInfo.SetPageEndInfo(rungNumber,
                                                PRINT_INFO.LADDER, totalLadderLines);
                                        nextPageStartInfo.LadderHeight = compltVertPxsCmtdown +
                                            (int)Math.Ceiling((double)(zoomFactor * (totalLadderLines * rungLineHeight)));
                                        SetHorizontalPages(tempRungObject, nextPageStartInfo, maxColumnsOnThisPage, freeHoriPixels);
                                        maxColumnsOnThisPage = totalLadderWidth;
                                        nextPageStartInfo.SetPageStartInfo(tempRldProgram.ID, rungNumber,
                                                        PRINT_INFO.MNEMONIC, 0);
                                        horPixelsOnThisPage = 0;
                                    }
                                    // There is no continue here; the while condition itself
                                    // re-tests the rest of the rung against the fresh page.
                                    compltVertPxsCmtdown = 0;
                                }
                            }
                        }

                        // What is left of the rung fits on the current page, or the loop was left
                        // through break, so its height is added to the page.
                        compltVertPxsCmtdown += totalLadderHeightAfterZooming;
                        horPixelsOnThisPage = 0;

                        // Outside continuous-rung mode a separator follows each rung, except when
                        // the page is still empty.
                        if (compltVertPxsCmtdown != 0 && !WindLDROptionsData.LadderPreferences.CanShowContinuousRung)
                        {
                            compltVertPxsCmtdown += ladderSeprationLinesHeight;
                        }

                        // The page is full. It ends after this rung, its recorded height leaves
                        // out the trailing separator, and the next page starts at the comment part
                        // of the next rung.
                        if (compltVertPxsCmtdown >= pageHeight)
                        {
                            nextPageStartInfo.SetPageEndInfo(rungNumber, PRINT_INFO.SEPARATOR, 0);
                            nextPageStartInfo.LadderHeight = compltVertPxsCmtdown - ladderSeprationLinesHeight;
                            SetHorizontalPages(tempRungObject, nextPageStartInfo, maxColumnsOnThisPage, freeHoriPixels);
                            maxColumnsOnThisPage = totalLadderWidth;
                            nextPageStartInfo.SetPageStartInfo(tempRldProgram.ID, rungNumber + 1,
                                                            PRINT_INFO.RUNGCOMMENT, 0);
                            compltVertPxsCmtdown = 0;
                            horPixelsOnThisPage = 0;
                        }
                        else
                        {
                            // Otherwise the open page's end moves to this rung, so a later break
                            // or the end of the program closes the page here.
                            nextPageStartInfo.SetPageEndInfo(rungNumber, PRINT_INFO.SEPARATOR, 0);
                        }

                        // The line counters track parts of a single rung, so they reset before the
                        // next rung.
                        linesPrintedOnThisPgForRungCmt = 0;
                        linesPrintedOnThisPgForLdr = 0;
                        linesPrintedOnThisPgForMnemonic = 0;

                    }
                    // Closes the program's last, partly filled page at its final rung. This runs
                    // for every program, so each program ends with its own page.
                    nextPageStartInfo.LadderHeight = compltVertPxsCmtdown;
                    nextPageStartInfo.SetPageEndInfo(totalNoOfLinesForLdrProgram - 1, PRINT_INFO.SEPARATOR, 0);
                    SetHorizontalPages(tempRldProgram.GetRung(totalNoOfLinesForLdrProgram - 1)
                                        , nextPageStartInfo, maxColumnsOnThisPage, freeHoriPixels);
                }             
            }
            catch (System.Exception ex)
            {
                // Every exception here is shown with the same localized "data too large" message,
                // whatever its actual cause.
                System.String caption = this.xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                string message = this.xmlResourceManager.GetMLString("IDS_PRINT_DATA_TOO_LARGE", "Print data is too large.");

                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region Page Print Method
        /// <summary>
        /// Draws the single page pageCount, using the 1-based numbering set up by
        /// CalculateMaxPageToBePrinted. It draws the section whose range [start, start + count)
        /// holds the page; the ranges are laid end to end, so at most one matches. Exceptions are
        /// shown to the user and turn GlobalObjects.DrawAll off.
        /// </summary>
        private void PagePrintMethod(bool isPreview, int pageCount, Graphics graphicsObject)
        {
            try
            {

                // DrawAll is set on at the start of every call and is only cleared by the catch
                // block below.
                GlobalObjects.DrawAll = true;
                ILadderSettings ladderSettings = this.printSettings.Printitems.LadderSettings;

                // Each page starts white, so a page number that matches no section prints blank.
                graphicsObject.Clear(Color.White);

                if (this.printCoverPageFlag && pageCount.Equals(this.printCoverPageStart))
                {
                    this.PrintCoverPage(graphicsObject);
                }
                else if (this.printLadderFlag && pageCount >= this.printLadderPageStart
                            && pageCount < this.noOfLadderProgramPages + this.printLadderPageStart)
                {
                     // The margins, header and footer are computed the same way as in
                     // GenerateLadderPagesInfo, so the bitmap has exactly the ladder area the
                     // layout was measured against.
                     Margins margin = new Margins();
                    margin.Left = GlobalFunctions.ConvertMMToOneBy100OfInch(ladderSettings.LadderListMarginLeft);
                    margin.Right = GlobalFunctions.ConvertMMToOneBy100OfInch(ladderSettings.LadderListMarginRight);
                    margin.Top = GlobalFunctions.ConvertMMToOneBy100OfInch(ladderSettings.LadderListMarginTop);
                    margin.Bottom = GlobalFunctions.ConvertMMToOneBy100OfInch(ladderSettings.LadderListMarginBottom);
                    int headerHeight = (int)(PrintManagementInstance(MainController.mainForm).GetHeaderHeightForLadder(ladderSettings.PrintZoomFactor));
                    int footerHeight = (int)(PrintManagementInstance(MainController.mainForm).GetFooterHeightForLadder(ladderSettings.PrintZoomFactor));

                    // The actual margins may differ between preview and printing. They position
                    // the bitmap, header and footer, but do not change the bitmap's size.
                    Margins actMargins = this.CalculateActualMargins(margin, isPreview);

                    int leftOffsetValue = actMargins.Left;
                    int topOffsetValue = actMargins.Top + headerHeight;

                    int horArea = margin.Left + margin.Right;
                    int verArea = margin.Top + margin.Bottom + headerHeight + footerHeight;
                    int lldsrPgWidth = completePageArea.Width - horArea;
                    int lldsrPgHeight = completePageArea.Height - verArea;

                    // ladderNumber is the 1-based position within the ladder section. For example,
                    // with a cover page the ladder section starts at 2, so page 2 gives
                    // ladderNumber 1 and printPageList[0].
                    int ladderNumber = pageCount - (this.printLadderPageStart - 1);

                    // The ladder is drawn onto an offscreen bitmap the size of the printable area,
                    // then copied below the header; both objects are disposed right after the
                    // copy.
                    Bitmap bitmapObj = new Bitmap(lldsrPgWidth, lldsrPgHeight);
                    Graphics graphicsObj = Graphics.FromImage(bitmapObj);
                    this.CreatePagesForPreview(graphicsObj, lldsrPgWidth, ladderNumber);

                    Rectangle destRect = new Rectangle
                                                (leftOffsetValue, topOffsetValue,
                                                bitmapObj.Width, bitmapObj.Height);

                    graphicsObject.DrawImage(bitmapObj, destRect);
                    // A synchronous flush finishes the copy before the bitmap is disposed.
                    graphicsObject.Flush(FlushIntention.Sync);
                    graphicsObj.Dispose();
                    bitmapObj.Dispose();

                    // The page's PrintItem supplies the program ID, so the header names the
                    // program this page belongs to.
                    PrintItem nextPageStartInfo = (PrintItem)this.printPageList[ladderNumber - 1];

                    this.PrintHeaderForLadderDiagram(graphicsObject, actMargins, nextPageStartInfo.ProgramID);
                    this.PrintFooterForLadderDiagram(graphicsObject, actMargins);
                }
                else if (this.printFASFlag && pageCount >= this.printFASPageStart &&
                           pageCount < this.noOfFASPages + this.printFASPageStart)
                {
                    int fasPageNumber = pageCount - (this.printFASPageStart - 1);
                    this.PrintFAS(graphicsObject, fasPageNumber);
                }
                else if (this.printCrossReferenceFlag && pageCount >= this.printCrossReferencePageStart &&
                        pageCount < this.noOfCRWPages + this.printCrossReferencePageStart)
                {
                    int crwPageNumber = pageCount - (this.printCrossReferencePageStart - 1);
                    this.PrintCrossReference(graphicsObject, crwPageNumber);
                }
                else if (this.printTagNameFlag && pageCount >= this.printTagNamePageStart &&
                        pageCount < this.noOfTagNamePages + this.printTagNamePageStart)
                {
                    int tagNamePageNumber = pageCount - (this.printTagNamePageStart - 1);
                    this.PrintTagNames(graphicsObject, tagNamePageNumber);
                }
                else if (this.printEXDFlag && pageCount >= this.printEXD1PageStart && 
                        pageCount < this.noOfEXD1Pages + this.printEXD1PageStart)
                {
                    // EXD part 1 and part 2 share PrintEXD. The last argument picks the part, and
                    // the page number restarts at 1 for each part.
                    int exdPageNumber = pageCount - (this.printEXD1PageStart - 1);
                    this.PrintEXD(graphicsObject, exdPageNumber, true);
                }
                else if (this.printEXDFlag &&  pageCount >= this.printEXD2PageStart && 
                        pageCount < this.noOfEXD2Pages + this.printEXD2PageStart)
                {
                    int exdPageNumber = pageCount - (this.printEXD2PageStart - 1);
                    this.PrintEXD(graphicsObject, exdPageNumber, false);
                }
                else if (this.printExpansionFlag && pageCount >= this.printExpansionPageStart
                    && pageCount < this.noOfExpansionPages + this.printExpansionPageStart)
                {
                    // Expansion pages are numbered from 1 within their section, one configured
                    // module per page.
                    int PageNumber = pageCount - (this.printExpansionPageStart - 1);
                    this.PrintExpansionModuleSettings(graphicsObject, PageNumber);
                }

                if (this.printCoverPageFlag || this.printLadderFlag || this.printFASFlag ||
                      this.printCrossReferenceFlag || this.printTagNameFlag || this.printEXDFlag)
                {
                    GlobalObjects.DrawAll = true;
                }
            }
            catch (System.Exception ex)
            {
                System.String caption = this.xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                System.Windows.Forms.MessageBox.Show(ex.Message, caption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);

                // A failed page leaves DrawAll off until the next call sets it on again.
                GlobalObjects.DrawAll = false;
            }
        }
        #endregion

        #region Print Mnemonic String
        /// <summary>
        /// Precondition: Valid start and end lines. StartLine less than = to endline.
        /// </summary>
        private int GetWidthOfMnemonicLine(IRung rungObject, int startLine, int endLine, int ladderImageWidth)
        {
            Font printFont = WindLDROptionsData.LadderPreferences.RungFont;

            // The 100 dpi scratch bitmap only supplies a Graphics whose PageScale sizes the
            // measuring font; nothing is drawn on it.
            Bitmap notUsedBitmap = new Bitmap(this.completePageArea.Width, this.completePageArea.Height);
            notUsedBitmap.SetResolution(100, 100);
            Graphics graphix = Graphics.FromImage(notUsedBitmap);
            int strWidth = 0, strLineCount = 0, noOfLines = 0;
            IMnemonicList mnemonicList = rungObject.GetMnemonicList();

            Font mnemonicFonts = new Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily,
                                WindLDROptionsData.LadderPreferences.RungFont.Size * graphix.PageScale,
                                WindLDROptionsData.LadderPreferences.RungFont.Style);

            // A rung without a mnemonic list measures no lines and returns 0.
            if (mnemonicList != null)
            {
                noOfLines = mnemonicList.GetMnemonicCount();
            }

            int startAddress = 0;

            // FC4A, FC5A brick and FC5A book PLCs number addresses in bytes and advance by each
            // mnemonic's machine-code byte count. The others start from StartAddress and advance
            // by half that count.
            if (PLC.IsFc4a(GlobalFunctions.PLCType) || PLC.IsFc5aBrick(GlobalFunctions.PLCType) || PLC.IsFc5aBook(GlobalFunctions.PLCType))
            {
                startAddress = rungObject.StartAdressByte;
            }
            else
            {
                startAddress = rungObject.StartAddress;
            }


            LadderPreferences ldrPrefs = WindLDROptionsData.LadderPreferences;

            bool isInUmacroRange = false;
            bool isMnemonicWriteEnable = false;
            int  argCount = 0;

            for (int j = 0; j < noOfLines; j++)
            {
                StringBuilder stringToPrint = new StringBuilder();

                IMnemonic mnemonicObject = mnemonicList.GetMnemonic(j);

                // A null entry ends the scan early, as if the list ended there.
                if (mnemonicObject == null)
                    break;

                // With user-defined macros enabled and inline expansion off, a UMSTART line opens
                // a macro block. The UMSTART line and the next argCount lines are kept; later
                // lines up to UMEND are skipped.
                if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
                {
                    if (!GlobalFunctions.IsInlineExpansionMode)
                    {
                        // onBeforeUmacroBlock holds whether the block was already open before this
                        // line, so the UMSTART line itself is never skipped.
                        bool onBeforeUmacroBlock = isInUmacroRange;

                        if (mnemonicObject.MnemonicCommand.Equals("UMSTART"))
                        {
                            isInUmacroRange = true;
                            isMnemonicWriteEnable = true;

                            argCount = GetUmacroArgNum(mnemonicList, j);
                        }
                        else if (mnemonicObject.MnemonicCommand.Equals("UMEND"))
                        {
                            isInUmacroRange = false;
                        }

                        if (onBeforeUmacroBlock)
                        {
                            if (isInUmacroRange && !isMnemonicWriteEnable)
                            {
                                // Hidden lines inside the block are skipped without moving the
                                // address. Visible ones move it by their full byte count on every
                                // PLC family.
                                if (!mnemonicObject.IsMnemonicVisible)
                                    continue;

                                 startAddress += mnemonicObject.MachineCodeBytes;

                                continue;
                            }
                        }

                        // Each kept line after UMSTART uses up one count, and at 0 the remaining
                        // body lines start being skipped. For example, a count of 2 keeps UMSTART
                        // and the two lines after it.
                        if (isMnemonicWriteEnable && !mnemonicObject.MnemonicCommand.Equals("UMSTART"))
                        {
                            if (--argCount == 0)
                            {
                                isMnemonicWriteEnable = false;
                            }
                        }
                    }

                    // UMEND lines are never printed or counted; they only advance the address by
                    // their full byte count.
                    if (mnemonicObject.MnemonicCommand.Equals("UMEND"))
                    {
                        startAddress += mnemonicObject.MachineCodeBytes;

                        continue;
                    }
                }

                string str = string.Empty;

                string operandNumber = mnemonicObject.Operand;
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);

                // CanShowTagName chooses tag names over allocation numbers for operands; the line
                // layout below is the same either way.
                if (ldrPrefs.CanShowTagName)
                {
                    str = mnemonicObject.GetMnemonicString(symbolTable);
                }
                else
                {
                    str = mnemonicObject.GetMnemonicStringWithAllocationNumber(symbolTable);
                }

                if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType) &&
                            mnemonicObject.MnemonicCommand.Equals("UMSTART"))
                {
                    // A UMSTART line prints as UMACRO followed by its instance and macro numbers,
                    // which OutputInstansNoAndMacroNo appends.
                    str = "UMACRO ";
                }

                string mnemonicAnWord = string.Empty;

                // The text with hyphens turned into spaces and then trimmed is localized in place.
                // When a hyphen sits inside the text, that form no longer occurs in str and
                // Replace leaves str unchanged.
                mnemonicAnWord = str.Replace('-', ' ').Trim();

                if (!string.IsNullOrEmpty(mnemonicAnWord))
                {
                    str = str.Replace(mnemonicAnWord,
                            GlobalFunctions.ConvertToCultureSpecificString(mnemonicAnWord));
                }

                str = OutputInstansNoAndMacroNo(mnemonicObject, str);


                if (ldrPrefs.CanShowTagName)
                {
                    if (mnemonicObject.MnemonicCommand.Length != 0)
                    {
                        // Lines with a command start with the address padded to five digits (12
                        // becomes 00012), then a space and the text padded to InputTypeJPT100
                        // characters. Lines without a command are indented by six spaces to line
                        // up with that prefix.
                        stringToPrint.Append(startAddress.ToString().PadLeft(5, '0') + " "
                                               + str.PadRight(InputTypeJPT100, ' '));
                    }
                    else
                    {
                        stringToPrint.Append("      " + str.PadRight(InputTypeJPT100, ' '));
                    }
                }
                else
                {
                    if (mnemonicObject.MnemonicCommand.Length != 0)
                    {
                        stringToPrint.Append(startAddress.ToString().PadLeft(5, '0') + " " +
                                               str.PadRight(InputTypeJPT100, ' '));
                    }
                    else
                    {
                        stringToPrint.Append("      " + str.PadRight(InputTypeJPT100, ' '));
                    }
                }

                // The address advances after the line is built, so each line shows its own start
                // address.
                if (PLC.IsFc4a(GlobalFunctions.PLCType) || PLC.IsFc5aBrick(GlobalFunctions.PLCType) || PLC.IsFc5aBook(GlobalFunctions.PLCType))
                {
                    startAddress += mnemonicObject.MachineCodeBytes;
                }
                else
                {
                    startAddress += (mnemonicObject.MachineCodeBytes / 2);
                }

                // In debug mode with machine-code display on, the machine-code bytes are appended
                // in pairs as hex. An odd final byte prints with -- as its partner, so three bytes
                // give two groups.
                if (GlobalFunctions.IsInDebugMode && ldrPrefs.CanDisplayMachineCode)
                {
                    for (int mcBytes = 0; mcBytes < mnemonicObject.MachineCodeBytes; mcBytes += 2)
                    {
                        if ((mcBytes + 1) < mnemonicObject.MachineCodeBytes)
                        {
                            stringToPrint.Append(" (" + GlobalFunctions.IntToHex(
                                mnemonicObject.GetMachineCode(mcBytes)).ToString().PadLeft(2, '0'));
                            stringToPrint.Append(", " + GlobalFunctions.IntToHex(
                                mnemonicObject.GetMachineCode(mcBytes + 1)).ToString().PadLeft(2, '0') + ")");
                        }
                        else
                        {
                            stringToPrint.Append(" (" + GlobalFunctions.IntToHex(
                                mnemonicObject.GetMachineCode(mcBytes)).ToString().PadLeft(2, '0'));
                            stringToPrint.Append(", --)");
                        }
                    }
                }

                // Only lines from startLine onward are measured, and the largest width seen is
                // kept.
                if (strLineCount >= startLine)
                {
                    if (endLine >= startLine && endLine <= strLineCount)
                        break;

                    Size textSize = TextRenderer.MeasureText(stringToPrint.ToString(), mnemonicFonts);

                    if (textSize.Width > strWidth)
                    {
                        strWidth = textSize.Width;
                    }
                }

                // strLineCount only counts lines that reach this point, so skipped macro and UMEND
                // lines do not shift the indices.
                strLineCount++;
            }

            mnemonicFonts.Dispose();
            graphix.Dispose();
            notUsedBitmap.Dispose();
            return strWidth;
        }

        /// <summary>
        /// Returns how many lines after the UMSTART at startIndex are kept as its arguments. When
        /// the UMSTART's first two machine-code bytes equal the fixed pair, the count is read from
        /// machine-code byte 8. On any mismatch it counts consecutive mnemonics with an empty
        /// command, starting four lines after the UMSTART. That count stops at the first line with
        /// a command or at the end of the list.
        /// </summary>
        private int GetUmacroArgNum(IMnemonicList mnemonicList, int startIndex)
        {
            int ret = 0;
            IMnemonic startMnemonic = mnemonicList.GetMnemonic(startIndex);

            bool isExpansionMode = false;

            byte[] expansionModeCode = { 0xB0, 0x00 };

            for (int i = 0; i < expansionModeCode.Length; i++)
            {
                if (startMnemonic.GetMachineCode(i) != expansionModeCode[i])
                {
                    isExpansionMode = true;

                    break;
                }
            }

            if (!isExpansionMode)
            {
                ret = startMnemonic.GetMachineCode(8);
            }
            else
            {
                for (int i = startIndex + 4; i < mnemonicList.GetMnemonicCount(); i++)
                {
                    if (mnemonicList.GetMnemonic(i).MnemonicCommand != string.Empty) break;

                    ret++;
                }
            }

            return ret;
        }

        /// <summary>
        /// When user-defined macros are enabled, appends the instance number (machine-code byte 4)
        /// and the macro number (byte 6) to the text of UMSTART and UMEND lines. For example,
        /// UMACRO with bytes 3 and 12 becomes UMACRO 3 12. Every other line is returned unchanged.
        /// </summary>
        private static string OutputInstansNoAndMacroNo(IMnemonic mnemonic, string mnemonicString)
        {
            if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
            {
                if (mnemonic.MnemonicCommand.Equals("UMSTART") || mnemonic.MnemonicCommand.Equals("UMEND"))
                {
                    int instansNo = mnemonic.GetMachineCode(4);
                    int macroNo = mnemonic.GetMachineCode(6);

                    mnemonicString += string.Format("{0} {1}", instansNo, macroNo);
                }
            }

            return mnemonicString;
        }
        #endregion

    }
}
