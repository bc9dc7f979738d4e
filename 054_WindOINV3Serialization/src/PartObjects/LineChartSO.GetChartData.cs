/*
 * Converts the line chart's binary records into properties of a LineChartCDC and its axis and font
 * sub-objects. These records are the primary data ranges, scroll and date devices, cursor and data
 * stamp settings, and axis label and scale records. Each method reads structures held as fields of
 * the partial class and tests single bits of flag bytes with BitOperations.GetBitAtPosition. It
 * writes enum values, RGB colors resolved from byte color indexes through ConfigurationDataBase,
 * or device addresses resolved through SerializationManager with a component-type string.
 * GetPrimaryDataRange1Struct must run before GetDisplayPointAndScrollSize, which reads the modes
 * it sets, and GetMaxMinData relies on yScaleStr.DataType already being assigned. Cursor and data
 * stamp share the date/time decoding in GetDateAndTimeFormatInfo, which hands the day and month
 * combination to GetDateTypeAndTimeSetting.
 */
using System;
using System.Linq;
using WindLDR.Globals;
using WindOINV3.Common;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.ProjectDB;

namespace WindOINV3.Serialization.PartObjects
{
    // Inside the namespace, so that WindOINV3.eFontType (an enclosing namespace) does not hide it.
    using eFontType = WindOINV3.Serialization.Shapes.eFontType;
    public partial class LineChartSO : PDContact2SO
    {
        #region Methods

