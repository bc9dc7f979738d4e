/*
 * Builds the printout and the on-screen preview for the open program: an optional cover page,
 * ladder diagram pages, and text sections for function area settings, cross reference, tag names
 * and expansion data register settings, plus separate text listings that are written to files and
 * opened. PrintDocument and PrintPreview both load the print settings, call InitialisePrinting to
 * set the section flags and fill the listing lists, and call GenerateLadderPagesInfo to split the
 * rungs into PrintItem pages in printPageList. CalculateMaxPageToBePrinted then places the
 * sections one after another with 1-based start pages, and PagePrintMethod maps a global page
 * number to the section that draws it. Printed pages come from the PrintPage event one call at a
 * time. Preview pages are drawn into bitmaps, saved in a hidden PrintImages folder next to the
 * program file and loaded into the preview dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.ApplicationRecovery;
using System.Drawing.Printing;
using WindLDR.Globals.Objects;
using System.Drawing.Drawing2D;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.CrossReferenceManagement;
using WindLDR.CommonInterfaces.RungManagement;
using Globals = WindLDR.Globals;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WINDLDR
{
    /// <summary>
    /// Processes the Listing options
    /// </summary>
    internal class PrintManagement
    {
        // Holds the page information (rung number, rung area & row no.) for every ladder print page
        System.Collections.ArrayList printPageList = new System.Collections.ArrayList();

        // Actual Number of columns pages
        private int noOfColumnsPerPage;

        // Garbage collection interval (every 100 pages)
        private const int GC_INTERVAL = 100;

        /// <summary>
        /// Owning main window. It supplies the main program, the tag manager's symbol tables, the
        /// screen manager that draws rungs into a Graphics, and the PrintDocument that printing
        /// goes through.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Main ladder program. Many methods reload it from mainForm before use, and the print,
        /// preview and preview event handlers read its file name, print settings, subroutine list
        /// and rung count from this field.
        /// </summary>
        private WindLDR.CommonInterfaces.RungManagement.ILadder ladder;
        /// <summary>
        /// FBD circuit diagram, set only by the listing methods when the open program is FBD.
        /// </summary>
        private FBCommonInterfaces.ICircuitDiagram circuitDiagram;
        /// <summary>
        /// Set by FASListing to either the FBD circuit diagram or the ladder, so that the function
        /// area listing works on either kind of program through the same interface.
        /// </summary>
        private CommonInterfaces.IProgramEditor programEditor;
        /// <summary>
        /// Settings for the current print or preview run, taken from ladder.PrintSettings. Every
        /// drawing method reads section choices, margins, zoom and header/footer text from here, so
        /// it must be assigned before InitialisePrinting and any page drawing.
        /// </summary>
        private WindLDR.CommonInterfaces.IPrintSettings printSettings;
        /// <summary>
        /// Preview dialog that is currently open, if any. PrintDocument rebuilds it after printing
        /// when it is visible, and PrintPreview closes a visible one before creating the next.
        /// </summary>
        private CustomPrintPreviewDialog.CustomPrintPreviewDialog customPrintPreviewDialog = null;
        /// <summary>
        /// Layout source only: its DefaultPageSettings give page bounds, printable area and printer
        /// resolution for both print and preview, while the actual print job runs on a separate
        /// PrintDocument kept on mainForm.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();
        /// <summary>
        /// Looks up localised strings by key, with the second argument as the fallback text where
        /// one is given.
        /// </summary>
        private WindLDR.Globals.ResourceManagement.XMLResourceManager xmlResourceManager = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default;

        // Stores the print flag from the print dialog box
        private bool printCoverPageFlag = true;
        /// <summary>
        /// The section flags are copied from Printitems by SetPrintAttributes. InitialisePrinting
        /// then turns the cross reference, expansion data and tag name flags off when their lists
        /// come out empty, and PagePrintMethod and CalculateMaxPageToBePrinted test them before
        /// using a section.
        /// </summary>
        private bool printLadderFlag = true;
        private bool printFASFlag = false;
        private bool printCrossReferenceFlag = false;
        private bool printTagNameFlag = false;
        private bool printEXDFlag = false;

        /// <summary>
        /// First global page number of each section, 1-based, set by CalculateMaxPageToBePrinted,
        /// with 0 when the section is off. The order is cover, ladder, FAS, cross reference, tag
        /// names, expansion data part one, then part two.
        /// </summary>
        private int printCoverPageStart = 0;
        private int printLadderPageStart = 0;
        private int printFASPageStart = 0;
        private int printCrossReferencePageStart = 0;
        private int printTagNamePageStart = 0;
        /// <summary>
        /// The expansion data list is printed in two parts, split at the item whose trimmed text
        /// equals the localised PRESET_RANGE_2 string; each part has its own start page and page
        /// count.
        /// </summary>
        private int printEXD1PageStart = 0;
        private int printEXD2PageStart = 0;

        // Number of pages for every data to be printed
        private int noOfCoverPages = 0;
        /// <summary>
        /// Page counts per section. With the start pages they decide which section PagePrintMethod
        /// draws for a given page number, and their sum becomes maxPagePrinted.
        /// </summary>
        private int noOfFASPages = 0;
        private int noOfCRWPages = 0;
        private int noOfTagNamePages = 0;
        private int noOfEXD1Pages = 0;
        private int noOfEXD2Pages = 0;

        /// <summary>
        /// Equal to printPageList.Count, so every horizontal strip of every vertical ladder page
        /// counts as one printed page.
        /// </summary>
        private int noOfLadderProgramPages = 0;

        /// <summary>
        /// Full page rectangle at origin 0,0, in hundredths of an inch from printDoc's bounds.
        /// Preview bitmaps use its size, and all section layout, offsets and line counts are
        /// measured against it.
        /// </summary>
        private System.Drawing.Rectangle completePageArea;
        /// <summary>
        /// Printable area of printDoc. CalculateActualMargins subtracts its left and top when
        /// drawing on a printer, where the page graphics origin is the top-left of the printable
        /// area.
        /// </summary>
        private System.Drawing.RectangleF printablePageArea;
        /// <summary>
        /// Parallel lists: entry i of listFASItems is drawn at the left margin and entry i of
        /// listFASValues is right-aligned on the same line, so both must have the same length.
        /// </summary>
        private List<string> listFASItems = new List<string>();
        private List<string> listFASValues = new List<string>();

        /// <summary>
        /// Lines read back from the exported cross reference file; left empty when export or
        /// reading fails.
        /// </summary>
        private List<string> listCrossReferenceStrings = new List<string>();

        /// <summary>
        /// Parallel name and value lists for the expansion data register section, printed in two
        /// parts split at the PRESET_RANGE_2 item.
        /// </summary>
        private List<string> listEXDItems = new List<string>();
        private List<string> listEXDValues = new List<string>();

        /// <summary>
        /// Each line holds fields joined by the separator used in PrintTagNames. InitialisePrinting
        /// treats a list of one line or fewer as having no data.
        /// </summary>
        private List<string> listTagNameStrings = new List<string>();

        //Stores the name of the BMP file used for Preview with the full path
        private string bitmapFilename = "";

        /// <summary>
        /// Stores the maximum page count to be printed. This have to set to zero 
        /// after printing each time.
        /// </summary>
        private int maxPagePrinted = 0;

        /// <summary>
        /// Stores the page number of the page to be printed. 
        /// </summary>
        private int pageNumberToPrint = 0;

        /// <summary>
        /// Number of pages already drawn in the current print job. PrintDocument resets it to 0
        /// before Print, and each PrintPage call that draws a page advances it by one.
        /// </summary>
        private int Pagecounter = 0;
        /// <summary>
        /// Point size of the Courier New font used for the text sections and, multiplied by the
        /// zoom factor, for the ladder headers and footers.
        /// </summary>
        public const float FONT_SIZE = 10;
        /// <summary>
        /// Placeholders in header and footer text. ProcessHeaderFooter replaces -Page- with the
        /// page number and -Page#- with page and total, for example -3/12-.
        /// </summary>
        public const String strPageNo = "-Page-";
        public const String strMaxPageNo = "-Page#-";
        /// <summary>
        /// Page number shown by the header and footer placeholders. SetPrintAttributes resets it to
        /// 1, printing sets it to the next page after each page, and the preview counter sets it to
        /// the chosen page.
        /// </summary>
        private int pageNumber = 1;
        /// <summary>
        /// Page last chosen in the preview page counter; the CurrentPage print range prints this
        /// page.
        /// </summary>
        private int CurrentpageValue = 1;

        // To Ensure that the minimum counter value Maximum  pages  to  be  displayed is  1
        private const int MinimumPagesToDisplay = 1;

        /// <summary>
        /// Single shared instance returned by PrintManagementInstance.
        /// </summary>
        private static PrintManagement printManagementInstance;
        
        /// <summary>
        /// This is the offset according to which the page needs to be printed
        /// </summary>
        public readonly int TOP_OFFSET = 75;
        /// <summary>
        /// These fixed offsets, in hundredths of an inch, frame the text sections.
        /// CalculateMaxPageToBePrinted and the section printers take the page height minus
        /// TOP_OFFSET and BOTTOM_OFFSET to count lines per page, so both must use the same values.
        /// </summary>
        public readonly int LEFT_OFFSET = 50;
        public readonly int RIGHT_OFFSET = 50;
        public readonly int BOTTOM_OFFSET = 100;
        /// <summary>
        /// At most this many header or footer lines are kept when measuring and drawing.
        /// </summary>
        public readonly int HEADER_FOOTER_LINE_COUNT = 3;

        /// <summary>
        /// Private, so instances are created only through PrintManagementInstance.
        /// </summary>
        private PrintManagement(MainForm mdiMainForm)
        {
            this.mainForm = mdiMainForm;
        }


        /// <summary>
        /// Singleton class
        /// </summary>
        /// <returns></returns>
        public static PrintManagement PrintManagementInstance(MainForm mdiMainForm)
        {
            // Only the first call that passes a non-null form creates the instance. Later calls
            // return that same instance whatever form they pass, and a call with null before
            // creation returns null.
            if (printManagementInstance == null && mdiMainForm != null)
            {
                printManagementInstance = new PrintManagement(mdiMainForm);
            }
            return printManagementInstance;
        }


        #region Prepare Data for Printing

        /// <summary>
        /// Prepares the FAS data which needs to be printed
        /// </summary>
        /// <param name="fas">FunctionAreaSettings object</param>
        /// <param name="htModbusInfo">Modbus info hashtable</param>
        private void PrepareFASData(WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings fas, Hashtable htModbusInfo)
        {
            // The lists are replaced by the out parameters of ListingFAS, so the new lists made
            // here only stand until that call returns.
            listFASItems = new List<string>();
            listFASValues = new List<string>();

            WindLDR.Serialization.LadderSerialiser ls = new WindLDR.Serialization.LadderSerialiser();

            // Refreshes the ladder field as a side effect, so later steps that read the field see
            // the main program.
            ladder = mainForm.ScreenManager.GetMainProgram();

            // An empty file path is passed, unlike FASListing which passes a path and then opens
            // that file.
            ls.ListingFAS(ladder, fas, htModbusInfo, out listFASItems, out listFASValues, string.Empty);
        }

        /// <summary>
        /// Prepares the cross reference data which needs to be printed
        /// </summary>
        private void PrepareCrossreferenceData()
        {
            // Works on a local reference to the main program and its symbol table, leaving the
            // ladder field unchanged.
            WindLDR.CommonInterfaces.RungManagement.ILadder _ladder = mainForm.ScreenManager.GetMainProgram();
            WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(_ladder.ID);


            List<WindLDR.CommonInterfaces.RungManagement.ICrossReferenceInformation> list = new List<WindLDR.CommonInterfaces.RungManagement.ICrossReferenceInformation>();

            // One cross reference record is built per program in AllPrograms, each processed
            // against the same main symbol table, and all records are exported together.
            foreach (WindLDR.CommonInterfaces.RungManagement.IProgram program in _ladder.AllPrograms)
            {
                WindLDR.DataClasses.Online.CrossReference cr = new WindLDR.DataClasses.Online.CrossReference();
                cr.ProcessSymbol(program, symbolTable);

                WindLDR.CommonInterfaces.RungManagement.ICrossReferenceInformation xrefInfo = cr.GetCrossReferenceData;
                list.Add(xrefInfo);
            }

            // The serializer is used through the interface, since only ExportCrossReferenceData is
            // needed.
            WindLDR.CommonInterfaces.Serialization.ISerializer ls = new WindLDR.Serialization.LadderSerialiser();
            // The cross reference is written to a file next to the ladder file, then read back
            // line by line. If export or reading fails, the list is left empty.
            string filePath = Path.ChangeExtension(_ladder.FileName, ".XRF");
            listCrossReferenceStrings = new List<string>();

            try
            {
                // Lines are read back only when ExportCrossReferenceData returns true. The .XRF
                // file is written beside the program file and is not deleted here.
                if (ls.ExportCrossReferenceData(symbolTable, filePath, list))
                {
                    using (StreamReader sr = new StreamReader(filePath))
                    {
                        listCrossReferenceStrings = new List<string>();

                        while (!sr.EndOfStream)
                        {
                            listCrossReferenceStrings.Add(sr.ReadLine());
                        }
                    }
                }
            }
            catch
            {
                listCrossReferenceStrings = new List<string>();
            }
        }
        /// <summary>
        /// Prepares the EXD data which needs to be printed
        /// </summary>
        private void PrepareExDataRegisterSettingsData()
        {
            // Reads ladder.ExDataRegisterSettings from the field as it stands, without reloading
            // the main program, so the field must already be set; PrintDocument and PrintPreview
            // set it before InitialisePrinting runs.
            WindLDR.Serialization.LadderSerialiser ls = new WindLDR.Serialization.LadderSerialiser();

            listEXDItems = new List<string>();
            listEXDValues = new List<string>();

            // The result of the listing call is not checked; the out lists replace the fields
            // whatever it returns.
            ls.ListingExpansionDataRegisterSettings(ladder.ExDataRegisterSettings, out listEXDItems, out listEXDValues, string.Empty);
        }

        /// <summary>
        /// Prepares the Tag Name data which needs to be printed
        /// </summary>
        private void PrepareTagNamesData()
        {

            // Reloads the ladder field, and takes the symbol table registered under the ladder's
            // ID.
            ladder = mainForm.ScreenManager.GetMainProgram();
            WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(ladder.ID);

            WindLDR.Serialization.LadderSerialiser ls = new WindLDR.Serialization.LadderSerialiser();
            listTagNameStrings = new List<string>();

            // ListingType.Printing is passed here, while TagNameListing passes ViewListing, and an
            // empty path is given instead of a file name.
            ls.ListingTagNames(ladder, symbolTable, ladder.PrintSettings, out listTagNameStrings, string.Empty, Globals.Enums.ListingType.Printing);
        }

        #endregion

       #region Public Methods
            
        #region Listings
       /// <summary>
        /// Creates the listing report for FAS
        /// </summary>
        public void FASListing()
        {
            // Cleared first so that only the branch below decides which editor supplies the
            // settings.
            programEditor = null;

            //The program editor will be either FBD or LD
            if (Globals.Functions.GlobalFunctions.IsFBDProgram())
            {
                // For FBD programs the circuit diagram is both the stored circuitDiagram and the
                // editor; otherwise the ladder is.
                circuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
                programEditor = circuitDiagram;
            }
            else
            {
                ladder = mainForm.ScreenManager.GetMainProgram();
                programEditor = ladder;
            }

           
            // Function area settings come from the editor's PLC, and the Modbus information from
            // the editor itself.
            WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings fas = programEditor.GetPlc().GetFunctionAreaSettings();
            Hashtable hTModbusInfo = programEditor.GetModbusInfo();
            listFASItems = new List<string>();
            listFASValues = new List<string>();

            WindLDR.Serialization.LadderSerialiser ls = new WindLDR.Serialization.LadderSerialiser();
            // Path.ChangeExtension accepts an extension with or without the leading dot, so FAS
            // yields the same name as .FAS beside the program file.
            string filePath = Path.ChangeExtension(programEditor.FileName, "FAS");
            ls.ListingFAS(programEditor, fas, hTModbusInfo, out listFASItems, out listFASValues, filePath);
            // The written file is opened in a text editor through Process.Start without checking
            // what ListingFAS returned.
            System.Diagnostics.Process.Start("notepad.exe", filePath);
        }

        /// <summary>
        /// Creates the listing report for extended data registers settings
        /// </summary>
        public void EXDListing()
        {
            // The expansion data listing always works on the ladder main program, with no FBD
            // branch.
            ladder = mainForm.ScreenManager.GetMainProgram();
            WindLDR.CommonInterfaces.ExDataRegisterSettings exd = ladder.ExDataRegisterSettings;
            listEXDItems = new List<string>();
            listEXDValues = new List<string>();

            WindLDR.Serialization.LadderSerialiser ls = new WindLDR.Serialization.LadderSerialiser();
            // The listing file sits beside the program file with the DRS extension.
            string filePath = Path.ChangeExtension(ladder.FileName, "DRS");

            // The text editor is started only when the listing call reports success.
            if (ls.ListingExpansionDataRegisterSettings(ladder.ExDataRegisterSettings, out listEXDItems, out listEXDValues, filePath))
            {
                System.Diagnostics.Process.Start("notepad.exe", filePath);
            }
        }

        /// <summary>
        /// Generates the tag generators
        /// </summary>
        public void TagNameListing()
        {
            //The program editor will be either FBD or LD
            if (!Globals.Functions.GlobalFunctions.IsFBDProgram())
            {
                // Ladder programs use the tag manager's symbol table for the ladder's ID, while
                // the FBD branch below uses the symbol table held by the circuit diagram.
                ladder = mainForm.ScreenManager.GetMainProgram();
                WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(ladder.ID);

                WindLDR.Serialization.LadderSerialiser ls = new WindLDR.Serialization.LadderSerialiser();
                listTagNameStrings = new List<string>();

                // The TAG file is written beside the program file, and both branches open it only
                // when ListingTagNames returns true.
                string filePath = Path.ChangeExtension(ladder.FileName, "TAG");

                if (ls.ListingTagNames(ladder, symbolTable, ladder.PrintSettings, out listTagNameStrings, filePath, Globals.Enums.ListingType.ViewListing))
                {
                    System.Diagnostics.Process.Start("notepad.exe", filePath);
                }
            }
            else
            {
                // FBD branch: the circuit diagram supplies its own symbol table, print settings
                // and file name.
                circuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
                WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable = circuitDiagram.SymbolTable;

                WindLDR.Serialization.LadderSerialiser ls = new WindLDR.Serialization.LadderSerialiser();
                listTagNameStrings = new List<string>();

                string filePath = Path.ChangeExtension(circuitDiagram.FileName, "TAG");

                // ViewListing is passed here, while printing uses ListingType.Printing.
                if (ls.ListingTagNames(circuitDiagram, symbolTable, circuitDiagram.PrintSettings, out listTagNameStrings, filePath, Globals.Enums.ListingType.ViewListing))
                {
                    System.Diagnostics.Process.Start("notepad.exe", filePath);
                }
            }
        }
        #endregion
        
        #region Print Document methods
        /// <summary>
        /// Print the document
        /// </summary>
        public void PrintDocument()
        {
            try
            {
                // Set the print document for the print dialog
                System.Windows.Forms.PrintDialog printDialog = new PrintDialog();
                // Selects the extended dialog style of the print dialog.
                printDialog.UseEXDialog = true;
                printDialog.Document = printDoc;
                printDialog.Document.DefaultPageSettings = printDoc.DefaultPageSettings;
                // Lets the user enter a from/to range, which printDocument_PrintPage reads as
                // PrintRange.SomePages.
                printDialog.AllowSomePages = true;
                DialogResult dialogResult = printDialog.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    // Everything below runs only after OK; settings are reloaded from the ladder
                    // each time so changes made in the settings dialog are picked up.
                    ladder = mainForm.ScreenManager.GetMainProgram();

                    if (ladder.PrintSettings == null)
                    {
                        WindLDR.CommonInterfaces.Serialization.ISerializer ls = new WindLDR.Serialization.LadderSerialiser();
                        ladder.PrintSettings = ls.ReadPrintSettings(ladder.FileName);
                    }

                    

                    // From here on all drawing reads printSettings, so it must not be null.
                    printSettings = ladder.PrintSettings;

                    // Stop if the selected margin is out of the printable area.
                    int topMargin = WindLDR.Globals.Functions.GlobalFunctions.ConvertMMToOneBy100OfInch(printSettings.Printitems.LadderSettings.LadderListMarginLeft);
                    // The check uses the dialog's printer settings, since those describe the
                    // printer actually chosen.
                    if (printDialog.PrinterSettings.DefaultPageSettings.PrintableArea.Left > topMargin)
                    {
                        string mesg = xmlResourceManager.GetMLString("MARGIN_ERROR_1", "The left margin is out of the printable area for the printer. Reconfigure the margin in Print Settings dialog box.");
                        string strCaption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                        MessageBox.Show(mesg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Considering complete page area for this.
                    completePageArea = new System.Drawing.Rectangle(0, 0, printDoc.DefaultPageSettings.Bounds.Width, printDoc.DefaultPageSettings.Bounds.Height);


                    // With IsRPRFixed set and Fit to page scaling, the zoom factor is recomputed
                    // and written back into the settings, because GenerateLadderPagesInfo and page
                    // drawing read it from there.
                    if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
                    {
                        if (printSettings.Printitems.LadderSettings.ScalingOptionSelected == Globals.Enums.ScalingOptions.FitToPage)
                        {
                            printSettings.Printitems.LadderSettings.PrintZoomFactor = CalculateZoomFactor();
                        }
                    }

                    // Order matters: InitialisePrinting sets the flags and lists,
                    // printablePageArea is set, then GenerateLadderPagesInfo builds printPageList,
                    // which CalculateMaxPageToBePrinted counts in each PrintPage call.
                    InitialisePrinting();
                    printablePageArea = new RectangleF(printDoc.DefaultPageSettings.PrintableArea.Left, printDoc.DefaultPageSettings.PrintableArea.Top,
                        printDoc.DefaultPageSettings.PrintableArea.Width, printDoc.DefaultPageSettings.PrintableArea.Height);
                    // printPageList is rebuilt only when the ladder section is on; otherwise it
                    // keeps whatever an earlier run left.
                    if (printLadderFlag)
                    {
                        GenerateLadderPagesInfo();
                    }

                    // A new PrintDocument is stored on mainForm for every job, while printDoc
                    // keeps supplying the layout sizes.
                    mainForm.PrintDocument = new PrintDocument();
                    PrintDocument document = mainForm.PrintDocument;

                    // The job uses the printer and page settings chosen in the dialog.
                    document.PrinterSettings = printDialog.PrinterSettings;
                    document.DefaultPageSettings = printDialog.PrinterSettings.DefaultPageSettings;

                    // Pagecounter must be 0 before Print so that the first PrintPage call starts
                    // at the first page of the chosen range.
                    Pagecounter = 0;
                    document.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
                    document.Print();
                }
                // After OK or Cancel, a visible preview is rebuilt through PrintPreview so it
                // matches the current settings.
                if (dialogResult == DialogResult.Cancel || dialogResult == DialogResult.OK)
                {
                    if (customPrintPreviewDialog != null && customPrintPreviewDialog.Visible == true)
                    {
                        PrintPreview();
                    }
                }
            }
            catch (Exception error)
            {
                // Any failure while printing is reported with the exception message.
                MessageBox.Show("Print Error: " + error.Message);
            }
        }


        /// <summary>
        /// Print the page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ppea"></param>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs ppea)
        {

            // It might happen that the margin entered is exceeding the left margin of printable area.
            int topMargin = WindLDR.Globals.Functions.GlobalFunctions.ConvertMMToOneBy100OfInch(printSettings.Printitems.LadderSettings.LadderListMarginLeft);
            // Repeats the margin check against the page settings of this page. Setting Cancel
            // stops the whole job before anything is drawn.
            if (ppea.PageSettings.PrintableArea.Left > topMargin)
            {
                ppea.Cancel = true;
                string mesg = xmlResourceManager.GetMLString("MARGIN_ERROR_1", "The left margin is out of the printable area for the printer.");
                string strCaption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(mesg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Setting up a graphics object to calculate pages to be printed.
            Graphics graphicsOject = ppea.Graphics;

            // Max page printed has to be calculated by page. It might not be zero.
            this.CalculateMaxPageToBePrinted(graphicsOject);

            // formPageNumber is the first page of the range, and pageNumberToPrint is the page
            // drawn in this call.
            int formPageNumber = 0;
            // For SomePages 3 to 5 of 10 pages, the range holds 3 pages, so maxPagePrinted becomes
            // 3 and this call draws page 3 + Pagecounter. For 8 to 20 of 10 pages, the range holds
            // 13 pages, so maxPagePrinted becomes 10 - 8 + 1 = 3. maxPagePrinted is recomputed
            // before this switch in every call, so the clipping happens anew each time.
            switch (ppea.PageSettings.PrinterSettings.PrintRange)
            {
                case PrintRange.SomePages:

                    formPageNumber = ppea.PageSettings.PrinterSettings.FromPage;
                    int PageNumber = ppea.PageSettings.PrinterSettings.ToPage - formPageNumber + 1;
                    if (maxPagePrinted >= PageNumber)
                    {
                        this.maxPagePrinted = PageNumber;
                    }
                    else
                    {
                        this.maxPagePrinted = this.maxPagePrinted - formPageNumber + 1;
                    }
                    this.pageNumberToPrint = formPageNumber + Pagecounter;
                    break;
                // All pages: page 1 + Pagecounter is drawn, so the first call draws page 1, the
                // second page 2, and so on.
                case PrintRange.AllPages:
                    formPageNumber = 1;
                    this.pageNumberToPrint = formPageNumber + Pagecounter;
                    break;
                // Current page: when FromPage is 0, the page last chosen in the preview counter is
                // used, and only one page is printed.
                case PrintRange.CurrentPage:
                    if (ppea.PageSettings.PrinterSettings.FromPage == 0)
                    {
                        formPageNumber = this.CurrentpageValue;
                    }
                    this.maxPagePrinted = 1;
                    this.pageNumberToPrint = formPageNumber;
                    break;
                default:
                    break;
            }
          // Draws while Pagecounter has not passed maxPagePrinted.
          if(this.maxPagePrinted >= Pagecounter)
            {
                PagePrintMethod(false, pageNumberToPrint, graphicsOject);
                // pageNumber becomes the page after the one just drawn, and the header
                // placeholders of the next call use it.
                this.pageNumberToPrint = pageNumber = ++pageNumberToPrint;
                Pagecounter++;
            }
            // HasMorePages stays true until Pagecounter reaches maxPagePrinted. With 3 pages,
            // calls one and two keep the job going, and call three brings Pagecounter to 3 and
            // ends it, resetting pageNumberToPrint.
            if (this.maxPagePrinted <= Pagecounter)
            {
                this.pageNumberToPrint = 0;
                ppea.HasMorePages = false;
            }
            else
            {
                ppea.HasMorePages = true;
            }
       }
        #endregion

        #region PrintPreview Methods
        /// <summary>
        /// Method to show the print preview
        /// </summary>
        public void PrintPreview()
        {
            try
            {
                #region "Generating BMP for each page. Custom PrintPreview"

                // Preview goes through the same preparation as printing: reload the ladder, load
                // missing print settings, call InitialisePrinting, set both page areas, then build
                // the ladder pages.
                ladder = mainForm.ScreenManager.GetMainProgram();
                if (ladder.PrintSettings == null)
                {
                    WindLDR.CommonInterfaces.Serialization.ISerializer ls = new WindLDR.Serialization.LadderSerialiser();
                    ladder.PrintSettings = ls.ReadPrintSettings(ladder.FileName);
                }

                printSettings = ladder.PrintSettings;

                // InitialisePrinting needs printSettings, so it runs only after the assignment
                // above.
                InitialisePrinting();

                // Setting Page Area for Print preview.
                completePageArea = new System.Drawing.Rectangle(0, 0, printDoc.DefaultPageSettings.Bounds.Width, printDoc.DefaultPageSettings.Bounds.Height);

                printablePageArea = new RectangleF(printDoc.DefaultPageSettings.PrintableArea.Left, printDoc.DefaultPageSettings.PrintableArea.Top,
                    printDoc.DefaultPageSettings.PrintableArea.Width, printDoc.DefaultPageSettings.PrintableArea.Height);


                // Same Fit to page zoom recalculation as printing, done after completePageArea is
                // set because CalculateZoomFactor measures against it.
                if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
                {
                    if (printSettings.Printitems.LadderSettings.ScalingOptionSelected == Globals.Enums.ScalingOptions.FitToPage)
                    {
                        printSettings.Printitems.LadderSettings.PrintZoomFactor = CalculateZoomFactor();
                    }
                }

                // The ladder page list must exist before the dialog loads, because its load event
                // draws page 1.
                if (printLadderFlag)
                {
                    GenerateLadderPagesInfo();
                }

                // A visible preview is closed first, disposing its image so the JPEG file it was
                // loaded from can be deleted later.
                if (customPrintPreviewDialog != null && customPrintPreviewDialog.Visible == true)
                {
                    if (customPrintPreviewDialog.pictureBox1.Image != null)
                    {
                        customPrintPreviewDialog.pictureBox1.Image.Dispose();
                    }
                    customPrintPreviewDialog.Visible = false;
                    customPrintPreviewDialog.Close();
                }

                // The dialog is built from printDoc's page settings. Its load event draws page 1,
                // and its page counter draws the chosen page through PageCounter_ValueChanged.
                customPrintPreviewDialog = new CustomPrintPreviewDialog.CustomPrintPreviewDialog(printDoc.DefaultPageSettings);
                // Holds the dialog shown here, because the field can be replaced while the modal
                // dialog runs, for example when its print button calls PrintDocument, which calls
                // PrintPreview; the dialog shown here is the one disposed afterwards.
                CustomPrintPreviewDialog.CustomPrintPreviewDialog shownDialog = customPrintPreviewDialog;

                // Load, page change, settings, help and print are wired to handlers in this class.
                customPrintPreviewDialog.Load += new EventHandler(this.PrintPreviewDialog_Load);
                customPrintPreviewDialog.nudPageCounter.ValueChanged += new EventHandler(this.PageCounter_ValueChanged);
                customPrintPreviewDialog.btnSettings.Click += new EventHandler(this.btnPrintSettings_Click);
                customPrintPreviewDialog.btnHelp.Click += new EventHandler(this.btnPrintPreviewHelp_Click);
                // The print button uses MouseDown, and btnPrint_Click reacts only to the left
                // button.
                customPrintPreviewDialog.btnPrint.MouseDown += new MouseEventHandler(this.btnPrint_Click);

                // The preview takes the main window's size.
                customPrintPreviewDialog.Size = mainForm.Size;

                // Window icon from the embedded resource stream.
                Stream iconStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("WINDLDR.Resources.Icons.LDRIcon.ICO");
                customPrintPreviewDialog.Icon = new Icon(iconStream);


                // Complete page area is used for the Print Preview.
                Bitmap printPreview = new Bitmap(completePageArea.Width, completePageArea.Height);
                // At 100 dpi one pixel equals one hundredth of an inch, matching completePageArea,
                // so text measured on this bitmap lines up with the page units.
                printPreview.SetResolution(100.0f, 100.0f);
                Graphics printPreviewGraphicsObject = Graphics.FromImage(printPreview);

                // Page counts are measured on the bitmap graphics so the counter's maximum matches
                // the pages that the preview will draw.
                CalculateMaxPageToBePrinted(printPreviewGraphicsObject);

                printPreview.Dispose();

                // The page counter cannot go past the last page; CalculateMaxPageToBePrinted never
                // returns fewer than 1.
                customPrintPreviewDialog.nudPageCounter.Maximum = this.maxPagePrinted;
                // Modal: the lines after this run only after the preview closes.
                customPrintPreviewDialog.ShowDialog();

                if (customPrintPreviewDialog.pictureBox1.Image != null)
                {
                    customPrintPreviewDialog.pictureBox1.Image.Dispose();
                }

                // Disposing the image first releases the file it was loaded from.
                shownDialog.Dispose();

                // The page images folder is removed after the preview closes.
                RemovePrintFolder();

                #endregion
            }
            catch (Exception exception)
            {
                 // Any failure while preparing or showing the preview is reported with the
                 // localised print data too large message.
                 string strCaption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                  MessageBox.Show( xmlResourceManager.GetMLString("IDS_PRINT_DATA_TOO_LARGE","WindLDR"), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// To Activate print preview Dialog
        /// </summary>
        /// 
        public void ActivatePrintPreview()
        {
            // Only a visible preview is restored to normal size and brought to the front;
            // otherwise nothing happens.
            if (customPrintPreviewDialog != null && customPrintPreviewDialog.Visible == true)
            {
                customPrintPreviewDialog.WindowState = FormWindowState.Normal;
                customPrintPreviewDialog.Activate();
            }
        }

        /// <summary>
        /// Method removes the PrintImages folder containing .bmp 
        /// </summary>
        /// <returns></returns>
        private bool RemovePrintFolder()
        {
            try
            {

                // The folder lives beside the program file, the same place PrintPreviewDialog_Load
                // creates it.
                string dirName = Path.GetDirectoryName(ladder.FileName) + "\\PrintImages";
                DirectoryInfo directoryInf = new DirectoryInfo(dirName);
                if (Directory.Exists(dirName))
                {
                    // Recursive delete removes the folder together with every image file in it.
                    directoryInf.Delete(true);
                }

                // Returns true also when the folder did not exist; false is returned only when
                // deleting throws.
                return true;
            }
            catch (Exception error)
            {
                //Ignoring error
                return false;
            }
        }
        #endregion

/// <summary>
/// Shows the print settings dialog for the main program and returns the dialog manager's result;
/// the preview's settings button rebuilds the preview only when this returns true.
/// </summary>
public bool PrintSettings()
        {
            WindLDR.DialogManager.dialogManager diloagManager = new WindLDR.DialogManager.dialogManager();
            WindLDR.CommonInterfaces.RungManagement.ILadder mainLadder = mainForm.ScreenManager.GetMainProgram();

            return diloagManager.ShowPrintSettingsDialog(mainLadder);
        }

        #endregion

        #region Private Methods

        #region Preparing for print

        /// <summary>
        /// Sets up the print flags and prepares the data to be printed
        /// </summary>
        private void InitialisePrinting()
        {
            // Set up the print flags
            SetPrintAttributes();

            // Get the data to be printed
            WindLDR.CommonInterfaces.IPrintItems items = printSettings.Printitems;

            // The FAS data comes from the ladder field's PLC and Modbus information, so the ladder
            // must already be set.
            if (items.FunctionAreaSettings)
            {
                PrepareFASData((ladder.GetPlc().GetFunctionAreaSettings()), (ladder.GetModbusInfo()));
            }

            // The lists are fields kept between runs. When a section is not selected its flag is
            // already false from SetPrintAttributes, so the count checks below matter only for
            // selected sections.
            if (items.CrossReference)
            {
                PrepareCrossreferenceData();
            }
            // If no cross reference data found don't take it
            if (listCrossReferenceStrings.Count == 0)
                printCrossReferenceFlag = false;   

            // The expansion data list is built from the ladder field without reloading it.
            if (items.ExDataRegisterSettings)
            {
                PrepareExDataRegisterSettingsData();
            }
            // If no exd data found don't take it
            if (listEXDItems.Count == 0)
                printEXDFlag = false;

            // A tag name listing holding only its heading line counts as empty, so one line or
            // fewer turns the tag name section off.
            if (items.TagName)
            {
                PrepareTagNamesData();
            }
            // If no tag name data found don't take it
            if (listTagNameStrings.Count <= 1)  // The data available atleast contains headers
                printTagNameFlag = false;
        }

        /// <summary>
        /// Set up the print flags
        /// </summary>
        private void SetPrintAttributes()
        {
            // With null settings the flags keep their previous values; pageNumber is reset to 1
            // either way, so page placeholders restart each run.
            if (printSettings != null)
            {
                printCoverPageFlag = printSettings.Printitems.CoverPage;
                printLadderFlag = printSettings.Printitems.Ladder;
                printFASFlag = printSettings.Printitems.FunctionAreaSettings;
                printCrossReferenceFlag = printSettings.Printitems.CrossReference;
                printTagNameFlag = printSettings.Printitems.TagName;
                printEXDFlag = printSettings.Printitems.ExDataRegisterSettings;
            }
            // Resetting here makes the first drawn page show page 1 in its header.
            pageNumber = 1;
        }

        /// <summary>
        /// Calculates margins available in the printable area
        /// </summary>
        /// <param name="ladderListMarginsInOneBy100OfInch">The margins as entioned in Print Settings Dalog box. Margins specified in 1/100 Inch</param>
        /// <param name="isPreview">Whether it is print preview or not</param>
        /// <returns></returns>
        private System.Drawing.Printing.Margins CalculateActualMargins(System.Drawing.Printing.Margins ladderListMarginsInOneBy100OfInch, bool isPreview)
        {
            // Right and Bottom of the result are coordinates of the inner edges, not widths; Top
            // and Left are where drawing starts.
            System.Drawing.Printing.Margins margins = new System.Drawing.Printing.Margins();
            if (isPreview)
            {
                // Preview draws onto a bitmap of the whole page, so the margins are measured from
                // the page edge.
                margins.Top = completePageArea.Top + ladderListMarginsInOneBy100OfInch.Top;
                margins.Left = completePageArea.Left + ladderListMarginsInOneBy100OfInch.Left;
            }
            else
            {
                // Adjustment of margin from the non printable area
                margins.Top = (int)(ladderListMarginsInOneBy100OfInch.Top - printablePageArea.Top);
                // On a printer, drawing is relative to the printable area, so its top and left are
                // subtracted. Example: a 100 margin with a 25 unprintable edge gives 75.
                margins.Left = (int)(ladderListMarginsInOneBy100OfInch.Left - printablePageArea.Left);
            }

            // Example: page right 850 and right margin 50 give Right = 800.
            margins.Right = completePageArea.Right - ladderListMarginsInOneBy100OfInch.Right;
            margins.Bottom = completePageArea.Bottom - ladderListMarginsInOneBy100OfInch.Bottom;

            return margins;
        }
        /// <summary>
        /// Calculates the percentage by which the ladder image needs to printed when the fit when page option is choosen.
        /// the perecentage is based on the RPR
        /// </summary>
        /// <returns></returns>
        private float CalculateZoomFactor()
        {
            // Starts at 100% and is clamped to 0.3 through 1.
            float zoomPercentage = 1.0f;
            // One column's width at 100%: coil width plus ladder line width.
            int elementWidth = (int)(WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth + WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth);
            // Change made to the formula for width
            int width = (completePageArea.Width - Globals.Functions.GlobalFunctions.ConvertMMToOneBy100OfInch(printSettings.Printitems.LadderSettings.LadderListMarginLeft) - Globals.Functions.GlobalFunctions.ConvertMMToOneBy100OfInch(printSettings.Printitems.LadderSettings.LadderListMarginRight)) / elementWidth;

            // width is the number of columns that fit between the margins at 100%, using integer
            // division. Dividing it by the needed column count, RPRColumnNo + 1, gives the scale
            // that fits them all. Example: 30 columns fit and 39 are needed, giving 30 / 39, about
            // 0.77.
            int columnCount = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo + 1;
            zoomPercentage = (float)width / (float)(columnCount);
            // Clamp: never scaled up past 100%, and never below 30%, even when the columns then do
            // not fit.
            if (zoomPercentage > 1)
                zoomPercentage = 1;
            else if (zoomPercentage < .3f)
                zoomPercentage = .3f;

            return zoomPercentage;
        }

        /// <summary>
        /// Calculate Max Page count
        /// </summary>
        /// <param name="graphicsOject"></param>
        private void CalculateMaxPageToBePrinted(Graphics graphicsOject)
        {
            // Setting up a font
            Font font = new Font("Courier New", FONT_SIZE);

            // The text area lies between the fixed top and bottom offsets; the section printers
            // use the same bounds.
            int topOfSettingArea = completePageArea.Top + TOP_OFFSET;
            int botomOfSettingArea = completePageArea.Bottom - BOTTOM_OFFSET;

            // Height of one listing line in the 10-point font, measured on the given graphics, so
            // print and preview can give different line counts.
            SizeF sizef = graphicsOject.MeasureString("FAS", font);

            int heightOfPageToBePrinted = botomOfSettingArea - topOfSettingArea;
            // The cover page is a single page, and when present it is page 1.
            if (printCoverPageFlag)
            {
                // Calculate if the cover page data should be printed
                this.noOfCoverPages = 1;
                this.printCoverPageStart = noOfCoverPages;
            }
            else
            {
                this.noOfCoverPages = 0;
                this.printCoverPageStart = 0;
            }
            // Ladder pages start right after the cover: page 2 with a cover page, page 1 without.
            if (printLadderFlag)
            {
                // Calculate no of pages required for the ladder diagram
                noOfLadderProgramPages = printPageList.Count;
                // Every printPageList entry is one ladder page, so the list must be built before
                // this count.
                this.printLadderPageStart = noOfCoverPages + 1;
            }
            else
            {
                noOfLadderProgramPages = 0;
                this.printLadderPageStart = 0;
            }

            if (printFASFlag)
            {
                // Calculate if the FAS should be printed
                int lineCount = (int)(heightOfPageToBePrinted / sizef.Height);
                // Two extra lines cover the section title and the gap below it, and the count is
                // rounded up to whole pages. Example: 60 lines per page and 100 items give 102
                // lines, one full page plus a remainder, so 2 pages.
                int count = listFASItems.Count + 2;
                noOfFASPages = count / lineCount;
                if (count % lineCount > 0)
                    noOfFASPages++;
                // Starts after the cover and ladder pages.
                printFASPageStart = noOfCoverPages + noOfLadderProgramPages + 1;
            }
            else
            {
                noOfFASPages = 0;
                printFASPageStart = 0;
            }
            if (printCrossReferenceFlag)
            {
                // Calculate if the cross reference list should be printed
                int lineCount = (int)(heightOfPageToBePrinted / sizef.Height);
                // Same ceiling division as FAS, with two extra lines for the title.
                int count = listCrossReferenceStrings.Count + 2;
                noOfCRWPages = count / lineCount;
                if (count % lineCount > 0)
                    noOfCRWPages++;
                // Starts after the cover, ladder and FAS pages.
                printCrossReferencePageStart = noOfCoverPages + noOfLadderProgramPages + noOfFASPages + 1;
            }
            else
            {
                noOfCRWPages = 0;
                printCrossReferencePageStart = 0;
            }
            if (printTagNameFlag)
            {
                // Calculate if the tag name list should be printed
                int lineCount = (int)(heightOfPageToBePrinted / sizef.Height);
                // Same ceiling division, starting after the cross reference pages.
                int count = listTagNameStrings.Count + 2;
                noOfTagNamePages = count / lineCount;
                if (count % lineCount > 0)
                    noOfTagNamePages++;
                printTagNamePageStart = noOfCoverPages + noOfLadderProgramPages + noOfFASPages + noOfCRWPages + 1;
            }
            else
            {
                noOfTagNamePages = 0;
                printTagNamePageStart = 0;
            }
            if (printEXDFlag)
            {
                // Finds the item that starts part two of the expansion data. When none matches,
                // the whole list is part one and part two gets no pages.
                int extDataLinesStartIndex = listEXDItems.FindIndex(new Predicate<string>(delegate(string s) { if (s.Trim().Equals(xmlResourceManager.GetMLString("PRESET_RANGE_2"))) return true; else return false; }));
                if (extDataLinesStartIndex.Equals(-1))
                {
                    extDataLinesStartIndex = listEXDItems.Count;
                }

                // The first part is counted in lines, like the other sections.
                int lineCount = (int)(heightOfPageToBePrinted / sizef.Height);
                // Part one counts the items before the split plus two title lines.
                int extDataLinesCount = extDataLinesStartIndex + 2;
                noOfEXD1Pages = extDataLinesCount / lineCount;
                if (extDataLinesCount % lineCount > 0)
                    noOfEXD1Pages++;

                if (extDataLinesStartIndex < listEXDItems.Count)
                {
                    // Part two counts the items from the split item to the end plus three lines.
                    // Example: 100 items split at 40 gives 63 lines, which is 2 pages at 60 lines
                    // per page.
                    int extDataLinesCount2 = listEXDItems.Count - (extDataLinesStartIndex) + 3;
                    noOfEXD2Pages = extDataLinesCount2 / lineCount;
                    if (extDataLinesCount2 % lineCount > 0)
                        noOfEXD2Pages++;
                }
                else
                {
                    noOfEXD2Pages = 0;
                }

                printEXD1PageStart = noOfCoverPages + noOfLadderProgramPages + noOfFASPages + noOfCRWPages + noOfTagNamePages + 1;
                // When part two has no pages its start page is not updated; PagePrintMethod's
                // range test with a count of 0 then matches no page.
                if (noOfEXD2Pages > 0)
                {
                    printEXD2PageStart = noOfCoverPages + noOfLadderProgramPages + noOfFASPages + noOfCRWPages + noOfTagNamePages + noOfEXD1Pages + 1;
                }
            }
            else
            {
                noOfEXD1Pages = 0;
                noOfEXD2Pages = 0;
                printEXD1PageStart = 0;
                printEXD2PageStart = 0;
            }
            // Total page count of the job: the upper bound for the preview counter and for
            // printDocument_PrintPage.
            maxPagePrinted = noOfCoverPages + noOfLadderProgramPages + noOfFASPages + noOfCRWPages + noOfTagNamePages + noOfEXD1Pages + noOfEXD2Pages;

            // At least one page, so the preview counter and printing have a page even when nothing
            // is selected.
            if (maxPagePrinted.Equals(0))
            {
                maxPagePrinted = 1;
            }
        }

        #endregion
        #region print/preview pages

        /// <summary>
        /// Depending on the pageCount value, each page is printed
        /// </summary>
        /// <param name="isPreview"></param>
        /// <param name="pageCount"></param>
        /// <param name="graphicsObject"></param>
        private void PagePrintMethod(bool isPreview, int pageCount, Graphics graphicsObject)
        {
            try
            {
                // Sets the global DrawAll flag before any rung drawing; the catch below sets it to
                // false.
                GlobalObjects.DrawAll = true;

                // The ladder settings give the margins and the zoom factor for the ladder branch.
                WindLDR.CommonInterfaces.ILadderSettings ladderSettings = printSettings.Printitems.LadderSettings;

                // Used to clean up the page with white color
                graphicsObject.Clear(Color.White);
                // Only the first matching branch draws. Page numbers are 1-based across all
                // sections, and a number that falls in no section leaves a blank white page.
                if (printCoverPageFlag && pageCount.Equals(printCoverPageStart))
                {
                    PrintCoverPage(graphicsObject);
                }
                else if (printLadderFlag && (pageCount >= printLadderPageStart) && (pageCount < (noOfLadderProgramPages + printLadderPageStart)))
                {
                    // The margins are entered in millimetres and converted to hundredths of an
                    // inch, the page units.
                    System.Drawing.Printing.Margins ladderListMarginsInOneBy100OfInch = new System.Drawing.Printing.Margins();
                    ladderListMarginsInOneBy100OfInch.Left = Globals.Functions.GlobalFunctions.ConvertMMToOneBy100OfInch(ladderSettings.LadderListMarginLeft);
                    ladderListMarginsInOneBy100OfInch.Right = Globals.Functions.GlobalFunctions.ConvertMMToOneBy100OfInch(ladderSettings.LadderListMarginRight);
                    ladderListMarginsInOneBy100OfInch.Top = Globals.Functions.GlobalFunctions.ConvertMMToOneBy100OfInch(ladderSettings.LadderListMarginTop);
                    ladderListMarginsInOneBy100OfInch.Bottom = Globals.Functions.GlobalFunctions.ConvertMMToOneBy100OfInch(ladderSettings.LadderListMarginBottom);

                    // Goes through the shared instance, which is this object once it has been
                    // created.
                    int headerHeight = (int)(PrintManagementInstance(WINDLDR.MainController.mainForm).GetHeaderHeightForLadder(ladderSettings.PrintZoomFactor));
                    int footerHeight = (int)GetFooterHeightForLadder(ladderSettings.PrintZoomFactor);

                    // isPreview selects whether margins count from the page edge or from the
                    // printable area.
                    System.Drawing.Printing.Margins actualPageOffset = CalculateActualMargins(ladderListMarginsInOneBy100OfInch, isPreview);

                    // The ladder image starts at the left margin, just below the header.
                    int xOrigine = actualPageOffset.Left;
                    int yOrigine = actualPageOffset.Top + headerHeight;

                    int totalX = ladderListMarginsInOneBy100OfInch.Left + ladderListMarginsInOneBy100OfInch.Right;
                    int totalY = ladderListMarginsInOneBy100OfInch.Top + ladderListMarginsInOneBy100OfInch.Bottom + headerHeight + footerHeight;

                    // Content size is the page minus both margins and the header and footer
                    // heights; GenerateLadderPagesInfo uses the same height to split rungs.
                    int width = completePageArea.Width - totalX;
                    int height = completePageArea.Height - totalY;

                    // Calculate the actual page number of ladder page. Since page shows cover page before the ladder diagram each time, it need to be decreased
                    int ladderPageCount = pageCount - (printLadderPageStart - 1);

                    // The ladder page is drawn onto its own bitmap of the content size and then
                    // copied onto the page, so rung drawing stays inside that rectangle.
                    Bitmap bm = new Bitmap(width, height);
                    Graphics tindo = Graphics.FromImage(bm);

                    // ladderPageCount is 1-based within the ladder section: with a cover page,
                    // printLadderPageStart is 2, so global page 2 is ladder page 1 and global page
                    // 4 is ladder page 3.
                    this.CreatePagesForPreview(tindo, width, ladderPageCount);
                    Rectangle pageBounds1 = new Rectangle(xOrigine, yOrigine, bm.Width, bm.Height);
                    // Draw the page on the printable area
                    graphicsObject.DrawImage(bm, pageBounds1);
                    // Ensures that all drawings buffered are completed.
                    graphicsObject.Flush(FlushIntention.Sync);
                    tindo.Dispose();
                    bm.Dispose();

                    // printPageList is indexed from 0, so ladder page n uses entry n - 1; its
                    // program ID decides the header text.
                    PrintItem activePrintItem = (PrintItem)printPageList[ladderPageCount - 1];

                    // Header and footer are drawn after the image, so they sit on top of it.
                    PrintHeaderForLadderDiagram(graphicsObject, actualPageOffset, activePrintItem.ProgramID);
                    PrintFooterForLadderDiagram(graphicsObject, actualPageOffset);
                }
                else if (printFASFlag && pageCount >= printFASPageStart && (pageCount < noOfFASPages + printFASPageStart))
                {
                    // Calculate the actual page number of FAS page.
                    int FASPageCount = pageCount - (printFASPageStart - 1);
                    // The section page number restarts at 1 on the section's first page, where
                    // PrintFAS draws the title; the same holds for the sections below.
                    PrintFAS(graphicsObject, FASPageCount);
                }
                else if (printCrossReferenceFlag && pageCount >= printCrossReferencePageStart && (pageCount < noOfCRWPages + printCrossReferencePageStart))
                {
                    // Calculate the actual page number of cross reference page.
                    int crossReferencePageCount = pageCount - (printCrossReferencePageStart - 1);
                    PrintCrossReference(graphicsObject, crossReferencePageCount);
                }
                else if (printTagNameFlag && pageCount >= printTagNamePageStart && (pageCount < noOfTagNamePages + printTagNamePageStart))
                {
                    // Calculate the actual page number of tag name page.
                    int tagNamePageCount = pageCount - (printTagNamePageStart - 1);
                    PrintTagNames(graphicsObject, tagNamePageCount);
                }
                else if (printEXDFlag && pageCount >= printEXD1PageStart && (pageCount < noOfEXD1Pages + printEXD1PageStart))
                {
                    // Calculate the actual page number of the extended data register page.
                    int exdPageCount = pageCount - (printEXD1PageStart - 1);
                    // true selects part one of the expansion data, which draws the title and stops
                    // at the split item.
                    PrintEXD(graphicsObject, exdPageCount, true);
                }
                else if (printEXDFlag && pageCount >= printEXD2PageStart && (pageCount < noOfEXD2Pages + printEXD2PageStart))
                {
                    // Calculate the actual page number of the extended data register page.
                    int exdPageCount = pageCount - (printEXD2PageStart - 1);
                    // Part two has its own page count from 1 and draws from the split item to the
                    // end with no title.
                    PrintEXD(graphicsObject, exdPageCount, false);
                }

                // Leaves DrawAll true after any page when some section is selected.
                if (printCoverPageFlag || printLadderFlag || printFASFlag || printCrossReferenceFlag || printTagNameFlag || printEXDFlag)
                {
                    GlobalObjects.DrawAll = true;
                }
            }
            catch (Exception error)
            {
                string strCaption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(error.Message, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After a drawing failure DrawAll is turned off and the message shown; the page
                // remains as far as it was drawn.
                GlobalObjects.DrawAll = false;
            }
        }

        #region Process ladder pages

        /// <summary>
        /// Goes through each rung in the program and creates possible print areas in each print page
        /// </summary>
        private void GenerateLadderPagesInfo()
        {
            try
            {
                // Loads the main program if the ladder field was never set.
                if (ladder == null)
                {
                    ladder = mainForm.ScreenManager.GetMainProgram();
                }

                // Rungs are laid out with the default colours turned on.
                Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.UseDefaultColor = true;
                WindLDR.CommonInterfaces.ILadderSettings ladderSettings = printSettings.Printitems.LadderSettings;
                float zoomPercentage = ladderSettings.PrintZoomFactor;

                System.Drawing.Printing.Margins ladderListMarginsInOneBy100OfInch = new System.Drawing.Printing.Margins();
                ladderListMarginsInOneBy100OfInch.Left = Globals.Functions.GlobalFunctions.ConvertMMToOneBy100OfInch(ladderSettings.LadderListMarginLeft);
                ladderListMarginsInOneBy100OfInch.Right = Globals.Functions.GlobalFunctions.ConvertMMToOneBy100OfInch(ladderSettings.LadderListMarginRight);
                ladderListMarginsInOneBy100OfInch.Top = Globals.Functions.GlobalFunctions.ConvertMMToOneBy100OfInch(ladderSettings.LadderListMarginTop);
                ladderListMarginsInOneBy100OfInch.Bottom = Globals.Functions.GlobalFunctions.ConvertMMToOneBy100OfInch(ladderSettings.LadderListMarginBottom);

                // Header and footer heights grow with the zoom factor because their fonts are
                // scaled.
                int headerHeight = (int)GetHeaderHeightForLadder(zoomPercentage);
                int footerHeight = (int)GetFooterHeightForLadder(zoomPercentage);

                // Vertical room for rungs on one page; scaled rung heights are compared against
                // this value.
                int totalY = ladderListMarginsInOneBy100OfInch.Top + ladderListMarginsInOneBy100OfInch.Bottom + headerHeight + footerHeight;
                int height = completePageArea.Height - totalY;

                // Gap between rungs, LadderLineSeperator times the average character height,
                // scaled by zoom and rounded up.
                int lineSeperation = (int)Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineSeperator * (int)Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                lineSeperation = (int)Math.Ceiling((double)(lineSeperation * zoomPercentage));

                // The list is rebuilt from scratch. One PrintItem is reused for every page, and
                // SetHorizontalPages stores clones of it.
                printPageList.Clear();
                // The same item object records the start and end of the page being built, across
                // programs and rungs.
                PrintItem item = new PrintItem();

                int rungCommentHeight = (int)WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                int ladderLineHeight = (int)Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineHeight;
                int rungElementHeight = (int)WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementHeight();

                int totalX = ladderListMarginsInOneBy100OfInch.Left + ladderListMarginsInOneBy100OfInch.Right;

                int horizontalResolution = printDoc.DefaultPageSettings.PrinterResolution.X;
                int verticalResolution = printDoc.DefaultPageSettings.PrinterResolution.Y;

                int width = (int)(this.completePageArea.Width - totalX);

                // Width of one ladder column at 100%: element width plus ladder line width.
                int elementWidth = (int)(WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementWidth() + WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth);

                // Columns per horizontal strip: the page width over the scaled column width, minus
                // one, and one more less when the rounded value overshoots. Example: width 700,
                // element 20, zoom 0.5 give 35 / 0.5 = 70, minus 1 is 69; 70 * 20 * 0.5 = 700 is
                // not less than 700, so 69 stays. SetHorizontalPages divides by this value, so it
                // must stay above zero.
                noOfColumnsPerPage = Convert.ToInt32(width / elementWidth / zoomPercentage);
                noOfColumnsPerPage = noOfColumnsPerPage - 1;

                // The second decrement applies only when the rounded column count would need more
                // width than the page has.
                if (width < (int)((noOfColumnsPerPage + 1) * elementWidth * zoomPercentage))
                    noOfColumnsPerPage = noOfColumnsPerPage - 1;

                // Passed to SetHorizontalPages as the width one strip offers for mnemonic text.
                int rungWidth = width - elementWidth;

                // Height of one scaled text line (rung comment or mnemonic)
                int scaledLineHeight = (int)Math.Ceiling(((double)(rungCommentHeight * zoomPercentage)));

                //Add main subroutine
                List<int> subroutinesList = new List<int>();
                // -1 stands for the main program and comes first; then every subroutine whose
                // IsProtected is false, in the order of SubroutineInfoList.
                subroutinesList.Add(-1);

                //Collect all other subroutines
                foreach (KeyValuePair<int, string> subroutineEntry in ladder.SubroutineInfoList)
                {
                    // Protected subroutines are left out of the printout.
                    if (ladder.GetSubroutine(subroutineEntry.Key).IsProtected == false)
                       subroutinesList.Add(subroutineEntry.Key);
                }

                // Each program is laid out separately, and its first rung starts a new page.
                for (int subroutineCount = 0; subroutineCount < subroutinesList.Count; subroutineCount++)
                {
                    IProgram program = mainForm.ScreenManager.GetProgram(subroutinesList[subroutineCount]);

                    // currentRowHeight is the scaled height used on the current page; the three
                    // counts record how many comment, ladder or mnemonic lines of a split rung
                    // earlier pages took.
                    int currentRowHeight = 0;
                    int ladderColumnWidth = 0;
                    int ladderLineCount = 0;
                    int rungCommentCount = 0;
                    int mnemonicCount = 0;

                    // Rungs run from the program's start rung number up to, but not including, its
                    // rung count.
                    int rungCount = program.GetRungCount();
                    int startRungNumber = program.GetStartRungNumber();
                    item.SetPageStartInfo(program.ID, startRungNumber, PRINT_INFO.RUNGCOMMENT, 0);

                    // Each rung is added whole when it fits; otherwise the loop below splits it
                    // across pages.
                    for (int rungIndex = startRungNumber; rungIndex < rungCount; rungIndex++)
                    {
                        IRung rung = program.GetRung(rungIndex);

                        // Calculate the rung height
                        int rungSize = (int)rung.GetRungSizeInPixels();
                        // In continuous rung mode, every rung except the last gets one extra
                        // character height for the connecting line.
                        if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowContinuousRung && rungIndex != rungCount - 1)
                            rungSize += (int)WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;

                        // Column count, ladder lines and comment lines describe the rung; heights
                        // are in unscaled pixels here.
                        int columnCount = rung.GetLadderColumns();
                        int ladderLines = rung.GetLadderLines();
                        int rungCommentLines = rung.GetNumberOfRungCommentLinesToDisplay();
                        int rungCommentTotalHeight = rungCommentHeight * rungCommentLines;
                        int ladderTotalHeight = ladderLines * rungElementHeight;

                        int mnemonicLines = 0;
                        int mnemonicTotalHeight = 0;
                        // Mnemonic lines count only when mnemonics are displayed; otherwise they
                        // take no height.
                        if (WindLDROptions.WindLDROptionsData.LadderPreferences.CanDisplayMnemonics)
                        {
                            mnemonicLines = rung.GetNumberOfMnemonicLinesToDisplay();
                            mnemonicTotalHeight = (int)WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * mnemonicLines;
                        }

                        // All heights are scaled by zoom and rounded up, so the split decisions
                        // below use printed sizes.
                        int rungHeight = (int)Math.Ceiling((double)(rungSize * zoomPercentage));
                        int rungCommentHt = (int)Math.Ceiling((double)(rungCommentTotalHeight * zoomPercentage));
                        int ladderLineHt = (int)Math.Ceiling((double)(ladderTotalHeight * zoomPercentage));
                        int mnemonicHt = (int)Math.Ceiling((double)(mnemonicTotalHeight * zoomPercentage));

                        // Keep the widest rung of the page
                        if (columnCount > ladderColumnWidth)
                            ladderColumnWidth = columnCount;

                        // Split the rung while it doesn't fit in the remaining page area
                        while (currentRowHeight + rungHeight > height)
                        {
                            // Each pass tries the rung's parts in order: comment, ladder lines,
                            // then mnemonics. A part that fits whole is subtracted from rungHeight
                            // and zeroed. A part that does not fit is cut at whole lines: the page
                            // is closed at that line via SetPageEndInfo and SetHorizontalPages, a
                            // new page starts at the same rung and line, currentRowHeight becomes
                            // 0, and the loop tests again.
                            int remainingBlankArea = height - currentRowHeight;
                            // The whole comment fits only when its height is strictly less than
                            // the space left.
                            if (rungCommentHt < remainingBlankArea)
                            {
                                remainingBlankArea -= rungCommentHt;
                                rungHeight -= rungCommentHt;
                                rungCommentHt = 0;
                            }
                            else
                            {
                                int count = remainingBlankArea / scaledLineHeight;
                                if (count != 0)
                                {
                                    rungHeight -= count * scaledLineHeight;
                                    rungCommentHt -= count * scaledLineHeight;
                                    rungCommentCount += count;
                                    item.LadderHeight = currentRowHeight + count * scaledLineHeight;
                                    item.SetPageEndInfo(rungIndex, PRINT_INFO.RUNGCOMMENT, rungCommentCount);
                                    SetHorizontalPages(rung, item, ladderColumnWidth, rungWidth);
                                    ladderColumnWidth = columnCount;
                                    item.SetPageStartInfo(program.ID, rungIndex, PRINT_INFO.RUNGCOMMENT, rungCommentCount);
                                }
                                else
                                {
                                    // When not even one comment line fits, the page ends after the
                                    // previous rung's separator, and the whole rung moves to the
                                    // next page.
                                    item.SetPageEndInfo(rungIndex - 1, PRINT_INFO.SEPARATOR, 0);
                                    item.LadderHeight = currentRowHeight;
                                    SetHorizontalPages(rung, item, ladderColumnWidth, rungWidth);
                                    ladderColumnWidth = columnCount;
                                    item.SetPageStartInfo(program.ID, rungIndex, PRINT_INFO.RUNGCOMMENT, 0);
                                }
                                // Starting a fresh page; continue retests the remaining height
                                // against the new empty page.
                                currentRowHeight = 0;
                                continue;
                            }

                            // Height of one scaled ladder line, the unit used to cut the ladder
                            // part.
                            int ladderRungHeight = (int)Math.Ceiling(((double)(rungElementHeight * zoomPercentage)));
                            // The ladder lines stay whole only when they fit and more than one
                            // further ladder line's height is left afterwards; otherwise they are
                            // cut.
                            if (ladderLineHt < remainingBlankArea && remainingBlankArea - ladderLineHt > ladderRungHeight)
                            {
                                remainingBlankArea -= ladderLineHt;
                                rungHeight -= ladderLineHt;
                                ladderLineHt = 0;
                            }
                            else
                            {
                                // Whole ladder lines that fit; ladderLineCount accumulates them so
                                // the next page starts after the lines already placed.
                                int count = remainingBlankArea / ladderRungHeight;
                                if (count != 0)
                                {
                                    rungHeight -= count * ladderRungHeight;
                                    ladderLineHt -= count * ladderRungHeight;
                                    ladderLineCount += count;
                                    item.LadderHeight = currentRowHeight + count * ladderRungHeight;
                                    item.SetPageEndInfo(rungIndex, PRINT_INFO.LADDER, ladderLineCount);
                                    SetHorizontalPages(rung, item, ladderColumnWidth, rungWidth);
                                    ladderColumnWidth = columnCount;
                                    item.SetPageStartInfo(program.ID, rungIndex, PRINT_INFO.LADDER, ladderLineCount);
                                }
                                else
                                {
                                    // When no ladder line fits, a rung without comment ends the
                                    // page after the previous rung, plus the gap; otherwise the
                                    // page ends after this rung's comment lines.
                                    if (rungCommentLines.Equals(0))
                                    {
                                        item.SetPageEndInfo(rungIndex - 1, PRINT_INFO.SEPARATOR, 0);
                                        item.LadderHeight = currentRowHeight + lineSeperation;
                                    }
                                    else
                                    {
                                        item.SetPageEndInfo(rungIndex, PRINT_INFO.RUNGCOMMENT, rungCommentLines);
                                        item.LadderHeight = currentRowHeight + rungCommentLines * scaledLineHeight;
                                    }
                                    SetHorizontalPages(rung, item, ladderColumnWidth, rungWidth);
                                    ladderColumnWidth = columnCount;
                                    item.SetPageStartInfo(program.ID, rungIndex, PRINT_INFO.LADDER, 0);
                                }
                                currentRowHeight = 0;
                                continue;
                            }

                            // The mnemonic step is skipped when the rung has no mnemonic lines, in
                            // which case the remaining height is the separator and the loop
                            // continues.
                            if (Math.Ceiling((double)(zoomPercentage * (mnemonicLines * rungCommentHeight))) != 0)
                            {
                                if (mnemonicHt < remainingBlankArea)
                                {
                                    remainingBlankArea -= mnemonicHt;
                                    rungHeight -= mnemonicHt;
                                    mnemonicHt = 0;
                                    // When the mnemonics of the last rung of the main program fit,
                                    // splitting stops here and the rest of the rung is placed on
                                    // the current page.
                                    if (rungIndex.Equals(ladder.GetRungCount() - 1))
                                        break;
                                }
                                else
                                {
                                    // Whole mnemonic lines that fit, counted in character heights
                                    // like the comment.
                                    int count = remainingBlankArea / scaledLineHeight;
                                    if (count != 0)
                                    {
                                        rungHeight -= count * scaledLineHeight;
                                        mnemonicHt -= count * scaledLineHeight;
                                        mnemonicCount += count;
                                        item.LadderHeight = currentRowHeight + count * scaledLineHeight;
                                        item.SetPageEndInfo(rungIndex, PRINT_INFO.MNEMONIC, mnemonicCount);
                                        SetHorizontalPages(rung, item, ladderColumnWidth, rungWidth);
                                        ladderColumnWidth = columnCount;
                                        item.SetPageStartInfo(program.ID, rungIndex, PRINT_INFO.MNEMONIC, mnemonicCount);
                                    }
                                    else
                                    {
                                        item.SetPageEndInfo(rungIndex, PRINT_INFO.LADDER, ladderLines);
                                        item.LadderHeight = currentRowHeight + (int)Math.Ceiling((double)(zoomPercentage * (ladderLines * rungElementHeight)));
                                        SetHorizontalPages(rung, item, ladderColumnWidth, rungWidth);
                                        ladderColumnWidth = columnCount;
                                        item.SetPageStartInfo(program.ID, rungIndex, PRINT_INFO.MNEMONIC, 0);
                                    }
                                    // The page was closed, so the loop goes round again with the
                                    // remaining height on an empty page.
                                    currentRowHeight = 0;
                                }
                            }
                        }

                        // Whatever is left of the rung after splitting goes on the current page.
                        currentRowHeight += rungHeight;
                        // Without continuous rungs a gap follows every rung that left some height
                        // on the page.
                        if (currentRowHeight != 0 && !WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowContinuousRung)
                        {
                            // This is added so as to provide a little space between the rungs
                            currentRowHeight += lineSeperation;
                        }

                        //Checking for page end - i.e. last rung in page
                        if (currentRowHeight >= height)
                        {
                            // The page closes after this rung. LadderHeight drops the gap just
                            // added, and the next page starts with the following rung's comment.
                            item.SetPageEndInfo(rungIndex, PRINT_INFO.SEPARATOR, 0);
                            item.LadderHeight = currentRowHeight - lineSeperation;
                            SetHorizontalPages(rung, item, ladderColumnWidth, rungWidth);
                            ladderColumnWidth = columnCount;
                            item.SetPageStartInfo(program.ID, rungIndex + 1, PRINT_INFO.RUNGCOMMENT, 0);
                            currentRowHeight = 0;
                        }
                        else
                        {
                            // Otherwise the page end just moves to this rung, so the item always
                            // records the last rung placed so far.
                            item.SetPageEndInfo(rungIndex, PRINT_INFO.SEPARATOR, 0);
                        }

                        // The split counters apply to one rung only and are reset before the next.
                        rungCommentCount = 0;
                        ladderLineCount = 0;
                        mnemonicCount = 0;
                    }

                    // Last page of the program/subroutine
                    item.LadderHeight = currentRowHeight;
                    // The program's last page closes at its final rung and is stored through
                    // SetHorizontalPages before the next program starts.
                    item.SetPageEndInfo(rungCount - 1, PRINT_INFO.SEPARATOR, 0);
                    // The rung passed here is the last rung of this program. It only feeds
                    // the mnemonic width test in SetHorizontalPages.
                    SetHorizontalPages(program.GetRung(rungCount - 1), item, ladderColumnWidth, rungWidth);
                }
            }
            catch (Exception error)
            {
                // Any failure during layout is reported with the localised print data too large
                // message, and printPageList keeps the pages stored so far.
                string strCaption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_PRINT_DATA_TOO_LARGE", "Print data is too large."), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Width of the mnemonic line depending on the startLine and the endLine
        /// (the mnemonic line numbers)
        /// </summary>
        /// <param name="rungObject"></param>
        /// <param name="startLine"></param>
        /// <param name="endLine"></param>
        /// <param name="ladderImageWidth"></param>
        /// <returns></returns>
        private int GetWidthOfMnemonicLine(IRung rungObject, int startLine, int endLine, int ladderImageWidth)
        {
            Font font = Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont;

            // The bitmap exists only to provide a Graphics whose PageScale sets the font size used
            // for measuring.
            Bitmap bitmap = new Bitmap(completePageArea.Width, completePageArea.Height);
            bitmap.SetResolution(100.0f, 100.0f);

            Graphics graphics = Graphics.FromImage(bitmap);
            int maxWidth = 0;
            int lineCount = 0, mnemonicCount = 0;
            WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList = rungObject.GetMnemonicList();

            // otherFont is the rung font scaled by that Graphics' PageScale, and the mnemonic
            // lines are measured with it.
            Font otherFont = new Font(Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.FontFamily, Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.Size * (graphics.PageScale), Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.Style);

            // A rung with no mnemonic list measures no lines and returns 0.
            if (mnemonicList != null)
            {
                mnemonicCount = mnemonicList.GetMnemonicCount();
            }

            int allocationNo = 0;

            // The first allocation number is the rung's byte start address for these PLC types and
            // its start address otherwise.
            if (PLC.IsFc4a(Globals.Functions.GlobalFunctions.PLCType) || PLC.IsFc5aBrick(Globals.Functions.GlobalFunctions.PLCType) || PLC.IsFc5aBook(Globals.Functions.GlobalFunctions.PLCType))
                allocationNo = rungObject.StartAdressByte;
            else
                allocationNo = rungObject.StartAddress;
            WindLDR.Globals.WindLDROptions.LadderPreferences l = Globals.WindLDROptions.WindLDROptionsData.LadderPreferences;

            // Each mnemonic builds its text line: a five-digit zero-padded allocation number, a
            // space and the mnemonic padded to 14, or six spaces and the padded mnemonic when
            // MnemonicCommand is empty.
            for (int i = 0; i < mnemonicCount; i++)
            {
                StringBuilder line = new StringBuilder();

                WindLDR.CommonInterfaces.LadderCompiler.IMnemonic mnemonic = mnemonicList.GetMnemonic(i);
                if (mnemonic == null)
                    break;
                string mnemonicCode = string.Empty;

                uint device = mnemonic.Operand;
                WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable;

                // Mnemonic text is always built with the symbol table registered under -1.
                symbolTable = mainForm.TagManager.GetSymbolTable(-1);
                // With tag names shown the mnemonic string uses tag names; otherwise it carries
                // allocation numbers.
                if (l.CanShowTagName)
                {
                    mnemonicCode = mnemonic.GetMnemonicString(symbolTable);
                }
                else
                {
                    mnemonicCode = mnemonic.GetMnemonicStringWithAllocationNumber(symbolTable);
                }

                string strMnemonicName = string.Empty;

                // The mnemonic name without dashes and outer spaces is swapped for its
                // culture-specific form inside the line.
                strMnemonicName = mnemonicCode.Replace('-', ' ').Trim();

                if (!string.IsNullOrEmpty(strMnemonicName))
                {
                    mnemonicCode = mnemonicCode.Replace(strMnemonicName, Globals.Functions.GlobalFunctions.ConvertToCultureSpecificString(strMnemonicName));
                }

                // Both branches build the same layout; only the mnemonic text chosen above
                // differs.
                if (l.CanShowTagName)
                {
                    if (mnemonic.MnemonicCommand.Length != 0)
                        line.Append(allocationNo.ToString().PadLeft(5, '0') + " " + mnemonicCode.PadRight(14, ' '));
                    else
                        line.Append("      " + mnemonicCode.PadRight(14, ' '));
                }
                else
                {
                    //If Mnemonic is a dummy command then that has to print empty space
                    if (mnemonic.MnemonicCommand.Length != 0)
                        line.Append(allocationNo.ToString().PadLeft(5, '0') + " " + mnemonicCode.PadRight(14, ' '));
                    else
                        line.Append("      " + mnemonicCode.PadRight(14, ' '));
                }
                // The allocation number advances by the machine code size: whole bytes for these
                // PLC types, half the bytes otherwise. Example: a 4-byte mnemonic at 10 moves to
                // 14, or to 12.
                if (PLC.IsFc4a(Globals.Functions.GlobalFunctions.PLCType) || PLC.IsFc5aBrick(Globals.Functions.GlobalFunctions.PLCType) || PLC.IsFc5aBook(Globals.Functions.GlobalFunctions.PLCType))
                {
                    allocationNo += mnemonic.MachineCodeBytes;
                }
                else
                {
                    allocationNo += mnemonic.MachineCodeBytes / 2;
                }
                // In debug mode with machine code display on, the bytes are appended as hex pairs;
                // with an odd byte count the last pair shows "--".
                if (Globals.Functions.GlobalFunctions.IsInDebugMode == true && l.CanDisplayMachineCode)
                {
                    for (int j = 0; j < mnemonic.MachineCodeBytes; j += 2)
                    {
                        if (j + 1 < mnemonic.MachineCodeBytes)
                        {
                            line.Append(" (" + Globals.Functions.GlobalFunctions.IntToHex((int)(mnemonic.GetMachineCode(j))).ToString().PadLeft(2, '0'));
                            line.Append(", " + Globals.Functions.GlobalFunctions.IntToHex((int)(mnemonic.GetMachineCode(j + 1))).ToString().PadLeft(2, '0') + ")");
                        }
                        else
                        {
                            line.Append(" (" + Globals.Functions.GlobalFunctions.IntToHex((int)(mnemonic.GetMachineCode(j))).ToString().PadLeft(2, '0'));
                            line.Append(", --)");
                        }

                    }
                }

                if (startLine <= lineCount)
                {
                    if ((endLine >= startLine) && (endLine <= lineCount))
                        break;

                    Size s = TextRenderer.MeasureText(line.ToString(), otherFont);
                    if (s.Width > maxWidth)
                        maxWidth = s.Width;

                }
                lineCount++;
            }
            bitmap.Dispose();
            // Widest measured line in pixels of the scaled font, or 0 when none was measured.
            return (maxWidth);
        }


        /// <summary>
        /// For the current page to printed, the page is initialised & each rung is drawn
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="ladderImageWidth"></param>
        /// <param name="pageCount"></param>
        private void CreatePagesForPreview(Graphics graphics, int ladderImageWidth, int pageCount)
        {
            try
            {
                // Reloads the ladder field when it compares equal to null.
                if (ladder.Equals(null))
                {
                    ladder = mainForm.ScreenManager.GetMainProgram();
                }

                float zoom = printSettings.Printitems.LadderSettings.PrintZoomFactor;
                int elementWidth = (int)(WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementWidth() + WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth);
                // Columns per strip, computed exactly as noOfColumnsPerPage in
                // GenerateLadderPagesInfo, so strip borders match the layout.
                int number = Convert.ToInt32(ladderImageWidth / elementWidth / zoom);
                number = number - 1;

                if (ladderImageWidth < (int)((number + 1) * elementWidth * zoom))
                    number = number - 1;
                double avgCharacterHeight = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                int ladderlineHeight = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineHeight;
                // ladderlineHeight above is the ladder line height; ladderLineHeight here,
                // differing only in case, is the rung gap: the separator count times the character
                // height.
                int ladderLineHeight = (int)Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineSeperator * (int)Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                int coilHeight = (int)Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight;
                int ladderHeight = (int)Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineHeight;
                // The page counter of print
                int pageNo = pageCount - 1;
                // Used to clean up the page with white color
                graphics.Clear(Color.White);
                // The page's item gives the program, first and last rung, the part and line where
                // the page starts and ends, and the first column of its strip.
                PrintItem item = (PrintItem)printPageList[pageNo];

                int prgId = item.ProgramID;
                int startRungIndex = item.GetStartRungIndex;
                int endRungIndex = item.GetEndRungIndex;
                PRINT_INFO startData = item.GetStartDataType;
                PRINT_INFO endData = item.GetEndDataType;

                // Start and end lines are counts within the part named by the start and end data
                // types.
                int startLine = item.GetStartLine;
                int endLine = item.GetEndLine;

                // 0 for the first strip of a page; otherwise a multiple of the columns per strip.
                int startColumn = item.StartColumn;

                int startOffset = 0;
                int endOffset = 0;

                IProgram program = mainForm.ScreenManager.GetProgram(prgId);
                IRung startRung = program.GetRung(startRungIndex);


                int startRungCommentLine = startRung.GetNumberOfRungCommentLinesToDisplay();
                int startLadderLines = startRung.GetNumberOfLadderLinesToDisplay();

                IRung endRung = program.GetRung(endRungIndex);
                int endRungCommentLine = endRung.GetNumberOfRungCommentLinesToDisplay();
                int endLadderLines = endRung.GetNumberOfLadderLinesToDisplay();

                int endMnemonicLines = endRung.GetNumberOfMnemonicLinesToDisplay();

                switch (startData)
                {
                    case PRINT_INFO.LADDER:
                        startOffset = startLine * ladderlineHeight + (int)(startRungCommentLine * avgCharacterHeight);
                        break;
                    case PRINT_INFO.MNEMONIC:
                        startOffset = (int)(startLine * avgCharacterHeight) + startLadderLines * ladderlineHeight + (int)(startRungCommentLine * avgCharacterHeight);
                        break;
                    case PRINT_INFO.RUNGCOMMENT:
                    default:
                        startOffset = (int)(startLine * avgCharacterHeight);
                        break;
                }

                // Turns the end part and line into an unscaled pixel offset inside the last rung,
                // where the page stops.
                switch (endData)
                {
                    case PRINT_INFO.LADDER:
                        endOffset = endLine * ladderlineHeight + (int)(endRungCommentLine * avgCharacterHeight);
                        break;
                    case PRINT_INFO.MNEMONIC:
                        endOffset = (int)(endLine * avgCharacterHeight) + endLadderLines * ladderlineHeight + (int)(endRungCommentLine * avgCharacterHeight);
                        break;
                    case PRINT_INFO.SEPARATOR:
                        // A separator end means the whole rung: mnemonic, ladder and comment
                        // heights together.
                        endOffset = (int)(endMnemonicLines * avgCharacterHeight) + endLadderLines * ladderlineHeight + (int)(endRungCommentLine * avgCharacterHeight);
                        break;
                    case PRINT_INFO.RUNGCOMMENT:
                    default:
                        endOffset = (int)(endLine * avgCharacterHeight);
                        break;
                }


                // Vertical position on the page bitmap in scaled units, advanced after each rung.
                int offset = 0;

                // Every rung of the page is drawn into its own bitmap, scaled, then stacked at
                // offset.
                for (int j = startRungIndex; j <= endRungIndex; j++)
                {
                    IRung rung;
                    rung = program.GetRung(j);
                    int lpGetRightPowerRailPosition = rung.GetRightPowerRailPosition().X;
                    int lpStart;
                    // Right edge of the rung in unscaled pixels: reference area X plus the right
                    // rail column times the column width plus the line width.
                    lpStart = Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.GetReferenceArea().X + (lpGetRightPowerRailPosition) * elementWidth + (int)Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth;
                    int rungHeight = (int)rung.GetRungSizeInPixels();

                    // The continuous line flag is set per rung for the drawing code: on for every
                    // rung but the program's last.
                    if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowContinuousRung && j != program.GetRungCount() - 1)
                    {
                        rungHeight += (int)Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                        Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ContiLineForCurrRungInPrintPreview = true;
                    }
                    else
                        Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ContiLineForCurrRungInPrintPreview = false;

                    int lpClextWidth = lpStart;
                    int lpRungStartTarget = 0;
                    int lpRungHeightStart = 0;
                    // Default rung height
                    int lpRungHeightTarget = rungHeight;


                    // Strips after the first start one column further in. Example: startColumn 69
                    // and column width 20 give a source x of 1400.
                    if (startColumn != 0)
                    {
                        lpRungStartTarget = ((startColumn + 1) * elementWidth);
                    }


                    // The width to copy runs from the strip start to the rung's right edge.
                    if (lpStart != lpRungStartTarget)
                    {
                        lpClextWidth = lpStart - lpRungStartTarget;

                    }


                    Rectangle sourceRect;
                    bool extraElement = false;

                    // For rungs wider than a strip the width is capped: the first strip takes
                    // number + 1 columns and later strips number columns. Strips that start at or
                    // past number get one more column through extraElement.
                    if (lpGetRightPowerRailPosition > number)
                    {
                        if (lpClextWidth > number * elementWidth)
                        {
                            if (startColumn == 0)
                            {
                                lpClextWidth = (number + 1) * elementWidth;
                            }
                            else
                            {
                                lpClextWidth = number * elementWidth;
                            }
                        }
                        // extraElement adds one column width further below.
                        if (startColumn >= number)
                        {
                            extraElement = true;
                        }
                    }



                    // Only the first rung is cut at the top, starting at startOffset.
                    if (j.Equals(startRungIndex))
                    {
                        lpRungHeightStart = startOffset;
                    }

                    // Only the last rung is cut at the bottom; an endOffset of 0 means the whole
                    // rung height.
                    if (j.Equals(endRungIndex) && endOffset != 0)
                    {
                        lpRungHeightTarget = endOffset;
                    }
                    if (extraElement)
                    {
                        lpClextWidth += elementWidth;
                    }
                    Bitmap bmpSource;
                    Bitmap bmpScaled;
                    // Without IsRPRFixed, a rung whose right rail is left of this strip's first
                    // column has nothing to show. Only its height and gap are added, so the rows
                    // line up with the other strips of the same page.
                    if (!WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed && lpGetRightPowerRailPosition < startColumn)
                    {
                        offset += (int)Math.Ceiling((double)(lpRungHeightTarget * zoom)) - (int)Math.Ceiling((double)(lpRungHeightStart * zoom));

                        if (!(WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowContinuousRung))
                        {
                            offset += (int)Math.Ceiling((double)(ladderLineHeight * zoom));
                        }
                    }
                    else
                    {
                        // The rung part is drawn at 100% onto a white bitmap of the cut size, then
                        // scaled.
                        Bitmap bmpLeft = new Bitmap(lpClextWidth, lpRungHeightTarget - lpRungHeightStart);
                        Graphics gLeftCompositing = Graphics.FromImage(bmpLeft);

                        gLeftCompositing.Clear(Color.White);


                       
                        // The source is the whole rung from x 0 to its right edge at full height.
                        sourceRect = new Rectangle(0, 0, lpStart, rungHeight);
                        Rectangle targetRect = new Rectangle(lpRungStartTarget, lpRungHeightStart, lpClextWidth, lpRungHeightTarget - lpRungHeightStart);
                        Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.UseDefaultColor = true;
                       
                        // The screen manager draws rung j of program prgId into the target
                        // rectangle, with the rung number option and the negated start offset.
                        // Default colours are on only around this call.
                        mainForm.ScreenManager.RePrintScreen(gLeftCompositing, targetRect, sourceRect, prgId, printSettings.Printitems.LadderSettings.PrintRungNumbers, -lpRungHeightStart, j);
                        gLeftCompositing.Dispose();
                        Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.UseDefaultColor = false;

                        bmpSource = bmpLeft;
                        // Scaled by zoom and rounded up in both directions, redrawn with
                        // high-quality bicubic interpolation.
                        bmpScaled = new Bitmap(bmpSource, new Size((int)Math.Ceiling((double)(bmpSource.Width * zoom)), (int)Math.Ceiling((double)(bmpSource.Height * zoom))));
                        Graphics g = Graphics.FromImage(bmpScaled);
                        g.SmoothingMode = SmoothingMode.Default;
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.CompositingQuality = CompositingQuality.HighQuality;

                        g.DrawImage(bmpSource, new Rectangle(0, 0, bmpScaled.Width, bmpScaled.Height));
                        g.Flush(FlushIntention.Sync);
                        g.Dispose();
                        // Each scaled rung part is placed at the left edge, at the running offset.
                        graphics.DrawImage(bmpScaled, new Point(0, offset));
                        // Ensures that all drawings buffered are completed.
                        graphics.Flush(FlushIntention.Sync);
                        bmpSource.Dispose();
                        bmpScaled.Dispose();

                        // The offset advances by the scaled height of the part drawn, plus the
                        // scaled gap when rungs are not continuous.
                        offset += (int)Math.Ceiling((double)(lpRungHeightTarget * zoom)) - (int)Math.Ceiling((double)(lpRungHeightStart * zoom));
                        if (!(WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowContinuousRung))
                        {
                            offset += (int)Math.Ceiling((double)(ladderLineHeight * zoom));
                        }
                        bmpLeft.Dispose();
                    }
                }
                // A full garbage collection runs on ladder page indexes 0, 100, 200 and so on, to
                // free the many bitmaps made per page.
                if (pageNo % GC_INTERVAL == 0)
                {
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                }
            }
            catch (Exception error)
            {
                Console.WriteLine(error.Message);
                string strCaption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(error.Message, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region For Horizontal Setting Pages
        /// <summary>
        /// Adds one cloned PrintItem to printPageList for each horizontal strip of the page just
        /// closed, so wide rungs print across several pages. The strip count is the widest rung's
        /// columns over noOfColumnsPerPage, rounded up; a page of only mnemonic text from one rung
        /// is capped by that text's width over printableAreaWidth. Example: 150 columns and 69 per
        /// strip give 3 strips starting at columns 0, 69 and 138. A width of 0 columns adds no
        /// page.
        /// </summary>
        public void SetHorizontalPages(IRung rung, PrintItem printItm, int rungWidthMax, int printableAreaWidth)
        {
            // Calculate the no of printings
            int maximumPageColumns = rungWidthMax / noOfColumnsPerPage;
            // Ceiling division: any remainder needs one more strip.
            if (rungWidthMax % noOfColumnsPerPage > 0)
                maximumPageColumns++;
            int width = 0;
            // The mnemonic cap applies only to pages that start in mnemonics and end in mnemonics
            // or a separator.
            if ((printItm.GetStartDataType.Equals(PRINT_INFO.MNEMONIC) && printItm.GetEndDataType.Equals(PRINT_INFO.MNEMONIC)) ||
                (printItm.GetStartDataType.Equals(PRINT_INFO.MNEMONIC) && printItm.GetEndDataType.Equals(PRINT_INFO.SEPARATOR)))
            {
                // To print the mnemonic along with its rung
                if (printItm.GetStartRungIndex.Equals(printItm.GetEndRungIndex))
                {
                    int mwidth = GetWidthOfMnemonicLine(rung, printItm.GetStartLine, printItm.GetEndLine, rungWidthMax);
                    // Strips the mnemonic text needs, rounded up. Example: 1500 wide text with a
                    // 700 wide strip gives 3; the smaller of this and the column strips wins.
                    width = mwidth / printableAreaWidth;
                    if (mwidth % printableAreaWidth > 0)
                        width++;
                    if (width < maximumPageColumns)
                        maximumPageColumns = width;
                }
            }

            for (int i = 0; i < maximumPageColumns; i++)
            {
                // StartColumn is set before Clone, so each stored copy keeps its own column while
                // the shared item goes on to describe the next page.
                printItm.StartColumn = i * noOfColumnsPerPage;
                PrintItem p = printItm.Clone();
                printPageList.Add(p);
            }
        }
        #endregion

        /// <summary>
        /// Method to process the user entered tags in the HeaderFooter area. 
        /// </summary>
        /// <param name="originalHeaderFooter">The HeaderFooter string before processing the page tags</param>
        /// <returns></returns>
        private string ProcessHeaderFooter(string originalHeaderFooter)
        {

            // Uses the current pageNumber and maxPagePrinted: on page 3 of 12, -Page- becomes -3-
            // and -Page#- becomes -3/12-. The two placeholders do not overlap, so the replacement
            // order does not matter.
            return originalHeaderFooter.Replace(strPageNo, "-" + pageNumber.ToString() + "-").Replace(strMaxPageNo, "-" + pageNumber.ToString() + "/" + maxPagePrinted.ToString() + "-");
        }

        /// <summary>
        /// Cuts each header/footer line to the width available between the left and right points
        /// </summary>
        /// <param name="graphicsOject"></param>
        /// <param name="headerFooterAlignment"></param>
        /// <param name="font"></param>
        /// <param name="strHeaderFooter"></param>
        /// <param name="leftPoint"></param>
        /// <param name="rightPoint"></param>
        /// 
        private string FormatHeaderFooterString(Graphics graphicsOject, bool? headerFooterAlignment, Font font, String strHeaderFooter, Int32 leftPoint, Int32 rightPoint)
        {
            // The result begins with a line break; callers split it with RemoveEmptyEntries, which
            // drops that empty entry.
            string newLine = "\r\n";

            // Empty lines are dropped before the line limit is applied.
            String[] strArray = strHeaderFooter.Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            // Measure the string "AA" minus the string "A"
            SizeF stringSizeA = graphicsOject.MeasureString("AA", font);
            // Two characters minus one gives the width of one character without the padding
            // MeasureString adds around a string.
            SizeF stringSizeNull = graphicsOject.MeasureString("A", font);
            // ascii character width is the differential between the two strings
            float AsciiCharacterWith = stringSizeA.Width - stringSizeNull.Width;
            // now determine the maximum string length in characters based on the pixel per character value  
            int MAX_STRING_LENGTH = (Int32)((rightPoint - leftPoint) / AsciiCharacterWith) - 1;

            String strfirstLineTitle = String.Empty;

            // At most HEADER_FOOTER_LINE_COUNT lines are kept. The line length limit is the
            // available width over one character, minus one: 700 units at 8 per character give 86
            // characters.
            Int32 dimensionMax = (strArray.Length < HEADER_FOOTER_LINE_COUNT) ? strArray.Length : HEADER_FOOTER_LINE_COUNT;
            for (Int32 intIterate = 0; intIterate < dimensionMax; intIterate++)
            {
                String Tempstring = strArray[intIterate];
                // Long lines are cut to the limit by alignment: null keeps the middle, true keeps
                // the start, false keeps the end. Example: a 100-character centred line with an 80
                // limit keeps Substring(10, 80).
                if (!headerFooterAlignment.HasValue)
                {
                    if (Tempstring.Length > MAX_STRING_LENGTH)
                    {
                        strfirstLineTitle = Tempstring.Substring((Tempstring.Length - MAX_STRING_LENGTH) / 2, MAX_STRING_LENGTH);
                    }
                    else
                    {
                        strfirstLineTitle = Tempstring;
                    }
                }
                else if ((bool)headerFooterAlignment)
                {
                    if (Tempstring.Length > MAX_STRING_LENGTH)
                    {
                        strfirstLineTitle = Tempstring.Substring(0, MAX_STRING_LENGTH);
                    }
                    else
                    {
                        strfirstLineTitle = Tempstring;
                    }

                }
                else if (Tempstring.Length > MAX_STRING_LENGTH)
                {
                    strfirstLineTitle = Tempstring.Substring(Tempstring.Length - MAX_STRING_LENGTH, MAX_STRING_LENGTH);
                }
                else
                {
                    strfirstLineTitle = Tempstring;
                }
                // Every kept line ends with a line break.
                newLine += strfirstLineTitle + "\r\n";
            }
            return newLine;
        }

        /// <summary>
        /// Method to convert the entered string in to the maximum number of lines allowed
        /// </summary>
        /// <param name="strHeaderFooter"></param>
        /// <param name="noOfLines"></param>
        /// <returns></returns>
        private string StringToLines(string strHeaderFooter, int noOfLines)
        {
            StringBuilder response = new StringBuilder();

            try
            {
                // Split on \n only, so a \r stays at the end of each line.
                string[] allLines = strHeaderFooter.Split(new char[] { '\n' });

                for (int i = 0; i < allLines.Length; i++)
                {
                    // Splitting on single spaces gives one empty piece per leading space, so
                    // nZeroCount counts the leading spaces before the first text.
                    string[] lineSplitSpace = allLines[i].Split(new char[] { ' ' });
                    char[] s = allLines[i].ToCharArray();
                    byte nZeroCount = 0;

                    foreach (string linePiece in lineSplitSpace)
                    {
                        if ((linePiece == ""))
                        {
                            nZeroCount++;
                        }
                        else
                        {
                            // More than 125 leading spaces remove the first 61 characters of the
                            // line; more than 50 remove the first 50; a line with no text at all
                            // is left as it is.
                            if (nZeroCount > 125)
                            {
                                allLines[i] = allLines[i].Remove(0, 61);
                                break;
                            }
                            else if (nZeroCount > 50)
                            {
                                allLines[i] = allLines[i].Remove(0, 50);
                                break;
                            }
                            else
                                break;
                        }
                    }

                }
                // Keeps at most noOfLines lines, each ended with a line break.
                int dimension = (allLines.Length < noOfLines) ? allLines.Length : noOfLines;
                for (int i = 0; i < dimension; i++)
                {
                    response.AppendLine(allLines[i]);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return response.ToString();
        }

        /// <summary>
        /// Returns the number of lines of the entered string, limited to the maximum number of lines allowed
        /// </summary>
        /// <param name="strHeaderFooter"></param>
        /// <param name="noOfLines"></param>
        /// <returns></returns>
        private int GetNoOfLines(string strHeaderFooter, int noOfLines)
        {
            // Counts lines after splitting on \n and returns at most noOfLines; the built text is
            // not used.
            StringBuilder response = new StringBuilder();
            int dimension;
            try
            {
                string[] allLines = strHeaderFooter.Split(new char[] { '\n' });
                // Example: "a\nb\nc\nd" with a limit of 3 gives 3, and "a\n" gives 2, because the
                // empty part after the last break counts as a line.
                dimension = (allLines.Length < noOfLines) ? allLines.Length : noOfLines;
                for (int i = 0; i < dimension; i++)
                {
                    response.AppendLine(allLines[i]);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Rethrowing keeps the split failure visible to the caller.
            return dimension;
        }

        /// <summary>
        /// Returns the height of the header part when the ladder is printed
        /// </summary>
        /// <returns></returns>
        public float GetHeaderHeightForLadder(float scalingFactor)
        {
            // An empty or null header counts as 0 lines, so its height is still two font lines.
            string strHeader = printSettings.HeaderAndFooterSettings.Header;
            int noOfLines = 0;
            if (!string.IsNullOrEmpty(strHeader))
                noOfLines = this.GetNoOfLines(strHeader, HEADER_FOOTER_LINE_COUNT);
            System.Drawing.Font font = new System.Drawing.Font("Courier New", FONT_SIZE * scalingFactor);

            // Height is the line count plus 2, times the height of the zoomed Courier New font.
            // Example: 3 lines and 16-unit lines give 80.
            return (noOfLines + 2) * font.GetHeight();
        }

        /// <summary>
        /// Returns the height of the  footer part when the ladder is printed
        /// </summary>
        /// <returns></returns>
        public float GetFooterHeightForLadder(float scalingFactor)
        {
            // An empty or null footer counts as 0 lines, as in the header.
            string strFooter = printSettings.HeaderAndFooterSettings.Footer;
            int noOfLines = 0;
            if (!string.IsNullOrEmpty(strFooter))
                noOfLines = this.GetNoOfLines(strFooter, HEADER_FOOTER_LINE_COUNT);
            System.Drawing.Font font = new System.Drawing.Font("Courier New", FONT_SIZE * scalingFactor);

            // Same formula as the header, so both reserve two spare lines.
            return (noOfLines + 2) * font.GetHeight();
        }

        /// <summary>
        /// Prints the header of the page. Common for all areas except for the Ladder Area
        /// </summary>
        /// <param name="graphicsOject"></param>
        /// <param name="font"></param>
        /// <param name="topOffset"></param>
        /// <param name="leftOffset"></param>
        /// <param name="rightOffset"></param>
        private void PrintHeader(Graphics graphicsOject, Font font, int topOffset, int leftOffset, int rightOffset)
        {
            int pointX, pointY;
            bool? headerAlignment = printSettings.HeaderAndFooterSettings.HeaderAlignment;
            String strHeader;

            // The processed header, cut to three lines, is used only to measure the block height;
            // the drawn lines come from FormatHeaderFooterString below.
            strHeader = ProcessHeaderFooter(printSettings.HeaderAndFooterSettings.Header);
            if (!string.IsNullOrEmpty(strHeader))
                strHeader = StringToLines(strHeader, HEADER_FOOTER_LINE_COUNT);
            SizeF stringSize;
            // Height of the whole header block, which sets where the first line starts.
            stringSize = graphicsOject.MeasureString(strHeader, font);

            // For headers
            string strHeaderText = this.FormatHeaderFooterString(graphicsOject, headerAlignment, font, this.ProcessHeaderFooter(printSettings.HeaderAndFooterSettings.Header), leftOffset, rightOffset);
            // Drawn lines are formatted from the processed header text without the leading space
            // trim of StringToLines.
            string[] clinesHeaderText = strHeaderText.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // The header block ends at topOffset, so it starts one block height above it.
            pointY = (int)(topOffset - stringSize.Height);
            for (int i = 0; i < clinesHeaderText.Length; i++)
            {
                stringSize = graphicsOject.MeasureString(clinesHeaderText[i], font);
                // X by alignment: centred for null, left for true, right-aligned for false.
                if (!headerAlignment.HasValue)
                {
                    pointX = (leftOffset + (int)(rightOffset - leftOffset - stringSize.Width) / 2);
                }
                else if ((bool)headerAlignment)
                {
                    pointX = leftOffset;
                }
                else
                {
                    pointX = (int)(rightOffset - stringSize.Width);
                }

                // A line wider than the space would start left of the margin, so it is pinned to
                // the left edge.
                if (pointX < leftOffset)
                {
                    pointX = leftOffset;
                }
                graphicsOject.DrawString(clinesHeaderText[i], font, Brushes.Black, pointX, pointY);
                // Lines are stacked by their measured height, rounded up.
                pointY += (int)Math.Ceiling(stringSize.Height);
            }
        }

        /// <summary>
        /// Prints the Footer of the page. Common for al lareas except for the Ladder Area
        /// </summary>
        /// <param name="graphicsOject"></param>
        /// <param name="font"></param>
        /// <param name="bottomOffset"></param>
        /// <param name="leftOffset"></param>
        /// <param name="rightOffset"></param>
        private void PrintFooter(Graphics graphicsOject, Font font, int bottomOffset, int leftOffset, int rightOffset)
        {
            int pointX, pointY;

            // Same alignment rules as the header, using the footer alignment.
            bool? footerAlignment = printSettings.HeaderAndFooterSettings.FooterAlignment;
            String strFooter;

            strFooter = ProcessHeaderFooter(printSettings.HeaderAndFooterSettings.Footer);
            if (!string.IsNullOrEmpty(strFooter))
                strFooter = StringToLines(strFooter, HEADER_FOOTER_LINE_COUNT);
            SizeF stringSize;
            stringSize = graphicsOject.MeasureString(strFooter, font);


            // For Footers
            string strFooterText = this.FormatHeaderFooterString(graphicsOject, footerAlignment, font, this.ProcessHeaderFooter(printSettings.HeaderAndFooterSettings.Footer), leftOffset, rightOffset);
            string[] clinesFooterText = strFooterText.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // The footer starts 10 units below the bottom offset and runs downward.
            pointY = bottomOffset + 10;//Starting point after page gets printed

            for (int i = 0; i < clinesFooterText.Length; i++)
            {
                stringSize = graphicsOject.MeasureString(clinesFooterText[i], font);
                if (!footerAlignment.HasValue)
                {
                    pointX = (leftOffset + (int)(rightOffset - leftOffset - stringSize.Width) / 2);
                }
                else if ((bool)footerAlignment)
                {
                    pointX = leftOffset;
                }
                else
                {
                    pointX = (int)(rightOffset - stringSize.Width);
                }

                if (pointX < leftOffset)
                {
                    pointX = leftOffset;
                }
                graphicsOject.DrawString(clinesFooterText[i], font, Brushes.Black, pointX, pointY);
                pointY += (int)Math.Ceiling(stringSize.Height);
            }
        }

        /// <summary>
        /// Prints the header of the ladder diagram. This needs special handling. The height varies depending on the scaling factor
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="actualPageOffset"></param>
        public void PrintHeaderForLadderDiagram(Graphics graphicsObject, System.Drawing.Printing.Margins actualPageOffset, int programID)
        {
            // Font size follows the zoom factor, matching the heights reserved by
            // GetHeaderHeightForLadder.
            Font font = new Font("Courier New", printSettings.Printitems.LadderSettings.PrintZoomFactor * FONT_SIZE);
            int pointX, pointY;

            WindLDR.CommonInterfaces.ILadderSettings ladderSettings = printSettings.Printitems.LadderSettings;

            bool? headerAlignment = printSettings.HeaderAndFooterSettings.HeaderAlignment;
            String strHeader;

            // Subroutine pages print the subroutine's name from SubroutineInfoList instead of the
            // configured header; the main program, ID -1, uses the header with page placeholders
            // filled in.
            if (programID != -1 && ladder.SubroutineInfoList.ContainsKey(programID))
            {
                strHeader = ladder.SubroutineInfoList[programID];
            }
            else
            {
                strHeader = ProcessHeaderFooter(printSettings.HeaderAndFooterSettings.Header);
            }

            if (!string.IsNullOrEmpty(strHeader))
                strHeader = StringToLines(strHeader, HEADER_FOOTER_LINE_COUNT);

            StringBuilder tempString = new StringBuilder();
            tempString.AppendLine();
            tempString.Append(strHeader);
            strHeader = tempString.ToString();

            // Lines are fitted between the ladder page's left and right margins.
            string strHeaderText = this.FormatHeaderFooterString(graphicsObject, headerAlignment, font, strHeader, actualPageOffset.Left, actualPageOffset.Right);
           
            string[] clinesHeaderText = strHeaderText.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            SizeF stringSize;

            // The header starts at the top margin and runs down into the space reserved above the
            // ladder image.
            pointY = actualPageOffset.Top;
            for (int i = 0; i < clinesHeaderText.Length; i++)
            {
                string strLine = clinesHeaderText[i];
                // lastTrimmed counts the trailing spaces of the line.
                var trimmed = strLine.TrimEnd();
                int lastTrimmed = strLine.Length - trimmed.Length;

                stringSize = graphicsObject.MeasureString(clinesHeaderText[i], font);
                // MeasureString leaves out trailing spaces by default, so their width is added
                // back, and right or centred alignment then treats them as part of the line.
                stringSize.Width = graphicsObject.MeasureString(" ", font).Width * lastTrimmed + stringSize.Width;

                if (!headerAlignment.HasValue)
                {
                    pointX = (actualPageOffset.Left + (int)(actualPageOffset.Right - actualPageOffset.Left - stringSize.Width) / 2);
                }
                else if ((bool)headerAlignment)
                {
                    pointX = actualPageOffset.Left;
                }
                else
                {
                    pointX = (int)(actualPageOffset.Right - stringSize.Width);
                }

                if (pointX < actualPageOffset.Left)
                {
                    pointX = actualPageOffset.Left;
                }
                graphicsObject.DrawString(clinesHeaderText[i], font, Brushes.Black, pointX, pointY);
                pointY += (int)Math.Ceiling(stringSize.Height);
            }
        }

        /// <summary>
        /// Prints the footer of the ladder diagram. This needs special handling. The height varies depending on the scaling factor
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="actualPageOffset"></param>
        public void PrintFooterForLadderDiagram(Graphics graphicsObject, System.Drawing.Printing.Margins actualPageOffset)
        {
            // Zoomed font, matching the height GetFooterHeightForLadder reserves.
            Font font = new Font("Courier New", printSettings.Printitems.LadderSettings.PrintZoomFactor * FONT_SIZE);
            int pointX, pointY;

            WindLDR.CommonInterfaces.ILadderSettings ladderSettings = printSettings.Printitems.LadderSettings;

            bool? footerAlignment = printSettings.HeaderAndFooterSettings.FooterAlignment;
            String strFooter;

            // Footer placeholders are filled in and the text is cut to three lines with the
            // leading space trim.
            strFooter = ProcessHeaderFooter(printSettings.HeaderAndFooterSettings.Footer);
            if (!string.IsNullOrEmpty(strFooter))
                strFooter = StringToLines(strFooter, HEADER_FOOTER_LINE_COUNT);
            SizeF stringSize;

            StringBuilder tempString = new StringBuilder();
            tempString.AppendLine();
            tempString.Append(strFooter);
            strFooter = tempString.ToString();
            // The measured size is replaced for each line below; the block position comes from the
            // footer height instead.
            stringSize = graphicsObject.MeasureString(strFooter, font);
            // Same height used when the ladder image size was computed, so the footer fills
            // exactly the reserved band.
            int footerHeight = (int)GetFooterHeightForLadder(printSettings.Printitems.LadderSettings.PrintZoomFactor);

             string strFooterText = this.FormatHeaderFooterString(graphicsObject, footerAlignment, font, strFooter, actualPageOffset.Left, actualPageOffset.Right);
            string[] clinesFooterText = strFooterText.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // The footer starts one footer height above the bottom margin edge.
            pointY = actualPageOffset.Bottom - footerHeight;
            for (int i = 0; i < clinesFooterText.Length; i++)
            {
                string strLine = clinesFooterText[i];
               var trimmed = strLine.TrimEnd();
                int lastTrimmed = strLine.Length - trimmed.Length;


                stringSize = graphicsObject.MeasureString(clinesFooterText[i], font);
                stringSize.Width = graphicsObject.MeasureString(" ", font).Width * lastTrimmed + stringSize.Width;

                if (!footerAlignment.HasValue)
                {
                    pointX = (actualPageOffset.Left + (int)(actualPageOffset.Right - actualPageOffset.Left - stringSize.Width) / 2);
                }
                else if ((bool)footerAlignment)
                {
                    pointX = actualPageOffset.Left;
                }
                else
                {
                    pointX = (int)(actualPageOffset.Right - stringSize.Width);
                }

                if (pointX < actualPageOffset.Left)
                {
                    pointX = actualPageOffset.Left;
                }
                graphicsObject.DrawString(clinesFooterText[i], font, Brushes.Black, pointX, pointY);
                pointY += (int)Math.Ceiling(stringSize.Height);
            }
        }

        /// <summary>
        /// Prints the cover page
        /// </summary>
        /// <param name="graphicsOject"></param>
        private void PrintCoverPage(Graphics graphicsOject)
        {
            // Each item's y is pointY plus lineNumber times a line height, so lineNumber places
            // every item.
            int lineNumber = 1;

            // Setting up a font
            Font font = new Font("Courier New", FONT_SIZE);
            // The cover page uses fixed 100-unit insets from the page edges.
            int pointY = completePageArea.Top + 100;
            int pointX = completePageArea.Right - 100;// Right Aligned

            int pointXFixed = completePageArea.Left + 100;

            // Height of one line, used to place the underlines.
            SizeF stringSize = graphicsOject.MeasureString("Line", font);
            String title = String.Empty;
            SizeF tileSizeF;

            // The user can select printing the Ladder Information like the user entered data
            if (printSettings.CoverPageSettings.LadderInfoCPS.CreatedOn)
            {
                // Created-on date, right-aligned to pointX, in the system date format.
                title = printSettings.LadderInfoSettings.LadderInfo.CreatedOn.ToString(WindLDR.Globals.Functions.GlobalFunctions.GetSystemDateFormat());
                tileSizeF = graphicsOject.MeasureString(title, font);
                graphicsOject.DrawString(title, font, Brushes.Black, pointX - tileSizeF.Width, pointY + tileSizeF.Height);
            }
            // The user can select printing the Ladder Information like the user entered data
            if (printSettings.CoverPageSettings.LadderInfoCPS.ControlNo)
            {
                // Control number is right-aligned as well; lineNumber advances before and after
                // it.
                title = xmlResourceManager.GetMLString("LADDERINFO_CONTROL", "Control No.:") + printSettings.LadderInfoSettings.LadderInfo.ControlNo;
                lineNumber++;
                tileSizeF = graphicsOject.MeasureString(title, font);
                graphicsOject.DrawString(title, font, Brushes.Black, pointX - tileSizeF.Width, pointY + (lineNumber++) * tileSizeF.Height);
            }

            // Added To have same number of lines as the right side ladder information
            lineNumber += 4;


            // The user can select printing the User Information like the user entered data
            if (printSettings.CoverPageSettings.UserInfoCPS.Company)
            {
                // The user information block is left-aligned at pointXFixed; company, department
                // and name each get a 200-wide underline just below.
                title = xmlResourceManager.GetMLString("IDES_TO", "To:") + printSettings.LadderInfoSettings.UserInfo.Company;
                tileSizeF = graphicsOject.MeasureString(title, font);
                graphicsOject.DrawString(title, font, Brushes.Black, pointXFixed, pointY + (lineNumber++) * tileSizeF.Height);
                // The underline sits at the next line's y because lineNumber was already advanced
                // in the line above.
                graphicsOject.DrawLine(Pens.Black, pointXFixed, pointY + lineNumber * stringSize.Height, pointXFixed + 200, pointY + lineNumber * stringSize.Height);
            }
            // The user can select printing the User Information like the user entered data
            if (printSettings.CoverPageSettings.UserInfoCPS.Department)
            {
                title = printSettings.LadderInfoSettings.UserInfo.Department;
                tileSizeF = graphicsOject.MeasureString(title, font);
                graphicsOject.DrawString(title, font, Brushes.Black, pointXFixed, pointY + (lineNumber++) * tileSizeF.Height);
                graphicsOject.DrawLine(Pens.Black, pointXFixed, pointY + lineNumber * stringSize.Height, pointXFixed + 200, pointY + lineNumber * stringSize.Height);
            }
            // The user can select printing the User Information like the user entered data
            if (printSettings.CoverPageSettings.UserInfoCPS.Name)
            {
                title = printSettings.LadderInfoSettings.UserInfo.Name;
                tileSizeF = graphicsOject.MeasureString(title, font);
                graphicsOject.DrawString(title, font, Brushes.Black, pointXFixed, pointY + (lineNumber++) * tileSizeF.Height);
                graphicsOject.DrawLine(Pens.Black, pointXFixed, pointY + lineNumber * stringSize.Height, pointXFixed + 200, pointY + lineNumber * stringSize.Height);
            }
            // The user can select printing the User Information like the user entered data
            if (printSettings.CoverPageSettings.UserInfoCPS.Address)
            {
                // The address label is drawn, then the address to its right in a one-line
                // rectangle that cuts off text past the page width.
                string address = xmlResourceManager.GetMLString("USERINFO_ADDRESS", "Address:");
                SizeF AddressLabelSize = graphicsOject.MeasureString(address, font);
                graphicsOject.DrawString(address, font, Brushes.Black, pointXFixed, pointY + lineNumber * AddressLabelSize.Height);
                title = printSettings.LadderInfoSettings.UserInfo.Address;
                tileSizeF = graphicsOject.MeasureString(title, font);

                // lineNumber advances once for the address, whatever its length.
                PointF pt = new PointF((pointXFixed + AddressLabelSize.Width), pointY + (lineNumber++) * tileSizeF.Height);

                // Not to print data outside the page area
                StringFormat drawFormat = new StringFormat();
                drawFormat.LineAlignment = StringAlignment.Near;
                drawFormat.Alignment = StringAlignment.Near;
                // FitBlackBox allows glyphs to stick out of the rectangle rather than being held
                // inside it.
                drawFormat.FormatFlags = StringFormatFlags.FitBlackBox;

                graphicsOject.DrawString
                (
                    title,
                    font,
                    Brushes.Black,
                    new RectangleF
                    (
                        pt,
                        new SizeF(completePageArea.Width - 200 - AddressLabelSize.Width, tileSizeF.Height)
                    ),
                    drawFormat
                );
            }
            // The user can select printing the User Information like the user entered data
            if (printSettings.CoverPageSettings.UserInfoCPS.Phone)
            {
                // Phone and fax are printed with their labels, one line each.
                title = xmlResourceManager.GetMLString("USERINFO_PHONE", "Phone:") + printSettings.LadderInfoSettings.UserInfo.Phone;
                tileSizeF = graphicsOject.MeasureString(title, font);
                graphicsOject.DrawString(title, font, Brushes.Black, pointXFixed, pointY + (lineNumber++) * tileSizeF.Height);
            }
            // The user can select printing the User Information like the user entered data
            if (printSettings.CoverPageSettings.UserInfoCPS.Fax)
            {
                title = xmlResourceManager.GetMLString("USERINFO_FAX", "Fax:") + printSettings.LadderInfoSettings.UserInfo.Fax;
                tileSizeF = graphicsOject.MeasureString(title, font);
                graphicsOject.DrawString(title, font, Brushes.Black, pointXFixed, pointY + (lineNumber++) * tileSizeF.Height);
            }
            // Reseting line number for next settings from User Info section
            lineNumber += 4;

            // The user can select printing the Ladder Information like the user entered data
            if (printSettings.CoverPageSettings.LadderInfoCPS.Title)
            {
                // Ladder title with an underline, followed by delivery date and version.
                title = xmlResourceManager.GetMLString("LADDERINFO_TITLE", "Title:") + printSettings.LadderInfoSettings.LadderInfo.Title;
                tileSizeF = graphicsOject.MeasureString(title, font);
                graphicsOject.DrawString(title, font, Brushes.Black, pointXFixed, pointY + (lineNumber++) * tileSizeF.Height);
                graphicsOject.DrawLine(Pens.Black, pointXFixed, pointY + lineNumber * tileSizeF.Height, pointXFixed + 200, pointY + lineNumber * stringSize.Height);
            }
            // The user can select printing the Ladder Information like the user entered data
            if (printSettings.CoverPageSettings.LadderInfoCPS.DeliveredOn)
            {
                title = xmlResourceManager.GetMLString("LADDERINFO_DELIVERED", "Delivered on:") + printSettings.LadderInfoSettings.LadderInfo.DeliveredOn.ToString(WindLDR.Globals.Functions.GlobalFunctions.GetSystemDateFormat());
                tileSizeF = graphicsOject.MeasureString(title, font);
                graphicsOject.DrawString(title, font, Brushes.Black, pointXFixed, pointY + (lineNumber++) * tileSizeF.Height);
            }
            // The user can select printing the Ladder Information like the user entered data
            if (printSettings.CoverPageSettings.LadderInfoCPS.Version)
            {
                title = xmlResourceManager.GetMLString("LADDERINFO_VER", "Ver.:") + printSettings.LadderInfoSettings.LadderInfo.Version;
                tileSizeF = graphicsOject.MeasureString(title, font);
                graphicsOject.DrawString(title, font, Brushes.Black, pointXFixed, pointY + (lineNumber++) * tileSizeF.Height);
            }
            // Reseting line number for next settings from programmer Info section
            lineNumber += 4;

            // The user can select printing the programmer Information like the user entered data
            if (printSettings.CoverPageSettings.ProgrammerInfoCPS.Company)
            {
                // Programmer information sits in a 300-wide column starting 300 left of pointX.
                title = printSettings.LadderInfoSettings.ProgrammerInfo.Company;
                tileSizeF = graphicsOject.MeasureString(title, font);
                graphicsOject.DrawString(title, font, Brushes.Black, pointX - 300, pointY + (lineNumber++) * tileSizeF.Height);
            }
            // The user can select printing the programmer Information like the user entered data
            if (printSettings.CoverPageSettings.ProgrammerInfoCPS.Department)
            {
                title = printSettings.LadderInfoSettings.ProgrammerInfo.Department;
                tileSizeF = graphicsOject.MeasureString(title, font);
                graphicsOject.DrawString(title, font, Brushes.Black, pointX - 300, pointY + (lineNumber++) * tileSizeF.Height);
            }
            // The user can select printing the programmer Information like the user entered data
            if (printSettings.CoverPageSettings.ProgrammerInfoCPS.Name)
            {
                title = xmlResourceManager.GetMLString("USERINFO_NAME", "Name:") + printSettings.LadderInfoSettings.ProgrammerInfo.Name;
                tileSizeF = graphicsOject.MeasureString(title, font);
                graphicsOject.DrawString(title, font, Brushes.Black, pointX - 300, pointY + (lineNumber++) * tileSizeF.Height);
            }
            // The user can select printing the programmer Information like the user entered data
            if (printSettings.CoverPageSettings.ProgrammerInfoCPS.Address)
            {
                string address = xmlResourceManager.GetMLString("USERINFO_ADDRESS", "Address:");
                SizeF AddressLabelSize = graphicsOject.MeasureString(address, font);
                graphicsOject.DrawString(address, font, Brushes.Black, pointX - 300, pointY + lineNumber * AddressLabelSize.Height);
                //Addresses should be a new line and it should start after Header Label(Address :)
                title = printSettings.LadderInfoSettings.ProgrammerInfo.Address;
                tileSizeF = graphicsOject.MeasureString(title, font);

                PointF pt = new PointF(((pointX - 300) + AddressLabelSize.Width), pointY + (lineNumber++) * tileSizeF.Height);

                // An address wider than the column beside its label takes one more line, since its
                // rectangle is two lines high.
                if (tileSizeF.Width > (300 - AddressLabelSize.Width))
                    ++lineNumber;

                StringFormat drawFormat = new StringFormat();
                drawFormat.LineAlignment = StringAlignment.Near;
                drawFormat.Alignment = StringAlignment.Near;
                drawFormat.FormatFlags = StringFormatFlags.FitBlackBox;

                // The address wraps inside the column beside the label, at most two lines.
                graphicsOject.DrawString
                (
                    title,
                    font,
                    Brushes.Black,
                    new RectangleF
                    (
                        pt,
                        new SizeF(300 - AddressLabelSize.Width, (tileSizeF.Height * 2))
                    ),
                    drawFormat
                );
            }
            // The user can select printing the programmer Information like the user entered data
            if (printSettings.CoverPageSettings.ProgrammerInfoCPS.Phone)
            {
                title = xmlResourceManager.GetMLString("USERINFO_PHONE", "Phone:") + printSettings.LadderInfoSettings.ProgrammerInfo.Phone;
                tileSizeF = graphicsOject.MeasureString(title, font);
                graphicsOject.DrawString(title, font, Brushes.Black, pointX - 300, pointY + (lineNumber++) * tileSizeF.Height);
            }
            // The user can select printing the programmer Information like the user entered data
            if (printSettings.CoverPageSettings.ProgrammerInfoCPS.Fax)
            {
                title = xmlResourceManager.GetMLString("USERINFO_FAX", "Fax:") + printSettings.LadderInfoSettings.ProgrammerInfo.Fax;
                tileSizeF = graphicsOject.MeasureString(title, font);
                graphicsOject.DrawString(title, font, Brushes.Black, pointX - 300, pointY + (lineNumber++) * tileSizeF.Height);
            }
            // Resetting the line number for the next user section of Comment
            lineNumber += 4;

            // The user can select printing the comments as entered by the user
            if (!printSettings.LadderInfoSettings.Comment.Equals(String.Empty))
            {
                lineNumber = 34;// This is to mainatin the same number of data irrespective of filtering of data. Point Y should be an appropriate value if data is getting filtered.
                title = xmlResourceManager.GetMLString("PRINT_COMMENT_GROUP", "Comment");
                tileSizeF = graphicsOject.MeasureString(title, font);
                // The Comment heading is centred across the page.
                graphicsOject.DrawString(title, font, Brushes.Black, (completePageArea.Width - tileSizeF.Width) / 2, pointY + (lineNumber++) * tileSizeF.Height);
                RectangleF rect = new RectangleF(pointXFixed, pointY + (lineNumber++) * tileSizeF.Height, completePageArea.Width - 200, 200);
                // The box is drawn one line below the rectangle built on the line above, 200 high.
                graphicsOject.DrawRectangle(Pens.Black, pointXFixed, pointY + (lineNumber++) * tileSizeF.Height, rect.Width, rect.Height);

                title = printSettings.LadderInfoSettings.Comment;
                // The comment text goes into a rectangle 20 units inside the box and wraps there.
                RectangleF rec = new RectangleF(pointXFixed + 20, pointY + 20 + (lineNumber++) * tileSizeF.Height, completePageArea.Width - 160, 180);

                tileSizeF = graphicsOject.MeasureString(title, font);
                graphicsOject.DrawString(title, font, Brushes.Black, rec);
            }
        }

        /// <summary>
        /// Prints the Function Area Settings data depending on the pageCount passed
        /// </summary>
        /// <param name="graphicsOject"></param>
        /// <param name="pageCount"></param>
        private void PrintFAS(Graphics graphicsOject, int pageCount)
        {
            Font font = new Font("Courier New", FONT_SIZE);
            int lineNumber = (pageCount.Equals(1)) ? 0 : 1;

            // Margins are always computed as for preview, so text is placed from the page edge
            // using the fixed offsets, on paper as well.
            System.Drawing.Printing.Margins actualPageOffset = CalculateActualMargins(new System.Drawing.Printing.Margins(LEFT_OFFSET, RIGHT_OFFSET, TOP_OFFSET, BOTTOM_OFFSET), true);
            try
            {
                PrintHeader(graphicsOject, font, actualPageOffset.Top, actualPageOffset.Left, actualPageOffset.Right);

                int topOfSettingArea = completePageArea.Top + TOP_OFFSET;
                int botomOfSettingArea = completePageArea.Bottom - BOTTOM_OFFSET;
                int heightOfPageToBePrinted = botomOfSettingArea - topOfSettingArea;

                SizeF sizef = graphicsOject.MeasureString("FAS", font);
                // Lines per page, computed like CalculateMaxPageToBePrinted so the page split
                // matches the page count.
                int height = (int)(heightOfPageToBePrinted / sizef.Height);


                // With no items only the header is drawn, without the footer.
                if (listFASItems.Count == 0) return;

                if (lineNumber == 0)
                {
                    lineNumber = 1;

                    Font titleFont = new Font("Courier New", 11, FontStyle.Bold);
                    string title = xmlResourceManager.GetMLString("FUNCTION_AREA_0", "Function Area Settings");
                    SizeF titleSize = graphicsOject.MeasureString(title, titleFont);
                    int titlePaddingLeft = (int)(completePageArea.Width - titleSize.Width) / 2;
                    int titlePaddingTop = (int)(actualPageOffset.Top + (lineNumber) * titleSize.Height);
                    graphicsOject.DrawString(title, titleFont, Brushes.Black, titlePaddingLeft, titlePaddingTop);

                    lineNumber += 2;
                }

                // Index range of this page: the first page holds two lines fewer for the title.
                // Example: 60 lines give items 0 to 57 on page 1 and 58 to 117 on page 2.
                int endIndex = height * pageCount - 2 <= listFASItems.Count ? height * pageCount - 2 : listFASItems.Count;
                int startIndex = (pageCount - 1) * height - 2 > 0 ? (pageCount - 1) * height - 2 : 0;

                for (int i = startIndex; i < endIndex; i++)
                {
                    // Names and values share index i, so the two lists must be the same length.
                    string name = listFASItems[i];
                    string value = listFASValues[i];

                    SizeF valueSize = graphicsOject.MeasureString(value, font);
                    graphicsOject.DrawString(name, font, Brushes.Black, actualPageOffset.Left, actualPageOffset.Top + lineNumber * valueSize.Height);
                    graphicsOject.DrawString(value, font, Brushes.Black, actualPageOffset.Right - valueSize.Width, actualPageOffset.Top + (lineNumber++) * valueSize.Height);
                }

                // The footer is drawn after the items, below the bottom offset.
                PrintFooter(graphicsOject, font, actualPageOffset.Bottom, actualPageOffset.Left, actualPageOffset.Right);


            }
            catch (Exception eroor)
            {
                System.Windows.Forms.MessageBox.Show(eroor.Message);
            }
        }

        /// <summary>
        /// Prints the cross reference sttings data depending on the pageCount passed
        /// </summary>
        /// <param name="graphicsOject"></param>
        /// <param name="pageCount"></param>
        private void PrintCrossReference(Graphics graphicsOject, int pageCount)
        {
            // Fields of a cross reference line are separated by three spaces.
            string[] separator = new string[] { "   " };
            string strProgram = xmlResourceManager.GetMLString("PROGRAM_0", "Program");
            string strComment = xmlResourceManager.GetMLString("COMMENT_1", "Comment:");
            string strRung = xmlResourceManager.GetMLString("RUNG_0", "Rung");
            string strAddress = xmlResourceManager.GetMLString("ALLOCATION_NUMBER_1", "Device Address:");
            string strLine = xmlResourceManager.GetMLString("IDS_LINE", "Line");
            Font font = new Font("Courier New", FONT_SIZE);
            int lineNumber = (pageCount.Equals(1)) ? 0 : 1;

            System.Drawing.Printing.Margins actualPageOffset = CalculateActualMargins(new System.Drawing.Printing.Margins(LEFT_OFFSET, RIGHT_OFFSET, TOP_OFFSET, BOTTOM_OFFSET), true);
            int topOfSettingArea = completePageArea.Top + TOP_OFFSET;
            int botomOfSettingArea = completePageArea.Bottom - BOTTOM_OFFSET;
            int heightOfPageToBePrinted = botomOfSettingArea - topOfSettingArea;
            // Width available between the margins, used to wrap entries in the packed layout.
            int maxWidth = actualPageOffset.Right - actualPageOffset.Left;

            SizeF sizef = graphicsOject.MeasureString("FAS", font);
            int height = (int)(heightOfPageToBePrinted / sizef.Height);


            try
            {
                PrintHeader(graphicsOject, font, actualPageOffset.Top, actualPageOffset.Left, actualPageOffset.Right);

                if (listCrossReferenceStrings.Count == 0) return;
                if (lineNumber == 0)
                {
                    lineNumber = 1;

                    Font titleFont = new Font("Courier New", 11, FontStyle.Bold);
                    string title = xmlResourceManager.GetMLString("CROSS_REFERENCE_0", "Cross Reference");
                    SizeF titleSize = graphicsOject.MeasureString(title, titleFont);
                    int titlePaddingLeft = (int)(completePageArea.Width - titleSize.Width) / 2;
                    int titlePaddingTop = (int)(actualPageOffset.Top + (lineNumber) * titleSize.Height);
                    graphicsOject.DrawString(title, titleFont, Brushes.Black, titlePaddingLeft, titlePaddingTop);

                    lineNumber += 2;
                }



                // Same page index range as FAS, two lines short on the first page.
                int endIndex = height * pageCount - 2 <= listCrossReferenceStrings.Count ? height * pageCount - 2 : listCrossReferenceStrings.Count;
                int startIndex = (pageCount - 1) * height - 2 > 0 ? (pageCount - 1) * height - 2 : 0;
                float x = actualPageOffset.Left;
                int lineExtension = 1;
                float y = 0;
                string crossReferenceLine;
                for (int i = startIndex; i < endIndex; i++)
                {
                    // Lines starting with the localised Program label are skipped unless
                    // PrintLabelForEachItem is set.
                    crossReferenceLine = listCrossReferenceStrings[i];
                    // On condition basis i.e printLabelEachitem, allowed details about number of reference.  
                    if (printSettings.CrossReferenceSettings.PrintLabelForEachItem || (!crossReferenceLine.StartsWith(strProgram)))
                    {

                        // Empty pieces are removed, so longer space runs still split into fields.
                        string[] settings = crossReferenceLine.Split(separator, StringSplitOptions.RemoveEmptyEntries);

                        SizeF valueSize = graphicsOject.MeasureString(crossReferenceLine, font);




                        // To solve the issue of First iteration, taken X condition
                        if (printSettings.CrossReferenceSettings.CrossReferenceOptionSelected == Globals.Enums.CrossReferenceOptions.PerLine)
                        {
                            // In PerLine mode every line starts at the left margin.
                            x = (float)actualPageOffset.Left;
                        }
                        // A new row starts only when x is back at the left margin; otherwise the
                        // entry joins the current row.
                        if (x == (float)actualPageOffset.Left)
                        {
                            y = actualPageOffset.Top + (lineNumber++) * valueSize.Height;
                        }

                        // Lines of two fields or fewer are drawn whole at the left; in the packed
                        // layout they also close the row.
                        if (settings.Length <= 2)
                        {
                            graphicsOject.DrawString(crossReferenceLine, font, Brushes.Black, actualPageOffset.Left, y);
                            if (printSettings.CrossReferenceSettings.CrossReferenceOptionSelected != Globals.Enums.CrossReferenceOptions.PerLine)
                            {
                                x = actualPageOffset.Left;
                                lineExtension = 1;
                                // An empty line takes one extra line of space.
                                if (settings.Length == 0)//To skip additional line for blank string
                                    lineNumber++;
                            }
                        }
                        else
                        {
                            // Remove blank space in the string  
                            for (int j = 0; j < settings.Length; j++)
                            {
                                settings[j] = settings[j].Trim();
                            }

                            if (printSettings.CrossReferenceSettings.CrossReferenceOptionSelected == Globals.Enums.CrossReferenceOptions.PerLine)
                            {
                                // PerLine draws seven fields at fixed column offsets, so such
                                // lines need at least seven fields.
                                graphicsOject.DrawString(settings[0], font, Brushes.Black, actualPageOffset.Left, y);
                                graphicsOject.DrawString(settings[1], font, Brushes.Black, (actualPageOffset.Left + 130), y);
                                graphicsOject.DrawString(settings[2], font, Brushes.Black, (actualPageOffset.Left + 180), y);
                                graphicsOject.DrawString(settings[3], font, Brushes.Black, (actualPageOffset.Left + 280), y);
                                graphicsOject.DrawString(settings[4], font, Brushes.Black, (actualPageOffset.Left + 410), y);
                                graphicsOject.DrawString(settings[5], font, Brushes.Black, (actualPageOffset.Left + 540), y);
                                graphicsOject.DrawString(settings[6], font, Brushes.Black, (actualPageOffset.Left + 660), y);
                            }
                            else
                            {
                                // Packed layout: entries flow across the row and wrap to a new row
                                // when the next one would pass maxWidth.
                                SizeF valueSize1 = graphicsOject.MeasureString(settings[1] + settings[2], font);
                                if (x + valueSize1.Width + 100 > maxWidth)
                                {
                                    x = actualPageOffset.Left;
                                    y = actualPageOffset.Top + (lineNumber++) * valueSize.Height;
                                }

                                // Expand the line if the allocation number is repeated.
                                if (settings[2].Contains(strLine))
                                {
                                    // When field 2 contains the localised Line label, the same
                                    // pair is drawn once per following line, counting up to four
                                    // lines until an empty, address or comment line.
                                    float tempX = x;
                                    int extensionLabel = 0;

                                    // Only the following lines are counted; the loop index i is
                                    // not advanced, so those lines are still visited later.
                                    for (int j = i + 1; j < listCrossReferenceStrings.Count; j++)
                                    {
                                        string followingLine = listCrossReferenceStrings[j];
                                        if (!string.IsNullOrEmpty(followingLine) && !followingLine.Contains(strAddress) && !followingLine.Contains(strComment) && extensionLabel != 4)
                                        {
                                            extensionLabel++;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }

                                    // Repeated copies are placed 180 units apart from the current
                                    // x, without moving x.
                                    for (int k = 0; k < extensionLabel; k++)
                                    {
                                        graphicsOject.DrawString(settings[2], font, Brushes.Black, tempX, y);
                                        graphicsOject.DrawString(settings[3], font, Brushes.Black, tempX + 80, y);
                                        tempX += 180;
                                    }

                                }
                                else
                                {
                                    // A normal entry draws fields 2 and 3 side by side and moves x
                                    // one 180-unit slot right.
                                    graphicsOject.DrawString(settings[2], font, Brushes.Black, x, y);
                                    graphicsOject.DrawString(settings[3], font, Brushes.Black, x + 80, y);
                                    lineExtension++;
                                    x += 180;
                                }
                                // After four entries the next entry starts a new row.
                                if (lineExtension > 4)
                                {
                                    lineExtension = 1;
                                    x = actualPageOffset.Left;
                                }
                            }
                        }
                    }
                }
                PrintFooter(graphicsOject, font, actualPageOffset.Bottom, actualPageOffset.Left, actualPageOffset.Right);


            }
            catch (Exception eroor)
            {
                System.Windows.Forms.MessageBox.Show(eroor.Message);
            }
        }

        /// <summary>
        /// Prints the tag names depending on the pageCount passed
        /// </summary>
        /// <param name="graphicsOject"></param>
        /// <param name="pageCount"></param>
        private void PrintTagNames(Graphics graphicsOject, int pageCount)
        {
            // Tag name fields are joined by this single-character separator.
            string[] separator = new string[] { "ｧ" };
            Font font = new Font("Courier New", FONT_SIZE);
            int lineNumber = (pageCount.Equals(1)) ? 0 : 1;

            System.Drawing.Printing.Margins actualPageOffset = CalculateActualMargins(new System.Drawing.Printing.Margins(LEFT_OFFSET, RIGHT_OFFSET, TOP_OFFSET, BOTTOM_OFFSET), true);
            int topOfSettingArea = completePageArea.Top + TOP_OFFSET;
            int botomOfSettingArea = completePageArea.Bottom - BOTTOM_OFFSET;
            int heightOfPageToBePrinted = botomOfSettingArea - topOfSettingArea;
            int maxWidth = actualPageOffset.Right - actualPageOffset.Left;

            SizeF sizef = graphicsOject.MeasureString("FAS", font);
            int height = (int)(heightOfPageToBePrinted / sizef.Height);


            try
            {
                PrintHeader(graphicsOject, font, actualPageOffset.Top, actualPageOffset.Left, actualPageOffset.Right);

                // An empty list gets only the header, with no footer.
                if (listTagNameStrings.Count == 0) return;
                float y = actualPageOffset.Top;
                // First page: the title goes one title height below the top, and rows start three
                // title heights down.
                if (lineNumber == 0)
                {
                    Font titleFont = new Font("Courier New", 11, FontStyle.Bold);
                    string title = xmlResourceManager.GetMLString("Apltip_TagNameList", "Tag Name list");
                    SizeF titleSize = graphicsOject.MeasureString(title, titleFont);
                    int titlePaddingLeft = (int)(completePageArea.Width - titleSize.Width) / 2;
                    int titlePaddingTop = (int)(actualPageOffset.Top + (titleSize.Height));
                    graphicsOject.DrawString(title, titleFont, Brushes.Black, titlePaddingLeft, titlePaddingTop);
                    y += 3 * titleSize.Height;
                    lineNumber += 3;
                }

                // The first page holds three lines fewer for the title. Example: 60 lines give
                // entries 0 to 56 on page 1 and 57 to 116 on page 2.
                int endIndex = height * pageCount - 3 <= listTagNameStrings.Count ? height * pageCount - 3 : listTagNameStrings.Count;
                int startIndex = (pageCount - 1) * height - 3 > 0 ? (pageCount - 1) * height - 3 : 0;
                for (int i = startIndex; i < endIndex; i++)
                {
                    string tagNameLine = listTagNameStrings[i];

                    // This allows extra spaces in Tag Comments. [string.Split Removes the extra spaces.]
                    string[] settings = tagNameLine.Split(separator, StringSplitOptions.None);
                    List<string> list = new List<string>(settings);

                    // Fields past the fourth are joined back into the fourth with the separator,
                    // so a comment that contains the separator prints whole.
                    if (list.Count > 4)
                    {
                        for (int k = 4; k < list.Count; k++)
                        {
                            list[3] += separator[0];
                            list[3] += list[k];
                        }

                        list.RemoveRange(4, (list.Count - 4));                        
                    }
                    settings = list.ToArray();
                    
                    
                    

                    // Row height is measured from the whole line.
                    SizeF valueSize = graphicsOject.MeasureString(tagNameLine, font);

                    // Remove blank space in the string  
                    for (int j = 0; j < settings.Length; j++)
                    {
                        settings[j] = settings[j].Trim();
                    }

                    // Print the other fields.
                    graphicsOject.DrawString(settings[0], font, Brushes.Black, actualPageOffset.Left, y);
                    if (settings.Length >= 4)
                    {
                        graphicsOject.DrawString(settings[1], font, Brushes.Black, (actualPageOffset.Left + 150), y);
                        graphicsOject.DrawString(settings[2], font, Brushes.Black, (actualPageOffset.Left + 350), y);
                        graphicsOject.DrawString(settings[3], font, Brushes.Black, (actualPageOffset.Left + 430), y);
                    }
                    else
                    {
                        graphicsOject.DrawString(settings[1], font, Brushes.Black, (actualPageOffset.Left + 350), y);
                        graphicsOject.DrawString(settings[2], font, Brushes.Black, (actualPageOffset.Left + 430), y);
                    }
                    y += valueSize.Height;
                }
                PrintFooter(graphicsOject, font, actualPageOffset.Bottom, actualPageOffset.Left, actualPageOffset.Right);


            }
            catch (Exception eroor)
            {
                System.Windows.Forms.MessageBox.Show(eroor.Message);
            }
        }

        /// <summary>
        /// Prints the extended data registers depending on the pageCount passed
        /// </summary>
        /// <param name="graphicsOject"></param>
        /// <param name="pageCount"></param>
        /// <param name="isPresetRange1"></param>
        private void PrintEXD(Graphics graphicsOject, int pageCount, bool isPresetRange1)
        {
            int lineNumber = (pageCount.Equals(1)) ? 0 : 1;
            Font font = new Font("Courier New", FONT_SIZE);
            System.Drawing.Printing.Margins actualPageOffset = CalculateActualMargins(new System.Drawing.Printing.Margins(LEFT_OFFSET, RIGHT_OFFSET, TOP_OFFSET, BOTTOM_OFFSET), true);
            try
            {
                PrintHeader(graphicsOject, font, actualPageOffset.Top, actualPageOffset.Left, actualPageOffset.Right);
                int topOfSettingArea = completePageArea.Top + TOP_OFFSET;
                int botomOfSettingArea = completePageArea.Bottom - BOTTOM_OFFSET;
                int heightOfPageToBePrinted = botomOfSettingArea - topOfSettingArea;

                SizeF sizef = graphicsOject.MeasureString("FAS", font);
                int height = (int)(heightOfPageToBePrinted / sizef.Height);
                if (listEXDItems.Count == 0) return;

                // The title appears only on the first page of part one.
                if (lineNumber == 0 & isPresetRange1)
                {
                    lineNumber = 1;

                    Font titleFont = new Font("Courier New", 11, FontStyle.Bold);
                    string title = xmlResourceManager.GetMLString("EX_DATA_REGISTERS_SETTINGS");
                    SizeF titleSize = graphicsOject.MeasureString(title, titleFont);
                    int titlePaddingLeft = (int)(completePageArea.Width - titleSize.Width) / 2;
                    int titlePaddingTop = (int)(actualPageOffset.Top + lineNumber * titleSize.Height);
                    graphicsOject.DrawString(title, titleFont, Brushes.Black, titlePaddingLeft, titlePaddingTop);

                    lineNumber += 2;
                }

                bool printAllEndLines = false;
                int endIndex = 0;
                int startIndex = 0;
                // Part one uses the same range as FAS: the first page is two lines short for the
                // title.
                if (isPresetRange1)
                {
                    startIndex = (pageCount - 1) * height - 2 > 0 ? (pageCount - 1) * height - 2 : 0;
                    endIndex = height * pageCount - 2;
                    printAllEndLines = false;
                }
                else
                {
                    // Part two counts from the split item and has no title. Example: split at 40
                    // and 60 lines give items 40 to 99 on its page 1 and 100 to 159 on page 2.
                    int presetRangeStartInd = listEXDItems.FindIndex(new Predicate<string>(delegate(string s) { if (s.Trim().Equals(xmlResourceManager.GetMLString("PRESET_RANGE_2"))) return true; else return false; }));

                    startIndex = (pageCount - 1) * height + presetRangeStartInd;
                    endIndex = presetRangeStartInd + height * pageCount;
                    printAllEndLines = true;
                }

                // The end is clamped to the list length and the start to 0.
                endIndex = endIndex <= listEXDItems.Count ? endIndex : listEXDItems.Count;
                startIndex = startIndex > 0 ? startIndex : 0;


                for (int i = startIndex; i < endIndex; i++)
                {
                    string name = listEXDItems[i];
                    string value = listEXDValues[i];

                    // Part one stops at the split item, so that item and what follows print only
                    // in part two.
                    if ((!printAllEndLines) && (name.Trim().Equals(xmlResourceManager.GetMLString("PRESET_RANGE_2"))))
                        break;
                    SizeF valueSize = graphicsOject.MeasureString(value, font);
                    graphicsOject.DrawString(name, font, Brushes.Black, actualPageOffset.Left, actualPageOffset.Top + lineNumber * valueSize.Height);
                    graphicsOject.DrawString(value, font, Brushes.Black, actualPageOffset.Right - valueSize.Width, actualPageOffset.Top + (lineNumber++) * valueSize.Height);
                }

                PrintFooter(graphicsOject, font, actualPageOffset.Bottom, actualPageOffset.Left, actualPageOffset.Right);


            }
            catch (Exception eroor)
            {
                System.Windows.Forms.MessageBox.Show(eroor.Message);
            }
        }

        #endregion  //print/preview pages

        #region Print Preview Events and Control Events

        /// <summary>
        /// Creates the first page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintPreviewDialog_Load(object sender, EventArgs e)
        {
            // Preview images go into a PrintImages folder beside the program file, named after the
            // program file.
            String filepath = Path.GetDirectoryName(ladder.FileName);
            String dirName = String.Concat(filepath, Path.DirectorySeparatorChar, "PrintImages");
            // bitmapFilename is the path prefix of every preview image; the page number and
            // extension are appended.
            bitmapFilename = dirName + "\\" + Path.GetFileNameWithoutExtension(ladder.FileName);
            DirectoryInfo directoryInf = new DirectoryInfo(dirName);
            if (customPrintPreviewDialog.pictureBox1.Image != null)
            {
                customPrintPreviewDialog.pictureBox1.Image.Dispose();
            }

            // An existing folder is emptied; a new one is created and marked hidden.
            if (Directory.Exists(dirName))
            {
                foreach (System.IO.FileInfo file in directoryInf.GetFiles())
                {
                    file.Delete();
                }
            }
            else
            {
                directoryInf.Create();
                directoryInf.Attributes = FileAttributes.Hidden;
            }


            Bitmap printPreview = new Bitmap(completePageArea.Width, completePageArea.Height);
            printPreview.SetResolution(100.0f, 100.0f);
            Graphics printPreviewGraphicsObject = Graphics.FromImage(printPreview);
            // Page 1 is drawn at full page size with isPreview true, so margins count from the
            // page edge.
            PagePrintMethod(true, 1, printPreviewGraphicsObject);
            pageNumber = 1;
            // The image is saved as <prefix>_1.jpeg and then loaded back into the picture box.
            string pageNumberString = bitmapFilename + "_" + pageNumber.ToString() + ".jpeg";
            printPreview.Save(pageNumberString);

            printPreview.Dispose();

            // A Bitmap built from a file keeps that file locked until disposed, which is why each
            // handler disposes the picture box image before deleting files in the folder.
            customPrintPreviewDialog.pictureBox1.Image = new Bitmap(pageNumberString);

            Size newSize = new Size(completePageArea.Width, completePageArea.Height);
            // The first page opens at full-screen zoom.
            customPrintPreviewDialog.ResizeDialog(newSize, Globals.Enums.ZoomPrintSettings.FullScreen);

        }

        /// <summary>
        /// Event occurs when the page is to be printed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageCounter_ValueChanged(object sender, EventArgs e)
        {
            string dirName = Path.GetDirectoryName(ladder.FileName) + "\\PrintImages";
            DirectoryInfo directoryInf = new DirectoryInfo(dirName);
            // The current image is disposed first so its file can be deleted below.
            customPrintPreviewDialog.pictureBox1.Image.Dispose();
            if (Directory.Exists(dirName))
            {
                foreach (System.IO.FileInfo file in directoryInf.GetFiles())
                {
                    file.Delete();
                }
            }
            else
            {
                directoryInf.Create();
                directoryInf.Attributes = FileAttributes.Hidden;
            }

            NumericUpDown updown = (NumericUpDown)sender;
            // pageNumber is set before drawing, so the header placeholders show the chosen page.
            pageNumber = (int)updown.Value;
            // To Hold the current page number. this is used for SomePages in the Printrange
            this.CurrentpageValue = pageNumber;
            string pageNumberString = bitmapFilename + "_" + pageNumber.ToString() + ".jpeg";
            Bitmap printPreview = new Bitmap(completePageArea.Width, completePageArea.Height);
            printPreview.SetResolution(100.0f, 100.0f);
            Graphics printPreviewGraphicsObject = Graphics.FromImage(printPreview);

            // The chosen global page is drawn the same way as on paper, with isPreview true.
            PagePrintMethod(true, pageNumber, printPreviewGraphicsObject);
            printPreview.Save(pageNumberString);

            printPreview.Dispose();

            // The picture is swapped only when the saved file exists.
            if (File.Exists(pageNumberString))
            {
                if (customPrintPreviewDialog.pictureBox1.Image != null)
                {
                    customPrintPreviewDialog.pictureBox1.Image.Dispose();
                }
                customPrintPreviewDialog.pictureBox1.Image = new Bitmap(pageNumberString);
                Size newSize = new Size(completePageArea.Width, completePageArea.Height);
                // The zoom chosen in the dialog is kept when moving between pages.
                customPrintPreviewDialog.ResizeDialog(newSize, customPrintPreviewDialog.ZoomPercent);
            }


        }

        /// <summary>
        /// Event to call the print. Button in the Print preview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, MouseEventArgs e)
        {
            // Only the left mouse button starts printing.
            if (e.Button == MouseButtons.Left)
            {
                PrintDocument();
            }
        }

        /// <summary>
        /// Help button clicked event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintPreviewHelp_Click(object sender, EventArgs e)
        {
            // Opens the dialog help topic for the print preview.
            Globals.Functions.GlobalFunctions.ShowHelp((Control)sender, Globals.Enums.HelpFileType.DialogueHelp, (int)Globals.Enums.HelpIDs.DialoguePrintPreviewHelp);
        }

        /// <summary>
        /// Print settings button clicked event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintSettings_Click(object sender, EventArgs e)
        {
            try
            {
          
                // The preview is rebuilt only when the settings dialog returns true.
                if (PrintSettings())
                {
                    // To fix the issue of delayed printing.
                    Application.DoEvents();
            
                    // The program is marked modified, since its print settings are saved with it.
                    MainController.Instance.SetModifiedFlag(ladder.ID, true);
                    // Resolving issue with previously captured bitmap.
                    if (customPrintPreviewDialog.pictureBox1.Image != null)
                    {
                        // Disposing the shown image releases its file before the preview is
                        // rebuilt.
                        customPrintPreviewDialog.pictureBox1.Image.Dispose();
                    }
                
                    // The main form's preview handler rebuilds the preview with the new settings.
                    mainForm.btnPrintPreview_Click(sender, e);
                }
            }
            catch (Exception error)
            {
                // On failure the dialog is hidden, closed and shown again modally.
                customPrintPreviewDialog.Visible = false;
                customPrintPreviewDialog.Close();
                customPrintPreviewDialog.ShowDialog();
            }
        }
        #endregion
    }

    #endregion
}
