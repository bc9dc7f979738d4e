/*
 * Shows OI screens as dock tabs in the main form, finds screens by number and type, renames them
 * and deletes them. ShowScreen loads a screen's saved file and makes it the active screen. It
 * hooks the screen's events to this manager, turns on the ribbon controls and places the drawing
 * site in a new dock item on wnvBar. Whether a screen is open is judged only from dock tab text,
 * so GetScreenDockTabText, SetTitle, IsScreenOpen and GetOpenScreens all rely on the same format.
 * Lookups scan ScreenList or ReuseScreenList in order, comparing the type without regard to case.
 * DeleteScreen clears the screen's trigger conditions, registrations, overlay references, dock tab
 * and undo entries, in that order.
 */
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals;
using WindOINV3.Common;
using WindOINV3.CDC;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Global;
using WindOINV3.FontManager;
using WindOINV3.Serialization;
using WindOINV3.TriggerConditionManager;
using WindOINV3.Windows;
using WindOINV4.SerializationNV3Ver578;
using WindOINV4.WindLDRManager;
using WindOINV4.WNVHelp;
using CoreTweet;
using FBDPropertySheetManager;
using Globals;
using WindLDR;
using WindOINV4.MonitorManager;
using System.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Drawing;
using TCE;


namespace WindOINV3
{
    /// <summary>
    /// This class manages the whole set of OI screens.
    /// </summary>
    public partial class WNVScreenEntityManager
    {
        #region [Functions]

        #region Show Screen for Opening Dock Tabs

