/*
 * Handles the editor's toolbar and context-menu commands and keeps the bookmark menus in step.
 * Most click handlers read the clicked DotNetBar ButtonItem's Name, or the DATA_TEXT part of its
 * Tag, and pass a numeric command ID or bookmark index to MainController.Instance. The line
 * handlers turn the current logical cursor cell into screen points for the ScreenManager. Bookmark
 * entries live in four containers: the "Set the Bookmarks" and "Jump to the Bookmarks" submenus of
 * MainContextMenu, and the ButtonSetBookmark and ButtonJumpToBookmark toolbar buttons. Entries
 * added at runtime are built once, and a Clone goes into the paired container. AddSeperator
 * decides from ButtonSetBookmark's item count, so it runs before new entries are appended.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using FBDScreenManager;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WINDLDR
{
    /// <summary>
    /// Get toolbar(Main Menu) buttons object/instance
    /// </summary>
    public partial class ToolBarService
    {
        /// <summary>
        /// Changes the cursor for insert text.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private void ChangeCursorForInsertText(Object sender)
        {          
            int tag = 0;
            string tagName = string.Empty;

            // The insert-text cursor applies only in ladder or project mode; any other mode
            // returns before the menu item or the document is touched.
            if (mainForm.EditorMode != EnumEditorMode.Ladder
              && mainForm.EditorMode != EnumEditorMode.Project)
            {
                return;
            }

            ButtonItem menuItem = null;

            // The item is looked up by its name "InsertText" in the main context menu's sub-items.
            if (mainForm.MainContextMenu.SubItems.Contains("InsertText"))
            {
                menuItem = (ButtonItem)mainForm.MainContextMenu.SubItems["InsertText"];
            }           

            // The data value and the cursor resource name are written into the InsertText item's
            // Tag, and the next lines read them back from that same Tag.
            menuItem.Tag = GlobalFunctions.SetTextPart(menuItem.Tag.ToString(), "1003", TextPart.DATA_TEXT);
            menuItem.Tag = GlobalFunctions.SetTextPart(menuItem.Tag.ToString(), "TextObject.CUR", TextPart.CURSORNAME_TEXT);

            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Both parts are read back from the Tag: the data part is parsed as an int and the
            // cursor name is kept as text. The pair is copied into the active document's Tag
            // further down.
            tag = Convert.ToInt32(GlobalFunctions.GetTextPart(menuItem.Tag.ToString(), TextPart.DATA_TEXT));
            tagName = GlobalFunctions.GetTextPart(menuItem.Tag.ToString(), TextPart.CURSORNAME_TEXT);

            // The cursor is loaded from an embedded resource whose name is the fixed cursors
            // prefix plus tagName. If no resource has that name, the stream is null and no cursor
            // is applied.
            System.IO.Stream myStream = myAssembly.GetManifestResourceStream("WINDLDR.Resources.Cursors." + tagName);

            if (mainForm.GetActiveDocument() != null && myStream != null)
            {
                // The cursor is created from the resource stream and set on the active document,
                // so the new pointer shows only over that page.
                Cursor cur = new Cursor(myStream);
                mainForm.GetActiveDocument().Cursor = cur;

                // If the document has no Tag yet, the two parts are built onto an empty string so
                // ToString is never called on null. Both branches end with the same data and
                // cursor-name parts in the document's Tag.
                if (mainForm.GetActiveDocument().Tag != null)
                {
                    mainForm.GetActiveDocument().Tag = GlobalFunctions.SetTextPart(mainForm.GetActiveDocument().Tag.ToString(), tag.ToString(), TextPart.DATA_TEXT);
                    mainForm.GetActiveDocument().Tag = GlobalFunctions.SetTextPart(mainForm.GetActiveDocument().Tag.ToString(), tagName, TextPart.CURSORNAME_TEXT);
                }
                else
                {
                    mainForm.GetActiveDocument().Tag = GlobalFunctions.SetTextPart(string.Empty, tag.ToString(), TextPart.DATA_TEXT);
                    mainForm.GetActiveDocument().Tag = GlobalFunctions.SetTextPart(mainForm.GetActiveDocument().Tag.ToString(), tagName, TextPart.CURSORNAME_TEXT);
                }
            }
        }

        /// <summary>
        /// On toolbar button click call the main menu's base functions.
        /// </summary>
        private void OnlineMenu_OnClick(object sender, EventArgs e)
        {
            // The editor mode is read once, and the mode checks in the cases below use this value.
            EnumEditorMode editorMode = mainForm.EditorMode;

            // Dispatch is by the button's Name. A name not listed here runs no command, but the
            // active document is still repainted below.
            switch (((ButtonItem)sender).Name)
            {
                case "simulation":
                    // Simulation is skipped in MagicDocument and Project modes. The repaint after
                    // the switch still runs.
                    if (editorMode != EnumEditorMode.MagicDocument && editorMode != EnumEditorMode.Project)
                    {
                        MainController.Instance.ExcuteFileMenuCommand(5011);
                    }
                  
                    break;
                case "monitor":
                    // Monitoring is skipped in Symbol and Project modes. Every other case forwards
                    // its command ID with no mode check.
                    if (editorMode != EnumEditorMode.Symbol && editorMode != EnumEditorMode.Project)
                    {
                        MainController.Instance.ExcuteFileMenuCommand(5000);                        
                    }
                   
                    break;
                case "startPLC":
                    MainController.Instance.ExcuteFileMenuCommand(5002);
                    break;
                
                case "stopPLC":
                    MainController.Instance.ExcuteFileMenuCommand(5003);
                    break;
                
                case "clearError":
                    MainController.Instance.ExcuteFileMenuCommand(5004);
                    break;
                
                case "clearAllData":
                    MainController.Instance.ExcuteFileMenuCommand(5005);
                    break;
                
                case "convertDownloadMonitor":
                    MainController.Instance.ExcuteFileMenuCommand(5010);
                    break;                
            }

            // The repaint covers both editor kinds. In an FBD program the active document is cast
            // to FunctionalBlockDiagram before Invalidate is called, and otherwise it is
            // invalidated as it is.
            if (mainForm.GetActiveDocument() != null)
            {
                if (GlobalFunctions.IsFBDProgram())
                {
                    ((FunctionalBlockDiagram)mainForm.GetActiveDocument()).Invalidate();
                }
                else
                {
                    mainForm.GetActiveDocument().Invalidate();
                }
            }
        }

        /// <summary>
        /// Draws line into the ladder editor according to toolbar's button click.
        /// </summary>
        private void LineMenu_OnClick(object sender, EventArgs e)
        {
            // Only a ladder editor page can draw lines. For any other document the click does
            // nothing.
            if (mainForm.GetActiveDocument() is LadderEditorPage)
            {
                LadderEditorPage page = (LadderEditorPage)mainForm.GetActiveDocument();
                int diagramId = page.DiagramID;
                ILadder program = mainForm.ScreenManager.GetMainProgram();

                if (program != null)
                {
                    int rungIdx = program.CurrentRungIndex;
                    // The start point is the program's current logical cell, a column/row pair
                    // rather than pixels.
                    Point logPos = program.GetCurrentStartPostion();
                    Point logEndPos;

                    // The end cell is the next cell in the chosen direction. For example, from
                    // (3,2) "horizontal" gives (4,2) and "vertical" gives (3,3). Any other button
                    // name returns without drawing.
                    if (((ButtonItem)sender).Name.Equals("horizontal"))
                    {
                        logEndPos = new Point(logPos.X + 1, logPos.Y);
                    }
                    else if (((ButtonItem)sender).Name.Equals("vertical"))
                    {
                        logEndPos = new Point(logPos.X, logPos.Y + 1);
                    }
                    else
                    {
                        return;
                    }

                    // Both logical cells are converted to screen pixels against the current rung,
                    // so the segment lines up with that rung's drawn position.
                    Point startPos = WindLDR.ScreenEntityManager.CoordinatesConverstion.GetScreenPointFromLogicalPoint(
                        program, program.CurrentRungIndex, logPos);
                    Point endPos = WindLDR.ScreenEntityManager.CoordinatesConverstion.GetScreenPointFromLogicalPoint(
                        program, program.CurrentRungIndex, logEndPos);
                    // The segment is drawn on the page's Graphics object, then DrawEraseLines is
                    // called with the same endpoints, and the page is invalidated so it repaints.
                    mainForm.ScreenManager.DrawExcursion(diagramId, page.GetGraphicsObject(), startPos, endPos);
                    mainForm.ScreenManager.DrawEraseLines(diagramId, startPos, endPos);
                    page.Invalidate();
                }
            }
        }

        /// <summary>
        /// Ribbon's Line button click action against editor.
        /// </summary>
        public void RibbonLineButton_OnClick(object sender, EventArgs e)
        {
            // Only ladder editor pages respond. The program is taken from the page's DiagramID
            // rather than from the main program.
            if (mainForm.GetActiveDocument() is LadderEditorPage)
            {
                LadderEditorPage screen = (LadderEditorPage)mainForm.GetActiveDocument();

                if (screen != null)
                {
                    int diagramId = screen.DiagramID;
                    IProgram program = mainForm.ScreenManager.GetProgram(diagramId);

                    if (program != null)
                    {
                        // Unlike LineMenu_OnClick, the direction comes from the Tag's DATA_TEXT
                        // part, not from the Name. The line is drawn by moving the cursor with
                        // Shift held, right or down.
                        if (GlobalFunctions.GetTextPart(((ButtonItem)sender).Tag.ToString(), TextPart.DATA_TEXT).Equals("horizontal"))
                        {
                            MainController.mainForm.ScreenManager.MoveCursorRight(diagramId,
                                Keys.Shift | Keys.Right, true);
                        }
                        else if (GlobalFunctions.GetTextPart(((ButtonItem)sender).Tag.ToString(), TextPart.DATA_TEXT).Equals("vertical"))
                        {
                            MainController.mainForm.ScreenManager.MoveCursorDownOneLadderLine(diagramId,
                                 Keys.Shift | Keys.Down);
                        }

                        // These follow-up steps run whether or not a direction matched. They
                        // refresh the rung info, the page's start position and the rung start
                        // pixels, then bring the cursor into view.
                        SetRungInfo();
                        screen.UpdateCurrentStartPosition();
                        program.RecalculateRungStartPixels();
                        screen.BringCursorToFocus();

                        // The project window's program nodes are refreshed only when the diagram
                        // is flagged as modified.
                        if (MainController.mainForm.ScreenManager.GetModifiedFlag(diagramId))
                        {
                            MainController.mainForm.ProjectWindow.UpdateAllProgramNodes();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the editClipboard control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void editClipboard_Click(object sender, EventArgs e)
        {
            // Each clipboard button name maps to one command ID. An unknown name does nothing.
            string buttonName = ((ButtonItem)sender).Name;
            if (buttonName == "cut")
            {
                MainController.Instance.ExcuteFileMenuCommand(9006);
            }
            else if (buttonName == "copy")
            {
                MainController.Instance.ExcuteFileMenuCommand(9007);
            }
            else if (buttonName == "paste")
            {
                MainController.Instance.ExcuteFileMenuCommand(9008);
            }
            else if (buttonName == "incrementalPaste")
            {
                MainController.Instance.ExcuteFileMenuCommand(9025);
            }
        }

        /// <summary>
        /// Handles the Click event of the InsertMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void InsertMenu_OnClick(object sender, EventArgs e)
        {
            // Each insert button maps to one command ID, and the append and delete handlers below
            // follow the same name-to-ID pattern. A name outside the listed set is ignored.
            string buttonName = ((ButtonItem)sender).Name;
            if (buttonName == "insertLadderLine")
            {
                MainController.Instance.ExcuteFileMenuCommand(2005);
            }
            else if (buttonName == "insertColumn")
            {
                MainController.Instance.ExcuteFileMenuCommand(2006);
            }
            else if (buttonName == "insertRung")
            {
                MainController.Instance.ExcuteFileMenuCommand(2007);
            }
        }

        /// <summary>
        /// Handles the Click event of the AppendMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AppendMenu_OnClick(object sender, EventArgs e)
        {
            string buttonName = ((ButtonItem)sender).Name;
            if (buttonName == "appendLadderLine")
            {
                MainController.Instance.ExcuteFileMenuCommand(2008);
            }
            else if (buttonName == "appendColumn")
            {
                MainController.Instance.ExcuteFileMenuCommand(2009);
            }
            else if (buttonName == "appendRung")
            {
                MainController.Instance.ExcuteFileMenuCommand(2010);
            }
        }

        /// <summary>
        /// Handles the Click event of the DeleteMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DeleteMenu_OnClick(object sender, EventArgs e)
        {
            string buttonName = ((ButtonItem)sender).Name;
            if (buttonName == "deleteSelection")
            {
                MainController.Instance.ExcuteFileMenuCommand(2011);
            }
            else if (buttonName == "deleteLadderLine")
            {
                MainController.Instance.ExcuteFileMenuCommand(2012);
            }
            else if (buttonName == "deleteColumn")
            {
                MainController.Instance.ExcuteFileMenuCommand(2013);
            }
            else if (buttonName == "deleteRung")
            {
                MainController.Instance.ExcuteFileMenuCommand(2014);
            }
        }

        /// <summary>
        /// Handles the Click event of the SplitJoinRung control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SplitJoinRung_OnClick(object sender, EventArgs e)
        {
            // Split and join need an open document and are ignored in MagicDocument and Symbol
            // modes. The button's name is passed through unchanged as the operation key.
            if (mainForm.GetActiveDocument() != null
                && mainForm.EditorMode != EnumEditorMode.MagicDocument
                && mainForm.EditorMode != EnumEditorMode.Symbol)
            {
                ButtonItem btn = (ButtonItem)sender;
                if(btn.Name.Equals("splitRung"))
                {
                    MainController.Instance.SplitJoinRung("splitRung");
                }
                else if(btn.Name.Equals("joinRung"))
                {
                    MainController.Instance.SplitJoinRung("joinRung");
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the DisableRung control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DisableRung_OnClick(object sender, EventArgs e)
        {
            // Disabling is limited to ladder or project mode.
            if (mainForm.EditorMode == EnumEditorMode.Ladder || mainForm.EditorMode == EnumEditorMode.Project)
            {
                // The button's Checked state at the moment of the click chooses whether the rung
                // is disabled (true) or enabled (false).
                if (((ButtonItem)sender).Checked)
                {
                    MainController.Instance.DisableRung(true);
                }
                else
                {
                    MainController.Instance.DisableRung(false);
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the SetBookmark control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SetBookmark_OnClick(object sender, EventArgs e)
        {
            // The bookmark index is the Tag's DATA_TEXT part parsed with UInt16.Parse, so it must
            // be a decimal number from 0 to 65535. Any other text throws.
            if (mainForm.GetActiveDocument() != null)
            {
                uint index = UInt16.Parse(GlobalFunctions.GetTextPart(((ButtonItem)sender).Tag.ToString(), TextPart.DATA_TEXT));
                // Indices 0–9 are the fixed numbered slots and are set with a null second
                // argument. Higher indices, such as those from the New Bookmark dialog, pass the
                // sender's ToString() instead.
                if (index < 10)
                {
                    MainController.Instance.SetBookmark(index, null);
                }
                else
                {
                    MainController.Instance.SetBookmark(index, sender.ToString());
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the JumptoBookmark control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void JumptoBookmark_OnClick(object sender, EventArgs e)
        {
            // The index is parsed before the page check. The jump happens only on a ladder page,
            // using that page's DiagramID.
            uint index = UInt16.Parse(GlobalFunctions.GetTextPart(((ButtonItem)sender).Tag.ToString(), TextPart.DATA_TEXT));
            if (mainForm.GetActiveDocument() is LadderEditorPage)
            {
                MainController.Instance.JumpToBookmark(index, ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID);
            }
        }

        /// <summary>
        /// Gets the set bookmark menu.
        /// </summary>
        public ButtonItem GetSetBookmarkMenu()
        {
            // The submenu is built in a fixed order: the New Bookmark item, a separator, then ten
            // numbered slots 0–9.
            ButtonItem menuItem = null;
            string menuText = xmlResourceManager.GetMLString("SET_THE_BOOKMARKS_0", "Set the Boo&kmarks");
            ButtonItem mnuSetBookmarks = new ButtonItem("Set the Bookmarks", menuText);
            // BeginGroup makes this submenu start a new group in whatever menu it is added to.
            mnuSetBookmarks.BeginGroup = true;

            string newBookmarkText = xmlResourceManager.GetMLString("SET_THE_NEWBOOKMARKS", "&New Bookmark");
            ButtonItem btnNewBookmark = new ButtonItem("New Bookmark button", newBookmarkText);
            mnuSetBookmarks.SubItems.Add(btnNewBookmark);
            btnNewBookmark.Click += new EventHandler(btnNewBookmark_Click);

            var itemContainerContro = new ItemContainer();
            // The separator is an ItemContainer holding a LabelItem 2 pixels high, 200 wide and
            // with a sunken border.
            itemContainerContro.SubItems.Add(new LabelItem() { Height = 2, Width = 200, BorderType = eBorderType.Sunken });

            mnuSetBookmarks.SubItems.Add(itemContainerContro);

            // The Keys converter turns text such as "Control+D3" into a key value, which is cast
            // to eShortcut. Slot 3 therefore gets Ctrl+3.
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(Keys));
            for (int i = 0; i < 10; i++)
            {
                // For i = 3 the item name is "&3 Bookmark 3" and its text is "3 Bookmark 3".
                menuItem = new ButtonItem("&" + i.ToString() + " Bookmark " + i.ToString(), i.ToString() + " Bookmark " + i.ToString());
                // The slot number is stored in the Tag's DATA_TEXT part, which is where
                // SetBookmark_OnClick parses it from.
                menuItem.Tag = GlobalFunctions.SetTextPart(menuItem.Tag.ToString(), i.ToString(), TextPart.DATA_TEXT);
                if (i < 10)
                {
                    string key = "Control+D" + i.ToString();
                    menuItem.Shortcuts.Add((eShortcut)converter.ConvertFromInvariantString(key));
                }
                menuItem.Click += new EventHandler(SetBookmark_OnClick);
                mnuSetBookmarks.SubItems.Add(menuItem);
            }

            return mnuSetBookmarks;
        }

        /// <summary>
        /// Handles the Click event of the btnNewBookmark control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void btnNewBookmark_Click(object sender, EventArgs e)
        {
            // New bookmarks can only be added from a ladder editor page.
            LadderEditorPage screenPage = mainForm.GetActiveDocument() as LadderEditorPage;
            if (screenPage == null)
            {
                return;
            }
            IDialogManager dialog = new WindLDR.DialogManager.dialogManager();
            IProgram program = mainForm.ScreenManager.GetProgram(screenPage.DiagramID);

            // The index starts at 10, past the fixed slots 0–9, and is passed by ref with a null
            // comment. After the dialog, the results are read from its BookMarkIndex and
            // BookMarkComment properties.
            int index = 10;
            string comment = null;

            // Everything below runs only when the dialog returns true. It marks the diagram
            // modified and stores the chosen index and comment in the shared temp fields.
            if (dialog.ShowEditBookmarkDialog(mainForm, program, ref index, ref comment, true, false))
            {
                MainController.Instance.SetModifiedFlag(screenPage.DiagramID, true);
                BookmarkTempIndex = dialog.BookMarkIndex;
                TempbookmarkComment = dialog.BookMarkComment;

                // The separator check runs before the new entries are added, so any separator
                // lands above them.
                AddSeperator();
                ButtonItem menuItem = null;
                // The new set entry is named from the index and labelled with the comment. For
                // example, index 12 gives "btnSetBookmark12", and its Tag data is "12".
                menuItem = new ButtonItem("btnSetBookmark" + BookmarkTempIndex, TempbookmarkComment);
                menuItem.Tag = GlobalFunctions.SetTextPart(menuItem.Tag.ToString(), BookmarkTempIndex.ToString(), TextPart.DATA_TEXT);
                // Removing the handler before adding it keeps exactly one SetBookmark_OnClick
                // subscription on the item.
                menuItem.Click -= SetBookmark_OnClick;
                menuItem.Click += SetBookmark_OnClick;
                // The original goes into the context submenu, which is looked up by name and must
                // exist, and a Clone goes onto the toolbar button.
                mainForm.MainContextMenu.SubItems["Set the Bookmarks"].SubItems.Add(menuItem);

                mainForm.ButtonSetBookmark.SubItems.Add((ButtonItem)menuItem.Clone());

                ButtonItem menuItem1 = null;
                // A matching jump entry with the same index and comment is added to the context
                // submenu and, as a Clone, to the toolbar jump button.
                menuItem1 = new ButtonItem("btnJumpToBookmark" + BookmarkTempIndex, TempbookmarkComment);
                menuItem1.Tag = GlobalFunctions.SetTextPart(menuItem1.Tag.ToString(), BookmarkTempIndex.ToString(), TextPart.DATA_TEXT);
                menuItem1.Click -= JumptoBookmark_OnClick;
                menuItem1.Click += JumptoBookmark_OnClick;
                mainForm.MainContextMenu.SubItems["Jump to the Bookmarks"].SubItems.Add(menuItem1);

                mainForm.ButtonJumpToBookmark.SubItems.Add((ButtonItem)menuItem1.Clone());

                // The page is repainted and the project window's nodes are refreshed so the new
                // bookmark shows in both.
                screenPage.Invalidate();
                mainForm.ProjectWindow.UpdateAllProgramNodes();
            }
        }

        private void AddSeperator()
        {
            // A separator is added only when ButtonSetBookmark holds exactly 12 or 13 items. After
            // AddDefaultbookmarkListforSet it holds 12 (New Bookmark, separator, ten slots). The
            // first extra bookmark therefore adds a separator, giving 13, then its entry, giving
            // 14, and later calls see 14 and add none.
            if (mainForm.ButtonSetBookmark.SubItems.Count == 12 || mainForm.ButtonSetBookmark.SubItems.Count == 13)
            {
                isSeperator = true;
                if (isSeperator)
                {
                    // One separator is built and then cloned, so each of the four containers gets
                    // its own copy. The jump containers get one too, without their own counts
                    // being checked.
                    var itemContainerContro = new ItemContainer();
                    itemContainerContro.SubItems.Add(new LabelItem() { Height = 2, Width = 200, BorderType = eBorderType.Sunken });
                    mainForm.MainContextMenu.SubItems["Set the Bookmarks"].SubItems.Add(itemContainerContro);

                    var itemContainerContro1 = (ItemContainer)itemContainerContro.Clone();
                    mainForm.MainContextMenu.SubItems["Jump to the Bookmarks"].SubItems.Add(itemContainerContro1);

                    var itemContainerContro2 = (ItemContainer)itemContainerContro.Clone();
                    mainForm.ButtonSetBookmark.SubItems.Add(itemContainerContro2);
                    var itemContainerContro3 = (ItemContainer)itemContainerContro.Clone();
                    mainForm.ButtonJumpToBookmark.SubItems.Add(itemContainerContro3);
                }
            }
        }
        /// <summary>
        /// Gets the jumpto bookmark menu.
        /// </summary>
        private ButtonItem GetJumptoBookmarkMenu()
        {
            // The jump menu has no New Bookmark entry and no separator, only the ten slots 0–9.
            string menuText = xmlResourceManager.GetMLString("JUMP_TO_BOOKMARKS_0", "J&ump to the Bookmarks");
            ButtonItem mnuJumpToBookmarks = new ButtonItem("Jump to the Bookmarks", menuText);
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(Keys));

            for (int i = 0; i < 10; i++)
            {
                ButtonItem menuItem = new ButtonItem("&" + i.ToString() + " Bookmark " + i.ToString(), i.ToString() + " Bookmark " + i.ToString());
                menuItem.Tag = GlobalFunctions.SetTextPart(menuItem.Tag.ToString(), i.ToString(), TextPart.DATA_TEXT);
                // The Shift+digit text is only set as AlternateShortCutText for display. No entry
                // is added to Shortcuts here, unlike the set menu.
                string key = "Shift+D" + i.ToString();
                menuItem.AlternateShortCutText = key;
                menuItem.Click += new EventHandler(JumptoBookmark_OnClick);
                mnuJumpToBookmarks.SubItems.Add(menuItem);
            }
            return mnuJumpToBookmarks;
        }

        /// <summary>
        /// To clear all set bookmark buttons
        /// </summary>
        public void ClearSetBookmarksbuttons()
        {
            // The toolbar button and the context submenu are emptied together. The submenu is
            // looked up by its name, "Set the Bookmarks", which must be present in
            // MainContextMenu.
            mainForm.ButtonSetBookmark.SubItems.Clear();
            mainForm.MainContextMenu.SubItems["Set the Bookmarks"].SubItems.Clear();
        }
        /// <summary>
        /// To clear all jump to bookmarks buttons
        /// </summary>
        public void ClearJumpToBookmarkbuttons()
        {
            // The jump pair is emptied in the same way and needs the "Jump to the Bookmarks"
            // submenu to exist.
            mainForm.ButtonJumpToBookmark.SubItems.Clear();
            mainForm.MainContextMenu.SubItems["Jump to the Bookmarks"].SubItems.Clear();
        }
        /// <summary>
        /// To add temporary buttons
        /// </summary>
        /// <param name="bookmarkId">The bookmark id.</param>
        /// <param name="comment">The comment.</param>
        public void AddTempButton(int bookmarkId, string comment)
        {
            // This follows the same steps as btnNewBookmark_Click but without the dialog, the
            // modified flag or the repaint. For example, bookmarkId 15 gives the items
            // "btnSetBookmark15" and "btnJumpToBookmark15" with Tag data "15".
            AddSeperator();
            ButtonItem menuItem = null;
            menuItem = new ButtonItem("btnSetBookmark" + bookmarkId, comment);
            menuItem.Tag = GlobalFunctions.SetTextPart(menuItem.Tag.ToString(), bookmarkId.ToString(), TextPart.DATA_TEXT);
            menuItem.Click -= SetBookmark_OnClick;
            menuItem.Click += SetBookmark_OnClick;
            mainForm.MainContextMenu.SubItems["Set the Bookmarks"].SubItems.Add(menuItem);

            mainForm.ButtonSetBookmark.SubItems.Add((ButtonItem)menuItem.Clone());

            ButtonItem menuItem1 = null;
            menuItem1 = new ButtonItem("btnJumpToBookmark" + bookmarkId, comment);
            menuItem1.Tag = GlobalFunctions.SetTextPart(menuItem1.Tag.ToString(), bookmarkId.ToString(), TextPart.DATA_TEXT);
            menuItem1.Click -= JumptoBookmark_OnClick;
            menuItem1.Click += JumptoBookmark_OnClick;
            mainForm.MainContextMenu.SubItems["Jump to the Bookmarks"].SubItems.Add(menuItem1);

            mainForm.ButtonJumpToBookmark.SubItems.Add((ButtonItem)menuItem1.Clone());
        }
        /// <summary>
        /// To add the default button for set bookmarks
        /// </summary>
        public void AddDefaultbookmarkListforSet()
        {
            // The set list is rebuilt for both the toolbar button and the context submenu: New
            // Bookmark, a separator, then ten slots. That leaves 12 items on the toolbar button,
            // the count AddSeperator checks for.
            ButtonItem menuItem = null;
            string newBookmarkText = xmlResourceManager.GetMLString("SET_THE_NEWBOOKMARKS", "&New Bookmark");
            ButtonItem btnNewBookmark = new ButtonItem("New Bookmark button", newBookmarkText);
            // Removing the handler before adding it leaves a single btnNewBookmark_Click
            // subscription. The toolbar gets the original and the context submenu gets a Clone.
            btnNewBookmark.Click -= btnNewBookmark_Click;
            btnNewBookmark.Click += btnNewBookmark_Click;
            mainForm.ButtonSetBookmark.SubItems.Add(btnNewBookmark);

            mainForm.MainContextMenu.SubItems["Set the Bookmarks"].SubItems.Add((ButtonItem)btnNewBookmark.Clone());

            var itemContainerContro = new ItemContainer();
            itemContainerContro.SubItems.Add(new LabelItem() { Height = 2, Width = 200, BorderType = eBorderType.Sunken });
            mainForm.ButtonSetBookmark.SubItems.Add(itemContainerContro);

            mainForm.MainContextMenu.SubItems["Set the Bookmarks"].SubItems.Add((ItemContainer)itemContainerContro.Clone());

            TypeConverter converter = TypeDescriptor.GetConverter(typeof(Keys));
            for (int i = 0; i < 10; i++)
            {
                // Slot items are named "btnSetBookmark" plus the digit, the same scheme
                // AddTempButton uses, and for 3 the text is "& Bookmark 3".
                menuItem = new ButtonItem("btnSetBookmark" + i.ToString(), "& Bookmark " + i.ToString());
                menuItem.Tag = GlobalFunctions.SetTextPart(menuItem.Tag.ToString(), i.ToString(), TextPart.DATA_TEXT);
                if (i < 10)
                {
                    string key = "Control+D" + i.ToString();
                    // Ctrl+digit shortcuts are registered on the toolbar item, and the clone added
                    // to the context submenu is made after that.
                    menuItem.Shortcuts.Add((eShortcut)converter.ConvertFromInvariantString(key));
                }
                menuItem.Click += new EventHandler(SetBookmark_OnClick);
                mainForm.ButtonSetBookmark.SubItems.Add(menuItem);
                mainForm.MainContextMenu.SubItems["Set the Bookmarks"].SubItems.Add((ButtonItem)menuItem.Clone());
            }
        }

    }
}
