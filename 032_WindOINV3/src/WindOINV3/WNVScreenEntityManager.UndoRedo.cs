/*
 * Handles edits made to a screen's properties, checks the make-up of grouped components, and runs
 * undo and redo for the screen editor. UpdateScreen applies a property change to the screen's
 * grid, dock tab, saved flags, goto-screen links and screen counts, and then raises
 * OnScreenPropertyChanged. Goto-screen links are rebuilt in two steps: first every
 * IsPopupScreenExist flag is cleared, then the flag is set again wherever an open-popup command
 * targets the number of an existing popup screen. The group helpers read
 * GroupComponent.ComponentList by ComponentType string, either to classify a group or to merge
 * key-button colours into one shared value. Undo and Redo pass the active key to
 * UndoRedoManager.Default, then refresh the toolbar buttons and the screen.
 */
#region using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WINDLDR;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Windows;

#endregion

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// This method is the event haldler called by the propertysheet.It updates the changes to the other screens, like the group objects.
        /// </summary>
        /// <param name="screen">the current screen.</param>
        /// <param name="oldTabText">the old dock tab text.</param>
        public void UpdateScreen(DrawScreen screen, string oldTabText)
        {
            // The grid brush takes the screen component's background colour, so the drawing
            // surface matches the colour just set in the property sheet.
            screen.DrawSite.GridColorBrush = screen.GetComponent().BackColor;
            screen.reshapComponent = true;
            // Keeps the current grid origin and takes the width and height from the component; a
            // later step sets the same size again with the origin moved back to 0,0.
            screen.DrawSite.GridRect = new Rectangle(new Point(screen.DrawSite.GridRect.X,screen.DrawSite.GridRect.Y), new Size(screen.GetComponent().Width,screen.GetComponent().Height));
            // The part library background follows only the screen being edited, so a change to an
            // inactive screen leaves the library colour alone.
            if (WNVManager.Default.ActiveScreen == screen)
                PartLibraryManager.Default.ListViewBackColor = screen.GetComponent().BackColor;
            BaseItem item;
            // The dock tab is found by the old tab text, because the number or title may just have
            // changed; its text is then rebuilt from the updated component.
            if (IsScreenOpen(oldTabText, out item) == true)
                item.Text = GetScreenDockTabText(screen.GetComponent());

            // Marks the screen as changed and not internally saved, so later save logic sees that
            // this edit is pending.
            screen.GetComponent().IsModified = true;
            screen.GetComponent().IsScreenInternallySaved = false;
            // A change of number or type can create or break links from goto-screen parts to popup
            // screens, so the popup-existence flags are rebuilt here.
            SetTheScreenNumber();
            screen.DrawSite.GridRect = new Rectangle(0,0, screen.GetComponent().Width, screen.GetComponent().Height);
            SetPopUpScreenFrameSize();  
            // The screen counts are updated from the new number and type, and from whether this is
            // a password input screen.
            SetScreenCount(screen.GetComponent().Number, screen.GetComponent().Type, Helper.IsPasswordInputScreen(screen.GetComponent()));
            // The event is raised last, after all state above is updated, so subscribers see the
            // final values.
            if (OnScreenPropertyChanged != null)
                OnScreenPropertyChanged(screen, new EventArgs());
        }

        /// <summary>
        /// This method returns the screen item text.
        /// </summary>
        public string GetScreenItemText(IScreen screen)
        {
            // The default label uses the plain title. Only a popup screen that uses the text
            // manager swaps in the text looked up by TextID.
            var popupScreenTitle = screen.Title;
            if (screen.Type == "Popup Screen" && screen.UseTextManager)
                GetText(screen.TextID, ref popupScreenTitle);
            // The number and title are joined by one space, for example number 3 with title "Main"
            // gives "3 Main".
            return screen.Number + " " + popupScreenTitle;
        }

        /// <summary>
        /// This method sets the IsPopupScreenExist property of Goto Screen.
        /// </summary>
        private void SetTheScreenNumber()
        {
            // Every flag is cleared first, so a link to a popup that was renumbered, retyped or
            // removed does not stay marked as existing.
            ResetTheIsPopupScreenExistProperty();

            // The loop runs over every popup screen, and for each one it scans the components of
            // every screen. The cost grows as popups × screens × components per screen.
            foreach (IDrawScreen drawScreen in Default.ScreenList.List)
            {
                if (drawScreen.GetComponent() != null)
                {
                    if (drawScreen.GetComponent().Type == "Popup Screen")
                    {
                        foreach (IDrawScreen screen in Default.ScreenList.List)
                        {
                            foreach (IComponent comp in ((ScreenPropertyComponent)screen.GetComponent()).ComponentsCollection)
                            {
                                // Goto-screen buttons and goto-screen commands both keep a
                                // GotoScreenButtonCDC in their PartObjectComponent data, so both
                                // are checked the same way.
                                if (comp.ComponentType == "GOTOSCREENBUTTON" || comp.ComponentType == "GOTOSCREENCOMMAND")
                                {
                                    // A component matches only if it is an open-popup command
                                    // whose target number equals this popup screen's number. Other
                                    // screen commands keep the cleared flag.
                                    if (((GotoScreenButtonCDC)((PartObjectComponent)comp).partDataCDC).ScreenCommand == eScreenCommand.E_OPEN_POPUP_SCREEN
                                        && drawScreen.GetComponent().Number == ((GotoScreenButtonCDC)((PartObjectComponent)comp).partDataCDC).ScreenNo)
                                    {
                                        if (((GotoScreenButtonCDC)((PartObjectComponent)comp).partDataCDC).IsPopupScreenExist == false)
                                            ((GotoScreenButtonCDC)((PartObjectComponent)comp).partDataCDC).IsPopupScreenExist = true;
                                    }
                                }
                            }

                        }
                    }
                }
            }

        }

        /// <summary>
        /// This method resets the IsPopupScreenExist property of Goto Screen.
        /// </summary>
        private void ResetTheIsPopupScreenExistProperty()
        {
            // Here the component is found by its runtime type rather than by its ComponentType
            // string, so every part that holds a GotoScreenButtonCDC is cleared.
            foreach (IDrawScreen drawScreen in Default.ScreenList.List)
            {
                if (drawScreen.GetComponent() != null)
                {
                    foreach (IComponent comp in ((ScreenPropertyComponent)drawScreen.GetComponent()).ComponentsCollection)
                        if (comp is PartObjectComponent && ((PartObjectComponent)comp).partDataCDC is GotoScreenButtonCDC)
                            ((GotoScreenButtonCDC)((PartObjectComponent)comp).partDataCDC).IsPopupScreenExist = false;
                }
            }
        }

        /// <summary>
        /// This method changes the identical members of different components into one for GroupObject.
        /// </summary>
        /// <param name="component">the current component.</param>
        public void ShowSpecialGroupProperties(IComponent component = null)
        {
            // The first pass merges the colours and pattern of all key buttons in the group into
            // partialLabel. The second pass copies that merged result into the first special
            // display part it finds.
            KeyButtonCDC keybutton = null;
            KeyButtonCDC keybuttonForColor = null;
            var isInitialised = false;
            var partialLabel = new PartLabelCDC();
            var isModeSet = false;
            // With no argument, the first selected component of the active screen is used. It is
            // cast to GroupComponent, so it must be a group.
            var group = component ?? WNVManager.Default.ActiveScreen.SelectedComponents[0].GetComponent();
            for (var j = 0; j < ((GroupComponent)group).ComponentList.Count; j++)
            {
                var currentComponent = ((GroupComponent)group).ComponentList[j];
                if (currentComponent.ComponentType == "KEYBUTTON")
                {
                    // This block runs only once, on the first key button, and seeds partialLabel
                    // with that button's colours, pattern and image type. If the group has no key
                    // button, partialLabel keeps the defaults of a new PartLabelCDC.
                    if (isInitialised == false)
                    {
                        if (isModeSet == false)
                        {
                            keybutton = new KeyButtonCDC((KeyButtonCDC)((PartObjectComponent)currentComponent).partDataCDC);
                            if (keybutton.CurrentMode == eCurrentMode.SU_RUN_MODE)
                                isModeSet = true;
                        }

                        partialLabel.OffOrFlangeBackColor = keybutton.OffOrFlangeBackColor;
                        partialLabel.OffOrFlangeForeColor = keybutton.OffOrFlangeForeColor;
                        partialLabel.OffOrFlangePattern = keybutton.OffOrFlangePattern;
                        partialLabel.ImageType = keybutton.ImageType;

                        isInitialised = true;
                    }
                    // Every key button, including the first, is compared against the merged value.
                    // A colour that differs falls back to Black and a pattern that differs falls
                    // back to SU_NONE. For example, fore colours Red then Blue give Black, while
                    // Red then Red stay Red.
                    keybuttonForColor = new KeyButtonCDC((KeyButtonCDC)((PartObjectComponent)currentComponent).partDataCDC);
                    if (isModeSet == false && keybuttonForColor.CurrentMode == eCurrentMode.SU_RUN_MODE)
                        isModeSet = true;
                    // A generic-label image type forces the fallback values whatever the colours
                    // are. Once a value is Black or SU_NONE it never changes again.
                    if ((partialLabel.OffOrFlangeForeColor != keybuttonForColor.OffOrFlangeForeColor &&
                         partialLabel.OffOrFlangeForeColor != Color.Black) || partialLabel.ImageType == eImageType.SU_GENERIC_LABEL)
                        partialLabel.OffOrFlangeForeColor = Color.Black;
                    if ((partialLabel.OffOrFlangeBackColor != keybuttonForColor.OffOrFlangeBackColor &&
                         partialLabel.OffOrFlangeBackColor != Color.Black) || partialLabel.ImageType == eImageType.SU_GENERIC_LABEL)
                        partialLabel.OffOrFlangeBackColor = Color.Black;
                    if ((partialLabel.OffOrFlangePattern != keybuttonForColor.OffOrFlangePattern &&
                         partialLabel.OffOrFlangePattern != ePattern.SU_NONE) || partialLabel.ImageType == eImageType.SU_GENERIC_LABEL)
                        partialLabel.OffOrFlangePattern = ePattern.SU_NONE;
                }
            }
            // Only the first special part in list order is handled, because each branch ends with
            // break. That part receives the merged values in its OnOrSwitch properties and becomes
            // the group's partDataCDC, with the group's width and height stored on it.
            for (var j = 0; j < ((GroupComponent)group).ComponentList.Count; j++)
            {
                var currentComponent = ((GroupComponent)group).ComponentList[j];
                if (currentComponent.ComponentType == "ALARMLOGDISPLAY")
                {
                    ((AlarmLogDisplayCDC)((PartObjectComponent)currentComponent).partDataCDC).OnOrSwitchForeColor = partialLabel.OffOrFlangeForeColor;
                    ((AlarmLogDisplayCDC)((PartObjectComponent)currentComponent).partDataCDC).OnOrSwitchBackColor = partialLabel.OffOrFlangeBackColor;
                    ((AlarmLogDisplayCDC)((PartObjectComponent)currentComponent).partDataCDC).OnOrSwitchPattern = partialLabel.OffOrFlangePattern;
                    ((GroupComponent)group).partDataCDC = ((AlarmLogDisplayCDC)((PartObjectComponent)currentComponent).partDataCDC);
                    ((GroupComponent)group).partDataCDC.GroupWidth = ((GroupComponent)group).Width;
                    ((GroupComponent)group).partDataCDC.GroupHeight = ((GroupComponent)group).Height;
                    break;
                }
                else if (currentComponent.ComponentType == "ALARMLISTDISPLAY")
                {
                    ((AlarmListDisplayCDC)((PartObjectComponent)currentComponent).partDataCDC).OnOrSwitchForeColor = partialLabel.OffOrFlangeForeColor;
                    ((AlarmListDisplayCDC)((PartObjectComponent)currentComponent).partDataCDC).OnOrSwitchBackColor = partialLabel.OffOrFlangeBackColor;
                    ((AlarmListDisplayCDC)((PartObjectComponent)currentComponent).partDataCDC).OnOrSwitchPattern = partialLabel.OffOrFlangePattern;
                    ((GroupComponent)group).partDataCDC = ((AlarmListDisplayCDC)((PartObjectComponent)currentComponent).partDataCDC);
                    ((GroupComponent)group).partDataCDC.GroupWidth = ((GroupComponent)group).Width;
                    ((GroupComponent)group).partDataCDC.GroupHeight = ((GroupComponent)group).Height;
                    break;
                }
                else if (currentComponent.ComponentType == "SELECTORSWITCH")
                {
                    // The selector switch branch works on the group's existing partDataCDC, which
                    // must already be a PartImageCDC. Apart from the image ID it only refreshes
                    // the stored group width and height.
                    var imageID = ((PartImageCDC)((GroupComponent)group).partDataCDC).OFFImageID;
                    ((PartImageCDC)((GroupComponent)group).partDataCDC).OFFImageID = imageID;

                    ((GroupComponent)group).partDataCDC.GroupWidth = ((GroupComponent)group).Width;
                    ((GroupComponent)group).partDataCDC.GroupHeight = ((GroupComponent)group).Height;
                    break;
                }
                else if (currentComponent.ComponentType == "VIDEODISPLAY")
                {
                    ((VideoDisplayCDC)((PartObjectComponent)currentComponent).partDataCDC).OnOrSwitchForeColor = partialLabel.OffOrFlangeForeColor;
                    ((VideoDisplayCDC)((PartObjectComponent)currentComponent).partDataCDC).OnOrSwitchBackColor = partialLabel.OffOrFlangeBackColor;
                    ((VideoDisplayCDC)((PartObjectComponent)currentComponent).partDataCDC).OnOrSwitchPattern = partialLabel.OffOrFlangePattern;
                    ((GroupComponent)group).partDataCDC = ((VideoDisplayCDC)((PartObjectComponent)currentComponent).partDataCDC);
                    ((GroupComponent)group).partDataCDC.GroupWidth = ((GroupComponent)group).Width;
                    ((GroupComponent)group).partDataCDC.GroupHeight = ((GroupComponent)group).Height;
                    break;
                }
                else if (currentComponent.ComponentType == "DATALOGDISPLAY")
                {
                    ((DataLogDisplayCDC)((PartObjectComponent)currentComponent).partDataCDC).OnOrSwitchForeColor = partialLabel.OffOrFlangeForeColor;
                    ((DataLogDisplayCDC)((PartObjectComponent)currentComponent).partDataCDC).OnOrSwitchBackColor = partialLabel.OffOrFlangeBackColor;
                    ((DataLogDisplayCDC)((PartObjectComponent)currentComponent).partDataCDC).OnOrSwitchPattern = partialLabel.OffOrFlangePattern;
                    ((GroupComponent)group).partDataCDC = ((DataLogDisplayCDC)((PartObjectComponent)currentComponent).partDataCDC);
                    ((GroupComponent)group).partDataCDC.GroupWidth = ((GroupComponent)group).Width;
                    ((GroupComponent)group).partDataCDC.GroupHeight = ((GroupComponent)group).Height;
                    break;
                }
                else if (currentComponent.ComponentType == "LINECHART")
                {
                    ((LineChartCDC)((PartObjectComponent)currentComponent).partDataCDC).OnOrSwitchForeColor = partialLabel.OffOrFlangeForeColor;
                    ((LineChartCDC)((PartObjectComponent)currentComponent).partDataCDC).OnOrSwitchBackColor = partialLabel.OffOrFlangeBackColor;
                    ((LineChartCDC)((PartObjectComponent)currentComponent).partDataCDC).OnOrSwitchPattern = partialLabel.OffOrFlangePattern;
                    ((GroupComponent)group).partDataCDC = ((LineChartCDC)((PartObjectComponent)currentComponent).partDataCDC);
                    ((GroupComponent)group).partDataCDC.GroupWidth = ((GroupComponent)group).Width;
                    ((GroupComponent)group).partDataCDC.GroupHeight = ((GroupComponent)group).Height;
                    break;
                }
            }
        }

        /// <summary>
        /// This method checks weather any of the selected components is a selector switch.
        /// </summary>
        public bool IsGroupSelectorSwitch(IComponent com)
        {
            // Returns true as soon as any member is a selector switch. An empty group returns
            // false.
            var isSelectorSwitch = false;
            foreach (var item in ((GroupComponent)com).ComponentList)
            {
                if (item.ComponentType == "SELECTORSWITCH")
                {
                    isSelectorSwitch = true;
                    break;
                }
            }
            return isSelectorSwitch;
        }

        /// <summary>
        /// This method checks weather any of the selected components is a potentiometer.
        /// </summary>
        public bool IsGroupPotentiometer(IComponent com)
        {
            // Returns true as soon as any member is a potentiometer. An empty group returns false.
            var isPotentioMeter = false;
            foreach (IComponent item in ((GroupComponent)com).ComponentList)
            {
                if (item.ComponentType == "POTENTIOMETER")
                {
                    isPotentioMeter = true;
                    break;
                }
            }
            return isPotentioMeter;
        }

        /// <summary>
        /// This method checks weather all the selected components are groupable.
        /// </summary>
        public bool IsGroupComponent(IComponent com, string grpComponentTypes)
        {
            // The group is valid only when it holds exactly one special part of the allowed kind,
            // with key buttons as the only other members. A special part counts only when
            // grpComponentTypes names its type or is "GROUP".
            var isGroupable = false;
            var partFound = false;
            var isOtherComponent = false;

            // More than one special display part in total, of any kinds, rejects the group at
            // once. For example, an alarm log display together with a line chart gives a count of
            // 2, so the result is false.
            if ((((GroupComponent)com).ComponentList.FindAll(t => t.ComponentType.Equals("ALARMLOGDISPLAY")).Count() +
                ((GroupComponent)com).ComponentList.FindAll(t => t.ComponentType.Equals("ALARMLISTDISPLAY")).Count() +
                ((GroupComponent)com).ComponentList.FindAll(t => t.ComponentType.Equals("VIDEODISPLAY")).Count() +
                ((GroupComponent)com).ComponentList.FindAll(t => t.ComponentType.Equals("DATALOGDISPLAY")).Count() +
                ((GroupComponent)com).ComponentList.FindAll(t => t.ComponentType.Equals("LINECHART")).Count()) > 1)
                isGroupable = false;
            else
            {
                foreach (var item in ((GroupComponent)com).ComponentList)
                {
                    switch (item.ComponentType)
                    {
                        case "ALARMLOGDISPLAY":
                            if (grpComponentTypes != "ALARMLOGDISPLAY" && grpComponentTypes != "GROUP")
                                break;
                            partFound = true;
                            isGroupable = true;
                            break;
                        // Key buttons set isGroupable but not partFound. A group made only of key
                        // buttons is therefore rejected by the final check.
                        case "KEYBUTTON":
                            isGroupable = true;
                            break;
                        case "ALARMLISTDISPLAY":
                            if (grpComponentTypes != "ALARMLISTDISPLAY" && grpComponentTypes != "GROUP")
                                break;
                            partFound = true;
                            isGroupable = true;
                            break;
                        case "VIDEODISPLAY":
                            if (grpComponentTypes != "VIDEODISPLAY" && grpComponentTypes != "GROUP")
                                break;
                            partFound = true;
                            isGroupable = true;
                            break;
                        case "DATALOGDISPLAY":
                            if (grpComponentTypes != "DATALOGDISPLAY" && grpComponentTypes != "GROUP")
                                break;
                            partFound = true;
                            isGroupable = true;
                            break;
                        case "LINECHART":
                            if (grpComponentTypes != "LINECHART" && grpComponentTypes != "GROUP")
                                break;
                            // A line chart group is rejected if any key button in it has a key
                            // code that Helper.IsLineChartGroupKeyButton does not accept. Clearing
                            // partFound keeps the group rejected even if a later key button sets
                            // isGroupable again.
                            if (((GroupComponent)com).ComponentList.Any(obj => obj.ComponentType == "KEYBUTTON" && !Helper.IsLineChartGroupKeyButton((((PartObjectComponent)obj).partDataCDC as KeyButtonCDC).KeyCode)))
                            {
                                partFound = false;
                                isGroupable = false;
                                break;
                            }
                            partFound = true;
                            isGroupable = true;
                            break;
                        // A group nested inside the group ends the check at once with false.
                        case "GROUP":
                            return false;
                        default:
                            isOtherComponent = true;
                            isGroupable = false;
                            break;
                    }
                }
                // For example, a key button plus an alarm log display checked with "GROUP" gives
                // true. The same list checked with "LINECHART" gives false, because the alarm part
                // does not count as found. An empty list also gives false.
                if ((isGroupable && (!partFound)) || isOtherComponent)
                    isGroupable = false;
            }
            return isGroupable;
        }

        /// <summary>
        /// This method checks weather all the selected components are key pad.
        /// </summary>
        public bool IsGroupKeypad(IComponent com)
        {
            // Every member must be a key button marked IsPartOfKeyPad. The first member that is
            // not ends the loop with false, and an empty group also gives false.
            var isKeyPad = false;
            foreach (IComponent currentComponent in ((GroupComponent)com).ComponentList)
            {
                if (currentComponent.ComponentType == "KEYBUTTON" && ((KeyButtonCDC)((PartObjectComponent)currentComponent).partDataCDC).IsPartOfKeyPad)
                    isKeyPad = true;
                else
                {
                    isKeyPad = false;
                    break;
                }
            }
            return isKeyPad;
        }

        /// <summary>
        /// This method checks weather the  selected component is key pad or not.
        /// </summary>
        public bool IsKeypad(IComponent com)
        {
            // A group whose special type is not set yet, an empty string, counts as a keypad, as
            // does one marked "KEYPAD".
            return ((GroupComponent)com).SpecialGroupComponentType == String.Empty || ((GroupComponent)com).SpecialGroupComponentType == "KEYPAD";
        }

        /// <summary>
        /// This method is for undo.
        /// </summary>
        public void Undo()
        {
            var undoRedoManager = WindOINV3.Data.UndoRedoManager.Default;
            // Undo runs only when the shared undo stack has entries. The key from WNVManager
            // chooses what the manager acts on.
            if (undoRedoManager.IsUndoStack.Count > 0)
            {
                undoRedoManager.Undo(WNVManager.Default.GetUndoRedoManagerkey());
                // The toolbar buttons are set from both stacks after the undo, because one undo
                // both empties an undo entry and adds a redo entry.
                MainForm.EnableDisableUndoRedoToolstripButtons_WNV(undoRedoManager.IsUndoStack, undoRedoManager.IsRedoStack);
                RefreshScreenBySelection();
            }
        }
        /// <summary>
        /// This method is for redo.
        /// </summary>
        public void Redo()
        {
            var undoRedoManager = WindOINV3.Data.UndoRedoManager.Default;
            if (undoRedoManager.IsRedoStack.Count > 0)
            {
                // After a redo, the selection rectangle of each selected group draw object is
                // recomputed before the refresh, so the redrawn selection matches the redone
                // state.
                undoRedoManager.Redo(WNVManager.Default.GetUndoRedoManagerkey());
                for (var j = 0; j < WNVManager.Default.ActiveScreen.SelectedComponents.List.Count; j++)
                {
                    if (WNVManager.Default.ActiveScreen.SelectedComponents.List[j] is DrawGroupComponent)
                        ((DrawGroupComponent)WNVManager.Default.ActiveScreen.SelectedComponents.List[j]).UpdateSelectionRectangle();
                }
                MainForm.EnableDisableUndoRedoToolstripButtons_WNV(undoRedoManager.IsUndoStack, undoRedoManager.IsRedoStack);
                RefreshScreenBySelection();
            }
        }

        /// <summary>
        /// This method clears the Undo Redo List.
        /// </summary>
        public void ClearUndoRedoStackList()
        {
            // The stacks are cleared only inside the shared manager. The toolbar buttons are not
            // refreshed here.
            WindOINV3.Data.UndoRedoManager.Default.ClearUndoRedoStackList();
        }

        /// <summary>
        /// This method is to enable disable undo redo on tab change.
        /// </summary>
        public void UndoRedoEnableDisableonTabChange()
        {
            // When the tab changes, the object list selection is synced to the newly active
            // screen, and the buttons are set from the shared stacks.
            ObjectListManager.Default.RefreshSelectionFromScreen(WNVManager.Default.ActiveScreen.SelectedComponents.List);
            var undoRedoManager = WindOINV3.Data.UndoRedoManager.Default;
            MainForm.EnableDisableUndoRedoToolstripButtons_WNV(undoRedoManager.IsUndoStack, undoRedoManager.IsRedoStack);
        }
    }
}
