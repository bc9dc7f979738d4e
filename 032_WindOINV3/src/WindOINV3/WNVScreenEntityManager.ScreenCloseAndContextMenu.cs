/*
 * Closes screens, builds the temporary-file path for a screen's data, and builds the right-click
 * context menu for the drawing area. Closing a screen saves it if it is not yet internally saved,
 * finds its dock tab in MainForm.wnvBar by title, removes that tab, updates ribbon and status-bar
 * state from how many tabs remain, and raises OnScreenClosed. The close methods share state
 * through wnvBar's Items and DockTabControl.Tabs and WNVManager.Default.ActiveScreen. The context
 * menu is rebuilt on each call from DotNetBar ButtonItems with localized captions. Its submenus
 * depend on features of the current OI type, and it is attached to the active screen's draw site.
 */
#region Using

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;

using WindOINV3.Common;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Drawing;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Serialization;
using WindOINV3.Global;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using CoreTweet;
using TagManager;
using System.Reflection;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WINDLDR.NV3UserControls.Home;
using System.Diagnostics;

#endregion //Using

namespace WindOINV3
{
    /// <summary>
    /// Manages screen objects in MainForm.
    /// </summary>
    public partial class WNVScreenEntityManager
    {
        #region Screen Functions

        /// <summary>
        /// Closes the specified screen.
        /// </summary>
        public void CloseScreen(int screennumber, String screentype)
        {
            // The screen is looked up by number and type. Its component is then cast explicitly,
            // so a component that is not a ScreenPropertyComponent throws InvalidCastException
            // here, before anything is saved or closed.
            DrawScreen activescreen = GetScreen(screennumber, screentype);
            ScreenPropertyComponent activescreencomponent = (ScreenPropertyComponent)activescreen.GetComponent();

            // Before an unsaved screen is written, the serializer is given the manager's symbol
            // table and a new ProjectSettingCDC built from the manager's current settings. After
            // SaveScreen the component is still flagged IsModified = true, so the screen keeps
            // counting as modified after this save.
            if (!activescreencomponent.IsScreenInternallySaved)
            {
                SerializationManager.Default.SymbolTable = WNVManager.Default.NV3SymbolTable;
                SerializationManager.Default.ProjectSettingCDC = new ProjectSettingCDC(WNVManager.Default.projectSettingCDC);

                SerializationManager.Default.SaveScreen(activescreencomponent, true, false, false);
                activescreencomponent.IsModified = true;

            }

            #region "Deselect all components in the List before closing a screen"
            // The selection is cleared on the component list of the screen being closed.
            foreach (IDrawComponent item in activescreen.Components.List)
            {
                ((DrawComponent)item).IsSelected = false;
            }
            #endregion

            // The flag is set before any dock tab is closed below, so it is already true while
            // CloseDockTab runs.
            activescreencomponent.IsUserClosing = true;

            // A bar item belongs to this screen when the first space-separated word of its trimmed
            // title equals the screen number and the title ends with " [localized type]". For
            // screen 5 with type text T, "5 Main [T]" matches. "15 Main [T]" does not, because its
            // first word is "15". A title ending with another type's text does not match either,
            // so screens of different types with the same number are kept apart.
            for (int i = 0; i < MainForm.wnvBar.Items.Count; i++)
            {
                if (MainForm.wnvBar.Items.Count > 0)
                {
                    if (MainForm.wnvBar.Items[i].Text.Trim().Split(' ')[0] == activescreencomponent.Number.ToString()
                        && MainForm.wnvBar.Items[i].Text.EndsWith(" [" + GetScreenTypeMultiLanguageString(screentype) + "]"))
                    {

                        // Undo/redo history for the key returned by GetUndoRedoManagerkey(null) is
                        // cleared before the tab goes away.
                        UndoRedoManager.Default.ClearOnCloseScreen(WNVManager.Default.GetUndoRedoManagerkey(null));
                        // The tab is closed through the bar first, and the item is then also
                        // removed from the bar's Items collection at the same index.
                        this.MainForm.wnvBar.CloseDockTab(this.MainForm.wnvBar.Items[i] as DockContainerItem);
                        this.MainForm.wnvBar.Items.RemoveAt(i);
                    }
                }
            }

            // Once no dock tabs remain, there is no active screen, so the screen-related ribbon
            // buttons, the status bar controls, overlay screens, undo/redo and format-tab controls
            // are all disabled. If tabs remain, only the status bar is re-enabled.
            if (this.MainForm.wnvBar.DockTabControl.Tabs.Count == 0)
            {
                WNVManager.Default.ActiveScreen = null;
                MainForm.NVRibbonScreens.ButtonON.Enabled = false;
                MainForm.NVRibbonScreens.ButtonReset.Enabled = false;
                MainForm.NVRibbonScreens.ComboBoxActiveUser.Enabled = false;
                MainForm.NVRibbonScreens.ButtonFocusOrder.Enabled = false;
                MainForm.NVRibbonScreens.lblActiveUser.Enabled = false;
                WNVManager.Default.SetStatusBarControlEnability(false);
                MainForm.NVShowHide.ButtonOverlayScreens.Enabled = false;
                UndoRedoEnableDisableOnCloseAllScreen();
                EnableDisableRibbonFormatTabControls();
            }
            else
            {
                WNVManager.Default.SetStatusBarControlEnability(true);
            }

            // The event is raised last, with the closed DrawScreen as sender, so handlers see the
            // tab already removed and the ribbon state already updated.
            if (OnScreenClosed != null)
                OnScreenClosed(activescreen, new EventArgs());
        }

