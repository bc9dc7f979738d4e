using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.Defines;
using Config;
using Data;
using Data.Core;
using Data.Gradual;
using TCE.Controls;
using TCE.Handlers;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;

namespace TCE
{
    /// <summary>
    /// The tag editor: its program files and documents (DocMgr), its views, and the device address
    /// rules the programs use (parse, increment, range and type checks).
    /// A device address is written "[prefix:]address": the optional prefix names the program file
    /// (an external device name, or a host number N for the document N + 1), and the address is
    /// the device symbol, the number and, for word devices, ".bit".
    /// </summary>
    public class TCEManager
    {
        private static TCEManager instance;

        private readonly DocumentManager docMgr = new DocumentManager();

        private string configPath = string.Empty;

        /// <summary>
        /// The cross reference window, made with the manager and again once the main window has disposed it.
        /// </summary>
        private Form crossRefWnd;

        /// <summary>
        /// The latest operator panel cross reference data, keyed by tag file name in upper case.
        /// </summary>
        private Dictionary<string, Dictionary<string, List<DeviceInfo>>> nvCrossReferenceData;

        private TCEManager()
        {
            docMgr.DocumentType = typeof(TCEDocument);
            // The configuration manager reads a program file's device properties before the
            // document of that program file is built, so it subscribes to the program files first.
            ConfigManager.Instance.PrgFiles = docMgr.PrgFiles;
            ConfigManager.Instance.PrgFilesEditor = docMgr.PrgEditorFiles;
            docMgr.Initialize();
            docMgr.InitializeEditor();
            dragingDeviceName = string.Empty;
            dragingHostName = string.Empty;
            EditorFilter = TCEDeviceTypeFilter.ALL;
            EditorSelectedProgramFile = string.Empty;
            LatestOperandTypeCombo = string.Empty;
            LatestProgramFileCombo = string.Empty;
            EnableCommunicationLst = new List<string>();
            TceEditorForVelledexDlgHandler = new TCEEditorForVelledexDlgHandler();
            TCEHdr = new TCEHeader { Dock = DockStyle.Top };
            TCEMain = new TCEMain(false) { Dock = DockStyle.Fill };
            crossRefWnd = NewCrossRefWnd();
        }

        /// <summary>
        /// The cross reference window that goes with the editor: its container, when made, hands its
        /// header and main view to the cross reference manager, which clears and fills them with the
        /// editor's program files.
        /// </summary>
        private static Form NewCrossRefWnd()
        {
            Form window = new Form { Name = CONST.CROSS_REF_WINDOW };
            window.Controls.Add(new CrossReference.Controls.CRContainer { Dock = DockStyle.Fill });
            return window;
        }

