/*
 * Manages the web page editor's files and a set of device checks for one part of the manager
 * class. The validation helpers show an error box and return false on the first failed check, so
 * callers only test the result. Launching the editor searches for a free server port from the
 * configured value up to 65535, then wraps to 50000 below it, and keeps the working editor and
 * port in fields that later calls reuse. A file watcher on the setting folder keeps the project
 * tree in step with disk and marks the project modified. Import, export and delete copy or remove
 * files between user-chosen locations and the web page folders, asking before overwriting and
 * remembering Yes to All or Cancel across files.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core = TCE.ICore;
using DotNetBarForm = DevComponents.DotNetBar.Controls;
using XMLLang = WindLDR.Globals.ResourceManagement.XMLResourceManager;
using Windoinv4 = WindOINV4;
using System.IO;
using System.Linq;
using TCE;
using Document = global::Data.Core.Document;


#endregion

namespace WindOINV3
{
    /// <summary>
    /// WNVManager Class.
    /// </summary>
    public partial class WNVManager
    {
        #region Member Functions

        /// <summary>
        /// Checks that device is Empty or invalid.
        /// </summary>
        /// <param name="deviceText">Device Text</param>
        /// <param name="filter">Device filter</param>
        /// <param name="messageTitle">Message title</param>
        /// <param name="emptyMessage">Empty device message</param>
        /// <param name="invalidMessage">Invalid device message</param>
        /// <param name="document">Current working Document</param>
        /// <param name="isInternalOnly">Internal/Internal Indirect Device</param>
        /// <returns>Returns a bool value</returns>
        private bool CheckDeviceEmptyOrInvalid(string deviceText, string filter, string messageTitle, string emptyMessage, string invalidMessage, out Document document, bool isCDCStoreDevice = false, bool isInternalOnly = false)
        {
            // Starts true and is cleared by whichever check fails; the two checks are in an
            // if/else, so at most one error box appears per call.
            bool isValid = true;
            // The out parameter must be assigned on every path, so it is set to null first and
            // stays null when the text is empty.
            document = null;
            // Empty text is rejected here before any address parsing, so the validator never
            // receives null or an empty string.
            if (string.IsNullOrEmpty(deviceText))
            {
                isValid = false;
                MessageBox.Show(emptyMessage, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The validator also fills document, which a caller can pass on to
                // CheckDeviceOutofRange for the range check.
                if (WindOINV4.TagManager.NV3HelperFunctions.ValidateDeviceAddress(deviceText, filter, out document,isCDCStoreDevice, isInternalOnly) == false)
                {
                    //Invalid Device.
                    isValid = false;
                    MessageBox.Show(invalidMessage, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // True only when the text is non-empty and the validator accepted it with the given
            // filter and flags.
            return isValid;
        }

        /// <summary>
        /// Checks for Validates Device Out of Range.
        /// </summary>
        /// <param name="deviceText">Device Test</param>
        /// <param name="document">Current Working document</param>
        /// <param name="maxAddressCount">Maximum Device Address</param>
        /// <param name="messageTitle">Message Title</param>
        /// <param name="outofRangeMessage">Out Of Range Message</param>
        /// <returns>Return a bool value</returns>
        private bool CheckDeviceOutofRange(string deviceText, Document document, int maxAddressCount, string messageTitle, string outofRangeMessage)
        {
            // Devices not flagged by IsNeedtoConfirmOutOfRangeAfterValidate skip the range check
            // and pass as valid.
            bool isValid = true;
            //Check Boundary conditions
            if (WindOINV4.TagManager.NV3HelperFunctions.IsNeedtoConfirmOutOfRangeAfterValidate(deviceText))
            {
                //To handle cases like IX(@01900-3) that means IX01900:IX01903
                if (TCEManager.Instance.GetAddressRange(document, deviceText, maxAddressCount).Count < maxAddressCount)
                {
                    // A shorter range means the addresses ran past the end of the device area.
                    // Example: maxAddressCount 4 and only 3 addresses returned gives this error
                    // and false.
                    MessageBox.Show(outofRangeMessage, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Checks that the used AB tag IDs are within range when saving.
        /// </summary>
        /// <returns>Returns a bool value</returns>
        public bool CheckForABTagWhenSaving()
        {
            // Stays true unless a document's used ID goes over the limit.
            bool isValidate = true;
            // Declared once and passed by ref into each helper, so it is not reset between
            // documents and the value seen for one document can carry into the next.
            int usedMaxID = 0;

            // Cross reference data is rebuilt and pushed to the TCE manager before the loop, so
            // the ID checks below see the current device use.
            currentCRWDeviceList = GetNVCrossReferenceData();
            // The filtered result, not the raw list, is what the TCE manager stores for the later
            // per-document updates.
            TCEManager.Instance.UpdateNVCRWData(WindOINV3.Serialization.SerializationManager.Default.FilterCrossReferenceData(this.TemporaryFolderPath, NV3SymbolTable, currentCRWDeviceList, false));
            // Walks every open document; the first one over the limit breaks the loop, so at most
            // one error box is shown per save.
            foreach (Document currentDoc in TCEManager.Instance.DocMgr.Documents.Values)
            {
                // Native AB tag programs are checked only when tag information exists; the CRW
                // data is refreshed before the max ID is read from it.
                if (currentDoc.PrgFile.IsABNativeTag() && currentDoc.ABTagInformation != null)
                {
                    TCEManager.Instance.UpdateCRWDataForABNativeTag(currentDoc, false);
                    TCE.Core.ABTagValidateHelper.GetUsedMaxID(currentDoc.ABTagInformation, ref usedMaxID);

                    // 65535 is the largest unsigned 16-bit value. Example: a used ID of 65536
                    // fails, 65535 passes.
                    if (usedMaxID > 65535)
                    {
                        // The ID shown in the message comes from the program file name, turned
                        // into an external device name and then into its ID.
                        string externalDeviceID = WindOINV4.TagManager.NV3HelperFunctions.GetExternalDeviceIDForExternalDeviceName(WindOINV4.TagManager.NV3HelperFunctions.GetExternalDeviceNameFromProgramName(currentDoc.PrgFileName));
                        //Show a message.
                        MessageBox.Show(string.Format(XMLLang.Default.GetMLString("WNV_AB_TAG_ID_OVER_RANGE"), externalDeviceID, usedMaxID, 65535),
                            XMLLang.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Saving is blocked by the false result; the break leaves the other
                        // documents unchecked.
                        isValidate = false;
                        break;
                    }
                }
                else if (currentDoc.PrgFile.IsABMicro800ControllerTag() && currentDoc.ABTagInformation != null)
                {
                    // The same CRW update as the native branch is used, but a separate Micro800
                    // helper finds the max ID.
                    TCEManager.Instance.UpdateCRWDataForABNativeTag(currentDoc, false);
                    TCE.Core.ABTagMicro800ValidateHelper.GetUsedMaxID(currentDoc.ABTagInformation, ref usedMaxID);

                    // Same 65535 limit and same message as the native AB branch.
                    if (usedMaxID > 65535)
                    {
                        string externalDeviceID = WindOINV4.TagManager.NV3HelperFunctions.GetExternalDeviceIDForExternalDeviceName(WindOINV4.TagManager.NV3HelperFunctions.GetExternalDeviceNameFromProgramName(currentDoc.PrgFileName));
                        //Show a message.
                        MessageBox.Show(string.Format(XMLLang.Default.GetMLString("WNV_AB_TAG_ID_OVER_RANGE"), externalDeviceID, usedMaxID, 65535),
                            XMLLang.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Ends the loop at the first over-range Micro800 document.
                        isValidate = false;
                        break;
                    }
                }
                else if (currentDoc.PrgFile.IsDRAVEVIOProtocol())
                {
                    // The DRAVEVIO branch has no null check on DRAVEVIOInfo, unlike the AB branches.
                    TCEManager.Instance.UpdateCRWABBTotalFlow(currentDoc, false);
                    // Uses the total flow CRW update above and the same over-range message text as
                    // the AB branches.
                    TCE.Core.DRAVEVIOTotalFlowHelper.GetUsedMaxID(currentDoc.DRAVEVIOInfo, ref usedMaxID);
                    // Same 65535 limit as the AB branches.
                    if (usedMaxID > 65535)
                    {
                        string externalDeviceID = WindOINV4.TagManager.NV3HelperFunctions.GetExternalDeviceIDForExternalDeviceName(WindOINV4.TagManager.NV3HelperFunctions.GetExternalDeviceNameFromProgramName(currentDoc.PrgFileName));
                        //Show a message.
                        MessageBox.Show(string.Format(XMLLang.Default.GetMLString("WNV_AB_TAG_ID_OVER_RANGE"), externalDeviceID, usedMaxID, 65535),
                                XMLLang.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Ends the loop at the first over-range document of this protocol.
                        isValidate = false;
                        break;
                    }
                }
            }

            // True when there are no documents, none of these protocols, or no used ID above
            // 65535.
            return isValidate;
        }


        /// <summary>
        /// Checks And Adds New Symbol For DisplayDevice.
        /// </summary>
        /// <param name="displayDeviceAddress">display device address</param>
        public void CheckAndAddNewSymbolForDisplayDevice(string displayDeviceAddress)
        {
            // The address is passed as both of the first two arguments with an empty third one;
            // the final true is the only difference from the CDC variant below.
            WindOINV4.TagManager.NV3HelperFunctions.CheckAndAddNewSymbol(displayDeviceAddress, displayDeviceAddress,string.Empty, NV3SymbolTable,true);
        }

        /// <summary>
        /// Checks And Adds New Symbol For CDC Device.
        /// </summary>
        /// <param name="cdcStoreDeviceAddress">cdc store device address</param>
        public void CheckAndAddNewSymbolForCDCDevice(string cdcStoreDeviceAddress)
        {
            // Same call as the display variant but with false as the last argument.
            WindOINV4.TagManager.NV3HelperFunctions.CheckAndAddNewSymbol(cdcStoreDeviceAddress, cdcStoreDeviceAddress,string.Empty, NV3SymbolTable,false);
        }
       

        /// <summary>
        /// Checks And Adds New Symbol For TriggerCondition.
        /// </summary>
        /// <param name="triggerType">trigger type</param>
        /// <param name="triggerConditionSettingCDC">trigger condition setting cdc</param>
        /// <param name="isVisible">Name for visible trigger condition parameters </param>
        public void CheckAndAddNewSymbolForTriggerCondition(CDC.eTriggerType triggerType, CDC.TriggerConditionSettingCDC triggerConditionSettingCDC, bool isVisible)
        {
            // Device, edge and HMI triggers register only their first operand; any trigger type
            // not listed here adds no symbol.
            if (triggerType == CDC.eTriggerType.TT_DEVICE || triggerType == CDC.eTriggerType.E_FALLING_EDGE || triggerType == CDC.eTriggerType.E_RISING_EDGE || triggerType == CDC.eTriggerType.TT_HMI)
            {
                // isVisible picks which operand list is read: the visible one or the input one.
                if (isVisible)
                {
                    // The count guard keeps an empty operand list from being indexed.
                    if (triggerConditionSettingCDC.arrVisibleOperands.Count > 0)
                    {
                        this.CheckAndAddNewSymbolForCDCDevice(triggerConditionSettingCDC.arrVisibleOperands[0].strDeviceID);
                    }
                }
                else
                {
                    if (triggerConditionSettingCDC.arrInputOperands.Count > 0)
                    {
                        this.CheckAndAddNewSymbolForCDCDevice(triggerConditionSettingCDC.arrInputOperands[0].strDeviceID);
                    }
                }
            }
            else if (triggerType == CDC.eTriggerType.TT_CONDITION || triggerType == CDC.eTriggerType.TT_COMMAND)
            {
                // Condition and command triggers can hold several operands, so each one is
                // inspected.
                if (isVisible)
                {
                    // The count is read once before the loop; registering symbols does not change
                    // this list.
                    int length = triggerConditionSettingCDC.arrVisibleOperands.Count;
                    for (int index = 0; index < length; index++)
                    {
                        // Only operands of device type are registered; constants and other operand
                        // kinds are skipped.
                        if (triggerConditionSettingCDC.arrVisibleOperands[index].m_eTriggerOperand == CDC.eTriggerOperandType.TOT_DEVICE)
                        {
                            this.CheckAndAddNewSymbolForCDCDevice(triggerConditionSettingCDC.arrVisibleOperands[index].strDeviceID);
                        }
                    }
                }
                else
                {
                    // Same loop as the visible branch, over the input operands instead.
                    int length = triggerConditionSettingCDC.arrInputOperands.Count;
                    for (int index = 0; index < length; index++)
                    {
                        // Device-type operands only, as in the visible branch.
                        if (triggerConditionSettingCDC.arrInputOperands[index].m_eTriggerOperand == CDC.eTriggerOperandType.TOT_DEVICE)
                        {
                            this.CheckAndAddNewSymbolForCDCDevice(triggerConditionSettingCDC.arrInputOperands[index].strDeviceID);
                        }
                    }
                }
            }
        }
            /// <summary>
            /// Checks Whether Deivce is out of range or not
            /// </summary>
            /// <param name="deviceBlock">birility device cdc</param>
            /// <returns>Bool indicates device is out of range</returns>
            public bool IsOutOfRangeDevice(CDC.EmailSettingsDeviceCDC deviceBlock)
        {
            // Stays false unless IncrementDeviceAddress sets it through the ref argument.
            bool outOfArangeDevice = false;
            // Zero means the insert covers a single word, so no range check is made.
            int displayWords = 0;
            // Devices not flagged for confirmation are treated as in range.
            if (WindOINV4.TagManager.NV3HelperFunctions.IsNeedtoConfirmOutOfRangeAfterValidate(deviceBlock.InsertDevice))
            {
                // Check for out of range devices
                if (deviceBlock.InsertDisplayType == CDC.EmailDisplayType.EDT_WORDS)
                {
                    // Word display uses the configured word count, whatever the data type.
                    displayWords = deviceBlock.InsertWords;
                }
                else if (deviceBlock.InsertDataType == CDC.eDataType.DT_LONG || deviceBlock.InsertDataType == CDC.eDataType.DT_REAL ||
                        deviceBlock.InsertDataType == CDC.eDataType.DT_BCD || deviceBlock.InsertDataType == CDC.eDataType.DT_DINT)
                {
                    // Long, real, BCD and DINT values each take two words.
                    displayWords = 2;
                }

                // Check for out of range devices                            
                if (displayWords > 1)
                {
                    // The step is one less than the word count because the first word is the
                    // device itself. Example: 5 words checks the address 4 past the start; a
                    // 2-word value checks the next address.
                    TCEManager.Instance.IncrementDeviceAddress(deviceBlock.InsertDevice, displayWords - 1, ref outOfArangeDevice);
                }
            }

            // True only when stepping to the last word left the device area.
            return outOfArangeDevice;
        }



        /// <summary>
        /// Invokes Trigger device click app.
        /// </summary>
        /// <param name="cmbBoxTriggerType">Combo box for Trigger Type</param>
        /// <param name="cmbBoxDataType">Combo box for Date Type</param>
        /// <param name="txtBoxTriggerDevice">Text box for Trigger Device</param>
        /// <param name="dialogText">Dialog Text</param>
        /// <param name="ObjTriggerConditionCDC">ObjTriggerConditionCDC</param>
        /// <param name="objTriggerConditionSettingCDC">objTriggerConditionSettingCDC</param>
        public void TriggerDeviceButtonClick(DotNetBarForm.TextBoxX txtBoxTriggerDevice, DotNetBarForm.ComboBoxEx cmbBoxTriggerType,
            DotNetBarForm.ComboBoxEx cmbBoxDataType, CDC.TriggerConditionCDC ObjTriggerConditionCDC, CDC.TriggerConditionSettingCDC objTriggerConditionSettingCDC, string dialogText)
        {
            // Control values are read once up front; the combo box indexes are mapped to trigger
            // and data type enums by helper calls.
            string deviceText = txtBoxTriggerDevice.Text;
            CDC.eTriggerType triggerType = CDC.Helper.GetTriggerType(cmbBoxTriggerType.SelectedIndex);
            CDC.eDataType dataType = CDC.Helper.GetDataType(cmbBoxDataType.SelectedIndex);

            // Condition triggers open the condition settings dialog; every other trigger type uses
            // the device picker below.
            if (CDC.eTriggerType.TT_CONDITION == triggerType)
            {
                // The check may rewrite deviceText and the settings object through ref; the
                // settings dialog opens only when it returns OK.
                if (TriggerConditionManager.TriggerConditionManager.Default.CheckTriggerConditionText(ref deviceText, triggerType, dataType, txtBoxTriggerDevice, ObjTriggerConditionCDC, ref objTriggerConditionSettingCDC, dialogText) == DialogResult.OK)
                {
                    //Show Trigger Condition Setting Dialog.
                    DialogEventHandlers.TriggerConditionSettingsDialogHandler settingsDialog = new DialogEventHandlers.TriggerConditionSettingsDialogHandler(deviceText, dataType, ref objTriggerConditionSettingCDC);
                    // The OK button is validated by the trigger condition manager's handler before
                    // the dialog closes.
                    settingsDialog.ValidateTriggerConditionOnOKClick += new DialogEventHandlers.validateTriggerConditionOnOKClick(TriggerConditionManager.TriggerConditionManager.Default.TriggerCondition_ValidateOnOKClick);
                    settingsDialog.showTCDialog();
                    // The text box changes only when the dialog was closed with OK.
                    if (settingsDialog.isFromOk == true)
                    {
                        txtBoxTriggerDevice.Text = settingsDialog.conditionValue;
                    }

                }
            }
            else
            {
                //Handling for all devices other than trigger condition.
                deviceText = WindOINV4.TagManager.NV3HelperFunctions.RemoveSquareBracketFromDeviceAddress(deviceText, false);

                // Square brackets are stripped first, then the device dialog opens with the
                // BIT_R_RW filter.
                deviceText = WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(deviceText, "BIT_R_RW");
                // An empty result leaves the text box as it was.
                if (!string.IsNullOrEmpty(deviceText))
                {
                   //Handling for all devices other than trigger condition.
                   txtBoxTriggerDevice.Text = deviceText;
                }
            }
        }





        /// <summary>
        /// Launch NV4 Web Page Editor
        /// </summary>
        /// <param name="pageFile"></param>
        public void LaunchWebPageEditor(string pageFile = "")
        {
            // Read once so both port passes use the same folder.
            string tempFolder = Default.TemporaryFolderPath;
            WindOINV4.WebPageEditor.ResultCode resultCode = WindOINV4.WebPageEditor.ResultCode.Success;

            // Without the running TCP server thread no port is tried and the error message below
            // is shown.
            if (isTcpServerThreadRunning == true)
            {
                // The editor is created only once; later calls skip the port search and keep
                // resultCode at Success, reusing the stored instance.
                if (nv4WebPageEditor == null)
                {
                    // The configured starting port comes from the INI file, with 50000 when the
                    // setting is absent.
                    conprosysServerPort = Convert.ToInt32(WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "PREFERENCES", "CONPROSYS_SERVER_PORT", 50000));
                    // First pass tries the configured port up to 65535. Example: configured 50010
                    // tries 50010 to 65535, then 50000 to 50009.
                    resultCode = SetConprosysServerPort(tempFolder, conprosysServerPort, 65535, this.windoinv4ServerPort);

                    // The wrap-around pass runs only after a failed first pass.
                    if (resultCode != WindOINV4.WebPageEditor.ResultCode.Success && conprosysServerPort > 50000)
                    {
                        // When conprosysServerPort is 50000 or lower, this range would be empty, so
                        // this search is skipped. The failed code from the first search then stays in
                        // effect.
                        resultCode = SetConprosysServerPort(tempFolder, 50000, conprosysServerPort - 1, this.windoinv4ServerPort);
                    }
                }
            }
            else
            {
                resultCode = WindOINV4.WebPageEditor.ResultCode.ConprosysHttpServerStartingError;
            }


            // On Success the search or an earlier call has left an editor instance in the field.
            if (resultCode == WindOINV4.WebPageEditor.ResultCode.Success)
            {
                // The page file defaults to an empty string when no page is given.
                nv4WebPageEditor.LaunchWebPageEditor(pageFile);
            }
            else
            {
                // Every failure, including the server thread not running, shows the same
                // all-ports-occupied message.
                MessageBox.Show(XMLLang.Default.GetMLString("WNV_WEB_PAGE_EDITOR_ERROR_ALL_PORTS_ARE_OCCUPIED_50"), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Tries each port from minPort to maxPort in order, building a new editor for each, and
        /// stops at the first whose HTTP server starts.
        /// </summary>
        WindOINV4.WebPageEditor.ResultCode SetConprosysServerPort(string tempFolder, int minPort, int maxPort, int windoinv4ServerPort)
        {
            // When minPort is above maxPort the loop never runs and this Success is returned with
            // the editor field unchanged.
            WindOINV4.WebPageEditor.ResultCode resultCode = WindOINV4.WebPageEditor.ResultCode.Success;
            for (int i = minPort; i <= maxPort; i++)
            {
                // The second server port is passed through unchanged to every attempt; only the
                // first port varies.
                nv4WebPageEditor = new WindOINV4.WebPageEditor.NV4WebPageEditor(tempFolder, i, windoinv4ServerPort);
                // Starting the HTTP server is the test of whether the port is free.
                resultCode = nv4WebPageEditor.LaunchHttpIoServer();
                if (resultCode == WindOINV4.WebPageEditor.ResultCode.Success)
                {
                    // The working port is written back to the field so it reflects the port in
                    // use.
                    conprosysServerPort = i;
                    break;
                }
                else
                {
                    // A failed instance is dropped, so after a fully failed search the field is
                    // null.
                    this.nv4WebPageEditor = null;
                }
            }
            // Returns the code of the last attempt, which is the failure code when no port worked.
            return resultCode;
        }

        /// <summary>
        /// Only the first call creates and starts the watcher; later calls do nothing.
        /// </summary>
        public void RegisterFileWatcher()
        {
            if (this.fileWatcher == null)
            {
                this.fileWatcher = new System.IO.FileSystemWatcher();
                // FileSystemWatcher needs an existing directory for Path, so the setting folder
                // must exist before this runs.
                this.fileWatcher.Path = GetWebPageSettingFolderPath();
                // Name, folder name and size changes are watched; attribute or timestamp-only
                // changes are not.
                this.fileWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Size;
                // Files inside the image, video, lamp and switch subfolders are watched too.
                this.fileWatcher.IncludeSubdirectories = true;

                // Events are marshalled to the project window's thread, so the handlers can update
                // the tree control directly.
                this.fileWatcher.SynchronizingObject = this.ProjectWindowTreeManager.WNVProjectWindow;

                this.fileWatcher.Changed += new FileSystemEventHandler(fileWatcher_Changed);
                // Creation and change share one handler, which adds the path to the tree.
                this.fileWatcher.Created += new FileSystemEventHandler(fileWatcher_Changed);
                // Deletion removes the path's node instead.
                this.fileWatcher.Deleted += new FileSystemEventHandler(fileWatcher_Deleted);

                // Events start only after all handlers are attached.
                this.fileWatcher.EnableRaisingEvents = true;
            }
        }


        /// <summary>
        /// Each web page folder is created only if missing; existing folders and their files are
        /// left alone.
        /// </summary>
        private void CreateDefaultFolders()
        {
           // All paths are read first, then each missing folder is created in this order.
           string viewerfolderPath = GetWebPageViewerFolderPath();
            string settingfolderPath = GetWebPageSettingFolderPath();
            string imagesfolderPath = GetWebPageImagesFolderPath();
            string imagefolderPath = GetWebPageImageFolderPath();
            string videofolderPath = GetWebPageVideoFolderPath();
            string lampfolderPath = GetWebPageLampFolderPath();
            string switchfolderPath = GetWebPageSwitchFolderPath();

            // Directory.CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(viewerfolderPath))
                Directory.CreateDirectory(viewerfolderPath);

            if (!Directory.Exists(settingfolderPath))
                Directory.CreateDirectory(settingfolderPath);

            if (!Directory.Exists(imagesfolderPath))
                Directory.CreateDirectory(imagesfolderPath);

            if (!Directory.Exists(imagefolderPath))
                Directory.CreateDirectory(imagefolderPath);

            if (!Directory.Exists(videofolderPath))
                Directory.CreateDirectory(videofolderPath);

            if (!Directory.Exists(lampfolderPath))
                Directory.CreateDirectory(lampfolderPath);

            if (!Directory.Exists(switchfolderPath))
                Directory.CreateDirectory(switchfolderPath);
        }



        #region File watch methods

        /// <summary>
        /// Adds the changed or created path to the web page editor node and marks the project
        /// modified, so it needs saving.
        /// </summary>
        private void fileWatcher_Changed(object source, FileSystemEventArgs e)
        {
            this.ProjectWindowTreeManager.AddNodeToWebPageEditorNode(e.FullPath);
            this.ProjectModified = true;
        }

        /// <summary>
        /// Removes the deleted path's node and marks the project modified.
        /// </summary>
        private void fileWatcher_Deleted(object source, FileSystemEventArgs e)
        {
            this.ProjectWindowTreeManager.DeleteNodeFromWebPageEditorNode(e.FullPath);
            this.ProjectModified = true;
        }

        #endregion


        public void DeleteAllWebPageEditorFiles()
        {
            string settingfolderPath = string.Empty;
            // Nothing is deleted unless the user answers OK.
            DialogResult dialogResult = MessageBox.Show(XMLLang.Default.GetMLString("WNV_QUESTION_MESSAGE_DELETE_ALL_FILES_50"), "WindO/I-NV4", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.OK)
            {
                // Each resource folder keeps the editor's initial files listed for its kind.
                DeleteFilesFromNode(GetWebPageImageFolderPath(), WindOINV4.WebPageEditor.NV4WebPageEditor.InitFilesOfImage);
                DeleteFilesFromNode(GetWebPageVideoFolderPath(), WindOINV4.WebPageEditor.NV4WebPageEditor.InitFilesOfVideo);
                DeleteFilesFromNode(GetWebPageSwitchFolderPath(), WindOINV4.WebPageEditor.NV4WebPageEditor.InitFilesOfSwitch);
                DeleteFilesFromNode(GetWebPageLampFolderPath(), WindOINV4.WebPageEditor.NV4WebPageEditor.InitFilesOfLamp);

                settingfolderPath = GetWebPageSettingFolderPath();
                // Picks the web page entries whose file is no longer present in the setting folder
                // so their tree nodes can be removed.
                List<CDC.WebPageCDC> lstwebPage = projectCDC.WebPageCDCList.FindAll(item => { return !System.IO.File.Exists(settingfolderPath + item.FileName); }).ToList<CDC.WebPageCDC>();
                for (int i = 0; i < lstwebPage.Count; i++)
                {
                    ProjectWindowTreeManager.DeleteNodeFromWebPageEditorNode(settingfolderPath + lstwebPage[i].FileName);
                }
                // A null list keeps no initial files, so every file directly in the setting folder
                // is deleted; subfolders are not touched because GetFiles is not recursive.
                DeleteFilesFromNode(GetWebPageSettingFolderPath(), null);

                // Null forces the default showing page back to its default value.
                UpdateDefaultShowingPageName(null);
            }
        }

        public void UpdateDefaultShowingPageName(string fileName)
        {
            // Finds the Ethernet entry among the communication interfaces; the cast below expects
            // that entry to be an Ethernet interface object.
            int index = CDC.Helper.GetIndexForInterface(projectSettingCDC.CommunicationInterface.InterfaceBaseCDC,
                CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);
            CDC.EthernetInterfaceCDC objEthCDC = (CDC.EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[index];
            // Resets only when no name is given or the given file is the current default page, so
            // removing any other page leaves it unchanged.
            if (string.IsNullOrEmpty(fileName) || fileName.Equals(objEthCDC.DefaultShowingPageName))
            {
                // Unchecked means the web server function is allowed, so top.html becomes the
                // default page; otherwise the name is cleared.
                if (objEthCDC.ForbidWebServerFunctionCommunication == CDC.eCheckState.E_UNCHECKED)
                {
                    objEthCDC.DefaultShowingPageName = "top.html";
                }
                else
                {
                    objEthCDC.DefaultShowingPageName = string.Empty;
                }
            }
        }


        public void DeleteAllFiles(string folder)
        {
            // Nothing is deleted unless the user answers OK.
            DialogResult dialogResult = MessageBox.Show(XMLLang.Default.GetMLString("WNV_WEB_PAGE_EDITOR_QUESTION_MESSAGE_DELETE_ALL_FILE_50"), "WindO/I-NV4", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.OK)
            {
                // Each folder keeps its own list of initial files.
                switch (folder)
                {
                    case "image":
                        DeleteFilesFromNode(GetWebPageImageFolderPath(), WindOINV4.WebPageEditor.NV4WebPageEditor.InitFilesOfImage);
                        break;
                    case "video":
                        DeleteFilesFromNode(GetWebPageVideoFolderPath(), WindOINV4.WebPageEditor.NV4WebPageEditor.InitFilesOfVideo);
                        break;
                    case "switch":
                        DeleteFilesFromNode(GetWebPageSwitchFolderPath(), WindOINV4.WebPageEditor.NV4WebPageEditor.InitFilesOfSwitch);
                        break;
                    case "lamp":
                    // "lamp" and any unrecognised folder name both clear the lamp folder.
                    default:
                        DeleteFilesFromNode(GetWebPageLampFolderPath(), WindOINV4.WebPageEditor.NV4WebPageEditor.InitFilesOfLamp);
                        break;
                }
            }
        }


        public void OpenImportDialog(string folder,string fileTypeFilter)
        {
            string destFolder = string.Empty;

            // The filter string from the caller limits the file types offered.
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
            ofd.Filter = fileTypeFilter;
            // Multiple selection allows several files to be imported in one go.
            ofd.Multiselect = true;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Destination is the setting folder plus the folder name, ending with a separator
                // so file names can be appended.
                destFolder = WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator(GetWebPageSettingFolderPath() + folder);
                // An unrecognised folder name imports nothing.
                switch (folder)
                {
                    case "image":
                        ImportImageVideoFile(ofd, destFolder, WindOINV4.WebPageEditor.NV4WebPageEditor.InitFilesOfImage);
                        break;
                    case "video":
                        ImportImageVideoFile(ofd, destFolder, WindOINV4.WebPageEditor.NV4WebPageEditor.InitFilesOfVideo);
                        break;
                    case "switch":
                        ImportImageVideoFile(ofd, destFolder, WindOINV4.WebPageEditor.NV4WebPageEditor.InitFilesOfSwitch);
                        break;
                    case "lamp":
                        ImportImageVideoFile(ofd, destFolder, WindOINV4.WebPageEditor.NV4WebPageEditor.InitFilesOfLamp);
                        break;
                }
            }
        }

        /// <summary>
        /// Creates the destination folder if needed, then picks the single or multiple file path.
        /// </summary>
        private void ImportImageVideoFile(OpenFileDialog openFileDialog, string destFolder, List<string> initFileNames)
        {
            //Create If There Is No Folder.
            if (Directory.Exists(destFolder) == false)
                Directory.CreateDirectory(destFolder);

            // One selected file gets a plain OK/Cancel overwrite prompt; several use the Yes/Yes
            // to All/No/Cancel dialog.
            if (openFileDialog.FileNames.Count() == 1)
            {
                SaveImageOrVideoFile(openFileDialog.FileName, destFolder, initFileNames);
            }
            //When Selected Multiple files.
            else if (openFileDialog.FileNames.Count() > 1)
            {
                SaveImageOrVideoFiles(openFileDialog.FileNames, destFolder, initFileNames);
            }
        }

        private void SaveImageOrVideoFile(string sourceFilePath, string destinationFolder, List<string> initFileNames)
        {
            string fileName = Path.GetFileName(sourceFilePath);
            // destinationFolder ends with a separator, so plain concatenation gives the full path.
            string destFilePath = destinationFolder + fileName;

            // A name that fails the check against the initial file names is not copied.
            if (CDC.Helper.IsVaildFileNameForWebPageEditor(new string[] { destFilePath }, initFileNames))
            {
                //Check For File Exists
                if (File.Exists(destFilePath))
                {
                    // OK overwrites the existing file; Cancel keeps it.
                    if (System.Windows.Forms.DialogResult.OK == MessageBox.Show(string.Format(XMLLang.Default.GetMLString("WNV_WEB_PAGE_EDITOR_QUESTION_ALREADY_A_FILE_EXITS_50"), fileName), "WindO/I-NV4", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                    {
                        File.Copy(sourceFilePath, destFilePath, true);
                    }
                }
                else
                {
                    File.Copy(sourceFilePath, destFilePath, true);
                }
            }
        }

        /// <summary>
        /// Copies each selected file, prompting for existing files until the user chooses Yes to
        /// All or Cancel.
        /// </summary>
        private void SaveImageOrVideoFiles(string[] filePathList, string destinationFolder, List<string> initFileNames)
        {
            // One handler serves every prompt, and its Result holds the answer to the last dialog.
            WindOINV3.PictureManager.Handlers.ConfirmationMessageBoxHandler uiHanlder = new WindOINV3.PictureManager.Handlers.ConfirmationMessageBoxHandler("WindO/I-NV4", false, true);
            string fileName = string.Empty;
            string destFilePath = string.Empty;
            // Cleared by Yes to All so later existing files are overwritten without asking.
            bool showQuestionMsg = true;

            // All names are checked together; if the check fails, none of the files is copied.
            if (CDC.Helper.IsVaildFileNameForWebPageEditor(filePathList, initFileNames))
            {
                foreach (string sourceFile in filePathList)
                {
                    fileName = Path.GetFileName(sourceFile);
                    destFilePath = destinationFolder + fileName;
                    if (File.Exists(destFilePath))
                    {
                        if (showQuestionMsg)
                        {
                            uiHanlder.ShowConformationDialog("WindO/I-NV4", string.Format(XMLLang.Default.GetMLString("WNV_PM_REPLACE_PIC_ERRMSG_50"), fileName), false);
                            // Yes and Yes to All both copy the file; Yes to All also silences
                            // later prompts.
                            if (uiHanlder.Result == WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult.Yes || uiHanlder.Result == WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult.YesToAll)
                            {
                                File.Copy(sourceFile, destFilePath, true);
                                if (uiHanlder.Result == WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult.YesToAll)
                                    showQuestionMsg = false;
                            }
                            else if (uiHanlder.Result == WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult.No)
                                continue;
                            else if (uiHanlder.Result == WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult.Cancel)
                                break;
                        }
                        else
                        {
                            File.Copy(sourceFile, destFilePath, true);
                        }
                    }
                    else
                    {
                        File.Copy(sourceFile, destFilePath, true);
                    }
                }
            }
        }

        public void ExportAllFiles(string destinationFolder)
        {
            bool isExportCanceled = false;
            bool isShowFileExistsMsg = true;
            // Source is the WEBPAGE folder under the project's temporary folder, with a trailing
            // separator.
            string sourceFolder = WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator(WNVManager.Default.TemporaryFolderPath) + WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("WEBPAGE");

            // The two flags are shared by ref across every call, so Yes to All or Cancel in one
            // folder carries into the following folders.
            ExportWebPageEditorFiles(destinationFolder, sourceFolder, ref isShowFileExistsMsg, ref isExportCanceled);

            // Both paths move into the viewer subfolder for this and every later call.
            sourceFolder += WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("viewer");
            destinationFolder += WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("viewer");
            ExportWebPageEditorFiles(destinationFolder, sourceFolder, ref isShowFileExistsMsg, ref isExportCanceled);

            // Images live under viewer on both sides.
            string imageFolder = destinationFolder + WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("images");
            ExportWebPageEditorFiles(imageFolder, sourceFolder + WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("images"), ref isShowFileExistsMsg, ref isExportCanceled);
            // The assignments inside the arguments move both paths to viewer\setting, so the next
            // four calls export image, video, lamp and switch from under setting.
            ExportWebPageEditorFiles(destinationFolder = destinationFolder + WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("setting"), sourceFolder = sourceFolder + WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("setting"), ref isShowFileExistsMsg, ref isExportCanceled);
            ExportWebPageEditorFiles(destinationFolder + WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("image"), sourceFolder + WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("image"), ref isShowFileExistsMsg, ref isExportCanceled);
            ExportWebPageEditorFiles(destinationFolder + WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("video"), sourceFolder + WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("video"), ref isShowFileExistsMsg, ref isExportCanceled);
            ExportWebPageEditorFiles(destinationFolder + WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("lamp"), sourceFolder + WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("lamp"), ref isShowFileExistsMsg, ref isExportCanceled);
            ExportWebPageEditorFiles(destinationFolder + WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("switch"), sourceFolder + WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("switch"), ref isShowFileExistsMsg, ref isExportCanceled);

            // The completion message is shown only when no prompt was cancelled.
            if (isExportCanceled == false)
            {
                MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGE_EXPORT_IS_COMPLETED_50"), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Copies the files directly in one source folder into the destination folder, asking
        /// before each overwrite unless Yes to All was given earlier.
        /// </summary>
        private void ExportWebPageEditorFiles(string destinationFolder, string sourceFolder, ref bool isShowFileExistsMsg, ref bool isExportCancled)
        {
            string fileName = string.Empty;
            string destFilePath = string.Empty;
            // After a Cancel in any earlier folder this call does nothing, not even creating the
            // destination folder.
            if (isExportCancled == false)
            {
                WindOINV3.PictureManager.Handlers.ConfirmationMessageBoxHandler uiHanlder = new WindOINV3.PictureManager.Handlers.ConfirmationMessageBoxHandler("WindO/I-NV4", false, true);

                // The destination folder is created even when the source folder is missing.
                if (Directory.Exists(destinationFolder) == false)
                    Directory.CreateDirectory(destinationFolder);

                if (Directory.Exists(sourceFolder))
                {
                    // Only files directly in the folder are copied; subfolders are exported by
                    // separate calls.
                    string[] filePathList = Directory.GetFiles(sourceFolder);

                    foreach (string sourceFilePath in filePathList)
                    {
                        fileName = Path.GetFileName(sourceFilePath);
                        destFilePath = destinationFolder + fileName;
                        if (File.Exists(destFilePath))
                        {
                            if (isShowFileExistsMsg)
                            {
                                uiHanlder.ShowConformationDialog("WindO/I-NV4", string.Format(XMLLang.Default.GetMLString("WNV_QUESTION_MESSAGE_EXPORT_FILES_50"), fileName), false);
                                if (uiHanlder.Result == WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult.Yes || uiHanlder.Result == WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult.YesToAll)
                                {
                                    File.Copy(sourceFilePath, destFilePath, true);
                                    if (uiHanlder.Result == WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult.YesToAll)
                                        isShowFileExistsMsg = false;
                                }
                                else if (uiHanlder.Result == WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult.No)
                                    continue;
                                else if (uiHanlder.Result == WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult.Cancel)
                                {
                                    // Setting the shared flag makes every following call for other
                                    // folders do nothing.
                                    isExportCancled = true;
                                    break;
                                }
                            }
                            else
                            {
                                File.Copy(sourceFilePath, destFilePath, true);
                            }
                        }
                        else
                        {
                            File.Copy(sourceFilePath, destFilePath, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A single-file copy that asks before replacing an existing destination file; OK
        /// overwrites and Cancel leaves it.
        /// </summary>
        public void ExportFile(string destinationFilePath, string sourceFilePath)
        {
            if (File.Exists(destinationFilePath))
            {
                if (DialogResult.OK == MessageBox.Show(string.Format(XMLLang.Default.GetMLString("WNV_QUESTION_MESSAGE_EXPORT_FILES_50"), Path.GetFileName(sourceFilePath)), "WindO/I-NV4", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    File.Copy(sourceFilePath, destinationFilePath, true);
                }
            }
            else
            {
                File.Copy(sourceFilePath, destinationFilePath, true);
            }
        }


        /// <summary>
        /// Deletes files directly in the folder, keeping files named in initFileNames when a list
        /// is given; nothing happens when the folder is missing.
        /// </summary>
        public void DeleteFilesFromNode(string destinationFilePath, List<string> initFileNames, bool isInitFlag = false)
        {
            if (System.IO.Directory.Exists(destinationFilePath))
            {
                string[] filePathList = Directory.GetFiles(destinationFilePath);
                foreach (string filePath in filePathList)
                {
                    // A null list means no file is treated as an initial resource file.
                    if (initFileNames == null || (!CDC.Helper.IsInitalResourceFile(filePath, initFileNames)))
                    {
                        // With isInitFlag set only .PAGE files are deleted, matched without regard
                        // to case; otherwise any file that passed the check above is deleted.
                        if ((!isInitFlag) || (System.IO.Path.GetExtension(filePath).ToUpperInvariant() == ".PAGE"))
                            System.IO.File.Delete(filePath);
                    }
                }
            }
        }

        #endregion //Member Functions
    }
}
