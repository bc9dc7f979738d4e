/*
 * Handles the script manager, saving and project-folder work of the main controller. Script
 * devices typed as allocation numbers go through one anchored pattern that removes any spaces
 * between prefix and address. The result is then checked for tag registration, data-register range
 * and PLC range before a symbol is found or created and marked used. Saving runs in two calls:
 * OpenSaveFileDialog fills the ref outputs (path, dialog result, proceed flag), and
 * SaveProjectToFile acts only when those say OK, writing cross-reference data to an .XRF file,
 * calling the virtual SaveProject and clearing the modified flags. SetFileSettingForNewProject
 * empties the working folder of files other than .cus and .xml and points the program's FileName
 * into it, while the find state is kept in static properties shared by every instance.
 */
using CommonClasses;
using CommonInterfaces;
using DevComponents.AdvTree;
using FBCommonInterfaces;
using Globals;
using LadderCompiler;
using MessageHandler;
using RungManagement.RungClasses;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;

namespace WINDLDR
{
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.CommonInterfaces.ScriptManager;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DataClasses;
    using WindLDR.DataClasses.InitializeDatas;
    using WindLDR.DialogManager;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.INIFileHandler;
    using WindLDR.Globals.WindLDROptions;
    using WindLDR.ScriptManager.Enums;
    using WindLDR.ScriptManager.Interfaces;
    using WindLDR.Serialization;
    using WindLDR.TagManager;
    using WindOINV3;
    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Common.Classes;
    using WindOINV3.CommonClasses;
    using WindOINV3.Data;
    using WindOINV3.Data.Classes;
    using WindOINV3.MessagesHandler;
    using WindOINV3.Windows;

    public partial class MainController
    {
        #region class instance and private variables

        #region ScriptManager
        /// <summary>
        /// Nothing is created when the editor is null or has no file name, or when the file name
        /// has no directory part (a bare "main.pjw" gives an empty directory), so callers must not
        /// assume the folder exists afterwards.
        /// </summary>
        public void CreateScriptFolder(IProgramEditor programEditor)
        {
            //Create script folder if not already exist
            if (programEditor != null && !string.IsNullOrEmpty(programEditor.FileName))
            {
                string currentProjectFile = Path.GetDirectoryName(programEditor.FileName);
                if (programEditor.FileName != string.Empty && !string.IsNullOrEmpty(currentProjectFile))
                {
                    // The helper's result is joined directly to "Scripts", so it must end with a
                    // separator for the folder to be a child of the project folder:
                    // "C:\Proj\main.pjw" gives "C:\Proj\" + "Scripts" = "C:\Proj\Scripts".
                    string scriptFolderPath = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(programEditor.FileName)) + "Scripts";
                    if (!Directory.Exists(scriptFolderPath))
                    {
                        Directory.CreateDirectory(scriptFolderPath);
                    }
                }
            }
        }
        /// <summary>
        /// Recounts each script's use in the main ladder program before showing the dialog. The
        /// cost grows as scripts × rungs × elements. The list goes to the script service by ref and
        /// its integer result is returned unchanged.
        /// </summary>
        public virtual int ShowScriptManagerDialog(int selectedIndex, bool isSelectButtonEnable)
        {
            // Getting main program
            ILadder mainProgram = mainForm.ScreenManager.GetMainProgram();

            // Getting scripts
            SortedList<int, IScript> slstScripts = ((IProgramEditor)mainProgram).ScriptTable.GetScriptList;

            // Calculation the number of times used in IF instructions
            foreach (IScript script in slstScripts.Values)
            {
                // The count is reset first, so opening the dialog again recounts from zero instead
                // of adding to the last total.
                script.NoOfTimesUsed = 0;

                foreach (IRung rung in mainProgram.AllRungs)
                {
                    // Only coils of type LDSCR whose operand at index 1 is a script operand are
                    // counted; operand 1 carries the script id compared below.
                    var IFInstructionRelays = rung.RungElementList.Where(s => s.GetCoilType() == (int)EnumOpenNetCoilList.LDSCR)
                        .Where(e => GlobalFunctions.GetOperandType(e.GetOperand(1).AllocationNumber) == EnumOperandTypes.Script);

                    foreach (IRungElement rungElement in IFInstructionRelays)
                    {
                        int scriptId = Convert.ToInt32(rungElement.GetOperand(1).AllocationNumber);
                        // A script referenced by two such coils in one rung and one in another
                        // rung ends with NoOfTimesUsed = 3.
                        if (script.ScriptId.Equals(scriptId))
                        {
                            script.NoOfTimesUsed += 1;
                        }
                    }
                }
            }

            // Showing the script manager dialog
            return mainForm.ScriptService.ShowScriptManagerDialog(ref slstScripts, ScriptLauncher.WLR, selectedIndex, MainForm.Instance, isSelectButtonEnable, true);
        }