        public static TCEManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TCEManager();
                }
                return instance;
            }
        }

        #region Events

        /// <summary>
        /// Raised with the program file as sender when its device address format changes.
        /// </summary>
        public event EventHandler<EventArgs> DeviceAddressFormatChanged;

        #endregion

        #region Properties

        public DocumentManager DocMgr
        {
            get { return docMgr; }
        }

        public ProgramFiles PrgFiles
        {
            get { return docMgr.PrgFiles; }
        }

        public ConfigManager ConfigMgr
        {
            get { return ConfigManager.Instance; }
        }

        /// <summary>
        /// The devices of the active document.
        /// </summary>
        public Dictionary<string, IDevice> Devices
        {
            get { return docMgr.ActiveDocument != null ? docMgr.ActiveDocument.Devices : new Dictionary<string, IDevice>(); }
        }

        public TCEHeader TCEHdr { get; set; }

        public TCEHeader TCEHdrEditor { get; set; }

        public TCEMain TCEMain { get; set; }

        public TCEMain TCEMainEditor { get; set; }

        /// <summary>
        /// The window that shows the tag editor, when it is open.
        /// </summary>
        public Form TCEGUI { get; set; }

        /// <summary>
        /// The tag editor dialog, when it is open.
        /// </summary>
        public Form TceDialog { get; set; }

        public TCEEditorForVelledexDlgHandler TceEditorForVelledexDlgHandler { get; set; }

        public TCEEditorForDRAVEVIODlgHandler TceEditorForDRAVEVIODlgHandler { get; set; }

        public DRAVEVIOInformation DRAVEVIOInformation { get; set; }

        /// <summary>
        /// The device type filter (TCEDeviceTypeFilter) of the tag editor dialog.
        /// </summary>
        public string EditorFilter { get; set; }

        public string EditorSelectedProgramFile { get; set; }

        public string ProgramFileComboForTCEEditor { get; set; }

        public string LatestOperandTypeCombo { get; set; }

        public string LatestProgramFileCombo { get; set; }

        public int LatestProgramFileIndexForWindow { get; set; }

        public int LatestScopeIndexForWindow { get; set; }

        public string dragingDeviceName { get; set; }

        public string dragingHostName { get; set; }

        public List<string> EnableCommunicationLst { get; set; }

        /// <summary>
        /// Tag names the ladder program uses.
        /// </summary>
        public List<string> WindLDRUsedTagNameList { get; set; }

        public List<UserTagName> GetDisplayTagNameCache { get; set; }

        public bool IsCompileScript { get; set; }

        /// <summary>
        /// While set, the special internal devices (LKR and LK) are not valid device addresses.
        /// </summary>
        public bool IsHideSpecialDevcie { get; set; }

        public bool IsShowDialogDeviceReadOnly { get; set; }

        public bool IsSimulatorReadOnlyMode { get; set; }

        public bool IsInputDeviceFromOpenTCE { get; set; }

        public bool IsNotUpdateABTagTree { get; set; }

        public bool IsCheckTagNameForWindLDR { get; set; }

        /// <summary>
        /// While set, the configuration manager reads every program file's devices from the
        /// FT1A Touch analog configuration.
        /// </summary>
        public bool IsFT1ATouchAnalogSelected
        {
            get { return ConfigManager.Instance.isFT1ATouchAnalogSelected; }
            set { ConfigManager.Instance.isFT1ATouchAnalogSelected = value; }
        }

        #endregion

        #region Program files

        /// <summary>
        /// Builds the documents of the program files and joins the header to them: choosing a
        /// program file opens its document and lists its device types, choosing a device type
        /// shows its devices.
        /// </summary>
        public void Activate()
        {
            docMgr.DocumentType = typeof(TCEDocument);
            docMgr.Initialize();
            if (TCEHdr != null)
            {
                TCEHdr.ProgramFileCombo.SelectedIndexChanged -= ProgramFileCombo_SelectedIndexChanged;
                TCEHdr.ProgramFileCombo.SelectedIndexChanged += ProgramFileCombo_SelectedIndexChanged;
                TCEHdr.OperandTypeCombo.SelectedIndexChanged -= OperandTypeCombo_SelectedIndexChanged;
                TCEHdr.OperandTypeCombo.SelectedIndexChanged += OperandTypeCombo_SelectedIndexChanged;
                foreach (string name in docMgr.Documents.Keys)
                {
                    AddToHeader(TCEHdr, name);
                }
            }
            if (docMgr.ActiveDocument != null)
            {
                docMgr.ActiveDocument.Activate();
            }
            RefreshView();
        }

        private void ProgramFileCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string programFile = TCEHdr.ProgramFileCombo.SelectedItem as string;
            if (string.IsNullOrEmpty(programFile))
            {
                return;
            }
            docMgr.OpenDocument(programFile);
            LatestProgramFileCombo = programFile;
            ListOperandTypes(TCEHdr, docMgr.ActiveDocument);
        }

        // The header's device types: those of the program file's document, the first chosen.
        private static void ListOperandTypes(TCEHeader header, Document document)
        {
            header.OperandTypeCombo.Items.Clear();
            if (document != null && document.DeviceProperties != null)
            {
                header.OperandTypeCombo.Items.AddRange(document.DeviceProperties.Keys.ToArray());
                if (header.OperandTypeCombo.Items.Count > 0)
                {
                    header.OperandTypeCombo.SelectedIndex = 0;
                }
            }
        }

        private void OperandTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string operandType = TCEHdr.OperandTypeCombo.SelectedItem as string;
            if (string.IsNullOrEmpty(operandType) || docMgr.ActiveDocument == null)
            {
                return;
            }
            docMgr.ActiveDocument.GenerateDevice(operandType);
            LatestOperandTypeCombo = operandType;
            RefreshView();
        }

        private static void AddToHeader(TCEHeader header, string programFile)
        {
            if (header == null)
            {
                return;
            }
            if (!header.ProgramFiles.Contains(programFile))
            {
                header.ProgramFiles.Add(programFile);
            }
            if (!header.ProgramFileCombo.Items.Contains(programFile))
            {
                header.ProgramFileCombo.Items.Add(programFile);
            }
        }

        public void AddProgramFile(ProgramFile programFile)
        {
            if (programFile == null || docMgr.PrgFiles.programFiles.ContainsKey(programFile.Name))
            {
                return;
            }
            docMgr.PrgFiles.Add(programFile);
            AddToHeader(TCEHdr, programFile.Name);
        }

        public void AddEditorProgramFile(ProgramFile programFile)
        {
            if (programFile == null || docMgr.PrgEditorFiles.programFiles.ContainsKey(programFile.Name))
            {
                return;
            }
            docMgr.PrgEditorFiles.AddEditor(programFile);
            AddToHeader(TCEHdrEditor, programFile.Name);
        }

        public void RemoveProgramFile(ProgramFile programFile)
        {
            if (programFile == null)
            {
                return;
            }
            docMgr.PrgFiles.Remove(programFile.Name);
            if (TCEHdr != null)
            {
                TCEHdr.ProgramFiles.Remove(programFile.Name);
                TCEHdr.ProgramFileCombo.Items.Remove(programFile.Name);
            }
        }

        /// <summary>
        /// Moves a program file and its document to a new name; where the new name is already listed (the
        /// program file updated under it), the old one is removed.
        /// </summary>
        public void RenameProgramFile(string oldName, string newName)
        {
            ProgramFile programFile = docMgr.PrgFiles.ProgramFile(oldName);
            if (programFile == null || oldName == newName)
            {
                return;
            }
            if (docMgr.PrgFiles.ProgramFile(newName) != null)
            {
                RemoveProgramFile(programFile);
                return;
            }
            Dictionary<string, ProgramFile> renamed = new Dictionary<string, ProgramFile>();
            foreach (KeyValuePair<string, ProgramFile> pair in docMgr.PrgFiles.programFiles)
            {
                renamed.Add(pair.Key == oldName ? newName : pair.Key, pair.Value);
            }
            programFile.OldFileName = oldName;
            programFile.Name = newName;
            docMgr.PrgFiles.programFiles = renamed;

            Dictionary<string, Document> documents = new Dictionary<string, Document>();
            foreach (KeyValuePair<string, Document> pair in docMgr.Documents)
            {
                documents.Add(pair.Key == oldName ? newName : pair.Key, pair.Value);
            }
            docMgr.Documents = documents;

            if (TCEHdr != null)
            {
                int index = TCEHdr.ProgramFiles.IndexOf(oldName);
                if (index >= 0)
                {
                    TCEHdr.ProgramFiles[index] = newName;
                }
                index = TCEHdr.ProgramFileCombo.Items.IndexOf(oldName);
                if (index >= 0)
                {
                    TCEHdr.ProgramFileCombo.Items[index] = newName;
                }
            }
        }

        /// <summary>
        /// Replaces the program file of the same name; its document is read again.
        /// </summary>
        public void UpdateProgramFile(ProgramFile programFile)
        {
            ProgramFile current = docMgr.PrgFiles.ProgramFile(programFile.Name);
            bool isFormatChanged = current != null && current.DeviceFormat != programFile.DeviceFormat;
            if (current == null)
            {
                AddProgramFile(programFile);
            }
            else
            {
                docMgr.PrgFiles.Modify(programFile);
            }
            if (isFormatChanged && DeviceAddressFormatChanged != null)
            {
                DeviceAddressFormatChanged(programFile, EventArgs.Empty);
            }
        }

        public void SetWorkingPath(string workingPath)
        {
            docMgr.WorkingPath = workingPath;
            ConfigManager.Instance.WorkingPath = workingPath;
        }

        /// <summary>
        /// The folder of the tag editor's configuration files (the device files, TCE.ini and the
        /// language files); the settings of TCE.ini are read from it, and the tag editor's error
        /// log settings (its log file in the temporary folder, as the program's own) from
        /// TCEPREFERENCE.ini.
        /// </summary>
        public void SetConfigPath(string path)
        {
            configPath = path;
            ConfigManager.Instance.ConfigPath = path;
            ConfigManager.Instance.ReadINIConfig();
            TALVINIA.TCE.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.ReadValuesFromIniFile();
        }

        /// <summary>
        /// Loads the tag editor's texts of a language ("EN", "JP", ...) from TCE_code.xml under
        /// the configuration path. Without such a file the texts stay as they are.
        /// </summary>
        public void SetLanguage(string languageCode)
        {
            if (string.IsNullOrEmpty(configPath) || !Directory.Exists(configPath))
            {
                return;
            }
            string[] files = Directory.GetFiles(configPath, "TCE_" + languageCode + ".xml", SearchOption.AllDirectories);
            if (files.Length > 0)
            {
                Common.Multilang.ResourceManager.Instance.ResourceLocation = files[0];
                Common.Multilang.ResourceManager.Instance.LoadResources();
            }
        }

        public void ClearData()
        {
            docMgr.PrgFiles.Clear();
            if (TCEHdr != null)
            {
                TCEHdr.ProgramFiles.Clear();
                TCEHdr.ProgramFileCombo.Items.Clear();
                TCEHdr.OperandTypeCombo.Items.Clear();
            }
            DRAVEVIOInformation = null;
        }

        public void ClearEditorData()
        {
            docMgr.PrgEditorFiles.ClearEditor();
            docMgr.ClearEditorData();
            if (TCEHdrEditor != null)
            {
                TCEHdrEditor.ProgramFiles.Clear();
                TCEHdrEditor.ProgramFileCombo.Items.Clear();
                TCEHdrEditor.OperandTypeCombo.Items.Clear();
            }
        }

        /// <summary>
        /// Saves the documents while their working folder stands (a closed project's temporary folder is gone
        /// before the main window's close calls this again) and closes the tag editor window.
        /// </summary>
        public void Close()
        {
            if (Directory.Exists(docMgr.WorkingPath))
            {
                docMgr.Save();
            }
            if (TCEGUI != null && !TCEGUI.IsDisposed)
            {
                TCEGUI.Close();
            }
            TCEGUI = null;
        }

        #endregion

        #region Devices and cross references

        /// <summary>
        /// A device changed in another program (a Device that travelled through ICom); with resend,
        /// the other screens are told of the change too.
        /// </summary>
        public void UpdateDevice(IComSerialize data, bool resend = false)
        {
            IDevice device = data as IDevice;
            if (device == null)
            {
                return;
            }
            docMgr.UpdateDevice(device, resend);
            RefreshView();
        }

        /// <summary>
        /// New ladder cross reference data for the ladder program files.
        /// </summary>
        public void RefreshCRWData(List<DeviceInfo> deviceInfoList)
        {
            foreach (Document document in docMgr.Documents.Values)
            {
                if (document.PrgFile.Type == (int)DeviceType.PLC)
                {
                    document.RefreshCRW(deviceInfoList);
                }
            }
            RefreshView();
        }

        /// <summary>
        /// Keeps new operator panel cross reference data without showing it.
        /// </summary>
        public void UpdateNVCRWData(Dictionary<string, Dictionary<string, List<DeviceInfo>>> crossReferenceData)
        {
            nvCrossReferenceData = crossReferenceData;
        }

        /// <summary>
        /// New operator panel cross reference data for every document.
        /// </summary>
        public void RefreshNVCRWData(Dictionary<string, Dictionary<string, List<DeviceInfo>>> crossReferenceData)
        {
            UpdateNVCRWData(crossReferenceData);
            if (crossReferenceData == null)
            {
                return;
            }
            foreach (Document document in docMgr.Documents.Values)
            {
                document.RefreshNVCRW(crossReferenceData);
            }
            RefreshView();
        }

        /// <summary>
        /// Gives the Allen-Bradley tags that the screens use an ID and frees the IDs of the ones no
        /// longer used.
        /// </summary>
        public void UpdateCRWDataForABNativeTag(Document document, bool isRefreshView = false)
        {
            if (document == null || document.ABTagInformation == null)
            {
                return;
            }
            Dictionary<string, List<DeviceInfo>> used = GetNVCrossReferenceData(document);
            ABTagInformation information = document.ABTagInformation;
            List<string> usedNames = new List<string>();
            foreach (string tagName in used.Keys)
            {
                string formatted;
                UserTagName userTagName;
                bool isValid = document.PrgFile.IsABMicro800ControllerTag() ?
                    Core.ABTagMicro800ValidateHelper.ValidateABMicro800ControllerTag(document, tagName, out formatted, out userTagName, TCEDeviceTypeFilter.ALL) :
                    Core.ABTagValidateHelper.ValidateABNativeTag(document, tagName, out formatted, out userTagName, TCEDeviceTypeFilter.ALL);
                if (isValid && userTagName != null)
                {
                    usedNames.Add(userTagName.TagName + "|" + userTagName.Scope);
                    if (!information.UsedTagIDDict.ContainsValue(userTagName))
                    {
                        information.NextTagNameID++;
                        userTagName.ID = information.NextTagNameID;
                        information.UsedTagIDDict[userTagName.ID] = userTagName;
                    }
                }
            }
            foreach (KeyValuePair<int, UserTagName> pair in information.UsedTagIDDict.ToList())
            {
                if (!usedNames.Contains(pair.Value.TagName + "|" + pair.Value.Scope))
                {
                    information.UsedTagIDDict.Remove(pair.Key);
                }
            }
            if (isRefreshView)
            {
                RefreshView();
            }
        }

        /// <summary>
        /// Gives the flow computer registers that the screens use an ID and frees the IDs of the
        /// ones no longer used.
        /// </summary>
        public void UpdateCRWABBTotalFlow(Document document, bool isRefreshView)
        {
            if (document == null || document.DRAVEVIOInfo == null)
            {
                return;
            }
            Dictionary<string, List<DeviceInfo>> used = GetNVCrossReferenceData(document);
            DRAVEVIOInformation information = document.DRAVEVIOInfo;
            List<string> usedNames = new List<string>();
            foreach (string deviceName in used.Keys)
            {
                string device = deviceName;
                if (!Core.DRAVEVIOTotalFlowHelper.ValidateDRAVEVIOTotalDevice(document, ref device, TCEDeviceTypeFilter.ALL))
                {
                    continue;
                }
                Core.DRAVEVIOFormatValues values = Core.DRAVEVIOTotalFlowHelper.SplitDevcie(device);
                UsedInformation usedInformation = new UsedInformation();
                usedInformation.AppNumber = Core.DRAVEVIOTotalFlowHelper.GetAppNumberByAppName(information.ConfigureApplication, values.App);
                usedInformation.ArrayNumber = int.Parse(values.Array);
                usedInformation.RegisterNumber = int.Parse(values.Register);
                usedInformation.DataType = values.DataType;
                usedInformation.DeviceName = Core.DRAVEVIOTotalFlowHelper.GetDRAVEVIODeviceNameWithoutBit(usedInformation);
                usedNames.Add(usedInformation.DeviceName);
                if (!information.UsedInfo.Values.Any(item => item.DeviceName == usedInformation.DeviceName))
                {
                    Core.DRAVEVIOTotalFlowHelper.IncreaseID(usedInformation, information);
                }
            }
            foreach (KeyValuePair<int, UsedInformation> pair in information.UsedInfo.ToList())
            {
                if (!usedNames.Contains(pair.Value.DeviceName))
                {
                    information.UsedInfo.Remove(pair.Key);
                }
            }
            if (isRefreshView)
            {
                RefreshView();
            }
        }

        /// <summary>
        /// Shows the uses of an operand (an allocation number or a tag) in the cross reference
        /// window: the cross reference control in the form named CrossRefWnd, which the main
        /// window docks (MainController.DockCrossRefWindow). The control is handed the program
        /// files with their devices as they stand, then the operand, as its header does for a typed
        /// address; the operand's device is the document's active device, which the header reads
        /// when an address is typed into it.
        /// </summary>
        public void ShowCrossReference(string operand, bool isShowWindow)
        {
            if (string.IsNullOrEmpty(operand) || docMgr.ActiveDocument == null)
            {
                return;
            }
            string allocationNo = docMgr.GetAllocationNoFor(operand);
            if (string.IsNullOrEmpty(allocationNo))
            {
                allocationNo = operand;
            }
            if (crossRefWnd.IsDisposed)
            {
                crossRefWnd = NewCrossRefWnd();
            }
            CrossReference.CrossRefManager crossRef = CrossReference.CrossRefManager.Instance;
            crossRef.ClearData();
            foreach (Document document in docMgr.Documents.Values)
            {
                crossRef.AddProgramFiles(document.PrgFile, document.Devices);
            }
            // The operand is shown in the program file that holds it (a panel's own device, LDR11, in
            // the display function's, whichever target the tag editor shows), else in the active one.
            Document holder = docMgr.Documents.Values.FirstOrDefault(document => document.Devices.ContainsKey(allocationNo.Replace(" ", string.Empty)));
            crossRef.DocMgr.OpenDocument((holder ?? docMgr.ActiveDocument).PrgFileName);
            crossRef.DocMgr.ActiveDocument.SetActiveDevice(allocationNo.Replace(" ", string.Empty));
            crossRef.DocMgr.ActiveDocument.ActiveDevice = crossRef.DocMgr.ActiveDocument.AdjustOperand(StepOperand.Current);
            // The program files' devices keyed as the operand is given (an FBD names its devices in
            // four digits, I0000, B0000) are the operand's own.
            IDevice givenDevice;
            if (crossRef.DocMgr.ActiveDocument.Devices.TryGetValue(allocationNo.Replace(" ", string.Empty), out givenDevice))
            {
                crossRef.DocMgr.ActiveDocument.ActiveDevice = (Device)givenDevice;
            }
            // An operand of a kind the program file's device list doesn't name has no device to show.
            if (crossRef.DocMgr.ActiveDocument.ActiveDevice == null)
            {
                return;
            }
            crossRef.CrossRefHeader.DoDataExchange(crossRef.DocMgr.ActiveDocument.ActiveDevice);
            crossRef.CRMain.RefreshCrossReference();
            // The main window docks the window from the open forms, which list a form only once it
            // has been shown: until docked (a top level form) it is shown also when only the list
            // is to follow the operand.
            if (isShowWindow || crossRefWnd.TopLevel)
            {
                crossRefWnd.Show();
            }
        }

        /// <summary>
        /// Sets the tag editor's limits of the LKR and LK devices; false when the document has not
        /// both.
        /// </summary>
        public bool SetLKAndLKRDeviceAddressMaxValues(Document document, uint maxLKRAddress, uint maxLKAddress)
        {
            return docMgr.SetLKAndLKRDeviceAddressMaxValues(document, maxLKRAddress, maxLKAddress);
        }

        /// <summary>
        /// The comment field of an imported CSV line: surrounding quotes are removed and doubled
        /// quotes become one, so "a, ""b""" gives a, "b". Without quotes the text stays as it is.
        /// </summary>
        public string ConvertCommnetForImport(string comment, string separator)
        {
            if (comment == null)
            {
                return string.Empty;
            }
            string text = comment.Trim();
            if (text.Length >= 2 && text.StartsWith(CONST.DOUBLE_QUOTATION) && text.EndsWith(CONST.DOUBLE_QUOTATION))
            {
                text = text.Substring(1, text.Length - 2).Replace(CONST.DOUBLE_QUOTATION + CONST.DOUBLE_QUOTATION, CONST.DOUBLE_QUOTATION);
                return text;
            }
            return comment;
        }

        #endregion

        #region Device addresses

        /// <summary>
        /// True for a host number: a whole number, 0 or more.
        /// </summary>
        public bool ValidateHostNumber(string hostNumber)
        {
            int number;
            return !string.IsNullOrEmpty(hostNumber) && hostNumber.All(char.IsDigit) && int.TryParse(hostNumber, out number) && number >= 0;
        }

        /// <summary>
        /// Removes the station number of a 1:N communication ("station:address") from an address;
        /// the parts it was split into are handed back.
        /// </summary>
        public void Remove1NCommunicationStationNo(ref string deviceAddress, ref string[] stationInfo)
        {
            if (string.IsNullOrEmpty(deviceAddress))
            {
                return;
            }
            string[] parts = deviceAddress.Split(CONST.HOST_1_N_SEPARATOR.ToCharArray());
            if (parts.Length >= CONST.HOST_1_N_SPLIT_NUMBER)
            {
                stationInfo = parts;
                deviceAddress = parts[parts.Length - 1];
            }
        }

        public bool ValidateDeviceAddress(Document document, string deviceAddress, out string formattedAddress)
        {
            return ValidateDeviceAddressForSpecificType(document, deviceAddress, out formattedAddress, TCEDeviceTypeFilter.ALL);
        }

        /// <summary>
        /// Checks that an address names a device of the document that is within its ranges and of
        /// the type the filter asks for (TCEDeviceTypeFilter); the address comes back in the
        /// document's format, e.g. "d12.3" as "D 0012.03".
        /// </summary>
        public bool ValidateDeviceAddressForSpecificType(Document document, string deviceAddress, out string formattedAddress, string filter)
        {
            formattedAddress = string.Empty;
            if (document == null || string.IsNullOrEmpty(deviceAddress))
            {
                return false;
            }

            UserTagName userTagName;
            if (document.PrgFile.IsABNativeTag())
            {
                return Core.ABTagValidateHelper.ValidateABNativeTag(document, deviceAddress, out formattedAddress, out userTagName, filter);
            }
            if (document.PrgFile.IsABMicro800ControllerTag())
            {
                return Core.ABTagMicro800ValidateHelper.ValidateABMicro800ControllerTag(document, deviceAddress, out formattedAddress, out userTagName, filter);
            }
            if (document.PrgFile.IsDRAVEVIOProtocol())
            {
                string device = deviceAddress;
                bool isValid = Core.DRAVEVIOTotalFlowHelper.ValidateDRAVEVIOTotalDevice(document, ref device, filter);
                formattedAddress = isValid ? device : string.Empty;
                return isValid;
            }
            if (TceEditorForVelledexDlgHandler != null && TceEditorForVelledexDlgHandler.IsVelledexString(deviceAddress))
            {
                bool isValid = TceEditorForVelledexDlgHandler.ValidateDeviceString(deviceAddress, filter);
                formattedAddress = isValid ? deviceAddress : string.Empty;
                return isValid;
            }

            string prefix;
            string address = SplitPrefix(deviceAddress, out prefix);
            IDeviceProperty devProp;
            uint word;
            int bit;
            if (!ParseDeviceAddress(document, address, out devProp, out word, out bit))
            {
                return false;
            }
            if (IsHideSpecialDevcie && IsSpecialDevice(devProp))
            {
                return false;
            }
            if (!IsOfType(devProp, bit >= 0, filter))
            {
                return false;
            }
            formattedAddress = prefix + FormatDeviceAddress(devProp, word, bit);
            return true;
        }

        /// <summary>
        /// The next address of a device, one step further (the next bit for an address with a
        /// bit, else the next word). At the end of the device's ranges the address itself comes
        /// back.
        /// </summary>
        public string IncrementDeviceAddress(string deviceAddress)
        {
            bool isOutOfRange = false;
            string prefix;
            string address = SplitPrefix(deviceAddress, out prefix);
            Document document = GetDocument(prefix, address);
            IDeviceProperty devProp;
            uint word;
            int bit;
            if (document == null || !ParseDeviceAddress(document, address, out devProp, out word, out bit))
            {
                return deviceAddress;
            }
            return bit >= 0 ? IncrementDeviceAddress(deviceAddress, 0, ref isOutOfRange, 1, true) : IncrementDeviceAddress(deviceAddress, 1, ref isOutOfRange);
        }

        /// <summary>
        /// The address incrementValue words after a device address (before it, when negative),
        /// following the gradual of the device's type. When isIncrementBitNumber is set the bit of
        /// a word device also moves on by incrementBitNumber, carrying into the word after bit 15.
        /// An address that is not valid, or a step that leaves the device's ranges, sets
        /// isOutOfRange; the last address reached comes back.
        /// </summary>
        public string IncrementDeviceAddress(string deviceAddress, int incrementValue, ref bool isOutOfRange, int incrementBitNumber = 0, bool isIncrementBitNumber = false)
        {
            isOutOfRange = false;
            string prefix;
            string address = SplitPrefix(deviceAddress, out prefix);
            Document document = GetDocument(prefix, address);
            string result;
            if (document == null || !IncrementDeviceAddress(document, address, incrementValue, incrementBitNumber, isIncrementBitNumber, out result, ref isOutOfRange))
            {
                isOutOfRange = true;
                return deviceAddress;
            }
            return prefix + result;
        }

        /// <summary>
        /// Moves an Allen-Bradley tag of an old project on by one element: the index of an array
        /// tag ("Tag[4]" gives "Tag[5]"), or, for a bit of a tag ("Tag.3"), the bit by the width of
        /// the data (16 or 32).
        /// </summary>
        public string IncrementDeviceAddressForConvert(string deviceAddress, int bitWidth)
        {
            if (string.IsNullOrEmpty(deviceAddress))
            {
                return deviceAddress;
            }
            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(deviceAddress, @"^(?<head>.*)\[(?<index>\d+)\]$");
            if (match.Success)
            {
                return match.Groups["head"].Value + "[" + (int.Parse(match.Groups["index"].Value) + 1) + "]";
            }
            match = System.Text.RegularExpressions.Regex.Match(deviceAddress, @"^(?<head>.*)\.(?<bit>\d+)$");
            if (match.Success)
            {
                return match.Groups["head"].Value + "." + (int.Parse(match.Groups["bit"].Value) + bitWidth);
            }
            return deviceAddress;
        }

        /// <summary>
        /// The word after a device address in its document; false at the end of the device's
        /// ranges.
        /// </summary>
        public bool GetNextAddress(string deviceAddress, ref string nextAddress, Document document)
        {
            bool isOutOfRange = false;
            string prefix;
            string address = SplitPrefix(deviceAddress, out prefix);
            if (document == null)
            {
                document = GetDocument(prefix, address);
            }
            string result;
            if (document == null || !IncrementDeviceAddress(document, address, 1, 0, false, out result, ref isOutOfRange) || isOutOfRange)
            {
                return false;
            }
            nextAddress = prefix + result;
            return true;
        }

        /// <summary>
        /// count consecutive word addresses from a device address of a document. A filter
        /// (TCEDeviceTypeFilter) and isReadWrite restrict the device types; when the range leaves
        /// the device's ranges, the addresses up to there come back if isPartialRangeAllowed, else
        /// none.
        /// </summary>
        public List<string> GetAddressRange(Document document, string deviceAddress, int count, string filter = null, bool isReadWrite = false, bool isPartialRangeAllowed = true)
        {
            List<string> addresses = new List<string>();
            string prefix;
            string address = SplitPrefix(deviceAddress, out prefix);
            IDeviceProperty devProp;
            uint word;
            int bit;
            if (document == null || count <= 0 || !ParseDeviceAddress(document, address, out devProp, out word, out bit)
                || (!string.IsNullOrEmpty(filter) && !IsOfType(devProp, bit >= 0, filter)) || (isReadWrite && devProp.IsReadOnly))
            {
                return addresses;
            }
            Grad grad = GetGrad(devProp);
            addresses.Add(prefix + FormatDeviceAddress(devProp, word, bit));
            while (addresses.Count < count)
            {
                bool isOutOfRange = false;
                grad.Inc(ref word, devProp, 1, ref isOutOfRange);
                if (isOutOfRange)
                {
                    return isPartialRangeAllowed ? addresses : new List<string>();
                }
                addresses.Add(prefix + FormatDeviceAddress(devProp, word, bit));
            }
            return addresses;
        }

        /// <summary>
        /// count consecutive bit addresses of a word device from the given bit, carrying into the
        /// next word after bit 15.
        /// </summary>
        public List<string> GetAddressRangeForMonitor(Document document, string deviceAddress, int bit, int count, bool isReadWrite)
        {
            List<string> addresses = new List<string>();
            string prefix;
            string address = SplitPrefix(deviceAddress, out prefix);
            IDeviceProperty devProp;
            uint word;
            int addressBit;
            if (document == null || count <= 0 || !ParseDeviceAddress(document, address, out devProp, out word, out addressBit) || (isReadWrite && devProp.IsReadOnly))
            {
                return addresses;
            }
            Grad grad = GetGrad(devProp);
            while (addresses.Count < count)
            {
                addresses.Add(prefix + FormatDeviceAddress(devProp, word, bit));
                if (++bit > CONST.MAX_BIT_NUMBER_FOR_INCREMENT)
                {
                    bool isOutOfRange = false;
                    bit = CONST.MIN_BIT_NUMBER_FOR_INCREMENT;
                    grad.Inc(ref word, devProp, 1, ref isOutOfRange);
                    if (isOutOfRange)
                    {
                        break;
                    }
                }
            }
            return addresses;
        }

        private bool IncrementDeviceAddress(Document document, string address, int incrementValue, int incrementBitNumber, bool isIncrementBitNumber, out string result, ref bool isOutOfRange)
        {
            result = string.Empty;
            IDeviceProperty devProp;
            uint word;
            int bit;
            if (!ParseDeviceAddress(document, address, out devProp, out word, out bit))
            {
                return false;
            }
            Grad grad = GetGrad(devProp);
            if (grad == null)
            {
                return false;
            }
            int wordSteps = incrementValue;
            if (bit >= 0 && isIncrementBitNumber)
            {
                int bitCount = CONST.MAX_BIT_NUMBER_FOR_INCREMENT + 1;
                int totalBit = bit + incrementBitNumber;
                int carry = (int)Math.Floor((double)totalBit / bitCount);
                bit = totalBit - carry * bitCount;
                wordSteps += carry;
            }
            if (wordSteps != 0)
            {
                grad.Inc(ref word, devProp, wordSteps, ref isOutOfRange);
            }
            result = FormatDeviceAddress(devProp, word, bit);
            return true;
        }

        /// <summary>
        /// Reads an address of a document: its device type, the word number and the bit (-1 when
        /// there is none). False when no device type of the document holds the address.
        /// </summary>
        private bool ParseDeviceAddress(Document document, string address, out IDeviceProperty devProp, out uint word, out int bit)
        {
            word = 0;
            bit = -1;
            devProp = null;
            if (document == null || document.DeviceProperties == null || string.IsNullOrEmpty(address))
            {
                return false;
            }
            address = address.Trim().ToUpperInvariant().Replace(" ", string.Empty);
            devProp = docMgr.GetDeviceProperty(document, address);
            if (devProp == null)
            {
                return false;
            }
            string number = address.Substring(devProp.Symbol.Length);
            string separator = number.Contains("-") ? "-" : ".";
            if (devProp.IsBit && number.Contains(separator))
            {
                string[] parts = number.Split(separator[0]);
                if (!int.TryParse(parts[1], out bit))
                {
                    return false;
                }
                number = parts[0];
            }
            System.Globalization.NumberStyles style = devProp.GetGradual() == GradualStatus.Gradual16 ?
                System.Globalization.NumberStyles.HexNumber : System.Globalization.NumberStyles.None;
            return uint.TryParse(number, style, System.Globalization.CultureInfo.InvariantCulture, out word);
        }

        private string FormatDeviceAddress(IDeviceProperty devProp, uint word, int bit)
        {
            string address = GetGrad(devProp).FormatDeviceAddress(devProp.Symbol, word, (int)devProp.Digit, devProp);
            return bit >= 0 ? address + "." + bit.ToString("D2") : address;
        }

        private Grad GetGrad(IDeviceProperty devProp)
        {
            Grad grad = GradualFactory.GetGradual(devProp) ?? new Grad(devProp);
            grad.DevProp = devProp;
            return grad;
        }

        /// <summary>
        /// Bit devices, and bits of word devices, are of the bit types; the rest of the word types.
        /// </summary>
        private bool IsOfType(IDeviceProperty devProp, bool hasBit, string filter)
        {
            bool isBit = hasBit || string.Equals(devProp.WordBit, CONST.BIT);
            bool isReadOnly = devProp.IsReadOnly;
            switch (filter)
            {
                case null:
                case "":
                case TCEDeviceTypeFilter.ALL:
                    return true;
                case TCEDeviceTypeFilter.WORD_R:
                    return !isBit && isReadOnly;
                case TCEDeviceTypeFilter.WORD_RW:
                    return !isBit && !isReadOnly;
                case TCEDeviceTypeFilter.WORD_R_RW:
                    return !isBit;
                case TCEDeviceTypeFilter.BIT_R:
                    return isBit && isReadOnly;
                case TCEDeviceTypeFilter.BIT_RW:
                    return isBit && !isReadOnly;
                case TCEDeviceTypeFilter.BIT_R_RW:
                    return isBit;
                case TCEDeviceTypeFilter.BIT_WORD_RW:
                    return !isReadOnly;
                case TCEDeviceTypeFilter.LKR:
                    return devProp.Symbol == CONST.LKR_DEVICE_STRING;
                default:
                    return false;
            }
        }

        private bool IsSpecialDevice(IDeviceProperty devProp)
        {
            return devProp.Symbol == CONST.LKR_DEVICE_STRING || devProp.Symbol == CONST.LK_DEVICE_STRING;
        }

        /// <summary>
        /// Splits "prefix:address" at its last colon; the prefix comes back with the colon.
        /// </summary>
        private static string SplitPrefix(string deviceAddress, out string prefix)
        {
            prefix = string.Empty;
            if (string.IsNullOrEmpty(deviceAddress))
            {
                return deviceAddress;
            }
            int index = deviceAddress.LastIndexOf(':');
            if (index < 0)
            {
                return deviceAddress;
            }
            prefix = deviceAddress.Substring(0, index + 1);
            return deviceAddress.Substring(index + 1);
        }

        /// <summary>
        /// The document an address belongs to: the one its prefix names (a program file name, an
        /// external device name after the colon of a program file name, or a host number N for the
        /// document N + 1); without a prefix, the first document that holds the address.
        /// </summary>
        private Document GetDocument(string prefix, string address)
        {
            List<Document> documents = docMgr.Documents.Values.ToList();
            if (!string.IsNullOrEmpty(prefix))
            {
                string name = prefix.TrimEnd(':').Trim();
                Document named = documents.FirstOrDefault(doc => doc.PrgFileName == name || doc.PrgFileName.EndsWith(":" + name));
                if (named == null && ValidateHostNumber(name) && int.Parse(name) + 1 < documents.Count)
                {
                    named = documents[int.Parse(name) + 1];
                }
                return named;
            }
            IDeviceProperty devProp;
            uint word;
            int bit;
            return documents.FirstOrDefault(doc => ParseDeviceAddress(doc, address, out devProp, out word, out bit));
        }

        private Dictionary<string, List<DeviceInfo>> GetNVCrossReferenceData(Document document)
        {
            Dictionary<string, List<DeviceInfo>> data;
            if (nvCrossReferenceData != null && nvCrossReferenceData.TryGetValue(document.TagFileName.ToUpperInvariant(), out data) && data != null)
            {
                return data;
            }
            return new Dictionary<string, List<DeviceInfo>>();
        }

        #endregion

        #region Views

        /// <summary>
        /// Turns the tag editor's keyboard shortcuts on or off while another window has them.
        /// </summary>
        public void EnableDisableShorCuts(bool isEnable)
        {
            if (TCEMain != null)
            {
                TCEMain.ShortcutsEnabled = isEnable;
            }
        }

        public void CancelTCEGridViewEditCell()
        {
            if (TCEMain != null)
            {
                TCEMain.CancelEditTCEGridView();
            }
        }

        /// <summary>
        /// Shows either the address list or the address input of the tag editor dialog.
        /// </summary>
        public void ToggleEditorControls(bool isDisplayAddressList)
        {
            if (TCEHdrEditor != null)
            {
                TCEHdrEditor.lblAddress.Visible = !isDisplayAddressList;
                TCEHdrEditor.ipAddress.Visible = !isDisplayAddressList;
                TCEHdrEditor.bitPanel.Visible = !isDisplayAddressList;
            }
            if (TCEMainEditor != null)
            {
                TCEMainEditor.Visible = isDisplayAddressList;
            }
        }

        /// <summary>
        /// Selects a program file and a device type in the tag editor; empty texts keep the
        /// current selection.
        /// </summary>
        public void SetProgramFileAndOperandTypeSelection(string programFile, string operandType)
        {
            SetSelection(TCEHdr, programFile, operandType);
        }

        /// <summary>
        /// Joins the tag editor dialog's header to the editor documents and selects a program file
        /// and a device type: with empty texts, those of the address the dialog opens on
        /// (TCEEditorForDeviceAddress), whose number is put in the address input; else the first
        /// program file (isFirstProgramFile) or the ones chosen last.
        /// </summary>
        public void SetProgramFileAndOperandTypeSelectionForEditor(string programFile, string operandType, bool isFirstProgramFile)
        {
            if (TCEHdrEditor == null)
            {
                return;
            }
            TCEHdrEditor.ProgramFileCombo.SelectedIndexChanged -= EditorProgramFileCombo_SelectedIndexChanged;
            TCEHdrEditor.ProgramFileCombo.SelectedIndexChanged += EditorProgramFileCombo_SelectedIndexChanged;
            TCEHdrEditor.OperandTypeCombo.SelectedIndexChanged -= EditorOperandTypeCombo_SelectedIndexChanged;
            TCEHdrEditor.OperandTypeCombo.SelectedIndexChanged += EditorOperandTypeCombo_SelectedIndexChanged;
            Document document;
            IDeviceProperty devProp = null;
            uint word = 0;
            int bit = -1;
            if (string.IsNullOrEmpty(programFile) && docMgr.EditorDocuments.TryGetValue(TCEEditorForDeviceAddress.ProgramFile ?? string.Empty, out document)
                && ParseDeviceAddress(document, TCEEditorForDeviceAddress.DeviceAddress, out devProp, out word, out bit))
            {
                programFile = TCEEditorForDeviceAddress.ProgramFile;
                operandType = devProp.DisplayText;
            }
            else if (string.IsNullOrEmpty(programFile))
            {
                programFile = isFirstProgramFile || !TCEHdrEditor.ProgramFileCombo.Items.Contains(LatestProgramFileCombo) ? TCEHdrEditor.ProgramFiles.FirstOrDefault() : LatestProgramFileCombo;
                operandType = string.IsNullOrEmpty(operandType) ? LatestOperandTypeCombo : operandType;
            }
            SetSelection(TCEHdrEditor, programFile, operandType);
            if (devProp != null)
            {
                TCEHdrEditor.ipAddress.Value = word;
                TCEHdrEditor.ipBit.Value = Math.Max(bit, 0);
            }
        }

        private void EditorProgramFileCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string programFile = TCEHdrEditor.ProgramFileCombo.SelectedItem as string;
            if (string.IsNullOrEmpty(programFile) || !docMgr.EditorDocuments.ContainsKey(programFile))
            {
                return;
            }
            docMgr.OpenEditorDocument(programFile);
            ListOperandTypes(TCEHdrEditor, docMgr.activeEditorDocument);
        }

        private void EditorOperandTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string operandType = TCEHdrEditor.OperandTypeCombo.SelectedItem as string;
            if (string.IsNullOrEmpty(operandType) || docMgr.activeEditorDocument == null)
            {
                return;
            }
            docMgr.activeEditorDocument.GenerateDevice(operandType);
            TCEMainEditor.updateViewData(false, false);
        }

        private void SetSelection(TCEHeader header, string programFile, string operandType)
        {
            if (header == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(programFile) && header.ProgramFileCombo.Items.Contains(programFile))
            {
                header.ProgramFileCombo.SelectedItem = programFile;
            }
            if (!string.IsNullOrEmpty(operandType) && header.OperandTypeCombo.Items.Contains(operandType))
            {
                header.OperandTypeCombo.SelectedItem = operandType;
            }
        }

        private void RefreshView()
        {
            if (TCEMain != null && !TCEMain.IsDisposed)
            {
                TCEMain.updateViewData(false, false);
            }
        }

        #endregion
    }
}
