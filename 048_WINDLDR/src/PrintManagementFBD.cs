#region Using Directives

#region .Net API
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Linq;
#endregion

#region WindLDR
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.DataClasses.PrintManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;
using FBCommonInterfaces;
using FBDScreenManager;
using global::Globals.FBD;
#endregion

#endregion

namespace WINDLDR
{
    /// <summary>
    /// This class performs Print related functions
    /// </summary>
    public class PrintManagementFBD
    {
        #region Private Properties
        /// <summary>
        /// Number of pages the current run prints; set by CreatePageAndCoOrdinatesData and compared
        /// against currentPage in printDoc_PrintPage.
        /// </summary>
        private int totalPages;
        private MainForm mainForm;
        /// <summary>
        /// 1-based number of the page that printDoc_PrintPage draws next; it also supplies the
        /// "page n/total" footer text, and it is only incremented after that page's footer has been
        /// drawn.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// Extra width added to each footer text box, so the layout box reaches past the right edge
        /// of its third of the footer.
        /// </summary>
        int adjustingWidthFactor = 500;
        /// <summary>
        /// A single PrintDocument is shared by the preview and by real printing, so page settings
        /// chosen in either one carry over to the other.
        /// </summary>
        PrintDocument printDoc = new PrintDocument();
        /// <summary>
        /// to store FBD Data
        /// Page Number as Key and Value as Dictonary with value as Point & Data Item
        /// </summary>
        Dictionary<int, Dictionary<Point, List<IFBEntityView>>> mapPageNumberDrawingItem
            = new Dictionary<int, Dictionary<Point, List<IFBEntityView>>>();
        /// <summary>
        /// to store FBD Data
        /// Page Number as Key and Value as Dictonary with value as Point & Text Object
        /// </summary>
        Dictionary<int, Dictionary<Point, List<ITextObject>>> mapPageNumberDrawingTextObjectItem
            = new Dictionary<int, Dictionary<Point, List<ITextObject>>>();
        /// <summary>
        /// Holds the diagram's settings as ApplyPrintPreviewSettings last loaded them; drawing code
        /// reads circuitDiagram.PrintSettings directly instead.
        /// </summary>
        WindLDR.CommonInterfaces.IPrintSettings printSettings;
        /// <summary>
        /// The full page grid, keyed 0, 1, 2... in row-major order, whether or not a page has
        /// content; filled by GetScreenRectangleInfo.
        /// </summary>
        Dictionary<int, Rectangle> availableScreensInfo = new Dictionary<int, Rectangle>();
        /// <summary>
        /// Print areas that contain diagram content; every entry has the print-area size, so
        /// printDoc_PrintPage reads index 0 only to get that size.
        /// </summary>
        List<Rectangle> listOfRectangle = new List<Rectangle>();
        /// <summary>
        /// Copies of listOfRectangle sorted by X and by Y, used to find the leftmost, rightmost,
        /// top and bottom content pages.
        /// </summary>
        List<Rectangle> listOfRectangeByCoordinateX = new List<Rectangle>();
        List<Rectangle> listOfRectangeByCoordinateY = new List<Rectangle>();
        FBCommonInterfaces.ICircuitDiagram circuitDiagram;
        Pen drawingPen = new Pen(Brushes.Black);
        /// <summary>
        /// Set when a preview has been prepared; the first PrintPage call clears it to restart at
        /// page 1, and the last page flips it again.
        /// </summary>
        bool isPrintDrawingInitatedFromPreview;
        /// <summary>
        /// True selects the print inset (footerSize-based, possibly shifted by 20 more) and false
        /// the preview inset (borderSize) in sizing and border drawing.
        /// </summary>
        bool isPrintDrawingIniatedFromPrint;
        int borderSize = 10;
        int footerSize = 30;
        /// <summary>
        /// Localized footer choices; a footer setting is compared against these texts to decide
        /// what to print in its slot.
        /// </summary>
        string title = XMLResourceManager.Default.GetMLString("COVERSET_LADDERINFO_TITLE");
        string none = XMLResourceManager.Default.GetMLString("NONE_0");
        string plcType = XMLResourceManager.Default.GetMLString("PLC_TYPE_1");
        string createdOn = XMLResourceManager.Default.GetMLString("COVERSET_LADDERINFO_CREATED");
        string pageMax = XMLResourceManager.Default.GetMLString("IDS_PAGE_MAX_PAGE_01");
        /// <summary>
        /// Grid pages that fall inside the bounding box of content pages, including empty ones;
        /// filled only when GeneralSettings is false and used for fallback offsets.
        /// </summary>
        private List<Rectangle> listOfPagesToBePrinted = new List<Rectangle>();
        PrintPreviewDialog printPreviewDlg;
        /// <summary>
        /// One settings button kept for the life of this object and inserted into every new preview
        /// dialog, which is why its Click handler is removed before it is added again.
        /// </summary>
        ToolStripButton newPrintSettingButton = new ToolStripButton();
        #endregion

        #region constructor
        public PrintManagementFBD(MainForm mdiMainForm)
        {
            mainForm = mdiMainForm;
            // Every page that printDoc renders, for both preview and print, goes through
            // printDoc_PrintPage.
            printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);

            // Starts from the main form's page settings; ApplyPrintPreviewSettings later swaps in
            // the FBD page settings.
            printDoc.DefaultPageSettings = mainForm.PrintDocument.DefaultPageSettings;

            FBCommonInterfaces.ICircuitDiagram circuit = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            // printSettings is still null at this point, so the test depends only on the diagram;
            // it gives the main diagram a settings object when it has none, because the drawing
            // code reads its Printitems.
            if (circuit.PrintSettings == null && printSettings == null)
            {
                circuit.PrintSettings = new WindLDR.DataClasses.PrintManagement.PrintSettings();
            }
        }
        #endregion constructor

        #region private methods

