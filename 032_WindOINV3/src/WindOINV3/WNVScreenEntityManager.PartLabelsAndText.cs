/*
 * Copies chart and meter settings between label data objects by entity type, writes switch OFF
 * image ids from the representation manager into the image parts of the switch group held in
 * groupComp, and refreshes every text that uses the message browser. Text ids are 1-based, so each
 * lookup asks MessageBrowserCDC for index TextID - 1 in DisplayTextGroupIndex, and GetFont uses
 * the pair (group, id - 1) as its dictionary key. Mouse-click and lost-focus handlers on the
 * active screen's draw site choose a context menu from the current selection and reshape state, or
 * leave reshape mode. ResizePopUpScreenFrame pushes a modified popup frame size onto its screen
 * and then onto every component of every screen.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Sets the off state image ids for switches.
        /// </summary>
        public void SetOffImageIdForSwitches(CDC.PartLabelCDC partobject, int id)
        {
            RepManager.RepresentationManager.Default.SetPartCurrentName(partobject.EntityType);

            // The representation found for (current part name, id) is cast to
            // ComplexRepresentation, so any other representation type throws here; its SwitchArray
            // entries supply the ComponentID values written as OFF image ids.
            var rmswitch = ((RepManager.RepresentationClasses.ComplexRepresentation)RepManager.RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepManager.RepresentationManager.Default.GetPartCurrentName(), id)).SwitchArray;
            // Count() is the LINQ extension, so an empty SwitchArray gives 0 and the loop writes
            // nothing.
            var len = rmswitch.Count();
            for (var i = 0; i < len; i++)
            {

                // The switch type is read from child 0 of groupComp, which must carry
                // SelectorSwitchCDC data, while children 1 and 2 must carry PartImageCDC data.
                // ROCKER puts the entry's id on child 2 and clears child 1 to 0, and SLIDER does
                // the reverse. Every pass writes the same two children, so after the loop they
                // hold the id of the last SwitchArray entry.
                if (((CDC.SelectorSwitchCDC)(((Data.DataObjects.ShapeComponents.ShapeComponent)groupComp.ComponentList[0]).partDataCDC)).SwitchType == CDC.eSwitchType.ROCKER)
                {
                    ((CDC.PartImageCDC)(((Data.DataObjects.ShapeComponents.ShapeComponent)groupComp.ComponentList[2]).partDataCDC)).OFFImageID = (ushort)rmswitch[i].ComponentID;
                    ((CDC.PartImageCDC)(((Data.DataObjects.ShapeComponents.ShapeComponent)groupComp.ComponentList[2]).partDataCDC)).CompositeOFFImageID = (ushort)rmswitch[i].ComponentID;
                    ((CDC.PartImageCDC)(((Data.DataObjects.ShapeComponents.ShapeComponent)groupComp.ComponentList[1]).partDataCDC)).OFFImageID = 0;
                    ((CDC.PartImageCDC)(((Data.DataObjects.ShapeComponents.ShapeComponent)groupComp.ComponentList[1]).partDataCDC)).CompositeOFFImageID = 0;
                }
                else if (((CDC.SelectorSwitchCDC)(((Data.DataObjects.ShapeComponents.ShapeComponent)groupComp.ComponentList[0]).partDataCDC)).SwitchType == CDC.eSwitchType.SLIDER)
                {
                    ((CDC.PartImageCDC)(((Data.DataObjects.ShapeComponents.ShapeComponent)groupComp.ComponentList[1]).partDataCDC)).OFFImageID = (ushort)rmswitch[i].ComponentID;
                    ((CDC.PartImageCDC)(((Data.DataObjects.ShapeComponents.ShapeComponent)groupComp.ComponentList[1]).partDataCDC)).CompositeOFFImageID = (ushort)rmswitch[i].ComponentID;
                    ((CDC.PartImageCDC)(((Data.DataObjects.ShapeComponents.ShapeComponent)groupComp.ComponentList[2]).partDataCDC)).OFFImageID = 0;
                    ((CDC.PartImageCDC)(((Data.DataObjects.ShapeComponents.ShapeComponent)groupComp.ComponentList[2]).partDataCDC)).CompositeOFFImageID = 0;
                }
                else
                {
                    // For other switch types entry i goes to child i + 1, because child 0 is the
                    // selector itself. The bound check drops surplus entries. With 3 children and
                    // 4 entries, entries 0 and 1 land on children 1 and 2, and entries 2 and 3 are
                    // skipped.
                    if (i < groupComp.ComponentList.Count - 1)
                    {
                        ((CDC.PartImageCDC)(((Data.DataObjects.ShapeComponents.ShapeComponent)groupComp.ComponentList[i + 1]).partDataCDC)).OFFImageID = (ushort)rmswitch[i].ComponentID;
                        ((CDC.PartImageCDC)(((Data.DataObjects.ShapeComponents.ShapeComponent)groupComp.ComponentList[i + 1]).partDataCDC)).CompositeOFFImageID = (ushort)rmswitch[i].ComponentID;
                    }
                }
            }
        }
        /// <summary>
        /// Sets the graph type to part lable CDC.
        /// </summary>
        /// <param name="decCDC">The dec CDC.</param>
        /// <param name="srcCDC">The source CDC.</param>
        private void SetGraphTypeToPartLableCDC(ref CDC.PartLabelCDC decCDC, ref CDC.PartLabelCDC srcCDC)
        {
            // Only a bar-chart destination is touched. The source is cast to BarChartCDC without
            // checking its own entity type, so it must be a bar chart too whenever the destination
            // is one.
            if (decCDC.EntityType == CDC.eEntityType.E_BARCHART)
            {
                ((CDC.BarChartCDC)decCDC).GraphType = ((CDC.BarChartCDC)srcCDC).GraphType;
            }
        }
        /// <summary>
        /// Sets the pie chart type to part lable CDC.
        /// </summary>
        /// <param name="decCDC">The dec CDC.</param>
        /// <param name="srcCDC">The source CDC.</param>
        private void SetPieChartTypeToPartLableCDC(ref CDC.PartLabelCDC decCDC, ref CDC.PartLabelCDC srcCDC)
        {
            // Same rule as the bar chart copy: a pie-chart destination requires a PieChartCDC
            // source, and any other entity type leaves both objects unchanged.
            if (decCDC.EntityType == CDC.eEntityType.E_PIECHART)
            {
                ((CDC.PieChartCDC)decCDC).PieChartType = ((CDC.PieChartCDC)srcCDC).PieChartType;
            }
        }
        /// <summary>
        /// Sets the bar chart line chart font type.
        /// </summary>
        /// <param name="decCDC">The dec CDC.</param>
        /// <param name="srcCDC">The source CDC.</param>
        private void SetBarChartLineChartFontType(ref CDC.PartLabelCDC decCDC, ref CDC.PartLabelCDC srcCDC)
        {
            // FontType is copied for bar charts here and for line charts below. An object has one
            // EntityType, so at most one of the two checks applies.
            if (decCDC.EntityType == CDC.eEntityType.E_BARCHART)
            {
                ((CDC.BarChartCDC)decCDC).FontType = ((CDC.BarChartCDC)srcCDC).FontType;
            }
            // The line chart type comes from Common.CDC rather than CDC, so the cast targets
            // differ between the two branches even though both copy FontType.
            if (decCDC.EntityType == CDC.eEntityType.E_LINECHART)
            {
                ((Common.CDC.LineChartCDC)decCDC).FontType = ((Common.CDC.LineChartCDC)srcCDC).FontType;
            }
        }
        /// <summary>
        /// Sets the type of the meter type to part lable CDC.
        /// </summary>
        /// <param name="decCDC">The dec CDC.</param>
        /// <param name="srcCDC">The source CDC.</param>
        private void SetMeterTypeToPartLableCDC(ref CDC.PartLabelCDC decCDC, ref CDC.PartLabelCDC srcCDC)
        {
            // Non-meter destinations are left as they are.
            if (decCDC.EntityType == CDC.eEntityType.E_METER)
            {
                // With an appearance style other than 5 and a LIST image type, the meter type is
                // derived from the style's shape name. In every other case it is copied from the
                // source meter.
                if (decCDC.CurrentAppearanceStyle != 5 && decCDC.ImageType == CDC.eImageType.LIST)
                {
                    ///based on shape name based on 90d ,180D,270d set to the drawing profile changed
                    //saving the meter type to png image meter
                    string shapeName = string.Empty;
                    // The appearance style number is the key into ShapeNamesMap.
                    RepManager.RepresentationManager.Default.ShapeNamesMap.TryGetValue((int)(decCDC.CurrentAppearanceStyle), out shapeName);
                    // Order matters: a name matching several angle markers takes the first match
                    // checked here, and a name with none falls back to E_90_DEGREE.
                    if (shapeName.Contains(_90DEGREE))
                    {
                        ((CDC.MeterCDC)decCDC).MeterType = CDC.eMeterType.E_90_DEGREE;
                    }
                    else if (shapeName.Contains(_180DEGREE))
                    {
                        ((CDC.MeterCDC)decCDC).MeterType = CDC.eMeterType.E_180_DEGREE;
                    }
                    else if (shapeName.Contains(_270DEGREE))
                    {
                        ((CDC.MeterCDC)decCDC).MeterType = CDC.eMeterType.E_270_DEGREE;
                    }
                    else
                    {
                        ((CDC.MeterCDC)decCDC).MeterType = CDC.eMeterType.E_90_DEGREE;
                    }
                }
                else
                {
                    ((CDC.MeterCDC)decCDC).MeterType = ((CDC.MeterCDC)srcCDC).MeterType;
                }

            }
        }
        /// <summary>
        /// Updates the component texts for textId.
        /// </summary>
        public void UpdateComponentTextForTextId()
        {
            // Reset for each screen, so a screen is reported only if its own title or components
            // had text refreshed.
            bool isAnyComponentHaveText;
            // Gathers the screens whose text changed, handed as one list to
            // OnTextManagerTextChanged after the loop.
            List<Common.IScreen> updatedScreenList = new List<Common.IScreen>();
            for (int i = 0; i < ScreenList.Count; i++)
            {
                isAnyComponentHaveText = false;
                // Each screen entry's component is cast to ScreenPropertyComponent to reach Type,
                // UseTextManager, TextID, Title and ComponentList.
                var screen = (Data.DataObjects.Screen.ScreenPropertyComponent)ScreenList[i].GetComponent();
                // Only popup screens get a title from the text manager; other screen types go
                // straight to their components.
                if (screen.Type == "Popup Screen")
                {
                    if (screen.UseTextManager)
                    {
                        // TextID is 1-based, so TextID 3 reads message index 2 of the display text
                        // group.
                        screen.Title = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, screen.TextID - 1);
                        // If the popup is open, its dock tab label is rebuilt from the new title
                        // so the visible tab matches without reopening the screen.
                        if (IsScreenOpen(i, out BaseItem popuptitleitem))
                        {
                            popuptitleitem.Text = GetScreenDockTabText(screen);
                        }
                        isAnyComponentHaveText = true;
                    }
                }

                // Only top-level components are walked here; groups are descended inside
                // ComponantTextForTextIT.
                for (int j = 0; j < screen.ComponentList.Count; j++)
                {
                    Common.IComponent component = screen.ComponentList[j];
                    // The flag is threaded through each call. The helper only ever sets it to
                    // true, so once one component reports text, the screen stays marked.
                    isAnyComponentHaveText = ComponantTextForTextIT(isAnyComponentHaveText, component);
                }
                if (isAnyComponentHaveText)
                {
                    updatedScreenList.Add((Common.IScreen)screen);
                }
            }

            // Fires once with all changed screens, and only when there is a subscriber and at
            // least one screen changed.
            if (OnTextManagerTextChanged != null && updatedScreenList.Count > 0)
            {
                OnTextManagerTextChanged(updatedScreenList, new EventArgs());
            }

            // The object list is refreshed even when no screen changed.
            Windows.ObjectListManager.Default.RefreshTextIdAndText();
        }

        /// <summary>
        /// Refreshes message-browser text on one component and, for groups, on every nested
        /// component recursively. It returns the incoming flag, set to true if this component used
        /// the text manager. Alarm list and chart axis updates below do not set the flag.
        /// </summary>
        private static bool ComponantTextForTextIT(bool hasUsingTextManager, Common.IComponent com)
        {
            // A PartObjectComponent is also cast to ShapeComponent throughout, so part objects
            // must derive from it to reach partDataCDC.
            if (com is Data.DataObjects.PartObjectComponent)
            {
                var part = (Data.DataObjects.PartObjectComponent)com;
                // Null unless the part's data is a message switching display, which the check
                // further down relies on.
                Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC messageCDC = ((Data.DataObjects.ShapeComponents.ShapeComponent)com).partDataCDC as Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC;
                // With the text browser in use, the data must be a PartLabelCDC. Both OFF and ON
                // labels are reloaded from their 1-based text ids.
                if (((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC.UseTextBrowser == CDC.eCheckState.E_CHECKED)
                {
                    (((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC as CDC.PartLabelCDC).OFFLabel = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (int)((((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC as CDC.PartLabelCDC).OFFTextID - 1));
                    (((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC as CDC.PartLabelCDC).ONLabel = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (int)((((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC as CDC.PartLabelCDC).ONTextID - 1));
                    // numaric display
                    if (messageCDC != null && messageCDC.messagelist.Count > 0)
                    {
                        (((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC as Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC).DisplayMessage = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (messageCDC).messagelist[0].textID - 1);

                    }
                    //alarmlist
                    if (((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC is Common.CDC.DataDisplayCDC.MessageDisplayCDC)
                    {
                        // Message display parts take their TextMessage from their own TextID, also
                        // shifted to 0-based.
                        Common.CDC.DataDisplayCDC.MessageDisplayCDC messageDisplayCDC = ((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC as Common.CDC.DataDisplayCDC.MessageDisplayCDC;
                        // The lookup uses DisplayTextGroupIndex at call time, so changing that
                        // group and calling again reloads texts in the other group.
                        messageDisplayCDC.TextMessage = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, messageDisplayCDC.TextID - 1);
                    }

                    // Marks the part as text-manager driven only after label, message switching
                    // and message display texts are reloaded.
                    hasUsingTextManager = true;
                }
                // Alarm list parts are checked whether or not UseTextBrowser is set.
                if (((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC is CDC.AlarmListDisplayCDC)
                {
                    // The `as` cast cannot be null here because of the type test just above.
                    CDC.AlarmListDisplayCDC alcdc = ((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC as CDC.AlarmListDisplayCDC;
                    // Only the MESSAGE setting pulls the OFF label from StartTextID - 1; other
                    // settings leave the label untouched.
                    if (alcdc.MessageSetting == CDC.eMessageSetting.MESSAGE)
                    {
                        (((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC as CDC.PartLabelCDC).OFFLabel = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, alcdc.StartTextID - 1);
                    }
                }
                // Unit text is reloaded only for numeric input and numeric display parts; any
                // other entity type with WithUnit checked is left unchanged.
                if (((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC.WithUnit == CDC.eCheckState.E_CHECKED)
                {
                    // Reads EntityType through a PartLabelCDC view of the part data, which decides
                    // which concrete CDC type the unit text is written to.
                    var type = ((CDC.ScreenEntityCDC)((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC as CDC.PartLabelCDC).EntityType;
                    switch (type)
                    {
                        // Numeric input writes the unit string into NumericalInputCDC.TextMessage.
                        case CDC.eEntityType.NUMINPUT:

                            (((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC as CDC.NumericalInputCDC).TextMessage = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (int)(((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC.UnitTextID - 1));
                            // Unit text counts as text-manager use for the screen report.
                            hasUsingTextManager = true;
                            // Each case ends the switch after its single assignment.
                            break;

                        // Numeric display writes the same unit lookup into
                        // NumericDisplayCDC.TextMessage instead.
                        case CDC.eEntityType.NUMDISP:

                            (((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC as Common.CDC.DataDisplayCDC.NumericDisplayCDC).TextMessage = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (int)(((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC.UnitTextID - 1));
                            // Same reporting rule as numeric input.
                            hasUsingTextManager = true;
                            // Other entity types fall out of the switch with no change.
                            break;

                    }
                }
                // Bar chart axis labels are reloaded independently of the part's other texts.
                if (((CDC.PartLabelCDC)((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC).EntityType == CDC.eEntityType.E_BARCHART)
                {
                    // The direct cast is covered by the entity type test above.
                    CDC.BarChartCDC barCDC = (CDC.BarChartCDC)((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC;
                    // The X label needs both ShowLableCheck and UseTextBrowser.
                    if (barCDC.AxisData.XScalePageStr.ShowLableCheck == CDC.eCheckState.E_CHECKED && barCDC.UseTextBrowser == CDC.eCheckState.E_CHECKED)
                    {
                        barCDC.AxisData.XScalePageStr.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, barCDC.AxisData.XScalePageStr.TextID - 1);
                    }
                    // The Y label uses its own YUseTextBrowser flag, so X and Y can be driven
                    // separately.
                    if (barCDC.AxisData.YScalePageStr.ShowLableCheck == CDC.eCheckState.E_CHECKED && barCDC.YUseTextBrowser == CDC.eCheckState.E_CHECKED)
                    {
                        // The Y label text comes from the Y scale's own TextID, shifted to
                        // 0-based.
                        barCDC.AxisData.YScalePageStr.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, barCDC.AxisData.YScalePageStr.TextID - 1);
                    }
                }
                // Line charts keep one X scale and a list of Y scales, each with its own text
                // manager flag.
                if (((CDC.PartLabelCDC)((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC).EntityType == CDC.eEntityType.E_LINECHART)
                {
                    // The direct cast is covered by the entity type test above.
                    Common.CDC.LineChartCDC lineCDC = (Common.CDC.LineChartCDC)((Data.DataObjects.ShapeComponents.ShapeComponent)part).partDataCDC;
                    // The X label is reloaded only when both its show flag and its
                    // UseTextManagerForLineChart flag are checked.
                    if (lineCDC.AxisData.XAxisData.XScalePageStr.ShowLableCheck == CDC.eCheckState.E_CHECKED && lineCDC.AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == CDC.eCheckState.E_CHECKED)
                    {
                        // Same 1-based to 0-based shift as every other lookup.
                        lineCDC.AxisData.XAxisData.XScalePageStr.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, lineCDC.AxisData.XAxisData.XScalePageStr.TextID - 1);
                    }
                    // An empty LstYScaleData leaves all Y labels as they are.
                    foreach (var item in lineCDC.AxisData.YAxisData.LstYScaleData)
                    {
                        // Each Y scale is judged by its own pair of flags, so some Y labels may
                        // refresh while others keep their text.
                        if (item.YScalePageStr.ShowLableCheck == CDC.eCheckState.E_CHECKED && item.YScalePageStr.UseTextManagerForLineChart == CDC.eCheckState.E_CHECKED)
                        {
                            // Writes the looked-up string into that Y scale's label text.
                            item.YScalePageStr.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, item.YScalePageStr.TextID - 1);
                        }
                    }

                }
            }
            // Groups recurse into each child, so nested groups are handled to any depth and the
            // flag carries through them all.
            if (com is Data.DataObjects.ShapeComponents.GroupComponent)
            {
                // Children are walked in ComponentList order.
                foreach (Common.IComponent groupComPo in ((Data.DataObjects.ShapeComponents.GroupComponent)com).ComponentList)
                {
                    // The returned flag replaces the running one, so a child reporting true keeps
                    // it true for the rest of the group.
                    hasUsingTextManager = ComponantTextForTextIT(hasUsingTextManager, groupComPo);
                }
            }
            // Plain text components are refreshed only when their own UseTextBrowser is checked.
            if (com is Data.DataObjects.ShapeComponents.TextComponent)
            {
                // Cast is covered by the type test above.
                Data.DataObjects.ShapeComponents.TextComponent txtcom = (Data.DataObjects.ShapeComponents.TextComponent)com;
                // Unchecked text components keep their typed text.
                if (txtcom.TextCDC.UseTextBrowser == CDC.eCheckState.E_CHECKED)
                {
                    // Same 1-based to 0-based shift as every other lookup.
                    txtcom.TextCDC.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (int)(txtcom.TextCDC.TextID - 1));
                    // Text components count toward the screen report like labels.
                    hasUsingTextManager = true;
                }
            }

            // A component matching none of the three kinds returns the incoming flag unchanged.
            return hasUsingTextManager;
        }

        /// <summary>
        /// Convenience overload that fills in the current display text group before delegating.
        /// </summary>
        public void GetFont(int selectedTextID, ref Font tempFont, ref int fontIndex, CDC.eTextStyle textStyle, ref CDC.WindowsFontCDC winFontCDC, Drawing.DrawScreen currentScreen)
        {
            // All ref outputs are forwarded to the group-aware overload.
            GetFont(selectedTextID, WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, ref tempFont, ref fontIndex, textStyle, ref winFontCDC, currentScreen);
        }

        /// <summary>
        /// The text group is given explicitly instead of using DisplayTextGroupIndex.
        /// </summary>
        public void GetFont(int selectedTextID, int textGroupId, ref Font tempFont, ref int fontIndex, CDC.eTextStyle textStyle, ref CDC.WindowsFontCDC winFontCDC, Drawing.DrawScreen currentScreen)
        {
            //Updates the font and font color by referring messagebrowser messages.

            Tuple<int, int> keyTuple = Tuple.Create(textGroupId, selectedTextID - 1);

            // The key pairs the group with the 0-based index, so text id 1 in group 0 looks up (0,
            // 0).
            if (WNVManager.Default.MessageBrowserCDC.MessageRefDic.ContainsKey(keyTuple))
            {
                // The font index comes from the stored message reference.
                fontIndex = WNVManager.Default.MessageBrowserCDC.MessageRefDic[keyTuple].FontIndex;
                // The font is built from the message reference's index and WinFontCDC, scaled by
                // the current screen's zoom.
                tempFont = CDC.Helper.GetFont(WNVManager.Default.MessageBrowserCDC.MessageRefDic[keyTuple].FontIndex
                    , WNVManager.Default.MessageBrowserCDC.MessageRefDic[keyTuple].WinFontCDC
                    , textStyle, currentScreen.DrawSite.ScaleZoom);

                // The clone, not the stored WinFontCDC, receives the FontInfo and colour
                // assignments below.
                winFontCDC = (CDC.WindowsFontCDC)WNVManager.Default.MessageBrowserCDC.MessageRefDic[keyTuple].WinFontCDC.Clone();
                // Font information comes from the communication settings and overwrites whatever
                // the clone carried.
                winFontCDC.FontInfo = WNVManager.Default.CommunicationCDC.m_dwFontInformation;
                // The colour comes from the message reference's MessageColor, not from its font
                // object.
                winFontCDC.FontColor = WNVManager.Default.MessageBrowserCDC.MessageRefDic[keyTuple].MessageColor;
            }
            else
            {
                // An id with no message reference falls back to font index 0 and a new default
                // WindowsFontCDC, still scaled by the screen zoom.
                fontIndex = 0;
                // The fallback font is built from that index and default font object, scaled by
                // the current zoom.
                tempFont = CDC.Helper.GetFont(0, new CDC.WindowsFontCDC(), textStyle, currentScreen.DrawSite.ScaleZoom);
                // The returned font object is a separate default instance from the one used for
                // the font just above.
                winFontCDC = new CDC.WindowsFontCDC();
            }
        }
        /// <summary>
        /// Returns the message for a 1-based text id in the current display text group.
        /// </summary>
        public void GetText(int selectedTextID, ref string strmessage)
        {
            // Text id 1 reads index 0.
            strmessage = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (selectedTextID) - 1);
        }
        
        /// <summary>
        /// Prepares a text object for the drawing text properties dialog and returns that dialog's
        /// result.
        /// </summary>
        private DialogResult InvokeDrawingTextDlg(ref CDC.TextCDC textCDC)
        {
            // Applies or captures the last-selected text defaults held in
            // m_defaultPropertiesContainerCDC before the dialog sees the object.
            GetSetLastSelectedPropertiesForText(m_defaultPropertiesContainerCDC.TextCDC, textCDC);
            // The colour swap applies only to text not driven by the text browser.
            if (textCDC.UseTextBrowser == CDC.eCheckState.E_UNCHECKED)
            {
                // A text colour equal to the OI type's TMC colour is replaced with white.
                if (textCDC.ClrText.Equals(ProjectDB.ConfigurationDataBase.Default.OItypeData.GetColorTMC().RGBClr))
                {
                    // Any other colour is left as it is.
                    textCDC.ClrText = Color.White;
                }
            }
            // The handler receives textCDC by ref and holds the dialog.
            var dialogEventHandle = new DialogEventHandlers.DrawingTextPropertiesDlgHandler(ref textCDC);
            // The result is read from the handler's dialog right after construction.
            return dialogEventHandle.DrawingTextPropertiesDialog.DialogResult;
        }
        /// <summary>
        /// Handles the MouseClick event of the DrawSite control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        protected void DrawSite_MouseClick(object sender, MouseEventArgs e)
        {
            // Any exception in the click handling is logged, not rethrown, so a failed menu build
            // does not escape the event.
            try
            {
                // The click position is converted with the active screen's zoom, and the reshape
                // hit tests below use that point.
                Point p = WNVManager.Default.ActiveScreen.TransformPointsWithZoom(new Point(e.X, e.Y));
                // Clears the draw site's context menu first, so a click that matches no branch
                // leaves no menu attached.
                screenContextMenuBar.SetContextMenuEx(WNVManager.Default.ActiveScreen.DrawSite, null);
                // Only right clicks choose a menu.
                if (e.Button == MouseButtons.Right)
                {
                    // With nothing selected, the screen menu is shown unless a popup screen frame
                    // is selected, in which case no menu is set.
                    if (WNVManager.Default.ActiveScreen.SelectedComponents is not null && WNVManager.Default.ActiveScreen.SelectedComponents.Count == 0)
                    {
                        // A selected popup screen frame suppresses the screen context menu.
                        if (!IsPopupScreenFrameSelected())
                        {
                            // The screen menu is built from the original event, not the
                            // zoom-adjusted point.
                            CreateContextMenuScreen(e);
                        }
                    }
                    else if (WNVManager.Default.ActiveScreen.SelectedComponents.Count == 1 && WNVManager.Default.ActiveScreen.SelectedComponents[0].GetComponent().ComponentType != "GROUP")
                    {
                        // A single non-group selection gets a draw object menu or a part object
                        // menu, depending on the component kind.
                        if (IsDrawObject(WNVManager.Default.ActiveScreen.SelectedComponents[0].GetComponent()))
                        {
                            // In reshape mode a menu appears only when the click hits a reshape
                            // connector or a side of the shape; otherwise no menu is set.
                            if (WNVManager.Default.ActiveScreen.SelectedComponents[0].IsReshapeModeActive)
                            {
                                // Returns the connector under the point, or null.
                                Drawing.Interfaces.IDrawObject res = WNVManager.Default.ActiveScreen.SelectedComponents[0].HitReshapeConnector(p);
                                // Tests the shape's sides at the same point.
                                bool Res = ((Drawing.DrawObjects.DrawShape)WNVManager.Default.ActiveScreen.SelectedComponents[0]).HitSides(p);
                                // Either hit opens the reshape menu.
                                if (!(res is null) || Res)
                                {
                                    // The reshape menu is built from the original event.
                                    CreateReshapeContextMenu(e);
                                    // Cleared once the reshape menu is opened from a hit.
                                    WNVManager.Default.ActiveScreen.reshapComponent = false;
                                    // A hit connector is stored as the connection point a later
                                    // reshape menu action can delete.
                                    if (res is not null)
                                    {
                                        // The connector is kept as a ConnectionPoint for that
                                        // action.
                                        deleteConnectionPoint = (Drawing.DrawObjects.ConnectionPoint)res;
                                    }
                                    ((Drawing.DrawObjects.DrawComponent)(Drawing.DrawObjects.DrawShape)WNVManager.Default.ActiveScreen.SelectedComponents[0]).SetHitPoint(p);
                                }
                            }
                            else
                            {
                                // Outside reshape mode the normal draw object menu is used.
                                CreateDrawObjectContextMenu(e);
                            }
                        }
                        else
                        {
                            // Part objects never use the reshape or draw object menus in the
                            // single-selection branch.
                            CreatePartObjectContextMenu(e);
                        }
                    }
                    else if (WNVManager.Default.ActiveScreen.SelectedComponents.Count > 1 || WNVManager.Default.ActiveScreen.SelectedComponents[0].GetComponent().ComponentType == "GROUP")
                    {
                        // Several items, or one group: the draw object menu wins when the
                        // condition check allows it.
                        if (CheckConditionToLauchDrawObjectContextMenu(true, true))
                        {
                            // Same draw object menu as for a single draw object.
                            CreateDrawObjectContextMenu(e);
                        }
                        else if (WNVManager.Default.ActiveScreen.SelectedComponents[0].GetComponent().ComponentType == "GROUP" && WNVManager.Default.ActiveScreen.SelectedComponents[0].IsReshapeModeActive)
                        {
                            // A group in reshape mode shows the reshape menu only when the click
                            // hits one of its components; a miss sets no menu.
                            if (((Drawing.DrawObjects.DrawGroupComponent)WNVManager.Default.ActiveScreen.SelectedComponents[0]).IsHitAnyComponentOfGroupComponent(p))
                            {
                                // Unlike the single-shape case, no connection point or hit point
                                // is stored for groups.
                                CreateReshapeContextMenu(e);
                            }
                        }
                        else
                        {
                            // Everything else in this branch falls back to the part object menu.
                            CreatePartObjectContextMenu(e);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the message and stack trace as an exception-type error.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Lost focus event when context menu is opened/closed from screen.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void DrawSite_LostFocus(object sender, EventArgs e)
        {
            // The context menu is removed before any reshape state is changed.
            DeleteContextMenuScreen(sender);
            // No active screen means only the menu removal happens.
            if (WNVManager.Default.ActiveScreen is not null)
            {
                // Focus loss ends reshape mode for the selected entity.
                if (WNVManager.Default.ActiveScreen.SelectedEntity is not null && WNVManager.Default.ActiveScreen.SelectedEntity.IsReshapeModeActive)
                {
                    // QuitReshape runs before the flag is cleared.
                    WNVManager.Default.ActiveScreen.QuitReshape();
                    // Clears the entity's reshape flag.
                    WNVManager.Default.ActiveScreen.SelectedEntity.IsReshapeModeActive = false;
                    // Redraws so the reshape handles disappear.
                    WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
                }
            }
        }
        /// <summary>
        /// Resizes the screen framesize when the selected area size is increseased
        /// </summary>
        public void ResizePopUpScreenFrame()
        {
            //Check the popupscreenframe has sizemodified
            Drawing.DrawScreen drawscreen = WNVManager.Default.ActiveScreen;
            // Nothing happens unless a popup frame was marked modified.
            if (drawscreen.ModifiedPopUpScreenFrame is not null)
            {
                // The modified frame supplies the screen number and the new size.
                Drawing.PopUpScreenFrame popupscreen = drawscreen.ModifiedPopUpScreenFrame;
                // The flag is cleared before resizing, so one modification leads to one resize.
                popupscreen.IsSizeModified = false;

                // Only the first popup screen whose number matches the frame is resized.
                foreach (Drawing.DrawScreen screen in WNVScreenEntityManager.Default.ScreenList.List)
                {
                    // A screen must be both a popup screen and have the frame's screen number.
                    if (screen.GetComponent().Type.Equals("Popup Screen") && screen.GetComponent().Number == popupscreen.ScreenNo)
                    {
                        // The grid keeps its X and Y and takes the frame's width and height.
                        screen.DrawSite.GridRect = new Rectangle(screen.DrawSite.GridRect.X, screen.DrawSite.GridRect.Y, popupscreen.Width, popupscreen.Height);
                        // The screen component's stored size is updated to match the grid.
                        screen.GetComponent().Width = popupscreen.Width;
                        // Height follows the same rule as width.
                        screen.GetComponent().Height = popupscreen.Height;
                        // Stops at the first matching screen.
                        break;
                    }
                }

                // Every component on every screen is then passed the frame, not only those on the
                // resized popup.
                foreach (Drawing.Interfaces.IDrawScreen screen in WNVScreenEntityManager.Default.ScreenList.List)
                {
                    // Each component must be a DrawComponent.
                    foreach (Drawing.DrawObjects.DrawComponent drawComponent in ((Drawing.DrawScreen)screen).Components.List)
                    {
                        // Each component is adjusted against the same resized frame.
                        ResizePopUpScreenFrameForComponent(drawComponent, popupscreen);
                    }
                }
            }
        }
    }
}
