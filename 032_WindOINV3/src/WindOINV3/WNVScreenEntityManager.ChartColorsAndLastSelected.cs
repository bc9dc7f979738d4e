/*
 * Copies default appearance settings into screen part property objects, either from an options
 * object into a default object or from stored defaults into a newly placed part. The SetColorFor*
 * methods copy color-related fields. The bar chart, line chart and meter variants add their own
 * field and then delegate to SetColorForDataDisplay, which ends in SetOffOrFlangeColor.
 * GetLastSelectedProperties is the public entry. It clears stale remembered image IDs, picks the
 * color or mono options container from the current OI type, dispatches on entity type to a
 * per-type copy routine, and always finishes with SetFontSettingsDefaultValueFromPartObjects.
 * GetFontNameAndFontIndex is shared for font resolution, and its result depends on whether outline
 * fonts are enabled.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using WindOINV3.CDC;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;

using WindOINV3.Common;
using ScreenEntityManager;
using WindOINV3.ProjectDB;
using WindOINV3.Common.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Common.CDC.DataDisplayCDC;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region Methods
        /// <summary>
        /// set the default color (foreground and background)
        /// </summary>
        /// <param name="defaultDataDisplayCDC"></param>
        /// <param name="OptionsDataDisplayCDC"></param>
         private void SetColorForDataDisplay(PartLabelCDC defaultDataDisplayCDC, PartLabelCDC OptionsDataDisplayCDC)
         {
             // Sets plate color
             defaultDataDisplayCDC.PlateColor = OptionsDataDisplayCDC.PlateColor;

             // ViewTabPlateClr is copied only for message switching displays; other data display
             // types keep the value they already hold.
             if (defaultDataDisplayCDC.EntityType == eEntityType.E_MESSAGESWITCHINGDISPLAY)
             {
                 defaultDataDisplayCDC.ViewTabPlateClr = OptionsDataDisplayCDC.ViewTabPlateClr;
             }

             // Plate color is copied before the off/flange step. Bar chart, line chart and meter
             // reach this step through this method, while the pie chart calls SetOffOrFlangeColor
             // directly and so never receives PlateColor from the options object.
             SetOffOrFlangeColor(defaultDataDisplayCDC, OptionsDataDisplayCDC);

         }

        /// <summary>
        /// set the default color for barchart
        /// </summary>
        /// <param name="defaultCDC"></param>
        /// <param name="OptionsCDC"></param>
         private void SetColorForBarChart(BarChartCDC defaultCDC, BarChartCDC OptionsCDC)
         {
             // Bar spacing is copied first, then the shared data display colors, including plate
             // and off/flange colors.
             defaultCDC.SpaceBetweenBars = OptionsCDC.SpaceBetweenBars;

             //Set basic color
             SetColorForDataDisplay(defaultCDC, OptionsCDC);
         }
         /// <summary>
         /// set the default color for linechart
         /// </summary>
         /// <param name="defaultCDC"></param>
         /// <param name="OptionsCDC"></param>

         private void SetColorForLineChart(LineChartCDC defaultCDC, LineChartCDC OptionsCDC)
         {
             //Set basic color
             SetColorForDataDisplay(defaultCDC, OptionsCDC);
         }
         /// <summary>
         /// set the default color for Pie Chart
         /// </summary>
         /// <param name="defaultCDC"></param>
         /// <param name="OptionsCDC"></param>

         private void SetColorForPieChart(PieChartCDC defaultCDC, PieChartCDC OptionsCDC)
         {
             //set default flange color and value
             SetOffOrFlangeColor(defaultCDC, OptionsCDC);
         }

        /// <summary>
        /// set the default color for Meter
        /// </summary>
        /// <param name="defaultCDC"></param>
        /// <param name="OptionsCDC"></param>
         private void SetColorForMeter(MeterCDC defaultCDC, MeterCDC OptionsCDC)
         {
             // The meter copies its knob color and then the same plate and off/flange colors as
             // other data displays.
             defaultCDC.KnobColor = OptionsCDC.KnobColor;

             SetColorForDataDisplay(defaultCDC, OptionsCDC);
         }

        /// <summary>
        /// Set the default color for QRCode Display
        /// </summary>
        /// <param name="defaultCDC"></param>
        /// <param name="OptionsCDC"></param>
         private void SetColorForQRCodeDisplay(WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC defaultCDC, WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC OptionsCDC)
         {
             // The QR code display copies its off/flange colors and margin settings field by field
             // and does not go through SetColorForDataDisplay, so its plate color is not taken
             // from the options object here.
             defaultCDC.OffOrFlangeForeColor = OptionsCDC.OffOrFlangeForeColor;
             defaultCDC.OffOrFlangeBackColor = OptionsCDC.OffOrFlangeBackColor;
             defaultCDC.IfUseMargin = OptionsCDC.IfUseMargin;
             defaultCDC.Margin = OptionsCDC.Margin;
         }

        /// <summary>
        /// Finds the default part object for the entity type in m_defaultPropertiesContainerCDC and
        /// clears any OFF or ON image ID that equals the remembered last-selected ID in
        /// WNVHelperFunction, resetting the remembered ID as well. For example, if
        /// LastSelectedOffImageID is 12 and the bit button default has OFFImageID 12, both become
        /// 0. A remembered value of 0 is skipped, so nothing changes in that case.
        /// </summary>
        private void SetOnOFFImageIDForPartImageCDC(eEntityType entityType)
        {
            PartLabelCDC partLabelCDC = null;
            // Entity types without a case here, such as numeric input, calendar, keypad, meter,
            // alarm and data log displays or the QR code display, leave partLabelCDC null, and the
            // null check below then skips all clearing.
            switch (entityType)
            {
                case eEntityType.E_BITBUTTON:
                    partLabelCDC = m_defaultPropertiesContainerCDC.BitButtonObjectCDC;
                    break;
                case eEntityType.E_WORDBUTTON:
                    partLabelCDC = m_defaultPropertiesContainerCDC.WordButtonObjectCDC;
                    break;
                case eEntityType.E_GOTOSCREENBUTTON:
                    partLabelCDC = m_defaultPropertiesContainerCDC.GotoButtonObjectCDC;
                    break;
                case eEntityType.E_KEYBUTTON:
                    partLabelCDC = m_defaultPropertiesContainerCDC.KeyButtonObjectCDC;
                    break;
                case eEntityType.E_MULTIFUNCTION_BUTTON:
                    partLabelCDC = m_defaultPropertiesContainerCDC.MultiButtonObjectCDC;
                    break;
                case eEntityType.E_PRINTBUTTON:
                    partLabelCDC = m_defaultPropertiesContainerCDC.PrintButtonObjectCDC;
                    break;
                case eEntityType.E_MULTISTATE_LAMP:
                    partLabelCDC = m_defaultPropertiesContainerCDC.MultiStateLampCDC;
                    break;
                case eEntityType.E_PILOTLAMP:
                    partLabelCDC = m_defaultPropertiesContainerCDC.PilotLampCDC;
                    break;
                case eEntityType.E_MESSAGEDISPLAY:
                    partLabelCDC = m_defaultPropertiesContainerCDC.MessageDisplayCDC;
                    break;
                case eEntityType.E_NUMERICALDISPLAY:
                    partLabelCDC = m_defaultPropertiesContainerCDC.NumericalDisplayCDC;
                    break;
                case eEntityType.E_MESSAGESWITCHINGDISPLAY:
                    partLabelCDC = m_defaultPropertiesContainerCDC.MessageSwitchingDisplayCDC;
                    break;
                case eEntityType.E_CHARACTERINPUT:
                    partLabelCDC = m_defaultPropertiesContainerCDC.CharacterInputCDC;
                    break;
                case eEntityType.E_PIECHART:
                    partLabelCDC = m_defaultPropertiesContainerCDC.PieChartCDC;
                    break;
                case eEntityType.E_BARCHART:
                    partLabelCDC = m_defaultPropertiesContainerCDC.BarChartCDC;
                    break;
                case eEntityType.E_POTENTIOMETER:
                    // Only the first entry of the potentiometer list is examined, so the list must
                    // hold at least one entry when this case is reached; the selector switch case
                    // below has the same requirement.
                    partLabelCDC = m_defaultPropertiesContainerCDC.PotentiometerCDCList[0];
                    break;
                case eEntityType.E_SELECTORSWITCH:
                    partLabelCDC = m_defaultPropertiesContainerCDC.SelectorSwitchCDCList[0];
                    break;
                case eEntityType.E_LINECHART:
                    partLabelCDC = m_defaultPropertiesContainerCDC.LineChartCDC;
                    break;
                case eEntityType.E_VIDEODISPLAY:
                    partLabelCDC = m_defaultPropertiesContainerCDC.VideoDisplayCDC;
                    break;
            }
            if (partLabelCDC != null)
            {
                // The OFF and ON checks are independent, so a single call can clear both IDs when
                // both match.
                if (WNVHelperFunction.LastSelectedOffImageID != 0 &&
                    WNVHelperFunction.LastSelectedOffImageID == partLabelCDC.OFFImageID)
                {
                    partLabelCDC.OFFImageID = 0;
                    WNVHelperFunction.LastSelectedOffImageID = 0;
                }
                if (WNVHelperFunction.LastSelectedOnImageID != 0 &&
                    WNVHelperFunction.LastSelectedOnImageID == partLabelCDC.ONImageID)
                {
                    partLabelCDC.ONImageID = 0;
                    WNVHelperFunction.LastSelectedOnImageID = 0;                     
                }
            }
        }
        /// <summary>
        /// Gets the last selected properties for PilotLamp
        /// </summary>
        /// <param name="optionsSrcCDC">The options source CDC.</param>
        /// <param name="defaultSrcCDC">The default source CDC.</param>
        /// <param name="destCDC">The destination CDC.</param>
        private void GetLastSelectedPropetiesForPilotLamp(
            PartLabelCDC optionsSrcCDC, PartLabelCDC defaultSrcCDC, PartLabelCDC destCDC)
        {
            // srcCDC is whichever object the helper returns. Colors, patterns, NotDisplayImage,
            // font name and index, and the Windows font objects are read from it, while every
            // later field is read from defaultSrcCDC. The helper takes the default object first
            // and the options object second, the reverse of this method's parameter order.
            PartLabelCDC srcCDC = GetSourceCDCAndSetImageForDestCDC(defaultSrcCDC, optionsSrcCDC, destCDC);
     
            destCDC.OffOrFlangeForeColor = srcCDC.OffOrFlangeForeColor;
            destCDC.OffOrFlangeBackColor = srcCDC.OffOrFlangeBackColor;
            destCDC.OffOrFlangePattern = srcCDC.OffOrFlangePattern;
            destCDC.OnOrSwitchForeColor = srcCDC.OnOrSwitchForeColor;
            destCDC.OnOrSwitchBackColor = srcCDC.OnOrSwitchBackColor;
            destCDC.OnOrSwitchPattern = srcCDC.OnOrSwitchPattern;
            destCDC.NotDisplayImage = srcCDC.NotDisplayImage;

            // This must run before IsWindowsFont is set below, because that flag is derived from
            // the FontName this call writes into destCDC.
            GetFontNameAndFontIndex(srcCDC, destCDC);

            // These fields come from defaultSrcCDC whether srcCDC turned out to be the options
            // object or the default object.
            destCDC.OutlineFontSize = defaultSrcCDC.OutlineFontSize;
            destCDC.LineSpacing = defaultSrcCDC.LineSpacing;

            // The font size index is derived from the default object after the font name and index
            // have been resolved into destCDC.
            WindOINV3.CDC.Helper.SetFontSizeIndexForSwitchAndLamp(defaultSrcCDC, destCDC);

            // The test reads srcCDC.FontIndex, not the index that GetFontNameAndFontIndex may have
            // replaced in destCDC. In this case the two Windows font objects are cloned rather
            // than assigned by reference; otherwise destCDC keeps whatever Windows font objects it
            // already had.
            if (srcCDC.FontIndex == 8)   // WinFont
            {
                destCDC.WinFontOFFCDC = (WindOINV3.CDC.WindowsFontCDC)srcCDC.WinFontOFFCDC.Clone();
                destCDC.WinFontONCDC = (WindOINV3.CDC.WindowsFontCDC)srcCDC.WinFontONCDC.Clone();
            }

            destCDC.OffPicturePath = defaultSrcCDC.OffPicturePath;
            destCDC.OnPicturePath = defaultSrcCDC.OnPicturePath;
            destCDC.OFFLabelColor = defaultSrcCDC.OFFLabelColor;
            destCDC.ONLabelColor = defaultSrcCDC.ONLabelColor;
            destCDC.RecoverBackground = defaultSrcCDC.RecoverBackground;
            destCDC.TextStyle = defaultSrcCDC.TextStyle;
            destCDC.WidthMagnification = defaultSrcCDC.WidthMagnification;
            destCDC.HeightMagnification = defaultSrcCDC.HeightMagnification;
            destCDC.FontWidth = defaultSrcCDC.FontWidth;
            destCDC.TextAlignVertical = defaultSrcCDC.TextAlignVertical;
            destCDC.TextAlignHorizontal = defaultSrcCDC.TextAlignHorizontal;
            // This is derived from the resolved destination font name. For example, a source font
            // of "Windows" leaves destCDC.FontName as "Windows", so the flag becomes true.
            destCDC.IsWindowsFont = destCDC.FontName == "Windows" ? true : false;

            // Selection and blink state always come from the stored defaults, never from the
            // options object.
            destCDC.IsSelected = defaultSrcCDC.IsSelected;

            destCDC.IsBlink = defaultSrcCDC.IsBlink;
        }

        /// <summary>
        /// Get FontIndex and FontName
        /// </summary>
        /// <param name="srcCDC"></param>
        /// <param name="destCDC"></param>
        private void GetFontNameAndFontIndex(PartLabelCDC srcCDC, PartLabelCDC destCDC)
        {
            // When outline fonts are enabled, a "Stroke" source font is replaced by "Western" with
            // index 0 instead of being copied.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() && srcCDC.FontName == "Stroke")
            {
                destCDC.FontName = "Western";
                destCDC.FontIndex = 0;
            } 
            else if(srcCDC.FontName == "7-Segment")
            {
                // For a "7-Segment" source, numeric input and numerical display parts take their
                // index from one helper and calendars from another. Every other part keeps the
                // source index, and the name is copied unchanged in all three cases.
                if ((destCDC.EntityType == eEntityType.E_NUMERICINPUT) || (destCDC.EntityType == eEntityType.E_NUMERICALDISPLAY))
                {
                    destCDC.FontIndex = WindOINV3.CDC.Helper.Get7SegIndexOfNumInputNumDisplay();
                }
                else if (destCDC.EntityType == eEntityType.E_CALENDAR)
                {
                    destCDC.FontIndex = WindOINV3.CDC.Helper.Get7SegIndexOfCalendar();
                }
                else
                {
                    destCDC.FontIndex = srcCDC.FontIndex;
                }

                destCDC.FontName = srcCDC.FontName;
            }
            else if (srcCDC.FontName == "Windows")
            {
                // For a "Windows" source, only numeric input and numerical display parts take a
                // helper-supplied index. Calendars and all others keep the source index.
                if ((destCDC.EntityType == eEntityType.E_NUMERICINPUT) || (destCDC.EntityType == eEntityType.E_NUMERICALDISPLAY))
                {
                    destCDC.FontIndex = WindOINV3.CDC.Helper.GetWinFtIndexOfNumInputNumDisplay();
                }
                else
                {
                    destCDC.FontIndex = srcCDC.FontIndex;
                }

                destCDC.FontName = srcCDC.FontName;
            }
            else
            {
                // Any other name, including "Stroke" when outline fonts are disabled, is copied
                // together with its index as is.
                destCDC.FontName = srcCDC.FontName;
                destCDC.FontIndex = srcCDC.FontIndex;
            }

            // The font type can be looked up under a different name than the one stored. For
            // example, with outline fonts disabled, a numerical display whose FontName is
            // "Western" is looked up as "Japanese", while destCDC.FontName stays "Western".
            string fontName = destCDC.FontName;
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                if ((destCDC.EntityType == eEntityType.E_NUMERICINPUT) || (destCDC.EntityType == eEntityType.E_NUMERICALDISPLAY))
                {
                    fontName = (fontName == "Western") ? "Japanese" : fontName;
                }
            }

            // FontType is recomputed on every call from the possibly substituted name, so it
            // follows whatever name and index the branches above chose.
            destCDC.FontType = ConfigurationDataBase.Default.GetFontType(fontName);
            
        }

        /// <summary>
        /// Returns 0 by default, 1 for "Stroke" only when outline fonts are disabled, and the chart
        /// seven-segment helper value for "7-Segment". For example, "Stroke" with outline fonts
        /// enabled yields 0. The two tests compare the same name, so at most one of them can change
        /// the result.
        /// </summary>
        private byte GetFontTypeForCharts(string fontname, int fontindex)
        {
            byte fonttype = 0;

            if (fontname == "Stroke" && !CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                fonttype = 1;
            }

            if (fontname == "7-Segment")
            {
                fonttype = WindOINV3.CDC.Helper.Get7SegIndexOfChart();
            }

            return fonttype;
            
        }

        /// <summary>
        /// Gets the last selected properties for Screen Entity CDC.
        /// </summary>
        /// <param name="entityType">Type of the entity.</param>
        /// <param name="partLabelCDC">The part label CDC.</param>
        public void GetLastSelectedProperties(eEntityType entityType, PartLabelCDC partLabelCDC)
        {            
            // This runs first so that the per-type routines below read default objects whose
            // matching last-selected image IDs have already been reset to 0.
            SetOnOFFImageIDForPartImageCDC(entityType);

            DefaultPropertiesContainerCDC srcDefaultPropertiesContainerCDC;
            // Color OI types read option defaults from ColorObjectProperties, and all other types
            // read them from MonoObjectProperties.
            if(CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
            {
                srcDefaultPropertiesContainerCDC = WindOINV4OptionsCDC.Instance.ColorObjectProperties;
            }else
            {
                srcDefaultPropertiesContainerCDC = WindOINV4OptionsCDC.Instance.MonoObjectProperties;
            }

            // The two routine families take arguments in different orders. GetLastSelected* takes
            // options, default, destination, while GetSetLastSelected* takes default, destination,
            // options. Entity types without a case copy nothing here but still reach the font step
            // at the end.
            switch (entityType)
            {
                case eEntityType.E_BITBUTTON:
                    GetLastSelectedPropetiesForButton(srcDefaultPropertiesContainerCDC.BitButtonObjectCDC,
                        m_defaultPropertiesContainerCDC.BitButtonObjectCDC,
                        partLabelCDC);
                    break;
                case eEntityType.E_WORDBUTTON:
                    GetLastSelectedPropetiesForButton(srcDefaultPropertiesContainerCDC.WordButtonObjectCDC,
                        m_defaultPropertiesContainerCDC.WordButtonObjectCDC,
                        partLabelCDC);
                    break;
                case eEntityType.E_GOTOSCREENBUTTON:
                    GetLastSelectedPropetiesForButton(srcDefaultPropertiesContainerCDC.GotoButtonObjectCDC,
                        m_defaultPropertiesContainerCDC.GotoButtonObjectCDC,
                        partLabelCDC);
                    break;
                case eEntityType.E_KEYBUTTON:
                    GetLastSelectedPropetiesForButton(srcDefaultPropertiesContainerCDC.KeyButtonObjectCDC,
                        m_defaultPropertiesContainerCDC.KeyButtonObjectCDC,
                        partLabelCDC);
                    break;
                case eEntityType.E_MULTIFUNCTION_BUTTON:
                    GetLastSelectedPropetiesForButton(srcDefaultPropertiesContainerCDC.MultiButtonObjectCDC,
                        m_defaultPropertiesContainerCDC.MultiButtonObjectCDC,
                        partLabelCDC);
                    break;
                case eEntityType.E_PRINTBUTTON:
                    GetLastSelectedPropetiesForButton(srcDefaultPropertiesContainerCDC.PrintButtonObjectCDC,
                        m_defaultPropertiesContainerCDC.PrintButtonObjectCDC,
                        partLabelCDC);
                    break;
                case eEntityType.E_MULTISTATE_LAMP:
                    // The cast throws if the part passed in for a multi-state lamp is not a
                    // MultiStateLampCDC.
                    GetLastSelectedPropetiesForMultiStateLamp(srcDefaultPropertiesContainerCDC.MultiStateLampCDC,
                        m_defaultPropertiesContainerCDC.MultiStateLampCDC,
                        (MultiStateLampCDC)partLabelCDC);
                    break;
                case eEntityType.E_PILOTLAMP:
                    GetLastSelectedPropetiesForPilotLamp(srcDefaultPropertiesContainerCDC.PilotLampCDC,
                        m_defaultPropertiesContainerCDC.PilotLampCDC,
                        partLabelCDC);
                    break;
                case eEntityType.E_MESSAGEDISPLAY:
                    GetLastSelectedPropertiesForDataDisplay(srcDefaultPropertiesContainerCDC.MessageDisplayCDC,
                        m_defaultPropertiesContainerCDC.MessageDisplayCDC,
                        partLabelCDC);
                    break;
                case eEntityType.E_NUMERICALDISPLAY:
                    GetLastSelectedPropertiesForDataDisplay(srcDefaultPropertiesContainerCDC.NumericalDisplayCDC,
                        m_defaultPropertiesContainerCDC.NumericalDisplayCDC,
                        partLabelCDC);
                    break;
                case eEntityType.E_MESSAGESWITCHINGDISPLAY:
                    GetLastSelectedPropertiesForDataDisplay(srcDefaultPropertiesContainerCDC.MessageSwitchingDisplayCDC,
                        m_defaultPropertiesContainerCDC.MessageSwitchingDisplayCDC,
                        partLabelCDC);
                    break;
                case eEntityType.E_CHARACTERINPUT:
                    GetSetLastSelectedPropetiesForDataInput(m_defaultPropertiesContainerCDC.CharacterInputCDC,
                        partLabelCDC, srcDefaultPropertiesContainerCDC.CharacterInputCDC);
                    break;
                case eEntityType.E_NUMERICINPUT:
                    GetSetLastSelectedPropetiesForDataInput(m_defaultPropertiesContainerCDC.NumericalInputCDC,
                        partLabelCDC, srcDefaultPropertiesContainerCDC.NumericalInputCDC);
                    break;
                case eEntityType.E_CALENDAR:
                    GetSetLastSelectedPropetiesForCalendar(m_defaultPropertiesContainerCDC.CalendarCDC,
                        partLabelCDC, srcDefaultPropertiesContainerCDC.CalendarCDC);
                    break;
                case eEntityType.E_KEYPAD:
                    GetSetLastSelectedPropertiesForKeypad(m_defaultPropertiesContainerCDC.KeypadCDC,
                        partLabelCDC, srcDefaultPropertiesContainerCDC.KeypadCDC);
                    break;
                case eEntityType.E_METER:
                    GetSetLastSelectedPropetiesForMeter(m_defaultPropertiesContainerCDC.MeterCDC, 
                        partLabelCDC, srcDefaultPropertiesContainerCDC.MeterCDC);
                    break;
                case eEntityType.E_ALARMLOGDISPLAY:
                    GetSetLastSelectedPropetiesForAlarmLogDisplay(m_defaultPropertiesContainerCDC.AlarmLogDisplayCDC,
                        partLabelCDC, srcDefaultPropertiesContainerCDC.AlarmLogDisplayCDC);
                    break;
                case eEntityType.E_PIECHART:
                    GetSetLastSelectedPropetiesForPieChart(m_defaultPropertiesContainerCDC.PieChartCDC,
                        partLabelCDC, srcDefaultPropertiesContainerCDC.PieChartCDC);
                    break;
                case eEntityType.E_BARCHART:
                    GetSetLastSelectedPropetiesForBarChart(m_defaultPropertiesContainerCDC.BarChartCDC,
                        partLabelCDC, srcDefaultPropertiesContainerCDC.BarChartCDC);
                    break;
                case eEntityType.E_POTENTIOMETER:
                    // The flag is one-shot. When it is set, the first list entries are used and
                    // the flag is cleared, so the next potentiometer call takes the overload that
                    // passes false.
                    if (isGetPotentiometerPropForPartList)
                    {
                        GetSetLastSelectedPropetiesForPotentiometer(m_defaultPropertiesContainerCDC.PotentiometerCDCList[0],
                            partLabelCDC, srcDefaultPropertiesContainerCDC.PotentiometerCDCList[0]);
                        isGetPotentiometerPropForPartList = false;
                    }
                    else
                    {
                        GetSetLastSelectedPropetiesForPotentiometer(false);
                    }
                    break;
                case eEntityType.E_LINECHART:
                    GetSetLastSelectedPropetiesForLineChart(m_defaultPropertiesContainerCDC.LineChartCDC,
                        partLabelCDC, srcDefaultPropertiesContainerCDC.LineChartCDC);
                    break;
                case eEntityType.E_ALARMLISTDISPLAY:
                    GetSetLastSelectedPropetiesForAlarmListDisplay(m_defaultPropertiesContainerCDC.AlarmListDisplayCDC,
                        partLabelCDC, srcDefaultPropertiesContainerCDC.AlarmListDisplayCDC);
                    break;
                case eEntityType.E_DATALOGDISPLAY:
                    GetSetLastSelectedPropetiesForDataLogDisplay(m_defaultPropertiesContainerCDC.DataLogDisplayCDC,
                        partLabelCDC, srcDefaultPropertiesContainerCDC.DataLogDisplayCDC);
                    break;
                case eEntityType.E_SELECTORSWITCH:
                    // The selector switch uses the same one-shot pattern: the first list entries
                    // are used once, then the overload that passes false is taken.
                    if (isGetSelectorSwitchPropForPartList)
                    {
                        GetSetLastSelectedPropetiesForSelectorSwitch(m_defaultPropertiesContainerCDC.SelectorSwitchCDCList[0],
                            partLabelCDC, srcDefaultPropertiesContainerCDC.SelectorSwitchCDCList[0]);
                        isGetSelectorSwitchPropForPartList = false;
                    }
                    else
                    {
                        GetSetLastSelectedPropetiesForSelectorSwitch(false);
                    }
                    break;
                case eEntityType.E_VIDEODISPLAY:
                    GetSetLastSelectedPropetiesForVideoDisplay(m_defaultPropertiesContainerCDC.VideoDisplayCDC,
                        partLabelCDC, srcDefaultPropertiesContainerCDC.VideoDisplayCDC);
                    break;
                case eEntityType.E_QRCODEDISPLAY:
                    GetSetLastSelectedPropetiesForQRCodeDisplay(m_defaultPropertiesContainerCDC.QRCodeDisplayCDC,
                        partLabelCDC, srcDefaultPropertiesContainerCDC.QRCodeDisplayCDC);
                    break;
            }

            // This runs for every entity type after the per-type copy, including types that had no
            // case above.
            SetFontSettingsDefaultValueFromPartObjects(entityType, partLabelCDC);
        }

        /// <summary>
        /// Gets the last selected properties for MultiStateLamp
        /// </summary>
        /// <param name="optionsSrcCDC">The options source CDC.</param>
        /// <param name="defaultSrcCDC">The default source CDC.</param>
        /// <param name="destCDC">The destination CDC.</param>
        private void GetLastSelectedPropetiesForMultiStateLamp(MultiStateLampCDC optionsSrcCDC, MultiStateLampCDC defaultSrcCDC, MultiStateLampCDC destCDC)
        {
            // The path depends on the default object's image type. Unless it is the color-info
            // type, only the image type and state entry 1 come from the default. Otherwise the
            // image type, state count and whole state list come from the options object, and entry
            // 1 is then replaced from the default or the options object according to the flag
            // dictionary.
            if (defaultSrcCDC.ImageType != eImageType.IMAGE_TYPE_FOR_COLORINFO)
            {
                destCDC.ImageType = defaultSrcCDC.ImageType;
                // Both paths index entry 1, so each StateDataArray involved must hold at least two
                // entries.
                destCDC.StateDataArray[1] = new MultiStateLampCDC.STATEDATA_STRUCT(defaultSrcCDC.StateDataArray[1]);
            }
            else
            {
                destCDC.ImageType = optionsSrcCDC.ImageType;                
                destCDC.NoofStates = optionsSrcCDC.NoofStates;
                // A new list is built, so replacing entry 1 below changes only the destination's
                // list and not the options object's list.
                destCDC.StateDataArray = new List<MultiStateLampCDC.STATEDATA_STRUCT>(optionsSrcCDC.StateDataArray);

                if (!WindOINV4OptionsCDC.Instance.IsUseOptionsDefaultFlagDic[eEntityType.E_MULTISTATE_LAMP])
                {
                    destCDC.StateDataArray[1] = new MultiStateLampCDC.STATEDATA_STRUCT(defaultSrcCDC.StateDataArray[1]);
                }
                else
                {
                    destCDC.StateDataArray[1] = new MultiStateLampCDC.STATEDATA_STRUCT(optionsSrcCDC.StateDataArray[1]);
                }
            }
            //TCE and TCDRAW default value
            destCDC.ONImageID = destCDC.OFFImageID = destCDC.StateDataArray[1].ImageID;
            // The off colors, pattern and both picture paths are taken from state entry 1 once the
            // state list is settled, in the same way as the ON and OFF image IDs above.
            destCDC.OffOrFlangeBackColor = destCDC.StateDataArray[1].BgColor;
            destCDC.OffOrFlangeForeColor = destCDC.StateDataArray[1].FgColor;
            destCDC.OffOrFlangePattern = destCDC.StateDataArray[1].Pattern;
            destCDC.OffPicturePath = destCDC.OnPicturePath = destCDC.StateDataArray[1].ImageName;
            // The test repeats the first branch condition. InitColorAndPatternForMultiStateLamp
            // runs only on the non-color-info path and after the state-1 copies, so anything it
            // sets is applied on top of them.
            if (defaultSrcCDC.ImageType != eImageType.IMAGE_TYPE_FOR_COLORINFO)
            {
                InitColorAndPatternForMultiStateLamp(destCDC);
            }

            //Font Setting
            if (WindOINV4OptionsCDC.Instance.IsUseOptionsDefaultFlagDic[eEntityType.E_MULTISTATE_LAMP])
            {
                // The font source follows the same flag that chose entry 1 on the color-info path:
                // the options object when the flag is set, the stored default otherwise.
                GetFontNameAndFontIndex(optionsSrcCDC, destCDC);
            }
            else
            {
                GetFontNameAndFontIndex(defaultSrcCDC, destCDC);
            }

            WindOINV3.CDC.Helper.SetFontSizeIndexForSwitchAndLamp(defaultSrcCDC, destCDC);

            destCDC.IsWindowsFont = destCDC.FontName == "Windows" ? true : false;
            // Magnification and text style are copied only for fonts other than Windows and
            // Stroke; for those two, destCDC keeps its own values. Stroke is already mapped to
            // Western when outline fonts are enabled, so the Stroke test matters only when they
            // are disabled.
            if (!destCDC.IsWindowsFont && destCDC.FontName != "Stroke")
            {
                destCDC.WidthMagnification = defaultSrcCDC.WidthMagnification;
                destCDC.HeightMagnification = defaultSrcCDC.HeightMagnification;
                destCDC.TextStyle = defaultSrcCDC.TextStyle;
            }

            // These fields come from the stored defaults on every path, whichever source supplied
            // the states and font.
            destCDC.OutlineFontSize = defaultSrcCDC.OutlineFontSize;
            destCDC.LineSpacing = defaultSrcCDC.LineSpacing;
            destCDC.RecoverBackground = defaultSrcCDC.RecoverBackground;
            destCDC.TextAlignVertical = defaultSrcCDC.TextAlignVertical;
            destCDC.TextAlignHorizontal = defaultSrcCDC.TextAlignHorizontal;            

        }
        #endregion
    }
}
