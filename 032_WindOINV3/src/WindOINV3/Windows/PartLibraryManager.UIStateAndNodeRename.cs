using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.MessageHandler;
using WindOINV3.CDC;
using WindOINV3.DialogManager.UserControls;
using WindOINV3.Drawing;
using WindOINV3.PictureManager;
using WindOINV3.Serialization484;
using WindOINV4.CommonDialog;
using static WindOINV3.PictureManager.PictureManager;
using DevComponents.DotNetBar.Rendering;
using WindOINV3.Global;
using WindOINV3.Serialization;

namespace WindOINV3.Windows
{
    /// <summary>
    /// Class Name: PartLibraryManager
    /// Purpose: This class show the part library screen and responsible for handle evenrs.
    /// </summary>
    partial class PartLibraryManager : IDisposable
    {
        #region Methods

        #region ButtonStatus
        /// <summary>
        /// Upper limit on the number of custom libraries. At 64 entries in CustomLibNameList,
        /// JudgeCanImportOrNew returns false and New and Import are disabled.
        /// </summary>
        const int maxScreenCount = 64;

        /// <summary>
        /// Sets the library ui mode.
        /// </summary>
        /// <param name="state">The state.</param>
        void PartLibUIModeChange(LibWindowGUIState state)
        {
            // The shortcuts are added back on every call because the OutOfWindow state clears
            // them. The Contains checks stop duplicate entries on repeated calls.
            if (!mainForm.wnvPartLibrary1.btnNewLib.Shortcuts.Contains(eShortcut.CtrlN)) { mainForm.wnvPartLibrary1.btnNewLib.Shortcuts.Add(eShortcut.CtrlN); }
            if (!mainForm.wnvPartLibrary1.btnImport.Shortcuts.Contains(eShortcut.CtrlI)) { mainForm.wnvPartLibrary1.btnImport.Shortcuts.Add(eShortcut.CtrlI); }
            switch (state)
            {
                case LibWindowGUIState.CustomLibNode:
                    // New and Import need both write access and room under the library limit.
                    // Delete, Export and Rename only need write access.
                    mainForm.wnvPartLibrary1.btnNewLib.Enabled = !isReadOnlyMode && JudgeCanImportOrNew();
                    mainForm.wnvPartLibrary1.btnDelete.Enabled = !isReadOnlyMode ;
                    mainForm.wnvPartLibrary1.btnImport.Enabled = !isReadOnlyMode && JudgeCanImportOrNew();
                    mainForm.wnvPartLibrary1.btnExport.Enabled = !isReadOnlyMode;
                    mainForm.wnvPartLibrary1.btnRename.Enabled = !isReadOnlyMode;

                    // The canDo flags follow the button states so that other paths can check the
                    // same rules without reading the buttons.
                    canDoNew = !isReadOnlyMode && JudgeCanImportOrNew();
                    canDoDelete = !isReadOnlyMode;
                    canDoImport = !isReadOnlyMode && JudgeCanImportOrNew();
                    canDoExport = !isReadOnlyMode;
                    canDoRename = !isReadOnlyMode;

                    mainForm.wnvPartLibrary1.contextbtnOpenCustomLib.Enabled = true;
                    mainForm.wnvPartLibrary1.btnContextOpen_ReadOnly.Enabled = true;
                    break;

                case LibWindowGUIState.CustomObjSelected:
                    // This call may force read-only mode on, so the Delete and Rename lines below
                    // see the locked value while a custom library is shown.
                    SetStateForSampleOrCustomLib();
                    mainForm.wnvPartLibrary1.btnDelete.Enabled = !isReadOnlyMode;
                    mainForm.wnvPartLibrary1.btnExport.Enabled = false; //If custom object is selected => grey the Export (as per W764-430)
                    mainForm.wnvPartLibrary1.btnRename.Enabled = !isReadOnlyMode;

                    canDoDelete = !isReadOnlyMode;
                    canDoExport = false;
                    canDoRename = !isReadOnlyMode;
                    break;

                case LibWindowGUIState.MultiCustomObjSelected:
                    // Renaming is turned off for a multiple selection even with write access,
                    // because only one item can be renamed at a time.
                    SetStateForSampleOrCustomLib();
                    mainForm.wnvPartLibrary1.btnDelete.Enabled = !isReadOnlyMode;
                    mainForm.wnvPartLibrary1.btnExport.Enabled = false; //If multiple custom object is selected => grey the Export (as per W764-430)
                    mainForm.wnvPartLibrary1.btnRename.Enabled = false;//Cannot rename multiple objects at a time

                    canDoDelete = !isReadOnlyMode;
                    canDoExport = false;
                    canDoRename = false;
                    break;

                case LibWindowGUIState.CustomLibScreen:
                    // An empty-space selection has no target, so Delete, Export and Rename stay
                    // off whatever the read-only mode is.
                    SetStateForSampleOrCustomLib();
                    mainForm.wnvPartLibrary1.btnDelete.Enabled = false;
                    mainForm.wnvPartLibrary1.btnExport.Enabled = false; //If blank space is the current selection => grey the Export (as per TD15859)
                    mainForm.wnvPartLibrary1.btnRename.Enabled = false;

                    canDoDelete = false;
                    canDoExport = false;
                    canDoRename = false;

                    mainForm.wnvPartLibrary1.contextbtnOpenStandardLib.Enabled = true;
                    mainForm.wnvPartLibrary1.btnContextOpen_ReadOnly.Enabled = true;
                    break;

                case LibWindowGUIState.StandardLib:
                case LibWindowGUIState.CustomLibFolder:
                    mainForm.wnvPartLibrary1.btnNewLib.Enabled = !isReadOnlyMode && JudgeCanImportOrNew();
                    mainForm.wnvPartLibrary1.btnDelete.Enabled = false;
                    mainForm.wnvPartLibrary1.btnImport.Enabled = !isReadOnlyMode && JudgeCanImportOrNew();
                    mainForm.wnvPartLibrary1.btnExport.Enabled = false;
                    mainForm.wnvPartLibrary1.btnRename.Enabled = false;


                    canDoNew = !isReadOnlyMode && JudgeCanImportOrNew();
                    canDoDelete = false;
                    canDoImport = !isReadOnlyMode && JudgeCanImportOrNew();
                    canDoExport = false;
                    canDoRename = false;

                    mainForm.wnvPartLibrary1.contextbtnOpenStandardLib.Enabled = true;
                    mainForm.wnvPartLibrary1.btnContextOpen_ReadOnly.Enabled = true;
                    break;

                case LibWindowGUIState.SampleLibNode:
                case LibWindowGUIState.SamplemLibFolder:
                    SetStateForSampleOrCustomLib();
                    mainForm.wnvPartLibrary1.btnDelete.Enabled = false;
                    mainForm.wnvPartLibrary1.btnExport.Enabled = false;
                    mainForm.wnvPartLibrary1.btnRename.Enabled = false;

                    canDoDelete = false;
                    canDoExport = false;
                    canDoRename = false;

                    mainForm.wnvPartLibrary1.contextbtnOpenSampleLib.Enabled = true;
                    mainForm.wnvPartLibrary1.btnContextOpen_ReadOnly.Enabled = true;
                    break;

                // Invalid turns every command off, including the open context items, whatever the
                // read-only mode is.
                case LibWindowGUIState.Invalid:
                    mainForm.wnvPartLibrary1.btnNewLib.Enabled = false;
                    mainForm.wnvPartLibrary1.btnDelete.Enabled = false;
                    mainForm.wnvPartLibrary1.btnImport.Enabled = false;
                    mainForm.wnvPartLibrary1.btnExport.Enabled = false;
                    mainForm.wnvPartLibrary1.btnRename.Enabled = false;
                    mainForm.wnvPartLibrary1.btnContextOpen_ReadOnly.Enabled = false;
                    mainForm.wnvPartLibrary1.contextbtnOpenCustomLib.Enabled = false;
                    mainForm.wnvPartLibrary1.contextbtnOpenStandardLib.Enabled = false;
                    mainForm.wnvPartLibrary1.contextbtnOpenSampleLib.Enabled = false;

                    canDoNew = false;
                    canDoDelete = false;
                    canDoImport = false;
                    canDoExport = false;
                    canDoRename = false;
                    break;

                case LibWindowGUIState.OutOfWindow:
                    mainForm.wnvPartLibrary1.btnNewLib.Shortcuts.Clear();
                    mainForm.wnvPartLibrary1.btnImport.Shortcuts.Clear();
                    mainForm.wnvPartLibrary1.btnNewLib.Enabled = !isReadOnlyMode && JudgeCanImportOrNew();
                    mainForm.wnvPartLibrary1.btnImport.Enabled = !isReadOnlyMode && JudgeCanImportOrNew();
                    mainForm.wnvPartLibrary1.btnDelete.Enabled = false;
                    mainForm.wnvPartLibrary1.btnExport.Enabled = false;
                    mainForm.wnvPartLibrary1.btnRename.Enabled = false;
                    mainForm.wnvPartLibrary1.btnContextOpen_ReadOnly.Enabled = false;
                    mainForm.wnvPartLibrary1.contextbtnOpenCustomLib.Enabled = false;
                    mainForm.wnvPartLibrary1.contextbtnOpenStandardLib.Enabled = false;
                    mainForm.wnvPartLibrary1.contextbtnOpenSampleLib.Enabled = false;

                    canDoNew = !isReadOnlyMode && JudgeCanImportOrNew();
                    canDoDelete = false;
                    canDoImport = !isReadOnlyMode && JudgeCanImportOrNew();
                    canDoExport = false;
                    canDoRename = false;
                    break;
            }

            //  reset temp only mode
            if (CurrentLibState == PartLibState.CUSTOM)
            {
                // This runs after the switch so that a lock set by SetStateForSampleOrCustomLib
                // lasts only while the button states are worked out. The saved mode is then
                // written back to both the field and the drawing object.
                isReadOnlyMode = isTempReadOnlyMode;
                customLibraryScreen.DrawObject.IsReadOnlyMode = isReadOnlyMode;
            }
        }

