/*
 * Fills the data object of a newly created screen part with default values chosen by its entity
 * type. SetDefaultSettingsForParts switches on the type and either sets fields inline or hands the
 * object to a per-type helper, such as the bar chart and message switching display helpers below.
 * Device defaults are written only when WindOINV4OptionsCDC.Instance.IsSetDeviceDefault is true.
 * Each device default first passes its symbol to CheckAndAddNewSymbolForDisplayDevice and then
 * stores the address string that NV3HelperFunctions.GetDeviceAddressForCDCValues returns for the
 * same symbol. Chart colours and fonts depend on whether the current OI type is colour or mono.
 */
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV4.TagManager;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region  <<Setting default part properites >>

        /// <summary>
        /// Each case casts partLabelCDC with as to the CDC class for its entity type, so the object
        /// must match that type or the member access throws NullReferenceException. Entity types
        /// with no case leave the object unchanged. The potentiometer and selector switch cases do
        /// not use partLabelCDC at all. They read the CDC from the first component of the groupComp
        /// field, so that field must already hold the new part's group before this runs.
        /// </summary>
        private void SetDefaultSettingsForParts(eEntityType entityType, PartLabelCDC partLabelCDC)
        {
            switch (entityType)
            {
                case eEntityType.E_BITBUTTON:
                    // Bit button: with device defaults on, the LM 0000 symbol is registered and
                    // then its address becomes the destination device.
                    if (WindOINV4OptionsCDC.Instance.IsSetDeviceDefault)
                    {
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LM 0000");
                        (partLabelCDC as BitButtonCDC).SDestinationDevice =
                            NV3HelperFunctions.GetDeviceAddressForCDCValues("LM 0000");
                    }
                    break;

                case eEntityType.E_WORDBUTTON:
                    // Word button follows the same steps with LDR 0000 as its destination device.
                    if (WindOINV4OptionsCDC.Instance.IsSetDeviceDefault)
                    {
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LDR 0000");
                        (partLabelCDC as WordButtonCDC).SDestinationDevice =
                            NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0000");
                    }
                    break;
                case eEntityType.E_MULTIFUNCTION_BUTTON:
                    // Multi-function button: with device defaults on, the button gets one bit
                    // write command aimed at LM 0000. Without the option its command list is left
                    // as it was.
                    if (WindOINV4OptionsCDC.Instance.IsSetDeviceDefault)
                    {
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LM 0000");
                        // Takes the first or next part button ID for BITCOMMAND from the active
                        // screen's property component. The same number is passed to the command's
                        // constructor and appended to its PartName, so a base name X with ID 3
                        // becomes X3.
                        int buttonID = (WNVManager.Default.ActiveScreen.GetComponent() as ScreenPropertyComponent).GetFirstOrNextPartButtonID(
                            "BITCOMMAND");
                        var bitCommandCDC = new BitWriteCommandCDC(buttonID)
                        {
                            SDestinationDevice =
                                NV3HelperFunctions.GetDeviceAddressForCDCValues("LM 0000")
                        };
                        bitCommandCDC.PartName = bitCommandCDC.PartName + buttonID.ToString();
                        // The command has no input trigger and is always visible. It is appended
                        // to LstCommandType, so each call adds one more command and keeps any
                        // existing ones.
                        bitCommandCDC.TriggerConditionCDC.InputSelectedTriggerType = eTriggerType.NOT_USED;
                        bitCommandCDC.TriggerConditionCDC.VisibleSelectedTriggerType = eTriggerType.Always;
                        (partLabelCDC as MultiFunctionButtonCDC).LstCommandType.Add(bitCommandCDC);
                    }
                    break;
                case eEntityType.E_BARCHART:
                    // The bar chart helper sets device defaults only when the option is on, but it
                    // sets axis settings on every call.
                    this.SetBarChartDefaultSettings(partLabelCDC as BarChartCDC);
                    break;
                case eEntityType.E_CHARACTERINPUT:
                    // Character input: the address of LDR 0000 goes into DestinationDevice.
                    if (WindOINV4OptionsCDC.Instance.IsSetDeviceDefault)
                    {
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LDR 0000");
                        (partLabelCDC as CharacterInputCDC).DestinationDevice =
                            NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0000");
                    }
                    break;

                case eEntityType.E_MESSAGESWITCHINGDISPLAY:
                    // The message switching display helper fills the message list whether or not
                    // device defaults are on.
                    SetMessageSwitchDisplayDefaultSettings(partLabelCDC as MessageSwitchingDisplayCDC);
                    break;
                case eEntityType.E_NUMERICINPUT:
                    // Numeric input stores the LDR 0000 address in StrDestinationDevice.
                    if (WindOINV4OptionsCDC.Instance.IsSetDeviceDefault)
                    {
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LDR 0000");
                        (partLabelCDC as NumericalInputCDC).StrDestinationDevice =
                            NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0000");
                    }
                    break;
                case eEntityType.E_NUMERICALDISPLAY:
                    // Numeric display stores the same LDR 0000 address in DisplayDeviceAddr.
                    if (WindOINV4OptionsCDC.Instance.IsSetDeviceDefault)
                    {
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LDR 0000");
                        (partLabelCDC as NumericDisplayCDC).DisplayDeviceAddr =
                            NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0000");
                    }
                    break;
                case eEntityType.E_PICTUREDISPLAY:
                    // Picture display and meter defaults are set entirely by their own helpers.
                    SetPictureDisplayDefaultSettings(partLabelCDC as PictureDisplayCDC);
                    break;
                case eEntityType.E_METER:
                    SetMeterDefaultSettings(partLabelCDC as MeterCDC);
                    break;
                case eEntityType.E_MULTISTATE_LAMP:
                    // Multi-state lamp: LDR 0000 becomes the trigger device.
                    if (WindOINV4OptionsCDC.Instance.IsSetDeviceDefault)
                    {
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LDR 0000");
                        (partLabelCDC as MultiStateLampCDC).STriggerDeviceID =
                            NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0000");
                    }
                    break;

                case eEntityType.E_PIECHART:
                    SetPieChartDefaultSettings(partLabelCDC as PieChartCDC);
                    break;
                case eEntityType.E_PILOTLAMP:
                    // The pilot lamp gets no plain device field. Instead a rising-edge trigger on
                    // LM 0000 is built and attached to the lamp's own TriggerConditionCDC through
                    // the shared TriggerConditionManager.
                    if (WindOINV4OptionsCDC.Instance.IsSetDeviceDefault)
                    {
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LM 0000");
                        TriggerConditionCDC trigcondCDC = (partLabelCDC as PilotLampCDC).TriggerConditionCDC;
                        TriggerConditionSettingCDC cond = new TriggerConditionSettingCDC
                        {
                            InputCondition =
                                NV3HelperFunctions.GetDeviceAddressForCDCValues("LM 0000"),
                            InputTriggerType = eTriggerType.E_RISING_EDGE
                        };
                        // Registration comes before validation. ValidateCondition takes the
                        // condition, the setting and the message by reference, so it may replace
                        // any of the three locals.
                        TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(trigcondCDC,
                            cond, false);
                        string errorMessage = string.Empty;
                        TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref trigcondCDC,
                            ref cond, ref errorMessage, false, false, true);
                    }
                    break;

                case eEntityType.E_POTENTIOMETER:
                    if (WindOINV4OptionsCDC.Instance.IsSetDeviceDefault)
                    {
                        // The potentiometer CDC is taken from groupComp.ComponentList[0], not from
                        // partLabelCDC, and LDR 0000 is stored as its destination.
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LDR 0000");
                        (((Data.DataObjects.ShapeComponents.ShapeComponent)groupComp.ComponentList[0]).partDataCDC as PotentiometerCDC).DestinationDeviceString =
                            NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0000");
                    }
                    break;
                case eEntityType.E_SELECTORSWITCH:
                    if (WindOINV4OptionsCDC.Instance.IsSetDeviceDefault)
                    {
                        // The selector switch needs two symbols, LM 0000 for notch 0 and LM 0001
                        // for notch 1. NotchList must already hold at least two entries or the
                        // index throws.
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LM 0000");
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LM 0001");
                        SelectorSwitchCDC selectorSwitchCDC = ((Data.DataObjects.ShapeComponents.ShapeComponent)groupComp.ComponentList[0]).partDataCDC as SelectorSwitchCDC;
                        // Each notch is rebuilt from its current entry through the NotchStruct
                        // constructor with only StrDestDevice set, and then assigned back to the
                        // same index. The assignment is what puts the new destination into the
                        // list.
                        SelectorSwitchCDC.NotchStruct notchStr =
                            new SelectorSwitchCDC.NotchStruct(selectorSwitchCDC.NotchList[0])
                            {
                                StrDestDevice =
                                    NV3HelperFunctions.GetDeviceAddressForCDCValues("LM 0000")
                            };
                        selectorSwitchCDC.NotchList[0] = notchStr;
                        // The same rebuild and write-back is repeated for notch 1 with LM 0001.
                        notchStr = new SelectorSwitchCDC.NotchStruct(selectorSwitchCDC.NotchList[1])
                        {
                            StrDestDevice =
                                NV3HelperFunctions.GetDeviceAddressForCDCValues("LM 0001")
                        };
                        selectorSwitchCDC.NotchList[1] = notchStr;
                    }
                    break;
                // Alarm and data log displays are set to ascending sort whether or not device
                // defaults are on.
                case eEntityType.E_ALARMLOGDISPLAY:
                    (partLabelCDC as AlarmLogDisplayCDC).SortType = eSortOrder.E_SORT_ASCENDING;
                    break;
                case eEntityType.E_DATALOGDISPLAY:
                    (partLabelCDC as DataLogDisplayCDC).SortOrder = eSortOrder.E_SORT_ASCENDING;
                    break;
                case eEntityType.E_MESSAGEDISPLAY:
                    (partLabelCDC as MessageDisplayCDC).TextMessage = "TALVINIA";
                    break;

                case eEntityType.E_KEYBUTTON:
                    (partLabelCDC as KeyButtonCDC).KeyCode = 48;
                    (partLabelCDC as KeyButtonCDC).OFFLabel = "0";
                    (partLabelCDC as KeyButtonCDC).ONLabel = "0";
                    break;
                case eEntityType.E_LINECHART:
                    // Line chart defaults are left to their helper.
                    this.SetLineChartDefaultSettings(partLabelCDC as LineChartCDC);
                    break;
            }


        }

        /// <summary>
        /// With device defaults on, registers LDR 0000 to LDR 0003 and appends four bars, one per
        /// register, in that order. The list is appended to and never cleared, so it should start
        /// empty to end with exactly four bars. Axis fonts, ticks and colours are set afterwards on
        /// every call.
        /// </summary>
        private void SetBarChartDefaultSettings(BarChartCDC barchartCDC)
        {
            if (WindOINV4OptionsCDC.Instance.IsSetDeviceDefault)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LDR 0000");
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LDR 0001");
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LDR 0002");
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LDR 0003");
                // A single scratch instance is reused for all four bars. Its fields are
                // overwritten before each bar is added.
                BARGRAPHDATA bargraphdata = new BARGRAPHDATA();
                // Colour and mono modes differ only in each bar's normal foreground colour.
                // Data-over foreground #FFFFFF, background #FFFFFF, data-over background #888888
                // and pattern E_FORE100 are the same for every bar in both modes.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
                {
                    bargraphdata.ReferenceDevice =
                        NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0000");
                    bargraphdata.NormalFgColor = ColorTranslator.FromHtml("#3399FF");
                    bargraphdata.DataOverFgColor = ColorTranslator.FromHtml("#FFFFFF");
                    bargraphdata.NormalBgColor = ColorTranslator.FromHtml("#FFFFFF");
                    bargraphdata.DataOverBgColor = ColorTranslator.FromHtml("#888888");
                    bargraphdata.EPattern = ePattern.E_FORE100;
                    // The list gets a new BARGRAPHDATA built from the scratch instance rather than
                    // the scratch instance itself. This keeps one object per bar while the next
                    // lines change the scratch fields.
                    barchartCDC.BarGraphDataList.Add(new BARGRAPHDATA(bargraphdata));
                    bargraphdata.ReferenceDevice =
                        NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0001");
                    bargraphdata.NormalFgColor = ColorTranslator.FromHtml("#FF9966");
                    bargraphdata.DataOverFgColor = ColorTranslator.FromHtml("#FFFFFF");
                    bargraphdata.NormalBgColor = ColorTranslator.FromHtml("#FFFFFF");
                    bargraphdata.DataOverBgColor = ColorTranslator.FromHtml("#888888");
                    bargraphdata.EPattern = ePattern.E_FORE100;
                    barchartCDC.BarGraphDataList.Add(new BARGRAPHDATA(bargraphdata));
                    bargraphdata.ReferenceDevice =
                        NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0002");
                    bargraphdata.NormalFgColor = ColorTranslator.FromHtml("#99FF33");
                    bargraphdata.DataOverFgColor = ColorTranslator.FromHtml("#FFFFFF");
                    bargraphdata.NormalBgColor = ColorTranslator.FromHtml("#FFFFFF");
                    bargraphdata.DataOverBgColor = ColorTranslator.FromHtml("#888888");
                    bargraphdata.EPattern = ePattern.E_FORE100;
                    barchartCDC.BarGraphDataList.Add(new BARGRAPHDATA(bargraphdata));
                    bargraphdata.ReferenceDevice =
                        NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0003");
                    bargraphdata.NormalFgColor = ColorTranslator.FromHtml("#FFFF66");
                    bargraphdata.DataOverFgColor = ColorTranslator.FromHtml("#FFFFFF");
                    bargraphdata.NormalBgColor = ColorTranslator.FromHtml("#FFFFFF");
                    bargraphdata.DataOverBgColor = ColorTranslator.FromHtml("#888888");
                    bargraphdata.EPattern = ePattern.E_FORE100;
                    barchartCDC.BarGraphDataList.Add(new BARGRAPHDATA(bargraphdata));
                }
                else
                {
                    // In mono mode the fill colours step from #EEEEEE through #BBBBBB and #888888
                    // to #555555, so each later register's bar is darker.
                    bargraphdata.ReferenceDevice =
                        NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0000"); bargraphdata.NormalFgColor = ColorTranslator.FromHtml("#EEEEEE");
                    bargraphdata.DataOverFgColor = ColorTranslator.FromHtml("#FFFFFF");
                    bargraphdata.NormalBgColor = ColorTranslator.FromHtml("#FFFFFF");
                    bargraphdata.DataOverBgColor = ColorTranslator.FromHtml("#888888");
                    bargraphdata.EPattern = ePattern.E_FORE100;
                    barchartCDC.BarGraphDataList.Add(new BARGRAPHDATA(bargraphdata));
                    bargraphdata.ReferenceDevice =
                        NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0001");
                    bargraphdata.NormalFgColor = ColorTranslator.FromHtml("#BBBBBB");
                    bargraphdata.DataOverFgColor = ColorTranslator.FromHtml("#FFFFFF");
                    bargraphdata.NormalBgColor = ColorTranslator.FromHtml("#FFFFFF");
                    bargraphdata.DataOverBgColor = ColorTranslator.FromHtml("#888888");
                    bargraphdata.EPattern = ePattern.E_FORE100;
                    barchartCDC.BarGraphDataList.Add(new BARGRAPHDATA(bargraphdata));
                    bargraphdata.ReferenceDevice =
                        NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0002");
                    bargraphdata.NormalFgColor = ColorTranslator.FromHtml("#888888");
                    bargraphdata.DataOverFgColor = ColorTranslator.FromHtml("#FFFFFF");
                    bargraphdata.NormalBgColor = ColorTranslator.FromHtml("#FFFFFF");
                    bargraphdata.DataOverBgColor = ColorTranslator.FromHtml("#888888");
                    bargraphdata.EPattern = ePattern.E_FORE100;
                    barchartCDC.BarGraphDataList.Add(new BARGRAPHDATA(bargraphdata));
                    bargraphdata.ReferenceDevice =
                        NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0003");
                    bargraphdata.NormalFgColor = ColorTranslator.FromHtml("#555555");
                    bargraphdata.DataOverFgColor = ColorTranslator.FromHtml("#FFFFFF");
                    bargraphdata.NormalBgColor = ColorTranslator.FromHtml("#FFFFFF");
                    bargraphdata.DataOverBgColor = ColorTranslator.FromHtml("#888888");
                    bargraphdata.EPattern = ePattern.E_FORE100;
                    barchartCDC.BarGraphDataList.Add(new BARGRAPHDATA(bargraphdata));
                }

                
            }

            // Font settings come from ChartFontColorDic in colour mode or ChartFontMonoDic in mono
            // mode. The chosen dictionary must contain BAR_LABEL_FONT and BAR_SCALE_FONT, or the
            // indexer throws KeyNotFoundException.
            WindOINV3.CDC.AxisDataCDC axisDataCDC = barchartCDC.AxisData;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
            {
                // Item2 of the BAR_LABEL_FONT entry becomes the font index for both axes.
                axisDataCDC.XScalePageStr.FontIndex =
                    WindOINV4OptionsCDC.Instance.ChartFontColorDic["BAR_LABEL_FONT"].Item2;
                axisDataCDC.YScalePageStr.FontIndex =
                    WindOINV4OptionsCDC.Instance.ChartFontColorDic["BAR_LABEL_FONT"].Item2;
                // The tick font type is worked out once from both items of the BAR_SCALE_FONT
                // entry and shared by the X and Y axes.
                byte Tick_byFontType = this.GetFontTypeForCharts(WindOINV4OptionsCDC.Instance.ChartFontColorDic["BAR_SCALE_FONT"].Item1, WindOINV4OptionsCDC.Instance.ChartFontColorDic["BAR_SCALE_FONT"].Item2);
                axisDataCDC.XScalePageStr.Tick_byFontType = Tick_byFontType;
                axisDataCDC.YScalePageStr.Tick_byFontType = Tick_byFontType;
            }
            else
            {
                // Mono mode reads the same keys and items from ChartFontMonoDic.
                axisDataCDC.XScalePageStr.FontIndex =
                    WindOINV4OptionsCDC.Instance.ChartFontMonoDic["BAR_LABEL_FONT"].Item2;
                axisDataCDC.YScalePageStr.FontIndex =
                    WindOINV4OptionsCDC.Instance.ChartFontMonoDic["BAR_LABEL_FONT"].Item2;
                byte Tick_byFontType = this.GetFontTypeForCharts(WindOINV4OptionsCDC.Instance.ChartFontMonoDic["BAR_SCALE_FONT"].Item1, WindOINV4OptionsCDC.Instance.ChartFontMonoDic["BAR_SCALE_FONT"].Item2);
                axisDataCDC.XScalePageStr.Tick_byFontType = Tick_byFontType;
                axisDataCDC.YScalePageStr.Tick_byFontType = Tick_byFontType;
            }

            // Both axes show ticks and tick numbers, with 5 major and 2 minor divisions.
            axisDataCDC.YScalePageStr.ShowTicksCheck = eCheckState.E_CHECKED;
            axisDataCDC.YScalePageStr.MajorDivisions = 5;
            axisDataCDC.YScalePageStr.MinorDivisions = 2;
            axisDataCDC.YScalePageStr.ShowTickNumberCheck = eCheckState.E_CHECKED;
            axisDataCDC.XScalePageStr.ShowTicksCheck = eCheckState.E_CHECKED;
            axisDataCDC.XScalePageStr.MajorDivisions = 5;
            axisDataCDC.XScalePageStr.MinorDivisions = 2;
            axisDataCDC.XScalePageStr.ShowTickNumberCheck = eCheckState.E_CHECKED;
            // Grid, label, tick and tick number colours are white on both axes, in colour and mono
            // modes alike.
            axisDataCDC.YScalePageStr.GridColor = Color.White;
            axisDataCDC.YScalePageStr.LabelColor = Color.White;
            axisDataCDC.YScalePageStr.TickColor = Color.White;
            axisDataCDC.YScalePageStr.TickNumberColor = Color.White;
            axisDataCDC.XScalePageStr.GridColor = Color.White;
            axisDataCDC.XScalePageStr.LabelColor = Color.White;
            axisDataCDC.XScalePageStr.TickColor = Color.White;
            axisDataCDC.XScalePageStr.TickNumberColor = Color.White;
        }

        /// <summary>
        /// Sets the trigger device only when device defaults are on. The 16 message entries are
        /// appended on every call.
        /// </summary>
        private void SetMessageSwitchDisplayDefaultSettings(MessageSwitchingDisplayCDC messageswitchCDC)
        {
            if (WindOINV4OptionsCDC.Instance.IsSetDeviceDefault)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LDR 0000");
                messageswitchCDC.TriggerDevice =
                    NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0000");
            }

            // The localized string is fetched once and shared by all 16 entries.
            string strChanged = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_N_50");
            // Entries are appended to messagelist without clearing it, so a second call leaves 32
            // entries. Entry 0 gets the fixed text and entries 1 to 15 an empty string. Every
            // entry gets black and white colours, a zero ushort and the strings "000" and "255".
            for (int i = 0; i < 16; i++)
            {
                MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT mlStruct =
                    new MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT(i == 0 ? "TALVINIA" : string.Empty, strChanged, Color.Black, Color.White, new ushort(), "000", "255");
                messageswitchCDC.messagelist.Add(mlStruct);
            }
        }


        #endregion  <<Setting default part properites >>
    }
}
