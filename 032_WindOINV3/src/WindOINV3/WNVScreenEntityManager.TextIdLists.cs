/*
 * Walks screen components (part objects, static text and groups) to collect or rewrite the numeric
 * text ids they point to. AddTextIdOfCompToList clears per-slot "updated" flags and passes each
 * referenced id to AddTextIDToList with the message browser's DisplayTextGroupIndex, descending
 * into nested groups. AddTextForAlamListDisplay supplies a run of consecutive ids for alarm list
 * displays. NewTextIdUpdateInTextManager replaces one old id with a new one in those same slots
 * and sets the flags. Replacement only touches slots whose flag is false, and the collecting pass
 * is what clears them, so slots replaced in one round need a collecting pass before they can be
 * replaced again.
 */
using CommonInterfaces;
using Globals;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV4.CommonDialog;
using WindOINV4.NV4Converter;
using WindOINV4.TagManager;
using WindOINV4.WindLDRManager;
using static WindOINV3.CDC.ScreenEntityCDC;
using static WindOINV3.CDC.SelectorSwitchCDC;

namespace WindOINV3
{
    /// <summary>
    /// this class will have all the functionality for CRUD for components in screen.
    /// </summary>
    public partial class WNVScreenEntityManager
    {

        /// <summary>
        /// to add textIds either in unique or duplicate text associated with some components,
        /// currentId = new text Id and textId is some old id to be replace by new
        /// </summary>
        /// <param name="textId">old id</param>
        /// <param name="currentTextId">new Id </param>
        /// <param name="com">any component in the screen</param>
        private void NewTextIdUpdateInTextManager(int textId, int currentTextId, IComponent com)
        {
            // Each check below is independent rather than part of an else-chain, so one component
            // can have several of its text slots remapped in a single call.
            if (com is PartObjectComponent)
            {
                PartObjectComponent objPartObjectComponent = (PartObjectComponent)com;

                // The as-cast yields null for any other CDC type, and the null test further down
                // relies on that to skip parts that are not message-switching displays.
                var objMessageSwitchingDisplayCDC = objPartObjectComponent.partDataCDC as MessageSwitchingDisplayCDC;


                // Label, lamp, message and message-switching slots are only remapped while the
                // part uses the text browser. Bar charts, line charts and unit texts carry their
                // own flags and are checked outside this block.
                if (objPartObjectComponent.partDataCDC.UseTextBrowser == eCheckState.E_CHECKED)
                {
                    // Multi-state lamps and message-switching displays keep their texts in
                    // per-entry lists handled below, so their ON/OFF label ids are left alone. The
                    // as-casts are dereferenced directly, so for every other type partDataCDC must
                    // be a PartLabelCDC.
                    if (objPartObjectComponent.ComponentType != Globals.PartObjectTypesConstants.MultiStateLamp && objPartObjectComponent.ComponentType != Globals.PartObjectTypesConstants.MessageSwitchingDisplay)
                    {
                        // The update flag lets each slot change at most once per round. For
                        // example, after 5 is remapped to 7, a later call with old id 7 finds the
                        // flag set and leaves the slot at 7 instead of chaining it on to a third
                        // id. The stored ulong id is cast to int for the comparison.
                        if (!(objPartObjectComponent.partDataCDC as PartLabelCDC).IsOFFTextIDUpdate && ((int)(objPartObjectComponent.partDataCDC as PartLabelCDC).OFFTextID == textId))
                        {
                            (objPartObjectComponent.partDataCDC as PartLabelCDC).IsOFFTextIDUpdate = true;
                            (objPartObjectComponent.partDataCDC as PartLabelCDC).OFFTextID = (ulong)currentTextId;
                        }

                        // ON text is checked separately from OFF, so a label that uses the same id
                        // for both states gets both replaced in one call.
                        if (!(objPartObjectComponent.partDataCDC as PartLabelCDC).IsONTextIDUpdate && ((int)(objPartObjectComponent.partDataCDC as PartLabelCDC).ONTextID == textId))
                        {
                            (objPartObjectComponent.partDataCDC as PartLabelCDC).IsONTextIDUpdate = true;
                            (objPartObjectComponent.partDataCDC as PartLabelCDC).ONTextID = (ulong)currentTextId;
                        }
                    }

                    // This test is not tied to the exclusion above: multi-state lamps are handled
                    // here instead of as ON/OFF labels.
                    if (objPartObjectComponent.partDataCDC is MultiStateLampCDC)
                    {
                        var multiStateLampCDC = objPartObjectComponent.partDataCDC as MultiStateLampCDC;
                        if (multiStateLampCDC.UseTextBrowser == eCheckState.E_CHECKED)
                        {
                            // Every state whose id matches and has not been updated is replaced,
                            // so several states sharing one id all move to the new id together.
                            for (int index = 0; index < multiStateLampCDC.StateDataArray.Count; index++)
                            {
                                if ((int)multiStateLampCDC.StateDataArray[index].TextID == textId)
                                {
                                    if (!multiStateLampCDC.StateDataArray[index].IsTextIDUpdated)
                                    {
                                        // The entry is copied to a local, changed and written back
                                        // by index. This is how the change reaches the list when
                                        // its entries are value types.
                                        MultiStateLampCDC.STATEDATA_STRUCT stateDataCDC = multiStateLampCDC.StateDataArray[index];
                                        stateDataCDC.TextID = (ulong)currentTextId;
                                        stateDataCDC.IsTextIDUpdated = true;
                                        multiStateLampCDC.StateDataArray[index] = stateDataCDC;
                                    }
                                }
                            }
                        }
                    }

                    // Only true when partDataCDC really is a MessageSwitchingDisplayCDC.
                    if (objMessageSwitchingDisplayCDC != null)
                    {
                        // Unlike the lamp states, the loop stops at the first entry that matches
                        // textId and is not yet updated. If two messages share an id, only the
                        // first one is remapped per call.
                        for (int index = 0; index < objMessageSwitchingDisplayCDC.messagelist.Count; index++)
                        {

                            if (!objMessageSwitchingDisplayCDC.messagelist[index].IsTextIDUpdated)
                            {
                                if (objMessageSwitchingDisplayCDC.messagelist[index].textID == textId)
                                {
                                    MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT objMessageListStrStr = new MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT();
                                    objMessageListStrStr = objMessageSwitchingDisplayCDC.messagelist[index];
                                    // The entry's field is a ushort, so the new id is narrowed to
                                    // fit it.
                                    objMessageListStrStr.textID = (ushort)currentTextId;
                                    objMessageListStrStr.IsTextIDUpdated = true;
                                    objMessageSwitchingDisplayCDC.messagelist[index] = objMessageListStrStr;
                                    break;
                                }
                            }
                        }
                    }

                    // Message displays have no update flag, so their id is replaced on every call
                    // whose old id matches.
                    if (objPartObjectComponent.partDataCDC is MessageDisplayCDC)
                    {
                        var objMessageDisplayCDC = objPartObjectComponent.partDataCDC as MessageDisplayCDC;
                        if (objMessageDisplayCDC.TextID == textId)
                        {
                            objMessageDisplayCDC.TextID = currentTextId;
                        }
                    }
                }

                // Bar charts are checked even when the general text-browser flag is off. The X
                // label follows UseTextBrowser and the Y label follows YUseTextBrowser, so each
                // axis can be remapped on its own.
                if (objPartObjectComponent.partDataCDC is BarChartCDC)
                {
                    var objBarChartCDC = objPartObjectComponent.partDataCDC as BarChartCDC;
                    if (objBarChartCDC.AxisData.XScalePageStr.IsTextIDUpdated == false && objBarChartCDC.UseTextBrowser == eCheckState.E_CHECKED && objBarChartCDC.AxisData.XScalePageStr.TextID == textId)
                    {
                        objBarChartCDC.AxisData.XScalePageStr.TextID = currentTextId;
                        objBarChartCDC.AxisData.XScalePageStr.IsTextIDUpdated = true;
                    }

                    if (objBarChartCDC.AxisData.YScalePageStr.IsTextIDUpdated == false && objBarChartCDC.YUseTextBrowser == eCheckState.E_CHECKED && objBarChartCDC.AxisData.YScalePageStr.TextID == textId)
                    {
                        objBarChartCDC.AxisData.YScalePageStr.TextID = currentTextId;
                        objBarChartCDC.AxisData.YScalePageStr.IsTextIDUpdated = true;
                    }

                }

                // Each line chart scale label carries its own UseTextManagerForLineChart flag, so
                // the X scale and every Y scale are tested one by one.
                if (objPartObjectComponent.partDataCDC is WindOINV3.Common.CDC.LineChartCDC)
                {
                    var objLineChartCDC = objPartObjectComponent.partDataCDC as WindOINV3.Common.CDC.LineChartCDC;
                    if (objLineChartCDC.AxisData.XAxisData.XScalePageStr.IsTextIDUpdated == false && objLineChartCDC.AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED && objLineChartCDC.AxisData.XAxisData.XScalePageStr.TextID == textId)
                    {
                        objLineChartCDC.AxisData.XAxisData.XScalePageStr.TextID = currentTextId;
                        objLineChartCDC.AxisData.XAxisData.XScalePageStr.IsTextIDUpdated = true;
                    }

                    // Every matching Y scale in LstYScaleData is replaced, not only the first.
                    foreach (var yScaleData in objLineChartCDC.AxisData.YAxisData.LstYScaleData)
                    {
                        if (yScaleData.YScalePageStr.IsTextIDUpdated == false && yScaleData.YScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED && yScaleData.YScalePageStr.TextID == textId)
                        {
                            yScaleData.YScalePageStr.TextID = currentTextId;
                            yScaleData.YScalePageStr.IsTextIDUpdated = true;
                        }
                    }
                }

                // Unit texts have no update flag. The entity type decides whether the CDC is read
                // as a numeric input or a numeric display, and any other entity type with WithUnit
                // set is ignored.
                if (objPartObjectComponent.partDataCDC.WithUnit == eCheckState.E_CHECKED)
                {
                    switch ((objPartObjectComponent.partDataCDC as PartLabelCDC).EntityType)
                    {
                        case eEntityType.E_NUMERICINPUT:
                            if ((int)(objPartObjectComponent.partDataCDC as NumericalInputCDC).UnitTextID == textId)
                            {
                                (objPartObjectComponent.partDataCDC as NumericalInputCDC).UnitTextID = (ulong)currentTextId;
                            }

                            break;
                        case eEntityType.E_NUMERICALDISPLAY:
                            if ((int)(objPartObjectComponent.partDataCDC as NumericDisplayCDC).UnitTextID == textId)
                            {
                                (objPartObjectComponent.partDataCDC as NumericDisplayCDC).UnitTextID = (ulong)currentTextId;
                            }

                            break;
                    }
                }
            }

            /// When we use Static Text  
            if (com is TextComponent)
            {
                // Static text has a single id and no update flag. It is replaced only while the
                // text browser is in use.
                TextComponent objTextComponent = (TextComponent)com;
                if (objTextComponent.TextCDC.UseTextBrowser == eCheckState.E_CHECKED && (int)objTextComponent.TextCDC.TextID == textId)
                {
                    //for static text property sheet
                    objTextComponent.TextCDC.TextID = (ulong)currentTextId;
                }
            }

            /// When we use Group
            if (com is GroupComponent)
            {
                GroupComponent grpComponent = (GroupComponent)com;

                // For an alarm log display group, only the first AlarmLogDisplayComponent among
                // the direct children is used. Its item list holds the ids.
                if (IsGroupComponent(grpComponent, Globals.PartObjectTypesConstants.AlarmLogDisplay))
                {
                    IComponent objAlarmLogDisplayComponent = null;
                    foreach (var cmp in grpComponent.ComponentList) 
                    {
                        if (cmp is AlarmLogDisplayComponent) 
                        {
                            objAlarmLogDisplayComponent = cmp; break;
                        }
                    }

                    if (objAlarmLogDisplayComponent != null) 
                    {
                        // The found child's as-casts are dereferenced directly, so it must be a
                        // PartObjectComponent whose CDC is an AlarmLogDisplayCDC.
                        var alarmLogDisplayCDC = (objAlarmLogDisplayComponent as PartObjectComponent).partDataCDC as AlarmLogDisplayCDC;

                        if (alarmLogDisplayCDC.UseTextBrowser == eCheckState.E_CHECKED)
                        {
                            // Each item whose id matches and is not yet flagged moves to the new
                            // id and is flagged, so duplicate ids across items are all remapped.
                            for (int idx = 0; idx < alarmLogDisplayCDC.ItemDataStruct.Count; idx++)
                            {
                                if (alarmLogDisplayCDC.ItemDataStruct[idx].IsTextIDUpdated == false && alarmLogDisplayCDC.ItemDataStruct[idx].TextID == textId)
                                {
                                    var item = alarmLogDisplayCDC.ItemDataStruct[idx];
                                    item.TextID = currentTextId;
                                    item.IsTextIDUpdated = true;
                                    alarmLogDisplayCDC.ItemDataStruct[idx] = item;
                                }
                            }
                        }
                    }
                }

                // A selector switch keeps its data on the group's first child, so ComponentList[0]
                // must be a PartObjectComponent whose CDC is a SelectorSwitchCDC.
                if (grpComponent.partDataCDC.EntityType == eEntityType.E_SELECTORSWITCH)
                {
                    var selectorSwitchCDC = ((grpComponent.ComponentList[0] as PartObjectComponent).partDataCDC as SelectorSwitchCDC);

                    if (selectorSwitchCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {

                        // Momentary and three-state momentary switches use three notches, and
                        // every other switch type uses two. Only that many leading NotchList
                        // entries are examined, so a two-notch switch never looks at NotchList[2].
                        int noOfNotch = (int)((selectorSwitchCDC.SwitchType == eSwitchType.Momentary || selectorSwitchCDC.SwitchType == eSwitchType.Momentary_3State) ? SELECTORSWITCH_NO_OF_NOTCH.THREE : SELECTORSWITCH_NO_OF_NOTCH.TWO);

                        for (int index = 0; index < noOfNotch; index++)
                        {
                            // Notches already remapped this round are skipped, as with the other
                            // flagged slots.
                            if (selectorSwitchCDC.NotchList[index].IsTextIDUpdated == false)
                            {
                                if ((int)selectorSwitchCDC.NotchList[index].TextID == textId)
                                {
                                    var notchItem = selectorSwitchCDC.NotchList[index];
                                    notchItem.TextID = (ulong)currentTextId;
                                    notchItem.IsTextIDUpdated = true;
                                    selectorSwitchCDC.NotchList[index] = notchItem;
                                }
                            }
                        }
                    }
                }

                // Only UNKNOWN and Reports groups are descended into, each child going through
                // this same method. For example, a static text inside a group inside a group is
                // still remapped, provided every level is one of these two group types.
                if (grpComponent.partDataCDC.EntityType == eEntityType.UNKNOWN ||
                    grpComponent.partDataCDC.EntityType == eEntityType.Reports)
                {
                    //Using recursion for group, as there can be more than 1 group nesting.
                    foreach (IComponent comp in grpComponent.ComponentList)
                    {
                        NewTextIdUpdateInTextManager(textId, currentTextId, comp);
                    }
                }
            }
        }


        /// <summary>
        /// When we use Complex Object throughout in part library or after drawing the parts on screen.
        /// Trying to assign ID to list to sequence the textID (alarmlog, alarmlist, history) for a screen.
        /// updating the IsTextIDUpdate to false (after switching from one screen to other)
        /// </summary>
        /// <param name="idList"></param>
        /// <param name="tempMessageBrawserCDC"></param>
        /// <param name="com"></param>
        /// <param name="messageBrowserCDCFromCopyInst"></param>
        /// <param name="displayGrp"></param>
        /// <param name="isPartLib"></param>
        /// <returns></returns>
        private List<int> AddTextIdOfCompToList(ref List<int> idList, ref MessageBrowserCDC tempMessageBrawserCDC, IComponent com, MessageBrowserCDC messageBrowserCDCFromCopyInst, int displayGrp, bool isPartLib = false)
        {
            // This collecting pass mirrors the remapping above. It clears each flagged slot's
            // update flag so a later NewTextIdUpdateInTextManager round may replace it again. It
            // hands each referenced id to AddTextIDToList together with the copy-instance browser,
            // display group and part-library flag.
            if (com is PartObjectComponent)
            {
                PartObjectComponent objPartObjectComponent = (PartObjectComponent)com;

                var objMessageSwitchingDisplayCDC = objPartObjectComponent.partDataCDC as MessageSwitchingDisplayCDC;

                if (objPartObjectComponent.partDataCDC.UseTextBrowser == eCheckState.E_CHECKED)
                {
                    // Unlike the remapping pass, message displays are also excluded here, since
                    // their single TextID is added by its own block below rather than read as
                    // ON/OFF label ids.
                    if (objPartObjectComponent.ComponentType != Globals.PartObjectTypesConstants.MultiStateLamp
                        && objPartObjectComponent.ComponentType != Globals.PartObjectTypesConstants.MessageDisplay
                        && objPartObjectComponent.ComponentType != Globals.PartObjectTypesConstants.MessageSwitchingDisplay)
                    {
                        (objPartObjectComponent.partDataCDC as PartLabelCDC).IsOFFTextIDUpdate = false;
                        (objPartObjectComponent.partDataCDC as PartLabelCDC).IsONTextIDUpdate = false;

                        // OFF is passed before ON, so a label's two ids reach AddTextIDToList in
                        // that order. Ids of 0 are not filtered at this point.
                        AddTextIDToList((int)(objPartObjectComponent.partDataCDC as PartLabelCDC).OFFTextID, tempMessageBrawserCDC.DisplayTextGroupIndex, ref idList, tempMessageBrawserCDC, messageBrowserCDCFromCopyInst, displayGrp, isPartLib);
                        AddTextIDToList((int)(objPartObjectComponent.partDataCDC as PartLabelCDC).ONTextID, tempMessageBrawserCDC.DisplayTextGroupIndex, ref idList, tempMessageBrawserCDC, messageBrowserCDCFromCopyInst, displayGrp, isPartLib);
                    }


                    if (objMessageSwitchingDisplayCDC != null)
                    {
                        // Message entries whose id is 0 are skipped.
                        for (int i = 0; i < objMessageSwitchingDisplayCDC.messagelist.Count; i++)
                        {
                            if (objMessageSwitchingDisplayCDC.messagelist[i].textID != 0)
                            {
                                AddTextIDToList(objMessageSwitchingDisplayCDC.messagelist[i].textID, tempMessageBrawserCDC.DisplayTextGroupIndex, ref idList, tempMessageBrawserCDC, messageBrowserCDCFromCopyInst, displayGrp, isPartLib);
                            }
                        }
                    }

                    if (objPartObjectComponent.partDataCDC is MultiStateLampCDC)
                    {
                        var multiStateLampCDC = objPartObjectComponent.partDataCDC as MultiStateLampCDC;
                        // States with id 0 are skipped. Every other state has its update flag
                        // cleared in the list before its id is added, in array order.
                        for (int i = 0; i < multiStateLampCDC.StateDataArray.Count; i++)
                        {
                            var data = multiStateLampCDC.StateDataArray[i];
                            if (data.TextID != 0)
                            {
                                var otData = multiStateLampCDC.StateDataArray[i];
                                otData.IsTextIDUpdated = false;
                                multiStateLampCDC.StateDataArray[i] = otData;

                                // The state is re-read after the write-back, so the id passed on
                                // comes from the stored element.
                                data = multiStateLampCDC.StateDataArray[i];
                                AddTextIDToList((int)data.TextID, tempMessageBrawserCDC.DisplayTextGroupIndex, ref idList, tempMessageBrawserCDC, messageBrowserCDCFromCopyInst, displayGrp, isPartLib);
                            }
                        }
                    }

                    if (objPartObjectComponent.partDataCDC is MessageDisplayCDC)
                    {
                        var objMessageDisplayCDC = objPartObjectComponent.partDataCDC as MessageDisplayCDC;
                        // The message display id is added with no zero check.
                        AddTextIDToList(objMessageDisplayCDC.TextID, tempMessageBrawserCDC.DisplayTextGroupIndex, ref idList, tempMessageBrawserCDC, messageBrowserCDCFromCopyInst, displayGrp, isPartLib);
                    }
                }

                // Bar chart axis labels count only when the label is shown (ShowLableCheck) and
                // that axis's own text-browser flag is on; the flag is cleared before the id is
                // added.
                if ((objPartObjectComponent.partDataCDC as PartLabelCDC).EntityType == eEntityType.E_BARCHART)
                {
                    var objBarChartCDC = (BarChartCDC)objPartObjectComponent.partDataCDC;
                    if (objBarChartCDC.AxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED && objBarChartCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        objBarChartCDC.AxisData.XScalePageStr.IsTextIDUpdated = false;
                        AddTextIDToList(objBarChartCDC.AxisData.XScalePageStr.TextID, tempMessageBrawserCDC.DisplayTextGroupIndex, ref idList, tempMessageBrawserCDC, messageBrowserCDCFromCopyInst, displayGrp, isPartLib);
                    }

                    if (objBarChartCDC.AxisData.YScalePageStr.ShowLableCheck == eCheckState.E_CHECKED && objBarChartCDC.YUseTextBrowser == eCheckState.E_CHECKED)
                    {
                        objBarChartCDC.AxisData.YScalePageStr.IsTextIDUpdated = false;
                        AddTextIDToList(objBarChartCDC.AxisData.YScalePageStr.TextID, tempMessageBrawserCDC.DisplayTextGroupIndex, ref idList, tempMessageBrawserCDC, messageBrowserCDCFromCopyInst, displayGrp, isPartLib);
                    }
                }

                if ((objPartObjectComponent.partDataCDC as PartLabelCDC).EntityType == eEntityType.E_LINECHART)
                {
                    var objLineChartCDC = (WindOINV3.Common.CDC.LineChartCDC)objPartObjectComponent.partDataCDC;
                    // The X scale and then each Y scale are gated by their own
                    // UseTextManagerForLineChart flag and cleared before being added.
                    if (objLineChartCDC.AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
                    {
                        objLineChartCDC.AxisData.XAxisData.XScalePageStr.IsTextIDUpdated = false;
                        AddTextIDToList(objLineChartCDC.AxisData.XAxisData.XScalePageStr.TextID, tempMessageBrawserCDC.DisplayTextGroupIndex, ref idList, tempMessageBrawserCDC, messageBrowserCDCFromCopyInst, displayGrp, isPartLib);
                    }

                    foreach (var yScaleData in objLineChartCDC.AxisData.YAxisData.LstYScaleData)
                    {
                        if (yScaleData.YScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
                        {
                            yScaleData.YScalePageStr.IsTextIDUpdated = false;
                            AddTextIDToList(yScaleData.YScalePageStr.TextID, tempMessageBrawserCDC.DisplayTextGroupIndex, ref idList, tempMessageBrawserCDC, messageBrowserCDCFromCopyInst, displayGrp, isPartLib);
                        }
                    }
                }

                // Unit ids have no update flag to clear. Entity types other than numeric input and
                // numeric display are ignored even with WithUnit set.
                if (objPartObjectComponent.partDataCDC.WithUnit == eCheckState.E_CHECKED)
                {
                    switch ((objPartObjectComponent.partDataCDC as PartLabelCDC).EntityType)
                    {
                        case eEntityType.E_NUMERICINPUT:
                            AddTextIDToList((int)(objPartObjectComponent.partDataCDC as NumericalInputCDC).UnitTextID, tempMessageBrawserCDC.DisplayTextGroupIndex, ref idList, tempMessageBrawserCDC, messageBrowserCDCFromCopyInst, displayGrp, isPartLib);
                            break;
                        case eEntityType.E_NUMERICALDISPLAY:
                            AddTextIDToList((int)(objPartObjectComponent.partDataCDC as NumericDisplayCDC).UnitTextID, tempMessageBrawserCDC.DisplayTextGroupIndex, ref idList, tempMessageBrawserCDC, messageBrowserCDCFromCopyInst, displayGrp, isPartLib);
                            break;
                    }
                }
            }

            /// When we use Static Text  
            if (com is TextComponent)
            {
                TextComponent objTextComponent = (TextComponent)com;
                // Static text contributes its single id only while it uses the text browser.
                if (objTextComponent.TextCDC.UseTextBrowser == eCheckState.E_CHECKED)
                {
                    AddTextIDToList((int)objTextComponent.TextCDC.TextID, tempMessageBrawserCDC.DisplayTextGroupIndex, ref idList, tempMessageBrawserCDC, messageBrowserCDCFromCopyInst, displayGrp, isPartLib);
                }
            }

            /// When we use Group
            if (com is GroupComponent)
            {
                GroupComponent grpComponent = (GroupComponent)com;

                // Group handling depends on the group's entity type. Group types not listed
                // contribute no ids, and their children are not visited.
                switch (grpComponent.partDataCDC.EntityType)
                {
                    case eEntityType.E_SELECTORSWITCH:
                        {
                            // This uses the same first-child data and notch count as the remapping
                            // pass. Every counted notch is cleared and added, including notches
                            // whose id is 0.
                            var selectorSwitchCDC = ((grpComponent.ComponentList[0] as PartObjectComponent).partDataCDC as SelectorSwitchCDC);
                            if (selectorSwitchCDC.UseTextBrowser == eCheckState.E_CHECKED)
                            {
                                int noOfNotch = (int)((selectorSwitchCDC.SwitchType == eSwitchType.Momentary || selectorSwitchCDC.SwitchType == eSwitchType.Momentary_3State) ? SELECTORSWITCH_NO_OF_NOTCH.THREE : SELECTORSWITCH_NO_OF_NOTCH.TWO);

                                for (int index = 0; index < noOfNotch; index++)
                                {
                                    var notchItem = selectorSwitchCDC.NotchList[index];
                                    notchItem.IsTextIDUpdated = false;
                                    selectorSwitchCDC.NotchList[index] = notchItem;
                                    AddTextIDToList((int)selectorSwitchCDC.NotchList[index].TextID, tempMessageBrawserCDC.DisplayTextGroupIndex, ref idList, tempMessageBrawserCDC, messageBrowserCDCFromCopyInst, displayGrp, isPartLib);
                                }
                            }
                        }
                        break;
                    // These group types first go through the alarm log and alarm list helpers,
                    // then every child is visited. The alarm list helper checks for its display
                    // itself and adds nothing otherwise.
                    case eEntityType.UNKNOWN:
                    case eEntityType.E_ALARMLISTDISPLAY:
                    case eEntityType.E_ALARMLOGDISPLAY:
                    case eEntityType.E_LINECHART:
                    case eEntityType.Reports:
                    case eEntityType.LogicalOR:
                        // Each helper's returned list is assigned back to idList, so the caller's
                        // ref list reflects whatever the helper ends up holding.
                        idList = AddTextForAlarmLogDisplay(idList, tempMessageBrawserCDC, messageBrowserCDCFromCopyInst, displayGrp, grpComponent, isPartLib);

                        idList = AddTextForAlamListDisplay(idList, tempMessageBrawserCDC, messageBrowserCDCFromCopyInst, displayGrp, grpComponent, isPartLib);

                        //Using recursion for group, as there can be more than 1 group nesting.
                        foreach (IComponent comp in grpComponent.ComponentList)
                        {
                            // Children are walked in ComponentList order with idList and the
                            // browser passed by ref, so nested groups at any depth work on the
                            // same list and the return value is not needed.
                            AddTextIdOfCompToList(ref idList, ref tempMessageBrawserCDC, comp, messageBrowserCDCFromCopyInst, displayGrp, isPartLib);
                        }
                        break;
                }
            }

            // The returned list is the same one the caller passed by ref.
            return idList;
        }



        /// <summary>
        /// handling for alarm list display, used in the above method
        /// </summary>
        /// <param name="idList"></param>
        /// <param name="tempMessageBrawserCDC"></param>
        /// <param name="messageBrowserCDCFromCopyInst"></param>
        /// <param name="displayGrp"></param>
        /// <param name="Component"></param>
        /// <param name="isPartLib"></param>
        /// <returns></returns>
        private List<int> AddTextForAlamListDisplay(List<int> idList, MessageBrowserCDC tempMessageBrawserCDC, MessageBrowserCDC messageBrowserCDCFromCopyInst, int displayGrp, GroupComponent Component, bool isPartLib = false)
        {
            // IsGroupComponent decides whether this is an alarm list display group; for any other
            // group, idList is returned unchanged.
            if (IsGroupComponent(Component, Globals.PartObjectTypesConstants.AlarmListDisplay))
            {
                // Only the first AlarmListDisplayComponent among the direct children is used.
                IComponent objAlarmListDisplayComponent = null;
                foreach (var cmp in Component.ComponentList)
                {
                    if (cmp is AlarmListDisplayComponent)
                    {
                        objAlarmListDisplayComponent = cmp;
                        break;
                    }
                }

                if (objAlarmListDisplayComponent != null)
                {
                    var alarmListDisplayCDC = (objAlarmListDisplayComponent as PartObjectComponent).partDataCDC as AlarmListDisplayCDC;

                    // Ids are generated only in TextGroup message mode; other modes add nothing.
                    if (alarmListDisplayCDC.MessageSetting == eMessageSetting.TextGroup)
                    {
                        // Ids are consecutive from StartTextID, one per channel across every block
                        // in order. With StartTextID 100, a first block of three channels and a
                        // second of two, ids 100 to 104 are added.
                        int startTextID = alarmListDisplayCDC.StartTextID;

                        foreach (var alarmBlkSettings in alarmListDisplayCDC.AlarmBlockSetting)
                        {
                            foreach (var alarmListChannelData in alarmBlkSettings.objAlarmChannelList)
                            {
                                // Post-increment passes the current id and then advances, so the
                                // first channel gets StartTextID itself.
                                AddTextIDToList(startTextID++, tempMessageBrawserCDC.DisplayTextGroupIndex, ref idList, tempMessageBrawserCDC, messageBrowserCDCFromCopyInst, displayGrp, isPartLib);
                            }
                        }
                    }
                }
            }
            // idList is returned so the caller sees the list even if AddTextIDToList replaced it
            // through its ref parameter.
            return idList;
        }
    }
}
