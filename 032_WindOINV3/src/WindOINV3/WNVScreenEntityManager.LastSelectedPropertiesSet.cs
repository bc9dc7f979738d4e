/*
 * Records the properties of a part the user has just edited as the defaults for new parts of the
 * same kind, held in m_defaultPropertiesContainerCDC. The public SetLastSelectedProperties
 * overloads pick the matching default object by entity type or text type, and either copy fields
 * inline or hand off to per-kind helpers. After copying, they update the font-setting defaults and
 * clear the per-type flag in WindOINV4OptionsCDC.Instance.IsUseOptionsDefaultFlagDic. The
 * multi-state-lamp path keeps a previousState field between calls, so its result depends on what
 * earlier calls stored.
 */
using System;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.RepManager;
using WindOINV3.Serialization;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Dispatches on entityType and copies partLabelCDC into the matching default object;
        /// entity types with no case still reach the font-default update and the flag reset below.
        /// </summary>
        public void SetLastSelectedProperties(eEntityType entityType, PartLabelCDC partLabelCDC)
        {
            switch (entityType)
            {
                #region 控制項目標籤屬性
                // Every button kind shares one branch, so editing any single kind of button
                // overwrites the defaults of all six kinds at once.
                case eEntityType.E_BITBUTTON:
                case eEntityType.E_WORDBUTTON:
                case eEntityType.E_KEYBUTTON:
                case eEntityType.E_GOTOSCREENBUTTON:
                case eEntityType.E_MULTIFUNCTION_BUTTON:
                case eEntityType.E_PRINTBUTTON:
                    // In this helper the first argument is the one written to and the second is
                    // the one read from, so each button default receives the edited part's values.
                    SetLastSelectedPropertiesForButtons(m_defaultPropertiesContainerCDC.BitButtonObjectCDC, partLabelCDC);
                    SetLastSelectedPropertiesForButtons(m_defaultPropertiesContainerCDC.WordButtonObjectCDC, partLabelCDC);
                    SetLastSelectedPropertiesForButtons(m_defaultPropertiesContainerCDC.KeyButtonObjectCDC, partLabelCDC);
                    SetLastSelectedPropertiesForButtons(m_defaultPropertiesContainerCDC.GotoButtonObjectCDC, partLabelCDC);
                    SetLastSelectedPropertiesForButtons(m_defaultPropertiesContainerCDC.MultiButtonObjectCDC, partLabelCDC);
                    SetLastSelectedPropertiesForButtons(m_defaultPropertiesContainerCDC.PrintButtonObjectCDC, partLabelCDC);

                    // The six button flags are all set to false together, matching the six
                    // defaults just overwritten; the shared reset after the switch then clears the
                    // edited type's own flag again.
                    WindOINV4OptionsCDC.Instance.IsUseOptionsDefaultFlagDic[eEntityType.E_BITBUTTON] = false;
                    WindOINV4OptionsCDC.Instance.IsUseOptionsDefaultFlagDic[eEntityType.E_WORDBUTTON] = false;
                    WindOINV4OptionsCDC.Instance.IsUseOptionsDefaultFlagDic[eEntityType.E_KEYBUTTON] = false;
                    WindOINV4OptionsCDC.Instance.IsUseOptionsDefaultFlagDic[eEntityType.E_GOTOSCREENBUTTON] = false;
                    WindOINV4OptionsCDC.Instance.IsUseOptionsDefaultFlagDic[eEntityType.E_MULTIFUNCTION_BUTTON] = false;
                    WindOINV4OptionsCDC.Instance.IsUseOptionsDefaultFlagDic[eEntityType.E_PRINTBUTTON] = false;
                    break;
                #endregion

                #region 多狀態燈標籤屬性
                // The multi-state-lamp helper casts partLabelCDC to MultiStateLampCDC and reads
                // StateDataArray[1], so this case needs a lamp object with at least two states.
                case eEntityType.E_MULTISTATE_LAMP:
                    SetLastSelectedPropertiesForMultiStateLamp(partLabelCDC);
                    break;
                #endregion

                #region 指示燈標籤屬性
                case eEntityType.E_PILOTLAMP:
                    // The image type and the image ids and paths are always copied, whatever the
                    // image type is.
                    m_defaultPropertiesContainerCDC.PilotLampCDC.ImageType = partLabelCDC.ImageType;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.OFFImageID = partLabelCDC.OFFImageID;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.ONImageID = partLabelCDC.ONImageID;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.OffPicturePath = partLabelCDC.OffPicturePath;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.OnPicturePath = partLabelCDC.OnPicturePath;
                    // The flange colours and patterns are copied only for Flange; for other image
                    // types the default keeps the colours it already had.
                    if (m_defaultPropertiesContainerCDC.PilotLampCDC.ImageType == eImageType.Flange)
                    {
                        m_defaultPropertiesContainerCDC.PilotLampCDC.OffOrFlangeForeColor = partLabelCDC.OffOrFlangeForeColor;
                        m_defaultPropertiesContainerCDC.PilotLampCDC.OffOrFlangeBackColor = partLabelCDC.OffOrFlangeBackColor;
                        m_defaultPropertiesContainerCDC.PilotLampCDC.OffOrFlangePattern = partLabelCDC.OffOrFlangePattern;
                        m_defaultPropertiesContainerCDC.PilotLampCDC.OnOrSwitchForeColor = partLabelCDC.OnOrSwitchForeColor;
                        m_defaultPropertiesContainerCDC.PilotLampCDC.OnOrSwitchBackColor = partLabelCDC.OnOrSwitchBackColor;
                        m_defaultPropertiesContainerCDC.PilotLampCDC.OnOrSwitchPattern = partLabelCDC.OnOrSwitchPattern;
                    }

                    m_defaultPropertiesContainerCDC.PilotLampCDC.FontIndex = partLabelCDC.FontIndex;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.FontSizeIndex = partLabelCDC.FontSizeIndex;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.OutlineFontSize = partLabelCDC.OutlineFontSize;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.LineSpacing = partLabelCDC.LineSpacing;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.FontName = partLabelCDC.FontName;
                    // IsWindowsFont comes from the copied FontName matching the literal "Windows",
                    // not from FontIndex, so the two can disagree if a name and index don't match.
                    m_defaultPropertiesContainerCDC.PilotLampCDC.IsWindowsFont = m_defaultPropertiesContainerCDC.PilotLampCDC.FontName == "Windows" ? true : false;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.IsSelected = partLabelCDC.IsSelected;
                    // The Windows-font objects are copied only when FontIndex is 8; for any other
                    // index the default keeps its previous WinFontOFFCDC and WinFontONCDC.
                    if (partLabelCDC.FontIndex == 8)
                    {
                        // When only the OFF font was modified, it is cloned into both states; if
                        // both were modified, the else-if below lets the ON font win; if neither
                        // was modified, nothing changes.
                        if (partLabelCDC.WinFontOFFCDC.IsModified && !partLabelCDC.WinFontONCDC.IsModified)
                        {
                            m_defaultPropertiesContainerCDC.PilotLampCDC.WinFontOFFCDC = (WindOINV3.CDC.WindowsFontCDC)partLabelCDC.WinFontOFFCDC.Clone();
                            m_defaultPropertiesContainerCDC.PilotLampCDC.WinFontONCDC = (WindOINV3.CDC.WindowsFontCDC)m_defaultPropertiesContainerCDC.PilotLampCDC.WinFontOFFCDC.Clone();
                        }
                        else if (partLabelCDC.WinFontONCDC.IsModified)
                        {
                            // The ON clone is cloned again for OFF, so the two states never share
                            // one font object. For example, if the ON font was modified, both
                            // defaults end up equal to the part's ON font.
                            m_defaultPropertiesContainerCDC.PilotLampCDC.WinFontONCDC = (WindOINV3.CDC.WindowsFontCDC)partLabelCDC.WinFontONCDC.Clone();
                            m_defaultPropertiesContainerCDC.PilotLampCDC.WinFontOFFCDC = (WindOINV3.CDC.WindowsFontCDC)m_defaultPropertiesContainerCDC.PilotLampCDC.WinFontONCDC.Clone();
                        }
                    }

                    m_defaultPropertiesContainerCDC.PilotLampCDC.OFFLabelColor = partLabelCDC.OFFLabelColor;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.ONLabelColor = partLabelCDC.ONLabelColor;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.NotDisplayImage = partLabelCDC.NotDisplayImage;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.RecoverBackground = partLabelCDC.RecoverBackground;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.TextStyle = partLabelCDC.TextStyle;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.WidthMagnification = partLabelCDC.WidthMagnification;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.HeightMagnification = partLabelCDC.HeightMagnification;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.FontWidth = partLabelCDC.FontWidth;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.TextAlignVertical = partLabelCDC.TextAlignVertical;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.TextAlignHorizontal = partLabelCDC.TextAlignHorizontal;
                    m_defaultPropertiesContainerCDC.PilotLampCDC.IsBlink = partLabelCDC.IsBlink;
                    break;
                #endregion

                #region 資料顯示標籤屬性
                // Message, numerical and date-time displays share one helper, and the helper takes
                // only the part, not a destination object.
                case eEntityType.E_MESSAGEDISPLAY:
                case eEntityType.E_NUMERICALDISPLAY:
                case eEntityType.DateTimeDisplay:
                    SetLastSelectedPropertiesForDataDisplay(partLabelCDC);
                    break;
                #endregion

                #region 資料輸入標籤屬性
                case eEntityType.E_CHARACTERINPUT:
                    GetSetLastSelectedPropetiesForDataInput(partLabelCDC, m_defaultPropertiesContainerCDC.CharacterInputCDC);
                    break;
                case eEntityType.E_METER:
                    // The as cast yields null when partLabelCDC is not a MeterCDC, and that null
                    // is passed on to the helper.
                    GetSetLastSelectedPropetiesForMeter(partLabelCDC as MeterCDC, m_defaultPropertiesContainerCDC.MeterCDC);
                    break;
                case eEntityType.E_NUMERICINPUT:
                    GetSetLastSelectedPropetiesForDataInput(partLabelCDC, m_defaultPropertiesContainerCDC.NumericalInputCDC);
                    break;
                case eEntityType.E_KEYPAD:
                    GetSetLastSelectedPropertiesForKeypad(partLabelCDC, m_defaultPropertiesContainerCDC.KeypadCDC);
                    break;
                case eEntityType.E_CALENDAR:
                    GetSetLastSelectedPropetiesForCalendar(partLabelCDC, m_defaultPropertiesContainerCDC.CalendarCDC);
                    break;
                #endregion

                #region 資料記錄顯示標籤屬性
                case eEntityType.E_DATALOGDISPLAY:
                    GetSetLastSelectedPropetiesForDataLogDisplay(partLabelCDC, m_defaultPropertiesContainerCDC.DataLogDisplayCDC);
                    break;
                #endregion

                #region 警報記錄顯示標籤屬性
                case eEntityType.E_ALARMLOGDISPLAY:
                    GetSetLastSelectedPropetiesForAlarmLogDisplay(partLabelCDC, m_defaultPropertiesContainerCDC.AlarmLogDisplayCDC);
                    break;
                #endregion

                #region 圖表標籤屬性
                case eEntityType.E_PIECHART:
                    GetSetLastSelectedPropetiesForPieChart(partLabelCDC, m_defaultPropertiesContainerCDC.PieChartCDC);
                    break;
                #endregion

                #region 警報清單顯示標籤屬性
                case eEntityType.E_ALARMLISTDISPLAY:
                    GetSetLastSelectedPropetiesForAlarmListDisplay(partLabelCDC, m_defaultPropertiesContainerCDC.AlarmListDisplayCDC);
                    break;
                #endregion

                #region 棒形圖標籤屬性
                case eEntityType.E_BARCHART:
                    GetSetLastSelectedPropetiesForBarChart(partLabelCDC, m_defaultPropertiesContainerCDC.BarChartCDC);
                    break;
                #endregion

                #region 減速開闋標籤屬性
                case eEntityType.E_POTENTIOMETER:
                    // The potentiometer and selector-switch helpers receive only the flag true and
                    // no part object, so they do not read partLabelCDC here.
                    GetSetLastSelectedPropetiesForPotentiometer(true);
                    break;
                #endregion

                #region 折線圖標籤屬性
                case eEntityType.E_LINECHART:
                    GetSetLastSelectedPropetiesForLineChart(partLabelCDC, m_defaultPropertiesContainerCDC.LineChartCDC);
                    break;
                #endregion

                #region 選擇開關標籤屬性
                case eEntityType.ManualSwitch:
                    GetSetLastSelectedPropetiesForSelectorSwitch(true);
                    break;
                #endregion //ManualSwitch

                #region 影像顯示器標籤屬性
                case eEntityType.E_VIDEODISPLAY:
                    GetSetLastSelectedPropetiesForVideoDisplay(partLabelCDC, m_defaultPropertiesContainerCDC.VideoDisplayCDC);
                    break;
                #endregion

                #region QRCode_Display
                case eEntityType.E_QRCODEDISPLAY:
                    GetSetLastSelectedPropetiesForQRCodeDisplay(partLabelCDC, m_defaultPropertiesContainerCDC.QRCodeDisplayCDC);
                    break;
                    #endregion
            }

            // This runs for every entity type, including types with no case in the switch, so font
            // defaults follow the edited part even when nothing else is recorded.
            SetFontSettingsDefaultValueFromPartObjects(entityType, partLabelCDC);

            // The ContainsKey guard means only types already in the flag table are reset; types
            // missing from the table are not added here.
            if (WindOINV4OptionsCDC.Instance.IsUseOptionsDefaultFlagDic.ContainsKey(entityType))
            {
                WindOINV4OptionsCDC.Instance.IsUseOptionsDefaultFlagDic[entityType] = false;
            }
        }   //SetLastSelectedProperties

        /// <summary>
        /// 將按鍵的字型設定屬性記錄在DefaultCDC中
        /// </summary>
        private void SetLastSelectedPropertiesForButtons(PartLabelCDC srcDefaultCDC, PartLabelCDC destDefaultCDC)
        {
            #region 取得並設置字型設定

            // Image settings are taken from the part only when it uses ImageWithFlange or Flange;
            // the flange colours are copied only for Flange.
            if (destDefaultCDC.ImageType == eImageType.ImageWithFlange || destDefaultCDC.ImageType == eImageType.Flange)
            {
                srcDefaultCDC.ImageType = destDefaultCDC.ImageType;
                srcDefaultCDC.OFFImageID = destDefaultCDC.OFFImageID;
                srcDefaultCDC.ONImageID = destDefaultCDC.ONImageID;
                srcDefaultCDC.OffPicturePath = destDefaultCDC.OffPicturePath;
                srcDefaultCDC.OnPicturePath = destDefaultCDC.OnPicturePath;
                if (srcDefaultCDC.ImageType == eImageType.Flange)
                {
                    srcDefaultCDC.OffOrFlangeForeColor = destDefaultCDC.OffOrFlangeForeColor;
                    srcDefaultCDC.OffOrFlangeBackColor = destDefaultCDC.OffOrFlangeBackColor;
                    srcDefaultCDC.OffOrFlangePattern = destDefaultCDC.OffOrFlangePattern;
                    srcDefaultCDC.OnOrSwitchForeColor = destDefaultCDC.OnOrSwitchForeColor;
                    srcDefaultCDC.OnOrSwitchBackColor = destDefaultCDC.OnOrSwitchBackColor;
                    srcDefaultCDC.OnOrSwitchPattern = destDefaultCDC.OnOrSwitchPattern;
                }
            }
            else
            {
                // Any other image type is not recorded. The default is forced to Flange and then
                // given its representation from RepresentationManager.Default instead of the
                // part's images.
                srcDefaultCDC.ImageType = eImageType.Flange;
                RepresentationManager.Default.SetDefaultRepresentation(srcDefaultCDC);
            }

            srcDefaultCDC.FontIndex = destDefaultCDC.FontIndex;
            srcDefaultCDC.FontSizeIndex = destDefaultCDC.FontSizeIndex;
            srcDefaultCDC.OutlineFontSize = destDefaultCDC.OutlineFontSize;
            srcDefaultCDC.LineSpacing = destDefaultCDC.LineSpacing;
            srcDefaultCDC.FontName = destDefaultCDC.FontName;
            // IsWindowsFont is derived from the name just copied, as in the pilot-lamp branch.
            srcDefaultCDC.IsWindowsFont = (srcDefaultCDC.FontName == "Windows") ? true : false;
            srcDefaultCDC.IsSelected = destDefaultCDC.IsSelected;
            // The same rule as for pilot lamps applies when FontIndex is 8. The OFF font is used
            // only when the ON font is unmodified; otherwise a modified ON font fills both states.
            // Here the copy constructor makes the new objects instead of Clone.
            if (destDefaultCDC.FontIndex == 8)
            {
                if (destDefaultCDC.WinFontOFFCDC.IsModified && !destDefaultCDC.WinFontONCDC.IsModified)
                {
                    // The ON copy is built from the OFF copy just created, so both states are
                    // separate objects holding equal font settings.
                    srcDefaultCDC.WinFontOFFCDC = new WindOINV3.CDC.WindowsFontCDC(destDefaultCDC.WinFontOFFCDC);
                    srcDefaultCDC.WinFontONCDC = new WindOINV3.CDC.WindowsFontCDC(srcDefaultCDC.WinFontOFFCDC);
                }
                else if (destDefaultCDC.WinFontONCDC.IsModified)
                {
                    srcDefaultCDC.WinFontONCDC = new WindOINV3.CDC.WindowsFontCDC(destDefaultCDC.WinFontONCDC);
                    srcDefaultCDC.WinFontOFFCDC = new WindOINV3.CDC.WindowsFontCDC(srcDefaultCDC.WinFontONCDC);
                }
            }
            srcDefaultCDC.OFFLabelColor = destDefaultCDC.OFFLabelColor;
            srcDefaultCDC.ONLabelColor = destDefaultCDC.ONLabelColor;
            srcDefaultCDC.IsBlink = destDefaultCDC.IsBlink;
            srcDefaultCDC.TextStyle = destDefaultCDC.TextStyle;
            srcDefaultCDC.WidthMagnification = destDefaultCDC.WidthMagnification;
            srcDefaultCDC.HeightMagnification = destDefaultCDC.HeightMagnification;
            srcDefaultCDC.TextAlignVertical = destDefaultCDC.TextAlignVertical;
            srcDefaultCDC.TextAlignHorizontal = destDefaultCDC.TextAlignHorizontal;
            #endregion
        }   //void SetLastSelectedPropertiesForButtons(PartLabelCDC srcDefaultCDC, PartLabelCDC destDefaultCDC)

        /// <summary>
        /// 將多狀態燈型設定屬性記錄在DefaultCDC
        /// </summary>
        private void SetLastSelectedPropertiesForMultiStateLamp(PartLabelCDC partLabelCDC)
        {
            m_defaultPropertiesContainerCDC.MultiStateLampCDC.ImageType = partLabelCDC.ImageType;
            // The new state entry is built from the current model string returned by the
            // configuration database, so its starting values follow the active model.
            string settingStr = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryCurrentModelString();
            WindOINV3.CDC.MultiStateLampCDC.STATEDATA_STRUCT stateData = new WindOINV3.CDC.MultiStateLampCDC.STATEDATA_STRUCT(settingStr);
            // Only the entry at index 1 of the part's StateDataArray is recorded; the other states
            // of the lamp are not carried into the default.
            stateData.ImageID = ((MultiStateLampCDC)partLabelCDC).StateDataArray[1].ImageID;
            stateData.ImageName = ((MultiStateLampCDC)partLabelCDC).StateDataArray[1].ImageName;
            stateData.TextColor = ((MultiStateLampCDC)partLabelCDC).StateDataArray[1].TextColor;
            // For Flange, the colours and pattern of state 1 are taken as they are, and the result
            // replaces previousState for later calls.
            if (m_defaultPropertiesContainerCDC.MultiStateLampCDC.ImageType == eImageType.Flange)
            {
                stateData.BgColor = ((MultiStateLampCDC)partLabelCDC).StateDataArray[1].BgColor;
                stateData.FgColor = ((MultiStateLampCDC)partLabelCDC).StateDataArray[1].FgColor;
                stateData.Pattern = ((MultiStateLampCDC)partLabelCDC).StateDataArray[1].Pattern;
                // previousState is a field, so these colours persist and are reused by later
                // ImageWithFlange calls.
                previousState = stateData;
            }
            else if (eImageType.ImageWithFlange == m_defaultPropertiesContainerCDC.MultiStateLampCDC.ImageType)
            {
                // An ImageID of 0 in previousState is treated as nothing recorded yet. In that
                // case the new entry is taken and its colours are reset from whether the current
                // OI type is a colour type.
                if (previousState.ImageID == 0)
                {
                    previousState = stateData;
                    if (Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
                    {
                        setDefaultColorPattern(true, ref previousState);
                    }
                    else
                    {
                        setDefaultColorPattern(false, ref previousState);
                    }
                }
                else
                {
                    // When a state was already recorded, only the image and text colour are
                    // refreshed, so the colours from the earlier call are kept.
                    previousState.ImageID = stateData.ImageID;
                    previousState.ImageName = stateData.ImageName;
                    previousState.TextColor = stateData.TextColor;
                }
            }
            // For image types other than Flange and ImageWithFlange, previousState is not touched
            // above, so whatever an earlier call left is written here. A new STATEDATA_STRUCT is
            // made from previousState instead of storing the field itself.
            m_defaultPropertiesContainerCDC.MultiStateLampCDC.StateDataArray[1] = new MultiStateLampCDC.STATEDATA_STRUCT(previousState);

            m_defaultPropertiesContainerCDC.MultiStateLampCDC.FontName = partLabelCDC.FontName;
            m_defaultPropertiesContainerCDC.MultiStateLampCDC.FontIndex = partLabelCDC.FontIndex;
            m_defaultPropertiesContainerCDC.MultiStateLampCDC.WidthMagnification = partLabelCDC.WidthMagnification;
            m_defaultPropertiesContainerCDC.MultiStateLampCDC.HeightMagnification = partLabelCDC.HeightMagnification;
            m_defaultPropertiesContainerCDC.MultiStateLampCDC.OutlineFontSize = partLabelCDC.OutlineFontSize;
            m_defaultPropertiesContainerCDC.MultiStateLampCDC.LineSpacing = partLabelCDC.LineSpacing;
            m_defaultPropertiesContainerCDC.MultiStateLampCDC.RecoverBackground = partLabelCDC.RecoverBackground;

            m_defaultPropertiesContainerCDC.MultiStateLampCDC.TextStyle = partLabelCDC.TextStyle;
            m_defaultPropertiesContainerCDC.MultiStateLampCDC.TextAlignVertical = partLabelCDC.TextAlignVertical;
            m_defaultPropertiesContainerCDC.MultiStateLampCDC.TextAlignHorizontal = partLabelCDC.TextAlignHorizontal;
        }   //void SetLastSelectedPropertiesForMultiStateLamp(PartLabelCDC partLabelCDC)

        /// <summary>
        /// Gives every state of the lamp the same foreground, background, pattern and text colour,
        /// picked from the image type alone.
        /// </summary>
        public void InitColorAndPatternForMultiStateLamp(WindOINV3.CDC.MultiStateLampCDC multiStateLampCDC)
        {
            Color fgColor;
            Color bgColor;
            ePattern pattern;
            Color textColor;
            // ImageWithFlange gets white foreground, black background and the E_FORE100 pattern.
            // Every other image type, Flange included, gets grey tones with RightSlantLinePattern.
            // Text is black in both cases.
            if (multiStateLampCDC.ImageType == eImageType.ImageWithFlange)
            {
                fgColor = Color.White;  // fore - White
                bgColor = Color.Black;  // back - Black
                pattern = ePattern.E_FORE100;
                textColor = Color.Black;
            }
            else
            {
                // The HTML strings are grey values: #CCCCCC is light grey and #666666 is dark
                // grey.
                fgColor = ColorTranslator.FromHtml("#CCCCCC");
                bgColor = ColorTranslator.FromHtml("#666666");
                pattern = ePattern.RightSlantLinePattern;
                textColor = Color.Black;
            }

            // Each entry is read, changed and stored back by index, so the new values end up in
            // StateDataArray itself; an empty array is left unchanged.
            for (int i = 0; i < multiStateLampCDC.StateDataArray.Count; i++)
            {
                WindOINV3.CDC.MultiStateLampCDC.STATEDATA_STRUCT stateData = multiStateLampCDC.StateDataArray[i];
                {
                    stateData.FgColor = fgColor;
                    stateData.BgColor = bgColor;
                    stateData.Pattern = pattern;
                    stateData.TextColor = textColor;
                    multiStateLampCDC.StateDataArray[i] = stateData;
                }
            }
        }

        /// <summary>
        /// Sets only the background, foreground and pattern of defState through the ref parameter;
        /// ImageID, ImageName and TextColor are left as they were.
        /// </summary>
        public void setDefaultColorPattern(bool isColor, ref WindOINV3.CDC.MultiStateLampCDC.STATEDATA_STRUCT defState)
        {
            if (isColor)
            {
                defState.BgColor = Color.Black;
                // The hex string parses to ARGB 0xFF00FF00, which is opaque pure green (alpha 255,
                // red 0, green 255, blue 0).
                defState.FgColor = Color.FromArgb(Int32.Parse("FF00FF00", System.Globalization.NumberStyles.HexNumber));
                defState.Pattern = ePattern.Highlight;
            }
            else
            {
                // For monochrome, 0xFFFFFFFF is opaque white and 0xFFCCCCCC is opaque light grey,
                // and the pattern is Highlight as in the colour case.
                defState.BgColor = Color.FromArgb(Int32.Parse("FFFFFFFF", System.Globalization.NumberStyles.HexNumber));
                defState.FgColor = Color.FromArgb(Int32.Parse("FFCCCCCC", System.Globalization.NumberStyles.HexNumber));
                defState.Pattern = ePattern.Highlight;
            }
        }

        #region 標籤屬性self-generated method

        /// <summary>
        /// Text objects always copy into the single TextCDC default, whatever entityType is passed.
        /// </summary>
        public void SetLastSelectedProperties(eEntityType entityType, TextCDC textCDC)
        {
            GetSetLastSelectedPropertiesForText(textCDC, m_defaultPropertiesContainerCDC.TextCDC);
            // The font-setting defaults are updated from the text's FontIndex only while the text
            // browser is unchecked. Any other check state leaves them as they were.
            if (textCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
            {
                SetFontSettingsDafaultValueForPartObjects(textCDC.FontIndex,
                    WNVManager.Default.CommunicationCDC);
            }
        }   //void SetLastSelectedProperties(eEntityType entityType, TextCDC textCDC)

        #endregion //標籤屬性self-generated method
    }
}