        /// <summary>
        /// This functions shows the screen in the platform
        /// </summary>
        /// <param name="screenindex">Screen need to be shown</param>
        /// <param name="isFromLoadingProject">whether screen is loading from loading project</param>
        public void ShowScreen(int screenindex, bool isFromLoadingProject = false, bool isDockSelected = true)
        {
            string screenPath = string.Empty;
            // A failure while loading the saved screen is only logged. The method then goes on to
            // show whatever the screen list already holds at that index.
            try
            {
                screenPath = ScreenList[screenindex].GetComponent().FilePath;
                GetSavedScreenUsingFilePath(screenPath, screenindex);
            }
            catch (Exception es)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(es.Message + "Error in ShowScreen", es.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }

            // Read before ActiveScreen is reassigned below. It lets the screen diagram refresh
            // only when no screen was active before this call.
            bool isFirstScreen = WNVManager.Default.ActiveScreen == null;
            WNVManager.Default.SetStatusBarControlEnability(true);
            // A zoom of zero or less is not pushed to the form, so the form keeps its current
            // zoom.
            if (Default.ZoomValue > 0)
            {
                Default.mainForm.UpdateZoomValue(Default.ZoomValue);
            }
            ((DrawScreen)ScreenList[screenindex]).DrawSite.DrawObject = (DrawScreen)ScreenList[screenindex];
            WNVManager.Default.ActiveScreen = (DrawScreen)ScreenList[screenindex];
            WNVManager.Default.ActiveScreen.GetComponent().IsUserClosing = false;
            // MainRACCDC is loaded once and then given to every screen that is shown. In the block
            // that follows, each handler is removed before it is added, so a screen shown again
            // still has one subscription per event.
            if (WNVManager.Default.ActiveScreen != null && WNVManager.Default.MainRACCDC == null)
            {
                WNVManager.Default.LoadRACCDC();
            }
            ((DrawScreen)ScreenList[screenindex]).raccdc = WNVManager.Default.MainRACCDC;
            ((DrawScreen)ScreenList[screenindex]).DrawSite.MouseDown -= new MouseEventHandler(OnDrawingManagerMouseClick);
            ((DrawScreen)ScreenList[screenindex]).DrawSite.MouseDoubleClick -= new MouseEventHandler(OnDrawingManagerDoubleClick);
            ((DrawScreen)ScreenList[screenindex]).DrawSite.KeyDown -= new KeyEventHandler(OnKeyDown);
            ((DrawScreen)ScreenList[screenindex]).OnAddComponenMouseUp -= new EventHandler<MouseEventArgs>(OnAddComponenMouseUp);
            ((DrawScreen)ScreenList[screenindex]).OnMoveComponenMouseUp -= new EventHandler<MouseEventArgs>(OnMoveComponenMouseUp);
            ((DrawScreen)ScreenList[screenindex]).OnMoveComponenMouseMove -= new EventHandler<MouseEventArgs>(OnMoveComponenMouseMove);
            ((DrawScreen)ScreenList[screenindex]).getShowFocusOrderState -= WNVScreenEntityManager_GetShowFocusOrderState;
            ((DrawScreen)ScreenList[screenindex]).setShowFocusOrderState -= WNVScreenEntityManager_SetShowFocusOrderState;
            ((DrawScreen)ScreenList[screenindex]).DrawSite.DragEnter -= new DragEventHandler(mainForm.MainForm_DragEnter);
            ((DrawScreen)ScreenList[screenindex]).DrawSite.DragDrop -= new DragEventHandler(mainForm.MainForm_DragDrop);
            ((DrawScreen)ScreenList[screenindex]).OnSetSingleSelectionOfObjectList -= new DrawScreen.SetSingleSelectionOfObjectList(SetSingleSelectionOfObjectList);
            ((DrawScreen)ScreenList[screenindex]).OnSetSelectionOfObjectList -= new DrawScreen.SetSelectionOfObjectList(SetSelectionOfObjectList);
            ((DrawScreen)ScreenList[screenindex]).OnHideObjectListControls -= new DrawScreen.HideObjectListControls(EditWindowGetFocus);
            ((DrawScreen)ScreenList[screenindex]).OnComponentResized -= OnComponentResized;
            ((DrawScreen)ScreenList[screenindex]).OnControlMouseUp -= new DrawScreen.ControlMouseUp(OnControlMouseUp);
            ((DrawScreen)ScreenList[screenindex]).OnCursorChangeOutRange -= new DrawScreen.ChangeCursorOutRange(CursorChange_NVToPartLib_OutOfNV);
            ((DrawScreen)ScreenList[screenindex]).OnCursorChangeInRange -= new DrawScreen.ChangeCursorInRange(CursorChange_NVToPartLibInNV);
            ((DrawScreen)ScreenList[screenindex]).DrawSite.MouseDown += new MouseEventHandler(OnDrawingManagerMouseClick);
            ((DrawScreen)ScreenList[screenindex]).DrawSite.MouseDoubleClick += new MouseEventHandler(OnDrawingManagerDoubleClick);
            ((DrawScreen)ScreenList[screenindex]).DrawSite.KeyDown += new KeyEventHandler(OnKeyDown);
            ((DrawScreen)ScreenList[screenindex]).OnAddComponenMouseUp += new EventHandler<MouseEventArgs>(OnAddComponenMouseUp);
            ((DrawScreen)ScreenList[screenindex]).OnMoveComponenMouseUp += new EventHandler<MouseEventArgs>(OnMoveComponenMouseUp);
            ((DrawScreen)ScreenList[screenindex]).OnMoveComponenMouseMove += new EventHandler<MouseEventArgs>(OnMoveComponenMouseMove);
            ((DrawScreen)ScreenList[screenindex]).getShowFocusOrderState += WNVScreenEntityManager_GetShowFocusOrderState;
            ((DrawScreen)ScreenList[screenindex]).setShowFocusOrderState += WNVScreenEntityManager_SetShowFocusOrderState;
            ((DrawScreen)ScreenList[screenindex]).DrawSite.DragEnter += new DragEventHandler(mainForm.MainForm_DragEnter);
            ((DrawScreen)ScreenList[screenindex]).DrawSite.DragDrop += new DragEventHandler(mainForm.MainForm_DragDrop);
            ((DrawScreen)ScreenList[screenindex]).OnSetSelectionOfObjectList += new DrawScreen.SetSelectionOfObjectList(SetSelectionOfObjectList);
            ((DrawScreen)ScreenList[screenindex]).OnSetSingleSelectionOfObjectList += new DrawScreen.SetSingleSelectionOfObjectList(SetSingleSelectionOfObjectList);
            ((DrawScreen)ScreenList[screenindex]).OnHideObjectListControls += new DrawScreen.HideObjectListControls(EditWindowGetFocus);
            ((DrawScreen)ScreenList[screenindex]).OnComponentResized += OnComponentResized;
            ((DrawScreen)ScreenList[screenindex]).OnControlMouseUp += new DrawScreen.ControlMouseUp(OnControlMouseUp);
            ((DrawScreen)ScreenList[screenindex]).OnCursorChangeOutRange += new DrawScreen.ChangeCursorOutRange(CursorChange_NVToPartLib_OutOfNV);
            ((DrawScreen)ScreenList[screenindex]).OnCursorChangeInRange += new DrawScreen.ChangeCursorInRange(CursorChange_NVToPartLibInNV);
            ((DrawScreen)ScreenList[screenindex]).DrawSite.GridRect = new Rectangle(0, 0, ((DrawScreen)ScreenList[screenindex]).GetComponent().Width, ((DrawScreen)ScreenList[screenindex]).GetComponent().Height);
            ((DrawScreen)ScreenList[screenindex]).DrawSite.GridColorBrush = ((DrawScreen)ScreenList[screenindex]).GetComponent().BackColor;
            ((DrawScreen)ScreenList[screenindex]).DrawSite.GridColor = Default.GridSettings.GridColor;
            // These controls need an open screen. The security check at the end of the method
            // turns some of them off again, so it must stay after this block.
            mainForm.NVRibbonScreens.lblActiveUser.Enabled = true;
            mainForm.NVRibbonScreens.ComboBoxActiveUser.Enabled = true;
            mainForm.nvHomeScreens.ButtonWNVDelete.Enabled = true;
            mainForm.nvDrawing.ButtonWNVShapes.Enabled = true;
            Default.EnableDisableSubItem(mainForm.nvDrawing.ButtonWNVShapes, true);
            mainForm.nvDrawing.ButtonWNVPicture.Enabled = true;
            mainForm.nvDrawing.ButtonWNVText.Enabled = true;

            mainForm.nvPartObject.ButtonWNVButtons.Enabled = true;
            mainForm.nvPartObject.ButtonWNVLamps.Enabled = true;
            mainForm.nvPartObject.ButtonWNVDataDisplays.Enabled = true;
            mainForm.nvPartObject.ButtonWNVCharts.Enabled = true;
            mainForm.nvPartObject.BtnWNVCommands.Enabled = true;
            Default.EnableDisableSubItem(mainForm.nvPartObject.ButtonWNVButtons, true);
            Default.EnableDisableSubItem(mainForm.nvPartObject.ButtonWNVLamps, true);
            Default.EnableDisableSubItem(mainForm.nvPartObject.ButtonWNVDataDisplays, true);
            Default.EnableDisableSubItem(mainForm.nvPartObject.ButtonWNVCharts, true);
            Default.EnableDisableSubItem(mainForm.nvPartObject.BtnWNVCommands, true);

            mainForm.nvZoom.ButtonZoom.Enabled = true;

            mainForm.nvWindow.ButtonCloseAll.Enabled = true;
            mainForm.nvWindow.BtnTile.Enabled = true;

            mainForm.nvShowHide.CheckBoxPartName.Enabled = true;
            mainForm.nvShowHide.CheckBoxDeviceAddress.Enabled = true;
            mainForm.nvShowHide.CheckBoxTriggerCondition.Enabled = true;
            mainForm.nvShowHide.CheckBoxCommand.Enabled = true;
            mainForm.nvShowHide.CheckBoxPopupScreen.Enabled = true;
            mainForm.nvShowHide.CheckBoxFrontLayer.Enabled = true;
            mainForm.nvShowHide.ButtonOverlayScreens.Enabled = true;
            mainForm.nvShowHide.CheckBoxDisplay.Enabled = true;
            mainForm.nvShowHide.CheckBoxInput.Enabled = true;
            mainForm.nvShowHide.CheckBoxGridLine.Enabled = true;
            mainForm.nvClipBoard.ButtonWNVPaste.Enabled = true;
            mainForm.nvClipBoard.ButtonWNVCut.Enabled = true;
            mainForm.nvClipBoard.ButtonWNVCopy.Enabled = true;
            mainForm.nvClipBoard.ButtonWNVDuplicate.Enabled = true;
            mainForm.nvHomeScreens.ButtonWNVOpenBaseScreen.Enabled = true;


            // A new dock item and panel are made on every call, and nothing here checks for an
            // existing tab. Callers such as OpenOrShowScreen check IsScreenOpen first so that a
            // screen does not get two tabs.
            DevComponents.DotNetBar.DockContainerItem item = new DevComponents.DotNetBar.DockContainerItem();
            DevComponents.DotNetBar.PanelDockContainer container = new DevComponents.DotNetBar.PanelDockContainer();
            container.Controls.Add(((DrawScreen)ScreenList[screenindex]).DrawSite);
            // The diagram refreshes only for the first screen shown while the diagram has no
            // current screen. RefreshScreenDiagram also skips the refresh when the diagram is
            // hidden.
            if (isFirstScreen && mainForm.wnvScreenDiagram1.CurrentScreen == null)
            {
                RefreshScreenDiagram();
            }
            item.Control = container;
            mainForm.wnvBar.Items.Add(item);
            item.Visible = true;
            // Paint and Resize are detached while the tab text is set and then attached again. The
            // paired remove and add leaves each handler subscribed once.
            WNVManager.Default.ActiveScreen.DrawSite.Resize -= WNVManager.Default.ActiveScreen.DrawingPanel_Resize;
            WNVManager.Default.ActiveScreen.DrawSite.Paint -= WNVManager.Default.ActiveScreen.DrawingPan_Paint;
            // IsScreenOpen, SetTitle and GetOpenScreens later find this tab by this exact text, so
            // its format is what links the tab to the screen.
            item.Text = GetScreenDockTabText(WNVManager.Default.ActiveScreen.GetComponent());
            WNVManager.Default.ActiveScreen.DrawSite.Paint += WNVManager.Default.ActiveScreen.DrawingPan_Paint;
            WNVManager.Default.ActiveScreen.DrawSite.Resize += WNVManager.Default.ActiveScreen.DrawingPanel_Resize;

            // When isDockSelected is false, the tab is still added but the current selection on
            // wnvBar stays as it was.
            if (isDockSelected)
            {
                item.Selected = true;
                mainForm.wnvBar.SelectedDockContainerItem = item;
            }
            // Group selection masking is skipped while a project is being loaded.
            if (!isFromLoadingProject)
            {
                Default.mainForm.MaskGroupSelection(false, WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex);
            }
            WNVManager.Default.ActiveScreen.DrawSite.GridColorBrush = WNVManager.Default.ActiveScreen.GetComponent().BackColor;
            NotifyObservers(true, false, null, null, null);
            mainForm.setBtnFocusOrderState();

            // Video display visibility follows the current OI type. The same value is set again
            // below with the other part buttons.
            if (!WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
            {
                mainForm.nvPartObject.ButtonVideoDisplay.Visible = false;
            }
            else
            {
                mainForm.nvPartObject.ButtonVideoDisplay.Visible = true;
            }

            //Visiability of Part buttons for each OI Type
            WINDLDR.NV3UserControls.Home.NVDrawing nvDrawing = mainForm.nvDrawing;
            // The Fill label and the Fill button are both shown only when the current OI type
            // supports fill.
            nvDrawing.LabelWNVFill.Visible = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSupportFill();
            nvDrawing.ButtonWNVFill.Visible = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSupportFill();

            WINDLDR.NV3UserControls.Home.NVPartObjects nvPartObject = mainForm.nvPartObject;
            nvPartObject.ButtonVideoDisplay.Visible = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable();
            nvPartObject.ButtonWNVSelectorSwitch.Visible = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSupportSelectorSwitch();
            nvPartObject.ButtonWNVPotentiometer.Visible = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSupportPotentiometer();
            nvPartObject.ButtonQRCodeDisplay.Visible = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsQRCodeDisplayEnabled();
            mainForm.nvTouchScreen.ButtonFormatMemoryCard.Visible = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSupportFormatExternalMemory();

            // With security functions off, the active user combo and the Display and Input check
            // boxes are disabled. This overrides the enabling done earlier in the method.
            if (!UserManagerCDC.Instance.UseSecurityFunctions)
            {
                mainForm.NVRibbonScreens.ComboBoxActiveUser.Enabled = false;
                mainForm.nvShowHide.CheckBoxDisplay.Enabled = false;
                mainForm.nvShowHide.CheckBoxInput.Enabled = false;
            }
        }

        /// <summary>
        /// Refreshes the screen diagram only when it is visible, so a hidden diagram does no work.
        /// </summary>
        public void RefreshScreenDiagram()
        {
            if (mainForm.wnvScreenDiagram1.Visible)
            {
                mainForm.wnvScreenDiagram1.RefreshDiagram();
            }
        }
        #endregion

        #region Open or Show Screen

        /// <summary>
        /// Does nothing when GetScreenIndex returns -1 because no screen has that number and type.
        /// </summary>
        public void OpenOrShowScreen(int number, string type)
        {
            int screenIndex = GetScreenIndex(number, type);
            if (screenIndex >= 0)
            {
                OpenOrShowScreen(screenIndex);
            }
        }

        /// <summary>
        /// Open or Show a Screen depending on whether a Screen is already open
        /// </summary>
        /// <param name="screenIndex">Index of the screen in the screen list</param>
        public void OpenOrShowScreen(int screenIndex)
        {
            BaseItem baseItem;
            // A screen that already has a visible tab only has that tab selected. Otherwise a new
            // tab is built, the monitor device list and popup frame are updated, and the active
            // screen is redrawn.
            if (!IsScreenOpen(screenIndex, out baseItem))
            {
                this.ShowScreen(screenIndex);
                ObjectListManager.Default.RefreshDeviceListForMonitor(false);

                Default.SetPopupFrameVisible();

                if (WNVManager.Default.ActiveScreen != null)
                {
                    WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true);
                }
            }
            else
            {
                MainForm.wnvBar.SelectedDockContainerItem = baseItem as DevComponents.DotNetBar.DockContainerItem;
            }
            // Runs in both cases, so the next and previous screen buttons match the new selection.
            MainForm.EnableDisableNextPreviousScreenButtons();
        }
        #endregion

