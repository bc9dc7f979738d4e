using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Serialization;
using FBCommonInterfaces;
using WindLDR;
using WindLDR.DataClasses;

using WindLDR.DataClasses.ExpansionModules;
using TCE.ICore.Data;
using TCE;

namespace WINDLDR
{
    /// <summary>
    /// This class handles the Print related operations
    /// </summary>
    internal partial class PrintManagement
    {
        #region Members

        /// <summary>
        /// This is the private constant for garbage collection interval
        /// </summary>
        private const int GC_INTERVAL = 100;

        /// <summary>
        /// This is the Main form which is the MDI Parent form for WindLDR
        /// </summary>
        private MainForm mainForm;

        /// <summary>
        /// This is the ILadder interface object
        /// </summary>
        private ILadder ladder;

        /// <summary>
        /// This is the Iprogram editor for circuit diagram
        /// </summary>
        private FBCommonInterfaces.ICircuitDiagram circuitDiagram;
        
        /// <summary>
        /// This is the IProgramEditor object which is common for both Circuit Diagram and Ladder
        /// </summary>
        private CommonInterfaces.IProgramEditor programEditor;

        /// <summary>
        /// This is the IPrintSettings object
        /// </summary>
        private IPrintSettings printSettings;

        /// <summary>
        /// This is the list of ArrayLists which stores the start page number and the PictureBoxName that belongs to the start page
        /// </summary>
        private ArrayList printPageList = new ArrayList();

        private int noOfColumnsPerPage;

        private CustomPrintPreviewDialog.CustomPrintPreviewDialog customPrintPreviewDialog;
        private PrintDocument printDoc = new PrintDocument();

        /// <summary>
        /// The cover page and ladder are on by default; the other sections are on only after the
        /// settings select them.
        /// </summary>
        private bool printCoverPageFlag = true;
        private bool printLadderFlag = true;
        private bool printFASFlag;
        private bool printCrossReferenceFlag;
        private bool printTagNameFlag;
        private bool printEXDFlag;
        private bool printExpansionFlag;

        private List<String> listFASItems = new List<string>();
        private List<String> listFASValues = new List<string>();
        private List<String> listCrossReferenceStrings = new List<string>();
        private List<String> listEXDItems = new List<string>();
        private List<String> listEXDValues = new List<string>();
        private List<String> listTagNameStrings = new List<string>();

        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        private int pageNumber = 1;

        /// <summary>
        /// This variable stores the page where the print page should start 
        /// For eg: The covers page can start only at the first page
        ///         The ladder page will start from page 2 or 3 or 4 ... it depends on the number of print pages that are there before it.
        /// </summary>
        private int printCoverPageStart;
        private int printLadderPageStart;
        private int printFASPageStart;
        private int printCrossReferencePageStart;
        private int printTagNamePageStart;
        private int printEXD1PageStart, printEXD2PageStart;
        
        private int printExpansionPageStart;

        /// <summary>
        /// This variable stores the number of pages that is covered by each component that is going to be printed.
        /// For eg: The number of pages covered by Cover Pages = 1, Ladder = 24, Fac = 1, CRW1 = 1, TNC = 4, EXD1 = 1, EXD2 = 1
        /// </summary>
        private int noOfCoverPages;
        private int noOfFASPages;
        private int noOfCRWPages;
        private int noOfTagNamePages;
        private int noOfEXD1Pages;
        private int noOfEXD2Pages;
        private int noOfLadderProgramPages;
        private int noOfExpansionPages;
        private Rectangle completePageArea;
        private RectangleF printablePageArea;
        private string bitmapFilename;

        //Added to resolve the issue
        private int maxPagePrinted;

        private int pageNumberToPrint;

        /// <summary>
        /// This is the page used for a current-page job when the dialog gives FromPage 0.
        /// </summary>
        private int CurrentpageValue = 1; 

        /// <summary>
        /// This is the zero-based count of pages emitted in the current job.
        /// </summary>
        private int Pagecounter;
        
        private bool LandscapeFlag;

        private const int MinimumPagesToDisplay = 1;
        public const float FONT_SIZE=10;
        /// <summary>
        /// 5.41 * 10 gives 54.1; the title coefficient below is 5.61 * 10, giving 56.1.
        /// </summary>
        public const float FONT_COEFFICIENT = ((float)5.41 * FONT_SIZE);
        public const float TITLEFONT_COEFFICIENT = ((float)(5.61) * FONT_SIZE);
        
        public readonly int TOP_OFFSET = 75;
        public readonly int LEFT_OFFSET = 50;
        public readonly int RIGHT_OFFSET = 50;
        public readonly int BOTTOM_OFFSET = 100;

        public readonly int HEADER_FOOTER_LINE_COUNT = 3;

        public const string strPageNo = "-Page-";
        public const string strMaxPageNo = "-Page#-";

        private bool PreviewFlag = false;
        string ModuleTypeNo;

        #region Expansion Unit

        private List<List<IFC6AExpansionModule>> listOfConfiguredModules = new List<List<IFC6AExpansionModule>>(); 
        private List<IFC6AExpansionModule> listOfConfiguredCartriges = new List<IFC6AExpansionModule>();

        List<List<string>> ModuleType_String = new List<List<string>>();

