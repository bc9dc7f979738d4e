/*
 * Copies the selected screen components and counts how many times their text IDs are in use, and
 * works out a shared background color for a selection. `Duplicate` clones each selected component
 * and gathers its trigger registration data. It then applies trigger condition data to all the
 * clones together. Clones that pass the device address check get their coordinates and copy info
 * set and their text IDs counted once more. The accepted clones are added to the active screen,
 * the object list and the undo/redo history as one add command. Trigger entries of rejected clones
 * are removed from the shared trigger map at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using WindOINV3.CDC;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.TriggerConditionManager;
using WindOINV3.Command;
using WindOINV3.Windows;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common;
using WindOINV3.Common.Collections;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using System.ServiceModel;
using System.Runtime.Serialization.Json;
using ManualResetEvent = System.Threading.ManualResetEvent;
using WindLDR.Globals.Enums;
using WindOINV4.NV4Converter;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// To find the back color for the components.
        /// If all the components have the same color then it will be returned. 
        /// Else it will return empty.
        /// </summary>
        /// <remarks>
        /// /// Variable Description
        ///
        /// groupColor :
        /// This variable indicates the value of the selected component Background color.
        /// </remarks>
        /// <returns>Color which should be set for groupComponent.</returns>
        private Color FindDefaultBackGroundColor()
        {
            // Both values start as an empty Color, whose Name is "0"; that name marks that no
            // reference color has been taken from a component yet.
            Color groupColor, componentColor = groupColor = new Color();

            // Only the active screen's current selection is read. If no selected component passes
            // the type filter, the empty color is returned.
            foreach (IDrawComponent userComponent in WNVManager.Default.ActiveScreen.SelectedComponents.List)
            {
                IComponent selectedComponent = userComponent.GetComponent();
                
                // Pictures, text, groups, lines, polylines and arcs are left out, so they never
                // make the shared color empty.
                if ((selectedComponent.ComponentType != "PICTURECOMPONENT")
                    && (selectedComponent.ComponentType != "TEXTCOMPONENT")
                    && (selectedComponent.ComponentType != "GROUP")
                    && (selectedComponent.ComponentType != "LINE")
                    && (selectedComponent.ComponentType != "POLYLINE")
                    && (selectedComponent.ComponentType != "ARC"))
                {
                    // A fill component keeps its color in FillBackgroundColor. Every other
                    // component that gets here is cast to ShapeComponent and read through
                    // BackColor.
                    if (userComponent.GetComponent() is FillComponent)
                    {
                        // The first qualifying component sets the reference color. Later
                        // components only fill componentColor for the comparison below.
                        groupColor = (groupColor.Name == "0")
                                         ? ((FillComponent)userComponent.GetComponent()).FillBackgroundColor
                                         : groupColor;
                        componentColor = ((FillComponent)userComponent.GetComponent()).FillBackgroundColor;
                    }
                    else
                    {
                        groupColor = (groupColor.Name == "0")
                                         ? ((ShapeComponent)userComponent.GetComponent()).BackColor
                                         : groupColor;
                        componentColor = ((ShapeComponent)userComponent.GetComponent()).BackColor;
                    }
                    // Example: the first shape is red and the second is blue; groupColor stays
                    // red, componentColor becomes blue, and the result is reset to empty. The loop
                    // stops at the first mismatch.
                    if (groupColor != componentColor)
                    {
                        groupColor = new Color();
                        break;
                    }
                }
            }

            // The result is the one color shared by every qualifying component, or empty when the
            // colors differ or nothing qualified.
            return groupColor;
        }

        /// <summary>
        /// Duplicate the selected shape.
        /// </summary>
        public void Duplicate(object sender, EventArgs e)
        {
            // Wraps the duplicate operation for event wiring, so a failure is written to the error
            // log instead of leaving the handler.
            try
            {
                this.Duplicate();
            }
            catch (Exception ex)
            {
                // The error is logged as a developer error and not shown to the user. Any steps
                // already done before the failure stay done.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Duplicate the selected shape.
        /// </summary>
        public void Duplicate(Point? offset = null)
        {
            // componentSelected holds clones that passed the address check, dupComponentSelected
            // holds every clone, and addedTrigList collects trigger keys of rejected clones for
            // removal at the end.
            List<IComponent> componentSelected = new List<IComponent>();
            List<IComponent> dupComponentSelected = new List<IComponent>();
            List<ulong> addedTrigList = new List<ulong>();
            // The component-type-to-entity-ID map is refreshed before any cloning.
            this.UpdateComponentTypeToEntityIdDictionary();

            bool isIncrementAddressError = false;
            // Records the active screen in the shared copyDrawScreen field before the copies are
            // set up.
            copyDrawScreen = WNVManager.Default.ActiveScreen;

            // Trigger registration data for the clones is gathered here and applied in one call
            // after cloning.
            Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData> regCondtnOccuranceDataInstanceList = new Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData>();

            // Every selected component is cloned before any is checked, so trigger data covers the
            // whole selection.
            foreach (IDrawComponent drawComponent in WNVManager.Default.ActiveScreen.SelectedComponents.List)
            {
                // Create copy of drawcomponent.
                IComponent duplicateComponent = (IComponent)drawComponent.GetComponent().Clone();

                // Assign process id manually.
                duplicateComponent.ProcessID = Process.GetCurrentProcess().Id;

                // Add Trigger Registration information to dictionary.
                this.CreateRegTrigCondMap(regCondtnOccuranceDataInstanceList, duplicateComponent);

                dupComponentSelected.Add(duplicateComponent);
            }

            // Trigger condition data is applied to all clones at once, including clones that the
            // address check below will reject.
            this.SetTriggerConditionData(dupComponentSelected, regCondtnOccuranceDataInstanceList, false);

            foreach (IComponent component in dupComponentSelected)
            {
                // A clone whose device address cannot be incremented is skipped. Its trigger is
                // recorded in addedTrigList so its entry is removed from the trigger map after the
                // loop.
                if (!this.JudgeToIncrementDeviceAddress(component))
                {
                    isIncrementAddressError = true;
                    AddTriggerToList(component, ref addedTrigList);
                    continue;
                }

                // StartX, StartY, EndX and EndY are filled from the clone's points before
                // SetInfoForCopyComponent is called.
                SetStartXEndXPtForComponents(component);
                // The optional offset is passed through unchanged. The process check compares
                // against the ID stamped on the clone during cloning.
                this.SetInfoForCopyComponent(component, WNVManager.Default.ActiveScreen, ((Component)component).ProcessID == Process.GetCurrentProcess().Id, true, offset);

                componentSelected.Add(component);

                // Text IDs are counted only for clones that were accepted.
                this.IncrementTextIDForDuplicateComponent(component);
            }

            // One message box is shown however many clones were rejected, and it appears before
            // the accepted clones are added.
            if (isIncrementAddressError)
            {
                string tooltipString = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_INCREMENT_ADDRESS_COPY_ERROR");
                string tooltipHeader = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_INCREMENT_ADDRESS_TOOLTIP_HEAD");

                MessageBox.Show(tooltipString, tooltipHeader, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // With no accepted clones, nothing is added and no undo step is recorded; the trigger
            // cleanup below still runs.
            if (componentSelected.Count > 0)
            {
                // Focus leaves the object list before new rows are added to it.
                ObjectListManager.Default.LostFocus(false, true);

                DataComponents<IComponent> successComponents = new DataComponents<IComponent>();

                // Each accepted clone is selected, added to the screen's component list and given
                // a row in the object list.
                foreach (IComponent component in componentSelected)
                {
                    // Automatically select the component.
                    component.IsSelected = true;
                    ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).AddComponent(component);

                    // The flag is set again for every added clone.
                    this.isUserGrouped = true;
                    successComponents.Add(component);
                    if (WNVManager.Default.ActiveScreen != null)
                    {
                        // DesignLite: add the component in ObjectList.
                        ObjectListManager.Default.AddRow(component, true, 0);
                    }
                }

                // Selection is set from the full list of added components before the add command
                // takes its state.
                SetSelection(ref successComponents);

                // All accepted clones go into one AddCommand, so one undo removes the whole
                // duplicate.
                ICommand addCommand = new AddCommand();

                addCommand.SetState(successComponents);
                addCommand.Execute();
                UndoRedoManager.Default.AddCommand(addCommand, WNVManager.Default.GetUndoRedoManagerkey());

                // Observers are notified once, after the command is recorded.
                Default.NotifyObservers();

                // Draw components take their selected state from their data components, so the
                // originals and the new clones show the selection set above.
                foreach (IDrawComponent drawComponent in WNVManager.Default.ActiveScreen.Components.List)
                {
                    drawComponent.SetSelected(drawComponent.GetComponent().IsSelected);
                }

                // The object list selection is synced only when the draw site reports that its
                // selection changed.
                if (WNVManager.Default.ActiveScreen.DrawSite.SelectedComponentsUpdated)
                {
                    this.SetSelectionOfObjectList(WNVManager.Default.ActiveScreen.Components.List);
                }

                RefreshScreenBySelection();
            }

            // Runs even when no clone was accepted. It removes from the trigger map the keys
            // recorded for rejected clones.
            for (int intTrigCount = 0; intTrigCount < addedTrigList.Count; intTrigCount++)
            {
                TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap.Remove(addedTrigList[intTrigCount]);
            }
        }

        /// <summary>
        /// Set The ArcPieStart and ArcPieEnd Of Component
        /// </summary>
        /// <param name="selectedComponent">The selected component.</param>
        /// <param name="offset">The offset to move by; 20, 20 when not given.</param>
        private void SetArcPieStartAndArcPieEndForComponent(IComponent selectedComponent, Point? offset = null)
        {
            // Groups recurse into their children, so arcs and pies nested at any depth get the
            // same offset.
            if (selectedComponent.ComponentType == "GROUP")
            {
                foreach (IComponent component in ((GroupComponent)selectedComponent).ComponentList)
                {
                    this.SetArcPieStartAndArcPieEndForComponent(component, offset);
                }
            }
            else if (selectedComponent.ComponentType == "ARC" || selectedComponent.ComponentType == "PIE")
            {
                // With no offset, both arc points are offset by 20 in X and 20 in Y. Otherwise the
                // given offset is used for both points.
                if (offset == null)
                {
                    ((ShapeComponent)selectedComponent).Arc_PieStart.Offset(new Point(20, 20));
                    ((ShapeComponent)selectedComponent).Arc_PieEnd.Offset(new Point(20, 20));
                }
                else
                {
                    ((ShapeComponent)selectedComponent).Arc_PieStart.Offset(offset.Value);
                    ((ShapeComponent)selectedComponent).Arc_PieEnd.Offset(offset.Value);
                }
            }
        }

        /// <summary>
        /// Set the StartX,StartY 
        /// EndX,EndY of Component and GroupComponent and its compnents
        /// </summary>
        /// <param name="selectedComponent">selected component(single or group).</param>
        private static void SetStartXEndXPtForComponents(IComponent selectedComponent)
        {
            // The X and Y values are copied from StartPoint and EndPoint. Example: StartPoint (10,
            // 30) gives StartX 10 and StartY 30.
            selectedComponent.StartX = selectedComponent.StartPoint.X;
            selectedComponent.StartY = selectedComponent.StartPoint.Y;

            selectedComponent.EndX = selectedComponent.EndPoint.X;
            selectedComponent.EndY = selectedComponent.EndPoint.Y;

            // A group also updates each child, recursively, so nested parts get their values too.
            if (selectedComponent.ComponentType == "GROUP")
            {
                foreach (IComponent component in ((GroupComponent)selectedComponent).ComponentList)
                {
                    SetStartXEndXPtForComponents(component);
                }
            }
        }

        /// <summary>
        /// Counts the text IDs used by the duplicated component as used once more.
        /// </summary>
        /// <param name="selectedComponent">The duplicated component.</param>
        public void IncrementTextIDForDuplicateComponent(IComponent selectedComponent)
        {
            // A fresh part label object is the starting value passed to the helpers. Each helper
            // replaces it with the component's own part data, and the switch discards their return
            // values.
            PartLabelCDC partLabelCDC = new PartLabelCDC();

            // Component types not listed here have no text IDs counted.
            switch (selectedComponent.ComponentType)
            {
                // These types all use ON and OFF text IDs, counted by IncrementTextIdForButtons.
                case ".ShapeComponent":
                case "PILOTLAMP":
                case "BITBUTTON":
                case "KEYBUTTON":
                case "WORDBUTTON":
                case "GOTOSCREENBUTTON":
                case "PRINTBUTTON":
                case "MULTIBUTTON":
                    IncrementTextIdForButtons(selectedComponent, partLabelCDC);
                    break;
                case "NUMERICALINPUT":
                case "NUMERICALDISPLAY":
                    IncrementTextIdForNumaricInputAndDisplay(selectedComponent, partLabelCDC);
                    break;
                case "MESSAGEDISPLAY":
                    IncrementTextIdForMessageDisplay(selectedComponent, partLabelCDC);
                    break;
                case "MESSAGESWITCHINGDISPLAY":
                    IncrementTextIDForMessageSwitchingDisplay(selectedComponent, partLabelCDC);
                    break;
                case "MULTISTATELAMP":
                    IncrementTextIDForMultistateLamp(selectedComponent, partLabelCDC);
                    break;
                case "GROUP":
                    this.IncrementTextIdForGroupComponant(selectedComponent, partLabelCDC);
                    break;
                case "ALARMLOGDISPLAY":
                    IncrementTextIdForAlarmLog(partLabelCDC, selectedComponent);
                    break;
                case "SELECTORSWITCH":
                    IncrementTextIdForSelectorSwitch(selectedComponent, partLabelCDC);
                    break;
                case "ALARMLISTDISPLAY":
                    // The component is passed both by ref and as the value to store. The helper
                    // assigns it to itself, so selectedComponent is unchanged.
                    IncrementTextIdForAlarmListDisplay(ref partLabelCDC, ref selectedComponent, selectedComponent);
                    break;
                case "BARCHART":
                    IncrementTextIDForBarChart(selectedComponent, partLabelCDC);
                    break;
                case "LINECHART":
                    IncrementTextIdForLineChart(selectedComponent, partLabelCDC);
                    break;
                case "TEXTCOMPONENT":
                    TextComponent textComponent = (TextComponent)selectedComponent;
                    // A text component counts its single TextID only when the text browser option
                    // is checked.
                    if (textComponent.TextCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        this.UpdateTextIdUsedDictionary((int)textComponent.TextCDC.TextID, 0, UsedIDCntFlg.Increment);
                    }
                    break;
            }
        }

        /// <summary>
        /// Counts the text IDs used by the parts of a group component.
        /// </summary>
        /// <param name="selectedComponent">The group component.</param>
        /// <param name="newPartLabelCDC">The part data of the last handled part.</param>
        /// <returns>The part data of the last handled part.</returns>
        private PartLabelCDC IncrementTextIdForGroupComponant(IComponent selectedComponent, PartLabelCDC newPartLabelCDC)
        {
            // Special groups are checked in a fixed order. Any group that matches none of them is
            // handled part by part.
            GroupComponent groupComponent = (GroupComponent)selectedComponent;

            // A selector switch group is found by its special type. Its switch is taken from the
            // first child.
            if (groupComponent.SpecialGroupComponentType == "SELECTORSWITCH")
            {
                newPartLabelCDC = IncrementTextIdForSelectorSwitch(selectedComponent, newPartLabelCDC);
            }
            else if (IsGroupComponent(groupComponent, "ALARMLOGDISPLAY"))
            {
                newPartLabelCDC = IncrementTextIDForAlarmLogDisplay(selectedComponent, newPartLabelCDC);
            }
            else if (IsGroupComponent(groupComponent, "DATALOGDISPLAY"))
            {
                newPartLabelCDC = IncrementTextIDForDataLogDisplay(selectedComponent, newPartLabelCDC);
            }
            else if (IsGroupComponent(groupComponent, "ALARMLISTDISPLAY"))
            {
                // Each alarm list display part counts its channel text IDs, and the other shape
                // parts are counted as buttons.
                IComponent alarmList = null;
                foreach (IComponent component in groupComponent.ComponentList)
                {
                    // The alarm list display is tested first, so it is not counted through the
                    // button branch. It is cast to ShapeComponent when counted.
                    if (component is AlarmListDisplayComponent)
                    {
                        IncrementTextIdForAlarmListDisplay(ref newPartLabelCDC, ref alarmList, component);
                    }
                    else if (component is ShapeComponent)
                    {
                        newPartLabelCDC = IncrementTextIdForButtons(component, newPartLabelCDC);
                    }
                }
            }
            else
            {
                // An ordinary group sends each child back through the type switch, so nested
                // groups are counted at every depth.
                foreach (IComponent component in groupComponent.ComponentList)
                {
                    this.IncrementTextIDForDuplicateComponent(component);
                }
            }

            return newPartLabelCDC;
        }

        /// <summary>
        /// Counts the text IDs used by the channels of an alarm list display.
        /// </summary>
        private static void IncrementTextIdForAlarmListDisplay(ref PartLabelCDC newPartLabelCDC, ref IComponent AlarmList, IComponent com)
        {
            // Both ref parameters are overwritten: AlarmList becomes com and the part label
            // becomes its AlarmListDisplayCDC.
            AlarmList = com;
            newPartLabelCDC = (AlarmListDisplayCDC)((ShapeComponent)AlarmList).partDataCDC;
            AlarmListDisplayCDC alarmListDisplayCDC = newPartLabelCDC as AlarmListDisplayCDC;
            // Channel text IDs are taken to be consecutive, starting at StartTextID.
            int textID = alarmListDisplayCDC.StartTextID;

            // IDs are counted only when messages come from the text manager.
            if (alarmListDisplayCDC.MessageSetting == eMessageSetting.TextManager)
            {
                foreach (AlarmListDisplayCDC.ALARMBLOCKSETTINGS blockSetting in alarmListDisplayCDC.AlarmBlockSetting)
                {
                    foreach (AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT channelData in blockSetting.objAlarmChannelList)
                    {
                        // The ID steps by one for each channel across all blocks. Example:
                        // StartTextID 100 with blocks of 3 and 2 channels counts IDs 100 to 104.
                        Default.UpdateTextIdUsedDictionary(textID++, 0, UsedIDCntFlg.Increment);
                    }
                }
            }
        }

        /// <summary>
        /// Counts the text IDs used by the scales of a line chart.
        /// </summary>
        private static PartLabelCDC IncrementTextIdForLineChart(IComponent selectedComponent, PartLabelCDC newPartLabelCDC)
        {
            // The part data must be a LineChartCDC, or the cast fails.
            newPartLabelCDC = (PartLabelCDC)((ShapeComponent)selectedComponent).partDataCDC;
            LineChartCDC lineChartCDC = (LineChartCDC)newPartLabelCDC;

            // The X scale and each Y scale have their own text manager flag, so each is counted
            // separately.
            if (lineChartCDC.AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
            {
                Default.UpdateTextIdUsedDictionary(lineChartCDC.AxisData.XAxisData.XScalePageStr.TextID, 0, UsedIDCntFlg.Increment);
            }

            // Every Y scale in LstYScaleData is checked. A chart with no Y scales counts only the
            // X scale, if that is checked.
            for (int index = 0; index < lineChartCDC.AxisData.YAxisData.LstYScaleData.Count; index++)
            {
                Y_SCALE_DATA_STRUCT yScaleData = lineChartCDC.AxisData.YAxisData.LstYScaleData[index];
                if (yScaleData.YScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
                {
                    Default.UpdateTextIdUsedDictionary(yScaleData.YScalePageStr.TextID, 0, UsedIDCntFlg.Increment);
                }
            }

            return newPartLabelCDC;
        }

        /// <summary>
        /// Counts the text IDs used by the scales of a bar chart.
        /// </summary>
        private static PartLabelCDC IncrementTextIDForBarChart(IComponent selectedComponent, PartLabelCDC newPartLabelCDC)
        {
            // The part data is cast to BarChartCDC only when one of the flags below is checked.
            newPartLabelCDC = (PartLabelCDC)((ShapeComponent)selectedComponent).partDataCDC;

            // UseTextBrowser controls the X scale text ID and YUseTextBrowser controls the Y scale
            // text ID, separately.
            if (newPartLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
            {
                Default.UpdateTextIdUsedDictionary(((BarChartCDC)newPartLabelCDC).AxisData.XScalePageStr.TextID, 0, UsedIDCntFlg.Increment);
            }

            if (newPartLabelCDC.YUseTextBrowser == eCheckState.E_CHECKED)
            {
                Default.UpdateTextIdUsedDictionary(((BarChartCDC)newPartLabelCDC).AxisData.YScalePageStr.TextID, 0, UsedIDCntFlg.Increment);
            }

            return newPartLabelCDC;
        }

        /// <summary>
        /// Counts the text IDs used by the parts of an alarm log display group.
        /// </summary>
        private static PartLabelCDC IncrementTextIDForAlarmLogDisplay(IComponent selectedComponent, PartLabelCDC newPartLabelCDC)
        {
            // Parts of the group are handled in list order. The returned part label belongs to the
            // last part handled.
            IComponent alarmLog = null;

            foreach (IComponent component in ((GroupComponent)selectedComponent).ComponentList)
            {
                // The alarm log display is tested before the general shape test, so it is counted
                // by its items and not as a button.
                if (component is AlarmLogDisplayComponent)
                {
                    alarmLog = component;
                    newPartLabelCDC = IncrementTextIdForAlarmLog(newPartLabelCDC, alarmLog);
                }
                else if (component is ShapeComponent)
                {
                    newPartLabelCDC = IncrementTextIdForButtons(component, newPartLabelCDC);
                }
            }

            return newPartLabelCDC;
        }

        /// <summary>
        /// Counts the text IDs used by the buttons of a data log display group.
        /// </summary>
        private static PartLabelCDC IncrementTextIDForDataLogDisplay(IComponent selectedComponent, PartLabelCDC newPartLabelCDC)
        {
            // Only the group's own parts are counted here. Parts that are not shape components are
            // skipped.
            foreach (IComponent component in ((GroupComponent)selectedComponent).ComponentList)
            {
                // The data log display itself is skipped. Every other shape part is counted as a
                // button.
                if (!(component is DataLogDisplayComponent) && component is ShapeComponent)
                {
                    newPartLabelCDC = IncrementTextIdForButtons(component, newPartLabelCDC);
                }
            }

            return newPartLabelCDC;
        }

        /// <summary>
        /// Counts the text IDs used by the items of an alarm log display.
        /// </summary>
        private static PartLabelCDC IncrementTextIdForAlarmLog(PartLabelCDC newPartLabelCDC, IComponent AlarmLog)
        {
            // With a null component, the given part label is returned unchanged.
            if (AlarmLog != null)
            {
                newPartLabelCDC = (PartLabelCDC)((ShapeComponent)AlarmLog).partDataCDC;

                // Every item's TextID is counted when the text browser option is checked.
                if (newPartLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
                {
                    for (int index = 0; index < ((AlarmLogDisplayCDC)newPartLabelCDC).ItemDataStruct.Count; index++)
                    {
                        Default.UpdateTextIdUsedDictionary(((AlarmLogDisplayCDC)newPartLabelCDC).ItemDataStruct[index].TextID, 0, UsedIDCntFlg.Increment);
                    }
                }
            }

            return newPartLabelCDC;
        }

        /// <summary>
        /// Counts the text IDs used by the notches of a selector switch.
        /// </summary>
        private static PartLabelCDC IncrementTextIdForSelectorSwitch(IComponent selectedComponent, PartLabelCDC newPartLabelCDC)
        {
            IComponent selectorSwitch = null;

            // For a group, the switch is always the first child.
            if (selectedComponent is GroupComponent)
            {
                selectorSwitch = ((GroupComponent)selectedComponent).ComponentList[0];
            }
            else
            {
                selectorSwitch = selectedComponent;
            }

            newPartLabelCDC = (PartLabelCDC)((ShapeComponent)selectorSwitch).partDataCDC;

            int notchCount;
            // The SwitchType value decides how many notches are counted. Example: a value of 1
            // counts notches 0 and 1, and a value of 3 or more counts notches 0, 1 and 2.
            if ((int)((SelectorSwitchCDC)newPartLabelCDC).SwitchType >= 3)
            {
                notchCount = 3;
            }
            else
            {
                notchCount = 2;
            }

            // Only the first notchCount entries of NotchList are counted, and only when the text
            // browser option is checked.
            if (newPartLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
            {
                for (int index = 0; index < notchCount; index++)
                {
                    Default.UpdateTextIdUsedDictionary((int)((SelectorSwitchCDC)newPartLabelCDC).NotchList[index].TextID, 0, UsedIDCntFlg.Increment);
                }
            }

            return newPartLabelCDC;
        }

        /// <summary>
        /// Counts the text IDs used by the states of a multistate lamp.
        /// </summary>
        private static PartLabelCDC IncrementTextIDForMultistateLamp(IComponent selectedComponent, PartLabelCDC newPartLabelCDC)
        {
            newPartLabelCDC = (PartLabelCDC)((ShapeComponent)selectedComponent).partDataCDC;

            // Every entry in StateDataArray counts its TextID when the text browser option is
            // checked.
            if (newPartLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
            {
                for (int index = 0; index < ((MultiStateLampCDC)newPartLabelCDC).StateDataArray.Count; index++)
                {
                    Default.UpdateTextIdUsedDictionary((int)((MultiStateLampCDC)newPartLabelCDC).StateDataArray[index].TextID, 0, UsedIDCntFlg.Increment);
                }
            }

            return newPartLabelCDC;
        }

        /// <summary>
        /// Counts the text IDs used by the messages of a message switching display.
        /// </summary>
        private static PartLabelCDC IncrementTextIDForMessageSwitchingDisplay(IComponent selectedComponent, PartLabelCDC newPartLabelCDC)
        {
            newPartLabelCDC = (PartLabelCDC)((ShapeComponent)selectedComponent).partDataCDC;

            if (newPartLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
            {
                for (int index = 0; index < ((MessageSwitchingDisplayCDC)newPartLabelCDC).messagelist.Count; index++)
                {
                    // Messages with text ID 0 are skipped. Every other message ID is counted.
                    if (((MessageSwitchingDisplayCDC)newPartLabelCDC).messagelist[index].textID != 0)
                    {
                        Default.UpdateTextIdUsedDictionary(((MessageSwitchingDisplayCDC)newPartLabelCDC).messagelist[index].textID, 0, UsedIDCntFlg.Increment);
                    }
                }
            }

            return newPartLabelCDC;
        }

        /// <summary>
        /// Counts the text ID used by a message display.
        /// </summary>
        private static PartLabelCDC IncrementTextIdForMessageDisplay(IComponent selectedComponent, PartLabelCDC newPartLabelCDC)
        {
            // A message display has one TextID, counted only when the text browser option is
            // checked.
            newPartLabelCDC = (PartLabelCDC)((ShapeComponent)selectedComponent).partDataCDC;

            if (newPartLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
            {
                Default.UpdateTextIdUsedDictionary(((MessageDisplayCDC)newPartLabelCDC).TextID, 0, UsedIDCntFlg.Increment);
            }

            return newPartLabelCDC;
        }

        /// <summary>
        /// Counts the unit text ID used by a numerical input or display.
        /// </summary>
        private static PartLabelCDC IncrementTextIdForNumaricInputAndDisplay(IComponent selectedComponent, PartLabelCDC newPartLabelCDC)
        {
            newPartLabelCDC = (PartLabelCDC)((ShapeComponent)selectedComponent).partDataCDC;

            // The unit text ID is counted only when WithUnit is checked.
            if (newPartLabelCDC.WithUnit == eCheckState.E_CHECKED)
            {
                Default.UpdateTextIdUsedDictionary((int)newPartLabelCDC.UnitTextID, 0, UsedIDCntFlg.Increment);
            }

            return newPartLabelCDC;
        }

        /// <summary>
        /// Counts the ON and OFF text IDs used by a button or lamp.
        /// </summary>
        private static PartLabelCDC IncrementTextIdForButtons(IComponent selectedComponent, PartLabelCDC newPartLabelCDC)
        {
            newPartLabelCDC = (PartLabelCDC)((ShapeComponent)selectedComponent).partDataCDC;

            if (newPartLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
            {
                // The OFF ID is counted before the ON ID. If both refer to the same ID, that ID is
                // counted twice.
                Default.UpdateTextIdUsedDictionary((int)newPartLabelCDC.OFFTextID, 0, UsedIDCntFlg.Increment);
                Default.UpdateTextIdUsedDictionary((int)newPartLabelCDC.ONTextID, 0, UsedIDCntFlg.Increment);
            }

            return newPartLabelCDC;
        }
	}
}