        #endregion

        /// <summary>
        /// Starts at item 1, so item 0 of wnvBar is never checked. Every tab whose first word is
        /// the number and whose text ends with " [T]", T being the localized type, is rewritten to
        /// " number title [T]". The tab text is trimmed before it is split, so the leading space
        /// does not get in the way of the match.
        /// </summary>
        public void SetTitle(int newnumber, string newtitle, string newtype)
        {
            for (int i = 1; i < MainForm.wnvBar.Items.Count; i++)
            {
                string[] texts = MainForm.wnvBar.Items[i].Text.Trim().Split(' ');
                if (texts[0] == newnumber.ToString())
                {
                    string screentype = GetScreenTypeMultiLanguageString(newtype);
                    if (MainForm.wnvBar.Items[i].Text.EndsWith(" [" + screentype + "]"))
                    {
                        MainForm.wnvBar.Items[i].Text = string.Format(" {0} {1} [{2}]", newnumber, newtitle, screentype);
                    }
                }
            }
        }

        /// <summary>
        /// Renumbers and retitles a screen, updates its open tab and screen count, and moves its
        /// file path. It can also save the screen at once.
        /// </summary>
        public void UpdateScreenTitle(IScreen screen, int newNumber, string newTitle, bool isSaveScreenNecessary = false)
        {
            // The screen is found by its old number and type, before those values are changed
            // below.
            DrawScreen ds = Default.GetScreen(screen.Number, screen.Type);
            BaseItem baseItem;
            // The open check must come before Number is changed, because IsScreenOpen matches the
            // tab by the number shown in its text.
            bool isScreenOpen = Default.IsScreenOpen(Default.ScreenList.List.IndexOf(ds), out baseItem);
            ds.GetComponent().Number = newNumber;
            ds.GetComponent().Title = newTitle;
            if (isScreenOpen)
            {
                baseItem.Text = GetScreenDockTabText(screen);
            }
            // The screen count is updated with the new number, the screen's type and whether it is
            // a password input screen.
            Default.SetScreenCount(newNumber, ds.GetComponent().Type, Helper.IsPasswordInputScreen(ds.GetComponent()));
            Default.RaiseScreenPropertyChanged(ds);
            string newFilePath = Default.GetFilePathForScreen(screen);
            // When renumbering changes the file path, the file at the old path is deleted if it
            // exists. The screen is not written to the new path here unless isSaveScreenNecessary
            // is true.
            if (!string.Equals(newFilePath, screen.FilePath))
            {
                if (File.Exists(screen.FilePath))
                {
                    File.Delete(screen.FilePath);
                }
            }
            screen.FilePath = newFilePath;
            screen.IsModified = true;
            // Before the save, the serializer is given a new ProjectSettingCDC built from the
            // manager's settings. After the save, the screen is marked modified again.
            if (isSaveScreenNecessary)
            {
                IScreen saveScreen = ds.GetComponent();
                SerializationManager.Default.ProjectSettingCDC = new ProjectSettingCDC(WNVManager.Default.projectSettingCDC);
                SerializationManager.Default.SaveScreen(ds.GetComponent(), true);
                saveScreen.IsModified = true;
            }

        }

