/*
 * Writes a line chart screen part to a BinaryWriterEx and reports how many bytes that takes. The
 * constructor that takes a component first builds default structures, fills the on/off layer lists
 * with empty entries, and then passes the component to SetData. Write emits, in a fixed order, the
 * base part data, trigger data, header and names, several fixed blocks for the chart, X axis,
 * date/time cursor and timestamp, and then one variable-length block per Y axis. Flag bits decide
 * whether each value is written as a device reference or as literal data. The Y axis data type
 * decides whether value pairs are written as floats or as unsigned ints.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Runtime.InteropServices;
using WindOINV3.Global;
using WindOINV3.Common.HelperClasses;
using WindOINV3.TriggerConditionManager;
using WindOINV3.RepManager.RepresentationClasses;
using WindLDR.Globals;
using WindOINV3.Common;
using WindOINV3.ProjectDB;

namespace WindOINV3.Serialization.PartObjects
{
    public partial class LineChartSO : PDContact2SO
    {
        #region Fields

        private HEADERRANGE_STRUCT headerRangeStruct;
        private ACTIONDATARANGE_STRUCT actionDataRangeStruct;
        private PRIMARYDATA_RANGE1_STRUCT primaryDataRange1Struct;
        private DEVICE_STRUCT registerDeviceStruct;
        private PRIMARYDATA_RANGE2_STRUCT primaryDataRange2Struct;
        private DEVICE_STRUCT usableScrollDeviceStruct;
        private DEVICE_STRUCT rightScrollDeviceStruct;
        private DEVICE_STRUCT leftScrollDeviceStruct;
        /// <summary>
        /// Starts at 1 in InitializeStructures.
        /// </summary>
        private int scrollNumber;
        private DEVICE_STRUCT setScrollNumberByDevice;
        private DEVICE_STRUCT displaySpecifiedDateDevice;
        private DEVICE_STRUCT startDateDevice;
        private DEVICE_STRUCT specifyDisplayingPeriodDevice;
        private DEVICE_STRUCT endDateDevice;
        private DEVICE_STRUCT displayDataAtCenterDevice;
        private DEVICE_STRUCT dateTimeAtCenterDevice;
        private DISPLAYDATA_RANGE_STRUCT displayDataRangeStruct;
        private ADVANCEDATA_RANGE_STRUCT advancedDataRangeStruct;
        private DEVICE_STRUCT reportDeviceStruct;
        private SCALEDATA_STRUCT xAxisScaleDataStruct;
        private LABELDATA_STRUCT xAxisLabelDataStruct;
        /// <summary>
        /// Holds one entry per Y axis. GetSize adds up TotalByte for every entry, while Write reads
        /// only the first advancedDataRangeStruct.YAxisCount entries.
        /// </summary>
        private List<YAXIS_STRUCT> yAxesDataStructList;
        private LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct;
        /// <summary>
        /// Holds tick-label font settings for the Y axes. WriteYAxisLabelData reads entry AxisNo -
        /// 1, so axis 1 uses element 0.
        /// </summary>
        protected List<SCALEDATA2_STRUCT> fontInfoYStruct;
        private DATEANDTIMEDATA_STRUCT cursorDateAndTimeDataStruct;
        protected SCALEDATA2_STRUCT fontInfoXAxisStruct;
        private string xAxisLabelText;
        private const byte TREND_TYPE_NORMAL_DS = 0;
        private const byte TREND_TYPE_PEN_RECORDER_DS = 1;
        private const byte TREND_TYPE_DEVICE_DISPLAY_DS = 2;
        /// <summary>
        /// Maps Y axis numbers 1 to 4 to the size value that is written when that axis's tick font
        /// is an outline font. Any other axis number has no key.
        /// </summary>
        private Dictionary<int, int> yAxisOutlineFontSizeIndex;
        /// <summary>
        /// Set only by the component constructor, which builds it from the creator passed in.
        /// </summary>
        private GroupNumber.GroupNumberCreatorSO groupNumberSO;
        private DATEANDTIMEDATA_STRUCT dateAndTimeDataStampStruct;
        private Encoding xEnc = Encoding.Default;
        /// <summary>
        /// Replaced on every WriteYAxisLabelData call with the encoding for the label's font.
        /// </summary>
        private Encoding yEnc = Encoding.Default;
        /// <summary>
        /// Written as the size short in the timestamp block when its font is an outline font, in
        /// place of the two magnify bytes.
        /// </summary>
        private short dateAndTimeDataStampFontType = 16;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Builds a part with default structures only. It calls no SetData, builds no group number
        /// creator, and leaves both layer lists empty.
        /// </summary>
        public LineChartSO(ScreenCountManager screenCountManager)
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            this.InitializeStructures();
            this.ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// Gives every structure, list and the Y axis outline size map its starting value. Both
        /// constructors call this before using any field, so Write never meets a null structure
        /// from here.
        /// </summary>
        private void InitializeStructures()
        {
            this.headerRangeStruct = new HEADERRANGE_STRUCT(true);
            this.actionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
            this.primaryDataRange1Struct = new PRIMARYDATA_RANGE1_STRUCT(true);
            this.primaryDataRange2Struct = new PRIMARYDATA_RANGE2_STRUCT(true);
            this.registerDeviceStruct = new DEVICE_STRUCT(true);
            this.usableScrollDeviceStruct = new DEVICE_STRUCT(true);
            this.leftScrollDeviceStruct = new DEVICE_STRUCT(true);
            this.scrollNumber = 1;
            this.setScrollNumberByDevice = new DEVICE_STRUCT(true);
            this.displaySpecifiedDateDevice = new DEVICE_STRUCT(true);
            this.startDateDevice = new DEVICE_STRUCT(true);
            this.specifyDisplayingPeriodDevice = new DEVICE_STRUCT(true);
            this.endDateDevice = new DEVICE_STRUCT(true);
            this.displayDataAtCenterDevice = new DEVICE_STRUCT(true);
            this.dateTimeAtCenterDevice = new DEVICE_STRUCT(true);
            this.rightScrollDeviceStruct = new DEVICE_STRUCT(true);
            this.displayDataRangeStruct = new DISPLAYDATA_RANGE_STRUCT(true);
            this.advancedDataRangeStruct = new ADVANCEDATA_RANGE_STRUCT(true);
            this.reportDeviceStruct = new DEVICE_STRUCT(true);
            this.xAxisScaleDataStruct = new SCALEDATA_STRUCT(true);
            this.xAxisLabelDataStruct = new LABELDATA_STRUCT(true);
            this.yAxesDataStructList = new List<YAXIS_STRUCT>();
            this.libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT();
            this.fontInfoYStruct = new List<SCALEDATA2_STRUCT>();
            this.cursorDateAndTimeDataStruct = new DATEANDTIMEDATA_STRUCT(true);
            this.fontInfoXAxisStruct = new SCALEDATA2_STRUCT(true);
            // These layer lists start empty. The component constructor replaces them with lists
            // that already hold entries.
            this.m_arrOffLayerData = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            this.m_arrOnLayerData = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            this.xAxisLabelText = string.Empty;
            // Axes 1 to 4 all start with outline size 16. An axis number outside 1 to 4 with an
            // outline tick font would throw KeyNotFoundException in WriteYAxisLabelData.
            this.yAxisOutlineFontSizeIndex = new Dictionary<int, int>();
            this.yAxisOutlineFontSizeIndex.Add(1, 16);
            this.yAxisOutlineFontSizeIndex.Add(2, 16);
            this.yAxisOutlineFontSizeIndex.Add(3, 16);
            this.yAxisOutlineFontSizeIndex.Add(4, 16);
            this.dateAndTimeDataStampStruct = new DATEANDTIMEDATA_STRUCT(true);
        }

        /// <summary>
        /// Builds the part from a component. The order is: flag the part as a library part or not,
        /// create the group number creator, set defaults, fill the layer lists, attach the screen
        /// count manager, and finally load the component through SetData.
        /// </summary>
        public LineChartSO(Common.IComponent component, ScreenCountManager screenCountManager, GroupNumber.GroupNumberCreatorSO groupNumberCreatorSO, bool isPartLib = false) : base(component)
        {
            this.IsPartLibrary = isPartLib;
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            this.groupNumberSO = new GroupNumber.GroupNumberCreatorSO(groupNumberCreatorSO);
            this.InitializeStructures();
            this.m_arrOffLayerData = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            // Fills the off list with OffLibraryNo empty entries, and the on list below with
            // OnLibraryNo entries. These counts come from the freshly built default display data
            // range, before SetData runs. A count of 0 leaves the list empty.
            for (int index = 0; index < this.displayDataRangeStruct.OffLibraryNo; index++)
            {
                this.m_arrOffLayerData.Add(new LayerDataCDC.LAYERDATA_STRUCT());
            }

            this.m_arrOnLayerData = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for (int index = 0; index < this.displayDataRangeStruct.OnLibraryNo; index++)
            {
                this.m_arrOnLayerData.Add(new LayerDataCDC.LAYERDATA_STRUCT());
            }
            this.ScreenCountManager = screenCountManager;
            // Runs last, so it sees the default structures, the filled layer lists and the screen
            // count manager already in place.
            this.SetData(component);
        }
#endregion Constructors
     

        #region Methods

        /// <summary>
        /// Adds the byte counts of the base part, the trigger objects, the action data range's
        /// AdvancedDataPointer value, and the fixed advanced block. It then adds each Y axis block,
        /// plus the library screen group data on group screens only.
        /// </summary>
        public override uint GetSize()
        {
            uint lineChartSize = (uint)0;

            // Marshal.SizeOf on each single-byte field adds 1. Dummy1 adds its array length. The
            // report device struct, the X axis scale data and the cursor data add their own sizes
            // or stored totals. These terms follow the fields that WriteScaleDataRangeStruct and
            // WriteDateTimeCursorData emit.
            lineChartSize = (uint) (base.GetSize() + this.objTriggerConditionManagerSO.GetTriggerObjectSize() +
                                    this.actionDataRangeStruct.AdvancedDataPointer +
                                    Marshal.SizeOf(this.advancedDataRangeStruct.Dummy) +
                                    Marshal.SizeOf(this.advancedDataRangeStruct.ResetAction) +
                                    Marshal.SizeOf(this.advancedDataRangeStruct.BehaviorDisplay) +
                                    Marshal.SizeOf(this.advancedDataRangeStruct.NoOfDisplayDateAndTime) +
                                    Marshal.SizeOf(this.advancedDataRangeStruct.YAxisCount) +
                                    this.advancedDataRangeStruct.Dummy1.Length +
                                    Marshal.SizeOf(this.reportDeviceStruct) +
                                    this.xAxisScaleDataStruct.TotalByte + this.cursorDateAndTimeDataStruct.Totalbyte);

            // Each axis adds the TotalByte value stored in its structure; the axis blocks are not
            // measured here. An empty list adds nothing.
            for (int yAxisIndex = 0; yAxisIndex < this.yAxesDataStructList.Count; yAxisIndex++)
            {
                lineChartSize = lineChartSize + this.yAxesDataStructList[yAxisIndex].TotalByte;
            }

            // Compares the enum member's name with the string that GetScreenType returns. Only an
            // exact, case-sensitive match adds the group data size.
            if (string.Equals(CDC.eScreenType.GroupScreen.ToString(), GetScreenType()))
            {
                lineChartSize = lineChartSize + (uint)Marshal.SizeOf(libScreenGroupDataStruct);                
            }

            return lineChartSize;
        }

        /// <summary>
        /// Emits the whole part in one fixed sequence. A reader depends on this order, so any block
        /// moved or added changes every offset after it.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            // Base part data comes first, then trigger data, then the header range. The names and
            // all chart blocks follow these.
            base.Write(ref bw);
            this.objTriggerConditionManagerSO.WriteTriggerData(ref bw);
            this.WriteHeaderRangeData(bw);

            // The part name and comment are written between the header range and the action data
            // range.
            bw.WriteString(this.m_sPartsName);
            bw.WriteString(this.m_sComment);

            //Write Action Data Range
            this.WriteActionDataRange(bw);

            this.WritePrimaryDataRange1Struct(bw);

            // The register device sits between the two primary data ranges.
            this.WriteDeviceData(ref bw, this.registerDeviceStruct);
            
            this.WritePrimaryDataRange2Struct(bw);   
            //Write Display Data Range
            this.WriteDisplayDataRangeStruct(bw);

            //write scale data and lebel data of x axis
            this.WriteScaleDataRangeStruct(bw);
            
            this.WriteDateTimeCursorData(bw);
            this.WriteDateAndTimeStampData(bw);
            //write data of yaxis
            for(int yAxisIndex = 0; yAxisIndex < this.advancedDataRangeStruct.YAxisCount; yAxisIndex++)
            {
                // Indexing by YAxisCount requires yAxesDataStructList to hold at least that many
                // entries, otherwise this throws ArgumentOutOfRangeException. Fewer axes in
                // YAxisCount than in the list simply leaves the extra entries unwritten.
                YAXIS_STRUCT yAxis = this.yAxesDataStructList[yAxisIndex];
                bw.WriteUInt(yAxis.TotalByte);
                bw.WriteByte(yAxis.AxisNo);
                bw.WriteByte(yAxis.DataType);
                bw.WriteByte(yAxis.DeviceFlag);
                bw.WriteByte(yAxis.DataOverFlag);

                // Value pairs are floats only when bits 0, 2 and 3 of DataType are all set. For
                // example, DataType 0x0D (binary 1101) gives true, while 0x05 (binary 0101) lacks
                // bit 3 and gives false, so unsigned ints are used.
                bool bitForDataType = BitOperations.GetBitAtPosition((ushort) yAxis.DataType, 0);
                bitForDataType &= BitOperations.GetBitAtPosition((ushort) yAxis.DataType, 2);
                bitForDataType &= BitOperations.GetBitAtPosition((ushort) yAxis.DataType, 3);
                //writing minimumStruct 
                if (BitOperations.GetBitAtPosition((ushort) yAxis.DeviceFlag, 0))
                {
                    // DeviceFlag bit 0 set means the lower limit is written as a device reference
                    // instead of a value pair. With DeviceFlag 2, this branch is skipped, the
                    // literal minimum pair is written, and the maximum below goes through a
                    // device.
                    this.WriteDeviceData(ref bw, yAxis.minimumStruct.MinUnionData.MinDeviceInfo);
                }
                else
                {
                    // A literal limit is always two elements, as two floats or two unsigned ints
                    // depending on the data type bits.
                    if (bitForDataType)
                    {
                        bw.WriteFloat(yAxis.minimumStruct.MinUnionData.FloatMinValue[0]);
                        bw.WriteFloat(yAxis.minimumStruct.MinUnionData.FloatMinValue[1]);
                    }
                    else
                    {
                        bw.WriteUInt(yAxis.minimumStruct.MinUnionData.NonFloatMinVal[0]);
                        bw.WriteUInt(yAxis.minimumStruct.MinUnionData.NonFloatMinVal[1]);
                    }
                }

                //writing maximumStruct 
                if (BitOperations.GetBitAtPosition((ushort)yAxis.DeviceFlag, 1))
                {
                    // DeviceFlag bit 1 makes the same device-or-literal choice for the upper
                    // limit.
                    this.WriteDeviceData(ref bw, yAxis.maximumStruct.MaxUnionData.MaxDeviceInfo);
                }
                else
                {
                    if (bitForDataType)
                    {
                        bw.WriteFloat(yAxis.maximumStruct.MaxUnionData.FloatMaxValue[0]);
                        bw.WriteFloat(yAxis.maximumStruct.MaxUnionData.FloatMaxValue[1]);
                    }
                    else
                    {
                        bw.WriteUInt(yAxis.maximumStruct.MaxUnionData.NonFloatMaxVal[0]);
                        bw.WriteUInt(yAxis.maximumStruct.MaxUnionData.NonFloatMaxVal[1]);
                    }
                }
                // minData and maxData are written as literal pairs whatever the device flags say.
                // Only the data type bits choose between float and unsigned int here.
                if (bitForDataType)
                {
                    bw.WriteFloat(yAxis.minData.MinUnionData.FloatMinValue[0]);
                    bw.WriteFloat(yAxis.minData.MinUnionData.FloatMinValue[1]);
                    bw.WriteFloat(yAxis.maxData.MaxUnionData.FloatMaxValue[0]);
                    bw.WriteFloat(yAxis.maxData.MaxUnionData.FloatMaxValue[1]);
                }
                else
                {
                    bw.WriteUInt(yAxis.minData.MinUnionData.NonFloatMinVal[0]);
                    bw.WriteUInt(yAxis.minData.MinUnionData.NonFloatMinVal[1]);
                    bw.WriteUInt(yAxis.maxData.MaxUnionData.NonFloatMaxVal[0]);
                    bw.WriteUInt(yAxis.maxData.MaxUnionData.NonFloatMaxVal[1]);
                }
                // The log data count precedes the axis's scale block, label block and pen list.
                bw.WriteUInt(yAxis.LogDataCount);
                // The same float decision is passed on so that the scale limits use the same
                // number format as the axis limits.
                this.WriteYAxisScaleData(bw, yAxis, bitForDataType);
                this.WriteYAxisLabelData(bw, yAxis);
                this.WritePenDataList(ref bw, yAxis.PenDataStructVTypeList);
                //write Y axis name 
                bw.WriteString(yAxis.YAxisName, Encoding.UTF8, 0, false);
            }
        }
        /// <summary>
        /// Writes one record per pen channel, in list order, with no count in front. For each
        /// channel, bits of StyleType decide whether colour, line type and line size are written as
        /// device references or as literal byte arrays.
        /// </summary>
        private void WritePenDataList(ref BinaryWriterEx bw, List<PENDATAFORCHANNEL_STRUCT> PenDataStructList)
        {
            // An empty list writes nothing at all for the pens.
            for (int channelIndex = 0; channelIndex < PenDataStructList.Count; channelIndex++)
            {                
                bw.WriteByte(PenDataStructList[channelIndex].ChannelNo);
                bw.WriteByte(PenDataStructList[channelIndex].Dummy);
                bw.WriteShort(PenDataStructList[channelIndex].DeviceNo);
                // Dummy1 is written byte by byte for its full length, so its length sets the
                // record's size.
                for (int dummyIndex = 0; dummyIndex < PenDataStructList[channelIndex].Dummy1.Length; dummyIndex++)
                {
                    bw.WriteByte(PenDataStructList[channelIndex].Dummy1[dummyIndex]);
                }
                bw.WriteByte(PenDataStructList[channelIndex].ChannelFlag);
                bw.WriteByte(PenDataStructList[channelIndex].StyleType);
                // StyleType bit 0 covers colour, bit 1 covers line type and bit 2 covers line
                // size. For example, StyleType 5 (binary 101) writes the colour and size devices
                // but the literal line type bytes.
                if (BitOperations.GetBitAtPosition((ushort)PenDataStructList[channelIndex].StyleType, 0))
                {
                    this.WriteDeviceData(ref bw, PenDataStructList[channelIndex].LineColorDevice);                        
                }
                else
                {
                    for (int lineIndex = 0; lineIndex < PenDataStructList[channelIndex].LineColor.Length; lineIndex++)
                    {
                        bw.WriteByte(PenDataStructList[channelIndex].LineColor[lineIndex]);
                    }                                        
                }
                
                if (BitOperations.GetBitAtPosition((ushort)PenDataStructList[channelIndex].StyleType, 1))
                {
                    this.WriteDeviceData(ref bw, PenDataStructList[channelIndex].LineTypeDevice);
                }
                else
                {
                    for (int lineIndex = 0; lineIndex < PenDataStructList[channelIndex].LineType.Length; lineIndex++)
                    {
                        bw.WriteByte(PenDataStructList[channelIndex].LineType[lineIndex]);
                    }                  
                }

                if (BitOperations.GetBitAtPosition((ushort) PenDataStructList[channelIndex].StyleType, 2))
                {
                    this.WriteDeviceData(ref bw, PenDataStructList[channelIndex].LineSizeDevice);   
                }
                else
                {
                    for (int lineIndex = 0; lineIndex < PenDataStructList[channelIndex].LineSize.Length; lineIndex++)
                    {
                        bw.WriteByte(PenDataStructList[channelIndex].LineSize[lineIndex]);
                    }                    
                }

                // The display channel device is written for every channel, whatever StyleType
                // holds.
                this.WriteDeviceData(ref bw, PenDataStructList[channelIndex].DisplayChannelDevice);       
            }
        }

        /// <summary>
        /// Writes the advanced data range fields, the report device and then the X axis scale and
        /// label data. Its byte-sized fields, Dummy1 and the report device are the same terms that
        /// GetSize adds for this block.
        /// </summary>
        private void WriteScaleDataRangeStruct(BinaryWriterEx bw)
        {
            bw.WriteByte(this.advancedDataRangeStruct.Dummy);
            bw.WriteByte(this.advancedDataRangeStruct.ResetAction);
            bw.WriteByte(this.advancedDataRangeStruct.BehaviorDisplay);
            bw.WriteByte(this.advancedDataRangeStruct.NoOfDisplayDateAndTime);
            bw.WriteByte(this.advancedDataRangeStruct.YAxisCount);

            // Dummy1 is written for its full array length, matching the Dummy1.Length term in
            // GetSize.
            for (int dummyIndex = 0; dummyIndex < this.advancedDataRangeStruct.Dummy1.Length; dummyIndex++)
            {
                bw.WriteByte(this.advancedDataRangeStruct.Dummy1[dummyIndex]);
            }
            this.WriteDeviceData(ref bw, this.reportDeviceStruct);
            // The X axis scale data is written before the X axis label data.
            this.WriteXAxisScaleData(bw);
            this.WriteXAxisLabelData(bw);
        }

        /// <summary>
        /// Writes the date/time cursor block. It starts with its stored Totalbyte, which GetSize
        /// also uses as this block's size. It ends with three device references and a trailing int.
        /// </summary>
        private void WriteDateTimeCursorData(BinaryWriterEx bw)
        {
            bw.WriteShort(this.cursorDateAndTimeDataStruct.Totalbyte);
            bw.WriteByte(this.cursorDateAndTimeDataStruct.DisplayType);
            bw.WriteByte(this.cursorDateAndTimeDataStruct.DateFormat);
            bw.WriteByte(this.cursorDateAndTimeDataStruct.TimeFormat);
            bw.WriteByte(this.cursorDateAndTimeDataStruct.ShowDateAndTimeUnderCursor);
            bw.WriteShort(this.cursorDateAndTimeDataStruct.Dummy1);
            bw.WriteShort(this.cursorDateAndTimeDataStruct.Dummy2);
            bw.WriteShort(this.cursorDateAndTimeDataStruct.Dummy3);
            bw.WriteByte(this.cursorDateAndTimeDataStruct.TextColor);
            bw.WriteByte(this.cursorDateAndTimeDataStruct.BGTextColor);
            bw.WriteByte(this.cursorDateAndTimeDataStruct.Dummy4);
            bw.WriteByte(this.cursorDateAndTimeDataStruct.Size);
            bw.WriteByte(this.cursorDateAndTimeDataStruct.FontType);
            bw.WriteByte(this.cursorDateAndTimeDataStruct.FontStyle);
            // For an outline font, one short holding m_byOTFontSize is written in place of the
            // height and width magnify bytes.
            if (CDC.Helper.IsOutLineFont(this.cursorDateAndTimeDataStruct.FontType))
            {
                bw.WriteShort(this.m_byOTFontSize);
            }
            else
            {
                bw.WriteByte(this.cursorDateAndTimeDataStruct.HeightMagnify);
                bw.WriteByte(this.cursorDateAndTimeDataStruct.WidthMagnify);
            }
            bw.WriteByte(this.cursorDateAndTimeDataStruct.Dummy5);
            bw.WriteByte(this.cursorDateAndTimeDataStruct.Align);
            bw.WriteByte(this.cursorDateAndTimeDataStruct.Dummy6);
            bw.WriteByte(this.cursorDateAndTimeDataStruct.Dummy7);
            bw.WriteByte(this.cursorDateAndTimeDataStruct.CursorLineType);
            bw.WriteByte(this.cursorDateAndTimeDataStruct.CursorLineSize);
            bw.WriteByte(this.cursorDateAndTimeDataStruct.CursorColor);
            bw.WriteByte(this.cursorDateAndTimeDataStruct.StoreDataAndDateCheck);
            // The devices go in this order: cursor position control, data log data, date and time.
            this.WriteDeviceData(ref bw, this.cursorDateAndTimeDataStruct.CursorPositionControlDevice);
            this.WriteDeviceData(ref bw, this.cursorDateAndTimeDataStruct.DataLogDataDevice);
            this.WriteDeviceData(ref bw, this.cursorDateAndTimeDataStruct.DateAndTimeDevice);
            bw.WriteInt(this.cursorDateAndTimeDataStruct.Dummy8);
        }

        /// <summary>
        /// Writes the timestamp style block. Unlike the cursor block, it has no leading Totalbyte
        /// or format fields and no trailing devices; it starts directly at Dummy2.
        /// </summary>
        private void WriteDateAndTimeStampData(BinaryWriterEx bw)
        {
            bw.WriteShort(this.dateAndTimeDataStampStruct.Dummy2);
            bw.WriteShort(this.dateAndTimeDataStampStruct.Dummy3);
            bw.WriteByte(this.dateAndTimeDataStampStruct.TextColor);
            bw.WriteByte(this.dateAndTimeDataStampStruct.BGTextColor);
            bw.WriteByte(this.dateAndTimeDataStampStruct.Dummy4);
            bw.WriteByte(this.dateAndTimeDataStampStruct.Size);
            bw.WriteByte(this.dateAndTimeDataStampStruct.FontType);
            bw.WriteByte(this.dateAndTimeDataStampStruct.FontStyle);
            // An outline font writes the fixed short in dateAndTimeDataStampFontType (16) instead
            // of the two magnify bytes.
            if (CDC.Helper.IsOutLineFont(this.dateAndTimeDataStampStruct.FontType))
            {
                bw.WriteShort(this.dateAndTimeDataStampFontType);
            }
            else
            {
                bw.WriteByte(this.dateAndTimeDataStampStruct.HeightMagnify);
                bw.WriteByte(this.dateAndTimeDataStampStruct.WidthMagnify);
            }
            bw.WriteByte(this.dateAndTimeDataStampStruct.Dummy5);
            bw.WriteByte(this.dateAndTimeDataStampStruct.Align);
            bw.WriteByte(this.dateAndTimeDataStampStruct.Dummy6);
            bw.WriteByte(this.dateAndTimeDataStampStruct.Dummy7);
        }
        /// <summary>
        /// Writes the axis label block, then the label text in an encoding chosen from its font,
        /// then the axis's tick font settings from fontInfoYStruct.
        /// </summary>
        private void WriteYAxisLabelData(BinaryWriterEx bw, YAXIS_STRUCT yAxis)
        {
            bw.WriteShort(yAxis.yAxisLabelDataStruct.TotalByte);
            bw.WriteByte(yAxis.yAxisLabelDataStruct.DisplayPosition);
            bw.WriteByte(yAxis.yAxisLabelDataStruct.Justification);
            bw.WriteByte(yAxis.yAxisLabelDataStruct.ArrDummy[0]);
            bw.WriteByte(yAxis.yAxisLabelDataStruct.ArrDummy[1]);
            bw.WriteByte(yAxis.yAxisLabelDataStruct.ArrDummy[2]);
            bw.WriteByte(yAxis.yAxisLabelDataStruct.ArrDummy[3]);
            bw.WriteShort(yAxis.yAxisLabelDataStruct.Dummy1);
            bw.WriteShort(yAxis.yAxisLabelDataStruct.Dummy2);
            bw.WriteByte(yAxis.yAxisLabelDataStruct.LabelColor);
            bw.WriteByte(yAxis.yAxisLabelDataStruct.Dummy3);
            bw.WriteByte(yAxis.yAxisLabelDataStruct.Dummy4);
            bw.WriteByte(yAxis.yAxisLabelDataStruct.Size);
            bw.WriteByte(yAxis.yAxisLabelDataStruct.FontType);
            bw.WriteByte(yAxis.yAxisLabelDataStruct.Dummy5);
            if (CDC.Helper.IsOutLineFont(yAxis.yAxisLabelDataStruct.FontType))
            {
                // An outline label font always writes 16 as the size short, in place of Dummy6 and
                // Dummy7.
                bw.WriteShort((short)16);
            }
            else
            {
                bw.WriteByte(yAxis.yAxisLabelDataStruct.Dummy6);
                bw.WriteByte(yAxis.yAxisLabelDataStruct.Dummy7);
            }
            bw.WriteByte(yAxis.yAxisLabelDataStruct.Dummy8);
            bw.WriteByte(yAxis.yAxisLabelDataStruct.Dummy9);
            bw.WriteByte(yAxis.yAxisLabelDataStruct.Rotation);
            bw.WriteByte(yAxis.yAxisLabelDataStruct.Dummy10);
            bw.WriteByte(yAxis.yAxisLabelDataStruct.SwitchLanguage);
            bw.WriteByte(yAxis.yAxisLabelDataStruct.Dummy11);
            bw.WriteShort(yAxis.yAxisLabelDataStruct.TextID);
            // The label font type gives a language index, and that index picks the encoding name.
            // This ties the bytes of the label text to the chosen font.
            int languageIndex = CDC.Helper.GetFontIndexByFontType(yAxis.yAxisLabelDataStruct.FontType);

            this.yEnc = Encoding.GetEncoding(CDC.Helper.GetEncodingNameByLanguage(languageIndex));
            bw.WriteString(yAxis.yAxisLabelText, this.yEnc, CDC.Helper.GetFontIndexByFontType(yAxis.yAxisLabelDataStruct.FontType), false);

            // AxisNo counts from 1, so axis 1 reads fontInfoYStruct[0]. AxisNo 0, or an axis
            // beyond the list, throws.
            int index = yAxis.AxisNo - 1;
            bw.WriteShort(this.fontInfoYStruct[index].Dummy1);
            bw.WriteShort(this.fontInfoYStruct[index].Dummy2);
            bw.WriteByte(this.fontInfoYStruct[index].ColorId);
            bw.WriteByte(this.fontInfoYStruct[index].Dummy3);
            bw.WriteByte(this.fontInfoYStruct[index].Dummy4);
            bw.WriteByte(this.fontInfoYStruct[index].Size);
            bw.WriteByte(this.fontInfoYStruct[index].fontType);
            bw.WriteByte(this.fontInfoYStruct[index].Style);

            if (CDC.Helper.IsOutLineFont(this.fontInfoYStruct[index].fontType))
            {
                // The outline size is looked up by AxisNo in the size map, so only axes 1 to 4 are
                // valid on this path.
                bw.WriteShort((short)this.yAxisOutlineFontSizeIndex[yAxis.AxisNo]);
            }
            else
            {
                bw.WriteByte(this.fontInfoYStruct[index].HightMagnify);
                bw.WriteByte(this.fontInfoYStruct[index].WidthMagnify);
            }
            bw.WriteByte(this.fontInfoYStruct[index].Dummy5);
            bw.WriteByte(this.fontInfoYStruct[index].AlignText);
            bw.WriteByte(this.fontInfoYStruct[index].Rotation);
            bw.WriteByte(this.fontInfoYStruct[index].Dummy6);
            bw.WriteByte(this.fontInfoYStruct[index].FloatingDigits);
            bw.WriteByte(this.fontInfoYStruct[index].Digits);
            bw.WriteByte(this.fontInfoYStruct[index].SuppressZeros);
            bw.WriteByte(this.fontInfoYStruct[index].DateFormat);
            bw.WriteByte(this.fontInfoYStruct[index].TimeFormat);
            // ArrDummy7 is written for its full length, so its length sets where this axis block
            // ends.
            for (int dummyIndex = 0; dummyIndex < this.fontInfoYStruct[index].ArrDummy7.Length; dummyIndex++)
            {
                bw.WriteByte(this.fontInfoYStruct[index].ArrDummy7[dummyIndex]);
            }
        }
        /// <summary>
        /// Writes the axis scale block. In this block, the maximum pair comes before the minimum
        /// pair, which is the reverse of the axis limits written in Write.
        /// </summary>
        private void WriteYAxisScaleData(BinaryWriterEx bw, YAXIS_STRUCT yAxis, bool bitForDataType)
        {
            bw.WriteShort(yAxis.yAxisScaleDataStruct.TotalByte);
            bw.WriteByte(yAxis.yAxisScaleDataStruct.DisplayScale);
            bw.WriteByte(yAxis.yAxisScaleDataStruct.NoOfMajorDivision);
            bw.WriteByte(yAxis.yAxisScaleDataStruct.NoOfSubDivision);
            bw.WriteByte(yAxis.yAxisScaleDataStruct.ScaleColor);
            bw.WriteByte(yAxis.yAxisScaleDataStruct.TextSize);
            bw.WriteByte(yAxis.yAxisScaleDataStruct.RevisionNo);
            if (bitForDataType)
            {
                // Uses float or unsigned int pairs on the same data type test that Write applied
                // to the axis limits.
                bw.WriteFloat(yAxis.yAxisScaleDataStruct.MaxStruct.MaxUnionData.FloatMaxValue[0]);
                bw.WriteFloat(yAxis.yAxisScaleDataStruct.MaxStruct.MaxUnionData.FloatMaxValue[1]);
                bw.WriteFloat(yAxis.yAxisScaleDataStruct.MinStruct.MinUnionData.FloatMinValue[0]);
                bw.WriteFloat(yAxis.yAxisScaleDataStruct.MinStruct.MinUnionData.FloatMinValue[1]);
            }
            else
            {
                bw.WriteUInt(yAxis.yAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[0]);
                bw.WriteUInt(yAxis.yAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[1]);
                bw.WriteUInt(yAxis.yAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[0]);
                bw.WriteUInt(yAxis.yAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[1]);
            }
            // Grid type, grid colour and label count follow the limits, then one padding byte.
            bw.WriteByte(yAxis.yAxisScaleDataStruct.GridType);
            bw.WriteByte(yAxis.yAxisScaleDataStruct.GridColor);
            bw.WriteByte(yAxis.yAxisScaleDataStruct.NoOfLabel);
            bw.WriteByte(yAxis.yAxisScaleDataStruct.Dummy2);
        }
    }
    #endregion Methods
}
