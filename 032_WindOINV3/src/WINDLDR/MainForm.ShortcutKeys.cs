/*
 * Overrides the form's command-key hook so keyboard shortcuts are handled before the focused
 * control sees them. Each exact key combination goes to a MainController menu command, a ribbon
 * button handler or the screen entity manager. Which one runs depends on EditorMode, on whether
 * WNV4 mode is on, on which ribbon buttons are enabled and on which control has focus.
 * GetShortCutKeyScope turns focus and application state into a scope that the clipboard, open and
 * new shortcuts test. The file also holds the form's state properties and the undo/redo handlers,
 * including the redo tooltip built from a peek into the redo stack.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using TCE.ICore;
using TCE.ICore.Data;


using WindLDR.UserControls;
using WindLDR.Globals.ResourceManagement;
using WindLDR;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV4.WCFNetNamedPipeService;

namespace WINDLDR
{
    using System.ServiceModel;
    using FBCommonInterfaces;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.CommonInterfaces.ScreenEntityManager;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DataClasses;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.ScriptManager;
    using TCE.ICore.Data;
    using WindOINV3.TriggerConditionManager;
    using WindOINV3;
    using WindOINV3.Common;

    public partial class MainForm : Office2007RibbonForm, IObserver, INVServerToWindLDR
    {
        #region Shortcut keys
        /// <summary>
        /// Runs before the focused control processes the key. Returning true consumes the key,
        /// while every break falls through to base.ProcessCmdKey, so the key still takes its normal
        /// route. Keys values are combined flags matched exactly, so Keys.F7 | Keys.Alt is a
        /// separate case from Keys.F7, and an extra modifier such as Ctrl+Alt+F7 matches no case.
        /// Any exception from a handler is logged, and the key is then still passed to the base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    // F5 downloads to the PLC when a document is open in ProgramEdit or
                    // ProjectEdit mode. With no document open and WNV4 on, it clicks the simulator
                    // button if that button is enabled. F5 is consumed in every branch, even when
                    // nothing ran.
                    case Keys.F5:
                        if (null != GetActiveDocument())
                        {
                            // Download to plc
                            if (EditorMode == EnumEditorMode.ProgramEdit || EditorMode == EnumEditorMode.ProjectEdit)
                            {
                                MainController.Instance.ExcuteFileMenuCommand((int)FileNewMenuID.MenuID_PLC_DWONLOAD);
                            }
                        }
                        else if (WNVManager.Default.IsWNV4 && this.nvSimulation.BtnSimulator.Enabled)
                        {
                            this.btnSimulator_Click(null, null);
                        }
                        return true;

                    // All three conditions are checked in order, so IsControlFunctionEnabled is
                    // reached only when CurrentOIType is not null. The key is not consumed, so
                    // base processing also sees F6.
                    case Keys.F6:
                        if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType != null &&
                            WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled() &&
                            WindOINV3.WNVManager.Default.IsWindLDRStartingComplete)
                        {
                            WindOINV3.WNVManager.Default.ShowWindLDRWindow();
                        }
                        break;

                    // Online edit is sent only when a document is open and the mode is ProgramEdit
                    // or OnlineEdit, but F7 is consumed in every case.
                    case Keys.F7:
                        if (null != GetActiveDocument())
                        {
                            // Online edit
                            if (EditorMode == EnumEditorMode.ProgramEdit ||
                                EditorMode == EnumEditorMode.OnlineEdit)
                            {
                                MainController.Instance.ExcuteFileMenuCommand((int)FileNewMenuID.MenuID_PLC_ONLINE_EDIT);
                            }
                        }
                        return true;

                    // With a document open, F8 sends the monitoring start/stop command in
                    // ProgramEdit or Monitor mode. Without a document, in WNV4 mode, it clicks the
                    // ribbon's start-monitor button if it is enabled.
                    case Keys.F8:
                        if (null != GetActiveDocument())
                        {
                            // Start or stop monitoring
                            if (EditorMode == EnumEditorMode.ProgramEdit || EditorMode == EnumEditorMode.Monitor)
                            {
                                MainController.Instance.ExcuteFileMenuCommand((int)FileNewMenuID.MenuID_PLC_START_STOP_MONITORING);
                            }
                        }
                        else if (WNVManager.Default.IsWNV4 && this.nvRibbonMonitor.buttonStartMonitor.Enabled)
                        {
                            this.nvRibbonMonitor.buttonStartMonitor_Click(null, null);
                            // Refresh forces the button to repaint at once after its click handler
                            // has run.
                            this.nvRibbonMonitor.buttonStartMonitor.Refresh();
                        }
                        return true;

                    // Alt+F7 to Alt+F11 share one guard: the control at index 1 of
                    // ribbonPanelWNVConfiguration must be enabled and WNV4 must be on. If that
                    // panel had fewer than two controls, the index error would be caught and
                    // logged by the outer handler. All five cases break, so the base also sees the
                    // key.
                    case Keys.F7 | Keys.Alt:        // WNV PROJECT PROPERTY EDIT			
                        if (!ribbonPanelWNVConfiguration.Controls[1].Enabled || !WNVManager.Default.IsWNV4) { break; }
                        mainForm.btnProjectSetting_Click(null, new EventArgs());
                        break;

                    case Keys.F8 | Keys.Alt:        // ALARM LOG SETTING
                        if (!ribbonPanelWNVConfiguration.Controls[1].Enabled || !WNVManager.Default.IsWNV4) { break; }
                        mainForm.btnAlarmLogSettings_Click(null, new EventArgs());
                        break;

                    case Keys.F9 | Keys.Alt:        // DATA SAMPLING SETTING 						
                        if (!ribbonPanelWNVConfiguration.Controls[1].Enabled || !WNVManager.Default.IsWNV4) { break; }
                        mainForm.btnDataLogSettings_Click(null, new EventArgs());
                        break;

                    case Keys.F10 | Keys.Alt:       // RECIPE MENU 
                        if (!ribbonPanelWNVConfiguration.Controls[1].Enabled || !WNVManager.Default.IsWNV4) { break; }
                        mainForm.btnReceipeSetting_Click(null, new EventArgs());
                        break;

                    case Keys.F11 | Keys.Alt:       // JAVA SCRIPT SETTING 
                        if (!ribbonPanelWNVConfiguration.Controls[1].Enabled || !WNVManager.Default.IsWNV4) { break; }
                        mainForm.btnGlobalScript_click(null, new EventArgs());
                        break;

                    // Ctrl+Tab and Ctrl+Shift+Tab are consumed only when a document is open and
                    // tabStripExtender1 reports that it changed tabs. Otherwise they go on to the
                    // base.
                    case Keys.Tab | Keys.Control:
                    case Keys.Tab | Keys.Shift | Keys.Control:
                        if (GetActiveDocument() != null && tabStripExtender1 != null)
                        {
                            if (tabStripExtender1.HandleKeyboardTabChange(keyData))
                            {
                                return true;
                            }
                        }
                        break;

                    // Outside WNV4, Ctrl+Z goes through btnUndo_Click, which then takes its
                    // file-menu undo branch. In WNV4 it undoes only while the screen drawing
                    // surface has focus, then refreshes the ribbon to match the new selection.
                    case Keys.Z | Keys.Control:
                        if (EditorMode == EnumEditorMode.ProgramEdit || EditorMode == EnumEditorMode.OnlineEdit)
                        {
                            if (!WNVManager.Default.IsWNV4)
                            {
                                this.btnUndo_Click(null, new EventArgs());
                            }
                            else if (WNVManager.Default.ActiveScreen != null &&
                                WNVManager.Default.ActiveScreen.DrawSite.Focused)
                            {
                                WNVScreenEntityManager.Default.Undo();
                                EnableDisableRibbonControl();
                            }
                        }
                        break;
                    // Redo by keyboard exists only on the WNV4 screen path, under the same mode
                    // and focus rules as the WNV4 undo.
                    case Keys.Y | Keys.Control:
                        if ((EditorMode == EnumEditorMode.ProgramEdit || EditorMode == EnumEditorMode.OnlineEdit) &&
                            WNVManager.Default.IsWNV4 &&
                            WNVManager.Default.ActiveScreen != null &&
                            WNVManager.Default.ActiveScreen.DrawSite.Focused)
                        {
                            WNVScreenEntityManager.Default.Redo();
                            EnableDisableRibbonControl();
                        }
                        break;

                    // Ctrl+Q sends the overwrite edit command in ProgramEdit or OnlineEdit mode.
                    // It is not consumed.
                    case Keys.Q | Keys.Control:
                        if (EditorMode == EnumEditorMode.ProgramEdit || EditorMode == EnumEditorMode.OnlineEdit)
                        {
                            MainController.Instance.ExcuteFileMenuCommand((int)FileNewMenuID.MenuID_EDIT_OVERWRITE);
                        }
                        break;

                    // Escape handling is delegated, and the key still reaches the base afterwards.
                    case Keys.Escape:
                        ProcessCmdKey_Escape();
                        break;

                    // Ctrl+G groups, and Ctrl+Shift+G ungroups, the screen entities. Both run only
                    // in WNV4 while the drawing surface has focus.
                    case Keys.G | Keys.Control:
                        if (WNVManager.Default.IsWNV4 && WNVManager.Default.ActiveScreen != null &&
                            WNVManager.Default.ActiveScreen.DrawSite.Focused)
                        {
                            WNVScreenEntityManager.Default.CreateGroup();
                        }
                        break;

                    case Keys.G | Keys.Shift | Keys.Control:
                        if (WNVManager.Default.IsWNV4 && WNVManager.Default.ActiveScreen != null &&
                            WNVManager.Default.ActiveScreen.DrawSite.Focused)
                        {
                            WNVScreenEntityManager.Default.Ungroup();
                        }
                        break;

                    // In WNV4, Alt+Enter is always consumed, even when the drawing surface lacks
                    // focus and no properties are opened. LaunchProperties is given a fresh object
                    // as its sender.
                    case Keys.Enter | Keys.Alt:
                        if (WNVManager.Default.IsWNV4)
                        {
                            if (WNVManager.Default.ActiveScreen != null && WNVManager.Default.ActiveScreen.DrawSite.Focused)
                            {
                                WNVScreenEntityManager.Default.LaunchProperties(new object(), new EventArgs());
                            }
                            return true;
                        }
                        break;

                    // previous screen move
                    case Keys.PageUp | Keys.Control:
                        if (!WNVManager.Default.IsWNV4)
                        {
                            break;
                        }
                        mainForm.btnWNVOpenPreviousScreen_Click(null, new EventArgs());
                        return true;

                    // next screen move
                    case Keys.PageDown | Keys.Control:
                        if (!WNVManager.Default.IsWNV4)
                        {
                            break;
                        }
                        mainForm.btnWNVOpenNextScreen_Click(null, new EventArgs());
                        return true;

                    // Dynamic Screen Object Delete
                    case Keys.L | Keys.Control:
                        if (!ribbonPanelWNVHome.Controls[1].Enabled || !WNVManager.Default.IsWNV4)
                        {
                            break;
                        }
                        mainForm.btnWNVDelete_Click(null, new EventArgs());
                        return true;

                    // F9 and F10 run only when WNV4 is on and the matching nvProjects button is
                    // enabled. Neither key is consumed.
                    case Keys.F9:  // WNV CONTROL - DOWNLOAD
                        if (!WNVManager.Default.IsWNV4 || !nvProjects.ButtonDownload.Enabled)
                        {
                            break;
                        }
                        mainForm.btnDownload_Click(null, new EventArgs());
                        break;

                    case Keys.F10:  // WNV 3 upload
                        if (!WNVManager.Default.IsWNV4 || !nvProjects.ButtonWNV3Upload.Enabled)
                        {
                            break;
                        }
                        mainForm.btnWNV3Upload_Click(null, new EventArgs());
                        break;

                    // Ctrl+T is consumed even outside WNV4, where it does nothing.
                    case Keys.T | Keys.Control:  // Target Information
                        if (WNVManager.Default.IsWNV4)
                        {
                            mainForm.btnTargetInformation_Click(null, new EventArgs());
                        }
                        return true;

                    // The scope variable declared here belongs to the whole switch block, so the
                    // later clipboard, open and new cases assign it again rather than redeclaring
                    // it. Copy runs only in ScreenDesign scope, with a focused drawing surface and
                    // no reshape being cancelled. The key is not consumed, so focused text
                    // controls still get their own Ctrl+C.
                    case Keys.C | Keys.Control:
                        WindOINV3.CDC.eShortCutKeyScope scope = GetShortCutKeyScope();
                        if (scope == WindOINV3.CDC.eShortCutKeyScope.ScreenDesign && WindOINV3.WNVManager.Default.ActiveScreen != null &&
                            WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.Focused && !WNVScreenEntityManager.Default.IsCancelReshape())
                        {
                            WNVScreenEntityManager.Default.CopyToClipboard();
                        }
                        break;

                    case Keys.V | Keys.Control:
                        scope = GetShortCutKeyScope();
                        if (scope == WindOINV3.CDC.eShortCutKeyScope.ScreenDesign && WindOINV3.WNVManager.Default.ActiveScreen != null &&
                            WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.Focused && !WNVScreenEntityManager.Default.IsCancelReshape())
                        {
                            WNVScreenEntityManager.Default.PasteFromClipboard();
                        }
                        break;

                    // Duplicate passes null and uses the same scope, focus and reshape guard as
                    // copy and paste.
                    case Keys.D | Keys.Control:	// Duplicate
                        scope = GetShortCutKeyScope();
                        if (scope == WindOINV3.CDC.eShortCutKeyScope.ScreenDesign && WindOINV3.WNVManager.Default.ActiveScreen != null &&
                            WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.Focused && !WNVScreenEntityManager.Default.IsCancelReshape())
                        {
                            WNVScreenEntityManager.Default.Duplicate(null);
                        }
                        break;

                    // After the cut removes entities, AdjustSerialID_AddOrDelete runs so serial
                    // IDs follow the removal.
                    case Keys.X | Keys.Control:
                        scope = GetShortCutKeyScope();

                        if (scope == WindOINV3.CDC.eShortCutKeyScope.ScreenDesign && WindOINV3.WNVManager.Default.ActiveScreen != null &&
                            WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.Focused && !WNVScreenEntityManager.Default.IsCancelReshape())
                        {
                            WNVScreenEntityManager.Default.CutEntities();
                            WNVScreenEntityManager.Default.AdjustSerialID_AddOrDelete();
                        }
                        break;

                    // Ctrl+O needs the control at index 1 of ribbonPanelWNVHome to be enabled. In
                    // WLR scope it opens a WLR file, and in ScreenListView scope it opens a
                    // screen. In any other scope, such as ScreenDesign or ProjectWindow, it falls
                    // through to the base.
                    case Keys.O | Keys.Control:
                        if (!ribbonPanelWNVHome.Controls[1].Enabled) { break; }
                        scope = GetShortCutKeyScope();

                        if (scope == WindOINV3.CDC.eShortCutKeyScope.WLR)
                        {
                            this.btnOpenWLR_Click(null, new EventArgs());
                            return true;
                        }
                        else if (scope == WindOINV3.CDC.eShortCutKeyScope.ScreenListView)
                        {
                            this.btnWNVOpen_Click(null, new EventArgs());
                            return true;
                        }
                        break;

                    // Ctrl+N follows the same pattern as Ctrl+O but is gated by the control at
                    // index 0. It creates a new WLR file or a base screen, depending on the scope.
                    case Keys.N | Keys.Control:
                        if (!ribbonPanelWNVHome.Controls[0].Enabled) { break; }
                        scope = GetShortCutKeyScope();
                        if (scope == WindOINV3.CDC.eShortCutKeyScope.WLR)
                        {
                            this.btnNew_Click(null, new EventArgs());
                            return true;
                        }
                        else if (scope == WindOINV3.CDC.eShortCutKeyScope.ScreenListView)
                        {
                            mainForm.btnWNVBaseScreen_Click(null, new EventArgs());
                            return true;
                        }
                        break;

                    // While the drawing surface has focus in WNV4, Tab passes true and Shift+Tab
                    // passes false to ObjectListTabOrderForScreen. Both are consumed, so focus
                    // does not move to the next control.
                    case Keys.Tab:
                        if (WindOINV3.WNVManager.Default.IsWNV4 && WindOINV3.WNVManager.Default.ActiveScreen != null && WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.Focused)
                        {
                            WindOINV3.Windows.ObjectListManager.Default.ObjectListTabOrderForScreen(true);
                            return true;
                        }
                        break;

                    case Keys.Tab | Keys.Shift:
                        if (WindOINV3.WNVManager.Default.IsWNV4 && WindOINV3.WNVManager.Default.ActiveScreen != null && WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.Focused)
                        {
                            WindOINV3.Windows.ObjectListManager.Default.ObjectListTabOrderForScreen(false);
                            return true;
                        }
                        break;

                    // If the search button is already checked, the search dock is turned off
                    // auto-hide, selected and given focus. Otherwise the search click handler runs
                    // with a keyboard-sourced ClickEventArgs, the same as pressing the button.
                    case Keys.F | Keys.Control: // Find on main ribbon
                        if (this.nvEditing.BtnSearch.Enabled)
                        {
                            if (this.nvEditing.BtnSearch.Checked)
                            {
                                SetDockWindowPinned(this.dockContainerSearch);
                                this.dockContainerSearch.Selected = true;
                                WindOINV3.Windows.SearchWindowManager.Default.FocusSearchWindow();
                            }
                            else
                            {
                                this.btnWNVSearch_Click(NVEditing.BtnSearch, new ClickEventArgs(eEventSource.Keyboard, MouseButtons.None));
                            }
                        }
                        break;

                    // Ctrl+F6 uses the same tab-strip switching as Ctrl+Tab, and tabStripExtender1
                    // receives the raw keyData to tell the combinations apart.
                    case Keys.F6 | Keys.Control:
                        if (null != GetActiveDocument() && tabStripExtender1 != null)
                        {
                            if (tabStripExtender1.HandleKeyboardTabChange(keyData))
                            {
                                return true;
                            }
                        }
                        break;

                    // Replace follows the same pattern as find, with a keyboard-sourced click, but
                    // only when its button is enabled.
                    case Keys.R | Keys.Control:
                        if (this.nvEditing.BtnReplace.Enabled)
                        {
                            this.btnWNVReplace_Click(NVEditing.BtnReplace, new ClickEventArgs(eEventSource.Keyboard, MouseButtons.None));
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Errors are logged instead of rethrown, so a failing shortcut cannot crash the
                // message loop.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception));
            }

            // Reached by every break and after any caught exception.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Turns off auto-hide so the docked window stays open instead of sliding away when it
        /// loses focus. It expects the item's ContainerControl to be a DotNetBar Bar.
        /// </summary>
        private void SetDockWindowPinned(DockContainerItem dockContainerItem)
        {
            Bar bar = dockContainerItem.ContainerControl as Bar;
            if (bar.AutoHide)
                bar.AutoHide = false;
        }

        /// <summary>
        /// Called after a WNV4 undo or redo. It first re-syncs entity serial IDs, then refreshes
        /// the Format tab and the text-style ribbon controls, so the ribbon matches the entities
        /// that now exist.
        /// </summary>
        public void EnableDisableRibbonControl()
        {
            WNVScreenEntityManager.Default.AdjustSerialID_AddOrDelete();
            WNVScreenEntityManager.Default.EnableDisableRibbonFormatTabControls();
            this.EnableDisableRibbonFormatTextStyleControls();
        }

        /// <summary>
        /// Checks are tried in order and the first match wins, with ScreenDesign as the default.
        /// For example, in WNV4 with state Screen and the screen list focused, the first test fails
        /// on focus and the second returns ScreenListView. With WNV4 off, only the last test
        /// matches and the result is WLR. In WNV4 with a state other than Screen or WLR and neither
        /// view focused, the result stays ScreenDesign.
        /// </summary>
        private WindOINV3.CDC.eShortCutKeyScope GetShortCutKeyScope()
        {
            WindOINV3.CDC.eShortCutKeyScope result = WindOINV3.CDC.eShortCutKeyScope.ScreenDesign;

            if (WNVManager.Default.IsWNV4 && WNVScreenEntityManager.Default.applicationState == WindOINV3.CDC.ApplicationState.Screen &&
                false == WNVScreenEntityManager.Default.WorkSpaceScreenList.screenListView.Focused &&
                false == WNVScreenEntityManager.Default.MainForm.wnvProjectWindow1.treeProjectWindow.Focused)
            {
                result = WindOINV3.CDC.eShortCutKeyScope.ScreenDesign;
            }
            else if (WNVManager.Default.IsWNV4 && WNVScreenEntityManager.Default.WorkSpaceScreenList.screenListView.Focused)
            {
                result = WindOINV3.CDC.eShortCutKeyScope.ScreenListView;
            }
            else if (WNVManager.Default.IsWNV4 && WNVScreenEntityManager.Default.MainForm.wnvProjectWindow1.treeProjectWindow.Focused)
            {
                result = WindOINV3.CDC.eShortCutKeyScope.ProjectWindow;
            }
            else if (!WNVManager.Default.IsWNV4 || WNVScreenEntityManager.Default.applicationState == WindOINV3.CDC.ApplicationState.WLR)
            {
                result = WindOINV3.CDC.eShortCutKeyScope.WLR;
            }
            return result;
        }
        #endregion

        #region Broadcaster/Observer
        /// <summary>
        /// The properties below are mostly plain accessors over MainForm fields, shared with the
        /// rest of the form and with objects that use it.
        /// </summary>
        public bool IsPlcChanged
        {
            get { return isPlcChanged; }
            set { isPlcChanged = value; }
        }

        /// <summary>
        /// Read-only. btnRedo_MouseEnter uses it to get a diagram's redo stack.
        /// </summary>
        public IScreenManager ScreenManager
        {
            get { return screenEntityManager; }
        }

        public IFBDScreenManager FBDScreenManager
        {
            get { return fbdScreenManager; }
        }

        public FT1AProgramType ActiveProgramEditor
        {
            get { return activeEditor; }
            set { activeEditor = value; }
        }

        public ITagProvider TagManager
        {
            get { return tagManager; }
        }

        public InfoWindow NV3InfoWindow
        {
            get { return nv3InfoWindow; }
        }

        public CrossReferenceWindow CrossReferenceWindow
        {
            get { return crossReferenceWindow; }
            set { crossReferenceWindow = value; }
        }

        public TagCommentEditorWindow TagCommentEditorWindow
        {
            get { return tagCommentEditorWindow; }
            set { tagCommentEditorWindow = value; }
        }

        public ToolBarService ToolBarService
        {
            get { return toolBarService; }
        }

        public ScriptService ScriptService
        {
            get { return scriptService; }
            set { scriptService = value; }
        }

        /// <summary>
        /// The setter writes the same value to GlobalFunctions.EditorMode, so code that reads that
        /// global copy stays in step with this form. The shortcut handlers read the mode through
        /// the getter.
        /// </summary>
        public EnumEditorMode EditorMode
        {
            get { return enumEditorMode; }
            set { GlobalFunctions.EditorMode = enumEditorMode = value; }
        }

        public String MonitoringFileName
        {
            get { return monitoringLadderFile; }
            set { monitoringLadderFile = value; }
        }

        public EnumPLCTypes CurrentPLC
        {
            get { return enumPLCTypes; }
            set { enumPLCTypes = value; }
        }

        public Search SearchParameter
        {
            get { return searchParameter; }
            set { searchParameter = value; }
        }

        /// <summary>
        /// The property name's spelling is what callers use, so it must stay as it is.
        /// </summary>
        public String SerachInstructionName
        {
            get { return searchInstructionName; }
            set { searchInstructionName = value; }
        }

        public String SearchInstructionTagName
        {
            get { return searchInstructionTagName; }
            set { searchInstructionTagName = value; }
        }

        public Boolean MatchWholeInstructionName
        {
            get { return matchWholeInstrcutionName; }
            set { matchWholeInstrcutionName = value; }
        }

        public string SelectedProgram
        {
            get { return selectedProgram; }
            set { selectedProgram = value; }
        }

        /// <summary>
        /// Backed by isAllProgramsSelectedDataUpdated.
        /// </summary>
        public bool IsAllProgramsSelectedFirstTime
        {
            get { return this.isAllProgramsSelectedDataUpdated; }
            set { this.isAllProgramsSelectedDataUpdated = value; }
        }

        public bool SearchInProgress
        {
            get { return this.searchInProgress; }
            set { this.searchInProgress = value; }
        }

        public String SelectedProgramOnFindStringDlg
        {
            get { return selectedProgramOnFindStringDlg; }
            set { selectedProgramOnFindStringDlg = value; }
        }

        public int FoundRungIndex
        {
            get { return foundRungIndex; }
            set { foundRungIndex = value; }
        }

        public bool SkipOnlineEditCautionForFC4A
        {
            get { return skipOnlineEditCautionForFC4A; }
            set { skipOnlineEditCautionForFC4A = value; }
        }

        public bool SkipGeneralOnlineEditCaution
        {
            get { return skipGeneralOnlineEditCaution; }
            set { skipGeneralOnlineEditCaution = value; }
        }

        public RibbonControl MainRibbon
        {
            get { return ribbonMain; }
        }

        public ItemContainer FileMRUContainer
        {
            get { return menuFileMRU; }
        }

        public bool ForceSupported
        {
            get { return forceSupported; }
            set { this.forceSupported = value; }
        }

        public List<String> RecentlyUsedInstructions
        {
            get { return recentlyUsedInstructions; }
        }

        /// <summary>
        /// As with EditorMode, assigning this also updates GlobalFunctions.ApplicationInvoker.
        /// </summary>
        public TALVINIAApplications Invoker
        {
            set { invoker = value; GlobalFunctions.ApplicationInvoker = value; }
            get { return invoker; }
        }

        #region ICIP001010059 - Bug Fix
        /// <summary>
        /// Gets or sets the current program file in active editor.
        /// </summary>
        public ProgramFile CurrentProgramFile
        {
            // Holds the program file of the active editor.
            get { return currentProgramFile; }
            set { currentProgramFile = value; }
        }
        #endregion

        public int CurrentMessageID
        {
            get { return currentMessageID; }
            set { currentMessageID = value; }
        }

        public PrintDocument PrintDocument
        {
            get { return printDocument; }
            set { printDocument = value; }
        }
        #endregion

        #region File History Dialog Result
        public DialogResult FileHistoryDlgResult
        {
            get { return fileHistoryDlgResult; }
            set { fileHistoryDlgResult = value; }
        }
        #endregion

        #region Show / Hide Property Sheet Button
        /// <summary>
        /// Shows the property-sheet toolbar by calling ShowHideToolbar with true.
        /// </summary>
        public void EnablePropertySheetButton()
        {
            ShowHideToolbar(Toolbars.PropertySheet, true);
        }

        public bool PropertySheetVisibleState
        {
            get { return propertySheetVisibleState; }
            set { propertySheetVisibleState = value; }
        }
        #endregion

        #region Initializations for Bookmark
        /// <summary>
        /// Temporary holders for a bookmark's index and comment.
        /// </summary>
        public int BookmarkTempIndex
        {
            get { return bookmarkTempIndex; }
            set { bookmarkTempIndex = value; }
        }

        public String BookmarkTempComment
        {
            get { return bookmarkTempComment; }
            set { bookmarkTempComment = value; }
        }
        #endregion

        #region Undo/Redo

        /// <summary>
        /// Enables or disables the Undo/Redo menu item .
        /// </summary>
        /// <param name="buttonItem">The button item.</param>
        /// <param name="stack">The stack.</param>
        /// <param name="resourceStringID">The resource string ID.</param>
        private void EnableDisableUndoRedoMenuItem(ButtonItem buttonItem, IStack stack, string resourceStringID)
        {
            // An empty description disables the button, so a null or empty stack leaves it
            // disabled. Its tooltip is then just the resource text followed by a space.
            String strDesc = String.Empty;
            if (stack != null && stack.GetSizeOfStack() > 0)
            {
                // An UndoStack gives its description directly. Any other stack is treated as an
                // action stack whose top item may group several entries.
                if (stack is UndoStack)
                {
                    strDesc = stack.GetDescription();
                }
                else
                {
                    // NumberOfUndo on the top item says how many entries form one step. For
                    // example, a value of 3 means the top three entries are described together.
                    int numberOfUndo = stack.PeekItem().NumberOfUndo;
                    if (numberOfUndo > 0)
                    {
                        // The temporary stack gets the same LadderDiagramID, so its description is
                        // built in the context of the same diagram.
                        IStack tempStack = new ActionStack(stack.LadderDiagramID);

                        // Popping the top entries (say A on top, then B, then C) and pushing them
                        // leaves C on top of the temporary stack.
                        for (int i = 0; i < numberOfUndo; i++)
                        {
                            tempStack.PushItem(stack.PopItem());
                        }

                        strDesc = tempStack.GetDescription();

                        // Popping the temporary stack back returns C, B and A in that order, so A
                        // ends up on top again and the original stack is restored before the
                        // method returns.
                        for (int i = 0; i < numberOfUndo; i++)
                        {
                            stack.PushItem(tempStack.PopItem());
                        }
                    }
                    else
                    {
                        strDesc = stack.GetDescription();
                    }
                }
            }

            // The button is enabled exactly when some description was found.
            buttonItem.Enabled = (strDesc != String.Empty);
            // The tooltip is the localized label for resourceStringID, a space, and the
            // description.
            buttonItem.Tooltip = XMLResourceManager.Default.GetMLString(resourceStringID) + " " + strDesc;
        }

        /// <summary>
        /// In WNV4 with an active screen, undo runs only when that screen has data components or
        /// the screen list is not empty. Otherwise nothing happens. Without WNV4, or with no active
        /// screen, the file-menu undo command is sent instead. Errors are logged, not rethrown.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            try
            {
                if (WNVManager.Default.IsWNV4 && WNVManager.Default.ActiveScreen != null)
                {
                    if (WNVManager.Default.ActiveScreen.DataComponents.List.Count > 0 ||
                        WNVScreenEntityManager.Default.ScreenList.Count > 0)
                    {
                        WNVScreenEntityManager.Default.Undo();
                    }
                }
                else
                {
                    MainController.Instance.ExcuteFileMenuCommand((int)FileMenuID.MenuID_EDIT_UNDO);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Mirrors btnUndo_Click, with the same guard, using the screen redo or the file-menu redo
        /// command.
        /// </summary>
        private void btnRedo_Click(object sender, EventArgs e)
        {
            try
            {
                if (WNVManager.Default.IsWNV4 && WNVManager.Default.ActiveScreen != null)
                {
                    if (WNVManager.Default.ActiveScreen.DataComponents.List.Count > 0 ||
                        WNVScreenEntityManager.Default.ScreenList.Count > 0)
                    {
                        WNVScreenEntityManager.Default.Redo();
                    }
                }
                else
                {
                    MainController.Instance.ExcuteFileMenuCommand((int)FileMenuID.MenuID_EDIT_REDO);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

        }

        /// <summary>
        /// Occurs when mouse cursor enters the Redo button in the Ribbon.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnRedo_MouseEnter(object sender, EventArgs e)
        {
            // Only an open document in ProgramEdit or OnlineEdit mode updates the button. In any
            // other state, the previous enabled state and tooltip stay as they were.
            if (null == GetActiveDocument() || (EditorMode != EnumEditorMode.ProgramEdit && EditorMode != EnumEditorMode.OnlineEdit))
            {
                return;
            }

            // Casts the active document to LadderEditorPage to read its DiagramID, so the redo
            // stack is looked up for that diagram.
            int diagramID = ((LadderEditorPage)GetActiveDocument()).DiagramID;
            IStack redoStack = ScreenManager.GetRedoStack(diagramID);

            // Updates btnRedo's enabled state and its tooltip text while the mouse is over it.
            EnableDisableUndoRedoMenuItem(btnRedo, redoStack, redoResourceKey);
        }
        #endregion

    }
}