        /// <summary>
        /// Gets the screen from screennumber and screentype
        /// </summary>
        public DrawScreen GetScreen(int screennumber, string screenType)
        {
            // Returns the first screen in ScreenList that matches, or null if none does. Callers
            // that go straight on to GetComponent need the screen to exist.
            DrawScreen retval = null;
            for (int i = 0; i < Default.ScreenList.Count; i++)
            {
                // The type is compared in upper case, so "base screen" and "Base Screen" match.
                // The number must match exactly.
                if (Default.ScreenList[i].GetComponent().Number == screennumber && Default.ScreenList[i].GetComponent().Type.ToUpperInvariant() == screenType.ToUpperInvariant())
                {
                    retval = Default.ScreenList[i] as DrawScreen;
                    break;
                }
            }
            return retval;
        }

        /// <summary>
        /// Gets the index of the screen from screennumber and screentype
        /// </summary>
        public int GetScreenIndex(int screennumber, string screenType)
        {
            // -1 means that no screen in ScreenList has this number and type.
            int retval = -1;
            for (int i = 0; i < Default.ScreenList.Count; i++)
            {
                if (Default.ScreenList[i].GetComponent().Number == screennumber && Default.ScreenList[i].GetComponent().Type.ToUpperInvariant() == screenType.ToUpperInvariant())
                {
                    retval = i;
                    break;
                }
            }
            return retval;
        }