        /// <summary>
        /// Gets all Line Chart details according to its Chart Type
        /// </summary>
        /// <param name="lineChartCDC"></param>
        private void GetXAxisDeviceDataAccordingToLineChartType(LineChartCDC lineChartCDC)
        {
            // The switch has no default, so a TrendType other than 0 or 1 assigns none of the
            // X-axis device properties and they keep whatever values the CDC already holds.
            switch (primaryDataRange1Struct.TrendType)
            {
                //Case for 'TrendType == 0 and TrendType == 1'
                case 0:
                case 1:
                    {
                        // Bit 0 of FlagCheckState enables three devices together: the
                        // usable-scroll control device, resolved as BIT_RW, and the left and right
                        // scroll devices, resolved as BIT_R_RW. Bit 1 is not examined in this
                        // method.
                        if (BitOperations.GetBitAtPosition(primaryDataRange2Struct.FlagCheckState, 0) == true)
                        {
                            lineChartCDC.AxisData.XAxisData.ControlDisplayDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(usableScrollDeviceStruct, eCompTypeNumerics.BIT_RW.ToString());
                            lineChartCDC.AxisData.XAxisData.LeftScrollDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(leftScrollDeviceStruct, eCompTypeNumerics.BIT_R_RW.ToString());
                            lineChartCDC.AxisData.XAxisData.RightScrollDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(rightScrollDeviceStruct, eCompTypeNumerics.BIT_R_RW.ToString());
                        }
                        // Bit 2 alone decides whether the scroll number word device is resolved,
                        // independent of the scroll devices above.
                        if (BitOperations.GetBitAtPosition(primaryDataRange2Struct.FlagCheckState, 2) == true)
                        {
                            lineChartCDC.AxisData.XAxisData.ScrollNumberDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(setScrollNumberByDevice, eCompTypeNumerics.WORD_RW.ToString());
                        }
                        // Bit 3 gates the start-date devices, and bit 4 is only examined inside
                        // this block. For example, FlagCheckState 0x18 (bits 3 and 4) assigns all
                        // four date devices, 0x08 assigns only the start pair, and 0x10 assigns
                        // none of them.
                        if (BitOperations.GetBitAtPosition(primaryDataRange2Struct.FlagCheckState, 3) == true)
                        {
                            lineChartCDC.AxisData.XAxisData.DisplayFromSpecifiedDateDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(displaySpecifiedDateDevice, eCompTypeNumerics.BIT_R_RW.ToString());
                            lineChartCDC.AxisData.XAxisData.StartDateDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(startDateDevice, eCompTypeNumerics.WORD_R_RW.ToString());
                            if (BitOperations.GetBitAtPosition(primaryDataRange2Struct.FlagCheckState, 4) == true)
                            {
                                lineChartCDC.AxisData.XAxisData.DisplayPeriodDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(specifyDisplayingPeriodDevice, eCompTypeNumerics.BIT_R_RW.ToString());
                                lineChartCDC.AxisData.XAxisData.EndDateDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(endDateDevice, eCompTypeNumerics.WORD_R_RW.ToString());
                            }
                        }
                        // Bit 5 is tested independently of bits 3 and 4, so centre-date devices
                        // can coexist with the start and end date devices.
                        if (BitOperations.GetBitAtPosition(primaryDataRange2Struct.FlagCheckState, 5) == true)
                        {
                            lineChartCDC.AxisData.XAxisData.DisplayDataAtCenterDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(displayDataAtCenterDevice, eCompTypeNumerics.BIT_R_RW.ToString());
                            lineChartCDC.AxisData.XAxisData.DateTimeAtCenterDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(dateTimeAtCenterDevice, eCompTypeNumerics.WORD_R_RW.ToString());
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Gets the Primary Data details
        /// </summary>
        /// <param name="lineChartCDC"></param>
        private void GetPrimaryDataRange1Struct(LineChartCDC lineChartCDC)
        {
            // Bit 3 of DataTypeFlag puts the display point in device mode and bit 4 does the same
            // for scroll size. GetDisplayPointAndScrollSize then fills only the property that
            // matches each mode.
            lineChartCDC.AxisData.XAxisData.ValueDeviceMode_DisplayPoint = BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataTypeFlag, 3) == true ? eMinMaxMode.E_DEVICE_MINMAX : eMinMaxMode.E_VALUE_MINMAX;
            lineChartCDC.AxisData.XAxisData.ValueDeviceMode_ScrollSize = BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataTypeFlag, 4) == true ? eMinMaxMode.E_DEVICE_MINMAX : eMinMaxMode.E_VALUE_MINMAX;
            // ON and OFF images receive the same ComplexID, narrowed to ushort, so the chart has
            // no separate image for either state.
            lineChartCDC.OFFImageID = (ushort)primaryDataRange1Struct.ComplexID;
            lineChartCDC.ONImageID = (ushort)primaryDataRange1Struct.ComplexID;
        }

        /// <summary>
        /// To get DataType of the ShowDataForYAxis1To8 
        /// </summary>
        /// <param name="yStr"></param>
        /// <returns></returns>
        private eDataType GetLineChartDataType(YAXIS_STRUCT yStr)
        {
            // Only the low four bits of DataType select the type and the high nibble is discarded.
            // For example, a raw 0x13 masks to 0x03 and maps to INTEGER, the same as 0x03 itself.
            byte byDataType = (byte)((byte)yStr.DataType & 0x0F);
            eDataType enumDataType = eDataType.E_DT_WORD;
            // Codes missing from the cases (0, 4 to 8, 0x0C, 0x0E and 0x0F) return WORD through
            // the initial value, the same result as code 0x02.
            switch (byDataType)
            {
                case 0x01:
                    enumDataType = eDataType.E_DT_BIT;
                    break;

                case 0x02:
                    enumDataType = eDataType.E_DT_WORD;
                    break;

                case 0x03:
                    enumDataType = eDataType.E_DT_INTEGER;
                    break;

                case 0x09:
                    enumDataType = eDataType.LONG_WORD;
                    break;

                case 0x0a:
                    enumDataType = eDataType.UNSIGNED_LONG;
                    break;

                case 0x0b:
                    enumDataType = eDataType.SIGNED_LONG;
                    break;

                case 0x0D:
                    enumDataType = eDataType.Real;
                    break;
            }
            return enumDataType;
        }

        /// <summary>
        /// Gets Maximum and Minimum values
        /// </summary>
        /// <param name="yAxisStr"></param>
        /// <param name="yScaleStr"></param>
        private void GetMaxMinData(YAXIS_STRUCT yAxisStr, Y_SCALE_DATA_STRUCT yScaleStr)
        {
            // Bit 0 of DeviceFlag puts the minimum in device mode and bit 1 does the same for the
            // maximum. The two bounds are independent, so one can be a fixed value while the other
            // comes from a device.
            yScaleStr.ValueDeviceMode_Min = BitOperations.GetBitAtPosition(yAxisStr.DeviceFlag, 0) == true ? eMinMaxMode.E_DEVICE_MINMAX : eMinMaxMode.E_VALUE_MINMAX;
            yScaleStr.ValueDeviceMode_Max = BitOperations.GetBitAtPosition(yAxisStr.DeviceFlag, 1) == true ? eMinMaxMode.E_DEVICE_MINMAX : eMinMaxMode.E_VALUE_MINMAX;

            // Value mode formats the stored number by the axis DataType. Real uses the float
            // member with invariant culture, so the decimal separator does not depend on the
            // machine locale. UNSIGNED_LONG prints the raw non-float value, and every other type
            // is printed after an int cast, as a signed 32-bit number.
            if (yScaleStr.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX)
            {
                if (eDataType.Real == yScaleStr.DataType)
                {
                    yScaleStr.Max = Convert.ToString(yAxisStr.maximumStruct.MaxUnionData.FloatMaxValue[0], System.Globalization.CultureInfo.InvariantCulture);
                }
                else if (eDataType.UNSIGNED_LONG == yScaleStr.DataType)
                {
                    yScaleStr.Max = yAxisStr.maximumStruct.MaxUnionData.NonFloatMaxVal[0].ToString();
                }
                else
                {
                    yScaleStr.Max = ((int)yAxisStr.maximumStruct.MaxUnionData.NonFloatMaxVal[0]).ToString();
                }
            }
            else if (eMinMaxMode.E_DEVICE_MINMAX == yScaleStr.ValueDeviceMode_Max)
            {
                // Device mode fills only MaxDevice and leaves Max untouched. Because the mode has
                // just these two values, each bound ends up in exactly one of its two properties.
                yScaleStr.MaxDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(yAxisStr.maximumStruct.MaxUnionData.MaxDeviceInfo, eCompTypeNumerics.WORD_R_RW.ToString());
            }

            // The minimum follows the same rules as the maximum, reading the min members of the
            // union instead.
            if (yScaleStr.ValueDeviceMode_Min == eMinMaxMode.E_VALUE_MINMAX)
            {
                if (eDataType.Real == yScaleStr.DataType)
                {
                    yScaleStr.Min = Convert.ToString(yAxisStr.minimumStruct.MinUnionData.FloatMinValue[0], System.Globalization.CultureInfo.InvariantCulture);
                }
                else if (eDataType.UNSIGNED_LONG == yScaleStr.DataType)
                {
                    yScaleStr.Min = yAxisStr.minimumStruct.MinUnionData.NonFloatMinVal[0].ToString();
                }
                else
                {
                    yScaleStr.Min = ((int)yAxisStr.minimumStruct.MinUnionData.NonFloatMinVal[0]).ToString();
                }
            }
            else if (eMinMaxMode.E_DEVICE_MINMAX == yScaleStr.ValueDeviceMode_Min)
            {
                yScaleStr.MinDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(yAxisStr.minimumStruct.MinUnionData.MinDeviceInfo, eCompTypeNumerics.WORD_R_RW.ToString());
            }

        }

        /// <summary>
        /// Gets the Display Point and ScrollSize according to ScrollSize(Max,Min) from device or value .
        /// </summary>
        /// <param name="lineChartCDC"></param>
        private void GetDisplayPointAndScrollSize(LineChartCDC lineChartCDC)
        {
            // Each setting takes either the first element of its value array or a resolved device,
            // never both. The display point device is resolved as WORD_RW, while the scroll size
            // device uses WORD_R_RW.
            if (lineChartCDC.AxisData.XAxisData.ValueDeviceMode_DisplayPoint == eMinMaxMode.E_VALUE_MINMAX)
            {
                lineChartCDC.AxisData.XAxisData.DisplayPoint = primaryDataRange2Struct.DisplayPoint.Value[0];
            }
            else
            {
                lineChartCDC.AxisData.XAxisData.DisplayPointDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(primaryDataRange2Struct.DisplayPoint.DeviceInfo, eCompTypeNumerics.WORD_RW.ToString());
            }
            if (lineChartCDC.AxisData.XAxisData.ValueDeviceMode_ScrollSize == eMinMaxMode.E_VALUE_MINMAX)
            {
                lineChartCDC.AxisData.XAxisData.ScrollSize = primaryDataRange2Struct.ScrollSize.Value[0];
            }
            else
            {
                lineChartCDC.AxisData.XAxisData.ScrollSizeDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(primaryDataRange2Struct.ScrollSize.DeviceInfo, eCompTypeNumerics.WORD_R_RW.ToString());
            }
        }

        /// <summary>
        /// Gets LineChartType According to TrendType
        /// </summary>
        /// <param name="lineChartCDC"></param>
        private void GetLineChartType(LineChartCDC lineChartCDC)
        {
            // The same TrendType drives the X-axis device switch above. Device display charts (2) get a chart
            // type here but no X-axis devices.
            switch (primaryDataRange1Struct.TrendType)
            {
                case 0:
                    lineChartCDC.LineChartType = eLineChartType.E_NORMAL;
                    break;
                case 1:
                    lineChartCDC.LineChartType = eLineChartType.E_PEN_RECORDER;
                    break;
                case 2:
                    lineChartCDC.LineChartType = eLineChartType.E_DEVICE_DISPLAY;
                    break;
                // Unknown trend types are shown as normal instead of raising an error.
                default:
                    lineChartCDC.LineChartType = eLineChartType.E_NORMAL;
                    break;
            }
        }

        /// <summary>
        /// Gets The Date and Time cursor data
        /// </summary>
        /// <param name="lineChartCDC"></param>
        private void GetDateTimeCursorData(LineChartCDC lineChartCDC)
        {
            // Bit 0 of ShowDateAndTimeUnderCursor turns the cursor date display on, and bit 1
            // places it on the right instead of the left.
            lineChartCDC.ShowDateAndTimeUnderCursor = BitOperations.GetBitAtPosition(cursorDateAndTimeDataStruct.ShowDateAndTimeUnderCursor, 0) == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            lineChartCDC.CursorInfoCDC.DisplayPosition = BitOperations.GetBitAtPosition(cursorDateAndTimeDataStruct.ShowDateAndTimeUnderCursor, 1) == true ? eAxisDisplayPosition.RIGHT : eAxisDisplayPosition.LEFT;
            // The branch depends on the chart's own font type, not the cursor's. With an outline
            // chart font, only the two outline cursor font types change DateFontType; any other
            // value leaves it as it was, but OutlineFontSize is still set from m_byOTFontSize.
            if (Helper.IsOutLineFont(((PartDataCDC)lineChartCDC).FontType))
            {
                if(cursorDateAndTimeDataStruct.FontType == (byte)eFontType.OUTLINE_DOT_MATRIX)
                {
                    lineChartCDC.CursorInfoCDC.DateFontType = (byte)eFontType.OUTLINE_DOT_MATRIX;
                }
                else if (cursorDateAndTimeDataStruct.FontType == (byte)eFontType.OUTLINE_DOT_MATRIX_BOLD)
                {
                    lineChartCDC.CursorInfoCDC.DateFontType = (byte)eFontType.OUTLINE_DOT_MATRIX_BOLD;
                }
                lineChartCDC.CursorInfoCDC.OutlineFontSize = m_byOTFontSize;
            }
            else
            {
                // With a non-outline chart font, STANDARD converts height and width magnification
                // through GetMagnification. SEVEN_SEGMENT and SD29 copy the raw WidthMagnify byte
                // into DateFontWidth and ignore HeightMagnify, and other font types change
                // nothing.
                if (cursorDateAndTimeDataStruct.FontType == (byte)eFontType.STANDARD)
                {
                    lineChartCDC.CursorInfoCDC.DateFontType = (byte)eFontType.STANDARD;
                    lineChartCDC.CursorInfoCDC.DateHeightMagnification = GetMagnification(cursorDateAndTimeDataStruct.HeightMagnify);
                    lineChartCDC.CursorInfoCDC.DateWidthMagnification = GetMagnification(cursorDateAndTimeDataStruct.WidthMagnify);
                }
                else if (cursorDateAndTimeDataStruct.FontType == (byte)eFontType.SEVEN_SEGMENT)
                {
                    lineChartCDC.CursorInfoCDC.DateFontType = (byte)eFontType.SEVEN_SEGMENT;
                    lineChartCDC.CursorInfoCDC.DateFontWidth = cursorDateAndTimeDataStruct.WidthMagnify;
                }
                else if (cursorDateAndTimeDataStruct.FontType == (byte)eFontType.SD29)
                {
                    lineChartCDC.CursorInfoCDC.DateFontType = (byte)eFontType.SD29;
                    lineChartCDC.CursorInfoCDC.DateFontWidth = cursorDateAndTimeDataStruct.WidthMagnify;
                }
            }

            // Only a FontStyle of zero gives normal text; every nonzero value is treated as bold.
            lineChartCDC.CursorInfoCDC.DateTextStyle = cursorDateAndTimeDataStruct.FontStyle == byte.MinValue ? eTextStyle.Normal : eTextStyle.E_TS_BOLD;
            // Text, background and cursor line colors are all byte color indexes translated to RGB
            // through the configuration database's OI type data.
            lineChartCDC.CursorInfoCDC.TextColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(cursorDateAndTimeDataStruct.TextColor);
            lineChartCDC.CursorInfoCDC.BackGroundColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(cursorDateAndTimeDataStruct.BGTextColor);
            lineChartCDC.CursorLineColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(cursorDateAndTimeDataStruct.CursorColor);
            lineChartCDC.LineType = GetLineStyle(cursorDateAndTimeDataStruct.CursorLineType);
            lineChartCDC.LineSize = GetLineSize(cursorDateAndTimeDataStruct.CursorLineSize);
            // The cursor decodes time and date formats from its own structure, while the data
            // stamp takes them from the X-axis font structure.
            GetDateAndTimeFormatInfo(lineChartCDC.CursorInfoCDC, cursorDateAndTimeDataStruct.TimeFormat, cursorDateAndTimeDataStruct.DateFormat);
            // Bits 0 to 3 of StoreDataAndDateCheck each map to one check state: data log data,
            // date and time, cursor display position and cursor touch.
            lineChartCDC.IsDataLogDataCheck = BitOperations.GetBitAtPosition(cursorDateAndTimeDataStruct.StoreDataAndDateCheck, 0) == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            lineChartCDC.IsDateAndTimeCheck = BitOperations.GetBitAtPosition(cursorDateAndTimeDataStruct.StoreDataAndDateCheck, 1) == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            lineChartCDC.AxisData.XAxisData.SpecifyCursorDisplayPosition = BitOperations.GetBitAtPosition(cursorDateAndTimeDataStruct.StoreDataAndDateCheck, 2) == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            lineChartCDC.AxisData.XAxisData.CursorTouch = BitOperations.GetBitAtPosition(cursorDateAndTimeDataStruct.StoreDataAndDateCheck, 3) == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            // These three word devices are resolved every time, whatever the check bits above say.
            lineChartCDC.CursorPositionControlDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(cursorDateAndTimeDataStruct.CursorPositionControlDevice, eCompTypeNumerics.WORD_RW.ToString());
            lineChartCDC.DataLogDataDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(cursorDateAndTimeDataStruct.DataLogDataDevice, eCompTypeNumerics.WORD_RW.ToString());
            lineChartCDC.DateAndTimeDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(cursorDateAndTimeDataStruct.DateAndTimeDevice, eCompTypeNumerics.WORD_RW.ToString());
        }

        /// <summary>
        /// Gets The Date and Time DataStamp Data
        /// </summary>
        /// <param name="lineChartCDC"></param>
        private void GetDateAndTimeDataStampData(LineChartCDC lineChartCDC)
        {
            // The font handling matches the cursor method, except that the outline size comes from
            // dateAndTimeDataStampFontType rather than m_byOTFontSize.
            if (Helper.IsOutLineFont(((PartDataCDC)lineChartCDC).FontType))
            {
                if (dateAndTimeDataStampStruct.FontType == (byte)eFontType.OUTLINE_DOT_MATRIX)
                {
                    lineChartCDC.DateAndTimeDataInfoCDC.DateFontType = (byte)eFontType.OUTLINE_DOT_MATRIX;
                }
                else if (dateAndTimeDataStampStruct.FontType == (byte)eFontType.OUTLINE_DOT_MATRIX_BOLD)
                {
                    lineChartCDC.DateAndTimeDataInfoCDC.DateFontType = (byte)eFontType.OUTLINE_DOT_MATRIX_BOLD;
                }
                lineChartCDC.DateAndTimeDataInfoCDC.OutlineFontSize = dateAndTimeDataStampFontType;
            }
            else
            {
                if (dateAndTimeDataStampStruct.FontType == (byte)eFontType.STANDARD)
                {
                    lineChartCDC.DateAndTimeDataInfoCDC.DateFontType = (byte)eFontType.STANDARD;
                    lineChartCDC.DateAndTimeDataInfoCDC.DateHeightMagnification = GetMagnification(dateAndTimeDataStampStruct.HeightMagnify);
                    lineChartCDC.DateAndTimeDataInfoCDC.DateWidthMagnification = GetMagnification(dateAndTimeDataStampStruct.WidthMagnify);
                }
                else if (dateAndTimeDataStampStruct.FontType == (byte)eFontType.SEVEN_SEGMENT)
                {
                    lineChartCDC.DateAndTimeDataInfoCDC.DateFontType = (byte)eFontType.SEVEN_SEGMENT;
                    lineChartCDC.DateAndTimeDataInfoCDC.DateFontWidth = dateAndTimeDataStampStruct.WidthMagnify;
                }
                else if (dateAndTimeDataStampStruct.FontType == (byte)eFontType.SD29)
                {
                    lineChartCDC.DateAndTimeDataInfoCDC.DateFontType = (byte)eFontType.SD29;
                    lineChartCDC.DateAndTimeDataInfoCDC.DateFontWidth = dateAndTimeDataStampStruct.WidthMagnify;
                }
            }

            // Only text style and text color are set for the data stamp; it has no background
            // color assignment here.
            lineChartCDC.DateAndTimeDataInfoCDC.DateTextStyle = dateAndTimeDataStampStruct.FontStyle == byte.MinValue ? eTextStyle.Normal : eTextStyle.E_TS_BOLD;
            lineChartCDC.DateAndTimeDataInfoCDC.TextColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(dateAndTimeDataStampStruct.TextColor);
            // The stamp's time and date formats come from fontInfoXAxisStruct rather than
            // dateAndTimeDataStampStruct, so the stamp shows the same date and time format as the
            // X axis.
            GetDateAndTimeFormatInfo(lineChartCDC.DateAndTimeDataInfoCDC, fontInfoXAxisStruct.TimeFormat, fontInfoXAxisStruct.DateFormat);
        }

        /// <summary>
        /// Maps timeFormat to Time or ClockType and sets the Year and Month digit styles from
        /// dateFormat bits. It then passes the day and month combination to
        /// GetDateTypeAndTimeSetting, whose parameters take the two format bytes in the reverse
        /// order, date first.
        /// </summary>
        private void GetDateAndTimeFormatInfo(LineChartFontAndTimeDateCDC cdc, byte timeFormat, byte dateFormat)
        {
            //TimeFormat
            switch (timeFormat)
            {
                // Time format 0 (no time) sets only ClockType, to the date alone, and leaves Time
                // unchanged. Codes above 3 change nothing.
                case 0:
                    cdc.ClockType = eClockTypeTrend.E_DATE_TREND;
                    break;

                case 1:
                    cdc.Time = eTime.E_TIME_HH_MM_SS;
                    break;

                case 2:
                    cdc.Time = eTime.E_TIME_HH_MM;
                    break;
                // Code 3 yields the same Time value as code 1.
                case 3:
                    cdc.Time = eTime.E_TIME_HH_MM_SS;
                    break;
            }
            ////DateFormat
            cdc.Year = BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.YearAnnual) == true ? eYear.YYYY : eYear.YY;
            cdc.Month = BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.Month) == true ? eMonth.MM : eMonth.M;
            //Date Format combination

            GetDateTypeAndTimeSetting(cdc, dateFormat, timeFormat);
        }

