/*
 * Turns canvas input on screens into editing actions: arming a drawing tool from a context-menu
 * entry, reacting to a double-click on a drawing panel, and running the screen property dialog for
 * one or several screens. DrawSelectedComponent writes the same tool key onto every screen in the
 * manager's screen list. OnDrawingManagerDoubleClick makes the clicked panel's screen active and,
 * depending on the selection and whether a tool is armed, edits several components, a group, one
 * component, or a popup screen. With nothing selected it tries DoubleClickToOpenPopupScreenFrame
 * and then OpenScreenPropertyDialog. After a double-click that raises no exception, every screen's
 * polyline point buffer and tool key are reset.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using WindLDR.Globals;
using WindLDR.Globals.Enums;

using WindOINV3.Drawing;
using WindOINV3.Drawing.Collections;
using WindOINV3.Common;
using WindOINV3.Common.Collections;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;

using WindLDR.Globals.ResourceManagement;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Drawing.DrawObjects;
using CDC = WindOINV3.CDC;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.DialogEventHandlers;

using DevComponents.DotNetBar;
using WindOINV3.Windows;
using DevComponents.DotNetBar.Rendering;
using WindLDR;

#pragma warning disable IDE1006 // Naming Styles

namespace WindOINV3
{
    public partial class WNVScreenEntityManager //: WNValidateManager
    {
        #region private method

        /// <summary>
        /// Context-menu handler that arms a drawing tool. The text of the clicked item
        /// (sender.ToString()) is matched against localized menu strings, and the matching fixed
        /// key goes into SelectedShapeButton. Text that matches no entry stores an empty key, which
        /// the double-click handler reads as "no tool armed".
        /// </summary>
        private void DrawSelectedComponent(object sender, EventArgs e)
        {
            // The clicked text is upper-cased once, and each localized string is upper-cased with
            // the invariant culture too, so the match ignores case and does not depend on the
            // current culture.
            string str_LineItem = sender.ToString().ToUpperInvariant();

            // Every screen in the list gets the same key and has its Trailselection flag cleared,
            // not only the active screen.
            foreach (IDrawScreen item in Default.ScreenList.List)
            {
                ((DrawScreen)item).Trailselection = false;
                // The entries are tested top to bottom, so if two localized strings were equal,
                // the earlier entry would win.
                if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_LINE_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "LINE";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_POLYLINE_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "POLYLINE";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_PLOYGON_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "POLYGON";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_RECTANGLE_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "RECTANGLE";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_CIRCLE_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "CIRCLE";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_ARC_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "ARC";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_PIE_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "PIE";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_TRIANGLE_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "TRIANGLE";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_DIAMOND_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "DIAMOND";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_PENTAGON_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "PENTAGON";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_HEXAGON_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "HEXAGON";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_OCTAGON_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "OCTAGON";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_FILL_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "FILL";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_PICTURE_50").ToUpperInvariant() == str_LineItem)
                {
                    // The stored key is not always the resource key's suffix: PICTURE becomes
                    // PICTURECOMPONENT and TEXT becomes TEXTCOMPONENT. Any code that reads
                    // SelectedShapeButton must use the stored key.
                    item.SelectedShapeButton = "PICTURECOMPONENT";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_TEXT_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "TEXTCOMPONENT";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_BITBUTTON_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "BITBUTTON";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_WORDBUTTON_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "WORDBUTTON";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_GOTOSCREEN_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "GOTOSCREENBUTTON";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_PRINTBUTTON_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "PRINTBUTTON";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_KEYBUTTON_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "KEYBUTTON";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_MULTIBUTTON_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "MULTIBUTTON";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_KEYPAD_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "KEYPAD";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_SELECTORSWITCH_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "SELECTORSWITCH";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_POTENTIOMETER_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "POTENTIOMETER";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_PILOTLAMP_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "PILOTLAMP";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_MULTISELECTLAMP_50").ToUpperInvariant() == str_LineItem)
                {
                    // The MULTISELECTLAMP menu entry arms the MULTISTATELAMP key.
                    item.SelectedShapeButton = "MULTISTATELAMP";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_NUMERICALINPUT_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "NUMERICALINPUT";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_CHARACTER_INPUT_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "CHARACTERINPUT";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_PICTUREDISPLAY_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "PICTUREDISPLAY";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_MESSAGEDISPLAY_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "MESSAGEDISPLAY";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_SWITCHINGDISPLAY_50").ToUpperInvariant() == str_LineItem)
                {
                    // The SWITCHINGDISPLAY menu entry arms the MESSAGESWITCHINGDISPLAY key.
                    item.SelectedShapeButton = "MESSAGESWITCHINGDISPLAY";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_ALARMLISTDISPLAY_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "ALARMLISTDISPLAY";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_ALARMLOGDISPLAY_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "ALARMLOGDISPLAY";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_NUMERICALDISPLAY_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "NUMERICALDISPLAY";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_CALENDAR_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "CALENDAR";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_BARCHART_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "BARCHART";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_LINECHART_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "LINECHART";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_PIECHART_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "PIECHART";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_METER_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "METER";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_BITWRITE_COMMAND_50").ToUpperInvariant() == str_LineItem)
                {
                    // The write-command entries map to shorter keys: BITWRITE_COMMAND becomes
                    // BITCOMMAND and WORDWRITE_COMMAND becomes WORDCOMMAND.
                    item.SelectedShapeButton = "BITCOMMAND";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_WORDWRITE_COMMAND_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "WORDCOMMAND";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_GOTO_COMMAND_50").ToUpperInvariant() == str_LineItem)
                {
                    // The GOTO_COMMAND entry arms GOTOSCREENCOMMAND, which is different from the
                    // GOTOSCREENBUTTON key armed by the GOTOSCREEN entry.
                    item.SelectedShapeButton = "GOTOSCREENCOMMAND";

                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_PRINT_COMMAND_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "PRINTCOMMAND";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_SCRIPT_COMMAND_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "SCRIPTCOMMAND";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_MULTI_COMMAND_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "MULTICOMMAND";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_TIMER_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "TIMER";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_VEDIODISPLAY_50").ToUpperInvariant() == str_LineItem)
                {
                    // The resource key is used as spelled and arms the VIDEODISPLAY key.
                    item.SelectedShapeButton = "VIDEODISPLAY";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_DATALOGDISPLAY_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "DATALOGDISPLAY";
                }
                else if (XMLResourceManager.Default.GetMLString("WNV_CONTEXTMENU_SCREEN_QR_CODE_DISPLAY_50").ToUpperInvariant() == str_LineItem)
                {
                    item.SelectedShapeButton = "QRCODEDISPLAY";
                }
                else
                {
                    // Clearing the key here disarms any tool that an earlier menu click left on
                    // this screen.
                    item.SelectedShapeButton = string.Empty;
                }

                // This call sits inside the loop, so it runs once for each screen in the list, and
                // each time it targets the active screen with the original sender and event args.
                WNVManager.Default.ActiveScreen.DrawingPan_ChangeCursorOnMouseEnter(sender, e);
            }
        }
        /// <summary>
        /// Double-click handler for a drawing panel. The branch order is: several components
        /// selected → multi-edit; one entity → group handling, component dialog or popup screen; no
        /// entity → popup-frame check, then the screen property dialog. When a tool is armed, none
        /// of the edit branches run, though the popup-frame check can still open a popup. Any
        /// exception is logged and the final reset is skipped.
        /// </summary>
        protected void OnDrawingManagerDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The active screen is switched first because every later test reads
                // WNVManager.Default.ActiveScreen. If the sender is not a DrawingPanel, the cast
                // throws and the catch below logs it.
                WNVManager.Default.ActiveScreen = ((DrawingPanel)sender).DrawObject;

                // The multi-edit needs more than one selected component, a non-null selected
                // entity, and an empty tool key.
                if ((WNVManager.Default.ActiveScreen.SelectedComponents.Count > 1) && (WNVManager.Default.ActiveScreen.SelectedEntity != null) && string.IsNullOrEmpty(WNVManager.Default.ActiveScreen.SelectedShapeButton))
                {
                    // Each selected draw object is converted to its data component, so
                    // EditMultipleComponents works on data objects rather than drawing objects.
                    DataComponents<WindOINV3.Common.IComponent> compList = new DataComponents<WindOINV3.Common.IComponent>();
                    foreach (IDrawComponent drawComp in WNVManager.Default.ActiveScreen.SelectedComponents.List)
                    {
                        compList.List.Add(drawComp.GetComponent());
                    }
                    EditMultipleComponents(compList);
                }
                else if ((WNVManager.Default.ActiveScreen.SelectedEntity != null) && string.IsNullOrEmpty(WNVManager.Default.ActiveScreen.SelectedShapeButton))
                {
                    // A selected entity without a data component falls through to the popup-frame
                    // test below.
                    if (WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent() != null)
                    {
                        if (WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent().ComponentType == "GROUP")
                        {
                            // While a group is being reshaped, a double-click only quits reshape
                            // (QuitReshape, then the flag is cleared) and opens no dialog.
                            if (WNVManager.Default.ActiveScreen.SelectedEntity.IsReshapeModeActive)
                            {
                                WNVManager.Default.ActiveScreen.QuitReshape();
                                WNVManager.Default.ActiveScreen.SelectedEntity.IsReshapeModeActive = false;
                            }
                            else
                            {
                                bool enterEditCompMode = false;
                                // Selector switch and potentiometer groups are tested first. When
                                // one matches, the single-type counting below is skipped and the
                                // group goes straight to the component dialog.
                                if (IsGroupSelectorSwitch(WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()))
                                {
                                    ((GroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()).SpecialGroupComponentType = "SELECTORSWITCH";
                                    enterEditCompMode = true;
                                }
                                else if (IsGroupPotentiometer(WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()))
                                {
                                    ((GroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()).SpecialGroupComponentType = "POTENTIOMETER";
                                    enterEditCompMode = true;
                                }
                                else
                                {
                                    // specificType counts how many of the six group-kind tests
                                    // match. Only exactly one match marks the group as special.
                                    // Example: a group that passes both the ALARMLOGDISPLAY and
                                    // LINECHART tests ends with specificType = 2 and is edited as
                                    // plain children instead.
                                    int specificType = 0;
                                    if (IsGroupComponent(WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent(), "ALARMLOGDISPLAY"))
                                    {
                                        specificType += 1;
                                        ((GroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()).SpecialGroupComponentType = "ALARMLOGDISPLAY";
                                    }

                                    if (IsGroupComponent(WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent(), "ALARMLISTDISPLAY"))
                                    {
                                        specificType += 1;
                                        ((GroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()).SpecialGroupComponentType = "ALARMLISTDISPLAY";
                                    }

                                    if (IsGroupKeypad(WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()))
                                    {
                                        specificType += 1;
                                        ((GroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()).SpecialGroupComponentType = "KEYPAD";
                                    }
                                    if (IsGroupComponent(WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent(), "VIDEODISPLAY"))
                                    {
                                        specificType += 1;
                                        ((GroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()).SpecialGroupComponentType = "VIDEODISPLAY";
                                    }

                                    if (IsGroupComponent(WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent(), "DATALOGDISPLAY"))
                                    {
                                        specificType += 1;
                                        ((GroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()).SpecialGroupComponentType = "DATALOGDISPLAY";
                                    }

                                    if (IsGroupComponent(WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent(), "LINECHART"))
                                    {
                                        specificType += 1;
                                        ((GroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()).SpecialGroupComponentType = "LINECHART";
                                    }

                                    // With zero matches, or with two or more, the special type is
                                    // cleared and the group's child components are copied into a
                                    // list and edited together through
                                    // EditMultipleComponentsForGroup.
                                    if (specificType != 1)
                                    {
                                        ((GroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()).SpecialGroupComponentType = null;
                                        DataComponents<WindOINV3.Common.IComponent> compList = new DataComponents<WindOINV3.Common.IComponent>();
                                        foreach (WindOINV3.Common.IComponent subComp in ((GroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()).ComponentList)
                                        {
                                            compList.List.Add(subComp);
                                        }
                                        EditMultipleComponentsForGroup(compList, WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent());
                                        ((DrawGroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity).UpdateSelectionRectangle();
                                        // After the children are edited, the group's selection
                                        // rectangle is recomputed and observers are notified.
                                        // enterEditCompMode stays false, so the component dialog
                                        // below is not opened as well.
                                        Default.NotifyObservers(true, false);
                                        enterEditCompMode = false;
                                    }
                                    else if ((((GroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()).SpecialGroupComponentType == "ALARMLOGDISPLAY")
                                        || (((GroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()).SpecialGroupComponentType == "ALARMLISTDISPLAY")
                                        || (((GroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()).SpecialGroupComponentType == "KEYPAD")
                                        || (((GroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()).SpecialGroupComponentType == "VIDEODISPLAY")
                                        || (((GroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()).SpecialGroupComponentType == "DATALOGDISPLAY")
                                        || (((GroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()).SpecialGroupComponentType == "LINECHART"))
                                    {
                                        // With exactly one match, SpecialGroupComponentType holds
                                        // the one type that was assigned, so this branch is taken
                                        // for that single special group.
                                        enterEditCompMode = true;
                                    }
                                }

                                // ShowSpecialGroupProperties(null) runs before the group component
                                // is opened in the component dialog. Both calls are skipped for
                                // ordinary groups.
                                if (enterEditCompMode)
                                {
                                    ShowSpecialGroupProperties(null);
                                    EditComponent(WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent());
                                }
                            }
                        }
                        else if (WNVManager.Default.ActiveScreen.SelectedEntity.IsReshapeModeActive)
                        {
                            // A non-group entity in reshape mode only has its flag cleared. Unlike
                            // the group branch, QuitReshape is not called here.
                            WNVManager.Default.ActiveScreen.SelectedEntity.IsReshapeModeActive = false;
                        }
                        else
                        {
                            //this call is to open the respective component dialog
                            //based on the component type of the selected entity in the active screen.
                            EditComponent(WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent());
                        }
                    }
                    else if (WNVManager.Default.ActiveScreen.SelectedEntity is PopUpScreenFrame)
                    {
                        // For a popup screen frame, the screen list is searched for a "Popup
                        // Screen" entry whose Number equals the frame's ScreenNo. The dock bar is
                        // then checked for an open tab for that screen.
                        int popupScrSerialNumber = ((PopUpScreenFrame)WNVManager.Default.ActiveScreen.SelectedEntity).ScreenNo;
                        bool isPopupScreenOpened = false;
                        string[] bartextNumber = null;
                        string strDockTabText = string.Empty;

                        for (int i = 0; i < ScreenList.List.Count; i++)
                        {
                            if (ScreenList.List[i].GetComponent().Type.Equals("Popup Screen") && ScreenList.List[i].GetComponent().Number == popupScrSerialNumber)
                            {
                                for (int j = 0; j < MainForm.wnvBar.Items.Count; j++)
                                {
                                    // The tab text is read as a number, other words, then the type
                                    // in brackets. Example: "3 Main [Popup Screen]" splits on '['
                                    // into "3 Main " and "Popup Screen]". The first
                                    // space-separated token gives 3, and the last piece without
                                    // ']' is converted to a language-independent type. A tab whose
                                    // first token is not a number makes Convert.ToInt32 throw, and
                                    // the outer catch logs it.
                                    bartextNumber = MainForm.wnvBar.Items[j].Text.Trim().Split("[".ToCharArray());
                                    int a_iBarTextInt = Convert.ToInt32((bartextNumber[0].Split(" ".ToCharArray())[0].Trim()));
                                    strDockTabText = Default.GetScreenTypeFromMultiLanguageString(bartextNumber[bartextNumber.Length - 1].Replace("]", string.Empty));
                                    if ((a_iBarTextInt == popupScrSerialNumber) && strDockTabText == "Popup Screen")
                                    {
                                        isPopupScreenOpened = true;
                                        DockContainerItem item = (DockContainerItem)MainForm.wnvBar.Items[j];
                                        // An existing tab for the popup is made visible and
                                        // selected instead of opening the screen again.
                                        item.Visible = true;
                                        MainForm.wnvBar.SelectedDockContainerItem = item;
                                        break;
                                    }
                                }
                                // A found tab ends the outer search. If no tab was found,
                                // ShowScreen opens the screen-list entry at index i.
                                if (isPopupScreenOpened)
                                {
                                    break;
                                }
                                else
                                {
                                    ShowScreen(i, false, true);
                                }
                            }
                        }

                    }

                }
                else if (!DoubleClickToOpenPopupScreenFrame(e) && (WNVManager.Default.ActiveScreen.SelectedShapeButton == String.Empty))
                {
                    // Reached when no entity is selected or a tool is armed. The popup-frame check
                    // runs first because of the short-circuit, even when a tool is armed. The
                    // screen property dialog opens only if no popup opened and the tool key is
                    // empty.
                    OpenScreenPropertyDialog(WNVManager.Default.ActiveScreen);
                }
                // Every screen's polyline points are zeroed, its point trail is cleared, its point
                // counter is reset and its tool key is cleared. A double-click therefore ends any
                // shape in progress and disarms the tool on all screens.
                foreach (IDrawScreen item in Default.ScreenList.List)
                {
                    Array.Clear(((DrawScreen)item).Polypoints, 0, ((DrawScreen)item).Polypoints.Length);
                    ((DrawScreen)item).TrailPointsForPolyPoints.Clear();
                    ((DrawScreen)item).countforpolypoints = 0;
                    item.SelectedShapeButton = String.Empty;
                }

            }
            catch (Exception exp)
            {
                // The exception is logged with its message and stack trace and is not rethrown.
                // The reset loop above does not run on this path.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Looks for a goto-screen button or command on the active screen that opens a popup and
        /// has a popup frame. The frame's component comes from GetComponentForPopupScreenFrame. The
        /// first non-null result on a left click is selected and its screen is opened. Returns true
        /// only when a screen was opened this way.
        /// </summary>
        private bool DoubleClickToOpenPopupScreenFrame(MouseEventArgs e)
        {
            bool isPopupScreenOpened = false;
            DrawList<IDrawComponent> activeScreenComponents = WNVManager.Default.ActiveScreen.Components;
            // The components are walked from the last index to the first, and the loop stops at
            // the first frame that opens, so later components take precedence.
            for (int i = activeScreenComponents.Count - 1; i >= 0; i--)
            {
                if (activeScreenComponents[i].GetComponent().ComponentType == "GOTOSCREENBUTTON"
                    || activeScreenComponents[i].GetComponent().ComponentType == "GOTOSCREENCOMMAND")
                {
                    // Both button and command components are cast through PartObjectComponent and
                    // ShapeComponent to a GotoScreenButtonCDC. A frame is considered only if the
                    // command opens a popup screen and ShowPopupScreenFrame is set in MainRACCDC.
                    // A component that does not fit these casts throws, and the caller's catch
                    // logs it.
                    if (((CDC.GotoScreenButtonCDC)((Data.DataObjects.ShapeComponents.ShapeComponent)(PartObjectComponent)activeScreenComponents[i].GetComponent()).partDataCDC).ScreenCommand
                          == CDC.eScreenCommand.E_OPEN_POPUP_SCREEN && WNVManager.Default.MainRACCDC.ShowPopupScreenFrame)
                    {
                        IDrawComponent popupComponent = null;
                        if (activeScreenComponents[i].GetComponent().ComponentType == "GOTOSCREENBUTTON" && ((DrawGOTOScreenButton)activeScreenComponents[i]).ObjPopUpScreenFrame != null)
                        {
                            popupComponent = WNVManager.Default.ActiveScreen.GetComponentForPopupScreenFrame(((DrawGOTOScreenButton)activeScreenComponents[i]).ObjPopUpScreenFrame, true);
                        }
                        else if (activeScreenComponents[i].GetComponent().ComponentType == "GOTOSCREENCOMMAND" && ((DrawGOTOScreenCommand)activeScreenComponents[i]).ObjPopUpScreenFrame != null)
                        {
                            popupComponent = WNVManager.Default.ActiveScreen.GetComponentForPopupScreenFrame(((DrawGOTOScreenCommand)activeScreenComponents[i]).ObjPopUpScreenFrame, true);
                        }

                        // Only the left button opens the popup. For any other button the loop
                        // keeps scanning and the method can return false.
                        if (popupComponent != null && e.Button == MouseButtons.Left)
                        {
                            // The frame becomes the selected entity, is marked selected, and is
                            // synced into the object list before the screen opens. The casts to
                            // PopUpScreenFrame require the returned component to be of that type.
                            WNVManager.Default.ActiveScreen.SelectedEntity = popupComponent;
                            WNVManager.Default.ActiveScreen.SelectedEntity.SetSelected(true);
                            ObjectListManager.Default.RefreshSelectionFromScreen(WNVManager.Default.ActiveScreen.SelectedEntity);
                            ((PopUpScreenFrame)WNVManager.Default.ActiveScreen.SelectedEntity).IsSelectedPopUpFrame = true;
                            int screenNumber = ((PopUpScreenFrame)popupComponent).ScreenNo;

                            // The popup is opened by its screen number, with "Popup Screen" as the
                            // screen type.
                            OpenOrShowScreen(screenNumber, "Popup Screen");
                            isPopupScreenOpened = true;
                            break;
                        }
                    }
                }

            }
            return isPopupScreenOpened;
        }

        /// <summary>
        /// This method is used to open Screen Property Dialog.
        /// </summary>
        /// <remarks>
        /// This method opens the screen property dialog, allows you to change the values
        /// and updates the values in the respective panels of the active screen.
        /// </remarks>
        public bool OpenScreenPropertyDialog(DrawScreen screen)
        {
            ScreenPropertyDlgHandler screenDialogHandler;
            bool is_screenDialogOK = false;
            IScreen ScreenProperty = screen.GetComponent();

            // The dock tab text is captured before the dialog can change the screen's properties.
            // UpdateScreen then receives it together with the screen after OK.
            string strOld_DockingTabText = GetScreenDockTabText(ScreenProperty);

            // DialogResult is read right after the handler is constructed, so the constructor is
            // what runs the dialog. The third argument tells the handler whether this is a
            // password input screen.
            screenDialogHandler = new ScreenPropertyDlgHandler(ScreenProperty, false, CDC.Helper.IsPasswordInputScreen(ScreenProperty));

            // Only OK updates the screen and redraws. Any other result returns false and leaves
            // everything as it was.
            if (screenDialogHandler.screenPropertyDialog.DialogResult == DialogResult.OK)
            {
                UpdateScreen(screen, strOld_DockingTabText);
                is_screenDialogOK = true;

                // The active screen is redrawn, which may differ from the screen that was just
                // edited.
                WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true);
            }

            return is_screenDialogOK;
        }


		/// <summary>
		/// Multi-screen version. Old tab texts are collected in the same order as the screens, so
		/// index i of one list pairs with index i of the other. Every screen's component is cast to
		/// ScreenPropertyComponent, and a component of another type throws InvalidCastException.
		/// </summary>
		public bool OpenScreenPropertyDialog(List<DrawScreen> screens)
        {
            bool result = false;
            List<string> strOld_DockingTabTexts = new List<string>();
			for (int i = 0; i < screens.Count; i++)
			{
                strOld_DockingTabTexts.Add(GetScreenDockTabText(screens[i].GetComponent()));
            }

            DialogEventHandlers.ScreenPropertyDlgHandler screenDialogHandler = 
                new DialogEventHandlers.ScreenPropertyDlgHandler(screens.Select(screen => (ScreenPropertyComponent)screen.GetComponent()).ToList());

            if (screenDialogHandler.screenPropertyDialog.DialogResult == DialogResult.OK)
            {
                for (int i = 0; i < screens.Count; i++)
                {
                    // Each screen is updated with its own earlier tab text, matched by index. With
                    // an empty list nothing is updated, but a result of OK still returns true and
                    // redraws.
                    UpdateScreen(screens[i], strOld_DockingTabTexts[i]);
                }
                result = true;

                WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true);
            }

            return result;
        }

		#endregion
	}
}