        /// <summary>
        /// Runs the same search as GetScreenIndex but over ReuseScreenList. The index it returns is
        /// into that list, not into ScreenList.
        /// </summary>
        public int GetReuseScreenIndex(int screennumber, string screenType)
        {
            int retval = -1;
            for (int i = 0; i < Default.ReuseScreenList.Count; i++)
            {
                if (Default.ReuseScreenList[i].GetComponent().Number == screennumber && Default.ReuseScreenList[i].GetComponent().Type.ToUpperInvariant() == screenType.ToUpperInvariant())
                {
                    retval = i;
                    break;
                }
            }
            return retval;
        }

        /// <summary>
        /// Checks if a screen is open
        /// </summary>
        public bool IsScreenOpen(int screenindex)
        {
            // Same check as the overload below, but the matching tab is not returned.
            BaseItem item = null;
            return IsScreenOpen(screenindex, out item);
        }

        /// <summary>
        /// Checks if a screen is open
        /// </summary>
        public bool IsScreenOpen(int screenindex, out BaseItem item)
        {
            // screenindex must be a valid index into ScreenList, or the indexer fails before any
            // tab is checked.
            IScreen screen = Default.ScreenList[screenindex].GetComponent();
            bool isopen = false;
            // item is set on each pass of the loop. When the method returns false, item holds the
            // last tab examined, or null if wnvBar has no items. Callers should use it only when
            // the method returns true.
            item = null;
            for (int i = 0; i < MainForm.wnvBar.Items.Count; i++)
            {
                item = MainForm.wnvBar.Items[i];
                string[] texts = item.Text.Trim().Split(' ');
                // A tab matches when its first word is the screen number, its text ends with "
                // [localized type]" and it is visible. Hidden tabs never count as open.
                if (texts[0] == screen.Number.ToString() &&
                    item.Text.EndsWith(" [" + GetScreenTypeMultiLanguageString(screen.Type) + "]") &&
                   item.Visible)
                {
                    isopen = true;
                    break;
                }
            }
            return isopen;
        }