        /// <summary>
        /// Each block below tests all three bits (DayOfWeek, DayOfMonth, MonthOfYear) in full, so
        /// at most one DateType assignment fires for a given dateFormat.
        /// </summary>
        private void GetDateTypeAndTimeSetting(LineChartFontAndTimeDateCDC cdc, byte dateFormat, byte timeFormat)
        {
            /////DateType & ClockType Setting
            if (BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.DayOfWeek) == false &&
                BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.DayOfMonth) == false &&
                    BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.MonthOfYear) == false)
            {
                // With no day or month bits set, ClockType ends as NoClockSetting. This overrides
                // the date ClockType from time format 0.
                cdc.ClockType = eClockTypeTrend.NoClockSetting;
            }
            // Only five combinations set DateType: weekday alone, day alone, weekday with day,
            // month alone, and weekday with month. Day with month, all three bits, or none of them
            // leave DateType unchanged.
            if (BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.DayOfWeek) == true &&
                BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.DayOfMonth) == false &&
                    BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.MonthOfYear) == false)
            {
                cdc.DateType = eDateType.WWW;
            }
            if (BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.DayOfWeek) == false &&
                BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.DayOfMonth) == true &&
                    BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.MonthOfYear) == false)
            {
                cdc.DateType = eDateType.DD;
            }
            if (BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.DayOfWeek) == true &&
                BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.DayOfMonth) == true &&
                    BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.MonthOfYear) == false)
            {
                cdc.DateType = eDateType.WWWDD;
            }
            if (BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.DayOfWeek) == false &&
                BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.DayOfMonth) == false &&
                    BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.MonthOfYear) == true)
            {
                cdc.DateType = eDateType.MONTH;
            }
            if (BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.DayOfWeek) == true &&
                BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.DayOfMonth) == false &&
                    BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.MonthOfYear) == true)
            {
                cdc.DateType = eDateType.WWWMONTH;
            }
            // ClockType becomes DateAndTime only when a time is shown and at least one of the
            // three bits is set. Worked case: timeFormat 2 with only DayOfMonth gives Time HH_MM,
            // DateType DD and ClockType DateAndTime. timeFormat 0 with only DayOfMonth keeps the
            // date ClockType set by the caller.
            if (timeFormat != 0)
            {
                if (BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.DayOfWeek) == true ||
                    BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.DayOfMonth) == true ||
                        BitOperations.GetBitAtPosition(dateFormat, (int)eDateFormat.MonthOfYear) == true)
                {
                    cdc.ClockType = eClockTypeTrend.DateAndTime;
                }
            }
        }

        /// <summary>
        /// Gets Y-Axis label data
        /// </summary>
        /// <param name="yScaleStr"></param>
        /// <param name="yAxisStr"></param>
        private void GetYAxisLabelData(Y_SCALE_DATA_STRUCT yScaleStr, YAXIS_STRUCT yAxisStr)
        {
            // Label fields are copied straight from the axis label structure. Only a
            // SwitchLanguage value of exactly 1 enables the text manager, and any other value
            // leaves it unchecked.
            yScaleStr.YScalePageStr.LabelColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(yAxisStr.yAxisLabelDataStruct.LabelColor);
            yScaleStr.YScalePageStr.UseTextManagerForLineChart = yAxisStr.yAxisLabelDataStruct.SwitchLanguage == 1 ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            yScaleStr.YScalePageStr.FontIndex = Helper.GetFontIndexByFontType(yAxisStr.yAxisLabelDataStruct.FontType);
            // TextID is cast to int, and the label text comes from the separately held
            // yAxisLabelText string rather than the label structure.
            yScaleStr.YScalePageStr.TextID = (int)yAxisStr.yAxisLabelDataStruct.TextID;
            yScaleStr.YScalePageStr.Text = yAxisStr.yAxisLabelText;
        }

        /// <summary>
        /// Get Y-Axis Scale data
        /// </summary>
        /// <param name="scalePage"></param>
        /// <param name="scaleStr"></param>
        /// <param name="fontInfo">Y-Axis font selected in Screen design for Y-Axis maximum minimum tick width</param>
        /// <param name="axisNo"></param>
        /// <param name="yAxisData"></param>
        private void GetYAxisScaleData(YScalePageStruct scalePage, SCALEDATA_STRUCT scaleStr, SCALEDATA2_STRUCT fontInfo, int axisNo, YAxisDataCDC yAxisData)
        {
            // Bits 0 to 6 of DisplayScale each decide one setting. Bits 5 and 6 go to the Y-axis
            // data object instead of the scale page, and both choose between inward and outward
            // placement.
            scalePage.ShowTicksCheck = BitOperations.GetBitAtPosition(scaleStr.DisplayScale, 0) == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            scalePage.ShowTickNumberCheck = BitOperations.GetBitAtPosition(scaleStr.DisplayScale, 1) == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            scalePage.ShowGridCheck = BitOperations.GetBitAtPosition(scaleStr.DisplayScale, 2) == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            scalePage.GridType = BitOperations.GetBitAtPosition(scaleStr.DisplayScale, 3) == true ? eGridStyle.DECO : eGridStyle.PARALLEL;
            scalePage.ShowLableCheck = BitOperations.GetBitAtPosition(scaleStr.DisplayScale, 4) == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            yAxisData.ScaleType = BitOperations.GetBitAtPosition(scaleStr.DisplayScale, 5) == true ? eScaleType.Inward : eScaleType.Outward;
            yAxisData.NumericalPosition = BitOperations.GetBitAtPosition(scaleStr.DisplayScale, 6) == true ? eScaleType.Inward : eScaleType.Outward;
            // Major and minor division counts are narrowed to short.
            scalePage.MajorDivisions = (short)scaleStr.NoOfMajorDivision;
            scalePage.MinorDivisions = (short)scaleStr.NoOfSubDivision;
            scalePage.TickColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(scaleStr.ScaleColor);
            // The tick number color comes from the font record, while the tick and grid colors
            // come from the scale record.
            scalePage.TickNumberColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(fontInfo.ColorId);
            scalePage.LineType = GetGridType(scaleStr.GridType);
            scalePage.GridColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(scaleStr.GridColor);
            // Tick_byFontType is set for every font type; the size details below depend on which
            // type it is.
            scalePage.Tick_byFontType = GetStandartStrokeOr7SegmentFontIndex(fontInfo.fontType);
            // For an outline font, the size index at axisNo in yAxisOutlineFontSizeIndex is copied
            // to the same axisNo entry of DicScaleFontSizeIndex. The magnification and width
            // properties are left unchanged in this case.
            if (Helper.IsOutLineFont(fontInfo.fontType))
            {
                yAxisData.DicScaleFontSizeIndex[axisNo] = yAxisOutlineFontSizeIndex[axisNo];
            }
            else
            {
                if (fontInfo.fontType == (byte)eFontType.STANDARD)
                {
                    scalePage.TickHeightMagnification = GetMagnification(fontInfo.HightMagnify);
                    scalePage.TickWidthMagnification = GetMagnification(fontInfo.WidthMagnify);
                }
                else if (fontInfo.fontType == (byte)eFontType.SEVEN_SEGMENT || fontInfo.fontType == (byte)eFontType.SD29)
                {
                    // Seven-segment and SD29 fonts share one raw width byte, and their
                    // HightMagnify value is not used.
                    scalePage.Tick_byFontWidth = fontInfo.WidthMagnify;
                }
            }
            // The tick text style is applied whatever font type was chosen above.
            scalePage.TickTextStyle = GetFontStyle(fontInfo.Style);
        }

        /// <summary>
        /// Gets X-Axis label details
        /// </summary>
        /// <param name="lineChartCDC"></param>
        private void GetXAxisLabelData(LineChartCDC lineChartCDC)
        {
            // The X-axis label is filled the same way as the Y-axis label, but from the
            // class-level xAxisLabelDataStruct and xAxisLabelText. Only a SwitchLanguage value of
            // exactly 1 enables the text manager.
            lineChartCDC.AxisData.XAxisData.XScalePageStr.LabelColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(xAxisLabelDataStruct.LabelColor);
            lineChartCDC.AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart = xAxisLabelDataStruct.SwitchLanguage == 1 ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            lineChartCDC.AxisData.XAxisData.XScalePageStr.FontIndex = Helper.GetFontIndexByFontType(xAxisLabelDataStruct.FontType);
            lineChartCDC.AxisData.XAxisData.XScalePageStr.TextID = (int)xAxisLabelDataStruct.TextID;
            lineChartCDC.AxisData.XAxisData.XScalePageStr.Text = xAxisLabelText;
        }

        #endregion
    }
}
