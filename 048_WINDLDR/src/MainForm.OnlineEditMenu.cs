/*
 * Sets the enabled and visible state of the main form's ribbon groups, application menu, monitor
 * items and recent-files menu according to the current editor mode. In online edit mode it turns
 * off download, configuration, file, print, simulation and communication-setup items and turns on
 * the status and monitoring items. In every other mode it turns the editing, download and
 * configuration items back on and picks the dial-up and shutdown states from the connection
 * settings. Both branches set a shared offline flag that then drives the recent-files submenu.
 * After that, context menus, the status bar, the screen manager's editor mode, rung info and the
 * active document are refreshed in turn.
 */
using System;
using System.Windows.Forms;

using CommonClasses;
using WindOINV4.WCFNetNamedPipeService;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;

using WindLDR.UserControls;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces;

namespace WINDLDR
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, IWindLDRServerToNV, IWindLDRServerToWindLDR, IWindLDRServerToSimulator
    {
        ///<summary>
        /// Method - Enables or disables the menus and ribbon items for the current editor mode
        ///</summary>
        /// <returns>Void</returns>
        #region public void EnableOnlineEditMenu()
        public void EnableOnlineEditMenu()
        {
            // Both branches assign this flag before the recent-files loop reads it. It is true in
            // every mode except OnlineEdit.
            bool offline;

            // Only OnlineEdit takes this branch. Every other editor mode falls through to the else
            // branch, which itself treats WindLDR offline edit as a special case.
            if (enumEditorMode == EnumEditorMode.OnlineEdit)
            {
                offline = false;

                ButtonDownloadProgram.Enabled = false;
                ButtonCompareProgram.Enabled = false;

                RibPLCs.Enabled = false;
                ButtonPLCType.Enabled = false;
                ButtonExpansionModule.Enabled = false;

                RibFunctionArea.Enabled = false;
                ButtonInputs.Enabled = false;
                ButtonMemoryBackup.Enabled = false;
                ButtonCommunicationPorts.Enabled = false;
                ButtonKeyMatrix.Enabled = false;
                ButtonProgramProtection.Enabled = false;
                ButtonOptions.Enabled = false;
                ButtonExDataRegisters.Enabled = false;
                ButtonRunStopControl.Enabled = false;
                ButtonCartridgesModules.Enabled = false;
                ButtonDeviceSettings.Enabled = false;
                ButtonNetworkSettings.Enabled = false;
                ButtonEmailSettings.Enabled = false;
                ButtonManagement.Enabled = false;
                ButtonConnections.Enabled = false;
                ButtonWebServerSettings.Enabled = false;
                ButtonCalendarClock.Enabled = false;
                ButtonLCDSettings.Enabled = false;
                ribtabConfiguration.Enabled = false;
                ButtonEthernetPort1.Enabled = false;
                ButtonEthernetPort2.Enabled = false;
                ButtonAccessControlSettings.Enabled = false;

                RibSDCard.Enabled = false;
                ButtonSDCard.Enabled = false;

                btnNew.Enabled = false;
                // Open and Save As are switched through EnableDisableButton here and in the
                // general offline case, but are set directly in the WindLDR offline-edit case
                // below.
                EnableDisableButton(btnOpen, false);
                EnableDisableButton(btnSaveAs, false);
                btnSave.Enabled = false;
                btnClose.Enabled = false;
                btnExit.Enabled = false;
                btnProperty.Enabled = false;
                btnPrint.Enabled = false;
                btnPrintSettings.Enabled = false;
                btnPrintPreview.Enabled = false;
                btnPrintDocument.Enabled = false;

                ButtonDownloadMain.Enabled = false;
                ButtonConvertDownloadMonitor.Enabled = false;
                ButtonDownload.Enabled = false;
                ButtonSystemProgramDownload.Enabled = false;

                ButtonUploadMain.Enabled = false;
                // The upload item's Enabled is set directly, and the same flag is then passed to
                // EnableDisableBaseItemControls for that item.
                EnableDisableBaseItemControls(ButtonUploadMain, false);

                ButtonDeviceData.Enabled = false;
                // Runtime Program and Test follow what the selected PLC type supports. Confirm and
                // Cancel start disabled whatever the PLC supports.
                ButtonRuntimeProgram.Enabled = PLCTypeDependentFunctionality.Instance.SupportsRunTimeProgram();
                ButtonTest.Enabled = PLCTypeDependentFunctionality.Instance.SupportsTestConfirmCancleForOnlineEdit();
                ButtonConfirm.Enabled = false;
                ButtonCancel.Enabled = false;
                ButtonStatus.Enabled = true;

                // The data-link item is written only for PLC types other than NANOPLC. For NANOPLC
                // it keeps its previous state in both branches.
                if (GlobalFunctions.PLCType != EnumPLCTypes.NANOPLC)
                {
                    ButtonInitializeDataLink.Enabled = true;
                }

                ButtonStartMonitorMain.Enabled = true;
                ButtonStartMonitor.Enabled = false;
                // In both branches the Online Edit button follows isOnlineEditSupported rather
                // than the mode.
                ButtonOnlineEdit.Enabled = isOnlineEditSupported;
                ButtonCustomMonitor.Enabled = true;
                ButtonNewCustomMonitor.Enabled = true;
                ButtonBatchMonitor.Enabled = true;

                // The PID, communication and pulse monitor helpers run after the monitor buttons
                // above are set, in both branches.
                SetPIDMonitorModeEnableState();
                SetCommunicationMonitorModeEnableState();
                SetPulseMonitorModeEnableState();

                RibSimulation.Enabled = false;
                ButtonStartSimulation.Enabled = false;
                ButtonSimulationSetup.Enabled = false;
                ButtonPortMonitor.Enabled = false;
                ButtonPowerLine.Enabled = false;

                RibASInterface.Enabled = true;
                ButtonConfigureASIMaster.Enabled = false;
                ButtonSlaveMonitor.Enabled = true;

                RibCommunication.Enabled = true;
                ButtonCommError.Enabled = true;
                ButtonSetupMain.Enabled = false;
                ButtonDialUp.Enabled = false;
                ButtonShutdown.Enabled = false;

                ButtonForcedMonitor.Enabled = true;
                // The force I/O status item is shown here. The other branch hides it and disables
                // the forced monitor item.
                btnStbForceIO.Visible = true;

                // Redraws the monitors ribbon group after its items changed state.
                RibMonitors.Refresh();

                ButtonDataFileManager.Enabled = false;

                // Data file manager and PLC initialization are blocked during online edit and are
                // enabled again in the other branch.
                ButtonInitializePLC.Enabled = false;
            }
            else
            {
                offline = true;

                ButtonDownloadProgram.Enabled = true;
                ButtonCompareProgram.Enabled = true;

                RibPLCs.Enabled = true;
                ButtonPLCType.Enabled = true;
                ButtonExpansionModule.Enabled = true;

                RibFunctionArea.Enabled = true;
                ButtonInputs.Enabled = true;
                ButtonMemoryBackup.Enabled = true;
                ButtonCommunicationPorts.Enabled = true;
                ButtonKeyMatrix.Enabled = true;
                ButtonProgramProtection.Enabled = true;
                ButtonOptions.Enabled = true;
                ButtonExDataRegisters.Enabled = true;
                ButtonRunStopControl.Enabled = true;
                ButtonCartridgesModules.Enabled = true;
                ButtonDeviceSettings.Enabled = true;
                ButtonNetworkSettings.Enabled = true;
                ButtonEmailSettings.Enabled = true;
                ButtonManagement.Enabled = true;
                ButtonConnections.Enabled = true;
                ButtonWebServerSettings.Enabled = true;
                ButtonCalendarClock.Enabled = true;
                ButtonLCDSettings.Enabled = true;
                ribtabConfiguration.Enabled = true;
                ButtonEthernetPort1.Enabled = true;
                ButtonEthernetPort2.Enabled = true;
                ButtonAccessControlSettings.Enabled = true;

                RibSDCard.Enabled = true;
                ButtonSDCard.Enabled = true;

                ButtonDataFileManager.Enabled = true;
                ButtonInitializePLC.Enabled = true;

                // With WindLDR as invoker in offline edit, New, Open and Save As stay disabled
                // while Save, Close, Exit, Property and the print items are enabled. In every
                // other case all of them are enabled. btnSaveDownloader is assigned only in that
                // other case, from PLC support, and otherwise keeps its prior state.
                if (Invoker == TALVINIAApplications.WindLDR && EditorMode == EnumEditorMode.OfflineEdit)
                {
                    btnNew.Enabled = false;
                    btnOpen.Enabled = false;
                    btnSaveAs.Enabled = false;
                    btnSave.Enabled = true;
                    btnClose.Enabled = true;
                    btnExit.Enabled = true;
                    btnProperty.Enabled = true;
                    btnPrint.Enabled = true;
                    btnPrintSettings.Enabled = true;
                    btnPrintPreview.Enabled = true;
                    btnPrintDocument.Enabled = true;
                }
                else
                {
                    btnNew.Enabled = true;

                    EnableDisableButton(btnOpen, true);
                    EnableDisableButton(btnSaveAs, true);

                    btnSaveDownloader.Enabled = PLCTypeDependentFunctionality.Instance.SupportsAppMenuSaveAsDownloader();
                    btnSave.Enabled = true;
                    btnClose.Enabled = true;
                    btnExit.Enabled = true;
                    btnProperty.Enabled = true;
                    btnPrint.Enabled = true;
                    btnPrintSettings.Enabled = true;
                    btnPrintPreview.Enabled = true;
                    btnPrintDocument.Enabled = true;
                }

                // These listing and settings items are made visible only here, and this method
                // never hides them.
                btnListings.Visible = true;
                btnFunctionAreaSettingsMain.Visible = true;
                btnExDataRegisterMain.Visible = true;
                btnTagName.Visible = true;
                btnCrossReferenceMain.Visible = true;

                ButtonDownloadMain.Enabled = true;
                ButtonConvertDownloadMonitor.Enabled = true;
                ButtonDownload.Enabled = true;

                // The system program download item is not set directly in this branch.
                // UpdateSystemProgramUpdateButton decides its state, whereas online edit disables
                // it outright.
                UpdateSystemProgramUpdateButton();

                ButtonUploadMain.Enabled = true;
                EnableDisableBaseItemControls(ButtonUploadMain, true);

                // Runtime Program, Test, Confirm and Cancel are all disabled outside online edit.
                ButtonRuntimeProgram.Enabled = false;
                ButtonTest.Enabled = false;
                ButtonConfirm.Enabled = false;
                ButtonCancel.Enabled = false;

                ButtonDeviceData.Enabled = true;
                ButtonStatus.Enabled = false;

                if (GlobalFunctions.PLCType != EnumPLCTypes.NANOPLC)
                {
                    ButtonInitializeDataLink.Enabled = false;
                }

                ButtonStartMonitorMain.Enabled = true;
                ButtonStartMonitor.Enabled = true;
                ButtonOnlineEdit.Enabled = isOnlineEditSupported;
                ButtonCustomMonitor.Enabled = false;
                ButtonNewCustomMonitor.Enabled = false;
                ButtonBatchMonitor.Enabled = false;

                ButtonForcedMonitor.Enabled = false;

                SetPIDMonitorModeEnableState();
                SetCommunicationMonitorModeEnableState();
                SetPulseMonitorModeEnableState();
                // The chained assignment first sets ButtonForcedMonitor.Enabled to false and then
                // uses that false for btnStbForceIO.Visible. It repeats the earlier disable after
                // the monitor helpers have run.
                btnStbForceIO.Visible = ButtonForcedMonitor.Enabled = false;

                RibSimulation.Enabled = true;
                ButtonStartSimulation.Enabled = true;

                RibASInterface.Enabled = true;
                ButtonConfigureASIMaster.Enabled = true;
                ButtonSlaveMonitor.Enabled = false;

                RibCommunication.Enabled = true;
                ButtonSetupMain.Enabled = true;

                // With a USB connection, Dial Up and Shutdown are both disabled. Otherwise, if a
                // phone is connected, Dial Up is off and Shutdown is on unless passthrough is set.
                // If no phone is connected, Dial Up is on unless passthrough is set and Shutdown
                // is off. For example, a non-USB connection with no phone and IsPassthrough false
                // gives Dial Up enabled and Shutdown disabled.
                if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.USB)
                {
                    ButtonDialUp.Enabled = false;
                    ButtonShutdown.Enabled = false;
                }
                else
                {
                    if (GlobalFunctions.IsPhoneConnected())
                    {
                        ButtonDialUp.Enabled = false;
                        ButtonShutdown.Enabled = !GlobalObjects.CommSettings.IsPassthrough;
                    }
                    else
                    {
                        ButtonDialUp.Enabled = !GlobalObjects.CommSettings.IsPassthrough;
                        ButtonShutdown.Enabled = false;
                    }
                }
            }

            // Every recent-file entry and the menu itself follow the offline flag, so in online
            // edit no recent file can be opened.
            foreach (BaseItem theItem in menuFileMRU.SubItems)
            {
                theItem.Enabled = offline;
            }

            menuFileMRU.Enabled = offline;

            // Disable the menus for not supported features
            DisableNotSupportedFeatures();

            // Context menus for all documents are rebuilt first, and the online-edit changes are
            // then applied to the rebuilt menus.
            SetContextMenuForAllDocuments();
            ModifyContextMenuForOnlineEdit();

            // The status bar receives the field enumEditorMode, the same value the branch was
            // chosen on.
            toolBarService.SetPLCInfoStatusBar(enumEditorMode);

            // To handle HMI Runtime, since it is not EditorBase.
            LDRDocument ActiveDocument = GetActiveDocument();

            // HMI runtime documents are skipped here. For other documents the screen manager gets
            // the active ladder page's diagram ID, or -1 when the active document is not a
            // LadderEditorPage, together with EditorMode.
            if (ActiveDocument != null && ActiveDocument.DocumentType != DocumentTypes.HMI_RUNTIME)
            {
                ScreenManager.SetEditorMode((mainForm.GetActiveDocument() is LadderEditorPage) ? ((GetActiveDocument()) as LadderEditorPage).DiagramID : -1, EditorMode);
            }

            // Rung info is updated even when no document is active.
            ToolBarService.SetRungInfo();

            // The refresh is skipped when there is no active document, so the null case only
            // updates menus and status bars.
            if (ActiveDocument != null)
            {
                ActiveDocument.Refresh();
            }

            // InitMainFormForWCF runs last, after every item state and the active document have
            // been updated.
            InitMainFormForWCF();
        }
        #endregion
    }
}
