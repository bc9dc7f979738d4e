/*
 * Sets the enabled and visible state of the main form's ribbon groups, File menu, recent-files
 * list, quick access toolbar and monitor buttons. EnableMenus works from a caller flag combined
 * with whether a document is active. It then reapplies tooltips, online menus and
 * unsupported-feature rules, and rebuilds the quick access toolbar. EnableSimulationMenu works
 * from the editor mode instead. While monitoring it hides the toolbox and tag editor, records the
 * toolbox, property sheet and tag editor states in form fields, and reopens those panes once
 * monitoring ends. Both methods share EnableDisablePasteButton, and EnableSimulationMenu finishes
 * by calling the three monitor-button helpers.
 */
using System.ServiceModel;

using CommonClasses;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindOINV4.WCFNetNamedPipeService;

namespace WINDLDR
{
    // Static service with a Single instance for simplex communication.
    [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Reentrant,
   InstanceContextMode = InstanceContextMode.Single)]
    public partial class MainForm : Office2007RibbonForm,
        IWindLDRServerToNV,
        IWindLDRServerToWindLDR,
        IWindLDRServerToSimulator
    {
        // For Application side/ WindLDR side
        #region WCF Related Methods - START
        public void EnableMenus(bool a_bFlag)
        {
            // bFlag equals a_bFlag only while a document is active. Editing controls below use
            // bFlag and project-level controls use a_bFlag. For example, with a_bFlag true and no
            // document, Insert is disabled but Listings stays enabled.
            bool bFlag = GetActiveDocument() == null ? false : a_bFlag;
            // Each File command is enabled only when the current PLC type supports it, and then
            // only when a_bFlag is true.
            btnSave.Enabled = PLCTypeDependentFunctionality.Instance.SupportsAppMenuSave() ? a_bFlag : false;
            EnableDisableButton(btnSaveAs, PLCTypeDependentFunctionality.Instance.SupportsAppMenuSaveAs() ? a_bFlag : false);
            // New and Open ignore a_bFlag entirely and follow PLC support alone.
            btnNew.Enabled = PLCTypeDependentFunctionality.Instance.SupportsAppMenuNew();
            EnableDisableButton(btnOpen, PLCTypeDependentFunctionality.Instance.SupportsAppMenuOpen());

            #region File Menu MRU Sub items

            // The recent-files entries copy Open's state, so this loop must run after Open has
            // been set.
            foreach (BaseItem btnItem in menuFileMRU.SubItems)
            {
                btnItem.Enabled = btnOpen.Enabled;
            }

            menuFileMRU.Enabled = btnOpen.Enabled;

            #endregion File Menu MRU Sub items

            btnSaveDownloader.Enabled = PLCTypeDependentFunctionality.Instance.SupportsAppMenuSaveAsDownloader() ? a_bFlag : false;
            btnClose.Enabled = PLCTypeDependentFunctionality.Instance.SupportsAppMenuClose() ? a_bFlag : false;
            btnListings.Enabled = a_bFlag;
            btnFunctionAreaSettingsMain.Enabled = a_bFlag;
            btnExDataRegisterMain.Enabled = a_bFlag;
            btnTagName.Enabled = a_bFlag;
            btnCrossReferenceMain.Enabled = a_bFlag;
            //SU should not allow to download program from memory cartridge so this button is disabled. 
            ButtonMemoryCartridgeUpload.Enabled = false;

            // Inserting, appending and deleting rungs need an open document, so these use bFlag.
            ButtonInsert.Enabled = bFlag;
            ButtonAppend.Enabled = bFlag;
            ButtonDelete.Enabled = bFlag;
            // The property button is shown only when the PLC type uses project passwords; its
            // enabled state is set independently.
            btnProperty.Visible = GlobalFunctions.IsEnableProjectPassword(GlobalFunctions.PLCType);
            btnProperty.Enabled = a_bFlag;

            //Print functions
            btnPrint.Enabled = a_bFlag;
            btnPrintSettings.Enabled = a_bFlag;
            btnPrintPreview.Enabled = a_bFlag;
            btnPrintDocument.Enabled = a_bFlag;

            // Details Settings
            //-----------------------------------------------------Organizer - Ribbon - Start------------------------------------------
            EnableDisableRibbonControls(RibClipboard, bFlag);
            // Subroutine commands work without an open document. Its two user-defined-macro
            // buttons are additionally gated on PLC support.
            EnableDisableRibbonControls(RibSubroutine, a_bFlag);
            if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
            {
                userSubR.btnSubMenuNewUserDefinedMacro.Enabled = a_bFlag;
                userSubR.btnSubMenuImportUserDefinedMacro.Enabled = a_bFlag;
            }
            else
            {
                userSubR.btnSubMenuNewUserDefinedMacro.Enabled = false;
                userSubR.btnSubMenuImportUserDefinedMacro.Enabled = false;
            }
            EnableDisableRibbonControls(RibInstruction, bFlag);
            EnableDisableRibbonControls(RibText, bFlag);
            EnableDisableRibbonControls(RibLine, bFlag);
            EnableDisableRibbonControls(RibEditing, bFlag);
            EnableDisableRibbonControls(RibBookmark, bFlag);
            // Find, Workspace, Show/Hide, ladder bar and Font use a_bFlag. Zoom and Window use
            // bFlag because they act on an open document.
            EnableDisableRibbonControls(RibFind, a_bFlag);
            EnableDisableRibbonControls(RibProgram, bFlag);
            EnableDisableRibbonControls(RibWorkspace, a_bFlag);
            EnableDisableRibbonControls(RibShowHide, a_bFlag);
            EnableDisableRibbonControls(RibBarLadder, a_bFlag);
            EnableDisableRibbonControls(RibFont, a_bFlag);
            EnableDisableRibbonControls(RibZoom, bFlag);
            EnableDisableRibbonControls(RibWindow, bFlag);

            #region View tab
            string strPanel1, strMonitor2;

            EnableDisableRibbonControls(RibPLCs, a_bFlag);

            // Only the return value matters here; the two out strings are not used afterwards.
            if (PLCTypeDependentFunctionality.Instance.SupportsExpansionModulesOrCartridgesForRibbon(out strPanel1, out strMonitor2))
            {
                ButtonExpansionModule.Visible = a_bFlag;
            }
            else
            {
                ButtonExpansionModule.Visible = false;
            }

            // The SD card group's visibility depends only on the PLC being FC6A, whatever the
            // flags.
            RibSDCard.Visible = GlobalFunctions.IsFC6A(GlobalFunctions.PLCType);

            #endregion
            //------------------------------------------------------Organizer - Ribbon - End------------------------------------------
            //---------------------Configuration - Ribbon - Start ------------------------------
            DisplayHideRibbonControls(RibFunctionArea, a_bFlag);
            // The PLC, monitor, simulation, AS-Interface and arrange groups follow a_bFlag.
            EnableDisableRibbonControls(RibPLC, a_bFlag);
            EnableDisableRibbonControls(RibMonitors, a_bFlag);
            EnableDisableRibbonControls(RibSimulation, a_bFlag);
            EnableDisableRibbonControls(RibASInterface, a_bFlag);
            EnableDisableRibbonControls(RibArrange, a_bFlag);
            // Outside FBD programs, the arrange controls are turned off again right after their
            // group was enabled.
            if (!(GlobalFunctions.IsFBDProgram()))
            {
                EnableDisableArrange(false);
            }
            // Power line, simulation setup and port monitor are always disabled here.
            ButtonPowerLine.Enabled = ButtonSimulationSetup.Enabled = ButtonPortMonitor.Enabled = false;
            // for cartridge button setting tag preparation	
            string strResourceID, strResource;
            // The cartridge/module button gets both its tooltip key tag and its text from resource
            // lookups.
            GetCartridgesModulesButtonText(out strResourceID, out strResource);

            ButtonCartridgesModules.Tag = strResourceID;
            ButtonCartridgesModules.Text = strResource;

            //Setting of Input Output Configuration Button Text
            string strInpOutResourceID = PLCTypeDependentFunctionality.Instance.GetResourceIDForFASIOConfigurationName(EnumIOConfigurationDisplayType.Input_Output);
            ButtonInputs.Text = XMLResourceManager.Default.GetMLString(strInpOutResourceID);
            // When the button shows the combined input and output caption, the tooltip key inside
            // its tag is rewritten so the tooltip matches that caption.
            if (ButtonInputs.Text == XMLResourceManager.Default.GetMLString("INPUTSOUTOUT_0", "Input & Output Configuration"))
            {
                string strNewTag = ButtonInputs.Tag.ToString();
                ButtonInputs.Tag = strNewTag.Replace("TTP=TT_65", "TTP=TT_INPUTOUTPUTCONFIGURATION");
            }
            //---------------------Configuration - Ribbon - End ------------------------------
            string value = windLDRIniFile.ReadValue("WindLDROptions", "ScreeTipStyle", string.Empty);
            // The tooltip style comes from the WindLDROptions section of the ini file, with an
            // empty string when the value is missing.
            toolBarService.ApplySuperToolTipToRibbonControls(value);

            // Online edit is only switched on here. A false flag leaves it as it was.
            if (a_bFlag)
            {
                EnableOnlineEditButton();
            }
            // Toolbox and property sheet are only disabled when there is no active document; this
            // method never enables them.
            if (!bFlag)
            {
                ButtonToolBox.Enabled = false;
                ButtonPropertySheet.Enabled = false;
            }

            ButtonConfigureASIMaster.Enabled = a_bFlag;
            ButtonSlaveMonitor.Enabled = a_bFlag;
            ButtonRemoteIO.Enabled = a_bFlag;
            // FT1A PLCs never get download, system program download or compare, whatever a_bFlag
            // is.
            ButtonDownload.Enabled = GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ? false : a_bFlag;
            ButtonDownloadMain.Enabled = GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ? false : a_bFlag;
            ButtonDeviceData.Enabled = a_bFlag;
            ButtonSystemProgramDownload.Enabled = GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ? false : a_bFlag;
            ButtonRuntimeProgram.Enabled = false;
            ButtonTest.Enabled = false;
            ButtonConfirm.Enabled = false;
            ButtonCancel.Enabled = false;
            // Macro instructions need a non-FT1A PLC, a true flag and an active document all at
            // once.
            ButtonMacroInstructions.Enabled = !GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) && a_bFlag && bFlag;
            btnStbrZoomSlider.Enabled = bFlag;
            btnStbrStatusbarZoom.Enabled = bFlag;
            ButtonCompareProgram.Enabled = GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ? false : a_bFlag;
            EnableDisableUndoRedoToolstripButtons();
            // The ternary binds after the OR. FT1A or VISION_SMALL always disables dial-up;
            // otherwise it needs a_bFlag and a connection that is not pass-through.
            ButtonDialUp.Enabled = GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.PLCType.Equals(EnumPLCTypes.VISION_SMALL) ? false : a_bFlag && !GlobalObjects.CommSettings.IsPassthrough;

            // Online menus are reloaded only when enabling.
            if (a_bFlag)
            {
                LoadOnlineMenu();
            }
            // The four ribbon panels are invalidated so the new states are repainted.
            ribPanelConfiguration.Invalidate();
            ribPanelHome.Invalidate();
            ribPanelView.Invalidate();
            ribPanelOnline.Invalidate();
            DisableNotSupportedFeatures();
            // Disable Ribbons if WCF service is not started
            InitMainFormForWCF();
            // Paste follows document presence here, which replaces any earlier paste state.
            EnableDisablePasteButton(bFlag);
            // The layout string is saved first because the loop below strips toolbar items that
            // are re-inserted from it afterwards.
            string previousLayout = ribbonMain.QatLayout;
            // Decrementing index keeps removing position 1, so only the first item and the last
            // two survive. With 6 items, removals happen at counts 6, 5 and 4, which leaves 3.
            for (int index = 1; index < ribbonMain.QuickToolbarItems.Count - 2; index++)
            {
                ribbonMain.QuickToolbarItems.Remove(index);
                index--;
            }
            // Customization data is applied before the saved layout is checked and reassigned.
            SetCustomizationDataForWindLDROptions();
            ribbonMain.QatLayout = toolBarService.CheckQATLayout(previousLayout);
            // Each name's position in the saved layout is used as the insert index, so Undo and
            // Redo return to their old slots. The Remote IO entry only has its image reset.
            string[] toolbarItemsName = previousLayout.Split(',');
            for (int i = 0; i < toolbarItemsName.Length; i++)
            {
                if (toolbarItemsName[i] == "btnUndo")
                {
                    ribbonMain.QuickToolbarItems.Insert(i, btnUndo);
                }
                else if (toolbarItemsName[i] == "btnRedo")
                {
                    ribbonMain.QuickToolbarItems.Insert(i, btnRedo);
                }
                else if (toolbarItemsName[i] == "btnRemoteIO")
                {
                    ((ButtonItem)ribbonMain.QuickToolbarItems[i]).Image = Properties.Resources.RemoteIOSlave16;
                }
            }
            // Key tips are reassigned because the toolbar contents changed.
            AssignKeyTipsToQATItems();
        }

        /// <summary>
        /// Applies one value to both ribbon paste buttons, the incremental paste button and the
        /// matching context-menu entries. Callers pass document or mode flags as well as clipboard
        /// state.
        /// </summary>
        public void EnableDisablePasteButton(bool isCutCopyPerformed)
        {
            ButtonPasteMain.Enabled = isCutCopyPerformed;
            ButtonPaste.Enabled = isCutCopyPerformed;
            ButtonIncrementalPaste.Enabled = isCutCopyPerformed;
            toolBarService.EnableDisableContextMenuItem("paste", isCutCopyPerformed);
            toolBarService.EnableDisableContextMenuItem("incrementalPaste", isCutCopyPerformed);
        }

        /// <summary>
        /// Sets control states for monitor and simulation modes, hiding and later restoring
        /// dockable panes.
        /// </summary>
        public void EnableSimulationMenu()
        {
            bool enableDisableRibbons = false;

            #region GlobalFlags

            // This flag is the reverse of the one in EnableMenus: bFlag is true when no document
            // is active.
            bool bFlag = GetActiveDocument() == null;

            #endregion GlobalFlags

            #region Get selected Dock Container

            DockContainerItem toolBox = dockToolBoxWindow;
            // Remembers which pane is selected in the toolbox's dock bar so it can be selected
            // again after panes are shown.
            DockContainerItem docSelected = ((Bar)toolBox.Parent.ContainerControl).SelectedDockContainerItem;

            #endregion Get selected Dock Container

            // enableDisableRibbons is true only in Monitor or SIMULATION_MONITOR. bSetPLCFlag is
            // its inverse, so transfer, configuration and editing controls are usable only outside
            // monitoring.
            if ((enumEditorMode == EnumEditorMode.SIMULATION_MONITOR) || (enumEditorMode == EnumEditorMode.Monitor))
            {
                enableDisableRibbons = true;
            }
            else
            {
                enableDisableRibbons = false;
                ButtonSlaveMonitor.Enabled = false;
            }
            bool bSetPLCFlag = !enableDisableRibbons;

            #region Transfer Operation in RibbonToolbox

            // FBD programs always hide the tab generator; ladder programs hide it only while
            // monitoring.
            if (GlobalFunctions.IsFBDProgram())
            {
                tabStripExtender1.VisibleTabGeneratorItem = false;
            }
            else
            {
                tabStripExtender1.VisibleTabGeneratorItem = bSetPLCFlag;
            }
            ButtonConfigureASIMaster.Enabled = bSetPLCFlag;

            // Restricting Transfer in simulation mode
            EnableDisableRibbonControls(RibTransfer, bSetPLCFlag);
            EnableDisableRibbonControls(RibPLCs, bSetPLCFlag);
            EnableDisableRibbonControls(RibSDCard, bSetPLCFlag);

            #endregion Transfer Operation in RibbonToolbox

            #region Configuration RibbonToolbox

            EnableDisableRibbonControls(RibFunctionArea, bSetPLCFlag);
            EnableDisableRibbonControls(RibArrange, bSetPLCFlag);

            #endregion Configuration RibbonToolbox

            #region Configuration RibbonTabItem

            ribtabConfiguration.Enabled = bSetPLCFlag;

            #endregion Configuration RibbonTabItem

            #region ToolBox

            // With no document, or while monitoring, the toolbox is hidden and both its checked
            // state and the property sheet's are saved. The else branch reopens each saved pane
            // once and clears its flag, so a pane is restored only after such a hide.
            if (bFlag || !bSetPLCFlag)
            {
                ButtonToolBox.Enabled = false;

                ToolboxVisibleState = ButtonToolBox.Checked;
                ShowHideDockContainer(Toolbars.Toolbox, false);

                PropertySheetVisibleState = ButtonPropertySheet.Checked;

                // The selected pane is read again because hiding the toolbox can change the bar's
                // selection.
                docSelected = ((Bar)toolBox.Parent.ContainerControl).SelectedDockContainerItem;
            }
            else
            {
                if (ToolboxVisibleState)
                {
                    ShowHideDockContainer(Toolbars.Toolbox, true);

                    ToolboxVisibleState = false;
                    if (docSelected != null)
                    {
                        docSelected.Selected = true;
                    }
                }
                ButtonToolBox.Enabled = bSetPLCFlag;

                if (PropertySheetVisibleState)
                {
                    ShowHideDockContainer(Toolbars.PropertySheet, true);

                    PropertySheetVisibleState = false;
                    if (docSelected != null)
                    {
                        docSelected.Selected = true;
                    }
                }
                ButtonPropertySheet.Enabled = bSetPLCFlag;
            }
            ButtonTagEditor.Enabled = bSetPLCFlag;
            // The tag comment editor follows the same save-and-restore pattern, but it depends
            // only on the mode, not on document presence.
            if (!bSetPLCFlag)
            {
                TCEVisibleStateBeforeSimulationMonitoring = ButtonTagEditor.Checked;
                ShowHideDockContainer(Toolbars.TagCommentEditor, false);
                docSelected = ((Bar)toolBox.Parent.ContainerControl).SelectedDockContainerItem;
            }
            else if (TCEVisibleStateBeforeSimulationMonitoring)
            {
                ShowHideDockContainer(Toolbars.TagCommentEditor, true);

                TCEVisibleStateBeforeSimulationMonitoring = false;

                if (docSelected != null)
                {
                    docSelected.Selected = true;
                }
            }
            // To avoid crash in mixed mode it is required.
            if (docSelected != null)
            {
                docSelected.Visible = true;
            }

            #endregion ToolBox

            #region Document Active or InActive

            // With no document, bSetPLCFlag is forced false for the editing groups only and
            // restored at 366. For example, in Program mode with no document it goes true → false
            // → true, so the File tab is still enabled.
            if (bFlag)
            {
                bSetPLCFlag = false;
            }
            // For paste feature in zero doc condition.
            // Edit Tab Here.
            EnableDisablePasteButton(bSetPLCFlag);
            EnableDisableRibbonControls(RibClipboard, bSetPLCFlag);
            EnableDisableRibbonControls(RibInstruction, bSetPLCFlag);
            EnableDisableRibbonControls(RibText, bSetPLCFlag);
            EnableDisableRibbonControls(RibLine, bSetPLCFlag);
            EnableDisableRibbonControls(RibEditing, bSetPLCFlag);
            EnableDisableRibbonControls(RibProgram, bSetPLCFlag);
            EnableEditCoil(bSetPLCFlag);
            // Coil selection depends only on whether a document is active.
            ButtonSelectCoilMain.Enabled = !bFlag;
            EnableDisableBaseItemControls(ButtonSelectCoilMain, !bFlag);
            if (bFlag)
            {
                bSetPLCFlag = !enableDisableRibbons;
            }
            // Split and join rung states are refreshed only when editing a ladder program. Without
            // a document or manager, both are disabled.
            if (enumEditorMode == EnumEditorMode.PROGRAM && !GlobalFunctions.IsFBDProgram())
            {
                if (screenEntityManager != null && GetActiveDocument() != null)
                {
                    ILadder mainProgram = screenEntityManager.GetMainProgram();
                    SetSplitJoinRungState(mainProgram.IsValidSplitPosition(), mainProgram.IsValidJoinPosition());
                }
                else
                {
                    SetSplitJoinRungState(false, false);
                }
            }

            #endregion Document Active or InActive

            // In Monitor mode, monitoring stays available and simulation and online edit are
            // blocked. The FT1A-12 hides remote IO controls instead of disabling them.
            if (enumEditorMode == EnumEditorMode.Monitor)
            {
                ButtonStartMonitorMain.Enabled = true;
                ButtonStartSimulation.Enabled = false;
                ButtonOnlineEdit.Enabled = false;
                if (GlobalFunctions.CurrentPLC == "FT1A-12")
                {
                    RibRemoteIOSlaves.Visible = false;
                    ButtonRemoteIO.Visible = false;
                }
                else
                {
                    ButtonRemoteIO.Enabled = !enableDisableRibbons;
                }

                // The slave monitor follows AS-Interface support only, which overrides the earlier
                // disable.
                ButtonSlaveMonitor.Enabled = PLCTypeDependentFunctionality.Instance.SupportsAsInterface();
            }
            else if (enumEditorMode == EnumEditorMode.SIMULATION_MONITOR)
            {
                ButtonStartMonitorMain.Enabled = false;
                ButtonStartSimulation.Enabled = true;
                ButtonSlaveMonitor.Enabled = false;
            }

            #region File Tab

            // The data file manager is blocked in both monitoring modes and during INIT_ONLINE.
            if (enumEditorMode == EnumEditorMode.SIMULATION_MONITOR || enumEditorMode == EnumEditorMode.Monitor || enumEditorMode == EnumEditorMode.INIT_ONLINE)
            {
                ButtonDataFileManager.Enabled = false;
            }
            else
            {
                ButtonDataFileManager.Enabled = true;
            }

            ButtonStatus.Enabled = bSetPLCFlag;

            //Monitor Simulation
            ButtonCustomMonitor.Enabled = enableDisableRibbons;
            ButtonNewCustomMonitor.Enabled = enableDisableRibbons;
            ButtonBatchMonitor.Enabled = enableDisableRibbons;

            // These helpers read enumEditorMode, which must already hold the current mode.
            SetPIDMonitorModeEnableState();
            SetCommunicationMonitorModeEnableState();
            SetPulseMonitorModeEnableState();

            // Replace Editing Tab
            ButtonReplaceMain.Enabled = bSetPLCFlag;
            ButtonReplace.Enabled = bSetPLCFlag;
            ButtonInvertNONC.Enabled = bSetPLCFlag;

            // This is special case for online edit mode in project management
            if (Invoker == TALVINIAApplications.ProjectManagement && EditorMode == EnumEditorMode.PROGRAM)
            {
                // When invoked from project management in Program mode, only Save, Close and
                // Property stay usable in the File tab.
                btnNew.Enabled = false;
                btnOpen.Enabled = false;
                btnSaveAs.Enabled = false;
                btnSave.Enabled = true;
                btnClose.Enabled = true;
                btnProperty.Enabled = true;
            }
            else
            {
                // Otherwise File commands need both PLC support and bSetPLCFlag, so they are
                // locked while monitoring.
                btnNew.Enabled = PLCTypeDependentFunctionality.Instance.SupportsAppMenuNew() ? bSetPLCFlag : false;
                EnableDisableButton(btnOpen, PLCTypeDependentFunctionality.Instance.SupportsAppMenuOpen() ? bSetPLCFlag : false);
                btnClose.Enabled = PLCTypeDependentFunctionality.Instance.SupportsAppMenuClose() ? bSetPLCFlag : false;
                btnSave.Enabled = PLCTypeDependentFunctionality.Instance.SupportsAppMenuSave() ? bSetPLCFlag : false;
                EnableDisableButton(btnSaveAs, PLCTypeDependentFunctionality.Instance.SupportsAppMenuSaveAs() ? bSetPLCFlag : false);
                btnSaveDownloader.Enabled = PLCTypeDependentFunctionality.Instance.SupportsAppMenuSaveAsDownloader() ? bSetPLCFlag : false;
                btnProperty.Enabled = bSetPLCFlag;

                //SubParts of File Tab
                btnPrint.Enabled = bSetPLCFlag;
                btnPrintSettings.Enabled = bSetPLCFlag;
                btnPrintPreview.Enabled = bSetPLCFlag;
                btnPrintDocument.Enabled = bSetPLCFlag;
                ButtonOptions.Enabled = bSetPLCFlag;
                btnExit.Enabled = bSetPLCFlag;
            }

            #endregion File Tab

            // Action Buttons
            if (bFlag)
            {
                // Undo and redo are off with no document and otherwise follow the mode.
                btnUndo.Enabled = false;
                btnRedo.Enabled = false;
            }
            else
            {
                btnUndo.Enabled = bSetPLCFlag;
                btnRedo.Enabled = bSetPLCFlag;
            }

            if (enumEditorMode != EnumEditorMode.SIMULATION_MONITOR && enumEditorMode != EnumEditorMode.Monitor)
            {
                // Outside monitoring, macros need a non-FT1A PLC and an active document. While
                // monitoring, the earlier value stays.
                ButtonMacroInstructions.Enabled = !GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) && !bFlag;
            }
            if (Invoker == TALVINIAApplications.ProjectManagement || Invoker == TALVINIAApplications.ReportPrint || Invoker == TALVINIAApplications.ProgramDiff || Invoker == TALVINIAApplications.OpenTxtCsv)
            {
                // These invokers never allow the recent-files list.
                menuFileMRU.Enabled = false;
                foreach (BaseItem btnItem in menuFileMRU.SubItems)
                {
                    btnItem.Enabled = false;
                }
            }
            else
            {
                menuFileMRU.Enabled = bSetPLCFlag;
                foreach (BaseItem btnItem in menuFileMRU.SubItems)
                {
                    btnItem.Enabled = bSetPLCFlag;
                }
            }

            // Unlike EnableMenus, online menus are reloaded here every time.
            LoadOnlineMenu();

            DisableNotSupportedFeatures();
            SetContextMenuForAllDocuments();
            toolBarService.SetPLCInfoStatusBar(enumEditorMode);
            if (!GlobalFunctions.IsFBDProgram())
            {
                // Init documents are skipped. Ladder pages pass their diagram ID and other
                // documents pass -1. With no document, the mode is sent only during association
                // simulation.
                if (GetActiveDocument() != null && GetActiveDocument().DocumentType != DocumentTypes.Init)
                {
                    ScreenManager.SetEditorMode(mainForm.GetActiveDocument() is LadderEditorPage ? (GetActiveDocument() as LadderEditorPage).DiagramID : -1, EditorMode);
                }
                else if (GlobalFunctions.IsAssociationSimulation)
                {
                    ScreenManager.SetEditorMode(-1, EditorMode);
                }
            }

            this.ToolBarService.SetRungInfo();

            if (EditorMode != EnumEditorMode.SIMULATION_MONITOR && EditorMode != EnumEditorMode.Monitor)
            {
                // Outside monitoring, the undo/redo refresh runs after the values set above and
                // can override them.
                this.EnableDisableUndoRedoToolstripButtons();
            }
            // To Handle Pause/Resume after change in doc is performed from tabs
            InitMainFormForWCF();
            // Recipe-enabled PLCs also update the recipe editor for the current mode.
            if (GlobalFunctions.IsEnableRecipe(GlobalFunctions.PLCType))
            {
                MainController.Instance.ApplicationModeStateOnRecipeEditor();
            }
        }

        #region Buttons Event Handler

        /// <summary>
        /// PID monitor is shown only for Echelon programs on PLCs that support it, and enabled only
        /// in Monitor or INIT_ONLINE. Otherwise it is only disabled and its visibility is left
        /// unchanged.
        /// </summary>
        public void SetPIDMonitorModeEnableState()
        {
            if (GlobalFunctions.ProgramType == FT1AProgramType.ECHELON &&
                PLCTypeDependentFunctionality.Instance.SupportsPIDMonitor())
            {
                ButtonPIDMonitor.Visible = true;
                // Any supported monitor makes the shared container visible; none of these helpers
                // hide it.
                ItemContainerMonitors2.Visible = true;
                if (enumEditorMode == EnumEditorMode.Monitor ||
                    enumEditorMode == EnumEditorMode.INIT_ONLINE)
                {
                    ButtonPIDMonitor.Enabled = true;
                }
                else
                {
                    ButtonPIDMonitor.Enabled = false;
                }
            }
            else
            {
                ButtonPIDMonitor.Enabled = false;
            }
        }

        /// <summary>
        /// Communication monitor is enabled only in Monitor or INIT_ONLINE on supporting PLCs, and
        /// hidden entirely when unsupported.
        /// </summary>
        public void SetCommunicationMonitorModeEnableState()
        {
            if (PLCTypeDependentFunctionality.Instance.SupportsCommunicationMonitor())
            {
                ButtonCommunicationMonitor.Visible = true;
                ItemContainerMonitors2.Visible = true;
                if (enumEditorMode == EnumEditorMode.Monitor
                    || enumEditorMode == EnumEditorMode.INIT_ONLINE)
                {
                    ButtonCommunicationMonitor.Enabled = true;
                }
                else
                {
                    ButtonCommunicationMonitor.Enabled = false;
                }
            }
            else
            {
                ButtonCommunicationMonitor.Enabled = false;
                ButtonCommunicationMonitor.Visible = false;
            }
        }

        /// <summary>
        /// Pulse monitor needs PLC support, a monitoring or INIT_ONLINE mode, a connection that is
        /// not pass-through and a connected PLC that supports it. Failing any check disables it,
        /// and lack of support also hides it.
        /// </summary>
        public void SetPulseMonitorModeEnableState()
        {
            if (PLCTypeDependentFunctionality.Instance.SupportsPulseMonitor())
            {
                ButtonPulseMonitor.Visible = true;
                ItemContainerMonitors2.Visible = true;
                if ((enumEditorMode == EnumEditorMode.Monitor) || (enumEditorMode == EnumEditorMode.INIT_ONLINE))
                {
                    if (!GlobalObjects.CommSettings.IsPassthrough) // Pass through port should be disabled for new feature of IDs
                    {
                        if (MainController.Instance.IsSupportedPulseMonitorByConnnectedPLC()) // Incase of SC09 PLC Pulse should be disable for FT button monitor support
                        {
                            ButtonPulseMonitor.Enabled = true;
                        }
                        else
                        {
                            ButtonPulseMonitor.Enabled = false;
                        }
                    }
                    else
                    {
                        ButtonPulseMonitor.Enabled = false;
                    }
                }
                else
                {
                    ButtonPulseMonitor.Enabled = false;
                }
            }
            else
            {
                ButtonPulseMonitor.Enabled = false;
                ButtonPulseMonitor.Visible = false;
            }
        }

        #endregion Buttons Event Handler
        #endregion WCF Related Methods - E N D
    }
}
