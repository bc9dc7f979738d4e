using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.TriggerConditionManager;
using System.Diagnostics;
using System.Linq;
using ProjectSettingConstants = WindOINV3.Common.ProjectSettingConstants;
using WindOINV3.ProjectDB;
using WindOINV3.Drawing;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Common.CommonInterface;
#if WLDRNV4
using WindLDRManager;
#endif
namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        #region Event Handlers

        /// <summary>
        /// This function handles the location TextChanged event
        /// </summary>
        private void TxtLocation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ((TextBox)sender).TextChanged -= TxtLocation_TextChanged;
                TextBox textBox = sender as TextBox;
                string regularExpr = CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries()
                                    ? "[\"-$]|[&-*]|[:-<]|[>-?]|[\\x5C]|[`]|[|]|[~]"
                                    : "[:]|[*]|[?]|[<]|[>]|[|]";
                CDC.Helper.FormatLinuxFileName(textBox, regularExpr);
                textBox.TextChanged += TxtLocation_TextChanged;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.
                    Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// This function handle Click event for ADD button
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (((ButtonX)sender).Name.Contains("UserCommand"))
                {
                    CommandListUpdate
                        (ProjectSettingConstants.UpdateMode.Add);
                }
                else
                {
                    DataListUpdate
                        (ProjectSettingConstants.UpdateMode.Add);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.
                    Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        /// <summary>
        /// This function handle Click event for EDIT button
        /// </summary>
        public void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (((ButtonX)sender).Name.Contains("UserCommand"))
                {
                    CommandListUpdate
                        (ProjectSettingConstants.UpdateMode.MODIFY);
                }
                else
                {
                    DataListUpdate
                        (ProjectSettingConstants.UpdateMode.MODIFY);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.
                    Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// This function handle Click event for COPY button
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (((ButtonX)sender).Name.Contains("UserCommand"))
                {
                    CommandListUpdate
                        (ProjectSettingConstants.UpdateMode.DUPLICATE);
                }
                else
                {
                    DataListUpdate
                        (ProjectSettingConstants.UpdateMode.DUPLICATE);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.
                    Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        /// <summary>
        /// This function handle Click event for DELETE button
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (((ButtonX)sender).Name.Contains("UserCommand"))
                {
                    CommandListUpdate
                        (ProjectSettingConstants.UpdateMode.Delete);
                }
                else
                {
                    DataListUpdate
                        (ProjectSettingConstants.UpdateMode.Delete);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.
                    Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        /// <summary>
        /// This function handle Click event for Up button
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (((ButtonX)sender).Name.Contains("UserCommand"))
                {
                    CommandListPositionShift(FTPMoveAction.MoveUp);
                }
                else
                {
                    DataListPositionShift(FTPMoveAction.MoveUp);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.
                    Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// This function handle Click event for Down button
        /// </summary>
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
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.
                    Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        #endregion

        #region Private methods
        /// <summary>
        /// This method update Command list
        /// </summary>
        /// <param name="updateMode">Update Mode</param>
        private void CommandListUpdate(
            ProjectSettingConstants.UpdateMode updateMode)
        {
            int selectIndex = 0;
            ProtocolCDC protocolCDCTemp;
            GetSelectedProtocol(out protocolCDCTemp, out selectIndex);
            int selectCommandIndex = projectSettingDialog.
                listViewUserCommandList.GetFirstSelectedIndex();
            int nSelectedIndex = selectCommandIndex;
            // copies current Selected value 

            if (protocolCDCTemp != null)
            {
                if (selectCommandIndex >= 0 ||
                    updateMode == ProjectSettingConstants.UpdateMode.Add)
                {
                    int normalCmdIndex = -1;
                    List<CommandSettingCDC> lArrCommands =
                         new List<CommandSettingCDC>();

                    WNVManager.Default.GetUpdateCommandListAndIndex(protocolCDCTemp, ref lArrCommands, selectCommandIndex, ref normalCmdIndex,
                        projectSettingDialog.chkInching.Checked, false);

                    CommandSettingCDC entityCommand =
                        updateMode ==
                        ProjectSettingConstants.UpdateMode.Add
                            ? new CommandSettingCDC()
                            : new CommandSettingCDC(lArrCommands[normalCmdIndex]);

                    if ((updateMode ==
                        ProjectSettingConstants.UpdateMode.Add)
                        || (updateMode ==
                        ProjectSettingConstants.UpdateMode.MODIFY))
                    {
                        CommandSettingsDlgHandler commandSettingsDlgHandler
                            = new CommandSettingsDlgHandler(entityCommand,
                                WNVManager.Default.IsProtocolInchingUsed(
                                protocolCDCTemp.InchingUse), false, false);
                        if (DialogResult.OK
                            == commandSettingsDlgHandler.CommandSettingsDialog.DialogResult)
                        {
                            bool isSuccess = false;



                            if (updateMode == ProjectSettingConstants.UpdateMode.Add)
                            {
                                //Add a new command to list
                                WNVManager.Default.AddToProtocolCommandList(protocolCDCTemp, commandSettingsDlgHandler.ResultCommandCDC,
                                    projectSettingDialog.chkInching, projectSettingDialog.chkTXDRXD, ref nSelectedIndex, false);
                                if (WNVManager.Default.IsProtocolInchingUsed(protocolCDCTemp.InchingUse))
                                {
                                    PopulateCommandListControl();
                                }

                                isSuccess = true;
                            }
                            else
                            {
                                isSuccess = WNVManager.Default.SaveEditToProtocolCommandList(protocolCDCTemp, lArrCommands[normalCmdIndex].CommandType,
                                    commandSettingsDlgHandler.ResultCommandCDC, normalCmdIndex, projectSettingDialog.chkInching,
                                    projectSettingDialog.chkTXDRXD, ref nSelectedIndex);
                            }

                            if (isSuccess && updateMode == ProjectSettingConstants.UpdateMode.MODIFY)
                            {
                                //Update Dataitem list
                                projectSettingDialog.listViewUserCommandList.Items.RemoveAt(selectCommandIndex);

                                int listItemCount;
                                if (commandSettingsDlgHandler.ResultCommandCDC.CommandType == eCommandType.InchingStop)
                                {
                                    listItemCount = protocolCDCTemp.InchingCommandList.Count - 1;
                                    WNVManager.Default.UpdateUserCommandListByRow(projectSettingDialog.listViewUserCommandList, commandSettingsDlgHandler.
                                        ResultCommandCDC, listItemCount, ProjectSettingConstants.UpdateMode.Insert, protocolCDCTemp.InchingUse);
                                }
                                else
                                {
                                    WNVManager.Default.UpdateUserCommandListByRow(projectSettingDialog.listViewUserCommandList, commandSettingsDlgHandler.
                                        ResultCommandCDC, nSelectedIndex, ProjectSettingConstants.UpdateMode.Add, protocolCDCTemp.InchingUse);
                                    listItemCount = projectSettingDialog.listViewUserCommandList.Items.Count - 1;
                                }
                                WNVManager.Default.UpdateRowNoForListView(projectSettingDialog.listViewUserCommandList, Math.Min(selectCommandIndex, listItemCount));
                            }
                            else if (!WNVManager.Default.IsProtocolInchingUsed(protocolCDCTemp.InchingUse)
                                || updateMode == ProjectSettingConstants.UpdateMode.MODIFY)
                            {
                                WNVManager.Default.UpdateUserCommandListByRow(projectSettingDialog.
                                    listViewUserCommandList, commandSettingsDlgHandler.ResultCommandCDC, nSelectedIndex, updateMode, protocolCDCTemp.InchingUse);
                            }

                            //Update Data item list
                            PopulateDataListControl();
                        }

                    }
                    else if (updateMode == ProjectSettingConstants.UpdateMode.DUPLICATE)
                    {
                        //Add a new command to list
                        WNVManager.Default.AddToProtocolCommandList(protocolCDCTemp, entityCommand, projectSettingDialog.chkInching,
                            projectSettingDialog.chkTXDRXD, ref nSelectedIndex, false);
                        WNVManager.Default.UpdateUserCommandListByRow(projectSettingDialog.
                            listViewUserCommandList, entityCommand, nSelectedIndex, ProjectSettingConstants.UpdateMode.Add, protocolCDCTemp.InchingUse);
                        //Update Data item list
                        PopulateDataListControl();

                        if (entityCommand.objTriggerConditionCDC.DeviceORTriggerCondtnID != 0)
                        {
                            TriggerConditionSettingCDC dataItem = WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(entityCommand.objTriggerConditionCDC);
                            entityCommand.objTriggerConditionCDC.DeviceORTriggerCondtnID = 0;
                            WNVScreenEntityManager.Default.RegisterTriggerCondtnToTempMap(entityCommand.objTriggerConditionCDC, dataItem);
                        }
                    }
                    else   //Delete command from list
                    {
                        if (normalCmdIndex >= 0)
                        {
                            if (entityCommand.objTriggerConditionCDC.DeviceORTriggerCondtnID != 0)
                            {
                                TriggerConditionSettingCDC dataItem = WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(entityCommand.objTriggerConditionCDC);
                                WNVScreenEntityManager.Default.RegisterTriggerCondtnToTempMap(entityCommand.objTriggerConditionCDC, dataItem, true);
                            }
                            lArrCommands.RemoveAt(normalCmdIndex);
                        }
                        projectSettingDialog.listViewUserCommandList.Items.RemoveAt(nSelectedIndex);
                        WNVManager.Default.UpdateRowNoForListView(projectSettingDialog.listViewUserCommandList, nSelectedIndex);
                        PopulateDataListControl();

                        if (projectSettingDialog.listViewUserCommandList.Items.Count == 0)
                        {
                            EnableDisableDataListButtons();
                            (projectSettingDialog.btnUserCommClear).Enabled = false;
                            projectSettingDialog.btnCopyUserProtocol.Enabled = false;
                        }
                        nSelectedIndex = (nSelectedIndex >= projectSettingDialog.listViewUserCommandList.Items.Count) ? projectSettingDialog.
                             listViewUserCommandList.Items.Count - 1 : nSelectedIndex;
                    }
                    if (projectSettingDialog.listViewUserCommandList.Items.Count > 0)
                    {
                        projectSettingDialog.listViewUserCommandList.Items[nSelectedIndex].Selected = true;
                        projectSettingDialog.listViewUserCommandList.EnsureVisible(nSelectedIndex);
                    }
                    projectSettingDialog.listViewUserCommandList.Focus();
                    EnableDisableCommandListButtons();
                    projectSettingDialog.lblCommandCountText.Text =
                        String.Format(XMLResourceManager.Default.GetMLString("WNV_USER_COMM_COMMAND_COUNT_50"),
                        WNVManager.Default.GetRealCommandCountOfProtocol(protocolCDCTemp).ToString());
                }
            }
        }
        /// <summary>
        /// This method update Data list
        /// </summary>
        /// <param name="updateMode">Update mode</param>
        private void DataListUpdate(
            ProjectSettingConstants.UpdateMode updateMode)
        {
            int nProtocolIndex = 0;
            ProtocolCDC protocolCDCTemp;
            GetSelectedProtocol(out protocolCDCTemp, out nProtocolIndex);

            int commandPosition = projectSettingDialog.listViewUserCommandList.GetFirstSelectedIndex();
            int commandDataItemIndex = projectSettingDialog.listViewDataList.GetFirstSelectedIndex();
            int commandDataItemIndexTemp = commandDataItemIndex;

            if (protocolCDCTemp != null && commandPosition >= 0)
            {
                if (commandDataItemIndex >= 0 ||
                    updateMode == ProjectSettingConstants.UpdateMode.Add)
                {
                    CommandSettingCDC commandTemp = null;
                    WNVManager.Default.DataListUpdate(projectSettingDialog.listViewDataList, 
                        protocolCDCTemp, nProtocolIndex, commandPosition, commandDataItemIndex, updateMode, 
                        projectSettingDialog.chkInching.Checked, ref commandTemp, ref commandDataItemIndexTemp, false);

                    WNVManager.Default.UpdateCommandSize(projectSettingDialog.
                        listViewUserCommandList, commandTemp, commandPosition, 
                        WNVManager.Default.IsProtocolInchingUsed(protocolCDCTemp.InchingUse, false));

                    if(commandDataItemIndexTemp < 0)
                        projectSettingDialog.listViewDataList.SelectedIndices.Clear();

                    else if (projectSettingDialog.listViewDataList.Items.Count > 0)
                    {
                        projectSettingDialog.listViewDataList.Focus();
                        projectSettingDialog.listViewDataList.Items[commandDataItemIndexTemp].Selected = true;
                        projectSettingDialog.listViewDataList.EnsureVisible(commandDataItemIndexTemp);
                    }
                }
            }
        }
        /// <summary>
        /// This method shift Command list position
        /// </summary>
        /// <param name="moveAction">Move action(Up/Down)</param>
        private void CommandListPositionShift(FTPMoveAction moveAction)
        {
            int protocolIndex = 0;
            ProtocolCDC protocolCDCTemp;
            GetSelectedProtocol(out protocolCDCTemp, out protocolIndex);
            int commandPosition = projectSettingDialog.listViewUserCommandList.GetFirstSelectedIndex();

            if (protocolCDCTemp != null && commandPosition >= 0)
            {
                WNVManager.Default.CommandListPositionShift(projectSettingDialog.listViewUserCommandList, 
                    protocolCDCTemp, moveAction, projectSettingDialog.chkInching.Checked, ref commandPosition, false, false);

                projectSettingDialog.listViewUserCommandList.Items[commandPosition].Selected = true;
                projectSettingDialog.listViewUserCommandList.EnsureVisible(commandPosition);
                projectSettingDialog.listViewUserCommandList.Focus();
            }
        }

        /// <summary>
        /// This method shift Data list position
        /// </summary>
        /// <param name="moveAction">Move action(Up/Down)</param>
        private void DataListPositionShift(FTPMoveAction moveAction)
        {
            int protocolIndex = 0;
            ProtocolCDC protocolCDCTemp;
            GetSelectedProtocol(out protocolCDCTemp, out protocolIndex);
            int commandPosition = projectSettingDialog.listViewUserCommandList.GetFirstSelectedIndex();
            int commandDataItemIndex = projectSettingDialog.listViewDataList.GetFirstSelectedIndex();

            if (protocolCDCTemp != null && commandPosition >= 0 && commandDataItemIndex >= 0)
            {
                WNVManager.Default.DataListPositionShift(projectSettingDialog.listViewDataList, 
                    protocolCDCTemp, moveAction, projectSettingDialog.chkInching.Checked, commandPosition, ref commandDataItemIndex, false);
                
                projectSettingDialog.listViewDataList.Items[commandDataItemIndex].Selected = true;
                projectSettingDialog.listViewDataList.EnsureVisible(commandDataItemIndex);
                projectSettingDialog.listViewDataList.Focus();
            }
        }

        /// <summary>
        /// This function handler checked changed event
        /// </summary>
        private void ChkTXDRXDType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                ProtocolCDC protocolCDC = null;
                int selectedIndex = 0;
                GetSelectedProtocol (out protocolCDC, out selectedIndex);
                if (protocolCDC != null)
                {
                    int displaySelectedIndex =
                        WNVManager.Default.GetDisplaySelectedIndexByCheckTXDRXD(protocolCDC, projectSettingDialog.listViewUserCommandList.GetFirstSelectedIndex(),
                        projectSettingDialog.chkInching.Checked, projectSettingDialog.chkTXDRXD.Checked);
                    PopulateCommandListControl(false);
                    PopulateDataListControl();
                    if (displaySelectedIndex != -1)
                    {
                        projectSettingDialog.listViewUserCommandList.Items[displaySelectedIndex].Selected = true;
                        projectSettingDialog.listViewUserCommandList.EnsureVisible(displaySelectedIndex);
                    }
                    EnableDisableCommandListButtons();
                    EnableDisableDataListButtons();
                }
                projectSettingDialog.btnCopyUserProtocol.Enabled = projectSettingDialog.
                    listViewUserCommandList.GetFirstSelectedIndex() >= 0 &&
                    projectSettingDialog.listViewUserCommandList.Items.Count > 0;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                    ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// This function handler checked changed event
        /// </summary>
        private void ChkInchingType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                ProtocolCDC protocolCDC = null;
                int selectedIndex = 0;
                GetSelectedProtocol(out protocolCDC, out selectedIndex);
                if (protocolCDC != null)
                {
                    int displaySelectedIndex = WNVManager.Default.GetDisplaySelectedIndexByCheckInching(protocolCDC, projectSettingDialog.
                        listViewUserCommandList.GetFirstSelectedIndex(), projectSettingDialog.chkTXDRXD.Checked, projectSettingDialog.chkInching.Checked);
                    PopulateCommandListControl(false);
                    PopulateDataListControl();
                    if (displaySelectedIndex != -1)
                    {
                        projectSettingDialog.listViewUserCommandList.Items[displaySelectedIndex].Selected = true;
                        projectSettingDialog.listViewUserCommandList.EnsureVisible(displaySelectedIndex);
                    }
                    EnableDisableCommandListButtons();
                    EnableDisableDataListButtons();
                }
                projectSettingDialog.btnCopyUserProtocol.Enabled = projectSettingDialog.
                    listViewUserCommandList.GetFirstSelectedIndex() >= 0 &&
                    projectSettingDialog.listViewUserCommandList.Items.Count > 0;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                    ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// This function handler lose focuse event
        /// </summary>
        private void EditControl_Leave(object sender, EventArgs e)
        {
            try
            {
                SetInputControlValue(sender);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                    ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// This function handler text changed event
        /// </summary>
        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            try
            {
                (projectSettingDialog.txtInput).TextChanged -= txtInput_TextChanged;
                //remove not support special char
                WNVManager.Default.RemoveInvalidChar(projectSettingDialog.txtInput, "[/:;,*?\\\\\"<>|]+");
                (projectSettingDialog.txtInput).TextChanged += txtInput_TextChanged;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                    ex.StackTrace, ErrorType.Exception));
            }
        }
        #region Update Protocol (OK, Cancel and Clear)
        /// <summary>
        /// This function update protocol control value
        /// </summary>
        /// <param name="sender">Control edited</param>
        private void SetInputControlValue(object sender)
        {
            int selectedIndex = projectSettingDialog.grdUserCommunicationList.CurrentRow.Index;
            if (sender is TextBoxX)
            {
                //Check textbox is empty or not
                if (string.IsNullOrEmpty(projectSettingDialog.txtInput.Text.Trim()))
                {
                    MessageBox.Show(
                        XMLResourceManager.Default.GetMLString(
                        "WNV_PROTOCOL_NAME_EMPTY_50"),
                        XMLResourceManager.Default.GetMLString(
                        "WNV_USER_COMMUNICATION_50"),
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    projectSettingDialog.txtInput.Visible = true;
                    projectSettingDialog.txtInput.BringToFront();
                    projectSettingDialog.txtInput.Focus();
                    return;
                }

                string strTextBox = projectSettingDialog.txtInput.Text;
                if (m_lArrProtocolCDC.Count > 0)
                {
                    ProtocolCDC protocolCDC =
                        (ProtocolCDC)m_lArrProtocolCDC[selectedIndex].Clone();
                    protocolCDC.ProtocolName = strTextBox;
                    protocolCDC.Status = (uint)eStatus.Add;
                    //update file name
                    protocolCDC.ProtocolFilePath =
                        WNVManager.Default.MakeDefaultProtocolFilePath(protocolCDC.ProtocolName);
                    m_lArrProtocolCDC[selectedIndex] = protocolCDC;
                }
                projectSettingDialog.grdUserCommunicationList[1, selectedIndex].
                    Value = projectSettingDialog.txtInput.Text;
                projectSettingDialog.txtInput.SendToBack();
                projectSettingDialog.txtInput.Visible = false;
                projectSettingDialog.txtInput.Text = string.Empty;
            }
            else
            {
                IntegerInput ipUpDown = sender as IntegerInput;
                if (ipUpDown != null)
                {
                    if (ipUpDown.Name.ToUpperInvariant().Contains("INCHING"))
                    {
                        projectSettingDialog.grdUserCommunicationList[4, selectedIndex].
                            Value = projectSettingDialog.ipInchingInterval.Value;
                        projectSettingDialog.ipInchingInterval.SendToBack();
                        projectSettingDialog.ipInchingInterval.Visible = false;
                        projectSettingDialog.ipInchingInterval.Leave -= EditControl_Leave;
                        //Update Protocol and reset protocol list control
                        UpdateProtocolData(ProjectSettingConstants.UpdateMode.
                            MODIFY);
                        projectSettingDialog.ipInchingInterval.Leave += EditControl_Leave;
                    }
                    else
                    {
                        projectSettingDialog.grdUserCommunicationList[2, selectedIndex].
                            Value = projectSettingDialog.ipReceivingTimeOut.Value;
                        projectSettingDialog.ipReceivingTimeOut.SendToBack();
                        projectSettingDialog.ipReceivingTimeOut.Visible = false;
                        projectSettingDialog.ipReceivingTimeOut.Leave -= EditControl_Leave;
                        //Update Protocol and reset protocol list control
                        UpdateProtocolData(ProjectSettingConstants.UpdateMode.
                            MODIFY);
                        projectSettingDialog.ipReceivingTimeOut.Leave += EditControl_Leave;
                    }
                }
            }
        }

        /// <summary>
        /// This function update protocol with change
        /// </summary>
        /// <param name="mode">Update mode</param>
        /// <param name="isNeedToReset">Whether need to reset protocol 
        /// list control</param>
        private void UpdateProtocolData
            (ProjectSettingConstants.UpdateMode mode, bool isNeedToReset = false)
        {
            int selectedIndex = 0;
            ProtocolCDC protocolCDCTemp;
            GetSelectedProtocol(out protocolCDCTemp, out selectedIndex);
            int currentInvalidIndex = 0;
            int currentInvalidCommandIndex = 0;
            if (protocolCDCTemp != null)
            {
                ProtocolCDC workingProtocol=null;
                if (mode == ProjectSettingConstants.UpdateMode.DUPLICATE)
                {
                    if (WNVManager.Default.IsValidUserProtocol(protocolCDCTemp, true, ref currentInvalidIndex,
                        ref currentInvalidCommandIndex))
                    {
                        workingProtocol = protocolCDCTemp.Clone() as ProtocolCDC;
                        for (int i = 0; i < workingProtocol.NormalCommandList.Count; i++)
                        {
                            //Add Multi Trigger Condition begin
                            TriggerConditionCDC triggerConditionCDC = workingProtocol.NormalCommandList[i].objTriggerConditionCDC.Clone() as TriggerConditionCDC;
                            TriggerConditionSettingCDC dataItem = WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(triggerConditionCDC);
                            triggerConditionCDC.DeviceORTriggerCondtnID = 0;
                            if (dataItem.InputTriggerType != eTriggerType.NONE)
                            {
                                TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(triggerConditionCDC, dataItem);
                            }
                            workingProtocol.NormalCommandList[i].objTriggerConditionCDC = triggerConditionCDC;
                            //Add Multi Trigger Condition end
                        }
                        if (WNVManager.Default.ProtocolManager.GetSaveProtocolName(ref workingProtocol))
                        {
                            WNVManager.Default.ClearDummyInchingCommandForUserProtocol(workingProtocol);
                            WNVManager.Default.SaveProtocolManager(workingProtocol, workingProtocol.ProtocolFilePath);
                            WNVManager.Default.SaveWNVManagerProtocolList(workingProtocol);
                        }
                    }
                    else
                    {
                        FocusErrorProtocol(selectedIndex, currentInvalidIndex,
                            currentInvalidCommandIndex, WNVManager.Default.IsProtocolInchingUsed(protocolCDCTemp.InchingUse));
                        projectSettingDialog.btnCopyUserProtocol.Focus();
                    }
                }
                else if (mode == ProjectSettingConstants.UpdateMode.MODIFY)
                {
                    workingProtocol = protocolCDCTemp.Clone() as ProtocolCDC;
                    workingProtocol.ProtocolName =
                       projectSettingDialog.grdUserCommunicationList["PROTOCOL_NAME", selectedIndex].
                       Value.ToString();
                    workingProtocol.CharacterTimer = Convert.ToInt16(projectSettingDialog.grdUserCommunicationList["RECEIVING_TIMEOUT", selectedIndex].
                        Value);

                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsInchingEnabled())
                    {
                        workingProtocol.InchingUse =
                           projectSettingDialog.grdUserCommunicationList["INCHING", selectedIndex].
                           Value.ToString();
                        if (WNVManager.Default.IsProtocolInchingUsed(workingProtocol.InchingUse, false))
                        {
                            workingProtocol.InchingInterval = Convert.ToByte(projectSettingDialog.grdUserCommunicationList["INCHING_INTERVAL", selectedIndex].
                               Value);
                        }
                        else
                        {
                            workingProtocol.InchingInterval = 10;
                        }
                    }
                    else
                    {
                        workingProtocol.InchingUse = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_INCHING_NA_50");
                        workingProtocol.InchingInterval = 10;
                    }

                    m_lArrProtocolCDC[selectedIndex] = workingProtocol;
                }
                else
                {
                    for (int i = 0; i < m_lArrProtocolCDC[selectedIndex].NormalCommandList.Count; i++)
                    {
                        //delete cached dialog begin
                        TriggerConditionCDC triggerConditionCDC = m_lArrProtocolCDC[selectedIndex].NormalCommandList[i].objTriggerConditionCDC;
                        if (triggerConditionCDC.DeviceORTriggerCondtnID != 0)
                        {
                            TriggerConditionSettingCDC dataItem = WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(triggerConditionCDC);
                            WNVScreenEntityManager.Default.RegisterTriggerCondtnToTempMap(triggerConditionCDC, dataItem, true);
                        }
                        //delete cached dialog end
                    }

                    workingProtocol = new ProtocolCDC();
                    workingProtocol.ProtocolName = XMLResourceManager.Default.GetMLString("WNV_NA_50");
                    // Need to copy in this NV4 Protocol UserCommunication
                    // If without this, 'UserCommunication' than UserCommandList ,not the same protocol
                    workingProtocol.UserCommunication = protocolCDCTemp.UserCommunication;
                    m_lArrProtocolCDC[selectedIndex] = workingProtocol;
                    projectSettingDialog.btnUserCommClear.Enabled = false;
                    projectSettingDialog.btnCopyUserProtocol.Enabled = false;
                }

                if (isNeedToReset && mode != ProjectSettingConstants.UpdateMode.DUPLICATE)
                {
                    PopulateProtocolListControl(false);
                    SetUserCommunicationProtolSelect(selectedIndex);
                }
            }
        }

        /// <summary>
        /// This function gets selected Protocol
        /// </summary>
        /// <param name="protocolCDC">Return a selected protocol</param>
        /// <param name="selectIndex">Return a selected Index</param>
        private void GetSelectedProtocol
            (out ProtocolCDC protocolCDC, out int selectIndex)
        {
            protocolCDC = null;
            selectIndex = projectSettingDialog.grdUserCommunicationList.SelectedRows.Count > 0 ?
                           projectSettingDialog.grdUserCommunicationList.SelectedRows[0].Index : -1;

            int protocolCount = m_lArrProtocolCDC.Count;

            if (selectIndex >= 0 && selectIndex < protocolCount && protocolCount > 0)
            {
                protocolCDC = m_lArrProtocolCDC[selectIndex];
            }
        }


        /// <summary>
        /// This function handle Click event For Copy button
        /// </summary>
        private void btnCopyUserProtocol_Click(object sender, EventArgs e)
        {
            try
            {
                // update the protocol data without reset protocol list control  
                UpdateProtocolData(ProjectSettingConstants.UpdateMode.DUPLICATE);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                    ex.StackTrace, ErrorType.Exception));
            }
        }
        #endregion

        private void btnExpendUserCommand_Click(object sender, EventArgs e)
        {
            try
            {
                if (((ButtonX)sender).Text ==
                    XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_EXPAND_COMMAND_LIST_50"))
                {
                    SetCommandDataListExpand(1, false);
                }
                else
                {
                    SetCommandDataListExpand(0, false);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                    ex.StackTrace, ErrorType.Exception));
            }
        }
        #endregion
    }
}
