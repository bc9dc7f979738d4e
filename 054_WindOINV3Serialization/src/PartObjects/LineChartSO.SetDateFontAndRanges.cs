/*
 * Translates a line chart's configuration object into the fixed-layout structs and fields this
 * serialization object holds: date format bits, date and time fonts, display size and image
 * layers, per-pen channel data, Y-axis scale fonts, scroll and date devices, the primary data
 * range flags, the part link records and the Y-axis maximum. Most methods write straight into
 * instance fields. SetReferencePenLogData, SetFontData and SetDataForMaximum instead take a
 * struct, fill a copy and return it for the caller to store. CalculateDisplayDataPointer adds up
 * the marshalled sizes of many of those same fields to get a byte offset, so it depends on the
 * layout the other methods fill.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV3.Serialization.PartObjects
{
    public partial class LineChartSO : PDContact2SO
    {
        /// <summary>
        /// Writes a three-bit date code into bits 2 to 4 of the byte passed by ref. It reads the
        /// value first, so bits outside 2 to 4 keep whatever the caller passed in.
        /// </summary>
        private void SetDateFormat(LineChartFontAndTimeDateCDC cdc, ref byte dateFormat)
        {
            // With no clock type all three bits are cleared, so the code is zero no matter which
            // DateType is stored.
            if (cdc.ClockType == eClockTypeTrend.None)
            {
                BitOperations.SetBitAtPosition(ref dateFormat, 2, false);
                BitOperations.SetBitAtPosition(ref dateFormat, 3, false);
                BitOperations.SetBitAtPosition(ref dateFormat, 4, false);
            }
            else
            {
                // Taking bit 2 as the lowest bit, the code is eYY = 1, eYYYY = 2, E_MMDDYY = 3,
                // MMDDYYYY = 4 and E_DDMMYY = 5. For example, E_DDMMYY sets bits 2 and 4, which
                // gives 1 + 4 = 5. A DateType not listed here leaves all three bits as they were.
                if (eDateType.eYY == cdc.DateType)
                {
                    BitOperations.SetBitAtPosition(ref dateFormat, 2, true);
                    BitOperations.SetBitAtPosition(ref dateFormat, 3, false);
                    BitOperations.SetBitAtPosition(ref dateFormat, 4, false);
                }
                else if (eDateType.eYYYY == cdc.DateType)
                {
                    BitOperations.SetBitAtPosition(ref dateFormat, 2, false);
                    BitOperations.SetBitAtPosition(ref dateFormat, 3, true);
                    BitOperations.SetBitAtPosition(ref dateFormat, 4, false);
                }
                else if (eDateType.E_MMDDYY == cdc.DateType)
                {
                    BitOperations.SetBitAtPosition(ref dateFormat, 2, true);
                    BitOperations.SetBitAtPosition(ref dateFormat, 3, true);
                    BitOperations.SetBitAtPosition(ref dateFormat, 4, false);
                }
                else if (eDateType.MMDDYYYY == cdc.DateType)
                {
                    BitOperations.SetBitAtPosition(ref dateFormat, 2, false);
                    BitOperations.SetBitAtPosition(ref dateFormat, 3, false);
                    BitOperations.SetBitAtPosition(ref dateFormat, 4, true);
                }
                else if (eDateType.E_DDMMYY == cdc.DateType)
                {
                    BitOperations.SetBitAtPosition(ref dateFormat, 2, true);
                    BitOperations.SetBitAtPosition(ref dateFormat, 3, false);
                    BitOperations.SetBitAtPosition(ref dateFormat, 4, true);
                }
            }
        }

        /// <summary>
        /// Fills the cursor date struct and the date and time stamp struct from the chart's font
        /// settings. Which fields get set depends first on whether the chart font is an outline
        /// font, then on each part's own DateFontType.
        /// </summary>
        private void SetAllDateTimeFontData(LineChartCDC lineChartCDC)
        {
            // In the outline branch only the font type and a size are copied. The magnification
            // fields are left untouched. A DateFontType other than 50 or 73 also leaves FontType
            // unchanged.
            if (Helper.IsOutLineFont(lineChartCDC.FontType))
            {
                if (50 == lineChartCDC.CursorInfoCDC.DateFontType)
                {
                    cursorDateAndTimeDataStruct.FontType = 50;
                }
                else if (73 == lineChartCDC.CursorInfoCDC.DateFontType)
                {
                    cursorDateAndTimeDataStruct.FontType = 73;
                }

                // The cursor's outline size is stored in its own field, not inside
                // cursorDateAndTimeDataStruct.
                m_byOTFontSize = (short)lineChartCDC.CursorInfoCDC.OutlineFontSize;

                if (50 == lineChartCDC.DateAndTimeDataInfoCDC.DateFontType)
                {
                    dateAndTimeDataStampStruct.FontType = 50;
                }
                else if (73 == lineChartCDC.DateAndTimeDataInfoCDC.DateFontType)
                {
                    dateAndTimeDataStampStruct.FontType = 73;
                }

                dateAndTimeDataStampFontType = (short)lineChartCDC.DateAndTimeDataInfoCDC.OutlineFontSize;
            }
            else
            {
                //Cursor Date
                if (1 == lineChartCDC.CursorInfoCDC.DateFontType)
                {
                    cursorDateAndTimeDataStruct.FontType = 1;
                    // Font type 1 scales by magnification. Both height and width pass through
                    // GetMagnification rather than being copied as raw values.
                    cursorDateAndTimeDataStruct.HeightMagnify = GetMagnification(lineChartCDC.CursorInfoCDC.DateHeightMagnification);
                    cursorDateAndTimeDataStruct.WidthMagnify = GetMagnification(lineChartCDC.CursorInfoCDC.DateWidthMagnification);
                }
                else if (34 == lineChartCDC.CursorInfoCDC.DateFontType)
                {
                    // Font types 34 and 66 carry no height magnification. Height is forced to 0,
                    // and the width field takes the raw DateFontWidth instead of a magnification.
                    cursorDateAndTimeDataStruct.FontType = 34;
                    cursorDateAndTimeDataStruct.HeightMagnify = 0;
                    cursorDateAndTimeDataStruct.WidthMagnify = lineChartCDC.CursorInfoCDC.DateFontWidth;
                }
                else if (66 == lineChartCDC.CursorInfoCDC.DateFontType)
                {
                    cursorDateAndTimeDataStruct.FontType = 66;
                    cursorDateAndTimeDataStruct.HeightMagnify = 0;
                    cursorDateAndTimeDataStruct.WidthMagnify = lineChartCDC.CursorInfoCDC.DateFontWidth;
                }

                //Date time
                if (1 == lineChartCDC.DateAndTimeDataInfoCDC.DateFontType)
                {
                    dateAndTimeDataStampStruct.FontType = 1;
                    dateAndTimeDataStampStruct.HeightMagnify = GetMagnification(lineChartCDC.DateAndTimeDataInfoCDC.DateHeightMagnification);
                    dateAndTimeDataStampStruct.WidthMagnify = GetMagnification(lineChartCDC.DateAndTimeDataInfoCDC.DateWidthMagnification);
                }
                else if (34 == lineChartCDC.DateAndTimeDataInfoCDC.DateFontType)
                {
                    dateAndTimeDataStampStruct.FontType = 34;
                    dateAndTimeDataStampStruct.HeightMagnify = 0;
                    dateAndTimeDataStampStruct.WidthMagnify = lineChartCDC.DateAndTimeDataInfoCDC.DateFontWidth;
                }
                else if (66 == lineChartCDC.DateAndTimeDataInfoCDC.DateFontType)
                {
                    dateAndTimeDataStampStruct.FontType = 66;
                    dateAndTimeDataStampStruct.HeightMagnify = 0;
                    dateAndTimeDataStampStruct.WidthMagnify = lineChartCDC.DateAndTimeDataInfoCDC.DateFontWidth;
                }
            }
        }

        /// <summary>
        /// The Y-axis count is cast to byte, so counts above 255 wrap.
        /// </summary>
        private void SetAdvancedDataRange(LineChartCDC lineChartCDC)
        {
            advancedDataRangeStruct.YAxisCount = (byte)lineChartCDC.AxisData.YAxisData.YAxisCount;
            advancedDataRangeStruct.ResetAction = GetCheckState(lineChartCDC.RestartChart);
        }

        private void SetDisplayDataRange(IComponent component)
        {
            // The component must be a PartObjectComponent whose partDataCDC is a LineChartCDC.
            // Otherwise the cast yields null and the property reads below fail.
            LineChartCDC lineChartCDC = ((component as PartObjectComponent).partDataCDC as LineChartCDC);
            LayerDataCDC layerDataCDC = new LayerDataCDC();
            // The image type chooses which RepresentationManager call fills layerDataCDC. One call
            // returns a new instance; the other fills the pre-made empty instance through ref.
            if (lineChartCDC.ImageType == eImageType.FLANGE_IMAGE)
            {
                layerDataCDC = RepresentationManager.Default.OnGetLayerdata(lineChartCDC);
            }
            else
            {
                RepresentationManager.Default.OnGetFlangeLayerdata(lineChartCDC, ref layerDataCDC);
            }
            // Width and height are inclusive of both end points. A start X of 10 and an end X of
            // 109 give a width of 100. The result is cast to short.
            displayDataRangeStruct.Width = (short)(lineChartCDC.ptEnd.X - lineChartCDC.ptStart.X + 1);
            displayDataRangeStruct.Height = (short)(lineChartCDC.ptEnd.Y - lineChartCDC.ptStart.Y + 1);
            if (lineChartCDC.ImageType == eImageType.FLANGE_IMAGE)
            {
                // For the flange image, both library counts are zeroed and written back into
                // layerDataCDC. This makes both copy loops below run zero times.
                displayDataRangeStruct.OffLibraryNo = 0;
                displayDataRangeStruct.OnLibraryNo = 0;
                layerDataCDC.m_byOffLibraryNo = displayDataRangeStruct.OffLibraryNo;
                layerDataCDC.m_byOnLibraryNo = displayDataRangeStruct.OnLibraryNo;
                displayDataRangeStruct.KindOFFLibrary = 0;
                displayDataRangeStruct.KindONLibrary = 0;
                displayDataRangeStruct.PartsLibraryID = 0;
            }
            else if (lineChartCDC.ImageType == eImageType.E_STANDARD_IMAGE)
            {
                // For a standard image, the library kinds are fixed at 1, and the counts and part
                // library ID come from the layer data. The loops then copy that many layers.
                displayDataRangeStruct.KindOFFLibrary = 1;
                displayDataRangeStruct.KindONLibrary = 1;
                displayDataRangeStruct.OffLibraryNo = layerDataCDC.m_byOffLibraryNo;
                displayDataRangeStruct.OnLibraryNo = layerDataCDC.m_byOnLibraryNo;
                displayDataRangeStruct.PartsLibraryID = layerDataCDC.m_nPartLibraryID;
            }
            // The loops run to the layer data's own counts, including for image types that neither
            // branch handles. Each layer array must hold at least that many entries. Items are
            // appended to whatever the two lists already contain.
            for (int i = 0; i < layerDataCDC.m_byOffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT item = layerDataCDC.m_OffLayerDataArray[i];
                m_arrOffLayerData.Add(item);
            }
            for (int j = 0; j < layerDataCDC.m_byOnLibraryNo; j++)
            {
                LayerDataCDC.LAYERDATA_STRUCT item = layerDataCDC.m_OnLayerDataArray[j];
                m_arrOnLayerData.Add(item);
            }
        }

        /// <summary>
        /// Builds one PENDATAFORCHANNEL_STRUCT for each qualifying pen in yScaleStr and adds it to
        /// the PenDataStructVTypeList of the returned Y-axis struct. It also stores a reference
        /// device in registerDeviceStruct.
        /// </summary>
        private YAXIS_STRUCT SetReferencePenLogData(YAXIS_STRUCT yAxisData, Y_SCALE_DATA_STRUCT yScaleStr, LineChartCDC lineChartCDC)
        {
            // For a log-scale chart, the scale's pen list is emptied and replaced with one pen
            // copied field by field from the Y axis's PenDeviceDataStruct. The loop below then
            // always sees exactly one pen.
            if (eLineChartType.LogScale == lineChartCDC.LineChartType)
            {
                var lstPenChannelDataStruct = new PEN_CHANNEL_DATA_STRUCT(true)
                {
                    LineColor = lineChartCDC.AxisData.YAxisData.PenDeviceDataStruct.LineColor,
                    LineSize = lineChartCDC.AxisData.YAxisData.PenDeviceDataStruct.LineSize,
                    LineType = lineChartCDC.AxisData.YAxisData.PenDeviceDataStruct.LineType,
                    LineColorDevice = lineChartCDC.AxisData.YAxisData.PenDeviceDataStruct.LineColorDevice,
                    LineSizeDevice = lineChartCDC.AxisData.YAxisData.PenDeviceDataStruct.LineSizeDevice,
                    LineTypeDevice = lineChartCDC.AxisData.YAxisData.PenDeviceDataStruct.LineTypeDevice,
                    LineColorValue = lineChartCDC.AxisData.YAxisData.PenDeviceDataStruct.LineColorValue,
                    LineSizeValue = lineChartCDC.AxisData.YAxisData.PenDeviceDataStruct.LineSizeValue,
                    LineTypeValue = lineChartCDC.AxisData.YAxisData.PenDeviceDataStruct.LineTypeValue,
                    ReferenceDevice = lineChartCDC.AxisData.YAxisData.PenDeviceDataStruct.ReferenceDevice
                };

                yScaleStr.LstPenChannelDataStruct.Clear();
                yScaleStr.LstPenChannelDataStruct.Add(lstPenChannelDataStruct);
            }

            YAXIS_STRUCT yAxisStr = yAxisData;
            if (null != yScaleStr.LstPenChannelDataStruct)
            {
                // The count is read once, before the loop starts. The loop does not add to or
                // remove from the list.
                for (int i = yScaleStr.LstPenChannelDataStruct.Count(), j = 0; j < i; j++)
                {
                    var penChannel = yScaleStr.LstPenChannelDataStruct[j];
                    // Pens whose LogNo is 0 are skipped, except on a log-scale chart, where the
                    // single replacement pen is always used.
                    if (0 != penChannel.LogNo || eLineChartType.LogScale == lineChartCDC.LineChartType)
                    {
                        // The log and data numbers are cast to byte, so values above 255 wrap.
                        PENDATAFORCHANNEL_STRUCT penDataForChannel = new PENDATAFORCHANNEL_STRUCT(true)
                        {
                            ChannelNo = (byte)penChannel.LogNo,
                            DeviceNo = (byte)penChannel.DataNo
                        };

                        DEVICE_STRUCT deviceStruct = new DEVICE_STRUCT();
                        // Colour, size and type each follow the same rule. In Constant mode the
                        // value is converted and stored in element 0 of its array. In any other
                        // mode the device is looked up and stored in the matching device field.
                        if (eMinMaxMode.Constant == penChannel.LineColorValue)
                        {
                            penDataForChannel.LineColor[0] = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(penChannel.LineColor);
                        }
                        else
                        {
                            SerializationManager.Default.GetDeviceInfo(penChannel.LineColorDevice, ref deviceStruct);
                            penDataForChannel.LineColorDevice = deviceStruct;
                        }
                        if (eMinMaxMode.Constant == penChannel.LineSizeValue)
                        {
                            penDataForChannel.LineSize[0] = (GetLineSize(penChannel.LineSize));
                        }
                        else
                        {
                            SerializationManager.Default.GetDeviceInfo(penChannel.LineSizeDevice, ref deviceStruct);
                            penDataForChannel.LineSizeDevice = deviceStruct;
                        }
                        if (eMinMaxMode.Constant == penChannel.LineTypeValue)
                        {
                            penDataForChannel.LineType[0] = (SetLineStyle(penChannel.LineType));
                        }
                        else
                        {
                            SerializationManager.Default.GetDeviceInfo(penChannel.LineTypeDevice, ref deviceStruct);
                            penDataForChannel.LineTypeDevice = deviceStruct;
                        }
                        // ChannelFlag is 1 for any trigger type other than Default. Only the
                        // Specified trigger also looks up a display device.
                        penDataForChannel.ChannelFlag = (byte)((LineChartTrigger.Default != penChannel.TriggerType) ? 1 : 0);
                        penDataForChannel.StyleType = SetLineStyleType(penChannel);
                        if (LineChartTrigger.Specified == penChannel.TriggerType)
                        {
                            SerializationManager.Default.GetDeviceInfo(penChannel.DisplayDevice, ref deviceStruct);
                            penDataForChannel.DisplayChannelDevice = deviceStruct;
                        }
                        // registerDeviceStruct is overwritten for every pen that passes the
                        // filter, so it ends up holding the reference device of the last such pen.
                        SerializationManager.Default.GetDeviceInfo(penChannel.ReferenceDevice, ref deviceStruct);
                        registerDeviceStruct = deviceStruct;

                        yAxisStr.PenDataStructVTypeList.Add(penDataForChannel);
                    }
                }
            }

            return yAxisStr;
        }

        private void SetFontInfoStructData(LineChartCDC lineChartCDC)
        {
            // The list is rebuilt from scratch, giving one entry per Y axis in index order from 0
            // to YAxisCount minus 1.
            fontInfoYStruct.Clear();

            //Y axis font information
            SCALEDATA2_STRUCT scaleData2Struct = new SCALEDATA2_STRUCT(true);
            for (int i = 0; i < lineChartCDC.AxisData.YAxisData.YAxisCount; i++)
            {
                // Floating digits are taken from the scale page only when floating point display
                // is checked. Otherwise 0 is stored.
                if (WindOINV3.CDC.eCheckState.E_CHECKED == lineChartCDC.AxisData.YAxisData.LstYScaleData[i].YScalePageStr.EDisplayFloatingPoint)
                {
                    scaleData2Struct.FloatingDigits = lineChartCDC.AxisData.YAxisData.LstYScaleData[i].YScalePageStr.FloatingDigit;
                }
                else
                {
                    scaleData2Struct.FloatingDigits = 0;
                }

                scaleData2Struct.Digits = lineChartCDC.AxisData.YAxisData.LstYScaleData[i].YScalePageStr.Digits;
                // LstYScaleData must hold at least YAxisCount entries. DicScaleFontSizeIndex must
                // hold an entry for each axis's No, which is also the key used for the outline
                // size index.
                scaleData2Struct = SetFontData(lineChartCDC.AxisData.YAxisData.LstYScaleData[i].YScalePageStr, scaleData2Struct, lineChartCDC.AxisData.YAxisData.LstYScaleData[i].No, lineChartCDC.AxisData.YAxisData.DicScaleFontSizeIndex[lineChartCDC.AxisData.YAxisData.LstYScaleData[i].No], lineChartCDC.FontType);
                scaleData2Struct.Style = GetFontStyle(lineChartCDC.AxisData.YAxisData.LstYScaleData[i].YScalePageStr.TickTextStyle);
                scaleData2Struct.ColorId = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(lineChartCDC.AxisData.YAxisData.LstYScaleData[i].YScalePageStr.TickNumberColor);
                fontInfoYStruct.Add(scaleData2Struct);
            }
        }

        /// <summary>
        /// Resolves the scale's font type from the tick font type and the chart font type, then
        /// sets the size fields that match it. It returns the updated copy.
        /// </summary>
        private SCALEDATA2_STRUCT SetFontData(YScalePageStruct scaleInfo, SCALEDATA2_STRUCT fontData, int axisNo, int fontSizeIndex, byte fontType)
        {
            SCALEDATA2_STRUCT scaleData2Struct = fontData;
            scaleData2Struct.fontType = CDC.Helper.GetChartObjectScaleFontType(scaleInfo.Tick_byFontType, fontType);
            // The outline test uses the chart's font type, not the resolved one. For outline
            // fonts, only the size index is recorded, keyed by axis number, and the magnification
            // fields keep their incoming values.
            if (CDC.Helper.IsOutLineFont(fontType))
            {
                yAxisOutlineFontSizeIndex[axisNo] = fontSizeIndex;
            }
            else if (scaleData2Struct.fontType == 1)
            {
                scaleData2Struct.HightMagnify = GetMagnification(scaleInfo.TickHeightMagnification);
                scaleData2Struct.WidthMagnify = GetMagnification(scaleInfo.TickWidthMagnification);
            }
            else if (scaleData2Struct.fontType == 34 || scaleData2Struct.fontType == 66)
            {
                // Font types 34 and 66 store height as 0 and take the tick font width as-is. Any
                // other resolved type changes no size field.
                scaleData2Struct.HightMagnify = 0;
                scaleData2Struct.WidthMagnify = scaleInfo.Tick_byFontWidth;
            }

            return scaleData2Struct;
        }

        /// <summary>
        /// Looks up devices only for Revolution and Roll charts. Each checked option fills its own
        /// device fields, and options left unchecked do not touch their fields.
        /// </summary>
        private void SetDisplaySavedDataDeviceData(LineChartCDC lineChartCDC)
        {
            if (lineChartCDC.LineChartType == eLineChartType.Revolution || lineChartCDC.LineChartType == eLineChartType.Roll)
            {
                if (eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.SetScrollNumberByDevice)
                {
                    SerializationManager.Default.GetDeviceInfo(lineChartCDC.AxisData.XAxisData.ScrollNumberDevice, ref setScrollNumberByDevice);
                }
                if (eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.DisplayFromSpecifiedDate)
                {
                    SerializationManager.Default.GetDeviceInfo(lineChartCDC.AxisData.XAxisData.DisplayFromSpecifiedDateDevice, ref displaySpecifiedDateDevice);
                    SerializationManager.Default.GetDeviceInfo(lineChartCDC.AxisData.XAxisData.StartDateDevice, ref startDateDevice);
                    // The display period and end date devices are read only inside the
                    // specified-date option. A checked period has no effect while
                    // DisplayFromSpecifiedDate is unchecked.
                    if (eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.SetDisplayPeriod)
                    {
                        SerializationManager.Default.GetDeviceInfo(lineChartCDC.AxisData.XAxisData.DisplayPeriodDevice, ref specifyDisplayingPeriodDevice);
                        SerializationManager.Default.GetDeviceInfo(lineChartCDC.AxisData.XAxisData.EndDateDevice, ref endDateDevice);
                    }
                }
                if (eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.DisplayDataAtCenter)
                {
                    SerializationManager.Default.GetDeviceInfo(lineChartCDC.AxisData.XAxisData.DisplayDataAtCenterDevice, ref displayDataAtCenterDevice);
                    SerializationManager.Default.GetDeviceInfo(lineChartCDC.AxisData.XAxisData.DateTimeAtCenterDevice, ref dateTimeAtCenterDevice);
                }
                if (eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.ControlGraphDisplay)
                {
                    SerializationManager.Default.GetDeviceInfo(lineChartCDC.AxisData.XAxisData.ControlDisplayDevice, ref usableScrollDeviceStruct);
                    SerializationManager.Default.GetDeviceInfo(lineChartCDC.AxisData.XAxisData.LeftScrollDevice, ref leftScrollDeviceStruct);
                    SerializationManager.Default.GetDeviceInfo(lineChartCDC.AxisData.XAxisData.RightScrollDevice, ref rightScrollDeviceStruct);
                }
            }
        }

        /// <summary>
        /// Returns a byte offset: the header size plus the marshalled size of each field in the
        /// order laid out before the display data. Adding, removing or resizing such a field means
        /// updating this sum.
        /// </summary>
        private int CalculateDisplayDataPointer(LineChartCDC lineChartCDC)
        {
            // Marshal.SizeOf gives the unmanaged size of each value's type. The two Dummy bytes
            // are counted one by one. The byte arrays Dummy2 and Dummy3 are counted by Length, so
            // they must be non-null.
            return (headerRangeStruct.HeaderSize +
                    Marshal.SizeOf(actionDataRangeStruct) +
                    Marshal.SizeOf(primaryDataRange1Struct.Dummy[0]) +
                    Marshal.SizeOf(primaryDataRange1Struct.Dummy[1]) +
                    Marshal.SizeOf(primaryDataRange1Struct.LayerFlg) +
                    Marshal.SizeOf(primaryDataRange1Struct.DataTypeFlag) +
                    Marshal.SizeOf(primaryDataRange1Struct.TrendType) +
                    Marshal.SizeOf(primaryDataRange1Struct.ComplexID) +
                    Marshal.SizeOf(primaryDataRange1Struct.PlateColor) +
                    Marshal.SizeOf(registerDeviceStruct) +
                    Marshal.SizeOf(primaryDataRange2Struct.ScrollSize.DeviceInfo) +
                    Marshal.SizeOf(primaryDataRange2Struct.DisplayPoint.DeviceInfo) +
                    Marshal.SizeOf(primaryDataRange2Struct.ChartPoint1X) +
                    Marshal.SizeOf(primaryDataRange2Struct.ChartPoint1Y) +
                    Marshal.SizeOf(primaryDataRange2Struct.ChartPoint2X) +
                    Marshal.SizeOf(primaryDataRange2Struct.ChartPoint2Y) +
                    Marshal.SizeOf(primaryDataRange2Struct.Dummy) +
                    Marshal.SizeOf(primaryDataRange2Struct.FlagCheckState) +
                    primaryDataRange2Struct.Dummy2.Length + //byte[] dummy2
                    Marshal.SizeOf(primaryDataRange2Struct.PasswordDisplay) +
                    primaryDataRange2Struct.Dummy3.Length + //byte[] dummy3
                    Marshal.SizeOf(usableScrollDeviceStruct) +
                    Marshal.SizeOf(leftScrollDeviceStruct) +
                    Marshal.SizeOf(rightScrollDeviceStruct) +
                    Marshal.SizeOf(scrollNumber) +
                    Marshal.SizeOf(setScrollNumberByDevice) +
                    Marshal.SizeOf(displaySpecifiedDateDevice) +
                    Marshal.SizeOf(startDateDevice) +
                    Marshal.SizeOf(specifyDisplayingPeriodDevice) +
                    Marshal.SizeOf(endDateDevice) +
                    Marshal.SizeOf(displayDataAtCenterDevice) +
                    Marshal.SizeOf(dateTimeAtCenterDevice));
        }

        /// <summary>
        /// A display point is written for Revolution and Roll charts, and a scroll size only for
        /// Roll. Device mode fills the DeviceInfo field and Constant mode fills Value[0]. Any other
        /// mode writes neither.
        /// </summary>
        private void SetDisplayPointAndScrollSizeData(LineChartCDC objLineChartCDC)
        {
            if (objLineChartCDC.LineChartType == eLineChartType.Revolution ||
                objLineChartCDC.LineChartType == eLineChartType.Roll)
            {
                if (eMinMaxMode.E_DEVICE_MINMAX == objLineChartCDC.AxisData.XAxisData.ValueDeviceMode_DisplayPoint)
                {
                    SerializationManager.Default.GetDeviceInfo(objLineChartCDC.AxisData.XAxisData.DisplayPointDevice,
                            ref this.primaryDataRange2Struct.DisplayPoint.DeviceInfo);
                }
                else if (eMinMaxMode.Constant == objLineChartCDC.AxisData.XAxisData.ValueDeviceMode_DisplayPoint)
                {
                    primaryDataRange2Struct.DisplayPoint.Value[0] = objLineChartCDC.AxisData.XAxisData.DisplayPoint;
                }
            }
            if (objLineChartCDC.LineChartType == eLineChartType.Roll)
            {
                if (eMinMaxMode.E_DEVICE_MINMAX == objLineChartCDC.AxisData.XAxisData.ValueDeviceMode_ScrollSize)
                {
                    SerializationManager.Default.GetDeviceInfo(objLineChartCDC.AxisData.XAxisData.ScrollSizeDevice,
                            ref this.primaryDataRange2Struct.ScrollSize.DeviceInfo);
                }
                else if (eMinMaxMode.Constant == objLineChartCDC.AxisData.XAxisData.ValueDeviceMode_ScrollSize)
                {
                    primaryDataRange2Struct.ScrollSize.Value[0] = objLineChartCDC.AxisData.XAxisData.ScrollSize;
                }
            }
        }

        /// <summary>
        /// The plate colour, data type flags, chart type and complex ID of the first primary data
        /// range are set here in that order.
        /// </summary>
        private void SetPrimaryDataRange1Struct(LineChartCDC lineChartCDC)
        {
            if (lineChartCDC.ImageType == eImageType.E_STANDARD_IMAGE)
            {
                primaryDataRange1Struct.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(lineChartCDC.PlateColor);
            }
            else
            {
                // Any image type other than standard gets the fixed plate colour 248 instead of a
                // lookup from the RGB colour.
                primaryDataRange1Struct.PlateColor = 248;
            }
            SetDataTypeFlagInPrimaryDataRange1(lineChartCDC);
            SetLineChartTypeInPrimaryDataRange1(lineChartCDC);
            primaryDataRange1Struct.ComplexID = (short)lineChartCDC.OFFImageID;
        }

        /// <summary>
        /// Bit 3 is set for any display point mode other than Constant, and bit 4 likewise for the
        /// scroll size mode. This happens whatever the chart type. The flag byte is copied to a
        /// local, changed and written back, so its other bits are kept.
        /// </summary>
        private void SetDataTypeFlagInPrimaryDataRange1(LineChartCDC lineChartCDC)
        {
            byte dataTypeFlag = primaryDataRange1Struct.DataTypeFlag;
            if (lineChartCDC.AxisData.XAxisData.ValueDeviceMode_DisplayPoint == eMinMaxMode.Constant)
            {
                BitOperations.SetBitAtPosition(ref dataTypeFlag, 3, false);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref dataTypeFlag, 3, true);
            }
            if (lineChartCDC.AxisData.XAxisData.ValueDeviceMode_ScrollSize == eMinMaxMode.Constant)
            {
                BitOperations.SetBitAtPosition(ref dataTypeFlag, 4, false);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref dataTypeFlag, 4, true);
            }
            primaryDataRange1Struct.DataTypeFlag = dataTypeFlag;
        }

        /// <summary>
        /// Fills two link records. The first points at this part's data. The second points just
        /// past the base part data and the trigger condition objects.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, UInt32 a_uiPartsDataPtr)
        {
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = (byte)PARTOBJ_LINK.TRIGGER; //Link Type Trigger Condition is 0x10;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = (byte)PARTOBJ_ID.TRIGGER_CHECK_ID; //TriggerCondition Symbol ID is 0x02
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = this.m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (Int16)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (Int16)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;
            // The pointer is a value parameter, so this advance affects only the second record and
            // is not seen by the caller. For example, a pointer of 1000 with a base size of 200
            // and a trigger size of 40 gives 1240 for the second record.
            a_uiPartsDataPtr += base.GetSize() + (UInt32)objTriggerConditionManagerSO.GetTriggerObjectSize();

            // The second record takes its part number from headerRangeStruct, while the first
            // takes it from m_HeaderRangeStruct. Both records cast the top-left point to Int16.
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = 48;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = 26;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = headerRangeStruct.PartNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (Int16)this.m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (Int16)this.m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
        }

        /// <summary>
        /// Works on a copy of the Y-axis struct and returns it. Bit 1 of DeviceFlag tells whether
        /// the maximum is a constant (cleared) or a device (set). A mode other than these two
        /// returns the copy unchanged.
        /// </summary>
        private YAXIS_STRUCT SetDataForMaximum(YAXIS_STRUCT yAxisStr, Y_SCALE_DATA_STRUCT yScaleStr)
        {
            var yStruct = yAxisStr;
            switch (yScaleStr.ValueDeviceMode_Max)
            {
                case eMinMaxMode.Constant:
                    BitOperations.SetBitAtPosition(ref yStruct.DeviceFlag, 1, false);
                    // Max is parsed with the invariant culture, so a decimal point is always '.'.
                    // Floating data keeps the parsed value as a float.
                    if (eDataType.FloatingData == yScaleStr.DataType)
                    {
                        yStruct.maximumStruct.MaxUnionData.FloatMaxValue[0] = (float)Convert.ToDouble(yScaleStr.Max, CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // Non-float data goes through double before being cast to UInt32, so any
                        // fractional part is truncated. A Max of 12.7 stores 12.
                        yStruct.maximumStruct.MaxUnionData.NonFloatMaxVal[0] = (UInt32)Convert.ToDouble(yScaleStr.Max, CultureInfo.InvariantCulture);
                    }
                    break;
                // In device mode, only the bit and the device info are set. The constant value
                // fields are left as they were.
                case eMinMaxMode.E_DEVICE_MINMAX:
                    BitOperations.SetBitAtPosition(ref yStruct.DeviceFlag, 1, true);
                    SerializationManager.Default.GetDeviceInfo(yScaleStr.MaxDevice, ref yStruct.maximumStruct.MaxUnionData.MaxDeviceInfo);
                    break;
            }
            return yStruct;
        }
    }
}
