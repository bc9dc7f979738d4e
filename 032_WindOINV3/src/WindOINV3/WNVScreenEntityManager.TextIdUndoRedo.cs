/*
 * Keeps a record of which text IDs are in use in step when an edited copy of a screen component is
 * compared with the one still on the active screen. The public entry points find the old component
 * with the same entity ID, take the part data from both, and send each changed text-ID field to
 * UpdateTextIdUsedDictionary as a new ID, an old ID and a UsedIDCntFlg. Text components, and
 * components where either side has no PartLabelCDC, go to TextIdUndoRedoForTextComponant instead.
 * Line-chart groups are handled child by child, paired by index with the old group found by a
 * recursive search. The old values are always read from the active screen's list, so these methods
 * must run before that list holds the new component.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using WindOINV3.CDC;
using WindOINV3.Serialization;
using WindOINV3.Common;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.TriggerConditionManager;
using WindOINV3.Data;
using WindOINV3.ProjectDB;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.DialogManager;
using WindOINV3.FontManager;
using WindOINV3.PictureManager;
using WindOINV4.NV4Converter;


namespace WindOINV3
{
    using WindOINV4.WindLDRManager;


    #region WNVScreenEntityManager class
    public partial class WNVScreenEntityManager
    {
        #region Method

        #region Save and copy text object id for undo redo

        /// <summary>
        /// Scans the active screen for the component whose EntityID and ComponentType both match
        /// NewComponent, then either updates text-ID usage from the two part data objects or hands
        /// the pair to the text-component handler.
        /// </summary>
        public void CheckTextForUndoRedo(IComponent NewComponent)
        {
            PartLabelCDC newPartDataCDC = null;
            PartLabelCDC oldPartDataCDC = null;

            // A null component or a "FILL" component is ignored, so nothing is recorded for it.
            if ((NewComponent != null) && (NewComponent.ComponentType != "FILL"))
            {
                // Only top-level entries of the screen list are checked, so a component nested
                // inside a group is not matched here. The loop does not stop at the first match,
                // so every entry that matches is processed.
                foreach (IDrawComponent drawComponent in WNVManager.Default.ActiveScreen.Components.List)
                {
                    if (NewComponent.EntityID == drawComponent.GetComponent().EntityID && NewComponent.ComponentType == drawComponent.GetComponent().ComponentType)
                    {
                        // Both branches read partDataCDC through a ShapeComponent cast. The text
                        // branch first casts to TextComponent, so a "TEXTCOMPONENT" entry must be
                        // a TextComponent or the cast throws.
                        if (NewComponent.ComponentType != "TEXTCOMPONENT")
                        {
                            oldPartDataCDC = (PartLabelCDC)((ShapeComponent)drawComponent.GetComponent()).partDataCDC;
                            newPartDataCDC = (PartLabelCDC)((ShapeComponent)NewComponent ).partDataCDC;
                        }
                        else 
                        {
                            oldPartDataCDC = (PartLabelCDC)((ShapeComponent)((TextComponent)drawComponent.GetComponent())).partDataCDC;
                            newPartDataCDC = (PartLabelCDC)((ShapeComponent)((TextComponent)NewComponent)).partDataCDC;
                        }

                        // If either side lacks PartLabelCDC data, the pair goes to
                        // TextIdUndoRedoForTextComponant in the else branch.
                        if (newPartDataCDC != null && oldPartDataCDC != null)
                        {
                            if (NewComponent.ComponentType == "GROUP")
                            {
                                // A group with a SpecialGroupComponentType uses the part data of
                                // its first child on both sides instead of its own. Both the new
                                // and the old group must therefore have at least one child.
                                if (!string.IsNullOrEmpty(((GroupComponent)NewComponent).SpecialGroupComponentType))
                                {
                                    IComponent newItem = ((GroupComponent)NewComponent).ComponentList[0];
                                    IComponent oldItem = ((GroupComponent)drawComponent.GetComponent()).ComponentList[0];

                                    newPartDataCDC = (PartLabelCDC)((ShapeComponent)newItem).partDataCDC;
                                    oldPartDataCDC = (PartLabelCDC)((ShapeComponent)oldItem).partDataCDC;
                                }
                                else
                                {
                                    // A plain group is cleared here, so the check below skips it
                                    // and its own part data never changes text-ID usage.
                                    newPartDataCDC = null;
                                    oldPartDataCDC = null;
                                }
                            }


                            if (newPartDataCDC != null && oldPartDataCDC != null)
                            {
                            UpdateTextIdUsedDictionaryForPartObject(newPartDataCDC, oldPartDataCDC);
                            }

                        }
                        else 
                        {
                            // Runs when the matched pair has no usable PartLabelCDC, for example a
                            // text component whose partDataCDC is null.
                            TextIdUndoRedoForTextComponant(NewComponent, drawComponent);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Line-chart version of the check. The group is located anywhere in the screen tree, and
        /// each child is paired with the old child at the same index.
        /// </summary>
        public void CheckTextForUndoRedoWhenLineChartGroup(GroupComponent NewGroupComponent)
        {
            
            List<IDrawComponent> screenComponents = WNVManager.Default.ActiveScreen.Components.List;

            // The group with this EntityID must exist on the active screen. A null result makes
            // the cast in the loop fail.
            IDrawComponent oldDrawGroupComponent = FindDrawGroupComponentInList(screenComponents, NewGroupComponent.EntityID);

            PartLabelCDC newPartDataCDC = null;
            PartLabelCDC oldPartDataCDC = null;

            // The loop count comes from the new group, so the old group needs at least as many
            // children, in the same order, for the index pairing to hold.
            for (int i = 0; i < NewGroupComponent.ComponentList.Count; i++)
            {
                IComponent newItem = NewGroupComponent.ComponentList[i];
                IComponent oldItem = ((GroupComponent)oldDrawGroupComponent.GetComponent()).ComponentList[i];

                if (newItem.ComponentType != "TEXTCOMPONENT")
                {
                    // Non-text children must be ShapeComponents whose part data is a PartLabelCDC.
                    // They go straight to the part-object update, with no null check here.
                    oldPartDataCDC = (PartLabelCDC)((ShapeComponent)oldItem).partDataCDC;
                    newPartDataCDC = (PartLabelCDC)((ShapeComponent)newItem).partDataCDC;

                    UpdateTextIdUsedDictionaryForPartObject(newPartDataCDC, oldPartDataCDC);
                }
                else 
                {
                    // Text children are passed with the old DrawComponentList entry at the same
                    // index, so that list must line up with the old group's ComponentList.
                    TextIdUndoRedoForTextComponant(newItem, ((DrawGroupComponent)oldDrawGroupComponent).DrawComponentList[i]);
                }
            }
        }

        /// <summary>
        /// Depth-first search that returns the first DrawGroupComponent with the given EntityID, or
        /// null if none is found.
        /// </summary>
        private DrawGroupComponent FindDrawGroupComponentInList(List<IDrawComponent> drawList, int groupID)
        {
            DrawGroupComponent tempDrawGroupCompoent = null;

            foreach (IDrawComponent drawComp in drawList)
            {
                IComponent comp = drawComp.GetComponent();

                // Non-group entries are skipped and never searched, so only groups nested inside
                // groups are reachable.
                if (comp.ComponentType == "GROUP")
                {
                    if (comp.EntityID == groupID)
                    {
                        tempDrawGroupCompoent = (DrawGroupComponent)drawComp;

                        break;
                    }
                    else
                    {
                        // Searches inside a group whose ID does not match. The loop stops as soon
                        // as a nested match comes back, and a null result lets the scan go on to
                        // the next sibling.
                        tempDrawGroupCompoent = FindDrawGroupComponentInList(((DrawGroupComponent)drawComp).DrawComponentList, groupID);

                        if (tempDrawGroupCompoent != null)
                        {
                            break;
                        }
                    }
                }
            }

            return tempDrawGroupCompoent;
        }

        /// <summary>
        /// Compares the old and new part data for one entity type and calls
        /// UpdateTextIdUsedDictionary(newId, oldId, flag) for each text ID that changed. Most cases
        /// follow one pattern: if the new object uses the text browser, changed IDs are reported
        /// with WithUse. If the browser was on and is now off, every old ID is reported with new ID
        /// 0 and WithoutUse.
        /// </summary>
        public void UpdateTextIdUsedDictionaryForPartObject(PartLabelCDC newPartDataCDC, PartLabelCDC oldPartDataCDC)
        {
            UsedIDCntFlg addSubUse = UsedIDCntFlg.WithUse;

            // Only the new object's EntityType is checked, yet the old object is cast to the same
            // concrete type, so both must be of that type.
            switch (newPartDataCDC.EntityType)
            {
                case eEntityType.E_SELECTORSWITCH:
                    if (((PartDataCDC)(newPartDataCDC)).UseTextBrowser == eCheckState.E_CHECKED)
                    {

                        // The browser is on in the new object, so notch-by-notch comparison is
                        // left to GetTextIdCountForSelectorSwitch.
                        GetTextIdCountForSelectorSwitch(newPartDataCDC, oldPartDataCDC);

                    }
                    else if (((PartDataCDC)(oldPartDataCDC)).UseTextBrowser == eCheckState.E_CHECKED && ((PartDataCDC)(newPartDataCDC)).UseTextBrowser == eCheckState.E_UNCHECKED)
                    {
                        // Reached only when the browser has just been switched off. The old
                        // object's notch IDs are released.
                        int maxNumOfNotch;

                        // The number of notches depends on the old switch's SwitchType value. For
                        // example, 3 or more gives 3 notches and 0 to 2 gives 2, so NotchList must
                        // hold at least that many entries.
                        if ((int)((SelectorSwitchCDC)(oldPartDataCDC)).SwitchType >= 3)
                        {
                            maxNumOfNotch = 3;
                        }
                        else
                        {
                            maxNumOfNotch = 2;
                        }

                        for (int i = 0; i < maxNumOfNotch; i++)
                        {
                            // New ID 0 with WithoutUse marks the old notch text ID as no longer
                            // used by this part.
                            UpdateTextIdUsedDictionary(0, (int)((SelectorSwitchCDC)(oldPartDataCDC)).NotchList[i].TextID, UsedIDCntFlg.WithoutUse);
                        }
                    }
                    break;
                case eEntityType.E_MULTISTATE_LAMP:
                    if (((PartDataCDC)(newPartDataCDC)).UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        GetTextIdCoutForMutistateLamp(newPartDataCDC, oldPartDataCDC);
                    }
                    else if (((PartDataCDC)(oldPartDataCDC)).UseTextBrowser == eCheckState.E_CHECKED && ((PartDataCDC)(newPartDataCDC)).UseTextBrowser == eCheckState.E_UNCHECKED)
                    {
                        // Every state in the old lamp's StateDataArray has its text ID released,
                        // with no check for zero IDs.
                        for (int i = 0; i < ((MultiStateLampCDC)(oldPartDataCDC)).StateDataArray.Count; ++i)
                        {
                            UpdateTextIdUsedDictionary(0, (int)((MultiStateLampCDC)(oldPartDataCDC)).StateDataArray[i].TextID, UsedIDCntFlg.WithoutUse);
                        }
                    }
                    break;
                case eEntityType.E_MESSAGEDISPLAY: 
                    if (((PartDataCDC)(newPartDataCDC)).UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        // An unchanged TextID leaves the switch at once with nothing recorded.
                        if (((MessageDisplayCDC)(newPartDataCDC)).TextID == ((MessageDisplayCDC)(oldPartDataCDC)).TextID)
                        {
                            break;
                        }

                        addSubUse = UsedIDCntFlg.WithUse;

                        // An old TextID of 0 means no text was assigned before, so UnUsed is sent
                        // instead of WithUse. For example, going from 0 to 5 sends (5, 0, UnUsed),
                        // while 3 to 5 sends (5, 3, WithUse).
                        if (((MessageDisplayCDC)(oldPartDataCDC)).TextID == 0)
                        {
                            addSubUse = UsedIDCntFlg.UnUsed;
                        }

                        UpdateTextIdUsedDictionary(((MessageDisplayCDC)(newPartDataCDC)).TextID, ((MessageDisplayCDC)(oldPartDataCDC)).TextID, addSubUse);
                    }
                    else if (((PartDataCDC)(oldPartDataCDC)).UseTextBrowser == eCheckState.E_CHECKED && ((PartDataCDC)(newPartDataCDC)).UseTextBrowser == eCheckState.E_UNCHECKED)
                    {
                        UpdateTextIdUsedDictionary(0, ((MessageDisplayCDC)(oldPartDataCDC)).TextID, UsedIDCntFlg.WithoutUse);
                    }
                    break;
                case eEntityType.E_MESSAGESWITCHINGDISPLAY:
                    if (((PartDataCDC)(newPartDataCDC)).UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        GetTextIdCountForMessageSwitchingDisplay(newPartDataCDC, oldPartDataCDC);
                    }
                    else if (((PartDataCDC)(oldPartDataCDC)).UseTextBrowser == eCheckState.E_CHECKED && ((PartDataCDC)(newPartDataCDC)).UseTextBrowser == eCheckState.E_UNCHECKED)
                    {
                        for (int i = 0; i < ((MessageSwitchingDisplayCDC)(oldPartDataCDC)).MessageListID.Count; ++i)
                        {
                            // Zero entries in MessageListID are skipped, so only assigned message
                            // IDs are released.
                            if (((MessageSwitchingDisplayCDC)(oldPartDataCDC)).MessageListID[i] != 0)
                            {
                                UpdateTextIdUsedDictionary(0, ((MessageSwitchingDisplayCDC)(oldPartDataCDC)).MessageListID[i], UsedIDCntFlg.WithoutUse);
                            }
                        }
                    }
                    break;
                case eEntityType.E_NUMERICINPUT:
                    // Numeric input, numeric display, alarm list and bar chart are handed to their
                    // helpers without first checking the browser flag here.
                    GetTextIdCountForNumaricalInput(newPartDataCDC, oldPartDataCDC);
                    break;
                case eEntityType.E_NUMERICALDISPLAY:
                    GetTextIdCountForNumaricalDisplay(newPartDataCDC, oldPartDataCDC);
                    break;
                case eEntityType.E_ALARMLOGDISPLAY:
                    if (((PartDataCDC)(newPartDataCDC)).UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        // The loop runs over the new item list and reads the old list at the same
                        // index, so the old list must have at least as many items.
                        for (int i = 0; i < ((AlarmLogDisplayCDC)(newPartDataCDC)).ItemDataStruct.Count; i++)
                        {
                            // An item is reported when its TextID changed, or when the browser
                            // state changed even if the ID is the same. Inside this branch, a
                            // browser-state change means the old object had the browser off.
                            if (((AlarmLogDisplayCDC)(newPartDataCDC)).ItemDataStruct[i].TextID != ((AlarmLogDisplayCDC)(oldPartDataCDC)).ItemDataStruct[i].TextID || ((PartDataCDC)((AlarmLogDisplayCDC)(newPartDataCDC))).UseTextBrowser != ((PartDataCDC)((AlarmLogDisplayCDC)(oldPartDataCDC))).UseTextBrowser)
                            {
                                addSubUse = UsedIDCntFlg.WithUse;
                                // An old TextID of 1 together with the browser just being turned
                                // on selects UnUsed. For example, an old ID of 1 with the browser
                                // off and a new ID of 4 with it on sends (4, 1, UnUsed).
                                if (((AlarmLogDisplayCDC)(oldPartDataCDC)).ItemDataStruct[i].TextID == 1 && ((PartDataCDC)((AlarmLogDisplayCDC)(newPartDataCDC))).UseTextBrowser != ((PartDataCDC)((AlarmLogDisplayCDC)(oldPartDataCDC))).UseTextBrowser)
                                {
                                    addSubUse = UsedIDCntFlg.UnUsed;
                                }
                                UpdateTextIdUsedDictionary(((AlarmLogDisplayCDC)(newPartDataCDC)).ItemDataStruct[i].TextID, ((AlarmLogDisplayCDC)(oldPartDataCDC)).ItemDataStruct[i].TextID, addSubUse);
                            }
                        }
                    }
                    else if (((PartDataCDC)(oldPartDataCDC)).UseTextBrowser == eCheckState.E_CHECKED && ((PartDataCDC)(newPartDataCDC)).UseTextBrowser == eCheckState.E_UNCHECKED)
                    {
                        for (int i = 0; i < ((AlarmLogDisplayCDC)(oldPartDataCDC)).ItemDataStruct.Count; i++)
                        {
                            // The browser was switched off, so every old item's text ID is
                            // released with no check for zero.
                            UpdateTextIdUsedDictionary(0, ((AlarmLogDisplayCDC)(oldPartDataCDC)).ItemDataStruct[i].TextID, UsedIDCntFlg.WithoutUse);
                        }
                    }
                    break;
                case eEntityType.E_ALARMLISTDISPLAY:
                    GetTextIdCountForAlarmListDisplay(newPartDataCDC, oldPartDataCDC);
                    break;
                case eEntityType.E_BARCHART:
                    GetTextIdCountForBarchart(newPartDataCDC, oldPartDataCDC);
                    break;
                case eEntityType.E_LINECHART:
                    // Line-chart part data goes to its own routine. Line-chart groups also have
                    // CheckTextForUndoRedoWhenLineChartGroup above.
                    UpdateTextIdUsedDictionaryForLineChart(newPartDataCDC, oldPartDataCDC);
                    break;
                case eEntityType.ALARM_ACK:
                case eEntityType.ALARM_ACK_ALL:
                case eEntityType.ALARM_LOG_SEARCH:
                case eEntityType.ALARM_LOG_RESET:
                case eEntityType.ALARM_RESET:
                case eEntityType.TARGET_WINDOW_OPEN:
                case eEntityType.SINGLE_STATE_LAMP:
                case eEntityType.TREND_GRAPH:
                    // These parts carry one OFF and one ON text ID. Each is compared and reported
                    // separately, so a change to only one of them sends one call.
                    if (((PartDataCDC)(newPartDataCDC)).UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        if (newPartDataCDC.OFFTextID != oldPartDataCDC.OFFTextID)
                        {
                            UpdateTextIdUsedDictionary((int)newPartDataCDC.OFFTextID, (int)oldPartDataCDC.OFFTextID, UsedIDCntFlg.WithUse);
                        }

                        if (newPartDataCDC.ONTextID != oldPartDataCDC.ONTextID)
                        {
                            UpdateTextIdUsedDictionary((int)newPartDataCDC.ONTextID, (int)oldPartDataCDC.ONTextID, UsedIDCntFlg.WithUse);
                        }
                    }
                    else if (((PartDataCDC)(oldPartDataCDC)).UseTextBrowser == eCheckState.E_CHECKED && ((PartDataCDC)(newPartDataCDC)).UseTextBrowser == eCheckState.E_UNCHECKED)
                    {
                        // Both the OFF and ON IDs are released, whatever their values.
                        UpdateTextIdUsedDictionary(0, (int)oldPartDataCDC.OFFTextID, UsedIDCntFlg.WithoutUse);
                        UpdateTextIdUsedDictionary(0, (int)oldPartDataCDC.ONTextID, UsedIDCntFlg.WithoutUse);
                    }
                    break;

                // Entity types not listed here have no tracked text IDs and change nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// Tracks the bar chart's two scale-page text IDs. The X-axis ID counts only for the
        /// label-shaped chart types with UseTextBrowser on. The Y-axis ID counts only for the
        /// horizontal and vertical bar types with YUseTextBrowser on. The two axes are handled one
        /// after the other and do not affect each other.
        /// </summary>
        private void GetTextIdCountForBarchart(PartLabelCDC newPartDataCDC, PartLabelCDC oldPartDataCDC)
        {
            // The flag is set again before each use below, so the value from the X-axis block does
            // not carry into the Y-axis block.
            UsedIDCntFlg addSubUse = UsedIDCntFlg.WithUse;

            // The X-axis ID counts only when the new chart is label-shaped and its browser flag is
            // on. Every other new state goes to the else block, which can only release the old ID.
            if ((((BarChartCDC)(newPartDataCDC)).GraphType == eGraphType.LabelShapedChart_V || ((BarChartCDC)(newPartDataCDC)).GraphType == eGraphType.LabelShapedChart_H) && ((PartDataCDC)(newPartDataCDC)).UseTextBrowser == eCheckState.E_CHECKED)
            {
                if (((ScalePageStruct)(((BarChartCDC)(newPartDataCDC)).AxisData.XScalePageStr)).TextID != ((ScalePageStruct)(((BarChartCDC)(oldPartDataCDC)).AxisData.XScalePageStr)).TextID)
                {
                    addSubUse = UsedIDCntFlg.WithUse;
                    // As with the alarm log, an old ID of 1 together with a browser-state change
                    // selects UnUsed in place of WithUse.
                    if (((ScalePageStruct)(((BarChartCDC)(oldPartDataCDC)).AxisData.XScalePageStr)).TextID == 1 && ((PartDataCDC)(newPartDataCDC)).UseTextBrowser != ((PartDataCDC)(oldPartDataCDC)).UseTextBrowser)
                    {
                        addSubUse = UsedIDCntFlg.UnUsed;
                    }
                    UpdateTextIdUsedDictionary(((ScalePageStruct)(((BarChartCDC)(newPartDataCDC)).AxisData.XScalePageStr)).TextID, ((ScalePageStruct)(((BarChartCDC)(oldPartDataCDC)).AxisData.XScalePageStr)).TextID, addSubUse);
                }
                else if (((PartDataCDC)(newPartDataCDC)).UseTextBrowser != ((PartDataCDC)(oldPartDataCDC)).UseTextBrowser)
                {
                    // The ID is unchanged but the browser has just been turned on, so the same ID
                    // is reported with UnUsed.
                    UpdateTextIdUsedDictionary(((ScalePageStruct)(((BarChartCDC)(newPartDataCDC)).AxisData.XScalePageStr)).TextID, ((ScalePageStruct)(((BarChartCDC)(oldPartDataCDC)).AxisData.XScalePageStr)).TextID, UsedIDCntFlg.UnUsed);
                }
                else if ((((BarChartCDC)(newPartDataCDC)).GraphType == eGraphType.LabelShapedChart_V && ((BarChartCDC)(oldPartDataCDC)).GraphType != eGraphType.LabelShapedChart_V) || (((BarChartCDC)(newPartDataCDC)).GraphType == eGraphType.LabelShapedChart_H && ((BarChartCDC)(oldPartDataCDC)).GraphType != eGraphType.LabelShapedChart_H))
                {
                    // Covers a chart switched into a label-shaped type, or between the two
                    // label-shaped types, with the ID and browser flag unchanged. The ID is
                    // reported with UnUsed.
                    if (((PartDataCDC)(newPartDataCDC)).UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        UpdateTextIdUsedDictionary(((ScalePageStruct)(((BarChartCDC)(newPartDataCDC)).AxisData.XScalePageStr)).TextID, ((ScalePageStruct)(((BarChartCDC)(oldPartDataCDC)).AxisData.XScalePageStr)).TextID, UsedIDCntFlg.UnUsed);
                    }
                }
                else if (((PartDataCDC)(oldPartDataCDC)).UseTextBrowser == eCheckState.E_CHECKED && ((PartDataCDC)(newPartDataCDC)).UseTextBrowser == eCheckState.E_UNCHECKED)
                {
                    UpdateTextIdUsedDictionary(0, ((ScalePageStruct)(((BarChartCDC)(oldPartDataCDC)).AxisData.XScalePageStr)).TextID, UsedIDCntFlg.WithoutUse);
                }
            }
            else
            {

                // The new chart does not count its X-axis ID. If the old chart was label-shaped
                // and the type changed, the old ID is released as long as the old browser was on.
                if ((((BarChartCDC)(newPartDataCDC)).GraphType != eGraphType.LabelShapedChart_V && ((BarChartCDC)(oldPartDataCDC)).GraphType == eGraphType.LabelShapedChart_V) || (((BarChartCDC)(newPartDataCDC)).GraphType != eGraphType.LabelShapedChart_H && ((BarChartCDC)(oldPartDataCDC)).GraphType == eGraphType.LabelShapedChart_H))
                {
                    if (((PartDataCDC)(oldPartDataCDC)).UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        UpdateTextIdUsedDictionary(0, ((ScalePageStruct)(((BarChartCDC)(oldPartDataCDC)).AxisData.XScalePageStr)).TextID, UsedIDCntFlg.WithoutUse);
                    }
                }
                else if (((PartDataCDC)(oldPartDataCDC)).UseTextBrowser == eCheckState.E_CHECKED && ((PartDataCDC)(newPartDataCDC)).UseTextBrowser == eCheckState.E_UNCHECKED)
                {
                    // The type is unchanged but the browser was switched off, so the old X-axis ID
                    // is released.
                    UpdateTextIdUsedDictionary(0, ((ScalePageStruct)(((BarChartCDC)(oldPartDataCDC)).AxisData.XScalePageStr)).TextID, UsedIDCntFlg.WithoutUse);
                }
            }

            // Same decision tree as the X axis, applied to the Y-axis scale page with
            // YUseTextBrowser for the horizontal and vertical bar types.
            if ((((BarChartCDC)(newPartDataCDC)).GraphType == eGraphType.E_HORIZONTAL_BAR || ((BarChartCDC)(newPartDataCDC)).GraphType == eGraphType.E_VERTICAL_BAR) && ((PartDataCDC)(newPartDataCDC)).YUseTextBrowser == eCheckState.E_CHECKED)
            {
                if (((ScalePageStruct)(((BarChartCDC)(newPartDataCDC)).AxisData.YScalePageStr)).TextID != ((ScalePageStruct)(((BarChartCDC)(oldPartDataCDC)).AxisData.YScalePageStr)).TextID)
                {
                    addSubUse = UsedIDCntFlg.WithUse;
                    // Old Y ID 1 plus a YUseTextBrowser change selects UnUsed, matching the X-axis
                    // rule.
                    if (((ScalePageStruct)(((BarChartCDC)(oldPartDataCDC)).AxisData.YScalePageStr)).TextID == 1 && ((PartDataCDC)(newPartDataCDC)).YUseTextBrowser != ((PartDataCDC)(oldPartDataCDC)).YUseTextBrowser)
                    {
                        addSubUse = UsedIDCntFlg.UnUsed;
                    }
                    UpdateTextIdUsedDictionary(((ScalePageStruct)(((BarChartCDC)(newPartDataCDC)).AxisData.YScalePageStr)).TextID, ((ScalePageStruct)(((BarChartCDC)(oldPartDataCDC)).AxisData.YScalePageStr)).TextID, addSubUse);
                }
                else if (((PartDataCDC)(newPartDataCDC)).YUseTextBrowser != ((PartDataCDC)(oldPartDataCDC)).YUseTextBrowser)
                {
                    // The Y ID is unchanged but YUseTextBrowser has just been turned on, so it is
                    // reported with UnUsed.
                    UpdateTextIdUsedDictionary(((ScalePageStruct)(((BarChartCDC)(newPartDataCDC)).AxisData.YScalePageStr)).TextID, ((ScalePageStruct)(((BarChartCDC)(oldPartDataCDC)).AxisData.YScalePageStr)).TextID, UsedIDCntFlg.UnUsed);
                }
                else if ((((BarChartCDC)(newPartDataCDC)).GraphType == eGraphType.E_HORIZONTAL_BAR && ((BarChartCDC)(oldPartDataCDC)).GraphType != eGraphType.E_HORIZONTAL_BAR) || (((BarChartCDC)(newPartDataCDC)).GraphType == eGraphType.E_VERTICAL_BAR && ((BarChartCDC)(oldPartDataCDC)).GraphType != eGraphType.E_VERTICAL_BAR))
                {
                    // Covers a change from another type to a plain bar type, or between horizontal
                    // and vertical, with the Y ID unchanged.
                    if (((PartDataCDC)(newPartDataCDC)).YUseTextBrowser == eCheckState.E_CHECKED)
                    {
                        UpdateTextIdUsedDictionary(((ScalePageStruct)(((BarChartCDC)(newPartDataCDC)).AxisData.YScalePageStr)).TextID, ((ScalePageStruct)(((BarChartCDC)(oldPartDataCDC)).AxisData.YScalePageStr)).TextID, UsedIDCntFlg.UnUsed);
                    }
                }
                else if (((PartDataCDC)(oldPartDataCDC)).YUseTextBrowser == eCheckState.E_CHECKED && ((PartDataCDC)(newPartDataCDC)).YUseTextBrowser == eCheckState.E_UNCHECKED)
                {
                    UpdateTextIdUsedDictionary(0, ((ScalePageStruct)(((BarChartCDC)(oldPartDataCDC)).AxisData.YScalePageStr)).TextID, UsedIDCntFlg.WithoutUse);
                }
            }
            else
            {
                // For example, an old E_VERTICAL_BAR with YUseTextBrowser on that becomes
                // LabelShapedChart_V fails the test above and reaches this branch. Its old Y-axis
                // ID is released, while the X-axis block above may start counting the X ID.
                if ((((BarChartCDC)(newPartDataCDC)).GraphType != eGraphType.E_HORIZONTAL_BAR && ((BarChartCDC)(oldPartDataCDC)).GraphType == eGraphType.E_HORIZONTAL_BAR) || (((BarChartCDC)(newPartDataCDC)).GraphType != eGraphType.E_VERTICAL_BAR && ((BarChartCDC)(oldPartDataCDC)).GraphType == eGraphType.E_VERTICAL_BAR))
                {
                    if (((PartDataCDC)(oldPartDataCDC)).YUseTextBrowser == eCheckState.E_CHECKED)
                    {
                        UpdateTextIdUsedDictionary(0, ((ScalePageStruct)(((BarChartCDC)(oldPartDataCDC)).AxisData.YScalePageStr)).TextID, UsedIDCntFlg.WithoutUse);
                    }
                }
                else if (((PartDataCDC)(oldPartDataCDC)).YUseTextBrowser == eCheckState.E_CHECKED && ((PartDataCDC)(newPartDataCDC)).YUseTextBrowser == eCheckState.E_UNCHECKED)
                {
                    // The bar type is unchanged but YUseTextBrowser was switched off, so the old
                    // Y-axis ID is released.
                    UpdateTextIdUsedDictionary(0, ((ScalePageStruct)(((BarChartCDC)(oldPartDataCDC)).AxisData.YScalePageStr)).TextID, UsedIDCntFlg.WithoutUse);
                }
            }
        }
        #endregion

        #endregion
    }

    #endregion
}
