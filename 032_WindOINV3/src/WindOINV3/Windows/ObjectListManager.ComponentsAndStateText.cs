/*
 * Finds components on the active screen, fills this partial class's per-row display fields from
 * one component, and pushes a chosen state number into selected object-list rows and component
 * data. SetLocalVaribles first clears those fields through InitialVaribles, then fills them
 * according to the component type. EditSeletcedRow later writes comment, componentType, entityId
 * and group into grid cells, so it must run after SetLocalVaribles for the same component.
 * RefreshTextByStateNumber reads the ribbon's state box, resolves each selected row to a component
 * and hands it to a type-specific refresh. The multi-state lamp, message switching and picture
 * refreshes then redraw the active screen, and the QR code refresh redraws it only when it uses a
 * text ID.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Global;
using WindOINV3.Serialization;
using WindOINV4.WNVHelp;
using WINDLDR;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.Windows
{
    public partial class ObjectListManager
    {
        /// <param name="entityId"></param>
        /// <param name="compType"></param>
        /// <param name="isGroup"></param>
        /// <returns></returns>
        private IComponent GetComponentByEntityID(string entityId, string compType, bool isGroup)
        {
            IComponent resultComponent = null;
            var allComponentsList = new List<IComponent>();
            // In group mode only the top-level list is filtered first; if nothing matches,
            // TraverseCompnentList is given the whole list and the entity ID, but not compType, to
            // fill allComponentsList.
            if (isGroup)
            {
                allComponentsList = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentList
                                        .Where(com => com.EntityID == Convert.ToInt32(entityId) && com.ComponentType == compType).ToList();
                if (allComponentsList.Count == 0)
                {
                    var compList = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentList;
                    TraverseCompnentList(compList, allComponentsList, entityId);
                }
            }
            else
            {
                // Non-group mode flattens every component through GetAllComponent before
                // filtering, so nested components are matched directly. Convert.ToInt32 runs once
                // per element and throws FormatException for a non-numeric entityId when the list
                // is not empty.
                allComponentsList = WNVScreenEntityManager.Default.GetAllComponent(((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentList);
                allComponentsList = allComponentsList.Where(com => com.EntityID == Convert.ToInt32(entityId) && com.ComponentType == compType).ToList();
            }

            // Exactly one match is required: zero matches, or two components sharing entity 5 and
            // type LINE, both return null.
            if (allComponentsList.Count == 1)
            {
                resultComponent = allComponentsList[0];
            }

            return resultComponent;
        }

        /// <param name="comp"></param>
        /// <returns></returns>
        private IComponent GetSpecialComponent(GroupComponent comp)
        {
            IComponent specialComp = null;
            // Only selector switch and potentiometer groups have a special child; the first direct
            // child whose type equals the group's special type is returned, and nested groups are
            // not searched.
            if (comp.SpecialGroupComponentType == "SELECTORSWITCH" || comp.SpecialGroupComponentType == "POTENTIOMETER")
            {
                foreach (var item in comp.ComponentList)
                {
                    if (item.ComponentType == comp.SpecialGroupComponentType)
                    {
                        specialComp = item;
                        break;
                    }
                }
            }

            return specialComp;
        }

        /// <param name="comp"></param>
        /// <returns></returns>
        public IComponent GetSpecialComponentByChild(IComponent comp)
        {
            var result = comp;
            // A selector switch or potentiometer is swapped for the group that owns it, and that
            // group's special properties are shown. A null component, any other type, or a child
            // with no owning group is returned unchanged.
            if (comp != null && (comp.ComponentType == "SELECTORSWITCH" || comp.ComponentType == "POTENTIOMETER"))
            {
                // The foreach casts each item to GroupComponent, so every item typed GROUP must
                // actually be a GroupComponent or the loop throws InvalidCastException.
                foreach (GroupComponent item in ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentList.Where(cmp => cmp.ComponentType == "GROUP"))
                {
                    var specialComp = GetSpecial(item, comp);
                    if (specialComp != null)
                    {
                        WNVScreenEntityManager.Default.ShowSpecialGroupProperties(specialComp);
                        result = specialComp;
                        break;
                    }
                }
            }

            return result;
        }

        /// <param name="comp"></param>
        /// <returns></returns>
        private IComponent GetSpecial(GroupComponent item, IComponent comp)
        {
            IComponent result = null;
            // Both sides are IComponent, so this compares references: the same child instance must
            // be found, not an equal copy. Search is depth-first, checking the group itself before
            // its nested groups in list order.
            if (GetSpecialComponent(item) == comp)
            {
                result = item;
            }
            else
            {
                foreach (var groupComponent in item.ComponentList.Where(component => component.ComponentType == "GROUP"))
                {
                    var comparer = GetSpecial((GroupComponent)groupComponent, comp);
                    if (comparer != null)
                    {
                        result = comparer;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Resets the string fields and entityId so that values from the previously described
        /// component cannot carry into the next row.
        /// </summary>
        private void InitialVaribles()
        {
            this.componentName = string.Empty;
            this.comment = string.Empty;
            this.type = string.Empty;
            this.device = string.Empty;
            this.deviceComment = string.Empty;
            this.triggerType = string.Empty;
            this.triggerCondition = string.Empty;
            this.triggerComment = string.Empty;
            this.triggerTypeVisible = string.Empty;
            this.triggerConditionVisible = string.Empty;
            this.triggerCommentVisible = string.Empty;
            this.textId = string.Empty;
            this.text = string.Empty;
            this.display = string.Empty;
            this.input = string.Empty;
            this.layer = string.Empty;
            this.entityId = 0;
            this.componentType = string.Empty;
            this.group = string.Empty;
        }

        /// <param name="comp"></param>
        private void SetLocalVaribles(IComponent comp, string groupName = "")
        {
            // The reset comes first because only some branches set comment, device, triggers or
            // text; without it a LINE described after a BITBUTTON would keep the button's comment.
            InitialVaribles();
            this.entityId = comp.EntityID;
            this.componentType = comp.ComponentType;
            this.type = WNVScreenEntityManager.Default.GetTypeName(comp.ComponentType);
            // Layer shows the localized enable text only for FRONT_LAYER and the disable text for
            // any other layer order.
            this.layer = comp.LayerOrder == LayerOrderFrontBack.FRONT_LAYER ? XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_LAYER_ENABLE_50") : XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_LAYER_DISABLE_50");
            this.group = groupName;
            // Upper-casing makes the type match case-insensitive. Shapes and pictures get only
            // their type name, text components add text ID and text, and listed part objects get
            // full detail. Unlisted types keep just the common fields set above.
            switch (comp.ComponentType.ToUpperInvariant())
            {
                case "LINE":
                case "FILL":
                case "ARC":
                case "PIE":
                case "POLYLINE":
                case "TRIANGLE":
                case "PENTAGON":
                case "RECTANGLE":
                case "CIRCLE":
                case "DIAMOND":
                case "HEXAGON":
                case "OCTAGON":
                case "POLYGON":
                case "PICTURECOMPONENT":
                    this.componentName = this.type;
                    break;

                case "TEXTCOMPONENT":
                    this.SetLocalVariblesForTextComponent(comp);
                    break;

                case "CALENDAR":
                case "BARCHART":
                case "PIECHART":
                case "BITBUTTON":
                case "KEYBUTTON":
                case "PILOTLAMP":
                case "LINECHART":
                case "GOTOSCREENBUTTON":
                case "ALARMLISTDISPLAY":
                case "NUMERICALDISPLAY":
                case "POTENTIOMETER":
                case "SCRIPTCOMMAND":
                case "QRCODEDISPLAY":
                case "WORDBUTTON":
                case "BITCOMMAND":
                case "PRINTBUTTON":
                case "MULTIBUTTON":
                case "WORDCOMMAND":
                case "SELECTORSWITCH":
                case "MULTISTATELAMP":
                case "NUMERICALINPUT":
                case "CHARACTERINPUT":
                case "PICTUREDISPLAY":
                case "MESSAGEDISPLAY":
                case "DATALOGDISPLAY":
                case "VIDEODISPLAY":
                case "PRINTCOMMAND":
                case "MULTICOMMAND":
                case "MESSAGESWITCHINGDISPLAY":
                case "ALARMLOGDISPLAY":
                case "METER":
                case "TIMER":
                case "GOTOSCREENCOMMAND":
                    this.SetLocalVariblesForPartObject(comp);
                    break;

                default:
                    break;
            }
        }

        /// <param name="comp"></param>
        private void SetLocalVariblesForTextComponent(IComponent comp)
        {
            // The cast assumes a TEXTCOMPONENT type always carries a TextComponent instance.
            var currentComponent = (TextComponent)comp;
            this.componentName = this.type;
            var cdc = currentComponent.TextCDC;
            // With the text browser checked, the ID is shown and the text comes from the display
            // text group at TextID - 1, so ID 3 reads entry 2. Unchecked leaves the ID blank and
            // shows the inline text. Convert.ToInt16 throws OverflowException for IDs above 32767.
            this.textId = cdc.UseTextBrowser != eCheckState.E_CHECKED ? string.Empty : currentComponent.TextCDC.TextID.ToString();
            this.text = cdc.UseTextBrowser == eCheckState.E_CHECKED ? WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(cdc.TextID) - 1) : cdc.Text;
        }

        /// <param name="comp"></param>
        private void SetLocalVariblesForPartObject(IComponent comp)
        {
            // Every listed part type is assumed to hold a PartLabelCDC, which supplies name,
            // comment, trigger comments and security masks.
            var component = (PartObjectComponent)comp;
            var cdc = (PartLabelCDC)component.partDataCDC;
            this.componentName = cdc.PartName;
            this.comment = cdc.Comment;
            // The four trigger fields are filled by reference, so they stay empty from
            // InitialVaribles when the manager leaves them untouched.
            WNVScreenEntityManager.Default.GetTriggerValueForComponents(comp, cdc, ref this.triggerType, ref this.triggerCondition, ref this.triggerTypeVisible, ref this.triggerConditionVisible);
            this.GetDeviceName(component.partDataCDC, comp.ComponentType.ToUpperInvariant());
            // Trigger comments are copied only when the Helper checks accept the component's
            // trigger kind; otherwise they stay empty.
            if (Helper.CheckTriggerType(comp))
            {
                this.triggerComment = cdc.TriggerConditionCDC.InputComment;
            }

            if (Helper.CheckVisibleTriggerType(comp))
            {
                this.triggerCommentVisible = cdc.TriggerConditionCDC.VisibleComment;
            }

            this.SetLocalVariblesForPartObjectForTextIdAndText(comp, cdc);
            this.SetLocalVariblesForDataType(cdc);
            // Command components get no display security text; input security is shown only when
            // WNVHelpFile says the input column applies.
            if (!this.IsCommandComponet(component))
            {
                this.display = this.GetGroupName(cdc.DisplaySecurity);
            }

            if (WNVHelpFile.IsShowInputColumn(cdc))
            {
                this.input = this.GetGroupName(cdc.InputSecurity);
            }
        }

        /// <param name="security"></param>
        /// <returns></returns>
        private string GetGroupName(int security)
        {
            // Collects the names of groups whose GroupID position GetBitAtPosition reports as set
            // in the mask. The order follows AllSecurityGroupsArry, so matches on groups A and B
            // give "A,B" once the trailing comma is trimmed. No match yields an empty string.
            var resultBuilder = string.Empty;
            foreach (GroupPasswordCDC item in UserManagerCDC.Instance.AllSecurityGroupsArry)
            {
                if (security.GetBitAtPosition(item.GroupID))
                {
                    resultBuilder += item.GroupName + ",";
                }
            }

            return resultBuilder.TrimEnd(',');
        }

        /// <param name="comp"></param>
        /// <param name="cdc"></param>
        private void SetLocalVariblesForPartObjectForTextIdAndText(IComponent comp, PartLabelCDC cdc)
        {
            // Text and text ID are written straight into the fields by reference, overwriting the
            // empties set by InitialVaribles.
            WNVScreenEntityManager.Default.SetLocalVariblesForPartObjectTextIdAndText(comp, cdc, ref this.text, ref this.textId);
        }

        /// <summary>
        /// Does nothing without a selected row. An empty state box means state 0, and non-numeric
        /// text makes Convert.ToInt32 throw FormatException. Only four component types react, and
        /// every other selected row is skipped.
        /// </summary>
        public void RefreshTextByStateNumber()
        {
            if (mainForm.wnvObjectList1.dataGridViewX.SelectedRows.Count == 0)
            {
                return;
            }

            var compStateNumber = string.IsNullOrEmpty(mainForm.NVRibbonScreens.TextBoxStateNumber.Text) ? 0 : Convert.ToInt32(mainForm.NVRibbonScreens.TextBoxStateNumber.Text);

            for (var i = 0; i < mainForm.wnvObjectList1.dataGridViewX.SelectedRows.Count; i++)
            {
                var rowIndex = mainForm.wnvObjectList1.dataGridViewX.SelectedRows[i].Index;
                var comp = this.GetComponentByIndex(rowIndex, false, false);
                if (comp.ComponentType.ToUpperInvariant() == "MESSAGESWITCHINGDISPLAY")
                {
                    this.RefreshTextAndIdForMessageSwitching(comp, compStateNumber, rowIndex);
                }
                else if (comp.ComponentType.ToUpperInvariant() == "MULTISTATELAMP")
                {
                    this.RefreshTextAndIdForMultiLamp(comp, compStateNumber, rowIndex);
                }
                else if (comp.ComponentType.ToUpperInvariant() == "PICTUREDISPLAY")
                {
                    this.RefreshTextAndIdForPictureDisplay(comp, compStateNumber);
                }
                else if (comp.ComponentType.ToUpperInvariant() == "QRCODEDISPLAY")
                {
                    this.RefreshTextAndIdForQRCode(comp, compStateNumber, rowIndex);
                }
            }
        }

        /// <param name="comp">
        /// </param>
        /// <param name="stateNumber">
        /// </param>
        /// <param name="rowIndex">
        /// </param>
        private void RefreshTextAndIdForMultiLamp(IComponent comp, int stateNumber, int rowIndex)
        {
            // States map to index stateNumber + 1, so index 0 is never chosen by a state. The
            // bound needs Count >= stateNumber + 2: state 2 needs at least four entries and reads
            // index 3.
            var multiLampCDC = (MultiStateLampCDC)((PartObjectComponent)comp).partDataCDC;
            if (multiLampCDC.StateDataArray != null && multiLampCDC.StateDataArray.Count > 0 && multiLampCDC.StateDataArray.Count >= stateNumber + 2)
            {
                var selectedStruct = multiLampCDC.StateDataArray[stateNumber + 1];
                this.SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TEXTID.ToString(), rowIndex, multiLampCDC.UseTextBrowser != eCheckState.E_CHECKED ? string.Empty : selectedStruct.TextID.ToString());
                // With the browser on, the text is looked up at TextID - 1 in the display text
                // group; with it off, the entry's own string is shown and the ID cell is blank.
                this.SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TEXT.ToString(), rowIndex, multiLampCDC.UseTextBrowser != eCheckState.E_CHECKED ? selectedStruct.TextString : WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(selectedStruct.TextID) - 1));

                #region set cdc

                this.SetCDCForDrawing(selectedStruct, multiLampCDC);
                #endregion set cdc
            }
            else
            {
                // Out of range, both cells are cleared but the lamp's drawing fields keep their
                // previous values; ChangeState is still set and the screen redrawn.
                this.SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TEXTID.ToString(), rowIndex, string.Empty);
                this.SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TEXT.ToString(), rowIndex, string.Empty);
            }

            multiLampCDC.ChangeState = stateNumber;
            WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true);
        }

        /// <param name="comp"></param>
        /// <param name="stateNumber"></param>
        /// <param name="rowIndex"></param>
        private void RefreshTextAndIdForMessageSwitching(IComponent comp, int stateNumber, int rowIndex)
        {
            // With a non-empty message list, a state past the end is clamped to the last entry.
            // For example, three messages and state 7 read index 2, and 2 is stored as
            // CurrentStateNumber and ChangeState.
            var msgSwitchCDC = (MessageSwitchingDisplayCDC)((PartObjectComponent)comp).partDataCDC;
            if (msgSwitchCDC.messagelist != null && msgSwitchCDC.messagelist.Count != 0)
            {
                if (msgSwitchCDC.messagelist.Count < stateNumber + 1)
                {
                    stateNumber = msgSwitchCDC.messagelist.Count - 1;
                }

                MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT selectedStruct = msgSwitchCDC.messagelist[stateNumber];
                // A text ID of 0 is shown as blank even with the text browser on.
                this.SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TEXTID.ToString(), rowIndex, msgSwitchCDC.UseTextBrowser != eCheckState.E_CHECKED ? string.Empty : selectedStruct.textID == 0 ? string.Empty : selectedStruct.textID.ToString());
                var text = msgSwitchCDC.UseTextBrowser != eCheckState.E_CHECKED ? selectedStruct.message : WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, selectedStruct.textID - 1);
                this.SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TEXT.ToString(), rowIndex, text);
                // changeColor is compared with the localized "yes" string; on a match the entry's
                // colour drives text and ON label, otherwise both fall back to the format tab
                // colour.
                if (selectedStruct.changeColor == XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_Y_50"))
                {
                    msgSwitchCDC.TextColor = selectedStruct.textColor;

                    msgSwitchCDC.ONLabelColor = selectedStruct.textColor;
                }
                else
                {
                    msgSwitchCDC.TextColor = msgSwitchCDC.FormatTabTextClr;
                    msgSwitchCDC.ONLabelColor = msgSwitchCDC.FormatTabTextClr;
                }

                // Both DisplayMessage and OFFLabel receive the text so either drawing path shows
                // the selected message.
                msgSwitchCDC.DisplayMessage = text;
                msgSwitchCDC.OFFLabel = text;

                msgSwitchCDC.CurrentStateNumber = stateNumber;
                WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true);
            }
            else if (msgSwitchCDC.SwitchingMethod == eSwitchingMethod.Index)
            {
                this.SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TEXTID.ToString(), rowIndex, string.Empty);
                this.SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TEXT.ToString(), rowIndex, string.Empty);

                var strText = string.Empty;
                if (stateNumber > 0)
                {
                    strText = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, stateNumber);
                }

                msgSwitchCDC.TextColor = msgSwitchCDC.FormatTabTextClr;
                msgSwitchCDC.ONLabelColor = msgSwitchCDC.FormatTabTextClr;
                msgSwitchCDC.DisplayMessage = strText;
                msgSwitchCDC.OFFLabel = strText;

                msgSwitchCDC.CurrentStateNumber = stateNumber;
                WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true);
            }

            // ChangeState is set on every path, holding the clamped value when clamping happened.
            msgSwitchCDC.ChangeState = stateNumber;
        }

        /// <param name="comp"></param>
        /// <param name="stateNumber"></param>
        public void RefreshTextAndIdForPictureDisplay(IComponent comp, int stateNumber)
        {
            // The state is clamped to the last picture ID, for example four pictures and state 9
            // give 3. With no pictures the raw state is stored and no redraw happens. No grid
            // cells are touched.
            var pictureCDC = (PictureDisplayCDC)((PartObjectComponent)comp).partDataCDC;
            if (pictureCDC.SettingsPictureIDList != null && pictureCDC.SettingsPictureIDList.Count != 0)
            {
                if (pictureCDC.SettingsPictureIDList.Count < stateNumber + 1)
                {
                    stateNumber = pictureCDC.SettingsPictureIDList.Count - 1;
                }

                WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true);
            }

            pictureCDC.ChangeState = stateNumber;
        }

        /// <param name="comp"></param>
        /// <param name="stateNumber"></param>
        private void RefreshTextAndIdForQRCode(IComponent comp, int stateNumber, int rowIndex)
        {
            var qrCodeCDC = (QRCodeDisplayCDC)((PartObjectComponent)comp).partDataCDC;
            // ChangeState is always stored, but the screen is redrawn only when the QR code takes
            // its content from a text ID.
            qrCodeCDC.ChangeState = stateNumber;
            if (qrCodeCDC.UseTextID)
            {
                WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true);
            }
        }

        /// <param name="selectedStruct">
        /// </param>
        /// <param name="multiLampCDC">
        /// </param>
        public void SetCDCForDrawing(MultiStateLampCDC.STATEDATA_STRUCT selectedStruct, MultiStateLampCDC multiLampCDC)
        {
            // Copies one state entry into the lamp's OFF-state fields so the editor draws that
            // state as the lamp's appearance. Colours and pattern apply only to the drawing-object
            // image type, and font settings apply only with Windows fonts.
            var struc = selectedStruct;
            multiLampCDC.OFFImageID = struc.ImageID;
            if (multiLampCDC.ImageType == eImageType.DrawingObject)
            {
                multiLampCDC.OffOrFlangeForeColor = struc.FgColor;
                multiLampCDC.OffOrFlangeBackColor = struc.BgColor;
                multiLampCDC.OffOrFlangePattern = struc.Pattern;
            }

            if (multiLampCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
            {
                multiLampCDC.OFFLabel = struc.TextString;
            }
            else
            {
                // The text browser path stores the ID and looks up entry id - 1, so TextID 5 reads
                // entry 4.
                var id = Convert.ToInt32(struc.TextID);
                multiLampCDC.OFFTextID = (ulong)id;
                multiLampCDC.OFFLabel = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, id - 1);
            }

            if (multiLampCDC.IsWindowsFont)
            {
                var cdc = multiLampCDC.WinFontOFFCDC;
                cdc.FaceName = struc.FontName;
                // Font size is stored as text in the font CDC, converted from the entry's numeric
                // size.
                cdc.Size = struc.FontSize.ToString();
                cdc.StyleName = struc.FontStyle;
                cdc.CodePage = (int)struc.CodePage;
                cdc.CharacterPitch = struc.CharacterPitch;
                cdc.SpaceBetweenLines = struc.SpaceBetweenLines;
                cdc.WinLogFont = struc.FontData;
            }

            // Label colour is copied for every image and font type.
            multiLampCDC.OFFLabelColor = struc.TextColor;
        }

        /// <param name="rowNum"></param>
        /// <param name="isNew"></param>
        /// <param name="ind">
        /// </param>
        private void EditSeletcedRow(int rowNum, bool isNew, int ind = 0)
        {
            // A non-empty hidden indent cell overrides ind; ind is used only when that cell is
            // null or empty.
            int stateIndex = ind;
            var stateObj = mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_INDENT_INVISIBLE.ToString()].Value;
            if (stateObj != null && !string.IsNullOrEmpty(stateObj.ToString()))
            {
                stateIndex = Convert.ToInt32(mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_INDENT_INVISIBLE.ToString()].Value);
            }

            this.EditChangableColumns(rowNum, stateIndex);
            // The comment appears as the Comment cell's tooltip. The hidden cells then keep type,
            // entity ID, group, indent and data type alongside the visible columns.
            mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.Comment.ToString()].ToolTipText = this.comment;
            mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_TYPE_INVISIBLE.ToString()].Value = this.componentType;
            mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_ENTITYID_INVISIBLE.ToString()].Value = this.entityId;
            mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_GROUP_INVISIBLE.ToString()].Value = this.group;
            mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_INDENT_INVISIBLE.ToString()].Value = stateIndex;
            mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ITEM_DATATYPE_INVISIBLE.ToString()].Value = this.compDataType;
            // New rows are flagged so later handling can treat them as new, their text as set and the row as
            // not collapsed in a group.
            if (isNew)
            {
                mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.IsNew.ToString()].Value = true;
                mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.IsSetText.ToString()].Value = true;
                mainForm.wnvObjectList1.dataGridViewX.Rows[rowNum].Cells[ObjectListDisplayItem.ISVISIBLE.ToString()].Value = true;
            }
        }
    }
}
