namespace WINDLDR
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using DevComponents.DotNetBar;

    using CommunicationManager.TCE;

    using WindLDR.CommunicationManager.TCE;
    using WindLDR.Globals.Constants;
    using WindLDR.Globals.PLCTypeDependentFunctionalities;
    using WindLDR.Globals.ResourceManagement;

    using WindOINV3;

    using Timer = System.Timers.Timer;

    /// <summary>
    /// Fields the other pieces of the main form read and set, and the handlers of the document
    /// area and the application menu that the designer wires up.
    /// </summary>
    public partial class MainForm
    {
        private const int WM_SETREDRAW = 0x000B;

        /// <summary>Runs the upload progress dialog off the UI thread.</summary>
        public delegate void delSetUploadCloseCallback();

        /// <summary>Runs the download progress dialog off the UI thread.</summary>
        public delegate void delegateDownload();

        /// <summary>Brings the end of an upload back to the UI thread.</summary>
        private delegate void delCloseUploadCFCardData(IAsyncResult result);

        /// <summary>Brings GetGraphics to the UI thread, which owns the window handle.</summary>
        private delegate Graphics GetGraphicsInvokeCallback();

        /// <summary>Polls the associated simulator while an association simulation runs.</summary>
        private Timer associationTimer;

        /// <summary>True while the tag information timer is to run its request.</summary>
        private bool execGetTagInfoTimer;

        /// <summary>True while ShowMainForm brings the window up; the tag timer waits meanwhile.</summary>
        private bool showMainFormFlg;

        private WCFCommunicator wcfCommunicator;

        /// <summary>The panel editor's manager the main form saves and closes projects through.</summary>
        private WNVManager wnvManager
        {
            get { return WNVManager.Default; }
        }

        /// <summary>The link to the configuration tool; null when it did not start this program.</summary>
        public WCFCommunicator WCFIComCommunicator
        {
            get { return wcfCommunicator; }
            set { wcfCommunicator = value; }
        }

        /// <summary>The link to the panel editor of the older generation; null when it did not start this program.</summary>
        public NV2Communicator NV2IComCommunicator { get; set; }

        private const int WM_MOUSEWHEEL = 0x020A;

        /// <summary>Passes the wheel with Ctrl held to the form's zoom handler, whatever window is under the pointer.</summary>
        private MouseWheelFilter mouseWheelFilter;

        /// <summary>The controller type whose instructions the toolbox lists as recently used.</summary>
        public string RecentlyUsedPLC
        {
            get { return recentlyUsedPLC; }
        }

        /// <summary>
        /// Started by the configuration tool, the ribbon is usable only once the link to it
        /// (WCFIComCommunicator) stands.
        /// </summary>
        internal void InitMainFormForWCF()
        {
            if (this.Invoker == WindLDR.Globals.Enums.TALVINIAApplications.WindPRO)
            {
                this.ribbonMain.Enabled = this.WCFIComCommunicator != null;
            }
        }

        /// <summary>Started by the panel editor of the older generation: opens the link to it.</summary>
        private void InitCommuncationForNV2()
        {
            MainController.Instance.InitNV2CommunicationManager();
        }

        /// <summary>Makes Ctrl+wheel zoom the ladder wherever the pointer is (MainForm_MouseWheel).</summary>
        private void SetHookForMouseWheel()
        {
            if (this.mouseWheelFilter == null)
            {
                this.mouseWheelFilter = new MouseWheelFilter(this);
                Application.AddMessageFilter(this.mouseWheelFilter);
            }
        }

        /// <summary>Ends the Ctrl+wheel zoom that SetHookForMouseWheel started.</summary>
        private void UnHookForMouseWheel()
        {
            if (this.mouseWheelFilter != null)
            {
                Application.RemoveMessageFilter(this.mouseWheelFilter);
                this.mouseWheelFilter = null;
            }
        }

        private class MouseWheelFilter : IMessageFilter
        {
            private readonly MainForm form;

            public MouseWheelFilter(MainForm form)
            {
                this.form = form;
            }

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != WM_MOUSEWHEEL || Control.ModifierKeys != Keys.Control || !form.ContainsFocus)
                {
                    return false;
                }

                int delta = (short)((m.WParam.ToInt64() >> 16) & 0xFFFF);
                Point position = form.PointToClient(Control.MousePosition);
                form.MainForm_MouseWheel(form, new MouseEventArgs(MouseButtons.None, 0, position.X, position.Y, delta));
                return true;
            }
        }

        /// <summary>Removes the custom monitors from the custom monitor button.</summary>
        internal void ClearCustomMonitorMenuitems()
        {
            while (this.ButtonCustomMonitor.SubItems.Count > 0)
            {
                this.ButtonCustomMonitor.SubItems.RemoveAt(this.ButtonCustomMonitor.SubItems.Count - 1);
            }
            this.ButtonCustomMonitor.Refresh();
        }

        /// <summary>Adds a custom monitor's entry under the custom monitor button and the project window's custom monitor node; the entry opens it.</summary>
        internal void AddCustomMonitorMenuitems(string customName)
        {
            ButtonItem item = new ButtonItem(string.Empty, customName);
            item.Tag = "DATA=" + customName + ";";
            item.Click += new EventHandler(OnClickCustomMonitorFileNames);
            this.ButtonCustomMonitor.SubItems.Add(item);
            this.ButtonCustomMonitor.Refresh();
            ProjectWindow.AddCustomMonitorData(customName);
        }

        /// <summary>Reads the device data of the main program's backup at index from the PLC.</summary>
        internal void ReadOperandDataFromPLC(int index)
        {
            WindLDR.CommonInterfaces.IProtocol protocol = null;
            if (MainController.Instance.MakeConnectionWithPLC(ref protocol))
            {
                protocol.ReadOperandDataFromPLC(ScreenManager.GetMainProgram().LstOperandDataBackup[index]);
            }
        }

        /// <summary>Writes the device data of the main program's backup at index to the PLC.</summary>
        internal void WriteOperandDataToPLC(int index)
        {
            WindLDR.CommonInterfaces.IProtocol protocol = null;
            if (MainController.Instance.MakeConnectionWithPLC(ref protocol))
            {
                protocol.WriteOperandDataToPLC(ScreenManager.GetMainProgram().LstOperandDataBackup[index]);
            }
        }

        /// <summary>Shows the tag editor at an expansion module's first operand (its start address).</summary>
        public void ShowTCEFromFC6AExpansionEditor(string startAddress)
        {
            ShowHideDockContainer(Toolbars.TagCommentEditor, true);
            ShowSelectedWindowOnTop(Toolbars.TagCommentEditor);
            tagCommentEditorWindow.SelectOperand(startAddress);
        }

        /// <summary>Shows or hides a ribbon group.</summary>
        private void DisplayHideRibbonControls(RibbonBar ribbon, bool isVisible)
        {
            ribbon.Visible = isVisible;
        }

        /// <summary>Enables or disables the edit coil button.</summary>
        internal void EnableEditCoil(bool isEnabled)
        {
            this.ButtonEditCoil.Enabled = isEnabled;
        }

        /// <summary>Checks each entry of the status bar's customize menu as statusbarDictionary says its items are shown.</summary>
        private void InitializeStatusBarContextMenu()
        {
            foreach (BaseItem item in this.btnStatusBarPopup.SubItems)
            {
                string[] itemNames;
                ButtonItem menuItem = item as ButtonItem;
                if (menuItem != null && statusbarMenuItems.TryGetValue(menuItem.Name, out itemNames))
                {
                    bool isShown;
                    menuItem.Checked = !statusbarDictionary.TryGetValue(itemNames[0], out isShown) || isShown;
                }
            }
        }

        /// <summary>
        /// Waits until the simulation started for an association signals that it runs
        /// (GlobalFunctions.AssociationWaitHandle); false when it has not within 30 seconds.
        /// </summary>
        private Task<bool> WaitForAssocationSimulationStartup()
        {
            return Task.Run(() => WindLDR.Globals.Functions.GlobalFunctions.AssociationWaitHandle.WaitOne(30000));
        }

        /// <summary>
        /// Writes the toolbox's recently used instructions (function blocks for a function block
        /// diagram) and their controller type to the ini file, where UpdateRecentlyUsedInstructionFromIni
        /// and UpdateRecentlyUsedFunctionBlocksFromIni read them.
        /// </summary>
        private void UpdateRecentlyUsedInstructionSection()
        {
            bool isFBD = WindLDR.Globals.Functions.GlobalFunctions.IsFBDProgram();
            string section = isFBD ? "RecentlyUsedFunctionBlocks" : "RecentlyUsedInstructions";
            string key = isFBD ? "RecentlyUsedFunctionBlocks" : "RecentlyUsedInstruction";
            List<string> names = this.InstructionToolboxWindow.RecentlyUsedInstructions;
            for (int count = 1; count <= 10; count++)
            {
                this.windLDRIniFile.WriteValue(section, key + count.ToString(), count <= names.Count ? names[count - 1] : string.Empty);
            }
            this.windLDRIniFile.WriteValue("RecentlyUsedInstructions", "RecentlyUsedInstructions_PLC", this.selectedPLCType);
        }

        /// <summary>The ladder editor's buttons take their plain tags again, without the cursor parts the function block editor gives them.</summary>
        private void SetTooltipsInLadderMode()
        {
            ButtonSelectCoilMain.Tag = "TTP=TT_136;TXT=SELECT_1;";
            ButtonSelectCoil.Tag = "TTP=TT_136;TXT=SELECT_1;";
            ButtonSelectAll.Tag = "TTP=TT_137;TXT=SELECT_ALL_0;";
            ButtonBasicInstructions.Tag = "TTP=TT_139;TXT=BASIC_0;";
            ButtonAdvancedInstructions.Tag = "TTP=TT_140;TXT=ADVANCED_0;";
            ButtonDrawLine.Tag = "TTP=TT_141;TXT=DRAW_LINE_0;";
            ButtonConvertLadder.Tag = "TTP=TT_142;TXT=CONVERT_0;";
        }

        /// <summary>Builds the ladder editor's ribbon tabs when the form is created.</summary>
        private void InitialzeRibbonBarControls()
        {
            InitializeHomeTab();
            InitializeConfigurationTab();
            InitializeOnlineTab();
            InitializeViewTab();
        }

        /// <summary>
        /// Puts the Home tab's groups into its panel, one beside the other, and wires their
        /// buttons. DisableNotSupportedFeatures runs it again on each mode change; the clicks are
        /// registered through RegisterButtonClickEvent, which removes a handler before adding it.
        /// </summary>
        private void InitializeHomeTab()
        {
            this.ribPanelHome.SuspendLayout();
            int left = 3;
            foreach (RibbonBar ribbon in new[] { userCB.ribClipboard, userSubR.ribSubroutine, userInstr.ribInstruction, userText.ribText, userLine.ribLine,
                                                 userEditing.ribEditing, userBookmark.ribBookmark, userFind.ribFind, userPrgm.ribProgram, arrangePrgm.ribArrange })
            {
                this.ribPanelHome.Controls.Add(ribbon);
                ribbon.Location = new Point(left, 0);
                left += ribbon.Width;
            }
            this.ribPanelHome.ResumeLayout();
            this.ribPanelHome.PerformLayout();

            SetClipboardControlEvents();
            SetSubroutineControlEvents();
            SetInstructionControlEvents();
            SetTextControlEvents();
            SetLineControlEvents();
            SetEditingControlEvents();
            SetBookmarkControlEvents();
            SetFindControlEvents();
            SetProgramControlEvents();
            SetArrangeControlEvents();
        }

        /// <summary>True while the panel editor's close or exit project message is being handled.</summary>
        private bool IsCloseOrExitProjectMessage()
        {
            return this.CurrentMessageID == WindLDRMessages.WM_CLOSE_PROJECT
                || this.CurrentMessageID == WindLDRMessages.WM_EXIT_PROJECT;
        }

        /// <summary>The bar of the user-defined macro sheet shows its left-most page.</summary>
        private void SelectLeftMostTabOnUserDefinedMacroUnsupported()
        {
            if (this.bar1.Items.Count != 0)
            {
                this.bar1.SelectedDockTab = 0;
            }
        }

        /// <summary>
        /// The caption of the Cartridges and Modules button, as the project window names that
        /// node: its tag (TXT= resource key) and its text; both empty where the controller has neither.
        /// </summary>
        private void GetCartridgesModulesButtonText(out string resourceTag, out string text)
        {
            string resourceID;
            PLCTypeDependentFunctionality functionality = PLCTypeDependentFunctionality.Instance;
            if (functionality.SupportsExternalMemoryDevices())
            {
                resourceID = "EXTERNAL_MEMORY_DEVICES_0";
            }
            else
            {
                switch (functionality.GetSupportedTypesOfCartridgesAndModulesForFunctionAreaSettings())
                {
                    case EnumModulesCartridgesSupportedTypes.CartridgesSupported:
                        resourceID = "CARTRIDGES_MODULES_2";
                        break;
                    case EnumModulesCartridgesSupportedTypes.CartridgesAndModulesSupported:
                        resourceID = "CARTRIDGES_MODULES_1";
                        break;
                    default:
                        resourceID = string.Empty;
                        break;
                }
            }
            resourceTag = resourceID.Length == 0 ? string.Empty : "TXT=" + resourceID + ";";
            text = resourceID.Length == 0 ? string.Empty : XMLResourceManager.Default.GetMLString(resourceID);
        }

        /// <summary>The ribbon's groups, buttons and menus take the captions their tags name, in the language now chosen.</summary>
        internal void UpdateRibbonMenuStrings()
        {
            MultiLanguage.Default.UpdateControlText(this.ribbonMain);
        }

        /// <summary>The ribbon and the tab strip follow whether any document is open.</summary>
        private void MdiClientControlAddRemove(object sender, ControlEventArgs e)
        {
            EnableDisableControlForCloseAll(mdiClient1.Controls.Count != 0);
        }

        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            if (GetActiveDocument() is LadderEditorPage)
            {
                ToolBarService.SetRungInfo();
            }
        }

        private void tabStripExtender1_TabChanged(object sender, EventArgs e)
        {
            if (GetActiveDocument() is LadderEditorPage)
            {
                ToolBarService.SetRungInfo();
            }
        }

        // Nothing of the form follows the focus of the property grid or the docking of a bar.
        private void propertyWindow_OnGotFocusPropertyGrid(object sender, EventArgs e)
        {
        }

        private void propertyWindow_OnLossFocusPropertyGrid(object sender, EventArgs e)
        {
        }

        private void mainBarManager_BarDock(object sender, EventArgs e)
        {
        }

        private void mainBarManager_ItemAdded(object sender, EventArgs e)
        {
        }

        /// <summary>The "+" tab of the ladder editor adds a subroutine.</summary>
        private void tabStripExtender1_GenerateTab(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.NewSubroutine);
        }

        // The open, save-as and listings popups cover the recent-files area of the application
        // menu, as the print popup does.
        private void btnOpen_ExpandChange(object sender, EventArgs e)
        {
            if (this.btnOpen.Expanded)
            {
                this.itemContainerOpen.MinimumSize = new Size((this.menuFileMRU.DisplayRectangle.Width) - 5, (this.menuFileMRU.DisplayRectangle.Height) - 5);
                this.btnOpen.PopupLocation = this.menuFileMRU.DisplayRectangle.Location;
            }
        }

        private void btnSaveAs_ExpandChange(object sender, EventArgs e)
        {
            if (this.btnSaveAs.Expanded)
            {
                this.itemContainerSaveAs.MinimumSize = new Size((this.menuFileMRU.DisplayRectangle.Width) - 5, (this.menuFileMRU.DisplayRectangle.Height) - 5);
                this.btnSaveAs.PopupLocation = this.menuFileMRU.DisplayRectangle.Location;
            }
        }

        private void btnListings_ExpandChange(object sender, EventArgs e)
        {
            if (this.btnListings.Expanded)
            {
                this.itemContainerListing.MinimumSize = new Size((this.menuFileMRU.DisplayRectangle.Width) - 5, (this.menuFileMRU.DisplayRectangle.Height) - 5);
                this.btnListings.PopupLocation = this.menuFileMRU.DisplayRectangle.Location;
            }
        }

        /// <summary>Brings the property sheet to the front of its bar when it is shown.</summary>
        public void GetPropertyWindowToFront()
        {
            if (GetToolbarVisibility(Toolbars.PropertySheet))
            {
                ShowSelectedWindowOnTop(Toolbars.PropertySheet);
            }
        }

        /// <summary>True while the property sheet is shown and in front in its bar.</summary>
        public bool IsPropertySheeWindowIsActive
        {
            get
            {
                DockContainerItem item = GetToolbarDockContainer(Toolbars.PropertySheet);
                return item != null && item.Visible && item.Selected;
            }
        }

        /// <summary>Shows the work space windows the ladder preferences select and hides the others.</summary>
        public void ShowWorkspaceSelectedByDefault()
        {
            WindLDR.Globals.WindLDROptions.LadderPreferences preferences = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences;
            ShowHideDockContainer(Toolbars.ProjectWindow, preferences.DisplayProjectExplorer);
            ShowHideDockContainer(Toolbars.Toolbox, preferences.DisplayToolbox);
            ShowHideDockContainer(Toolbars.InfoWindow, preferences.DisplayInfoWindow);
            ShowHideDockContainer(Toolbars.TagCommentEditor, preferences.DisplayTagCommentEditor);
            ShowHideDockContainer(Toolbars.CrossReference, preferences.DisplayCrossReferenceWindow);
            ShowHideDockContainer(Toolbars.PropertySheet, preferences.DisplayPropertySheet);
        }

        /// <summary>The Edit Rung Comment command follows its context menu item.</summary>
        public void EnableDisableEditRungComment(bool isEnabled)
        {
            ButtonEditRungComment.Enabled = isEnabled;
        }

        private partial struct PasswordInputScreenCheckInfo
        {
            /// <summary>
            /// The check of one screen: with isNewCheck the counts start at zero and the lists
            /// the check adds to are created empty.
            /// </summary>
            internal PasswordInputScreenCheckInfo(bool isNewCheck) : this()
            {
                if (isNewCheck)
                {
                    altKeyButtonInfo = new List<Tuple<string, string, string>>();
                    passwordAsDisplayCharacterInputUseInOtherScreenInfo = new List<string>();
                    passwordInputKeyButtonUseInOtherScreenInfo = new List<Tuple<string, string>>();
                    userNameAsDisplayCharacterInputUseInOtherScreenInfo = new List<string>();
                }
            }
        }
    }
}
