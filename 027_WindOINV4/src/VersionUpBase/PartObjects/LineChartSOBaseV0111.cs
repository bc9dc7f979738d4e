/*
 * Converts a line-chart part between a single-axis binary layout and a multi-axis layout whose
 * trailing data is a list of Y-axis records, each with its own range, scale, label, font-info
 * block and pen entries. Every read and write override compares the version captured in the
 * constructor with "1.11.0" and either hands the block to the base class or handles the multi-axis
 * layout itself. Reading runs base.ReadData and then, for newer files, ReadYAxesData. Writing runs
 * base.WriteData and then WriteYAxis, so the axis records always come after the base data. For
 * older files the writers build one axis from state kept while reading: the pen copies and the
 * data-type bit from UpdatePenData, the flag byte from SetValue, and the axis size that GetSize
 * gets from CalYAxisRang.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using WindLDR.Globals;
using System.Drawing;
using DEVCONF = WindOINV3.ProjectDB.ConfigurationDataBase;
using WindOINV3.Serialization;
using WindOINV3.Common;
using CONST = WindOINV3.Common.Enums.WNVManagerConstants;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.Enums;
using VersionCompareResult = WindOINV3.Common.Enums.WNVManagerConstants.VersionCompareResult;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Reads and writes a line-chart part in either of two file layouts, chosen by the project
    /// version captured at construction. Files older than "1.11.0" (the older single-axis layout in
    /// this codebase) are read through the base class and written out in the multi-axis layout with
    /// exactly one vertical axis. Other files are read and written in the multi-axis layout as
    /// stored.
    /// </summary>
    public class LineChartSOBaseV0111 : LineChartSOBaseV180
    {
        /// <summary>
        /// First primary block in the multi-axis layout. Newer files fill it in
        /// ReadPrimaryDataRange1Struct; for older files only XAxisDataFlag, Dummy1 and Dummy2 are
        /// used, and SetValue sets them just before the block is written.
        /// </summary>
        protected PRIMARYDATA_RANGE1_STRUCT_V0111 primaryRange1V0111;

        /// <summary>
        /// Second primary block for newer files only; the older-file branches read and write the
        /// base primaryDataRange2StructNew instead.
        /// </summary>
        protected PRIMARYDATA_RANGE2_STRUCT_V0111 primaryRange2V0111;

        /// <summary>
        /// Advanced header in the multi-axis layout; TotalYAxisNo sets how many axis records
        /// ReadYAxesData reads and WriteYAxis writes.
        /// </summary>
        protected ADVANCEDATA_RANGE_STRUCT_V0111 advancedRangeV0111;


        /// <summary>
        /// Holds two things. For newer files it is scratch storage, rebuilt for each axis inside
        /// ReadYAxesData. For older files it is the one synthesized axis: UpdatePenData fills its
        /// pen list, CalYAxisRang stores its TotalByte, and WriteYAxis writes it.
        /// </summary>
        protected YAXIS_STRUCT yStrcut;
        /// <summary>
        /// X-axis scroll number and device records, read and written in the same fixed order by
        /// both layouts.
        /// </summary>
        protected XAXIS_STRUCT xStruct;

        /// <summary>
        /// Axis records of a newer file in file order; ReadYAxesData clears and refills it on each
        /// read.
        /// </summary>
        private List<YAXIS_STRUCT> yAxesDataStructList;

        /// <summary>
        /// Font-info blocks appended by ReadYAxisLabelData, one per label read; WriteYAxis pairs
        /// entry i with axis i, so the order of entries must match the order of axes.
        /// </summary>
        protected List<PDContact2SOBase.SCALEDATA2_STRUCT> fontInfoYStruct;
        protected PENDATAFORCHANNEL_STRUCT penStruct;

        /// <summary>
        /// Used only for older files: UpdatePenData sets it, and it chooses between float and
        /// unsigned values in the older-file branch of WriteYAxis and in the scale write. It stays
        /// false if no older file has been read.
        /// </summary>
        private bool bitForDataType;

        /// <summary>
        /// Version of the project being loaded, taken once at construction; every layout branch
        /// compares it with "1.11.0".
        /// </summary>
        private string oldVersion = string.Empty;

        #region "Structure"
        // these are the subsequent structure added with newer versions.
        //------------------------------------------------------------------------------//
        //  Structure's variable information in USE
        //------------------------------------------------------------------------------//
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PRIMARYDATA_RANGE1_STRUCT_V0111
        {
            /// <summary>
            /// Sequential layout packed to one byte. Both byte-array fields stay null in a default
            /// instance, so build it with the bool constructor before any reader indexes into them.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            byte[] dummy;
            byte layerFlg;
            byte xAxisDataFlag;
            byte trendType;
            byte dummy1;
            byte dummy2;
            byte plateColor;
            public byte[] Dummy
            {
                get { return dummy; }
                set { dummy = value; }
            }
            public byte LayerFlg
            {
                get { return layerFlg; }
                set { layerFlg = value; }
            }
            public byte XAxisDataFlag
            {
                get { return xAxisDataFlag; }
                set { xAxisDataFlag = value; }
            }
            public byte TrendType
            {
                get { return trendType; }
                set { trendType = value; }
            }
            public byte Dummy1
            {
                get { return dummy1; }
                set { dummy1 = value; }
            }
            public byte Dummy2
            {
                get { return dummy2; }
                set { dummy2 = value; }
            }
            public byte PlateColor
            {
                get { return plateColor; }
                set { plateColor = value; }
            }

            /// <summary>
            /// The bool value is ignored. The constructor exists to allocate the two-byte Dummy
            /// array, because ReadPrimaryDataRange1Struct assigns Dummy[0] and Dummy[1] directly.
            /// </summary>
            public PRIMARYDATA_RANGE1_STRUCT_V0111(bool dummy)
            {
                this.dummy = new byte[2];
                layerFlg = 0;
                xAxisDataFlag = 0;
                trendType = 0;
                dummy1 = 0;
                dummy2 = 0;
                plateColor = 0;
            }
        }
        /// <summary>
        /// Second primary block of the multi-axis layout. Its field order is the order
        /// ReadPrimaryDataRange2Struct and WritePrimaryDataRange2Struct use for the bytes that
        /// follow the two four-short-or-device entries.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PRIMARYDATA_RANGE2_STRUCT_V0111
        {
            LineChartSOBase.DISP_PT_AND_SCROLL_SZ scrollSize;
            LineChartSOBase.DISP_PT_AND_SCROLL_SZ displayPoint;
            short chartPoint1X;
            short chartPoint1Y;
            short chartPoint2X;
            short chartPoint2Y;
            short dummy;
            public byte EnableScroll;
            byte dummy1;
            UInt16 passwordGroupDisplay;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            byte[] dummy2;
            public LineChartSOBase.DISP_PT_AND_SCROLL_SZ ScrollSize
            {
                get { return scrollSize; }
                set { scrollSize = value; }
            }
            public LineChartSOBase.DISP_PT_AND_SCROLL_SZ DisplayPoint
            {
                get { return displayPoint; }
                set { displayPoint = value; }
            }
            public short ChartPoint1X
            {
                get { return chartPoint1X; }
                set { chartPoint1X = value; }
            }
            public short ChartPoint1Y
            {
                get { return chartPoint1Y; }
                set { chartPoint1Y = value; }
            }
            public short ChartPoint2X
            {
                get { return chartPoint2X; }
                set { chartPoint2X = value; }
            }
            public short ChartPoint2Y
            {
                get { return chartPoint2Y; }
                set { chartPoint2Y = value; }
            }
            public short Dummy
            {
                get { return dummy; }
                set { dummy = value; }
            }
            public byte Dummy1
            {
                get { return dummy1; }
                set { dummy1 = value; }
            }
            public UInt16 PasswordGroupDisplay
            {
                get { return passwordGroupDisplay; }
                set { passwordGroupDisplay = value; }
            }
            public byte[] Dummy2
            {
                get { return dummy2; }
                set { dummy2 = value; }
            }
            /// <summary>
            /// The length of Dummy2 set here (2) is the number of padding bytes
            /// ReadPrimaryDataRange2Struct reads, because it reads Dummy2.Length bytes; the writer
            /// emits the whole array.
            /// </summary>
            public PRIMARYDATA_RANGE2_STRUCT_V0111(bool dummy)
            {
                displayPoint = new LineChartSOBase.DISP_PT_AND_SCROLL_SZ(true);
                scrollSize = new LineChartSOBase.DISP_PT_AND_SCROLL_SZ(true);
                chartPoint1X = 0;
                chartPoint1Y = 0;
                chartPoint2X = 0;
                chartPoint2Y = 0;
                this.dummy = 0;
                EnableScroll = 0;
                dummy1 = 0;
                passwordGroupDisplay = 0;
                dummy2 = new byte[2];
            }
        }

        /// <summary>
        /// X-axis settings that follow the three scroll devices in the second primary block: a
        /// 32-bit scroll number, then seven device records in field order.
        /// </summary>
        public struct XAXIS_STRUCT
        {
            int scrollNumer;
            DEVICE_STRUCT specifyDevice;
            DEVICE_STRUCT displaySpecifiedDataDevice;
            DEVICE_STRUCT startDateDevice;
            DEVICE_STRUCT specifyPeriodDevice;
            DEVICE_STRUCT endDataDevice;
            DEVICE_STRUCT jumpDate;
            DEVICE_STRUCT dateTime;
            public int ScrollNumer
            {
                get { return scrollNumer; }
                set { scrollNumer = value; }
            }
            public DEVICE_STRUCT SpecifyDevice
            {
                get { return specifyDevice; }
                set { specifyDevice = value; }
            }

            public DEVICE_STRUCT DisplaySpecifiedDataDevice
            {
                get { return displaySpecifiedDataDevice; }
                set { displaySpecifiedDataDevice = value; }
            }
            public DEVICE_STRUCT StartDateDevice
            {
                get { return startDateDevice; }
                set { startDateDevice = value; }
            }
            public DEVICE_STRUCT SpecifyPeriodDevice
            {
                get { return specifyPeriodDevice; }
                set { specifyPeriodDevice = value; }
            }

            public DEVICE_STRUCT EndDataDevice
            {
                get { return endDataDevice; }
                set { endDataDevice = value; }
            }

            public DEVICE_STRUCT JumpDate
            {
                get { return jumpDate; }
                set { jumpDate = value; }
            }

            public DEVICE_STRUCT DateTime
            {
                get { return dateTime; }
                set { dateTime = value; }
            }


            /// <summary>
            /// The scroll number starts at 1 and every device record comes from its bool
            /// constructor, so an object that never read a file still writes a complete block.
            /// </summary>
            public XAXIS_STRUCT(bool dummy)
            {
                scrollNumer = 1;
                specifyDevice = new DEVICE_STRUCT(true);
                displaySpecifiedDataDevice = new DEVICE_STRUCT(true);
                startDateDevice = new DEVICE_STRUCT(true);
                specifyPeriodDevice = new DEVICE_STRUCT(true);
                endDataDevice = new DEVICE_STRUCT(true);
                jumpDate = new DEVICE_STRUCT(true);
                dateTime = new DEVICE_STRUCT(true);
            }

        }
        /// <summary>
        /// Advanced header: five single bytes, the fifth being the axis count, then three padding
        /// bytes. Because TotalYAxisNo is a byte, a file can hold at most 255 axis records.
        /// </summary>
        public struct ADVANCEDATA_RANGE_STRUCT_V0111
        {
            private byte dummyData;
            private byte resetAction; //28
            private byte behaviorDisplay;//29
            private byte noOfDisplayDateAndTime;//30
            private byte totalYAxis;//31
            private byte[] dummy3;//32-34

            public byte DummyData
            {
                get { return dummyData; }
                set { dummyData = value; }
            }


            public byte ResetAction
            {
                get { return resetAction; }
                set { resetAction = value; }
            }
            public byte BehaviorDisplay
            {
                get { return behaviorDisplay; }
                set { behaviorDisplay = value; }
            }
            public byte NoOfDisplayDateAndTime
            {
                get { return noOfDisplayDateAndTime; }
                set { noOfDisplayDateAndTime = value; }
            }

            public byte TotalYAxisNo
            {
                get { return totalYAxis; }
                set { totalYAxis = value; }
            }
            public byte[] Dummy3
            {
                get { return dummy3; }
                set { dummy3 = value; }
            }
            /// <summary>
            /// Allocating three bytes for Dummy3 fixes both the count ReadScaleDataRangeStruct
            /// consumes and the length GetSize adds for the padding.
            /// </summary>
            public ADVANCEDATA_RANGE_STRUCT_V0111(bool dummy)
            {

                dummyData = 0;
                resetAction = 0;
                behaviorDisplay = 0;
                noOfDisplayDateAndTime = 0;
                totalYAxis = 0;
                dummy3 = new byte[3];
            }
        }

        /// <summary>
        /// One Y-axis record. It holds reference-type members (strings and the pen list), so
        /// copying the struct copies the reference to the same pen list, not the pens.
        /// </summary>
        public struct YAXIS_STRUCT
        {
            public UInt32 TotalByte; //4  //32
            public Byte AxisNo;//33
            public Byte DataType;//34
            public Byte DeviceFlag;//35
            public Byte DataOverFlag;//36 
            public LineChartSOBase.MIN_STRUCT minimumStruct;
            public LineChartSOBase.MAX_STRUCT maximumStruct;
            public LineChartSOBase.MIN_STRUCT minData;
            public LineChartSOBase.MAX_STRUCT maxData;
            public UInt32 LogDataCount;//37-40
            public LineChartSOBase.SCALEDATA_STRUCT yAxisScaleDataStruct;
            public LineChartSOBase.LABELDATA_STRUCT yAxisLabelDataStruct;
            /// <summary>
            /// Label text is encoded with the encoding picked from the label's font type, unlike
            /// YAxisName, which is always UTF-8.
            /// </summary>
            public string yAxisLabelText;
            /// <summary>
            /// When written, the number of entries must match LogDataCount, because the reader
            /// loops LogDataCount times to read pens back.
            /// </summary>
            public List<PENDATAFORCHANNEL_STRUCT> PenDataStructVTypeList;//array
            public string YAxisName;
            #region Constructor
            /// <summary>
            /// DataType 2 has bit 0 clear, so the float test in ReadYAxesData and WriteYAxis fails
            /// and the range values are handled as unsigned integers. The first word of each
            /// maximum starts at 100.
            /// </summary>
            public YAXIS_STRUCT(bool dummy)
            {
                TotalByte = 0;
                AxisNo = 0;
                DataType = 2;
                DeviceFlag = 0;
                DataOverFlag = 0;
                minimumStruct = new LineChartSOBase.MIN_STRUCT(true);
                maximumStruct = new LineChartSOBase.MAX_STRUCT(true);
                maximumStruct.MaxUnionData.NonFloatMaxVal[0] = 100;
                minData = new LineChartSOBase.MIN_STRUCT(true);
                maxData = new LineChartSOBase.MAX_STRUCT(true);
                maxData.MaxUnionData.NonFloatMaxVal[0] = 100;
                LogDataCount = 0;
                yAxisScaleDataStruct = new LineChartSOBase.SCALEDATA_STRUCT(true);
                yAxisLabelDataStruct = new LineChartSOBase.LABELDATA_STRUCT(true);
                yAxisLabelText = string.Empty;
                PenDataStructVTypeList = new List<PENDATAFORCHANNEL_STRUCT>();
                YAxisName = string.Empty;
            }
            #endregion
        }
        /// <summary>
        /// One pen of an axis. Bits 0, 1 and 2 of StyleType choose, for colour, line type and line
        /// size, whether a device record or eight raw bytes are stored.
        /// </summary>
        public struct PENDATAFORCHANNEL_STRUCT
        {
            private Byte channelNo;//36
            private Byte dummy;//38
            private short deviceNo;//39-40
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            Byte[] dummy1;//41-42
            private Byte channelFlag;//43
            private Byte styleType;//44
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            Byte[] lineColor;//45-52
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            Byte[] lineType;//53-60
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            Byte[] lineSize;//61-68
            private DEVICE_STRUCT lineColorDevice;//69-84
            private DEVICE_STRUCT lineTypeDevice;//85-100
            private DEVICE_STRUCT lineSizeDevice;//101-116
            private DEVICE_STRUCT displayChannelDevice;//117-132
            public byte ChannelNo
            {
                get { return channelNo; }
                set { channelNo = value; }
            }
            public short DeviceNo
            {
                get { return deviceNo; }
                set { deviceNo = value; }
            }
            public byte Dummy
            {
                get { return dummy; }
                set { dummy = value; }
            }
            public byte[] Dummy1
            {
                get
                {
                    return dummy1;
                }
                set
                {
                    dummy1 = value;
                }
            }
            public byte ChannelFlag
            {
                get { return channelFlag; }
                set { channelFlag = value; }
            }
            public byte StyleType
            {
                get { return styleType; }
                set { styleType = value; }
            }
            public byte[] LineColor
            {
                get { return lineColor; }
                set { lineColor = value; }
            }
            public byte[] LineType
            {
                get { return lineType; }
                set { lineType = value; }
            }
            public byte[] LineSize
            {
                get { return lineSize; }
                set { lineSize = value; }
            }
            public DEVICE_STRUCT LineColorDevice
            {
                get { return lineColorDevice; }
                set { lineColorDevice = value; }
            }
            public DEVICE_STRUCT LineTypeDevice
            {
                get { return lineTypeDevice; }
                set { lineTypeDevice = value; }
            }
            public DEVICE_STRUCT LineSizeDevice
            {
                get { return lineSizeDevice; }
                set { lineSizeDevice = value; }
            }
            public DEVICE_STRUCT DisplayChannelDevice
            {
                get { return displayChannelDevice; }
                set { displayChannelDevice = value; }
            }

            #region Constructor
            /// <summary>
            /// Every byte of the three eight-byte arrays and of Dummy1 is first set to the
            /// CONST.Null byte. Then only element 0 gets a real default: colour 0, line type
            /// ct_Line, line size 1.
            /// </summary>
            public PENDATAFORCHANNEL_STRUCT(bool dummy)
            {
                channelNo = 0;
                lineColor = new byte[8];
                for (int lineColorCount = 0; lineColorCount < lineColor.Length; lineColorCount++)
                {
                    lineColor[lineColorCount] = Convert.ToByte(CONST.Null);
                }
                lineColor[0] = 0;
                lineType = new byte[8];
                for (int lineTypeCount = 0; lineTypeCount < lineType.Length; lineTypeCount++)
                {
                    lineType[lineTypeCount] = Convert.ToByte(CONST.Null);
                }
                lineType[0] = (byte)eTrendChannelCurveType.ct_Line;
                lineSize = new byte[8];
                for (int lineSizeCount = 0; lineSizeCount < lineSize.Length; lineSizeCount++)
                {
                    lineSize[lineSizeCount] = Convert.ToByte(CONST.Null);
                }
                lineSize[0] = 1;
                deviceNo = 0;
                this.dummy = 0;
                dummy1 = new byte[2];
                for (int dummyCount = 0; dummyCount < dummy1.Length; dummyCount++)
                {
                    dummy1[dummyCount] = Convert.ToByte(CONST.Null);
                }
                channelFlag = 0;
                styleType = 0;
                lineColorDevice = new DEVICE_STRUCT(true);
                lineTypeDevice = new DEVICE_STRUCT(true);
                lineSizeDevice = new DEVICE_STRUCT(true);
                displayChannelDevice = new DEVICE_STRUCT(true);
            }
            #endregion

            /// <summary>
            /// MemberwiseClone makes a shallow copy, so the copy shares its four byte arrays with
            /// the source; writing into LineColor of one changes the other.
            /// </summary>
            public PENDATAFORCHANNEL_STRUCT(PENDATAFORCHANNEL_STRUCT penDataStruct)
            {
                this = (PENDATAFORCHANNEL_STRUCT)penDataStruct.MemberwiseClone();
            }
        }
        #endregion
        /// <summary>
        /// Returns the live list. Its elements are struct copies, so to change an axis, replace the
        /// element rather than editing a value read from it.
        /// </summary>
        public List<LineChartSOBaseV0111.YAXIS_STRUCT> YAxesDataStructList
        {
            get
            {
                return yAxesDataStructList;
            }
        }

        public LineChartSOBaseV0111()
        {
            // The version is read once here; later changes to
            // SerializationManagerBase.Default.VersionNo do not change which layout this object
            // uses.
            oldVersion = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.VersionNo;
            IniStruct();
        }

        /// <summary>
        /// Every struct is built through its bool constructor so that its byte arrays and lists
        /// exist before the readers index into them.
        /// </summary>
        private void IniStruct()
        {
            primaryRange1V0111 = new PRIMARYDATA_RANGE1_STRUCT_V0111(true);
            primaryRange2V0111 = new PRIMARYDATA_RANGE2_STRUCT_V0111(true);
            advancedRangeV0111 = new ADVANCEDATA_RANGE_STRUCT_V0111(true);
            yAxesDataStructList = new List<YAXIS_STRUCT>();
            fontInfoYStruct = new List<PDContact2SOBase.SCALEDATA2_STRUCT>();
            xStruct = new XAXIS_STRUCT(true);
            yStrcut = new YAXIS_STRUCT(true);
            penStruct = new PENDATAFORCHANNEL_STRUCT(true);
        }

        /// <summary>
        /// In files older than "1.11.0" this block has the base layout. In other files it has the
        /// 8-byte layout above, and XAxisDataFlag is kept because the next block depends on it.
        /// </summary>
        protected override void ReadPrimaryDataRange1Struct(BinaryReaderEx rw)
        {
            if (Helper.CompareVersion(oldVersion, "1.11.0") == VersionCompareResult.IsLess)
            {
                base.ReadPrimaryDataRange1Struct(rw);
                return;
            }
            // Writes into the Dummy array allocated by the struct's bool constructor in IniStruct.
            primaryRange1V0111.Dummy[0] = rw.ReadByte();
            primaryRange1V0111.Dummy[1] = rw.ReadByte();
            primaryRange1V0111.LayerFlg = rw.ReadByte();
            // Bits 3 and 4 of this flag are read by ReadPrimaryDataRange2Struct, so this block
            // must be read before the second block.
            primaryRange1V0111.XAxisDataFlag = rw.ReadByte();
            primaryRange1V0111.TrendType = rw.ReadByte();
            primaryRange1V0111.Dummy1 = rw.ReadByte();
            primaryRange1V0111.Dummy2 = rw.ReadByte();
            primaryRange1V0111.PlateColor = rw.ReadByte();
        }

        protected override void ReadPrimaryDataRange2Struct(BinaryReaderEx rw)
        {
            if (Helper.CompareVersion(oldVersion, "1.11.0") == VersionCompareResult.IsLess)
            {
                base.ReadPrimaryDataRange2Struct(rw);
                return;
            }
            // Bit 4 chooses the scroll-size form: a device record, or four shorts. For example,
            // with XAxisDataFlag 0x10 the scroll size is a device record and the display point,
            // with bit 3 clear, is four shorts.
            if (BitOperations.GetBitAtPosition(primaryRange1V0111.XAxisDataFlag, 4))
            {
                primaryRange2V0111.ScrollSize.DeviceInfo = ReadDeviceData(rw);
            }
            else
            {
                primaryRange2V0111.ScrollSize.Value[0] = rw.ReadShort();
                primaryRange2V0111.ScrollSize.Value[1] = rw.ReadShort();
                primaryRange2V0111.ScrollSize.Value[2] = rw.ReadShort();
                primaryRange2V0111.ScrollSize.Value[3] = rw.ReadShort();
            }

            // Bit 3 makes the same choice for the display point, using the same two forms.
            if (BitOperations.GetBitAtPosition(primaryRange1V0111.XAxisDataFlag, 3))
            {
                primaryRange2V0111.DisplayPoint.DeviceInfo = ReadDeviceData(rw);
            }
            else
            {
                primaryRange2V0111.DisplayPoint.Value[0] = rw.ReadShort();
                primaryRange2V0111.DisplayPoint.Value[1] = rw.ReadShort();
                primaryRange2V0111.DisplayPoint.Value[2] = rw.ReadShort();
                primaryRange2V0111.DisplayPoint.Value[3] = rw.ReadShort();
            }
            // The fields after the two switchable entries are always present, in the field order
            // of PRIMARYDATA_RANGE2_STRUCT_V0111.
            primaryRange2V0111.ChartPoint1X = rw.ReadShort();
            primaryRange2V0111.ChartPoint1Y = rw.ReadShort();
            primaryRange2V0111.ChartPoint2X = rw.ReadShort();
            primaryRange2V0111.ChartPoint2Y = rw.ReadShort();
            primaryRange2V0111.Dummy = rw.ReadShort();
            primaryRange2V0111.EnableScroll = rw.ReadByte();
            primaryRange2V0111.Dummy1 = rw.ReadByte();
            primaryRange2V0111.PasswordGroupDisplay = rw.ReadUShort();
            // Reads as many padding bytes as the array holds, which is 2 from the struct's
            // constructor.
            primaryRange2V0111.Dummy2 = rw.ReadBytes(primaryRange2V0111.Dummy2.Length);

            // The three scroll devices are base-class fields, read in the order usable, right,
            // left; both write branches keep that order.
            usableScrollDeviceStruct = ReadDeviceData(rw);
            rightScrollDeviceStruct = ReadDeviceData(rw);
            leftScrollDeviceStruct = ReadDeviceData(rw);
            xStruct.ScrollNumer = rw.ReadInt32();
            xStruct.SpecifyDevice = ReadDeviceData(rw);
            xStruct.DisplaySpecifiedDataDevice = ReadDeviceData(rw);
            xStruct.StartDateDevice = ReadDeviceData(rw);
            xStruct.SpecifyPeriodDevice = ReadDeviceData(rw);
            xStruct.EndDataDevice = ReadDeviceData(rw);
            xStruct.JumpDate = ReadDeviceData(rw);
            xStruct.DateTime = ReadDeviceData(rw);
        }

        /// <summary>
        /// For files older than "1.11.0", base.ReadData reads the whole part. For other files, the
        /// Y-axis records follow the base data and are read afterward, using the axis count read
        /// earlier by ReadScaleDataRangeStruct.
        /// </summary>
        public override void ReadData(BinaryReaderEx br)
        {
            if (Helper.CompareVersion(oldVersion, "1.11.0") == VersionCompareResult.IsLess)
            {
                base.ReadData(br);
                return;
            }
            base.ReadData(br);
            ReadYAxesData(br);
        }

        protected void ReadYAxesData(BinaryReaderEx rw)
        {
            // Clearing first means a second read replaces the axes instead of adding to them.
            yAxesDataStructList.Clear();

            // Runs TotalYAxisNo times, as set by ReadScaleDataRangeStruct; with a count of 0 no
            // axis bytes are read and the list stays empty.
            for (int i = 0; i < advancedRangeV0111.TotalYAxisNo; i++)
            {
                // A new struct for each axis gives each one its own pen list; the list stores a
                // copy of this struct at the end of the pass.
                yStrcut = new YAXIS_STRUCT(true);
                yStrcut.TotalByte = rw.ReadUInt32();
                yStrcut.AxisNo = rw.ReadByte();
                yStrcut.DataType = rw.ReadByte();
                yStrcut.DeviceFlag = rw.ReadByte();
                yStrcut.DataOverFlag = rw.ReadByte();
                // This local hides the field of the same name, so the per-axis result does not
                // change the older-file flag. It is true only when bits 0, 2 and 3 of DataType are
                // all set: 0x0D (1101b) gives float values, while the default 2 (0010b) gives
                // unsigned values.
                bool bitForDataType = BitOperations.GetBitAtPosition(yStrcut.DataType, 0);
                bitForDataType &= BitOperations.GetBitAtPosition(yStrcut.DataType, 2);
                bitForDataType &= BitOperations.GetBitAtPosition(yStrcut.DataType, 3);
                // DeviceFlag bit 0 makes the minimum a device record; otherwise two floats or two
                // unsigned values follow, depending on the data type.
                if (BitOperations.GetBitAtPosition(yStrcut.DeviceFlag, 0))
                {
                    yStrcut.minimumStruct.MinUnionData.MinDeviceInfo = base.ReadDeviceData(rw);
                }
                else if (bitForDataType)
                {
                    yStrcut.minimumStruct.MinUnionData.FloatMinValue[0] = rw.ReadSingle();
                    yStrcut.minimumStruct.MinUnionData.FloatMinValue[1] = rw.ReadSingle();
                }
                else
                {
                    yStrcut.minimumStruct.MinUnionData.NonFloatMinVal[0] = rw.ReadUInt();
                    yStrcut.minimumStruct.MinUnionData.NonFloatMinVal[1] = rw.ReadUInt();
                }

                // DeviceFlag bit 1 makes the same choice for the maximum.
                if (BitOperations.GetBitAtPosition(yStrcut.DeviceFlag, 1))
                {
                    yStrcut.maximumStruct.MaxUnionData.MaxDeviceInfo = base.ReadDeviceData(rw);
                }
                else if (bitForDataType)
                {
                    yStrcut.maximumStruct.MaxUnionData.FloatMaxValue[0] = rw.ReadSingle();
                    yStrcut.maximumStruct.MaxUnionData.FloatMaxValue[1] = rw.ReadSingle();
                }
                else
                {
                    yStrcut.maximumStruct.MaxUnionData.NonFloatMaxVal[0] = rw.ReadUInt();
                    yStrcut.maximumStruct.MaxUnionData.NonFloatMaxVal[1] = rw.ReadUInt();
                }

                // The second min/max pair has no device option; only the data type decides its
                // form.
                if (bitForDataType) //float and long 
                {
                    yStrcut.minData.MinUnionData.FloatMinValue[0] = rw.ReadSingle();
                    yStrcut.minData.MinUnionData.FloatMinValue[1] = rw.ReadSingle();
                    yStrcut.maxData.MaxUnionData.FloatMaxValue[0] = rw.ReadSingle();
                    yStrcut.maxData.MaxUnionData.FloatMaxValue[1] = rw.ReadSingle();
                }
                else
                {
                    yStrcut.minData.MinUnionData.NonFloatMinVal[0] = rw.ReadUInt();
                    yStrcut.minData.MinUnionData.NonFloatMinVal[1] = rw.ReadUInt();
                    yStrcut.maxData.MaxUnionData.NonFloatMaxVal[0] = rw.ReadUInt();
                    yStrcut.maxData.MaxUnionData.NonFloatMaxVal[1] = rw.ReadUInt();

                }

                // This count becomes the number of pen entries read below, so the value and the
                // written pen list must agree.
                yStrcut.LogDataCount = rw.ReadUInt32();
                // The scale block uses the same float-or-unsigned choice as the range values of
                // this axis.
                ReadYAxisScaleData(rw, yStrcut.yAxisScaleDataStruct, bitForDataType);
                // YAXIS_STRUCT is a value type passed by value, so the label reader returns its
                // modified copy, and that copy has to be assigned back here.
                yStrcut = ReadYAxisLabelData(yStrcut, rw);

                yStrcut.PenDataStructVTypeList.Clear();
                for (int i1 = 0; i1 < yStrcut.LogDataCount; i1++)
                {
                    // Each pen starts from the bool constructor, so its arrays exist before the
                    // raw bytes are written into them.
                    PENDATAFORCHANNEL_STRUCT penData = new PENDATAFORCHANNEL_STRUCT(true);
                    penData.ChannelNo = rw.ReadByte();
                    penData.Dummy = rw.ReadByte();
                    penData.DeviceNo = rw.ReadShort();
                    for (int i2 = 0; i2 < penData.Dummy1.Length; i2++)
                    {
                        penData.Dummy1[i2] = rw.ReadByte();
                    }
                    penData.ChannelFlag = rw.ReadByte();
                    penData.StyleType = rw.ReadByte();
                    // StyleType bits 0, 1 and 2 each switch one style between a device record and
                    // eight raw bytes; a pen with StyleType 0 stores 24 raw style bytes.
                    if (BitOperations.GetBitAtPosition(penData.StyleType, 0))
                    {
                        penData.LineColorDevice = WindOINV3.Serialization.SerializationManager.Default.ReadDeviceData(rw);
                    }
                    else
                    {
                        for (int i3 = 0; i3 < penData.LineColor.Length; i3++)
                        {
                            penData.LineColor[i3] = rw.ReadByte();
                        }
                    }
                    if (BitOperations.GetBitAtPosition(penData.StyleType, 1))
                    {
                        penData.LineTypeDevice = WindOINV3.Serialization.SerializationManager.Default.ReadDeviceData(rw);
                    }
                    else
                    {
                        for (int i4 = 0; i4 < penData.LineType.Length; i4++)
                        {
                            penData.LineType[i4] = rw.ReadByte();
                        }
                    }

                    if (BitOperations.GetBitAtPosition(penData.StyleType, 2))
                    {
                        penData.LineSizeDevice = WindOINV3.Serialization.SerializationManager.Default.ReadDeviceData(rw);
                    }
                    else
                    {
                        for (int i5 = 0; i5 < penData.LineSize.Length; i5++)
                        {
                            penData.LineSize[i5] = rw.ReadByte();
                        }
                    }
                    // The display-channel device is always present, whatever StyleType holds.
                    penData.DisplayChannelDevice = WindOINV3.Serialization.SerializationManager.Default.ReadDeviceData(rw);

                    yStrcut.PenDataStructVTypeList.Add(penData);
                }
                // The axis name always comes last in an axis record and is read as UTF-8.
                yStrcut.YAxisName = rw.ReadString(Encoding.UTF8);

                // A copy of the finished struct is stored, so later reuse of yStrcut does not
                // change the stored axis.
                yAxesDataStructList.Add(yStrcut);
            }
        }

        /// <summary>
        /// Reads one axis scale block: a size field, six single bytes, then maximum and minimum
        /// pairs as floats or unsigned values by data type, then four trailing bytes.
        /// WriteYAxisScaleData mirrors this order.
        /// </summary>
        private void ReadYAxisScaleData(BinaryReaderEx rw, LineChartSOBase.SCALEDATA_STRUCT yAxisScaleDataStruct, bool bitForDataType)
        {
            yAxisScaleDataStruct.TotalByte = rw.ReadShort();
            yAxisScaleDataStruct.DisplayScale = rw.ReadByte();
            yAxisScaleDataStruct.NoOfMajorDivision = rw.ReadByte();
            yAxisScaleDataStruct.NoOfSubDivision = rw.ReadByte();
            yAxisScaleDataStruct.ScaleColor = rw.ReadByte();
            yAxisScaleDataStruct.TextSize = rw.ReadByte();
            yAxisScaleDataStruct.RevisionNo = rw.ReadByte();
            // Order here is maximum first, then minimum, unlike the range values in ReadYAxesData,
            // which put the minimum first.
            if (bitForDataType)
            {
                yAxisScaleDataStruct.MaxStruct.MaxUnionData.FloatMaxValue[0] = rw.ReadSingle();
                yAxisScaleDataStruct.MaxStruct.MaxUnionData.FloatMaxValue[1] = rw.ReadSingle();
                yAxisScaleDataStruct.MinStruct.MinUnionData.FloatMinValue[0] = rw.ReadSingle();
                yAxisScaleDataStruct.MinStruct.MinUnionData.FloatMinValue[1] = rw.ReadSingle();
            }
            else
            {
                yAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[0] = rw.ReadUInt();
                yAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[1] = rw.ReadUInt();
                yAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[0] = rw.ReadUInt();
                yAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[1] = rw.ReadUInt();
            }
            yAxisScaleDataStruct.GridType = rw.ReadByte();
            yAxisScaleDataStruct.GridColor = rw.ReadByte();
            yAxisScaleDataStruct.NoOfLabel = rw.ReadByte();
            yAxisScaleDataStruct.Dummy2 = rw.ReadByte();
        }

        /// <summary>
        /// Reads the fixed label fields, then the label text, then one font-info block; the
        /// font-info block is stored in fontInfoYStruct instead of in the axis.
        /// </summary>
        protected virtual YAXIS_STRUCT ReadYAxisLabelData(YAXIS_STRUCT yAxis, BinaryReaderEx rw)
        {
            yAxis.yAxisLabelDataStruct.TotalByte = rw.ReadShort();
            yAxis.yAxisLabelDataStruct.DisplayPosition = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Justification = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.ArrDummy[0] = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.ArrDummy[1] = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.ArrDummy[2] = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.ArrDummy[3] = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy1 = rw.ReadShort();
            yAxis.yAxisLabelDataStruct.Dummy2 = rw.ReadShort();
            yAxis.yAxisLabelDataStruct.LabelColor = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy3 = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy4 = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Size = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.FontType = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy5 = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy6 = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy7 = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy8 = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy9 = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Rotation = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy10 = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.SwitchLanguage = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy11 = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.TextID = rw.ReadShort();

            // The encoding depends on the font type just read, so the text must be read after
            // FontType and with this encoding.
            int fontIndex = DEVCONF.Default.GetFontIndex(yAxis.yAxisLabelDataStruct.FontType, eEntityType.E_LINECHART);
            // yEnc is also used by WriteYAxisLabelData, so the label writer uses the encoding as
            // last set here.
            yEnc = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(fontIndex));

            // Decoded with the label's own encoding rather than the UTF-8 used for YAxisName.
            yAxis.yAxisLabelText = rw.ReadString(yEnc);

            // Font-info block: two shorts, sixteen single bytes and a 32-bit integer, mirrored by
            // the second half of WriteYAxisLabelData.
            PDContact2SOBase.SCALEDATA2_STRUCT yFontInfoStruct = new PDContact2SOBase.SCALEDATA2_STRUCT(true);
            yFontInfoStruct.Dummy1 = rw.ReadShort();
            yFontInfoStruct.Dummy2 = rw.ReadShort();
            yFontInfoStruct.ColorId = rw.ReadByte();
            yFontInfoStruct.Dummy3 = rw.ReadByte();
            yFontInfoStruct.Dummy4 = rw.ReadByte();
            yFontInfoStruct.Size = rw.ReadByte();
            yFontInfoStruct.FontType = rw.ReadByte();
            yFontInfoStruct.Style = rw.ReadByte();
            yFontInfoStruct.HightMagnify = rw.ReadByte();
            yFontInfoStruct.WidthMagnify = rw.ReadByte();
            yFontInfoStruct.Dummy5 = rw.ReadByte();
            yFontInfoStruct.AlignText = rw.ReadByte();
            yFontInfoStruct.Rotation = rw.ReadByte();
            yFontInfoStruct.Dummy6 = rw.ReadByte();
            yFontInfoStruct.FloatingDigits = rw.ReadByte();
            yFontInfoStruct.Digits = rw.ReadByte();
            yFontInfoStruct.SuppressZeros = rw.ReadByte();
            yFontInfoStruct.Dummy7 = rw.ReadByte();
            yFontInfoStruct.Dummy8 = rw.ReadInt32();

            // One entry is added per label read and none are removed, so WriteYAxis can find axis
            // i's block at index i after a single read.
            fontInfoYStruct.Add(yFontInfoStruct);


            return yAxis;
        }

        /// <summary>
        /// In files older than "1.11.0", after the base block is read, its pens are copied into the
        /// single-axis structure so they can be written in the axis layout. Other files read the
        /// advanced range, including TotalYAxisNo, which ReadYAxesData needs later.
        /// </summary>
        protected override void ReadScaleDataRangeStruct(BinaryReaderEx rw)
        {
            if (Helper.CompareVersion(oldVersion, "1.11.0") == VersionCompareResult.IsLess)
            {
                base.ReadScaleDataRangeStruct(rw);
                UpdatePenData();
                return;
            }

            // Newer layout: five single bytes, the fifth being the axis count, then the padding
            // bytes whose count is Dummy3.Length.
            advancedRangeV0111.DummyData = rw.ReadByte();
            advancedRangeV0111.ResetAction = rw.ReadByte();
            advancedRangeV0111.BehaviorDisplay = rw.ReadByte();
            advancedRangeV0111.NoOfDisplayDateAndTime = rw.ReadByte();
            // ReadYAxesData loops on this count once base.ReadData returns.
            advancedRangeV0111.TotalYAxisNo = rw.ReadByte();
            advancedRangeV0111.Dummy3 = rw.ReadBytes(advancedRangeV0111.Dummy3.Length);
            // The report device and the x-axis scale and label blocks come right after the header,
            // in the same order the write side uses.
            reportDeviceStruct = ReadDeviceData(rw);
            ReadXAxisScaleData(rw);
            ReadXAxisLabelData(rw);
        }

        /// <summary>
        /// Builds the single axis for an older file: one pen entry per base pen, holding the
        /// channel, device and first colour, size and line-type bytes. The other style bytes keep
        /// their constructor defaults and StyleType stays 0, so raw style bytes are written. It
        /// also works out the data-type bit used when writing.
        /// </summary>
        private void UpdatePenData()
        {
            // Loops PenNo times and indexes PenDataStructList with the same counter, so that list
            // must hold at least PenNo entries.
            for (int i = 0; i < primaryDataRange1Struct.PenNo; i++)
            {
                PENDATAFORCHANNEL_STRUCT penData = new PENDATAFORCHANNEL_STRUCT(true);
                penData.ChannelNo = PenDataStructList[i].ChannelNo;
                penData.Dummy = PenDataStructList[i].Dummy;
                penData.DeviceNo = PenDataStructList[i].DeviceNo;
                // An older pen stores one byte per style, so only element 0 of each eight-byte
                // array is copied.
                penData.LineColor[0] = PenDataStructList[i].LineColor;
                penData.LineSize[0] = PenDataStructList[i].LineSize;
                penData.LineType[0] = PenDataStructList[i].LineType;
                yStrcut.PenDataStructVTypeList.Add(penData);
            }

            // Same three-bit test as ReadYAxesData, applied to the base DataType. The result goes
            // into the field, so WriteYAxis and WriteScaleDataRangeStruct can use it later.
            bitForDataType = BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataType, 0);
            bitForDataType &= BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataType, 2);
            bitForDataType &= BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataType, 3);
        }

        /// <summary>
        /// For files older than "1.11.0", the base settings are written with the axis count forced
        /// to 1, since such a file always becomes a single-axis chart.
        /// </summary>
        protected override void WriteScaleDataRangeStruct(BinaryWriterEx bw)
        {
            if (Helper.CompareVersion(oldVersion, "1.11.0") == VersionCompareResult.IsLess)
            {
                // DummyData comes from the multi-axis header, which keeps its constructor value of
                // 0 because nothing reads it for older files. The next three bytes come from the
                // base advanced block that base.ReadScaleDataRangeStruct filled.
                bw.WriteByte(advancedRangeV0111.DummyData);
                bw.WriteByte(advancedDataRangeStruct.ResetAction);
                bw.WriteByte(advancedDataRangeStruct.BehaviorDisplay);
                bw.WriteByte(advancedDataRangeStruct.NoOfDisplayDateAndTime);
                // Storing 1 also keeps the header consistent with the single record the older-file
                // branch of WriteYAxis writes.
                advancedRangeV0111.TotalYAxisNo = 1;
                bw.WriteByte(advancedRangeV0111.TotalYAxisNo);
                bw.Write(advancedRangeV0111.Dummy3);

                WriteDeviceData(ref bw, reportDeviceStruct);
                // Uses the two-argument overload, which takes the data-type bit, unlike the
                // one-argument version below, which always writes unsigned values.
                WriteXAxisScaleData(bw, bitForDataType);
                WriteXAxisLabelData(bw);
                return;
            }
            // Newer files write back the header exactly as read, including the axis count that
            // WriteYAxis then loops on.
            bw.WriteByte(advancedRangeV0111.DummyData);
            bw.WriteByte(advancedRangeV0111.ResetAction);
            bw.WriteByte(advancedRangeV0111.BehaviorDisplay);
            bw.WriteByte(advancedRangeV0111.NoOfDisplayDateAndTime);
            bw.WriteByte(advancedRangeV0111.TotalYAxisNo);
            bw.Write(advancedRangeV0111.Dummy3);

            WriteDeviceData(ref bw, reportDeviceStruct);
            // Must match ReadXAxisScaleData, which always reads unsigned maximum and minimum
            // pairs.
            WriteXAxisScaleData(bw);
            WriteXAxisLabelData(bw);
        }

        /// <summary>
        /// Writes the x-axis scale block in the same order ReadXAxisScaleData reads it; the range
        /// values are always written as unsigned pairs, with no float option.
        /// </summary>
        protected virtual void WriteXAxisScaleData(BinaryWriterEx bw)
        {

            bw.WriteShort(xAxisScaleDataStruct.TotalByte);
            bw.WriteByte(xAxisScaleDataStruct.DisplayScale);
            bw.WriteByte(xAxisScaleDataStruct.NoOfMajorDivision);
            bw.WriteByte(xAxisScaleDataStruct.NoOfSubDivision);
            bw.WriteByte(xAxisScaleDataStruct.ScaleColor);
            bw.WriteByte(xAxisScaleDataStruct.TextSize);
            bw.WriteByte(xAxisScaleDataStruct.RevisionNo);

            bw.WriteUInt(xAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[0]);
            bw.WriteUInt(xAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[1]);
            bw.WriteUInt(xAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[0]);
            bw.WriteUInt(xAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[1]);


            bw.WriteByte(xAxisScaleDataStruct.GridType);
            bw.WriteByte(xAxisScaleDataStruct.GridColor);
            bw.WriteByte(xAxisScaleDataStruct.NoOfLabel);
            bw.WriteByte(xAxisScaleDataStruct.Dummy2);
        }

        /// <summary>
        /// Writes the Y-axis records after base.WriteData. Older files get one axis put together
        /// from base fields; newer files get TotalYAxisNo records from yAxesDataStructList, in list
        /// order.
        /// </summary>
        protected virtual void WriteYAxis(BinaryWriterEx bw)
        {
            if (Helper.CompareVersion(oldVersion, "1.11.0") == VersionCompareResult.IsLess)
            {
                // TotalByte is whatever CalYAxisRang last stored, and GetSize refreshes it; if
                // GetSize has not run, the constructor's 0 is written.
                bw.WriteUInt(yStrcut.TotalByte);
                // An older file always becomes axis 1.
                yStrcut.AxisNo = 1;
                bw.WriteByte(yStrcut.AxisNo);

                // The base DataType is written unchanged, so the float bit computed by
                // UpdatePenData from the same byte matches the form written below.
                bw.WriteByte(primaryDataRange1Struct.DataType);
                // Bits 0 and 1 of the base DataTypeFlag mark the minimum and maximum as device
                // records. They move into bits 0 and 1 of the new DeviceFlag, which is what
                // ReadYAxesData tests.
                bool bitPrimary = BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataTypeFlag, 0);
                bool bitSet = BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataTypeFlag, 1);
                bool bitOvrPrimary = BitOperations.GetBitAtPosition(advancedDataRangeStruct.SetMaxMinRptBlink, 0);
                bool bitOvrSet = BitOperations.GetBitAtPosition(advancedDataRangeStruct.SetMaxMinRptBlink, 1);
                // The byte is built from zero, so only bits 0 and 1 can be set; for example, if
                // only the minimum is a device, DeviceFlag is 0x01.
                byte BPGsetFlag = 0;
                BitOperations.SetBitAtPosition(ref BPGsetFlag, 0, bitPrimary);
                BitOperations.SetBitAtPosition(ref BPGsetFlag, 1, bitSet);
                yStrcut.DeviceFlag = BPGsetFlag;
                bw.WriteByte(yStrcut.DeviceFlag);
                // Reset before building the over-range flag, so no bits from DeviceFlag carry into
                // it.
                BPGsetFlag = 0;
                BitOperations.SetBitAtPosition(ref BPGsetFlag, 0, bitOvrPrimary);
                BitOperations.SetBitAtPosition(ref BPGsetFlag, 1, bitOvrSet);
                yStrcut.DataOverFlag = BPGsetFlag;
                bw.WriteByte(yStrcut.DataOverFlag);
                // The order written here is device-or-value minimum, device-or-value maximum, then
                // the value-only pair; it matches the read order in ReadYAxesData.
                if (bitPrimary)
                {
                    WriteDeviceData(ref bw, primaryDataRange2StructNew.MinimumStruct.MinUnionData.MinDeviceInfo);
                }
                else
                {
                    if (bitForDataType)
                    {
                        bw.WriteFloat(primaryDataRange2StructNew.MinimumStruct.MinUnionData.FloatMinValue[0]);
                        bw.WriteFloat(primaryDataRange2StructNew.MinimumStruct.MinUnionData.FloatMinValue[1]);
                    }
                    else
                    {
                        bw.WriteUInt(primaryDataRange2StructNew.MinimumStruct.MinUnionData.NonFloatMinVal[0]);
                        bw.WriteUInt(primaryDataRange2StructNew.MinimumStruct.MinUnionData.NonFloatMinVal[1]);
                    }
                }

                if (bitSet)
                {
                    WriteDeviceData(ref bw, primaryDataRange2StructNew.MaximumStruct.MaxUnionData.MaxDeviceInfo);
                }
                else
                {
                    if (bitForDataType)
                    {
                        bw.WriteFloat(primaryDataRange2StructNew.MaximumStruct.MaxUnionData.FloatMaxValue[0]);
                        bw.WriteFloat(primaryDataRange2StructNew.MaximumStruct.MaxUnionData.FloatMaxValue[1]);
                    }
                    else
                    {
                        bw.WriteUInt(primaryDataRange2StructNew.MaximumStruct.MaxUnionData.NonFloatMaxVal[0]);
                        bw.WriteUInt(primaryDataRange2StructNew.MaximumStruct.MaxUnionData.NonFloatMaxVal[1]);
                    }
                }
                // The second min/max pair comes from the base advanced block and has no device
                // form.
                if (bitForDataType)
                {
                    bw.WriteFloat(advancedDataRangeStruct.MinData.MinUnionData.FloatMinValue[0]);
                    bw.WriteFloat(advancedDataRangeStruct.MinData.MinUnionData.FloatMinValue[1]);
                    bw.WriteFloat(advancedDataRangeStruct.MaxData.MaxUnionData.FloatMaxValue[0]);
                    bw.WriteFloat(advancedDataRangeStruct.MaxData.MaxUnionData.FloatMaxValue[1]);
                }
                else
                {
                    bw.WriteUInt(advancedDataRangeStruct.MinData.MinUnionData.NonFloatMinVal[0]);
                    bw.WriteUInt(advancedDataRangeStruct.MinData.MinUnionData.NonFloatMinVal[1]);
                    bw.WriteUInt(advancedDataRangeStruct.MaxData.MaxUnionData.NonFloatMaxVal[0]);
                    bw.WriteUInt(advancedDataRangeStruct.MaxData.MaxUnionData.NonFloatMaxVal[1]);
                }
                // The base PenNo is written as the log count; UpdatePenData added exactly PenNo
                // pens to the list written below, so on reading back the count matches.
                bw.WriteUInt((UInt32)primaryDataRange1Struct.PenNo);
                // These overloads write the base y-axis scale and label blocks for the synthesized
                // axis.
                WriteYAxisScaleData(bw, bitForDataType);
                WriteYAxisLabelData(bw);
                // Writes the pen copies made by UpdatePenData in the multi-axis pen format.
                WritePenDataList(ref bw, yStrcut.PenDataStructVTypeList);
                // The name keeps its constructor value, an empty string, since older files supply
                // none.
                bw.WriteString(yStrcut.YAxisName, Encoding.UTF8, 0, false);

                return;
            }

            // Each index must exist in both yAxesDataStructList and fontInfoYStruct; a count
            // larger than either list throws ArgumentOutOfRangeException.
            for (int i = 0; i < advancedRangeV0111.TotalYAxisNo; i++)
            {
                YAXIS_STRUCT yStruct = yAxesDataStructList[i];

                bw.WriteUInt(yStruct.TotalByte);
                bw.WriteByte(yStruct.AxisNo);
                bw.WriteByte(yStruct.DataType);
                bw.WriteByte(yStruct.DeviceFlag);
                bw.WriteByte(yStruct.DataOverFlag);
                // Works out the float bit again from this axis's own DataType; this local hides
                // the older-file field.
                bool bitForDataType = BitOperations.GetBitAtPosition(yStruct.DataType, 0);
                bitForDataType &= BitOperations.GetBitAtPosition(yStruct.DataType, 2);
                bitForDataType &= BitOperations.GetBitAtPosition(yStruct.DataType, 3);
                if (BitOperations.GetBitAtPosition(yStruct.DeviceFlag, 0))
                {
                    WriteDeviceData(ref bw, yStruct.minimumStruct.MinUnionData.MinDeviceInfo);
                }
                else if (bitForDataType)
                {
                    bw.WriteFloat(yStruct.minimumStruct.MinUnionData.FloatMinValue[0]);
                    bw.WriteFloat(yStruct.minimumStruct.MinUnionData.FloatMinValue[1]);
                }
                else
                {
                    bw.WriteUInt(yStruct.minimumStruct.MinUnionData.NonFloatMinVal[0]);
                    bw.WriteUInt(yStruct.minimumStruct.MinUnionData.NonFloatMinVal[1]);
                }

                if (BitOperations.GetBitAtPosition(yStruct.DeviceFlag, 1))
                {
                    WriteDeviceData(ref bw, yStruct.maximumStruct.MaxUnionData.MaxDeviceInfo);
                }
                else if (bitForDataType)
                {
                    bw.WriteFloat(yStruct.maximumStruct.MaxUnionData.FloatMaxValue[0]);
                    bw.WriteFloat(yStruct.maximumStruct.MaxUnionData.FloatMaxValue[1]);
                }
                else
                {
                    bw.WriteUInt(yStruct.maximumStruct.MaxUnionData.NonFloatMaxVal[0]);
                    bw.WriteUInt(yStruct.maximumStruct.MaxUnionData.NonFloatMaxVal[1]);
                }
                if (bitForDataType)
                {
                    bw.WriteFloat(yStruct.minData.MinUnionData.FloatMinValue[0]);
                    bw.WriteFloat(yStruct.minData.MinUnionData.FloatMinValue[1]);
                    bw.WriteFloat(yStruct.maxData.MaxUnionData.FloatMaxValue[0]);
                    bw.WriteFloat(yStruct.maxData.MaxUnionData.FloatMaxValue[1]);
                }
                else
                {
                    bw.WriteUInt(yStruct.minData.MinUnionData.NonFloatMinVal[0]);
                    bw.WriteUInt(yStruct.minData.MinUnionData.NonFloatMinVal[1]);
                    bw.WriteUInt(yStruct.maxData.MaxUnionData.NonFloatMaxVal[0]);
                    bw.WriteUInt(yStruct.maxData.MaxUnionData.NonFloatMaxVal[1]);
                }

                // The pens written below come from the list itself, so LogDataCount must equal the
                // list's Count for the file to read back.
                bw.WriteUInt(yStruct.LogDataCount);
                WriteYAxisScaleData(bw, bitForDataType, yStruct.yAxisScaleDataStruct);
                // Axis i's label is paired with the font-info block at index i, which relies on
                // ReadYAxisLabelData having appended blocks in axis order.
                WriteYAxisLabelData(bw, yStruct.yAxisLabelDataStruct, yStruct.yAxisLabelText, fontInfoYStruct[i]);

                WritePenDataList(ref bw, yStruct.PenDataStructVTypeList);
                bw.WriteString(yStruct.YAxisName, Encoding.UTF8, 0, false);
            }
        }

        /// <summary>
        /// Mirror of ReadYAxisScaleData. The bool selects the float or unsigned form of the maximum
        /// and minimum pairs and must match the DataType written earlier in the same record.
        /// </summary>
        private void WriteYAxisScaleData(BinaryWriterEx bw, bool bitForDataType, LineChartSOBase.SCALEDATA_STRUCT yAxisScaleDataStruct)
        {
            bw.WriteShort(yAxisScaleDataStruct.TotalByte);
            bw.WriteByte(yAxisScaleDataStruct.DisplayScale);
            bw.WriteByte(yAxisScaleDataStruct.NoOfMajorDivision);
            bw.WriteByte(yAxisScaleDataStruct.NoOfSubDivision);
            bw.WriteByte(yAxisScaleDataStruct.ScaleColor);
            bw.WriteByte(yAxisScaleDataStruct.TextSize);
            bw.WriteByte(yAxisScaleDataStruct.RevisionNo);

            if (bitForDataType)
            {
                bw.WriteFloat(yAxisScaleDataStruct.MaxStruct.MaxUnionData.FloatMaxValue[0]);
                bw.WriteFloat(yAxisScaleDataStruct.MaxStruct.MaxUnionData.FloatMaxValue[1]);
                bw.WriteFloat(yAxisScaleDataStruct.MinStruct.MinUnionData.FloatMinValue[0]);
                bw.WriteFloat(yAxisScaleDataStruct.MinStruct.MinUnionData.FloatMinValue[1]);
            }
            else
            {
                bw.WriteUInt(yAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[0]);
                bw.WriteUInt(yAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[1]);
                bw.WriteUInt(yAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[0]);
                bw.WriteUInt(yAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[1]);
            }
            bw.WriteByte(yAxisScaleDataStruct.GridType);
            bw.WriteByte(yAxisScaleDataStruct.GridColor);
            bw.WriteByte(yAxisScaleDataStruct.NoOfLabel);
            bw.WriteByte(yAxisScaleDataStruct.Dummy2);
        }

        /// <summary>
        /// Mirror of ReadYAxisLabelData: the fixed label fields, the text, then the font-info
        /// block.
        /// </summary>
        private void WriteYAxisLabelData(BinaryWriterEx bw, LineChartSOBase.LABELDATA_STRUCT yAxisLabelDataStruct, string text, PDContact2SOBase.SCALEDATA2_STRUCT fontInfoStruct)
        {
            bw.WriteShort(yAxisLabelDataStruct.TotalByte);
            bw.WriteByte(yAxisLabelDataStruct.DisplayPosition);
            bw.WriteByte(yAxisLabelDataStruct.Justification);
            bw.WriteByte(yAxisLabelDataStruct.ArrDummy[0]);
            bw.WriteByte(yAxisLabelDataStruct.ArrDummy[1]);
            bw.WriteByte(yAxisLabelDataStruct.ArrDummy[2]);
            bw.WriteByte(yAxisLabelDataStruct.ArrDummy[3]);
            bw.WriteShort(yAxisLabelDataStruct.Dummy1);
            bw.WriteShort(yAxisLabelDataStruct.Dummy2);
            bw.WriteByte(yAxisLabelDataStruct.LabelColor);
            bw.WriteByte(yAxisLabelDataStruct.Dummy3);
            bw.WriteByte(yAxisLabelDataStruct.Dummy4);
            bw.WriteByte(yAxisLabelDataStruct.Size);
            bw.WriteByte(yAxisLabelDataStruct.FontType);
            bw.WriteByte(yAxisLabelDataStruct.Dummy5);
            bw.WriteByte(yAxisLabelDataStruct.Dummy6);
            bw.WriteByte(yAxisLabelDataStruct.Dummy7);
            bw.WriteByte(yAxisLabelDataStruct.Dummy8);
            bw.WriteByte(yAxisLabelDataStruct.Dummy9);
            bw.WriteByte(yAxisLabelDataStruct.Rotation);
            bw.WriteByte(yAxisLabelDataStruct.Dummy10);
            bw.WriteByte(yAxisLabelDataStruct.SwitchLanguage);
            bw.WriteByte(yAxisLabelDataStruct.Dummy11);
            bw.WriteShort(yAxisLabelDataStruct.TextID);

            // The font index passed to WriteString is worked out from the label's font type again,
            // while the encoding is whatever yEnc last held.
            int fontIndex = DEVCONF.Default.GetFontIndex(yAxisLabelDataStruct.FontType, eEntityType.E_LINECHART);
            bw.WriteString(text, yEnc, fontIndex, false);

            // Writes the 24-byte font-info block in the order ReadYAxisLabelData reads it, ending
            // with the 32-bit Dummy8.
            bw.WriteShort(fontInfoStruct.Dummy1);
            bw.WriteShort(fontInfoStruct.Dummy2);
            bw.WriteByte(fontInfoStruct.ColorId);
            bw.WriteByte(fontInfoStruct.Dummy3);
            bw.WriteByte(fontInfoStruct.Dummy4);
            bw.WriteByte(fontInfoStruct.Size);
            bw.WriteByte(fontInfoStruct.FontType);
            bw.WriteByte(fontInfoStruct.Style);
            bw.WriteByte(fontInfoStruct.HightMagnify);
            bw.WriteByte(fontInfoStruct.WidthMagnify);
            bw.WriteByte(fontInfoStruct.Dummy5);
            bw.WriteByte(fontInfoStruct.AlignText);
            bw.WriteByte(fontInfoStruct.Rotation);
            bw.WriteByte(fontInfoStruct.Dummy6);
            bw.WriteByte(fontInfoStruct.FloatingDigits);
            bw.WriteByte(fontInfoStruct.Digits);
            bw.WriteByte(fontInfoStruct.SuppressZeros);
            bw.WriteByte(fontInfoStruct.Dummy7);
            bw.WriteInt(fontInfoStruct.Dummy8);
        }

        /// <summary>
        /// Writes every entry in the list; the list's Count is not written here, so the
        /// LogDataCount written before must already equal it.
        /// </summary>
        private void WritePenDataList(ref BinaryWriterEx bw, List<PENDATAFORCHANNEL_STRUCT> PenDataStructList)
        {
            for (var i = 0; i < PenDataStructList.Count; i++)
            {
                bw.WriteByte(PenDataStructList[i].ChannelNo);
                bw.WriteByte(PenDataStructList[i].Dummy);
                bw.WriteShort(PenDataStructList[i].DeviceNo);
                // Dummy1 holds two bytes from the pen constructor, so the pen's fixed part stays
                // the same length.
                bw.Write(PenDataStructList[i].Dummy1);
                bw.WriteByte(PenDataStructList[i].ChannelFlag);
                bw.WriteByte(PenDataStructList[i].StyleType);
                // StyleType bits 0, 1 and 2 pick device records or eight raw bytes, the same way
                // the reader tests them.
                if (BitOperations.GetBitAtPosition(PenDataStructList[i].StyleType, 0))
                {
                    WriteDeviceData(ref bw, PenDataStructList[i].LineColorDevice);
                }
                else
                {
                    for (int j = 0; j < PenDataStructList[i].LineColor.Length; j++)
                    {
                        bw.WriteByte(PenDataStructList[i].LineColor[j]);
                    }
                }
                if (BitOperations.GetBitAtPosition(PenDataStructList[i].StyleType, 1))
                {
                    WriteDeviceData(ref bw, PenDataStructList[i].LineTypeDevice);
                }
                else
                {
                    for (int j = 0; j < PenDataStructList[i].LineType.Length; j++)
                    {
                        bw.WriteByte(PenDataStructList[i].LineType[j]);
                    }
                }
                if (BitOperations.GetBitAtPosition(PenDataStructList[i].StyleType, 2))
                {
                    WriteDeviceData(ref bw, PenDataStructList[i].LineSizeDevice);
                }
                else
                {
                    for (int j = 0; j < PenDataStructList[i].LineSize.Length; j++)
                    {
                        bw.WriteByte(PenDataStructList[i].LineSize[j]);
                    }
                }
                // Always written, matching the unconditional read of the display-channel device.
                WriteDeviceData(ref bw, PenDataStructList[i].DisplayChannelDevice);
            }//for
        }

        /// <summary>
        /// For files older than "1.11.0", the flag and padding bytes come from SetValue and the
        /// other bytes from the base structure.
        /// </summary>
        protected override void WritePrimaryDataRange1Struct(BinaryWriterEx bw)
        {
            // For older files the block keeps the same eight-byte shape as in the newer layout:
            // the flag and the two bytes after TrendType come from the multi-axis struct, the rest
            // from the base block.
            if (Helper.CompareVersion(oldVersion, "1.11.0") == VersionCompareResult.IsLess)
            {
                // Must run before the flag byte is written, because SetValue computes
                // XAxisDataFlag from the base DataTypeFlag.
                SetValue();
                bw.WriteByte(primaryDataRange1Struct.Dummy[0]);
                bw.WriteByte(primaryDataRange1Struct.Dummy[1]);
                bw.WriteByte(primaryDataRange1Struct.LayerFlg);
                bw.WriteByte(primaryRange1V0111.XAxisDataFlag);
                bw.WriteByte(primaryDataRange1Struct.TrendType);
                bw.WriteByte(primaryRange1V0111.Dummy1);
                bw.WriteByte(primaryRange1V0111.Dummy2);
                bw.WriteByte(primaryDataRange1Struct.PlateColor);
                return;
            }
            // Newer files write the eight bytes back exactly as read.
            bw.WriteByte(primaryRange1V0111.Dummy[0]);
            bw.WriteByte(primaryRange1V0111.Dummy[1]);
            bw.WriteByte(primaryRange1V0111.LayerFlg);
            bw.WriteByte(primaryRange1V0111.XAxisDataFlag);
            bw.WriteByte(primaryRange1V0111.TrendType);
            bw.WriteByte(primaryRange1V0111.Dummy1);
            bw.WriteByte(primaryRange1V0111.Dummy2);
            bw.WriteByte(primaryRange1V0111.PlateColor);
        }

        protected override void WritePrimaryDataRange2Struct(BinaryWriterEx bw)
        {
            if (Helper.CompareVersion(oldVersion, "1.11.0") == VersionCompareResult.IsLess)
            {
                // Uses bits 4 and 3 of the base DataTypeFlag. SetValue leaves those two bits in
                // the XAxisDataFlag written earlier, so a reader of the new file makes the same
                // device-or-shorts choices.
                if (BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataTypeFlag, 4))
                {
                    WriteDeviceData(ref bw, primaryDataRange2StructNew.ScrollSize.DeviceInfo);
                }
                else
                {
                    bw.WriteShort(primaryDataRange2StructNew.ScrollSize.Value[0]);
                    bw.WriteShort(primaryDataRange2StructNew.ScrollSize.Value[1]);
                    bw.WriteShort(primaryDataRange2StructNew.ScrollSize.Value[2]);
                    bw.WriteShort(primaryDataRange2StructNew.ScrollSize.Value[3]);
                }
                if (BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataTypeFlag, 3))
                {
                    WriteDeviceData(ref bw, primaryDataRange2StructNew.DisplayPoint.DeviceInfo);
                }
                else
                {
                    bw.WriteShort(primaryDataRange2StructNew.DisplayPoint.Value[0]);
                    bw.WriteShort(primaryDataRange2StructNew.DisplayPoint.Value[1]);
                    bw.WriteShort(primaryDataRange2StructNew.DisplayPoint.Value[2]);
                    bw.WriteShort(primaryDataRange2StructNew.DisplayPoint.Value[3]);
                }
                bw.WriteShort(primaryDataRange2StructNew.ChartPoint1X);
                bw.WriteShort(primaryDataRange2StructNew.ChartPoint1Y);
                bw.WriteShort(primaryDataRange2StructNew.ChartPoint2X);
                bw.WriteShort(primaryDataRange2StructNew.ChartPoint2Y);
                bw.WriteShort(primaryDataRange2StructNew.Dummy);
                bw.WriteByte(primaryDataRange2StructNew.EnableScroll);
                bw.WriteByte(primaryDataRange2StructNew.Dummy1);
                bw.WriteUShort(primaryDataRange2StructNew.PasswordGroupDisplay);
                bw.Write(primaryDataRange2StructNew.Dummy2);

                // After the base block, the scroll devices and x-axis data are written as in the
                // newer layout, so both branches produce the same sequence.
                WriteDeviceData(ref bw, usableScrollDeviceStruct);
                WriteDeviceData(ref bw, rightScrollDeviceStruct);
                WriteDeviceData(ref bw, leftScrollDeviceStruct);
                bw.WriteInt(xStruct.ScrollNumer);
                WriteDeviceData(ref bw, xStruct.SpecifyDevice);
                WriteDeviceData(ref bw, xStruct.DisplaySpecifiedDataDevice);
                WriteDeviceData(ref bw, xStruct.StartDateDevice);
                WriteDeviceData(ref bw, xStruct.SpecifyPeriodDevice);
                WriteDeviceData(ref bw, xStruct.EndDataDevice);
                WriteDeviceData(ref bw, xStruct.JumpDate);
                WriteDeviceData(ref bw, xStruct.DateTime);
                return;
            }

            // Newer files use the same bits ReadPrimaryDataRange2Struct tested, so each value is
            // written back in the form it was read in.
            if (BitOperations.GetBitAtPosition(primaryRange1V0111.XAxisDataFlag, 4))
            {
                WriteDeviceData(ref bw, primaryRange2V0111.ScrollSize.DeviceInfo);
            }
            else
            {
                bw.WriteShort(primaryRange2V0111.ScrollSize.Value[0]);
                bw.WriteShort(primaryRange2V0111.ScrollSize.Value[1]);
                bw.WriteShort(primaryRange2V0111.ScrollSize.Value[2]);
                bw.WriteShort(primaryRange2V0111.ScrollSize.Value[3]);
            }

            if (BitOperations.GetBitAtPosition(primaryRange1V0111.XAxisDataFlag, 3))
            {
                WriteDeviceData(ref bw, primaryRange2V0111.DisplayPoint.DeviceInfo);
            }
            else
            {
                bw.WriteShort(primaryRange2V0111.DisplayPoint.Value[0]);
                bw.WriteShort(primaryRange2V0111.DisplayPoint.Value[1]);
                bw.WriteShort(primaryRange2V0111.DisplayPoint.Value[2]);
                bw.WriteShort(primaryRange2V0111.DisplayPoint.Value[3]);
            }
            bw.WriteShort(primaryRange2V0111.ChartPoint1X);
            bw.WriteShort(primaryRange2V0111.ChartPoint1Y);
            bw.WriteShort(primaryRange2V0111.ChartPoint2X);
            bw.WriteShort(primaryRange2V0111.ChartPoint2Y);
            bw.WriteShort(primaryRange2V0111.Dummy);
            bw.WriteByte(primaryRange2V0111.EnableScroll);
            bw.WriteByte(primaryRange2V0111.Dummy1);
            bw.WriteUShort(primaryRange2V0111.PasswordGroupDisplay);
            bw.Write(primaryRange2V0111.Dummy2);

            WriteDeviceData(ref bw, usableScrollDeviceStruct);
            WriteDeviceData(ref bw, rightScrollDeviceStruct);
            WriteDeviceData(ref bw, leftScrollDeviceStruct);
            bw.WriteInt(xStruct.ScrollNumer);
            WriteDeviceData(ref bw, xStruct.SpecifyDevice);
            WriteDeviceData(ref bw, xStruct.DisplaySpecifiedDataDevice);
            WriteDeviceData(ref bw, xStruct.StartDateDevice);
            WriteDeviceData(ref bw, xStruct.SpecifyPeriodDevice);
            WriteDeviceData(ref bw, xStruct.EndDataDevice);
            WriteDeviceData(ref bw, xStruct.JumpDate);
            WriteDeviceData(ref bw, xStruct.DateTime);

        }

        /// <summary>
        /// Works out the byte size of the synthesized older-file axis and stores it in
        /// yStrcut.TotalByte. WriteYAxis writes that value and GetSize adds it.
        /// </summary>
        protected virtual void CalYAxisRang()
        {
            UInt32 i = 0;
            // 44 is the fixed part of the record, not counting the scale block, pens and name.
            i = 44;
            // Adds the TotalByte of the base y-axis scale block, not the one held in yStrcut.
            i += (UInt32)yAxisScaleDataStruct.TotalByte;
            // Each pen counts as 40 bytes; for example, three pens and a scale TotalByte of 30
            // give 44 + 30 + 120 = 194 before the name is added.
            i += (UInt32)(yStrcut.PenDataStructVTypeList.Count * 40);
            // The UTF-8 byte count of the name goes through Get4nAlignedTextLength before it is
            // added.
            i += (UInt32)Helper.Get4nAlignedTextLength(Encoding.UTF8.GetByteCount(yStrcut.YAxisName));
            yStrcut.TotalByte = i;
        }

        /// <summary>
        /// Adds up the part's size from the base size, the trigger data, the advanced-data pointer
        /// and the blocks written after it, then adds the axis records. As a side effect it stores
        /// the advanced-data and display-data pointers on actionDataRangeStruct.
        /// </summary>
        public override uint GetSize()
        {
            uint size = 0;

            if (Helper.CompareVersion(oldVersion, "1.11.0") == VersionCompareResult.IsLess)
            {
                // The pointers are stored before the total is worked out, because
                // AdvancedDataPointer is one of the terms added.
                actionDataRangeStruct.AdvancedDataPointer = CalculateAdvancedDataPointer();
                actionDataRangeStruct.DisplayDataPointer = CalculateDisplayDataPointer();
                size = Convert.ToUInt32(GetBaseSize() + GetTriggerObjectSize() + actionDataRangeStruct.AdvancedDataPointer
                                        + Marshal.SizeOf(advancedRangeV0111.DummyData)
                       + Marshal.SizeOf(advancedRangeV0111.ResetAction) + Marshal.SizeOf(advancedRangeV0111.BehaviorDisplay)
                       + Marshal.SizeOf(advancedRangeV0111.NoOfDisplayDateAndTime) + Marshal.SizeOf(advancedRangeV0111.TotalYAxisNo) + advancedRangeV0111.Dummy3.Length
                       + Marshal.SizeOf(reportDeviceStruct)
                       + xAxisScaleDataStruct.TotalByte
                       + dateAndTimeDataStruct.Totalbyte);
                // Refreshes yStrcut.TotalByte; WriteYAxis writes the same value in the older-file
                // branch.
                CalYAxisRang();
                size += yStrcut.TotalByte;
            }
            else
            {
                // Newer files use the same terms, but the axis sizes below come from the stored
                // records.
                actionDataRangeStruct.AdvancedDataPointer = CalculateAdvancedDataPointer();
                actionDataRangeStruct.DisplayDataPointer = CalculateDisplayDataPointer();
                size = Convert.ToUInt32(GetBaseSize() + GetTriggerObjectSize() + actionDataRangeStruct.AdvancedDataPointer
                                        + Marshal.SizeOf(advancedRangeV0111.DummyData) + Marshal.SizeOf(advancedRangeV0111.ResetAction)
                                        + Marshal.SizeOf(advancedRangeV0111.BehaviorDisplay) + Marshal.SizeOf(advancedRangeV0111.NoOfDisplayDateAndTime)
                                        + Marshal.SizeOf(advancedRangeV0111.TotalYAxisNo) + advancedRangeV0111.Dummy3.Length
                                        + Marshal.SizeOf(reportDeviceStruct)
                                        + xAxisScaleDataStruct.TotalByte
                                        + dateAndTimeDataStruct.Totalbyte);

                // Each axis adds the TotalByte it was read with; nothing here recomputes it, so
                // editing an axis means updating its TotalByte too. An empty list adds 0.
                uint tempYSize = 0;
                for (int i = 0; i < yAxesDataStructList.Count; i++)
                {
                    tempYSize += yAxesDataStructList[i].TotalByte;
                }
                size += tempYSize;
            }
            return size;
        }

        /// <summary>
        /// Sums the header, the action block, the eight single bytes of the first primary block,
        /// the register device and the second primary block with its device and x-axis records.
        /// ScrollSize and DisplayPoint are counted at the size of their device records.
        /// </summary>
        protected override int CalculateDisplayDataPointer()
        {

            return headerRangeStruct.HeaderSize + Marshal.SizeOf(actionDataRangeStruct) + Marshal.SizeOf(primaryDataRange1Struct.Dummy[0]) +
                   Marshal.SizeOf(primaryDataRange1Struct.Dummy[1]) + Marshal.SizeOf(primaryDataRange1Struct.LayerFlg) + Marshal.SizeOf(primaryDataRange1Struct.DataTypeFlag)
                   + Marshal.SizeOf(primaryDataRange1Struct.TrendType) + Marshal.SizeOf(primaryRange1V0111.Dummy1) + Marshal.SizeOf(primaryRange1V0111.Dummy2) + Marshal.SizeOf(primaryDataRange1Struct.PlateColor)
                   + Marshal.SizeOf(registerDeviceStruct)
                   + Marshal.SizeOf(primaryDataRange2StructNew.ScrollSize.DeviceInfo) + Marshal.SizeOf(primaryDataRange2StructNew.DisplayPoint.DeviceInfo)
                    + Marshal.SizeOf(primaryDataRange2StructNew.ChartPoint1X) + Marshal.SizeOf(primaryDataRange2StructNew.ChartPoint1Y) + Marshal.SizeOf(primaryDataRange2StructNew.ChartPoint2X)
                   + Marshal.SizeOf(primaryDataRange2StructNew.ChartPoint2Y) + Marshal.SizeOf(primaryDataRange2StructNew.Dummy) + Marshal.SizeOf(primaryDataRange2StructNew.EnableScroll)
                   + Marshal.SizeOf(primaryDataRange2StructNew.Dummy1) + Marshal.SizeOf(primaryDataRange2StructNew.PasswordGroupDisplay) + primaryDataRange2StructNew.Dummy2.Length
                   + Marshal.SizeOf(usableScrollDeviceStruct)
                   + Marshal.SizeOf(leftScrollDeviceStruct)
                   + Marshal.SizeOf(rightScrollDeviceStruct)
                   + Marshal.SizeOf(xStruct.ScrollNumer)
                   + Marshal.SizeOf(xStruct.SpecifyPeriodDevice)
                   + Marshal.SizeOf(xStruct.DisplaySpecifiedDataDevice)
                   + Marshal.SizeOf(xStruct.StartDateDevice)
                   + Marshal.SizeOf(xStruct.SpecifyPeriodDevice)
                   + Marshal.SizeOf(xStruct.EndDataDevice)
                   + Marshal.SizeOf(xStruct.JumpDate)
                   + Marshal.SizeOf(xStruct.DateTime);
        }

        /// <summary>
        /// Builds the older file's first-block flag: the base DataTypeFlag with bits 0–2 cleared.
        /// Bits 0 and 1 move into the axis DeviceFlag in WriteYAxis, and bits 3 and 4 keep choosing
        /// the scroll and display-point forms. For example, 0x1B becomes 0x18.
        /// </summary>
        protected virtual void SetValue()
        {
            // Works on a local copy, so the base DataTypeFlag keeps its bits for WriteYAxis and
            // WritePrimaryDataRange2Struct.
            byte bitflag = primaryDataRange1Struct.DataTypeFlag;
            BitOperations.SetBitAtPosition(ref bitflag, 0, false);
            BitOperations.SetBitAtPosition(ref bitflag, 1, false);
            BitOperations.SetBitAtPosition(ref bitflag, 2, false);
            primaryRange1V0111.XAxisDataFlag = bitflag;
            primaryRange1V0111.Dummy1 = 0;
            primaryRange1V0111.Dummy2 = 0;
        }

        /// <summary>
        /// Reads the x-axis scale block for newer files, with no float option, in the order
        /// WriteXAxisScaleData writes it.
        /// </summary>
        private void ReadXAxisScaleData(BinaryReaderEx rw)
        {


            xAxisScaleDataStruct.TotalByte = rw.ReadShort();
            xAxisScaleDataStruct.DisplayScale = rw.ReadByte();
            xAxisScaleDataStruct.NoOfMajorDivision = rw.ReadByte();
            xAxisScaleDataStruct.NoOfSubDivision = rw.ReadByte();
            xAxisScaleDataStruct.ScaleColor = rw.ReadByte();
            xAxisScaleDataStruct.TextSize = rw.ReadByte();
            xAxisScaleDataStruct.RevisionNo = rw.ReadByte();

            // Maximum comes before minimum, matching WriteXAxisScaleData.
            xAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[0] = rw.ReadUInt();
            xAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[1] = rw.ReadUInt();
            xAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[0] = rw.ReadUInt();
            xAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[1] = rw.ReadUInt();


            xAxisScaleDataStruct.GridType = rw.ReadByte();
            xAxisScaleDataStruct.GridColor = rw.ReadByte();
            xAxisScaleDataStruct.NoOfLabel = rw.ReadByte();
            xAxisScaleDataStruct.Dummy2 = rw.ReadByte();

        }

        /// <summary>
        /// The axis records always follow everything base.WriteData writes, mirroring the read
        /// order in ReadData.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);
            WriteYAxis(bw);
        }
    }
}
