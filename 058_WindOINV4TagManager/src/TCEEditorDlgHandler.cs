/*
 * Runs a modal tag editor dialog in which the user picks a device address or tag from the given
 * program files, and afterwards exposes the chosen tag name and comment. Every constructor stores
 * its arguments, builds the dialog through DialogFactory, attaches its event handlers, loads the
 * shared TCEManager singleton in SetDialogInfo and then blocks in ShowDialog. Because of that
 * blocking, DeviceTagname and DeviceComment only have a result once construction returns. Pressing
 * OK goes to btnOk_Click, which picks an address builder by the active program file's protocol and
 * closes the dialog only when that branch allows it. Closing writes the chosen program file back
 * to TCEManager and disposes the embedded editor.
 */
#region USING
using System;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;

using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using Data.Core;
using TCE;
using TCE.ICore.Data;
using TCE.Core;
using TCE.Controls;
using TCE.ICore.Interfaces;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.Data;
using System.Linq;


#endregion

namespace WindOINV4.TagManager
{
    public class TCEEditorDlgHandler
    {
        #region VARIABLES

        /// <summary>
        /// Holds the display tag name returned by DeviceTagname. SetDialogInfo resets it to empty,
        /// and the OK path or ValidateDeviceAddress fills it in.
        /// </summary>
        private string strDeviceTagname;
        /// <summary>
        /// Holds the comment looked up for the chosen address. It is written by SetDeviceAddress
        /// and ValidateDeviceAddress.
        /// </summary>
        private string deviceComment;

        public WindOINV3.DialogManager.TCEEditorDialog tceDialog;
        /// <summary>
        /// Assigned only in SetDeviceAddress, and only when the selected operand type is a key of
        /// the editor document's DeviceProperties.
        /// </summary>
        public  DeviceProperty devProp;
        /// <summary>
        /// Starts as an empty list so the parameterless constructor still has something to iterate.
        /// The other constructors replace it with the caller's list reference rather than a copy.
        /// </summary>
        private List<ProgramFile> ProgramFilesList = new List<ProgramFile>();
        /// <summary>
        /// Address text built when OK is pressed. On the SetDeviceAddress path it holds the storage
        /// form, and on the other paths it holds "externalDeviceName:value".
        /// </summary>
        private string strDeviceAddress = string.Empty;
        /// <summary>
        /// Field initializers run before any constructor body, so both error texts are resolved
        /// once per instance, before the dialog exists.
        /// </summary>
        private string errorMessage = Common.Multilang.ResourceManager.Instance.GetString("INVALID_ALLOCATION_NO_0");
        private string errorTitle = XMLResourceManager.Default.GetMLString("WNV_TAG_EDITOR_50");
        /// <summary>
        /// Optional preselected address or tag name from the caller. An empty string means no
        /// preselection.
        /// </summary>
        private string selectedDeviceAddress = string.Empty;

        #endregion
        #region PROPERTIES

        /// <summary>
        /// Read by the caller after the constructor returns. It is empty when the dialog was
        /// cancelled and OK was never pressed, because SetDialogInfo set it to empty.
        /// </summary>
        public string DeviceTagname
        {
            get { return strDeviceTagname; }            
        }

        public string DeviceComment
        {
            get { return deviceComment; }
        }

        #endregion
        #region CONSTRUCTOR

