/*
 * Helpers that keep a user protocol's two command lists, inching commands and TX/RX (normal)
 * commands, in step with the command and data list views of the protocol dialogs. When inching is
 * in use (IsProtocolInchingUsed), the displayed command list is the inching list followed by the
 * normal list, filtered by the Inching and TX/RX checkboxes. Most methods therefore first map a
 * display row to the owning list and its real index through GetUpdateCommandListAndIndex, then
 * add, edit, move or delete, and finally rebuild the affected list view rows with 1-based row
 * numbers. Validation walks the inching list and then the normal list, stops at the first failing
 * check, and reports the failing command as a display row. The rest are small helpers for
 * filtering text box input, formatting sub-command data and checking device addresses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;
using System.Text.RegularExpressions; //for RemoveInvalidChar method
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common;
using WindOINV3.CDC;
using WindOINV3.DialogEventHandlers;
using WindOINV3.Controls;
using WindOINV3.Serialization;
using WindOINV3.DeviceCommunication;
using WindOINV4.TagManager;
using Data.Core;
using WindOINV3.TriggerConditionManager;

namespace WindOINV3
{
    public partial class WNVManager
    {
        #region Methods
        /// <summary>
        /// Removes every match of pattern from the box's text, not only the first one, and does
        /// nothing when there is no match; for example the pattern [^0-9] turns "12a3" into "123"
        /// with the caret placed at index 2, where the first removed character was.
        /// </summary>
        public void RemoveInvalidChar(TextBoxX textBoxControl, string pattern)
        {
            Regex regex = new Regex(pattern, RegexOptions.CultureInvariant);

            Match match = regex.Match(textBoxControl.Text);
            if (match.Success)
            {
                textBoxControl.Text = regex.Replace(textBoxControl.Text, string.Empty);
                // Assigning Text moves the caret, so it is put back at the start of the first
                // match and scrolled into view, keeping the user near where they were typing.
                textBoxControl.Select(match.Index, 0);
                textBoxControl.ScrollToCaret();
            }
        }

        //Protocol[m_selectProtocolIndex]
        public void AddToProtocolCommandList(CDC.ProtocolCDC protocolCDC, CDC.CommandSettingCDC command, CheckBoxX chkInching, CheckBoxX chkTXDRXD, ref int selectIndex, bool isAlwaysShowInching = false)
        {
            // Adds a new command to the list its type belongs to and returns in selectIndex the
            // display row it takes in the list built by GetDisplayCommandList. When inching is not
            // in use, every command goes to the normal list, an inching-type one included.
            if (IsProtocolInchingUsed(protocolCDC.InchingUse, isAlwaysShowInching))
            {
                if (command.CommandType == CDC.eCommandType.UserInchingCommand)
                {
                    // Inching command
                    protocolCDC.InchingCommandList.Add(command);
                    // Checking the box shows the inching block; because inching rows come first,
                    // the new last inching command's list index is also its display row.
                    chkInching.Checked = true;
                    selectIndex = protocolCDC.InchingCommandList.Count - 1;
                }
                else
                {
                    // TX/RX command
                    protocolCDC.NormalCommandList.Add(command);
                    chkTXDRXD.Checked = true;
                    // TX/RX rows follow the inching rows when those are shown: with 2 inching and
                    // now 4 TX/RX commands and Inching checked the new row is 2 + 4 - 1 = 5, with
                    // Inching unchecked it is 4 - 1 = 3.
                    selectIndex = chkInching.Checked ? protocolCDC.InchingCommandList.Count + protocolCDC.NormalCommandList.Count - 1 : protocolCDC.NormalCommandList.Count - 1;
                }
			}
			else
			{
				// "Normal" command
				protocolCDC.NormalCommandList.Add(command);
				// Without inching the display list is the normal list itself, so the last list
				// index is the display row.
				selectIndex = protocolCDC.NormalCommandList.Count - 1;
			}
		}
        
        /// <summary>
        /// True only when inching is enabled for the current OI type or forced by
        /// isAlwaysShowInching, and InchingUse equals the localized
        /// WNV_USER_COMMUNICATION_INCHING_USE_50 text; the string comparison is exact and ordinal,
        /// so any other value, null included, means inching is not in use. The | operator evaluates
        /// both operands, so the OI type is always queried.
        /// </summary>
        public bool IsProtocolInchingUsed(string inchingUse, bool isAlwaysShowInching = false)
        {
            return ((WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsInchingEnabled() | isAlwaysShowInching) && inchingUse == XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_INCHING_USE_50"));
        }

        /// <summary>
        /// Maps a row of the displayed command list to the list holding that command and its index
        /// there. updateList is replaced by a reference to one of the protocol's own lists, so
        /// writes through it change the protocol. Example: with 2 inching and 3 TX/RX commands and
        /// Inching checked, display row 1 gives the inching list at 1, and display row 3 gives the
        /// normal list at 3 - 2 = 1.
        /// </summary>
        public void GetUpdateCommandListAndIndex(CDC.ProtocolCDC protocolCDC, ref List<CDC.CommandSettingCDC> updateList, int displayIndex, ref int realIndex, bool isInchingChecked, bool isAlwaysShowInching = false)
        {
            realIndex = displayIndex;
            // When inching is not in use or the Inching box is unchecked, no inching rows are
            // displayed, so the display row already is the normal list index.
            updateList = protocolCDC.NormalCommandList;  // Default setting
            if (IsProtocolInchingUsed(protocolCDC.InchingUse, isAlwaysShowInching))
            {
                if (isInchingChecked)
                {
                    if (displayIndex >= protocolCDC.InchingCommandList.Count)
                    {
                        // Update TX/RX command list
                        realIndex = displayIndex - protocolCDC.InchingCommandList.Count;
                    }
                    else
                    {
                        // Update Inching command list
                        updateList = protocolCDC.InchingCommandList;
                    }
                }                
            }
        }

        /// <summary>
        /// Builds a new list in display order: inching commands first, then TX/RX commands, each
        /// only if its box is checked, so with both unchecked the result is empty. When inching is
        /// not in use the boxes are ignored and the whole normal list is shown. The index
        /// arithmetic in the other methods here relies on this order.
        /// </summary>
        public List<CDC.CommandSettingCDC> GetDisplayCommandList(CDC.ProtocolCDC protocolCDC, bool isInchingChecked, bool isTXDRXDChecked, bool isAlwaysShowInching = false)
        {
            List<CDC.CommandSettingCDC> allDisplayCommand = new List<CDC.CommandSettingCDC>();
            if (IsProtocolInchingUsed(protocolCDC.InchingUse, isAlwaysShowInching))
            {
                if (isInchingChecked)
                {
                    allDisplayCommand.AddRange(protocolCDC.InchingCommandList);
                }
                if (isTXDRXDChecked)
                {
                    allDisplayCommand.AddRange(protocolCDC.NormalCommandList);
                }
            }
            else
            {
                allDisplayCommand.AddRange(protocolCDC.NormalCommandList);
            }

            return allDisplayCommand;
        }

        /// <summary>
        /// Subcall this method when user check or uncheck Inching checkbox
        /// </summary>
        /// <param name="oldSelectedIndex"></param>
        /// <param name="isInchingCheckedNew"></param>
        /// <returns></returns>
        public int GetDisplaySelectedIndexByCheckInching(CDC.ProtocolCDC protocolCDC, int oldSelectedIndex, bool isTXDRXDCheckedOld, bool isInchingCheckedNew)
        {
            // Recomputes the selected display row after the Inching box toggles, with the TX/RX
            // box state unchanged; -1 means no row is left to select.
            int newSelectedIndex = -1;
            int inchingCount = protocolCDC.InchingCommandList.Count;
            int txDRXDCount = protocolCDC.NormalCommandList.Count;

            // Checking Inching puts the inching block in front, so a selection among shown TX/RX
            // rows moves down by the inching count: old row 1 with 3 inching commands becomes row
            // 4.
            if (isInchingCheckedNew)
            {
                // check "Inching" checkbox
                if (isTXDRXDCheckedOld && txDRXDCount > 0)
                {
                    // TX/RX has ever been checked, and it has command (Inching must not has command)
                    newSelectedIndex = oldSelectedIndex + inchingCount;
                }
                else
                {
                    // Otherwise only inching rows are displayed, so the first one is selected, or
                    // nothing when there are none.
                    newSelectedIndex = inchingCount == 0 ? -1 : 0; // Only command: empty or inching command
                }                
            }
            else
            {
                // uncheck "Inching" checkbox
                if (isTXDRXDCheckedOld && txDRXDCount > 0)
                {
                    // Unchecking Inching removes the inching block: a selection inside it falls
                    // back to the first TX/RX row, one below it moves up, so old row 4 with 3
                    // inching commands becomes row 1. When TX/RX rows are hidden or empty, nothing
                    // is displayed and -1 stays.
                    newSelectedIndex = (oldSelectedIndex < inchingCount) ? 0 : oldSelectedIndex - inchingCount;
                }
            }  

            return newSelectedIndex;
        }

        /// <summary>
        /// Subcall this method when user check or uncheck TX/RX checkbox
        /// </summary>
        /// <param name="oldSelectedIndex"></param>
        /// <param name="isTXDRXDCheckedNew"></param>
        /// <returns></returns>
        public int GetDisplaySelectedIndexByCheckTXDRXD(CDC.ProtocolCDC protocolCDC, int oldSelectedIndex, bool isInchingCheckedOld, bool isTXDRXDCheckedNew)
        {
            // Recomputes the selected display row after the TX/RX box toggles, with the Inching
            // box state unchanged; -1 means no row is left to select.
            int newSelectedIndex = -1;
            int inchingCount = protocolCDC.InchingCommandList.Count;
            int txDRXDCount = protocolCDC.NormalCommandList.Count;

            // Checking TX/RX appends its rows after any shown inching rows, so a selection among
            // those keeps its index.
            if (isTXDRXDCheckedNew)
            {
                // check "TX/RX" checkbox
                if (isInchingCheckedOld && inchingCount > 0)
                {
                    // Inching has ever been checked, and it has command
                    newSelectedIndex = oldSelectedIndex;
                }
                else
                {
                    newSelectedIndex = txDRXDCount == 0 ? -1 : 0; // Only command: empty or TX/RX command
                }
            }
            else
            {
                // uncheck "TX/RX" checkbox
                if (isInchingCheckedOld && inchingCount > 0)
                {
                    // Unchecking TX/RX drops every row from inchingCount on: a selection there
                    // moves to the first inching row and one above keeps its index, so with 2
                    // inching commands old row 3 becomes 0 and old row 1 stays 1.
                    newSelectedIndex = (oldSelectedIndex >= inchingCount) ? 0 : oldSelectedIndex;
                }
            }
            return newSelectedIndex;
        }

        //Protocol[m_selectProtocolIndex]
        public bool SaveEditToProtocolCommandList(CDC.ProtocolCDC protocolCDC, CDC.eCommandType oldCommandType, CDC.CommandSettingCDC editCommand, int realIndex, CheckBoxX chkInching, CheckBoxX chkTXDRXD, ref int selectIndex)
        {
            // Writes an edited command back. realIndex must index the list that matches
            // oldCommandType, as returned by GetUpdateCommandListAndIndex before the edit. Returns
            // true only when the edit moved the command between the inching and normal lists; a
            // plain edit replaces it in place and leaves selectIndex untouched.
            bool isCommandTypeChanged = false;

            if (IsCommandTypeChangedByInching(oldCommandType, editCommand.CommandType))
            {
                // Keep the flag value before and after the update to see if the value has changed
                if (editCommand.CommandType == CDC.eCommandType.UserInchingCommand)
                {
                    // The command leaves its old position and is appended to the end of the other
                    // list, so its order among commands changes, and its display row is the last
                    // inching row.
                    protocolCDC.NormalCommandList.RemoveAt(realIndex);
                    protocolCDC.InchingCommandList.Add(editCommand);
                    chkInching.Checked = true;
                    selectIndex = protocolCDC.InchingCommandList.Count - 1;
                }
                else
                {
                    protocolCDC.InchingCommandList.RemoveAt(realIndex);
                    protocolCDC.NormalCommandList.Add(editCommand);
                    chkTXDRXD.Checked = true;
                    // Same row arithmetic as a new TX/RX command in AddToProtocolCommandList:
                    // after the inching rows when Inching is checked, otherwise the last normal
                    // index.
                    selectIndex = chkInching.Checked ? protocolCDC.InchingCommandList.Count + protocolCDC.NormalCommandList.Count - 1 : protocolCDC.NormalCommandList.Count - 1;
                }

                isCommandTypeChanged = true;
            }
            else if (editCommand.CommandType == CDC.eCommandType.UserInchingCommand)
            {
                protocolCDC.InchingCommandList[realIndex] = editCommand;
            }
            else
            {
                protocolCDC.NormalCommandList[realIndex] = editCommand;
            }

            return isCommandTypeChanged;

        }

        /// <summary>
        /// True when exactly one of the two types is UserInchingCommand, that is when an edit would
        /// move a command between the inching and normal lists; a change between two other types,
        /// such as TXD to RXD, returns false.
        /// </summary>
        public bool IsCommandTypeChangedByInching(CDC.eCommandType oldCommandType, CDC.eCommandType newCommandType)
        {
            return ((oldCommandType != CDC.eCommandType.UserInchingCommand && newCommandType == CDC.eCommandType.UserInchingCommand) ||
                    (oldCommandType == CDC.eCommandType.UserInchingCommand && newCommandType != CDC.eCommandType.UserInchingCommand));
        }
        
        /// <summary>
        /// Applies one data-row action (add, insert, modify, duplicate or delete) to the data list
        /// of the command at display row selectCommandIndex and mirrors it in userListView.
        /// updateCommand returns the command as it ends up, and selectIndex the data row to select.
        /// </summary>
        public void DataListUpdate(ExtendedListView userListView, CDC.ProtocolCDC protocolCDC, int selectProtocolIndex, int selectCommandIndex, int selectDataIndex, ProjectSettingConstants.UpdateMode updateMode, bool isInchingChecked, ref CDC.CommandSettingCDC updateCommand, ref int selectIndex, bool isAlwaysShowInching = false)
        {
            // Reset the row in list view
            int realIndex = -1;
            updateCommand = null;
            List<CDC.CommandSettingCDC> updateList = new List<CDC.CommandSettingCDC>();
            // Resolves the display row to the owning list and index; commandCDC below is at first
            // the same object as updateList[realIndex].
            GetUpdateCommandListAndIndex(protocolCDC, ref updateList, selectCommandIndex, ref realIndex, isInchingChecked, isAlwaysShowInching);

            CDC.CommandSettingCDC commandCDC = updateList[realIndex];

            // The protocol dialogs' data Add inserts, as the row writers take Add for Insert.
            if (updateMode == ProjectSettingConstants.UpdateMode.Add)
            {
                updateMode = ProjectSettingConstants.UpdateMode.Insert;
            }
            if (updateMode == ProjectSettingConstants.UpdateMode.Insert || updateMode == ProjectSettingConstants.UpdateMode.MODIFY)
            {
                // MODIFY edits the row at selectDataIndex; for Insert this value is replaced just
                // below.
                selectIndex = updateMode == ProjectSettingConstants.UpdateMode.Insert ? selectDataIndex + 1 : selectDataIndex;
                if (updateMode == ProjectSettingConstants.UpdateMode.Insert)
                {
                    // A blank constant-character entry is appended at the end of the data list
                    // rather than after selectDataIndex, and it becomes the entry the dialog
                    // edits; with 4 entries selectIndex becomes 4.
                    updateList[realIndex].arrDataSettingCDC.Add(new DataSettingConstCharCDC());
                    selectIndex = updateList[realIndex].arrDataSettingCDC.Count - 1;
                }
                // Tells the command which data entry the dialog works on.
                commandCDC.iCurrentDataSettingIndex = selectIndex;
                DataSettingsDlgHandler dataSettingsDlgHandler = new DataSettingsDlgHandler(commandCDC);
                // The dialog result is read straight after the handler is built.
                if (DialogResult.OK == dataSettingsDlgHandler.DataSettingsDialog.DialogResult)
                {
                    // The command the handler returns replaces the stored one, and its entry at
                    // selectIndex is written to the list view: appended for Insert, replaced in
                    // place for MODIFY.
                    updateList[realIndex] = dataSettingsDlgHandler.CommandSettingCDC;
                    updateCommand = updateList[realIndex];
                    UpdateUserDataListByRow(userListView, updateCommand.arrDataSettingCDC[selectIndex], selectIndex, updateMode);
                }
                else
                {
                    // To cancel changes; the caller sizes the command as it stands
                    updateCommand = commandCDC;
                    if (updateMode == ProjectSettingConstants.UpdateMode.Insert)
                    {
                        //delete the added data[index]
                        updateList[realIndex].arrDataSettingCDC.RemoveAt(selectIndex);
                        // The blank entry added for Insert is removed again, so a cancelled insert
                        // leaves the data list and the selection as they were.
                        selectIndex = selectDataIndex;
                    }
                }             
            }
            else if (updateMode == ProjectSettingConstants.UpdateMode.DUPLICATE)
            {
                // The entry at selectDataIndex is cloned and appended at the end of the data list,
                // not next to the original; the new last row is selected and appended to the list
                // view.
                DataSettingBaseCDC dataSettingBaseCDC = (DataSettingBaseCDC)commandCDC.arrDataSettingCDC[selectDataIndex].Clone();
                commandCDC.arrDataSettingCDC.Add(dataSettingBaseCDC);
                selectIndex = commandCDC.arrDataSettingCDC.Count - 1;
                updateCommand = commandCDC;
                UpdateUserDataListByRow(userListView, updateCommand.arrDataSettingCDC[selectIndex], selectIndex, updateMode);
            }
            else
            {
                //Delete
                commandCDC.arrDataSettingCDC.RemoveAt(selectDataIndex);
                // Any mode other than Add, Insert, MODIFY and DUPLICATE reaches this branch.
                // selectIndex only changes when the removed entry was the last one: it then
                // becomes the new last index, e.g. 2 after removing index 3 of 4, or -1 when the
                // list is left empty.
                if (selectDataIndex >= commandCDC.arrDataSettingCDC.Count)
                {
                    selectIndex = commandCDC.arrDataSettingCDC.Count - 1;
                }
                updateCommand = commandCDC;
                userListView.Items.RemoveAt(selectDataIndex);
                // Rows from the removed index on are renumbered so the numbers stay 1-based and
                // continuous.
                UpdateRowNoForListView(userListView, selectDataIndex);
            }
        }

        /// <summary>
        /// Checks a whole protocol in this order: no commands (only when isNeedCheckCommandEmpty is
        /// set), more than 255 commands, inching in use but no inching command, then each command
        /// of the inching list and then of the normal list. Each of the first three failures shows
        /// its own message box; the result is true only when every check passes.
        /// </summary>
        public bool IsValidUserProtocol(ProtocolCDC protocolCDC, bool isNeedCheckCommandEmpty, ref int errorCommandIndex, ref int errorDataIndex, bool isAlwaysShowInching = false)
        {
            bool isValid = true;
            string errorMessage = string.Empty;
            bool isInchingEnabled = IsProtocolInchingUsed(protocolCDC.InchingUse, isAlwaysShowInching);
            // With inching in use both lists count toward the limit, the same total as
            // GetRealCommandCountOfProtocol; 100 inching plus 156 TX/RX commands gives 256 and
            // fails the 255 limit.
            int normalCount = isInchingEnabled ? protocolCDC.InchingCommandList.Count + protocolCDC.NormalCommandList.Count : protocolCDC.NormalCommandList.Count;
            if (isNeedCheckCommandEmpty && normalCount == 0)
            {
                //command not set
                isValid = false;
                errorMessage = XMLResourceManager.Default.GetMLString("WNV_USERCOMM_INVALID_ERROR1_50") + System.Environment.NewLine + XMLResourceManager.Default.GetMLString("WNV_USERCOMM_INVALID_ERROR2_50");
                MessageBox.Show(errorMessage, XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (normalCount > 255)
            {
                //Reached maximum command count
                isValid = false;
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_MAXIMUM_COMMAND_ERROR_50"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (isInchingEnabled && protocolCDC.InchingCommandList.Count == 0)
            {
                //Inching command is not setting
                isValid = false;
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_CONFIG_INCHING_COMMAND_ERROR_50"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (isInchingEnabled)
                {
                    isValid = isVaildUserCommandList(protocolCDC.InchingCommandList, ref errorCommandIndex, ref errorDataIndex);
                }

                if (isValid)
                {
                    isValid = isVaildUserCommandList(protocolCDC.NormalCommandList, ref errorCommandIndex, ref errorDataIndex);
                    // isVaildUserCommandList counts from 0 within the normal list, so the inching
                    // count is added to turn it into a display row: a failure at normal command 1
                    // behind 3 inching commands reports row 4.
                    if (!isValid & isInchingEnabled)
                        errorCommandIndex = errorCommandIndex + protocolCDC.InchingCommandList.Count;
                }
            }

            return isValid;
        }


        //Protocol Command List
        public bool isVaildUserCommandList(List<CDC.CommandSettingCDC> commandList, ref int errorCommandIndex, ref int errorDataIndex)
        {
            // Runs four checks on each command in order and stops at the first failure.
            // errorCommandIndex counts the commands that passed, so on failure it is the index of
            // the failing command and on success it equals the list count; an empty list returns
            // true with both indexes 0.
            bool isValid = true;
            errorCommandIndex = 0;
            // errorDataIndex is only set by IsVariableDeviceFollowedByConstant, which resets it to
            // -1, so a failure in the first two checks leaves it 0 for the first command and -1
            // for a later one.
            errorDataIndex = 0;

            foreach (CDC.CommandSettingCDC command in commandList)
            {
                isValid = IsDataExistsInUserCommand(command);
                if (!isValid)
                {
                    break;
                }

                isValid = IsBCCVaildInUserCommand(command);
                if (!isValid)
                {
                    break;
                }

                isValid = IsVariableDeviceFollowedByConstant(command, ref errorDataIndex);
                if (!isValid)
                {
                    break;
                }

                //v1.1.0.4 - supports sub-command hex - get the command size with variable device data.
                isValid = ProtocolManager.ValidateCommandDataSize(command.CommandType, command);
                if (!isValid)
                {
                    break;
                }
                errorCommandIndex = errorCommandIndex + 1;

            }

            return isValid;
        }

        //BCC can't be at first tob
        public bool IsBCCVaildInUserCommand(CDC.CommandSettingCDC command)
        {
            // Fails with a message box when the command's first data entry is a BCC entry; an
            // empty data list passes here, and in isVaildUserCommandList it has already been
            // rejected by IsDataExistsInUserCommand.
            bool isValid = true;
            if (command.arrDataSettingCDC.Count > 0 &&
                command.arrDataSettingCDC[0].DataSettingType == CDC.eDataSettingType.E_DATA_SETTING_TYPE_BCC)
            {
                isValid = false;
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DATA_BCC_INVALID_ERROR_50"), XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return isValid;
        }

        //VariableDevice must be follow by constant
        public bool IsVariableDeviceFollowedByConstant(CDC.CommandSettingCDC command, ref int errorIndex)
        {
            // Only RXD commands are checked: a variable device entry whose CheckVariable is
            // checked must be followed by a TEXT_STRING or INVARIABLE_LENGTH entry. Each entry is
            // compared with the next, so the loop stops one short of the end and the last entry is
            // never examined. errorIndex stays -1 unless a breach is found, then holds its data
            // index, and only that first breach shows a message.
            bool isValid = true;
            int dataCount = command.arrDataSettingCDC.Count();
            errorIndex = -1;
            for (int index = 0; index < dataCount - 1; index++)
            {
                if (CDC.eCommandType.UserRXDCommand == command.CommandType)
                {
                    //Rule1:only effect by RXD command
                    //Rule2.the next command is vailid : but not TXD constant or variableDevice size
                    CDC.DataSettingBaseCDC dataSetting = command.arrDataSettingCDC[index];
                    if (CDC.eDataSettingType.E_DATA_SETTING_TYPE_VARIABLE_DEVICE == dataSetting.DataSettingType)
                    {
                        CDC.DataSettingVariableDeviceCDC dataSettingVariableDevice = new CDC.DataSettingVariableDeviceCDC();
                        dataSettingVariableDevice = (CDC.DataSettingVariableDeviceCDC)command.arrDataSettingCDC[index];
                        CDC.eDataSettingType nextCommandType = command.arrDataSettingCDC[index + 1].DataSettingType;
                        if (CDC.eCheckState.E_CHECKED == dataSettingVariableDevice.CheckVariable && nextCommandType != CDC.eDataSettingType.TEXT_STRING && nextCommandType != CDC.eDataSettingType.INVARIABLE_LENGTH)
                        {
                            errorIndex = index;
                            isValid = false;
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DATA_INVALID_COMMAND_SIZE_ERROR_50"), XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_LISTPROTOCOL_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break; //Get the first one error
                        }
                    }
                }
            }

            return isValid;
        }

        //Dataitems more than one items
        public bool IsDataExistsInUserCommand(CDC.CommandSettingCDC command)
        {
            // Fails with a message box when the command has no data entries.
            bool isValid = true;
            if (command.arrDataSettingCDC.Count <= 0)
            {
                isValid = false;
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_COMMAND_LIST_BLANK_50"), XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return isValid;
        }

        /// <summary>
        /// Applies the single-protocol clean-up below to every protocol in the list.
        /// </summary>
        public void ClearDummyInchingCommandForUserProtocol(ref List<CDC.ProtocolCDC> protocolCDCList, bool isAlwaysShowInching = false)
        {
            foreach (CDC.ProtocolCDC protocolCDC in protocolCDCList)
            {
                ClearDummyInchingCommandForUserProtocol(protocolCDC, isAlwaysShowInching);
            }            
        }

        /// <summary>
        /// Since WindO/I-NV models do not have Inching switch, the inching command is removed uniformly.
        /// </summary>
        /// <param name="protocolCDC"></param>
        /// <param name="isAlwaysShowInching"></param>
        public void ClearDummyInchingCommandForUserProtocol(CDC.ProtocolCDC protocolCDC, bool isAlwaysShowInching = false)
        {
            // Empties the inching list of a protocol whose inching is not in use; while inching is
            // off the other methods here neither show nor count those commands.
            if (!IsProtocolInchingUsed(protocolCDC.InchingUse, isAlwaysShowInching) && protocolCDC.InchingCommandList.Count > 0)
            {
                protocolCDC.InchingCommandList.Clear();
            }
        }

        //First or Last recordset position can't be shift
        public void CommandListPositionShift(ExtendedListView commandListView, CDC.ProtocolCDC protocolCDC, FTPMoveAction moveAction, bool isInchingChecked, ref int selectCommandIndex, bool isAlwaysShowInching = false, bool isInvokeFromProtocol = false)
        {
            // Swaps the selected command with its neighbour above or below within the same list
            // and rewrites both rows. The neighbour must exist in that list: with inching rows
            // shown, the first TX/RX command has real index 0 and the last inching command the
            // last inching index, so neither can cross into the other block.
            int realIndex = -1;

            int oldSelectCommandIndex = selectCommandIndex;

            List<CDC.CommandSettingCDC> updateList = new List<CDC.CommandSettingCDC>();
            WNVManager.Default.GetUpdateCommandListAndIndex(protocolCDC, ref updateList, selectCommandIndex, ref realIndex, isInchingChecked, isAlwaysShowInching);

            int changeIndex = (moveAction == FTPMoveAction.MoveUp) ? realIndex - 1 : realIndex + 1;
            // The display row moves by one as well and is returned in selectCommandIndex, so the
            // selection follows the moved command.
            selectCommandIndex = (moveAction == FTPMoveAction.MoveUp) ? selectCommandIndex - 1 : selectCommandIndex + 1;

            CDC.CommandSettingCDC tmpCommand = (CDC.CommandSettingCDC)updateList[realIndex].Clone();
            updateList[realIndex] = (CDC.CommandSettingCDC)updateList[changeIndex].Clone();
            updateList[changeIndex] = tmpCommand;

            // Both rows are rebuilt in place with MODIFY: the old display row now shows the
            // neighbour and the new one shows the moved command.
            UpdateUserCommandListByRow(commandListView, updateList[realIndex], oldSelectCommandIndex, ProjectSettingConstants.UpdateMode.MODIFY, protocolCDC.InchingUse, isAlwaysShowInching, isInvokeFromProtocol);
            UpdateUserCommandListByRow(commandListView, updateList[changeIndex], selectCommandIndex, ProjectSettingConstants.UpdateMode.MODIFY, protocolCDC.InchingUse, isAlwaysShowInching, isInvokeFromProtocol);
        }

        //First or Last recordset position can't be shift
        public void DataListPositionShift(ExtendedListView userListView, CDC.ProtocolCDC protocolCDC, FTPMoveAction moveAction, bool isInchingChecked, int selectCommandIndex, ref int selectDataIndex, bool isAlwaysShowInching = false)
        {
            // Reset the row in list view
            int realIndex = -1;

            // Swaps the selected data entry of the command at display row selectCommandIndex with
            // the entry above or below, rewrites both rows and moves selectDataIndex to the new
            // position. The neighbour index must lie inside the data list, so the first entry
            // cannot move up nor the last one down.
            List<CDC.CommandSettingCDC> updateList = new List<CDC.CommandSettingCDC>();
            WNVManager.Default.GetUpdateCommandListAndIndex(protocolCDC, ref updateList, selectCommandIndex, ref realIndex, isInchingChecked, isAlwaysShowInching);

            CDC.CommandSettingCDC commandCDC = updateList[realIndex];

            int changeIndex = (moveAction == FTPMoveAction.MoveUp) ? selectDataIndex - 1 : selectDataIndex + 1;

            DataSettingBaseCDC tmpDataSettingBaseCDC = (DataSettingBaseCDC)commandCDC.arrDataSettingCDC[selectDataIndex].Clone();
            commandCDC.arrDataSettingCDC[selectDataIndex] = (DataSettingBaseCDC)commandCDC.arrDataSettingCDC[changeIndex].Clone();
            commandCDC.arrDataSettingCDC[changeIndex] = tmpDataSettingBaseCDC;

            UpdateUserDataListByRow(userListView, commandCDC.arrDataSettingCDC[selectDataIndex], selectDataIndex, ProjectSettingConstants.UpdateMode.MODIFY);
            UpdateUserDataListByRow(userListView, commandCDC.arrDataSettingCDC[changeIndex], changeIndex, ProjectSettingConstants.UpdateMode.MODIFY);
            selectDataIndex = changeIndex;
        }

        /// <summary>
        /// True when inching use differs between the two InchingUse values, in either direction,
        /// judged under the same OI type and isAlwaysShowInching setting.
        /// </summary>
        public bool IsInchingUseChanged(string previous, string current, bool isAlwaysShowInching = false)
        {
            bool changed = false;

            if (!IsProtocolInchingUsed(previous, isAlwaysShowInching))
            {
                changed = IsProtocolInchingUsed(current, isAlwaysShowInching);
            }
            else
            {
                changed = !IsProtocolInchingUsed(current, isAlwaysShowInching);
            }

            return changed;
        }

        /// <summary>
        /// Builds one command row and places it in commandListView. Its columns are row number
        /// (index + 1), command type, the membrane switch as F plus its number when inching is in
        /// use, trigger type, input condition, completed device, status device, comment and command
        /// size; the optional column shifts every later one by one, which UpdateCommandSize depends
        /// on.
        /// </summary>
        public void UpdateUserCommandListByRow(ExtendedListView commandListView, CDC.CommandSettingCDC command, int index, ProjectSettingConstants.UpdateMode updateMode, string inchingUse, bool isAlwaysShowInching = false, bool isInvokeFromProtocol = false)
        {
            ListViewItem item = new ListViewItem((index + 1).ToString());
            string text = string.Empty;
            string maxCodeLabel = XMLResourceManager.Default.GetMLString("WNV_COMMAND_MAX_CODE_50");
            if (command.CommandType == CDC.eCommandType.UserTXDCommand)
            {
                text = XMLResourceManager.Default.GetMLString("WNV_COMMAND_TXD_DATA_50");
            }
            else if (CDC.eCommandType.UserRXDCommand == command.CommandType)
            {
                text = XMLResourceManager.Default.GetMLString("WNV_COMMAND_RXD_DATA_50");
            }
            else if (CDC.eCommandType.UserInchingCommand == command.CommandType)
            {
                text = XMLResourceManager.Default.GetMLString("WNV_USERCOMM_INCHING_50");
            }
            item.SubItems.Add(text);

            if (IsProtocolInchingUsed(inchingUse, isAlwaysShowInching))
            {
                // Non-inching commands get an empty cell so the columns line up the same on every
                // row.
                text = command.CommandType == CDC.eCommandType.UserInchingCommand ? "F" + command.MembraneSwitch.ToString() : string.Empty;
                item.SubItems.Add(text);
            }

            // Display value - Trigger condition
            CDC.TriggerConditionSettingCDC tcmCDC = new TriggerConditionSettingCDC();
            // Trigger settings come from the TriggerConditionManager when called from the
            // protocol, otherwise from the temporary map held by WNVScreenEntityManager.
            if (isInvokeFromProtocol)
            {
                tcmCDC = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(command.objTriggerConditionCDC.DeviceORTriggerCondtnID);
                // If the trigger condition is "None", keep the set value.
                if (CDC.eTriggerType.NONE != tcmCDC.InputTriggerType)
                {
                    // For any trigger type other than NONE, the condition shown is replaced by the
                    // script text built from the trigger ID; NONE keeps the stored condition.
                    tcmCDC.InputCondition = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionScript(command.objTriggerConditionCDC.DeviceORTriggerCondtnID, true);
                }
            }
            else
            {
                tcmCDC = WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(command.objTriggerConditionCDC);
                // If the trigger condition is "None", keep the set value.
                if (CDC.eTriggerType.NONE != tcmCDC.InputTriggerType)
                {
                    tcmCDC.InputCondition = WNVScreenEntityManager.Default.GetTriggerConditionScriptForTempMap(command.objTriggerConditionCDC.DeviceORTriggerCondtnID, true);
                }
            }

            // Trigger type
            text = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(tcmCDC.InputTriggerType);
            item.SubItems.Add(text);
            // Input condition
            text = tcmCDC.InputCondition;
            item.SubItems.Add(text);

            //Display value - Completed Device
            text = string.IsNullOrEmpty(command.strCompletedDeviceName) ? string.Empty : NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(command.strCompletedDeviceName, true);
            item.SubItems.Add(text);

            //Display value - Status Device
            text = string.IsNullOrEmpty(command.strStatusDeviceName) ? string.Empty : NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(command.strStatusDeviceName, true);
            item.SubItems.Add(text);

            //Display value - Comment
            text = string.IsNullOrEmpty(command.strComment) ? string.Empty : command.strComment;
            item.SubItems.Add(text);

            //Display value  - Command size
            text = GetUserDataCommandSize(command);
            item.SubItems.Add(text);

            // Add and Insert append when index is one past the last row, otherwise they insert and
            // renumber every row from index on, because the rows behind it have moved down.
            if (updateMode == ProjectSettingConstants.UpdateMode.Insert || updateMode == ProjectSettingConstants.UpdateMode.Add)
            {
                if (index == commandListView.Items.Count)
                {
                    commandListView.Items.Add(item);
                }
                else
                {
                    commandListView.Items.Insert(index, item);
                    UpdateRowNoForListView(commandListView, index);
                }
            }
            else if (updateMode == ProjectSettingConstants.UpdateMode.MODIFY)
            {
                // MODIFY replaces the row at index, which must already exist; any mode not handled
                // here builds the row without placing it.
                commandListView.Items[index] = item;
            }
            else if (updateMode == ProjectSettingConstants.UpdateMode.INSERTNOUPDATE)
            {
                // only inserted, don't need update Row
                commandListView.Items.Insert(index, item);
            }
        }

        /// <summary>
        /// Rewrites only the size cell of an existing row: it is subitem 8 when the membrane switch
        /// column is present and 7 otherwise, following the column order of
        /// UpdateUserCommandListByRow.
        /// </summary>
        public void UpdateCommandSize(ExtendedListView commandListView, CDC.CommandSettingCDC command, int index, bool isInchingEnabled)
        {
            //update the command size
            string sizeText = GetUserDataCommandSize(command);
            if (isInchingEnabled)
            {
                commandListView.Items[index].SubItems[8].Text = sizeText;
            }
            else
            {
                commandListView.Items[index].SubItems[7].Text = sizeText;
            }
        }

        /// <summary>
        /// Formats the size from ProtocolManager.CalculateCommandSize, cast to short, as plain
        /// digits, or prefixed with the WNV_COMMAND_MAX_CODE_50 text when the command uses a
        /// variable device, so a size of 12 shows as that text followed by 12.
        /// </summary>
        public string GetUserDataCommandSize(CDC.CommandSettingCDC command)
        {
            string maxCodeLabel = XMLResourceManager.Default.GetMLString("WNV_COMMAND_MAX_CODE_50");
            //Display value : the size
            short commandSize = (short)ProtocolManager.CalculateCommandSize(command);  // v1.1.0.4
            string sizeText = string.Empty;
            if (WNVManager.Default.IsVariableDeviceSelected(command))
            {
                sizeText = maxCodeLabel + commandSize;
            }
            else
            {
                sizeText = System.Convert.ToString(commandSize);
            }

            return sizeText;
        }

        /// <summary>
        /// Writes 1-based numbers into the first column from startIndex to the end; after row index
        /// 2 is removed, the row now at index 2 gets 3.
        /// </summary>
        public void UpdateRowNoForListView(ExtendedListView listView, int startIndex)
        {
            for (int index = startIndex; index < listView.Items.Count; index++)
            {
                listView.Items[index].Text = (index + 1).ToString();
            }

        }

        /// <summary>
        /// Update list in specified item index ,parameter[flag] default we update the command first
        /// but if we are only updating the listview item we can use falg  with specified informtion
        /// </summary>
        /// <param name="dataListView"></param>
        /// <param name="dataSettingBaseCDC"></param>
        /// <param name="index"></param>
        /// <param name="updateMode"></param>
        /// <param name="isWriteNumber"></param>
        public void UpdateUserDataListByRow(ExtendedListView dataListView, DataSettingBaseCDC dataSettingBaseCDC, int index, ProjectSettingConstants.UpdateMode updateMode, bool isWriteNumber = true)
        {
            // Builds one data row holding a number and the entry's Command text and places it in
            // dataListView; a null entry leaves the view unchanged. Insert, DUPLICATE and Add
            // always append at the end and use index only for the number, MODIFY replaces the row
            // at index, and other modes place nothing. With isWriteNumber false the number cell is
            // left blank.
            if (dataSettingBaseCDC != null)
            {
                ListViewItem item = null;
                if (isWriteNumber)
                {
                    item = new ListViewItem((index + 1).ToString());
                    item.SubItems.Add(dataSettingBaseCDC.Command);
                }
                else
                {
                    item = new ListViewItem(string.Empty);
                    item.SubItems.Add(dataSettingBaseCDC.Command);
                }

                if (updateMode == ProjectSettingConstants.UpdateMode.Insert || updateMode == ProjectSettingConstants.UpdateMode.DUPLICATE || updateMode == ProjectSettingConstants.UpdateMode.Add)
                {
                    dataListView.Items.Add(item);
                }
                else if (updateMode == ProjectSettingConstants.UpdateMode.MODIFY)
                {
                    dataListView.Items[index] = item;
                }
            }
        }

        /// <summary>
        /// Counts both lists only when inching is in use and the normal list alone otherwise, so
        /// inching commands kept while inching is off are not counted.
        /// </summary>
        public int GetRealCommandCountOfProtocol(CDC.ProtocolCDC protocolCDC, bool isAlwaysShowInching = false)
        {
            int realCommandCount = 0;
            if (!IsProtocolInchingUsed(protocolCDC.InchingUse, isAlwaysShowInching))
            {
                realCommandCount = protocolCDC.NormalCommandList.Count;
            }
            else
            {
                realCommandCount = protocolCDC.InchingCommandList.Count + protocolCDC.NormalCommandList.Count;
            }

            return realCommandCount;
        } 


        /// <summary>
        /// Substitute for normal trigger processing in single sub-command dialog - NOTE : Index device not supported currently.
        /// </summary>
        /// <param name="dataSettingSubCommandHexCDC"></param>
        /// <returns></returns>
        public string FormatCommandForSubCommandHexCDC(DataSettingSubCommandHexCDC dataSettingSubCommandHexCDC)
        {
            // Lists each sub-command as index:'data' followed by a space, then the index device's
            // display address in brackets, all inside << >>; entries 1 with x and 2 with y and a
            // device shown as D give <<1:'x' 2:'y' [D]>>.
            string subCommandString = string.Empty;
            for (int index = 0; index < dataSettingSubCommandHexCDC.SubCommandsArray.Count; index++)
            {
                subCommandString += string.Format("{0}:'{1}' ", dataSettingSubCommandHexCDC.SubCommandsArray[index].Index.ToString(), dataSettingSubCommandHexCDC.SubCommandsArray[index].Data);
            }
            return string.Format("<<{0}[{1}]>>", subCommandString, NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(dataSettingSubCommandHexCDC.strIndexDeviceName, true));
        }

        /// <summary>
        /// Returns true if device does not refer to the WindO/I internal address, or if document is empty and device contains an anomalous value
        /// </summary>
        /// <param name="deviceText"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public bool CheckDeviceEmptyOrInvalid(string deviceText, string filter, string messageTitle, string emptyMessage, string invalidMessage, bool isCDCStoreDevice = false, bool isInternalOnly = false)
        {
            // Calls the overload that also returns the parsed Document and discards that Document,
            // keeping only the result.
            Document parsedDeviceAddress = null;
            return (CheckDeviceEmptyOrInvalid(deviceText, filter, messageTitle, emptyMessage, invalidMessage, out parsedDeviceAddress, isCDCStoreDevice, isInternalOnly));
        }

        /// <summary>
        /// Returns true if device does not refer to the WindO/I internal address, or if document is empty and device contains an anomalous value, or if device is out of range
        /// </summary>
        /// <param name="deviceText"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public bool CheckDeviceEmptyOrInvalidOrOutofRange(string deviceText, string filter, int maxAddressCount, string messageTitle, string emptyMessage, string invalidMessage, string outofRangeMessage, bool isCDCStoreDevice = false, bool isInternalOnly = false)
        {
            // The range check runs only when CheckDeviceEmptyOrInvalid returns true, and it is
            // given the Document that check parsed; otherwise the result is false and no range
            // check is made.
            bool retVal = true;
            Document parsedDeviceAddress = null;

            if (CheckDeviceEmptyOrInvalid(deviceText, filter, messageTitle, emptyMessage, invalidMessage, out parsedDeviceAddress, isCDCStoreDevice, isInternalOnly))
            {
                // Check for device out of range
                retVal = CheckDeviceOutofRange(deviceText, parsedDeviceAddress, maxAddressCount, messageTitle, outofRangeMessage);
            }
            else
            {
                retVal = false;
            }

            return retVal;
        }
        #endregion
    }
}