        private void ApplyPrintPreviewSettings()
        {
            // Closes a preview that is still showing, for example when the settings button reopens
            // the preview from inside the current dialog.
            if (printPreviewDlg != null)
            {
                if (printPreviewDlg.Visible)
                {
                    printPreviewDlg.Visible = false;
                    printPreviewDlg.Close();
                }
            }
            printPreviewDlg = new PrintPreviewDialog();
            printPreviewDlg.Document = printDoc;

            // The FBD page and printer settings are global, so whatever the print dialog last
            // stored in FBDGlobalSettings is used here.
            printDoc.DefaultPageSettings = FBDGlobalSettings.Settings.FBDPageSettings;
            printDoc.PrinterSettings = FBDGlobalSettings.Settings.FBDPageSettings.PrinterSettings;

            circuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            // maintain print settings information for every file loaded
            if (circuitDiagram.PrintSettings != null)
            {
                // Settings are read back through LadderSerialiser by the diagram's file name, so
                // values saved by PrintSettings() replace the in-memory copy; a diagram with null
                // settings keeps null.
                ISerializer serializer = new LadderSerialiser();
                circuitDiagram.PrintSettings = serializer.ReadPrintSettings(circuitDiagram.FileName);
            }
            printSettings = circuitDiagram.PrintSettings;

            // Must run before ShowDialog, since rendering reads totalPages and the page maps built
            // here.
            CreatePageAndCoOrdinatesData();

            printPreviewDlg.WindowState = FormWindowState.Maximized;

            // Makes the first PrintPage call of this preview restart at page 1.
            isPrintDrawingInitatedFromPreview = true;
        }

        public void PrintPreview()
        {
            ApplyPrintPreviewSettings();
            // A preview uses the borderSize inset, not the larger print inset.
            isPrintDrawingIniatedFromPrint = false;
            UpdatePrintPreviewDialogControls(printPreviewDlg);
            printPreviewDlg.ShowDialog();
        }

        /// <summary>
        /// Prepares a new preview, finds the dialog's "toolStrip1" tool strip by its internal name
        /// and inserts the settings button at position 12, then shows the dialog modally.
        /// </summary>
        private void ChangeSettingOnSettingButton()
        {
            ApplyPrintPreviewSettings();
            ToolStrip strip = new ToolStrip();
            strip.Name = "wrongToolStrip";
            foreach (Control item in printPreviewDlg.Controls)
            {
                if (item.Name.Equals("toolStrip1"))
                {
                    strip = item as ToolStrip;
                    break;
                }
            }

            newPrintSettingButton.Visible = true;
            ///within application resources works properly but should be shown like windows screens
            newPrintSettingButton.Text = XMLResourceManager.Default.GetMLString("ITEM_SETTING_LADDER");
            newPrintSettingButton.ImageIndex = newPrintSettingButton.ImageIndex;
            // The strip's item count must be at least 12 for this insert.
            strip.Items.Insert(12, newPrintSettingButton);
            // Adds the handler without removing it first, so each call adds one more subscription
            // to the shared button.
            newPrintSettingButton.Click += new EventHandler(newPrintSettingButton_Click);

            printPreviewDlg.ShowDialog();
        }

        /// <summary>
        /// Shows the printer dialog; OK prints with the chosen settings and cancel still keeps the
        /// page settings, in both cases refreshing the active FBD editor.
        /// </summary>
        public void PrintDocument()
        {
            PrintDialog printDlg = new PrintDialog();
            // UseEXDialog requests the newer Windows print dialog style.
            printDlg.UseEXDialog = true;
            printDlg.Document = printDoc;
            printDlg.Document.DefaultPageSettings = printDoc.DefaultPageSettings;

            if (printDlg.ShowDialog() == DialogResult.OK)
            {
                // Must be set before Print so PrintPage uses the print inset.
                isPrintDrawingIniatedFromPrint = true;
                // Stored globally so that the next preview uses the paper and printer that were
                // just chosen.
                FBDGlobalSettings.Settings.FBDPageSettings = printDlg.Document.DefaultPageSettings;
                printDoc.PrinterSettings = printDlg.PrinterSettings;

                //resolved as per the squish-11773
                if ((mainForm.GetActiveDocument() != null) && (mainForm.GetActiveDocument() is FunctionalBlockDiagram))
                {
                    (mainForm.GetActiveDocument() as FunctionalBlockDiagram).AdjustScrollBarSettings();
                    (mainForm.GetActiveDocument()).Invalidate();
                }

                // Page data is rebuilt after the settings change, since the page grid can differ
                // from the preview's.
                CreatePageAndCoOrdinatesData();
                printDoc.DefaultPageSettings = printDlg.PrinterSettings.DefaultPageSettings;
                printDoc.Print();
            }
            else
            {
                // Cancelling still keeps whatever page settings the dialog holds.
                FBDGlobalSettings.Settings.FBDPageSettings = printDlg.Document.DefaultPageSettings;
                printDoc.DefaultPageSettings = printDlg.Document.DefaultPageSettings;
                printDoc.PrinterSettings = printDlg.Document.PrinterSettings;

                //resolved as per the squish-11773
                if ((mainForm.GetActiveDocument() != null) && (mainForm.GetActiveDocument() is FunctionalBlockDiagram))
                {
                    (mainForm.GetActiveDocument() as FunctionalBlockDiagram).AdjustScrollBarSettings();
                    (mainForm.GetActiveDocument()).Invalidate();
                }

                // The end of a finished preview render leaves this flag true, so cancelling after
                // a preview reopens a rebuilt preview.
                if (isPrintDrawingInitatedFromPreview)
                {
                    PrintPreview();
                }
            }
            // Hands the configured document back to the main form, so its later print operations
            // see these settings.
            mainForm.PrintDocument = printDoc;
            isPrintDrawingInitatedFromPreview = false;
            isPrintDrawingIniatedFromPrint = true;
        }