        /// <summary>
        /// Sets the state for sample or custom lib.
        /// </summary>
        private void SetStateForSampleOrCustomLib()
        {
            if (CurrentLibState == PartLibState.CUSTOM)
            {
                // The current mode must be saved before it is overwritten on the next lines, or
                // the closing restore in PartLibUIModeChange would bring back the forced value.
                isTempReadOnlyMode = isReadOnlyMode;
                customLibraryScreen.DrawObject.IsReadOnlyMode = true;
                //lock writing setting to prevent editing and closing current screen
                isReadOnlyMode = true;
            }

            // This tests the saved value, because isReadOnlyMode has just been forced to true.
            // Without that, New and Import would always be disabled in the custom tab.
            if (!isTempReadOnlyMode && CurrentLibState == PartLibState.CUSTOM)
            {
                mainForm.wnvPartLibrary1.btnNewLib.Enabled = JudgeCanImportOrNew(); //When custom library is open and the current tab is custom => enabled the new button
                mainForm.wnvPartLibrary1.btnImport.Enabled = JudgeCanImportOrNew(); //When custom library is open and the current tab is custom => enabled the Import button
                canDoNew = JudgeCanImportOrNew();
                canDoImport = JudgeCanImportOrNew();
                return;
            }

            // This path is reached when the tab is not custom, or when the saved mode was already
            // read-only.
            mainForm.wnvPartLibrary1.btnNewLib.Enabled = !isReadOnlyMode && JudgeCanImportOrNew(); //When not custom library is open or the current tab is not custom => disable the new button
            mainForm.wnvPartLibrary1.btnImport.Enabled = !isReadOnlyMode && JudgeCanImportOrNew(); //When not custom library is open or the current tab is not custom => disable the Import button
            canDoNew = !isReadOnlyMode && JudgeCanImportOrNew();
            canDoImport = !isReadOnlyMode && JudgeCanImportOrNew();
        }