        int FC6APrint_Counter = 0;
        int FC6A_SlotNo = -1;
        int FC6A_SlotNoForAllNode = -1;
        WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo fc6aExpansionModulesInfo;
        int FC6A_Cartridge_SlotNo = 0;
        int FC6A_RowNo = 0;
        int HMICount, CPUCount, CartridgeCount, SlotCount;
        int[] Cartridge_Page;
        List<TCE.ICore.Data.DeviceInfo> crwData;

        byte[] arrCommSelectInput = new byte[33];
        byte[] arrCommTimeOver = new byte[33];
        byte[] arrCommFormat = new byte[33];
        byte[] arrCommMode = new byte[33];
        byte[] arrCommDevice = new byte[33];
        byte[] arrSelectInput = new byte[33];

        private const string DigitalIOModule = "Digital I/O module";
        private const string AnalogIOModule = "Analog I/O module";
        private const string PIDModule = "PID module";
        private const string HMIModule = "HMI module";
        private const string BoosterModule = "Expansion Interface Module";
        private const string AnalogCartridge = "Analog I/O cartridge";
        private const string DigitalCartridge = "Digital I/O cartridge";
        private const string CommunicationCartridge = "Communication cartridge";
        private const string CPUModule = "CPU module";
        private const string CartridgeBaseModule = "CartridgeBaseModule";
        private const string CommunicationModule = "CommunicationModule";
        private const string SafetyRelayModule = "SafetyRelayModule";
        private const string FC6APN4 = "FC6A-PN4";
        private const string FC6APMS4 = "FC6A-PMS4";
        private const string FC6APMK4 = "FC6A-PMK4";
        private const string FC6APTS4 = "FC6A-PTS4";
        private const string FC6APTK4 = "FC6A-PTK4";
        private const double Area2Column1WidthRatio = 2.7;
        private const double Area2Column2WidthRatio = 1.9;

        #region Line Number

        private const int ExpansionLine = 2;
        private const int ExInterfaceLine = 3;
        private const int IOPointLine = 4;
        private const int IOBasicLine = 5;
        private const int IOInputLine = 6;
        private const int IOOutputLine = 7;
        private const int BasicExLine = 8;
        private const int BasicInterfaceLine = 9;

        #endregion

        #region Low Volt.

        /// <summary>
        /// Identify whether it's Low Volt or Analog input and its position
        /// </summary>
        private const int TypeNumberLine = 0;
        private const int LowVoltLine = 1;
        private const int LowVoltLineCount = 5;
        
        private const int InputTypeK = 0;
        private const int InputTypeKDecimal = 1;
        private const int InputTypeJ = 2;
        private const int InputTypeR = 3;
        private const int InputTypeS = 4;
        private const int InputTypeB = 5;
        private const int InputTypeE = 6;
        private const int InputTypeTDecimal = 7;
        private const int InputTypeN = 8;
        private const int InputTypePLII = 9;
        private const int InputTypeCWRE526 = 10;
        private const int InputTypePT100Decimal = 11;
        private const int InputTypeJPT100Decimal = 12;
        private const int InputTypePT100 = 13;
        private const int InputTypeJPT100 = 14;
        private const int InputType4_20MA = 15;
        private const int InputType0_20MA = 16;
        private const int InputType0_1V = 17;
        private const int InputType0_5V = 18;
        private const int InputType1_5V = 19;
        private const int InputType0_10V = 20;

        private int inputSignalType;

        #endregion

        #endregion

        #region static vairables

        private static PrintManagement printManagementInstance = null;

        #endregion

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Private constructor
        /// </summary>
        private PrintManagement(MainForm mdiMainForm)
        {
            this.mainForm = mdiMainForm;
        }

        #endregion

        #region Singleton method to return single instance of this class
        public static PrintManagement PrintManagementInstance(MainForm mdiMainForm)
        {
            // The instance is created on the first call with a non-null form. Later calls ignore
            // their argument, and a call with null before that returns null.
            if ((printManagementInstance == null) && (mdiMainForm != null))
            {
                printManagementInstance = new PrintManagement(mdiMainForm);
            }
            return printManagementInstance;
        }
        #endregion

        #region Methods

        #region Private Methods
       
        /// <summary>
        /// This method prepares the FAS data that is required for printing.
        /// </summary>
        /// <param name="fas"></param>
        /// <param name="htModbusInfo"></param>
        private void PrepareFASData(IFunctionAreaSettings fas, Hashtable htModbusInfo)
        {
            listFASItems = new List<String>();
            listFASValues = new List<String>();
            ISerializer serializer = new LadderSerialiser();
            // This refreshes the ladder field to the main program, replacing whatever an earlier
            // call stored.
            ladder = mainForm.ScreenManager.GetMainProgram();
            serializer.ListingFAS(ladder, fas, htModbusInfo, out listFASItems, out listFASValues, string.Empty);
        }
        
       
        /// <summary>
        /// This method prepares the EX Data Register Settings data.
        /// </summary>
        private void PrepareExDataRegisterSettingsData()
        {
            ISerializer serializer = new LadderSerialiser();
            listEXDItems = new List<String>();
            listEXDValues = new List<String>();
            serializer.ListingExpansionDataRegisterSettings(ladder.ExDataRegisterSettings, out listEXDItems, out listEXDValues, String.Empty);
        }
        
