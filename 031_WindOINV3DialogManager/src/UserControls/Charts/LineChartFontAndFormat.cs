/*
 * Fills and toggles the controls of a line-chart date and time font and format editor. The owner
 * calls InitialAllComboBoxItems once to load every list with localized strings, then calls the Set
 * and Show methods as selections change. Each of those methods reads the SelectedIndex of one
 * combo box and enables, hides or resets other controls. The switch cases compare indexes to enum
 * values cast to int, so the order in which each Init method adds items must match those enums.
 * The controls themselves are the only shared state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.DialogManager.UserControls.Charts
{
    public partial class LineChartFontAndFormat : UserControl
    {
        /// <summary>
        /// Only builds the designer controls; every combo box is still empty, so setting a
        /// SelectedIndex before InitialAllComboBoxItems runs would be out of range.
        /// </summary>
        public LineChartFontAndFormat()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With the default true nothing changes. With false the background-color row is hidden and
        /// the layout collapses. Example: colorBackColor is 22 high, so panelFont shrinks by 28,
        /// from 166 to 138. panelDisplay then spans 138 to 302, panelDisplayPosition spans 308 to
        /// 329, and the control becomes 329 high. Each call with false shrinks it by another 28.
        /// </summary>
        public void ShowBackColorControl(bool isShow = true)
        {
            if (isShow == false)
            {
                this.lblBackColor.Visible = false;
                this.colorBackColor.Visible = false;
                this.panelFont.Height -= this.colorBackColor.Height + 6;
                // The panels use absolute positions rather than docking, so each one below the
                // shrunk panel has to be moved by hand, in this top-to-bottom order.
                this.panelDisplay.Top = this.panelFont.Bottom;
                this.panelDisplayPosition.Top = this.panelDisplay.Bottom + 6;
                this.Height = this.panelDisplayPosition.Bottom;
            }
        }

        /// <summary>
        /// 显示字体控件
        /// </summary>
        /// <param name="isOutlineFont"></param>
        public void ShowFontControl(bool isOutlineFont)
        {
            // panelMagnification and panelSize sit at the same spot (16,90) inside panelFont, so
            // only one of them should be visible. An outline font shows the numeric size; other
            // fonts show style and magnification.
            this.lblStyle.Visible = !isOutlineFont;
            this.cmbStyle.Visible = !isOutlineFont;
            this.panelMagnification.Visible = !isOutlineFont;
            this.panelSize.Visible = isOutlineFont;
        }

        /// <summary>
        /// fontWidth and fontType are read only for font indexes 1 and 2 on a device without
        /// outline fonts. For a device with outline fonts the result matches ShowFontControl(true),
        /// and the selected font is ignored.
        /// </summary>
        public void SetStateForFontPanelControls(byte fontWidth, byte fontType)
        {
            // This is the same device check that InitDateAndTimeFont uses to build the font list,
            // so the index cases below only ever see the three-entry list from its else branch.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                this.lblStyle.Visible = false;
                this.cmbStyle.Visible = false;
                this.panelMagnification.Visible = false;
                this.panelSize.Visible = true;
            }
            else
            {
                this.lblStyle.Visible = true;
                this.cmbStyle.Visible = true;

                // Index 0 is the first entry of the non-outline font list. Any other index,
                // including -1 when nothing is selected, goes to default. In that case only the
                // style label and combo are made visible, and the size and magnification panels
                // keep their previous state.
                switch (this.cmbFont.SelectedIndex)
                {
                    // System(Standard)
                    case 0:
                        ChangeFontControlsStateByFont(true);

                        // The spinner is set to 8 even though the size panel is being hidden, so
                        // it holds 8 if the user later picks another font. 8 lies within the
                        // spinner's minimum of 1.
                        this.numSizeValue.Value = 8;

                        break;
                    // System(Standard) 以外
                    case 1:
                    case 2:
                        ChangeFontControlsStateByFont(false);

                        // スタイルはREGULARを選択する
                        this.cmbStyle.SelectedIndex = 0;

                        // The style is reset to index 0 (regular, the first entry in
                        // InitDateAndTimeCmbStyle) and the style combo is disabled. The size is
                        // forced to 8 only when both tests hold. Example: fontWidth 16 with
                        // fontType 1 gives 8; fontWidth 8, or fontType 0, keeps the current size.
                        if (fontWidth != 8)
                        {
                            if (fontType == 1)
                            {
                                this.numSizeValue.Value = 8;
                            }
                        }
                        break;
                    // Others
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Font選択変更に合わせてスタイル・サイズ・倍率の表示状態を変更する
        /// </summary>
        /// <param name="isStandard"></param>
        private void ChangeFontControlsStateByFont(bool isStandard)
        {
            // A standard font enables style and shows magnification. Any other font disables style
            // and shows panelSize along with its label and spinner. lblSize and numSizeValue live
            // inside panelSize, so they appear only when that panel is also visible.
            this.lblStyle.Enabled = isStandard;
            this.cmbStyle.Enabled = isStandard;
            this.lblSize.Visible = !isStandard;
            this.numSizeValue.Visible = !isStandard;
            this.panelMagnification.Visible = isStandard;
            this.panelSize.Visible = !isStandard;
        }

        /// <summary>
        ///  根据当前选择的日时列表类型变更画面控件的状态
        /// </summary>
        public void SetDisplayItemControls(eDateType dateType)
        {
            // dateType is used only by the Date and DateAndTime branches. In those branches MMDDYY
            // and DDMMYY disable the year combo. The Time branch resets the year, month and
            // date-order selections every time it runs, so the lists must already be filled. The
            // DateAndTime branch resets no selection. An index of -1 changes nothing.
            switch (this.cmbDisplayItem.SelectedIndex)
            {
                case (int)eDisplayItemType.Time:
                    {
                        //==================================================================
                        //每次选择显示时间列表时，画面初始化如下 
                        //(1)年份下拉框，默认选择双位显示
                        //(2)月份下拉框，默认选择整数显示
                        //(3)日期格式下拉框，默认选择YMD顺序显示 
                        //==================================================================
                        this.cmbYear.SelectedIndex = (int)eYearType.DoubleFigure;
                        // These controls are disabled just below, but their values are still
                        // reset, so whatever is read from them later stays at a defined default.
                        this.cmbMonth.SelectedIndex = (int)eMonthType.IntegerMonth;
                        this.cmbDateType.SelectedIndex = (int)eDateOrderType.YMD;
                        //==================================================================

                        //显示时间列表 
                        this.lblTime.Enabled = true;
                        this.cmbTime.Enabled = true;

                        // 隐藏日期列表
                        this.lblDateType.Enabled = false;
                        this.cmbDateType.Enabled = false;
                        this.lblYear.Enabled = false;
                        this.cmbYear.Enabled = false;
                        this.lblMonth.Enabled = false;
                        this.cmbMonth.Enabled = false;
                    }
                    break;
                // The time selection is reset to HHMM, the first time entry, before the time combo
                // is disabled. This keeps the hidden time setting at a known value while only the
                // date is shown.
                case (int)eDisplayItemType.Date:
                    {
                        //显示月和日期格式 
                        this.lblDateType.Enabled = true;
                        this.cmbDateType.Enabled = true;
                        this.lblMonth.Enabled = true;
                        this.cmbMonth.Enabled = true;

                        //==================================================================
                        //每次选择到只显示日期和月份列表时，画面初始化如下: 
                        //(1)时制格式下拉框，默认选择HHMM
                        //==================================================================
                        this.cmbTime.SelectedIndex = (int)eTimeType.HHMM;
                        //==================================================================

                        //隐藏时间列表
                        this.lblTime.Enabled = false;
                        this.cmbTime.Enabled = false;

                        //显示或隐藏年份列表
                        if ((dateType == eDateType.E_MMDDYY) || (dateType == eDateType.E_DDMMYY))
                        {
                            this.lblYear.Enabled = false;
                            this.cmbYear.Enabled = false;
                        }
                        else
                        {
                            this.lblYear.Enabled = true;
                            this.cmbYear.Enabled = true;
                        }
                    }
                    break;
                case (int)eDisplayItemType.DateAndTime:
                    {
                        //显示日期和时间列表
                        this.lblDateType.Enabled = true;
                        this.cmbDateType.Enabled = true;
                        this.lblTime.Enabled = true;
                        this.cmbTime.Enabled = true;
                        this.lblMonth.Enabled = true;
                        this.cmbMonth.Enabled = true;

                        //显示或隐藏年份列表
                        if ((dateType == eDateType.E_MMDDYY) || (dateType == eDateType.E_DDMMYY))
                        {
                            this.lblYear.Enabled = false;
                            this.cmbYear.Enabled = false;
                        }
                        else
                        {
                            this.lblYear.Enabled = true;
                            this.cmbYear.Enabled = true;
                        }
                    }
                    break;
                //过激处理
                default:
                    break;
            }
        }

        /// <summary>
        /// 根据当前选中日期列表类型变更画面控件的状态
        /// </summary>
        public void SetDateTypeControls(eClockTypeTrend clockTypeTrend)
        {
            // The year combo is enabled for the three orders that include a year. It is disabled,
            // and reset to two digits, for MD and DM. Under a 12-hour clock the time combo is
            // disabled. This method never re-enables it; only SetDisplayItemControls does that. An
            // index of -1 leaves every control unchanged.
            switch (this.cmbDateType.SelectedIndex)
            {
                // 选择日期格式顺序为YMD、MDY、DMY时:
                // (1)年份列表可用
                // (2)时制格式为12时制时，时间格式列表不可用
                case (int)eDateOrderType.YMD:
                case (int)eDateOrderType.MDY:
                case (int)eDateOrderType.DMY:
                {
                        this.lblYear.Enabled = true;
                        this.cmbYear.Enabled = true;
                    
                        if (clockTypeTrend == eClockTypeTrend.HOUR_12)
                        {
                            this.lblTime.Enabled = false;
                            this.cmbTime.Enabled = false;
                        }

                    }
                    break;
                // 选择日期格式顺序为MD、DM时:
                // (1)年份列表不可用
                // (2)当前年份格式列表设置为双位
                // (3)时制格式为12时制时，时间格式列表不可用
                case (int)eDateOrderType.MD:
                case (int)eDateOrderType.DM:
                {
                        this.lblYear.Enabled = false;
                        this.cmbYear.Enabled = false;

                        // The year is not part of an MD or DM date, so its hidden selection is
                        // pinned to the two-digit entry at index 0 rather than keeping a
                        // four-digit choice.
                        this.cmbYear.SelectedIndex = (int)eYearType.DoubleFigure;

                        if (clockTypeTrend == eClockTypeTrend.HOUR_12)
                        {
                            this.lblTime.Enabled = false;
                            this.cmbTime.Enabled = false;
                        }
                    }
                    break;
                // 过激处理
                default:
                    break;
            }
        }

        /// <summary>
        /// 根据月份格式变更字体格式
        /// 选择月份格式为"整数"时：
        /// 　  (1)字体列表选择第一项
        /// 　  (2)字体列表中不存在7段字体时需要添加7段字体
        /// 选择月份格式为"文字"时：
        /// 　  (1)字体列表选择第一项
        /// 　  (2)字体列表中存在7段字体时需要删除7段字体
        /// </summary>
        public void SetMonthControls()
        {
            // Both branches first move the font selection to index 0, so the selected item is
            // never the 7-segment entry that may be removed. Add appends at the end. Example: the
            // non-outline list is Standard, Stroke, 7-segment. A text month drops it to two
            // entries, and an integer month puts 7-segment back at index 2, so the indexes that
            // SetStateForFontPanelControls tests stay valid.
            switch (this.cmbMonth.SelectedIndex)
            {
                case (int)eMonthType.IntegerMonth:
                    // 数字显示
                    {
                        if (this.cmbFont.SelectedIndex != 0)
                        {
                            this.cmbFont.SelectedIndex = 0;
                        }

                        // Contains and Remove compare items by string value, so this works only if
                        // GetMLString returns the same text each time for the key that
                        // InitDateAndTimeFont used.
                        if (this.cmbFont.Items.Contains(XMLResourceManager.Default.GetMLString("WNV_FONT_7_SEGMENT_50")) == false)
                        {
                            this.cmbFont.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONT_7_SEGMENT_50"));
                        }
                        break;
                    }
                case (int)eMonthType.TextMonth:
                    // 文字显示
                    {
                        if (this.cmbFont.SelectedIndex != 0)
                        {
                            this.cmbFont.SelectedIndex = 0;
                        }

                        if (this.cmbFont.Items.Contains(XMLResourceManager.Default.GetMLString("WNV_FONT_7_SEGMENT_50")))
                        {
                            this.cmbFont.Items.Remove(XMLResourceManager.Default.GetMLString("WNV_FONT_7_SEGMENT_50"));
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// 初始化相关列表下拉框
        /// </summary>
        public void InitialAllComboBoxItems()
        {
            // 初始化日时列表风格下拉列表框
            InitDateAndTimeCmbStyle();

            // 初始化日时列表字体下拉列表框
            InitDateAndTimeFont();

            // 初始化日时显示格式下拉列表框
            InitDisplayItemCombo();

            // 初始化日期格式下拉列表框
            InitDateType();

            // 初始化年份格式下拉列表框
            InitYearCombo();

            // 初始化月格式下拉列表框
            InitMonthCombo();
            
            // 初始化时间格式下拉列表框
            InitTimeCombo();

            //初始化放大比例下拉列表框
            InitialMagnificationComboBox();

            //初始化刻度名显示位置下拉列表框
            InitialDisplayPositionComboBox();
        }

        #region 初始化相关列表下拉框 

        /// <summary>
        /// 初始化日时列表风格下拉列表框
        /// </summary>
        private void InitDateAndTimeCmbStyle()
        {
            // Items are appended without clearing first, unlike the magnification lists, so
            // calling InitialAllComboBoxItems twice would duplicate these entries. Index 0 must
            // stay regular, because SetStateForFontPanelControls selects it as the regular style.
            this.cmbStyle.Items.Add(XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_STYLE_REGULAR_50"));
            this.cmbStyle.Items.Add(XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_STYLE_BOLD_50"));
        }


        /// <summary>
        /// 初始化日时列表字体下拉列表框
        /// </summary>
        private void InitDateAndTimeFont()
        {
            // An outline-font device gets two fonts and any other device gets three. The index
            // cases in SetStateForFontPanelControls apply only to the three-entry list, and
            // SetMonthControls removes or re-adds the 7-segment entry at the end of either list.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                this.cmbFont.Items.Add(XMLResourceManager.Default.GetMLString("WNV_European_50"));
                // 7 Segment
                this.cmbFont.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONT_7_SEGMENT_50"));
            }
            else
            {
                this.cmbFont.Items.Add(XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_STANDARD_50"));
                this.cmbFont.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONT_STROKE_50"));
                this.cmbFont.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONT_7_SEGMENT_50"));
            }
        }
        

        /// <summary>
        /// 初始化日时显示项目下拉列表框
        /// </summary>
        private void InitDisplayItemCombo()
        {
            // These three entries must stay in the order of the eDisplayItemType values that
            // SetDisplayItemControls switches on.
            this.cmbDisplayItem.Items.Add(XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_DATEANDTIMETAB_TIMECOMBO_50"));
            this.cmbDisplayItem.Items.Add(XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_DATEANDTIMETAB_DATE_50"));
            this.cmbDisplayItem.Items.Add(XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_DATEANDTIMETAB_DATETIME_50"));
        }

        /// <summary>
        /// 初始化日期格式下拉列表框(日期显示格式下拉列表框)
        /// </summary>
        private void InitDateType()
        {
            // These five entries must stay in the order of the eDateOrderType values that
            // SetDisplayItemControls and SetDateTypeControls compare against. The last two entries
            // are the orders without a year.
            this.cmbDateType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_SORTDATEYMD_NEW_SET_50"));
            this.cmbDateType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_SORTDATEMDY_NEW_SET_50"));
            this.cmbDateType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_SORTDATEDMY_NEW_SET_50"));
            this.cmbDateType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_SORTDATEMD_NEW_SET_50"));
            this.cmbDateType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_SORTDATEDM_NEW_SET_50"));
        }

        /// <summary>
        /// 初始化年份格式下拉列表框
        /// </summary>
        private void InitYearCombo()
        {
            // Index 0 must remain the two-digit entry, because two code paths reset the year to
            // eYearType.DoubleFigure by index.
            this.cmbYear.Items.Add(XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_DATEANDTIMETAB_DOUBLEFIGURES_50"));
            this.cmbYear.Items.Add(XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_DATEANDTIMETAB_FOURFIGURES_50"));
        }

        /// <summary>
        /// 初始化月格式下拉列表框
        /// </summary>
        private void InitMonthCombo()
        {
            // The order here decides which SetMonthControls branch runs, and so whether the
            // 7-segment font is offered.
            this.cmbMonth.Items.Add(XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_DATEANDTIMETAB_INTEGERMONTH_50"));
            this.cmbMonth.Items.Add(XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_DATEANDTIMETAB_TEXTMONTH_50"));
        }

        /// <summary>
        /// 初始化时间格式下拉列表框
        /// </summary>
        private void InitTimeCombo()
        {
            // Index 0 is the entry that SetDisplayItemControls restores when only the date is
            // shown.
            this.cmbTime.Items.Add(XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_DATEANDTIMETAB_HHMM_50"));
            this.cmbTime.Items.Add(XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_DATEANDTIMETAB_HHMMSS_50"));
            this.cmbTime.Items.Add(XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_DATEANDTIMETAB_MMSS_50"));    
        }

        #endregion 初始化相关列表下拉框 

        /// <summary>
        /// 初始化放大比例下拉列表框
        /// </summary>
        private void InitialMagnificationComboBox()
        {
            // 清空
            this.cmbWidth.Items.Clear();
            // Both magnification lists are cleared first, so they are the only lists rebuilt from
            // scratch if initialization runs again.
            this.cmbHeight.Items.Clear();

            // 添加放大倍率
            string work = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_0.5_50");
            // Each localized string is added to both the width and height lists, so the two combos
            // hold the same nine entries at matching indexes, from the 0.5 key at index 0 to the 8
            // key at index 8.
            this.cmbWidth.Items.Add(work);
            this.cmbHeight.Items.Add(work);
            work = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_1_50");
            this.cmbWidth.Items.Add(work);
            this.cmbHeight.Items.Add(work);
            work = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_2_50");
            this.cmbWidth.Items.Add(work);
            this.cmbHeight.Items.Add(work);
            work = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_3_50");
            this.cmbWidth.Items.Add(work);
            this.cmbHeight.Items.Add(work);
            work = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_4_50");
            this.cmbWidth.Items.Add(work);
            this.cmbHeight.Items.Add(work);
            work = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_5_50");
            this.cmbWidth.Items.Add(work);
            this.cmbHeight.Items.Add(work);
            work = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_6_50");
            this.cmbWidth.Items.Add(work);
            this.cmbHeight.Items.Add(work);
            work = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_7_50");
            this.cmbWidth.Items.Add(work);
            this.cmbHeight.Items.Add(work);
            work = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_MAGNIFICATION_VALUE_8_50");
            this.cmbWidth.Items.Add(work);
            this.cmbHeight.Items.Add(work);
        }

        /// <summary>
        /// 初始化刻度名显示位置下拉列表框
        /// </summary>
        private void InitialDisplayPositionComboBox()
        {
            // 显示XY轴上
            this.cmbDisplayPosition.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SCALE_ON_X"));

            // 显示XY轴下
            this.cmbDisplayPosition.Items.Add(XMLResourceManager.Default.GetMLString("WNV_SCALE_BELOW_X"));
        }
    }
}