        /// <summary>
        /// Judge if CustomLibNameList count if more than maxscreen return false
        /// </summary>
        /// <returns></returns>
        private bool JudgeCanImportOrNew()
        {
            // The test uses >= so the limit itself counts as full. For example, 63 libraries still
            // allow one more, and 64 allow none.
            if (CustomLibNameList.Count >= maxScreenCount)
            {
                return false;
            }
            return true;
        }

        #endregion ButtonStatus

        #region NavigationPanelRenameHandling

        /// <summary>
        /// Changes the name of the node.
        /// </summary>
        /// <param name="selectedNode">The selected node.</param>
        private void ChangeNodeName(Node selectedNode)
        {
            // The node is selected by code before editing, so UpdateNodeEvent later finds it
            // through SelectedNode.
            mainForm.wnvPartLibrary1.treeNavigation.SelectNode(selectedNode, eTreeAction.Code);
            selectedNode.EnsureVisible();

            Rectangle selectedNodeRectCell = selectedNode.Bounds;
            int locationX = 0;
            int locationY = 0;

            mainForm.wnvPartLibrary1.textbox.Text = String.Empty;

            // The inline editor starts after the node image. The extra 4 pixels cover the border,
            // so a 16-pixel image gives an offset of 20.
            imageandboderSize = selectedNode.ImageList.ImageSize.Width + 4;
            int textBoxWidth = selectedNodeRectCell.Location.X + imageandboderSize;

            // A negative offset is clamped to 0 so the editor never starts left of the tree.
            locationX = mainForm.wnvPartLibrary1.treeNavigation.Location.X + (textBoxWidth < 0 ? 0 : textBoxWidth);
            locationY = mainForm.wnvPartLibrary1.treeNavigation.Location.Y + selectedNodeRectCell.Location.Y + 1;

            // Node bounds do not take scrolling into account, so the vertical scroll value is
            // applied when the row falls outside the visible height.
            if (locationY > mainForm.wnvPartLibrary1.treeNavigation.Size.Height)
            {
                //Offset textbox position with vertical scrollbar
                locationY -= mainForm.wnvPartLibrary1.treeNavigation.VScrollBar.Value;
            }
            else if (locationY < 0)
            {
                //Offset textbox position with vertical scrollbar
                locationY += mainForm.wnvPartLibrary1.treeNavigation.VScrollBar.Value;
            }

            mainForm.wnvPartLibrary1.textbox.Location = new Point(locationX, locationY);
            mainForm.wnvPartLibrary1.textbox.Size = CalculateTextSize(selectedNode.CellsBounds);

            mainForm.wnvPartLibrary1.textbox.Visible = true;
            mainForm.wnvPartLibrary1.textbox.BringToFront();
            // The text is set before the handlers are attached, so loading the old name does not
            // go through the filter or the length check.
            mainForm.wnvPartLibrary1.textbox.Text = selectedNode.Text;
            // These handlers are added on every rename, and ReleaseNodeRenameTextBox must remove
            // them. Otherwise each later rename would run them more than once.
            mainForm.wnvPartLibrary1.textbox.TextChanged += textbox_TextChanged;
            mainForm.wnvPartLibrary1.textbox.KeyPress += textbox_KeyPress;
            mainForm.wnvPartLibrary1.textbox.Focus();
            mainForm.wnvPartLibrary1.textbox.SelectAll();
            // This is the value that Escape restores.
            oldScreenName = mainForm.wnvPartLibrary1.textbox.Text;
            mainForm.wnvPartLibrary1.textbox.KeyDown += textbox_KeyDown;
            mainForm.wnvPartLibrary1.textbox.LostFocus += textbox_LostFocus;
            //Disable actions while textbox is active
            mainForm.wnvPartLibrary1.btnDelete.Enabled = false;
            mainForm.wnvPartLibrary1.btnRename.Enabled = false;
        }