        /// <summary>
        /// Matches the whole tab text exactly, with case, and only on visible tabs. When it returns
        /// false, item follows the same rule as the overload above.
        /// </summary>
        public bool IsScreenOpen(string textKey, out BaseItem item)
        {
            bool isOpen = false;
            item = null;
            for (int i = 0; i < MainForm.wnvBar.Items.Count; i++)
            {
                item = MainForm.wnvBar.Items[i];
                if (string.Equals(item.Text, textKey) && item.Visible)
                {
                    isOpen = true;
                    break;
                }
            }
            return isOpen;
        }

        /// <summary>
        /// Gets the open screens
        /// </summary>
        public List<IDrawScreen> GetOpenScreens()
        {
            // Tab texts are gathered whether or not the tabs are visible, unlike IsScreenOpen, so
            // a hidden tab still counts here.
            List<string> texts = new List<string>();
            for (int i = 0; i < MainForm.wnvBar.Items.Count; i++)
            {
                texts.Add(MainForm.wnvBar.Items[i].Text);
            }
            List<IDrawScreen> screens = new List<IDrawScreen>();
            string tabText = string.Empty;
            for (int i = 0; i < ScreenList.List.Count; i++)
            {
                // A screen is included when its generated tab text equals any tab's text. The
                // result is in ScreenList order, not tab order.
                tabText = GetScreenDockTabText(ScreenList[i].GetComponent());
                if (texts.Contains(tabText))
                {
                    screens.Add(ScreenList[i]);
                }
            }
            return screens;
        }