        /// <summary>
        /// Script data types without a case here fall through to NoDataType. Only these five are
        /// translated, and EVENTMESSAGE maps to WHOLE.
        /// </summary>
        private EnumDataTypes MapScriptDataTypeWithWLRDataType(WindLDR.ScriptManager.Enums.eDataType scriptDataType)
        {
            EnumDataTypes wlrDataType = EnumDataTypes.NoDataType;

            switch (scriptDataType)
            {
                case WindLDR.ScriptManager.Enums.eDataType.E_DT_WORD:
                    wlrDataType = EnumDataTypes.Word;
                    break;

                case WindLDR.ScriptManager.Enums.eDataType.DWORD:
                    wlrDataType = EnumDataTypes.DWORD;
                    break;

                case WindLDR.ScriptManager.Enums.eDataType.REAL:
                    wlrDataType = EnumDataTypes.Float;
                    break;

                case WindLDR.ScriptManager.Enums.eDataType.E_DT_BIT:
                    wlrDataType = EnumDataTypes.Bit;
                    break;

                case WindLDR.ScriptManager.Enums.eDataType.EVENTMESSAGE:
                    wlrDataType = EnumDataTypes.WHOLE;
                    break;
            }

            return wlrDataType;
        }

        /// <summary>
        /// Returns true only when the string passes the format check, the registration check, the
        /// optional data-register range check and the PLC range check. In that case a symbol for
        /// the normalized allocation number exists and is marked used.
        /// </summary>
        public bool CheckAndAddDeviceForScript(string deviceString, WindLDR.ScriptManager.Enums.eDataType scriptDataType)
        {
            bool returnValue = false;

            // Check whether we have got a valid device first
            if (IsValidScriptDeviceString(deviceString))
            {
                // Validate for the device if it is valid for the current main program

                /*
                 * Regular expression to match script allocation number
                 */
                Regex deviceRegEx = new Regex(@"\A(?<OperandPrefix>I|Q|M|R|T|TC|TP|C|CC|CP|L|D|X|Y|B|AI)(\s)*(?<DeviceAddress>[0-9]{1,})(?<BitNumber>[.](0*)([0-9]|1[0-5]))?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

                string operandPrefix = string.Empty;
                string deviceAddress = string.Empty;
                string bitNumber = string.Empty;
                // The pattern is anchored at both ends, so there is at most one match. The loop
                // just copies its three groups, which stay empty when nothing matches.
                foreach (Match match in deviceRegEx.Matches(deviceString))
                {
                    operandPrefix = match.Groups["OperandPrefix"].Value;
                    deviceAddress = match.Groups["DeviceAddress"].Value;
                    bitNumber = match.Groups["BitNumber"].Value;
                }

                // Rebuilding from the groups drops any spaces between prefix and address: "D 100"
                // becomes "D100" and "M 10.05" becomes "M10.05". The prefix keeps the case it was
                // typed in, because the pattern ignores case.
                deviceString = operandPrefix + deviceAddress + bitNumber;
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);

                // The mapped type is used only for the data-register range check below.
                EnumDataTypes wlrDataType = MapScriptDataTypeWithWLRDataType(scriptDataType);
                TextBox tbx = new TextBox();
                tbx.Text = deviceString;

                // If the registration check fails, the method returns false before any symbol is
                // looked up or added.
                if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, deviceString))
                    return false;

                ITagValidator symbolValidator = TagValidator.Instance;
                EnumOperandTypes enumOperandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(deviceString);

                bool isRangeValid = true;
                // Only data-register operands get the range check, with a count of 1. Every other
                // operand type keeps isRangeValid = true and goes straight to the PLC range check.
                if (GlobalFunctions.IsDataRegister(enumOperandType))
                {
                    isRangeValid = symbolValidator.OperandRangeCheckForOperandDataEdit(deviceString, wlrDataType, 1, enumOperandType);
                }

