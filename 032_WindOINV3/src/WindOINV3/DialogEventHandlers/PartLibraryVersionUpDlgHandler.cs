/*
 * Upgrades the part libraries unpacked under the serializer's temporary folder to the current
 * screen-data format. CheckAndVersionUpPartLib collects every subfolder of the Library and Sample
 * folders and keeps those whose first screen-data file name carries a version older than the
 * software. It then informs the user and shows a modal progress dialog. The dialog's Shown event
 * starts a worker thread that runs each kept library through a fixed chain of version stages. Each
 * stage either converts the screens through a version-specific serialization manager in a scratch
 * temp folder or only renames the screen-data file. The stages share the fields holding the
 * progress total and the version being written, and a failing library is recorded in the global
 * disabled-library lists.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;
using WindOINV3.CDC;
using WindOINV3.ConfigurationManager;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV3.Common.Enums;
using WindOINV4.NV4Converter.V0201.Core;
using WindOINV4.NV4Converter.V0202.Core;
using WindOINV4.NV4Converter.V0203.Core;
using WindOINV4.NV4Converter.V0301.Core;
using WindOINV4.NV4Converter.V0302.Core;
using WindOINV4.NV4Converter.V0303.Core;
using WindOINV4.VersionUpBase.Core;
using VersionCompareResult = WindOINV3.Common.Enums.WNVManagerConstants.VersionCompareResult;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// The constructor wires the dialog, CheckAndVersionUpPartLib fills versionUplibCollectionList,
    /// and the worker thread reads that list, so the check must run before the dialog is shown.
    /// </summary>
    internal class PartLibraryVersionUpDlgHandler
    {
        /// <summary>
        /// Modal dialog whose Shown event launches the worker; its progressBar and button_Close are
        /// changed from that worker through UpdateProgressBar.
        /// </summary>
        VersionUpProgressDialog_PartLibrary versionUpProgressDialog;
        /// <summary>
        /// Number of UpdateProgressBar calls expected for the whole run, computed before any
        /// conversion starts; the Close button is enabled only when the bar's value reaches it.
        /// </summary>
        int totalVersionUpFileCount;
        /// <summary>
        /// Version string written into each new screen-data file name; every stage sets it before
        /// running, and the rename, the copy-back and GetCurrentO2fFileName all read it, so it must
        /// be set before those steps run.
        /// </summary>
        string currentExecutingVersion;
        /// <summary>
        /// Libraries chosen for upgrade, each with its folder and the screen-data file name that
        /// selected it; rebuilt by CheckAndGetVersionUpLib and later read by the worker thread.
        /// </summary>
        List<LibPathCollection> versionUplibCollectionList;
        /// <summary>
        /// Subscribing here, before any ShowDialog call, means the worker starts only once the
        /// dialog is on screen and has a window handle, which the Invoke in UpdateProgressBar
        /// depends on.
        /// </summary>
        public PartLibraryVersionUpDlgHandler()
        {
            versionUpProgressDialog = new VersionUpProgressDialog_PartLibrary();
            versionUpProgressDialog.Shown += new EventHandler(versionUpProcessDialog_Shown);
        }
        /// <summary>
        /// Collects candidate folders, filters them by version, and only when at least one library
        /// is older shows the message and then the blocking progress dialog. Any exception along
        /// the way is logged and swallowed, so the caller carries on as if no upgrade had been
        /// needed.
        /// </summary>
        public void CheckAndVersionUpPartLib()
        {
            try
            {
                //Get the partLibrary path
                string partLibraryFolder = LadderSerialiser.TempFolderPath + Path.DirectorySeparatorChar + "Library";
                // Sample libraries sit in a sibling folder; both folders feed the same list, so
                // they go through identical checks and stages.
                string samplePartLibraryFolder = LadderSerialiser.TempFolderPath + Path.DirectorySeparatorChar + "Sample";
                //store the libraries each folder path
                List<string> versionUpLibFolderList = new List<string>();
                // Each call appends only direct subfolders; a missing folder adds nothing, so the
                // list can stay empty and the dialog is then never shown.
                AddPartsLibtoVersionUpPartLibList(partLibraryFolder, versionUpLibFolderList);
                AddPartsLibtoVersionUpPartLibList(samplePartLibraryFolder, versionUpLibFolderList);

                // Check the library is the old version
                if (versionUpLibFolderList.Count > 0)
                {
                    // Also fills versionUplibCollectionList for the worker. The message box blocks
                    // until dismissed, then ShowDialog blocks this thread until the user closes
                    // the progress dialog.
                    if (CheckAndGetVersionUpLib(versionUpLibFolderList))
                    {
                        this.ShowPartLibVersionUpInformationMessage();
                        InitProgressDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

        }
        /// <summary>
        /// Adds the full path of every immediate subfolder of partLibraryFolder to
        /// versionUpLibFolderList; nested folders are not searched and loose files are ignored. The
        /// Length check only skips an empty loop.
        /// </summary>
        private void AddPartsLibtoVersionUpPartLibList(String partLibraryFolder, List<string> versionUpLibFolderList)
        {
            if (Directory.Exists(partLibraryFolder))
            {
                DirectoryInfo partLibrarydi = new DirectoryInfo(partLibraryFolder);
                DirectoryInfo[] partLibraryFolders = partLibrarydi.GetDirectories();
                if (partLibraryFolders.Length != 0)
                {
                    foreach (DirectoryInfo libdi in partLibraryFolders)
                    {
                        versionUpLibFolderList.Add(libdi.FullName);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread once the dialog is displayed: it translates the dialog's texts,
        /// then starts the upgrade on a separate thread so the modal dialog stays responsive while
        /// files are converted.
        /// </summary>
        private void versionUpProcessDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                MultiLanguage.Default.UpdateStrings(versionUpProgressDialog);
                Thread t1 = new Thread(new ThreadStart(StartVersionUP_PartLibrary));
                // The worker gets the culture returned by GlobalFunctions.ConvertCurrentCulture,
                // so culture-dependent work on that thread follows it rather than the default for
                // a new thread.
                t1.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(t1);
                // Start returns at once; the dialog remains modal on the UI thread while the
                // worker runs.
                t1.Start();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Blocks the caller until the user closes the dialog; the Shown handler starts the work,
        /// so this call is what actually triggers the upgrade.
        /// </summary>
        public void InitProgressDialog()
        {
            this.versionUpProgressDialog.ShowDialog();
        }

        /// <summary>
        /// check and get the version up libraries
        /// </summary>
        private bool CheckAndGetVersionUpLib(List<string> versionUpLibFolderList)
        {
            // For each folder only the first file with the screen-data extension is judged:
            // whether it is older or not, the inner loop breaks, so later screen files in the same
            // folder are never examined. Folders with no such file are skipped. Returns true when
            // at least one library needs upgrading.
            string o2fName = string.Empty;
            versionUplibCollectionList = new List<LibPathCollection>();
            foreach (string libPath in versionUpLibFolderList)
            {
                DirectoryInfo di = new DirectoryInfo(libPath);
                FileInfo[] fileInfoArray = di.GetFiles();
                o2fName = null;
                foreach (FileInfo libFile in fileInfoArray)
                {
                    // Both sides are lowercased, so the extension match ignores case;
                    // FileInfo.Extension includes the leading dot, hence the added dot.
                    if ("." + ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn().ToLower() == libFile.Extension.ToLower())
                    {
                        o2fName = libFile.Name;
                        // Compared against the running software version; only IsLess queues the
                        // library, so equal or newer libraries are left untouched.
                        if (JudgeLibraryVersionByO2fName(o2fName, ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion()) == VersionCompareResult.IsLess)
                        {
                            // LibPathCollection is a struct, so both fields are assigned before
                            // the value is added as a copy.
                            LibPathCollection libPathCollection;
                            libPathCollection.LibPath = libPath;
                            libPathCollection.LibO2fName = o2fName;
                            versionUplibCollectionList.Add(libPathCollection);
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            return versionUplibCollectionList.Count > 0;
        }
        /// <summary>
        /// Reads four characters at index 8 of the name, which in names built by
        /// GetCurrentO2fFileName are the four right after the eight-character prefix Library_, and
        /// the first four characters of the NV4 version string derived from compareVersion. For
        /// example a name made of Library_, four digits and a three-letter extension is 16
        /// characters long and passes the length check. Names of 12 characters or fewer leave both
        /// numbers at zero, so 0 is compared with 0. Non-digit characters at those positions make
        /// int.Parse throw a FormatException.
        /// </summary>
        private VersionCompareResult JudgeLibraryVersionByO2fName(string o2fName, string compareVersion)
        {
            int currentOldVersionInt = 0;
            int ConfigurationVersionInt = 0;
            if (o2fName.Length > 12)
            {
                currentOldVersionInt = int.Parse(o2fName.Substring(8, 4));
                ConfigurationVersionInt = int.Parse(Helper.GetCurrentNV4VersionString(compareVersion).Substring(0, 4));
            }
            return Helper.CompareVersionBetweenLibAndNV(currentOldVersionInt, ConfigurationVersionInt);
        }
        /// <summary>
        /// Shown on the calling thread before the progress dialog, so the user acknowledges it
        /// before any file changes; both texts come from the multilingual resource table.
        /// </summary>
        private void ShowPartLibVersionUpInformationMessage()
        {
            string message = XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_VERSIONUP_MESSAGE");
            string title = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Advances the bar by one step and refreshes its percentage. It is called from the worker
        /// thread, so off the UI thread it re-invokes itself through the SetProgressBar delegate
        /// and Invoke, which waits until the UI thread has run the update.
        /// </summary>
        private void UpdateProgressBar()
        {
            if (this.versionUpProgressDialog.progressBar.InvokeRequired)
            {
                SetProgressBar setProgressBar = new SetProgressBar(UpdateProgressBar);
                this.versionUpProgressDialog.Invoke(setProgressBar);
            }
            else
            {
                // Each call adds exactly one, so the number of calls must match the counted total;
                // a ProgressBar throws when Value is set above Maximum.
                this.versionUpProgressDialog.progressBar.Value = this.versionUpProgressDialog.progressBar.Value + 1;
                // Percentage rounded to nearest: with Value 3 and Maximum 8, 3 * 100 / 8 is 37.5,
                // plus 0.5 truncates to 38, shown as 38%.
                this.versionUpProgressDialog.progressBar.Text = ((int)(this.versionUpProgressDialog.progressBar.Value * 100.0f / this.versionUpProgressDialog.progressBar.Maximum + 0.5f)).ToString() + "%";
                // Compared with the counted total rather than Maximum; both hold the same number
                // once the worker has set Maximum.
                if (this.versionUpProgressDialog.progressBar.Value >= totalVersionUpFileCount)
                {
                    this.versionUpProgressDialog.button_Close.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Worker-thread body. It first counts progress steps for all libraries from their original
        /// file names and sets the bar's Maximum, then runs each library through the stages in
        /// ascending order. A stage runs only if the previous one succeeded and the current name
        /// still reads older than the stage version; after a stage, libFileName becomes the name
        /// that stage wrote, so the next test sees the upgraded version. A library starting at a
        /// given version therefore runs every later stage.
        /// </summary>
        private void StartVersionUP_PartLibrary()
        {
            bool isVersionUpSucceeded = false;
            // The final step after all libraries counts one unit.
            totalVersionUpFileCount = 1;
            // Example with one screen file: a library whose name compares as older than 3.3.0 and
            // 3.4.0 only adds 2 + 1, so with the final unit the total for it alone is 4.
            foreach (LibPathCollection libFile in versionUplibCollectionList)
            {
                // Each stage the library is older than adds a unit per UpdateProgressBar call of a
                // library's screen file: one for its screen conversion or its rename, one more for
                // the 3.1.0 and 3.3.0 stages' own step after the conversion, and two more for the
                // 3.2.0 stage's message check on the first screen.
                if (JudgeLibraryVersionByO2fName(libFile.LibO2fName, "2.1.0") == VersionCompareResult.IsLess)
                {
                    totalVersionUpFileCount++;
                }
                if (JudgeLibraryVersionByO2fName(libFile.LibO2fName, "2.2.0") == VersionCompareResult.IsLess)
                {
                    totalVersionUpFileCount++;
                }
                if (JudgeLibraryVersionByO2fName(libFile.LibO2fName, "2.3.0") == VersionCompareResult.IsLess)
                {
                    totalVersionUpFileCount++;
                }
                if (JudgeLibraryVersionByO2fName(libFile.LibO2fName, "3.0.0") == VersionCompareResult.IsLess)
                {
                    totalVersionUpFileCount++;
                }
                if (JudgeLibraryVersionByO2fName(libFile.LibO2fName, "3.1.0") == VersionCompareResult.IsLess)
                {
                    totalVersionUpFileCount += 2;
                }
                if (JudgeLibraryVersionByO2fName(libFile.LibO2fName, "3.2.0") == VersionCompareResult.IsLess)
                {
                    totalVersionUpFileCount += 3;
                }
                if (JudgeLibraryVersionByO2fName(libFile.LibO2fName, "3.3.0") == VersionCompareResult.IsLess)
                {
                    totalVersionUpFileCount += 2;
                }
                if (JudgeLibraryVersionByO2fName(libFile.LibO2fName, "3.4.0") == VersionCompareResult.IsLess)
                {
                    totalVersionUpFileCount++;
                }
            }
            // Set once before the first step, so every percentage computed in UpdateProgressBar
            // uses the final total.
            versionUpProgressDialog.progressBar.Maximum = totalVersionUpFileCount;
            foreach (LibPathCollection libFile in versionUplibCollectionList)
            {
                // The isVersionUpSucceeded is reset for every library, so a failure in one library stops only that
                // library's later stages and never the others.
                isVersionUpSucceeded = true;
                DirectoryInfo di = new DirectoryInfo(libFile.LibPath);
                FileInfo[] fileInfoArray = di.GetFiles();
                // Starts from the name found during the check; each stage then replaces it with
                // Library_ plus the version it wrote, so later version tests read the upgraded
                // name rather than the folder contents.
                string libFileName = libFile.LibO2fName;

                if (isVersionUpSucceeded && JudgeLibraryVersionByO2fName(libFileName, "2.1.0") == VersionCompareResult.IsLess)
                {
                    // Set before the stage runs because the copy-back and rename steps and
                    // GetCurrentO2fFileName build the new file name from this field.
                    currentExecutingVersion = Helper.GetCurrentNV4VersionString("2.1.0");
                    isVersionUpSucceeded = VersionUpForNV0201_PartLibary(libFile.LibPath);
                    // Taken even when the stage failed; isVersionUpSucceeded then stops the later
                    // stages, so the new name only drives further stages after a success.
                    libFileName = GetCurrentO2fFileName();
                }
                if (isVersionUpSucceeded && JudgeLibraryVersionByO2fName(libFileName, "2.2.0") == VersionCompareResult.IsLess)
                {
                    currentExecutingVersion = Helper.GetCurrentNV4VersionString("2.2.0");
                    isVersionUpSucceeded = VersionUpForNV0202_PartLibary(libFile.LibPath);
                    libFileName = GetCurrentO2fFileName();
                }
                if (isVersionUpSucceeded && JudgeLibraryVersionByO2fName(libFileName, "2.3.0") == VersionCompareResult.IsLess)
                {
                    currentExecutingVersion = Helper.GetCurrentNV4VersionString("2.3.0");
                    isVersionUpSucceeded = VersionUpForNV0203_PartLibary(libFile.LibPath);
                    libFileName = GetCurrentO2fFileName();
                }
                if (isVersionUpSucceeded && JudgeLibraryVersionByO2fName(libFileName, "3.0.0") == VersionCompareResult.IsLess)
                {
                    currentExecutingVersion = Helper.GetCurrentNV4VersionString("3.0.0");
                    // The 3.0.0 stage converts nothing; it only renames the screen-data file to
                    // the new version name.
                    isVersionUpSucceeded = VersionUpForNV0300_PartLibary(libFile.LibPath);
                    libFileName = GetCurrentO2fFileName();
                }
                if (isVersionUpSucceeded && JudgeLibraryVersionByO2fName(libFileName, "3.1.0") == VersionCompareResult.IsLess)
                {
                    currentExecutingVersion = Helper.GetCurrentNV4VersionString("3.1.0");
                    isVersionUpSucceeded = VersionUpForNV0301_PartLibary(libFile.LibPath);
                    libFileName = GetCurrentO2fFileName();
                }
                if (isVersionUpSucceeded && JudgeLibraryVersionByO2fName(libFileName, "3.2.0") == VersionCompareResult.IsLess)
                {
                    currentExecutingVersion = Helper.GetCurrentNV4VersionString("3.2.0");
                    // The 3.2.0 stage adds a message check on the first screen before converting
                    // all screens.
                    isVersionUpSucceeded = VersionUpForNV0302_PartLibary(libFile.LibPath);
                    libFileName = GetCurrentO2fFileName();
                }
                if (isVersionUpSucceeded && JudgeLibraryVersionByO2fName(libFileName, "3.3.0") == VersionCompareResult.IsLess)
                {
                    currentExecutingVersion = Helper.GetCurrentNV4VersionString("3.3.0");
                    isVersionUpSucceeded = VersionUpForNV0303_PartLibary(libFile.LibPath);
                    libFileName = GetCurrentO2fFileName();
                }
                if (isVersionUpSucceeded && JudgeLibraryVersionByO2fName(libFileName, "3.4.0") == VersionCompareResult.IsLess)
                {
                    currentExecutingVersion = Helper.GetCurrentNV4VersionString("3.4.0");
                    // The 3.4.0 stage again only renames the file.
                    isVersionUpSucceeded = VersionUpForNV0304_PartLibary(libFile.LibPath);
                    libFileName = GetCurrentO2fFileName();
                }
            }
            // This last step, counted first, brings the bar to the counted total so the Close
            // button is enabled once every library is done.
            UpdateProgressBar();
        }

        /// <summary>
        /// Swaps the shared SerializationManagerBase.Default for the 2.1.0 manager so
        /// ConvertScreenFile_PartLibary uses that version's ScreenVersionUp, and restores the
        /// previous default in finally even when conversion throws. True means neither step threw;
        /// a screen that fails without throwing does not make it false, it only adds the library to
        /// a disabled list. ResetSerializationManager runs afterwards on both paths.
        /// </summary>
        private bool VersionUpForNV0201_PartLibary(string libPath)
        {
            bool returnValue = false;
            SerializationManagerBase tempSerialManager = SerializationManagerBase.Default;
            try
            {
                SerializationManagerBase.Default = SerializationManagerV0201.Default;
                this.InitVersionUpForNV0201_PartLibary(libPath);
                this.ConvertFilesForNV0201_PartLibary(libPath);
                returnValue = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                // Runs even when conversion threw, so the previous default is back in place before
                // the next stage.
                SerializationManagerBase.Default = tempSerialManager;
            }
            SerializationManager.ResetSerializationManager();
            return returnValue;
        }
        /// <summary>
        /// Same sequence as the 2.1.0 stage, with the 2.2.0 serialization manager and its own init
        /// and convert steps.
        /// </summary>
        private bool VersionUpForNV0202_PartLibary(string libPath)
        {
            bool returnValue = false;
            SerializationManagerBase tempSerialManager = SerializationManagerBase.Default;
            try
            {
                SerializationManagerBase.Default = SerializationManagerV0202.Default;
                this.InitVersionUpForNV0202_PartLibary(libPath);
                this.ConvertFilesForNV0202_PartLibary(libPath);
                returnValue = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                SerializationManagerBase.Default = tempSerialManager;
            }
            SerializationManager.ResetSerializationManager();
            return returnValue;
        }
        /// <summary>
        /// Same sequence with the 2.3.0 manager; like the two before it, a thrown exception is only
        /// logged and does not add the library to a disabled list.
        /// </summary>
        private bool VersionUpForNV0203_PartLibary(string libPath)
        {
            bool returnValue = false;
            SerializationManagerBase tempSerialManager = SerializationManagerBase.Default;
            try
            {
                SerializationManagerBase.Default = SerializationManagerV0203.Default;
                this.InitVersionUpForNV0203_PartLibary(libPath);
                this.ConvertFilesForNV0203_PartLibary(libPath);
                returnValue = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                SerializationManagerBase.Default = tempSerialManager;
            }
            SerializationManager.ResetSerializationManager();
            return returnValue;
        }
        /// <summary>
        /// Only renames the library's screen-data file to Library_ plus currentExecutingVersion. On
        /// any exception the folder's name is added to GlobalFunctions.DisableLibraryList, created
        /// on first use, and in every case one progress step is taken in finally, matching the
        /// single unit counted for this stage.
        /// </summary>
        private bool VersionUpForNV0300_PartLibary(string libPath)
        {
            bool isSuccess = false;
            try
            {
                ChangeO2FNameToCurrentVersion_PartLibrary(libPath);
                isSuccess = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                if (!isSuccess)
                {
                    if (GlobalFunctions.DisableLibraryList == null)
                    {
                        GlobalFunctions.DisableLibraryList = new List<string>();
                    }
                    // Only the folder's name is recorded, not its full path.
                    GlobalFunctions.DisableLibraryList.Add(Path.GetFileName(libPath));
                }
                UpdateProgressBar();
            }
            return isSuccess;
        }
        /// <summary>
        /// Sets the 3.1.0 manager as the shared default, prepares it and converts each screen. A
        /// thrown exception adds the folder name to the disabled list; the progress step in finally
        /// is taken whether or not conversion succeeded, on top of the one step per screen.
        /// </summary>
        private bool VersionUpForNV0301_PartLibary(string libPath)
        {
            bool isSuccess = false;
            try
            {
                SerializationManagerBase.Default = SerializationManagerV0301.Default;
                //initial the manager construct
                this.InitVersionUpForNV0301_PartLibary(libPath);
                this.ConvertFilesForNV0301_PartLibary(libPath);
                isSuccess = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                if (!isSuccess)
                {
                    if (GlobalFunctions.DisableLibraryList == null)
                    {
                        GlobalFunctions.DisableLibraryList = new List<string>();
                    }
                    GlobalFunctions.DisableLibraryList.Add(Path.GetFileName(libPath));
                }
                UpdateProgressBar();
            }
            return isSuccess;
        }
        /// <summary>
        /// Sets the 3.2.0 manager, prepares it and runs its convert step, which also handles the
        /// message data; a thrown exception adds the folder name to the disabled list.
        /// </summary>
        private bool VersionUpForNV0302_PartLibary(string libPath)
        {
            bool isSuccess = false;
            try
            {
                SerializationManagerBase.Default = SerializationManagerV0302.Default;
                //initial the manager construct
                this.InitVersionUpForNV0302_PartLibary(libPath);
                this.ConvertFilesForNV0302_PartLibary(libPath);
                isSuccess = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                // This stage calls UpdateProgressBar only in ConvertFilesForNV0302_PartLibary,
                // which is why it was counted with two units for the message check plus one for
                // the screen.
                if (!isSuccess)
                {
                    if (GlobalFunctions.DisableLibraryList == null)
                    {
                        GlobalFunctions.DisableLibraryList = new List<string>();
                    }
                    GlobalFunctions.DisableLibraryList.Add(Path.GetFileName(libPath));
                }
            }
            return isSuccess;
        }
        /// <summary>
        /// Same shape as the 3.1.0 stage with the 3.3.0 manager: one progress step in finally plus
        /// one per screen converted.
        /// </summary>
        private bool VersionUpForNV0303_PartLibary(string libPath)
        {
            bool isSuccess = false;
            try
            {
                SerializationManagerBase.Default = SerializationManagerV0303.Default;
                //initial the manager construct
                this.InitVersionUpForNV0303_PartLibary(libPath);
                this.ConvertFilesForNV0303_PartLibary(libPath);
                isSuccess = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                if (!isSuccess)
                {
                    if (GlobalFunctions.DisableLibraryList == null)
                    {
                        GlobalFunctions.DisableLibraryList = new List<string>();
                    }
                    GlobalFunctions.DisableLibraryList.Add(Path.GetFileName(libPath));
                }
                UpdateProgressBar();
            }
            return isSuccess;
        }
        /// <summary>
        /// Same rename as the 3.0.0 stage, now writing the 3.4.0 version into the name; the single
        /// progress step in finally matches its one counted unit.
        /// </summary>
        private bool VersionUpForNV0304_PartLibary(string libPath)
        {
            bool isSuccess = false;
            try
            {
                ChangeO2FNameToCurrentVersion_PartLibrary(libPath);
                isSuccess = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                if (!isSuccess)
                {
                    if (GlobalFunctions.DisableLibraryList == null)
                    {
                        GlobalFunctions.DisableLibraryList = new List<string>();
                    }
                    GlobalFunctions.DisableLibraryList.Add(Path.GetFileName(libPath));
                }
                UpdateProgressBar();
            }
            return isSuccess;
        }
        #region Init method
        /// <summary>
        /// init the serialize construct to V0201 version
        /// </summary>
        private void InitVersionUpForNV0201_PartLibary(string libPath)
        {
            // Both the working path and the old temporary path start as the library folder; the
            // convert step later replaces only TemporaryFolderPath with a fresh scratch folder,
            // leaving OldProjectTemporaryPath as the target that converted files are copied back
            // into.
            SerializationManagerV0201.Default.OldProjectName = WNVManager.Default.OldProjectName;
            SerializationManagerV0201.Default.TemporaryFolderPath = libPath;
            SerializationManagerV0201.Default.OldProjectTemporaryPath = libPath;
        }
        /// <summary>
        /// init the serialize construct to V0202 version
        /// </summary>
        private void InitVersionUpForNV0202_PartLibary(string libPath)
        {
            // Same settings for the 2.2.0 manager; OldProjectTemporaryPath stays the library
            // folder that receives the converted files.
            SerializationManagerV0202.Default.OldProjectName = WNVManager.Default.OldProjectName;
            SerializationManagerV0202.Default.TemporaryFolderPath = libPath;
            SerializationManagerV0202.Default.OldProjectTemporaryPath = libPath;
        }
        /// <summary>
        /// init the serialize construct to V0203version
        /// </summary>
        private void InitVersionUpForNV0203_PartLibary(string libPath)
        {
            // Same settings for the 2.3.0 manager.
            SerializationManagerV0203.Default.OldProjectName = WNVManager.Default.OldProjectName;
            SerializationManagerV0203.Default.TemporaryFolderPath = libPath;
            SerializationManagerV0203.Default.OldProjectTemporaryPath = libPath;
        }
        /// <summary>
        /// init the serialize construct to V0301 version
        /// </summary>
        private void InitVersionUpForNV0301_PartLibary(string libPath)
        {
            // Same settings for the 3.1.0 manager.
            SerializationManagerV0301.Default.OldProjectName = WNVManager.Default.OldProjectName;
            SerializationManagerV0301.Default.TemporaryFolderPath = libPath;
            SerializationManagerV0301.Default.OldProjectTemporaryPath = libPath;
        }
        /// <summary>
        /// init the serialize construct to V0302 version
        /// </summary>
        private void InitVersionUpForNV0302_PartLibary(string libPath)
        {
            // Same settings for the 3.2.0 manager, whose convert step also reads the first screen
            // and may upgrade message data.
            SerializationManagerV0302.Default.OldProjectName = WNVManager.Default.OldProjectName;
            SerializationManagerV0302.Default.TemporaryFolderPath = libPath;
            SerializationManagerV0302.Default.OldProjectTemporaryPath = libPath;
        }
        /// <summary>
        /// init the serialize construct to V0303version
        /// </summary>
        private void InitVersionUpForNV0303_PartLibary(string libPath)
        {
            // Same settings for the 3.3.0 manager.
            SerializationManagerV0303.Default.OldProjectName = WNVManager.Default.OldProjectName;
            SerializationManagerV0303.Default.TemporaryFolderPath = libPath;
            SerializationManagerV0303.Default.OldProjectTemporaryPath = libPath;
        }
        #endregion
        #region Convert file
        /// <summary>
        /// Creates a uniquely named scratch folder under the system temp path and makes it the
        /// working folder of both the 2.1.0 manager and WNVManager, because
        /// ConvertScreenFiles_PartLibary copies screens into WNVManager's path. It then prunes
        /// screen files, converts each screen into the scratch folder, copies the results back into
        /// the library folder and deletes the scratch folder.
        /// </summary>
        private void ConvertFilesForNV0201_PartLibary(string libPath)
        {
            //create new temp folder acccording to new guid
            SerializationManagerV0201.Default.TemporaryFolderPath = Directory.CreateDirectory(Path.GetTempPath() + Guid.NewGuid().ToString()).FullName;
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0201.Default.TemporaryFolderPath;
            // Directory.CreateDirectory above has already made the folder, so this branch only
            // matters if it was removed in between.
            if (!Directory.Exists(SerializationManagerV0201.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(SerializationManagerV0201.Default.TemporaryFolderPath);
            }
            //The file count less then 2,delete must 1 file from this version.(second version is must have)
            DeleteInvalidO2F(libPath, "2.1.0");
            // Passing libPath makes the library folder the source of the screens; the converted
            // copies land in the scratch folder.
            ConvertScreenFiles_PartLibary(libPath);
            //copy changed file to the old temp folder,then delete the changed file at the current temp folder
            CopyAndDeleteChangedFiles_PartLibary(SerializationManagerV0201.Default.TemporaryFolderPath, SerializationManagerV0201.Default.OldProjectTemporaryPath);
        }
        /// <summary>
        /// Same flow as the 2.1.0 convert step, using the 2.2.0 manager and pruning against 2.2.0.
        /// </summary>
        private void ConvertFilesForNV0202_PartLibary(string libPath)
        {
            //create new temp folder acccording to new guid
            SerializationManagerV0202.Default.TemporaryFolderPath = Directory.CreateDirectory(Path.GetTempPath() + Guid.NewGuid().ToString()).FullName;
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0202.Default.TemporaryFolderPath;
            if (!Directory.Exists(SerializationManagerV0202.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(SerializationManagerV0202.Default.TemporaryFolderPath);
            }
            //The file count less then 2,delete must 1 file from this version.(second version is must have)
            DeleteInvalidO2F(libPath, "2.2.0");
            ConvertScreenFiles_PartLibary(libPath);
            //copy changed file to the old temp folder,then delete the changed file at the current temp folder
            CopyAndDeleteChangedFiles_PartLibary(SerializationManagerV0202.Default.TemporaryFolderPath, SerializationManagerV0202.Default.OldProjectTemporaryPath);
        }
        /// <summary>
        /// Same flow using the 2.3.0 manager and pruning against 2.3.0.
        /// </summary>
        private void ConvertFilesForNV0203_PartLibary(string libPath)
        {
            //create new temp folder acccording to new guid
            SerializationManagerV0203.Default.TemporaryFolderPath = Directory.CreateDirectory(Path.GetTempPath() + Guid.NewGuid().ToString()).FullName;
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0203.Default.TemporaryFolderPath;
            if (!Directory.Exists(SerializationManagerV0203.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(SerializationManagerV0203.Default.TemporaryFolderPath);
            }
            //The file count less then 2,delete must 1 file from this version.(second version is must have)
            DeleteInvalidO2F(libPath, "2.3.0");
            ConvertScreenFiles_PartLibary(libPath);
            //copy changed file to the old temp folder,then delete the changed file at the current temp folder
            CopyAndDeleteChangedFiles_PartLibary(SerializationManagerV0203.Default.TemporaryFolderPath, SerializationManagerV0203.Default.OldProjectTemporaryPath);
        }
        /// <summary>
        /// Same flow using the 3.1.0 manager and pruning against 3.1.0.
        /// </summary>
        private void ConvertFilesForNV0301_PartLibary(string libPath)
        {
            //create new temp folder acccording to new guid
            SerializationManagerV0301.Default.TemporaryFolderPath = Directory.CreateDirectory(Path.GetTempPath() + Guid.NewGuid().ToString()).FullName;
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0301.Default.TemporaryFolderPath;
            if (!Directory.Exists(SerializationManagerV0301.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(SerializationManagerV0301.Default.TemporaryFolderPath);
            }
            //The file count less then 2,delete must 1 file from this version.(second version is must have)
            DeleteInvalidO2F(libPath, "3.1.0");
            ConvertScreenFiles_PartLibary(libPath);
            //copy changed file to the old temp folder,then delete the changed file at the current temp folder
            CopyAndDeleteChangedFiles_PartLibary(SerializationManagerV0301.Default.TemporaryFolderPath, SerializationManagerV0301.Default.OldProjectTemporaryPath);
        }
        /// <summary>
        /// Same flow with an extra pass over the first screen before the full conversion: it is
        /// copied into the scratch folder and read for text IDs and font types, and if that read
        /// says so the message data file is upgraded once for the whole library. Two progress steps
        /// are taken for that pass, so a library without screens takes neither.
        /// </summary>
        private void ConvertFilesForNV0302_PartLibary(string libPath)
        {
            //create new temp folder acccording to new guid
            SerializationManagerV0302.Default.TemporaryFolderPath = Directory.CreateDirectory(Path.GetTempPath() + Guid.NewGuid().ToString()).FullName;
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0302.Default.TemporaryFolderPath;
            if (!Directory.Exists(SerializationManagerV0302.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(SerializationManagerV0302.Default.TemporaryFolderPath);
            }
            DeleteInvalidO2F(libPath, "3.2.0");
            //Deal messages in screen which were used only in V0303 and higher only after library up valition completes 
            string firstScreenFile = string.Empty;
            // The limits are set here too because the first-screen read happens before
            // ConvertScreenFiles_PartLibary sets them.
            SerializationManager.Default.MaxLKAddress = (Int16)DataStorageAreaManagementValues.Instance.MaxLimitLK;
            SerializationManager.Default.MaxLKRAddress = (Int16)DataStorageAreaManagementValues.Instance.MaxLimitLKR;
            List<string> tempFiles = WNVManager.Default.GetScreenFiles(libPath);
            if (tempFiles.Count > 0)
            {
                // Same path mapping as in ConvertScreenFiles_PartLibary: the library folder prefix
                // is swapped for the scratch folder and the whole path is lowercased.
                firstScreenFile = tempFiles[0].Replace(libPath, WNVManager.Default.TemporaryFolderPath).ToLowerInvariant();
                // Overwrites any existing copy; the full conversion below copies this file again.
                File.Copy(tempFiles[0], firstScreenFile, true);
                bool VUPNeededForMessage = SerializationManagerV0302.Default.ReadScreenToGetTextIDAndFontType(firstScreenFile);
                UpdateProgressBar();
                if (VUPNeededForMessage)
                {
                    SerializationManagerV0302.Default.MessageDataFileVersionUp();
                }
                UpdateProgressBar();
            }
            ConvertScreenFiles_PartLibary(libPath);
            //copy changed file to the old temp folder,then delete the changed file at the current temp folder
            CopyAndDeleteChangedFiles_PartLibary(SerializationManagerV0302.Default.TemporaryFolderPath, SerializationManagerV0302.Default.OldProjectTemporaryPath);
        }
        /// <summary>
        /// Unlike the other conversion stages this one does not call DeleteInvalidO2F, so every
        /// screen file in the folder is converted.
        /// </summary>
        private void ConvertFilesForNV0303_PartLibary(string libPath)
        {
            //create new temp folder acccording to new guid
            SerializationManagerV0303.Default.TemporaryFolderPath = Directory.CreateDirectory(Path.GetTempPath() + Guid.NewGuid().ToString()).FullName;
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0303.Default.TemporaryFolderPath;
            if (!Directory.Exists(SerializationManagerV0303.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(SerializationManagerV0303.Default.TemporaryFolderPath);
            }
            ConvertScreenFiles_PartLibary(libPath);
            //copy changed file to the old temp folder,then delete the changed file at the current temp folder
            CopyAndDeleteChangedFiles_PartLibary(SerializationManagerV0303.Default.TemporaryFolderPath, SerializationManagerV0303.Default.OldProjectTemporaryPath);
        }
        /// <summary>
        /// Converts each screen file found in tempFolderPath, which every caller passes as the
        /// library folder, by copying it into WNVManager's scratch folder and upgrading the copy
        /// through whichever manager is the current SerializationManagerBase.Default. A failed
        /// screen does not stop the loop; it adds the library's folder name to the sample or normal
        /// disabled list, once per failing screen. One progress step is taken per screen, success
        /// or not.
        /// </summary>
        private void ConvertScreenFiles_PartLibary(string tempFolderPath)
        {
            SerializationManager.Default.MaxLKAddress = (Int16)DataStorageAreaManagementValues.Instance.MaxLimitLK;
            SerializationManager.Default.MaxLKRAddress = (Int16)DataStorageAreaManagementValues.Instance.MaxLimitLKR;
            //convert all the screen file in the current folder
            List<string> screenFilesPath = WNVManager.Default.GetScreenFiles(tempFolderPath);
            string tempSaveName = string.Empty;
            foreach (string screenFilePath in screenFilesPath)
            {
                // Replace swaps the library folder prefix for the scratch folder, then the entire
                // path is lowercased, so the copy's name can differ in case from the source.
                tempSaveName = screenFilePath.Replace(tempFolderPath, WNVManager.Default.TemporaryFolderPath).ToLowerInvariant();
                File.Copy(screenFilePath, tempSaveName, true);
                if (!this.ConvertScreenFile_PartLibary(tempSaveName))
                {
                    // Changes the process-wide current directory to the folder that holds the
                    // library, then uses that folder's name to tell Sample libraries from normal
                    // ones; relative paths resolved anywhere afterwards start from there.
                    Directory.SetCurrentDirectory(Directory.GetParent(tempFolderPath).FullName);
                    if (Path.GetFileName(Directory.GetCurrentDirectory()) == "Sample")
                    {
                        if (GlobalFunctions.DisableSampleLibraryList == null)
                        {
                            GlobalFunctions.DisableSampleLibraryList = new List<string>();
                        }
                        GlobalFunctions.DisableSampleLibraryList.Add(Path.GetFileName(tempFolderPath));
                    }
                    else
                    {
                        if (GlobalFunctions.DisableLibraryList == null)
                        {
                            GlobalFunctions.DisableLibraryList = new List<string>();
                        }
                        GlobalFunctions.DisableLibraryList.Add(Path.GetFileName(tempFolderPath));
                    }
                }
                UpdateProgressBar();
            }
        }
        /// <summary>
        /// Screen file version up
        /// </summary>
        private bool ConvertScreenFile_PartLibary(string filePath)
        {
            // Wraps the file in a ScreenPropertyComponent typed as a base screen and marked as
            // internally saved, then hands it to the current default manager; returns false both
            // when ScreenVersionUp reports failure and when it throws, the exception being logged.
            bool isSuccess = false;
            try
            {
                ScreenPropertyComponent screenProperty = new ScreenPropertyComponent();
                screenProperty.FilePath = filePath;
                screenProperty.Type = "Base Screen";
                screenProperty.IsScreenInternallySaved = true;
                isSuccess = SerializationManagerBase.Default.ScreenVersionUp(screenProperty);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            return isSuccess;
        }
        /// <summary>
        /// copy changed file to the old temp folder,then delete the temp folder
        /// </summary>
        private void CopyAndDeleteChangedFiles_PartLibary(string temporaryFolderPath, string oldProjectTemporaryPath)
        {
            //change the path of changed files and copy them local folder
            DirectoryInfo di = new DirectoryInfo(temporaryFolderPath);
            // The folder is listed before the try, so a missing scratch folder throws to the
            // caller instead of being logged here.
            FileInfo[] fileInfoArray = di.GetFiles();
            try
            {
                string copyTo = string.Empty;
                foreach (FileInfo file in fileInfoArray)
                {
                    // Each file keeps its name but moves from the scratch folder to the old
                    // temporary path; a screen-data file is then renamed Library_ plus
                    // currentExecutingVersion, so the library gets its screen under the new
                    // version name.
                    copyTo = file.FullName.Replace(temporaryFolderPath, oldProjectTemporaryPath);
                    if (File.Exists(copyTo))
                    {
                        // This delete targets the name before the screen-data rename; an existing
                        // file under the renamed target is replaced by the overwrite flag of
                        // CopyTo instead.
                        File.Delete(copyTo);
                    }
                    if (file.Extension.ToLower() == "." + ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn().ToLower())
                    {
                        copyTo = copyTo.Replace(file.Name, "Library_" + currentExecutingVersion + "." + ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn().ToLower());
                    }
                    file.CopyTo(copyTo, true);
                }
                // The next stage's init copies WNVManager's OldProjectName into its manager, so
                // this value carries forward.
                WNVManager.Default.OldProjectName = WNVManager.Default.VersionUpProjectName;
                // The recursive delete removes the scratch folder with anything left in it; if a
                // copy throws first, the folder stays and the error is only logged.
                di.Delete(true);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Renames only the first screen-data file found to Library_ plus currentExecutingVersion
        /// in the same folder, then stops; a folder with no such file is left as it is. File.Move
        /// throws if a file of the target name already exists, and the calling stage records that
        /// as a failure.
        /// </summary>
        private void ChangeO2FNameToCurrentVersion_PartLibrary(string libPath)
        {
            DirectoryInfo curDirectoryInfo = new DirectoryInfo(libPath);
            FileInfo[] oldFileInfoArray = curDirectoryInfo.GetFiles();
            foreach (FileInfo curFile in oldFileInfoArray)
            {
                if (curFile.Extension.ToLower() == "." + ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn().ToLower())
                {
                    //change file name to current version  
                    string newFilePath = curFile.FullName.Substring(0, curFile.FullName.LastIndexOf(Path.DirectorySeparatorChar)) +
                        Path.DirectorySeparatorChar + "Library_" + currentExecutingVersion + "." + ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn().ToLower();
                    File.Move(curFile.FullName, newFilePath);
                    break;
                }
            }
        }
        /// <summary>
        /// Builds the same name the rename and copy-back steps write, so StartVersionUP_PartLibrary
        /// can judge the next stage without listing the folder.
        /// </summary>
        private string GetCurrentO2fFileName()
        {
            return "Library_" + currentExecutingVersion + "." + ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn().ToLower();
        }

        /// <summary>
        /// delete the invalid o2f,lib file
        /// </summary>
        private void DeleteInvalidO2F(string libPath, string currentVersion)
        {
            // Acts only when the folder has more than one screen file: each one whose name-derived
            // version does not compare as older than currentVersion is deleted. The name is passed
            // without its extension, so that shorter length decides whether
            // JudgeLibraryVersionByO2fName reads a version at all.
            List<string> screenFiles = WNVManager.Default.GetScreenFiles(libPath);
            if (screenFiles.Count > 1)
            {
                foreach (string screenFile in screenFiles)
                {
                    if (JudgeLibraryVersionByO2fName(Path.GetFileNameWithoutExtension(screenFile), currentVersion) != VersionCompareResult.IsLess)
                    {
                        if (File.Exists(screenFile))
                        {
                            File.Delete(screenFile);
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Pairs a library folder with the screen-data file name that selected it; as a value type,
        /// each list entry is its own copy.
        /// </summary>
        struct LibPathCollection
        {
            public string LibPath;
            public string LibO2fName;
        }
        /// <summary>
        /// Parameterless delegate used only to marshal UpdateProgressBar onto the UI thread.
        /// </summary>
        private delegate void SetProgressBar();
    }

}
