/*
 * Moves line chart settings between a chart part's stored range structures and its LineChartCDC in
 * both directions. The private Get* helpers read the stored structures back into the CDC: they
 * decode bit flags, look up colors and rebuild pen entries. SetData goes the other way and fills
 * the header, the primary and advanced ranges, the cursor and date-stamp blocks and one Y-axis
 * record per scale. All of these helpers share state through the instance's structure fields. Some
 * steps depend on call order: the date-stamp byte count is added onto the cursor total that
 * SetDateTimeCursorData has just written. Each Y-axis byte count is read only after that axis's
 * pens are filled.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace WindOINV3.Serialization.PartObjects
{
    using System;

    using WindOINV3.Common;
    using WindOINV3.Data.DataObjects;
    using WindOINV3.ProjectDB;
    using WindOINV3.RepManager;
    using WindOINV3.RepManager.RepresentationClasses;
    using WindOINV3.Common.CDC;
    using WindOINV3.Serialization.GroupNumber;
    using CDC = WindOINV3.CDC;

    public partial class LineChartSO : PDContact2SO
    {
        #region Private Function
        /// <summary>
        /// Reads the X-axis display bit word, bits 0 to 6, into separate CDC check states and
        /// enums, then copies the division counts and the palette colors. Example: DisplayScale
        /// 0x05 has bits 0 and 2 set. That shows ticks and grid, clears the date/time stamp and
        /// label, and gives LINE grid, Outward scale and BOTTOM stamp position.
        /// </summary>
        private void GetXAxisScaleData(LineChartCDC lineChartCDC)
        {
            lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowTicksCheck = BitOperations.GetBitAtPosition((ushort)this.xAxisScaleDataStruct.DisplayScale, 0) ? CDC.eCheckState.E_CHECKED : CDC.eCheckState.E_UNCHECKED;
            lineChartCDC.ShowDateAndTimeStamp = BitOperations.GetBitAtPosition((ushort)this.xAxisScaleDataStruct.DisplayScale, 1) ? CDC.eCheckState.E_CHECKED : CDC.eCheckState.E_UNCHECKED;
            lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowGridCheck = BitOperations.GetBitAtPosition((ushort)this.xAxisScaleDataStruct.DisplayScale, 2) ? CDC.eCheckState.E_CHECKED : CDC.eCheckState.E_UNCHECKED;
            lineChartCDC.AxisData.XAxisData.XScalePageStr.GridType = BitOperations.GetBitAtPosition((ushort)this.xAxisScaleDataStruct.DisplayScale, 3) ? CDC.eGridStyle.DOT : CDC.eGridStyle.LINE;
            lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowLableCheck = BitOperations.GetBitAtPosition((ushort)this.xAxisScaleDataStruct.DisplayScale, 4) ? CDC.eCheckState.E_CHECKED : CDC.eCheckState.E_UNCHECKED;
            lineChartCDC.AxisData.XAxisData.XScalePageStr.ScaleType = BitOperations.GetBitAtPosition((ushort)this.xAxisScaleDataStruct.DisplayScale, 5) ? CDC.eScaleType.Inward : CDC.eScaleType.Outward;
            lineChartCDC.DateAndTimeDataInfoCDC.DisplayPosition = BitOperations.GetBitAtPosition((ushort)this.xAxisScaleDataStruct.DisplayScale, 6) ? CDC.eAxisDisplayPosition.ON : CDC.eAxisDisplayPosition.BOTTOM;
            // Division counts are narrowed to short, so the stored values are expected to fit that
            // range.
            lineChartCDC.AxisData.XAxisData.XScalePageStr.MajorDivisions = (short)this.xAxisScaleDataStruct.NoOfMajorDivision;
            lineChartCDC.AxisData.XAxisData.XScalePageStr.MinorDivisions = (short)this.xAxisScaleDataStruct.NoOfSubDivision;
            // The stored scale and grid colors are byte palette values; QueryRGBFromByteColorVal
            // turns them into RGB for the CDC.
            lineChartCDC.AxisData.XAxisData.XScalePageStr.TickColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.xAxisScaleDataStruct.ScaleColor);
            lineChartCDC.AxisData.XAxisData.XScalePageStr.LineType = this.GetGridType(this.xAxisScaleDataStruct.GridType);
            lineChartCDC.AxisData.XAxisData.XScalePageStr.GridColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.xAxisScaleDataStruct.GridColor);
        }

        private void GetAdvancedDataRange(LineChartCDC lineChartCDC)
        {
            // Only a ResetAction of exactly 1 counts as checked; 0 and every other value read back
            // as unchecked.
            lineChartCDC.RestartChart = 1 == this.advancedDataRangeStruct.ResetAction ? CDC.eCheckState.E_CHECKED : CDC.eCheckState.E_UNCHECKED;
            lineChartCDC.AxisData.YAxisData.YAxisCount = (int)this.advancedDataRangeStruct.YAxisCount;
        }

        /// <summary>
        /// Rebuilds pen settings for one Y axis from the stored pen entries. It branches on the
        /// stored trend type: type 2 gives a single reference pen, and any other type gives a list
        /// of logged-channel pens.
        /// </summary>
        private void GetReferencePenLogData(Y_SCALE_DATA_STRUCT yScaleStr, YAXIS_STRUCT yAxisInfo, LineChartCDC lineChartCDC)
        {
            // In reference mode only the first pen entry is read, so PenDataStructVTypeList must
            // hold at least one element or the [0] index throws.
            if (this.primaryDataRange1Struct.TrendType == 2)
            {
                PEN_CHANNEL_DATA_STRUCT penChannelDataStr = new PEN_CHANNEL_DATA_STRUCT(true);

                // The reference pen's source device comes from the register device structure and
                // is resolved as a word device, while the per-attribute devices below are resolved
                // as bit devices.
                penChannelDataStr.ReferenceDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.registerDeviceStruct, "WORD_R_RW");
                // StyleType bits 0, 1 and 2 each choose between reading color, line type or line
                // size from a device (DataValue) or using a fixed stored value (LiteralValue).
                if (BitOperations.GetBitAtPosition((ushort)yAxisInfo.PenDataStructVTypeList[0].StyleType, 0))
                {
                    penChannelDataStr.LineColorValue = CDC.eMinMaxMode.DataValue;
                    penChannelDataStr.LineColorDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(yAxisInfo.PenDataStructVTypeList[0].LineColorDevice, "BIT_R_RW");
                }
                else
                {
                    penChannelDataStr.LineColorValue = CDC.eMinMaxMode.LiteralValue;
                    penChannelDataStr.LineColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(yAxisInfo.PenDataStructVTypeList[0].LineColor[0]);
                }

                if (BitOperations.GetBitAtPosition((ushort)yAxisInfo.PenDataStructVTypeList[0].StyleType, 1))
                {
                    penChannelDataStr.LineTypeValue = CDC.eMinMaxMode.DataValue;
                    penChannelDataStr.LineTypeDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(yAxisInfo.PenDataStructVTypeList[0].LineTypeDevice, "BIT_R_RW");
                }
                else
                {
                    penChannelDataStr.LineTypeValue = CDC.eMinMaxMode.LiteralValue;
                    penChannelDataStr.LineType = this.GetLineStyle(yAxisInfo.PenDataStructVTypeList[0].LineType[0]);
                }

                if (BitOperations.GetBitAtPosition((ushort)yAxisInfo.PenDataStructVTypeList[0].StyleType, 2))
                {
                    penChannelDataStr.LineSizeValue = CDC.eMinMaxMode.DataValue;
                    penChannelDataStr.LineSizeDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(yAxisInfo.PenDataStructVTypeList[0].LineSizeDevice, "BIT_R_RW");
                }
                else
                {
                    penChannelDataStr.LineSizeValue = CDC.eMinMaxMode.LiteralValue;
                    penChannelDataStr.LineSize = this.GetLineSize(yAxisInfo.PenDataStructVTypeList[0].LineSize[0]);
                }
                // The reference pen goes on the shared Y-axis data, not into the per-scale list,
                // so the yScaleStr passed in stays unchanged in this branch.
                lineChartCDC.AxisData.YAxisData.PenDeviceDataStruct = penChannelDataStr;
            }
            else
            {
                // The list is cleared first so that reading the same axis twice does not add
                // duplicate pens.
                yScaleStr.LstPenChannelDataStruct.Clear();
                // LogDataCount sets how many entries are read, so PenDataStructVTypeList must hold
                // at least that many. A count of 0 leaves the list empty.
                for (int i = 0; i < yAxisInfo.LogDataCount; i++)
                {
                    PEN_CHANNEL_DATA_STRUCT penChannelDataStr = new PEN_CHANNEL_DATA_STRUCT(true);
                    penChannelDataStr.LogNo = (int)yAxisInfo.PenDataStructVTypeList[i].ChannelNo;
                    penChannelDataStr.DataNo = (int)yAxisInfo.PenDataStructVTypeList[i].DeviceNo;
                    // Unlike the reference branch, a set style bit just leaves the default value
                    // from the PEN_CHANNEL_DATA_STRUCT(true) constructor in place. No device is
                    // read for that attribute.
                    if (!BitOperations.GetBitAtPosition((ushort)yAxisInfo.PenDataStructVTypeList[i].StyleType, 0))
                    {
                        penChannelDataStr.LineColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(yAxisInfo.PenDataStructVTypeList[i].LineColor[0]);
                    }
                    if (!BitOperations.GetBitAtPosition((ushort)yAxisInfo.PenDataStructVTypeList[i].StyleType, 2))
                    {
                        penChannelDataStr.LineSize = this.GetLineSize(yAxisInfo.PenDataStructVTypeList[i].LineSize[0]);
                    }
                    if (!BitOperations.GetBitAtPosition((ushort)yAxisInfo.PenDataStructVTypeList[i].StyleType, 1))
                    {
                        penChannelDataStr.LineType = this.GetLineStyle(yAxisInfo.PenDataStructVTypeList[i].LineType[0]);
                    }
                    // A channel flag of 0 means Always; any other value means While On.
                    penChannelDataStr.TriggerType = yAxisInfo.PenDataStructVTypeList[i].ChannelFlag == 0 ? CDC.LineChartTrigger.NEW : CDC.LineChartTrigger.PAST;
                    // The display-control device is read for every logged pen, whatever its style
                    // bits say.
                    penChannelDataStr.DisplayDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(yAxisInfo.PenDataStructVTypeList[i].DisplayChannelDevice, "BIT_R_RW");

                    yScaleStr.LstPenChannelDataStruct.Add(penChannelDataStr);
                }
            }
        }

        /// <summary>
        /// Rebuilds layer colors for the part image from the stored display range and applies them
        /// to the label through the representation manager. partLabelCDC is passed by ref because
        /// the manager calls take it by ref and may replace it.
        /// </summary>
        private void GetDisplayDataRange(ref CDC.PartLabelCDC partLabelCDC)
        {
            LayerDataCDC layerDataCDC = new LayerDataCDC();

            // A KindOFFLibrary of 0 picks the library layer path. Any other value picks the flange
            // layer path at the end of the method.
            bool isRdFlangeLayerFlg = this.displayDataRangeStruct.KindOFFLibrary == 0;

            if (isRdFlangeLayerFlg)
            {
                ((CDC.PartImageCDC)partLabelCDC).ImageType = CDC.eImageType.LIBRARY;
            }

            layerDataCDC.m_byOffLibraryNo = this.displayDataRangeStruct.OffLibraryNo;
            layerDataCDC.m_byOnLibraryNo = this.displayDataRangeStruct.OnLibraryNo;
            layerDataCDC.m_nPartLibraryID = this.displayDataRangeStruct.PartsLibraryID;
            layerDataCDC.m_OffLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();

            // OffLibraryNo and OnLibraryNo act as entry counts, so m_arrOffLayerData and
            // m_arrOnLayerData must each hold at least that many elements. A count of 0 gives an
            // empty list.
            for (int i = 0; i < layerDataCDC.m_byOffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT tempLayer = new LayerDataCDC.LAYERDATA_STRUCT();
                tempLayer.m_byBgColor = this.m_arrOffLayerData[i].m_byBgColor;
                tempLayer.m_byFgColor = this.m_arrOffLayerData[i].m_byFgColor;
                tempLayer.m_byPattern = this.m_arrOffLayerData[i].m_byPattern;

                layerDataCDC.m_OffLayerDataArray.Add(tempLayer);
            }

            layerDataCDC.m_OnLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();

            for (int i = 0; i < layerDataCDC.m_byOnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT tempLayer = new LayerDataCDC.LAYERDATA_STRUCT();
                tempLayer.m_byBgColor = this.m_arrOnLayerData[i].m_byBgColor;
                tempLayer.m_byFgColor = this.m_arrOnLayerData[i].m_byFgColor;
                tempLayer.m_byPattern = this.m_arrOnLayerData[i].m_byPattern;

                layerDataCDC.m_OnLayerDataArray.Add(tempLayer);
            }

            // The same flag that set the image type chooses which color-mapping routine reads the
            // layer lists built above.
            if (isRdFlangeLayerFlg)
            {
                RepresentationManager.Default.OnSetColorsFromLayerdata(layerDataCDC, ref partLabelCDC);
            }
            else
            {
                RepresentationManager.Default.OnSetColorsFromFlangeLayerdata(layerDataCDC, ref partLabelCDC);
            }
        }
        #endregion

        #region Virtual function

        /// <summary>
        /// virtual function to read the data for the part object components
        /// </summary>
        /// <param name="component">component instance</param>
        public override void SetData(IComponent component)
        {
            // lineChartCDC and partDataCDC are read from the same component field. The first is
            // typed as LineChartCDC for chart-specific settings, and the second is passed by ref
            // to the base SetData.
            var lineChartCDC = ((Data.DataObjects.ShapeComponents.ShapeComponent)(component as PartObjectComponent)).partDataCDC as LineChartCDC;

            CDC.PartDataCDC partDataCDC = ((Data.DataObjects.ShapeComponents.ShapeComponent)(component as PartObjectComponent)).partDataCDC;

            // The base-class fill runs first. The trigger setup and every range filled below come
            // after it.
            this.SetData(ref partDataCDC);

            this.objTriggerConditionManagerSO.SetInputTriggerData(partDataCDC.TriggerConditionCDC, string.Empty);

            // Pre-increments the shared trend chart serial counter and stores the new value.
            // Example: a counter at 4 becomes 5 and this part gets PartNo 5, so every chart
            // serialized through the same counter gets its own number.
            this.headerRangeStruct.PartNo = (short)(++this.ScreenCountManager.TrendChartSerialNo);
            // The header size is the marshaled size of five fixed header fields plus the aligned
            // byte lengths of the part name and comment. The sum is cast to byte, so a total above
            // 255 wraps.
            this.headerRangeStruct.HeaderSize = (byte)(Marshal.SizeOf(this.headerRangeStruct.HeaderSize) +
                                                    Marshal.SizeOf(this.headerRangeStruct.PartID) +
                                                    Marshal.SizeOf(this.headerRangeStruct.PartNo) +
                                                    Marshal.SizeOf(this.headerRangeStruct.CurrentMode) +
                                                    Marshal.SizeOf(this.headerRangeStruct.RevisionNo) +
                                                    CDC.Helper.Get4nAlignedTextLength(this.m_sPartsName) +
                                                    CDC.Helper.Get4nAlignedTextLength(this.m_sComment));

            this.headerRangeStruct.CurrentMode = 1;

            // Primary Data Range1
            this.SetPrimaryDataRange1Struct(lineChartCDC);
            // Front layer is stored as 1; every other layer order is stored as 0.
            this.primaryDataRange1Struct.LayerFlg = (byte)(component.LayerOrder == CDC.LayerOrderFrontBack.FRONT_LAYER ? 1 : 0);

            // The scroll number is copied only for historical and fixed-date charts; for other
            // chart types scrollNumber keeps its earlier value.
            if (lineChartCDC.LineChartType == CDC.eLineChartType.HISTORAL ||
                                        lineChartCDC.LineChartType == CDC.eLineChartType.FIXEDDATE)
            {
                this.scrollNumber = lineChartCDC.AxisData.XAxisData.ScrollNumber;
            }

            this.SetDisplaySavedDataDeviceData(lineChartCDC);
            this.SetDisplayPointAndScrollSizeData(lineChartCDC);

            // Primary Data Range2
            this.SetPrimaryDataRange2Struct(lineChartCDC, partDataCDC);
            this.SetFontInfoStructData(lineChartCDC);
            this.SetDisplayDataRange(component);
            this.SetAdvancedDataRange(lineChartCDC);

            // The two data pointers and the group number are filled after the display and advanced
            // ranges have been set.
            this.actionDataRangeStruct.DisplayDataPointer = this.CalculateDisplayDataPointer(lineChartCDC);
            this.actionDataRangeStruct.AdvancedDataPointer = this.CalculateAdvancedDataPointer(lineChartCDC);
            this.actionDataRangeStruct.GroupNumber = this.groupNumberSO.GetGroupNumber();

            this.SetScaleAndLabelData(component);

            this.SetDateTimeCursorData(lineChartCDC);
            this.SetDateAndTimeDataStampData(lineChartCDC);

            // Y-axis records are rebuilt after the cursor and date-stamp blocks. The password
            // display value uses the first security group of the chart's display security.
            this.SetYAxesData(lineChartCDC);
            this.primaryDataRange2Struct.PasswordDisplay = (ushort)CDC.Helper.GetSecurityGroup(lineChartCDC.DisplaySecurity, 0);

            this.SetBackupDeviceDataForPartLibrary(partDataCDC);
        }

        /// <summary>
        /// Converts the chart's start and end points, stores the converted points on partDataCDC,
        /// works out the active rectangle and writes its corners into the primary data range. It
        /// then packs the X-axis option checks into flag bits.
        /// </summary>
        private void SetPrimaryDataRange2Struct(LineChartCDC lineChartCDC, CDC.PartDataCDC partDataCDC)
        {
            Point startPoint = new Point();
            Point endPoint = new Point();

            startPoint.X = lineChartCDC.ptStart.X;
            startPoint.Y = lineChartCDC.ptStart.Y;

            // GetConvertedCoordinates works on a copy passed by ref, so the conversion is stored
            // only when a new Point is assigned to partDataCDC.
            SerializationManager.Default.GetConvertedCoordinates(ref startPoint);
            partDataCDC.ptStart = new Point(startPoint.X, startPoint.Y);

            endPoint.X = lineChartCDC.ptEnd.X;
            endPoint.Y = lineChartCDC.ptEnd.Y;

            SerializationManager.Default.GetConvertedCoordinates(ref endPoint);
            partDataCDC.ptEnd = new Point(endPoint.X, endPoint.Y);

            Rectangle actBoxRect = new Rectangle();
            // A library image takes its active rectangle from OnGetActBoxRect; any other image
            // type uses the flange composite routine. Both fill actBoxRect by ref.
            if (((CDC.PartImageCDC)partDataCDC).ImageType == CDC.eImageType.LIBRARY)
            {
                RepresentationManager.Default.OnGetActBoxRect(((CDC.PartImageCDC)partDataCDC), (CDC.PartLabelCDC)partDataCDC, ref actBoxRect, false, new Rectangle());
            }
            else
            {
                RepresentationManager.Default.OnGetFlangeActBoxRectForComposite(((CDC.PartImageCDC)partDataCDC), ref actBoxRect);
            }
            // Rectangle edges are narrowed to short, so coordinates outside the short range wrap.
            this.primaryDataRange2Struct.ChartPoint1X = (short)actBoxRect.Left;
            this.primaryDataRange2Struct.ChartPoint1Y = (short)actBoxRect.Top;
            this.primaryDataRange2Struct.ChartPoint2X = (short)actBoxRect.Right;
            this.primaryDataRange2Struct.ChartPoint2Y = (short)actBoxRect.Bottom;

            // Each of bits 0 to 5 is set when its X-axis option is checked and cleared otherwise,
            // so leftover bits from an earlier fill are overwritten.
            BitOperations.SetBitAtPosition(ref this.primaryDataRange2Struct.FlagCheckState, 0, CDC.eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.ControlGraphDisplay);
            BitOperations.SetBitAtPosition(ref this.primaryDataRange2Struct.FlagCheckState, 1, CDC.eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.ShowCursor);
            BitOperations.SetBitAtPosition(ref this.primaryDataRange2Struct.FlagCheckState, 2, CDC.eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.SetScrollNumberByDevice);
            BitOperations.SetBitAtPosition(ref this.primaryDataRange2Struct.FlagCheckState, 3, CDC.eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.DisplayFromSpecifiedDate);
            BitOperations.SetBitAtPosition(ref this.primaryDataRange2Struct.FlagCheckState, 4, CDC.eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.SetDisplayPeriod);
            BitOperations.SetBitAtPosition(ref this.primaryDataRange2Struct.FlagCheckState, 5, CDC.eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.DisplayDataAtCenter);

            // The cursor option is also stored in the advanced data range through GetCheckState.
            this.advancedDataRangeStruct.NoOfDisplayDateAndTime = GetCheckState(lineChartCDC.AxisData.XAxisData.ShowCursor);

            this.libScreenGroupDataStruct.DisplayGroup = string.Equals(CDC.eScreenType.GROUP.ToString(), this.GetScreenType()) ? ((CDC.PartDataCDC)lineChartCDC).DisplaySecurityGroupID : ((CDC.PartDataCDC)lineChartCDC).DisplaySecurityGroupID; ;
        }

        /// <summary>
        /// Fills the cursor date/time block: display flags, fonts, colors, cursor line style, date
        /// and time formats, store-data flags and the three control devices.
        /// </summary>
        private void SetDateTimeCursorData(LineChartCDC lineChartCDC)
        {
            // Totalbyte starts as the marshaled size of the whole cursor structure cast to byte.
            // SetDateAndTimeDataStampData later adds the stamp size to it, so this method must run
            // first or that addition is overwritten.
            this.cursorDateAndTimeDataStruct.Totalbyte = (byte)Marshal.SizeOf(this.cursorDateAndTimeDataStruct);

            byte dataByte = 0;
            // Bit 0 holds the show-under-cursor check and bit 1 whether the cursor info is
            // displayed ON; every other bit stays 0.
            BitOperations.SetBitAtPosition(ref dataByte, 0, lineChartCDC.ShowDateAndTimeUnderCursor == CDC.eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref dataByte, 1, lineChartCDC.CursorInfoCDC.DisplayPosition == CDC.eAxisDisplayPosition.ON);
            this.cursorDateAndTimeDataStruct.ShowDateAndTimeUnderCursor = dataByte;

            this.SetAllDateTimeFontData(lineChartCDC);

            this.cursorDateAndTimeDataStruct.FontStyle = this.GetFontStyle(lineChartCDC.CursorInfoCDC.DateTextStyle);

            this.cursorDateAndTimeDataStruct.TextColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(lineChartCDC.CursorInfoCDC.TextColor);
            this.cursorDateAndTimeDataStruct.BGTextColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(lineChartCDC.CursorInfoCDC.BackGroundColor);

            this.cursorDateAndTimeDataStruct.CursorColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(lineChartCDC.CursorLineColor);
            this.cursorDateAndTimeDataStruct.CursorLineType = this.SetLineStyle(lineChartCDC.LineType);
            this.cursorDateAndTimeDataStruct.CursorLineSize = this.GetLineSize(lineChartCDC.LineSize);

            // These are the defaults passed in: date format 0 and time format 2.
            // SetAllDateFormatData keeps 2 if none of its time cases match.
            byte dateFormat = 0;
            byte timeFormat = 2;
            this.SetAllDateFormatData(lineChartCDC.CursorInfoCDC, ref dateFormat, ref timeFormat);
            this.cursorDateAndTimeDataStruct.DateFormat = dateFormat;
            this.cursorDateAndTimeDataStruct.TimeFormat = timeFormat;

            // Bits 0 and 1 of StoreDataAndDateCheck are written as true or false every time, so a
            // value from an earlier call cannot stay behind.
            if(lineChartCDC.IsDataLogDataCheck == CDC.eCheckState.E_CHECKED)
            {
                BitOperations.SetBitAtPosition(ref this.cursorDateAndTimeDataStruct.StoreDataAndDateCheck, 0, true);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref this.cursorDateAndTimeDataStruct.StoreDataAndDateCheck, 0, false);
            }

            if(lineChartCDC.IsDateAndTimeCheck == CDC.eCheckState.E_CHECKED)
            {
                BitOperations.SetBitAtPosition(ref this.cursorDateAndTimeDataStruct.StoreDataAndDateCheck, 1, true);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref this.cursorDateAndTimeDataStruct.StoreDataAndDateCheck, 1, false);
            }

            // Bits 2 and 3 come from the X-axis cursor-position and cursor-touch checks, set or
            // cleared in the same way.
            BitOperations.SetBitAtPosition(ref this.cursorDateAndTimeDataStruct.StoreDataAndDateCheck, 2, lineChartCDC.AxisData.XAxisData.SpecifyCursorDisplayPosition == CDC.eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref this.cursorDateAndTimeDataStruct.StoreDataAndDateCheck, 3, lineChartCDC.AxisData.XAxisData.CursorTouch == CDC.eCheckState.E_CHECKED);
            //set CursorPositionControlDevice
            SerializationManager.Default.GetDeviceInfo(lineChartCDC.CursorPositionControlDevice, ref this.cursorDateAndTimeDataStruct.CursorPositionControlDevice);
            //set DataLogDataDevice
            SerializationManager.Default.GetDeviceInfo(lineChartCDC.DataLogDataDevice, ref this.cursorDateAndTimeDataStruct.DataLogDataDevice);
            //set DateAndTimeDevice
            SerializationManager.Default.GetDeviceInfo(lineChartCDC.DateAndTimeDevice, ref this.cursorDateAndTimeDataStruct.DateAndTimeDevice);
        }

        /// <summary>
        /// Works out the date-stamp block's byte count, adds it to the cursor block total and sets
        /// the stamp's colors and font style. The stamp's date and time formats are stored in the
        /// X-axis font structure.
        /// </summary>
        private void SetDateAndTimeDataStampData(LineChartCDC lineChartCDC)
        {
            // The total is the sum of the marshaled sizes of the listed fields, Dummy fields
            // included, cast to short.
            this.dateAndTimeDataStampStruct.Totalbyte = (short)(Marshal.SizeOf(this.dateAndTimeDataStampStruct.Dummy2) +
                Marshal.SizeOf(this.dateAndTimeDataStampStruct.Dummy3) +
                Marshal.SizeOf(this.dateAndTimeDataStampStruct.TextColor) +
                Marshal.SizeOf(this.dateAndTimeDataStampStruct.BGTextColor) +
                Marshal.SizeOf(this.dateAndTimeDataStampStruct.Dummy4) +
                Marshal.SizeOf(this.dateAndTimeDataStampStruct.Size) +
                Marshal.SizeOf(this.dateAndTimeDataStampStruct.FontType) +
                Marshal.SizeOf(this.dateAndTimeDataStampStruct.FontStyle) +
                Marshal.SizeOf(this.dateAndTimeDataStampStruct.HeightMagnify) +
                Marshal.SizeOf(this.dateAndTimeDataStampStruct.WidthMagnify) +
                Marshal.SizeOf(this.dateAndTimeDataStampStruct.Dummy5) +
                Marshal.SizeOf(this.dateAndTimeDataStampStruct.Align) +
                Marshal.SizeOf(this.dateAndTimeDataStampStruct.Dummy6) +
                Marshal.SizeOf(this.dateAndTimeDataStampStruct.Dummy7));
            this.cursorDateAndTimeDataStruct.Totalbyte += this.dateAndTimeDataStampStruct.Totalbyte;

            this.dateAndTimeDataStampStruct.TextColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(lineChartCDC.DateAndTimeDataInfoCDC.TextColor);
            // The stamp background is always set to the transparent color constant; the CDC
            // background color is not used.
            this.dateAndTimeDataStampStruct.BGTextColor = WindOINV3.Common.Enums.ColorConstants.TRANSPARENT_COLOR_NUMBER;

            this.dateAndTimeDataStampStruct.FontStyle = this.GetFontStyle(lineChartCDC.DateAndTimeDataInfoCDC.DateTextStyle);

            byte dateFormat = 0;
            byte timeFormat = 2;
            this.SetAllDateFormatData(lineChartCDC.DateAndTimeDataInfoCDC, ref dateFormat, ref timeFormat);
            this.fontInfoXAxisStruct.DateFormat = dateFormat;
            this.fontInfoXAxisStruct.TimeFormat = timeFormat;
        }

        /// <summary>
        /// Packs the year and month choices into bits 0 and 1 of dateFormat and picks a time format
        /// code, then passes dateFormat on to SetDateFormat. A Year or Month value that is neither
        /// case leaves its bit as the caller passed it.
        /// </summary>
        private void SetAllDateFormatData(LineChartFontAndTimeDateCDC cdc, ref byte dateFormat, ref byte timeFormat)
        {
            if (cdc.Year == CDC.eYear.WINDOWS_FORMAT)
            {
                BitOperations.SetBitAtPosition(ref dateFormat, 0, false);
            }
            else if (cdc.Year == CDC.eYear.SPECIFIED_FORMAT)
            {
                BitOperations.SetBitAtPosition(ref dateFormat, 0, true);
            }
            if (cdc.Month == CDC.eMonth.WINDOWS_FORMAT)
            {
                BitOperations.SetBitAtPosition(ref dateFormat, 1, false);
            }
            else if (cdc.Month == CDC.eMonth.SPECIFIED_FORMAT)
            {
                BitOperations.SetBitAtPosition(ref dateFormat, 1, true);
            }

            // The month-date-day clock type wins over the Time setting and gives code 0. Otherwise
            // twelve-hour gives 1, twenty-four-hour 2 and clock-setup 3. Any other Time value
            // leaves timeFormat unchanged.
            if (cdc.ClockType == CDC.eClockTypeTrend.MONTH_DATE_DAY_TYPE)
            {
                timeFormat = 0;
            }
            else if (cdc.Time == CDC.eTime.TWELVE_HOUR)
            {
                timeFormat = 1;
            }
            else if (cdc.Time == CDC.eTime.TWENTYFOUR_HOUR)
            {
                timeFormat = 2;
            }
            else if (cdc.Time == CDC.eTime.CLOCK_SETUP_FORMAT)
            {
                timeFormat = 3;
            }
            this.SetDateFormat(cdc, ref dateFormat);
        }

        /// <summary>
        /// Rebuilds one Y-axis record per scale in LstYScaleData, in list order. The record list is
        /// cleared first, so an empty scale list leaves no records.
        /// </summary>
        private void SetYAxesData(LineChartCDC lineChartCDC)
        {
            this.yAxesDataStructList.Clear();

            foreach (Y_SCALE_DATA_STRUCT yScaleStr in lineChartCDC.AxisData.YAxisData.LstYScaleData)
            {
                YAXIS_STRUCT yAxisInfo = new YAXIS_STRUCT(true);
                yAxisInfo.AxisNo = (byte)yScaleStr.No;
                // Each helper returns the updated record, so its result is assigned back before
                // the next step.
                yAxisInfo = this.SetLineChartDataTypeInYAxisStruct(yScaleStr, yAxisInfo);
                yAxisInfo = this.SetDataForMinimum(yAxisInfo, yScaleStr);
                yAxisInfo = this.SetDataForMaximum(yAxisInfo, yScaleStr);

                // Bit 0 of DataOverFlag marks a minimum data-over limit. The limit string is
                // parsed with invariant culture and stored as float for FLOAT32 axes, or truncated
                // to uint for other types. Example: "12.7" is stored as 12 in the non-float slot.
                if (CDC.eCheckState.E_CHECKED == yScaleStr.MinChecked)
                {
                    BitOperations.SetBitAtPosition(ref yAxisInfo.DataOverFlag, 0, true);

                    if (CDC.eDataType.E_DT_FLOAT32 == yScaleStr.DataType)
                    {
                        yAxisInfo.minData.MinUnionData.FloatMinValue[0] = (float)Convert.ToDouble(yScaleStr.DataOverMin, CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        yAxisInfo.minData.MinUnionData.NonFloatMinVal[0] = (uint)Convert.ToDouble(yScaleStr.DataOverMin, CultureInfo.InvariantCulture);
                    }
                }
                else
                {
                    BitOperations.SetBitAtPosition(ref yAxisInfo.DataOverFlag, 0, false);
                }

                // Bit 1 does the same for the maximum limit, using the same float or uint split.
                if (CDC.eCheckState.E_CHECKED == yScaleStr.MaxChecked)
                {
                    BitOperations.SetBitAtPosition(ref yAxisInfo.DataOverFlag, 1, true);

                    if (CDC.eDataType.E_DT_FLOAT32 == yScaleStr.DataType)
                    {
                        yAxisInfo.maxData.MaxUnionData.FloatMaxValue[0] = (float)Convert.ToDouble(yScaleStr.DataOverMax, CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        yAxisInfo.maxData.MaxUnionData.NonFloatMaxVal[0] = (uint)Convert.ToDouble(yScaleStr.DataOverMax, CultureInfo.InvariantCulture);
                    }
                }
                else
                {
                    BitOperations.SetBitAtPosition(ref yAxisInfo.DataOverFlag, 1, false);
                }
                uint totalBytes = 0;
                // The record size starts from a fixed base of 44 bytes, then adds the scale block,
                // 40 bytes per pen and the aligned name length. Example: a scale block of 20 bytes
                // and 3 pens give 44 + 20 + 120 = 184 before the name.
                totalBytes = 44;

                yAxisInfo = this.SetYAxisScaleData(yAxisInfo, yScaleStr, lineChartCDC);
                totalBytes += (uint)yAxisInfo.yAxisScaleDataStruct.TotalByte;
                yAxisInfo = this.SetYAxisLabelData(yAxisInfo, yScaleStr, lineChartCDC);
                // This fills PenDataStructVTypeList with the pens that are written, so the pen byte
                // count and LogDataCount below must be read after this call.
                this.SetReferencePenLogData(yAxisInfo, yScaleStr, lineChartCDC);
                totalBytes += (uint)yAxisInfo.PenDataStructVTypeList.Count * 40;

                yAxisInfo.YAxisName = yScaleStr.Name;
                // The name is measured in UTF-8 bytes before alignment, so non-ASCII characters
                // count as more than one byte.
                totalBytes += (uint)CDC.Helper.Get4nAlignedTextLength(Encoding.UTF8.GetByteCount(yAxisInfo.YAxisName));

                // LogDataCount is taken from the final pen list, so it always matches the pen
                // bytes counted above.
                yAxisInfo.LogDataCount = (uint)yAxisInfo.PenDataStructVTypeList.Count;
                yAxisInfo.TotalByte = totalBytes;
                this.yAxesDataStructList.Add(yAxisInfo);
            }
        }
        #endregion
    }
}