        #region Delete Screen

        /// <summary>
        /// Deletes the screen from screennumber and screentype
        /// </summary>
        public void DeleteScreen(int screennumber, string screentype)
        {
            //To remove all the trigger conditions for the variables
            ScreenPropertyComponent tempScreenPropertyComponent;
            // If no screen has this number and type, GetScreen returns null and this line throws.
            // The trigger condition data is worked on through a clone of the screen's component.
            tempScreenPropertyComponent = (ScreenPropertyComponent)(GetScreen(screennumber, screentype).GetComponent().Clone());
            Default.SetTriggerConditionData(tempScreenPropertyComponent.ComponentsCollection, TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap, true);
            int screenIndex = GetScreenIndex(screennumber, screentype);
            DrawScreen mm1 = (DrawScreen)ScreenList[screenIndex];
            // Message and picture registrations go first, then overlay references held by base
            // screens, and then the dock tab.
            UnRegisterMessageAndPicture(screennumber, screentype);
            UpdateOverlayOrderAfterDelOverlayScreen(screennumber);
            DeleteScreenFromDockTab(screennumber, screentype);
            IsScreenListModified = true;
            string parentID = string.Empty;
            // The undo key is the number followed directly by the type. For example, 5 and "Base
            // Screen" give "5Base Screen".
            parentID = screennumber.ToString() + screentype;
            UndoRedoManager.Default.CheckAndDeletetEntryForScreen(parentID);
            // When a screen is still active after the delete, the diagram is refreshed and the
            // drawing site gets focus again.
            if (WNVManager.Default.ActiveScreen != null)
            {
                RefreshScreenDiagram();
                WNVManager.Default.ActiveScreen.DrawSite.Select();
                WNVManager.Default.ActiveScreen.DrawSite.Focus();
            }
        }

