/*
 * Handles the controller side of PLC work: reshaping operands and settings when the PLC type
 * changes, opening and closing the PLC link, the pre-monitor handshake, simulation writes, custom
 * monitors and the cross-reference view. The `connection` and `protocol` fields are shared state.
 * `protocol` is read through the type name, so it is static. The connect overloads fill these
 * fields. `CloseConnectionWithPLC` closes the connection, and `ResetConnectionAndProtocol` also
 * clears both fields. One-shot commands such as `StartPLC` connect, send one request and close.
 * `PreparationForMonitorStart` uses its own maintenance link, which it always closes before
 * returning.
 */
using WindLDR.Globals.Constants;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonClasses;
using CommonClasses.DataClasses;
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using Enums = WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.Objects;
using static WindLDR.Globals.PLCCommunication.CommunicationSettings;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.MessageHandler;
using WindLDR.PLCCommunication;
using PLCCommunication = WindLDR.PLCCommunication;
using WindLDR.Serialization;
using Timer = System.Windows.Forms.Timer;

namespace WINDLDR
{
    public partial class MainController
    {
        /// <summary>
        /// for recalculating the operand struct
        /// </summary>
        /// <param name="ladder"></param>
        private void UpdateOperandStructs(ILadder ladder)
        {
            // Walks every element of every rung. For the two coil types 1288 and 1289, it resizes
            // the operand list between six and seven operands to suit the current PLC family. It
            // then rewrites every operand's allocation number with
            // `ConvertToLanguageSpecificAllocationNumber`.
            for (int i = 0; i < ladder.GetRungCount(); i++)
            {
                foreach (IRungElement element in ladder.RungList[i].RungElementList)
                {
                    // Outside FC6A, an element of these types with more than six operands is
                    // shrunk to six. Operand 5 moves into slot 4, operand 6 moves into slot 5, and
                    // the entry at index 6 is removed. For example, slots 4..6 holding a, b, c
                    // become slots 4..5 holding b, c.
                    if (element.GetCoilType() == 1288 || element.GetCoilType() == 1289)
                    {
                        if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && element.GetNoOfOperands() > 6)
                        {
                            element.GetOperandList()[4].AllocationNumber = element.GetOperandList()[5].AllocationNumber;
                            element.GetOperandList()[5].AllocationNumber =
                                element.GetOperandList()[6].AllocationNumber;
                            element.GetOperandList().Remove(element.GetOperandList()[6]);
                        }
                    }
                    
                    // The two blocks test `IsFC6A` in opposite ways, so at most one of them
                    // changes a given element in one call.
                    if (element.GetCoilType() == 1288 || element.GetCoilType() == 1289)
                    {
                        // On FC6A, a six-operand element is grown to seven. If slots 4 and 5 held
                        // register r and bit b, the result is slot 4 = "1", slot 5 = r and slot 6
                        // = b, with slot 6 typed as a constant.
                        if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && element.GetNoOfOperands() == 6)
                        {
                            // Both old values are read before any slot is overwritten, because the
                            // assignments below would otherwise lose the register.
                            string register = element.GetOperandList()[4].AllocationNumber;
                            string fourthBit = element.GetOperandList()[5].AllocationNumber;
                            // Appends a seventh operand first, so that index 6 exists before slots
                            // 5 and 6 are assigned.
                            element.GetOperandList().Add(new OperandStruct(EnumOperandFieldType.Constant, false, fourthBit));
                            element.GetOperandList()[5].AllocationNumber = register;
                            element.GetOperandList()[6].AllocationNumber = fourthBit;
                            element.GetOperandList()[6].EnumOperandFieldType = EnumOperandFieldType.Constant;
                            element.GetOperandList()[4].AllocationNumber = "1";
                            
                        }
                    }

                    for (int j = 0; j < element.GetNoOfOperands(); j++)
                    {
                        // Each operand's allocation number is passed through
                        // `ConvertToLanguageSpecificAllocationNumber` and written back into the
                        // same operand, for every PLC type.
                        var allocationNumber = element.GetOperand(j).AllocationNumber;
                        if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A ||
                            GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X12 ||
                            GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X12 ||
                            GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X24 ||
                            GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X24)
                        {
                            allocationNumber = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(allocationNumber);
                            element.GetOperand(j).AllocationNumber = allocationNumber;
                        }
                        else
                        {
                            allocationNumber = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(allocationNumber);
                            element.GetOperand(j).AllocationNumber = allocationNumber;
                        }
                    }
                }
                
            }
        }

        /// <summary>
        ///One FBD needs to be placed and handled here
        /// </summary>
        // ReSharper disable once InconsistentNaming
        private void HandlePlcChangeForFBD()
        {
            // Moves the open program to the PLC type already stored in `GlobalFunctions.PLCType`.
            // The old PLC and its function area settings must be captured before `SetPlc`, because
            // the settings, Modbus and remote-host conversions below need both the old and the new
            // PLC.
            var fbdScreenEditor = MainForm.currentDockContainerItem;
            var programEditor = GetMainProgram();

            // Empties the current message list before the change, so the error check further down
            // only sees what this change produces.
            MessageHandler.GetCurrentMessageList().Clear();
            // Captured before `SetPlc` replaces the PLC object that `GetPlc` returns.
            IPlc oldIPlC = programEditor.GetPlc();
            IFunctionAreaSettings existingFAS = oldIPlC.GetFunctionAreaSettings();
            ITagProvider tagProvider = mainForm.TagManager;
            ToolBarService toolBarService = ToolBarService.Instance;
            
            // The form's current PLC and the instruction toolbar are updated first, so the toolbar
            // matches the new type before the editor switches.
            mainForm.CurrentPLC = GlobalFunctions.PLCType;
            toolBarService.RegisterInstructionToolBar(GlobalFunctions.CurrentPLC, true);
            programEditor.SetPlc(GlobalFunctions.PLCType);
            IFunctionAreaSettings newFAS = programEditor.GetPlc().GetFunctionAreaSettings();
            IPlc newIPlC = programEditor.GetPlc();
            // Sets `isPLCChangedFromSamePLCType` by comparing the families of the old and the new
            // PLC.
            CheckIfPlcChangedWithinSamePLCType(oldIPlC, newIPlC);
            FASFunctions functions = new FASFunctions();
            // The new PLC's function area settings are replaced by whatever
            // `ChangeFunctionAreaSettings` builds from the new defaults, the new PLC, and the old
            // settings and PLC.
            programEditor.GetPlc().SetFunctionAreaSettings(functions.ChangeFunctionAreaSettings(
            newFAS, newIPlC, existingFAS, oldIPlC));
            functions.ModifyModusInfo(newIPlC, oldIPlC, programEditor.GetModbusInfo());
            functions.ModifyRemoteHostListInfo(newIPlC, oldIPlC, programEditor);
            newFAS.InitializeCOMSettingsForSimulator(); 

            // Global flags are refreshed from the new PLC. Clearing
            // `HasSimulationBeenRunForFirstTime` makes the next simulation count as a first run.
            GlobalFunctions.IsEnableExtraDataRegister = programEditor.GetPlc().IsD10000Enabled();
            GlobalFunctions.IsEndianUpperWord = programEditor.GetPlc().GetFunctionAreaSettings().IsEndianUpperWord;
            GlobalFunctions.HasSimulationBeenRunForFirstTime = false;
            // Diagram id -1 is the id this file also uses to fetch the main program. Here its
            // symbol table rechecks allocation numbers against the new PLC.
            tagProvider.GetSymbolTable(-1).UpdateInvalidAllocationNumbersForCurrentPLC();

            LDRDocument projectEditor = mainForm.GetActiveDocument();
            mainForm.EnableMenus(true);
            projectEditor.PLCType = GlobalFunctions.PLCType;
            projectEditor.PLCName = GlobalFunctions.CurrentPLC;

            DeletePasswordFileOnPLCChange();

            // After switching the list type to program conversion, the info window opens only when
            // the conversion produced errors.
            MessageHandler.SetListType(ListType.ProgramConvert);
            if (MessageHandler.ErrorList.Count > 0)
            {
                mainForm.InfoWindow.ShowErrorMessages(true);
            }
            mainForm.MainContextMenuBar.SetContextMenuEx(projectEditor, mainForm.ToolBarService.ContextMenu);
            projectEditor.Cursor = Cursors.Default;
            projectEditor.Tag = null;
            projectEditor.Invalidate();

            // For every target outside the FT1A family, the program's text list and script list
            // are emptied.
            if (!GlobalFunctions.IsFT1A(newIPlC.GetPLCType()))
            {
                programEditor.TextList.ClearAllTexts();
                programEditor.ScriptTable.GetScriptList.Clear();
            }

            mainForm.ToolBarService.RefreshStatusBarForSelectedPLC();
            mainForm.SetHelpButtonsForSelectedPLC(newIPlC.GetPLCType());
            // Any open link is dropped, because `MakeConnectionWithPLC` picks its protocol from
            // `GlobalFunctions.PLCType`, which has just changed.
            ResetConnectionAndProtocol();
            mainForm.ToolBarService.SetRungInfo();

            // In FBD, Arrange stays enabled only while two or more elements are selected. With
            // zero or one element selected it is disabled. Ladder programs instead call
            // `UnregisterDelUsedForArrangeFB`.
            if (GlobalFunctions.IsFBDProgram())
            {
                if (mainForm.FBDScreenManager.GetSelectedView(-1).GetSelectedElementsForAlligment().Count() > 1)
                {
                    mainForm.EnableDisableArrange(
                        mainForm.FBDScreenManager.GetSelectedView(-1).GetSelectedElementsForAlligment().Count() +
                        mainForm.FBDScreenManager.GetSelectedView(-1).TextObjectViewInstance.SelectedtextObjectList.Count() > 1);
                }
                if (mainForm.FBDScreenManager.GetSelectedView(-1).GetSelectedElementsForAlligment().Count() == 1 ||
                    mainForm.FBDScreenManager.GetSelectedView(-1).GetSelectedElementsForAlligment().Count() == 0)
                {
                    mainForm.EnableDisableArrange(false);
                }
            } 
            else
            {
                Instance.UnregisterDelUsedForArrangeFB();
            }

            // For PLC types without custom HTML support, all custom HTML files and page files are
            // deleted.
            if (!GlobalFunctions.IsPLCSupportsCustomHTML(newIPlC.GetPLCType())) {
                DeleteAllCustomHTMLFiles(null);
                DeletePageFiles();
            }
        }

        /// <summary>
        /// Empty in this class. Because it is virtual, an override can supply the behaviour called
        /// when switching to a ladder program.
        /// </summary>
        internal virtual void UnregisterDelUsedForArrangeFB()
        {

        }

        // ReSharper disable once InconsistentNaming

        private void CheckIfPlcChangedWithinSamePLCType(IPlc oldIPlC, IPlc newPLC)
        {
            // Sets `isPLCChangedFromSamePLCType` to true only when the old and new PLC agree on
            // all five family tests (FC6A, FT1A, FC5A, FC4A, OpenNet). The first test that
            // disagrees sets false and returns. For example, FC5A to FC6A differs on `IsFC6A` and
            // gives false. Two FC6A models, or two types in none of these families, give true.
            if (GlobalFunctions.IsFC6A(oldIPlC.GetPLCType()) != GlobalFunctions.IsFC6A(newPLC.GetPLCType()))
            {
                isPLCChangedFromSamePLCType = false;
                return;
            }
            if (GlobalFunctions.IsFT1A(oldIPlC.GetPLCType()) != GlobalFunctions.IsFT1A(newPLC.GetPLCType()))
            {
                isPLCChangedFromSamePLCType = false;
                return;
            }
            if (GlobalFunctions.IsFC5A(oldIPlC.GetPLCType()) != GlobalFunctions.IsFC5A(newPLC.GetPLCType()))
            {
                isPLCChangedFromSamePLCType = false;
                return;
            }
            if (GlobalFunctions.IsFC4A(oldIPlC.GetPLCType()) != GlobalFunctions.IsFC4A(newPLC.GetPLCType()))
            {
                isPLCChangedFromSamePLCType = false;
                return;
            }
            if (GlobalFunctions.IsOpenNet(oldIPlC.GetPLCType()) != GlobalFunctions.IsOpenNet(newPLC.GetPLCType()))
            {
                isPLCChangedFromSamePLCType = false;
                return;
            }
            isPLCChangedFromSamePLCType = true;
        }

        void CheckFBDApplicationModeAndCreateEditor()
        {
        }

        /// <summary>
        /// To update the communication settings to the main form.
        /// </summary>
        public void UpdateCommunicationSettings()
        {
            // Rewrites the two status-bar buttons from the current communication settings. The
            // network text is prefixed with the localized "IDS_Network" string and a space. The
            // group buttons are then refreshed.
            XMLResourceManager resManager = XMLResourceManager.Default;
            mainForm.MainStatusBar.Items["btnStbrCommunicationSettings"].Text = GlobalObjects.CommSettings.GetCommunicationString();
            mainForm.MainStatusBar.Items["btnStbrNetworkSettings"].Text = resManager.GetMLString("IDS_Network") + " " + GlobalObjects.CommSettings.GetNetworkString();
            mainForm.UpdateCommunicationGroupButtons();
        }

        /// <summary>
        /// To Update QAT Display for multilanguage support
        /// </summary>
        public void UpdateQATDisplayForMultilingual()
        {
            XMLResourceManager resManager = XMLResourceManager.Default;
            // Reloads every ribbon system text from the resource manager, so it has to run again
            // after the UI language changes.
            mainForm.ribbonMain.SystemText.MaximizeRibbonText = resManager.GetMLString("SYSTEXT_MAXIMIZE_RIBBON");
            mainForm.ribbonMain.SystemText.MinimizeRibbonText = resManager.GetMLString("SYSTEXT_MINIMIZE_RIBBON");
            mainForm.ribbonMain.SystemText.QatAddItemText = resManager.GetMLString("SYSTEXT_QAT_ADD_ITEM");
            mainForm.ribbonMain.SystemText.QatCustomizeMenuLabel = resManager.GetMLString("SYSTEXT_QAT_CUSTOMIZE_MENU_LABEL");
            mainForm.ribbonMain.SystemText.QatCustomizeText = resManager.GetMLString("SYSTEXT_QAT_CUSTOMIZE_TEXT");
            mainForm.ribbonMain.SystemText.QatPlaceAboveRibbonText = resManager.GetMLString("SYSTEXT_QAT_PLACE_ABOVE_RIBBON");
            mainForm.ribbonMain.SystemText.QatPlaceBelowRibbonText = resManager.GetMLString("SYSTEXT_QAT_PLACE_BELOW_RIBBON");
            mainForm.ribbonMain.SystemText.QatRemoveItemText = resManager.GetMLString("SYSTEXT_QAT_REMOVE_ITEM");
        }

        /// <summary>
        /// To Show the communication error dialog.
        /// </summary>
        private void ShowCommunicationErrorDialog()
        {
            commandHandler.ShowCommunicationErrorDialog(mainForm);            
        }





        /// <summary>
        /// To make connection with PLC
        /// </summary>
        /// <param name="protocol">Methods and Properties specific to the communication protocol of PLC.</param>
        /// <param name="showMessage">Boolean flag to check whether the PLC needs to be reseted or not.</param>
        public bool MakeConnectionWithPLC(ref IProtocol protocol, bool showMessage = true)
        {
            // Calls the `bool` overload and, only on success, copies the static `protocol` field
            // into the caller's reference. On failure the caller's `protocol` is left unchanged.
            if (MakeConnectionWithPLC(showMessage))
            {
                protocol = MainController.protocol;
                return true;
            }
            return false;
        }

        public bool PreparationForMonitorStart(string ipHostName, int maintenancePortNo, out int monitorPortNo)
        {

            // The monitor port starts as the pass-through port for this PLC type. The LH step
            // below can replace it through the `ref` argument.
            monitorPortNo = PLCTypeDependentFunctionality.Instance.GetPortNumberForPassThrough();

            var maintenanceComm = new PLCCommunication.FTxJMaintenanceComm();
            // Shared failure message. The printf-style `%s` in the template is turned into `{0}`
            // so that `string.Format` can insert the host name, and a localized hint line is
            // appended.
            Action CreateMessageBox = () =>
            {
                string msgTemplate = XMLResourceManager.Default.GetMLString("IDS_IPConnectionFailed", "WindLDR failed to make a connection to the device with the IP address %s.");
                
                string msg = string.Format(msgTemplate.Replace("%s", "{0}"), ipHostName);
                string hint = Environment.NewLine + XMLResourceManager.Default.GetMLString("IDS_IPConnectionFailed_Hint","Hint: When you start WindO/I-NV4's Monitor function after WindLDR's Monitor function, you can run both Monitor functions.");
                
                MessageBox.Show(msg + hint, GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            };


            try
            {
                // The handshake runs in a fixed order on one maintenance link: open, AB, AD with a
                // series check, LA, an optional password check, then LH. Each failed step writes
                // an error log entry, shows the connection-failed box and returns false.
                if (false == maintenanceComm.Open(ipHostName, maintenancePortNo))
                {
                    // With an empty second slot, the logged text reads "PreparationForMonitorStart
                    // : TCP Client Open Error -- " followed by the host name.
                    CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(string.Format("{0}{1} : TCP Client Open Error -- {2}", "PreparationForMonitorStart", "", ipHostName), string.Empty, 0));
                    CreateMessageBox();
                    return false;
                }

                //AB COMMAND
                byte verAB;
                if (false == maintenanceComm.RequestABCommand(out verAB))
                {
                    CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(string.Format("{0}{1} : Request AB Command Error", "PreparationForMonitorStart", ""), string.Empty, 0));
                    CreateMessageBox();
                    return false;
                }



                //AD COMMAND
                byte seriesID;
                if (false == maintenanceComm.RequestADCommand(out seriesID))
                {
                    CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(string.Format("{0}{1} : Request AD Command Error", "PreparationForMonitorStart", ""), string.Empty, 0));
                    CreateMessageBox();
                    return false;
                               
                }
                // The series ID reported by AD must equal the one expected for the project's PLC
                // type. A mismatch shows its own error, is not logged, and returns false.
                if (PLCCommunication.FTxJMaintenanceComm.GetSeriesIDFromCurrentPLCType(GlobalFunctions.PLCType) != seriesID)
                {
                    MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("ERROR_PRODUCT_SERIES_MISMATCH", "The Product Series of the current project is different from the connecting unit."))
                     , GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                //LA COMMAND
                int openSecDiag;
                if (false == maintenanceComm.ReadOpenSecDiagParameter(out openSecDiag))
                {
                    CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(string.Format("{0}{1} : Request LA Command Error", "PreparationForMonitorStart", ""), string.Empty, 0));
                    CreateMessageBox();
                    return false;
                }

                // Only the value 1 from LA requires confirming a user name and password. Any other
                // value skips straight to LH.
                if (1 == openSecDiag)
                {
                    bool ret2 = ShowConfirmUserPasswordDialog(maintenanceComm);
                    if (false == ret2)
                    {
                        return false;
                    }
                }

                //LH COMMAND
                if (false == maintenanceComm.RequestToStartMonitor(ref monitorPortNo))
                {
                    // Reached when LH fails. On success, `monitorPortNo` holds whatever port LH
                    // reported back.
                    CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(string.Format("{0}{1} : Request LH Command Error", "PreparationForMonitorStart", ""), string.Empty, 0));
                    CreateMessageBox();
                    return false;
                }

                return true;
            }
            finally
            {
                // Runs on every return path and on exceptions, so the maintenance link is closed
                // whenever it was opened. The password dialog above uses the link while it is
                // still open.
                if (maintenanceComm.IsOpened())
                {
                    maintenanceComm.Close();
                }

            }
        }

        /// <summary>
        /// The dialog gets an async check delegate. The password check runs through `Task.Run` so
        /// the dialog's UI thread is not blocked while the unit answers. Wrong credentials show an
        /// error and make the delegate return false. The method returns true only if the dialog
        /// closes with OK.
        /// </summary>
        private bool ShowConfirmUserPasswordDialog(PLCCommunication.FTxJMaintenanceComm maintenanceComm)
        {

            using (var dlg = new WindLDR.DialogManager.CheckUserNameAndPasswordDialogBox())
            {
                dlg.DelegateConfirmationFunction = async (argUserName, argPass) =>
                {
                    bool ret = false;

                    await Task.Run(() =>
                    {
                        ret = maintenanceComm.ConfirmPassword(argUserName, argPass);

                    });

                    if (false == ret)
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("USER_NAME_OR_PASSWORD_IS_INCORRECT_0", "The User name or password is incorrect. Please try again.")
                            , GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return ret;
                };

                var dialogResult = dlg.ShowDialog();
                if (DialogResult.OK != dialogResult)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// To make a connection with PLC.
        /// </summary>
        /// <param name="showMessage">Boolean flag to check whether the PLC needs to be reseted or not.</param>
        public bool MakeConnectionWithPLC(bool showMessage = true)
        {
            // With Ethernet selected and `AlwaysUseSelectedIP` off, the IP address dialog is shown
            // first. Only Cancel aborts, and every other result continues.
            if (GlobalObjects.CommSettings.SelectedConnectionType == ConnectionType.Ethernet &&
                !GlobalObjects.CommSettings.EthernetComm.AlwaysUseSelectedIP)
            {
                using (Form form = new IPAddressSettings(true))
                {
                    form.StartPosition = FormStartPosition.CenterScreen;
                    if (form.ShowDialog() == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }
            IConnectionManager connectionManager = new ConnectionManager();
            // Every call starts by closing and clearing any previous link, so a new connection of
            // the selected type and a protocol for the current PLC type are built each time.
            ResetConnectionAndProtocol();
            connection = connectionManager.GetConnection(GlobalObjects.CommSettings.SelectedConnectionType);
            // Returns false when no connection exists for the selected type or no protocol exists
            // for the PLC type.
            if (connection != null)
            {
                if (protocol == null)
                {
                    protocol = connectionManager.GetProtocol(GlobalFunctions.PLCType);
                }
                if (protocol == null)
                {
                    return false;
                }
                try
                {
                    // The protocol gets callbacks into this controller for the adapter name, IP
                    // registration and the pre-monitor handshake, and must have them before it
                    // connects. Unlike the parameterless overload, this one does not call
                    // `connection.Open` itself.
                    protocol.MainControllerGetNetworkAdapterName = new DelGetNetworkAdapterName(GetNetworkAdapterName);
                    protocol.MainControllerCheckAndAddIPAddress = new DelCheckAndAddIPAddress(CheckNetworkAdapter);
                    protocol.MainControllerPreparationForMonitorStart = new DelPreparationForMonitorStart(PreparationForMonitorStart);
                    if (!protocol.MakeConnectionWithPLC())
                    {
                        CloseConnectionWithPLC();
                        connection = null;
                        protocol = null;
                        return false;
                    }
                    return true;
                }
                catch
                {
                    CloseConnectionWithPLC();
                    connection = null;
                    protocol = null;
                    return false;
                }
            }
            return false;
        }
        public string GetNetworkAdapterName()
        {
            // Reads the adapter from the Ethernet/NetworkAdapter key of the INI file and returns
            // it once it is non-empty and reported alive. Otherwise it opens the communication
            // settings dialog and, after OK, reads the file again. The loop repeats until a live
            // adapter is set or the user cancels, which returns an empty string.
            while (true)
            {
                var inifile = WindLDR.Globals.INIFileHandler.INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
                var iniNetworkAdapterName = inifile.ReadValue(@"Ethernet", @"NetworkAdapter", "");
                if (!string.IsNullOrEmpty(iniNetworkAdapterName) && true == WindOINV3.DeviceCommunication.DeviceCommunicationManager.Default.IsSelectedAdapterAlive(iniNetworkAdapterName))
                {
                    return iniNetworkAdapterName;
                }

                using (var dialog = new CommunicationSettingsDialog())
                {
                    if (DialogResult.OK != dialog.ShowDialog())
                    {
                        return string.Empty;
                    }
                }
            }

        }
        public void CheckNetworkAdapter(string iniNetworkAdapterName, string selectedIPAddress, bool showMessage)
        {
            // Forwards the selected address as a one-element list, together with the main form and
            // the adapter name.
            WindOINV3.DeviceCommunication.DeviceCommunicationManager.Default.CheckAndAddIPAddress(mainForm, iniNetworkAdapterName, new List<string> { selectedIPAddress });
        }

        /// <summary>
        /// To close the connection with PLC.
        /// </summary>
        public bool CloseConnectionWithPLC()
        {
            // Returns true when no connection exists. Otherwise it returns the result of `Close`.
            // The fields are not cleared here; callers do that.
            bool isClose = true;
            if (connection != null)
            {
                isClose = connection.Close();
            }
            return isClose;
        }
        protected void ResetConnectionAndProtocol()
        {
            // Clearing both fields after closing makes the next connect build new objects.
            CloseConnectionWithPLC();
            connection = null;
            protocol = null;
        }
        /// <summary>
        /// To show the communication settings dialog.
        /// </summary>
        private void ShowCommunicationSettingsDialog()
        {
            // After the dialog closes, the status bar is refreshed so that it shows the settings
            // just chosen.
            commandHandler.ShowCommunicationSettingsDialog();
            UpdateCommunicationSettings();
        }

        /// <summary>
        /// To Show the PLC Status.
        /// </summary>
        private void ShowPLCStatusDialog()
        {
            commandHandler.ShowPLCStatusDialog(mainForm, mainForm.EditorMode, monitorSimulationManager);
        }

        /// <summary>
        /// To Show the User program execution error history dialog.
        /// </summary>
        private void ShowUserProgramExecutionErrorHistoryDialog()
        {
            commandHandler.ShowUserProgramExecutionErrorHistoryDialog(mainForm, monitorSimulationManager);
        }

        /// <summary>
        /// To Show the Initialize Plc Dialog
        /// </summary>
        private void ShowInitializePLC()
        {
            // Initializing requires USB with the CDC option. Any other connection type, or USB
            // without CDC, shows an error. The user must then answer Yes to the warning.
            if (ConnectionType.USB != GlobalObjects.CommSettings.SelectedConnectionType || GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed == false)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("ERROR_INITIALIZE_PLC_INTERFACE_0", "In the Communication Settings dialog box, \"USB\" is not selected.")
                         , GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (DialogResult.Yes != MessageBox.Show(XMLResourceManager.Default.GetMLString("CONFIRMATION_INITIALIZE_PLC_0")
                        , GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                return;
            }
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager(); 
            // The factory-reset dialog receives the controller's connect and close methods so that
            // it can open and release the PLC link itself.
            dialogManager.MainControllerMakeConnectionWithPLC = this.MakeConnectionWithPLC;
            dialogManager.MainControllerCloseConnectionWithPLC = this.CloseConnectionWithPLC;
            dialogManager.ShowPLCFactoryResetDialog();
        }

        /// <summary>
        /// To show text object dialog.
        /// </summary>
        /// <param name="location">Location Point</param>
        /// <param name="text">Text value</param>
        /// <param name="textObjectDialogResult">Returns DialogResult of Text Object Dialog</param>
        /// <returns>text</returns>
        public string ShowTextObjectDialog(Point location, string text, out DialogResult textObjectDialogResult)
        {
            // The dialog opens at the given location. Only OK marks FBD view -1 as modified. The
            // dialog's text is returned whatever the result, so callers must check
            // `textObjectDialogResult`.
            global::DialogManager.TextObjectDialog textObjectDialog = new global::DialogManager.TextObjectDialog(text);
            textObjectDialog.Location = new Point(location.X, location.Y);
            textObjectDialogResult = textObjectDialog.ShowDialog();

            if (DialogResult.OK == textObjectDialogResult)
            {
                mainForm.FBDScreenManager.SetModifiedFlag(-1, true);

            }
            text = textObjectDialog.Text;
            location = textObjectDialog.Location;
            return text;
        }

        public void ShowOnlineCustomMonitorDialog(string customMonitorSubMenuName)
        {
            // An empty name opens the dialog without a preselected monitor. A null name throws
            // here, because `Equals` is called on it.
            if (!customMonitorSubMenuName.Equals(string.Empty))
            {
                commandHandler.ShowOnlineCustomMonitorDialog(mainForm, monitorSimulationManager, customMonitorSubMenuName);
            }
            else
            {
                commandHandler.ShowOnlineCustomMonitorDialog(mainForm, monitorSimulationManager);
            }
        }

        public void DeleteCustomMonitorData()
        {
            // Both delete paths mark the main program (-1) as modified after the data is removed.
            commandHandler.DeleteCustomMonitorData(CustomMonitorName);
            Instance.SetModifiedFlag(-1, true);
        }

        public void DeleteAllCustomMonitorData()
        {
            commandHandler.DeleteAllCustomMonitorData();
            Instance.SetModifiedFlag(-1, true);
        }


        // ReSharper disable once InconsistentNaming
        public void ExportAllCustomMonitor()
        {
            // Writes the whole custom monitor list of the program editor to the chosen CSV file.
            // Nothing happens unless the save dialog returns OK.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV (*.csv)|*.CSV";
            saveFileDialog.FilterIndex = 1;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                var programEditor = GetProgramEditor();
                ISerializer serialiser = new LadderSerialiser();
                serialiser.ExportAllCustomMonitorData(saveFileDialog.FileName, programEditor.CustomMonitorList);

            }
        }

        public void ImportCustomMonitor()
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "CSV (*.csv)|*.CSV";
            openFileDialog.FilterIndex = 1;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                ISerializer serialiser = new LadderSerialiser();
                var programEditor = GetProgramEditor();
                // The imported entries are added to the program's list. The menus are then rebuilt
                // from the whole list, and the project is marked modified.
                var customMonitorDataList = serialiser.ImportCustomMonitorData(openFileDialog.FileName);
                programEditor.AddCustomMonitorDataList(customMonitorDataList);
                Instance.RebuildAllCustomMonitorMenuItems();
                Instance.SetModifiedFlag(-1, true);
            }
        }

        /// <summary>
        /// Keeps the custom monitor its dialog hands back on OK in the program's list (in place of
        /// the one of its name), lists it and marks the project modified, as an import does.
        /// </summary>
        public void UpdateCustomMonitorData(object customMonitorData)
        {
            // The cast throws `InvalidCastException` when the argument is not an
            // `ICustomMonitorData`.
            GetProgramEditor().CustomMonitorList.AddCustomMonitorData((ICustomMonitorData)customMonitorData);
            Instance.RebuildAllCustomMonitorMenuItems();
            Instance.SetModifiedFlag(-1, true);
        }

        public void RebuildAllCustomMonitorMenuItems()
        {
            // Clears both the project-window entries and the menu items, then adds one menu item
            // per list entry, in list order, using each entry's `CustomName`.
            mainForm.ProjectWindow.ClearCustomMonitorData();
            mainForm.ClearCustomMonitorMenuitems();
            var customMonitorDataList = GetProgramEditor().CustomMonitorList;
            for (int i = 0; i < customMonitorDataList.Count; i++)
            {
                mainForm.AddCustomMonitorMenuitems(customMonitorDataList[i].CustomName);
            }
        }
    }
}