        /// <summary>
        /// This method prepares the Tag names data.
        /// </summary>
        private void PrepareTagNamesData()
        {
            
            ladder = mainForm.ScreenManager.GetMainProgram();
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(ladder.ID);
            ISerializer serializer = new LadderSerialiser();
            listTagNameStrings = new List<string>();
            serializer.ListingTagNames(ladder, symbolTable, ladder.PrintSettings, out listTagNameStrings, String.Empty, ListingType.Print);
        }

        #endregion Private Methods

        #region   Public Methods

        /// <summary>
        /// This method generates the FAS listing file and opens the file contents with notepad.exe
        /// </summary>
        public void FASListing()
        {
            programEditor = null;
            if (GlobalFunctions.IsFBDProgram())
            {
                circuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
                programEditor = circuitDiagram;
            }
            else
            {
                ladder = mainForm.ScreenManager.GetMainProgram();
                programEditor = ladder;
            }
            IFunctionAreaSettings fas = programEditor.GetPlc().GetFunctionAreaSettings();
            Hashtable htModbusInfo = programEditor.GetModbusInfo();
            listFASItems = new List<String>();
            listFASValues = new List<String>();
            ISerializer serializer = new LadderSerialiser();
            // Path.ChangeExtension adds the dot, so "FAS" gives a .FAS file beside the program.
            String listingFilePath = Path.ChangeExtension(programEditor.FileName, "FAS");
            serializer.ListingFAS(programEditor, fas, htModbusInfo, out listFASItems, out listFASValues, listingFilePath);
            // Notepad is started without checking the listing result, unlike the EXD and tag name
            // listings, which open only on success.
            System.Diagnostics.Process.Start("notepad.exe", listingFilePath);
        }
        
        
        /// <summary>
        /// This method generates the Tag names listing file and opens the file contents with notepad.exe
        /// </summary>
        public void TagNameListing()
        {
            if (!GlobalFunctions.IsFBDProgram())
            {
                ladder = mainForm.ScreenManager.GetMainProgram();
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(ladder.ID);
                ISerializer serializer = new LadderSerialiser();
                listTagNameStrings = new List<string>();
                String listingFilePath = Path.ChangeExtension(ladder.FileName, "TAG");
                if (serializer.ListingTagNames(ladder, symbolTable, ladder.PrintSettings, out listTagNameStrings, listingFilePath, ListingType.Listing))
                {
                    System.Diagnostics.Process.Start("notepad.exe", listingFilePath);
                }
            }
            else
            {
                circuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
                ISymbolTable symbolTable = circuitDiagram.SymbolTable;
                ISerializer serializer = new LadderSerialiser();
                listTagNameStrings = new List<string>();
                String listingFilePath = Path.ChangeExtension(circuitDiagram.FileName, "TAG");
                if (serializer.ListingTagNames(circuitDiagram, symbolTable, circuitDiagram.PrintSettings, out listTagNameStrings, listingFilePath, ListingType.Listing))
                {
                    System.Diagnostics.Process.Start("notepad.exe", listingFilePath);
                }
            }
        }
        
