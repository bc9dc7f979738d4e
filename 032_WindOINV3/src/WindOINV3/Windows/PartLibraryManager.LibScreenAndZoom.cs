/*
 * Handles the part library window's events: opening standard, custom and sample libraries from
 * tree nodes, the on/off toggle, drag cursors, text lookups for library drawing, dragging custom
 * or sample objects into the active screen, the zoom combo box, the right-click menu and inline
 * renaming of library objects. The handlers share the fields zoom, currentLibState, isStateON,
 * screenMainMenu, templateNameTextBox and renamedComp. The zoom handlers write zoom, then
 * ResetZoomOfPartLibScreen applies it to the custom library screen. Renaming is two steps:
 * AddTextBoxToPartLibForObject places a text box under the component, and
 * ReleaseComponentRenameTextBox writes its text back and disposes it. Most handlers log exceptions
 * through ErrorLogHandler instead of letting them propagate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using IComponent = WindOINV3.Common.IComponent;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Linq;
using DevComponents.DotNetBar;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Drawing;
using WindOINV3.DialogManager;
using WindOINV3.PictureManager;
using WindOINV3.TriggerConditionManager;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Global;
using WindOINV3.Data;
using WindOINV3.DialogManager.UserControls;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using System.Text;
using static WindOINV3.CDC.Helper;

namespace WindOINV3.Windows
{
    partial class PartLibraryManager : IDisposable
    {
        /// <summary>
        /// Opens the standard library for the double-clicked node; an exception from
        /// OpenStandardLibrary is logged and swallowed.
        /// </summary>
        void StandardLibNode_DoubleClick(eEntityType objectType, string style, string nodeName)
        {
            try
            {
                OpenStandardLibrary(objectType, style, nodeName);
            }
            catch(Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Maps the selection count to a GUI state: 0 gives CustomLibScreen, 1 gives
        /// CustomObjSelected, and 2 or more gives MultiCustomObjSelected.
        /// </summary>
        void SetUIStateWhenInCustomLib()
        {
            switch (CustomLibScreen.DrawObject.SelectedComponents.Count)
            {
                case 0:
                    PartLibUIModeChange(LibWindowGUIState.CustomLibScreen);
                    break;
                case 1:
                    PartLibUIModeChange(LibWindowGUIState.CustomObjSelected);
                    break;
                default:
                    PartLibUIModeChange(LibWindowGUIState.MultiCustomObjSelected);
                    break;
            }
        }
        
        void CustomLibNode_DoubelClick(DevComponents.AdvTree.Node LibNode)
        {
            try
            {
                // The state is stored before OpenCustomLibrary runs; this handler and
                // SampleLibNode_DoubleClick differ only in the state they store (WNVCustom here,
                // SAMPLE there).
                currentLibState = PartLibState.WNVCustom;
                OpenCustomLibrary(LibNode.Text, true);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        void SampleLibNode_DoubleClick(DevComponents.AdvTree.Node LibNode)
        {
            try
            {
                currentLibState = PartLibState.SAMPLE;
                OpenCustomLibrary(LibNode.Text, true);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        void ONOFFbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // The image set is the opposite of the new flag: turning the flag off shows On16
                // and turning it on shows Off16.
                if (isStateON)
                {
                    mainForm.wnvPartLibrary1.btnOnOff.Image = WINDLDR.Properties.Resources.On16;
                    isStateON = false;
                }
                else
                {
                    mainForm.wnvPartLibrary1.btnOnOff.Image = WINDLDR.Properties.Resources.Off16;
                    isStateON = true;
                }

                if (CurrentLibState == PartLibState.WNVStandard)
                {
                    // The scroll position is read before the images are rebuilt between
                    // BeginUpdate and EndUpdate, then restored, so the list keeps its place after
                    // the refresh.
                    int nowPosition = standardLibraryScreen.GetScrollPosition();
                    standardLibraryScreen.BeginUpdate();
                    RefreshImagesInListCtrl();
                    standardLibraryScreen.EndUpdate();
                    standardLibraryScreen.SetScrollPosition(nowPosition);
                }
                else if (CurrentLibState == PartLibState.WNVCustom || CurrentLibState == PartLibState.SAMPLE)
                {
                    // Custom and sample libraries share one redraw path; in any other state only
                    // the flag and the button image change.
                    RefreshCustomLibScreenWithOnOffState();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        void OnGiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            try
            {
                // Default drag cursors are turned off so the handler can choose its own: a Copy
                // effect shows the copy cursor and every other effect, Move included, shows the No
                // cursor.
                e.UseDefaultCursors = false;
                if (e.Effect == DragDropEffects.Copy)
                {
                    Cursor.Current = Helper.GetCopyCursor();
                }
                else
                {
                    Cursor.Current = Cursors.No;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        
        void LibScreen_GetTextColorCDC(ref MessageBrowserCDC textCDC)
        {
            try
            {
                // A null CDC, or any CDC that is not the global MessageBrowserCDC, is replaced
                // with partLibMessageBrowser; the global one is left unchanged.
                if (textCDC == null || !textCDC.Equals(WNVManager.Default.MessageBrowserCDC))
                {
                    textCDC = partLibMessageBrowser;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        
        public void LibScreen_GetText(int selectedTextID, ref string text)
        {
            try
            {
                // Text IDs are 1-based, so ID 3 reads index 2. The group index comes from the
                // global MessageBrowserCDC, but the string is read from partLibMessageBrowser. If
                // the lookup throws, text keeps the value the caller passed in.
                text = partLibMessageBrowser.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, selectedTextID - 1);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Returns the largest GetByteCount among the messages whose keys GetKeysByTextID matches
        /// to textID. A textID of 0 or less returns 0, and an exception partway through returns the
        /// maximum found so far.
        /// </summary>
        public int LibScreen_GetLongestLengthFromTextManager(int textID, bool isOnlyOneLine)
        {
            int maxLength = 0;
            try
            {
                if (textID > 0)
                {
                    foreach (var key in GetKeysByTextID(partLibMessageBrowser.MessageRefDic.Keys.ToList<Tuple<int, int>>(), textID))
                    {
                        // In one-line mode only the text before the first '\r', then before the
                        // first '\n', is measured, so "AB\r\nCDE" is measured as "AB".
                        string messageString = isOnlyOneLine ? partLibMessageBrowser.MessageRefDic[key].Message.Split(new char[] { '\r' }).FirstOrDefault().Split(new char[] { '\n' }).FirstOrDefault() : partLibMessageBrowser.MessageRefDic[key].Message;
                        maxLength = maxLength < GetByteCount(messageString) ? GetByteCount(messageString) : maxLength;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            return maxLength;
        }

        /// <summary>
        /// Runs while objects are dragged out of the custom or sample library, and only when the
        /// part library is visible. Over the library's own area it shows the move cursor and marks
        /// the drag as internal. Elsewhere the objects may be added only when the cursor is inside
        /// the active screen's draw site and CanAddComponents_LibToNV accepts every selected
        /// component.
        /// </summary>
        void PartLib_PartLibToNV()
        {
            try
            {
                var isCanDragIntoNV = false;
                if (Default.IsPartLibraryVisible)
                {
                    if (Default.CurrentLibState == PartLibState.WNVCustom || Default.CurrentLibState == PartLibState.SAMPLE)
                    {
                        Default.RefreshLibScreenRect();
                        if (Default.LibScreenRect.Contains(Cursor.Position))
                        {
                            Cursor.Current = Helper.GetMoveCursor();
                            // Inside the library the drag is not treated as going into the
                            // project, but IsCanObjectAddToProject stays true.
                            customLibraryScreen.DrawObject.IsDragFromLibIntoProject = false;
                            customLibraryScreen.DrawObject.IsCanObjectAddToProject = true;
                            if (currentLibState == PartLibState.SAMPLE)
                                customLibraryScreen.DrawObject.IsMovingSampleInPartLib = true;
                        }
                        else
                        {
                            if (null != WNVManager.Default.ActiveScreen)
                            {
                                //limit the entity from add,only enable the draw area scope
                                var clientPosition = new Point(0, 0);
                                // PointToScreen turns the draw site's top-left corner into screen
                                // coordinates, which is what Cursor.Position uses. For a draw site
                                // at screen (200,150) sized 800x600, the accepted area runs from x
                                // 200 to 1000 and y 150 to 750.
                                clientPosition = WNVManager.Default.ActiveScreen.DrawSite.PointToScreen(clientPosition);
                                var size = WNVManager.Default.ActiveScreen.DrawSite.Size;
                                var clientRect = new Rectangle(clientPosition, size);

                                if (clientRect.Contains(Cursor.Position))
                                {
                                    var allSelComp = new List<IComponent>();
                                    // The selected library components are collected as IComponent
                                    // so the entity manager can check the whole selection at once.
                                    for (int i = 0; i < CustomLibScreen.DrawObject.SelectedComponents.List.Count; i++)
                                    {
                                        allSelComp.Add(CustomLibScreen.DrawObject.SelectedComponents[i].GetComponent());
                                    }
                                    isCanDragIntoNV = WNVScreenEntityManager.Default.CanAddComponents_LibToNV(allSelComp);
                                }
                            }
                            else
                            {
                                isCanDragIntoNV = false;
                            }

                            // The cursor and both drag flags follow the same result: copy cursor
                            // and true when adding is allowed, No cursor and false otherwise.
                            Cursor.Current = isCanDragIntoNV ? Helper.GetCopyCursor() : Cursors.No;

                            customLibraryScreen.DrawObject.IsDragFromLibIntoProject = isCanDragIntoNV ;
                            customLibraryScreen.DrawObject.IsCanObjectAddToProject = isCanDragIntoNV;
                            // The sample-moving flag is set to true in both branches whenever the
                            // sample library is active.
                            if (currentLibState == PartLibState.SAMPLE)
                                customLibraryScreen.DrawObject.IsMovingSampleInPartLib = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Returns the main RAC CDC's ShowSerialId setting, or false if reading it throws.
        /// </summary>
        bool PartLib_GetShowFocusOrderState()
        {
            var isShowFocusOrder = false;
            try
            {
                isShowFocusOrder = WNVManager.Default.MainRACCDC.ShowSerialId;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            return isShowFocusOrder;
        }

        void OnMouse_IntoNVScreen(Point mouseStart)
        {
            try
            {
                // Objects are copied only when something is selected; mouseStart is passed on as
                // the drop position on the screen.
                if (customLibraryScreen.DrawObject.SelectedComponents.Count > 0)
                {
                    WNVScreenEntityManager.Default.CopyObjectsFromPartLibToNVScreen(mouseStart, customLibraryScreen.DrawObject.SelectedComponents.DataComponents.List);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        void OnComboboxLostFocus(object sender, EventArgs e)
        {
            try
            {
                // Zoom is raised to at least 0.5, so 50% is the lowest zoom kept once the box
                // loses focus. The text is rewritten with a "%" sign using the invariant culture,
                // so 1.25 becomes "125%". This handler sets no upper bound.
                zoom = zoom < 0.5f ? 0.5f : zoom;
                mainForm.wnvPartLibrary1.cbxZoom.Text = (zoom * 100).ToString(System.Globalization.CultureInfo.InvariantCulture) + "%";
                ResetZoomOfPartLibScreen();
                CustomLibScreen.ReDrawActiveScreen();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        void OnComboboxGotFocus(object sender, EventArgs e)
        {
            try
            {
                // On focus the '%' is dropped, leaving only the number, and the selection length
                // is set to the whole text so typing replaces it.
                mainForm.wnvPartLibrary1.cbxZoom.Text = (zoom * 100).ToString(System.Globalization.CultureInfo.InvariantCulture);
                mainForm.wnvPartLibrary1.cbxZoom.SelectionLength = mainForm.wnvPartLibrary1.cbxZoom.Text.Length;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        void OnComboboxSelectedChanged(object sender, EventArgs e)
        {
            try
            {
                // Every non-digit is stripped before parsing, so "150%" gives 150 and zoom 1.5.
                // Text with no digits makes int.Parse throw, which is logged and leaves zoom
                // unchanged.
                var zoomPercent = int.Parse(Regex.Replace(mainForm.wnvPartLibrary1.cbxZoom.Text, "[^0-9]+", string.Empty));
                zoom = zoomPercent / 100f;
                mainForm.wnvPartLibrary1.toolsBar.Focus();
                ResetZoomOfPartLibScreen();
                CustomLibScreen.ReDrawActiveScreen();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Handles a right-click on the custom library screen. Read-only mode and the sample
        /// library get no context menu. One selected object gets Delete and Rename, several get
        /// Delete only, and an empty selection gets no menu.
        /// </summary>
        void OnMouseClick_CustomLib(object sender, MouseEventArgs e)
        {
            try
            {
                (sender as Control).Focus();
                if (e.Button == MouseButtons.Right)
                {
                    SetUIStateWhenInCustomLib();
                    if (isReadOnlyMode || currentLibState == PartLibState.SAMPLE)
                    {
                        contextMenuBar.SetContextMenuEx(CustomLibScreen, null);
                    }
                    else if (CustomLibScreen.DrawObject.SelectedComponents.Count == 1)
                    {
                        // The previous menu item is removed from the bar before a new one is
                        // added, so repeated right-clicks don't pile up menus.
                        if (screenMainMenu != null && contextMenuBar.Items.Contains(screenMainMenu))
                            contextMenuBar.Items.Remove(screenMainMenu);
                        screenMainMenu = new ButtonItem();
                        contextMenuBar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        contextMenuBar.Stretch = true;
                        contextMenuBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                        contextMenuBar.TabStop = false;
                        contextMenuBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { screenMainMenu });
                        ButtonItem btnMenu = new ButtonItem();
                        btnMenu = new ButtonItem(XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CONTEXT_DELETE_50"), XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CONTEXT_DELETE_50"));
                        // The resource image is copied into a Bitmap, scaled to 16x16 for the
                        // button, and the unscaled copy is disposed at once; the button keeps the
                        // scaled bitmap.
                        Image imgMenu = new Bitmap(resourceManager.GetObject("Delete") as Image);
                        btnMenu.Image = new Bitmap(imgMenu, 16, 16);
                        imgMenu.Dispose();
                        btnMenu.Enabled = true;
                        // Each click rebuilds the menu, so these delegates are attached to new
                        // ButtonItems and never stack on one item.
                        btnMenu.Click += delegate(object sender1, EventArgs e1) { DeleteCurrentSelectSelectedLibraryOrComponent(); };
                        screenMainMenu.SubItems.Add(btnMenu);
                        btnMenu = new ButtonItem(XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CONTEXT_RENAME_50"), XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CONTEXT_RENAME_50"));
                        imgMenu = new Bitmap(resourceManager.GetObject("Rename16") as Image);
                        btnMenu.Image = new Bitmap(imgMenu, 16, 16);
                        imgMenu.Dispose();
                        btnMenu.Enabled = true;
                        btnMenu.Click += delegate(object sender1, EventArgs e1) { RenameCurrentSelectSelectedLibraryOrComponent(); };
                        screenMainMenu.SubItems.Add(btnMenu);

                        contextMenuBar.SetContextMenuEx(CustomLibScreen, screenMainMenu);
                    }
                    else if (CustomLibScreen.DrawObject.SelectedComponents.Count > 1)
                    {
                        if (screenMainMenu != null && contextMenuBar.Items.Contains(screenMainMenu))
                            contextMenuBar.Items.Remove(screenMainMenu);
                        screenMainMenu = new ButtonItem();
                        contextMenuBar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        contextMenuBar.Stretch = true;
                        contextMenuBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                        contextMenuBar.TabStop = false;
                        contextMenuBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { screenMainMenu });
                        ButtonItem btnMenu = new ButtonItem();
                        btnMenu = new ButtonItem(XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CONTEXT_DELETE_50"), XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CONTEXT_DELETE_50"));
                        Image imgMenu = new Bitmap(resourceManager.GetObject("Delete") as Image);
                        btnMenu.Image = new Bitmap(imgMenu, 16, 16);
                        imgMenu.Dispose();
                        btnMenu.Enabled = true;
                        btnMenu.Click += delegate(object sender1, EventArgs e1) { DeleteCurrentSelectSelectedLibraryOrComponent(); };
                        screenMainMenu.SubItems.Add(btnMenu);

                        contextMenuBar.SetContextMenuEx(CustomLibScreen, screenMainMenu);
                    }
                    else
                    {
                        contextMenuBar.SetContextMenuEx(CustomLibScreen, null);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        void OnComboboxKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only digits and Backspace reach the text; everything else, including '.' and
                // '%', is swallowed. Return is also marked handled but still moves focus below.
                if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == Convert.ToChar(Keys.Back))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }

                if (e.KeyChar == Convert.ToChar(Keys.Return))
                {
                    // Moving focus to the toolbar ends editing of the zoom box.
                    mainForm.wnvPartLibrary1.toolsBar.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Runs on every edit of the zoom text. Up to 400 the digits become the zoom, so "250"
        /// gives 2.5. A larger value puts back the text for the current zoom and moves the caret
        /// one place left, undoing the digit just typed. A box with no digits leaves zoom
        /// unchanged.
        /// </summary>
        void OnZoomComboTextChanged(object sender, EventArgs e)
        {
            try
            {
                var cursorPosition = mainForm.wnvPartLibrary1.cbxZoom.SelectionStart;
                var zoomStr = Regex.Replace(mainForm.wnvPartLibrary1.cbxZoom.Text, "[^0-9]+", string.Empty);
                if (!string.IsNullOrEmpty(zoomStr))
                {
                    var zoomPercent = int.Parse(zoomStr);
                    if (zoomPercent <= 400)
                    {
                        // No lower limit applies here, so "0" sets zoom to 0 until the lost-focus
                        // handler raises it to 0.5.
                        zoom = zoomPercent / 100f;
                    }
                    else
                    {
                        mainForm.wnvPartLibrary1.cbxZoom.Text = (zoom * 100f).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        mainForm.wnvPartLibrary1.cbxZoom.SelectionStart = (cursorPosition - 1) < 0 ? 0 : (cursorPosition - 1);
                    }                    
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Sets the scrollable size to the grid scaled by zoom. Convert.ToInt16 rounds the result
        /// and accepts only values up to 32767, so a 10000-pixel grid at zoom 4 (40000) throws
        /// OverflowException. After that, ResetScaleZoom applies the same zoom to the drawing.
        /// </summary>
        private void ResetZoomOfPartLibScreen()
        {
            customLibraryScreen.AutoScrollMinSize = new System.Drawing.Size(Convert.ToInt16(customLibraryScreen.GridRect.Width * zoom), Convert.ToInt16(customLibraryScreen.GridRect.Height * zoom));
            customLibraryScreen.ResetScaleZoom(zoom);
        }

        /// <summary>
        /// Adds cmp to the screen component, then collects the names of all components on the
        /// screen.
        /// </summary>
        public void AddComponentToCurrentLibAndRename(IComponent cmp, int count)
        {
            ((ScreenPropertyComponent)CustomLibScreen.DrawObject.GetComponent()).AddComponent(cmp);
            var nameList = new List<string>();
            for (int i = 0; i < CustomLibScreen.DrawObject.Components.Count; i++)
            {
                nameList.Add(CustomLibScreen.DrawObject.Components[i].GetComponent().Name);
            }

            // Each generated name is added to the list before the next call, so count names are
            // set aside first and cmp gets the one generated after them. With count 2, cmp gets
            // the third new name.
            for (int i = 0; i < count; i++)
            {
                nameList.Add(GetNameWithNumber(PartLibraryConstants.TEMPLATE_DEFAULT_NAME, nameList));
            }

            cmp.Name = GetNameWithNumber(PartLibraryConstants.TEMPLATE_DEFAULT_NAME, nameList);
        }

        #region Template rename
        /// <summary>
        /// A new box is made only when none exists or the current one is hidden, so a rename
        /// already in progress is not replaced. The component is stored in renamedComp for the
        /// later write-back. Width is 16 pixels per character times zoom, or 32 times zoom when the
        /// name is empty, so "Switch" at zoom 1.5 gives 144; height is 24 times zoom.
        /// </summary>
        public void AddTextBoxToPartLibForObject(IComponent cmp, bool isForRename = false)
        {
            if (templateNameTextBox == null || !templateNameTextBox.Visible)
            {
                renamedComp = cmp;
                templateNameTextBox = new TextBox();
                templateNameTextBox.Visible = true;
                templateNameTextBox.TextAlign = HorizontalAlignment.Center;
                templateNameTextBox.Text = cmp.Name;
                var width = templateNameTextBox.Text.Length > 0 ? Convert.ToInt16(templateNameTextBox.Text.Length * 8 * 2 * zoom) : Convert.ToInt16(32f * zoom);
                templateNameTextBox.Size = new Size((int)width, (int)Convert.ToInt16(24f * zoom));
                templateNameTextBox.Font = new Font(templateNameTextBox.Font.Name, templateNameTextBox.Font.Size * zoom, templateNameTextBox.Font.Style);
                // The box is centred under the component, one unit below its bottom edge, in
                // zoomed units, then shifted by the scroll values into the screen's client
                // coordinates. For StartPoint (100,40), size 60x20, zoom 1 and a box 96 wide, it
                // lands at (82,61).
                var location = new System.Drawing.Point(Convert.ToInt16(zoom * (cmp.StartPoint.X + cmp.Width / 2) - templateNameTextBox.Size.Width / 2), Convert.ToInt16(zoom * (cmp.StartPoint.Y + cmp.Height + 1)));
                location = new System.Drawing.Point(location.X - customLibraryScreen.HorizontalScroll.Value, location.Y - customLibraryScreen.VerticalScroll.Value);
                templateNameTextBox.Location = location;
                templateNameTextBox.Visible = true;
                templateNameTextBox.BackColor = System.Drawing.Color.White;
                templateNameTextBox.ForeColor = System.Drawing.Color.Black;
                templateNameTextBox.BringToFront();
                // These handlers are removed in ReleaseComponentRenameTextBox. The Delete and
                // Rename buttons stay disabled until then, so the object can't be deleted or
                // renamed again while it is being edited.
                templateNameTextBox.LostFocus += OnRenameTextLostFocus;
                templateNameTextBox.KeyPress += OnTemplateTextKeyPress;
                customLibraryScreen.Controls.Add(templateNameTextBox);
                mainForm.wnvPartLibrary1.btnDelete.Enabled = false;
                mainForm.wnvPartLibrary1.btnRename.Enabled = false;
                templateNameTextBox.Focus();
                customLibraryScreen.ReDrawActiveScreen();
            }
        }

        /// <summary>
        /// Return and Escape move focus to the library screen, which raises LostFocus on the box
        /// and commits through ReleaseComponentRenameTextBox. Escape first restores the old name,
        /// so the commit writes back the name unchanged.
        /// </summary>
        void OnTemplateTextKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == Convert.ToChar(Keys.Return))
                {
                    customLibraryScreen.Focus();
                }
                else if (e.KeyChar == Convert.ToChar(Keys.Escape))
                {
                    templateNameTextBox.Text = renamedComp.Name;
                    customLibraryScreen.Focus();
                }
                else if (e.KeyChar == Convert.ToChar(Keys.Back))
                {
                    // Backspace is always allowed, even when the name is at its byte limit.
                    ;
                }
                else
                {
                    // The limit counts UTF-8 bytes, and bytes in the selected text don't count
                    // because the keystroke replaces them. A key is rejected when the result would
                    // reach 30, so names stay at 29 bytes or fewer. At 28 bytes 'a' is accepted
                    // (29) and the next one is rejected (30); a 3-byte character at 27 bytes is
                    // rejected.
                    var selectedTextByte = Encoding.UTF8.GetByteCount((sender as TextBox).SelectedText);
                    var textLength = Encoding.UTF8.GetByteCount((sender as TextBox).Text);
                    var nowInputLength = Encoding.UTF8.GetByteCount(e.KeyChar.ToString());
                    if (textLength + nowInputLength - selectedTextByte >= 30)
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void OnRenameText_EndEdit()
        {
            ReleaseComponentRenameTextBox();
        }

        private void OnRenameTextLostFocus(object sender, EventArgs e)
        {
            OnRenameText_EndEdit();
        }

        /// <summary>
        /// Writes the box text to renamedComp and clears it, then hides the box. It marks the
        /// library as needing a save even when the name is unchanged, redraws and enables Delete
        /// and Rename again. Last, it removes the handlers, disposes the box and nulls the field so
        /// AddTextBoxToPartLibForObject can create a new one. With no box it does nothing.
        /// </summary>
        public void ReleaseComponentRenameTextBox()
        {
            try
            {
                if (templateNameTextBox != null)
                {
                    if (renamedComp != null)
                    {
                        renamedComp.Name = templateNameTextBox.Text;
                        renamedComp = null;
                    }
                    templateNameTextBox.Visible = false;
                    CustomLibScreen.DrawObject.IsNeedSavePardLib = true;
                    CustomLibScreen.ReDrawActiveScreen();
                    mainForm.wnvPartLibrary1.btnDelete.Enabled = true;
                    mainForm.wnvPartLibrary1.btnRename.Enabled = true;
                    templateNameTextBox.LostFocus -= OnRenameTextLostFocus;
                    templateNameTextBox.KeyPress -= OnTemplateTextKeyPress;
                    templateNameTextBox.Dispose();
                    templateNameTextBox = null;
                    CustomLibScreen.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void RenameSelectedComponentInPartLibScreen()
        {
            // Renaming is offered only for exactly one selected object; with none or several
            // nothing happens.
            if (customLibraryScreen.DrawObject.SelectedComponents.Count == 1)
            {
                var cmp = customLibraryScreen.DrawObject.SelectedComponents[0].GetComponent();
                AddTextBoxToPartLibForObject(cmp, true);
            }
        }
        #endregion
    }
}
