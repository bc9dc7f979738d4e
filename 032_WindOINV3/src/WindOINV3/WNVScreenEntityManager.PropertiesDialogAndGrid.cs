/*
 * Opens the properties dialog that matches a component's type string, then passes the outcome on
 * to the screen, the object list, observers and the selection outline; it also reduces a list of
 * components to one shared type name and handles the grid and snap-to-grid actions.
 * DisplayPropertiesDialog uses the component's part data to choose between a component dialog, a
 * multi-component dialog for ordinary groups, or the screen's own property dialog.
 * GetGroupedComponentsType relies on GetComponentType so that every button kind counts as
 * "BUTTONS". The grid handlers share the settings field: it is filled from the active screen or
 * from the default grid settings and handed to the grid dialog handler. With an active screen, it
 * is then copied back to every screen.
 */
using DevComponents.DotNetBar.Metro;
using System;
using System.Collections.Generic;
using System.Linq;
using WindOINV3.Common;
using WindOINV3.Common.Collections;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using Microsoft.Win32;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Displays the component properties dialog
        /// </summary>
        /// <param name="component">The component for which the properties dialog is to be displayed</param>
        /// <returns>True or FALSE if the OK button is clicked on dialog</returns>
        private bool DisplayPropertiesDialog(IComponent component, DrawScreen currentScreen)
        {
            // The child count is taken before any dialog opens. At the end, a different count
            // shows that children were added or removed, and the whole object list is rebuilt
            // instead of one row being updated.
            int count = 0;
            // okClicked is the return value; for most types it is finally read from partDataCDC
            // after the switch rather than from a dialog result.
            bool okClicked = false;
            CDC.PartLabelCDC partDataCDC = null;
            if (component is GroupComponent)
            {
                count = ((GroupComponent)component).ComponentList.Count;
            }

            // isSelected decides two things: whether most component dialogs open at all, and
            // whether the screen property dialog opens instead, which happens when the flag is
            // still false after the switch.
            bool isSelected = false;
            // FILL components are not cast and keep a null partDataCDC, so the check after the
            // switch leaves their okClicked as their case set it; for any other type without part
            // data, isSelected stays false.
            if (component.ComponentType != "FILL")
            {
                // Every non-FILL component must be a ShapeComponent, because this direct cast
                // throws for any other type.
                partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                if (((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC != null)
                {
                    isSelected = ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC.IsSelected;
                }
            }
            
            // Each case creates the handler for one type string. Cases that test isSelected open
            // their dialog only for a selected component; cases that set isSelected to true always
            // create theirs and so never reach the screen dialog. Most cases reread partDataCDC
            // after the handler, so the part data present after the dialog is what the later
            // okClicked check sees.
            switch (component.ComponentType)
            {
                case "MESSAGEDISPLAY":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.MessageDisplayPropertiesDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;

                case "MESSAGESWITCHINGDISPLAY":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.MessageSwitchingDisplayPropertiesDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;

                case "BITBUTTON":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.BitButtonPropertiesDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;

                case "WORDBUTTON":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.WordButtonPropertiesDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;

                case "KEYBUTTON":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.KeyButtonPropertiesGeneralDlgHandler(component, false);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;

                case "GOTOSCREENBUTTON":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.GOTOScreenButtonPropertiesDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;

                case "PRINTBUTTON":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.PrintButtonPropertiesDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;

                case "PICTURECOMPONENT":
                    DialogEventHandlers.BitMapDlgHandler bitMapDlgHandlerVar = new DialogEventHandlers.BitMapDlgHandler(component);

                    // The OK test reads the DialogResult left on the handler's dialog. partDataCDC
                    // was set before the switch, so when it is not null it still overrides this
                    // okClicked after the switch.
                    if (System.Windows.Forms.DialogResult.OK == bitMapDlgHandlerVar.PicturePropertyDialog.DialogResult)
                    {
                        okClicked = true;
                    }
                    // Setting the flag keeps the screen property dialog from opening after this
                    // dialog, whatever the component's selection state was.
                    isSelected = true;
                    break;

                case "TEXTCOMPONENT":
                   DialogEventHandlers.DrawingTextPropertiesDlgHandler drawingTextPropertiedDlgHandlerVar = new DialogEventHandlers.DrawingTextPropertiesDlgHandler(component);

                    if (System.Windows.Forms.DialogResult.OK == drawingTextPropertiedDlgHandlerVar.DrawingTextPropertiesDialog.DialogResult)
                    {
                        okClicked = true;
                    }
                    isSelected = true;
                    break;


                case "MULTISTATELAMP":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.MultiStateLampPropertiesDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;

                case "PILOTLAMP":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.PilotLampPropertiesDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;

                case "BITCOMMAND":
                    // This case, the other command cases and KEYPAD create their handler without
                    // checking selection, and they mark isSelected so the screen dialog is
                    // skipped.
                    new DialogEventHandlers.BitWriteCommandPropertiesDlgHandler(component, true, false);
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    isSelected = true;
                    break;

                case "TIMER":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.TimerPropertiesDlgHandler(component, true);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;

                case "WORDCOMMAND":
                    new DialogEventHandlers.WordWriteCommandPropertiesDlgHandler(component, true, false);
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    isSelected = true;
                    break;

                case "GOTOSCREENCOMMAND":
                    new DialogEventHandlers.GOTOScreenCommandPropertiesDlgHandler(component, false, false);
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    isSelected = true;
                    break;

                case "PRINTCOMMAND":
                    new DialogEventHandlers.PrintCommandPropertiesDlgHandler(component, false);
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    isSelected = true;
                    // okClicked is taken from part data here; the same check after the switch
                    // produces the same value again.
                    if (partDataCDC != null)
                        okClicked = partDataCDC.IsOkButtonClickedOnDialog;
                    break;

                case "SCRIPTCOMMAND":
                    new DialogEventHandlers.ScriptCommandPropertiesDlgHandler(component, false);
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    isSelected = true;
                    break;

                case "MULTIBUTTON":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.MultiButtonPropertiesDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;

                case "MULTICOMMAND":
                    new DialogEventHandlers.MultiCommandPropertiesDlgHandler(component);
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    isSelected = true;
                    break;

                case "METER":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.MeterPropertiesDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;

                case "CALENDAR":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.CalendarPropertiesDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;

                case "CHARACTERINPUT":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.CharacterInputPropertiesDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;

                case "NUMERICALDISPLAY":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.NumericalDisplayPropertiesDldHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;

                case "KEYPAD":
                    new DialogEventHandlers.KeypadPropertiesDlgHandler(component);
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    isSelected = true;
                    break;

                case "NUMERICALINPUT":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.NumericalInputPropertiesDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;

                case "PICTUREDISPLAY":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.PictureDisplayPropertiesDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;

                case "POLYLINE":
                    DialogEventHandlers.EditLineShapeDlgHandler polyLineShapeHandlerVar = new DialogEventHandlers.EditLineShapeDlgHandler(component);

                    // UpdateBrush runs only on OK and before okClicked is set, so a cancelled
                    // dialog leaves the brush as it was.
                    if (System.Windows.Forms.DialogResult.OK == polyLineShapeHandlerVar.lineShapeDialog.DialogResult)
                    {
                        UpdateBrush(component);
                        okClicked = true;
                    }
                    isSelected = true;
                    break;


                case "ALARMLOGDISPLAY":
                    if (isSelected == true)
                    {
                        (component as Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC.NumberOfSwitches = 0;  //reusing this filed for alram log display
                        new DialogEventHandlers.AlramLogDisplayDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;
                
                case "VIDEODISPLAY":
                    if (isSelected == true)
                    {
                        (component as Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC.NumberOfSwitches = 0;
                        new DialogEventHandlers.VideoDisplayDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;


                case "ALARMLISTDISPLAY":
                    if (isSelected == true)
                    {
                        (component as Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC.NumberOfSwitches = 0;  //reusing this filed for alarm list display
                        new DialogEventHandlers.AlarmListDisplayDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;

                case "DATALOGDISPLAY":
                    if (isSelected == true)
                    {
                        (component as Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC.NumberOfSwitches = 0;  //reusing this filed for data log display
                        new DialogEventHandlers.DataLogDisplayDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;



                case "QRCODEDISPLAY":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.QRCodeDisplayPropertiesDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;



                case "GROUP":
                    // Groups take isSelected from the component itself rather than from part data,
                    // which replaces the value read before the switch.
                    isSelected = component.IsSelected;
                    if (isSelected == true)
                    {
                        // The KEYBUTTON children are counted once here. For the special group
                        // types that use the count, it is stored in NumberOfSwitches before their
                        // handler is created. Example: a keypad group with 12 KEYBUTTON children
                        // and one frame shape stores 12.
                        List<IComponent> keypadChildComponents = new List<IComponent>((((GroupComponent)component).ComponentList).Where(tempComponent => tempComponent.ComponentType.Equals("KEYBUTTON")));

                        // SpecialGroupComponentType picks the dialog; the comparisons run in order
                        // and the first match wins.
                        if (((GroupComponent)component).SpecialGroupComponentType == "ALARMLOGDISPLAY")
                        {
                            (component as Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC.NumberOfSwitches = keypadChildComponents.Count;  //reusing this filed for alram log display
                            new DialogEventHandlers.AlramLogDisplayDlgHandler(component);
                        }
                        else if (((GroupComponent)component).SpecialGroupComponentType == "ALARMLISTDISPLAY")
                        {
                            (component as Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC.NumberOfSwitches = keypadChildComponents.Count;  //reusing this filed for alarm list display
                            new DialogEventHandlers.AlarmListDisplayDlgHandler(component);
                        }
                        else if (((GroupComponent)component).SpecialGroupComponentType == "DATALOGDISPLAY")
                        {
                            (component as Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC.NumberOfSwitches = keypadChildComponents.Count;  //reusing this filed for data log display
                            new DialogEventHandlers.DataLogDisplayDlgHandler(component);
                        }
                        else if (((GroupComponent)component).SpecialGroupComponentType == "SELECTORSWITCH")
                        {
                            new DialogEventHandlers.SelectorSwitchDlgHandler(component);
                        }
                        else if (((GroupComponent)component).SpecialGroupComponentType == "POTENTIOMETER")
                        {
                            new DialogEventHandlers.PotentiometerDlgHandler(component);
                         }
                        else if (((GroupComponent)component).SpecialGroupComponentType == "KEYPAD")
                        {
                            (component as Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC.NumberOfSwitches = keypadChildComponents.Count;
                            new DialogEventHandlers.KeypadPropertiesDlgHandler(component);
                        }
                        else if (((GroupComponent)component).SpecialGroupComponentType == "VIDEODISPLAY")
                        {
                            (component as Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC.NumberOfSwitches = keypadChildComponents.Count;
                            new DialogEventHandlers.VideoDisplayDlgHandler(component);
                        }
                        else if (((GroupComponent)component).SpecialGroupComponentType == "LINECHART")
                        {
                            // The group is checked against LINECHART with IsGroupComponent. When
                            // the check fails, no dialog opens and the special type is cleared, so
                            // a later call reaches the ordinary-group branch.
                            if (IsGroupComponent(component, "LINECHART"))
                            { 
                                (component as Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC.NumberOfSwitches = keypadChildComponents.Count; 
                                new DialogEventHandlers.LineChartPropertiesDlgHandler(component);
                            }
                            else
                            {
                                ((GroupComponent)component).SpecialGroupComponentType = string.Empty;
                            }
                        }
                        else
                        {
                                // An ordinary group is edited as a multi-selection: its direct
                                // children are copied into a DataComponents list and passed to
                                // DisplayPropertiesDialogForMultipleComponents.
                                DataComponents<IComponent> dataComponents = new DataComponents<IComponent>();
                                foreach (IComponent tempComponent in ((GroupComponent)component).ComponentList)
                                {
                                    dataComponents.List.Add(tempComponent);
                                }

                                // One EditShapeCommand, set with the group's state and the group
                                // itself, is pushed to the undo/redo manager only when that call
                                // returns true. This branch does not change okClicked.
                                if (DisplayPropertiesDialogForMultipleComponents(dataComponents) == true)
                                {
                                    // Push the current component into the undo/redo stack
                                    Command.EditShapeCommand editShapeCommandVar = new Command.EditShapeCommand();
                                    editShapeCommandVar.SetState(component);
                                    editShapeCommandVar.SetComponent(component);
                                    Data.UndoRedoManager.Default.AddCommand(editShapeCommandVar, WNVManager.Default.GetUndoRedoManagerkey(null));
                                }
                        }

                       
                    }
                    // partDataCDC is reread for groups even when no dialog opened, so an
                    // unselected group can still yield okClicked from its part data.
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;

                    break;


                case "PIECHART":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.PieChartPropertiesDlgHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;


                case "BARCHART":
                    if (isSelected == true)
                    {
                        new DialogEventHandlers.BarChartPropertiesDldHandler(component);
                    }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;


                case "LINECHART":

                    if (isSelected == true)
                    {
                        (component as Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC.NumberOfSwitches = 0;
                        new DialogEventHandlers.LineChartPropertiesDlgHandler(component);
                        // After the dialog, focus moves to the status bar and then back to
                        // whichever of the draw site or the object list grid had it. The draw site
                        // is checked first, and the grid only when it is not null.
                        if (currentScreen != null && currentScreen.DrawSite.Focused)
                        {
                            WNVManager.Default.mainForm.mainWNVStatusBar.Focus();
                            currentScreen.DrawSite.Focus();
                        }
                        else if (WNVManager.Default.mainForm.wnvObjectList1 != null && WNVManager.Default.mainForm.wnvObjectList1.dataGridViewX.Focused)
                        {
                            WNVManager.Default.mainForm.mainWNVStatusBar.Focus();
                            WNVManager.Default.mainForm.wnvObjectList1.dataGridViewX.Focus();
                        }
                      }
                    partDataCDC = (CDC.PartLabelCDC) ((Data.DataObjects.ShapeComponents.ShapeComponent)component).partDataCDC;
                    break;


                case "RECTANGLE":
                case "TRIANGLE":
                case "PENTAGON":
                case "CIRCLE":
                case "POLYGON":
                case "DIAMOND":
                case "HEXAGON":
                case "OCTAGON":
                case "PIE":
                    // All closed shapes share one edit dialog. On OK, okClicked is set before
                    // UpdateBrush, the reverse of the polyline order.
                    DialogEventHandlers.EditClosedShapeDlgHandler closedShapeHandlerVar = new DialogEventHandlers.EditClosedShapeDlgHandler(component);

                    if (System.Windows.Forms.DialogResult.OK == closedShapeHandlerVar.ClosedShapeDialog.DialogResult)
                    {
                        okClicked = true;
                        UpdateBrush(component);
                    }
                    isSelected = true;
                    break;

                case "ARC":
                case "LINE":
                    // Arcs and lines use the same dialog as polylines, but UpdateBrush is not
                    // called for them.
                    DialogEventHandlers.EditLineShapeDlgHandler lineShapeHandlerVar = new DialogEventHandlers.EditLineShapeDlgHandler(component);

                    if (System.Windows.Forms.DialogResult.OK == lineShapeHandlerVar.lineShapeDialog.DialogResult)
                    {
                        okClicked = true;
                    }
                    isSelected = true;
                    break;

                case "FILL":
                     // The fill dialog's result is not examined: okClicked becomes true whichever
                     // button closed it, and because partDataCDC is null nothing after the switch
                     // changes that.
                     new DialogEventHandlers.PaintDrawingShapesPropertiesDlgHandler((Data.DataObjects.FillComponent)component);
                        okClicked = true; 
                    isSelected = true;
                    break;

                default:
                    // Unrecognised type strings show no dialog and take okClicked from part data.
                    // isSelected keeps the value read from part data, so such a component that is
                    // unselected or has no part data opens the screen property dialog.
                    if (partDataCDC != null)
                        okClicked = partDataCDC.IsOkButtonClickedOnDialog;
                    break;
            }

            // Whenever part data exists, this overrides every value chosen in the switch,
            // including the DialogResult-based results of the shape cases. It uses the part data
            // read last in each case.
            if (partDataCDC != null)
                okClicked = partDataCDC.IsOkButtonClickedOnDialog;

            // This is reached by selection-tested cases whose flag was false, by unselected groups
            // and by unrecognised types without selected part data. The screen's own property
            // dialog then opens through the Default manager.
            if (isSelected == false)
            {
                WNVScreenEntityManager.Default.OpenScreenPropertyDialog(currentScreen);
            }

            // Reset the object list
            if (WNVManager.Default.ActiveScreen == currentScreen)
            {
                // A non-group component, or a group whose child count is unchanged, only has its
                // own row refreshed. None of this runs when the edited screen is not the active
                // screen.
                if (component is GroupComponent && ((GroupComponent)component).ComponentList.Count != count)  //if grouped item added or removed then need to recreate object list
                    WindOINV3.Windows.ObjectListManager.Default.Initialize(true);
                else
                    WindOINV3.Windows.ObjectListManager.Default.UpdateRow(component);

            }

            // On a confirmed change, the screen's property component receives the updated
            // component, observers are notified, and the scroll bars are re-evaluated for the
            // current screen.
            if (okClicked == true)
            {
                ((Data.DataObjects.Screen.ScreenPropertyComponent)currentScreen.GetComponent()).UpdateComponent(component);

                WNVScreenEntityManager.Default.NotifyObservers(true, false, null, null, null);

                currentScreen.EnableDisableScrollBars();
            }

            // This runs whether or not anything changed: the selected entity is refreshed and,
            // when it is a DrawShape, its selection rectangle is recomputed after the dialog.
            currentScreen.UpdateSelectedEntity();
            if (currentScreen.SelectedEntity is DrawShape)
            {
                ((DrawShape)currentScreen.SelectedEntity).UpdateSelectionRectangle();
            }
            return okClicked;
        }
                

        /// <summary>
        /// Returns the single type name shared by a list of components, or an empty string if the
        /// types differ, if the list has fewer than two entries, or if any entry lies outside the
        /// supported set. That set is buttons, pilot lamps, numerical and character inputs, message
        /// and numerical displays, and groups made of those. Nested groups are classified by
        /// calling this method on their children. Example: a BITBUTTON and a WORDBUTTON both map to
        /// BUTTONS and return BUTTONS; a PILOTLAMP and a METER return empty because METER reaches
        /// the default case.
        /// </summary>
        public string GetGroupedComponentsType(List<IComponent> selectedComponents)
        {
            string componentType = string.Empty;
            bool bInit = true;
            string comptype = string.Empty;
            // A list of zero or one component returns the empty componentType unchanged, so a
            // nested group with a single child also classifies as empty.
            if (selectedComponents.Count > 1)
            {
                foreach (var tempComponent in selectedComponents)
                {
                    // The first component fixes comptype, the type that every component, itself
                    // included, must match; a first component that is a group contributes its
                    // children's shared type.
                    if (bInit == true)
                    {
                        comptype = GetComponentType(tempComponent.ComponentType);
                        if (comptype == "GROUP") comptype = GetGroupedComponentsType(((Data.DataObjects.ShapeComponents.GroupComponent)tempComponent).ComponentList);
                        bInit = false;
                    }
                    switch (GetComponentType(tempComponent.ComponentType))
                    {
                        case "BUTTONS":
                        case "PILOTLAMP":
                        case "NUMERICALINPUT":
                        case "CHARACTERINPUT":
                        case "MESSAGEDISPLAY":
                        case "MESSAGESWITCHINGDISPLAY":
                        case "NUMERICALDISPLAY":
                            // Any mismatch ends the method at once with an empty result. Each
                            // match records the type, so after a full loop componentType equals
                            // comptype.
                            if (GetComponentType(tempComponent.ComponentType) == comptype)
                                componentType = GetComponentType(tempComponent.ComponentType);
                            else
                                return string.Empty;
                            break;
                        case "GROUP":
                            // A nested group matches only when its own children share comptype.
                            // For example, a group of two PILOTLAMPs next to a single PILOTLAMP
                            // yields PILOTLAMP.
                            if (GetGroupedComponentsType(((Data.DataObjects.ShapeComponents.GroupComponent)tempComponent).ComponentList) == comptype)
                                componentType = comptype;
                            else
                                return string.Empty;
                            break;
                        default:
                            // Any other type, such as a shape or a chart, makes the whole list
                            // unclassifiable immediately.
                            return string.Empty;
                    }

                }
            }
            return componentType;
        }

        /// <summary>
        /// Collapses the six button type strings into BUTTONS so that different buttons compare as
        /// one kind; every other string, including GROUP and an empty string, is returned
        /// unchanged.
        /// </summary>
        public string GetComponentType(string componentType)
        {
            if (componentType == "BITBUTTON" || componentType == "WORDBUTTON" || componentType == "GOTOSCREENBUTTON" || componentType == "KEYBUTTON" || componentType == "PRINTBUTTON" || componentType == "MULTIBUTTON")
                return "BUTTONS";
            else
                return componentType;
        }

        

        /// <summary>
        /// With an active screen, settings is seeded from that screen's draw site and passed to the
        /// grid dialog handler. Afterwards, its color, interval and style are written to every
        /// screen in ScreenList, and the active screen is redrawn. Without an active screen,
        /// settings is seeded from Default.GridSettings, including separate horizontal and vertical
        /// intervals, and only the handler is created; no screen is written in that branch.
        /// </summary>
        public void GridSettings_Click(Object sender, EventArgs e)
        {
            if (WNVManager.Default.ActiveScreen != null)
            {
                settings.GridColor = WNVManager.Default.ActiveScreen.DrawSite.GridColor;
                // The draw site's single GridSize fills GridInterval; the separate horizontal and
                // vertical intervals are not set in this branch.
                settings.GridInterval = WNVManager.Default.ActiveScreen.DrawSite.GridSize;
                // The dialog reads and writes the style as Dot or Line.
                settings.GridStyle = WNVManager.Default.ActiveScreen.DrawSite.GridType == GridTypes.Dotted ? GridStyle.Dot : GridStyle.Line;
                // GridType is read from Default.settings rather than from the screen: Horizontal
                // is kept and any other value becomes AllOver.
                settings.GridType = Default.settings.GridType == GridType.Horizontal ? GridType.Horizontal : GridType.AllOver;

                new DialogEventHandlers.GridSettingsDlgHandler(settings);

                // Every screen receives the same values, not only the active one; any style other
                // than Dot is written as Solid.
                foreach (DrawScreen tempScreen in Default.ScreenList.List)
                {
                    tempScreen.DrawSite.GridColor = settings.GridColor;
                    tempScreen.DrawSite.GridSize = settings.GridInterval;
                    tempScreen.DrawSite.GridType = settings.GridStyle == GridStyle.Dot ? GridTypes.Dotted : GridTypes.Solid;
                }
                // ActiveScreen is checked again before the redraw, and only the active screen is
                // redrawn, with false passed to ReDrawActiveScreen.
                if (WNVManager.Default.ActiveScreen != null)

                    WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(false);
            }
            else
            {
                settings.GridColor = Default.GridSettings.GridColor;
                settings.HorizontalInterval = Default.GridSettings.HorizontalInterval;
                settings.VerticalInterval = Default.GridSettings.VerticalInterval;

                // Only Solid and Dotted are copied; any other default style leaves the previous
                // value in settings.GridStyle.
                if (Default.GridSettings.GridStyle == GridStyle.Solid)
                    settings.GridStyle = GridStyle.Solid;
                else if (Default.GridSettings.GridStyle == GridStyle.Dotted)
                    settings.GridStyle = GridStyle.Dotted;

                // Likewise, only Horizontal and AllOver are copied; any other default type leaves
                // settings.GridType as it was.
                if (Default.GridSettings.GridType == GridType.Horizontal)
                    settings.GridType = GridType.Horizontal;
                else if (Default.GridSettings.GridType == GridType.AllOver)
                    settings.GridType = GridType.AllOver;


                new DialogEventHandlers.GridSettingsDlgHandler(settings);
            }

           
            
        }

        /// <summary>
        /// Flips settings.SnapToGrid between true and false on each call; nothing is redrawn here.
        /// </summary>
        public void SnapToGrid_Click(Object sender, EventArgs e)
        {
            if (settings.SnapToGrid == true)
                settings.SnapToGrid = false;
            else
                settings.SnapToGrid = true;
        }


    }
}