namespace WINDLDR
{
    // Members that only 032_WindOINV3/src/WINDLDR/MainController.PlcCommunication.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.IO;
    using System.Drawing;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.PLCCommunication;
    using WindLDR.Globals;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.MonitorSimulationManager;
    using WindLDR.DialogManager;
    using WindLDR.Serialization;
    using WindLDR.CommonInterfaces.Serialization;
    using WindLDR.Globals.Objects;
    using DevComponents.DotNetBar;
    using WindLDR.DataClasses.Instructions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Structures;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.ScriptManager;
    using DevComponents.DotNetBar.Rendering;
    using FBD;
    using TCE;
    using System.Linq;

    partial class MainController
    {
        /// <summary>
        /// Writes 1 or 0 to the selected element's operand while simulating. N and NIT operands are
        /// never written. In ladder, contacts and set/reset coil types are written, and every other
        /// coil type is ignored without any message.
        /// </summary>
        public void SetResetSelectedRungElement(bool value)
        {
         
            // In FBD, the operand is the device address of the selected function block. The write
            // happens only when that block reports a valid simulation parameter.
            // `isSetResetOptionEnabled` is set to true for any operand other than N or NIT, even
            // when the write is skipped.
            if (GlobalFunctions.IsFBDProgram())
            {
                FBCommonInterfaces.IFunctionBlock entity = mainForm.FBDScreenManager.GetSelectedView(-1).GetSelectedCircuitElement().AsFunctionBlock;
                string allocationNumber = entity.GetDeviceAddress();
                Enums.EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
                if (Enums.EnumOperandTypes.N != operandType && Enums.EnumOperandTypes.NIT != operandType)
                {
                    string updateVal = string.Empty;
                    if (entity.IsValidParameterInSimulation)
                    {
                        updateVal = value ? "1" : "0";
                        monitorSimulationManager.WriteOperandNewValue(allocationNumber, 1, updateVal, true);
                    }
                    isSetResetOptionEnabled = true;
            }
            }
            else
            {
            // In ladder, the element is ignored when the current rung is commented or nothing is
            // selected. The cast requires the active document to be a `LadderEditorPage`.
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            int rungIndex = ladder.CurrentRungIndex;
            IRung rung = ladder.GetRung(rungIndex);
            if (rung.IsRungCommented())
            {
                return;
            }
            IRungElement rungElement = mainForm.ScreenManager.GetSelectedRungElement(((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID);
            if (rungElement == null)
            {
                return;
            }

            int elemType = rungElement.GetCoilType();
            switch (elemType)
            {
                case CoilTypes.NormallyOpen:
                case CoilTypes.NormallyClosed:
                case CoilTypes.Set:
                case CoilTypes.Reset:
                case CoilTypes.RESET_ALLSET:
                case CoilTypes.RESET_ALLRESET:
                case CoilTypes.SET_PULSE:
                case CoilTypes.RESET_PULSE:
                    {
                        // Only operand 0 of the listed coil types is written: "1" for true and "0"
                        // for false.
                        string allocationNumber = rungElement.GetOperand(0).AllocationNumber;
                        Enums.EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
                        if (Enums.EnumOperandTypes.N != operandType && Enums.EnumOperandTypes.NIT != operandType)
                        {
                            string updateVal = value ? "1" : "0";
                            monitorSimulationManager.WriteOperandNewValue(allocationNumber, 1, updateVal, true);
                        }
                    }
                    break;
            }
            }
        }

        public IRungElement GetSelectedRungElement(bool allowCommentedRungs)
        {
            // Returns null when commented rungs are not allowed and the current rung is commented.
            // Otherwise it returns the selected element of the active ladder page's diagram.
            ILadder mainProgram = mainForm.ScreenManager.GetMainProgram();
            int index = mainProgram.CurrentRungIndex;
            IRung selectedRung = mainProgram.GetRung(index);
            if (!allowCommentedRungs)
            {
                if (selectedRung.IsRungCommented())
                {
                    return null;
                }
            }
            return mainForm.ScreenManager.GetSelectedRungElement(((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID);
        }

        private static void ExecuteForceStatus(Enums.ForceStatus forceStatus, string allocationNumber)
        {
            // Force ON and Force OFF clear `isSetResetOptionEnabled`, and releasing forces sets it
            // again. Any other status value does nothing.
            switch (forceStatus)
            {
                case Enums.ForceStatus.ForceON:
                    monitorSimulationManager.ForceOn(allocationNumber);
                    isSetResetOptionEnabled = false;
                    break;
                case Enums.ForceStatus.ForceOFF:
                    monitorSimulationManager.ForceOff(allocationNumber);
                    isSetResetOptionEnabled = false;
                    break;
                case WindLDR.Globals.Enums.ForceStatus.ReleaseAllForceSelectedRungElement:
                    monitorSimulationManager.ForceRelease(allocationNumber);
                    isSetResetOptionEnabled = true;
                    break;
            }
        }

        private void UpdateOperandStructsforSubroutine(IProgram subroutineProgram)
        {
            // Gives every operand of every element in each rung of the subroutine the
            // language-specific allocation number. Unlike the main-program pass, it does not
            // resize any operand list.
            for (int i = 0; i < subroutineProgram.GetRungCount(); ++i)
            {
                IRung rung = subroutineProgram.RungList[i];
                for (int j = 0; j < rung.RungElementList.Count; j++)
                {
                    foreach (IRungElement rungElement in rung.RungElementList)
                    {
                        for (int k = 0; k < rungElement.GetNoOfOperands(); k++)
                        {
                            string allocationNumber = rungElement.GetOperand(k).AllocationNumber;
                            if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_16IO_CPU ||
                                GlobalFunctions.PLCType == EnumPLCTypes.FC6A_20IO_CPU ||
                                GlobalFunctions.PLCType == EnumPLCTypes.FC6A_24IO_CPU ||
                                GlobalFunctions.PLCType == EnumPLCTypes.FC6A_32IO_CPU ||
                                GlobalFunctions.PLCType == EnumPLCTypes.MicroSmart_ExpressionUnit)
                            {
                                allocationNumber = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(allocationNumber);
                                rungElement.GetOperand(k).AllocationNumber = allocationNumber;
                            }
                            else
                            {
                                allocationNumber = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(allocationNumber);
                                rungElement.GetOperand(k).AllocationNumber = allocationNumber;
                            }
                        }
                    }
                }
            }
        }

        private void StartPLC()
        {
            // The call without arguments binds to the parameterless `MakeConnectionWithPLC`, not
            // the optional-argument overload. After the request, both fields are cleared so that
            // the next command connects again.
            if (!MakeConnectionWithPLC())
            {
                return;
            }

            if (protocol != null)
            {
                protocol.StartPLC(2000);
            }

            CloseConnectionWithPLC();

            connection = null;
            protocol = null;
        }

        private void StopPLC()
        {
            // Same sequence as `StartPLC`, but sends a stop request.
            if (!MakeConnectionWithPLC())
            {
                return;
            }

            if (protocol != null)
            {
                protocol.StopPLC(2000);
            }

            CloseConnectionWithPLC();

            connection = null;
            protocol = null;
        }

        private void ClearError()
        {
            if (!MakeConnectionWithPLC())
            {
                return;
            }

            if (protocol != null)
            {
                protocol.ClearError();
            }
            // Closes the link but keeps both fields. The parameterless connect can then reuse this
            // connection while the connection type is unchanged.
            CloseConnectionWithPLC();
        }

        private void ClearAllData()
        {
            if (!MakeConnectionWithPLC())
            {
                return;
            }

            if (protocol != null)
            {
                protocol.ClearAllData();
            }
            // The close happens only while a connection object exists. Both fields are left set
            // afterwards.
            if (connection != null)
            {
                CloseConnectionWithPLC();
            }
        }

        public bool MakeConnectionWithPLC()
        {
            // With Ethernet selected and `AlwaysUseSelectedIP` off, the IP dialog is shown and
            // disposed. Only Cancel aborts.
            if (GlobalObjects.CommSettings.SelectedConnectionType == WindLDR.Globals.PLCCommunication.CommunicationSettings.ConnectionType.Ethernet)
            {
                if (!GlobalObjects.CommSettings.EthernetComm.AlwaysUseSelectedIP)
                {
                    Form monitorPortSelect = new IPAddressSettings();
                    monitorPortSelect.StartPosition = FormStartPosition.CenterScreen;
                    DialogResult result = monitorPortSelect.ShowDialog();
                    monitorPortSelect.Dispose();

                    if (result == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }

            IConnectionManager connectionManager = new ConnectionManager();
            // An existing connection and its protocol are kept when the selected type is
            // unchanged. For example, switching from USB to Ethernet resets both and builds a new
            // Ethernet connection.
            if (connection == null || connection.ConnectionType != WindLDR.Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType)
            {
                ResetConnectionAndProtocol();
                connection = connectionManager.GetConnection(WindLDR.Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType);
            }
            if (connection != null)
            {
                if (protocol == null)
                {
                    protocol = connectionManager.GetProtocol(GlobalFunctions.PLCType);
                }

                if (protocol == null)
                {
                    return false;
                }

                // Opens the connection before the protocol handshake. A failed open returns false
                // and leaves both fields as they are.
                if (!connection.Open(true))
                {
                    return false;
                }

                // A refused handshake or any exception closes the link, clears both fields and
                // returns false.
                try
                {
                    if (!protocol.MakeConnectionWithPLC())
                    {
                        CloseConnectionWithPLC();
                        connection = null;
                        protocol = null;
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                catch
                {
                    CloseConnectionWithPLC();
                    connection = null;
                    protocol = null;
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public Int32 SelectCoilFromDialog(Char keyChar)
        {
            Int32 value = commandHandler.SelectCoilFromDialog(keyChar);
            return value;
        }

        internal void RenameCustomMonitorData()
        {
            // An empty result from the rename dialog leaves the name and the modified flag
            // untouched. Any other result becomes `CustomMonitorName`, and the project is marked
            // modified.
            string oldCustomName = CustomMonitorName;
            string NewCustomName = commandHandler.RenameCustomMonitorData(CustomMonitorName);
            if (!NewCustomName.Equals(string.Empty))
            {
                CustomMonitorName = NewCustomName;
                MainController.Instance.SetModifiedFlag(-1, true);
            }            
        }

        private void ExportCustomMonitor()
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "CSV (*.csv)|*.CSV";
            saveDialog.FilterIndex = 1;
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                ISerializer serializer = new LadderSerialiser();
                // The entry is looked up by the `customName` field. If no entry has that name, no
                // file is written.
                ICustomMonitorData customMonitorData = GetProgramEditor().CustomMonitorList.GetCustomMonitorData(customName);
                if (customMonitorData == null)
                {
                    return;
                }
                serializer.ExportCustomMonitor(saveDialog.FileName, customMonitorData);
            }
        }

        public void SaveCustomMonitorData()
        {
            ICustomMonitorDataList customMonitorList = GetProgramEditor().CustomMonitorList;
        }

        public string GetDefaultCustomMonitorName()
        {
            string successiveMonitorName = string.Empty;

            // Returns an empty string when no document is open or no program editor exists.
            // Otherwise it returns the program file name without extension.
            if (mainForm.GetActiveDocument() == null)
                return successiveMonitorName;

            IProgramEditor programEditor = GetProgramEditor();
            if (programEditor != null)
            {
                successiveMonitorName = Path.GetFileNameWithoutExtension(programEditor.FileName);
                while (0 < successiveMonitorName.IndexOf("\\"))
                {
                    successiveMonitorName.Remove(0, successiveMonitorName.IndexOf("\\"));
                }
                successiveMonitorName.LastIndexOf('.');
            }

            string extension = string.Empty;
            if (programEditor != null)
            {
                // The count is formatted with at least two digits: 3 gives "_03", 12 gives "_12"
                // and 123 gives "_123". For a file named Line1, the result would be "Line1_03".
                extension = string.Format("_{0:d2}", programEditor.GetCustomMonitorNameCount);
            }
            return successiveMonitorName + extension;
        }

        private void ShowCommentDownloadDialog(ISymbolTable iSymbolTable)
        {
            string mnemonicsString = string.Empty;
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            // The comment download dialog opens only when the main ladder converts to mnemonics
            // without failure.
            bool isLaddersConvertToMnemonics = ConvertLadderToMnemonics(ladder, ref mnemonicsString, false, true);
            if (isLaddersConvertToMnemonics)
            {
                dialogManager diagManager = new dialogManager();                  
                diagManager.ShowCommentDownloadDialog(ladder, iSymbolTable);
            }
        }

        protected bool GetCommentDownloadSettings(string key, int defaultval)
        {
            // Reads an integer from the "Program Download Dialog" section of the INI file. Only
            // the value 1 counts as true. A missing key falls back to `defaultval`, so a default
            // of 1 gives true.
            return WindLDR.Globals.INIFileHandler.INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath).ReadValue("Program Download Dialog", key, defaultval) == 1;
        }

        public void SetCrossReferenceOperand(string operand)
        {
            // A null active document casts to null and is skipped. Any non-ladder document makes
            // the cast throw.
            if ((LadderEditorPage)mainForm.GetActiveDocument() != null)
            {
                ((LadderEditorPage)mainForm.GetActiveDocument()).CrossRefrenceOperand = operand;
            }
        }

        public void SetCrossRefDataForForceIO(string operand)
        {
            try
            {
                // When the main program flags its cross-reference data as stale, the data is
                // exported and pushed to `TCEManager` before the window is shown. Any exception is
                // shown as a message box with its text.
                if (mainForm.GetActiveDocument() == null)
                    return;
                int diagramId = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;

                if (mainForm.ScreenManager.GetMainProgram().IsCRDataUpdateRequired)
                {
                    List<TCE.ICore.Data.DeviceInfo> deviceInfo = ExportCRWData();

                    TCEManager.Instance.RefreshCRWData(deviceInfo);
                }
                SetCRButtonAndShowCRWindow(operand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
          }

        protected void SetCRButtonAndShowCRWindow(string operand)
        {
            // Only shows the cross-reference dock container. The `operand` argument is not used
            // here.
            mainForm.ShowHideDockContainer(Toolbars.CrossReference, false);
        }

        public void UpdateCrossReferenceDialog()
        {
            const int DiagramId = -1;
            // The selected operand comes from the active ladder page, or stays empty if none is
            // open. The main program (-1) is updated first, with a `dialogManager` that reports
            // the chosen operand back through `SetCrossReferenceOperand`.
            LadderEditorPage selectedPage = (LadderEditorPage)mainForm.GetActiveDocument();
            string selectedOperand = string.Empty;
            if (selectedPage != null)
            {
                selectedOperand = selectedPage.CrossRefrenceOperand;
            }
            IProgram mainProgram = mainForm.ScreenManager.GetProgram(DiagramId);
            if (mainProgram != null)
            {
                ISymbolTable mainProgramSymbolTable = mainForm.TagManager.GetSymbolTable(DiagramId);
                dialogManager dialogManager = new dialogManager();
                dialogManager.DelGetCrossreferenceOperand += SetCrossReferenceOperand;
                dialogManager.UpdateCrossReferenceDialog(mainForm, mainProgram, mainProgramSymbolTable, selectedOperand);
                // Each subroutine is then updated with the program and symbol table of its own ID.
                // Each one gets a new `dialogManager`, and none of them is subscribed to
                // `SetCrossReferenceOperand`.
                foreach (ISubroutine subroutine in mainForm.ScreenManager.GetMainProgram().Subroutines)
                {
                    IProgram subProgram = mainForm.ScreenManager.GetProgram(((IProgramEditor)subroutine).ID);
                    ISymbolTable subSymbolTable = mainForm.TagManager.GetSymbolTable(((IProgramEditor)subroutine).ID);
                    dialogManager = new dialogManager();
                    dialogManager.UpdateCrossReferenceDialog(mainForm, subProgram, subSymbolTable, selectedOperand);
                }
            }
        }

        public void SynchronizeCrossReferenceDialog()
        {
            // Requires the active document to be a ladder page.
            int diagramId = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
          
            List<OperandStruct> selectedOperands = mainForm.ScreenManager.GetSelectedOperands(diagramId);
            // The method continues only when exactly one operand is selected, it is an
            // allocation-number field, and its allocation number is valid. The dialog is then
            // updated from the current start position for that operand.
            if (selectedOperands == null || selectedOperands.Count != 1)
            {
                return;
            }
            if (selectedOperands[0].EnumOperandFieldType != EnumOperandFieldType.AllocNo)
            {
                return;
            }
            if (!GlobalFunctions.IsValidAllocationNumber(selectedOperands[0].AllocationNumber))
            {
                return;
            }
            ILadder mainProgram = mainForm.ScreenManager.GetMainProgram();
            ISymbolTable mainProgramSymbolTable = mainForm.TagManager.GetSymbolTable(diagramId);
            string crossreferenceOperand = ((LadderEditorPage)mainForm.GetActiveDocument()).CrossRefrenceOperand;
            dialogManager dialogManager = new dialogManager();
            dialogManager.DelGetCrossreferenceOperand += SetCrossReferenceOperand;
            dialogManager.UpdateCrossReferenceDialog(mainForm, mainProgram, mainProgramSymbolTable, mainProgram.GetCurrentStartPostion(), selectedOperands[0]);
        }
    }
}
