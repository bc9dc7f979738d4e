using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV3.TriggerConditionManager;
using WindOINV3.Common.HelperClasses;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Protocol Library dialog Event Handlers
    /// </summary>
    public class ProtocolLibDlgHandler
    {
        #region Information

        //Private Variables
        private ProtocolLibDialog mProtocolLibDialog;
        private ISymbolTable symbolTable;
        private bool parentFormValue;
        /// <summary>
        /// Inching setting of the protocol that was selected before the latest grid selection
        /// change. GrdUserCommunicationList_SelectionChanged compares it with the newly selected
        /// protocol's setting to decide whether the command list columns must be rebuilt, and then
        /// stores the new setting here.
        /// </summary>
        private string usingInchingOfPreviousProtocol;
        /// <summary>
        /// Set by CheckIfSameProtocolName when the user declines to overwrite an existing protocol
        /// during import. The import loop clears it before each name check and skips the current
        /// file while it is true.
        /// </summary>
        private bool isCancel;
        /// <summary>
        /// Holds the ProtocolMap the dialog works on, keyed by protocol name, together with the
        /// Actor and the selected protocol name that btnOk_Click hands back. The caller supplies it
        /// in edit mode, and the constructor creates a new one in add mode.
        /// </summary>
        private ProtocolLibBrowserCDC protocolLibBrowser;
        /// <summary>
        /// True only when the handler was built without a browser (add mode). btnOk_Click moves the
        /// selected protocol's trigger conditions back to the project only while this flag is
        /// false.
        /// </summary>
        private bool isOpenedfromRibbonValue;
        #endregion

        #region Properties
        /// <summary>
        /// Set once in Init from the dialog factory. Every handler reaches the controls through
        /// this property, and SubscribeEvents attaches all handlers to the instance stored here.
        /// </summary>
        public ProtocolLibDialog ProtocolLibDialog
        {
            get
            {
                return mProtocolLibDialog;
            }
            set
            {
                mProtocolLibDialog = value;
            }
        }
        #endregion

        /// <summary>
        /// Scratch field that InitializeDataListControl reuses for the column header texts.
        /// </summary>
        string value = string.Empty;


        #region Constructors
        /// <summary>
        /// Constructs this 
        /// </summary>
        public ProtocolLibDlgHandler()
        {

        }

        /// <summary>
        /// Picks edit or add mode from the browser argument, records parentForm, and then runs Init
        /// last. Init shows the dialog modally, so any result the caller needs, such as the
        /// browser's selected protocol name, is ready when the constructor returns.
        /// </summary>
        public ProtocolLibDlgHandler(ProtocolLibBrowserCDC a_pProtocolLibBrowserCDC, bool parentForm)
        {
            // A non-null browser means edit mode. It is used as it is, with its existing
            // ProtocolMap entries.
            if (a_pProtocolLibBrowserCDC != null)//Edit mode
            {
                protocolLibBrowser = a_pProtocolLibBrowserCDC;

                // Init disables OK only while the actor is eParentForm. Replacing the actor here
                // when parentForm is false therefore keeps OK enabled in that case.
                if (!parentForm)
                {
                    protocolLibBrowser.Actor = eActor.eUserCommunicationListProtocol;
                }
            }
            else //Add mode
            {
                // Add mode starts with a new browser. Its ProtocolMap receives the protocols from
                // ProtocolList when SetProtocolDataGridView first fills the grid.
                protocolLibBrowser = new ProtocolLibBrowserCDC();
                // The temporary trigger map is emptied and then replaced by a new dictionary that
                // holds the same entries as RegTrigCondtnMap. Trigger work in this dialog
                // therefore starts from the registered conditions in a separate dictionary.
                TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap.Clear();
                TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap = new Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData>(TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap);

                // Only add mode sets this flag. It stops btnOk_Click from re-registering the
                // selected protocol's trigger conditions.
                isOpenedfromRibbonValue = true;
            }

            parentFormValue = parentForm;

            Init();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Initialisation of Protocol Library dialog
        /// </summary>
        private void Init()
        {
            // Every step of Init is inside one try. If any step throws, the error is only logged,
            // and the dialog may never be shown at all.
            try
            {
                //Load the User Communication file
                WNVManager.Default.LoadUserCommUsrFileData();
                symbolTable = WNVManager.Default.NV3SymbolTable;

                // DialogType is assigned before CreateDialog is called. The returned form is then
                // cast to ProtocolLibDialog, and the cast throws InvalidCastException if the
                // factory returns any other type.
                DialogFactory.Default.DialogType = WNVOI3Dialogs.ProtocolLibDialog;
                ProtocolLibDialog = (ProtocolLibDialog)DialogFactory.Default.CreateDialog();

                // In edit mode with parentForm false, the constructor has already replaced this
                // actor, so this test is true only for callers that keep eParentForm.
                if (protocolLibBrowser.Actor == eActor.eParentForm)
                {
                    //disable OK button for parent form calling
                    ProtocolLibDialog.btnOk.Enabled = false;
                }
                //Initialise Protocol List control
                InitializeProtocolListControl();

                //Populate Protocol List control
                PopulateProtocolListControl(true);

                // By this point the grid is filled and its first row is selected, which also fired
                // the grid's SelectionChanged handler. The command and data list steps below read
                // that grid selection, so they see a protocol whenever one exists.
                Point dialogPosition;
                Size dialogSize;
                // The stored position and size are applied only when the preferences file holds
                // them. Otherwise the form keeps the start position and size it was created with.
                if (ConfigurationDataBase.Default.GetDialogPositionAndSize(out dialogPosition, out dialogSize, "PROTOCOLMANAGERDIALOGSTATE", "NV4PREFERENCES.INI"))
                {
                    // StartPosition must be Manual, because Windows Forms ignores an assigned
                    // Location for the other start positions when the form is first shown.
                    ProtocolLibDialog.StartPosition = FormStartPosition.Manual;
                    ProtocolLibDialog.Location = dialogPosition;
                    ProtocolLibDialog.Size = dialogSize;
                }
                //Initialise Command List control
                InitializeCommandListControl();

                //Populate Command List control
                PopulateCommandListControl();

                //Initialise Data List control
                InitializeDataListControl();

                //Populate Data List control
                PopulateDataListControl();

                #region SubScribe to Events
                //Subscribed events
                SubscribeEvents();
                #endregion


                MultiLanguage.Default.UpdateStrings(ProtocolLibDialog);

                // A stored value of 1 expands the command list. SetCommandDataListExpand treats
                // any other value as shrunk, and at startup a shrunk value leaves the layout
                // unchanged.
                int commandListExpanded = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "ExpandCommandList", 0);
                SetCommandDataListExpand(commandListExpanded, true);


                // These calls run after the handlers are subscribed. EnableInchingControls
                // detaches its own check-box handlers while it sets the boxes, so setting them
                // here does not rebuild the lists.
                EnableInchingControls();
                EnableDisableCommandListButtons();
                EnableDisableDataListButtons();

                // IsLoading stays true for as long as the modal dialog is open. It is reset only
                // after ShowDialog returns, that is, after the dialog has closed.
                ProtocolLibDialog.listViewUserCommandList.IsLoading = true;
                ProtocolLibDialog.ShowDialog();
                ProtocolLibDialog.listViewUserCommandList.IsLoading = false;
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Subscribed events
        /// </summary>
        private void SubscribeEvents()
        {
            // One set of Add, Edit, Copy, Up, Down and Delete handlers serves both the command
            // buttons and the data buttons; each handler tells them apart by the sender's Name.
            // The grid's SelectionChanged and the check boxes' CheckedChanged are not attached
            // here: SetProtocolDataGridView and EnableInchingControls attach them.
            ProtocolLibDialog.btnOk.Click += new EventHandler(btnOk_Click);
            ProtocolLibDialog.btnProtocolAdd.Click += new EventHandler(btnProtocolAdd_Click);
            ProtocolLibDialog.btnProtocolCopy.Click += new EventHandler(btnProtocolCopy_Click);
            ProtocolLibDialog.btnProtocolExport.Click += new EventHandler(btnProtocolExport_Click);
            ProtocolLibDialog.btnProtocolImport.Click += new EventHandler(btnProtocolImport_Click);
            ProtocolLibDialog.btnProtocolDelete.Click += new EventHandler(btnProtocolDelete_Click);
            ProtocolLibDialog.grdUserCommunicationList.CellDoubleClick += new DataGridViewCellEventHandler(grdUserCommunicationList_CellDoubleClick);
            ProtocolLibDialog.grdUserCommunicationList.KeyDown += new KeyEventHandler(grdUserCommunicationList_KeyDown);
            ProtocolLibDialog.listViewUserCommandList.DoubleClick += new EventHandler(ListViewUserCommandList_DoubleClick);
            ProtocolLibDialog.listViewUserCommandList.SelectedIndexChanged += new EventHandler(ListViewUserCommandList_SelectedIndexChanged);
            ProtocolLibDialog.listViewDataList.SelectedIndexChanged += new EventHandler(listViewDataList_SelectedIndexChanged);
            ProtocolLibDialog.listViewDataList.DoubleClick += new EventHandler(ListViewDataList_DoubleClick);
            ProtocolLibDialog.btnExpendUserCommand.Click += new EventHandler(btnExpendUserCommand_Click);
            ProtocolLibDialog.btnUserCommandAdd.Click += new EventHandler(btnAdd_Click);
            ProtocolLibDialog.btnUserCommandEdit.Click += new EventHandler(btnEdit_Click);
            ProtocolLibDialog.btnUserCommandCopy.Click += new EventHandler(btnCopy_Click);
            ProtocolLibDialog.btnUserCommandUp.Click += new EventHandler(btnUp_Click);
            ProtocolLibDialog.btnUserCommandDown.Click += new EventHandler(btnDown_Click);
            ProtocolLibDialog.btnUserCommandDelete.Click += new EventHandler(btnDelete_Click);
            ProtocolLibDialog.btnUserDataAdd.Click += new EventHandler(btnAdd_Click);
            ProtocolLibDialog.btnUserDataEdit.Click += new EventHandler(btnEdit_Click);
            ProtocolLibDialog.btnUserDataCopy.Click += new EventHandler(btnCopy_Click);
            ProtocolLibDialog.btnUserDataUp.Click += new EventHandler(btnUp_Click);
            ProtocolLibDialog.btnUserDataDown.Click += new EventHandler(btnDown_Click);
            ProtocolLibDialog.btnUserDataDelete.Click += new EventHandler(btnDelete_Click);
            // Leaving any of the three in-place editors runs EditControl_Leave. That handler
            // writes the editor's value into the grid and commits it.
            ProtocolLibDialog.txtInput.Leave += new EventHandler(EditControl_Leave);
            ProtocolLibDialog.txtInput.TextChanged += new EventHandler(txtInput_TextChanged);
            ProtocolLibDialog.ipReceivingTimeOut.Leave += new EventHandler(EditControl_Leave);
            ProtocolLibDialog.ipInchingInterval.Leave += new EventHandler(EditControl_Leave);
            // The position and size saved on closing are the values that Init restores the next
            // time the dialog opens.
            ProtocolLibDialog.FormClosing += new FormClosingEventHandler(ProtocolLibDialog_FormClosing);
        }

        /// <summary>
        /// Gets the protocol selected in the protocol list
        /// </summary>
        /// <param name="protocolCDC">Output parameter. Specifies the selected protocol CDC reference</param>
        /// <param name="selectIndex">Output parameter. Specifies the selected row index</param>
        private void GetSelectedProtocol(out ProtocolCDC protocolCDC, out int selectIndex)
        {
            // The grid's selected row decides the protocol, not its current cell. With no selected
            // row, selectIndex is -1 and protocolCDC stays null.
            protocolCDC = null;
            selectIndex = ProtocolLibDialog.grdUserCommunicationList.SelectedRows.Count > 0 ? ProtocolLibDialog.grdUserCommunicationList.SelectedRows[0].Index : -1;
            int rowCount = ProtocolLibDialog.grdUserCommunicationList.Rows.Count;

            // A selected row whose name is not in ProtocolMap also yields a null protocol,
            // although selectIndex still returns that row's index. Callers that test only
            // selectIndex can therefore receive a null protocol.
            if (selectIndex >= 0 && rowCount > 0)
            {
                // The PROTOCOL_NAME cell text is used as the ProtocolMap key. The grid names and
                // the map keys must therefore stay in step, which is why a rename updates both.
                string protocolName = ProtocolLibDialog.grdUserCommunicationList.Rows[selectIndex].Cells["PROTOCOL_NAME"].Value.ToString();

                if (protocolLibBrowser.ProtocolMap.ContainsKey(protocolName))
                {
                    protocolCDC = protocolLibBrowser.ProtocolMap[protocolName];
                }
            }
        }

        #region Event Handlers
        /// <summary>
        /// New input editbox launches
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void EditControl_Leave(object sender, EventArgs e)
        {
            // Shared Leave handler for the name, timeout and interval editors.
            // SetInputControlValue works out from the sender's type which grid cell to update.
            try
            {
                SetInputControlValue(sender);
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Grid row values update from Input controls
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        private void SetInputControlValue(object sender)
        {
            // The grid's current row is the target row for every editor. Its name cell, at column
            // 1, is also the reference for the duplicate-name check below.
            int rowIndex = ProtocolLibDialog.grdUserCommunicationList.CurrentRow.Index;
            // A TextBoxX sender is the protocol name editor. An IntegerInput sender is either the
            // inching interval editor or the receiving timeout editor.
            if (sender as TextBoxX != null)
            {
                // A blank or whitespace-only name is refused. The message is shown, the editor
                // stays visible and focused, and the grid cell keeps its old name because the
                // method returns before the cell is written.
                if (string.IsNullOrEmpty(ProtocolLibDialog.txtInput.Text.Trim()))
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_NAME_EMPTY_50"), XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ProtocolLibDialog.txtInput.Visible = true;
                    ProtocolLibDialog.txtInput.BringToFront();
                    ProtocolLibDialog.txtInput.Focus();
                    return;
                }
                // A name that another protocol already uses is refused, but retyping this row's
                // own current name passes. For example, with protocols P1 and P2, renaming P2 to
                // P1 shows the overlap message, while leaving P2 unchanged is accepted.
                if (protocolLibBrowser.ProtocolMap.Keys.Contains(ProtocolLibDialog.txtInput.Text) && (ProtocolLibDialog.txtInput.Text != ProtocolLibDialog.grdUserCommunicationList[1, rowIndex].Value.ToString()))
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_NAME_OVERLAPPED_50"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ProtocolLibDialog.txtInput.Visible = true;
                    ProtocolLibDialog.txtInput.BringToFront();
                    ProtocolLibDialog.txtInput.SelectAll();
                    ProtocolLibDialog.txtInput.Focus();
                    return;
                }
                else
                {
                    #region REname Protocol and also refelect trigger condition
                    //Refelct the rename protocol name to trigger condition
                    string oldName = ProtocolLibDialog.grdUserCommunicationList[1, rowIndex].Value.ToString();
                    string newName = ProtocolLibDialog.txtInput.Text;
                    // The protocol's position in ProtocolList is looked up by its old name before
                    // anything changes. The rename runs only when the old name is in both the map
                    // and the list and the new name really differs.
                    int protocolIndex = WNVManager.Default.ProtocolList.FindIndex(protocol => protocol.ProtocolName == oldName);

                    if (protocolLibBrowser.ProtocolMap.ContainsKey(oldName) && protocolIndex >= 0 && !newName.Equals(oldName))
                    {
                        // The clone, not the map's object, is renamed. The old key is removed, the
                        // clone is added under the new key, and it replaces the old entry at the
                        // same ProtocolList position, so the grid order does not change.
                        ProtocolCDC protocolCDCObj = (ProtocolCDC)protocolLibBrowser.ProtocolMap[oldName].Clone();
                        protocolCDCObj.ProtocolName = newName;

                        // The renamed protocol gets Status 0 and a new default file path built
                        // from its new name.
                        protocolCDCObj.Status = 0ul;
                        protocolCDCObj.ProtocolFilePath = WNVManager.Default.MakeDefaultProtocolFilePath(protocolCDCObj.ProtocolName);
                        protocolLibBrowser.ProtocolMap.Remove(oldName);
                        protocolLibBrowser.ProtocolMap.Add(ProtocolLibDialog.txtInput.Text, protocolCDCObj);

                        WNVManager.Default.ProtocolList[protocolIndex] = protocolCDCObj;

                        //Delete the Old protocol file
                        if (File.Exists(WNVManager.Default.MakeDefaultProtocolFilePath(oldName)))
                        {
                            // The file at the old default path is deleted only if it exists, and
                            // then the clone is written to its new default path. No file is left
                            // under the old name.
                            File.Delete(WNVManager.Default.MakeDefaultProtocolFilePath(oldName));
                        }

                        //Save the new protocol in program folder
                        WNVManager.Default.SaveProtocolManager(protocolCDCObj, protocolCDCObj.ProtocolFilePath);
                    }
                    #endregion
                }
                // This also runs when the name is unchanged. The cell takes the editor text, and
                // the editor is then sent back, hidden and emptied, ready for the next edit.
                ProtocolLibDialog.grdUserCommunicationList[1, rowIndex].Value = ProtocolLibDialog.txtInput.Text;
                ProtocolLibDialog.txtInput.SendToBack();
                ProtocolLibDialog.txtInput.Visible = false;
                ProtocolLibDialog.txtInput.Text = string.Empty;
            }
            else if (sender as IntegerInput != null)
            {
                // The integer editor is identified by whether its control Name contains INCHING,
                // compared in upper case. Any other IntegerInput is treated as the receiving
                // timeout editor.
                if (((Control)sender).Name.ToUpperInvariant().Contains("INCHING"))
                {
                    // The inching interval goes into grid column 4. UpdateProtocolData in Edit
                    // mode then reads the whole row back into the protocol.
                    ProtocolLibDialog.grdUserCommunicationList[4, rowIndex].Value = ProtocolLibDialog.ipInchingInterval.Value;
                    ProtocolLibDialog.ipInchingInterval.SendToBack();
                    ProtocolLibDialog.ipInchingInterval.Visible = false;
                    // Leave is detached while UpdateProtocolData runs and reattached afterwards. A
                    // focus change during the update therefore cannot run this handler again for
                    // the same editor.
                    ProtocolLibDialog.ipInchingInterval.Leave -= new EventHandler(EditControl_Leave);
                    UpdateProtocolData(ProjectSettingConstants.UpdateMode.Edit);
                    ProtocolLibDialog.ipInchingInterval.Leave += new EventHandler(EditControl_Leave);
                }
                else
                {
                    // The receiving timeout goes into grid column 2 and is committed in the same
                    // way, with the same detach and reattach around the update.
                    ProtocolLibDialog.grdUserCommunicationList[2, rowIndex].Value = ProtocolLibDialog.ipReceivingTimeOut.Value;
                    ProtocolLibDialog.ipReceivingTimeOut.SendToBack();
                    ProtocolLibDialog.ipReceivingTimeOut.Visible = false;
                    ProtocolLibDialog.ipReceivingTimeOut.Leave -= new EventHandler(EditControl_Leave);
                    UpdateProtocolData(ProjectSettingConstants.UpdateMode.Edit);
                    ProtocolLibDialog.ipReceivingTimeOut.Leave += new EventHandler(EditControl_Leave);
                }
            }
        }

        /// <summary>
        /// Updates protocol data
        /// </summary>
        private void UpdateProtocolData(ProjectSettingConstants.UpdateMode mode, bool isNeedToReset = false)
        {
            // Applies one protocol-level change in the given mode. Add creates a protocol only
            // once its first command is confirmed; Copy, Edit and Delete act on the protocol
            // selected in the grid. With isNeedToReset the grid is then rebuilt and the row at
            // selectIndex, as each mode leaves it, is reselected.
            string protocolName = string.Empty;
            int selectIndex = 0, protocolIndex = 0;

            if (mode == ProjectSettingConstants.UpdateMode.Add)
            {
                // A new protocol takes the first free default name, the not-available inching
                // setting and Status 0. Its file path is then derived from that name.
                ProtocolCDC protocolCDCObj = new ProtocolCDC()
                {
                    ProtocolName = GetDefaultProtocolName(),
                    InchingUse = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_INCHING_NA_50"),
                    Status = 0ul
                };
                protocolCDCObj.ProtocolFilePath = WNVManager.Default.MakeDefaultProtocolFilePath(protocolCDCObj.ProtocolName);
                // The protocol is created only if the command settings dialog ends with OK; its
                // DialogResult is checked right after the handler is constructed. Otherwise
                // nothing is added to the map or list and nothing is saved.
                CommandSettingsDlgHandler commandSettingsDlgHandlerObj = new CommandSettingsDlgHandler(new CommandSettingCDC(), WNVManager.Default.IsProtocolInchingUsed(protocolCDCObj.InchingUse, true), true,true);
                if (DialogResult.OK == commandSettingsDlgHandlerObj.CommandSettingsDialog.DialogResult)
                {
                    // The confirmed command is added to the protocol first. The protocol then goes
                    // into the map, the manager's list and its own file, and the grid is rebuilt.
                    WNVManager.Default.AddToProtocolCommandList(protocolCDCObj, commandSettingsDlgHandlerObj.ResultCommandCDC, ProtocolLibDialog.chkInching, ProtocolLibDialog.chkTXDRXD, ref selectIndex, true);
                    protocolLibBrowser.ProtocolMap.Add(protocolCDCObj.ProtocolName, protocolCDCObj);
                    WNVManager.Default.SaveWNVManagerProtocolList(protocolCDCObj);
                    WNVManager.Default.SaveProtocolManager(protocolCDCObj, protocolCDCObj.ProtocolFilePath);
                    PopulateProtocolListControl(false);
                    // The new protocol is taken to be the last ProtocolList entry, so that row is
                    // selected and scrolled to the top of the view.
                    ProtocolLibDialog.grdUserCommunicationList.Rows[WNVManager.Default.ProtocolList.Count - 1].Selected = true;
                    ProtocolLibDialog.grdUserCommunicationList.FirstDisplayedScrollingRowIndex = WNVManager.Default.ProtocolList.Count - 1;
                }
            }
            else
            {
                ProtocolCDC protocolCDCObj = null;
                // Copy, Edit and Delete do nothing when no protocol is selected or the selected
                // name is not in the map.
                GetSelectedProtocol(out protocolCDCObj, out selectIndex);
                if (protocolCDCObj != null)
                {
                    ProtocolCDC tempProtocolCDC = null;
                    protocolName = protocolCDCObj.ProtocolName;
                    if (mode == ProjectSettingConstants.UpdateMode.Copy)
                    {
                        // Copy works on a clone. Each command whose trigger condition ID is
                        // nonzero has that ID set to 0 and is registered again with the source's
                        // settings and false, so the copy does not share the source's trigger IDs.
                        tempProtocolCDC = (ProtocolCDC)protocolCDCObj.Clone();
                        for (int index = 0; index < tempProtocolCDC.NormalCommandList.Count; index++)   //Changing the Trigger Condition as New for copy
                        {
                            if ((tempProtocolCDC.NormalCommandList[index].objTriggerConditionCDC.DeviceORTriggerCondtnID != 0))
                            {
                                // The settings are fetched with the old ID before that ID is
                                // cleared on the next line.
                                TriggerConditionSettingCDC triggerCondtnSettingCDCObj = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(tempProtocolCDC.NormalCommandList[index].objTriggerConditionCDC.DeviceORTriggerCondtnID);
                                tempProtocolCDC.NormalCommandList[index].objTriggerConditionCDC.DeviceORTriggerCondtnID = 0;
                                TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(tempProtocolCDC.NormalCommandList[index].objTriggerConditionCDC, triggerCondtnSettingCDCObj, false);
                            }
                        }
                        // The copy takes the next free default name and its file path, has its
                        // dummy inching commands cleared, and is saved to the manager's list and
                        // to its file before it enters the map.
                        tempProtocolCDC.ProtocolName = GetDefaultProtocolName();
                        tempProtocolCDC.ProtocolFilePath = WNVManager.Default.MakeDefaultProtocolFilePath(tempProtocolCDC.ProtocolName);
                        tempProtocolCDC.Status = 0ul;
                        WNVManager.Default.ClearDummyInchingCommandForUserProtocol(tempProtocolCDC, true);
                        WNVManager.Default.SaveWNVManagerProtocolList(tempProtocolCDC);
                        WNVManager.Default.SaveProtocolManager(tempProtocolCDC, tempProtocolCDC.ProtocolFilePath);
                        protocolLibBrowser.ProtocolMap.Add(tempProtocolCDC.ProtocolName, tempProtocolCDC);
                        // The copy is taken to be appended to ProtocolList, so the last row is the
                        // one reselected.
                        selectIndex = WNVManager.Default.ProtocolList.Count - 1;
                    }
                    else if (mode == ProjectSettingConstants.UpdateMode.Edit)
                    {
                        // Edit builds a clone from the grid row: the name, receiving timeout and
                        // inching use are read from the cells with those column names.
                        tempProtocolCDC = (ProtocolCDC)protocolCDCObj.Clone();

                        protocolIndex = WNVManager.Default.ProtocolList.FindIndex(protocol => protocol.ProtocolName == tempProtocolCDC.ProtocolName);
                        tempProtocolCDC.ProtocolName = ProtocolLibDialog.grdUserCommunicationList["PROTOCOL_NAME", selectIndex].Value.ToString();
                        // Convert.ToInt16 here and Convert.ToByte below throw for cell values
                        // outside their ranges. The update then stops, and the calling event
                        // handler logs the exception.
                        tempProtocolCDC.CharacterTimer = Convert.ToInt16(ProtocolLibDialog.grdUserCommunicationList["RECEIVING_TIMEOUT", selectIndex].Value);
                        tempProtocolCDC.InchingUse = ProtocolLibDialog.grdUserCommunicationList["INCHING", selectIndex].Value.ToString();

                        // The interval is taken from the grid only while the row uses inching;
                        // otherwise it is set to 10.
                        if (WNVManager.Default.IsProtocolInchingUsed(tempProtocolCDC.InchingUse, true))
                        {
                            tempProtocolCDC.InchingInterval = Convert.ToByte(ProtocolLibDialog.grdUserCommunicationList["INCHING_INTERVAL", selectIndex].Value);
                        }
                        else
                        {
                            tempProtocolCDC.InchingInterval = 10;
                        }
                        // The clone goes to the manager's list and replaces the map entry under
                        // the protocol's name. Renames are not handled here: SetInputControlValue
                        // has already moved the map key by the time Edit runs.
                        WNVManager.Default.SaveWNVManagerProtocolList(tempProtocolCDC);
                        protocolLibBrowser.ProtocolMap[protocolName] = tempProtocolCDC;                       
                    }
                    else
                    {
                        // Delete for a protocol found in the map. Each command with a nonzero
                        // trigger condition ID has that condition registered with true, the
                        // protocol file is deleted, and the entry leaves ProtocolList; the map
                        // entry is removed even if the list held no such name.
                        if (protocolLibBrowser.ProtocolMap.ContainsKey(protocolName))
                        {
                            protocolIndex = WNVManager.Default.ProtocolList.FindIndex(protocol => protocol.ProtocolName == protocolName);
                            if (protocolIndex >= 0)
                            {
                                for (int index = 0; index < WNVManager.Default.ProtocolList[protocolIndex].NormalCommandList.Count; index++)
                                {
                                    if ((WNVManager.Default.ProtocolList[protocolIndex].NormalCommandList[index].objTriggerConditionCDC.DeviceORTriggerCondtnID != 0))
                                    {
                                        TriggerConditionSettingCDC triggerCondtnSettingCDCObj = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(WNVManager.Default.ProtocolList[protocolIndex].NormalCommandList[index].objTriggerConditionCDC.DeviceORTriggerCondtnID);
                                        TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(WNVManager.Default.ProtocolList[protocolIndex].NormalCommandList[index].objTriggerConditionCDC, triggerCondtnSettingCDCObj, true);
                                    }
                                }
                                //Delete the Old protocol file
                                File.Delete(protocolCDCObj.ProtocolFilePath);
                                WNVManager.Default.ProtocolList.RemoveAt(protocolIndex);
                            }
                            protocolLibBrowser.ProtocolMap.Remove(protocolName);
                            // Clamps the selection after a delete. With three protocols and the
                            // last one (index 2) deleted, Count becomes 2 and selectIndex 2
                            // becomes 1; any other index stays and now points at the row that
                            // followed the deleted one.
                            selectIndex = selectIndex == WNVManager.Default.ProtocolList.Count ? WNVManager.Default.ProtocolList.Count - 1 : selectIndex;
                            // Called without isInitial, so it also rebuilds the command and data
                            // lists.
                            EnableDisableProtocolButtons();
                        }
                    }
                    // With isNeedToReset the grid is rebuilt and selectIndex is reselected through
                    // SetUserCommunicationProtolSelect, which also refills the lists. Only Copy
                    // and Delete scroll to the reselected row.
                    if (isNeedToReset)
                    {
                        PopulateProtocolListControl(false);
                        // After the only protocol is deleted, the grid is empty and no row can be
                        // reselected.
                        if (ProtocolLibDialog.grdUserCommunicationList.Rows.Count > 0)
                        {
                            SetUserCommunicationProtolSelect(selectIndex);
                        }
                        if (mode != ProjectSettingConstants.UpdateMode.Edit)
                        {
                            ProtocolLibDialog.grdUserCommunicationList.FirstDisplayedScrollingRowIndex = selectIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handle the event of selection by TXD/RXD dialog type by toggle
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void ChkTXDRXDType_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling TXD/RXD changes which commands are displayed. The row to reselect is worked
            // out from the old display selection before the lists are rebuilt, because rebuilding
            // clears the command list; -1 means no row is reselected.
            try
            {
                ProtocolCDC protocolCDCObj = null;
                int selectIndex = 0;
                GetSelectedProtocol(out protocolCDCObj, out selectIndex);

                if (protocolCDCObj != null)
                {
                    int indexToSelect = WNVManager.Default.GetDisplaySelectedIndexByCheckTXDRXD(protocolCDCObj, ProtocolLibDialog.listViewUserCommandList.GetFirstSelectedIndex(), ProtocolLibDialog.chkInching.Checked, ProtocolLibDialog.chkTXDRXD.Checked);
                    // False stops PopulateCommandListControl from selecting the first row, so only
                    // the computed index is selected afterwards.
                    PopulateCommandListControl(false);
                    PopulateDataListControl();
                    if (indexToSelect != -1)
                    {
                        ProtocolLibDialog.listViewUserCommandList.Items[indexToSelect].Selected = true;
                        ProtocolLibDialog.listViewUserCommandList.EnsureVisible(indexToSelect);
                    }
                    EnableDisableCommandListButtons();
                    EnableDisableDataListButtons();
                }
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handle the event of selection by Inching dialog type by toggle
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void ChkInchingType_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the TXD/RXD handler but uses the inching-specific index lookup. That lookup
            // receives the TXD/RXD state first and the inching state second.
            try
            {
                ProtocolCDC protocolCDCObj = null;
                int selectIndex = 0;
                GetSelectedProtocol(out protocolCDCObj, out selectIndex);

                if (protocolCDCObj != null)
                {
                    int indexToSelect = WNVManager.Default.GetDisplaySelectedIndexByCheckInching(protocolCDCObj, ProtocolLibDialog.listViewUserCommandList.GetFirstSelectedIndex(), ProtocolLibDialog.chkTXDRXD.Checked, ProtocolLibDialog.chkInching.Checked);
                    PopulateCommandListControl(false);
                    PopulateDataListControl();
                    if (indexToSelect != -1)
                    {
                        ProtocolLibDialog.listViewUserCommandList.Items[indexToSelect].Selected = true;
                        ProtocolLibDialog.listViewUserCommandList.EnsureVisible(indexToSelect);
                    }
                    EnableDisableCommandListButtons();
                    EnableDisableDataListButtons();
                }
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handle the event of text change in txtInput textbox
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            // RemoveInvalidChar changes txtInput.Text, which would raise TextChanged again. The
            // handler is therefore detached around the call and reattached afterwards; the pattern
            // is a regular-expression character class matched against the typed name.
            try
            {
                ProtocolLibDialog.txtInput.TextChanged -= new EventHandler(txtInput_TextChanged);
                WNVManager.Default.RemoveInvalidChar(ProtocolLibDialog.txtInput, "[/:;,*?\\\\\"<>|]+");
                ProtocolLibDialog.txtInput.TextChanged += new EventHandler(txtInput_TextChanged);
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// New input editbox launches
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void grdUserCommunicationList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report a row or column index of -1 and are ignored.
                if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0))
                {
                    SetControlForUserCommunicationDataGridView(e.RowIndex, e.ColumnIndex, false);
                }
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Grid CellKeyDown Click Event
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void grdUserCommunicationList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F2 passes isKeyPress true, which opens only the protocol name editor. The
                // timeout, inching and interval columns respond only to a double-click.
                if (e.KeyCode == Keys.F2)
                {
                    SetControlForUserCommunicationDataGridView(ProtocolLibDialog.grdUserCommunicationList.CurrentCell.RowIndex, ProtocolLibDialog.grdUserCommunicationList.CurrentCell.ColumnIndex, true);
                }
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To set the required Control for particular cell value
        /// </summary>
        /// <param name="rowIndex">Row Index</param> 
        /// <param name="columnIndex">Column Index</param>
        /// <param name="isKeyPress">Specifies whether Key is pressed or not</param>
        private void SetControlForUserCommunicationDataGridView(int rowIndex, int columnIndex, bool isKeyPress)
        {
            // The cell value is read before the switch. The timeout and interval cases convert it
            // with Convert.ToInt16, so a value that is not a number throws, and the calling
            // handler logs the exception.
            object cellValue = ProtocolLibDialog.grdUserCommunicationList[columnIndex, rowIndex].Value;

            switch (columnIndex)
            {
                // Opens the text editor over the name cell. The rename is committed in
                // SetInputControlValue when the editor loses focus.
                case (int)USER_COMMUNICATION_LIST_GRID_COLUMN.PROTOCOL_NAME:
                    //PROTOCOL NAME
                    SetInputTextControl(ProtocolLibDialog.grdUserCommunicationList.GetCellDisplayRectangle(columnIndex, rowIndex, true), cellValue.ToString());
                    break;

                case (int)USER_COMMUNICATION_LIST_GRID_COLUMN.RECEIVING_TIMEOUT:
                    //RECEIVING TIMEOUT
                    if (!isKeyPress)
                    {
                        SetNumericInputControl(ProtocolLibDialog.grdUserCommunicationList.GetCellDisplayRectangle(columnIndex, rowIndex, true), ProtocolLibDialog.ipReceivingTimeOut, Convert.ToInt16(cellValue));
                    }
                    break;

                case (int)USER_COMMUNICATION_LIST_GRID_COLUMN.INCHING:
                    //Inching
                    if (!isKeyPress)
                    {
                        // Inching is toggled in place, with no editor. Not-available becomes use,
                        // and the interval cell's background is set back to white; otherwise it
                        // becomes not-available and the interval cell is disabled. The change is
                        // then committed with Edit and a grid reset, and the check boxes are
                        // refreshed.
                        if (XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_INCHING_NA_50") == ProtocolLibDialog.grdUserCommunicationList[columnIndex, rowIndex].Value.ToString())
                        {
                            ProtocolLibDialog.grdUserCommunicationList[columnIndex, rowIndex].Value = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_INCHING_USE_50");
                            ProtocolLibDialog.grdUserCommunicationList[(int)USER_COMMUNICATION_LIST_GRID_COLUMN.INCHING_INTERVAL, rowIndex].Style.BackColor = Color.White;
                        }
                        else
                        {
                            ProtocolLibDialog.grdUserCommunicationList[columnIndex, rowIndex].Value = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_INCHING_NA_50");
                            Helper.SetDataGridViewCellDisabled(ProtocolLibDialog.grdUserCommunicationList, rowIndex, "INCHING_INTERVAL");
                        }
                        UpdateProtocolData(ProjectSettingConstants.UpdateMode.Edit, true);
                        EnableInchingControls();
                    }
                    break;

                case (int)USER_COMMUNICATION_LIST_GRID_COLUMN.INCHING_INTERVAL:
                    //inching_Interval
                    if (!isKeyPress && WNVManager.Default.IsProtocolInchingUsed(ProtocolLibDialog.grdUserCommunicationList["INCHING", rowIndex].Value.ToString(), true))
                    {
                        SetNumericInputControl(ProtocolLibDialog.grdUserCommunicationList.GetCellDisplayRectangle(columnIndex, rowIndex, true), ProtocolLibDialog.ipInchingInterval, Convert.ToInt16(cellValue));
                    }
                    break;
            }
        }

        /// <summary>
        /// To set the required Textbox Input Control dynamically
        /// </summary>
        /// <param name="position">Control position</param> 
        /// <param name="value">Cell selected text</param>
        private void SetInputTextControl(Rectangle position, string value)
        {
            // The cell rectangle is relative to the grid, so the grid's own location is added to
            // it to place the text box over the cell.
            ProtocolLibDialog.txtInput.Location = new Point(ProtocolLibDialog.grdUserCommunicationList.Location.X + position.Location.X, ProtocolLibDialog.grdUserCommunicationList.Location.Y + position.Location.Y);
            ProtocolLibDialog.txtInput.Width = position.Width;
            ProtocolLibDialog.txtInput.Height = position.Height;
            ProtocolLibDialog.txtInput.Text = value;
            ProtocolLibDialog.txtInput.Visible = true;
            ProtocolLibDialog.txtInput.BringToFront();
            ProtocolLibDialog.txtInput.Focus();
        }

        /// <summary>
        /// To set the required Numeric Input Control dynamically
        /// </summary>
        /// <param name="position">Control position</param> 
        /// <param name="value">Cell selected text</param>
        private void SetNumericInputControl(Rectangle position, IntegerInput inputControl, int value)
        {
            // The numeric editor is placed at the rectangle's location as given, sized to the
            // cell, loaded with the value and focused. SetInputControlValue hides it again when it
            // loses focus.
            inputControl.Location = position.Location;
            inputControl.Width = position.Width;
            inputControl.Height = position.Height;
            inputControl.Value = value;
            inputControl.Visible = true;
            inputControl.BringToFront();
            inputControl.Focus();
        }

        /// <summary>
        /// Command dialog enable
        /// for Command list and data list all controls
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void listViewDataList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the data button states depend on the data selection.
                EnableDisableDataListButtons();
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Update the User Command/User Data based on button clicked
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Each of these six button handlers serves one command-list button and one
                // data-list button. A sender Name containing UserCommand selects the command list
                // and any other name the data list; a sender that is not a ButtonX makes the cast
                // throw, and the exception is logged.
                if (((ButtonX)sender).Name.Contains("UserCommand"))
                {
                    CommandListUpdate(ProjectSettingConstants.UpdateMode.Add);
                }
                else
                {
                    DataListUpdate(ProjectSettingConstants.UpdateMode.Add);
                }
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Update the User Command/User Data based on button clicked
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        public void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (((ButtonX)sender).Name.Contains("UserCommand"))
                {
                    CommandListUpdate(ProjectSettingConstants.UpdateMode.Edit);
                }
                else
                {
                    DataListUpdate(ProjectSettingConstants.UpdateMode.Edit);
                }
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Update the User Command/User Data based on button clicked
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (((ButtonX)sender).Name.Contains("UserCommand"))
                {
                    CommandListUpdate(ProjectSettingConstants.UpdateMode.Copy);
                }
                else
                {
                    DataListUpdate(ProjectSettingConstants.UpdateMode.Copy);
                }
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Update the User Command/User Data based on button clicked
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (((ButtonX)sender).Name.Contains("UserCommand"))
                {
                    CommandListUpdate(ProjectSettingConstants.UpdateMode.Delete);
                }
                else
                {
                    DataListUpdate(ProjectSettingConstants.UpdateMode.Delete);
                }
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Update the User Command/User Data position based on button clicked
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Up and Down pass a direction to the position-shift method of the list that the
                // button belongs to.
                if (((ButtonX)sender).Name.Contains("UserCommand"))
                {
                    CommandListPositionShift(FTPMoveAction.MoveUp);
                }
                else
                {
                    DataListPositionShift(FTPMoveAction.MoveUp);
                }
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Update the User Command/User Data position based on button clicked
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (((ButtonX)sender).Name.Contains("UserCommand"))
                {
                    CommandListPositionShift(FTPMoveAction.MoveDown);
                }
                else
                {
                    DataListPositionShift(FTPMoveAction.MoveDown);
                }
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Update the User Command/User Data based on mode
        /// </summary>
        /// <param name="updateMode">Update mode</param>
        private void CommandListUpdate(ProjectSettingConstants.UpdateMode updateMode)
        {
            // Works on the command list of the selected protocol, and every mode except Add needs
            // a selected command. nextSelectIndex starts at the selected row, and each mode moves
            // it to the row that should be selected afterwards.
            int selectIndex = 0, selectedCommandIndex, nextSelectIndex;
            ProtocolCDC protocolCDCObj = null;
            GetSelectedProtocol(out protocolCDCObj, out selectIndex);

            selectedCommandIndex = ProtocolLibDialog.listViewUserCommandList.GetFirstSelectedIndex();
            nextSelectIndex = selectedCommandIndex;
            if (protocolCDCObj != null && (selectedCommandIndex >= 0 || updateMode == ProjectSettingConstants.UpdateMode.Add))
            {
                int commandIndex = -1;
                List<CommandSettingCDC> protocolListUserCommand = new List<CommandSettingCDC>();

                #region  Update Only Normal and No edit comment for Inching cmd

                // GetUpdateCommandListAndIndex fills protocolListUserCommand and commandIndex from
                // the display selection and the inching check box. commandIndex indexes that list,
                // while selectedCommandIndex indexes the rows of the list view.
                WNVManager.Default.GetUpdateCommandListAndIndex(protocolCDCObj, ref protocolListUserCommand, selectedCommandIndex,
                    ref commandIndex, ProtocolLibDialog.chkInching.Checked, true);

                // Add starts from an empty command. Edit, Copy and Delete start from a command
                // built by the CommandSettingCDC constructor from the selected command.
                CommandSettingCDC tempCommandCDC = updateMode == ProjectSettingConstants.UpdateMode.Add ? new CommandSettingCDC() : new CommandSettingCDC(protocolListUserCommand[commandIndex]);
                #endregion

                if (updateMode == ProjectSettingConstants.UpdateMode.Add || updateMode == ProjectSettingConstants.UpdateMode.Edit)
                {
                    // The settings dialog's result is read right after its handler is constructed.
                    // Any result other than OK leaves the protocol and the list unchanged.
                    CommandSettingsDlgHandler commandSettingsDlgHandlerObj = new CommandSettingsDlgHandler(tempCommandCDC, WNVManager.Default.IsProtocolInchingUsed(protocolCDCObj.InchingUse, true), true, true);
                    if (DialogResult.OK == commandSettingsDlgHandlerObj.CommandSettingsDialog.DialogResult)
                    {
                        bool isNeedAccurateCount = false;
                        if (updateMode == ProjectSettingConstants.UpdateMode.Add)
                        {
                            // Add appends the command through AddToProtocolCommandList, which also
                            // updates nextSelectIndex. For a protocol that uses inching the whole
                            // list is rebuilt here, and the single-row update below is skipped.
                            WNVManager.Default.AddToProtocolCommandList(protocolCDCObj, commandSettingsDlgHandlerObj.ResultCommandCDC, ProtocolLibDialog.chkInching, ProtocolLibDialog.chkTXDRXD, ref nextSelectIndex, true);
                            if (WNVManager.Default.IsProtocolInchingUsed(protocolCDCObj.InchingUse, true))
                            {
                                PopulateCommandListControl(false);
                            }
                        }
                        else
                        {
                            // Edit saves through SaveEditToProtocolCommandList, which receives the
                            // command's previous type and reports whether the command's row must
                            // move.
                            isNeedAccurateCount = WNVManager.Default.SaveEditToProtocolCommandList(protocolCDCObj, protocolListUserCommand[commandIndex].CommandType, commandSettingsDlgHandlerObj.ResultCommandCDC, commandIndex, ProtocolLibDialog.chkInching, ProtocolLibDialog.chkTXDRXD, ref nextSelectIndex);
                        }
                        // When the edit moves the command, its row is removed and inserted again.
                        // An inching command goes in at the last inching position, and any other
                        // command is added at nextSelectIndex; rows are renumbered from the
                        // smaller of the old and new positions, so moving row 5 to inching
                        // position 2 renumbers from row 2.
                        if (isNeedAccurateCount && updateMode == ProjectSettingConstants.UpdateMode.Edit)
                        {
                            ProtocolLibDialog.listViewUserCommandList.Items.RemoveAt(selectedCommandIndex);
                            int adjustIndex;
                            if (commandSettingsDlgHandlerObj.ResultCommandCDC.CommandType == eCommandType.E_COMMAND_TYPE_INCHING)
                            {
                                adjustIndex = protocolCDCObj.InchingCommandList.Count - 1;
                                WNVManager.Default.UpdateUserCommandListByRow(ProtocolLibDialog.listViewUserCommandList, commandSettingsDlgHandlerObj.ResultCommandCDC, adjustIndex, ProjectSettingConstants.UpdateMode.Insert, protocolCDCObj.InchingUse, true, true);
                            }
                            else
                            {
                                WNVManager.Default.UpdateUserCommandListByRow(ProtocolLibDialog.listViewUserCommandList, commandSettingsDlgHandlerObj.ResultCommandCDC, nextSelectIndex, ProjectSettingConstants.UpdateMode.Add, protocolCDCObj.InchingUse, true, true);
                                adjustIndex = ProtocolLibDialog.listViewUserCommandList.Items.Count - 1;
                            }
                            WNVManager.Default.UpdateRowNoForListView(ProtocolLibDialog.listViewUserCommandList, Math.Min(selectedCommandIndex, adjustIndex));
                        }
                        else if (!WNVManager.Default.IsProtocolInchingUsed(protocolCDCObj.InchingUse, true) || updateMode == ProjectSettingConstants.UpdateMode.Edit)
                        {
                            WNVManager.Default.UpdateUserCommandListByRow(ProtocolLibDialog.listViewUserCommandList, commandSettingsDlgHandlerObj.ResultCommandCDC, nextSelectIndex, updateMode, protocolCDCObj.InchingUse, true, true);
                        }
                        // The data list is rebuilt because it shows the data of the selected
                        // command, which may have changed.
                        PopulateDataListControl();
                    }
                }
                else if (updateMode == ProjectSettingConstants.UpdateMode.Copy)
                {
                    // Copy skips the settings dialog. The copy is appended to the protocol, and a
                    // row for it is added at the index the append returns.
                    WNVManager.Default.AddToProtocolCommandList(protocolCDCObj, tempCommandCDC, ProtocolLibDialog.chkInching, ProtocolLibDialog.chkTXDRXD, ref nextSelectIndex, true);
                    WNVManager.Default.UpdateUserCommandListByRow(ProtocolLibDialog.listViewUserCommandList, tempCommandCDC, nextSelectIndex, ProjectSettingConstants.UpdateMode.Add, protocolCDCObj.InchingUse, true, true);
                    PopulateDataListControl();
                    // The copied command gets a fresh trigger registration, so it does not share
                    // the source's trigger ID. The registration uses the copied command itself.
                    if (tempCommandCDC.objTriggerConditionCDC.DeviceORTriggerCondtnID != 0)
                    {
                        TriggerConditionSettingCDC triggerCondtnSettingCDCObj = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(tempCommandCDC.objTriggerConditionCDC.DeviceORTriggerCondtnID);
                        tempCommandCDC.objTriggerConditionCDC.DeviceORTriggerCondtnID = 0;
                        TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(tempCommandCDC.objTriggerConditionCDC, triggerCondtnSettingCDCObj, false);
                    }
                }
                else
                {
                    // Delete: a command found in protocolListUserCommand has its trigger condition
                    // registered with true when its ID is nonzero, and is removed from that list.
                    // The list-view row at nextSelectIndex is removed either way, and the rows
                    // after it are renumbered.
                    if (commandIndex >= 0)
                    {
                        if (tempCommandCDC.objTriggerConditionCDC.DeviceORTriggerCondtnID != 0)
                        {
                            TriggerConditionSettingCDC triggerCondtnSettingCDCObj = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(tempCommandCDC.objTriggerConditionCDC.DeviceORTriggerCondtnID);
                            TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(tempCommandCDC.objTriggerConditionCDC, triggerCondtnSettingCDCObj, true);
                        }
                        protocolListUserCommand.RemoveAt(commandIndex);
                    }
                    ProtocolLibDialog.listViewUserCommandList.Items.RemoveAt(nextSelectIndex);
                    WNVManager.Default.UpdateRowNoForListView(ProtocolLibDialog.listViewUserCommandList, nextSelectIndex);
                    PopulateDataListControl();
                    // With one row left, the buttons are refreshed here as well; Delete becomes
                    // disabled because it needs more than one row.
                    if (ProtocolLibDialog.listViewUserCommandList.Items.Count == 1)
                    {
                        EnableDisableCommandListButtons();
                    }
                    // Clamps the selection after a delete. Deleting the last of four rows (index
                    // 3) leaves three rows, so index 3 becomes 2; any other index stays and now
                    // points at the following row.
                    nextSelectIndex = nextSelectIndex >= ProtocolLibDialog.listViewUserCommandList.Items.Count ? ProtocolLibDialog.listViewUserCommandList.Items.Count - 1 : nextSelectIndex;

                }
                // A row is selected and scrolled into view only while the list still has rows.
                if (ProtocolLibDialog.listViewUserCommandList.Items.Count > 0)
                {
                    ProtocolLibDialog.listViewUserCommandList.Items[nextSelectIndex].Selected = true;
                    ProtocolLibDialog.listViewUserCommandList.EnsureVisible(nextSelectIndex);
                }
                ProtocolLibDialog.listViewUserCommandList.Focus();
                EnableDisableCommandListButtons();
                // The count label shows GetRealCommandCountOfProtocol rather than the number of
                // list rows.
                ProtocolLibDialog.lblCommandCountText.Text = String.Format(XMLResourceManager.Default.GetMLString("WNV_USER_COMM_COMMAND_COUNT_50"), WNVManager.Default.GetRealCommandCountOfProtocol(protocolCDCObj, true).ToString());
            }
        }

        /// <summary>
        /// Update the User Command/User Data based on mode
        /// </summary>
        /// <param name="updateMode">Update mode</param>
        private void DataListUpdate(ProjectSettingConstants.UpdateMode updateMode)
        {
            // GetSelectedProtocol writes the grid row index into commandIndex, and selectIndex
            // holds the selected command's row. Both are passed, together with the data selection,
            // to WNVManager.DataListUpdate.
            int commandIndex = 0, selectIndex, selectedDataIndex, nextSelectIndex;
            ProtocolCDC protocolCDCObj = null;
            GetSelectedProtocol(out protocolCDCObj, out commandIndex);
            selectIndex = ProtocolLibDialog.listViewUserCommandList.GetFirstSelectedIndex();
            selectedDataIndex = ProtocolLibDialog.listViewDataList.GetFirstSelectedIndex();
            nextSelectIndex = selectedDataIndex;

            // Needs a selected protocol and a selected command. Every mode except Add also needs a
            // selected data row.
            if (protocolCDCObj != null && selectIndex >= 0)
            {
                if (selectedDataIndex >= 0 || updateMode == ProjectSettingConstants.UpdateMode.Add)
                {
                    CommandSettingCDC commandCDC = null;
                    // WNVManager.DataListUpdate performs the change and returns the affected
                    // command in commandCDC and the row to select in nextSelectIndex.
                    // UpdateCommandSize then refreshes that command's row in the command list.
                    WNVManager.Default.DataListUpdate(ProtocolLibDialog.listViewDataList, protocolCDCObj, commandIndex, selectIndex, selectedDataIndex, updateMode, ProtocolLibDialog.chkInching.Checked, ref commandCDC, ref nextSelectIndex, true);
                    WNVManager.Default.UpdateCommandSize(ProtocolLibDialog.listViewUserCommandList, commandCDC, selectIndex, WNVManager.Default.IsProtocolInchingUsed(protocolCDCObj.InchingUse, true));

                    // A negative next index leaves no data row selected.
                    if (nextSelectIndex < 0)
                    {
                        ProtocolLibDialog.listViewDataList.SelectedIndices.Clear();
                    }
                    else if (ProtocolLibDialog.listViewDataList.Items.Count > 0)
                    {
                        ProtocolLibDialog.listViewDataList.Focus();
                        ProtocolLibDialog.listViewDataList.Items[nextSelectIndex].Selected = true;
                        ProtocolLibDialog.listViewDataList.EnsureVisible(nextSelectIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Update the User Command position based on button clicked
        /// </summary>
        /// <param name="moveAction">Move direction</param>
        private void CommandListPositionShift(FTPMoveAction moveAction)
        {
            // Moves the selected command one place. The manager updates the list view and returns
            // the command's new row in commandIndex, and that row is then selected, scrolled into
            // view and focused.
            int selectIndex = 0, commandIndex;
            ProtocolCDC protocolCDCObj = null;
            GetSelectedProtocol(out protocolCDCObj, out selectIndex);
            commandIndex = ProtocolLibDialog.listViewUserCommandList.GetFirstSelectedIndex();
            if (selectIndex >= 0 && commandIndex >= 0)
            {
                WNVManager.Default.CommandListPositionShift(ProtocolLibDialog.listViewUserCommandList, protocolCDCObj, moveAction, ProtocolLibDialog.chkInching.Checked, ref commandIndex, true, true);
                ProtocolLibDialog.listViewUserCommandList.Items[commandIndex].Selected = true;
                ProtocolLibDialog.listViewUserCommandList.EnsureVisible(commandIndex);
                ProtocolLibDialog.listViewUserCommandList.Focus();
            }
        }

        /// <summary>
        /// Update the User Data position based on button clicked
        /// </summary>
        /// <param name="moveAction">Move direction</param>
        private void DataListPositionShift(FTPMoveAction moveAction)
        {
            // Same pattern for a data row. It needs a protocol, a selected command and a selected
            // data row, and dataIndex comes back as the moved row's new position.
            int commandIndex = 0, selectIndex, dataIndex;
            ProtocolCDC protocolCDCObj = null;
            GetSelectedProtocol(out protocolCDCObj, out commandIndex);

            selectIndex = ProtocolLibDialog.listViewUserCommandList.GetFirstSelectedIndex();
            dataIndex = ProtocolLibDialog.listViewDataList.GetFirstSelectedIndex();

            if (protocolCDCObj != null && selectIndex >= 0 && dataIndex >= 0)
            {
                WNVManager.Default.DataListPositionShift(ProtocolLibDialog.listViewDataList, protocolCDCObj, moveAction, ProtocolLibDialog.chkInching.Checked, selectIndex, ref dataIndex, true);
                ProtocolLibDialog.listViewDataList.Items[dataIndex].Selected = true;
                ProtocolLibDialog.listViewDataList.EnsureVisible(dataIndex);
                ProtocolLibDialog.listViewDataList.Focus();
            }
        }

        /// <summary>
        /// Deletes the selected protocol after confirmation
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void btnProtocolDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The delete runs only when the warning box returns OK. UpdateProtocolData then
                // removes the file, the list entry and the map entry, and rebuilds the grid.
                if (DialogResult.OK == MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_DELETE_CONFIRM_MSG_50"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    UpdateProtocolData(ProjectSettingConstants.UpdateMode.Delete, true);
                }
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Update the protocol data for add mode
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void btnProtocolAdd_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateProtocolData(ProjectSettingConstants.UpdateMode.Add, true);
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Gets the first unused default protocol name
        /// </summary>
        private string GetDefaultProtocolName()
        {
            // Collects the numbers that follow the default name in existing protocol names and
            // returns the default name plus the smallest positive number not yet used. With a
            // default name D and existing names D1, D3 and DX, the numbers are 1 and 3 (DX does
            // not parse), so the result is D2; with no such names it is D1.
            string defaultName = XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_DEFAULT_NAME_50");
            // Contains matches the default name anywhere in a protocol name, and Replace removes
            // every occurrence of it. Only the text that remains has to parse as an integer.
            List<ProtocolCDC> copyProtocolList = WNVManager.Default.ProtocolList.Where(p => p.ProtocolName.Contains(defaultName)).ToList();

            int newListIndex = 1;
            List<int> protocolIndexes = new List<int>();

            int index;
            foreach (ProtocolCDC protocol in copyProtocolList)
            {
                if (int.TryParse((protocol.ProtocolName).Replace(defaultName, string.Empty), out index))
                {
                    protocolIndexes.Add(index);
                }
            }

            while (protocolIndexes.Contains(newListIndex))
            {
                newListIndex++;
            }

            return defaultName + newListIndex;
        }

        /// <summary>
        /// Update the protocol data for copy mode
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void btnProtocolCopy_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateProtocolData(ProjectSettingConstants.UpdateMode.Copy, true);
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Update the protocol data for export mode
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void btnProtocolExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a selected protocol can be exported, and the save dialog proposes the name
                // shown in its grid row.
                ProtocolCDC protocolCDCObj = null;
                int selectIndex = 0;
                GetSelectedProtocol(out protocolCDCObj, out selectIndex);

                DialogResult dr = DialogResult.Cancel;
                string fileName = string.Empty;

                if (protocolCDCObj != null)
                {
                    using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                    {
                        saveFileDialog.FileName = ProtocolLibDialog.grdUserCommunicationList.Rows[selectIndex].Cells["PROTOCOL_NAME"].Value.ToString();
                        saveFileDialog.DefaultExt = ConfigurationDataBase.Default.ProjectData.QueryUserProtocolDataFileExtn();
                        saveFileDialog.Filter = XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_EXPORT_USR_50");
                        saveFileDialog.Title = XMLResourceManager.Default.GetMLString("WNV_SAVE_AS_50");
                        saveFileDialog.InitialDirectory = string.Empty;
                        dr = saveFileDialog.ShowDialog();
                        fileName = saveFileDialog.FileName;
                    }

                    if (dr == DialogResult.OK)
                    {
                        // A clone is exported, so the library copy keeps its name and path. The
                        // clone takes the chosen path and a name from the file name without its
                        // extension, has its dummy inching commands cleared, and is written to
                        // that path.
                        ProtocolCDC tempProtocolCDC = (ProtocolCDC)protocolCDCObj.Clone();
                        tempProtocolCDC.ProtocolFilePath = fileName;
                        tempProtocolCDC.ProtocolName = Path.GetFileNameWithoutExtension(fileName);
                        WNVManager.Default.ClearDummyInchingCommandForUserProtocol(tempProtocolCDC, true);
                        WNVManager.Default.SaveProtocolManager(tempProtocolCDC, tempProtocolCDC.ProtocolFilePath);
                    }
                }
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Update the protocol data for import mode
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void btnProtocolImport_Click(object sender, EventArgs e)
        {
            // Imports each chosen file in turn. A file is skipped with a message when its leading
            // identifier fails the check, when reading it throws, or when its first protocol has
            // the not-available name; otherwise that protocol is saved under the default path for
            // its name and added to the manager's list. The grid is rebuilt once, after all files,
            // and the first imported protocol is selected.
            string errorMessageToDisplay = string.Empty;
            string versionErrorMessageToDisplay = String.Empty;
            bool isVersionMismatch = false;
            // Only the first imported file chooses the row that is selected once the import ends.
            bool isFirstTime = true;
            bool isOverWrite = false;
            int selectedIndex = -1;

            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.InitialDirectory = string.Empty;
                    ofd.Filter = XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_EXPORT_USR_50");
                    ofd.FileName = XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_USR_READ_50");
                    ofd.Title = XMLResourceManager.Default.GetMLString("WNV_RECIPE_CSV_OPEN_TITLE_50");
                    // Several files can be chosen and imported in one pass.
                    ofd.Multiselect = true;
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            foreach (string filePath in ofd.FileNames)
                            {
                                // Reset for each file, so a rejected file does not cause the
                                // following files to be skipped.
                                isVersionMismatch = false;
                                string fileName = Path.GetFileName(filePath);

                                // The stream is opened only to read the leading unsigned integer,
                                // and it is closed again before the full read below.
                                using (FileStream stream = File.Open(filePath, FileMode.OpenOrCreate, FileAccess.Read))
                                {
                                    using (BinaryReaderEx reader = new BinaryReaderEx(stream))
                                    {
                                        uint fileIdentifier;

                                        #region Read and validate file identifier
                                        fileIdentifier = reader.ReadUInt();

                                        // The invalid-file message is formatted with this file's
                                        // name here and reused by the later rejections of the same
                                        // file.
                                        errorMessageToDisplay = String.Format(XMLResourceManager.Default.GetMLString("WNV_USERCOMM_ERROR_INVALID_FILE_50"), fileName);
                                        // The identifier is rejected when its decimal form has
                                        // more than four digits. For example, 1234 passes and
                                        // 12345 is rejected.
                                        if (fileIdentifier.ToString().Length > 4)
                                        {
                                            MessageBox.Show(errorMessageToDisplay, XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_LISTPROTOCOL_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            isVersionMismatch = true;
                                        }
                                        #endregion

                                    }
                                }
                                if (!isVersionMismatch)
                                {
                                    List<ProtocolCDC> protocolCDCList = new List<ProtocolCDC>();

                                    try
                                    {
                                        SerializationManager.Default.ReadUserProtocolData(ref protocolCDCList, filePath, true);
                                    }
                                    catch (Exception Ex)
                                    {
                                        // Only the version-invalid message is turned into a user
                                        // message that skips this file. Any other exception is
                                        // reported with the invalid-file message and the file is
                                        // skipped.
                                        if (Ex.Message == ("WNV_VERSION_INVALID_FILE_50"))
                                        {
                                            versionErrorMessageToDisplay = String.Format(XMLResourceManager.Default.GetMLString(Ex.Message), fileName);
                                            MessageBox.Show(versionErrorMessageToDisplay, XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_LISTPROTOCOL_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            continue;
                                        }
                                        MessageBox.Show(errorMessageToDisplay, XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_LISTPROTOCOL_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        continue;
                                    }

                                    // Only the first protocol read from a file is used. An empty
                                    // list makes this index throw, and the surrounding catch then
                                    // shows the generic message and ends the import without
                                    // rebuilding the grid.
                                    if (protocolCDCList[0].ProtocolName == XMLResourceManager.Default.GetMLString("WNV_NA_50"))
                                    {
                                        MessageBox.Show(errorMessageToDisplay, XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_LISTPROTOCOL_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        protocolCDCList.Clear();
                                        continue;
                                    }

                                    // Cleared before each name check, because
                                    // CheckIfSameProtocolName can only set it.
                                    isCancel = false;
                                    // The destination is the default path for the protocol's name,
                                    // not the source path. A name that already exists prompts the
                                    // user, who decides whether to overwrite or skip.
                                    string protocolFilePath = CheckIfSameProtocolName(protocolCDCList[0].ProtocolName, filePath, ref isOverWrite);

                                    if (!isCancel)
                                    {
                                        protocolCDCList[0].ProtocolFilePath = protocolFilePath;
                                        string directoryPath = Path.GetDirectoryName(protocolCDCList[0].ProtocolFilePath);
                                        // The destination folder is created if it is missing,
                                        // before the protocol is saved into it.
                                        if (!Directory.Exists(directoryPath))
                                        {
                                            Directory.CreateDirectory(directoryPath);
                                        }

                                        WNVManager.Default.SaveProtocolManager(protocolCDCList[0], protocolCDCList[0].ProtocolFilePath);
                                        WNVManager.Default.SaveWNVManagerProtocolList(protocolCDCList[0]);
                                        // An existing name has its map entry replaced by the
                                        // imported protocol. A new name enters the map later, when
                                        // SetProtocolDataGridView finds it in ProtocolList.
                                        if (protocolLibBrowser.ProtocolMap.Keys.Contains(protocolCDCList[0].ProtocolName))
                                        {
                                            protocolLibBrowser.ProtocolMap[protocolCDCList[0].ProtocolName] = protocolCDCList[0];
                                        }

                                        if (isFirstTime)
                                        {
                                            // On overwrite, the existing protocol's row is
                                            // selected. A new protocol is taken to be the last
                                            // entry in ProtocolList.
                                            selectedIndex = isOverWrite ? WNVManager.Default.ProtocolList.FindIndex(p => p.ProtocolName == protocolCDCList[0].ProtocolName) : WNVManager.Default.ProtocolList.Count - 1;
                                            isFirstTime = false;
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // Any exception outside the guarded per-file read shows the generic
                            // message and ends the import. Files saved before it stay saved, but
                            // the grid is not rebuilt.
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_USERCOMM_ERROR_INVALID_FILE_50"), XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_LISTPROTOCOL_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        PopulateProtocolListControl(false);
                        if (selectedIndex >= 0)
                        {
                            SetUserCommunicationProtolSelect(selectedIndex);
                            ProtocolLibDialog.grdUserCommunicationList.FirstDisplayedScrollingRowIndex = selectedIndex;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Update the command and data section expand with respect to mode
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void btnExpendUserCommand_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's text shows the current state. The expand text means the list is
                // shrunk, so the click expands it; any other text shrinks it.
                if (((ButtonX)sender).Text == XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_EXPAND_COMMAND_LIST_50"))
                {
                    //expand command
                    SetCommandDataListExpand(1, false);
                }
                else
                {
                    //shrink command
                    SetCommandDataListExpand(0, false);
                }
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Expanding (1) grows the command panel by the data panel's height plus 6 and hides the
        /// data panel; with a data panel 200 high, the command panel grows by 206. Shrinking takes
        /// the same amount off and shows the data panel again, but at startup (isFormLoaded) it
        /// leaves the layout as created. Every call writes the value to the preferences file.
        /// </summary>
        private void SetCommandDataListExpand(int expanded, bool isFormLoaded)
        {
            if (1 == expanded)   //expand command list
            {
                ProtocolLibDialog.panelUserCommand.Height += ProtocolLibDialog.panelUserData.Height + 6;
                ProtocolLibDialog.btnExpendUserCommand.Text = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_SHRINK_COMMAND_LIST_50");
                ProtocolLibDialog.panelUserData.Visible = false;
            }
            else
            {
                if (!isFormLoaded)//shrink command list
                {
                    ProtocolLibDialog.panelUserCommand.Height -= (ProtocolLibDialog.panelUserData.Height + 6);
                    ProtocolLibDialog.btnExpendUserCommand.Text = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_EXPAND_COMMAND_LIST_50");
                    ProtocolLibDialog.panelUserData.Visible = true;
                }
            }
            ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS", "ExpandCommandList", expanded);
        }

        /// <summary>
        /// Returns the default path for the name in every case. Only when the name is already in
        /// ProtocolMap does it ask the user: Cancel sets the isCancel field, which the import loop
        /// reads, and OK sets isOverWrite.
        /// </summary>
        private string CheckIfSameProtocolName(string protocolName, string fileName, ref bool isOverWrite)
        {
            isOverWrite = false;

            string protocolFilePath = WNVManager.Default.MakeDefaultProtocolFilePath(protocolName);
            if (protocolLibBrowser.ProtocolMap.Keys.Contains(protocolName))
            {

                if (MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_FILENAME_ALREADY_EXIST1_50") + protocolName +
                    XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_FILENAME_ALREADY_EXIST2_50") + Environment.NewLine +
                    XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_FILENAME_ALREADY_EXIST3_50"),
                    XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50"), MessageBoxButtons.OKCancel
                    , MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    isCancel = true;
                }
                else
                {
                    isOverWrite = true;
                }
            }
            return protocolFilePath;
        }
        #endregion

        /// <summary>
        /// btn button click update the protocol library and closes the dialog
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        public void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Validates and saves every protocol in ProtocolList order, and closes with OK
                // only if all of them pass. At the first invalid protocol it selects that
                // protocol's row and the command and data rows returned by IsValidUserProtocol,
                // focuses OK and stops, leaving the dialog open.
                ProtocolCDC protocolCDCObj = null;
                int selectIndex, nextSelectIndex = 0, selectCommandIndex = 0;
                int selectDataIndex;
                GetSelectedProtocol(out protocolCDCObj, out selectIndex);
                bool isAllValid = true;
                if (protocolCDCObj != null)
                {
                    // The selected protocol's name is passed back through the browser before
                    // validation starts, whether or not the dialog then closes.
                    protocolLibBrowser.SelectedProtocolFileName = protocolCDCObj.ProtocolName;
                }

                // With an empty ProtocolList, isAllValid stays true and the dialog closes straight
                // away.
                for (int index = 0; index < WNVManager.Default.ProtocolList.Count; index++)
                {
                    ProtocolCDC protocolCDCObj1 = WNVManager.Default.ProtocolList[index];
                    isAllValid = WNVManager.Default.IsValidUserProtocol(protocolCDCObj1, true, ref nextSelectIndex, ref selectCommandIndex, true);
                    if (isAllValid)
                    {
                        if (protocolLibBrowser.ProtocolMap.ContainsKey(protocolCDCObj1.ProtocolName))
                        {
                            // A protocol without a file path gets the default path for its name
                            // before it is saved.
                            if (String.IsNullOrEmpty(protocolCDCObj1.ProtocolFilePath))
                            {
                                protocolCDCObj1.ProtocolFilePath = WNVManager.Default.MakeDefaultProtocolFilePath(protocolCDCObj1.ProtocolName);
                            }
                            // Dummy inching commands are cleared before the protocol is saved, and
                            // the map then receives a clone of the saved protocol.
                            WNVManager.Default.ClearDummyInchingCommandForUserProtocol(protocolCDCObj1, true);
                            WNVManager.Default.SaveProtocolManager(protocolCDCObj1, protocolCDCObj1.ProtocolFilePath);
                            protocolLibBrowser.ProtocolMap[protocolCDCObj1.ProtocolName] = (ProtocolCDC)protocolCDCObj1.Clone();
                            // Applies only to the selected protocol, and only when the dialog was
                            // opened with an existing browser. Each command in the map gets a
                            // clone of its trigger condition with ID 0; when the current settings
                            // have a trigger type other than NONE, the clone is registered in the
                            // temporary map and the original condition is registered with true.
                            if (protocolCDCObj1.ProtocolName == protocolLibBrowser.SelectedProtocolFileName && !isOpenedfromRibbonValue)
                            {
                                for (int loopIndex = 0; loopIndex < protocolCDCObj1.NormalCommandList.Count; loopIndex++)
                                {
                                    //Store back to NV4 project DB
                                    TriggerConditionSettingCDC currentTempTriggerCondtnSettingCDCObj = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(WNVManager.Default.ProtocolList[index].NormalCommandList[loopIndex].objTriggerConditionCDC.DeviceORTriggerCondtnID);

                                    //Remove before insert
                                    TriggerConditionCDC newTriggerConditionCDC = (TriggerConditionCDC)protocolCDCObj1.NormalCommandList[loopIndex].objTriggerConditionCDC.Clone();
                                    newTriggerConditionCDC.DeviceORTriggerCondtnID = 0;
                                    protocolLibBrowser.ProtocolMap[protocolCDCObj1.ProtocolName].NormalCommandList[loopIndex].objTriggerConditionCDC = newTriggerConditionCDC;

                                    // The settings were fetched with the list command's original
                                    // ID, before the clone's ID was cleared.
                                    if (currentTempTriggerCondtnSettingCDCObj.InputTriggerType != eTriggerType.NONE)
                                    {
                                        WNVScreenEntityManager.Default.RegisterTriggerCondtnToTempMap(newTriggerConditionCDC, currentTempTriggerCondtnSettingCDCObj, false);
                                        TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(protocolCDCObj1.NormalCommandList[loopIndex].objTriggerConditionCDC, currentTempTriggerCondtnSettingCDCObj, true);   //Since Edit mode need to remove from project DB and register
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        // For a protocol that uses inching, both check boxes are checked so that
                        // its inching commands are displayed before a command row is selected.
                        if (WNVManager.Default.IsProtocolInchingUsed(WNVManager.Default.ProtocolList[index].InchingUse, true))
                        {
                            ProtocolLibDialog.chkInching.Checked = true;
                            ProtocolLibDialog.chkTXDRXD.Checked = true;
                        }
                        ProtocolLibDialog.grdUserCommunicationList.Rows[index].Selected = true;
                        ProtocolLibDialog.grdUserCommunicationList.FirstDisplayedScrollingRowIndex = index;
                        ProtocolLibDialog.listViewUserCommandList.Items[nextSelectIndex].Selected = true;
                        ProtocolLibDialog.listViewUserCommandList.EnsureVisible(nextSelectIndex);
                        selectDataIndex = selectCommandIndex < 0 ? 0 : selectCommandIndex; //If command list is empty we set the data list selection0
                        ProtocolLibDialog.listViewDataList.Items[selectDataIndex].Selected = true;
                        ProtocolLibDialog.listViewDataList.EnsureVisible(selectDataIndex);
                        ProtocolLibDialog.btnOk.Focus();
                        // break leaves isAllValid false from this protocol, so the dialog stays
                        // open with the offending entry selected.
                        break;
                    }
                }

                if (isAllValid)
                {
                    ProtocolLibDialog.DialogResult = DialogResult.OK;
                    ProtocolLibDialog.Close();
                }
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }


        /// <summary>
        /// store the the dialogs state
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        void ProtocolLibDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Runs for every close, with OK or not, and stores the values that Init reads when
                // the dialog next opens.
                ConfigurationDataBase.Default.SetDialogPositionAndSize(ProtocolLibDialog.Location, ProtocolLibDialog.Size, "PROTOCOLMANAGERDIALOGSTATE", "NV4PREFERENCES.INI");
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Initialize the protocol list
        /// </summary>
        private void InitializeProtocolListControl()
        {
            // Builds five grid columns in the order NO, PROTOCOL_NAME, RECEIVING_TIMEOUT, INCHING,
            // INCHING_INTERVAL. The numeric indexes 1, 2 and 4 used in SetInputControlValue depend
            // on this order.
            ProtocolLibDialog.grdUserCommunicationList.Columns.Clear();
            ProtocolLibDialog.grdUserCommunicationList.Rows.Clear();
            ProtocolLibDialog.grdUserCommunicationList.Columns.Add("NO", XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_SERIALNO_50"));
            ProtocolLibDialog.grdUserCommunicationList.Columns.Add("PROTOCOL_NAME", XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_LISTPROTOCOLNAME_50"));
            ProtocolLibDialog.grdUserCommunicationList.Columns.Add("RECEIVING_TIMEOUT", XMLResourceManager.Default.GetMLString("WNV_RECEIVE_TIME_OUT_50"));
            ProtocolLibDialog.grdUserCommunicationList.ColumnHeadersHeight = 36;
            ProtocolLibDialog.grdUserCommunicationList.Columns[(int)USER_COMMUNICATION_LIST_GRID_COLUMN.NO].Width = 40;
            ProtocolLibDialog.grdUserCommunicationList.Columns[(int)USER_COMMUNICATION_LIST_GRID_COLUMN.PROTOCOL_NAME].Width = 220;
            ProtocolLibDialog.grdUserCommunicationList.Columns[(int)USER_COMMUNICATION_LIST_GRID_COLUMN.RECEIVING_TIMEOUT].Width = 140;

            ProtocolLibDialog.grdUserCommunicationList.Columns.Add("INCHING", XMLResourceManager.Default.GetMLString("WNV_USERCOMM_INCHING_COLUMN_50"));
            ProtocolLibDialog.grdUserCommunicationList.Columns.Add("INCHING_INTERVAL", XMLResourceManager.Default.GetMLString("WNV_USERCOMM_INCHING_INTERVAL_50"));
            ProtocolLibDialog.grdUserCommunicationList.Columns[(int)USER_COMMUNICATION_LIST_GRID_COLUMN.INCHING].Width = 130;
            ProtocolLibDialog.grdUserCommunicationList.Columns[(int)USER_COMMUNICATION_LIST_GRID_COLUMN.INCHING_INTERVAL].Width = 130;

            // With sorting off, grid row i stays ProtocolList entry i. btnOk_Click and the
            // selection code in UpdateProtocolData rely on that match.
            foreach (DataGridViewColumn col in ProtocolLibDialog.grdUserCommunicationList.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

        }

        /// <summary>
        /// Rebuilds the grid and then updates the protocol buttons. With isInitial false, the
        /// button update also rebuilds the command and data lists.
        /// </summary>
        private void PopulateProtocolListControl(bool isInitial)
        {
            SetProtocolDataGridView(isInitial);
            EnableDisableProtocolButtons(isInitial);
        }

        /// <summary>
        /// Rebuilds every grid row from ProtocolList with SelectionChanged detached, so clearing
        /// and refilling the rows does not run the selection handler for each row.
        /// </summary>
        private void SetProtocolDataGridView(bool isInitial)
        {
            ProtocolLibDialog.grdUserCommunicationList.SelectionChanged -= new EventHandler(GrdUserCommunicationList_SelectionChanged);
            ProtocolLibDialog.grdUserCommunicationList.Rows.Clear();
            string protocolName = String.Empty;
            short cahracterTimeout;
            string inchingUse = String.Empty;
            byte inchingInterval;

            for (int rowIndex = 0; rowIndex < WNVManager.Default.ProtocolList.Count; rowIndex++)
            {
                // Protocols not yet in ProtocolMap are added to it by reference. For names already
                // in the map, the row shows the map's timeout, inching and interval values rather
                // than the list's.
                if (!protocolLibBrowser.ProtocolMap.ContainsKey(WNVManager.Default.ProtocolList[rowIndex].ProtocolName))
                {
                    protocolLibBrowser.ProtocolMap.Add(WNVManager.Default.ProtocolList[rowIndex].ProtocolName, WNVManager.Default.ProtocolList[rowIndex]);
                }
                protocolName = WNVManager.Default.ProtocolList[rowIndex].ProtocolName;
                cahracterTimeout = protocolLibBrowser.ProtocolMap[protocolName].CharacterTimer;
                inchingUse = protocolLibBrowser.ProtocolMap[protocolName].InchingUse;
                inchingInterval = protocolLibBrowser.ProtocolMap[protocolName].InchingInterval;
                // An empty inching setting is shown as not-available, which also disables the
                // row's interval cell.
                inchingUse = String.IsNullOrEmpty(inchingUse) ? XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_INCHING_NA_50") : inchingUse;

                // Row numbers in the NO column start at 1.
                ProtocolLibDialog.grdUserCommunicationList.Rows.Add((rowIndex + 1).ToString(), protocolName, cahracterTimeout.ToString(), inchingUse, inchingInterval.ToString());
                //clear cell
                if (ProtocolLibDialog.grdUserCommunicationList.Rows[rowIndex].Cells["INCHING"].Value.ToString() == XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_INCHING_NA_50"))
                {
                    // Rows without inching get a disabled interval cell, and that cell's editor
                    // will not open.
                    Helper.SetDataGridViewCellDisabled(ProtocolLibDialog.grdUserCommunicationList, rowIndex, "INCHING_INTERVAL");
                }
            }
            ProtocolLibDialog.grdUserCommunicationList.Focus();
            // The handler is reattached before the first row is selected, so the initial selection
            // runs GrdUserCommunicationList_SelectionChanged and fills the command and data lists.
            ProtocolLibDialog.grdUserCommunicationList.SelectionChanged += new EventHandler(GrdUserCommunicationList_SelectionChanged);

            if (ProtocolLibDialog.grdUserCommunicationList.Rows.Count > 0 & isInitial)
            {
                ProtocolLibDialog.grdUserCommunicationList.Rows[0].Selected = true;
                // The first row's inching cell becomes the baseline that the next selection change
                // is compared against.
                usingInchingOfPreviousProtocol = ProtocolLibDialog.grdUserCommunicationList.Rows[0].Cells["INCHING"].Value.ToString();
            }
        }

        /// <summary>
        /// Initialize the command list
        /// </summary>
        private void InitializeCommandListControl()
        {
            // Rebuilds the command list columns for the selected protocol. The switch column
            // exists only while inching is used, which moves every later column one index to the
            // right.
            ProtocolLibDialog.listViewUserCommandList.Columns.Clear();
            ProtocolLibDialog.listViewUserCommandList.Items.Clear();
            ProtocolCDC protocolCDCObj = null;
            int selectIndex = 0;
            GetSelectedProtocol(out protocolCDCObj, out selectIndex);
            bool isInchingUsed = protocolCDCObj == null ? false : WNVManager.Default.IsProtocolInchingUsed(protocolCDCObj.InchingUse, true);

            ProtocolLibDialog.listViewUserCommandList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_SERIALNO_50"));
            ProtocolLibDialog.listViewUserCommandList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_TYPE_50"));
            if (isInchingUsed)
            {
                ProtocolLibDialog.listViewUserCommandList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_SWITCH_50"));
            }
            ProtocolLibDialog.listViewUserCommandList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_TRIGGERTYPE_50"));
            ProtocolLibDialog.listViewUserCommandList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_TRIGGERCONDITION_50"));
            ProtocolLibDialog.listViewUserCommandList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_COMPLETED_50"));
            ProtocolLibDialog.listViewUserCommandList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_STATUS_50"));
            ProtocolLibDialog.listViewUserCommandList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_COMMENT_50"));
            ProtocolLibDialog.listViewUserCommandList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_SIZE_50"));

            ProtocolLibDialog.listViewUserCommandList.Columns[(int)USER_COMMAND_LIST_GRID_COLUMN.CMD_SERIALNO].Width = 50;

            if (isInchingUsed)
            {
                ProtocolLibDialog.listViewUserCommandList.Columns[(int)USER_COMMAND_LIST_GRID_COLUMN.CMD_TYPE].Width = 60;
                ProtocolLibDialog.listViewUserCommandList.Columns[(int)USER_COMMAND_LIST_GRID_COLUMN.CMD_SWITCH].Width = 60;
                ProtocolLibDialog.listViewUserCommandList.Columns[(int)USER_COMMAND_LIST_GRID_COLUMN.CMD_TRIGGERTYPE].Width = 90;
                ProtocolLibDialog.listViewUserCommandList.Columns[(int)USER_COMMAND_LIST_GRID_COLUMN.CMD_TRIGGERCONDITION].Width = 128;
                ProtocolLibDialog.listViewUserCommandList.Columns[(int)USER_COMMAND_LIST_GRID_COLUMN.CMD_COMPLETED].Width = 110;
                ProtocolLibDialog.listViewUserCommandList.Columns[(int)USER_COMMAND_LIST_GRID_COLUMN.CMD_STATUS].Width = 90;
                ProtocolLibDialog.listViewUserCommandList.Columns[(int)USER_COMMAND_LIST_GRID_COLUMN.CMD_COMMENT].Width = 90;
                ProtocolLibDialog.listViewUserCommandList.Columns[(int)USER_COMMAND_LIST_GRID_COLUMN.CMD_SIZE].Width = 90;
            }
            else
            {
                //Without the switch column every following column moves one position to the left
                ProtocolLibDialog.listViewUserCommandList.Columns[(int)USER_COMMAND_LIST_GRID_COLUMN.CMD_TYPE].Width = 60;
                ProtocolLibDialog.listViewUserCommandList.Columns[(int)USER_COMMAND_LIST_GRID_COLUMN.CMD_TRIGGERTYPE - 1].Width = 80;
                ProtocolLibDialog.listViewUserCommandList.Columns[(int)USER_COMMAND_LIST_GRID_COLUMN.CMD_TRIGGERCONDITION - 1].Width = 160;
                ProtocolLibDialog.listViewUserCommandList.Columns[(int)USER_COMMAND_LIST_GRID_COLUMN.CMD_COMPLETED - 1].Width = 128;
                ProtocolLibDialog.listViewUserCommandList.Columns[(int)USER_COMMAND_LIST_GRID_COLUMN.CMD_STATUS - 1].Width = 100;
                ProtocolLibDialog.listViewUserCommandList.Columns[(int)USER_COMMAND_LIST_GRID_COLUMN.CMD_COMMENT - 1].Width = 100;
                ProtocolLibDialog.listViewUserCommandList.Columns[(int)USER_COMMAND_LIST_GRID_COLUMN.CMD_SIZE - 1].Width = 90;
            }
        }

        /// <summary>
        /// Populate the command list
        /// </summary>
        private void PopulateCommandListControl(bool isNeedToFocus = true)
        {
            // Rebuilds the command rows from GetDisplayCommandList, whose content depends on both
            // check boxes; with isNeedToFocus the first row is selected. Without a selected
            // protocol, the command and data lists are cleared and the count shows 0.
            int selectIndex = 0;
            ProtocolCDC protocolCDCObj = null;
            GetSelectedProtocol(out protocolCDCObj, out selectIndex);
            List<CommandSettingCDC> userCommandList = null;

            if (protocolCDCObj != null)
            {
                ProtocolLibDialog.listViewUserCommandList.Items.Clear();
                // A map entry stored under the literal key NA is removed before each rebuild.
                if (protocolLibBrowser.ProtocolMap.Keys.Contains("NA"))
                {
                    protocolLibBrowser.ProtocolMap.Remove("NA");
                }
                ProjectSettingConstants.UpdateMode updateMode = ProjectSettingConstants.UpdateMode.Add;

                userCommandList = WNVManager.Default.GetDisplayCommandList(protocolCDCObj, ProtocolLibDialog.chkInching.Checked, ProtocolLibDialog.chkTXDRXD.Checked, true);
                int userCommandListCount = userCommandList.Count;

                for (int rowIndex = 0; rowIndex < userCommandListCount; rowIndex++)
                {
                    // Each row is added with UpdateMode.Add at its own index, so the rows appear
                    // in display-list order.
                    WNVManager.Default.UpdateUserCommandListByRow(ProtocolLibDialog.listViewUserCommandList, userCommandList[rowIndex], rowIndex, updateMode, protocolCDCObj.InchingUse, true, true);
                }
                if (ProtocolLibDialog.listViewUserCommandList.Items.Count > 0 & isNeedToFocus)
                {
                    ProtocolLibDialog.listViewUserCommandList.Items[0].Selected = true;
                    // Before the dialog shows, the first row is in sight already (Mono's list throws here then).
                    if (ProtocolLibDialog.listViewUserCommandList.Visible) ProtocolLibDialog.listViewUserCommandList.EnsureVisible(0);
                }
                ProtocolLibDialog.listViewUserCommandList.Focus();

                ProtocolLibDialog.lblCommandCountText.Text = String.Format(XMLResourceManager.Default.GetMLString("WNV_USER_COMM_COMMAND_COUNT_50"), WNVManager.Default.GetRealCommandCountOfProtocol(protocolCDCObj, true).ToString());
            }
            else
            {
                ProtocolLibDialog.listViewUserCommandList.Items.Clear();
                PopulateDataListControl();
                ProtocolLibDialog.lblCommandCountText.Text = String.Format(XMLResourceManager.Default.GetMLString("WNV_USER_COMM_COMMAND_COUNT_50"), "0");
            }
        }

        /// <summary>
        /// Initialize the data list
        /// </summary>
        private void InitializeDataListControl()
        {
            // The data list has two columns: a row number and the data text.
            ProtocolLibDialog.listViewDataList.Columns.Clear();
            ProtocolLibDialog.listViewDataList.Items.Clear();
            value = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_SERIALNO_50");
            ProtocolLibDialog.listViewDataList.Columns.Add(value);
            value = XMLResourceManager.Default.GetMLString("WNV_DATA_50");
            ProtocolLibDialog.listViewDataList.Columns.Add(value);
            ProtocolLibDialog.listViewDataList.Columns[(int)USER_DATA_LIST_GRID_COLUMN.NO].Width = 50;
            ProtocolLibDialog.listViewDataList.Columns[(int)USER_DATA_LIST_GRID_COLUMN.DATA].Width = 718;
        }

        /// <summary>
        /// Populate the data list
        /// </summary>
        private void PopulateDataListControl()
        {
            // Shows the data of the selected command. It uses the same display list as
            // PopulateCommandListControl, so the command list's selected row points at the
            // matching command; an index outside that list leaves the data list empty.
            int selectIndex = 0;
            ProtocolCDC protocolCDCObj = null;
            GetSelectedProtocol(out protocolCDCObj, out selectIndex);

            if (protocolCDCObj != null)
            {
                ProtocolLibDialog.listViewDataList.Items.Clear();

                List<CommandSettingCDC> userCommandList = WNVManager.Default.GetDisplayCommandList(protocolCDCObj, ProtocolLibDialog.chkInching.Checked, ProtocolLibDialog.chkTXDRXD.Checked, true);
                int userCommandListCount = userCommandList.Count;

                int commandIndex = ProtocolLibDialog.listViewUserCommandList.GetFirstSelectedIndex();
                if (commandIndex >= 0 && commandIndex < userCommandListCount)
                {
                    CommandSettingCDC commandSettingCDCObj = userCommandList[commandIndex];
                    if (commandSettingCDCObj != null)
                    {
                        int dataListCount = commandSettingCDCObj.arrDataSettingCDC.Count;

                        for (int rowIndex = 0; rowIndex < dataListCount; rowIndex++)
                        {
                            WNVManager.Default.UpdateUserDataListByRow(ProtocolLibDialog.listViewDataList, commandSettingCDCObj.arrDataSettingCDC[rowIndex], rowIndex, ProjectSettingConstants.UpdateMode.Add, true);
                        }
                    }
                }
            }
            else
            {
                ProtocolLibDialog.listViewDataList.Items.Clear();
            }

            // After every rebuild, the first data row is selected whenever any rows exist.
            if (ProtocolLibDialog.listViewDataList.Items.Count > 0)
            {
                ProtocolLibDialog.listViewDataList.Items[0].Selected = true;
            }

        }

        /// <summary>
        /// protocol list selection changed
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        void GrdUserCommunicationList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                //populate all list since it is first grid
                ProtocolCDC protocolCDCObj = null;
                // For a new protocol selection, the check boxes are reset and the command columns
                // are rebuilt only if the inching use differs from the previous protocol's. Both
                // lists are then refilled, and the baseline is updated for the next change.
                int selectIndex = 0;
                GetSelectedProtocol(out protocolCDCObj, out selectIndex);

                if (protocolCDCObj != null)
                {
                    EnableInchingControls();
                    if (WNVManager.Default.IsInchingUseChanged(usingInchingOfPreviousProtocol, protocolCDCObj.InchingUse, true))
                    {
                        InitializeCommandListControl();
                    }

                    PopulateCommandListControl();
                    PopulateDataListControl();
                }
                ProtocolLibDialog.grdUserCommunicationList.Focus();
                if (protocolCDCObj != null)
                {
                    usingInchingOfPreviousProtocol = protocolCDCObj.InchingUse;
                }
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// list view double click
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void ListViewUserCommandList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Double-clicking a command does the same as the command list's Edit button.
                CommandListUpdate(ProjectSettingConstants.UpdateMode.Edit);
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// list view double click
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void ListViewDataList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Double-clicking a data row does the same as the data list's Edit button.
                DataListUpdate(ProjectSettingConstants.UpdateMode.Edit);
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// list view selected index changed
        /// </summary>
        /// <param name="sender">Indicates the Sender</param>
        /// <param name="e">Event Information</param>
        private void ListViewUserCommandList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A new command selection refills the data list and refreshes both sets of
                // buttons.
                PopulateDataListControl();
                EnableDisableCommandListButtons();
                EnableDisableDataListButtons();
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// EnableDisableCommandListButtons
        /// </summary>
        private void EnableDisableCommandListButtons()
        {
            // The first assignments use the list's row count. Once a protocol is selected they are
            // overridden, and Add and Copy are then limited by the real command count staying
            // below 255.
            int selectIndex = ProtocolLibDialog.listViewUserCommandList.GetFirstSelectedIndex();
            bool isSelected = (selectIndex >= 0);
            bool hasItems = (ProtocolLibDialog.listViewUserCommandList.Items.Count > 0);

            ProtocolLibDialog.btnUserCommandAdd.Enabled = (ProtocolLibDialog.listViewUserCommandList.Items.Count < 255);
            ProtocolLibDialog.btnUserCommandEdit.Enabled = (hasItems && isSelected);
            // Delete needs more than one row, so the last command cannot be deleted.
            ProtocolLibDialog.btnUserCommandDelete.Enabled = ((ProtocolLibDialog.listViewUserCommandList.Items.Count > 1) && isSelected);
            ProtocolLibDialog.btnUserCommandCopy.Enabled = (hasItems && isSelected && (ProtocolLibDialog.listViewUserCommandList.Items.Count < 255));

            ProtocolCDC protocolCDCObj = null;
            int dummySelectedIndex = 0;
            GetSelectedProtocol(out protocolCDCObj, out dummySelectedIndex);
            if (protocolCDCObj != null)
            {
                int realCommandCount = WNVManager.Default.GetRealCommandCountOfProtocol(protocolCDCObj, true);
                int inchingCount = WNVManager.Default.IsProtocolInchingUsed(protocolCDCObj.InchingUse, true) ? protocolCDCObj.InchingCommandList.Count : 0;

                ProtocolLibDialog.btnUserCommandCopy.Enabled = (hasItems && isSelected && (realCommandCount < 255));
                ProtocolLibDialog.btnUserCommandAdd.Enabled = realCommandCount < 255;
                // While inching is checked, Up and Down keep a command inside its own section.
                // With two inching rows and three normal commands, Up is off at rows 0 and 2, and
                // Down is off at rows 1 and 4 and on the last list row.
                ProtocolLibDialog.btnUserCommandUp.Enabled = (selectIndex > 0) && ((selectIndex != inchingCount) || !ProtocolLibDialog.chkInching.Checked);  //Exclude Dummy Command while navigating to Inching section
                ProtocolLibDialog.btnUserCommandDown.Enabled = (selectIndex != inchingCount + protocolCDCObj.NormalCommandList.Count - 1) && ((selectIndex != inchingCount - 1) || !ProtocolLibDialog.chkInching.Checked) && !(selectIndex == (ProtocolLibDialog.listViewUserCommandList.Items.Count - 1)) && isSelected;
            }
            else
            {
                // Without a protocol, moving and adding commands are disabled, while Edit, Delete
                // and Copy keep the values based on the row count.
                ProtocolLibDialog.btnUserCommandUp.Enabled = false;
                ProtocolLibDialog.btnUserCommandDown.Enabled = false;
                ProtocolLibDialog.btnUserCommandAdd.Enabled = false;
            }
        }

        /// <summary>
        /// EnableDisableDataListButtons
        /// </summary>
        private void EnableDisableDataListButtons()
        {
            // With no command selected, every data button is disabled.
            if (ProtocolLibDialog.listViewUserCommandList.GetFirstSelectedIndex() == -1)
            {
                ProtocolLibDialog.btnUserDataAdd.Enabled = false;
                ProtocolLibDialog.btnUserDataEdit.Enabled = false;
                ProtocolLibDialog.btnUserDataDelete.Enabled = false;
                ProtocolLibDialog.btnUserDataCopy.Enabled = false;
                ProtocolLibDialog.btnUserDataUp.Enabled = false;
                ProtocolLibDialog.btnUserDataDown.Enabled = false;
                return;
            }
            int selectIndex = ProtocolLibDialog.listViewDataList.GetFirstSelectedIndex();
            bool isSelected = (selectIndex >= 0);
            bool hasItems = (ProtocolLibDialog.listViewDataList.Items.Count > 0);

            // Add and Copy stop at 1500 data rows. Delete needs more than one row, so the last
            // data row cannot be deleted from here.
            ProtocolLibDialog.btnUserDataAdd.Enabled = ((ProtocolLibDialog.listViewUserCommandList.Items.Count > 0) && ProtocolLibDialog.listViewDataList.Items.Count < 1500);
            ProtocolLibDialog.btnUserDataEdit.Enabled = (hasItems && isSelected);
            ProtocolLibDialog.btnUserDataDelete.Enabled = ((ProtocolLibDialog.listViewDataList.Items.Count > 1) && isSelected);
            ProtocolLibDialog.btnUserDataCopy.Enabled = (hasItems && isSelected && (ProtocolLibDialog.listViewDataList.Items.Count < 1500));
            ProtocolLibDialog.btnUserDataUp.Enabled = (selectIndex > 0);
            ProtocolLibDialog.btnUserDataDown.Enabled = (selectIndex < (ProtocolLibDialog.listViewDataList.Items.Count - 1)) && isSelected;
        }

        /// <summary>
        /// EnableInchingControls
        /// </summary>
        private void EnableInchingControls()
        {
            // Sets the check boxes from the selected grid row with their CheckedChanged handlers
            // detached, so setting Checked does not rebuild the lists. If inching is used, both
            // boxes are enabled and checked; otherwise, or with no row selected, both are
            // disabled, inching is unchecked and TXD/RXD is checked.
            int selectIndex = ProtocolLibDialog.grdUserCommunicationList.SelectedRows.Count > 0 ? ProtocolLibDialog.grdUserCommunicationList.SelectedRows[0].Index : -1;
            ProtocolLibDialog.chkTXDRXD.CheckedChanged -= new EventHandler(ChkTXDRXDType_CheckedChanged);
            ProtocolLibDialog.chkInching.CheckedChanged -= new EventHandler(ChkInchingType_CheckedChanged);


            if (selectIndex >= 0)
            {

                if (WNVManager.Default.IsProtocolInchingUsed(ProtocolLibDialog.grdUserCommunicationList["INCHING", selectIndex].Value.ToString(), true))
                {
                    ProtocolLibDialog.chkInching.Enabled = true;
                    ProtocolLibDialog.chkInching.Checked = true;

                    ProtocolLibDialog.chkTXDRXD.Enabled = true;
                    ProtocolLibDialog.chkTXDRXD.Checked = true;
                }
                else
                {
                    ProtocolLibDialog.chkInching.Enabled = false;
                    ProtocolLibDialog.chkInching.Checked = false;
                    ProtocolLibDialog.chkTXDRXD.Enabled = false;
                    ProtocolLibDialog.chkTXDRXD.Checked = true;
                }
            }
            else
            {
                ProtocolLibDialog.chkInching.Enabled = false;
                ProtocolLibDialog.chkInching.Checked = false;
                ProtocolLibDialog.chkTXDRXD.Enabled = false;
                ProtocolLibDialog.chkTXDRXD.Checked = true;
            }
            // The handlers are reattached at the end, so later clicks by the user do rebuild the
            // lists.
            ProtocolLibDialog.chkTXDRXD.CheckedChanged += new EventHandler(ChkTXDRXDType_CheckedChanged);
            ProtocolLibDialog.chkInching.CheckedChanged += new EventHandler(ChkInchingType_CheckedChanged);
        }

        /// <summary>
        /// EnableDisableProtocolButtons
        /// </summary>
        private void EnableDisableProtocolButtons(bool isInitial = false)
        {
            // Copy, Export and Delete need at least one protocol in the grid.
            bool hasItemsInList = (ProtocolLibDialog.grdUserCommunicationList.Rows.Count > 0);

            ProtocolLibDialog.btnProtocolCopy.Enabled = hasItemsInList;
            ProtocolLibDialog.btnProtocolExport.Enabled = hasItemsInList;
            ProtocolLibDialog.btnProtocolDelete.Enabled = hasItemsInList;
            // Outside the initial load, this also rebuilds the command and data lists for the
            // current selection.
            if (!isInitial)
            {
                PopulateCommandListControl();
                PopulateDataListControl();
            }

            // With no protocols, both lists are disabled and their buttons refreshed. They are
            // enabled again once a protocol exists.
            if (ProtocolLibDialog.grdUserCommunicationList.Rows.Count == 0)
            {
                ProtocolLibDialog.listViewUserCommandList.Enabled = false;
                ProtocolLibDialog.listViewDataList.Enabled = false;
                EnableDisableCommandListButtons();
                EnableDisableDataListButtons();
            }
            else
            {
                if (!ProtocolLibDialog.listViewUserCommandList.Enabled)
                {
                    ProtocolLibDialog.listViewUserCommandList.Enabled = true;
                    ProtocolLibDialog.listViewDataList.Enabled = true;
                }
            }
        }




        /// <summary>
        /// User communication protocol selection method
        /// </summary>
        /// <param name="selectIndex">Index to be selected</param>
        private void SetUserCommunicationProtolSelect(int selectIndex)
        {
            // ClearSelection runs with SelectionChanged detached, so the handler does not fire
            // while no row is selected. The handler is reattached before the row is selected, so
            // that selection refills the command and data lists; selectIndex must be a valid row
            // index.
            ProtocolLibDialog.grdUserCommunicationList.SelectionChanged -= new EventHandler(GrdUserCommunicationList_SelectionChanged);
            ProtocolLibDialog.grdUserCommunicationList.ClearSelection();
            ProtocolLibDialog.grdUserCommunicationList.SelectionChanged += new EventHandler(GrdUserCommunicationList_SelectionChanged);
            ProtocolLibDialog.grdUserCommunicationList.Rows[selectIndex].Selected = true;
        }
        #endregion
    }
}
