using DevComponents.DotNetBar;

namespace WINDLDR
{
    public partial class MainForm
    {
        private RibbonBar RibClipboard
        {
            get { return userCB.ribClipboard; }
        }

        private ButtonItem ButtonPasteMain
        {
            get { return userCB.btnPasteMain; }
        }

        private ButtonItem ButtonPaste
        {
            get { return userCB.btnPaste; }
        }

        private ButtonItem ButtonCut
        {
            get { return userCB.btnCut; }
        }

        private ButtonItem ButtonCopy
        {
            get { return userCB.btnCopy; }
        }

        private ButtonItem ButtonIncrementalPaste
        {
            get { return userCB.btnIncrementalPaste; }
        }

        /// <summary>
        /// Online edit is offered where the PLC supports it; the editor and monitor modes read the
        /// flag for the Online Edit button.
        /// </summary>
        internal void EnableOnlineEditButton()
        {
            isOnlineEditSupported = WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsOnlineEdit(false);
            ButtonOnlineEdit.Enabled = isOnlineEditSupported;
        }

        /// <summary>
        /// The Disable Rung button is checked while the current rung of the active ladder page is
        /// disabled (commented out).
        /// </summary>
        internal void UpdateDisableRungState()
        {
            LadderEditorPage page = GetActiveDocument() as LadderEditorPage;
            WindLDR.CommonInterfaces.RungManagement.IProgram program = page == null ? null : ScreenManager.GetProgram(page.DiagramID);
            WindLDR.CommonInterfaces.RungManagement.IRung rung = program == null ? null : program.GetRung(program.CurrentRungIndex);
            ButtonEnableDisableRung.Checked = rung != null && rung.IsRungCommented();
        }

        /// <summary>
        /// Enables or disables the named item of the main status bar (one that is not there is
        /// left alone).
        /// </summary>
        internal void SetMainStatusBarItemEnableDisable(string itemName, bool isEnabled)
        {
            if (mainStatusbar.Items.Contains(itemName))
            {
                mainStatusbar.Items[itemName].Enabled = isEnabled;
            }
        }

        internal void SetMainContextMenuBarEnableDisable(bool isEnabled)
        {
            mainContextMenu.Enabled = isEnabled;
        }

        internal void SetMonitoringContextMenuBarEnableDisable(bool isEnabled)
        {
            monitoringContextMenu.Enabled = isEnabled;
        }

        /// <summary>
        /// The open recipe editor of the block; null when none is open.
        /// </summary>
        internal CommonClasses.LDRDocument FindRecipeDocument(int blockNumber)
        {
            foreach (System.Windows.Forms.Form child in MdiChildren)
            {
                RecipeEditor recipeEditor = child as RecipeEditor;
                if (recipeEditor != null && recipeEditor.BlockEditorNo == blockNumber)
                {
                    return recipeEditor;
                }
            }
            return null;
        }

        /// <summary>
        /// The zoom in percent; setting it moves the status bar zoom slider, which applies it.
        /// </summary>
        internal int ZoomPercent
        {
            get { return btnStbrZoomSlider.Value; }
            set { btnStbrZoomSlider.Value = value; }
        }

        /// <summary>
        /// Enables the split and join rung buttons as the current rung position allows.
        /// </summary>
        internal void SetSplitJoinRungState(bool isEnabledSplit, bool isEnabledJoin)
        {
            ButtonSplitRung.Enabled = isEnabledSplit;
            ButtonJoinRung.Enabled = isEnabledJoin;
        }

        /// <summary>
        /// The number of columns can be typed only while the ladder preferences fix it.
        /// </summary>
        internal void SetNoOfColumnControlState(bool isEnabled)
        {
            this.IntInputNoOfColumns.Enabled = isEnabled;
        }

        /// <summary>
        /// Enables or disables the arrange buttons (FBD: more than one item selected).
        /// </summary>
        internal void EnableDisableArrange(bool isEnabled)
        {
            ButtonAllignLeft.Enabled = isEnabled;
            ButtonAlignCenter.Enabled = isEnabled;
            ButtonAllignRight.Enabled = isEnabled;
            ButtonAlignVertical.Enabled = isEnabled;
            ButtonAlignTop.Enabled = isEnabled;
            ButtonAlignMiddle.Enabled = isEnabled;
            ButtonAllignHorizontal.Enabled = isEnabled;
            ButtonAllignBottom.Enabled = isEnabled;
        }

        private void EnableDisableButton(BaseItem button, bool isEnabled)
        {
            button.Enabled = isEnabled;
        }

        private void EnableDisableBaseItemControls(BaseItem baseItem, bool isEnabled)
        {
            baseItem.Enabled = isEnabled;
        }

        /// <summary>
        /// Shows or hides a ribbon item; its enabled state changes only when one is given.
        /// </summary>
        private void DisplayHideBaseItemControls(BaseItem baseItem, bool isVisible, bool? isEnabled)
        {
            baseItem.Visible = isVisible;
            if (isEnabled.HasValue)
            {
                baseItem.Enabled = isEnabled.Value;
            }
        }

        /// <summary>
        /// The print entries of the application menu (print, preview, print settings) are offered
        /// while a program is open.
        /// </summary>
        internal void EnableDisablePrintSettingOptions()
        {
            bool isProgramOpen = MainController.Instance.GetMainProgram() != null;
            btnPrint.Enabled = isProgramOpen;
            btnPrintPreview.Enabled = isProgramOpen;
            btnPrintDocument.Enabled = isProgramOpen;
            btnPrintSettings.Enabled = isProgramOpen;
        }

        /// <summary>
        /// Closes the recipe editors left open for blocks that the main program no longer holds.
        /// </summary>
        internal void CloseAccessiveRecipeTabPages()
        {
            WindLDR.CommonInterfaces.RungManagement.ILadder ladder = ScreenManager.GetMainProgram();
            foreach (System.Windows.Forms.Form child in MdiChildren)
            {
                RecipeEditor recipeEditor = child as RecipeEditor;
                if (recipeEditor != null && (ladder == null || ladder.GetRecipe(recipeEditor.BlockEditorNo) == null))
                {
                    recipeEditor.Close();
                }
            }
        }

        /// <summary>
        /// The enhanced FT1A Touch analog models configure outputs too, so the Inputs button of the
        /// function area settings is named for inputs and outputs there.
        /// </summary>
        internal void UpdatedButtonInputs(bool isEnhancedTouchAnalogSelected)
        {
            ButtonInputs.Text = isEnhancedTouchAnalogSelected
                ? WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("INPUTSOUTOUT_0", "Input & Output Configuration")
                : WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("INPUTS_0", "Inputs");
        }

        /// <summary>
        /// While the program is edited online, the context menus offer no simulation and no
        /// download, as the ribbon does not.
        /// </summary>
        private void ModifyContextMenuForOnlineEdit()
        {
            bool isEnabled = EditorMode != WindLDR.Globals.Enums.EnumEditorMode.OnlineEdit;
            foreach (ButtonItem contextMenu in new ButtonItem[] { MainContextMenu, MonitoringContextMenu })
            {
                BaseItem online = contextMenu.SubItems.Contains("online") ? contextMenu.SubItems["online"] : contextMenu;
                foreach (string key in new string[] { "simulation", "convertDownloadMonitor" })
                {
                    if (online.SubItems.Contains(key))
                    {
                        online.SubItems[key].Enabled = isEnabled;
                    }
                }
            }
        }
    }
}