        /// <summary>
        /// Uses the default empty program file list. Any exception, including one raised while the
        /// dialog is open, is logged and not rethrown, so the caller always gets an instance back.
        /// </summary>
        public TCEEditorDlgHandler()
        {
            try
            {
 
                this.Init();
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }

        public TCEEditorDlgHandler(List<ProgramFile> programFiles)
        {
            try
            {
                this.ProgramFilesList = programFiles;
                this.Init();
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Stores the preselected address before Init so SetDialogInfo can pass it to
        /// TCEEditorForDeviceAddress.
        /// </summary>
        public TCEEditorDlgHandler(List<ProgramFile> programFiles, string DeviceAddress)
        {
            try
            {
                this.ProgramFilesList = programFiles;
                this.selectedDeviceAddress = DeviceAddress;
                this.Init();
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Uses InitForMonitor, so the dialog is owned by the given monitor dialog instead of being
        /// shown unowned.
        /// </summary>
        public TCEEditorDlgHandler(List<ProgramFile> programFiles, CustomMonitorDialog customMonitorDialog)
        {
            try
            {
                this.ProgramFilesList = programFiles;
                InitForMonitor(customMonitorDialog);
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }

        public TCEEditorDlgHandler(List<ProgramFile> programFiles, string deviceAddress, CustomMonitorDialog customMonitorDialog)
        {
            try
            {
                this.ProgramFilesList = programFiles;
                this.selectedDeviceAddress = deviceAddress;
                InitForMonitor(customMonitorDialog);
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion
        #region PRIVATE METHODS

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Init()
        {
            // The factory is shared, so DialogType must be set before CreateDialog. The "as" cast
            // gives null for any other dialog type, and the following calls would then throw into
            // the constructor's catch.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.TCEEditorDialog;
            tceDialog = DialogFactory.Default.CreateDialog() as WindOINV3.DialogManager.TCEEditorDialog;
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(tceDialog);
            // Handlers are attached before SetDialogInfo and ShowDialog, so the Shown event is
            // already caught on the first display.
            SubscribeEvents();
            SetDialogInfo();
            // Blocks until the dialog closes. The constructors therefore only return after OK,
            // Cancel or the window close button.
            tceDialog.ShowDialog();
        }
       
        /// <summary>
        /// Same sequence as Init, except that the owner is set before showing the dialog.
        /// </summary>
        private void InitForMonitor(CustomMonitorDialog customMonitorDialog)
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.TCEEditorDialog;
            tceDialog = DialogFactory.Default.CreateDialog() as WindOINV3.DialogManager.TCEEditorDialog;
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(tceDialog);
            SubscribeEvents();
            SetDialogInfo();
            // Owner must be assigned before ShowDialog to take effect for this modal session.
            tceDialog.Owner = customMonitorDialog;
            tceDialog.ShowDialog();
        }

        /// <summary>
        /// Sets the dialog info.
        /// </summary>
        private void SetDialogInfo()
        {
            // Get the user selected program file

            string selectedProgFile = string.Empty;
            // Clears the shared communication list and configuration so entries left by an earlier
            // editor session are not carried over.
            TCEManager.Instance.EnableCommunicationLst = new List<string>();
            TCEManager.Instance.ConfigMgr.Clear();
            // Runs before the files are added to the manager, so each file already carries its
            // DeviceFormat when AddEditorProgramFile receives it.
            UpdateTCEProgramFileInfo();
            // Get the latest Program File but doesn't need ":UsingProtocol" text
            if (!String.IsNullOrEmpty(TCEManager.Instance.LatestProgramFileCombo))
            {
                // Keeps the text before the first colon. For example, a stored "A:B" gives "A",
                // and a stored value with no colon is used whole.
                selectedProgFile = TCEManager.Instance.LatestProgramFileCombo.Split(':')[0];
            }

            // For each file, the loop registers it with the manager, may enable communication for
            // it, and may update the remembered selection.
            foreach (ProgramFile prgFile in this.ProgramFilesList)
            {
                TCEManager.Instance.AddEditorProgramFile(prgFile);

                // Communication is enabled only for files that have a HostPLCName and are not the
                // Hg program file display entry.
                if (!string.IsNullOrEmpty(prgFile.HostPLCName) && !prgFile.Name.Equals(TCEProgramFilesInfoForWNV.Instance.HgProgramFileDisplayText))
                {
                    TCEManager.Instance.EnableCommunicationLst.Add(prgFile.Name);
                }

                // Matches on the prefix before the colon and stores the current full name. A
                // remembered "A:X" therefore becomes "A:Y" when the list now holds "A:Y". If
                // several files share the prefix, the last one wins.
                if (!string.IsNullOrEmpty(selectedProgFile) && prgFile.Name.Split(':')[0].Equals(selectedProgFile))
                {
                    TCEManager.Instance.LatestProgramFileCombo = prgFile.Name;
                }
            }


            TCEManager.Instance.TCEHdrEditor.ChangeProgramFileLabelCaption(XMLResourceManager.Default.GetMLString("WNV_TARGET_50"));

            // to support dynamically change enable/disable for controls.
            TCEManager.Instance.TCEHdrEditor.EnableControls(true);

            // default should show these controls
            TCEManager.Instance.TCEHdrEditor.ProgramFileCombo.Visible = true;
            TCEManager.Instance.TCEHdrEditor.lblAddress.Visible = true;
            TCEManager.Instance.TCEHdrEditor.bitPanel.Visible = true;

            // Publishes this dialog on the shared manager.
            TCEManager.Instance.TceDialog = tceDialog;

            // Resolves the preselected tag name to a device address and program file. It then
            // keeps only the part after the first colon, so "X:Y" becomes "Y". Text without a
            // colon is kept whole.
            if (!string.IsNullOrEmpty(this.selectedDeviceAddress))
            {
                Document doc = null;
                this.selectedDeviceAddress = NV3HelperFunctions.GetDeviceAddressForTagName(this.selectedDeviceAddress);
                TCEEditorForDeviceAddress.ProgramFile = NV3HelperFunctions.GetProgramFileNameForDeviceAddress(this.selectedDeviceAddress, out doc, false, null);

                if (this.selectedDeviceAddress.Contains(":"))
                {
                    this.selectedDeviceAddress = this.selectedDeviceAddress.Substring(this.selectedDeviceAddress.IndexOf(":") + 1, this.selectedDeviceAddress.Length - this.selectedDeviceAddress.IndexOf(":") - 1);
                }

                TCEEditorForDeviceAddress.DeviceAddress = this.selectedDeviceAddress;
            }


            // False by default
            // Program file = All
            if (this.ProgramFilesList.Count <= 2)
            {
                TCEManager.Instance.SetProgramFileAndOperandTypeSelectionForEditor(string.Empty, string.Empty, true);
            }
            else
            {
                TCEManager.Instance.SetProgramFileAndOperandTypeSelectionForEditor(string.Empty, string.Empty, false);
            }

            TCEEditorForDeviceAddress.DeInitialize();

            // Gives DeviceTagname an empty string instead of null when the dialog ends without a
            // successful OK.
            strDeviceTagname = string.Empty;
        }

        /// <summary>
        /// Applies the device address format of the communication driver to each external device program file.
        /// </summary>
        private void UpdateTCEProgramFileInfo()
        {
            ProjectSettingCDC projectSetting = ProjectCDC.Instance.ProjectSettingCDC;
            // Maps the station text derived from each file name to the file. Dictionary.Add throws
            // on a duplicate key, and that exception reaches the constructor's catch before the
            // dialog is shown.
            Dictionary<string, ProgramFile> programFilesByStation = new Dictionary<string, ProgramFile>();
            string stationKey;
            int driverIndex;

            foreach (ProgramFile prgFile in this.ProgramFilesList)
            {
                programFilesByStation.Add(NV3HelperFunctions.GetDeviceTagNameStationNumber(prgFile.Name), prgFile);
            }

            stationKey = string.Empty;
            driverIndex = 0;
            // Only networks whose external device communication is not DISABLED are matched to
            // files.
            for (int i = 0; i < projectSetting.objHostIFNetworkCDC.NetworkList.Count; i++)
            {
                var network = projectSetting.objHostIFNetworkCDC.NetworkList[i];
                if (network.ExternalDeviceCommunication != eExternalDeviceCommunication.DISABLED)
                {
                    // Builds the lookup key as the decimal text of ExternalDeviceID plus 47,
                    // followed by the device name. For example, ID 1 with name "ED" gives "48ED".
                    // The lookup succeeds only when this text equals a key built in the first
                    // loop.
                    stationKey = (network.ExternalDeviceID + 47).ToString() + network.ExternalDeviceName;
                    // The enum value minus one is used as an index into LstCommunicationDriver.
                    // For example, the value 2 selects driver entry 1.
                    driverIndex = (int)network.ExternalDeviceCommunication - 1;
                    if (programFilesByStation.ContainsKey(stationKey))
                    {
                        // Only matched files get a new DeviceFormat; unmatched files keep their
                        // current one.
                        programFilesByStation[stationKey].DeviceFormat = (Common.Defines.DeviceAddressFormat)projectSetting.LstCommunicationDriver[driverIndex].DeviceAddressFormat;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        private void SubscribeEvents()
        {
            this.tceDialog.Shown += new EventHandler(tceDialog_Shown);
            this.tceDialog.FormClosing += new FormClosingEventHandler(tceDialog_FormClosing);
            this.tceDialog.cbDisplayAddressList.CheckedChanged += new EventHandler(cbDisplayAddressList_CheckedChanged);
            this.tceDialog.btnOk.Click += new EventHandler(btnOk_Click);
            this.tceDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            this.tceDialog.TCEEditor.TCEHeaderEditor.btnAddress.Click += new EventHandler(btnAddress_Click);

        }

        /// <summary>
        /// Runs once when the dialog first appears, after SetDialogInfo has loaded the manager.
        /// </summary>
        private void tceDialog_Shown(object sender, EventArgs e)
        {
            // Grid focusing is requested only when no address was preselected, an operand type was
            // remembered from a previous OK, and the operand combo has a selection. The flag may
            // also already be true from manager state, which the second check honours either way.
            if (string.IsNullOrEmpty(TCEEditorForDeviceAddress.DeviceAddress)
                && !string.IsNullOrEmpty(TCEManager.Instance.LatestOperandTypeCombo)
                && TCEManager.Instance.TCEHdrEditor.OperandTypeCombo.SelectedItem != null)
            {
                TCEManager.Instance.TCEMainEditor.FocusGridRowForDefaultAddress = true;
            }

            if (TCEManager.Instance.TCEMainEditor.FocusGridRowForDefaultAddress)
            {
                // Raises the address value-changed handler by hand so the grid reacts to the
                // current address as if the user had edited it.
                TCEManager.Instance.TCEMainEditor.IpAddress_ValueChanged(TCEManager.Instance.TCEHdrEditor.ipAddress, new EventArgs());
            }
            // Refreshes the editor view in every case, whether or not focusing was requested.
            TCEManager.Instance.TCEMainEditor.updateViewData(false, false);
        }

        private void cbDisplayAddressList_CheckedChanged(object sender, EventArgs e)
        {

            // Passes the checkbox state straight to the manager, which switches the editor
            // controls accordingly.
            TCEManager.Instance.ToggleEditorControls(tceDialog.cbDisplayAddressList.Checked);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return Cancel. The FormClosing
            // handler still runs afterwards.
            tceDialog.DialogResult = DialogResult.Cancel;
            tceDialog.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // If no program file is selected, ToString throws. The exception is logged by the
                // catch below and the dialog stays open.
                string selectedHost = TCEManager.Instance.TCEHdrEditor.ProgramFileCombo.SelectedItem.ToString();
                bool closeForm = false;
                // The Velledex path needs a colon in the host name because the external device name
                // is taken from it; an invalid Velledex entry leaves closeForm false so the dialog
                // stays open.
                if (selectedHost.Contains(":") && TCEManager.Instance.TceEditorForVelledexDlgHandler.Selected())
                {
                    if (TCEManager.Instance.TceEditorForVelledexDlgHandler.ValidateVelledexTCEDlg())
                    {
                        string externalDeviceName = NV3HelperFunctions.GetExternalDeviceNameFromProgramName(selectedHost);
                        strDeviceAddress = externalDeviceName + ":" + TCEManager.Instance.TceEditorForVelledexDlgHandler.GetTLPString();
                        strDeviceTagname = strDeviceAddress;

                        closeForm = true;
                    }
                }
                else if (TCEManager.Instance.DocMgr.ActiveDocument.PrgFile.IsABNativeTag())
                {
                    SetABNativeTag();
                    closeForm = true;
                }
                else if (TCEManager.Instance.DocMgr.ActiveDocument.PrgFile.IsABMicro800ControllerTag())
                {
                    SetABNativeTag();
                    closeForm = true;
                }
                else if (TCEManager.Instance.DocMgr.ActiveDocument.PrgFile.IsDRAVEVIOProtocol())
                {
                    SetDRAVEVIOTotalFlow(selectedHost);
                    closeForm = true;
                }
                else if (SetDeviceAddress())
                {
                    closeForm = true;
                }

                if (closeForm)
                {
                    // Remembers the selection so the next SetDialogInfo can restore it from
                    // LatestProgramFileCombo.
                    TCEManager.Instance.LatestProgramFileCombo = TCEManager.Instance.TCEHdrEditor.ProgramFileCombo.SelectedItem.ToString();
                    // The operand type is remembered only for protocols that use the operand
                    // combo; the others clear it. An empty value also makes the next
                    // tceDialog_Shown skip its grid focusing.
                    if (!TCEManager.Instance.DocMgr.ActiveDocument.PrgFile.IsVelledexProtocol() && !TCEManager.Instance.DocMgr.ActiveDocument.PrgFile.IsABNativeTag() && !TCEManager.Instance.DocMgr.ActiveDocument.PrgFile.IsABMicro800ControllerTag() && !TCEManager.Instance.DocMgr.ActiveDocument.PrgFile.IsDRAVEVIOProtocol())
                    {
                        TCEManager.Instance.LatestOperandTypeCombo = TCEManager.Instance.TCEHdrEditor.OperandTypeCombo.SelectedItem.ToString();
                    }
                    else
                    {
                        TCEManager.Instance.LatestOperandTypeCombo = string.Empty;
                    }

                    tceDialog.DialogResult = DialogResult.OK;
                    tceDialog.Close();
                }
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Opens the address setting handler with the device built from the header text and the
        /// operand type's device property. A non-empty formatted result then replaces the typed
        /// address, while an empty result keeps the typed text. The conversion result of
        /// GetAllenBradleyDevice is not checked here.
        /// </summary>
        private void btnAddress_Click(object sender, EventArgs e)
        {
            TCE.Controls.TCEMain.AllenBradleyDevice allenBradleyDevice;
            GetAllenBradleyDevice(out allenBradleyDevice);
            TCEEditorAddressSettingForAllenBradleyDlgHandler tceEditorForAbAddressSetting = new TCEEditorAddressSettingForAllenBradleyDlgHandler(allenBradleyDevice, TCEManager.Instance.DocMgr.activeEditorDocument.DeviceProperties[tceDialog.TCEEditor.TCEHeaderEditor.OperandTypeCombo.Text]);
            if (!string.IsNullOrEmpty(tceEditorForAbAddressSetting.allenBradleyDevice.AllocationNumberAllenBradleyFormat))
            {
                tceDialog.TCEEditor.TCEHeaderEditor.txtAddress.Text = tceEditorForAbAddressSetting.allenBradleyDevice.AllocationNumberAllenBradleyFormat;
            }
        }

        /// <summary>
        /// Gets the AllenBradleyDevice from TCE HeaderEditor
        /// </summary>
        private bool GetAllenBradleyDevice(out TCE.Controls.TCEMain.AllenBradleyDevice allenBradleyDevice)
        {
            // Fills an AllenBradleyDevice from the typed address and the display property for the
            // operand type's format. It returns whether
            // ConvertToTALVINIAFormatByDeviceDisplayProperty succeeded. AllocationNumber starts
            // empty, and SetDeviceAddress parses it afterwards, so it relies on that conversion to
            // fill it. An operand type that is missing from DeviceProperties throws on the lookup.
            Document activeEditor = TCEManager.Instance.DocMgr.activeEditorDocument;
            TCEHeader tceHeaderRef = tceDialog.TCEEditor.TCEHeaderEditor;
            allenBradleyDevice = new TCE.Controls.TCEMain.AllenBradleyDevice();
            allenBradleyDevice.AllocationNumber = string.Empty;
            allenBradleyDevice.AllocationNumberAllenBradleyFormat = tceHeaderRef.txtAddress.Text;
            allenBradleyDevice.deviceDisplayProperty = activeEditor.DeviceDisplayProperty[activeEditor.DeviceProperties[tceHeaderRef.OperandTypeCombo.Text].DeviceFormatType];
            return TCEManager.Instance.TCEMainEditor.ConvertToTALVINIAFormatByDeviceDisplayProperty(allenBradleyDevice);
        }

        private void SetABNativeTag()
        {
            // Uses the row of the first selected cell in the tag tree. With no selected cell the
            // index throws, and btnOk_Click catches and logs it, so the dialog stays open.
            string deviceName = TCEManager.Instance.TCEMainEditor.ABTagTree.GetFinalTagName(TCEManager.Instance.TCEMainEditor.ABTagTree.SelectedCells[0].RowIndex, true);
            string selectedHost = TCEManager.Instance.TCEHdrEditor.ProgramFileCombo.SelectedItem.ToString();
            string externalDeviceName = NV3HelperFunctions.GetExternalDeviceNameFromProgramName(selectedHost);

            // Produces "externalDeviceName:tagName" and uses the same text as both the address and
            // the display tag name.
            strDeviceAddress = externalDeviceName + ":" + deviceName;
            strDeviceTagname = strDeviceAddress;

        }

        private void SetDRAVEVIOTotalFlow(string Host)
        {
            string externalDeviceName = NV3HelperFunctions.GetExternalDeviceNameFromProgramName(Host);
            // Looks up the document by the full program file combo text, not by the external
            // device name.
            Document doc = TCEManager.Instance.DocMgr.Documents[Host];
            strDeviceAddress = externalDeviceName + ":" + TCEManager.Instance.TceEditorForDRAVEVIODlgHandler.GetDRAVEVIOString(doc.DRAVEVIOInfo.ConfigureApplication);
            strDeviceTagname = strDeviceAddress;
        }

        /// <summary>
        /// Runs for every close: OK, Cancel or the window button.
        /// </summary>
        private void tceDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Stores the selected program file text in the manager. A null selection throws
                // here, and the catch logs it, skipping the cleanup below.
                TCEManager.Instance.ProgramFileComboForTCEEditor = TCEManager.Instance.TCEHdrEditor.ProgramFileCombo.SelectedItem.ToString();
                TCEManager.Instance.IsInputDeviceFromOpenTCE = false;
                // The flag stays true while editing information is cleared and the editor is
                // disposed, then is reset to false.
                TCEManager.Instance.IsNotUpdateABTagTree = true;

                NV3HelperFunctions.ClearTCEEditingInformation();
                if (!tceDialog.TCEEditor.IsDisposed) tceDialog.TCEEditor.Dispose();
                TCEManager.Instance.IsNotUpdateABTagTree = false;
                // Forces a collection after the embedded editor is disposed.
                GC.Collect();
            }
            catch (Exception exc)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Returns whether the dialog may close. Validation runs first. If it passes but the
        /// selected operand type is not a key of the editor document's DeviceProperties, nothing is
        /// built and true is still returned.
        /// </summary>
        private bool SetDeviceAddress()
        {
            bool returnVal = true;
            string valueWithDigit = string.Empty;

            returnVal = ValidateDeviceAddress();
            if (returnVal && TCEManager.Instance.DocMgr.activeEditorDocument.DeviceProperties.ContainsKey(TCEManager.Instance.TCEHdrEditor.OperandTypeCombo.SelectedItem.ToString()))
            {
                devProp = (DeviceProperty)TCEManager.Instance.DocMgr.activeEditorDocument.DeviceProperties[TCEManager.Instance.TCEHdrEditor.OperandTypeCombo.SelectedItem.ToString()];

                short bit = 0;
                // Takes the bit from the bit input only for bit devices with a non-blank entry.
                // Otherwise 255 is passed as the bit, and FormatDeviceAddress may override the bit
                // in the same way.
                if (devProp.IsBit && !string.IsNullOrWhiteSpace(TCEManager.Instance.TCEHdrEditor.ipBit.Text))
                {
                    bit = (short)TCEManager.Instance.TCEHdrEditor.ipBit.Value;
                }
                else
                {
                    bit = 255;
                }

                string selectedHost = TCEManager.Instance.TCEHdrEditor.ProgramFileCombo.SelectedItem.ToString();

                // For this format the typed address is converted through AllenBradleyDevice
                // instead of using the numeric address input.
                if (TCEManager.Instance.DocMgr.activeEditorDocument.PrgFile.DeviceFormat == Common.Defines.DeviceAddressFormat.ABNOTNATIVETAG)
                {
                    // Saves EditorFilter so every failure path can restore it after the validation
                    // call.
                    string tempFilter = TCEManager.Instance.EditorFilter;
                    try
                    {
                        TCE.Controls.TCEMain.AllenBradleyDevice allenBradleyDevice;
                        if (GetAllenBradleyDevice(out allenBradleyDevice) == false)
                        {
                            MessageBox.Show(errorMessage, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                            returnVal = false;
                        }
                        else
                        {
                            // UInt64.Parse throws on an empty or non-numeric AllocationNumber. The
                            // catch below turns that into the same error message and a false
                            // result.
                            valueWithDigit = FormatDeviceAddress(devProp.Symbol, UInt64.Parse(allenBradleyDevice.AllocationNumber), devProp.Digit, devProp, bit);
                            // Prefixes the external device name, for example "name:formatted",
                            // before validating against the editor document and filter.
                            valueWithDigit = NV3HelperFunctions.GetExternalDeviceNameFromProgramName(selectedHost) + ":" + valueWithDigit;

                            string message;
                            if (TCEManager.Instance.ValidateDeviceAddressForSpecificType(TCEManager.Instance.DocMgr.activeEditorDocument, valueWithDigit, out message, tempFilter) == false)
                            {
                                MessageBox.Show(errorMessage, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                TCEManager.Instance.EditorFilter = tempFilter;
                                returnVal = false;
                            }
                            else
                            {
                                // On success the validated text is converted to its storage form.
                                strDeviceAddress = NV3HelperFunctions.GetDeviceAddressForCDCStorage(valueWithDigit);
                                returnVal = true;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(errorMessage, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TCEManager.Instance.EditorFilter = tempFilter;
                        returnVal = false;
                    }
                }
                else
                {
                    // The numeric address input is used directly, together with the operand
                    // symbol, digit count and bit.
                    strDeviceAddress = FormatDeviceAddress(devProp.Symbol, (UInt64)TCEManager.Instance.TCEHdrEditor.ipAddress.Value, devProp.Digit, devProp, bit);

                    //Support external device network
                    // if user chooses external device program file : HGxxx:EDxxx --don't need to get ED_ID, just concatenate ED_ID with device address
                    if (selectedHost.Contains(TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText))
                    {
                        string externalDeviceID = NV3HelperFunctions.GetExternalDeviceIDFromProgramName(selectedHost);
                        // The ID is prepended as "ID:address" only when the program file text
                        // contains the Hg host display text.
                        strDeviceAddress = externalDeviceID + ":" + strDeviceAddress;
                    }
                }

                // Derives the display tag name from the stored address and fetches the matching
                // comment. Both are left unchanged when validation or building fails.
                strDeviceTagname = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(strDeviceAddress, true);
                string comment = string.Empty;
                Document doc = null;
                NV3HelperFunctions.GetTagNameAndCommentForDeviceAddress(strDeviceAddress, ref comment, ref doc);
                this.deviceComment = comment;
            }
            return returnVal;
        }

        /// <summary>
        /// Returns false without a message when the operand type text is not a key of the active
        /// document's DeviceProperties. SetDeviceAddress then fails, so the dialog stays open.
        /// </summary>
        private bool ValidateDeviceAddress()
        {
            bool returnVal = false;
            string comment = string.Empty;
            Document doc = null;

            if (TCEManager.Instance.DocMgr.ActiveDocument.DeviceProperties.ContainsKey(TCEManager.Instance.TCEHdrEditor.OperandTypeCombo.Text))
            {
                // AOI device check
                DataTable tbl;

                tbl = TCEManager.Instance.DocMgr.ActiveDocument.AssociatedDataTables("DeviceTable");

                string columnName = "DEVICEADDRESS_NO";
                string filterString = string.Empty;

                // Builds a DataTable filter. For example, address input 100 gives
                // "[DEVICEADDRESS_NO] = 100", and no matching row in DeviceTable is reported as
                // invalid.
                filterString = String.Format("[{0}] = {1}", columnName, TCEManager.Instance.TCEHdrEditor.ipAddress.Value);
                if (tbl.Select(filterString).Length == 0)
                {
                    MessageBox.Show(Common.Multilang.ResourceManager.Instance.GetString("INVALID_DEVICE_ADDRESS_OR_BIT_0"), Common.Multilang.ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TCEManager.Instance.TCEHdrEditor.ipAddress.Focus();
                    returnVal = false;
                }
                else
                {
                    // For the three bit filters, an enabled but blank bit input is rejected and
                    // receives focus. Any other filter accepts the address without checking the
                    // bit.
                    if (TCEManager.Instance.EditorFilter == "BIT_R" ||
                        TCEManager.Instance.EditorFilter == "BIT_R_RW" ||
                        TCEManager.Instance.EditorFilter == "BIT_RW")
                    {
                        if (TCEManager.Instance.TCEHdrEditor.ipBit.Enabled && string.IsNullOrWhiteSpace(TCEManager.Instance.TCEHdrEditor.ipBit.Text))
                        {
                            MessageBox.Show(Common.Multilang.ResourceManager.Instance.GetString("INVALID_DEVICE_ADDRESS_OR_BIT_0"), Common.Multilang.ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            TCEManager.Instance.TCEHdrEditor.ipBit.Focus();
                            returnVal = false;
                        }
                        else
                            returnVal = true;
                    }
                    else
                        returnVal = true;
                }
            }

            // Runs whatever the validation outcome, using the address held from a previous OK.
            // That address is empty on the first press.
            strDeviceTagname = NV3HelperFunctions.GetTagNameAndCommentForDeviceAddress(strDeviceAddress, ref comment, ref doc);
            this.deviceComment = comment;

            return returnVal;
        }

        #region FormatDeviceAddress
        /// <summary>
        /// Forces the bit to 255 whenever IsWordBit returns false. For example, filter "WORD_RW"
        /// with bit 3 passes 255 to the helper.
        /// </summary>
        private static string FormatDeviceAddress(string Symbol, UInt64 iIndex, uint digit, IDeviceProperty devProp, short bit)
        {
            bool bWordBit = IsWordBit();
            if (bWordBit == false)
            {
                bit = 255;
            }

            return NV3HelperFunctions.FormatDeviceAddress(Symbol, iIndex, digit, devProp, bit);
        }

        private static string FormatAllenBradleyDeviceAddress(string Symbol, string address, IDeviceProperty devProp, short bit)
        {
            bool bWordBit = IsWordBit();
            if (bWordBit == false)
            {
                bit = 255;
            }

            return NV3HelperFunctions.FormatAllenBradleyDeviceAddress(Symbol, address, devProp, bit);
        }

        /// <summary>
        /// Returns false only for the four filters WORD_R, WORD_R_RW, WORD_RW and LKR. Any other
        /// value, including null or empty, gives true.
        /// </summary>
        public static bool IsWordBit()
        {
            if ((TCEManager.Instance.EditorFilter == "WORD_R") ||
                (TCEManager.Instance.EditorFilter == "WORD_R_RW") ||
                (TCEManager.Instance.EditorFilter == "WORD_RW") ||
                (TCEManager.Instance.EditorFilter == "LKR"))
            {
                return false;
            }
            return true;

        }

        #endregion FormatDeviceAddress
        #endregion
    }
}