        /// <summary>
        /// Close all the opened screens.
        /// </summary>
        public void CloseAllScreens()
        {
            // Every screen is disposed first. The list is cleared only after the loop, so the
            // collection is not changed while it is being enumerated.
            foreach (IDrawScreen screen in ScreenList.List)
            {
                screen.Dispose();
            }
            ScreenList.Clear();
            // The tab area is hidden first. Tabs and bar items are then cleared repeatedly until
            // the tab count reaches zero. ActiveScreen is reset even when there is no
            // DockTabControl.
            if (this.MainForm.wnvBar.DockTabControl != null)
            {
                this.MainForm.wnvBar.DockTabControl.Visible = false;
                while (this.MainForm.wnvBar.DockTabControl.Tabs.Count > 0)
                {
                    this.MainForm.wnvBar.DockTabControl.Tabs.Clear();
                    for (int i = this.MainForm.wnvBar.Items.Count - 1; i >= 0; i--)
                    {
                        // Items are removed from the end, so no item still to be visited shifts.
                        this.MainForm.wnvBar.Items.RemoveAt(i);
                    }
                }
            }
            WNVManager.Default.ActiveScreen = null;
        }

        /// <summary>
        /// Resets only the UI side. It hides and empties the tab control and bar items, disables
        /// the status bar, clears the active screen and the whole undo/redo stack list, then
        /// refreshes the undo/redo buttons. Screen objects in ScreenList are neither disposed nor
        /// removed.
        /// </summary>
        public void CloseAllScreensTab()
        {
            if (this.MainForm != null)
            {
                this.MainForm.wnvBar.DockTabControl.Visible = false;
                WNVManager.Default.SetStatusBarControlEnability(false);
                this.MainForm.wnvBar.DockTabControl.Tabs.Clear();
                this.MainForm.wnvBar.Items.Clear();
                WNVManager.Default.ActiveScreen = null;
                UndoRedoManager.Default.ClearUndoRedoStackList();
                mainForm.EnableDisableUndoRedoToolStripButton_WNV(null, mainForm.btnUndo, null, mainForm.btnRedo);
            }
        }

        /// <summary>
        /// Builds folder + separator + prefix for the screen type + number padded to at least four
        /// digits + "." + extension. An empty or null temporaryFolderPath falls back to the
        /// manager's temporary folder. With number 7 the number part is "0007". With 12345 it is
        /// "12345", because D4 only sets a minimum width. With -3 it is "-0003". The prefix and
        /// extension come from the project configuration.
        /// </summary>
        public string GetFilePathForScreen(IScreen screen, string temporaryFolderPath = "")
        {
            ScreenPropertyComponent scr = (ScreenPropertyComponent)screen;
            string strPath = string.Empty;

            if (string.IsNullOrEmpty(temporaryFolderPath))
              strPath = WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator(WNVManager.Default.TemporaryFolderPath);
            else
              strPath = WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath);