        /// <summary>
        /// This method calls the Windows Printing API to print the document and displays the PrintingDialogBox.
        /// </summary>
        public void PrintDocument()
        {
            try
            {
                // The CRW data is exported and passed to TCEManager on every print and every
                // preview.
                crwData = MainController.Instance.ExportCRWData();
                TCEManager.Instance.RefreshCRWData(crwData);

                PrintDialog printDialog = new PrintDialog();
                printDialog.UseEXDialog = true;
                printDialog.Document = this.printDoc; 
                printDialog.Document.DefaultPageSettings = printDoc.DefaultPageSettings;
                printDialog.AllowSomePages = true;
                DialogResult res = printDialog.ShowDialog();
                if(res == DialogResult.OK)
                {
                    ladder = mainForm.ScreenManager.GetMainProgram();
                    // The print settings are read from the program file on first use and then kept
                    // on the ladder.
                    if(ladder.PrintSettings == null)
                    {
                        ISerializer serialiser = new LadderSerialiser();
                        ladder.PrintSettings = serialiser.ReadPrintSettings(ladder.FileName);
                    }

                    printSettings = ladder.PrintSettings;
                    int leftMarginInOneBy100OfInch = GlobalFunctions.ConvertMMToOneBy100OfInch(printSettings.Printitems.LadderSettings.LadderListMarginLeft);
                    // PrintableArea is in hundredths of an inch, so the margin is converted from
                    // millimetres first. A printer whose hard left margin is wider than the
                    // configured margin stops the job before anything is queued. Example: a 10 mm
                    // margin is about 39 hundredths, so a printable area starting at 42 is
                    // rejected.
                    if(printDialog.PrinterSettings.DefaultPageSettings.PrintableArea.Left > leftMarginInOneBy100OfInch)
                    {
                        string strMessage = xmlResourceManager.GetMLString("MARGIN_ERROR_1", "The left margin is out of the printable area for the printer. Reconfigure the margin in Print Settings dialog box.");
                        string wldr = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                        MessageBox.Show(strMessage, wldr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                       
                        return;
                    }

                    this.completePageArea = new Rectangle
                    (
                    0,
                    0,
                    printDoc.DefaultPageSettings.Bounds.Width,
                    printDoc.DefaultPageSettings.Bounds.Height
                   );

                    // The zoom is derived from completePageArea, so it is computed only after that
                    // rectangle is set and before the ladder pages are generated.
                    if(WindLDROptionsData.LadderPreferences.IsRPRFixed && printSettings.Printitems.LadderSettings.ScalingOptionSelected == ScalingOptions.FitToPaperWidth)
                    {
                        printSettings.Printitems.LadderSettings.PrintZoomFactor = CalculateZoomFactor();
                    }
                    InitialisePrinting();

                    printablePageArea = new RectangleF
                    (
                    printDoc.DefaultPageSettings.PrintableArea.Left,
                    printDoc.DefaultPageSettings.PrintableArea.Top,
                    printDoc.DefaultPageSettings.PrintableArea.Width,
                    printDoc.DefaultPageSettings.PrintableArea.Height
                   );

                    if (printLadderFlag)
                    {
                        GenerateLadderPagesInfo();
                    }

                    // A new PrintDocument is created for each job, so the handlers attached below
                    // belong only to this job's document.
                    this.mainForm.PrintDocument = new System.Drawing.Printing.PrintDocument();
                    System.Drawing.Printing.PrintDocument pd2 = this.mainForm.PrintDocument;
                    pd2.PrinterSettings = printDialog.PrinterSettings;
                    pd2.DefaultPageSettings = printDialog.PrinterSettings.DefaultPageSettings;

                // Pagecounter must be zero before Print starts, because the page handler uses it
                // as the zero-based offset into the chosen range.
                Pagecounter=0;

                    pd2.QueryPageSettings += new QueryPageSettingsEventHandler(this.printDocument_QueryPageSettings);

                // The flag is cleared first because IsPageLandscape sets it for this job.
                LandscapeFlag = false;
                IsPageLandscape();
                pd2.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
                pd2.Print();
                }

                // After printing or cancelling, an open preview is rebuilt. PrintPreview closes
                // the visible dialog and opens a new one.
                if(res == DialogResult.Cancel || res == DialogResult.OK)
                {
                    if((customPrintPreviewDialog != null) && (customPrintPreviewDialog.Visible))
                    {
                        PrintPreview();
                    }
                }
            }
            catch(Exception ecx)
            {
                MessageBox.Show("Print Error: " + ecx.Message, XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

       /// <summary>
        /// This method generates the pages to be printed
        /// </summary>
        /// <param name="sender">Sender object that sent this event</param>
        /// <param name="ppea">Contains the event data</param>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs ppea)
        {
            int leftMarginInOneBy100OfInch = GlobalFunctions.ConvertMMToOneBy100OfInch(printSettings.Printitems.LadderSettings.LadderListMarginLeft);
            // The same check is repeated on every page against the settings the printer reports.
            // Setting Cancel ends the whole job.
            if(ppea.PageSettings.PrintableArea.Left > leftMarginInOneBy100OfInch)
            {
                ppea.Cancel = true;

                string strMessage = xmlResourceManager.GetMLString("MARGIN_ERROR_1", "The left margin is out of the printable area for the printer.");
                string wldr = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(strMessage, wldr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                return;
            }
            //Added to resolve the issue
            Graphics g = ppea.Graphics;
            // This is recomputed on every page event, so maxPagePrinted starts from the full page
            // count before the print range narrows it below.
            CalculateMaxPageToBePrinted(g);
            int first = 0;
            switch(ppea.PageSettings.PrinterSettings.PrintRange)
            {
                case PrintRange.SomePages:
                    first = ppea.PageSettings.PrinterSettings.FromPage;
                    int last = ppea.PageSettings.PrinterSettings.ToPage;
                    int noOfPagesSelected = last - first + 1;
                    // The selected range is clamped only when the document has at least as many
                    // pages as were selected. Example: From 3 To 5 gives noOfPagesSelected 3, so
                    // pages 3, 4 and 5 are printed while Pagecounter runs from 0 to 2.
                    if(maxPagePrinted >= noOfPagesSelected)
                    {
                        maxPagePrinted = noOfPagesSelected;
                    }
                    else
                    {
                        maxPagePrinted = maxPagePrinted - first + 1;
                    }
                    pageNumberToPrint = (first + Pagecounter);
                    break;
                case PrintRange.AllPages:
                // For all pages the page number is simply 1 plus the pages already emitted.
                first = 1 ;
                pageNumberToPrint =  first+Pagecounter;
                    break;

                case PrintRange.CurrentPage:
                    // FromPage 0 means no page was given, so CurrentpageValue is used instead. A
                    // current-page job always prints a single page.
                    if (ppea.PageSettings.PrinterSettings.FromPage == 0)
                        first = CurrentpageValue;

                    maxPagePrinted = 1;
                    pageNumberToPrint  = first;

                    break;
            }

            // Pages are emitted only while Pagecounter has not passed maxPagePrinted. Together
            // with the check below, this prints exactly maxPagePrinted pages per job. Example:
            // with maxPagePrinted 3, pages go out at Pagecounter 0, 1 and 2; after the third page
            // Pagecounter is 3, so HasMorePages becomes false.
            if (maxPagePrinted >= Pagecounter)
            {
                if (printExpansionFlag)
                {
                    SetExpansionModulePage(pageNumberToPrint);
                }
                PagePrintMethod(false, pageNumberToPrint, g);
                // Both counters advance together. For all pages and some pages, the next event
                // recomputes pageNumberToPrint from Pagecounter anyway.
                this.pageNumber = this.pageNumberToPrint = pageNumberToPrint + 1; //Increment the current pagenumber  to the next page
                Pagecounter = Pagecounter + 1;
            }
            //Added to resolve the issue
            //Now since we have the maxPagePrinted value, we can terminate this event.
            if(maxPagePrinted <= Pagecounter)
            {
                pageNumberToPrint = 0;
                ppea.HasMorePages = false;
            }
            else
            {
                ppea.HasMorePages = true;
            }
        }
        
        /// <summary>
        /// This method invokes the CustomPrintPreview form handles the PrintPreviews operations and Custom operations that are associated with it.
        /// </summary>
        public void PrintPreview()
        {
            try
            {
                // PreviewFlag stays true while the preview dialog is open; both exit paths clear
                // it.
                PreviewFlag = true;
                crwData = MainController.Instance.ExportCRWData();
                TCEManager.Instance.RefreshCRWData(crwData);
                
                ladder = mainForm.ScreenManager.GetMainProgram();
                if(ladder.PrintSettings == null)
                {
                    ISerializer serialiser = new LadderSerialiser();
                    ladder.PrintSettings = serialiser.ReadPrintSettings(ladder.FileName);
                }

                

                printSettings = ladder.PrintSettings;
                InitialisePrinting();

                completePageArea = new Rectangle
                (
                0,
                0,
                printDoc.DefaultPageSettings.Bounds.Width,
                printDoc.DefaultPageSettings.Bounds.Height
               );

                this.printablePageArea = new RectangleF
                (
                printDoc.DefaultPageSettings.PrintableArea.Left,
                printDoc.DefaultPageSettings.PrintableArea.Top,
                printDoc.DefaultPageSettings.PrintableArea.Width,
                printDoc.DefaultPageSettings.PrintableArea.Height
               );
                
                if(WindLDROptionsData.LadderPreferences.IsRPRFixed && printSettings.Printitems.LadderSettings.ScalingOptionSelected == ScalingOptions.FitToPaperWidth)
                {
                    printSettings.Printitems.LadderSettings.PrintZoomFactor = CalculateZoomFactor();
                }
                if(printLadderFlag)
                {
                    GenerateLadderPagesInfo();
                }
                
                if((customPrintPreviewDialog != null) && customPrintPreviewDialog.Visible)
                {
                    // Bug fix. This is for resolving the tiff error that is thrown when the print preview tab is activated again.
                    if(customPrintPreviewDialog.pictureBox1.Image != null)
                    {
                        customPrintPreviewDialog.pictureBox1.Image.Dispose();
                    }
                    customPrintPreviewDialog.Visible = false;
                    customPrintPreviewDialog.Close();
                }
                customPrintPreviewDialog = new CustomPrintPreviewDialog.CustomPrintPreviewDialog(printDoc.DefaultPageSettings);
                CustomPrintPreviewDialog.CustomPrintPreviewDialog shownDialog = customPrintPreviewDialog;
                customPrintPreviewDialog.Load += new EventHandler(PrintPreviewDialog_Load);
                this.customPrintPreviewDialog.nudPageCounter.ValueChanged += new EventHandler(this.PageCounter_ValueChanged);
                this.customPrintPreviewDialog.btnSettings.Click += new EventHandler(btnPrintSettings_Click);
                this.customPrintPreviewDialog.btnHelp.Click += new EventHandler(this.btnPrintPreviewHelp_Click);
                // Printing from the preview starts on MouseDown, not Click.
                this.customPrintPreviewDialog.btnPrint.MouseDown += new MouseEventHandler(btnPrint_Click);
                customPrintPreviewDialog.Size = mainForm.Size;
                // The name must match the embedded resource exactly; GetManifestResourceStream
                // returns null otherwise.
                Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("WINDLDR.Resources.Icons.LDRIcon.ICO");
                customPrintPreviewDialog.Icon = new Icon(resourceStream);

                // This bitmap exists only to provide a Graphics for counting pages. At 100 dpi one
                // pixel is one hundredth of an inch, the unit of the page bounds, so an 850 by
                // 1100 page gives an 850 by 1100 pixel bitmap.
                Bitmap bitmap = new Bitmap(completePageArea.Width,completePageArea.Height);//Added to resolve the issue
               
                bitmap.SetResolution(100f, 100f);//Fix for Service Request 159611
                Graphics bitmapGraphic = Graphics.FromImage(bitmap);//Added to resolve the issue
              
               CalculateMaxPageToBePrinted(bitmapGraphic);//Done to calculated the number of pages that are going to be printed.
               
               bitmapGraphic.Dispose();
               bitmap.Dispose();
               LandscapeFlag = false;
              
               IsPageLandscape();
               customPrintPreviewDialog.SetLandscapeFlag(LandscapeFlag);
                           
                // This must follow the page count above, so the counter cannot go past the last
                // page.
                customPrintPreviewDialog.nudPageCounter.Maximum = maxPagePrinted;
               
                // ShowDialog blocks until the preview closes, so the cleanup below runs only
                // afterwards.
                customPrintPreviewDialog.ShowDialog();
                // Bug fix. This is for resolving the tiff error that is thrown when the print preview tab is activated again.
                if(customPrintPreviewDialog.pictureBox1.Image != null)
                {
                    customPrintPreviewDialog.pictureBox1.Image.Dispose();
                }
                shownDialog.Dispose();
            
                //Delete the PrintImages folder created in print preview
                RemovePrintFolder();
                
                PreviewFlag = false;
            }
            catch(Exception)
            {
                string strWindLdr = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                // Any failure while preparing or showing the preview is reported with the
                // data-too-large message.
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_PRINT_DATA_TOO_LARGE", "WindLDR"), strWindLdr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                PreviewFlag = false;
            }
        }
        /// <summary>
        /// This method check whether the print preview form is already open, it set the form as active by 
        /// Changing the windows state to normal, the method will be called whenever the set focus on main 
        /// Window is called or before actually closing the project. 
        /// </summary>
        public void ActivatePrintPreview()
        {
            // Only a preview that is still showing is restored and brought to the front.
            if(customPrintPreviewDialog != null && customPrintPreviewDialog.Visible)
            {
                customPrintPreviewDialog.WindowState = FormWindowState.Normal;
                customPrintPreviewDialog.Activate();
            }
        }
        /// <summary>
        /// This method removes the printimages folder created in the print preview.
        /// </summary>
        private bool RemovePrintFolder()
        {
            try
            {
                // The PrintImages folder beside the program file is deleted along with everything
                // in it. Any failure returns false, and the caller ignores the result.
                string sourceDir = Path.GetDirectoryName(ladder.FileName) + "\\PrintImages";
                DirectoryInfo di = new DirectoryInfo(sourceDir);
                if(Directory.Exists(sourceDir))
                {
                    di.Delete(true);
                }
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// This method shows the print settings dialog box with the user selected options for ladder listing printing.
        /// </summary>
        /// <returns>
        /// This method returns true when the user has made print setting changes and pressed the OK button on the dialog box
        /// and returns false when the user presses the CANCEL button on the dialog box or made no print setting changes.
        /// </returns>
        public bool PrintSettings()
        {
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            if (!dialogManager.ShowPrintSettingsDialog(ladder))
            {
                return false;
            }
            new LadderSerialiser().WriteLadderPrintSettings(ladder.PrintSettings);
            return true;
        }

        /// <summary>
        /// This method initialises printing settings, ladder listing, cross reference and EX data list.
        /// </summary>
        private void InitialisePrinting()
        {
            // The flags are first copied from the settings, then switched off below when a section
            // has nothing to print or the PLC does not support it.
            SetPrintAttributes();
            IPrintItems printItems = printSettings.Printitems;
            if(printItems.FunctionAreaSettings)
            {
                PrepareFASData(ladder.GetPlc().GetFunctionAreaSettings(), ladder.GetModbusInfo());
            }
            if(printItems.CrossReference)
            {
                PrepareCrossreferenceData();
            }
            // An empty cross-reference listing disables that section even when it was selected.
            if(listCrossReferenceStrings.Count == 0)
            {
                printCrossReferenceFlag = false;
            }
            if(printItems.ExDataRegisterSettings)
            {
                PrepareExDataRegisterSettingsData();//Added to resolve the issue
            }
            if(printItems.ExDataRegisterSettings)
            {
               // Selection alone is not enough; the PLC type must also support the section.
               printEXDFlag = GlobalFunctions.IsPrintExDataRegisterSupported( GlobalFunctions.PLCType);
            }
            if(listEXDItems.Count == 0)
            {
                printEXDFlag = false;
            }
            if(printItems.TagName)
            {
                PrepareTagNamesData();
            }
            // A tag name listing with one line or none counts as empty.
            if(listTagNameStrings.Count <= 1)
            {
                printTagNameFlag = false;
            }

            #region Inittializing Expansion Unit

            // This is a direct cast, so a different implementation throws here; the try blocks in
            // PrintDocument and PrintPreview report it.
            fc6aExpansionModulesInfo = ((WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo)this.ladder.FC6AExpansionModulesInfo);

            this.listOfConfiguredModules = fc6aExpansionModulesInfo.FC6AExpansionModuleList;
            this.listOfConfiguredCartriges = fc6aExpansionModulesInfo.FC6AAnalogCartridgeList;

            // The counters are reset so every print or preview run starts over; the slot numbers
            // restart at -1 and the others at 0.
            FC6APrint_Counter = 0;
            FC6A_Cartridge_SlotNo = 0;
            FC6A_SlotNo = -1;
            FC6A_SlotNoForAllNode = -1; //Added for SR31692.
            FC6A_RowNo = 0;
            ModuleType_String.Clear();
            #endregion
            if(printItems.ExpansionModuleSettings)
            {
                 // This runs only when the section is selected. The value copied from the settings
                 // is then replaced by whether the PLC type supports it.
                 printExpansionFlag = GlobalFunctions.IsPrintExpansionModuleSupported(GlobalFunctions.PLCType);
            }
        }

        /// <summary>
        /// This method sets the print attributes according to the values that the user has selected in the Print Settings dialog box.
        /// </summary>
        private void SetPrintAttributes()
        {
            if(printSettings != null)
            {
                printCoverPageFlag = printSettings.Printitems.CoverPage;
                printLadderFlag = printSettings.Printitems.Ladder;
                printFASFlag = printSettings.Printitems.FunctionAreaSettings;
                printCrossReferenceFlag = printSettings.Printitems.CrossReference;
                printTagNameFlag = printSettings.Printitems.TagName;
                printEXDFlag = printSettings.Printitems.ExDataRegisterSettings;
                printExpansionFlag = printSettings.Printitems.ExpansionModuleSettings;
            }
            // The page number is reset even when no settings are loaded.
            pageNumber = 1;
        }

        #region Paging methods
    
        /// <summary>
        /// This method calculates the actual margins to be printed based on whether it is previewed or printed onto the printer paper.
        /// </summary>
        /// <param name="ladderListMarginsInOneBy100OfInch">This parameter contains the user selected print ladder listing margins
        /// specified in 1/100 of an inch.
        /// </param>
        /// <param name="isPreview">This flag specifies whether the print operation is to be done to the Preview pane or the actual printer
        /// device.
        /// </param>
        /// <returns>This method returns the actual margins to be printed that lies within the printable area of the printer.</returns>
        private Margins CalculateActualMargins(Margins ladderListMarginsInOneBy100OfInch,
                                               bool isPreview)
        {
            // In preview the margins are measured from the page corner. On the printer the
            // Graphics origin sits at the printable area corner, so the hard margin is subtracted.
            // Example: a left margin of 100 with a printable area left of 25 gives 75 on paper and
            // 100 in preview.
            Margins actualMargins = new Margins();
            if (isPreview)
            {
                actualMargins.Top = completePageArea.Top + ladderListMarginsInOneBy100OfInch.Top;
                actualMargins.Left = completePageArea.Left + ladderListMarginsInOneBy100OfInch.Left;
            }
            else
            {
                actualMargins.Top = (int)(ladderListMarginsInOneBy100OfInch.Top - printablePageArea.Top);
                actualMargins.Left = (int)(ladderListMarginsInOneBy100OfInch.Left - printablePageArea.Left);
            }
            // Right and Bottom are the coordinates of the right and bottom edges of the drawing
            // area, not margin widths. Example: a page 850 wide with a right margin of 50 gives
            // 800.
            actualMargins.Right = completePageArea.Right - ladderListMarginsInOneBy100OfInch.Right;
            actualMargins.Bottom = completePageArea.Bottom - ladderListMarginsInOneBy100OfInch.Bottom;

            return actualMargins;
        }

        #endregion
       

        #region Calculations

        /// <summary>
        /// This method calculates the actual print zoom factor required to fit all the Rungs into the selected column widths (when user selects print fit to paper width)
        /// </summary>
        /// <returns>This method returns the calculated zoom value within the allowed zooms else returns 1.</returns>
        private float CalculateZoomFactor()
        {
            float calcZoom = 1;
            // The column width is in hundredths of an inch, the same unit as completePageArea.
            int colWidthInOneBy100 = (int)(WindLDROptionsData.LadderPreferences.CoilWidth + WindLDROptionsData.LadderPreferences.LadderLineWidth);
            // This is the integer count of whole columns that fit between the left and right
            // margins. Example: 850 wide with 20 mm margins (about 79 each) leaves 692; with a
            // column width of 60 that is 11 columns.
            int actualWidthInOneBy100 = (completePageArea.Width - GlobalFunctions.ConvertMMToOneBy100OfInch(printSettings.Printitems.LadderSettings.LadderListMarginLeft) -
                                         GlobalFunctions.ConvertMMToOneBy100OfInch(printSettings.Printitems.LadderSettings.LadderListMarginRight)) / colWidthInOneBy100;
            // The columns required are one more than RPRColumnNo. The float cast below keeps the
            // fractional zoom.
            int noofCols = WindLDROptionsData.LadderPreferences.RPRColumnNo + 1;
            calcZoom = ((float)actualWidthInOneBy100) / noofCols;
            // The zoom is clamped to 0.3 through 1, so a page that fits more columns than needed
            // is never enlarged. Example: 11 columns fit and 16 are needed, giving 0.6875; 4
            // fitting for 16 would give 0.25, which is raised to 0.3.
            if(calcZoom > 1)
            {
                calcZoom = 1;
            }
            else if(calcZoom < 0.3)
            {
                calcZoom = .3f;
            }
            return calcZoom;
        }

        #endregion

        #endregion
        #endregion

        #region Events
       
        #endregion
    }
}

namespace WINDLDR
{
    // Members that only 032_WindOINV3/src/WINDLDR/PrintManagement.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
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
    using System.Drawing.Printing;
    using WindLDR.Globals.Objects;
    using System.Drawing.Drawing2D;
    using WindLDR.DataClasses.PLCs;
    using WindLDR.CommonInterfaces.RungManagement;
    using Globals = WindLDR.Globals;
    using WindLDROptions = WindLDR.Globals.WindLDROptions;

    partial class PrintManagement
    {
        /// <summary>
        /// Prepares the cross reference data which needs to be printed
        /// </summary>
        private void PrepareCrossreferenceData()
        {
            WindLDR.CommonInterfaces.RungManagement.ILadder _ladder = mainForm.ScreenManager.GetMainProgram();
            WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(_ladder.ID);


            List<WindLDR.CommonInterfaces.RungManagement.ICrossReferenceInformation> list = new List<WindLDR.CommonInterfaces.RungManagement.ICrossReferenceInformation>();

            foreach (WindLDR.CommonInterfaces.RungManagement.IProgram program in _ladder.AllPrograms)
            {
                WindLDR.DataClasses.Online.CrossReference cr = new WindLDR.DataClasses.Online.CrossReference();
                cr.ProcessSymbol(program, symbolTable);

                WindLDR.CommonInterfaces.RungManagement.ICrossReferenceInformation xrefInfo = cr.GetCrossReferenceData;
                list.Add(xrefInfo);
            }

            WindLDR.CommonInterfaces.Serialization.ISerializer ls = new WindLDR.Serialization.LadderSerialiser();
            // The cross reference is written to a file next to the ladder file, then read back
            // line by line. If export or reading fails, the list is left empty.
            string filePath = Path.ChangeExtension(_ladder.FileName, ".XRF");
            listCrossReferenceStrings = new List<string>();

            try
            {
                if (ls.ExportCrossReferenceData(symbolTable, filePath, list))
                {
                    using (StreamReader sr = new StreamReader(filePath))
                    {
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
        /// Creates the listing report for extended data registers settings
        /// </summary>
        public void EXDListing()
        {
            ladder = mainForm.ScreenManager.GetMainProgram();
            WindLDR.CommonInterfaces.IExpansionDataRegisterSettings exd = ladder.ExDataRegisterSettings;
            listEXDItems = new List<string>();
            listEXDValues = new List<string>();

            WindLDR.Serialization.LadderSerialiser ls = new WindLDR.Serialization.LadderSerialiser();
            string filePath = Path.ChangeExtension(ladder.FileName, "DRS");

            // Notepad opens only when the listing was written.
            if (ls.ListingExpansionDataRegisterSettings(ladder.ExDataRegisterSettings, out listEXDItems, out listEXDValues, filePath))
            {
                System.Diagnostics.Process.Start("notepad.exe", filePath);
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
            // The footer starts 10 units below the bottom of the content.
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
        /// Prints the footer of the ladder diagram. This needs special handling. The height varies depending on the scaling factor
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="actualPageOffset"></param>
        public void PrintFooterForLadderDiagram(Graphics graphicsObject, System.Drawing.Printing.Margins actualPageOffset)
        {
            Font font = new Font("Courier New", printSettings.Printitems.LadderSettings.PrintZoomFactor * FONT_SIZE);
            int pointX, pointY;

            WindLDR.CommonInterfaces.ILadderSettings ladderSettings = printSettings.Printitems.LadderSettings;

            bool? footerAlignment = printSettings.HeaderAndFooterSettings.FooterAlignment;
            String strFooter;

            strFooter = ProcessHeaderFooter(printSettings.HeaderAndFooterSettings.Footer);
            if (!string.IsNullOrEmpty(strFooter))
                strFooter = StringToLines(strFooter, HEADER_FOOTER_LINE_COUNT);
            SizeF stringSize;

            StringBuilder tempString = new StringBuilder();
            tempString.AppendLine();
            tempString.Append(strFooter);
            strFooter = tempString.ToString();
            stringSize = graphicsObject.MeasureString(strFooter, font);
            // The footer is placed up from the bottom margin by its whole reserved height, so it
            // sits inside the area GenerateLadderPagesInfo left for it.
            int footerHeight = (int)GetFooterHeightForLadder(printSettings.Printitems.LadderSettings.PrintZoomFactor);

             string strFooterText = this.FormatHeaderFooterString(graphicsObject, footerAlignment, font, strFooter, actualPageOffset.Left, actualPageOffset.Right);
            string[] clinesFooterText = strFooterText.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // actualPageOffset.Bottom is the page bottom less the bottom margin, taken from
            // CalculateActualMargins.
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
        /// Event occurs when the page is to be printed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageCounter_ValueChanged(object sender, EventArgs e)
        {
            string dirName = Path.GetDirectoryName(ladder.FileName) + "\\PrintImages";
            DirectoryInfo directoryInf = new DirectoryInfo(dirName);
            // Disposed before the folder is emptied, so the image file it came from can be
            // deleted.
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
            pageNumber = (int)updown.Value;
            // To Hold the current page number. this is used for SomePages in the Printrange
            this.CurrentpageValue = pageNumber;
            string pageNumberString = bitmapFilename + "_" + pageNumber.ToString() + ".jpeg";
            Bitmap printPreview = new Bitmap(completePageArea.Width, completePageArea.Height);
            printPreview.SetResolution(100.0f, 100.0f);
            Graphics printPreviewGraphicsObject = Graphics.FromImage(printPreview);

            PagePrintMethod(true, pageNumber, printPreviewGraphicsObject);
            printPreview.Save(pageNumberString);

            printPreview.Dispose();

            if (File.Exists(pageNumberString))
            {
                if (customPrintPreviewDialog.pictureBox1.Image != null)
                {
                    customPrintPreviewDialog.pictureBox1.Image.Dispose();
                }
                customPrintPreviewDialog.pictureBox1.Image = new Bitmap(pageNumberString);
                Size newSize = new Size(completePageArea.Width, completePageArea.Height);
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
          
                // When settings change, the ladder is marked modified and the preview is rebuilt
                // with the new settings.
                if (PrintSettings())
                {
                    // To fix the issue of delayed printing.
                    Application.DoEvents();
            
                    MainController.Instance.SetModifiedFlag(ladder.ID, true);
                    // Resolving issue with previously captured bitmap.
                    if (customPrintPreviewDialog.pictureBox1.Image != null)
                    {
                        customPrintPreviewDialog.pictureBox1.Image.Dispose();
                    }
                
                    mainForm.btnPrintPreview_Click(sender, e);
                }
            }
            catch (Exception error)
            {
                customPrintPreviewDialog.Visible = false;
                customPrintPreviewDialog.Close();
                customPrintPreviewDialog.ShowDialog();
            }
        }
    }
}
