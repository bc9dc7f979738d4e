/*
 * Turns the selected project settings into one HTML document, then prints it through a hidden
 * WebBrowser, shows a print preview, or saves it as a Word file through Word automation.
 * printDocument shows a modal progress dialog while a BackgroundWorker runs PreparePrintContent.
 * That method transforms each checked section's serialized data with its XSLT file and joins the
 * results into htmlStr. PrintPage writes the page setup into the Internet Explorer PageSetup
 * registry key, wraps htmlStr in the PrintPageFrame.html template and loads it, and its
 * DocumentCompleted handler opens the preview, the print dialog or a save dialog. For Word output
 * the handler runs the progress dialog a second time with isWordProgress set, so the worker
 * converts the same htmlStr with TransferToDoc.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using Microsoft.Office.Interop.Word;
using Microsoft.Win32;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using GartaVan;
using GartaVan.Print;
using GartaVan.MQTT;
using WindLDR.Globals.Enums;

namespace WindOINV3
{
    public partial class PrintManager
    {
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize",
                   ExactSpelling = true,
                   CharSet = CharSet.Ansi,
                   SetLastError = true)]
        private static extern int SetProcessWorkingSetSize([In] IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);

        /// <summary>
        /// Passed to PrintCommonManager in the constructor, so other print code looks up localized
        /// strings with a fallback through this instance.
        /// </summary>
        Func<string, string, string> GetMLStringWithDefault = (key, defaultValue) =>
        {
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString(key, defaultValue);
        };

        /// <summary>
        /// Same as GetMLStringWithDefault but without a fallback value; also handed to
        /// PrintCommonManager.
        /// </summary>
        Func<string, string> GetMLString = (key) =>
        {
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString(key);
        };

        /// <summary>
        /// Settings for the whole run: which sections to print, the header and footer, the margins,
        /// the registry snapshot and whether to output Word.
        /// </summary>
        private PrintSettingsCDC printsettingCDC;

        /// <summary>
        /// The output HTML XML string 
        /// </summary>
        private string htmlStr;
        /// <summary>
        /// XSLT base names indexed by section number 0 to 20; the numbers added in
        /// PreparePrintContent and passed to GetHTMLString must match this order.
        /// </summary>
        private string[] xsltFiles;
        /// <summary>
        /// True when printing from the application menu; PrintPage then always snapshots the
        /// registry and restores it afterwards.
        /// </summary>
        private bool ifFromAppliMenu;

        /// <summary>
        /// if output print from printpreview form, set true
        /// </summary>
        private bool ifFromPreview;
        /// <summary>
        /// True when the print settings dialog has already filled RegeditArray and written the IE
        /// page setup, so PrintPage skips that step unless ifFromAppliMenu is set.
        /// </summary>
        private bool hasSetRegeditData;
        /// <summary>
        /// Chosen once per run by CheckIfWordPrint; it decides which cover XSLT and which page
        /// separators GetHTMLString emits.
        /// </summary>
        private bool isWordOutput;
        /// <summary>
        /// Form that temporarily hosts the hidden WebBrowser and is maximized during a preview.
        /// </summary>
        private Form printForm;
        private BackgroundWorker backGroundWorker;
        /// <summary>
        /// Modal dialog shown by StartProgressCounting; it is created once in printDocument and
        /// reused for the Word pass.
        /// </summary>
        private PrintSettingsDialogProgressDlg progressBar;
        /// <summary>
        /// Target path chosen in the save dialog, read by the worker during the Word pass.
        /// </summary>
        private string wordFileName;
        /// <summary>
        /// Selects the worker job: false builds htmlStr with PreparePrintContent, true converts it
        /// with TransferToDoc. DocumentCompleted sets it to true before the second progress run.
        /// </summary>
        private bool isWordProgress;
        /// <summary>
        /// While true, ProgressBar_FormClosing cancels any close of the progress dialog; every job
        /// and error path sets it back to false so RunWorkerCompleted can close it.
        /// </summary>
        private bool isExcuting;

        //used to add enter in word page
        private bool onState;
        private Stack<eImage> onOFFStack;

        private string filePath;

        public PrintManager(PrintSettingsCDC settingCDC)
        {
            // The settings object is kept by reference, so RegeditArray changes made in PrintPage
            // are visible to the caller.
            printsettingCDC = settingCDC;
            xsltFiles = new string[]
            {
                "CoverStyle",
                "ProjectSettingStyle",
                "AlarmLogSettingStyle",
                "DataLogSettingStyle",
                "FileOperationLogDataStyle",
                "RecipeSettingStyle",
                "DataCopySettingStyle",
                "PreventiveMaintenanceStyle",
                "EmailSettingStyle",
                "SNSSettingStyle",
                "FileTransferStyle",
                "FTPServerManagerStyle",
                "SoundSettingsStyle",
                "MultimediaSettingsStyle",
                "UserAccountSettingStyle",
                "SecuritySettingStyle",
                "GlobalScriptSettingStyle",
                "ScriptManagerStyle",
                "TextManagerStyle",
                "TagEditorStyle",
                "ScreenSettingStyle"
            };

            // Builds the temporary folder path followed by a SCREEN subfolder with a trailing
            // separator.
            this.filePath = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "SCREEN\\";
            isWordProgress = false;

            // Publishes this instance's helpers to the shared PrintCommonManager instance; each
            // new PrintManager assigns these hooks again.
            PrintCommonManager.Instance.FuncGetOutputCheckboxString = this.GetOutputCheckboxString;
            PrintCommonManager.Instance.FuncGetOutputRadioString = this.GetOutputRadioString;
            PrintCommonManager.Instance.FuncGetMLString = this.GetMLString;
            PrintCommonManager.Instance.FuncGetMLStringWithDefault = this.GetMLStringWithDefault;
            PrintCommonManager.Instance.FuncPayloadDataType = this.PayloadDataType;
        }

        /// <summary>
        /// Runs the full flow synchronously: build the HTML behind a progress dialog, then load and
        /// print it. It returns only after the browser has been removed.
        /// </summary>
        public void printDocument(bool fromAppMenu, Form form, bool fromPreview = false, bool setRegedit = false)
        {
            // The factory creates a dialog of the type set just before, so the type must be
            // assigned first.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PrintSettingsDialogProgressDlg;
            progressBar = (PrintSettingsDialogProgressDlg)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(progressBar);

            printForm = form;
            ifFromAppliMenu = fromAppMenu;
            ifFromPreview = fromPreview;
            // Must be set before StartProgressCounting, because PreparePrintContent and
            // GetHTMLString read it on the worker thread.
            isWordOutput = CheckIfWordPrint(printsettingCDC);
            hasSetRegeditData = setRegedit;

            // The backup timer is held off for the whole run, because both StartProgressCounting
            // and PrintPage block until their work ends.
            WINDLDR.MainController.Instance.EnableBackupTimer(false);

            // Blocks in ShowDialog until the worker has built htmlStr and the dialog closes. Only
            // then can PrintPage use the finished string.
            StartProgressCounting();
            PrintPage();

            WINDLDR.MainController.Instance.EnableBackupTimer(true);

        }

        /// <summary>
        /// Set background work thread to output Word or show print string behind the progress bar
        /// </summary>
        private void StartProgressCounting()
        {
            // A new worker is made on each call, so the first (HTML) and second (Word) passes
            // never share event handlers.
            backGroundWorker = new BackgroundWorker();
            backGroundWorker.WorkerReportsProgress = true;
            backGroundWorker.WorkerSupportsCancellation = false;

            backGroundWorker.DoWork += new DoWorkEventHandler(BackGroundWorker_DoWork);
            backGroundWorker.ProgressChanged += new ProgressChangedEventHandler(BackGroundWorker_ProgressChanged);
            backGroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackGroundWorker_RunWorkerCompleted);
            // This handler is added to the same progressBar object on every call, so on the Word
            // pass it is attached twice. Both copies read the same isExcuting flag.
            progressBar.FormClosing += new FormClosingEventHandler(ProgressBar_FormClosing);

            // The worker is started before the dialog is shown. RunWorkerCompleted is raised on
            // the UI thread through its message loop, so it runs once ShowDialog is pumping and
            // then closes the dialog.
            backGroundWorker.RunWorkerAsync();

            //If is Word Progress show 'Output Word' string else 'Print' string
            if (isWordProgress)
            {
                //Set 'Output Word' string according to selected language
                progressBar.lblComment.Text = XMLResourceManager.Default.GetMLString("WNV_PRINT_PROGRESS_COMMENT_WORD_50");
            }
            else
            {
                //Set 'Print' string according to selected language
                progressBar.lblComment.Text = XMLResourceManager.Default.GetMLString("WNV_PRINT_PROGRESS_COMMENT_PRINT_50");
            }

            // Modal call: it returns when RunWorkerCompleted closes the dialog after isExcuting
            // has gone back to false.
            progressBar.ShowDialog();
        }

        private void BackGroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // This is the same worker created in StartProgressCounting; it is passed on so the
                // job can report progress.
                BackgroundWorker worker = sender as BackgroundWorker;

                //If wordProgress = true the start 'TransferToDoc'
                if (isWordProgress)
                {
                    // Converts the finished htmlStr into the Word file chosen in the save dialog.
                    TransferToDoc(htmlStr, wordFileName, worker);
                }
                else//else start 'PreparePrintContent'
                {
                    PreparePrintContent(worker);
                }
            }
            catch (Exception ex)
            {
                // The error is logged rather than rethrown. Clearing isExcuting below lets the
                // progress dialog close in RunWorkerCompleted.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                isExcuting = false;

                // When Word output was requested, a failure here is reported as a Word problem the
                // user must repair.
                if (this.printsettingCDC.IfOutputWord)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PRINT_WORD_MANAGER_NEED_REPAIR"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void BackGroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Runs on the UI thread, so the dialog's controls can be updated directly; any
                // exception is only logged.
                progressBar.printingProgressBar.Value = e.ProgressPercentage;
                progressBar.printingProgressBar.Text = e.ProgressPercentage.ToString() + "%";
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void BackGroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Closing succeeds because every job sets isExcuting to false before it returns.
                progressBar.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void ProgressBar_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Stops the user, or an early Close call, from dismissing the dialog while a job
                // is still writing htmlStr or the Word file.
                if (isExcuting)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Runs on the worker thread and fills htmlStr with the output of each checked section, in
        /// index order, reporting progress as it goes.
        /// </summary>
        private void PreparePrintContent(BackgroundWorker worker = null)
        {
            this.isExcuting = true;

            // Section indexes to print, in the order of xsltFiles; each index later selects both
            // the data object and its XSLT file.
            List<int> checkboxStates = new List<int>();

            if (printsettingCDC.Cover == eCheckState.E_CHECKED) checkboxStates.Add(0);//Cover
            if (printsettingCDC.ProjectSetting == eCheckState.E_CHECKED) checkboxStates.Add(1);//ProjectSetting
            if (printsettingCDC.AlarmLogSetting == eCheckState.E_CHECKED) checkboxStates.Add(2);//AlarmLogSetting
            if (printsettingCDC.DataLogSetting == eCheckState.E_CHECKED) checkboxStates.Add(3);//DataLogSetting
            if (printsettingCDC.OperationLogSetting == eCheckState.E_CHECKED) checkboxStates.Add(4);//OperationLogSetting
            if (printsettingCDC.RecipeSetting == eCheckState.E_CHECKED) checkboxStates.Add(5);//RecipeSetting
            // Data copy, SNS, sound and multimedia sections are added only when the current OI
            // type also supports the feature, even if they are checked.
            if (printsettingCDC.DataCopySetting == eCheckState.E_CHECKED && CurrentOITypeHelper.Instance.CurrentOIType.IsDataCopyEnabled()) checkboxStates.Add(6);//DataCopySetting
            if (printsettingCDC.PreventiveMaintenanceSettings == eCheckState.E_CHECKED) checkboxStates.Add(7);//PreventiveMaintenanceSetting
            if (printsettingCDC.EmailSetting == eCheckState.E_CHECKED) checkboxStates.Add(8);//EmailSetting
            if (printsettingCDC.SNSSetting == eCheckState.E_CHECKED && CurrentOITypeHelper.Instance.CurrentOIType.IsSNSEnabled()) checkboxStates.Add(9);//SNSSetting
            if (printsettingCDC.FileTransfer == eCheckState.E_CHECKED) checkboxStates.Add(10);//FileTransfer
            if (printsettingCDC.FtpServerManager == eCheckState.E_CHECKED) checkboxStates.Add(11);//FtpServerManager
            if (printsettingCDC.SoundSettings == eCheckState.E_CHECKED && CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable()) checkboxStates.Add(12);//SoundSettings
            if (printsettingCDC.MultimediaSettings == eCheckState.E_CHECKED && CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable()) checkboxStates.Add(13);//MultimediaSettings
            if (printsettingCDC.UserAccount == eCheckState.E_CHECKED) checkboxStates.Add(14);//UserAccount
            if (printsettingCDC.SecuritySetting == eCheckState.E_CHECKED) checkboxStates.Add(15);//SecuritySetting
            if (printsettingCDC.GlobalScript == eCheckState.E_CHECKED) checkboxStates.Add(16);//GlobalScript
            if (printsettingCDC.ScriptManager == eCheckState.E_CHECKED) checkboxStates.Add(17);//ScriptManager
            if (printsettingCDC.TextManager == eCheckState.E_CHECKED) checkboxStates.Add(18);//TextManager
            if (printsettingCDC.TagEditor == eCheckState.E_CHECKED) checkboxStates.Add(19);//TagEditor
            if (printsettingCDC.Screens == eCheckState.E_CHECKED) checkboxStates.Add(20);//Screen

            // Reset before building, so with nothing checked the page frame is loaded with an
            // empty body.
            htmlStr = string.Empty;

            // This guard also keeps the division below from dividing by zero.
            if (checkboxStates.Count > 0)
            {
                // Integer step per section; for example, 3 sections give 33.
                int progressPrc = 100 / checkboxStates.Count;
                int progNum = 0;

                //Get all checked item's formated xml data into htmlStr
                checkboxStates.ForEach(chk =>
                {
                    htmlStr += GetHTMLString(chk);
                    progNum += progressPrc;

                    // Reports the running total until the remainder is smaller than the section
                    // count, then reports 100. With 3 sections: 33 (67 ≥ 3), 66 (34 ≥ 3), then 99
                    // leaves 1 < 3, so 100 is reported.
                    worker.ReportProgress((100 - progNum >= checkboxStates.Count) ? progNum : 100);
                });

                int delPos = 0;

                // Only Word output ends each non-cover section with a PageNext break, so only then
                // is there a trailing break to trim.
                if (isWordOutput)
                {
                    delPos = htmlStr.LastIndexOf("<br class=\"PageNext\"/>");
                }

                // When a PageNext break exists, the last one is cut off so Word does not start an
                // empty final page. Otherwise, for example when only the cover is printed, the
                // section marker is removed so no section break is inserted.
                if (delPos > 0)
                {
                    htmlStr = htmlStr.Substring(0, delPos);
                }
                else
                {
                    htmlStr = htmlStr.Replace("AddSectionForWordPrint-2017", string.Empty);
                }
            }

            this.isExcuting = false;
        }

        //print template file Instead of xml, set the Header,Footer and page margin in IE registry so that the browser can print with this config
        private void PrintPage()
        {
            // A hidden browser renders the HTML, and its built-in print, preview and page setup
            // support does the printing.
            WebBrowser printBrowser = new WebBrowser();
            printForm.Controls.Add(printBrowser);
            printBrowser.ScrollBarsEnabled = false;
            printBrowser.Visible = false;
            printBrowser.DocumentCompleted += PrintBrowser_DocumentCompleted;

            // OpenSubKey returns null when the key is missing, so the key is created first; the
            // writable open below needs it to exist.
            using (RegistryKey existingKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Internet Explorer\PageSetup", true))
            {
                if (existingKey == null)
                {
                    using (Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\PageSetup", RegistryKeyPermissionCheck.ReadWriteSubTree))
                    {
                    }
                }
            }

            // Opened writable because settings are written before loading and the snapshot may be
            // written back after printing.
            using (RegistryKey reg = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Internet Explorer\PageSetup", true))
            {
                //if from project menu, user can set browser options, set the printsettingCDC.RegeditArray
                //which will be changed to user set browser options after printing
                //if from print setting dialog, after setting IE options in dialog, no need to set RegeditArray again, cause it was set in print setting dialog
                if (ifFromAppliMenu || !hasSetRegeditData)
                {
                    // Snapshot of the current IE page setup values as strings, so they can be put
                    // back after an application-menu print.
                    printsettingCDC.RegeditArray.Clear();
                    if (reg.GetValueNames().Length != 0)
                    {
                        foreach (string name in reg.GetValueNames())
                        {
                            printsettingCDC.RegeditArray.Add(name, reg.GetValue(name).ToString());
                        }
                    }
                    // IE reads the page setup values named here when it prints, so the output uses
                    // these margins, header and footer.
                    reg.SetValue("footer", printsettingCDC.Footer);
                    // Need to update project name - if the header is only configured as date and time
                    string headerString = printsettingCDC.Header;
                    // The header is rewritten when it is exactly "&b&d", or when it ends with
                    // "&b&d" and does not start with "&". For example, "Anything&b&d" becomes the
                    // project name followed by "&b&d"; any text before the codes is replaced.
                    if (headerString == "&b&d" || (headerString.EndsWith("&b&d") && !headerString.StartsWith("&")))
                    {
                        headerString = WNVManager.Default.projectSettingCDC.ProjectName + "&b&d";
                    }

                    reg.SetValue("header", headerString);

                    // Margins are stored as the setting strings; TransferToDoc parses the same
                    // strings as inches.
                    reg.SetValue("margin_bottom", printsettingCDC.MarginBottom);
                    reg.SetValue("margin_left", printsettingCDC.MarginLeft);
                    reg.SetValue("margin_right", printsettingCDC.MarginRight);
                    reg.SetValue("margin_top", printsettingCDC.MarginTop);

                    reg.SetValue("Print_Background", printsettingCDC.PrintBackground);
                    reg.SetValue("Shrink_To_Fit", printsettingCDC.ShrinkToFit);
                }

                // The section HTML is inserted just before the closing body tag of this frame
                // template, placed under configurationData\PrintXSLT next to the executable.
                string tempStr = System.IO.File.ReadAllText(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\configurationData\PrintXSLT\PrintPageFrame.html");
                htmlStr = tempStr.Insert(tempStr.IndexOf("</body>"), htmlStr);

                // Setting DocumentText loads the page asynchronously; DocumentCompleted fires once
                // it has loaded.
                printBrowser.DocumentText = htmlStr;

                // Pumps messages until loading is complete. DocumentCompleted runs inside this
                // loop, so printing, the preview or the whole Word pass finishes before the
                // registry is restored and the browser is disposed.
                while (printBrowser.ReadyState != WebBrowserReadyState.Complete)
                {
                    System.Windows.Forms.Application.DoEvents();
                }

                // Only the application-menu path puts the snapshot back; otherwise the values
                // written above stay in the registry.
                if (ifFromAppliMenu)
                {
                    if (printsettingCDC.RegeditArray.Keys.Count > 0)
                    {
                        foreach (string key in printsettingCDC.RegeditArray.Keys)
                        {
                            reg.SetValue(key, printsettingCDC.RegeditArray[key]);
                        }
                    }
                }
                reg.Close();
            }
            // The browser was only needed for this run, so it is taken off the form and disposed.
            printForm.Controls.Remove(printBrowser);
            printBrowser.Dispose();
        }

        private void PrintBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                // A print started from the preview form opens the browser's print preview; the
                // form is maximized while it is open and then returns to its earlier window state.
                if (ifFromPreview)
                {
                    FormWindowState preState = printForm.WindowState;
                    printForm.WindowState = FormWindowState.Maximized;
                    (sender as WebBrowser).ShowPrintPreviewDialog();
                    printForm.WindowState = preState;
                }
                //不是从printPreview发起的打印，直接调用IE打印
                else if (printsettingCDC.IfOutputWord && !ifFromAppliMenu)
                {
                    // Word output is offered only when the run did not start from the application
                    // menu.
                    System.Windows.Forms.SaveFileDialog wordFile = new System.Windows.Forms.SaveFileDialog();
                    wordFile.Filter = XMLResourceManager.Default.GetMLString("WNV_PRINT_WORD_TYPE_50");
                    wordFile.FileName = WNVManager.Default.projectSettingCDC.ProjectName + ".docx";

                    // The dialog result is written by the STA thread and read after Join, so no
                    // locking is needed.
                    DialogResult result = DialogResult.None;
                    // SaveFileDialog needs an STA thread, so it runs on its own thread.
                    Thread workDialogThread = new Thread(() => { result = wordFile.ShowDialog(); });
                    // The apartment state must be set before Start; setting it later throws.
                    workDialogThread.SetApartmentState(ApartmentState.STA);
                    workDialogThread.Start();
                    // Waits until the user closes the dialog.
                    workDialogThread.Join();

                    if (result == DialogResult.OK)
                    {
                        // Appends the extension when it is missing or different; for example,
                        // "report.doc" becomes "report.doc.docx".
                        if (Path.GetExtension(wordFile.FileName) != ".docx")
                        {
                            // Extenstion ".docx" is added if it does not exist, which is a fix for word document wont open for Win7 only.
                            wordFile.FileName = wordFile.FileName + ".docx";
                        }

                        this.wordFileName = wordFile.FileName;
                        // Switches the next worker run to TransferToDoc. The flag stays true, so
                        // any later StartProgressCounting call on this instance also converts to
                        // Word.
                        this.isWordProgress = true;
                        // Runs the second, blocking progress pass inside this handler, which is
                        // itself running inside PrintPage's DoEvents loop.
                        StartProgressCounting();
                    }
                }
                else
                {
                    (sender as WebBrowser).ShowPrintDialog();
                    // After an application-menu print, this waits one second before control
                    // returns to PrintPage, which then restores the registry snapshot.
                    if (ifFromAppliMenu) Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                // Errors from printing or the save dialog are only logged, and PrintPage goes on
                // with cleanup.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Runs on the worker thread. It writes the HTML to a temporary file, opens it in Word,
        /// applies the margins, header, footer and section break, embeds linked pictures and saves
        /// the result to fileName as a Word document.
        /// </summary>
        private void TransferToDoc(string xml, string fileName, BackgroundWorker worker = null)
        {
            this.isExcuting = true;

            Microsoft.Office.Interop.Word._Application app;
            Microsoft.Office.Interop.Word._Document doc;
            string path;

            // Ends any WINWORD process with an empty main window title before a new Word instance
            // is started.
            foreach (Process p in Process.GetProcessesByName("WINWORD"))
            {
                if (p.MainWindowTitle == "")
                {
                    p.Kill();
                }
            }
            worker.ReportProgress(5);

            // A new Word instance per conversion; the finally block closes the document and quits
            // it.
            app = new Microsoft.Office.Interop.Word.Application();
            doc = new Microsoft.Office.Interop.Word.Document();
            // Word opens the HTML from a fixed temp.html file in the temporary folder; it is
            // replaced here and deleted in the finally block.
            path = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "temp.html";

            try
            {
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }
                // Written as UTF-8 so non-ASCII text in the settings survives the round trip
                // through Word.
                System.IO.File.WriteAllText(path, xml, Encoding.UTF8);
                worker.ReportProgress(15);

                object filePath = path;
                object fileType1 = Microsoft.Office.Interop.Word.WdOpenFormat.wdOpenFormatAuto;
                // wdOpenFormatAuto lets Word detect the HTML format itself.
                doc = app.Documents.Open(ref filePath, ref fileType1);
                worker.ReportProgress(30);

                //Whatever what modification was made in word file, no impact on the Html File 
                doc.ActiveWindow.View.Type = Microsoft.Office.Interop.Word.WdViewType.wdPrintView;//设置视图为页面视图
                // Sets 100% zoom and one page column for the window of the opened document.
                doc.ActiveWindow.ActivePane.View.Zoom.Percentage = 100;//视图缩减比
                doc.ActiveWindow.ActivePane.View.Zoom.PageColumns = 1;//页面分割

                //Change page margins acoording to printsettingCDC.Margin
                doc.PageSetup.BottomMargin = app.InchesToPoints(float.Parse(printsettingCDC.MarginBottom, CultureInfo.InvariantCulture));
                // Margin strings are read as inches with the invariant culture and converted to
                // points; for example, "0.75" gives 54 points.
                doc.PageSetup.TopMargin = app.InchesToPoints(Single.Parse(printsettingCDC.MarginTop, CultureInfo.InvariantCulture));
                doc.PageSetup.LeftMargin = app.InchesToPoints(Single.Parse(printsettingCDC.MarginLeft, CultureInfo.InvariantCulture));
                doc.PageSetup.RightMargin = app.InchesToPoints(Single.Parse(printsettingCDC.MarginRight, CultureInfo.InvariantCulture));
                // The header sits one third of the top margin from the edge and the footer half of
                // the bottom margin; a top margin of "0.75" gives 18 points.
                doc.PageSetup.HeaderDistance = app.InchesToPoints(Single.Parse(printsettingCDC.MarginTop, CultureInfo.InvariantCulture)) / 3;
                doc.PageSetup.FooterDistance = app.InchesToPoints(Single.Parse(printsettingCDC.MarginBottom, CultureInfo.InvariantCulture)) / 2;

                worker.ReportProgress(40);
                

                // Missing.Value leaves optional COM parameters at Word's defaults.
                object missing = System.Reflection.Missing.Value;
                object findText_1 = "AddSectionForWordPrint-2017";
                object replaceText = string.Empty;//replace"AddSectionForWordPrint-2017" with "break" + Delete "AddSectionForWordPrint-2017"
                // Only ReplaceWith is given and not the Replace option, so this finds and selects
                // the first section marker without replacing it.
                if (app.Selection.Find.Execute(ref findText_1, ref missing,
                    ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref replaceText,
                    ref missing, ref missing, ref missing, ref missing, ref missing))
                {
                    // The selected marker is deleted and a next-page section break put in its
                    // place, so the cover becomes its own first section.
                    app.Selection.Delete(ref missing, ref missing);
                    object addNewSetAfter = WdBreakType.wdSectionBreakNextPage;
                    app.Selection.Range.InsertBreak(ref addNewSetAfter);
                }

                worker.ReportProgress(50);

                // The marker is present only when the cover is printed with other sections. A lone
                // cover therefore stays one section, and this case skips the header and footer.
                int sectionsCount = doc.Sections.Count;
                if (printsettingCDC.Cover == eCheckState.E_CHECKED && sectionsCount == 1)
                {
                    //if there is only 1 section then only the cover page is printed no need to set the header and footer
                }
                else
                {
                    // Breaking the link to the previous section lets the header and footer set
                    // below apply to the last section only, so the cover section does not get
                    // them.
                    Range docRange = doc.Range(ref missing, ref missing);
                    foreach (Section sec in docRange.Sections)
                    {
                        sec.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].LinkToPrevious = false;
                        sec.Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].LinkToPrevious = false;
                        sec.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Font.Size = 10;
                        sec.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Font.Bold = 0;
                    }
                    // Moves the view into the primary header, where the header table is added.
                    app.ActiveWindow.View.SeekView = WdSeekView.wdSeekPrimaryHeader;

                    string projectName = WNVManager.Default.projectSettingCDC.ProjectName;
                    // The date is fixed as yyyy/MM/dd with the invariant culture, whatever the
                    // user's regional settings.
                    string date = DateTime.Today.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                    // The header goes into the last section, which holds every page after the
                    // cover when a cover is printed.
                    Microsoft.Office.Interop.Word.Range headerRange = docRange.Sections[sectionsCount].Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
                    // A one-row, two-column table keeps the project name on the left and the date
                    // on the right on the same line.
                    Table tbl = doc.Tables.Add(headerRange, 1, 2, ref missing, ref missing);
                    tbl.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    tbl.Cell(1, 1).Range.Text = projectName;
                    tbl.Cell(1, 2).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                    tbl.Cell(1, 2).Range.Text = date;
                    tbl.Select();

                    // For every new page, add page numbers
                    app.ActiveWindow.View.SeekView = WdSeekView.wdSeekPrimaryFooter;
                    object pageAlignment = WdPageNumberAlignment.wdAlignPageNumberRight;
                    object format = true;

                    // Numbering restarts at 1 in the last section, so the first page after the
                    // cover is page 1.
                    docRange.Sections[sectionsCount].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].PageNumbers.RestartNumberingAtSection = true;
                    docRange.Sections[sectionsCount].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].PageNumbers.StartingNumber = 1;
                    docRange.Sections[sectionsCount].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].PageNumbers.Add(ref pageAlignment, ref format);
                }

                worker.ReportProgress(60);

                //to trim AlternateText and replace "?" with "."
                foreach (InlineShape s in doc.InlineShapes)
                {
                    // Only linked pictures are changed; they would otherwise depend on files that
                    // may not exist when the document is opened elsewhere.
                    if (s.Type == WdInlineShapeType.wdInlineShapeLinkedPicture)
                    {
                        // Selecting the shape places the cursor where the replacement picture is
                        // inserted through the selection.
                        s.Select();
                        // The alternative text is used as the picture's file path.
                        string strTemp = s.AlternativeText.Trim();
                        if (!string.IsNullOrEmpty(strTemp))
                        {
                            s.Delete();
                            // A "?" is changed to "." only when it appears after the first
                            // character.
                            if (strTemp.IndexOf("?") > 0)
                            {
                                strTemp = strTemp.Replace("?", ".");
                            }
                            // Inserts the file as an embedded picture at the spot of the deleted
                            // linked one.
                            app.Selection.InlineShapes.AddPicture(strTemp);
                        }
                    }
                }

                worker.ReportProgress(90);

                //save as Word file
                object missing1 = System.Type.Missing;
                // wdFormatDocumentDefault saves in Word's default format, matching the .docx name
                // chosen earlier.
                object saveAsFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDocumentDefault;
                object outputFileName = fileName;
                doc.SaveAs(ref outputFileName, ref saveAsFormat, ref missing1, ref missing1, ref missing1, ref missing1, ref missing1, ref missing1, ref missing1, ref missing1, ref missing1, ref missing1, ref missing1, ref missing1, ref missing1, ref missing1);
                worker.ReportProgress(100);
                this.isExcuting = false;
            }
            catch (Exception ex)
            {
                // The error is logged and shown, then isExcuting is cleared so the progress dialog
                // can close.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                MessageBox.Show(ex.Message);
                this.isExcuting = false;
            }
            finally
            {
                object wordAppEmp1 = System.Type.Missing;
                object wordAppEmp2 = System.Type.Missing;
                object wordAppEmp3 = System.Type.Missing;
                // Runs on every path, so the document and the Word instance are closed even after
                // a failure.
                doc.Close(ref wordAppEmp1, ref wordAppEmp2, ref wordAppEmp3);
                app.Quit(ref wordAppEmp3, ref wordAppEmp2, ref wordAppEmp1);

                doc = null;
                app = null;
                // The temporary HTML file is removed after Word has released it.
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }
            }
        }

        /// <summary>
        /// Serializes the data object for one section to XML, transforms it with that section's
        /// XSLT and wraps the result with the page separators needed for printing or for Word.
        /// </summary>
        private string GetHTMLString(int itemIndex)
        {
            // The same index selects both the data object and the XSLT name.
            object dataObject = GetPrintCDCData(itemIndex);
            // The Word cover uses its own CoverStyle_Word template; every other case takes its
            // name from xsltFiles.
            string xslPath = itemIndex == 0 && isWordOutput ? "CoverStyle_Word" : xsltFiles[itemIndex];

            // Templates are loaded from configurationData\PrintXSLT next to the executable, for
            // example CoverStyle.xslt for index 0.
            string xsltPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) +
                         @"\configurationData\PrintXSLT\" + xslPath + ".xslt";

            string htmlString = string.Empty;

            //transform object by xslt
            StringWriter strWriter = new StringWriter();
            XmlDocument doc = new XmlDocument();
            // Keeping whitespace stops the XSLT transform from producing stray blank lines.
            doc.PreserveWhitespace = true;//解决XSLT转换中解决空白行问题；
            XslCompiledTransform xslt = new XslCompiledTransform();

            //generate string by xml serialization
            XmlSerializer xmlSer = new XmlSerializer(dataObject.GetType());
            // XmlSerializer writes the object's public members as the XML that the XSLT template
            // reads.
            xmlSer.Serialize(strWriter, dataObject);
            strWriter.Close();

            doc.LoadXml(strWriter.ToString());

            //we just need the transformed string, the result will be a string, not a file,
            //so here we need the output param to be a stringWriter
            xslt.Load(xsltPath);
            // A fresh writer holds the transform output, because the first one contains the
            // serialized input.
            strWriter = new StringWriter();

            //use xsltpath to transform the to-be-printed object
            xslt.Transform(doc.CreateNavigator(), null, strWriter);
            strWriter.Close();

            htmlString = strWriter.ToString();
            // Removes everything up to and including the first "?>", which is the XML declaration
            // at the start of the transform output.
            htmlString = htmlString.Substring(htmlString.IndexOf("?>") + 2);

            // Word output separates sections with markers that TransferToDoc and
            // PreparePrintContent act on; browser output uses CSS page breaks.
            if (isWordOutput)
            {
                if (itemIndex == 0)
                {
                    // The cover is adjusted using the page height from its data object, which here
                    // must be a PrintCoverCDC.
                    GetCoverHtml(ref htmlString, ((PrintCoverCDC)dataObject).PageHeight);

                    //for word page: add column 2 for Title 
                    htmlString += "<div>AddSectionForWordPrint-2017</div>";
                }
                else
                {
                    //for word page: add next part add to new page 
                    htmlString += "<br class=\"PageNext\"/>";
                }
            }
            else
            {
                // Every section ends with a forced page break, so each starts on a new printed
                // page.
                if (itemIndex == 0)
                {
                    // The cover's 100% height fills its own page.
                    htmlString = "<div style=\"height:100%; page-break-after:always;\">" + htmlString + "</div>";
                }
                else
                {
                    htmlString = "<div style=\"page-break-after:always;\">" + htmlString + "</div>";
                }
            }

            return htmlString;
        }
    }
}
