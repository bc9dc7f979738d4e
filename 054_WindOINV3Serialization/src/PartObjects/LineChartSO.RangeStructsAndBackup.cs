/*
 * Defines the fixed-shape records a line chart part is built from (header, action, primary,
 * display and advanced ranges, per-channel pen data and minimum/maximum value holders), each with
 * a constructor that fills defaults; all but MAXMIN_STRUCT also have a copy constructor.
 * CalculateAdvancedDataPointer builds on CalculateDisplayDataPointer by adding the byte length of
 * the display range fields and one layer record per off and on library entry.
 * SetBackupDeviceDataForPartLibrary and GetBackupDeviceDataForPartLibrary walk the same
 * device-holding members, keyed by identical string suffixes, to restore or store keep-device and
 * trigger-condition data in a PartDataCDC. The suffixes written by one must match those read by
 * the other.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using TagManager;

using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary> Represents  LineChart Class which is derived from PDContact2s.
    /// contains operation and properties for reading the ldr data and save the ldr data
    /// </summary>    

    public partial class LineChartSO : PDContact2SO /* Abstract representation of LineChart.*/
    {
        #region Structures

        /// <summary>
        /// Header range of the line chart structure.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            /// <summary>
            /// Struct fields are laid out sequentially in declaration order by default, so this
            /// order fixes the size measured in the constructor; reordering or adding fields
            /// changes HeaderSize.
            /// </summary>
            private byte headerSize;
            private byte partID;
            private short partNo;
            private short currentMode;
            private short revisionNo;
            public byte HeaderSize { get => headerSize; set => headerSize = value; }
            public byte PartID { get => partID; set => partID = value; }

            public short PartNo { get => partNo; set => partNo = value; }
            public short CurrentMode { get => currentMode; set => currentMode = value; }

            public short RevisionNo { get => revisionNo; set => revisionNo = value; }

            /// <summary>
            /// The bool is ignored; it only gives the struct a constructor with a parameter that
            /// fills defaults. PartID starts at 26 and RevisionNo at 10.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                // Every field must be assigned before `this` can be read, which is why headerSize
                // gets a placeholder 0 before Marshal.SizeOf measures the whole struct.
                headerSize = 0;
                partID = 26;
                partNo = 0;
                currentMode = 0;
                revisionNo = 10;

                // Two bytes sit at offsets 0 and 1, and each short is aligned to an even offset
                // (2, 4, 6), so the struct measures 8 bytes and HeaderSize becomes 8.
                headerSize = (byte)Marshal.SizeOf(this);
            }

            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT a_HeaderRangeStruct)
            {
                // MemberwiseClone boxes the argument and returns a shallow copy; because every
                // field here is a value type, the result is a full copy.
                this = (HEADERRANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }

            
        }

        /// <summary>
        /// Class for minimum union data.
        /// </summary>
      
        public class MIN_UNION_DATA
        {
            /// <summary>
            /// The float and uint values live in two separate arrays rather than in shared memory,
            /// so writing one pair leaves the other unchanged.
            /// </summary>
            float[] floatMinValue;

            public float[] FloatMinValue
            {
                get { return floatMinValue; }
                set { floatMinValue = value; }
            } //[2];

            uint[] nonFloatMinVal;

            public uint[] NonFloatMinVal
            {
                get { return nonFloatMinVal; }
                set { nonFloatMinVal = value; }
            } //[2];

         
            public DEVICE_STRUCT MinDeviceInfo;

            /// <summary>
            /// Both arrays are created with length 2 and start at zero; any bool argument gives the
            /// same defaults.
            /// </summary>
            public MIN_UNION_DATA(bool dummy)
            {
                floatMinValue = new float[2];
                nonFloatMinVal = new uint[2];
                MinDeviceInfo = new DEVICE_STRUCT(true);
            }

            /// <summary>
            /// The arrays are cloned, so the copy doesn't share element storage with the source; a
            /// source whose arrays are null makes Clone throw NullReferenceException. MinDeviceInfo
            /// is rebuilt through DEVICE_STRUCT's own copy constructor.
            /// </summary>
            public  MIN_UNION_DATA( MIN_UNION_DATA minUnionData)
            {
                floatMinValue = (float[])minUnionData.floatMinValue.Clone();
                nonFloatMinVal = (uint[])minUnionData.nonFloatMinVal.Clone();
                MinDeviceInfo = new DEVICE_STRUCT(minUnionData.MinDeviceInfo);
            }
        }

        /// <summary>
        /// Class for minimum structure.
        /// </summary>  
       public class MIN_STRUCT
        {
            /// <summary>
            /// The field is public alongside the property so that it can be passed by ref, as
            /// SetKeepDeviceForPartLibrary does for the X axis and each Y axis. This lets that call
            /// replace the union object itself, which a property could not allow.
            /// </summary>
            public MIN_UNION_DATA minUnionData;
            public MIN_UNION_DATA MinUnionData
            {
                get { return minUnionData; }
                set { minUnionData = value; }
            }

            public MIN_STRUCT(bool dummy)
            {
                minUnionData = new MIN_UNION_DATA(true);
            }
            
            /// <summary>
            /// Goes through MIN_UNION_DATA's copy constructor, so the new instance gets its own
            /// arrays; a source whose minUnionData is null throws.
            /// </summary>
            public MIN_STRUCT(MIN_STRUCT minStruct)
            {
                minUnionData = new MIN_UNION_DATA(minStruct.minUnionData);
            }
        }
       
        /// <summary>
        /// Action data range of the line chart structure.
        /// </summary>
        public struct ACTIONDATARANGE_STRUCT
        {
            private int displayDataPointer;
            private int dummy1;
            private int advancedDataPointer;
            private uint groupNumber;
            public int DisplayDataPointer { get => displayDataPointer; set => displayDataPointer = value; }
            public int Dummy1 { get => dummy1; set => dummy1 = value; }
            public int AdvancedDataPointer { get => advancedDataPointer; set => advancedDataPointer = value; }
            public uint GroupNumber { get => groupNumber; set => groupNumber = value; }

            /// <summary>
            /// All four fields start at 0.
            /// </summary>
            public ACTIONDATARANGE_STRUCT(bool dummy)
            {
                displayDataPointer = 0;
                dummy1 = 0;
                advancedDataPointer = 0;
                groupNumber = 0;
            }

            public ACTIONDATARANGE_STRUCT(ACTIONDATARANGE_STRUCT actionDataRange1Struct)
            {
                this = (ACTIONDATARANGE_STRUCT)actionDataRange1Struct.MemberwiseClone();
            }
        }


        public  struct PRIMARYDATA_RANGE1_STRUCT
        {
            /// <summary>
            /// dummy holds an array reference, so copies of this struct, including the
            /// MemberwiseClone copy constructor, share one array; a write through either copy is
            /// seen by both.
            /// </summary>
            private byte[] dummy;

            public byte[] Dummy { get => dummy; set => dummy = value; }
            private byte layerFlg;
            private byte dataTypeFlag;
            private byte trendType;
            private short complexID;
            private byte plateColor;
            public byte LayerFlg { get => layerFlg; set => layerFlg = value; }
            public byte DataTypeFlag { get => dataTypeFlag; set => dataTypeFlag = value; }
            public byte TrendType { get => trendType; set => trendType = value; }
            public short ComplexID { get => complexID; set => complexID = value; }
            public byte PlateColor { get => plateColor; set => plateColor = value; }

            /// <summary>
            /// ComplexID starts at 6604 and dummy gets a 2-byte array; every other field starts at
            /// 0.
            /// </summary>
            public PRIMARYDATA_RANGE1_STRUCT(bool dummy)
            {
                this.dummy = new byte[2];
                layerFlg = 0;
                dataTypeFlag = 0;
                trendType = 0;
                complexID = 6604;
                plateColor = 0;
            }
            private PRIMARYDATA_RANGE1_STRUCT(PRIMARYDATA_RANGE1_STRUCT primaryDataRange1Struct)
            {
                this = (PRIMARYDATA_RANGE1_STRUCT)primaryDataRange1Struct.MemberwiseClone();
            }
        }
       
        public  struct PRIMARYDATA_RANGE2_STRUCT
        {
            /// <summary>
            /// scrollSize and displayPoint are public class-typed fields so the backup methods can
            /// pass them by ref and swap in another DISP_PT_AND_SCROLL_SZ. Copying this struct
            /// copies the references, not the objects.
            /// </summary>
            public DISP_PT_AND_SCROLL_SZ scrollSize;

            public DISP_PT_AND_SCROLL_SZ ScrollSize { get => scrollSize; set => scrollSize = value; }

            public DISP_PT_AND_SCROLL_SZ displayPoint;

            public DISP_PT_AND_SCROLL_SZ DisplayPoint { get => displayPoint; set => displayPoint = value; }
            private short chartPoint1X;
            private short chartPoint1Y;
            private short chartPoint2X;
            private short chartPoint2Y;
            private short dummy;
            public short ChartPoint1X { get => chartPoint1X; set => chartPoint1X = value; }
            public short ChartPoint1Y { get => chartPoint1Y; set => chartPoint1Y = value; }
            public short ChartPoint2X { get => chartPoint2X; set => chartPoint2X = value; }
            public short ChartPoint2Y { get => chartPoint2Y; set => chartPoint2Y = value; }
            public short Dummy { get => dummy; set => dummy = value; }

            /// <summary>
            /// Flag Check State.
            /// </summary>
            public byte FlagCheckState;
            /// <summary>
            /// dummy2 and dummy3 are arrays, so a copy of this struct shares them with its source.
            /// </summary>
            public  byte[] dummy2;

            public ushort passwordDisplay;

            public ushort PasswordDisplay { get => passwordDisplay; set => passwordDisplay = value; }
            public byte[] Dummy2 { get => dummy2; set => dummy2 = value; }

            public byte[] dummy3;

            public byte[] Dummy3 { get => dummy3; set => dummy3 = value; }

            /// <summary>
            /// Only element 0 of each 4-element Value array is set: 100 for displayPoint and 40 for
            /// scrollSize. The other three elements stay 0.
            /// </summary>
            public PRIMARYDATA_RANGE2_STRUCT(bool dummy)
            {
                displayPoint = new DISP_PT_AND_SCROLL_SZ(true);
                displayPoint.Value[0] =100;

                scrollSize = new DISP_PT_AND_SCROLL_SZ(true);
                scrollSize.Value[0] = 40;

                chartPoint1X = 0;
                chartPoint1Y = 0;
                chartPoint2X = 0;
                chartPoint2Y = 0;
                this.dummy = 0;
                FlagCheckState = 0;
                dummy2 = new byte[1];
                for (int i = 0; i < dummy2.Length; i++)
                {
                    dummy2[i] = 0;
                }

                // 65535 is ushort.MaxValue, with all 16 bits set.
                passwordDisplay = 65535;
                this.dummy3 = new byte[2];
                for (int i = 0; i < dummy3.Length; i++)
                {
                    dummy3[i] = 0;
                }
            }

            private PRIMARYDATA_RANGE2_STRUCT(PRIMARYDATA_RANGE2_STRUCT primaryDataRange2Struct)
            {
                this = (PRIMARYDATA_RANGE2_STRUCT)primaryDataRange2Struct.MemberwiseClone();
            }
        }
      
        /// <summary>
        /// Class for display point and scroll size data.
        /// </summary>
        public class DISP_PT_AND_SCROLL_SZ
        {
            /// <summary>
            /// Four ushort slots, created zeroed by the bool constructor.
            /// </summary>
            ushort[] value;

            public ushort[] Value
            {
                get { return value; }
                set { this.value = value; }
            } //[4];

           
            public DEVICE_STRUCT DeviceInfo;
            public DISP_PT_AND_SCROLL_SZ(bool dummy)
            {
                value = new ushort[4];
                DeviceInfo = new DEVICE_STRUCT(true);
            }
            /// <summary>
            /// The ushort array is cloned so the copy keeps its own values; DeviceInfo is rebuilt
            /// with DEVICE_STRUCT's copy constructor, and a null source array throws.
            /// </summary>
            public DISP_PT_AND_SCROLL_SZ(DISP_PT_AND_SCROLL_SZ dispAndScrollData)
            {
                value = (ushort[])dispAndScrollData.value.Clone();
                DeviceInfo = new DEVICE_STRUCT(dispAndScrollData.DeviceInfo);
            }
        }
      
        /// <summary>
        /// Class for maximum union data.
        /// </summary>
        public class MAX_UNION_DATA
        {
            /// <summary>
            /// Mirrors MIN_UNION_DATA: two float slots and two uint slots in separate arrays, plus
            /// device info.
            /// </summary>
            float[] floatMaxValue;

            public float[] FloatMaxValue
            {
                get { return floatMaxValue; }
                set { floatMaxValue = value; }
            } //[2];

            uint[] nonFloatMaxVal;

            public uint[] NonFloatMaxVal
            {
                get { return nonFloatMaxVal; }
                set { nonFloatMaxVal = value; }
            } //[2];

           
            public DEVICE_STRUCT MaxDeviceInfo;
            public MAX_UNION_DATA(bool dummy)
            {
                floatMaxValue = new float[2];
                nonFloatMaxVal = new uint[2];
                MaxDeviceInfo = new DEVICE_STRUCT(true);
            }
            /// <summary>
            /// Same copy rule as the minimum counterpart: cloned arrays, and a null source array
            /// throws NullReferenceException.
            /// </summary>
            public MAX_UNION_DATA(MAX_UNION_DATA maxUnionData)
            {
                floatMaxValue = (float[])maxUnionData.floatMaxValue.Clone();
                nonFloatMaxVal = (uint[])maxUnionData.nonFloatMaxVal.Clone();
                MaxDeviceInfo = new DEVICE_STRUCT(maxUnionData.MaxDeviceInfo);
            }
        }
       
        /// <summary>
        /// Class for maximum structure.
        /// </summary>  
        public class MAX_STRUCT
        {
            /// <summary>
            /// Public for the same by-ref reason as MIN_STRUCT's field; the backup methods reach it
            /// through the X axis scale and through each Y axis's maximumStruct, maxData and scale
            /// maximum.
            /// </summary>
            public MAX_UNION_DATA maxUnionData;
            public MAX_UNION_DATA MaxUnionData
            {
                get { return maxUnionData; }
                set { maxUnionData = value; }
            }

            public MAX_STRUCT(bool dummy)
            {
                maxUnionData = new MAX_UNION_DATA(true);
            }
            public MAX_STRUCT(MAX_STRUCT maxStruct)
            {
                maxUnionData = new MAX_UNION_DATA(maxStruct.maxUnionData);
            }
        }


        /// <summary>
        /// Structure for displaydata range.
        /// </summary>
        public  struct DISPLAYDATA_RANGE_STRUCT
        {
            private short width;
            private short height;
            private short partsLibraryID;
            private short dummy;
            private byte kindOFFLibrary;
            private byte kindONLibrary;

            /// <summary>
            /// OffLibraryNo and OnLibraryNo act as counts. CalculateAdvancedDataPointer adds one
            /// LAYERDATA_STRUCT size for each unit of each count, so each count can add up to 255
            /// records.
            /// </summary>
            private byte offLibraryNo;
            private byte onLibraryNo;
            public short Width { get => width; set => width = value; }
            public short Height { get => height; set => height = value; }
            public short PartsLibraryID { get => partsLibraryID; set => partsLibraryID = value; }
            public short Dummy { get => dummy; set => dummy = value; }

            public byte KindOFFLibrary { get => kindOFFLibrary; set => kindOFFLibrary = value; }
            public byte KindONLibrary { get => kindONLibrary; set => kindONLibrary = value; }

            public byte OffLibraryNo { get => offLibraryNo; set => offLibraryNo = value; }
            public byte OnLibraryNo { get => onLibraryNo; set => onLibraryNo = value; }
            /// <summary>
            /// All eight fields start at 0, so with no libraries CalculateAdvancedDataPointer adds
            /// only the 12 bytes of these fields themselves.
            /// </summary>
            public DISPLAYDATA_RANGE_STRUCT(bool dummy)
            {
                width = 0;
                height = 0;
                partsLibraryID = 0;
                kindOFFLibrary = 0;
                kindONLibrary = 0;
                offLibraryNo = 0;
                onLibraryNo = 0;
                this.dummy = 0;
            }
            private DISPLAYDATA_RANGE_STRUCT(DISPLAYDATA_RANGE_STRUCT displayDataRangeStruct)
            {
                this = (DISPLAYDATA_RANGE_STRUCT)displayDataRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Structure for advanced data range.
        /// </summary>
      
        public struct ADVANCEDATA_RANGE_STRUCT
        {
            public byte Dummy;
            private byte resetAction;

            public byte ResetAction { get => resetAction; set => resetAction = value; }
            private byte behaviorDisplay;
            private byte noOfDisplayDateAndTime;
            private byte yAxisCount;
            public byte BehaviorDisplay { get => behaviorDisplay; set => behaviorDisplay = value; }
            public byte NoOfDisplayDateAndTime { get => noOfDisplayDateAndTime; set => noOfDisplayDateAndTime = value; }
            public byte YAxisCount { get => yAxisCount; set => yAxisCount = value; }

            private byte[] dummy1;

            public byte[] Dummy1 { get => dummy1; set => dummy1 = value; }

            /// <summary>
            /// YAxisCount starts at 1, the other single bytes at 0, and dummy1 gets a 3-byte array.
            /// </summary>
            public ADVANCEDATA_RANGE_STRUCT(bool dummy)
            {
                Dummy = 0;
                resetAction = 0;
                behaviorDisplay = 0;
                noOfDisplayDateAndTime = 0;
                yAxisCount = 1;
                dummy1 = new byte[3];
                for (int i = 0; i < dummy1.Length; i++)
                {
                    dummy1[i] = 0;
                }

            }
            private ADVANCEDATA_RANGE_STRUCT(ADVANCEDATA_RANGE_STRUCT advanceDataRangeStruct)
            {
                this = (ADVANCEDATA_RANGE_STRUCT)advanceDataRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Structure for pen data of a channel.
        /// </summary>
       
        public  struct PENDATAFORCHANNEL_STRUCT
        {
            private byte channelNo;
            private byte dummy;
            private short deviceNo;

            /// <summary>
            /// SizeConst fixes the marshalled length of each array. The constructor allocates
            /// matching lengths (2 and 8), so arrays assigned through the properties should keep
            /// those lengths.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            private byte[] dummy1;
            private byte channelFlag;
            private byte styleType;


            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            private byte[] lineColor;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            private byte[] lineType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            private byte[] lineSize;

            public DEVICE_STRUCT lineColorDevice;
            public DEVICE_STRUCT lineTypeDevice;
            public DEVICE_STRUCT lineSizeDevice;
           
            public DEVICE_STRUCT displayChannelDevice;
            public byte ChannelNo { get => channelNo; set => channelNo = value; }
            public short DeviceNo { get => deviceNo; set => deviceNo = value; }
            public byte Dummy { get => dummy; set => dummy = value; }
            public byte[] Dummy1 { get => dummy1; set => dummy1 = value; }
            public byte ChannelFlag { get => channelFlag; set => channelFlag = value; }
            public byte StyleType { get => styleType; set => styleType = value; }
            public byte[] LineColor { get => lineColor; set => lineColor = value; }
            public byte[] LineType { get => lineType; set => lineType = value; }
            public byte[] LineSize { get => lineSize; set => lineSize = value; }
            public DEVICE_STRUCT LineColorDevice { get => lineColorDevice; set => lineColorDevice = value; }
            public DEVICE_STRUCT LineTypeDevice { get => lineTypeDevice; set => lineTypeDevice = value; }
            public DEVICE_STRUCT LineSizeDevice { get => lineSizeDevice; set => lineSizeDevice = value; }
            public DEVICE_STRUCT DisplayChannelDevice { get => displayChannelDevice; set => displayChannelDevice = value; }

            /// <summary>
            /// Each 8-byte array starts at zero (Convert.ToByte('\0') yields 0). Element 0 of
            /// lineType and of lineSize is then set to 1, while lineColor[0] stays 0. All four
            /// DEVICE_STRUCT fields are built with their bool constructor.
            /// </summary>
            public PENDATAFORCHANNEL_STRUCT(bool dummy)
            {
                channelNo = 0;
                lineColor = new byte[8];
                for (int i = 0; i < lineColor.Length; i++)
                {
                    lineColor[i] = Convert.ToByte('\0');
                }
                lineColor[0] = 0;
                lineType = new byte[8];
                for (int i = 0; i < lineType.Length; i++)
                {
                    lineType[i] = Convert.ToByte('\0');
                }
                lineType[0] = 1;
                lineSize = new byte[8];
                for (int i = 0; i < lineSize.Length; i++)
                {
                    lineSize[i] = Convert.ToByte('\0');
                }
                lineSize[0] = 1;


                deviceNo = 0;
                this.dummy = 0;


                dummy1 = new byte[2];
                for (int i = 0; i < dummy1.Length; i++)
                {
                    dummy1[i] = Convert.ToByte('\0');
                }
                channelFlag = 0;
                styleType = 0;
             
                lineColorDevice = new DEVICE_STRUCT(true);
                lineTypeDevice = new DEVICE_STRUCT(true);
                lineSizeDevice = new DEVICE_STRUCT(true);
                displayChannelDevice = new DEVICE_STRUCT(true);

              
            }

            private PENDATAFORCHANNEL_STRUCT(PENDATAFORCHANNEL_STRUCT penDataStruct)
            {
                // A shallow copy: the five arrays are shared between the copy and its source, and
                // the DEVICE_STRUCT fields are copied as MemberwiseClone copies them.
                this = (PENDATAFORCHANNEL_STRUCT)penDataStruct.MemberwiseClone();
            }

        }
      
        /// <summary>
        /// Structure for maximum/minimum value data.
        /// </summary>
        public partial struct MAXMIN_STRUCT
        {
            float floatMinVal;

            public float FloatMinVal
            {
                get { return floatMinVal; }
                set { floatMinVal = value; }
            }

           
            ulong nonFolatMinVal;

            public ulong NonFolatMinVal
            {
                get { return nonFolatMinVal; }
                set { nonFolatMinVal = value; }
            }

            /// <summary>
            /// Both values start at 0; the bool is ignored.
            /// </summary>
            public MAXMIN_STRUCT(bool dummy)
            {
                floatMinVal = 0;
                nonFolatMinVal = 0;
            }
        }
       
        #endregion

        /// <summary>
        /// Converts a grid line style into a byte code from 1 to 6; for example, Line_Dot_M gives
        /// 4. Any style not listed falls through the switch and keeps the initial 1, so it encodes
        /// the same as LineDot.
        /// </summary>
        private byte GetGridTypeValue(eLineStyle gridType)
        {
            byte returnValue = 1;
            switch (gridType)
            {
                case eLineStyle.LineDot:
                    returnValue = 1;
                    break;
                case eLineStyle.E_DOTTED:
                    returnValue = 2;
                    break;
                case eLineStyle.Line_Dot_S:
                    returnValue = 3;
                    break;
                case eLineStyle.Line_Dot_M:
                    returnValue = 4;
                    break;
                case eLineStyle.Line_Dot_L:
                    returnValue = 5;
                    break;
                case eLineStyle.E_SOLID:
                    returnValue = 6;
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Computes the offset just past the display range. It starts from
        /// CalculateDisplayDataPointer, adds the display range's fixed fields, then adds one layer
        /// record per library entry. The counts come from the displayDataRangeStruct field, not
        /// from lineChartCDC, so that field must hold this chart's values before the call. For
        /// example, with OffLibraryNo 2, OnLibraryNo 1 and a layer record of L bytes, the result is
        /// the display pointer + 12 + 3L.
        /// </summary>
        private int CalculateAdvancedDataPointer(LineChartCDC lineChartCDC)
        {
            int advancedDataPointer = 0;

            advancedDataPointer = CalculateDisplayDataPointer(lineChartCDC);
            // Four shorts of 2 bytes and four single bytes sum to 12. Each boxed field is sized on
            // its own, so no padding between fields is counted.
            advancedDataPointer += Marshal.SizeOf(displayDataRangeStruct.Width) + Marshal.SizeOf(displayDataRangeStruct.Height) + Marshal.SizeOf(displayDataRangeStruct.PartsLibraryID) +
            Marshal.SizeOf(displayDataRangeStruct.Dummy) + Marshal.SizeOf(displayDataRangeStruct.KindOFFLibrary) + Marshal.SizeOf(displayDataRangeStruct.KindONLibrary) +
            Marshal.SizeOf(displayDataRangeStruct.OffLibraryNo) + Marshal.SizeOf(displayDataRangeStruct.OnLibraryNo);
            // Only its marshalled size is used, not its contents.
            LayerDataCDC.LAYERDATA_STRUCT tempLayerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();

            // Together the two loops add (OffLibraryNo + OnLibraryNo) × the layer record size;
            // counts of zero add nothing.
            for (int i = 0; i < displayDataRangeStruct.OffLibraryNo; i++)
            {
                advancedDataPointer += Marshal.SizeOf(tempLayerDataStruct);
            }
            for (int i = 0; i < displayDataRangeStruct.OnLibraryNo; i++)
            {
                advancedDataPointer += Marshal.SizeOf(tempLayerDataStruct);
            }
            return advancedDataPointer;
        }

        /// <summary>
        /// Packs three pen attributes into flag bits: position 0 for line color, 1 for line type
        /// and 2 for line size. Each bit is set only when that attribute's mode is E_DEVICE_MINMAX,
        /// so a pen with no device-driven attribute returns 0.
        /// </summary>
        private byte SetLineStyleType(PEN_CHANNEL_DATA_STRUCT penData)
        {
            byte lineStyleValue = 0;

            if (penData.LineColorValue == eMinMaxMode.E_DEVICE_MINMAX)
            {
                BitOperations.SetBitAtPosition(ref lineStyleValue, 0, true);

            }
            if (penData.LineTypeValue == eMinMaxMode.E_DEVICE_MINMAX)
            {
                BitOperations.SetBitAtPosition(ref lineStyleValue, 1, true);

            }
            if (penData.LineSizeValue == eMinMaxMode.E_DEVICE_MINMAX)
            {
                BitOperations.SetBitAtPosition(ref lineStyleValue, 2, true);

            }

            return lineStyleValue;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: value-type fields are duplicated, but
        /// reference-type fields point to the same objects as the original's.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Restores data only for a part library that isn't on its first save. Each
        /// SetKeepDeviceForPartLibrary key suffix must equal the one
        /// GetBackupDeviceDataForPartLibrary uses for the same member. Changing a suffix in one
        /// method without the other makes the lookup miss. Y axis keys start with the axis index;
        /// for example, axis 2's minData uses "2_minData.minUnionData".
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary && !cdc.IsPartLibFirstSave)
            {
                // Trigger conditions are restored before any keep-device data.
                objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
                objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup(cdc.VisibleConditionData);
                SetKeepDeviceForPartLibrary(this, cdc.KeepDeviceData);
                // Passed by ref so the call can replace the X axis's union object in place.
                SetKeepDeviceForPartLibrary(ref xAxisScaleDataStruct.MaxStruct.maxUnionData, cdc.KeepDeviceData, "_maxUnionData");
                SetKeepDeviceForPartLibrary(ref xAxisScaleDataStruct.MinStruct.minUnionData, cdc.KeepDeviceData, "_minUnionData");
                SetKeepDeviceForPartLibrary(ref cursorDateAndTimeDataStruct, cdc.KeepDeviceData, "_dateAndTimeDataStruct");
                SetKeepDeviceForPartLibrary(ref primaryDataRange2Struct.scrollSize, cdc.KeepDeviceData, "_scrollSize");
                SetKeepDeviceForPartLibrary(ref primaryDataRange2Struct.displayPoint, cdc.KeepDeviceData, "_displayPoint");
                for (int i = 0; i < yAxesDataStructList.Count(); i++)
                {
                    // The axis's own union objects receive the restored device data. Only those six
                    // union objects are then set on the real axis, and every other axis field
                    // is left untouched.
                    YAXIS_STRUCT tempYAxisStruct = yAxesDataStructList[i];
                    SetKeepDeviceForPartLibrary(ref tempYAxisStruct.minimumStruct.minUnionData, cdc.KeepDeviceData, i + "_minimumStruct.minUnionData");
                    SetKeepDeviceForPartLibrary(ref tempYAxisStruct.minData.minUnionData, cdc.KeepDeviceData, i + "_minData.minUnionData");
                    SetKeepDeviceForPartLibrary(ref tempYAxisStruct.yAxisScaleDataStruct.MinStruct.minUnionData, cdc.KeepDeviceData, i + "_MinStruct.minUnionData");
                    SetKeepDeviceForPartLibrary(ref tempYAxisStruct.maximumStruct.maxUnionData, cdc.KeepDeviceData, i + "_maximumStruct.maxUnionData");
                    SetKeepDeviceForPartLibrary(ref tempYAxisStruct.maxData.maxUnionData, cdc.KeepDeviceData, i + "_maxData.maxUnionData");
                    SetKeepDeviceForPartLibrary(ref tempYAxisStruct.yAxisScaleDataStruct.MaxStruct.maxUnionData, cdc.KeepDeviceData, i + "_MaxStruct.maxUnionData");
                    yAxesDataStructList[i].minimumStruct.minUnionData = tempYAxisStruct.minimumStruct.minUnionData;
                    yAxesDataStructList[i].minData.minUnionData = tempYAxisStruct.minData.minUnionData;
                    yAxesDataStructList[i].yAxisScaleDataStruct.MinStruct.minUnionData = tempYAxisStruct.yAxisScaleDataStruct.MinStruct.minUnionData;
                    yAxesDataStructList[i].maximumStruct.maxUnionData = tempYAxisStruct.maximumStruct.maxUnionData;
                    yAxesDataStructList[i].maxData.maxUnionData = tempYAxisStruct.maxData.maxUnionData;
                    yAxesDataStructList[i].yAxisScaleDataStruct.MaxStruct.maxUnionData = tempYAxisStruct.yAxisScaleDataStruct.MaxStruct.maxUnionData;
                    // Channel keys combine both indexes; for example, axis 1, pen 3 becomes
                    // "1_tempChanel3".
                    for (int j = 0; j < yAxesDataStructList[i].PenDataStructVTypeList.Count(); j++)
                    {
                        // PENDATAFORCHANNEL_STRUCT is a struct, so tempChanel is a copy. Writing
                        // it back two lines below is what puts the restored device data into the
                        // list.
                        var tempChanel = yAxesDataStructList[i].PenDataStructVTypeList[j];
                        SetKeepDeviceForPartLibrary(ref tempChanel, cdc.KeepDeviceData, i + "_tempChanel" + j);
                        yAxesDataStructList[i].PenDataStructVTypeList[j] = tempChanel;
                    }

                }
            }
        }

        /// <summary>
        /// Stores the same members under the same suffixes that the restore method reads. Unlike
        /// the restore method, it runs for every part library, including on a first save. Members
        /// are passed by value because they are only read, while cdc.KeepDeviceData goes by ref so
        /// the callee can replace that collection.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary)
            {
                // The root object is keyed with an empty suffix, so the member suffixes below must
                // stay distinct from it and from each other.
                GetKeepDeviceForPartLibrary(this, ref cdc.KeepDeviceData, "");

                GetKeepDeviceForPartLibrary(xAxisScaleDataStruct.MaxStruct.maxUnionData, ref cdc.KeepDeviceData, "_maxUnionData");
                GetKeepDeviceForPartLibrary(xAxisScaleDataStruct.MinStruct.minUnionData, ref cdc.KeepDeviceData, "_minUnionData");
                GetKeepDeviceForPartLibrary(cursorDateAndTimeDataStruct, ref cdc.KeepDeviceData, "_dateAndTimeDataStruct");
                GetKeepDeviceForPartLibrary(primaryDataRange2Struct.scrollSize, ref cdc.KeepDeviceData, "_scrollSize");
                GetKeepDeviceForPartLibrary(primaryDataRange2Struct.displayPoint, ref cdc.KeepDeviceData, "_displayPoint");
                for (int i = 0; i < yAxesDataStructList.Count(); i++)
                {
                    var tempYAxisStruct =yAxesDataStructList[i];
                    GetKeepDeviceForPartLibrary(tempYAxisStruct.minimumStruct.minUnionData, ref cdc.KeepDeviceData, i + "_minimumStruct.minUnionData");
                    GetKeepDeviceForPartLibrary(tempYAxisStruct.minData.minUnionData, ref cdc.KeepDeviceData, i + "_minData.minUnionData");
                    GetKeepDeviceForPartLibrary(tempYAxisStruct.yAxisScaleDataStruct.MinStruct.minUnionData, ref cdc.KeepDeviceData, i + "_MinStruct.minUnionData");
                    GetKeepDeviceForPartLibrary(tempYAxisStruct.maximumStruct.maxUnionData, ref cdc.KeepDeviceData, i + "_maximumStruct.maxUnionData");
                    GetKeepDeviceForPartLibrary(tempYAxisStruct.maxData.maxUnionData, ref cdc.KeepDeviceData, i + "_maxData.maxUnionData");
                    GetKeepDeviceForPartLibrary(tempYAxisStruct.yAxisScaleDataStruct.MaxStruct.maxUnionData, ref cdc.KeepDeviceData, i + "_MaxStruct.maxUnionData");
                    for (int j = 0; j < tempYAxisStruct.PenDataStructVTypeList.Count(); j++)
                    {
                        // Only read here, so unlike the restore loop, the channel copy needs no
                        // write-back.
                        PENDATAFORCHANNEL_STRUCT tempChanel = tempYAxisStruct.PenDataStructVTypeList[j];
                        GetKeepDeviceForPartLibrary(tempChanel, ref cdc.KeepDeviceData, i + "_tempChanel" + j);
                    }

                }
                // Trigger data is gathered after all device data. These explicit casts throw
                // InvalidCastException if the manager returns a non-null object that doesn't
                // implement ITriggerData.
                cdc.InputConditionData = (ITriggerData)objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
                cdc.VisibleConditionData = (ITriggerData)objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
            }
        }
    }
}
