/*
 * Adapts the main window's ribbon and project tree to the current PLC type and to whether the open
 * program is FBD or ladder. DisableNotSupportedFeatures asks the PLCTypeDependentFunctionality
 * singleton, and a few other helpers, which features the current PLC supports. It disables or
 * hides the ribbon items that are not supported. It then works through the online, communication,
 * view and home panels in turn, each between a SuspendLayout and a ResumeLayout/PerformLayout
 * pair, and swaps ladder-only and FBD-only items. It finishes by refreshing project-window nodes,
 * tooltips and the selected ribbon tab. SetTooltipsInFBDMode rewrites the key/value Tag strings
 * that the FBD-mode buttons use for their tooltip and text resources.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel;
using DevComponents.DotNetBar;
using WindOINV4.WCFNetNamedPipeService;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WINDLDR.Properties;
using PLCTypeDependentFunctionalities = WindLDR.Globals.PLCTypeDependentFunctionalities;
namespace WINDLDR
{
    using Globals = WindLDR.Globals;
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, IWindLDRServerToNV, WindLDR.CommonInterfaces.IWindLDRServerToWindLDR, IWindLDRServerToSimulator
    {
        #region Disable Not Support Features

        /// <summary>
        /// Most capability checks here only set Enabled to false, so calling this again for a more
        /// capable PLC does not re-enable those buttons by itself. Assignments of the form Visible
        /// = capability work both ways and do show items again. The FBD and ladder branches further
        /// down set each toggled item explicitly in both directions, so switching program kind back
        /// and forth stays consistent.
        /// </summary>
        public void DisableNotSupportedFeatures()
        {
            // Acts only when a feature is unsupported. A supported item is left exactly as it was,
            // so this lambda never reveals an item that was hidden earlier.
            Action<DevComponents.DotNetBar.BaseItem,bool> _displayOrHide =(DevComponents.DotNetBar.BaseItem baseItem, bool isSupported) =>
            {
                if (!isSupported)
                    DisplayHideBaseItemControls(baseItem, false, false);
            };

            #region OnClick of Ribbon In Edit Control Disable Featuure

            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsExpansionDataRegisterForFAS())
                btnExDataRegisterMain.Enabled = false;

            // These two variables only receive the out values of the expansion-module check below;
            // this method uses just that check's boolean result.
            string errorMessage;
            string displayFormatPath;
            
            // These two PLC types lose macro instructions because of a direct type comparison,
            // independent of the singleton's capability checks.
            if (CurrentPLC == Globals.Enums.EnumPLCTypes.VipaTPC1043)
                ButtonMacroInstructions.Enabled = false;
            if (CurrentPLC == Globals.Enums.EnumPLCTypes.ECO)
                ButtonMacroInstructions.Enabled = false;

            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsDownload())
                ButtonDownloadProgram.Enabled = false;

            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsProgramVerifyOfProgramForRibbonHome())
                this.ButtonCompareProgram.Enabled = false;

            // When the selection dialog is supported, the ternary keeps the button's current
            // Enabled state; otherwise it forces false. This has the same effect as the
            // if-then-disable pattern used elsewhere.
            this.ButtonPLCType.Enabled = PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsPLCSelectionDialog() ? this.ButtonPLCType.Enabled : false;

            _displayOrHide(this.ButtonExpansionModule, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsExpansionModulesOrCartridgesForRibbon(out errorMessage, out displayFormatPath));
            // OpenNet FAS support is decided from CurrentPLC by GlobalFunctions rather than by the
            // capability singleton.
            _displayOrHide(this.ButtonOpenNetFAS, Globals.Functions.GlobalFunctions.IsOpenNet(this.CurrentPLC));
            _displayOrHide(this.ButtonRunStopControl, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsRunStopControlForFAS());
            _displayOrHide(this.ButtonMemoryBackup, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsMemoryBackupForFAS());
            _displayOrHide(this.ButtonInputs, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsInputOutputConfigurationForFAS());
            _displayOrHide(this.ButtonCommunicationPorts, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsCommunicationPortsForFAS());
            _displayOrHide(this.ButtonKeyMatrix, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsKeyMatrixForFAS());
            _displayOrHide(this.ButtonCartridgesModules, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsCartridgesOrCartridgesModulesForFAS());
            // The LCD settings button is tied to the ladder-program-monitoring capability, not to
            // a dedicated LCD check.
            _displayOrHide(this.ButtonLCDSettings, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsLadderProgramMonitoring());
            _displayOrHide(ButtonDeviceSettings, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsDeviceSettingsForFAS());
            _displayOrHide(ButtonProgramProtection, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsProgramProtectionForFAS());
            _displayOrHide(ButtonExDataRegisters, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsExpansionDataRegisterForFAS());
            _displayOrHide(ButtonOptions, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsSelfDiagnosticForFAS());
            _displayOrHide(ButtonCalendarClock, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsCalendarClockForFAS());
            _displayOrHide(this.ButtonNetworkSettings, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsNetworkSettingsForFAS());
            _displayOrHide(this.ButtonEmailSettings, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsEmailSettingsForFAS());
            _displayOrHide(this.ButtonManagement, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsNetworkManagementForProjectWindowFAS());
            _displayOrHide(this.ButtonEthernetPort1, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsEthernetPort1ForFAS());
            _displayOrHide(this.ButtonEthernetPort2, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsEthernetPort2ForFAS());
            _displayOrHide(this.ButtonConnections, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsConnectionSettingsForFAS());
            _displayOrHide(this.ButtonWebServerSettings, PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsWebServerForProjectWindowFAS());
            // Access control is checked through PLCTypeDependentInstructionUtility with the
            // current PLC passed explicitly.
            _displayOrHide(this.ButtonAccessControlSettings, WindLDR.DataClasses.PLCTypeDependentInstructionUtility.SupportsAccessControlForFAS(this.CurrentPLC));

            // In Edit or Demo editor mode, the cartridge and connection buttons are disabled even
            // when the PLC supports them. This test reads the mode through mainForm rather than
            // this.
            if(mainForm.EditorMode == Globals.Enums.EnumEditorMode.Edit || mainForm.EditorMode == Globals.Enums.EnumEditorMode.Demo)
            {
                this.ButtonCartridgesModules.Enabled = false;
                this.ButtonConnections.Enabled = false;
            }

            #endregion

            // The online panel's layout stays suspended until the ResumeLayout and PerformLayout
            // calls after InitializeOnlineTab. This lets the many visibility changes below settle
            // in one layout pass.
            this.ribPanelOnline.SuspendLayout();
            #region OnClick of Ribbon In Edit Control Disable Featuure

            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsDownloadSystemSoftware())
                this.ButtonSystemProgramDownload.Enabled = false;

            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsMemoryCartridgeOfUpload())
                this.ButtonMemoryCartridgeUpload.Enabled = false;

            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsRunTimeProgram())
                this.ButtonRuntimeProgram.Enabled = false;

            // Test, Confirm and Cancel share a single capability, so they are always disabled
            // together here and made visible or hidden together a few lines below.
            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsTestConfirmCancleForOnlineEdit())
            {
                this.ButtonTest.Enabled = false;
                this.ButtonConfirm.Enabled = false;
                this.ButtonCancel.Enabled = false;
            }

            // An unsupported Transfer bar is both hidden and has its controls disabled, so its
            // items stay inactive even if the bar is shown again later.
            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsTransferForRibbonOnline())
            {
                RibTransfer.Visible = false;
                EnableDisableRibbonControls(this.RibTransfer, false);
            }
            
            // Visibility follows the download capability both ways. When download is unsupported,
            // the button is also disabled through EnableDisableButton.
            this.ButtonDownloadMain.Visible = PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsDownload();
            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsDownload())
                EnableDisableButton(ButtonDownloadMain, false);


            // The upload button follows the same pattern as the download button, using the
            // upload-for-transfer capability.
            this.ButtonUploadMain.Visible = PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsUploadForRibbonTransfer();
            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsUploadForRibbonTransfer())
                EnableDisableButton(ButtonUploadMain, false);

            this.ButtonDeviceData.Visible = PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsDeviceData();
            this.ButtonRuntimeProgram.Visible = PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsRunTimeProgram();
            this.ButtonTest.Visible = PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsTestConfirmCancleForOnlineEdit();
            this.ButtonConfirm.Visible = PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsTestConfirmCancleForOnlineEdit();
            this.ButtonCancel.Visible = PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsTestConfirmCancleForOnlineEdit();

            // The Transfer bar is recalculated only after all its buttons' visibility is final, so
            // hidden buttons leave no gaps.
            this.RibTransfer.RecalcLayout();
            this.RibTransfer.Refresh();

            // A chained assignment gives the Remote I/O button and the Remote I/O slaves ribbon
            // bar the same visibility.
            this.ButtonRemoteIO.Visible = RibRemoteIOSlaves.Visible = PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsRemoteIOForFAS();

            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsDataFileManagerForPLCMaintenance())
                this.ButtonDataFileManager.Enabled = false;

            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsInitializeDataLinkForPLCMaintenance())
                this.ButtonInitializeDataLink.Enabled = false;

            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsClearDataForPLCMaintenance())
                this.ButtonClearData.Enabled = false;

            this.ButtonOnlineEdit.Visible = PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsOnlineEdit(false);

            // Without force I/O support, both force-related buttons are disabled together.
            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsForceIO())
            {
                this.ButtonForcedMonitor.Enabled = false;
                this.btnStbForceIO.Enabled = false;
            }

            this.ButtonPIDMonitor.Visible = PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsPIDMonitor();

            // The non-short-circuit | evaluates all three checks, and the container is visible if
            // any one is true. Example: PID false, communication true, pulse false gives true,
            // while the PID button itself stays hidden from the line above.
            this.ItemContainerMonitors2.Visible = PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsPIDMonitor() |
                                                  PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsCommunicationMonitor() |
                                                  PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsPulseMonitor();
            this.RibMonitors.RecalcLayout();
            this.RibMonitors.Refresh();

            // AS-Interface follows the same hide-and-disable pattern as the Transfer bar. The bar
            // is recalculated in both cases.
            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsAsInterface())
            {
                RibASInterface.Visible = false;
                EnableDisableRibbonControls(this.RibASInterface, false);
            }
            RibASInterface.RecalcLayout();
            RibASInterface.Refresh();

            // The online tab is initialized while its panel layout is still suspended, so its
            // changes join the same layout pass.
            InitializeOnlineTab();

            #endregion
            this.ribPanelOnline.ResumeLayout();
            this.ribPanelOnline.PerformLayout();

            #region OnClick of Ribbon In Edit Control Disable Featuure

            // The modem dial-up and shutdown buttons each depend on their own capability check.
            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsModemDialUpForCommunicationSetting())
                this.ButtonDialUp.Enabled = false;

            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsModemShutdownForCommuniationSetting())
                this.ButtonShutdown.Enabled = false;

            #endregion

            // The view panel is suspended here and resumed after InitializeViewTab, in the same
            // way as the online panel.
            this.ribPanelView.SuspendLayout();
            #region OnClick of Ribbon In Edit Control Disable Featuure

            // In FBD mode the ladder, font and window bars are hidden, and the mnemonics checkbox
            // is reused as a comment toggle. Its Tag, caption and checked state switch to the FBD
            // comment resource and preference. The else branch restores every one of these to the
            // ladder resource and preferences.
            if (Globals.Functions.GlobalFunctions.IsFBDProgram())
            {
                RibBarLadder.Visible = false;
                RibFont.Visible = false;
                RibWindow.Visible = false;
                ChkMnemonics.Visible = true;
                // The Tag uses the same TTP/TXT key/value format as SetTooltipsInFBDMode. The TXT
                // key matches the resource key loaded for the caption on the next line.
                ChkMnemonics.Tag = "TTP=TT_148;TXT=COMMENT_0;";
                ChkMnemonics.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("COMMENT_0");
                // The checkbox states come from separate FBD and ladder preference objects, so
                // each mode keeps its own Show Comment/Mnemonics and tag-name settings.
                this.ChkMnemonics.Checked = Globals.WindLDROptions.WindLDROptionsData.FbdPreferences.ShowComment;
                this.ChkTagName.Checked = Globals.WindLDROptions.WindLDROptionsData.FbdPreferences.ShowFBDTagName;
                this.ButtonZoomRungWidth.Visible = false;
                
            }
            else
            {
                RibBarLadder.Visible = true;
                RibFont.Visible = true;
                RibWindow.Visible = true;
                this.ChkMnemonics.Tag = "TTP=TT_50;TXT=MNEMONICS_0;"; 
                ChkMnemonics.Text = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("MNEMONICS_0");
                this.ChkMnemonics.Checked = Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CanDisplayMnemonics;
                this.ChkTagName.Checked = Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowTagName;
                this.ButtonZoomRungWidth.Visible = true;
            }
            // The zoom bar is recalculated after the zoom-rung-width button is shown or hidden in
            // either branch.
            this.RibZoom.RecalcLayout();
            this.RibZoom.Refresh();

            InitializeViewTab();

            #endregion
            this.ribPanelView.ResumeLayout();
            this.ribPanelView.PerformLayout();

            #region OnClick of Ribbon In Edit Control Disable Featuure

            // The home panel stays suspended across the FBD/ladder swap and InitializeHomeTab, and
            // is resumed afterwards.
            this.ribPanelHome.SuspendLayout();

            // FBD mode hides the subroutine, editing, bookmark and find bars and the ladder
            // drawing tools. It shows the text bar, the terminal button and the arrange bar, and
            // renames the instruction bar and advanced button to their function-block resource
            // strings.
            if (Globals.Functions.GlobalFunctions.IsFBDProgram())
            {
                this.RibSubroutine.Visible = false;
                DisplayHideBaseItemControls(ButtonImportSubroutine, false, false);

                this.RibEditing.Visible = false;
                this.RibBookmark.Visible = false;
                this.RibFind.Visible = false;

                this.ButtonErasor.Visible = false;
                RibText.Visible = true;
                this.ButtonDrawHorizontalLine.Visible = false;
                this.ButtonDrawVerticalLine.Visible = false;
                this.ButtonMacroInstructions.Visible = false;
                this.ButtonSelectRung.Visible = false;
                this.ButtonIncrementalPaste.Visible = false;

                this.ButtonTerminal.Visible = true;//This button is made visible only for the FBD Mode.

                this.RibInstruction.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("FUNCTION_BLOCK_0");
                ButtonAdvancedInstructions.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("FBD_ADVANCED_0");

                // Each affected bar is recalculated after its items change visibility or text, so
                // the ribbon does not keep ladder-mode sizes.
                this.RibText.RecalcLayout();
                this.RibText.Refresh();

                this.RibLine.RecalcLayout();
                this.RibLine.Refresh();

                this.RibInstruction.RecalcLayout();
                this.RibInstruction.Refresh();

                this.RibProgram.RecalcLayout();
                this.RibProgram.Refresh();

                // Arrange is made visible before its RecalcLayout so it is measured with its
                // items; the ladder branch recalculates first and then hides it.
                RibArrange.Visible = true;

                this.RibArrange.RecalcLayout();
                this.RibArrange.Refresh();

                //59298: Paste and Incremental Paste buttons in FBD mode.

                ButtonPasteMain.SubItems.Clear();
                ((DevComponents.DotNetBar.BaseItem)ButtonPaste).Visible = false;
                ((DevComponents.DotNetBar.BaseItem)ButtonIncrementalPaste).Visible = false;
            }
            else
            {
                // Ladder mode restores the subroutine bar and import button. It shows or hides
                // user-defined macro import according to whether instruction 1500 is supported.
                this.RibSubroutine.Visible = true;
                DisplayHideBaseItemControls(ButtonImportSubroutine, true, null);
                DisplayHideBaseItemControls(userSubR.btnSubMenuImportUserDefinedMacro, WindLDR.DataClasses.PLCTypeDependentInstructionUtility.SupportsInstruction(1500), null);
                // Creating a user-defined macro is allowed only when it is enabled for the PLC
                // type, and then only as far as the New Subroutine button is enabled. Note that
                // this check reads GlobalFunctions.PLCType rather than CurrentPLC.
                if (Globals.Functions.GlobalFunctions.IsEnableUserDefinedMacro(Globals.Functions.GlobalFunctions.PLCType))
                    this.userSubR.btnSubMenuNewUserDefinedMacro.Enabled = this.ButtonNewSubroutine.Enabled;
                else
                    this.userSubR.btnSubMenuNewUserDefinedMacro.Enabled = false;
                this.RibEditing.Visible = true;
                this.RibBookmark.Visible = true;
                this.RibFind.Visible = true;

                this.ButtonErasor.Visible = true;
                RibText.Visible = false;
                this.ButtonDrawHorizontalLine.Visible = true;
                this.ButtonDrawVerticalLine.Visible = true;
                this.ButtonMacroInstructions.Visible = true;
                this.ButtonSelectRung.Visible = true;
                this.ButtonIncrementalPaste.Visible = true;

                this.ButtonTerminal.Visible = false;//This button is made visible only for the FBD Mode.

                // Ladder mode puts back the instruction-bar and advanced-button captions that FBD
                // mode replaced.
                this.RibInstruction.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("INSTRUCTION_0");
                ButtonAdvancedInstructions.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("ADVANCED_0");

                this.RibLine.RecalcLayout();
                this.RibLine.Refresh();

                this.RibInstruction.RecalcLayout();
                this.RibInstruction.Refresh();

                this.RibProgram.RecalcLayout();
                this.RibProgram.Refresh();

                this.RibArrange.RecalcLayout();
                this.RibArrange.Refresh();

                RibArrange.Visible = false;

                //59298: Paste and Incremental Paste buttons in ladder mode.
                ((DevComponents.DotNetBar.BaseItem)ButtonPaste).Visible = true;
                ((DevComponents.DotNetBar.BaseItem)ButtonIncrementalPaste).Visible = true;
                // FBD mode clears the paste menu's sub-items. Here they are re-added only if
                // missing, so repeated mode switches never add duplicate Paste or Incremental
                // Paste entries.
                if (!ButtonPasteMain.SubItems.Contains(((DevComponents.DotNetBar.BaseItem)ButtonPaste)))
                    ButtonPasteMain.SubItems.Add(((DevComponents.DotNetBar.BaseItem)ButtonPaste));
                if (!ButtonPasteMain.SubItems.Contains(((DevComponents.DotNetBar.BaseItem)ButtonIncrementalPaste)))
                    ButtonPasteMain.SubItems.Add(((DevComponents.DotNetBar.BaseItem)ButtonIncrementalPaste));
            }

            #endregion
            // The home tab is initialized between the FBD/ladder swap and ResumeLayout, so it
            // works on the already-adjusted items.
            InitializeHomeTab();
            #region OnClick of Ribbon In Edit Control Disable Featuure

            this.ribPanelHome.ResumeLayout();
            this.ribPanelHome.PerformLayout();

            // Both modes turn arrange off through EnableDisableArrange(false); only FBD mode also
            // unregisters control events.
            if (Globals.Functions.GlobalFunctions.IsFBDProgram())
            {
                this.UnRegisterControlEventsForFBD();
                this.EnableDisableArrange(false);
            }
            else
            {
                this.EnableDisableArrange(false);
            }
            #endregion
            // The remaining ribbon bars are recalculated after all visibility changes above,
            // because any of them may contain items that were just shown or hidden.
            this.RibPLCs.RecalcLayout();

            this.RibFunctionArea.RecalcLayout();
            this.RibRemoteIOSlaves.RecalcLayout();
            this.RibRemoteIOSlaves.Refresh();
            this.RibSDCard.RecalcLayout();
            this.RibMonitors.RecalcLayout();
            this.RibMonitors.Invalidate();

            // The project-window nodes are updated only after the ribbon is settled, so the tree
            // reflects the same PLC capabilities.
            this.projectWindow.UpdateFASNodes();
            this.projectWindow.UpdateEmailNodes();
            this.projectWindow.UpdateExpansionModuleNode();
            this.projectWindow.UpdateRecipeNodes();
            this.projectWindow.UpdateHMIModuleNode();
            this.projectWindow.UpdateScriptManagerNodeVisibility();
            this.projectWindow.UpdateFTPServerManagerNodes();

            // The tooltip Tags are rewritten per mode after the home-tab changes. This overrides
            // any Tag values set while the panels were being rebuilt.
            if (Globals.Functions.GlobalFunctions.IsFBDProgram())
            {
                this.SetTooltipsInFBDMode();
            }
            else
            {
                this.SetTooltipsInLadderMode();
            }

            this.projectWindow.UpdateRemoteHostListNode();
            this.ribtabHome.Refresh();
            RibInstruction.RecalcLayout();

            // If the online tab has become hidden while it is the selected tab, selection moves to
            // Home so that an invisible tab is not left active.
            if (!ribtabOnline.Visible)
            {
                if (ribbonMain.SelectedRibbonTabItem.Equals(ribtabOnline))
                {
                    ribbonMain.SelectedRibbonTabItem = ribtabHome;
                }
            }

            // Turning an already checked configuration tab off and on again raises two Checked
            // changes, so anything that reacts to them runs again with the new feature set. An
            // unchecked tab is left alone.
            if (ribtabConfiguration.Checked)
            {
                ribtabConfiguration.Checked = false;
                ribtabConfiguration.Checked = true;
            }

            // These last project-window nodes are refreshed after the tab handling, at the very
            // end of the method.
            this.ProjectWindow.UpdateCustomHTMLNode();
            this.ProjectWindow.UpdateTextManagerNodes();
            this.ProjectWindow.UpdateWebPageEditor();                                                                                                 
        }
        /// <summary>
        /// Each Tag is first assigned a base "TTP=...;TXT=...;" string, and SetTextPart then edits
        /// that string. Every SetTextPart call reads the Tag back through mainForm, so the base
        /// assignment must come first. Otherwise the edits would be applied to whatever Tag the
        /// button had before.
        /// </summary>
        private void SetTooltipsInFBDMode()
        {
            ButtonSelectCoilMain.Tag = "TTP=TT_136;TXT=SELECT_1;";
            // Worked sequence: the Tag starts as "TTP=TT_136;TXT=SELECT_1;". The Tooltip part is
            // then set to "1000", and the result of that is passed on to set the K3File part to
            // "ARROW_S.CUR".
            ButtonSelectCoilMain.Tag = GlobalFunctions.SetTextPart(((DevComponents.DotNetBar.BaseItem)mainForm.ButtonSelectCoilMain).Tag.ToString(),
                                                                   "1000", TextPart.Tooltip);
            ButtonSelectCoilMain.Tag = GlobalFunctions.SetTextPart(((DevComponents.DotNetBar.BaseItem)mainForm.ButtonSelectCoilMain).Tag.ToString(),
                                                                   "ARROW_S.CUR", TextPart.K3File);

            // The ribbon's Select Coil button gets the same three-step Tag as the main select
            // button, so both show the same tooltip and cursor file in FBD mode.
            ButtonSelectCoil.Tag = "TTP=TT_136;TXT=SELECT_1;";
            ButtonSelectCoil.Tag = GlobalFunctions.SetTextPart(((DevComponents.DotNetBar.BaseItem)mainForm.ButtonSelectCoil).Tag.ToString(),
                                              "1000", TextPart.Tooltip);
            ButtonSelectCoil.Tag = GlobalFunctions.SetTextPart(((DevComponents.DotNetBar.BaseItem)mainForm.ButtonSelectCoil).Tag.ToString(),
                                                               "ARROW_S.CUR", TextPart.K3File);


            // The buttons from here on only get a base TTP/TXT string, with no tooltip or K3File
            // parts added.
            ButtonSelectAll.Tag = "TTP=TT_137;TXT=SELECT_ALL_0;";

            ButtonBasicInstructions.Tag = "TTP=TT_139;TXT=BASIC_0;";

            // The TXT key matches the FBD_ADVANCED_0 caption set on this button in the FBD
            // home-tab branch.
            ButtonAdvancedInstructions.Tag = "TTP=TT_140;TXT=FBD_ADVANCED_0;";

            ButtonDrawLine.Tag = "TTP=TT_141;TXT=DRAW_LINE_0;";
            // Draw Line follows the same three-step pattern as the select buttons, with "1001" as
            // its tooltip part and "PEN.CUR" as its K3File part.
            ButtonDrawLine.Tag = GlobalFunctions.SetTextPart(((DevComponents.DotNetBar.BaseItem)mainForm.ButtonDrawLine).Tag.ToString(),
                                                             "1001", TextPart.Tooltip);
            ButtonDrawLine.Tag = GlobalFunctions.SetTextPart(((DevComponents.DotNetBar.BaseItem)mainForm.ButtonDrawLine).Tag.ToString(),
                                                             "PEN.CUR", TextPart.K3File);

            ButtonConvertLadder.Tag = "TTP=TT_142;TXT=CONVERT_0;";

            // The Clear Data button's Tag is replaced here as well, so in FBD mode it uses the
            // TT_143 tooltip entry.
            ButtonClearData.Tag = "TTP=TT_143;TXT=CLEAR_DATA_1;";

            ButtonToolBox.Tag =  "TTP=TT_144;TXT=TOOLBOX_0;";

            ButtonPropertySheet.Tag =  "TTP=TT_145;TXT=PROPERTY_SHEET_0;";

            // These two checkbox Tags use the same TTP/TXT format as the buttons above.
            ChkTagName.Tag = "TTP=TT_146;TXT=TAG_NAME_0;";

            ChkAllocationNo.Tag = "TTP=TT_147;TXT=ALLOCATION_NO_0;";

        }
        #endregion
    }
}