        /// <summary>
        /// Updates Overlay List of each Overlay Screen
        /// </summary>
        /// <param name="delScreenNumber">Number of the deleted screen</param>
        private void UpdateOverlayOrderAfterDelOverlayScreen(int delScreenNumber)
        {
            // Declared outside the loop so that, after the break, it still holds the position of
            // the removed overlay for the renumbering below.
            int i;
            bool delScreenOverlayFound = false;
            foreach (DrawScreen screen in ScreenList.List)
            {
                ScreenPropertyComponent baseScreenProperty = screen.GetComponent() as ScreenPropertyComponent;
                // Only base screens that have at least one overlay are checked. Screens of other
                // types are skipped.
                if (baseScreenProperty.Type == "Base Screen" && baseScreenProperty.OverlayScreenList.Count > 0)
                {
                    delScreenOverlayFound = false;
                    for (i = 0; i < baseScreenProperty.OverlayScreenList.Count; i++)
                    {
                        if (baseScreenProperty.OverlayScreenList[i].ScreenNo == delScreenNumber)
                        {
                            // The base screen's display order drops by one when the removed
                            // overlay's check box number is at or below it and the order is above
                            // zero. For example, order 3 with a removed check box 2 becomes 2,
                            // while order 0 stays 0.
                            if (baseScreenProperty.OverlayScreenList[i].OverlayScreenChkBoxNo <= (int)baseScreenProperty.DispalyScreenOrder && (int)baseScreenProperty.DispalyScreenOrder > 0)
                            {
                                baseScreenProperty.DispalyScreenOrder -= 1;
                            }
                            // Only the first entry with the deleted screen's number is removed
                            // from each base screen's overlay list.
                            baseScreenProperty.OverlayScreenList.RemoveAt(i);
                            delScreenOverlayFound = true;
                            break;
                        }
                    }
                    if (delScreenOverlayFound)
                    {
                        // Entries after the removed one move down by one check box number. For
                        // example, check boxes 1, 2 and 3 with 2 removed at index 1 leave the old
                        // 3 at index 1 as 2.
                        for (int j = i; j < baseScreenProperty.OverlayScreenList.Count; j++)
                        {
                            baseScreenProperty.OverlayScreenList[j].OverlayScreenChkBoxNo -= 1;
                        }
                        // Each base screen that lost an overlay is added to
                        // OverlayDeletedScreensList once per delete.
                        WNVManager.Default.OverlayDeletedScreensList.Add(screen);
                    }
                }
            }
        }
        #endregion
    }
}
