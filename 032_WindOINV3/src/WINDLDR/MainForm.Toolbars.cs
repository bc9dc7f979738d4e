/*
 * Handles the main ribbon form's toolbar, Quick Access Toolbar, help and document-tab events, and
 * manages its docked tool windows. Ribbon buttons mostly hand numeric command codes to
 * MainController. Quick Access Toolbar key tips are renumbered by walking the toolbar items and
 * feeding a running counter to CalculateKeyTipValue. Dock windows are mapped between the Toolbars
 * enum and their DockContainerItem fields by GetToolbarDockContainer and GetToolbarType.
 * ShowHideToolbar and ShowHideDockContainer change a window's visibility.
 * DockContainerItem_VisibleChanged then adjusts the owning Bar and calls SynchronizeWindowStatus,
 * which copies each window's visibility into the ribbon buttons' checked states; layout saving and
 * patching of the saved layout XML close the file.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using CommonClasses;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using FBDScreenManager;


using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

using TCE;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;

using WindLDR.Global;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WINDLDR.NV3UserControls.Home;

using WindLDR.Serialization;
using WindLDR.UserControls;
using WindOINV3;
using WindOINV3.Common;
using WindOINV3.Windows;
using WindOINV4.NV4Converter;
using WindOINV4.WCFNetNamedPipeService;
using WindOINV4.WindLDRManager;
using WindOINV4.WNVHelp;
using GartaVan;
using WNV = TALVINIA.WNV;
using Clipboard = System.Windows.Forms.Clipboard;
using Timer = System.Windows.Forms.Timer;
using System.Reflection.Emit;
using System.Resources;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WINDLDR
{
    /// <summary>
    /// This class holds the MDI Parent Form
    /// </summary>
    public partial class MainForm : Office2007RibbonForm, IObserver, INVServerToWindLDR
    {
        #region Events

        // Method to re-calculate the undo count only when mouse enter on the Undo menu item.
        private void btnUndo_MouseEnter(object sender, EventArgs e)
        {
            // Undo state is worked out only for a ladder page (an FBD page is edited in the same
            // mode), and only for ladder or simulation mode.
            if (!(this.GetActiveDocument() is LadderEditorPage))
                return;

            // Simulation mode is included with ladder mode because the undo stack is read for
            // both; any other editor mode leaves the button untouched.
            if (this.EditorMode == EnumEditorMode.Ladder || this.EditorMode == EnumEditorMode.Simulation)
            {
                // The cast holds because the type check above already returned for every other
                // kind of active document; DiagramID is the key the screen manager uses to find
                // that page's undo stack.
                int diagramID = ((LadderEditorPage)this.GetActiveDocument()).DiagramID;

                // Each diagram keeps its own undo stack, so switching pages changes what the Undo
                // button reflects the next time the mouse enters it.
                IStack undoStack = this.ScreenManager.GetUndoStack(diagramID);
                this.EnableDisableUndoRedoMenuItem(this.btnUndo, undoStack, undoResourceKey);
            }
        }

        /// <summary>
        /// This function will handle the click event and display the Options dialog.
        /// </summary>
        private void buttonOptions_Click(object sender, EventArgs e)
        {
            // Any exception from the overlay, the command or the focus calls is only logged, so a
            // failure never leaves this click handler.
            try
            {
                // The overlay call comes before the command is issued.
                this.OverLayScreenShowOnViewTab();
                MainController.Instance.ExcuteFileMenuCommand(9024);
                // Focus goes to the status bar first and then, when a screen is open, to that
                // screen's drawing surface, so with an open screen focus ends on the drawing
                // surface rather than on the ribbon.
                mainForm.mainWNVStatusBar.Focus();
                if (WindOINV3.WNVManager.Default.ActiveScreen != null)
                {
                    WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.Focus();
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnPrint_ExpandChange(object sender, EventArgs e)
        {
            // The popup is sized only while expanding; collapsing needs no adjustment.
            if (this.btnPrint.Expanded)
            {
                // The print panel is made 5 pixels narrower and shorter than the recent-files menu
                // area and opened at that area's location, so it covers it; for example, a 400 by
                // 300 area gives a 395 by 295 panel.
                this.itemContainerPrint.MinimumSize = new Size((this.menuFileMRU.DisplayRectangle.Width) - 5, (this.menuFileMRU.DisplayRectangle.Height) - 5);
                this.btnPrint.PopupLocation = this.menuFileMRU.DisplayRectangle.Location;
            }
        }

        private void btnAboutWNV_Click(object sender, EventArgs e)
        {
            try
            {
                // The trial state is passed to the dialog, and showing it modally with this form
                // as owner keeps it centred on and blocking the main window until closed.
                WindOINV4.CommonDialog.AboutDialog aboutDialog = new WindOINV4.CommonDialog.AboutDialog(ApplicationTrial);
                aboutDialog.ShowDialog(this);
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }



        public void SetHelpButtonsForSelectedPLC(EnumPLCTypes plcType)
        {
            GlobalFunctions.IsFT1ADisplay(plcType);
            var programType = GlobalFunctions.ProgramType;
        }

        public void SetHelpButtonsState(bool visibleFlag)
        {
        }

        private void ribbonMain_BeforeQatCustomizeDialog(object sender, QatCustomizeDialogEventArgs e)
        {

            // Setting Cancel suppresses the ribbon's built-in customize dialog; instead, the
            // customize-tab flag is set on MainController before the command is issued.
            e.Cancel = true;
            MainController.Instance.WindLDROptionsCustomizeTab = true;
            MainController.Instance.ExcuteFileMenuCommand(9024);
        }

        public string AssignKeyTipsToQATItems()
        {
            // The counter holds the next key tip number to hand out and advances only when an item
            // actually receives a tip.
            int keytipsCounter = 1;
            int qatItemsCount = 0;
            string keyTip = string.Empty;

            // Index 0 of the toolbar is never given a key tip, because the loop starts at 1.
            qatItemsCount = ribbonMain.QuickToolbarItems.Count;
            // The loop runs one step past the last index, and the condition below blocks
            // assignment on that step, so the final pass only computes the next free tip. With
            // four items whose indices 1 to 3 are all ButtonItems, they get 1, 2 and 3, and the
            // method returns 4.
            for (int qatIndex = 1; qatIndex <= qatItemsCount; qatIndex++)
            {
                keyTip = this.CalculateKeyTipValue(keytipsCounter);

                // The type is compared by full name, so only exact ButtonItem instances count and
                // subclasses are skipped. An empty tip, once the counter passes 44, stops further
                // assignment and leaves the counter where it is.
                if (qatIndex < qatItemsCount && !string.IsNullOrEmpty(keyTip) &&
                    ribbonMain.QuickToolbarItems[qatIndex].GetType().ToString().Equals(typeof(ButtonItem).ToString()))
                {
                    ribbonMain.QuickToolbarItems[qatIndex].KeyTips = keyTip;
                    //remove the stretch property from the QAT item as keytips is not displayed for stretchable items
                    ribbonMain.QuickToolbarItems[qatIndex].Stretch = false;
                    ++keytipsCounter;
                }
            }
            // The returned tip is the one computed on the last pass, that is the next unused tip.
            // With an empty toolbar the loop never runs and an empty string is returned.
            return keyTip;
        }

        /// <summary>
        /// This overload renumbers the remaining items while leaving out the item about to be
        /// removed, so the tips stay consecutive after removal.
        /// </summary>
        private int AssignKeyTipsToQATItems(BaseItem skipItem)
        {
            int keytipsCounter = 1;
            int qatItemsCount = 0;
            string keyTip = string.Empty;
            qatItemsCount = ribbonMain.QuickToolbarItems.Count;
            // Unlike the other overload this loop stops at the last index and has no empty-tip
            // check, so items beyond the 44th are assigned an empty tip.
            for (int qatIndex = 1; qatIndex < qatItemsCount; qatIndex++)
            {
                keyTip = this.CalculateKeyTipValue(keytipsCounter);

                // The skipped item is matched by Name, so any other toolbar item with the same
                // name is skipped too.
                if (qatIndex < qatItemsCount && !ribbonMain.QuickToolbarItems[qatIndex].Name.Equals(skipItem.Name) &&
                    ribbonMain.QuickToolbarItems[qatIndex].GetType().ToString().Equals(typeof(ButtonItem).ToString()))
                {
                    ribbonMain.QuickToolbarItems[qatIndex].KeyTips = keyTip;
                    //remove the stretch property from the QAT item as keytips is not displayed for stretchable items
                    ribbonMain.QuickToolbarItems[qatIndex].Stretch = false;
                    ++keytipsCounter;
                }
            }
            // The return value is the next unused counter value; the removal handler ignores it.
            return keytipsCounter;
        }

        /// <summary>
        /// Converts a 1-based counter into a key tip string: counters 1 to 9 give their own digit,
        /// 10 to 18 give "0" plus a digit counting down, 19 to 44 give "0" plus a letter, and
        /// anything larger gives no tip.
        /// </summary>
        private string CalculateKeyTipValue(int keytipsCounter)
        {
            string keyTip = string.Empty;

            // Only positive counters are passed in here, since both callers start at 1.
            if (keytipsCounter <= 9)
            {
                keyTip = keytipsCounter.ToString();
            }
            else if (keytipsCounter > 9 && keytipsCounter <= 18)
            {
                // The second digit counts down from 9, so counter 10 gives "09", 11 gives "08" and
                // 18 gives "01".
                Int32 preambleValue = (10 - (keytipsCounter - 9));
                keyTip = ("0" + preambleValue.ToString());
            }
            else if (keytipsCounter > 18 && keytipsCounter <= 44)
            {
                // The letter starts at 'A' (code 65) for counter 19, so 20 gives "0B" and 44 gives
                // "0Z" (code 90), which is why 44 is the upper bound.
                Char postambleChar = (Char)(65 + (keytipsCounter - 19));
                keyTip = ("0" + postambleChar.ToString());
            }
            else if (keytipsCounter > 44)
            {
                // Past 44 no key tip is produced, and the first overload then stops assigning
                // tips.
                keyTip = string.Empty;
            }
            return keyTip;
        }

        /// <summary>
        /// The item being added gets the next free tip, which the first overload returns after
        /// numbering the items already on the toolbar.
        /// </summary>
        private void ribbonMain_BeforeAddItemToQuickAccessToolbar(object sender, RibbonCustomizeEventArgs e)
        {
            ((BaseItem)e.ContextObject).KeyTips = this.AssignKeyTipsToQATItems();
        }


        private void RibbonMain_BeforeRemoveItemFromQuickAccessToolbar(object sender, RibbonCustomizeEventArgs e)
        {
            // Exceptions during removal are logged, and the removal then goes ahead with whatever
            // tips were already assigned.
            try
            {
                object contextObject = e.ContextObject;
                // Removing an expanded popup item is refused, so its open popup is not torn away
                // from under the user.
                if (contextObject is PopupItem &&
                    (contextObject as PopupItem).Expanded)
                {
                    e.Cancel = true;
                }
                else
                {
                    // The remaining items are renumbered before the item leaves the toolbar, with
                    // the departing item excluded from the count.
                    this.AssignKeyTipsToQATItems((BaseItem)contextObject);
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnWindLDRNewFeatures_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand(9009);
        }

        private void btnCheckUpdates_Click(object sender, EventArgs e)
        {
            GlobalFunctions.LaunchUpgradeCheck(true);
        }

        private void ribbonMain_AfterRibbonPanelPopupClose(object sender, EventArgs e)
        {
            // After a ribbon panel popup closes, focus is put back on the ribbon itself.
            this.ActiveControl = this.MainRibbon;
        }

        #endregion Events

        #region Methods

        /// <summary>
        /// This function enables/disables all common shortcuts
        /// in all ladder and FBD editors.
        /// </summary>
        /// <param name="state"></param>
        public void EnableDisableCommonShortcuts(bool state)
        {
            // The argument is inverted before it is passed on, so calling this with true hands
            // false to the TCE manager.
            TCE.TCEManager.Instance.EnableDisableShorCuts(!state);
        }

        /// <summary>
        /// Instance Property used to implemnet the singleton pattern.
        /// </summary>
        public static MainForm Instance
        {
            get
            {
                // Returns the static mainForm field, which can still be null while the form is
                // being constructed, as DockContainerItem_VisibleChanged checks.
                return mainForm;
            }
        }

        /// <summary>
        /// This function returns the DockContainerItem Object reference based on the specified toolbar.
        /// </summary>
        /// <param name="window"></param>
        /// <returns></returns>
        private DockContainerItem GetToolbarDockContainer(Toolbars window)
        {
            // The grid list is cleared on every lookup, so it holds items only straight after a
            // WNVGrid request and is emptied by any other lookup, including GetToolbarVisibility.
            WNVGridList.Clear();
            DockContainerItem item = null;

            // Enum values that have no case below, such as None, return null.
            switch (window)
            {
                case Toolbars.TagCommentEditor:
                    item = dockTagCommentEditor;
                    break;

                case Toolbars.CrossReference:
                    item = dockCrossReferenceWindow;
                    break;

                case Toolbars.InfoWindow:
                    item = dockInfoWindow;
                    break;

                case Toolbars.Toolbox:
                    item = dockToolBoxWindow;
                    break;

                case Toolbars.ProjectWindow:
                    item = dockProjectWindow;
                    break;

                case Toolbars.PropertySheet:
                    item = dockPropertyEditor;
                    break;

                case Toolbars.UserDefinedMacroSheet:
                    item = dockUserDefinedMacroSheet;
                    break;

                case Toolbars.WNVProjectWindow:
                    item = dockContainerProjectWindow;
                    break;

                // WNVGrid has no single container: its items are collected into WNVGridList and
                // the method returns null for it.
                case Toolbars.WNVGrid: // Collecting the docked grid windows
                    foreach (DockContainerItem dockedItem in wnvBar.Items)
                    {
                        WNVGridList.Add(dockedItem);
                    }
                    break;

                case Toolbars.WNVObjectList:
                    item = dockContainerObjectList;
                    break;

                case Toolbars.WNVSearchWindow:
                    item = dockContainerSearch;
                    break;

                case Toolbars.WNVPartList:
                    item = dockContainerPartList;
                    break;

                case Toolbars.WNVScreenDiagram:
                    item = dockContainerScreenDiagram;
                    break;

                case Toolbars.WNVScreenList:
                    item = dockContainerScreenList;
                    break;

                case Toolbars.WNVToolBox:
                    item = dockContainerToolBox;
                    break;

                // The tag comment editor and cross-reference entries of the panel editor resolve
                // to the same toolbox container as WNVToolBox.
                case Toolbars.WNVTCE:
                    item = dockContainerToolBox;
                    break;

                case Toolbars.WNVCRW:
                    item = dockContainerToolBox;
                    break;

                case Toolbars.WNVInfoWindow:
                    item = dockContainerInfoWindow;
                    break;

                case Toolbars.WNVCompareProject:
                    item = dockContainerCompareProject;
                    break;
            }

            return item;
        }

        /// <summary>
        /// This function returns the enum Toolbar type for the specified object.
        /// </summary>
        /// <param name="dockContainerItem"></param>
        /// <returns></returns>
        private Toolbars GetToolbarType(DockContainerItem dockContainerItem)
        {
            // A null item maps to None, and so does any item that none of the comparisons below
            // match.
            if (dockContainerItem == null)
            {
                return Toolbars.None;
            }

            // This is the reverse of GetToolbarDockContainer, but it is not an exact mirror:
            // dockContainerGrid maps back to WNVGrid, and dockContainerToolBox maps only to
            // WNVToolBox, never to WNVTCE or WNVCRW.
            if (dockContainerItem.Equals(dockCrossReferenceWindow))
            {
                return Toolbars.CrossReference;
            }
            else if (dockContainerItem.Equals(dockTagCommentEditor))
            {
                return Toolbars.TagCommentEditor;
            }
            else if (dockContainerItem.Equals(dockInfoWindow))
            {
                return Toolbars.InfoWindow;
            }
            else if (dockContainerItem.Equals(dockToolBoxWindow))
            {
                return Toolbars.Toolbox;
            }
            else if (dockContainerItem.Equals(dockProjectWindow))
            {
                return Toolbars.ProjectWindow;
            }
            else if (dockContainerItem.Equals(dockPropertyEditor))
            {
                return Toolbars.PropertySheet;
            }
            else if (dockContainerItem.Equals(dockUserDefinedMacroSheet))
            {
                return Toolbars.UserDefinedMacroSheet;
            }
            else if (dockContainerItem.Equals(dockContainerProjectWindow))
            {
                return Toolbars.WNVProjectWindow;
            }
            else if (dockContainerItem.Equals(dockContainerObjectList))
            {
                return Toolbars.WNVObjectList;
            }
            else if (dockContainerItem.Equals(dockContainerSearch))
            {
                return Toolbars.WNVSearchWindow;
            }
            else if (dockContainerItem.Equals(dockContainerPartList))
            {
                return Toolbars.WNVPartList;
            }
            else if (dockContainerItem.Equals(dockContainerScreenDiagram))
            {
                return Toolbars.WNVScreenDiagram;
            }
            else if (dockContainerItem.Equals(dockContainerScreenList))
            {
                return Toolbars.WNVScreenList;
            }
            else if (dockContainerItem.Equals(dockContainerToolBox))
            {
                return Toolbars.WNVToolBox;
            }
            else if (dockContainerItem.Equals(dockContainerGrid))
            {
                return Toolbars.WNVGrid;
            }
            else if (dockContainerItem.Equals(dockContainerInfoWindow))
            {
                return Toolbars.WNVInfoWindow;
            }
            else if (dockContainerItem.Equals(dockContainerCompareProject))
            {
                return Toolbars.WNVCompareProject;
            }
            return Toolbars.None;
        }

        /// <summary>
        /// This function shows/hides the specified Toolbar instance.
        /// </summary>
        /// <param name="window"></param>
        /// <param name="show"></param>
        internal void ShowHideToolbar(Toolbars window, bool show)
        {
            // Values with no case here, such as None, change no window but still reach the focus
            // step at the end.
            switch (window)
            {
                case Toolbars.InfoWindow:
                    {
                        // The panel editor's info window in its mode, the ladder editor's own in the ladder mode.
                        this.ShowHideDockContainer(WindOINV3.WNVManager.Default.IsWNV4 ? Toolbars.WNVInfoWindow : window, show);
                        break;
                    }
                case Toolbars.TagCommentEditor:
                case Toolbars.CrossReference:
                case Toolbars.Toolbox:
                case Toolbars.ProjectWindow:
                case Toolbars.PropertySheet:
                case Toolbars.UserDefinedMacroSheet:
                    {
                        // The ladder editor's windows go straight to the container lookup.
                        this.ShowHideDockContainer(window, show);
                        break;
                    }
                case Toolbars.WNVGrid:
                case Toolbars.WNVProjectWindow:
                case Toolbars.WNVScreenList:
                case Toolbars.WNVPartList:
                case Toolbars.WNVObjectList:
                case Toolbars.WNVScreenDiagram:
                case Toolbars.WNVToolBox:
                case Toolbars.WNVTCE:
                case Toolbars.WNVCRW:
                case Toolbars.WNVInfoWindow:
                case Toolbars.WNVCompareProject:
                case Toolbars.WNVSearchWindow:
                    {
                        // The panel editor's windows also go straight through, including WNVGrid,
                        // for which the container lookup yields null and so nothing is shown or
                        // hidden.
                        this.ShowHideDockContainer(window, show);
                    }
                    break;
            }
            // Win32 focus is handed back to the active document's window after every call, so
            // opening or closing a tool window does not leave keyboard focus in it.
            if (GetActiveDocument() != null)
                User32.SetFocus(GetActiveDocument().Handle);
        }

        /// <summary>
        /// This function returns the visibility status of a specified Toolbars instance.
        /// </summary>
        /// <param name="toolbarWindow"></param>
        /// <returns></returns>
        internal bool GetToolbarVisibility(Toolbars toolbarWindow)
        {
            bool visibility = false;
            // WNVGrid and unmapped values give a null container and therefore report false; the
            // lookup also clears WNVGridList.
            DockContainerItem item = GetToolbarDockContainer(toolbarWindow);
            if (item != null)
                visibility = item.Visible;
            return visibility;
        }

        /// <summary>
        /// This function is called when a different dock tab page is selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainBarManager_DockTabChange(object sender, DockTabChangeEventArgs e)
        {
            Bar bar = sender as Bar;
            // Events from a sender that is not a Bar, or that carry no new tab, are ignored.
            if (bar == null || e.NewTab == null)
                return;

            // The bar's caption follows its selected tab, and currentDockContainerItem records the
            // most recently selected tab for later use.
            bar.Text = e.NewTab.Text;

            currentDockContainerItem = (DockContainerItem)e.NewTab;
        }

        /// <summary>
        /// This function sets the focus to the specified dock container on bar type.
        /// </summary>
        /// <param name="currentDockContainerItem"></param>
        public void SetCurrentBar(DockContainerItem currentDockContainerItem)
        {
            // The item must not be null: a null item maps to None, and its Visible property is
            // then read.
            Toolbars type = GetToolbarType(currentDockContainerItem);

            // Only when running under the WNV3 invoker does a hidden item stay hidden; in every
            // other case the item is made visible below.
            if (!currentDockContainerItem.Visible && GlobalFunctions.ApplicationInvoker == TALVINIAApplications.WNV3)
            {
                this.ShowHideDockContainer(type, false);
                return;
            }

            //In some Scenarios, when we close window using controlbox, above code will make the windows visible to false.
            //Setting it again to true.
            this.ShowHideDockContainer(type, true);
        }

        private void mainBarManager_BarClosing(object sender, BarClosingEventArgs e)
        {
            Bar bar = sender as Bar;
            if (bar == null)
                return;

            // While the bar still has visible tabs, closing it only hides the selected tab,
            // re-lays out the dock site and the bar, and cancels the close so the other tabs
            // remain; with no visible tabs the close goes through.
            if (bar.VisibleItemCount > 0)
            {
                bar.SelectedDockContainerItem.Visible = false;
                dockSite6.RecalcLayout();
                bar.RecalcLayout();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// This function shows/hides the instance of the specified container item.
        /// </summary>
        /// <param name="dockContainerItem"></param>
        public void ShowHideWNVGridDockContainer(Toolbars window, bool show)
        {
            DockContainerItem item;
            // The lookup's result is not used by the loop below; its only effect is on
            // WNVGridList.
            item = GetToolbarDockContainer(window);
            // Every item docked in wnvBar is shown or hidden, whatever window is passed in.
            foreach (DockContainerItem dockedItem in wnvBar.Items)
            {
                if (dockedItem != null)
                {
                    Bar dockBar = dockedItem.ContainerControl as Bar;
                    // When showing an item on an auto-hide bar, AutoHideVisible is set to false
                    // here, the opposite of what ShowHideDockContainer sets.
                    if (dockBar.AutoHide && show == true)
                    {
                        dockedItem.Visible = show;
                        dockBar.AutoHideVisible = false;
                    }
                    else
                    {
                        dockedItem.Visible = show;
                    }
                    // The ribbon check states are resynchronised once per docked item rather than
                    // once after the loop.
                    this.SynchronizeWindowStatus();
                }
            }
        }

        /// <summary>
        /// This function shows/hides the instance of the specified container item.
        /// </summary>
        /// <param name="dockContainerItem"></param>
        internal void ShowHideDockContainer(Toolbars window, bool show)
        {
            DockContainerItem item;
            item = GetToolbarDockContainer(window);
            // A null container, as for WNVGrid or None, leaves everything unchanged.
            if (item != null)
            {
                Bar dockBar = item.ContainerControl as Bar;
                // On an auto-hide bar, showing the item also slides the bar out via
                // AutoHideVisible; hiding only clears the item's Visible.
                if (dockBar.AutoHide && show == true)
                {
                    item.Visible = show;
                    dockBar.AutoHideVisible = true;
                }
                else
                {
                    item.Visible = show;
                }
                // Showing also selects the item, which brings its tab to the front of a tabbed
                // bar.
                if (show)
                {
                    item.Selected = true;

                }
            }
        }

        /// <summary>
        /// This function selects the specified window on top.
        /// </summary>
        /// <param name="window"></param>
        private void ShowSelectedWindowOnTop(Toolbars window)
        {
            // The window must map to a container: a null result, as for WNVGrid, would fail on the
            // next line.
            DockContainerItem item = GetToolbarDockContainer(window);

            item.Selected = true;
        }

        /// <summary>
        /// This function will expand/shrink the TagEditor Panel dock container size.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TagEditorPanelDockContainer_SizeChanged(object sender, EventArgs e)
        {
            // The editor is resized only while its dock item is visible, and is kept 5 pixels
            // smaller than the panel in each direction; for example, a 300 by 200 panel gives a
            // 295 by 195 editor.
            if (this.dockTagCommentEditor.Visible)
            {
                this.tagCommentEditorWindow.Size = new System.Drawing.Size((this.TagEditorPanelDockContainer.Size.Width - 5), (this.TagEditorPanelDockContainer.Size.Height - 5));
            }
        }

        /// <summary>
        /// This function handles the visible property changed event
        /// of the DockContainerItem class and subsequently adjusts the
        /// visibility of the owner Bar container.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DockContainerItem_VisibleChanged(object sender, EventArgs e)
        {
            // The Windows Forms designer also raises this event, and all of the logic below is
            // skipped there.
            if (base.DesignMode)
                return;

            DockContainerItem item = sender as DockContainerItem;
            // Not while the form is being made: the constructor's ribbon setup shows or hides the macro sheet's
            // dock item before the program holds the form as its main form.
            if (isChangeDockTabControl && mainForm != null)
            {
                // When the flag is set, every tab of wnvBar's tab control is cleared, repeating
                // until the count reaches zero, and then every item of wnvBar is removed.
                if (mainForm.wnvBar.DockTabControl != null)
                {
                    while (mainForm.wnvBar.DockTabControl.Tabs.Count > 0)
                        mainForm.wnvBar.DockTabControl.Tabs.Clear();

                    // Items are removed from the last index down, so each RemoveAt still points at
                    // a valid position as the collection shrinks.
                    for (int i = mainForm.wnvBar.Items.Count - 1; i >= 0; i--)
                        mainForm.wnvBar.Items.RemoveAt(i);

                }
            }

            //Setting Focus Bar
            Toolbars type = GetToolbarType(item);

            // Only items hosted in a Bar get the bar-level adjustments below; others go straight
            // to the status synchronisation.
            if (item.ContainerControl is Bar)
            {
                Bar barControl = item.ContainerControl as Bar;

                // When the last visible item of a bar goes away, the bar's auto-hide state is
                // stored under this window's type before the bar is hidden, so it can be restored
                // when an item reappears.
                if (barControl.VisibleItemCount == 0)
                {
                    this.StoreAutoHideState(type);
                    barControl.Hide();
                }
                else
                {
                    // A bar that is hidden but not auto-hidden is made visible again as soon as
                    // one of its items is visible.
                    if (!barControl.Visible && !barControl.AutoHide)
                    {
                        barControl.Visible = true;
                    }

                    // A visible count of exactly one, with this item visible, means this item has
                    // just brought back an empty bar, which is when the stored auto-hide state is
                    // restored.
                    if (item.Visible && barControl.VisibleItemCount == 1)
                    {
                        this.RestoreAutoHideState(type);
                    }

                    // While a layout is loading, the auto-hide slide state is left to the layout
                    // instead of following the item.
                    if (barControl.AutoHide && !IsLayoutLoading)
                    {
                        barControl.AutoHideVisible = item.Visible;
                    }
                    barControl.RecalcLayout();

                }

                // The tab is brought to the front only when an active screen exists, and any
                // failure is written to the console instead of being logged.
                if (item.Visible)
                {
                    // Show the selected window on top when there is an active screen.
                    try
                    {
                        if (WNVManager.ActiveScreen != null)
                        {
                            barControl.SelectedDockContainerItem = item;
                            // Setting the container bar text as it is useful in multiple scenarios.
                            barControl.Text = item.Text;
                        }

                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception when setting current Tab. \nError Message: " + ex.Message);
                    }
                }
            }

            // Runs on every visibility change, so the ribbon check buttons always reflect the dock
            // state after this handler.
            this.SynchronizeWindowStatus();

            // Hiding the project window clears its tree selection and updates the duplicate-screen
            // command so no command acts on a node the user can no longer see.
            if (type == Toolbars.WNVProjectWindow && !(item.Visible))
            {
                if (WindOINV3.WNVManager.Default.ProjectWindowTreeManager != null)
                {
                    WindOINV3.WNVManager.Default.ProjectWindowTreeManager.ProjectWindowTree.SelectedNode = null;
                    WindOINV3.WNVManager.Default.ProjectWindowTreeManager.EnableDisableDuplicateScreen();
                }
            }
            else if (type == Toolbars.WNVObjectList)
            {
                // The object list's toolbar buttons are disabled on any visibility change of that
                // window, both when it is shown and when it is hidden.
                ObjectListManager.Default.EnableDisableButtonsForQAT(false);
            }

            // Only a visible item has its dock location corrected; a hidden one is left where it
            // was.
            if (item.Visible)
            {
                CorrectDockContainerLocation(item);
            }

        }

        /// <summary>
        /// This function syncronizes the windows status in 
        /// the view tab and the quick access toolbar.
        /// </summary>
        private void SynchronizeWindowStatus()
        {
            // Writing the cross-reference visibility into the ladder preferences means the options
            // data follows the window, not only the ribbon button.
            WindLDROptions.WindLDROptionsData.LadderPreferences.DisplayCrossReferenceWindow =
              this.dockCrossReferenceWindow.Visible;

            // Each ribbon toggle button's checked state is set straight from its window's Visible
            // property, so a button is checked exactly when its window is shown.
            this.nvWorkSpace.ButtonWNVShowProjectWindow.Checked = this.dockContainerProjectWindow.Visible;
            this.nvWorkSpace.ButtonWNVShowObjectList.Checked = this.dockContainerObjectList.Visible;
            this.nvWorkSpace.ButtonWNVShowPartList.Checked = this.dockContainerPartList.Visible;
            this.nvWorkSpace.ButtonWNVShowScreenDiagram.Checked = this.dockContainerScreenDiagram.Visible;
            this.nvWorkSpace.ButtonWNVShowScreenList.Checked = this.dockContainerScreenList.Visible;
            this.nvWorkSpace.ButtonWNVToolBox.Checked = this.dockContainerToolBox.Visible;
            this.nvWorkSpace.ButtonWNVLDRToolBox.Checked = this.dockToolBoxWindow.Visible;
            this.nvWorkSpace.ButtonWNVProjectComparison.Checked = this.dockContainerCompareProject.Visible;
            this.nvWorkSpace.ButtonWNVShowInfoWindow.Checked = this.dockContainerInfoWindow.Visible;
            this.nvWorkSpace.ButtonWNVShowTCE.Checked = this.dockTagCommentEditor.Visible;
            this.nvWorkSpace.ButtonWNVShowCrossRef.Checked = this.dockCrossReferenceWindow.Visible;
            this.nvEditing.BtnSearch.Checked = this.dockContainerSearch.Visible;
        }

        /// <summary>
        /// This function enables/disable comparison window as required
        /// </summary>
        public void ShowComparisonResult()
        {
            // A visible comparison window is just brought to the front.
            if (dockContainerCompareProject.Visible)
            {
                ShowSelectedWindowOnTop(Toolbars.WNVCompareProject);
            }
            else
            {
                // The button's checked state is inverted to get the show flag. Because
                // SynchronizeWindowStatus keeps the button checked only while the window is
                // visible, a hidden window leaves the button unchecked, so this call shows it.
                ShowHideToolbar(Toolbars.WNVCompareProject, !nvWorkSpace.ButtonWNVProjectComparison.Checked);
            }

        }

        /// <summary>
        /// This function will beautify the document and show it with 
        /// the tabstrip control.
        /// </summary>
        /// <param name="document"></param>
        internal void ShowTabPage(LDRDocument document)
        {
            // In the ladder editor the document becomes an MDI child of this form and is shown; in
            // the panel editor the tab strip is hidden and the document is not shown as an MDI
            // child.
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                document.MdiParent = this;
            }
            else
            {
                this.tabStrip1.Visible = false;
            }

            // The panel editor shows documents with an empty title.
            if (WindOINV3.WNVManager.Default.IsWNV4)
                document.Text = "";

            // The document is maximised in both modes, and it is updated and activated in both as
            // well.
            document.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            if (!WindOINV3.WNVManager.Default.IsWNV4)
            {
                document.Show();
            }
            document.Update();
            document.Activate();

            // Tab synchronisation errors are logged and also written to the console, and the
            // document stays open.
            try
            {
                if (this.tabStripExtender1 != null)
                {
                    this.tabStripExtender1.SynchronizeTabs();
                    // The tab generator item is visible only in ladder and simulation modes;
                    // SyncronizeTab applies the same rule.
                    this.tabStripExtender1.VisibleTabGeneratorItem = (this.EditorMode == EnumEditorMode.Ladder || this.EditorMode == EnumEditorMode.Simulation);
                }

            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
                Console.WriteLine("Error in MainForm load: " + exception.Message);
            }
        }

        /// <summary>
        /// This function will find and return the document if it found.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        internal LadderEditorPage FindDocument(string text)
        {
            // Returns the first tab whose text matches exactly, with a case-sensitive comparison.
            // The result is null when no tab matches, or when the matching tab's control is not a
            // LadderEditorPage.
            foreach (TabItem tabItem in this.tabStrip1.Tabs)
            {
                if (tabItem.Text.Equals(text))
                {
                    return tabItem.AttachedControl as LadderEditorPage;
                }
            }
            return null;
        }

        /// <summary>
        /// This function will find and return the document if it found.
        /// </summary>
        /// <param name="diagramID"></param>
        /// <returns></returns>
        internal LDRDocument FindDocument(int diagramID)
        {
            LDRDocument document = null;

            // All MDI children are scanned without stopping at a match, so when several share the
            // ID the last one found is returned.
            foreach (Form form in this.MdiChildren)
            {
                if (form is LadderEditorPage)
                {
                    LadderEditorPage ladderEditor = form as LadderEditorPage;
                    if (ladderEditor.DiagramID.Equals(diagramID))
                    {
                        document = ladderEditor;
                    }
                }
                else if (form is FunctionalBlockDiagram)
                {
                    FunctionalBlockDiagram fbdEditor = form as FunctionalBlockDiagram;
                    if (fbdEditor.DiagramID.Equals(diagramID))
                    {
                        document = fbdEditor;
                    }
                }
                else
                {
                    LDRDocument newdocument = form as LDRDocument;
                    if (newdocument.DiagramID.Equals(diagramID))
                    {
                        document = newdocument;
                    }
                }
            }

            // In panel editor mode a new LDRDocument is built, and if its DiagramID already equals
            // the requested ID, it replaces any match found above.
            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                LDRDocument newdocument = new LDRDocument();
                if(newdocument.DiagramID.Equals(diagramID))
                {
                    document = newdocument;
                }
            }

            return document;
        }

        /// <summary>
        /// This function synhronizes the datagridview control position and tabstrip.
        /// </summary>
        public void SyncronizeTab()
        {
            // Unlike ShowTabPage, this has no null check on the extender and no exception
            // handling, so errors reach the caller.
            tabStripExtender1.SynchronizeTabs();
            this.tabStripExtender1.VisibleTabGeneratorItem = (this.EditorMode == EnumEditorMode.Ladder || this.EditorMode == EnumEditorMode.Simulation);
        }

        /// <summary>
        /// This function saves the layout of the WindLDR Parent Form.
        /// </summary>
        internal void SaveLayout()
        {
            // Which file the layout goes to depends on the editor mode: the panel editor's path or
            // the ladder serialiser's path.
            if (WindOINV3.WNVManager.Default.IsWNV4)
            {
                // When SaveInfoWindowStatus is false, this save is skipped and the flag is set
                // back to true, so only one save is suppressed and the next call writes the
                // layout.
                if (WindOINV3.WNVManager.Default.SaveInfoWindowStatus)
                {
                    this.mainBarManager.SaveLayout(WNVManager.Default.LayoutFilePath);
                }
                else
                {
                    WNVManager.Default.SaveInfoWindowStatus = true;
                }
            }
            else
            {
                this.mainBarManager.SaveLayout(LadderSerialiser.LayoutFilePath);
            }
        }

        private void UpdateLayoutWNV4()
        {
            // The saved layout is patched only when it lacks a search window item; otherwise the
            // file is neither changed nor rewritten.
            var doc = new System.Xml.XmlDocument();
            //File path of a file on your local ssytem
            doc.Load(WindOINV3.WNVManager.Default.LayoutFilePath);
            // The pattern looks for a self-closing item tag that carries
            // name="dockContainerSearch" anywhere among its attributes; no '>' may appear between
            // the tag start and the name.
            Regex regex = new Regex(@"(?<=<item )((?!>).)*name=\""dockContainerSearch\""((?!>).)*(?=/>)");
            if (!regex.Match(doc.InnerXml).Success)
            {
                // The layout's root element must be dotnetbarlayout.
                XmlNode root = doc.SelectSingleNode("dotnetbarlayout");

                foreach (XmlNode node in root.SelectNodes("docksite"))
                {
                    XmlAttribute dockingside = (XmlAttribute)node.Attributes.GetNamedItem("dockingside");
                    // Only the first dock site docked on the right is patched; the break below
                    // ends the search after it.
                    if (dockingside != null && dockingside.Value == "Right")
                    {
                        XmlNodeList barcontainers = node.SelectSingleNode("dockcontainer").SelectNodes("barcontainer");

                        var isAddedInExistingBar = false;

                        foreach (XmlNode barcontainer in barcontainers)
                        {
                            // The search item joins the first bar container that already holds the
                            // object list, part list or tag comment editor, which gives it a tab
                            // next to those windows.
                            if (barcontainer.InnerXml.Contains("dockContainerObjectList") || barcontainer.InnerXml.Contains("dockContainerPartList") || barcontainer.InnerXml.Contains("dockTagCommentEditor"))
                            {
                                XmlNode itemsNode = barcontainer.SelectSingleNode("bar/items");
                                var itemNodesCount = itemsNode.SelectNodes("item").Count;
                                XmlElement newItem = doc.CreateElement("item");
                                newItem.SetAttribute("name", "dockContainerSearch");
                                newItem.SetAttribute("origBar", "");
                                newItem.SetAttribute("origPos", "-1");
                                // The new item goes last in that bar: with three existing items it
                                // gets position "3". Like every item added here, it starts hidden.
                                newItem.SetAttribute("pos", itemNodesCount.ToString());
                                newItem.SetAttribute("visible", "false");
                                itemsNode.AppendChild(newItem);
                                isAddedInExistingBar = true;
                                break;
                            }
                        }

                        // When no such bar exists, a new bar container is appended holding a
                        // hidden bar named after the search container, with fixed size and docking
                        // attributes and a single hidden item at position 0.
                        if (isAddedInExistingBar == false)
                        {
                            XmlElement newBarcontainer = doc.CreateElement("barcontainer");
                            XmlElement newBar = doc.CreateElement("bar");
                            XmlElement items = doc.CreateElement("items");
                            XmlElement item = doc.CreateElement("item");
                            newBarcontainer.SetAttribute("w", "374");
                            newBarcontainer.SetAttribute("h", "834");

                            newBar.SetAttribute("name", "dockContainerSearch");
                            newBar.SetAttribute("candockleft", "true");
                            newBar.SetAttribute("candockright", "true");
                            newBar.SetAttribute("candocktop", "true");
                            newBar.SetAttribute("candockbottom", "true");
                            newBar.SetAttribute("candockdoc", "false");
                            newBar.SetAttribute("candocktab", "true");
                            newBar.SetAttribute("dockline", "999");
                            newBar.SetAttribute("dockoffset", "0");
                            newBar.SetAttribute("grabhandle", "8");
                            newBar.SetAttribute("menubar", "false");
                            newBar.SetAttribute("stretch", "true");
                            newBar.SetAttribute("style", "4");
                            newBar.SetAttribute("wrapdock", "false");
                            newBar.SetAttribute("wrapfloat", "true");
                            newBar.SetAttribute("state", "2");
                            newBar.SetAttribute("dockside", "2");
                            newBar.SetAttribute("visible", "false");
                            newBar.SetAttribute("custom", "true");
                            newBar.SetAttribute("canhide", "true");
                            newBar.SetAttribute("imagesize", "0");
                            newBar.SetAttribute("itemsp", "0");
                            newBar.SetAttribute("themes", "false");
                            newBar.SetAttribute("cancust", "false");
                            newBar.SetAttribute("fontname", "MS UI Gothic");
                            newBar.SetAttribute("fontemsize", "9");
                            newBar.SetAttribute("fontstyle", "0");
                            newBar.SetAttribute("layout", "2");
                            newBar.SetAttribute("eqbutton", "false");
                            newBar.SetAttribute("autocaptionsync", "true");
                            item.SetAttribute("name", "dockContainerSearch");
                            item.SetAttribute("origBar", "");
                            item.SetAttribute("origPos", "-1");
                            item.SetAttribute("pos", "0");
                            item.SetAttribute("visible", "false");
                            items.AppendChild(item);
                            newBar.AppendChild(items);
                            newBarcontainer.AppendChild(newBar);
                            node.SelectSingleNode("dockcontainer").AppendChild(newBarcontainer);
                        }
                        // The break stops at the first right-side dock site, so the search item is
                        // added only once.
                        break;
                    }
                }
                //Location to which you wish to save the file.
                doc.Save(WindOINV3.WNVManager.Default.LayoutFilePath);
            }
        }



        #endregion Methods
    }
}