        /// <summary>
        /// Hides the navigation text box.
        /// </summary>
        private void HideNavigationTextBox()
        {
            try
            {
                mainForm.wnvPartLibrary1.textbox.Visible = false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the textbox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        void textbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Delete and Backspace skip the length check so a name at the limit can still be
                // shortened.
                if (e.KeyChar != Convert.ToChar(Keys.Delete) && e.KeyChar != Convert.ToChar(Keys.Back))
                {
                    //Get the Byte Count of the text which is going to replaced with the new key.
                    int SelectedTextByteCount = System.Text.Encoding.UTF8.GetByteCount(((TextBox)sender).SelectedText);
                    //Get the Byte Count of the keyboard pressed character
                    int ByteCount = System.Text.Encoding.UTF8.GetByteCount(e.KeyChar.ToString());
                    //Get the Byte Count of the text user used to enter
                    int TextCount = System.Text.Encoding.UTF8.GetByteCount(((TextBox)sender).Text);
                    // Names are limited to 60 bytes in UTF-8, not 60 characters. For example, 58
                    // bytes of text plus a 3-byte character gives 61 and the key is dropped. If a
                    // 2-byte selection is being replaced, the result is 59 and the key is
                    // accepted.
                    if ((TextCount + ByteCount - SelectedTextByteCount) > 60)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Calculates the size of the text.
        /// </summary>
        /// <param name="selectedCell">The selected cell.</param>
        /// <returns></returns>
        private Size CalculateTextSize(Rectangle selectedCell)
        {
            Size textSize = new Size();
            int newWidth = 0;
            int newHeight = 0;

            int Xoffset = Math.Abs(selectedCell.X);  //abs x value is offset to the left side of the visible tree nav panel
            // When the tree has no vertical scrollbar, its full width is used.
            int scrollbarWidth = mainForm.wnvPartLibrary1.treeNavigation.VScrollBar == null ? 0 : mainForm.wnvPartLibrary1.treeNavigation.VScrollBar.Width;
            int treeNavigationWidth = mainForm.wnvPartLibrary1.treeNavigation.Width - scrollbarWidth;

            //check if selectedCell is partially visible
            if (selectedCell.X < 0)
            {
                // In this method newHeight holds a width: the part of the cell to the right of the
                // panel's left edge.
                newHeight = selectedCell.Width - Xoffset; //visible width of cell

                // If the image is only partly scrolled off, the image width is still taken away.
                // For example, X = -10, width 200 and an image offset of 20 give a visible width
                // of 190. In a panel 180 wide, this gives 180 - 20 = 160.
                if (Xoffset < imageandboderSize)
                {
                    if (newHeight <= treeNavigationWidth)
                    {
                        newWidth = (selectedCell.Width - imageandboderSize); //cell area minus 19px image and 1px border
                    }
                    else
                    {
                        newWidth = treeNavigationWidth - imageandboderSize; //visible treenav area minus 19px image and 1px border
                    }
                }
                else if (newHeight <= treeNavigationWidth)
                {
                    newWidth = newHeight; //visible cell width
                }
                else
                {
                    newWidth = treeNavigationWidth; //visible tree nav panel width
                }
            }
            else
            {
                // Here the cell starts inside the panel, so its right edge is X + Width. Past the
                // panel width, the editor is cut to fit what is visible.
                newHeight = selectedCell.Width + Xoffset; //offset x is at the full view
                if (newHeight <= treeNavigationWidth)
                {
                    newWidth = selectedCell.Width - imageandboderSize; //cell area minus 19px image and 1px border
                }
                else
                {
                    newWidth = treeNavigationWidth - Xoffset - imageandboderSize; ; //visible treenav panel width minus latest scrollbar offset x
                }
            }

            textSize.Width = newWidth;
            textSize.Height = selectedCell.Height;
            return textSize;
        }

        /// <summary>
        /// Handles the TextChanged event of the textbox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void textbox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var cursorSelectionStartPos = mainForm.wnvPartLibrary1.textbox.SelectionStart;
                string replaceInvalidCharaterText = mainForm.wnvPartLibrary1.textbox.Text;
                // This removes the comma and the characters . \ / : * ? " < > | ' wherever they
                // appear, including in pasted text. Setting Text raises TextChanged again, but the
                // second pass changes nothing, so the handler does not loop.
                mainForm.wnvPartLibrary1.textbox.Text = System.Text.RegularExpressions.Regex.Replace(mainForm.wnvPartLibrary1.textbox.Text, @"[.,\\,/,:,*,?,"",<,>,|,']", string.Empty);
                if (mainForm.wnvPartLibrary1.textbox.Text != replaceInvalidCharaterText)
                {
                    // The caret moves back one place to make up for the removed character, and
                    // never goes below 0.
                    mainForm.wnvPartLibrary1.textbox.SelectionStart = cursorSelectionStartPos - 1 < 0 ? 0 : cursorSelectionStartPos - 1;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the textbox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        void textbox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter only hides the editor. The commit is done by the focus-loss path.
                    mainForm.wnvPartLibrary1.textbox.Visible = false;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // The old name is put back before hiding, so any later commit sees no change.
                    mainForm.wnvPartLibrary1.textbox.Text = oldScreenName;
                    mainForm.wnvPartLibrary1.textbox.Visible = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the LostFocus event of the textbox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void textbox_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Work is done only while the editor is visible, so a focus loss after the editor
                // has been hidden does not start a second rename.
                if (mainForm.wnvPartLibrary1.textbox.Visible)
                {
                    UpdateNodeEvent();
                    mainForm.wnvPartLibrary1.treeNavigation.Focus();
                    //Enable actions after textbox is closed
                    mainForm.wnvPartLibrary1.btnDelete.Enabled = true;
                    mainForm.wnvPartLibrary1.btnRename.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Checks if name the contain in lib lst without up lower.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        private bool IsNameContainInLibLstWithoutUpLower(string name)
        {
            bool nameExisted = IsSpecifiedLibValid(name);

            // Names in the disabled-library list are reserved too, compared without regard to
            // case.
            if (!nameExisted && WindLDR.Globals.Functions.GlobalFunctions.DisableLibraryList != null)
            {
                foreach (string libraryName in WindLDR.Globals.Functions.GlobalFunctions.DisableLibraryList)
                {
                    nameExisted = libraryName.ToLowerInvariant() == name.ToLowerInvariant();
                    if (nameExisted)
                    {
                        break;
                    }
                }
            }

            return nameExisted;
        }

        /// <summary>
        /// Checks if the library name is valid.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <returns>Is the library name is valid.</returns>
        private bool IsSpecifiedLibValid(string name)
        {
            bool nameExisted = false;
            // Matching ignores case. A rename that only changes case therefore matches the
            // library's own entry and is rejected.
            foreach (string libraryName in customLibNameList)
            {
                nameExisted = libraryName.ToLowerInvariant() == name.ToLowerInvariant();
                if (nameExisted)
                {
                    break;
                }
            }

            return nameExisted;
        }

        /// <summary>
        /// Updates the node event.
        /// </summary>
        private void UpdateNodeEvent()
        {
            Node changedNode = mainForm.wnvPartLibrary1.treeNavigation.SelectedNode;
            // The selected node is expected to have an entry in libTreeNodeList. The entry's
            // nodeName is the name before the rename.
            int index = libTreeNodeList.FindIndex(s => s.navNode == changedNode);
            string oldNameWithPath = libTreeNodeList[index].nodeName;
            // Only trailing white space is removed. Leading spaces stay in the name.
            string newName = mainForm.wnvPartLibrary1.textbox.Text.TrimEnd();

            if (newName != libTreeNodeList[index].nodeName)
            {
                // When a duplicate is found, the old text is put back and the editor opens again
                // so the user can retry.
                if (IsNameContainInLibLstWithoutUpLower(newName))
                {
                    libTreeNodeList[index].navNode.Text = oldNameWithPath;
                    ReleaseNodeRenameTextBox();
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_LIBNAME_ERR_50"),
                        XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Node retryNode = libTreeNodeList[index].navNode;
                    mainForm.wnvPartLibrary1.treeNavigation.BeginInvoke((Action)(() => ChangeNodeName(retryNode)));
                    return;
                }
                else if (newName == String.Empty)
                {
                    // An empty name is dropped without a message and the old name stays.
                    libTreeNodeList[index].navNode.Text = oldNameWithPath;
                }
                else
                {
                    bool isCurrentCustomLibShown = false;
                    // The compare runs before the node text changes, so the open library can still
                    // be recognised by its old name.
                    if (changedNode.Text == currentLibName)
                    {
                        mainForm.wnvPartLibrary1.labelItem2.Text = newName;
                        currentLibName = newName;
                        isCurrentCustomLibShown = true;
                    }

                    changedNode.Text = newName;

                    // Change Item Name in customlibNameList
                    for (int i = 0; i < customLibNameList.Count; i++)
                    {
                        if (customLibNameList[i] == libTreeNodeList[index].nodeName)
                        {
                            // The node is removed and built again instead of only renamed, so it
                            // can be placed in its sorted position under the custom folder.
                            LibTreeNodeCollection removeNode = libTreeNodeList[index];
                            libTreeNodeList.RemoveAt(index);
                            removeNode.navNode.Remove();
                            customLibNameList[i] = newName;
                            LibTreeNodeCollection customLibNode = libTreeNodeList.Find(s => s.navNode.Level == 0 && s.nodeType == LibNodeType.CustomLibFolder);

                            Node reGenarateNode = InitialNode(newName, IMAGE_LIB_FILE, true, true);
                            reGenarateNode.Style.TextColor = Color.Black;
                            // The handler refers to the new node, not to the removed one.
                            reGenarateNode.NodeDoubleClick += (sender, e) => CustomLibNode_DoubelClick(reGenarateNode);

                            // Once the list is sorted, the new name's index is its child position.
                            // This only holds while the folder's children match customLibNameList
                            // in the same order.
                            customLibNameList.Sort();
                            int newInsertIndex = customLibNameList.FindIndex(s => s == newName);
                            customLibNode.navNode.Nodes.Insert(newInsertIndex, reGenarateNode);

                            libTreeNodeList.Add(new LibTreeNodeCollection(reGenarateNode, newName, PartLibraryConstants.PART_LIB_CUSTOM, LibNodeType.CustommLibNode, eEntityType.E_INVALID_ENTITY));
                            mainForm.wnvPartLibrary1.treeNavigation.SelectNode(reGenarateNode, eTreeAction.Mouse);

                            break;
                        }
                    }

                    // Change Project Name in file system
                    string projectPath = partLibraryPath + Path.DirectorySeparatorChar + changedNode.Text;
                    string oldProjectPath = partLibraryPath + Path.DirectorySeparatorChar + oldNameWithPath;
                    // The folder is moved only when the old one exists. Any exception from
                    // Directory.Move goes back to the caller.
                    if (Directory.Exists(oldProjectPath))
                    {
                        Directory.Move(oldProjectPath, projectPath);
                    }

                    // The library is reopened after the folder move, so it loads from the renamed
                    // path.
                    if (isCurrentCustomLibShown)
                    {
                        //change current library name
                        OpenCustomLibrary(newName, false, false);
                    }
                }
            }
            ReleaseNodeRenameTextBox();
        }

        /// <summary>
        /// Releases the node rename text box.
        /// </summary>
        private void ReleaseNodeRenameTextBox()
        {
            // Removing with new delegate instances works because delegates are equal when they
            // have the same target and method. This pairs with the additions in ChangeNodeName.
            mainForm.wnvPartLibrary1.textbox.TextChanged -= new EventHandler(textbox_TextChanged);
            mainForm.wnvPartLibrary1.textbox.KeyPress -= new KeyPressEventHandler(textbox_KeyPress);
            // The editor is hidden before LostFocus is detached, so hiding it cannot start another
            // commit through textbox_LostFocus.
            mainForm.wnvPartLibrary1.textbox.Visible = false;
            mainForm.wnvPartLibrary1.textbox.KeyDown -= new KeyEventHandler(textbox_KeyDown);
            mainForm.wnvPartLibrary1.textbox.LostFocus -= new EventHandler(textbox_LostFocus);
        }

        #endregion NavigationPanelRenameHandling

        #region StandardLibraryPanelEvents

        /// <summary>
        /// Subscribes the standard screen events.
        /// </summary>
        private void SubscribeStandardScreenEvents()
        {
            standardLibraryScreen.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.StandardLibScreenListView_ItemDrag);
            standardLibraryScreen.QueryContinueDrag += new QueryContinueDragEventHandler(this.StandardLibScreenListView_QueryContinueDrag);
            standardLibraryScreen.GiveFeedback += new GiveFeedbackEventHandler(this.OnGiveFeedback);
            standardLibraryScreen.DrawItem += StandardLibScreenListView_DrawItem;
            standardLibraryScreen.LostFocus += StandardLibScreenListView_LostFocus;
        }

        #endregion StandardLibraryPanelEvents

        #region CustomLibraryPanelEvents

        /// <summary>
        /// Subscribes the custom screen events.
        /// </summary>
        private void SubscribeCustomScreenEvents()
        {
            customLibraryScreen.KeyDown += new KeyEventHandler(this.customLibraryScreen_KeyDown);
            customLibraryScreen.MouseClick += new MouseEventHandler(this.OnMouseClick_CustomLib);
            customLibraryScreen.GotFocus += (sender, e) => SetLibraryFocusState(FocusState.PART_DRAW_SCREEN);
            customLibraryScreen.LostFocus += new EventHandler(this.customLibraryScreen_LostFocus);
            customLibraryScreen.SizeChanged += customLibraryScreen_SizeChanged;
            DrawNMFPicture = WNVScreenEntityManager.Default.DrawNMFOnScreen;
        }

        /// <summary>
        /// Handles the SizeChanged event of the customLibraryScreen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void customLibraryScreen_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // A resize makes the position of the component rename box out of date, so the box
                // is released before the screen is redrawn.
                ReleaseComponentRenameTextBox();
                customLibraryScreen.ReDrawActiveScreen(true, false);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the LostFocus event of the customLibraryScreen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void customLibraryScreen_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (screenMainMenu != null)
                {
                    screenMainMenu.ClosePopup();
                    // The context menu is detached when focus leaves so it does not show up again
                    // on another control.
                    contextMenuBar.SetContextMenuEx(CustomLibScreen, null);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the panelCustomLibrary control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void customLibraryScreen_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (CurrentLibState == PartLibState.CUSTOM || CurrentLibState == PartLibState.SAMPLE)
                {
                    // KeyData must match exactly, so Ctrl+Shift+A or Ctrl+Alt+A does not select
                    // all.
                    if (e.KeyData == (Keys.A | Keys.Control))
                    {
                        //Mimic the select all functionality
                        for (int ctr = 0; ctr < customLibraryScreen.DrawObject.Components.Count; ctr++)
                        {
                            customLibraryScreen.DrawObject.Components[ctr].SetSelected(true);
                        }
                        // This updates the command states for the new selection before the redraw.
                        SetUIStateWhenInCustomLib();
                        customLibraryScreen.ReDrawActiveScreen(true);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion CustomLibraryPanelEvents

        /// <summary>
        /// Sets the library focus state.
        /// </summary>
        /// <param name="newState">The new state.</param>
        private void SetLibraryFocusState(FocusState newState)
        {
            currentFocus = newState;
        }

        #endregion
    }
}
