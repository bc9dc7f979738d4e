/*
 * Shows the controller's settings dialogs, applies what the user confirms and keeps the project's
 * modified state in step, for both ladder and function block diagram (FBD) programs. Most dialog
 * methods read the current settings from the main program or its PLC and show a dialog. They write
 * back only on acceptance, then mark the project through SetModifiedFlag(-1, true) or a screen
 * manager's flag. Double clicks in monitor mode and the force items of the context menu read the
 * selected element's CurrentValue: index 1 holds the force status and index 0 the value that
 * set/reset toggles. Project members copy a code file and the files beside it into a working
 * folder, read its PLC and program type, and pass it to the ladder or FBD opener.
 * CloseCurrentProject tears down views, symbol tables and docks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using FBD.CommonEnumerations;
using FBCommonInterfaces;

using WindOINV4.WCFNetNamedPipeService;

using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.CommunicationManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager;
using WindLDR.ScreenEntityManager;

using Enums = WindLDR.Globals.Enums;
using Objects = WindLDR.Globals.Objects;

namespace WINDLDR
{
    public partial class MainController
    {
        /// <summary>
        /// Delegates to the ladder screen manager, which tracks the flag per ladder diagram ID; the
        /// FBD screen manager is not consulted here.
        /// </summary>
        public bool GetModifiedFlag(int a_LadderDiagramID)
        {
            return mainForm.ScreenManager.GetModifiedFlag(a_LadderDiagramID);
        }

        /// <summary>
        /// Writes the string form of true ("True") into data and returns true when the project has
        /// unsaved changes. When the project is unmodified, data is left as it was and false is
        /// returned. data must be a StringCDC, or the cast throws.
        /// </summary>
        private bool IsFBDCircuitFileModified(
            ref TCE.ICore.Interfaces.IComSerialize data, ref TCE.ICore.Interfaces.IComSerialize tag)
        {
            bool ret = false;
            if (IsProjectModified())
            {
                ((StringCDC)data).Value = true.ToString();
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Shows the function area settings dialog on the chosen tab. When the dialog returns
        /// settings, they are stored on the PLC, the project is marked modified if they report
        /// IsModified, and dependent state is reconciled: endian handling, web page editor files
        /// and the operand combos.
        /// </summary>
        public void ShowFASDialog(Enums.FASTab selectedTab)
        {
            // Taken before the dialog so the last step can tell whether the extra data register
            // option changed and the operand combos need rebuilding.
            bool bTempFASExtraData = GlobalFunctions.IsEnableExtraDataRegister;

            IDialogManager dialogManager = new dialogManager();

            CommonInterfaces.IProgramEditor programEditor = GetMainProgram();

            WindLDR.CommonInterfaces.RungManagement.IPlc plc = programEditor.GetPlc();
            // fas starts as the PLC's current settings and is replaced by whatever the dialog
            // returns.
            WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings fas = plc.GetFunctionAreaSettings();
            Hashtable hs = programEditor.GetModbusInfo();
            // This starting list is replaced by the editor's own list in both branches below, and
            // the dialog then receives it by ref.
            WindLDR.CommonInterfaces.RungManagement.IRemoteHostList lstRemoteHost =
                new RemoteHostList();
            bool bFunctionEmail = false;

            // Only ladder programs carry email settings, so bFunctionEmail stays false for FBD
            // programs. It becomes true when any email slot reports IsConfigured.
            if (programEditor is WindLDR.CommonInterfaces.RungManagement.ILadder)
            {
                WindLDR.CommonInterfaces.RungManagement.ILadder ladderProgramEditor =
                    (WindLDR.CommonInterfaces.RungManagement.ILadder)programEditor;
                lstRemoteHost = ((CommonInterfaces.IProgramEditor)ladderProgramEditor).RemoteHostList;
                bFunctionEmail = ladderProgramEditor.Emails.IsConfigured.Contains(true);
            }
            else
            {
                lstRemoteHost = ((CommonInterfaces.IProgramEditor)programEditor).RemoteHostList;
            }

            ((dialogManager)dialogManager).NotificationUpdatingBluetoothSettings = () =>
            {
                // Called by the dialog when it updates Bluetooth settings; it marks the active
                // project modified through the same path the other dialogs use.
                SetModifiedFlag(-1, true);
            };

            //show dialog
            fas = dialogManager.ShowFASDialog(
                fas, selectedTab, GlobalFunctions.CurrentPLC, hs, ref lstRemoteHost, bFunctionEmail, mainForm.TagManager);

            // A null result applies nothing, but the extra data register check at the end still
            // runs because it compares a GlobalFunctions property.
            if (fas != null)
            {
                // Flags the instructions that depend on function area settings as modified. This
                // runs before the returned settings object is stored on the PLC.
                programEditor.SetIsModifiedForFASRelatedInstructions();

                plc.SetFunctionAreaSettings(fas);

                // FBD and ladder programs track modification in separate screen managers, so the
                // flag goes to the one matching the current program type, with -1 as the diagram
                // ID in both.
                if (GlobalFunctions.IsFBDProgram())
                {
                    // The modified flag is set only when fas.IsModified is true.
                    if (fas.IsModified)
                        mainForm.FBDScreenManager.SetModifiedFlag(-1, true);
                }
                else
                {
                    if (fas.IsModified)
                        mainForm.ScreenManager.SetModifiedFlag(-1, true);

                    // When the endian upper-word setting changed, rungs with pulse and macro
                    // instructions are rechecked, and then the global state is cleared so a later
                    // call does not repeat the recheck. The cast requires the main program to be a
                    // Ladder.
                    if (GlobalFunctions.IsChangingIsEndianUpperWord)
                    {
                        ((WindLDR.DataClasses.Ladder)programEditor).CheckRungModifiedForPulseAndMacroInstruction();
                        GlobalFunctions.ClearStateOfIsChangingIsEndianUpperWord();
                    }
                }

                // Web page editor files are removed only when both checks fail: the editor/web
                // server pair and the CPU pair. For example, editor used with server enabled skips
                // everything, while editor unused with the CPU server disabled exits the editor
                // and deletes its files. The project window is refreshed for every FC6A PLC type.
                if (GlobalFunctions.IsFC6A(plc.GetPLCType()))
                {
                    if (!fas.IsWebPageEditorUsed() || !fas.IsEnableWebServer())
                    {
                        if (!fas.IsWebPageEditorUsedCPU() || !fas.IsEnableWebServerCPU())
                        {
                            ExitWebPageEditor();
                            DeleteAllWebPageEditorFiles();
                        }
                    }

                    mainForm.ProjectWindow.UpdateWebPageEditor();
                }
            }

            // Rebuilds the operand combos only when the extra data register option differs from
            // the snapshot taken before the dialog; an unchanged option skips the refresh.
            if (bTempFASExtraData != GlobalFunctions.IsEnableExtraDataRegister)
            {
                RefreshWCFOperandCombo();
            }
        }

        /// <summary>
        /// Refreshes the tag comment editor's operand combo. When a WCF communicator is attached,
        /// it also asks that communicator to refresh the combo for the tag file named after the
        /// main program.
        /// </summary>
        protected void RefreshWCFOperandCombo()
        {
            mainForm.TagCommentEditorWindow.RefreshOperandCombo();

            if (mainForm.WCFIComCommunicator != null)
            {
                CommonInterfaces.IProgramEditor programEditor = (CommonInterfaces.IProgramEditor)mainForm.ScreenManager.GetMainProgram();

                // GetFileNameWithoutExtension drops both the folder and the extension, so a main
                // program at some folder with the name proj.ldr sends just proj.tag.
                string strTagFileName = System.IO.Path.GetFileNameWithoutExtension(programEditor.FileName) + ".tag";
                mainForm.WCFIComCommunicator.RefreshOperandCombo(strTagFileName);
            }
        }

        /// <summary>
        /// Edits the Bluetooth settings of one cartridge port. port indexes a three-slot array, so
        /// only 0 to 2 are valid and any other value throws. Returns true and marks the project
        /// modified only when the dialog closes with OK; otherwise nothing is written back.
        /// </summary>
        public bool ShowBluetoothCommunicationCartridgeSettings(int port)
        {
            CommonInterfaces.IProgramEditor programEditor = GetMainProgram();
            WindLDR.CommonInterfaces.RungManagement.ILadder ladderProgramEditor = mainForm.ScreenManager.GetMainProgram();
            WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings fas = programEditor.GetPlc().GetFunctionAreaSettings();

            // All three slots are loaded from the function area settings, even though only
            // bluetoothSettings[port] is shown and written back.
            FAS_FC6A.BluetoothSettings[] bluetoothSettings = new FAS_FC6A.BluetoothSettings[3];

            for (int i = 0; i < bluetoothSettings.Length; i++)
            {
                // Book cut-down and brick types are cast straight to FAS_FC6A. Other types are
                // cast to FAS_FC6A_Book and then viewed as FAS_FC6A, so the same two calls run on
                // either object.
                if (GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
                {
                    FAS_FC6A g = (FAS_FC6A)fas;
                    // Called before GetBluetoothSettings for the same slot. The write path below
                    // uses the reverse pair: SetBluetoothSettings, then
                    // DataMemberToFASBluetoothSettings.
                    g.FASToDataMemberBluetoothSettings(i);
                    bluetoothSettings[i] = g.GetBluetoothSettings(i);
                }
                else
                {
                    FAS_FC6A_Book g = (FAS_FC6A_Book)fas;
                    ((FAS_FC6A)g).FASToDataMemberBluetoothSettings(i);
                    bluetoothSettings[i] = ((FAS_FC6A)g).GetBluetoothSettings(i);

                }
            }

            // The dialog is disposed when the using block ends, on both the cancel and OK returns.
            using (BluetoothCommunicationCartridgeSettingsDialog dialog =
                new BluetoothCommunicationCartridgeSettingsDialog(port, mainForm.TagManager, ladderProgramEditor))
            {
                //Device Name
                dialog.BluetoothDeviceNameSetting = bluetoothSettings[port].DeviceName;

                //Protocol
                if (bluetoothSettings[port].Protocol == FAS_FC6A.BluetoothSettingsProtocol.Maintenance)
                {
                    // The protocol is shown as two exclusive options; any value other than
                    // Maintenance appears as the user protocol.
                    dialog.MaintenanceProtocol = true;
                }
                else
                {
                    dialog.UserProtocol = true;
                }

                //Switching by remote Bluetooth device
                dialog.SwitchingByRemoteBluetoothDevice = bluetoothSettings[port].ConnectionModeSwitch;

                //Paring
                if (bluetoothSettings[port].Paring == FAS_FC6A.BluetoothSettingsParing.PINCode)
                {
                    // PIN code pairing fills the PIN field, and the later branches set flags
                    // instead. A pairing value that none of the first three branches match is
                    // shown as Open.
                    dialog.PINCode = bluetoothSettings[port].PINCode;
                }
                else if (bluetoothSettings[port].Paring == FAS_FC6A.BluetoothSettingsParing.SSPJustWorks)
                {
                    dialog.SSPJustWorks = true;
                }
                else if (bluetoothSettings[port].Paring == FAS_FC6A.BluetoothSettingsParing.SSPKeyboard)
                {
                    dialog.SSPKeyboard = true;
                }
                else
                {
                    dialog.Open = true;
                }

                //Control Register
                dialog.ControlRegister = string.Empty;
                dialog.ControlRelay = string.Empty;

                // Control register and relay are shown only when IsBluetoothSettingCompleted is 1,
                // which the OK path below always sets. Each is the operand prefix followed by a
                // zero-padded four-digit number: Status 12 shows as the data register prefix plus
                // 0012, and 1234 stays 1234.
                if (bluetoothSettings[port].IsBluetoothSettingCompleted == 1)
                {
                    dialog.ControlRegister = GlobalFunctions.GetOperandTypePrefix(Enums.EnumOperandTypes.DataRegister) + bluetoothSettings[port].Status.ToString("D4");

                    dialog.ControlRelay = GlobalFunctions.GetOperandTypePrefix(Enums.EnumOperandTypes.InternalRelay) + bluetoothSettings[port].ConnectionStatus.ToString("D4");
                }


                //Starting connection
                dialog.StartingConnectionFromPLC = bluetoothSettings[port].MakeConnectionFromPLC;

                //Specifying method, Specified data register, and Specified OBMELIO address
                if (bluetoothSettings[port].SpecifyingMethod ==
                    FAS_FC6A.BluetoothSettingsSpecifyingMethod.OBMELIOAddress)
                {
                    // The OBMELIO address method shows the stored remote address. Every other
                    // method shows the data register option and leaves the address field unset.
                    dialog.ValidObmelioAddress = true;
                    dialog.ObmelioAddress = bluetoothSettings[port].RemoteOBMELIOAddress;
                }
                else
                {
                    dialog.ValidDataRegister = true;
                }

                //Notify.
                dialog.NotificationUpdatingBluetoothSettings = () =>
                {
                    SetModifiedFlag(-1, true);
                };

                // Cancel, or any result other than OK, returns false before any slot changes, so
                // the function area settings stay as they were.
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                else
                {
                    //Device Name
                    bluetoothSettings[port].DeviceName = dialog.BluetoothDeviceNameSetting;

                    //Protocol
                    if (dialog.MaintenanceProtocol)
                    {
                        bluetoothSettings[port].Protocol = FAS_FC6A.BluetoothSettingsProtocol.Maintenance;
                    }
                    else
                    {
                        bluetoothSettings[port].Protocol = FAS_FC6A.BluetoothSettingsProtocol.User;
                    }

                    //Switching by remote Bluetooth device
                    bluetoothSettings[port].ConnectionModeSwitch = dialog.SwitchingByRemoteBluetoothDevice;

                    //Paring
                    if (!string.IsNullOrEmpty(dialog.PINCode))
                    {
                        // A non-empty PIN takes precedence over the SSP and Open options, and
                        // every non-PIN mode clears the stored PIN to an empty string.
                        bluetoothSettings[port].PINCode = dialog.PINCode;
                        bluetoothSettings[port].Paring = FAS_FC6A.BluetoothSettingsParing.PINCode;
                    }
                    else if (dialog.SSPJustWorks)
                    {
                        bluetoothSettings[port].PINCode = string.Empty;
                        bluetoothSettings[port].Paring = FAS_FC6A.BluetoothSettingsParing.SSPJustWorks;
                    }
                    else if (dialog.SSPKeyboard)
                    {
                        bluetoothSettings[port].PINCode = string.Empty;
                        bluetoothSettings[port].Paring = FAS_FC6A.BluetoothSettingsParing.SSPKeyboard;
                    }
                    else
                    {
                        bluetoothSettings[port].PINCode = string.Empty;
                        bluetoothSettings[port].Paring = FAS_FC6A.BluetoothSettingsParing.Open;
                    }

                    //Control Register
                    bluetoothSettings[port].IsBluetoothSettingCompleted = 1;
                    // Each register or relay text from the dialog is converted to its numeric
                    // allocation number and stored as uint. Status and ConnectionStatus are the
                    // two values shown again, zero-padded, the next time the dialog opens.
                    bluetoothSettings[port].Status = (uint)GlobalFunctions.GetAllocationNumberValue(dialog.ControlRegisterStatus);
                    bluetoothSettings[port].OwnOBMELIOAddress = (uint)GlobalFunctions.GetAllocationNumberValue(dialog.ControlRegisterOwnOBMELIOAddress);
                    bluetoothSettings[port].ConnectedDeviceMasAddress = (uint)GlobalFunctions.GetAllocationNumberValue(dialog.ControlRegisterConnectedDeviceMasAddress);
                    bluetoothSettings[port].ConnectRemoteOBMELIOAddress = (uint)GlobalFunctions.GetAllocationNumberValue(dialog.ControlRegisterConnectRemoteOBMELIOAddress);
                    bluetoothSettings[port].ConnectionStatus = (uint)GlobalFunctions.GetAllocationNumberValue(dialog.ControlRelay);
                    bluetoothSettings[port].ConnectionTrigger = (uint)GlobalFunctions.GetAllocationNumberValue(dialog.ConnectionTrigger);
                    bluetoothSettings[port].DisconnectionTrigger = (uint)GlobalFunctions.GetAllocationNumberValue(dialog.DisconnectionTrigger);

                    //Starting connection
                    bluetoothSettings[port].MakeConnectionFromPLC = dialog.StartingConnectionFromPLC;

                    //Specifying method, Specified data register, and Specified OBMELIO address
                    if (!string.IsNullOrEmpty(dialog.ObmelioAddress))
                    {
                        // A non-empty OBMELIO address selects the OBMELIO method; an empty one selects the
                        // specified data registers.
                        bluetoothSettings[port].SpecifyingMethod = FAS_FC6A.BluetoothSettingsSpecifyingMethod.OBMELIOAddress;
                        bluetoothSettings[port].RemoteOBMELIOAddress = dialog.ObmelioAddress;
                    }
                    else
                    {
                        // This branch also stores the dialog's address, which is null or empty
                        // here.
                        bluetoothSettings[port].SpecifyingMethod = FAS_FC6A.BluetoothSettingsSpecifyingMethod.SpecifiedDARegisters;
                        bluetoothSettings[port].RemoteOBMELIOAddress = dialog.ObmelioAddress;
                    }


                    //Write FAS
                    if (GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType) || GlobalFunctions.IsUnderFC6ABook(GlobalFunctions.PLCType))
                    {
                        // Stores the edited slot with SetBluetoothSettings, then calls
                        // DataMemberToFASBluetoothSettings for that port. This is the reverse of
                        // the read order above.
                        FAS_FC6A f = (FAS_FC6A)fas;
                        f.SetBluetoothSettings(port, bluetoothSettings[port]);
                        f.DataMemberToFASBluetoothSettings(port);
                    }
                    else
                    {
                        FAS_FC6A_Book f = (FAS_FC6A_Book)fas;
                        ((FAS_FC6A)f).SetBluetoothSettings(port, bluetoothSettings[port]);
                        ((FAS_FC6A)f).DataMemberToFASBluetoothSettings(port);
                    }

                    // The project is marked modified on every OK, even when no field was changed.
                    SetModifiedFlag(-1, true);

                    return true;
                }
            }
        }

        /// <summary>
        /// Shows the expansion data register settings dialog for the main program. The project is
        /// marked modified when settings exist and report SettingsChanged, or when settings existed
        /// before the dialog and are null afterwards.
        /// </summary>
        public void ShowExDataRegisterSettingsDialog()
        {
            IDialogManager dialogManager = new dialogManager();
            try
            {
                CommonInterfaces.IProgramEditor programEditor = GetMainProgram();
                // Only whether settings existed before the dialog matters here; a non-null value
                // is what identifies a removal afterwards.
                WindLDR.CommonInterfaces.IExpansionDataRegisterSettings beforeExDataRegisterSettings = null;
                if (programEditor.ExDataRegisterSettings != null)
                {
                    beforeExDataRegisterSettings = programEditor.ExDataRegisterSettings;
                }
                dialogManager.ShowExDataRegisterSettingsDialog(programEditor);

                // && binds tighter than ||, so this reads as (exists and changed) or (now null and
                // was set). A project with no settings before and none after stays unmodified.
                if (programEditor.ExDataRegisterSettings != null && programEditor.ExDataRegisterSettings.SettingsChanged
                    || programEditor.ExDataRegisterSettings == null && beforeExDataRegisterSettings != null)
                {
                    SetModifiedFlag(-1, true);

                }
            }
            catch (System.Exception ex)
            {
                // Any exception from the dialog or the checks goes back to the caller without
                // marking the project modified.
                throw ex;
            }
        }


        /// <summary>
        /// Gets the index of the rung for the mouse position which is about
        /// to be moved.
        /// </summary>
        /// <param name="ladderDiagramID">index of the ladder diagram</param>
        /// <param name="clientRectangle">dimensions of the ladder diagram</param>
        /// <param name="mousePoint">position of the rung which is about to be moved</param>
        /// <returns>index of the rung to be moved</returns>
        public int GetRungIndexForCommentArea(int ladderDiagramID,
            System.Drawing.Rectangle clientRectangle, System.Drawing.Point mousePoint)
        {
            // The screen manager hit-tests in ladder coordinates, so the mouse point is first
            // converted from screen coordinates against the diagram's client rectangle.
            mousePoint = CoordinatesConverstion.ScreenPointToLadderPoint(mousePoint, clientRectangle);
            return mainForm.ScreenManager.GetRungIndexForCommentArea
                (ladderDiagramID, clientRectangle, mousePoint);
        }

        /// <summary>
        /// Gets the index of the rung seperator for the mouse position which is about
        /// to be moved.
        /// </summary>
        /// <param name="ladderDiagramID">Index of the ladder diagram</param>
        /// <param name="clientRectangle">Dimensions of the ladder diagram</param>
        /// <param name="mousePoint">Position of the rung seperator which is about to be moved</param>
        /// <returns>Index of the rung to be moved</returns>
        public int GetRungIndexForRungSeperator(int ladderDiagramID, System.Drawing.Rectangle clientRectangle,
                                                 System.Drawing.Point mousePoint)
        {
            // Same screen-to-ladder conversion as for the comment area, applied before the
            // separator hit test.
            mousePoint = CoordinatesConverstion.ScreenPointToLadderPoint(mousePoint, clientRectangle);
            return mainForm.ScreenManager.GetRungIndexForRungSeperator(ladderDiagramID, clientRectangle, mousePoint);
        }



        /// <summary>
        /// Needs a live PLC connection: when MakeConnectionWithPLC(true) fails, the dialog is not
        /// shown. The monitor/simulation manager built on the current protocol is passed to the
        /// dialog.
        /// </summary>
        private void ShowASInterfaceMasterDialog()
        {
            if (!MakeConnectionWithPLC(true))
            {
                return;
            }

            IDialogManager dialogManager = new dialogManager();
            WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager monitorSimMgr =
                new MonitorSimulationMgr(protocol);
            dialogManager.ShowConfigureASInterfaceMasterDialog(monitorSimMgr);

            // The connection is closed only if one is still held after the dialog returns.
            if (connection != null)
            {
                CloseConnectionWithPLC();
            }
        }


        /// <summary>
        /// Shows dialog for PLC List
        /// </summary>
        public void ShowPLCList()
        {
            // Partial protection is offered only for ladder programs on VISION PLCs with at least
            // one part-protected rung. The && chain tests for FBD first, so the ILadder cast never
            // runs for FBD programs.
            bool enablePartialProtect = false;
            CommonInterfaces.IProgramEditor programEditor = GetMainProgram();
            if (!GlobalFunctions.IsFBDProgram() && GlobalFunctions.PLCType == Enums.EnumPLCTypes.VISION &&
                ((WindLDR.CommonInterfaces.RungManagement.ILadder)programEditor).PartProtectedRung > 0)
            {
                enablePartialProtect = true;
            }

            IDialogManager dialogManager = new dialogManager();
            // ChangePLC is attached before the list is shown, so any UpdateScreen raised by the
            // dialog reaches it.
            dialogManager.UpdateScreen += ChangePLC;

            dialogManager.ShowPLCList(enablePartialProtect);

            //If the Main Program window is active then I have to do this 
            //thing to set the focus to main window so that the simulation
            //and monitor can be performed once the dialog exits. 

            if (mainForm.GetActiveDocument() != null)
            {
                // Returns native focus to the active document's window after the list closes; this
                // is skipped when no document is open.
                User32.SetFocus(((Control)mainForm.GetActiveDocument()).Handle);
            }
        }


        /// <summary>
        /// Handles the double click event of a selected block
        /// </summary>
        public void HandleDoubleClickEventForMonitorSimulation()
        {
            // In FBD programs the selected function block decides the action; in ladder programs
            // the selected rung element does.
            if (GlobalFunctions.IsFBDProgram())
            {
                ICircuitDiagramView selectedView = mainForm.FBDScreenManager.GetSelectedView(-1);
                selectedView.GetSelectedElements();
                // Requires a selected circuit element that is a function block; its device address
                // is the operand used for forcing.
                IFunctionBlock functionBlock = selectedView.GetSelectedCircuitElement().AsFunctionBlock;
                string operand = functionBlock.GetDeviceAddress();
                Enums.EnumOperandTypes type = GlobalFunctions.GetOperandType(operand);

                if (functionBlock.FunctionBlockType == FBType.INPUT ||
                    functionBlock.FunctionBlockType == FBType.OUTPUT)
                {
                    // Input and output blocks do nothing outside monitoring or without force
                    // support. The function block types below are set or reset in any mode.
                    if (mainForm.EditorMode == Enums.EnumEditorMode.Monitor && mainForm.ForceSupported)
                    {
                        // When ForceStatus is 3, a forced block toggles its force: forced ON
                        // becomes forced OFF, and any other forced state becomes forced ON. An
                        // unforced block is set or reset instead. With any other ForceStatus the
                        // block is always set or reset.
                        if (Objects.GlobalObjects.ForceStatus == 3)
                        {
                            if (functionBlock.CurrentValue[1] != (uint)Enums.ForceStatus.NotForced)
                            {
                                if (functionBlock.CurrentValue[1] == (uint)Enums.ForceStatus.ForceON)
                                {
                                    monitorSimulationManager.ForceOff(operand);
                                }
                                else
                                {
                                    monitorSimulationManager.ForceOn(operand);
                                }
                            }
                            else
                            {
                                SetResetSelectedBlock(functionBlock);
                            }
                        }
                        else
                        {
                            SetResetSelectedBlock(functionBlock);
                        }
                    }
                }
                else if (functionBlock.FunctionBlockType == FBType.BmmFunctionBlock
                    || functionBlock.FunctionBlockType == FBType.BoolFunctionBlock
                    || functionBlock.FunctionBlockType == FBType.OnOffFunctionBlock)
                {
                    // These three block types are set or reset without checking the editor mode or
                    // force support.
                    SetResetSelectedBlock(functionBlock);
                }
            }
            else
            {
                // The rung comes from the program's current rung index, while the element comes
                // from the active page's selection.
                WindLDR.CommonInterfaces.RungManagement.ILadder programEditor = mainForm.ScreenManager.GetMainProgram();
                int currentRungIndex = programEditor.CurrentRungIndex;

                WindLDR.CommonInterfaces.RungManagement.IRung rung = programEditor.GetRung(currentRungIndex);
                WindLDR.CommonInterfaces.RungManagement.IRungElement rungElement = null;

                // If the active document is not a ladder editor page, the element stays null and
                // the method returns below.
                if (mainForm.GetActiveDocument() is LadderEditorPage)
                {
                    rungElement = mainForm.ScreenManager.GetSelectedRungElement
                        (((LadderEditorPage)(mainForm.GetActiveDocument())).DiagramID);
                }

                // Double clicks on a commented-out rung do nothing, even on an element that could
                // otherwise be forced.
                if (rung.IsRungCommented())
                {
                    return;
                }

                // An empty selection, a line element or a box element gets no double-click action.
                if (rungElement == null ||
                    rungElement is WindLDR.DataClasses.Instructions.LineElements.LineElement ||
                    rungElement is WindLDR.DataClasses.Instructions.BoxElements.BoxElement)
                {
                    return;
                }
                else if (rungElement is WindLDR.DataClasses.Instructions.SingleInputElements.SingleInputElement)
                {
                    string operand = rungElement.GetOperand(0).AllocationNumber;
                    Enums.EnumOperandTypes type = GlobalFunctions.GetOperandType(operand);
                    // Force toggling needs all of these: ForceStatus is 3, forcing is supported,
                    // and the operand is an input or output relay that is already forced. It then
                    // returns early and skips the normal handling. Every other single input case,
                    // including an unforced relay, falls through to HandleDoublClickEvent.
                    if (Objects.GlobalObjects.ForceStatus == 3 && mainForm.ForceSupported)
                    {
                        if (type == Enums.EnumOperandTypes.OutputRelay || type == Enums.EnumOperandTypes.InputRelay)
                        {
                            if (rungElement.CurrentValue[1] !=
                                     (uint)Enums.ForceStatus.NotForced)
                            {
                                if (rungElement.CurrentValue[1] ==
                                    (uint)Enums.ForceStatus.ForceON)
                                {
                                    monitorSimulationManager.ForceOff(operand);
                                }
                                else
                                {
                                    monitorSimulationManager.ForceOn(operand);
                                }
                                return;
                            }
                        }
                    }
                    monitorSimulationManager.HandleDoublClickEvent();
                }
                else
                {
                    // Every remaining element type opens the monitor instruction dialog.
                    ShowMonitorInstructionDialog();
                }
            }
        }

        /// <summary>
        /// A CurrentValue[0] of 1 calls SetResetSelectedBlockElement with false, 0 calls it with
        /// true, and any other value leaves the block unchanged.
        /// </summary>
        private void SetResetSelectedBlock(IFunctionBlock entity)
        {
            if (entity.CurrentValue[0] == 1)
            {
                SetResetSelectedBlockElement(entity, false);
            }
            else if (entity.CurrentValue[0] == 0)
            {
                SetResetSelectedBlockElement(entity, true);
            }
        }

        /// <summary>
        /// Prepares the FBD context menu. Set and reset are enabled first. Then, for BOOLEAN and
        /// BIT blocks on force-capable PLCs, the force items are shown and adjusted by the block's
        /// force status in CurrentValue[1].
        /// </summary>
        private void SetForceIOContextMenuForFBD()
        {
            mainForm.ToolBarService.EnableDisableContextMenuItem("setValue", true);
            mainForm.ToolBarService.EnableDisableContextMenuItem("resetValue", true);

            if (mainForm.ForceSupported)
            {
                IFunctionBlock functionBlock = mainForm.FBDScreenManager.GetSelectedView(-1).GetSelectedCircuitElement().AsFunctionBlock;
                if (functionBlock.FunctionBlockType == FBType.BOOLEAN ||
                    functionBlock.FunctionBlockType == FBType.BIT)
                {
                    Enums.ForceStatus forceStatus = (Enums.ForceStatus)functionBlock.CurrentValue[1];

                    switch (forceStatus)
                    {
                        // An unforced block shows all three force items with release disabled, and
                        // keeps set and reset enabled.
                        case Enums.ForceStatus.NotForced:
                            ShowHideContextMenuItem("forceOn", true);
                            ShowHideContextMenuItem("forceOff", true);
                            ShowHideContextMenuItem("forceRelease", true);
                            mainForm.ToolBarService.EnableDisableContextMenuItem("forceRelease", false);
                            mainForm.ToolBarService.EnableDisableContextMenuItem("setValue", true);
                            mainForm.ToolBarService.EnableDisableContextMenuItem("resetValue", true);
                            break;
                        case Enums.ForceStatus.ForceON:
                        case Enums.ForceStatus.ForceOFF:
                            ShowHideContextMenuItem("forceOn", true);
                            ShowHideContextMenuItem("forceOff", true);
                            ShowHideContextMenuItem("forceRelease", true);

                            // Forced blocks lose set and reset only when ForceStatus is 3. A force
                            // status outside these three cases leaves the menu with set and reset
                            // enabled.
                            if (Objects.GlobalObjects.ForceStatus == 3)
                            {
                                mainForm.ToolBarService.EnableDisableContextMenuItem("setValue", false);
                                mainForm.ToolBarService.EnableDisableContextMenuItem("resetValue", false);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Ladder counterpart of the FBD menu setup. Eligibility comes from the element's coil
        /// type, the force items need an input or output relay operand, and the force status comes
        /// from the element's CurrentValue[1].
        /// </summary>
        private void SetForceIOContextMenu(WindLDR.CommonInterfaces.RungManagement.IRungElement rungElement)
        {
            int coilType = rungElement.GetCoilType();

            // Only the single input elements get force or set/reset entries. Other
            // elements leave the menu unchanged.
            if (coilType == WindLDR.Globals.Constants.CoilTypes.Out ||
                coilType == WindLDR.Globals.Constants.CoilTypes.Set ||
                coilType == WindLDR.Globals.Constants.CoilTypes.Reset ||
                coilType == WindLDR.Globals.Constants.CoilTypes.NormallyOpen ||
                coilType == WindLDR.Globals.Constants.CoilTypes.OutN ||
                coilType == WindLDR.Globals.Constants.CoilTypes.NormallyClosed)
            {
                // The active document must be a LadderEditorPage here, or the cast throws.
                int diagramID = ((LadderEditorPage)(mainForm.GetActiveDocument())).DiagramID;
                WindLDR.CommonInterfaces.TagManager.ISymbolTable activeOperandListView = mainForm.TagManager.GetSymbolTable(diagramID);

                mainForm.ToolBarService.EnableDisableContextMenuItem("setValue", true);
                mainForm.ToolBarService.EnableDisableContextMenuItem("resetValue", true);

                if (mainForm.ForceSupported)
                {
                    Enums.EnumOperandTypes operandType = GlobalFunctions.GetOperandType(rungElement.GetOperand(0).AllocationNumber);

                    if (operandType == Enums.EnumOperandTypes.OutputRelay ||
                         operandType == Enums.EnumOperandTypes.InputRelay)
                    {
                        Enums.ForceStatus forceStatus = (Enums.ForceStatus)rungElement.CurrentValue[1];

                        switch (forceStatus)
                        {
                            case Enums.ForceStatus.NotForced:
                                ShowHideContextMenuItem("forceOn", true);
                                ShowHideContextMenuItem("forceOff", true);
                                ShowHideContextMenuItem("forceRelease", true);
                                mainForm.ToolBarService.EnableDisableContextMenuItem("forceRelease", false);
                                break;
                            case Enums.ForceStatus.ForceON:
                            case Enums.ForceStatus.ForceOFF:
                                ShowHideContextMenuItem("forceOn", true);
                                ShowHideContextMenuItem("forceOff", true);
                                ShowHideContextMenuItem("forceRelease", true);

                                if (Objects.GlobalObjects.ForceStatus == 3)
                                {
                                    mainForm.ToolBarService.EnableDisableContextMenuItem("setValue", false);
                                    mainForm.ToolBarService.EnableDisableContextMenuItem("resetValue", false);
                                }
                                break;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Variant that shows the force items under the given parent item. In comment mode it edits
        /// the online submenu of the main context menu directly instead of going through the
        /// toolbar service. Operands that are not input or output relays hide all three force items
        /// in that online submenu.
        /// </summary>
        private void SetForceIOContextMenu(DevComponents.DotNetBar.ButtonItem parentItem, WindLDR.CommonInterfaces.RungManagement.IRungElement rungElement)
        {
            int coilType = rungElement.GetCoilType();

            if (coilType == WindLDR.Globals.Constants.CoilTypes.Out ||
                coilType == WindLDR.Globals.Constants.CoilTypes.Set ||
                coilType == WindLDR.Globals.Constants.CoilTypes.Reset ||
                coilType == WindLDR.Globals.Constants.CoilTypes.NormallyOpen ||
                coilType == WindLDR.Globals.Constants.CoilTypes.OutN ||
                coilType == WindLDR.Globals.Constants.CoilTypes.NormallyClosed)
            {
                int diagramID = ((LadderEditorPage)(mainForm.GetActiveDocument())).DiagramID;

                mainForm.ToolBarService.EnableDisableContextMenuItem("setValue", true);
                mainForm.ToolBarService.EnableDisableContextMenuItem("resetValue", true);

                if (mainForm.ForceSupported)
                {
                    Enums.EnumOperandTypes operandType = GlobalFunctions.GetOperandType(rungElement.GetOperand(0).AllocationNumber);

                    if (operandType == Enums.EnumOperandTypes.OutputRelay ||
                         operandType == Enums.EnumOperandTypes.InputRelay)
                    {
                        Enums.ForceStatus forceStatus = (Enums.ForceStatus)rungElement.CurrentValue[1];

                        switch (forceStatus)
                        {
                            case Enums.ForceStatus.NotForced:
                                ShowHideContextMenuItem(parentItem, "forceOn", true);
                                ShowHideContextMenuItem(parentItem, "forceOff", true);
                                ShowHideContextMenuItem(parentItem, "forceRelease", true);
                                // In comment mode, release is disabled in the online submenu; in
                                // other modes it is disabled through the toolbar service.
                                if (mainForm.EditorMode == Enums.EnumEditorMode.Comment)
                                {
                                    mainForm.MainContextMenu.SubItems["online"].SubItems["forceRelease"].Enabled = false;
                                }
                                else
                                {
                                    mainForm.ToolBarService.EnableDisableContextMenuItem("forceRelease", false);
                                }
                                break;
                            case Enums.ForceStatus.ForceON:
                            case Enums.ForceStatus.ForceOFF:
                                ShowHideContextMenuItem(parentItem, "forceOn", true);
                                ShowHideContextMenuItem(parentItem, "forceOff", true);
                                // Forced elements in comment mode get release shown and enabled,
                                // and set/reset disabled, in the online submenu. Set and reset are
                                // also disabled through the toolbar service in every mode,
                                // whatever the ForceStatus value, unlike the other overload.
                                if (mainForm.EditorMode == Enums.EnumEditorMode.Comment)
                                {
                                    mainForm.MainContextMenu.SubItems["online"].SubItems["forceRelease"].Visible = true;
                                    mainForm.MainContextMenu.SubItems["online"].SubItems["forceRelease"].Enabled = true;
                                    mainForm.MainContextMenu.SubItems["online"].SubItems["setValue"].Enabled = false;
                                    mainForm.MainContextMenu.SubItems["online"].SubItems["resetValue"].Enabled = false;
                                }
                                else
                                {
                                    ShowHideContextMenuItem(parentItem, "forceRelease", true);
                                }

                                mainForm.ToolBarService.EnableDisableContextMenuItem("setValue", false);
                                mainForm.ToolBarService.EnableDisableContextMenuItem("resetValue", false);
                                break;
                        }
                    }
                    else
                    {
                        mainForm.MainContextMenu.SubItems["online"].SubItems["forceOn"].Visible = false;
                        mainForm.MainContextMenu.SubItems["online"].SubItems["forceOff"].Visible = false;
                        mainForm.MainContextMenu.SubItems["online"].SubItems["forceRelease"].Visible = false;
                    }
                }
            }

        }
    }
}

namespace WINDLDR
{
    // Members that only 032_WindOINV3/src/WINDLDR/MainController.CodeFiles.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
    using System;
    using System.IO;
    using WindOINV3.DialogManager;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.ResourceManagement;
    using System.Security.Policy;
    using System.Windows.Forms;
    using System.Drawing;
    using WindLDR.DataClasses;
    using WindLDR.CommonInterfaces.RungManagement;
    using System.Collections;
    using WindLDR.Serialization;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.CommonInterfaces.Serialization;
    using Globals = WindLDR.Globals;
    using WindLDR.Globals.Functions;
    using CommonInterfaces;
    using CommonClasses;

    partial class MainController
    {
        /// <summary>
        /// Copies the files that share the ladder file's base name into workingFolder: .ldr, .sym,
        /// .bmk, the serializer's PCV file, .cus, .obu and .cod. Existing copies are overwritten
        /// and missing files are skipped. workingFolder is concatenated, not combined, so it must
        /// end with a directory separator: for proj.ldr the symbol copy becomes that folder
        /// followed by proj.sym.
        /// </summary>
        private void CopyLadderFileToWorkingFolder(string ladderFileName, string workingFolder)
        {
            string fileName = string.Empty;

            fileName = Path.ChangeExtension(ladderFileName, ".ldr");
            if (File.Exists(fileName))
            {
                File.Copy(fileName, workingFolder + Path.GetFileName(fileName), true);
            }

            fileName = Path.ChangeExtension(ladderFileName, ".sym");
            if (File.Exists(fileName))
            {
                File.Copy(fileName, workingFolder + Path.GetFileName(fileName), true);
            }

            fileName = Path.ChangeExtension(ladderFileName, ".bmk");
            if (File.Exists(fileName))
            {
                File.Copy(fileName, workingFolder + Path.GetFileName(fileName), true);
            }

            // The PCV file name comes from LadderSerialiser rather than from a fixed extension.
            fileName = ((ISerializer)new LadderSerialiser()).GetPCVFilename(ladderFileName);
            if (File.Exists(fileName))
            {
                File.Copy(fileName, workingFolder + Path.GetFileName(fileName), true);
            }

            fileName = Path.ChangeExtension(ladderFileName, ".cus");
            if (File.Exists(fileName))
            {
                File.Copy(fileName, workingFolder + Path.GetFileName(fileName), true);
            }

            fileName = Path.ChangeExtension(ladderFileName, ".obu");
            if (File.Exists(fileName))
            {
                File.Copy(fileName, workingFolder + Path.GetFileName(fileName), true);
            }

            fileName = Path.ChangeExtension(ladderFileName, ".cod");
            if (File.Exists(fileName))
            {
                File.Copy(fileName, workingFolder + Path.GetFileName(fileName), true);
            }
        }

        /// <summary>
        /// Opens a code file as the current project. Returns false when the file is missing or the
        /// current project does not close. It also returns false when opening fails or throws, and
        /// in the throw case the exception message is shown.
        /// </summary>
        public virtual bool OpenCODFile(string codeFileName, bool isFromDownloader)
        {
            if (!File.Exists(codeFileName))
                return false;

            // WNV4 uses the three-argument CloseProject overload. A false result from either
            // overload abandons the open before any opening state is set.
            if (!(WindOINV3.WNVManager.Default.IsWNV4 ? mainForm.CloseProject(CloseReason.UserClosing, true, false) : mainForm.CloseProject(CloseReason.UserClosing)))
                return false;

            try
            {
                ISerializer serialiser = null;
                ISymbolTable temp_symbolTable = CreateSymbolTable(0);
                serialiser = new LadderSerialiser();
                bool result = false;

                // Everything below reads from copies in this working folder, not from the original
                // files.
                string workingFolder = CreateWorkingDirectory();

                string temporaryCodeFile = codeFileName;
                string temporaryCodeFile2 = codeFileName;

                // Marked Opening here; the finally block marks Opened whether the open succeeds,
                // fails or throws.
                SetFileOpeningState(ProjectState.Opening);
                InitializeInfoWindowMessageList();

                if (File.Exists(codeFileName))
                {
                    temporaryCodeFile = workingFolder + Path.GetFileName(codeFileName);
                    GlobalFunctions.SetCustomHTMLFolderPath(temporaryCodeFile);
                    File.Copy(codeFileName, temporaryCodeFile, true);
                    // The .cmt comment file beside the code file is copied only when the FBD
                    // editor is the invoking application.
                    if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.FBDEditor)
                    {
                        string cmtComment = Path.ChangeExtension(codeFileName, ".cmt");
                        if (File.Exists(cmtComment))
                        {
                            string temporaryCmtComment = workingFolder + Path.GetFileName(cmtComment);
                            File.Copy(cmtComment, temporaryCmtComment, true);
                        }
                    }
                }

                // The symbol file beside the original code file is copied too. temporaryCodeFile
                // is reused for its destination path and reset below.
                temporaryCodeFile2 = Path.ChangeExtension(temporaryCodeFile2, ".sym");
                if (File.Exists(temporaryCodeFile2))
                {
                    temporaryCodeFile = workingFolder + Path.GetFileName(temporaryCodeFile2);
                    File.Copy(temporaryCodeFile2, temporaryCodeFile, true);
                }

                // Resets the path to the copied code file, because the .sym step above overwrote
                // the variable and the binary read below needs the code file.
                temporaryCodeFile = workingFolder + Path.GetFileName(codeFileName);

                // Subscribes the firmware check to the serializer's CheckIfFirmwareIsSupported
                // event before the serializer is passed to the opener.
                serialiser.CheckIfFirmwareIsSupported += CheckIfFirmwareVersionIsSupportedByWindLDR;
                FileStream fs = null;

                fs = File.Open(temporaryCodeFile, FileMode.Open, FileAccess.Read);

                try
                {
                    // Reads the whole copy one byte at a time into a buffer sized to the file
                    // length. The length and bytes then set the global PLC type before the program
                    // type is read.
                    BinaryReader binReader = new BinaryReader(fs);
                    long length = fs.Length;
                    WindLDR.Globals.DataBuffer dataBuffer = new WindLDR.Globals.DataBuffer();
                    int index = 0;
                    byte[] buffer = new byte[length];
                    while (index < length)
                    {
                        buffer[index++] = binReader.ReadByte();
                    }
                    dataBuffer.Add(buffer);
                    binReader.Close();
                    fs.Close();

                    GlobalFunctions.PLCType = new LadderSerialiser().GetPlcTypeFromCodeFile(length, dataBuffer.GetDataBuffer());
                }
                finally
                {
                    // Closing again in finally also covers a read that threw; on success the
                    // stream was already closed above.
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }

                // The program type is read from the copied file. When it differs from the current
                // global type, instance values are reinitialized before either opener runs.
                FT1AProgramType programType = GlobalFunctions.GetProgramType(temporaryCodeFile);

                if (GlobalFunctions.ProgramType != programType)
                {
                    GlobalFunctions.ProgramType = programType;
                    ReInitalizeInstanceValue();
                }
                // The comment download settings INI file is created before either opener runs.
                CreateCommentDownloadSettingsIniFile();
                // A program type other than ladder or FBD leaves result false, so nothing is
                // opened and false is returned.
                switch (programType)
                {
                    case FT1AProgramType.LadderDiagram:
                        result = OpenLadderCodeFile(codeFileName, isFromDownloader, workingFolder, temporaryCodeFile, serialiser);
                        break;

                    case FT1AProgramType.FunctionBlockDiagram:
                        // FBD files open through Instance, and a successful open refreshes the
                        // circuit diagram's resource allocation information.
                        result = Instance.OpenFBDCodeFile(codeFileName, isFromDownloader, workingFolder, temporaryCodeFile, serialiser);
                        if (result == true)
                        {
                            (GetMainProgram() as FBDDataClasses.CircuitDiagram).UpdateResourceAllocationInformations();
                        }
                        break;
                }

                return result;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                SetFileOpeningState(ProjectState.Opened);
            }
        }

        /// <summary>
        /// Maps the PLC's firmware check code to a decision. Code 0, and any unlisted code,
        /// accepts. Code 1 rejects with an upload version error, and 2 rejects as upload
        /// prohibited. Code 3 shows the protection dialog and accepts only if it returns true.
        /// Every rejection shows its message in an error box and returns false.
        /// </summary>
        protected virtual bool CheckIfFirmwareVersionIsSupportedByWindLDR(IProgramEditor programEditor)
        {
            string errorMessage = string.Empty;
            int result = programEditor.GetPlc().IsFirmwareSupportedByThisWindLDR(programEditor);
            switch (result)
            {
                case 0:
                    {
                        return true;
                    }
                case 1:
                    {
                        errorMessage = xmlResourceManager.GetMLString("IDS_UPLOAD_VER_ERROR");
                        break;
                    }
                case 2:
                    {
                        errorMessage = xmlResourceManager.GetMLString("PROGRAM_UPLOAD_PROHIBITED");
                        break;
                    }
                case 3:
                    {
                        // A true return from the protection dialog accepts the file; false falls
                        // back to the protected-file open error message.
                        if (((WindLDR.CommonInterfaces.DialogManager.IDialogManager)new WindLDR.DialogManager.dialogManager()).ShowProtectErrorDialog(mainForm, null, null, programEditor.GetPlc(), ProtectionRemovalMode.Open))
                        {
                            return true;
                        }
                        else
                        {
                            errorMessage = xmlResourceManager.GetMLString("IDS_OPEN_ERROR_PROTECTED");
                            break;
                        }
                    }
                default:
                    {
                        return true;
                    }
            }
            MessageBox.Show(errorMessage, xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// Tears down the open project. It saves the layout unless IsMainFormHideForFT1ATouch is
        /// set, then deletes ladder and FBD views, drops the diagram's symbol table and messages,
        /// and restores the plain application title.
        /// </summary>
        public void CloseCurrentProject(int a_iLadderDiagramID, CloseReason closeReason, bool needToCloseAllDocks = true, bool isFromNV2orNV3 = false)
        {
            if (!mainForm.IsMainFormHideForFT1ATouch)
            {
                mainForm.SaveLayout();
            }
            mainForm.ScreenManager.DeleteAllViews();
            mainForm.FBDScreenManager.DeleteAllViews();
            mainForm.TagManager.DeleteSymbolTable(a_iLadderDiagramID);
            WindLDR.MessageHandler.MessageHandler.RemoveMessageList(a_iLadderDiagramID);
            mainForm.Text = applicationName;

            // The global UI reset runs only when at most one MDI child remains and the reason is
            // not UserClosing; a UserClosing close keeps docks and menus as they are.
            if (mainForm.MdiChildren.Length <= 1 && closeReason != CloseReason.UserClosing)
            {
                // needToCloseAllDocks and isFromNV2orNV3 are joined with a non-short-circuit OR.
                // Either being true hides every dock, plus the WNV docks when WNV4 is active.
                if (needToCloseAllDocks | isFromNV2orNV3)
                {
                    mainForm.ShowHideDockContainer(Toolbars.InfoWindow, false);
                    mainForm.ShowHideDockContainer(Toolbars.ProjectWindow, false);
                    mainForm.ShowHideDockContainer(Toolbars.TagCommentEditor, false);
                    mainForm.ShowHideDockContainer(Toolbars.Toolbox, false);
                    mainForm.ShowHideDockContainer(Toolbars.PropertySheet, false);
                    mainForm.ShowHideDockContainer(Toolbars.CrossReference, false);
                    if (WindOINV3.WNVManager.Default.IsWNV4)
                    {
                        mainForm.ShowHideDockContainer(Toolbars.WNVScreenDiagram, false);
                        mainForm.ShowHideDockContainer(Toolbars.WNVObjectList, false);
                        mainForm.ShowHideDockContainer(Toolbars.WNVSearchWindow, false);
                        mainForm.ShowHideDockContainer(Toolbars.WNVPartList, false);
                        mainForm.ShowHideDockContainer(Toolbars.WNVProjectWindow, false);
                        mainForm.ShowHideDockContainer(Toolbars.WNVScreenList, false);
                        mainForm.ShowHideDockContainer(Toolbars.WNVTCE, false);
                        mainForm.ShowHideDockContainer(Toolbars.WNVToolBox, false);
                        mainForm.ShowHideDockContainer(Toolbars.WNVInfoWindow, false);
                        mainForm.ShowHideDockContainer(Toolbars.WNVCompareProject, false);
                        mainForm.ShowHideWNVGridDockContainer(Toolbars.WNVGrid, false);
                    }
                }
                mainForm.EnableMenus(false, true);
                TCE.TCEManager.Instance.Close();
                WindLDR.Globals.INIFileHandler.INICollection.Instance.GetINIFile(WindLDR.Serialization.LadderSerialiser.INIFilePath).ReadValue("Preferences", "Default PLC", "OpenNet");

                WindLDR.ConfigurationManagement.ConfigurationManager configurationManager = WindLDR.ConfigurationManagement.ConfigurationManager.Instance;
                mainForm.CurrentPLC = GlobalFunctions.PLCType;
                GlobalFunctions.RefreshLadderScreen = null;
            }

            // These resets run on every close, whatever the MDI child count or reason.
            mainForm.ScreenManager.RemoveUndoAndRedoStack(a_iLadderDiagramID);
            mainForm.wnvCompareProjects.ClearNode();

            if (WindOINV3.WNVManager.Default.IsWNV4)
                WindOINV3.WNVManager.Default.IsFileReadOnly = false;

            SetApplicationTitleText(string.Empty);

            WindLDR.MessageHandler.MessageHandler.RemoveMessageList(a_iLadderDiagramID);
            // The global ID generator is reset after all views and messages for this diagram are
            // removed.
            WindLDR.Globals.Objects.GlobalIDGenerator.Reset();
        }

        /// <summary>
        /// Edits a rung comment only in Edit or Monitor mode, and requires the active document to
        /// be a ladder editor page; other modes do nothing.
        /// </summary>
        internal void ShowRungCommentDialog(int rungIndex)
        {
            if (mainForm.EditorMode == EnumEditorMode.Edit || mainForm.EditorMode == EnumEditorMode.Monitor)
            {
                int ladderDiagramID = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                IProgram program = mainForm.ScreenManager.GetProgram(ladderDiagramID);
                WindLDR.CommonInterfaces.DialogManager.IDialogManager dialogMgr = new WindLDR.DialogManager.dialogManager();
                dialogMgr.DelSelectCoil += SelectCoil;
                // The comment is captured before the dialog so a changed text can be detected
                // afterwards.
                string prevRungComment = (program.GetRung(rungIndex)).RungComment;
                if (dialogMgr.ShowRungCommentDialog(program, mainForm, rungIndex))
                {
                    // Monitor mode also records rungCommentModified. A changed comment text clears
                    // isStringFoundAtleastOnce. The diagram is marked modified whenever the dialog
                    // returns true, even if the text is unchanged.
                    if (mainForm.EditorMode == EnumEditorMode.Monitor)
                    {
                        rungCommentModified = true;
                    }
                    if (prevRungComment != (program.GetRung(rungIndex)).RungComment)
                    {
                        isStringFoundAtleastOnce = false;
                    }
                    SetModifiedFlag(ladderDiagramID, true);
                }
            }
        }
    }
}