                // The PLC range check takes the device string by ref and may rewrite it. Only a
                // return of 1 counts as success, and the lookup below uses the string as it stands
                // after this call.
                if (isRangeValid && (symbolValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref deviceString)) == 1)
                {
                    ISymbol symbol1 = symbolTable.GetSymbol(deviceString);

                    // If no user-defined tags have been found with the given allocation number .....
                    if (symbol1 == null)
                    {
                        // With no existing symbol, one is added that uses the allocation number
                        // for both of the first two arguments and an empty string for the third.
                        symbol1 = HelperFunctions.CheckAndAddNewSymbol(symbolTable, deviceString, deviceString, string.Empty);
                    }

                    // The symbol is marked used on both paths, whether it already existed or was
                    // just added.
                    symbol1.SetIsUsed(true);
                    returnValue = true;
                }
            }

            return returnValue;
        }

        public void GetNextDevice(ref string currentDevice)
        {
            // The device is advanced by one through the ref parameter, so the caller's variable
            // holds the next device after the call.
            currentDevice = GlobalFunctions.IncrementOperand(currentDevice, 1);
        }

        /// <summary>
        /// Shows the tag name editor modally, owned by the given form. The selected allocation
        /// number is read before the using block disposes the editor. It is returned however the
        /// dialog was closed.
        /// </summary>
        public string InsertDevice(Form form)
        {
            int selectedTagId = -1;
            using (TagNameEditor tagNameEditor = new TagNameEditor(mainForm.TagManager, selectedTagId))
            {
                tagNameEditor.ShowDialog(form);

                return tagNameEditor.SelectedAllocationNumber;
            }
        }

        /// <summary>
        /// The device string must not be null, because StartsWith would throw. Leading or trailing
        /// spaces are rejected before the pattern runs, while spaces between prefix and address are
        /// allowed.
        /// </summary>
        public bool IsValidScriptDeviceString(string deviceString)
        {
            bool returnValue = false;
            /*
             * Only valid allocation numbers should be allowed
             *          - Adding a leading and a trailing space is not allowed.
             */

            if (!deviceString.StartsWith(" ") && !deviceString.EndsWith(" "))
            {
                // RegEx to match Allocation numbers
                Regex deviceRegEx = new Regex(@"\A(?<OperandPrefix>I|Q|M|R|T|TC|TP|C|CC|CP|L|D|X|Y|B|AI)(\s)*(?<DeviceAddress>[0-9]{1,})(?<BitNumber>[.](0*)([0-9]|1[0-5]))?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

                // Bit numbers may only be 0 to 15, with optional leading zeros. "D100.16" does not
                // match at all, because after ".1" the end anchor meets "6" and the optional bit
                // group cannot be skipped either.
                if (deviceRegEx.IsMatch(deviceString))
                {
                    string operandPrefix = string.Empty;
                    string deviceAddress = string.Empty;
                    string bitNumber = string.Empty;

                    foreach (Match match in deviceRegEx.Matches(deviceString))
                    {
                        operandPrefix = match.Groups["OperandPrefix"].Value;
                        deviceAddress = match.Groups["DeviceAddress"].Value;
                        bitNumber = match.Groups["BitNumber"].Value;
                    }

                    // The space-free form is what the allocation-number check receives, so "D 100"
                    // is judged as "D100".
                    deviceString = operandPrefix + deviceAddress + bitNumber;

                    returnValue = GlobalFunctions.IsValidAllocationNumber(deviceString);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Converts each script in the program's table, passing the project folder (from the
        /// program file name), the script id and the script name as custom values. The folder is
        /// the same for every script.
        /// </summary>
        protected void ConvertScriptsToMnemonics(IProgramEditor program)
        {
            foreach (KeyValuePair<int, IScript> item in program.ScriptTable.GetScriptList)
            {
                IScript script = item.Value;
                string tempFolderPath = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(program.FileName));
                string[] arrCustomValues = { tempFolderPath, script.ScriptId.ToString(), script.ScriptName };
                mainForm.ScriptService.ConvertScriptToMnemonics(script, true, ScriptLauncher.WLR, arrCustomValues);
            }
        }
        #endregion

        /// <summary>
        /// Repaints the active document once a property update finishes, by invalidating it as a
        /// Control.
        /// </summary>
        protected void objPropertyHandler_AfterPropertyUpdationCompleted(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Control)mainForm.GetActiveDocument()).Invalidate();
        }
        #endregion

        #region Properties

        /// <summary>
        /// These static properties wrap static fields, so the find flags and found-position lists
        /// are shared by every controller instance. The list getters return the stored list itself,
        /// not a copy.
        /// </summary>
        public static bool IsStringFoundAtleastOnce
        {
            get { return MainController.isStringFoundAtleastOnce; }
            set { MainController.isStringFoundAtleastOnce = value; }
        }

        public static bool IsInstructionFoundAtleastOnce
        {
            get { return MainController.isInstructionFoundAtleastOnce; }
            set { MainController.isInstructionFoundAtleastOnce = value; }
        }

        public static List<Point> ListOfFoundStrings
        {
            get { return MainController.listOfFoundStrings; }
            set { MainController.listOfFoundStrings = value; }
        }

        public static List<Point> ListOfFoundInstrucions
        {
            get { return MainController.listOfFoundInstrucions; }
            set { MainController.listOfFoundInstrucions = value; }
        }

        public bool WindLDROptionsCustomizeTab
        {
            get
            {
                return windLDROptionsCustomizeTab;
            }
            set
            {
                windLDROptionsCustomizeTab = value;
            }
        }

        public bool ReadDefaultPLCFromIni
        {
            get { return readDefaultPLCFromIni; }
            set
            {
                readDefaultPLCFromIni = value;
            }
        }

        #endregion

        #region Public methods
        /// <summary>
        /// The public virtual members in this region are empty defaults. Callers of a class that
        /// does not override them get no action, or get null, false or DialogResult.Cancel back.
        /// </summary>
        public virtual void OnNewProgram(bool createNewInstance, IProgramEditor diagramEditor, string oldProgramTemporaryFolderPath, params bool[] isFileNew)
        {
        }
        public virtual void CreateCustomHTMLRootFolder(ILadder ladder)
        {
        }
        public virtual void ShowSubroutinePage(int subroutineNumber, bool skipPassword)
        {
        }
        public virtual IProgram ShowTabPage(int ladderDiagramID)
        {
            return null;
        }
        public virtual void CreateNewSubroutine(int subroutineNumber, string subroutineName, bool isProtected, string password)
        {
        }
        public virtual void ShowPropertySheetForSelectedInstruction()
        {
        }
        public virtual void RefreshPropertySheet(ISymbolTable symbolTable)
        {
        }

        public virtual void ConvertProgramToCodeFile()
        {
        }

        public virtual bool ConvertFBDToCodeFile(ref string codeFileName, bool convertWithComments, bool updateLadderWithCommentSize, bool showError)
        {
            return false;
        }

        /// <summary>
        /// Cancel is the default result, so a caller treats a non-overriding controller as if the
        /// user had cancelled the save.
        /// </summary>
        public virtual DialogResult SaveFile()
        {
            return DialogResult.Cancel;
        }

        public virtual void SaveProject()
        {
        }

        public virtual void RefreshPropertySheet()
        {
        }

        #endregion

        /// <summary>
        /// Collects device data for the cross-reference window and hands the same list to the
        /// manager for a refresh.
        /// </summary>
        protected void RefresCrossReferenceData()
        {
            mainForm.GetActiveDocument();

            List<TCE.ICore.Data.DeviceInfo> lstDeviceInfo = ExportCRWData();
            TCE.TCEManager.Instance.RefreshCRWData(lstDeviceInfo);
        }

        /// <summary>
        /// With no name given, the INI default ("OpenNet" if the key is missing) sets the PLC type;
        /// otherwise the given name sets it, after trimming.
        /// </summary>
        protected void LoadDefaultPLCTypeFromIni(string selectedPLCName)
        {
            // The INI file is located through the serialiser's INI path, and the PLC type is set
            // globally either way.
            INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);

            string defaultPLCType = string.Empty;

            //While loading PLC type info from INI file,
            // set PLC configuration to OpenNet if above info is not sudden.
            if (string.IsNullOrEmpty(selectedPLCName))
            {
                defaultPLCType = iniFile.ReadValue("Preferences", "Default PLC", "OpenNet");
                GlobalFunctions.PLCType = GlobalFunctions.GetEnumPLCTypeFromPLCName(defaultPLCType.Trim());
            }
            else
            {
                // A given name is trimmed before the lookup, so " X " and "X" give the same PLC
                // type.
                GlobalFunctions.PLCType = GlobalFunctions.GetEnumPLCTypeFromPLCName(selectedPLCName.Trim());
            }
        }

        /// <summary>
        /// Prepares the working folder for a project and points the program, the manager and the
        /// HTML folder at it. In order: it may create a working directory, clears files, sets up or
        /// removes a Subroutines folder, sets the new-project flag, builds the file paths, may copy
        /// the .tag file, and may dock the cross-reference window.
        /// </summary>
        protected void SetFileSettingForNewProject(LDRDocument newTabPage, string projectFileName, IProgramEditor ladder)
        {
            // A new working directory is created only when the program type is unchanged or the
            // invoker is the co-create application. Otherwise the tab page keeps whatever
            // temporary folder it already has.
            if (GlobalFunctions.OldProgramType == GlobalFunctions.ProgramType || mainForm.Invoker == TALVINIAApplications.WindOICoCreate)
            {
                // First time project getting saved, this will create the working directory.
                newTabPage.TemporaryFolderPath = this.CreateWorkingDirectory();
            }

            string tempFolderPath = newTabPage.TemporaryFolderPath;

            if (String.IsNullOrEmpty(tempFolderPath))
            {
                // When the tab page has no temporary folder, the project file name takes its
                // place. With "C:\P\a.pjw", the folder cleared below is then "C:\P" itself.
                tempFolderPath = projectFileName;
            }

            if (!string.IsNullOrEmpty(tempFolderPath))
            {
                string projFolderPath = Path.GetDirectoryName(tempFolderPath);

                // ClearFolder removes only the top-level files. The loop then clears the files of
                // each immediate subfolder, one level deep, and leaves deeper folders and all .cus
                // and .xml files in place.
                DirectoryInfo dirInfo = ClearFolder(projFolderPath);

                foreach (DirectoryInfo dirInfoFolder in dirInfo.GetDirectories())
                {
                    ClearFolder(dirInfoFolder.FullName);
                }

                if (!projFolderPath.Equals(String.Empty) && Directory.Exists(projFolderPath) && !GlobalFunctions.IsFBDProgram())
                {
                    // Ladder projects get a Subroutines folder. CreateDirectory does nothing when
                    // the folder already exists.
                    Directory.CreateDirectory(projFolderPath + "\\Subroutines");
                }

                if (GlobalFunctions.IsFBDProgram() && !projFolderPath.Equals(String.Empty) && Directory.Exists(projFolderPath))
                {
                    string subRoutinesPath = projFolderPath + "\\Subroutines";

                    if (Directory.Exists(subRoutinesPath))
                    {
                        // FBD projects have the Subroutines folder removed without recursion,
                        // which needs it to be empty. The clearing loop above has already taken
                        // out its files other than .cus and .xml.
                        Directory.Delete(subRoutinesPath);
                    }
                }
            }

            // A project counts as new only when no project file name was passed in.
            if (string.IsNullOrEmpty(projectFileName))
            {
                newTabPage.IsNewProject = true;
            }

            else
            {
                newTabPage.IsNewProject = false;
            }

            ladder.SavedFilePath = newTabPage.FilePath;

            // Plain concatenation, so the temporary folder must end with a separator: "C:\Tmp\W1\"
            // + "a.pjw" gives "C:\Tmp\W1\a.pjw".
            ladder.FileName = newTabPage.TemporaryFolderPath + newTabPage.FilePath;
            GlobalFunctions.SetCustomHTMLFolderPath(ladder.FileName);

            WNVManager.Default.CurrentProjectFileName = newTabPage.TemporaryFolderPath + newTabPage.FilePath;
            WNVManager.Default.ProjectName = Path.GetFileNameWithoutExtension(WNVManager.Default.CurrentProjectFileName);

            // Copy the .tag file from the project location to temp folder location
            if (mainForm.Invoker == TALVINIAApplications.WindOICoCreate)
            {
                // For the co-create invoker, only the file-name part of FilePath is appended, so
                // the program file sits directly in the temporary folder even when FilePath is a
                // full path.
                ladder.FileName = newTabPage.TemporaryFolderPath + Path.GetFileName(newTabPage.FilePath);

                GlobalFunctions.SetCustomHTMLFolderPath(ladder.FileName);

                // The .tag file next to the project file is copied over any .tag already in the
                // temporary folder. Nothing is copied when the source does not exist.
                string sourceFilePath = Path.ChangeExtension(projectFileName, ".tag");
                string destFilePath = Path.ChangeExtension(ladder.FileName, ".tag");

                if (File.Exists(sourceFilePath))
                {
                    File.Copy(sourceFilePath, destFilePath, true);
                }
            }
            // Outside IsWNV4 mode, the cross-reference window is docked only when its toolbar is
            // visible and it is not already docked.
            if (!WNVManager.Default.IsWNV4)
            {
                if (mainForm.GetToolbarVisibility(Toolbars.CrossReference) && !mainForm.CrossReferenceWindow.IsCRWContainerDocked)
                {
                    this.DockCrossRefWindow();
                }
            }
        }

        /// <summary>
        /// Deletes every top-level file in the folder except .cus and .xml files. The extension
        /// test is case-sensitive, so "A.XML" is deleted. GetFiles throws if the folder does not
        /// exist.
        /// </summary>
        private DirectoryInfo ClearFolder(string folder)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(folder);
            // The forced collection and the wait for finalizers let objects awaiting finalization
            // release any file handles they hold before the files are deleted.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            foreach (FileInfo fileInfo in directoryInfo.GetFiles())
            {
                if (fileInfo.Extension != ".cus" && fileInfo.Extension != ".xml")
                {
                    fileInfo.Delete();
                }
            }
            return directoryInfo;
        }

        protected ICircuitDiagram GetCircuitDiagram()
        {
            return mainForm.FBDScreenManager.GetMainCircuitDaigram();
        }

        /// <summary>
        /// The ladder main program is preferred, and the FBD main circuit diagram supplies the PLC
        /// only when no ladder program exists.
        /// </summary>
        protected IPlc GetPlc()
        {
            ILadder program = mainForm.ScreenManager.GetMainProgram();

            if (program == null)
                return ((IProgramEditor)mainForm.FBDScreenManager.GetMainCircuitDaigram()).GetPlc();
            return ((IProgramEditor)program).GetPlc();
        }

        /// <summary>
        /// The active editor type decides whether the FBD circuit diagram or the ladder main
        /// program is returned.
        /// </summary>
        public virtual IProgramEditor GetMainProgram()
        {
            if (mainForm.ActiveProgramEditor == FT1AProgramType.FunctionBlockDiagram)
            {
                return mainForm.FBDScreenManager.GetMainCircuitDaigram();
            }
            return mainForm.ScreenManager.GetMainProgram();
        }

        /// <summary>
        /// Reports back only through its ref parameters. The dialog appears when the file is new,
        /// the path is empty, the project is read-only or a recovery project is set. Otherwise only
        /// the tab-page paths may change (IsWNV4 mode) and dialogResult keeps the caller's value.
        /// </summary>
        protected void OpenSaveFileDialog(ref bool proceedWithSave, IProgramEditor programEditor,
            LDRDocument activeTabPage, ref string activeDocumentPath, ref DialogResult dialogResult)
        {
            #region "Code Logic"
            /*
             * The main purpose of this flag is to allow the save dialog to open
             * when the file is new
             * 
             * If the file is old, then the programEditor.IsFileNew flag is set to false
             * 
             * This makes the program skip the save as... and make a simple save process..
             * */
            #endregion

            bool fileOkFlag = false;
            // This folder of the current document is compared with the folder chosen in the dialog
            // when the project name is edited.
            string scalarDirectory = string.Empty;
            bool proceedToShowDialog = true;

            if (WNVManager.Default.IsWNV4)
            {
                // In IsWNV4 mode, the editor's IsFileNew flag is replaced by the manager's flag
                // before the decision below uses it.
                programEditor.IsFileNew = WNVManager.Default.IsFileNewForNV;
            }

            if (!string.IsNullOrEmpty(activeDocumentPath))
            {
                scalarDirectory = Path.GetDirectoryName(activeDocumentPath);
            }

            if (programEditor.IsFileNew || string.IsNullOrEmpty(activeDocumentPath) || WNVManager.Default.IsFileReadOnly
                || !string.IsNullOrEmpty(WNVManager.Default.CurrentRecoveryProject))
            {
                // Cancel is set up front, so every way out of the dialog branch other than a
                // completed selection reports Cancel to SaveProjectToFile.
                dialogResult = DialogResult.Cancel;
                // No file exists

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // The file filter and, in IsWNV4 mode, the tab page's file name and temporary
                // folder are taken from the manager before the dialog opens.
                if (WNVManager.Default.IsWNV4)
                {
                    saveFileDialog.Filter = GlobalFunctions.GetCultureSpecificFileType("WindO/I-NV3 Project (*.nft) | *.nft");
                    activeTabPage.FilePath = Path.GetFileName(WNVManager.Default.CurrentProjectFileName);
                    activeTabPage.TemporaryFolderPath = WNVManager.Default.TemporaryFolderPath;
                }
                else
                {
                    saveFileDialog.Filter = GlobalFunctions.GetCultureSpecificFileType("WindLDR Project File (*.pjw)|*.pjw");
                }

                saveFileDialog.FilterIndex = 1;

                if (!string.IsNullOrEmpty(WindOINV4OptionsCDC.Instance.DefaultFileLocation))
                {
                    saveFileDialog.InitialDirectory = WindOINV4OptionsCDC.Instance.DefaultFileLocation;
                }

                // The dialog repeats until the user cancels, a selection completes, or the outer
                // catch asks for it to be shown again. Each pass starts from the tab page's
                // current file name.
                while (proceedToShowDialog)
                {
                    saveFileDialog.FileName = Path.GetFileName(activeTabPage.FilePath);

                    try
                    {
                        // For converted projects the manager's FileOk handler is attached and the
                        // overwrite prompt turned off. The handler is detached and IsConverted
                        // cleared only when the user presses OK.
                        if (WNVManager.Default.IsConverted)
                        {
                            saveFileDialog.FileOk += WNVManager.Default.FileDialog_FileOk;
                            saveFileDialog.OverwritePrompt = false;

                            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                            {
                                saveFileDialog.FileOk -= WNVManager.Default.FileDialog_FileOk;
                                fileOkFlag = true;
                                WNVManager.Default.IsConverted = false;
                            }
                        }
                        else
                        {
                            saveFileDialog.OverwritePrompt = true;

                            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                            {
                                fileOkFlag = true;
                            }
                            else
                            {
                                fileOkFlag = false;
                            }
                        }

                        if (fileOkFlag)
                        {
                            string projectPath;
                            // In IsWNV4 mode, picking a project that is already open changes
                            // nothing and leaves proceedToShowDialog true, so the dialog opens
                            // again.
                            if (!WNVManager.Default.IsWNV4 ||
                                !WNVManager.Default.CheckIfProjectIsAlreadyOpen(saveFileDialog.FileName, out projectPath))
                            {
                                try
                                {
                                    string projectName = Path.GetFileNameWithoutExtension(saveFileDialog.FileName);
                                    string projectPathForOldProject = (activeTabPage.TemporaryFolderPath + projectName);

                                    string selectedProjFolderPath = Path.GetDirectoryName(saveFileDialog.FileName);
                                    string fullPath = Path.GetFullPath(projectPathForOldProject);

                                    // The chosen name is made a full path before the read-only
                                    // check and before it is used as the document path.
                                    saveFileDialog.FileName = Path.GetFullPath(saveFileDialog.FileName);

                                    if (File.Exists(saveFileDialog.FileName))
                                    {
                                        // An existing read-only target shows a warning and clears
                                        // proceedWithSave. The loop still ends and dialogResult
                                        // stays Cancel.
                                        if ((new System.IO.FileInfo(saveFileDialog.FileName).IsReadOnly) == true)
                                        {
                                            string warning = xmlResourceManager.GetMLString("WARNING_0");
                                            MessageBox.Show(string.Format(xmlResourceManager.GetMLString("FILE_WRITE_PROTECTED_STRING", "%s is Write Protected.")).Replace("%s", saveFileDialog.FileName), warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            proceedWithSave = false;
                                        }
                                    }

                                    if (WNVManager.Default.IsWNV4)
                                    {
                                        WNVManager.Default.CurrentProjectSavePath = saveFileDialog.FileName;
                                        string projName = Path.GetFileNameWithoutExtension(saveFileDialog.FileName);

                                        // In IsWNV4 mode the save also needs the project-name edit
                                        // to succeed. Because of &&, the edit is not attempted
                                        // when proceedWithSave is already false.
                                        proceedWithSave = proceedWithSave && ProjectWindowTreeManager.EditProjectName(projName, xmlResourceManager.GetMLString("WNV_SAVE_AS_50"), selectedProjFolderPath.Equals(scalarDirectory));
                                    }

                                    if (proceedWithSave)
                                    {
                                        activeDocumentPath = saveFileDialog.FileName;

                                        if (!CheckFileExtension(activeDocumentPath))
                                            activeDocumentPath += ".pjw"; //Rectified in 3.3 . Appending pjw even if there is nothing
                                        // The only place the result becomes OK, so
                                        // SaveProjectToFile acts only after a path has been chosen
                                        // and accepted here.
                                        dialogResult = DialogResult.OK;

                                        activeDocumentPath = saveFileDialog.FileName;
                                        // The tab page, editor and manager all take the chosen
                                        // path and are marked saved and no longer new, so the next
                                        // save skips the dialog.
                                        activeTabPage.FilePath = Path.GetFullPath(activeDocumentPath);
                                        WNVManager.Default.IsProjectSaved = true;
                                        activeTabPage.IsNewProject = false;
                                        programEditor.IsFileNew = false;
                                        programEditor.SavedFilePath = activeTabPage.FilePath;

                                        if (WNVManager.Default.IsWNV4)
                                        {
                                            WNVManager.Default.CurrentProjectSavePath = activeTabPage.FilePath;
                                            activeTabPage.TemporaryFolderPath = WNVManager.Default.TemporaryFolderPath;

                                            WNVManager.Default.ProjectName = Path.GetFileNameWithoutExtension(activeTabPage.FilePath);
                                        }

                                        WNVManager.Default.SaveProjectPath = Path.GetDirectoryName(activeTabPage.FilePath);
                                        // The window title shows only the file-name part of the
                                        // saved path.
                                        SetApplicationTitleText(Path.GetFileName(activeTabPage.FilePath));
                                    }
                                    // Any exception inside this block resets the result and is passed
                                    // to the outer handler, which reports it and reopens the dialog.
                                    proceedToShowDialog = false;
                                }
                                catch (Exception)
                                {
                                    dialogResult = DialogResult.Cancel;
                                    throw;
                                }
                            }
                        }
                        else
                        {
                            // Cancelling the dialog ends the loop with dialogResult still Cancel.
                            proceedToShowDialog = false;
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception from a dialog pass, including the rethrow from the inner
                        // block, shows an error and reopens the dialog.
                        proceedToShowDialog = true;
                        MessageBox.Show(xmlResourceManager.GetMLString("UNKNOWN_ERROR_1"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                if (WNVManager.Default.IsWNV4)
                {
                    // Without a dialog, in IsWNV4 mode, the tab page takes its full file path and
                    // temporary folder from the manager.
                    activeTabPage.FilePath = WNVManager.Default.CurrentProjectFileName;
                    activeTabPage.TemporaryFolderPath = WNVManager.Default.TemporaryFolderPath;
                }
            }
        }

        /// <summary>
        /// Does nothing unless proceedWithSave is true and dialogResult is OK. Any exception inside
        /// is shown in a message box and the method then returns normally.
        /// </summary>
        public void SaveProjectToFile(bool proceedWithSave, string filePath, string tempFolderPath, string activeDocumentPath, DialogResult dialogResult)
        {
            if (proceedWithSave && dialogResult == DialogResult.OK)
            {
                #region Save the Project

                try
                {
                    /*
                     * 'File Write Protected' alert.
                     * */
                    if (File.Exists(activeDocumentPath))
                    {
                        // A read-only existing document shows a warning and opens Save As instead.
                        // The rest of this save is skipped.
                        if ((new System.IO.FileInfo(activeDocumentPath).IsReadOnly) == true)
                        {
                            string warning = xmlResourceManager.GetMLString("WARNING_0");
                            MessageBox.Show(string.Format(xmlResourceManager.GetMLString("FILE_WRITE_PROTECTED_STRING", "%s is Write Protected.")).Replace("%s", activeDocumentPath), warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            proceedWithSave = false;
                            this.SaveFileAs("WindLDR Project File (*.pjw)|*.pjw");
                        }
                    }

                    if (proceedWithSave)
                    {
                        string sourcePath = string.Empty;

                        List<TCE.ICore.Data.DeviceInfo> deviceInfoList = ExportCRWData();

                        TagFileSerializer tagFileSerializer = new TagFileSerializer();

                        string fileName = string.Empty;
                        // The .XRF base name comes from filePath outside IsWNV4 mode, and from the
                        // manager's current project file name in it.
                        if (!WNVManager.Default.IsWNV4)
                            fileName = Path.GetFileNameWithoutExtension(filePath);
                        else
                            fileName = Path.GetFileNameWithoutExtension(WNVManager.Default.CurrentProjectFileName);

                        // With tempFolderPath "C:\Tmp\W1\" and fileName "a", the result is
                        // "C:\Tmp\W1\a.XRF". A base name containing a dot such as "my.proj" has
                        // its last part replaced, giving "my.XRF".
                        string crwSerializeFilePath = Path.ChangeExtension(tempFolderPath + fileName, ".XRF");

                        tagFileSerializer.SerializeCRWLst(crwSerializeFilePath, deviceInfoList);

                        // In IsWNV4 mode the data is only written to the file, and the
                        // cross-reference manager is not refreshed.
                        if (!WNVManager.Default.IsWNV4)
                            TCE.TCEManager.Instance.RefreshCRWData(deviceInfoList);

                        // Custom HTML files are deleted when the current PLC does not support
                        // them. System HTML data is deleted on every save that reaches this point.
                        if (!IsPLCSupportsCustomHTML())
                        {
                            DeleteAllCustomHTMLFiles(null);
                        }
                        CustomHtmlData.DeleteSystemHtmlData();

                        //<<< Handling for WindO Invoker
                        if (mainForm.Invoker == TALVINIAApplications.WindOICoCreate)
                        {
                            // For the co-create invoker, the .XRF is copied next to the saved
                            // document. The strTemp variant and the temporary copy are deleted,
                            // and the document-side copy is then copied back, so both locations
                            // end with the same file.
                            string destFilePath = Path.ChangeExtension(activeDocumentPath, ".XRF");
                            File.Copy(crwSerializeFilePath, destFilePath, true);

                            sourcePath = Path.ChangeExtension(tempFolderPath + strTemp + fileName, ".XRF");

                            if (System.IO.File.Exists(sourcePath))
                            {
                                System.IO.File.Delete(sourcePath);
                            }

                            if (System.IO.File.Exists(crwSerializeFilePath))
                            {
                                System.IO.File.Delete(crwSerializeFilePath);
                            }

                            File.Copy(destFilePath, crwSerializeFilePath, true);
                        }

                        // The project itself is written only after the cross-reference file is in
                        // place.
                        Instance.SaveProject();

                        if (backupPathForWCF != null && !backupPathForWCF.Equals(String.Empty))
                        {
                            // The source is the saved document's own path, rebuilt from its parent
                            // folder and its file name.
                            string srcBackUpFile = GlobalFunctions.AppendDirectorySeparator((Directory.GetParent(activeDocumentPath)).FullName) + Path.GetFileName(Path.GetFileName(activeDocumentPath));
                            // Any existing backup target is deleted first, because File.Copy
                            // without the overwrite flag throws when the destination exists.
                            if (File.Exists(backupPathForWCF))
                            {
                                File.Delete(backupPathForWCF);
                            }
                            File.Copy(srcBackUpFile, backupPathForWCF);


                        }

                        /**
                    * to set the modified flag of the program to false.
                    * */
                        mainForm.FBDScreenManager.SetModifiedFlagForAllPrograms(false);
                        // The modified flags of both the ladder and FBD programs are cleared and
                        // the save button disabled only after the save calls returned without an
                        // exception.
                        mainForm.ScreenManager.SetModifiedFlagForAllPrograms(false);
                        mainForm.EnableSaveButton(false);

                        // File history is not updated for the co-create invoker. In IsWNV4 mode
                        // the manager's save path is recorded instead of the document path.
                        if (mainForm.Invoker != TALVINIAApplications.WindOICoCreate)
                        {
                            if (!WNVManager.Default.IsWNV4)
                            {
                                mainForm.AddToFileHistory(activeDocumentPath);
                            }
                            else
                            {
                                mainForm.AddToFileHistory(WNVManager.Default.CurrentProjectSavePath);
                            }
                        }

                        // When a backup file name is set, the backup project is deleted and the
                        // backup timer is enabled.
                        if (!string.IsNullOrEmpty(Instance.BackupFileName))
                        {
                            DeleteBackupProject(false);

                            // If there is BU file then enable the back up timer.
                            EnableBackupTimer(true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                #endregion
            }
        }

        /// <summary>
        /// Toolbars come from the saved layout when it loads, and from the ladder preferences
        /// otherwise. The cross-reference toolbar is left alone in IsWNV4 mode on that path.
        /// </summary>
        protected void SetToolBarDisplay(bool isNewFile)
        {
            #region "Set Tool Bar Images"

            // The layout-loading flag is raised only for the layout or default step and lowered
            // straight after it.
            mainForm.IsLayoutLoading = true;
            // Consider displaying the tool bars from the layout if you are loading an existing program.
            if (!mainForm.LoadLayout())
            {
                mainForm.ShowHideToolbar(Toolbars.Toolbox, WindLDROptionsData.LadderPreferences.DisplayToolbox);
                mainForm.ShowHideToolbar(Toolbars.ProjectWindow, WindLDROptionsData.LadderPreferences.DisplayProjectExplorer);
                mainForm.ShowHideToolbar(Toolbars.TagCommentEditor, WindLDROptionsData.LadderPreferences.DisplayTagCommentEditor);
                mainForm.ShowHideToolbar(Toolbars.InfoWindow, WindLDROptionsData.LadderPreferences.DisplayInfoWindow);
                if (!WNVManager.Default.IsWNV4)
                {
                    mainForm.ShowHideToolbar(Toolbars.CrossReference, WindLDROptionsData.LadderPreferences.DisplayCrossReferenceWindow);
                }
            }
            mainForm.IsLayoutLoading = false;

            // Project view will be shown in all cases (even without IDE Failure Recovery / LoadLayout in CoDeSys)
            if (WindLDROptionsData.LadderPreferences.DisplayProjectExplorer)
            {
                // The project window is brought to the front whenever its preference is on,
                // whether or not the layout loaded.
                mainForm.BringToolbarToFront(Toolbars.ProjectWindow);
            }
            // Cross Reference is to be shown below the workspace when you open an existing project.
            if (isNewFile && WindLDROptionsData.LadderPreferences.DisplayCrossReferenceWindow)
            {
                // The cross-reference window is shown only when isNewFile is true and its
                // preference is on, and its auto-hide state is then restored.
                SetCRButtonAndShowCRWindow(String.Empty);
                mainForm.RestoreAutoHideState(Toolbars.CrossReference);
            }
            #endregion
        }
    }
}