            // Only the exact, case-sensitive strings "Base Screen" and "Popup Screen" are
            // recognized. Any other Type value keeps the base-screen default and so gets the
            // base-screen file prefix.
            eScreenType temp = eScreenType.E_BASE_SCREEN;
            if (scr.Type == "Base Screen")
                temp = eScreenType.E_BASE_SCREEN;
            else if (scr.Type == "Popup Screen")
                temp = eScreenType.E_POPUP_SCREEN;
            strPath += ConfigurationDataBase.Default.ProjectData.QueryScreendataFilePrefix(temp);
            strPath += String.Format("{0:D4}", scr.Number);
            strPath = strPath + "." + ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn();
            return strPath;
        }

        #endregion

        #region Mouse functions

        /// <summary>
        /// Event handler for mouse click event on the screen.
        /// </summary>
        protected void OnDrawingManagerMouseClick(object sender, MouseEventArgs e)
        {
            // A click on the drawing surface resets the ribbon to "closed project" or "nothing
            // selected", then refreshes the Home and Format tab controls. Any exception is logged
            // rather than allowed to leave the event handler.
            try
            {
                if (mainForm.IsProjectClosed)
                {
                    Default.UpdateMainRibbonControl(ApplicationState.CloseProject);
                }
                else
                {
                    Default.UpdateMainRibbonControl(ApplicationState.NoneComponentSelected);
                }
                EnableDisableHomeTabControl();

                EnableDisableRibbonFormatTabControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The menu is rebuilt on each call: InitContextMenu sets up screenMainMenu and
        /// screenContextMenuBar through ref, and every item below is newly created.
        /// </summary>
        void CreateContextMenuScreen(MouseEventArgs e)
        {
            InitContextMenu(ref screenMainMenu, ref screenContextMenuBar);

            // SetMenuItem assigns a fresh ButtonItem through ref, so each block below configures a
            // distinct item before adding it, even though the same variable is reused.
            ButtonItem menuItem = new ButtonItem();

            ComponentResourceManager resources = new ComponentResourceManager(typeof(NVDrawing));
            var exe = Assembly.GetExecutingAssembly();
            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_SCREEN_PASTE_50");
            // The paste icon is read from an embedded manifest resource. The stream and the loaded
            // bitmap are disposed by the using blocks. The 16x16 Bitmap made from them is a
            // separate image, so it stays valid afterwards.
            using (var stream = exe.GetManifestResourceStream("WINDLDR.Resources.Paste16.png"))
            using (Image image1 = new Bitmap(stream))
            {
                menuItem.Image = new Bitmap(image1, 16, 16);
            }
            // Paste is enabled or disabled according to EnablePasteMenuitem when the menu is
            // built, not when it is clicked.
            menuItem.Enabled = EnablePasteMenuitem();
            menuItem.Click += new EventHandler(menu_Paste);
            menuItem.AlternateShortCutText = "Ctrl+V";
            screenMainMenu.SubItems.Add(menuItem);

            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_SCREEN_IMPORT_NV3METAFILE_50");
            menuItem.BeginGroup = true;
            menuItem.Click += new EventHandler(menuItem_ImportNVMetafile_Click);
            screenMainMenu.SubItems.Add(menuItem);
            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_SCREEN_PROPERTIES_50");
            menuItem.BeginGroup = true;
            menuItem.Visible = true;
            menuItem.Enabled = true;
            menuItem.Click += new EventHandler(menuItm_Screen_Properties_Click);
            menuItem.AlternateShortCutText = "Alt+Enter";
            screenMainMenu.SubItems.Add(menuItem);
            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_SCREEN_CHANGE_SECURITYGROUP_50");
            menuItem.Click += new EventHandler(menuItemScreenChangeSecurityGroupClick);
            menuItem.BeginGroup = true;
            // Changing the security group needs security functions switched on, and either no
            // active screen or an active screen that is not a password input screen. With security
            // on and a password input screen active, the item is disabled. With security off, it
            // is disabled in every case.
            menuItem.Enabled = (WNVManager.Default.ActiveScreen == null ||
                               !WindOINV3.CDC.Helper.IsPasswordInputScreen(WNVManager.Default.ActiveScreen.GetComponent()))
                               && WindOINV3.CDC.UserManagerCDC.Instance.UseSecurityFunctions;
            screenMainMenu.SubItems.Add(menuItem);

            // Each Add helper replaces menuItem with a new submenu header and fills its children,
            // and the caller adds that header. Drawing images come from the NVDrawing resources,
            // and the part submenus use the NVPartObjects resources.
            AddDrawingItems(ref menuItem, resources);
            screenMainMenu.SubItems.Add(menuItem);
            resources = new ComponentResourceManager(typeof(NVPartObjects));
            AddButtonsItems(ref menuItem, resources);
            screenMainMenu.SubItems.Add(menuItem);

            AddLampsItems(ref menuItem, resources);
            screenMainMenu.SubItems.Add(menuItem);

            AddDataDisplaysItems(ref menuItem, resources);
            screenMainMenu.SubItems.Add(menuItem);

            AddChartsItems(ref menuItem, resources);
            screenMainMenu.SubItems.Add(menuItem);

            AddCommentsItems(ref menuItem, resources);
            screenMainMenu.SubItems.Add(menuItem);

            // The finished menu is bound to the active screen's DrawSite, so it pops up on that
            // screen's drawing surface.
            screenContextMenuBar.SetContextMenuEx(WNVManager.Default.ActiveScreen.DrawSite, screenMainMenu);
        }

        /// <summary>
        /// Import failures are logged rather than thrown out of the menu click handler.
        /// </summary>
        private void menuItem_ImportNVMetafile_Click(object sender, EventArgs e)
        {
            try
            {
                ImportNVMetaFile();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The localized string for the key is used as both the item's name and its displayed text,
        /// and a new item replaces whatever the caller's variable held.
        /// </summary>
        private void SetMenuItem(ref ButtonItem menuItem, string name)
        {
            menuItem = new ButtonItem(XMLResourceManager.Default.GetMLString(name), XMLResourceManager.Default.GetMLString(name));
        }

        /// <summary>
        /// The resource must be either an Image or an Icon. An Image is scaled directly, and
        /// anything else is cast to Icon and converted. Both paths produce a 16x16 bitmap, and a
        /// resource of any other type makes the cast throw.
        /// </summary>
        private void SetImageOfMenuItem(ref ButtonItem menuItem, ComponentResourceManager resources, string imagename)
        {
            if (resources.GetObject(imagename) is Image)
            {
                menuItem.Image = new Bitmap((Image)resources.GetObject(imagename), 16, 16);
            }
            else
            {
                menuItem.Image = new Bitmap(((Icon)resources.GetObject(imagename)).ToBitmap(), 16, 16);
            }
        }

        /// <summary>
        /// Fills the Drawings submenu. Most shapes are direct items. A nested equilateral-polygon
        /// submenu holds the triangle, diamond, pentagon, hexagon and octagon. Every leaf item is
        /// routed to DrawSelectedComponent.
        /// </summary>
        private void AddDrawingItems(ref ButtonItem menuItem, ComponentResourceManager resources)
        {
            ButtonItem newMenuItem = new ButtonItem();
            ButtonItem parentItem = new ButtonItem(); ;
            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_SCREEN_DRAWINGS_50");
            menuItem.BeginGroup = true;

            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_LINE_50");
            parentItem.Click += new EventHandler(DrawSelectedComponent);
            SetImageOfMenuItem(ref parentItem, resources, "btnWNVLine.Image");
            menuItem.SubItems.Add(parentItem);
            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_POLYLINE_50");
            parentItem.Click += new EventHandler(DrawSelectedComponent);
            SetImageOfMenuItem(ref parentItem, resources, "btnWNVPolyline.Image");
            menuItem.SubItems.Add(parentItem);
            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_PLOYGON_50");
            parentItem.Click += new EventHandler(DrawSelectedComponent);
            SetImageOfMenuItem(ref parentItem, resources, "btnWNVPolygon.Image");
            menuItem.SubItems.Add(parentItem);
            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_RECTANGLE_50");
            parentItem.Click += new EventHandler(DrawSelectedComponent);
            SetImageOfMenuItem(ref parentItem, resources, "btnWNVRectangle.Image");
            menuItem.SubItems.Add(parentItem);

            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_CIRCLE_50");
            parentItem.Click += new EventHandler(DrawSelectedComponent);
            SetImageOfMenuItem(ref parentItem, resources, "btnWNVCircle.Image");
            menuItem.SubItems.Add(parentItem);

            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_ARC_50");
            parentItem.Click += new EventHandler(DrawSelectedComponent);
            SetImageOfMenuItem(ref parentItem, resources, "btnWNVArc.Image");
            menuItem.SubItems.Add(parentItem);

            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_PIE_50");
            parentItem.Click += new EventHandler(DrawSelectedComponent);
            SetImageOfMenuItem(ref parentItem, resources, "btnWNVPie.Image");
            menuItem.SubItems.Add(parentItem);

            // This item gets no Click handler and serves only as the parent of the polygon shapes.
            // It is added to the submenu only after all its children are attached.
            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_EQUILATERALPOLYGON_50");

            SetMenuItem(ref newMenuItem, "WNV_CONTEXTMENU_SCREEN_TRIANGLE_50");
            SetImageOfMenuItem(ref newMenuItem, resources, "btnWNVTriangle.Image");
            newMenuItem.Click += new EventHandler(DrawSelectedComponent);
            parentItem.SubItems.Add(newMenuItem);

            SetMenuItem(ref newMenuItem, "WNV_CONTEXTMENU_SCREEN_DIAMOND_50");
            SetImageOfMenuItem(ref newMenuItem, resources, "btnWNVDiamond.Image");
            newMenuItem.Click += new EventHandler(DrawSelectedComponent);
            parentItem.SubItems.Add(newMenuItem);

            SetMenuItem(ref newMenuItem, "WNV_CONTEXTMENU_SCREEN_PENTAGON_50");
            SetImageOfMenuItem(ref newMenuItem, resources, "btnWNVPentagon.Image");
            newMenuItem.Click += new EventHandler(DrawSelectedComponent);
            parentItem.SubItems.Add(newMenuItem);

            SetMenuItem(ref newMenuItem, "WNV_CONTEXTMENU_SCREEN_HEXAGON_50");
            SetImageOfMenuItem(ref newMenuItem, resources, "btnWNVHexagon.Image");
            newMenuItem.Click += new EventHandler(DrawSelectedComponent);
            parentItem.SubItems.Add(newMenuItem);

            SetMenuItem(ref newMenuItem, "WNV_CONTEXTMENU_SCREEN_OCTAGON_50");
            SetImageOfMenuItem(ref newMenuItem, resources, "btnWNVOctagon.Image");
            newMenuItem.Click += new EventHandler(DrawSelectedComponent);
            parentItem.SubItems.Add(newMenuItem);

            menuItem.SubItems.Add(parentItem);


            // The Fill item appears only when the current OI type reports fill support, so the
            // menu's length depends on the device type.
            if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSupportFill())
            {
                SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_FILL_50");
                parentItem.Click += new EventHandler(DrawSelectedComponent);
                SetImageOfMenuItem(ref parentItem, resources, "btnWNVFill.Image");
                menuItem.SubItems.Add(parentItem);
            }

            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_PICTURE_50");
            parentItem.Click += new EventHandler(DrawSelectedComponent);
            SetImageOfMenuItem(ref parentItem, resources, "btnWNVPicture.Image");
            menuItem.SubItems.Add(parentItem);

            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_TEXT_50");
            SetImageOfMenuItem(ref parentItem, resources, "btnWNVText.Image");
            parentItem.Click += new EventHandler(DrawSelectedComponent);
            menuItem.SubItems.Add(parentItem);
        }

        /// <summary>
        /// Fills the Buttons submenu, whose header icon comes from the project resources. Keypad
        /// starts a new group. Selector switch and potentiometer appear only when the current OI
        /// type supports them.
        /// </summary>
        private void AddButtonsItems(ref ButtonItem menuItem, ComponentResourceManager resources)
        {
            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_SCREEN_BUTTONS_50");


            menuItem.Image = new Bitmap(WINDLDR.Properties.Resources.Buttons16, 16, 16);
            
            ButtonItem parentItem = new ButtonItem();
            // The resources parameter is replaced by a new NVPartObjects resource manager. Because
            // the parameter is not passed by ref, the caller's variable is unaffected.
            resources = new ComponentResourceManager(typeof(NVPartObjects));

            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_BITBUTTON_50");
            parentItem.Click += new EventHandler(DrawSelectedComponent);
            SetImageOfMenuItem(ref parentItem, resources, "btnWNVBitButton.Image");
            menuItem.SubItems.Add(parentItem);
            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_WORDBUTTON_50");
            parentItem.Click += new EventHandler(DrawSelectedComponent);
            SetImageOfMenuItem(ref parentItem, resources, "btnWNVWordButton.Image");
            menuItem.SubItems.Add(parentItem);

            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_GOTOSCREEN_50");
            parentItem.Click += new EventHandler(DrawSelectedComponent);
            SetImageOfMenuItem(ref parentItem, resources, "btnWNVGotoScreen.Image");
            menuItem.SubItems.Add(parentItem);

            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_PRINTBUTTON_50");
            parentItem.Click += new EventHandler(DrawSelectedComponent);
            SetImageOfMenuItem(ref parentItem, resources, "btnWNVPrint.Image");
            menuItem.SubItems.Add(parentItem);

            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_KEYBUTTON_50");
            parentItem.Click += new EventHandler(DrawSelectedComponent);
            SetImageOfMenuItem(ref parentItem, resources, "btnWNVKey.Image");
            menuItem.SubItems.Add(parentItem);

            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_MULTIBUTTON_50");
            parentItem.Click += new EventHandler(DrawSelectedComponent);
            SetImageOfMenuItem(ref parentItem, resources, "btnWNVMulti.Image");
            menuItem.SubItems.Add(parentItem);

            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_KEYPAD_50");
            parentItem.Click += new EventHandler(DrawSelectedComponent);
            parentItem.BeginGroup = true;
            SetImageOfMenuItem(ref parentItem, resources, "btnWNVKeyPad.Image");
            menuItem.SubItems.Add(parentItem);

            if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSupportSelectorSwitch())
            {
                SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_SELECTORSWITCH_50");
                parentItem.Click += new EventHandler(DrawSelectedComponent);
                parentItem.BeginGroup = true;
                SetImageOfMenuItem(ref parentItem, resources, "btnWNVSelectorSwitch.Image");
                menuItem.SubItems.Add(parentItem);
            }

            if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSupportPotentiometer())
            {
                SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_POTENTIOMETER_50");
                parentItem.Click += new EventHandler(DrawSelectedComponent);
                SetImageOfMenuItem(ref parentItem, resources, "btnWNVPotentiometer.Image");
                menuItem.SubItems.Add(parentItem);
            }
        }

        /// <summary>
        /// Fills the Lamps submenu with the pilot lamp and multi-state lamp. Their images come from
        /// the caller's resources, which are the NVPartObjects resources at this point.
        /// </summary>
        private void AddLampsItems(ref ButtonItem menuItem, ComponentResourceManager resources)
        {
            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_SCREEN_LAMPS_50");

            menuItem.Image = new Bitmap(WINDLDR.Properties.Resources.Lamps16, 16, 16);
            ButtonItem parentItem = new ButtonItem();
            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_PILOTLAMP_50");
            parentItem.Click += new EventHandler(DrawSelectedComponent);
            SetImageOfMenuItem(ref parentItem, resources, "btnWNVPilotLamp.Image");
            menuItem.SubItems.Add(parentItem);

            SetMenuItem(ref parentItem, "WNV_CONTEXTMENU_SCREEN_MULTISELECTLAMP_50");
            parentItem.Click += new EventHandler(DrawSelectedComponent);
            SetImageOfMenuItem(ref parentItem, resources, "btnWNVMultiStateLamp.Image");
            menuItem.SubItems.Add(parentItem);
        }
        #endregion //Mouse Functions
    }
}
