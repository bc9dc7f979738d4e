/*
 * Disables the Format ribbon's shape style, text style, arrange and size controls. It finds the
 * ribbon's named tab panels by key and switches ribbon items on or off through their whole
 * sub-item tree. It also collects the device operands of a trigger condition into a shared list.
 * The rest converts component fonts when a project's outline-font support differs from the current
 * OI type: GetComponentTextSize measures a component's text under its current font fields,
 * ConvertComponentFontInfo swaps the font type and index, and
 * ConvertComponentFontSizeWithoutWinfont writes sizes and magnifications back from a given text
 * size. ConvertTextCoordinateUseTextAreaOFF recomputes a text component's bounds from its measured
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Serialization;
using WindOINV4.TagManager;
using WindOINV3.TriggerConditionManager;
using WindLDR.Globals;
using DevComponents.DotNetBar;
using WindOINV3.ProjectDB;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using System.Drawing.Drawing2D;
using WindOINV4.MonitorManager;
using WindOINV3.ConfigurationManager;
namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region MaskCondition for format

        /// <summary>
        /// isEnabled only enables or disables the Format panel. The shape style, text style, arrange
        /// and size groups below are always disabled, whatever isEnabled is.
        /// </summary>
        private void MaskConditionForFormat(bool isEnabled)
        {
            ribbonPanelWNVFormat.Enabled = isEnabled;
            MaskConditionForFormatShapeStyle();
            MaskConditionForFormatTextStyle();
            MaskConditionForFormatArrange();
            MaskConditionForFormatSize();
        }

        /// <summary>
        /// Turns off every line width, line type, pattern and colour button in the shape style
        /// group, then its ribbon bar. No method in this file sets any of them back to true.
        /// </summary>
        private void MaskConditionForFormatShapeStyle()
        {
            mainForm.NvShapeStyle.btnDot.Enabled = false;
            mainForm.NvShapeStyle.btnTwoDot.Enabled = false;
            mainForm.NvShapeStyle.btnThreeDot.Enabled = false;
            mainForm.NvShapeStyle.btnFiveDot.Enabled = false;
            mainForm.NvShapeStyle.btnLineTypeSolid.Enabled = false;
            mainForm.NvShapeStyle.btnLineTypeDot.Enabled = false;
            mainForm.NvShapeStyle.btnLineTypeDash.Enabled = false;
            mainForm.NvShapeStyle.btnLineTypeLongDashDot.Enabled = false;
            mainForm.NvShapeStyle.btnPattern.Enabled = false;
            mainForm.NvShapeStyle.btnForeClr.Enabled = false;
            mainForm.NvShapeStyle.btnBackClr.Enabled = false;
            mainForm.NvShapeStyle.RibbonBarShapeStyle.Enabled = false;
        }

        /// <summary>
        /// Turns off the text style, text colour, back colour and shadow colour buttons, then the
        /// text style ribbon bar, in the same one-way way as the shape style group.
        /// </summary>
        private void MaskConditionForFormatTextStyle()
        {
            mainForm.NvTextStyle.btnTextStyleRegular.Enabled = false;
            mainForm.NvTextStyle.btnTextStyleBold.Enabled = false;
            mainForm.NvTextStyle.btnTextStyleShadow.Enabled = false;
            mainForm.NvTextStyle.btnTextColor.Enabled = false;
            mainForm.NvTextStyle.btnTextBackColor.Enabled = false;
            mainForm.NvTextStyle.btnTextShadowColor.Enabled = false;
            mainForm.NvTextStyle.RibbonBarTextStyle.Enabled = false;
        }

        /// <summary>
        /// Public, unlike the other group maskers, so it can be called on its own. It turns off the
        /// X/Y position inputs and labels, all six alignment buttons, z-order, equal spacing,
        /// rotate, flip and group/ungroup buttons, and the arrange ribbon bar.
        /// </summary>
        public void MaskConditionForFormatArrange()
        {
            mainForm.NvFormatArrange.intInptArrangeX.Enabled = false;
            mainForm.NvFormatArrange.ribbonIntInptArrangeX.Enabled = false;
            mainForm.NvFormatArrange.intInptArrangeY.Enabled = false;
            mainForm.NvFormatArrange.ribbonIntInptArrangeY.Enabled = false;
            mainForm.NvFormatArrange.labelX.Enabled = false;
            mainForm.NvFormatArrange.labelY.Enabled = false;
            mainForm.NvFormatArrange.btnAlignLeft.Enabled = false;
            mainForm.NvFormatArrange.btnAlignCenter.Enabled = false;
            mainForm.NvFormatArrange.btnAlignRight.Enabled = false;
            mainForm.NvFormatArrange.btnAlignTop.Enabled = false;
            mainForm.NvFormatArrange.btnAlignMiddle.Enabled = false;
            mainForm.NvFormatArrange.btnAlignBottom.Enabled = false;
            mainForm.NvFormatArrange.btnSendToBack.Enabled = false;
            mainForm.NvFormatArrange.btnBringToFront.Enabled = false;
            mainForm.NvFormatArrange.btnMakeHorizontalSpacingEqual.Enabled = false;
            mainForm.NvFormatArrange.btnMakeVerticalSpacingEqual.Enabled = false;
            mainForm.NvFormatArrange.btnRotateRight90.Enabled = false;
            mainForm.NvFormatArrange.btnRotateLeft90.Enabled = false;
            mainForm.NvFormatArrange.btnFlipHorizontal.Enabled = false;
            mainForm.NvFormatArrange.btnFlipVertical.Enabled = false;
            mainForm.NvFormatArrange.btnUnGroup.Enabled = false;
            mainForm.NvFormatArrange.btnGroup.Enabled = false;
            mainForm.NvFormatArrange.RibbonBarArrange.Enabled = false;
        }

        /// <summary>
        /// Turns off the width and height inputs and buttons, the make-same-width and
        /// make-same-height buttons, and the size ribbon bar.
        /// </summary>
        private void MaskConditionForFormatSize()
        {
            mainForm.NvFromatsize.intInptWidth.Enabled = false;
            mainForm.NvFromatsize.intInptHeight.Enabled = false;
            mainForm.NvFromatsize.buttonWidth.Enabled = false;
            mainForm.NvFromatsize.buttonHeight.Enabled = false;
            mainForm.NvFromatsize.ribbonIntInptHeight.Enabled = false;
            mainForm.NvFromatsize.ribbonIntInptWidth.Enabled = false;
            mainForm.NvFromatsize.btnMakeSameWidth.Enabled = false;
            mainForm.NvFromatsize.btnMakeSameHeight.Enabled = false;
            mainForm.NvFromatsize.RibbonBarSize.Enabled = false;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Each panel property looks up a child of RibbonControl by control name. The string
        /// indexer of a Control collection returns null when no child has that key, so callers such
        /// as MaskConditionForFormat need the panel to exist under exactly this name.
        /// </summary>
        private Control RibbonPanelWNVHome
        {
            get { return RibbonControl.Controls["ribbonPanelWNVHome"]; }
        }

        private Control RibbonPanelWNVConfiguration
        {
            get { return RibbonControl.Controls["ribbonPanelWNVConfiguration"]; }
        }

        private Control RibbonPanelWNVOnline
        {
            get { return RibbonControl.Controls["ribbonPanelWNVOnline"]; }
        }

        private Control RibbonPanelWNVView
        {
            get { return RibbonControl.Controls["ribbonPanelWNVView"]; }
        }

        /// <summary>
        /// Used by MaskConditionForFormat to toggle the whole Format tab; it resolves by the key
        /// "ribbonPanelWNVFormat" like the other panel properties.
        /// </summary>
        private Control ribbonPanelWNVFormat
        {
            get { return RibbonControl.Controls["ribbonPanelWNVFormat"]; }
        }
        #endregion

        #region Enable/Disable Control Item

        /// <summary>
        /// Sets every top-level item of the ribbon bar to flag and then walks each item's
        /// sub-items, so the whole item tree ends up with the same Enabled value.
        /// </summary>
        internal void EnableDisableControlItem(RibbonBar ribbon, bool flag)
        {
            foreach (BaseItem btnLevel1 in ribbon.Items)
            {
                btnLevel1.Enabled = flag;
                EnableDisableSubItem(btnLevel1, flag);
            }
        }

        /// <summary>
        /// Depth-first recursion over the sub-item tree. The item passed in is not changed itself,
        /// only its descendants, which is why EnableDisableControlItem sets each top-level item
        /// before calling here.
        /// </summary>
        public void EnableDisableSubItem(BaseItem subItem, bool flag)
        {
            foreach (BaseItem btnLevel2 in subItem.SubItems)
            {
                btnLevel2.Enabled = flag;
                // The Count check only skips a call that would loop over nothing; leaf items have
                // already been set on the line above.
                if (btnLevel2.SubItems.Count > 0)
                {
                    EnableDisableSubItem(btnLevel2, flag);
                }
            }
        }

        #endregion Enable/Disable Control Item



        private void HideAndRenameWLRTabs(bool flag)
        {
            Default.MainForm.wnvBar.Visible = true;
        }
        /// <summary>
        /// Get Device List From Trigger Condition
        /// </summary>
        public void GetTriggerConditionDevice(TriggerConditionSettingCDC triggerConditionSettingCDC, ref List<WindLDR.Globals.DEVICE_STRUCT> deviceStr, bool ifHostDeviceCounting = false)
        {
            // The index list and find structure are reused by ref as scratch state for
            // GetFoundDeviceIndex across all operands. deviceStruct is also one variable that
            // GetDeviceInfo refills for each device.
            List<int> lstFoundDeviceIndex = new List<int>();
            FIND_DEVICE_STRUCT findDeviceStruct = new FIND_DEVICE_STRUCT(true);
            DEVICE_STRUCT deviceStruct = new DEVICE_STRUCT(true);
            string device;
            // Only the input operand list is scanned. Entries are appended to deviceStr, which is
            // never cleared, so repeated calls over several trigger conditions build one combined
            // list.
            List<sTriggerOperandInfo> constOperand = triggerConditionSettingCDC.arrInputOperands;
            if (constOperand.Count > 0)
            {
                for (int i = 0; i < constOperand.Count; i++)
                {
                    // Only operands of the device kind are looked at; every other operand type is
                    // skipped.
                    if (constOperand[i].m_eTriggerOperand == eTriggerOperandType.E_OPERAND_DEVICE)
                    {
                        device = constOperand[i].strDeviceID;
                        // A device is added only when GetFoundDeviceIndex reports it as found.
                        // Other device strings are dropped without error.
                        if (Default.GetFoundDeviceIndex(device, ref lstFoundDeviceIndex, ref findDeviceStruct))
                        {
                            SerializationManager.Default.GetDeviceInfo(device, ref deviceStruct);
                            // The bit number is cleared before the duplicate check, so every entry
                            // compared and added carries Bit 0 rather than the operand's bit.
                            deviceStruct.Bit = 0;
                            // With host-device counting on, devices whose CDC address
                            // CheckForHostDevice reports as host devices are left out. The
                            // duplicate check through Contains applies in both branches.
                            if (ifHostDeviceCounting)
                            {
                                // The operand's device string is first mapped to its CDC device
                                // address, because the host check works on that form.
                                if (!NV3HelperFunctions.CheckForHostDevice(NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(device)) && !deviceStr.Contains(deviceStruct))
                                    deviceStr.Add(deviceStruct);
                            }
                            else
                            {
                                if (!deviceStr.Contains(deviceStruct))
                                    deviceStr.Add(deviceStruct);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty Size (0, 0) when the component type is not listed here, when the font
        /// type is 16, or when a bar chart's graph type is none of the four handled below. The
        /// casts rely on ComponentType matching the concrete class: a TextComponent for text and a
        /// PartObjectComponent for parts.
        /// </summary>
        public Size GetComponentTextSize(IComponent com, bool isOldSupportFreeFont, double wConvertRatio = 1.0, double hConvertRatio = 1.0, bool isZoomingConversion = false)
        {
            Size txtSize = new Size();
            switch (com.ComponentType)
            {
                case "TEXTCOMPONENT":
                    TextComponent textCom = com as TextComponent;
                    // A font type of 16 is not measured and leaves the result empty; the same
                    // check guards the two part groups below.
                    if (textCom.TextCDC.FontType == 16)
                        break;
                    // Text components pass FontSizeIndex for both size arguments, since only that
                    // one size field is used for text here.
                    txtSize = GetTxtSizeByRatio(textCom.TextCDC.FontType, textCom.TextCDC.WidthMagnification, textCom.TextCDC.HeightMagnification, textCom.TextCDC.FontSizeIndex, textCom.TextCDC.FontSizeIndex, isOldSupportFreeFont, wConvertRatio, hConvertRatio, isZoomingConversion);
                    break;
                case "BITBUTTON":
                case "KEYBUTTON":
                case "PILOTLAMP":
                case "WORDBUTTON":
                case "GOTOSCREENBUTTON":
                case "ALARMLISTDISPLAY":
                case "PRINTBUTTON":
                case "MULTIBUTTON":
                case "MULTISTATELAMP":
                case "MESSAGEDISPLAY":
                case "MESSAGESWITCHINGDISPLAY":
                case "DATALOGDISPLAY":
                case "ALARMLOGDISPLAY":
                    PartDataCDC partCDC = (com as PartObjectComponent).partDataCDC;
                    if (partCDC.FontType == 16)
                        break;
                    // Buttons, lamps and list or message displays pass FontSizeIndex and
                    // OutlineFontSize as the two size arguments.
                    txtSize = GetTxtSizeByRatio(partCDC.FontType, partCDC.WidthMagnification, partCDC.HeightMagnification, partCDC.FontSizeIndex, partCDC.OutlineFontSize, isOldSupportFreeFont, wConvertRatio, hConvertRatio, isZoomingConversion);
                    break;
                case "NUMERICALDISPLAY":
                case "NUMERICALINPUT":
                case "CHARACTERINPUT":
                case "CALENDAR":
                    PartDataCDC comCDC = (com as PartObjectComponent).partDataCDC;
                    if (comCDC.FontType == 16)
                        break;
                    // Numerical, character input and calendar parts pass FontWidth where the other
                    // parts pass FontSizeIndex. This matches where
                    // ConvertComponentFontSizeWithoutWinfont writes the first size for this group.
                    txtSize= GetTxtSizeByRatio(comCDC.FontType, comCDC.WidthMagnification, comCDC.HeightMagnification, comCDC.FontWidth, comCDC.OutlineFontSize, isOldSupportFreeFont, wConvertRatio, hConvertRatio, isZoomingConversion);
                    break;
                case "BARCHART":
                    BarChartCDC barchartCDC = (com as PartObjectComponent).partDataCDC as BarChartCDC;
                    // Horizontal charts measure the X-scale tick text and vertical charts the
                    // Y-scale tick text. The font type comes from combining the tick font type
                    // with the chart's own FontType.
                    if (barchartCDC.GraphType == eGraphType.E_HORIZONTAL_BAR || barchartCDC.GraphType == eGraphType.LineChartWithPointsHorizontal)
                    {
                        txtSize = GetTxtSizeByRatio(Helper.GetChartObjectScaleFontType(barchartCDC.AxisData.XScalePageStr.Tick_byFontType, barchartCDC.FontType), barchartCDC.AxisData.XScalePageStr.TickWidthMagnification, barchartCDC.AxisData.XScalePageStr.TickHeightMagnification, barchartCDC.AxisData.XScalePageStr.Tick_byFontWidth, barchartCDC.OutlineFontSize, isOldSupportFreeFont, wConvertRatio, hConvertRatio, isZoomingConversion);
                    }
                    else if (barchartCDC.GraphType == eGraphType.E_VERTICAL_BAR || barchartCDC.GraphType == eGraphType.LineChartWithPointsVertical)
                    {
                        txtSize = GetTxtSizeByRatio(Helper.GetChartObjectScaleFontType(barchartCDC.AxisData.YScalePageStr.Tick_byFontType, barchartCDC.FontType), barchartCDC.AxisData.YScalePageStr.TickWidthMagnification, barchartCDC.AxisData.YScalePageStr.TickHeightMagnification, barchartCDC.AxisData.YScalePageStr.Tick_byFontWidth,barchartCDC.OutlineFontSize, isOldSupportFreeFont, wConvertRatio, hConvertRatio, isZoomingConversion);
                    }
                    break;
            }

            return txtSize;


        }

        public void ConvertComponentFontInfo(IComponent com, bool isOldSupportFreeFont, bool isPartLib = false)
        {
            // Acts only when the outline-font support the data was made for differs from that of
            // the current OI type. When they match, the component is left untouched.
            if (isOldSupportFreeFont != CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                switch (com.ComponentType)
                {
                    case "TEXTCOMPONENT":
                        TextComponent textCom = com as TextComponent;
                        // The new font type is written first because each FontIndex helper below
                        // derives the index from it. Reversing the two lines would store an index
                        // for the old type.
                        textCom.TextCDC.FontType = ConvertFontType(textCom.TextCDC.FontType, isOldSupportFreeFont);
                        textCom.TextCDC.FontIndex = Helper.GetFontIndexByFontType(textCom.TextCDC.FontType);
                        // Text style is forced to regular and the shadow colour to black for text
                        // components. Part types below also reset the style but have no shadow
                        // colour set.
                        textCom.TextCDC.TextStyle = eTextStyle.E_TS_REGULAR;
                        textCom.TextCDC.ClrShadow = Color.Black;
                        // Only part-library components get their FontName refreshed from the new
                        // font type. Screen components keep their stored name.
                        if (isPartLib)
                            textCom.TextCDC.FontName = Helper.GetFontNameByFontType(textCom.TextCDC.FontType);
                        break;
                    case "BITBUTTON":
                    case "KEYBUTTON":
                    case "PILOTLAMP":
                    case "WORDBUTTON":
                    case "GOTOSCREENBUTTON":
                    case "ALARMLISTDISPLAY":
                    case "PRINTBUTTON":
                    case "MULTIBUTTON":
                    case "MULTISTATELAMP":
                    case "MESSAGEDISPLAY":
                    case "DATALOGDISPLAY":
                    case "MESSAGESWITCHINGDISPLAY":
                    case "ALARMLOGDISPLAY":
                    // METER is converted here although neither size method handles it, so a
                    // meter's size fields stay as they were.
                    case "METER":
                        PartDataCDC partCDC = (com as PartObjectComponent).partDataCDC;
                        partCDC.FontType = ConvertFontType(partCDC.FontType, isOldSupportFreeFont);
                        partCDC.FontIndex = Helper.GetFontIndexByFontType(partCDC.FontType);
                        partCDC.TextStyle = eTextStyle.E_TS_REGULAR;
                        if (isPartLib)
                            partCDC.FontName = Helper.GetFontNameByFontType(partCDC.FontType);
                        break;
                    case "CHARACTERINPUT":
                        PartDataCDC charInputCDC = (com as PartObjectComponent).partDataCDC;
                        charInputCDC.FontType = ConvertFontType(charInputCDC.FontType, isOldSupportFreeFont);
                        // Character input, numerical and calendar parts each use their own index
                        // helper and reset FontSizeIndex to 0 rather than keeping the old size.
                        charInputCDC.FontIndex = Helper.GetCharacterInputFontIndexByFontType(charInputCDC.FontType);
                        charInputCDC.TextStyle = eTextStyle.E_TS_REGULAR;
                        charInputCDC.FontSizeIndex = 0;
                        if (isPartLib)
                            charInputCDC.FontName = Helper.GetFontNameByFontType(charInputCDC.FontType);
                        break;
                    case "NUMERICALDISPLAY":
                    case "NUMERICALINPUT":
                        PartDataCDC numCDC = (com as PartObjectComponent).partDataCDC;
                        // Numerical parts pass true as the extra argument to ConvertFontType, so
                        // their conversion can differ from the other types.
                        numCDC.FontType = ConvertFontType(numCDC.FontType, isOldSupportFreeFont, true);
                        numCDC.FontIndex = (int)Helper.GetNumericalFontIndexByFontType(numCDC.FontType);
                        numCDC.TextStyle = eTextStyle.E_TS_REGULAR;
                        numCDC.FontSizeIndex = 0;
                        if (isPartLib)
                            numCDC.FontName = Helper.GetFontNameByFontType(numCDC.FontType);
                        break;
                    case "CALENDAR":
                        PartDataCDC calCDC = (com as PartObjectComponent).partDataCDC;
                        calCDC.FontType = ConvertFontType(calCDC.FontType, isOldSupportFreeFont);
                        calCDC.FontIndex = Helper.GetCalendarFontIndexByFontTypeWhenLoad(calCDC.FontType);
                        calCDC.TextStyle = eTextStyle.E_TS_REGULAR;
                        calCDC.FontSizeIndex = 0;
                        if (isPartLib)
                            calCDC.FontName = Helper.GetFontNameByFontType(calCDC.FontType);
                        break;
                    case "BARCHART":
                        BarChartCDC barchartCDC = (com as PartObjectComponent).partDataCDC as BarChartCDC;
                        // The chart's own FontType is set from the current OI type alone, to an
                        // outline or a bitmap type, whatever its old value was. The tick font
                        // types of both axes are then converted from their old values.
                        barchartCDC.FontType = (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled()) ? (byte)eFontType.OutlineTypef50 : (byte)BitmapFontType.CJK32;
                        barchartCDC.AxisData.XScalePageStr.Tick_byFontType = ConvertFontIndexOfChart(barchartCDC.AxisData.XScalePageStr.Tick_byFontType, isOldSupportFreeFont);
                        barchartCDC.AxisData.XScalePageStr.TickTextStyle = eTextStyle.E_TS_REGULAR;
                        barchartCDC.AxisData.YScalePageStr.Tick_byFontType = ConvertFontIndexOfChart(barchartCDC.AxisData.YScalePageStr.Tick_byFontType, isOldSupportFreeFont);
                        barchartCDC.AxisData.YScalePageStr.TickTextStyle = eTextStyle.E_TS_REGULAR;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Writes font size, magnification and line spacing back into a component from a target
        /// text size. The size values start at 8 and 16 and the magnifications at ON. They go to
        /// GetFontSizeOrMagnification by ref, and whatever it leaves in them is stored.
        /// </summary>
        public void ConvertComponentFontSizeWithoutWinfont(IComponent com, Size txtSize, float lineSpacingSizeRatio = 0)
        {
            eMagnification widthMag = eMagnification.ON;
            eMagnification heightMag = eMagnification.ON;
            int firstFontSize = 8;
            int secondFontSize = 16;
            bool isOutlineFontEnabled = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
            // Line spacing starts at 0. Only text and the button or display group load their
            // stored LineSpacing before the call.
            int lineSpacingSize = 0;

            switch (com.ComponentType)
            {
                case "TEXTCOMPONENT":
                    TextComponent textCom = com as TextComponent;
                    if (textCom.TextCDC.FontType == 16)
                        break;
                    lineSpacingSize = textCom.TextCDC.LineSpacing;
                    GetFontSizeOrMagnification(com, txtSize, textCom.TextCDC.FontType, lineSpacingSizeRatio, ref secondFontSize, ref lineSpacingSize,  ref widthMag, ref heightMag, ref firstFontSize);
                    // Text keeps one size field: the second size when outline fonts are on,
                    // otherwise the first. Line spacing is kept only with outline fonts and is
                    // zeroed otherwise.
                    textCom.TextCDC.FontSizeIndex = isOutlineFontEnabled ? secondFontSize : firstFontSize;
                    textCom.TextCDC.WidthMagnification = widthMag;
                    textCom.TextCDC.HeightMagnification = heightMag;
                    textCom.TextCDC.LineSpacing = isOutlineFontEnabled? lineSpacingSize : 0;
                    break;                   
                case "BITBUTTON":
                case "KEYBUTTON":
                case "PILOTLAMP":
                case "WORDBUTTON":
                case "GOTOSCREENBUTTON":
                case "ALARMLISTDISPLAY":
                case "PRINTBUTTON":
                case "MULTIBUTTON":
                case "MULTISTATELAMP":
                case "MESSAGEDISPLAY":
                case "DATALOGDISPLAY":
                case "MESSAGESWITCHINGDISPLAY":
                case "ALARMLOGDISPLAY":
                    PartDataCDC partCDC = (com as PartObjectComponent).partDataCDC;
                    if (partCDC.FontType == 16)
                        break;
                    lineSpacingSize = partCDC.LineSpacing;
                    GetFontSizeOrMagnification(com, txtSize, partCDC.FontType, lineSpacingSizeRatio, ref secondFontSize, ref lineSpacingSize,  ref widthMag, ref heightMag, ref firstFontSize);
                    // Button and display parts store both results, the second size as
                    // OutlineFontSize and the first as FontSizeIndex. The (byte) cast keeps only
                    // the low 8 bits in the default unchecked context, so 264 would become 8.
                    partCDC.OutlineFontSize = secondFontSize;
                    partCDC.WidthMagnification = widthMag;
                    partCDC.HeightMagnification = heightMag;
                    partCDC.FontSizeIndex = (byte)firstFontSize;
                    partCDC.LineSpacing = isOutlineFontEnabled ? lineSpacingSize : 0;
                    break;
                case "NUMERICALDISPLAY":
                case "NUMERICALINPUT":
                case "CHARACTERINPUT":
                case "CALENDAR":
                    PartDataCDC comCDC = (com as PartObjectComponent).partDataCDC;
                    if (comCDC.FontType == 16)
                        break;
                    // This group passes a 0 line-spacing ratio and never writes LineSpacing back.
                    // Its first size goes into FontWidth, the same field GetComponentTextSize
                    // reads for it.
                    GetFontSizeOrMagnification(com, txtSize, comCDC.FontType, 0f, ref secondFontSize, ref lineSpacingSize, ref widthMag, ref heightMag, ref firstFontSize);
                    comCDC.OutlineFontSize = secondFontSize;
                    comCDC.WidthMagnification = widthMag;
                    comCDC.HeightMagnification = heightMag;
                    comCDC.FontWidth = (byte)firstFontSize;
                    break;
                case "BARCHART":
                    BarChartCDC barchartCDC = (com as PartObjectComponent).partDataCDC as BarChartCDC;
                    // Only the axis used for the tick text is updated: the X scale for horizontal
                    // charts and the Y scale for vertical ones. OutlineFontSize is stored on the
                    // chart itself, and other graph types are left unchanged.
                    if (barchartCDC.GraphType == eGraphType.E_HORIZONTAL_BAR || barchartCDC.GraphType == eGraphType.LineChartWithPointsHorizontal)
                    {
                        GetFontSizeOrMagnification(com, txtSize, Helper.GetChartObjectScaleFontType(barchartCDC.AxisData.XScalePageStr.Tick_byFontType, barchartCDC.FontType), 0f, ref secondFontSize, ref lineSpacingSize, ref widthMag, ref heightMag, ref firstFontSize);
                        barchartCDC.OutlineFontSize = secondFontSize;
                        barchartCDC.AxisData.XScalePageStr.TickWidthMagnification = widthMag;
                        barchartCDC.AxisData.XScalePageStr.TickHeightMagnification = heightMag;
                        barchartCDC.AxisData.XScalePageStr.Tick_byFontWidth = (byte)firstFontSize;
                    }
                    else if (barchartCDC.GraphType == eGraphType.E_VERTICAL_BAR || barchartCDC.GraphType == eGraphType.LineChartWithPointsVertical)
                    {
                        GetFontSizeOrMagnification(com, txtSize, Helper.GetChartObjectScaleFontType(barchartCDC.AxisData.YScalePageStr.Tick_byFontType, barchartCDC.FontType), 0f, ref secondFontSize, ref lineSpacingSize, ref widthMag, ref heightMag, ref firstFontSize);
                        barchartCDC.OutlineFontSize = secondFontSize;
                        barchartCDC.AxisData.YScalePageStr.TickWidthMagnification = widthMag;
                        barchartCDC.AxisData.YScalePageStr.TickHeightMagnification = heightMag;
                        barchartCDC.AxisData.YScalePageStr.Tick_byFontWidth = (byte)firstFontSize;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only acts when the text area option is unchecked. It then sizes the component to its
        /// measured text, anchored at the component's start point.
        /// </summary>
        public void ConvertTextCoordinateUseTextAreaOFF(TextComponent comp)
        {
            // The old text start must be captured before ptStart is overwritten, because the
            // screen-left-edge branch below needs the offset between the two.
            Point oldTextStartPoint = comp.TextCDC.ptStart;
            bool bExceedScreenRange = false;
            if(comp.TextCDC.UseTextArea == eCheckState.E_UNCHECKED)
            {
                comp.TextCDC.ptStart = comp.StartPoint;
                // The 1×1 bitmap exists only to give GetTextSize a Graphics to measure with; both
                // are disposed at the end of the branch.
                Bitmap _bitmap = new Bitmap(1, 1);
                Graphics _graphics = Graphics.FromImage(_bitmap);
                Size txtSize = WNVScreenEntityManager.Default.GetTextSize(_graphics, comp.TextCDC, WNVManager.Default.MessageBrowserCDC, comp.TextCDC.UseTextBrowser == eCheckState.E_CHECKED, comp.TextCDC.VerticalWriting == eCheckState.E_CHECKED, ref bExceedScreenRange);
                // One pixel is added to each side unless the text exceeds the screen range. Each
                // side is then clamped to at least 1 and at most the base screen size plus 1.
                int txtReturnWidth = (bExceedScreenRange) ? txtSize.Width : txtSize.Width + 1;
                int txtReturnHeight = (bExceedScreenRange) ? txtSize.Height : txtSize.Height + 1;
                txtReturnWidth = (txtReturnWidth > 0) ? txtReturnWidth : 1;
                txtReturnHeight = (txtReturnHeight > 0) ? txtReturnHeight : 1;
                Size screenSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
                txtReturnWidth = (txtReturnWidth > screenSize.Width + 1) ? (screenSize.Width + 1) : txtReturnWidth;
                txtReturnHeight = (txtReturnHeight > screenSize.Height + 1) ? (screenSize.Height + 1) : txtReturnHeight;
                // The end point is inclusive. Text measured as 40×12 becomes 41×13, so the end
                // lies at the start plus (40, 12). On an 800-wide screen, a 900-wide text becomes
                // 901, is clamped to 801, and ends at start X + 800.
                comp.EndPoint = new Point(comp.StartPoint.X + txtReturnWidth - 1, comp.StartPoint.Y + txtReturnHeight - 1);
                comp.TextCDC.ptEnd = comp.EndPoint;
                // Width and Height take the raw measured size, without the +1 or the screen clamp
                // used for the end point.
                comp.Width = txtSize.Width;
                comp.Height = txtSize.Height;
                // For screen-left-edge alignment the text point moves by the same amount as the
                // start. With old start (10,10), text point (15,12) and new start (100,50), the
                // text point becomes (105,52).
                if(comp.TextCDC.TextAlignHorizontal == eTextAlign.ScreenLeftEdge)
                {
                    int x = comp.StartPoint.X + ((comp.TextCDC.PtTextPoint.X - oldTextStartPoint.X));
                    int y = comp.StartPoint.Y + ((comp.TextCDC.PtTextPoint.Y - oldTextStartPoint.Y));
                    comp.TextCDC.PtTextPoint = new Point(x, y);
                }
                _graphics.Dispose();
                _bitmap.Dispose();
            }
        }
    }
}