        /// <summary>
        /// Renders one page per call: the page's items are drawn into a bitmap shifted by that
        /// page's offset, the bitmap is scaled to fit inside the inset, and the border and footer
        /// are then drawn on the printer Graphics.
        /// </summary>
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // First call after ApplyPrintPreviewSettings: restart at page 1, because a previous
            // render left currentPage past the end.
            if (isPrintDrawingInitatedFromPreview)
            {
                currentPage = 1;
                isPrintDrawingInitatedFromPreview = false;
            }
            if (currentPage <= totalPages)
            {
                // The selected view does the actual item drawing; it is cast because only
                // ICircuitDiagramView has the print drawing methods.
                ICircuitDiagramView circuitView = (ICircuitDiagramView)mainForm.FBDScreenManager.GetSelectedView(-1);
                //get current page drawing datail in listdatastoredpage
                Dictionary<Point, List<IFBEntityView>> mapPageNumberFBDetail;
                // TryGetValue leaves null when the page has no entry, which the null checks below
                // handle; empty pages kept by the other layout mode have no entry.
                mapPageNumberDrawingItem.TryGetValue(currentPage, out mapPageNumberFBDetail);
                Dictionary<Point, List<ITextObject>> textObjectPageDetail;
                mapPageNumberDrawingTextObjectItem.TryGetValue(currentPage, out textObjectPageDetail);

                Point point = new Point(0, 0);
                List<ITextObject> textObject = new List<ITextObject>();
                if (textObjectPageDetail != null)
                {
                    // Each page's dictionary is built with exactly one entry, so this loop just
                    // reads that single offset and list.
                    foreach (var pointTextObjectDetail in textObjectPageDetail)
                    {
                        point = pointTextObjectDetail.Key;
                        textObject = pointTextObjectDetail.Value;
                    }
                }

                List<IFBEntityView> dataItems = new List<IFBEntityView>();
                if (mapPageNumberFBDetail != null)
                {
                    foreach (var pointKeyValuePair in mapPageNumberFBDetail)
                    {
                        // Item and text maps store the same offset for a page, so overwriting the
                        // text point here does not change it.
                        point = pointKeyValuePair.Key;
                        dataItems = pointKeyValuePair.Value;
                    }
                }

                // An offset of (0,0), which is also what a page with no stored entry leaves, takes
                // its shift from the page's own area in listOfPagesToBePrinted (index currentPage - 1,
                // as the page numbers start at 1). The last page and a list that is too short keep (0,0).
                if (point == new Point(0, 0) && currentPage < totalPages)
                {
                    if (listOfPagesToBePrinted.Count >= currentPage)
                    {
                        if ((listOfPagesToBePrinted[currentPage - 1].X != (e.PageBounds.Width))
                            || (listOfPagesToBePrinted[currentPage - 1].Y != 0))
                        {
                            point = new Point(-listOfPagesToBePrinted[currentPage - 1].X,
                                -listOfPagesToBePrinted[currentPage - 1].Y);
                        }
                    }
                }

                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                // With scale fixed at 1.0 the transform is just a translation by the page's
                // negative origin; for example, the page at (800, 0) is shifted by (-800, 0) so
                // that its area starts at the bitmap's origin.
                Matrix transform = new Matrix();
                float scale = 1.0f;

                transform.Translate((point.X / scale), (point.Y / scale), MatrixOrder.Append);
                // The diagram is first drawn at full page-bounds size and shrunk into the inset
                // afterwards.
                Bitmap excelImage = new Bitmap(e.PageBounds.Width, e.PageBounds.Height);
                if (excelImage.HorizontalResolution == 0)
                {
                    // Windows gives a new bitmap the screen's resolution; Mono's has none, which SetResolution below refuses.
                    using (Graphics screen = mainForm.CreateGraphics())
                    {
                        excelImage.SetResolution(screen.DpiX, screen.DpiY);
                    }
                }
                // The bitmap's Graphics must stay alive until both draw calls below are done; it
                // is disposed at the end of the page.
                Graphics gs = Graphics.FromImage(excelImage);
                gs.Clear(Color.White);

                gs.SmoothingMode = SmoothingMode.AntiAlias;
                
                gs.Transform = transform;
                // Points the shared FBD graphics at the bitmap so that the view's print drawing
                // lands in it.
                FBDGraphicsSettings.Settings.SetGraphics(mainForm, gs);
                circuitView.DrawPrintPage(dataItems);
                circuitView.DrawTextObjectPrintPage(textObject);

                int printWidth = e.PageBounds.Width;
                int printHeight = e.PageBounds.Height;

                FBCommonInterfaces.ICircuitDiagram circuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
                // Example with a 800x1100 print area: printing gives 740x1040 (minus 2 x 30) and
                // preview gives 780x1080 (minus 2 x 10); any footer takes a further 30 off the
                // height.
                if (isPrintDrawingIniatedFromPrint)
                {
                    printWidth = listOfRectangle[0].Width - (footerSize * 2);
                    printHeight = listOfRectangle[0].Height - (footerSize * 2);
                }
                else
                {
                    printWidth = listOfRectangle[0].Width - (borderSize * 2);
                    printHeight = listOfRectangle[0].Height - (borderSize * 2);
                }

                // Room for the footer is reserved if any of the three footer slots is set to
                // something other than the "none" text.
                if (!circuitDiagram.PrintSettings.Printitems.FooterSetting1.Equals(none) ||
                    !circuitDiagram.PrintSettings.Printitems.FooterSetting2.Equals(none) ||
                    !circuitDiagram.PrintSettings.Printitems.FooterSetting3.Equals(none))
                {
                    printHeight -= footerSize;
                }
                // Scales the whole page-sized bitmap down to the inset size with bicubic
                // interpolation, so the drawing fits inside the border.
                Bitmap resampledImage = new Bitmap(printWidth, printHeight);
                // Keeps the source DPI so that the resampled image is not rescaled again when
                // drawn.
                resampledImage.SetResolution(excelImage.HorizontalResolution, excelImage.VerticalResolution);
                using (Graphics im = Graphics.FromImage(resampledImage))
                {
                    im.CompositingQuality = CompositingQuality.HighQuality;
                    im.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    im.SmoothingMode = SmoothingMode.HighQuality;
                    im.DrawImage(excelImage, 0, 0, resampledImage.Width, resampledImage.Height);
                }
                e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                // Printing images with correct border coordinates
                int borderFactorX = 10;
                // Preview and normal printing place the image 10 pixels in, matching the border
                // inset drawn by DrawPagePrintSettings.
                int borderFactorY = 10;

                if (isPrintDrawingIniatedFromPrint)
                {
                    try
                    {
                        // Printing with a print file name set and a printable area starting at X =
                        // 0 moves the image to 30, matching the extra 20 added to the border in
                        // DrawPagePrintSettings.
                        if (printDoc.PrinterSettings.PrintFileName != null)
                        {
                            if (printDoc.PrinterSettings.DefaultPageSettings.PrintableArea.X == 0)
                            {
                                borderFactorX = 30;
                                borderFactorY = 30;
                            }
                        }
                    }
                    catch
                    {
                        // Any exception while reading the printer settings takes the same 30-pixel
                        // placement, keeping image and border aligned.
                        borderFactorX = 30;
                        borderFactorY = 30;
                    }
                }
                e.Graphics.DrawImage(resampledImage, borderFactorX, borderFactorY, resampledImage.Width,
                    resampledImage.Height);

                // The same translation is reused so that rectangles stored in diagram coordinates
                // land on this page; the current page's area lands at the top-left and the others
                // fall at offsets of whole print areas.
                e.Graphics.Transform = transform;
                FBDGraphicsSettings.Settings.SetGraphics(mainForm, e.Graphics);
                // Frames and footers are drawn for every content area and then for every page in
                // listOfPagesToBePrinted, each at its own diagram position.
                DrawPagePrintSettings(listOfRectangle);
                DrawPagePrintSettings(this.listOfPagesToBePrinted);

                gs.Dispose();
                excelImage.Dispose();
                resampledImage.Dispose();

                // More pages are requested whenever a page was drawn; the check below withdraws
                // that once currentPage passes totalPages.
                e.HasMorePages = true;
                currentPage++;
            }
            // This also runs when totalPages is 0, ending the job with no page drawn.
            if (currentPage > totalPages)
            {
                e.HasMorePages = false;
                // Toggles rather than clears, so after a normal run that cleared it on page 1, the
                // flag ends up true again.
                isPrintDrawingInitatedFromPreview = !isPrintDrawingInitatedFromPreview;
            }
        }

        /// <summary>
        /// For each rectangle, computes the bordered inset in diagram coordinates, draws its frame
        /// and draws the footer if one is configured. The parameter hides the field of the same
        /// name.
        /// </summary>
        private void DrawPagePrintSettings(List<Rectangle> listOfRectangle)
        {
            FBCommonInterfaces.ICircuitDiagram circuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            Rectangle modifieRectangle = new Rectangle();
            foreach (Rectangle rectangle in listOfRectangle)
            {
                if (isPrintDrawingIniatedFromPrint)
                {
                    // Print inset example: area (800, 0, 800, 1100) becomes (810, 10, 740, 1040),
                    // and the shift below makes it (830, 30), matching the 30-pixel image
                    // placement.
                    modifieRectangle = new Rectangle(rectangle.X + borderSize, rectangle.Y + borderSize,
                        rectangle.Width - (footerSize * 2), rectangle.Height - (footerSize * 2));
                    try
                    {
                        if (printDoc.PrinterSettings.PrintFileName != null)
                        {
                            if (printDoc.PrinterSettings.DefaultPageSettings.PrintableArea.X == 0)
                            {
                                modifieRectangle = new Rectangle(modifieRectangle.X + 20, modifieRectangle.Y + 20,
                                    modifieRectangle.Width, modifieRectangle.Height);
                            }
                        }
                    }
                    catch
                    {
                        modifieRectangle = new Rectangle(modifieRectangle.X + 20, modifieRectangle.Y + 20,
                            modifieRectangle.Width, modifieRectangle.Height);
                    }
                }
                else
                {
                    // Preview inset example: area (800, 0, 800, 1100) becomes (810, 10, 780,
                    // 1080), the same size and offset as the scaled image once translated onto its
                    // page.
                    modifieRectangle = new Rectangle(rectangle.X + borderSize, rectangle.Y + borderSize,
                        rectangle.Width - (borderSize * 2), rectangle.Height - (borderSize * 2));
                }
                DrawBorder(FBDGraphicsSettings.Settings, modifieRectangle);
                // Same "any slot not none" test as the height reduction in printDoc_PrintPage, so
                // the footer box sits in the space reserved there.
                if (!circuitDiagram.PrintSettings.Printitems.FooterSetting1.Equals(none) ||
                    !circuitDiagram.PrintSettings.Printitems.FooterSetting2.Equals(none) ||
                    !circuitDiagram.PrintSettings.Printitems.FooterSetting3.Equals(none))
                {
                    DrawFooter(FBDGraphicsSettings.Settings, PrintSettings, modifieRectangle);
                }
            }
        }

        /// <summary>
        /// Outlines a 30-high box across the bottom of the inset rectangle, then fills it with the
        /// three footer slots.
        /// </summary>
        private void DrawFooter(FBDGraphicsSettings fBDGraphicsSettings, Func<bool> PrintSettings,
            Rectangle modifieRectangle)
        {
            Rectangle footerRectangle = new Rectangle();
            footerRectangle.X = modifieRectangle.X;
            footerRectangle.Y = modifieRectangle.Height + modifieRectangle.Y - 30;
            footerRectangle.Height = 30;
            footerRectangle.Width = modifieRectangle.Width;

            fBDGraphicsSettings.Graphics.DrawRectangle(drawingPen, footerRectangle);
            DrawPrintSettings(FBDGraphicsSettings.Settings, modifieRectangle);
        }

        /// <summary>
        /// Resolves the three footer settings to display text and draws each one in its third of
        /// the footer strip.
        /// </summary>
        private void DrawPrintSettings(FBDGraphicsSettings fBDGraphicsSettings, Rectangle modifieRectangle)
        {
            FBCommonInterfaces.ICircuitDiagram circuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            string[] stringInPrintSetting = new[] { title, none, plcType, createdOn, pageMax };
            string footerSetting1 = string.Empty;
            string footerSetting2 = string.Empty;
            string footerSetting3 = string.Empty;
            // A footer setting that matches none of the five known texts stays string.Empty, which
            // still counts as "not none" in the test below.
            GetFooterSettings(circuitDiagram, stringInPrintSetting, ref footerSetting1, ref footerSetting2,
                ref footerSetting3);
            if (!footerSetting1.Equals(none) || !footerSetting2.Equals(none) ||
                !footerSetting3.Equals(none))
            {
                ApplyPrintSettingStrings(title, plcType, pageMax, circuitDiagram, ref footerSetting1, ref footerSetting2,
                    ref footerSetting3);
                for (int index = 0; index < 3; ++index)
                {
                    Rectangle footerRectangle = new Rectangle();
                    // The middle third is outlined on each pass, so its two vertical edges form
                    // the dividers between the three slots; for example a 780-wide footer at X 10
                    // gives a cell from 270 to 530.
                    footerRectangle.X = modifieRectangle.X + (modifieRectangle.Width / 3);
                    footerRectangle.Y = modifieRectangle.Height + modifieRectangle.Y - 30;
                    footerRectangle.Height = 30;
                    footerRectangle.Width = modifieRectangle.Width / 3;

                    fBDGraphicsSettings.Graphics.DrawRectangle(drawingPen, footerRectangle);
                    Font fontPrint = FBDGraphicsSettings.Settings.FBDFont;
                    StringFormat stringFormat = FBDGraphicsSettings.Settings.GetStringFormat();
                    Brush footerBrush = Brushes.Black;
                    // A private copy of the shared FBD font is made so that it can be disposed
                    // after each slot without touching the shared one.
                    fontPrint = new Font(fontPrint.FontFamily, fontPrint.Size, fontPrint.Unit);
                    switch (index)
                    {
                        case 0:
                            // Slot 0 text starts 20 in and 10 down; with X 10 and width 780 the
                            // three slots start at 30, 290 and 550.
                            footerRectangle.X = modifieRectangle.X + 20;
                            footerRectangle.Y = footerRectangle.Y + 10;
                            footerRectangle.Width = modifieRectangle.Width + adjustingWidthFactor;
                            fBDGraphicsSettings.Graphics.DrawString(footerSetting1, fontPrint, footerBrush,
                                footerRectangle);
                            break;
                        case 1:
                            // footerRectangle.Width still holds the third-width here, because it
                            // is only changed on the next line.
                            footerRectangle.X = modifieRectangle.X + footerRectangle.Width + 20;
                            footerRectangle.Y = footerRectangle.Y + 10;
                            footerRectangle.Width = modifieRectangle.Width + adjustingWidthFactor;
                            fBDGraphicsSettings.Graphics.DrawString(footerSetting2, fontPrint, footerBrush,
                                footerRectangle);
                            break;
                        case 2:
                            footerRectangle.X = modifieRectangle.X + (2 * footerRectangle.Width) + 20;
                            footerRectangle.Y = footerRectangle.Y + 10;
                            footerRectangle.Width = modifieRectangle.Width + adjustingWidthFactor;
                            fBDGraphicsSettings.Graphics.DrawString(footerSetting3, fontPrint, footerBrush,
                                footerRectangle);
                            break;
                    }
                    fontPrint.Dispose();
                }
            }
        }

        /// <summary>
        /// Copies each footer setting only when it equals one of the known texts; unmatched
        /// settings keep the values passed in.
        /// </summary>
        private static void GetFooterSettings(FBCommonInterfaces.ICircuitDiagram diagramView, string[] stringInPrintSetting,
            ref string footerSetting1, ref string footerSetting2, ref string footerSetting3)
        {
            foreach (string s in stringInPrintSetting)
            {
                if (diagramView.PrintSettings.Printitems.FooterSetting1.Equals(s))
                    footerSetting1 = s;
                if (diagramView.PrintSettings.Printitems.FooterSetting2.Equals(s))
                    footerSetting2 = s;
                if (diagramView.PrintSettings.Printitems.FooterSetting3.Equals(s))
                    footerSetting3 = s;
            }
        }

        /// <summary>
        /// Expands each footer slot that holds a known text: title adds the diagram's file name,
        /// PLC type adds the current PLC, created-on adds today's date, page-max becomes "page
        /// current/total", and "none" becomes empty. The title, plcType and pageMax parameters hide
        /// the fields; createdOn is read from the field.
        /// </summary>
        private void ApplyPrintSettingStrings(string title, string plcType, string pageMax,
            FBCommonInterfaces.ICircuitDiagram diagramView, ref string footerSetting1, ref string footerSetting2, ref string footerSetting3)
        {
            string myValue = string.Empty;
            string sYear = DateTime.Now.Year.ToString();
            string sMonth = DateTime.Now.Month.ToString("d2");
            string sDay = DateTime.Now.Day.ToString("d2");
            // Date as year/month/day with zero-padded month and day, taken from the local clock
            // when the footer is drawn, not from the file.
            myValue = sYear + "/" + sMonth + "/" + sDay;
            string pageString = XMLResourceManager.Default.GetMLString("PAGE_1");
            if (footerSetting1.Equals(title))
            {
                footerSetting1 = footerSetting1 + ": " + Path.GetFileName(diagramView.FileName);
            }
            if (footerSetting1.Equals(plcType))
            {
                footerSetting1 = footerSetting1 + ": " + GlobalFunctions.CurrentPLC;
            }
            if (footerSetting1.Equals(pageMax))
            {
                // Uses currentPage before printDoc_PrintPage increments it, so page 2 of 5 shows
                // "2/5".
                footerSetting1 = pageString + " " + currentPage.ToString() + "/" + totalPages.ToString();
            }
            if (footerSetting1.Equals(createdOn))
            {
                footerSetting1 = footerSetting1 + ": " + myValue;
            }

            if (footerSetting2.Equals(title))
            {
                footerSetting2 = footerSetting2 + ": " + Path.GetFileName(diagramView.FileName);
            }
            if (footerSetting2.Equals(plcType))
            {
                footerSetting2 = footerSetting2 + ": " + GlobalFunctions.CurrentPLC;
            }
            if (footerSetting2.Equals(pageMax))
            {
                footerSetting2 = pageString + " " + currentPage.ToString() + "/" + totalPages.ToString();
            }
            if (footerSetting2.Equals(createdOn))
            {
                footerSetting2 = footerSetting2 + ": " + myValue;
            }

            if (footerSetting3.Equals(title))
            {
                footerSetting3 = footerSetting3 + ": " + Path.GetFileName(diagramView.FileName);
            }
            if (footerSetting3.Equals(plcType))
            {
                footerSetting3 = footerSetting3 + ": " + GlobalFunctions.CurrentPLC;
            }
            if (footerSetting3.Equals(pageMax))
            {
                footerSetting3 = pageString + " " + currentPage.ToString() + "/" + totalPages.ToString();
            }
            if (footerSetting3.Equals(createdOn))
            {
                footerSetting3 = footerSetting3 + ": " + myValue;
            }
            // Runs after the expansions, so only a slot that was set to "none" is blanked.
            if (footerSetting1.Equals(none))
            {
                footerSetting1 = "";
            }
            if (footerSetting2.Equals(none))
            {
                footerSetting2 = "";
            }
            if (footerSetting3.Equals(none))
            {
                footerSetting3 = "";
            }
        }

        private void DrawBorder(FBDGraphicsSettings fBDGraphicsSettings, Rectangle rectangle)
        {
            fBDGraphicsSettings.Graphics.DrawRectangle(drawingPen, rectangle);
        }

        /// <summary>
        /// Builds the print data from a grid of HorizontalPages by VerticlePages print areas laid
        /// out row-major; for example, 2 x 2 areas of 800x1100 start at (0,0), (800,0), (0,1100)
        /// and (800,1100). GeneralSettings chooses between printing only the areas with content and
        /// printing every area inside their bounding box.
        /// </summary>
        private void CreatePageAndCoOrdinatesData()
        {
            mapPageNumberDrawingItem.Clear();
            mapPageNumberDrawingTextObjectItem.Clear();
            listOfRectangle.Clear();
            GetScreenRectangleInfo();

            // Each rebuild restarts at page 1.
            currentPage = 1;
            int pageCountX = FBDGlobalSettings.Settings.HorizontalPages;
            int pageCountY = FBDGlobalSettings.Settings.VerticlePages;
            int printAreaWidth = FBDGlobalSettings.Settings.PagePrintAreaWidth;
            int printAreaHeight = FBDGlobalSettings.Settings.PagePrintAreaHeight;
            int pageY = 0;
            int pageX = 0;
            int totalCountOfPages = 1;
            FBCommonInterfaces.ICircuitDiagramView circuitView = mainForm.FBDScreenManager.GetSelectedView(-1);
            FBCommonInterfaces.ICircuitDiagram circuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            int totalPage = 0;
            if (circuitDiagram.PrintSettings.Printitems.GeneralSettings)
            {
                for (int verticlePages = 0; verticlePages < pageCountY; verticlePages++)
                {
                    pageX = 0;
                    for (int horizondalPages = 0; horizondalPages < pageCountX; horizondalPages++)
                    {
                        // Negative origin stored as the shift that moves this area to the page's
                        // top-left.
                        Point point = new Point(-pageX, -pageY);// For Drawing Shifting
                        Rectangle printArea = new Rectangle(pageX, pageY, printAreaWidth, printAreaHeight);
                        List<ITextObject> metafileData = circuitView.GetDrawingViewBetweenPrintAreaForTextObject(printArea);
                        List<IFBEntityView> metafileData1 = circuitView.GetDrawingViewBetweenPrintArea(printArea);

                        // Only areas with items or text become pages, and they are numbered 1, 2,
                        // 3... with no gaps.
                        if (metafileData1.Count > 0 || metafileData.Count > 0)
                        {
                            var saveData = new Dictionary<Point, List<IFBEntityView>>();
                            saveData.Add(point, metafileData1);
                            mapPageNumberDrawingItem.Add(totalCountOfPages, saveData);

                            var saveDataTextObject = new Dictionary<Point, List<ITextObject>>();
                            saveDataTextObject.Add(point, metafileData);
                            mapPageNumberDrawingTextObjectItem.Add(totalCountOfPages, saveDataTextObject);

                            listOfRectangle.Add(printArea);
                            ++totalCountOfPages;
                        }
                        totalPage++;
                        pageX += printAreaWidth;
                    }
                    pageY += printAreaHeight;
                }
                // An empty diagram still gets one blank page at the origin, so totalCountOfPages
                // reaches at least 2 and totalPages at least 1.
                if (listOfRectangle.Count == 0)
                {
                    Rectangle printArea = new Rectangle(0, 0, printAreaWidth, printAreaHeight);
                    listOfRectangle.Add(printArea);
                    ++totalCountOfPages;
                }
                if (totalCountOfPages > 1)
                {
                    // totalCountOfPages is one past the last page number, so subtracting 1 gives
                    // the page count.
                    totalPages = totalCountOfPages - 1;
                }
            }
            else
            {
                // listOfPagesToBePrinted is replaced only in this branch; the GeneralSettings
                // branch leaves it as the previous run left it.
                listOfPagesToBePrinted = new List<Rectangle>();
                for (int verticlePages = 0; verticlePages < pageCountY; verticlePages++)
                {
                    pageX = 0;
                    for (int horizondalPages = 0; horizondalPages < pageCountX; horizondalPages++)
                    {
                        Point point = new Point(-pageX, -pageY);// For Drawing Shifting
                        Rectangle printArea = new Rectangle(pageX, pageY, printAreaWidth, printAreaHeight);
                        List<ITextObject> metafileData = circuitView.GetDrawingViewBetweenPrintAreaForTextObject(printArea);
                        if (circuitView.GetDrawingViewBetweenPrintArea(printArea).Count > 0
                            || metafileData.Count > 0)
                        {
                            // The first pass only collects which areas have content; page numbers
                            // are assigned in the third pass below.
                            if (!listOfRectangle.Contains(printArea))
                            {
                                listOfRectangle.Add(printArea);
                            }
                            ++totalCountOfPages;
                        }
                        totalPage++;
                        pageX += printAreaWidth;
                    }
                    pageY += printAreaHeight;
                }
                if (listOfRectangle.Count == 0)
                {
                    Rectangle printArea = new Rectangle(0, 0, printAreaWidth, printAreaHeight);
                    listOfRectangle.Add(printArea);
                    ++totalCountOfPages;
                }
                listOfRectangle = listOfRectangle.OrderBy(a => a.X).ToList();
                listOfRectangeByCoordinateX = listOfRectangle.OrderBy(a => a.X).ToList();
                listOfRectangeByCoordinateY = listOfRectangle.OrderBy(a => a.Y).ToList();
                // Width and height here hold the right and bottom edges of the content (last X or
                // Y plus one area), not a size; with content at X 0 and X 1600 and width 800, the
                // right edge is 2400.
                Rectangle rectangle = new Rectangle(listOfRectangeByCoordinateX[0].X, listOfRectangeByCoordinateY[0].Y,
                    listOfRectangeByCoordinateX[listOfRectangeByCoordinateX.Count - 1].X + printAreaWidth,
                    listOfRectangeByCoordinateY[listOfRectangeByCoordinateY.Count - 1].Y + printAreaHeight);
                foreach (Rectangle screenSize in availableScreensInfo.Values)
                {
                    // Picks every grid page whose top-left falls inside the content bounds, so
                    // empty pages between content pages are printed too.
                    if ((screenSize.X >= rectangle.X) && (screenSize.Y >= rectangle.Y)
                        && (screenSize.X < rectangle.Width) && (screenSize.Y < rectangle.Height))
                    {
                        listOfPagesToBePrinted.Add(screenSize);
                    }
                }
                // Every picked page counts, whether or not it has content.
                totalPages = listOfPagesToBePrinted.Count;
                totalPage = 0;
                pageX = 0;
                pageY = 0;
                totalCountOfPages = 1;
                // Third pass over the grid assigns page numbers: content pages get stored items
                // and offsets, and empty pages inside the bounds only take a number. For example,
                // three areas across with content in the first and third give pages 1 and 3 with
                // data, and page 2 without.
                for (int verticlePages = 0; verticlePages < pageCountY; verticlePages++)
                {
                    pageX = 0;
                    for (int horizondalPages = 0; horizondalPages < pageCountX; horizondalPages++)
                    {
                        Point point = new Point(-pageX, -pageY);// For Drawing Shifting
                        Rectangle printArea = new Rectangle(pageX, pageY, printAreaWidth, printAreaHeight);
                        List<ITextObject> metafileData = circuitView.GetDrawingViewBetweenPrintAreaForTextObject(printArea);
                        List<IFBEntityView> metafileData1 = circuitView.GetDrawingViewBetweenPrintArea(printArea);
                        if (metafileData1.Count > 0 || metafileData.Count > 0)
                        {
                            var saveData = new Dictionary<Point, List<IFBEntityView>>();
                            var saveDataTextObject = new Dictionary<Point, List<ITextObject>>();
                            saveData.Add(point, metafileData1);
                            saveDataTextObject.Add(point, metafileData);
                            mapPageNumberDrawingItem.Add(totalCountOfPages, saveData);
                            mapPageNumberDrawingTextObjectItem.Add(totalCountOfPages, saveDataTextObject);
                            if (!listOfRectangle.Contains(printArea))
                            {
                                listOfRectangle.Add(printArea);
                            }
                            ++totalCountOfPages;
                        }
                        else if (listOfPagesToBePrinted.Contains(printArea))
                        {
                            ++totalCountOfPages;
                        }
                        totalPage++;
                        pageX += printAreaWidth;
                    }
                    pageY += printAreaHeight;
                }
            }
        }

        /// <summary>
        /// Replaces the dialog's stock print and close buttons with ones that call this class, and
        /// adds the settings button. The lookups use the dialog's internal control names. If
        /// "toolStrip1" is not found (Mono's dialog has a tool bar of its own), the stock buttons stay.
        /// </summary>
        private void UpdatePrintPreviewDialogControls(PrintPreviewDialog printPreviewDlg)
        {
            ToolStrip strip = new ToolStrip();
            strip.Name = "wrongToolStrip";
            foreach (Control item in printPreviewDlg.Controls)
            {
                if (item.Name.Equals("toolStrip1"))
                {
                    strip = item as ToolStrip;
                    break;
                }
            }
            // No tool strip found: the dialog keeps its stock buttons, which print through
            // printDoc without going through PrintDocument.
            if (strip.Name == "wrongToolStrip")
            {
                return;
            }
            ToolStripButton newPrintButton = new ToolStripButton();
            ToolStripButton closeButton = new ToolStripButton();
            foreach (ToolStripItem item in strip.Items)
            {
                if (item.Name.Equals("printToolStripButton"))
                {
                    newPrintButton = item as ToolStripButton;
                }
                if (item.Name.Equals("closeToolStripButton"))
                {
                    closeButton = item as ToolStripButton;
                }
                if (item.Name.Equals("pageToolStripLabel")) //to change name of page no
                    item.Text = XMLResourceManager.Default.GetMLString("PAGE_2");
            }
            //Remove existing
            strip.Items.Remove(newPrintButton);
            //New Print Button
            ToolStripButton addNewPrintButton = new ToolStripButton();
            addNewPrintButton.ImageIndex = newPrintButton.ImageIndex;
            addNewPrintButton.Visible = true;
            addNewPrintButton.Click += new EventHandler(newPrintButton_Click);
            strip.Items.Insert(0, addNewPrintButton);

            //Remove close
            strip.Items.Remove(closeButton);
            //New close Button
            ToolStripButton addNewCloseButton = new ToolStripButton();
            addNewCloseButton.Text = XMLResourceManager.Default.GetMLString("CLOSE_0");
            addNewCloseButton.ImageIndex = closeButton.ImageIndex;
            addNewCloseButton.Visible = true;
            addNewCloseButton.Click += new EventHandler(newCloseButton_Click);
            // Positions 0, 9 and 12 are counted in the dialog's tool strip after the stock buttons
            // have been removed.
            strip.Items.Insert(9, addNewCloseButton);

            //New setingButton
            newPrintSettingButton.Visible = true;
            ///within application resources works properly but should be shown like windows screens
            newPrintSettingButton.Text = XMLResourceManager.Default.GetMLString("ITEM_SETTING_LADDER");
            newPrintSettingButton.ImageIndex = newPrintSettingButton.ImageIndex;
            strip.Items.Insert(12, newPrintSettingButton);
            // Removing before adding keeps the shared settings button to one handler, however many
            // previews are opened.
            newPrintSettingButton.Click -= new EventHandler(newPrintSettingButton_Click);
            newPrintSettingButton.Click += new EventHandler(newPrintSettingButton_Click);
        }

        private void newCloseButton_Click(object sender, EventArgs e)
        {
            printPreviewDlg.Close();
        }

        /// <summary>
        /// Printing from the preview toolbar shows the printer dialog; cancelling it may reopen the
        /// preview, as PrintDocument explains.
        /// </summary>
        private void newPrintButton_Click(object sender, EventArgs e)
        {
            PrintDocument();
        }

        /// <summary>
        /// Shows the button as pressed while the settings dialog is open; if the settings are
        /// accepted, PrintPreview closes this dialog and opens a new one rebuilt from the saved
        /// settings.
        /// </summary>
        private void newPrintSettingButton_Click(object sender, EventArgs e)
        {
            newPrintSettingButton.Checked = true;
            if (PrintSettings())
            {
                newPrintSettingButton.Checked = false;
                newPrintSettingButton.Enabled = false;
                newPrintSettingButton.Enabled = true;
                PrintPreview();
            }
            newPrintSettingButton.Checked = false;
        }

        /// <summary>
        /// Only the left mouse button starts printing.
        /// </summary>
        private void newPrintButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                PrintDocument();
            }
        }

        /// <summary>
        /// this method opens Print Dialog and accepts Print Settings from the user
        /// </summary>
        public bool PrintSettings()
        {
            // The main diagram must also implement IProgramEditor, otherwise this cast throws.
            IDialogManager printDialog = new dialogManager();
            IProgramEditor fbd = (IProgramEditor)mainForm.FBDScreenManager.GetMainCircuitDaigram();
            // If the dialog returns false, nothing is saved and callers do not rebuild the
            // preview.
            if (!printDialog.ShowPrintSettingsDialogInFBD(fbd))
            {
                return false;
            }
            // Saved through LadderSerialiser, the same serializer that ApplyPrintPreviewSettings
            // reads settings back from.
            new LadderSerialiser().WriteFBDPrintSettings(fbd.PrintSettings);
            return true;
        }

        /// <summary>
        /// Fills availableScreensInfo with every grid page; portrait holds the horizontal page
        /// count and landscape the vertical one. For example, 2 across by 2 down gives keys 0 to 3
        /// with origins (0,0), (800,0), (0,1100) and (800,1100) for 800x1100 areas.
        /// </summary>
        private void GetScreenRectangleInfo()
        {
            // Cleared first, because Add throws on a key that is already present and the keys
            // restart at 0 on each call.
            availableScreensInfo.Clear();
            int portrait = FBDGlobalSettings.Settings.HorizontalPages;
            int landscape = FBDGlobalSettings.Settings.VerticlePages;
            int printAreaWidth = FBDGlobalSettings.Settings.PagePrintAreaWidth;
            int printAreaHeight = FBDGlobalSettings.Settings.PagePrintAreaHeight;
            int pageY = 0;
            int pageX = 0;
            int counter = 0;
            for (int index2 = 0; index2 < landscape; index2++)
            {
                pageX = 0;
                for (int index1 = 0; index1 < portrait; index1++)
                {
                    Rectangle rectangle = new Rectangle(pageX, pageY, printAreaWidth, printAreaHeight);
                    availableScreensInfo.Add(counter, rectangle);
                    ++counter;
                    pageX += printAreaWidth;
                }
                pageY += printAreaHeight;
            }
        }
        #endregion private methods
    }
}
