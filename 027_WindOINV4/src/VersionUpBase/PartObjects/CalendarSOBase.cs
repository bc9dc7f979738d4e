/*
 * Serializes a calendar display part to and from a binary part stream and computes its byte size.
 * A header range, the part name and comment, and three action data ranges are written in one fixed
 * order, and the reader consumes them in the same order. The alarm range stores either fixed Int64
 * times or device references, chosen by its alarmTimeSetting byte. GetSize also sets
 * headerRangeStruct.headerSize, so it has to run before WriteData for the written header to carry
 * the right size. The rest of the class maps the stored fields to layout, layer order, link data
 * and image type queries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV3.RepManager.RepresentationClasses;
using WindLDR.Globals;
using WindOINV4.VersionUpBase.Enums;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Contains all data for this class of parts
    /// </summary>
    public class CalendarSOBase : DataDisplaySOBase
    {

        #region header range


        /// <summary>
        /// Fixed part of the header range: 12 bytes on the stream (1+1+2+2+2+1+1+2), written field
        /// by field rather than marshalled.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte headerSize;
            public byte partID;
            public short partNo;
            public short currentMode;
            public short revisionNo;
            /// <summary>
            /// The two dummy bytes and the two dummy3 bytes are padding; they are still read and
            /// written so the stream offsets stay aligned with the size that GetHeaderSize reports.
            /// </summary>
            public byte dummy1;
            public byte dummy2;
            /// <summary>
            /// The reader and writer index dummy3[0] and dummy3[1] directly, so the array must hold
            /// at least two elements. A default(HEADERRANGE_STRUCT) leaves it null.
            /// </summary>
            public byte[] dummy3; //byte[2] 

            /// <summary>
            /// The bool argument is ignored. It exists because a C# struct cannot declare its own
            /// parameterless constructor, and this constructor is what allocates dummy3 and sets
            /// the non-zero defaults.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                // Zero until GetSize fills it in from GetHeaderSize. A WriteData call that comes
                // before any GetSize call writes 0 here.
                this.headerSize = 0;
                this.partID = 17; //Calendar
                this.partNo = 0;
                this.currentMode = 0;
                this.revisionNo = 10;
                this.dummy1 = 0;
                this.dummy2 = 0;
                this.dummy3 = new byte[2];
            }

        }

        #endregion header range

        #region action data range 1


        /// <summary>
        /// First action data range: display position, text colours and font settings. It is 20
        /// bytes on the stream: four bytes, two shorts, then twelve bytes. That also equals
        /// Marshal.SizeOf of this struct, which GetSize uses for the whole range.
        /// </summary>
        public struct ACTIONDATARANGE1_STRUCT
        {
            public byte clockTypeAndCalendarType;	//InfoTable 1
            /// <summary>
            /// Holds the front/back layer order, cast to and from LayerOrderFrontBackBase by
            /// UpdateLayerOrder and GetLayerOrder.
            /// </summary>
            public byte Layer;
            public byte clockMonth;	//Month 0x00-0x11
            public byte clockYear;		//Year 0x00-0xff - > 20xx
            public short displayPointX; //0 to 1151 for 8 in 
            public short displayPointY;	//0 to 639 for 8 in
            public byte textColor;	//0-15 color of Text
            public byte textBg;		//background color
            public byte shadowColor;	//Shadow Color 0 to 15
            public byte size;		//size & style
            public byte fontType;	//Font type(default 1)
            public byte style;
            public byte heightMagnify;	//1-9
            public byte widthMagnify;	//1-9
            public byte direction;
            public byte align;
            public byte rotation;
            public byte spaceLines;

            /// <summary>
            /// The bool argument is ignored. It only selects this constructor, which sets the
            /// non-zero font defaults (size, fontType, magnify factors and align).
            /// </summary>
            public ACTIONDATARANGE1_STRUCT(bool dummy)
            {
                this.clockTypeAndCalendarType = 0;
                this.Layer = 0;
                this.clockMonth = 0;
                this.clockYear = 0;
                this.displayPointX = 0;
                this.displayPointY = 0;
                this.textColor = 0;
                this.textBg = 0;
                this.shadowColor = 0;
                this.size = 2;
                this.fontType = 1;
                this.style = 0;
                this.heightMagnify = 1;
                this.widthMagnify = 1;
                this.direction = 0;
                this.align = 16;
                this.rotation = 0;
                this.spaceLines = 0;
            }

        }

        #endregion action data range 1

        #region action data range 2


        /// <summary>
        /// Alarm range. Only one of its two blocks reaches the stream: the fourteen Int64 On/Off
        /// times or the fourteen On/Off device references, chosen by alarmTimeSetting. alarmDevice
        /// is always written after whichever block is used.
        /// </summary>
        public struct ACTIONDATARANGE2_STRUCT
        {
            /// <summary>
            /// The four flag bytes always come first on the stream, because the reader needs
            /// alarmTimeSetting before it can tell which block follows.
            /// </summary>
            public byte alarmCheck;	//	0:No 1:Yes
            public byte alarmTimeSetting;	//	0:Fixed	1: Variable
            public byte alarmType;		//	0:Alarm Time	1: Execution time
            /// <summary>
            /// Any non-zero value makes IsNotShowCalendar return true.
            /// </summary>
            public byte behaviorDisplay;	//	0:Show	1: Do not show
            public long alarmMonthOn;
            public long alarmYearOn;
            public long alarmHourOn;
            public long alarmDayOn;
            public long alarmSecondOn;
            public long alarmMinuteOn;
            public long alarmDayoftheWeekOn;
            public long alarmMonthOff;
            public long alarmYearOff;
            public long alarmHourOff;
            public long alarmDayOff;
            public long alarmSecondOff;
            public long alarmMinuteOff;
            public long alarmDayoftheWeekOff;
            /// <summary>
            /// Used only when alarmTimeSetting is non-zero, in the same month, year, hour, day,
            /// second, minute, day-of-week order as the Int64 fields.
            /// </summary>
            public DEVICE_STRUCT alarmMonthOnDev;
            public DEVICE_STRUCT alarmYearOnDev;
            public DEVICE_STRUCT alarmHourOnDev;
            public DEVICE_STRUCT alarmDayOnDev;
            public DEVICE_STRUCT alarmSecondOnDev;
            public DEVICE_STRUCT alarmMinuteOnDev;
            public DEVICE_STRUCT alarmDayoftheWeekOnDev;
            public DEVICE_STRUCT alarmMonthOffDev;
            public DEVICE_STRUCT alarmYearOffDev;
            public DEVICE_STRUCT alarmHourOffDev;
            public DEVICE_STRUCT alarmDayOffDev;
            public DEVICE_STRUCT alarmSecondOffDev;
            public DEVICE_STRUCT alarmMinuteOffDev;
            public DEVICE_STRUCT alarmDayoftheWeekOffDev;
            public DEVICE_STRUCT alarmDevice;

            /// <summary>
            /// The bool argument is ignored. This constructor zeroes every time value and gives
            /// each device slot a fresh DEVICE_STRUCT.
            /// </summary>
            public ACTIONDATARANGE2_STRUCT(bool dummy)
            {
                this.alarmCheck = 0;
                this.alarmTimeSetting = 0;
                this.alarmType = 0;
                this.behaviorDisplay = 0;
                this.alarmMonthOn = 0;
                this.alarmYearOn = 0;
                this.alarmHourOn = 0;
                this.alarmDayOn = 0;
                this.alarmSecondOn = 0;
                this.alarmMinuteOn = 0;
                this.alarmDayoftheWeekOn = 0;
                this.alarmMonthOff = 0;
                this.alarmYearOff = 0;
                this.alarmHourOff = 0;
                this.alarmDayOff = 0;
                this.alarmSecondOff = 0;
                this.alarmMinuteOff = 0;
                this.alarmDayoftheWeekOff = 0;
                this.alarmMonthOnDev = new DEVICE_STRUCT();
                this.alarmYearOnDev = new DEVICE_STRUCT();
                this.alarmHourOnDev = new DEVICE_STRUCT();
                this.alarmDayOnDev = new DEVICE_STRUCT();
                this.alarmSecondOnDev = new DEVICE_STRUCT();
                this.alarmMinuteOnDev = new DEVICE_STRUCT();
                this.alarmDayoftheWeekOnDev = new DEVICE_STRUCT();
                this.alarmMonthOffDev = new DEVICE_STRUCT();
                this.alarmYearOffDev = new DEVICE_STRUCT();
                this.alarmHourOffDev = new DEVICE_STRUCT();
                this.alarmDayOffDev = new DEVICE_STRUCT();
                this.alarmSecondOffDev = new DEVICE_STRUCT();
                this.alarmMinuteOffDev = new DEVICE_STRUCT();
                this.alarmDayoftheWeekOffDev = new DEVICE_STRUCT();
                this.alarmDevice = new DEVICE_STRUCT();
            }
        }

        #endregion action data range 2

        #region action data range 3


        /// <summary>
        /// Third action data range: image size, library ID and image source kinds. It has 16 fixed
        /// bytes, with layer records from WriteLayerData placed between the layer numbers and
        /// passwordGroup.
        /// </summary>
        public struct ACTIONDATARANGE3_STRUCT
        {
            public short width;			//Auto fit to the image size
            public short height;		//Auto fit to the image size
            public short partsLibraryID;	//Library ID
            public short dummy;
            /// <summary>
            /// Compared with eImageLibraryType values in GetDataDisplaySerialCDC to pick the
            /// reported image type.
            /// </summary>
            public byte kindOfOFFLibrary;	//	0:Drawing 1:Library  2:Standard Library 3:Layer Group
            public byte kindOfOnLibrary;	//	0:Drawing 1:Library  2:Standard Library 3:Layer Group
            /// <summary>
            /// Besides naming a layer, this value scales the layer record term in GetSize. The size
            /// adds one LayerDataCDC.LAYERDATA_STRUCT per unit of this value and of
            /// onLibraryLayerNo.
            /// </summary>
            public byte offLibraryLayerNo;	//( 0: Layer1 )
            public byte onLibraryLayerNo;	//( 0: Layer1 )
            public byte passwordGroup;
            /// <summary>
            /// The reader and writer index dummy2[0] to dummy2[2], so the array must hold at least
            /// three elements. A default struct leaves it null.
            /// </summary>
            public byte[] dummy2;			//byte[3]

            /// <summary>
            /// The bool argument is ignored. This constructor sets both library kinds to 1 and
            /// allocates the three dummy2 bytes.
            /// </summary>
            public ACTIONDATARANGE3_STRUCT(bool dummy)
            {
                this.width = 0;
                this.height = 0;
                this.partsLibraryID = 0;
                this.dummy = 0;
                this.kindOfOFFLibrary = 1;
                this.kindOfOnLibrary = 1;
                this.offLibraryLayerNo = 0;
                this.onLibraryLayerNo = 0;
                this.passwordGroup = 0;
                this.dummy2 = new byte[3];
            }



        }

        /// <summary>
        /// Alternative layout of the third range. It keeps the same first twelve bytes, then a
        /// two-byte PasswordGroupDisplay and two dummy bytes, so the tail after the layer numbers
        /// is still four bytes. The serialization code below uses only ACTIONDATARANGE3_STRUCT.
        /// </summary>
        public struct ACTIONDATARANGE3_STRUCT_NEW
        {
            public short Width;  // Auto fit to the image size
            public short Height; // Auto fit to the image size
            public short PartsLibraryID; // Library ID
            public short Dummy;
            public byte KindOfOFFLibrary; // Defines Library status - Draft/Drawing/Standard/.. 
            public byte KindOfOnLibrary;  // Defines Library status - Draft/Drawing/Standard/.. 
            public byte OffLibraryLayerNo; // Index of Layer , first layer 0
            public byte OnLibraryLayerNo;  // Index of Layer , first layer 0
            public UInt16 PasswordGroupDisplay; // Hide, Show or Password  protect
            /// <summary>
            /// ByValArray with SizeConst 2 makes marshalling treat Dummy2 as two inline bytes
            /// rather than a reference, so Marshal.SizeOf counts exactly two bytes for it.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Dummy2;

            /// <summary>
            /// The bool argument is ignored. It allocates Dummy2 with the two elements that
            /// SizeConst declares.
            /// </summary>
            public ACTIONDATARANGE3_STRUCT_NEW(bool dummy)
            {
                this.Width = 0;
                this.Height = 0;
                this.PartsLibraryID = 0;
                this.Dummy = 0;

                this.KindOfOFFLibrary = 1;
                this.KindOfOnLibrary = 1;
                this.OffLibraryLayerNo = 0;
                this.OnLibraryLayerNo = 0;
                this.PasswordGroupDisplay = 0;
                Dummy2 = new byte[2];
            }

        }

        #endregion action data range 3




        /// <summary>
        /// Working copies of the four ranges. ReadData overwrites them in place, and the Write and
        /// GetSize methods read them.
        /// </summary>
        protected HEADERRANGE_STRUCT headerRangeStruct;
        protected ACTIONDATARANGE1_STRUCT actionDataRange1Struct;
        protected ACTIONDATARANGE2_STRUCT actionDataRange2Struct;
        protected ACTIONDATARANGE3_STRUCT actionDataRange3Struct;

        /// <summary>
        /// True when behaviorDisplay holds any non-zero value, for example 1. It is false only for
        /// 0.
        /// </summary>
        public bool IsNotShowCalendar
        {
            get { return actionDataRange2Struct.behaviorDisplay != 0 ? true : false; }
        }

        /// <summary>
        /// Filling every range through the bool constructors means the dummy arrays exist before
        /// any read or write indexes them.
        /// </summary>
        public CalendarSOBase()
        {
            InitializeMemberVariables();
        }

        /// <summary>
        /// Resets the name and comment to empty strings and replaces all four ranges with their
        /// default-constructed values.
        /// </summary>
        void InitializeMemberVariables()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            headerRangeStruct = new HEADERRANGE_STRUCT(true);
            actionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(true);
            actionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);
            actionDataRange3Struct = new ACTIONDATARANGE3_STRUCT(true);
        }

        #region ANALYZER (Write OPERATION)
        /// <summary>
        /// The stream order is base data, trigger data, header, part name, comment, range 1, range
        /// 2, range 3. ReadData has to consume exactly this sequence.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);
            WriteTriggerData(ref bw);
            WriteHeaderRangeData(ref bw);
            //action data range 2 (PartsName , Comment
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);
            WriteActionDataRange1Struct(ref bw);
            WriteActionDataRange2Struct(ref bw);
            WriteActionDataRange3Struct(ref bw);
        }

        /// <summary>
        /// Writes 16 fixed bytes, with layer records inserted after the four layer and kind bytes.
        /// GetSize assumes the same order and counts.
        /// </summary>
        protected virtual void WriteActionDataRange3Struct(ref BinaryWriterEx bw)
        {
            //action data range 3
            bw.WriteShort(this.actionDataRange3Struct.width);
            bw.WriteShort(this.actionDataRange3Struct.height);
            bw.WriteShort(this.actionDataRange3Struct.partsLibraryID);
            bw.WriteShort(this.actionDataRange3Struct.dummy);
            bw.WriteByte(this.actionDataRange3Struct.kindOfOFFLibrary);
            bw.WriteByte(this.actionDataRange3Struct.kindOfOnLibrary);
            bw.WriteByte(this.actionDataRange3Struct.offLibraryLayerNo);
            bw.WriteByte(this.actionDataRange3Struct.onLibraryLayerNo);
            // Receives the two layer numbers that were just written, so the layer records come
            // straight after them, where ReadActionDataRange3Struct expects them.
            WriteLayerData(ref bw, this.actionDataRange3Struct.offLibraryLayerNo, this.actionDataRange3Struct.onLibraryLayerNo);
            bw.WriteByte(this.actionDataRange3Struct.passwordGroup);
            bw.WriteByte(this.actionDataRange3Struct.dummy2[0]);
            bw.WriteByte(this.actionDataRange3Struct.dummy2[1]);
            bw.WriteByte(this.actionDataRange3Struct.dummy2[2]);
        }

        /// <summary>
        /// The branch must match ReadActionDataRange2Struct. A setting of 0 writes 14 Int64 values
        /// (112 bytes), and any other value writes 14 device records instead.
        /// </summary>
        protected virtual void WriteActionDataRange2Struct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(this.actionDataRange2Struct.alarmCheck);
            bw.WriteByte(this.actionDataRange2Struct.alarmTimeSetting);
            bw.WriteByte(this.actionDataRange2Struct.alarmType);
            bw.WriteByte(this.actionDataRange2Struct.behaviorDisplay);

            // Only exactly 0 selects the fixed-time block. Every non-zero setting, for example 1
            // (variable), selects the device block.
            if (this.actionDataRange2Struct.alarmTimeSetting == 0)
            {
                bw.WriteInt64(this.actionDataRange2Struct.alarmMonthOn);
                bw.WriteInt64(this.actionDataRange2Struct.alarmYearOn);
                bw.WriteInt64(this.actionDataRange2Struct.alarmHourOn);
                bw.WriteInt64(this.actionDataRange2Struct.alarmDayOn);
                bw.WriteInt64(this.actionDataRange2Struct.alarmSecondOn);
                bw.WriteInt64(this.actionDataRange2Struct.alarmMinuteOn);
                bw.WriteInt64(this.actionDataRange2Struct.alarmDayoftheWeekOn);

                bw.WriteInt64(this.actionDataRange2Struct.alarmMonthOff);
                bw.WriteInt64(this.actionDataRange2Struct.alarmYearOff);
                bw.WriteInt64(this.actionDataRange2Struct.alarmHourOff);
                bw.WriteInt64(this.actionDataRange2Struct.alarmDayOff);
                bw.WriteInt64(this.actionDataRange2Struct.alarmSecondOff);
                bw.WriteInt64(this.actionDataRange2Struct.alarmMinuteOff);
                bw.WriteInt64(this.actionDataRange2Struct.alarmDayoftheWeekOff);
            }
            else
            {
                WriteDeviceData(ref bw, this.actionDataRange2Struct.alarmMonthOnDev);
                WriteDeviceData(ref bw, this.actionDataRange2Struct.alarmYearOnDev);
                WriteDeviceData(ref bw, this.actionDataRange2Struct.alarmHourOnDev);
                WriteDeviceData(ref bw, this.actionDataRange2Struct.alarmDayOnDev);
                WriteDeviceData(ref bw, this.actionDataRange2Struct.alarmSecondOnDev);
                WriteDeviceData(ref bw, this.actionDataRange2Struct.alarmMinuteOnDev);
                WriteDeviceData(ref bw, this.actionDataRange2Struct.alarmDayoftheWeekOnDev);

                WriteDeviceData(ref bw, this.actionDataRange2Struct.alarmMonthOffDev);
                WriteDeviceData(ref bw, this.actionDataRange2Struct.alarmYearOffDev);
                WriteDeviceData(ref bw, this.actionDataRange2Struct.alarmHourOffDev);
                WriteDeviceData(ref bw, this.actionDataRange2Struct.alarmDayOffDev);
                WriteDeviceData(ref bw, this.actionDataRange2Struct.alarmSecondOffDev);
                WriteDeviceData(ref bw, this.actionDataRange2Struct.alarmMinuteOffDev);
                WriteDeviceData(ref bw, this.actionDataRange2Struct.alarmDayoftheWeekOffDev);
            }
            // Written in both cases, so the reader always finds one device record after the chosen
            // block.
            WriteDeviceData(ref bw, this.actionDataRange2Struct.alarmDevice);
        }

        /// <summary>
        /// Writes 20 bytes in field declaration order, which equals the Marshal.SizeOf value
        /// GetSize counts for range 1.
        /// </summary>
        protected virtual void WriteActionDataRange1Struct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(this.actionDataRange1Struct.clockTypeAndCalendarType);
            bw.WriteByte(this.actionDataRange1Struct.Layer);
            bw.WriteByte(this.actionDataRange1Struct.clockMonth);
            bw.WriteByte(this.actionDataRange1Struct.clockYear);
            bw.WriteShort(this.actionDataRange1Struct.displayPointX);
            bw.WriteShort(this.actionDataRange1Struct.displayPointY);
            bw.WriteByte(this.actionDataRange1Struct.textColor);
            bw.WriteByte(this.actionDataRange1Struct.textBg);
            bw.WriteByte(this.actionDataRange1Struct.shadowColor);
            bw.WriteByte(this.actionDataRange1Struct.size);
            bw.WriteByte(this.actionDataRange1Struct.fontType);
            bw.WriteByte(this.actionDataRange1Struct.style);
            bw.WriteByte(this.actionDataRange1Struct.heightMagnify);
            bw.WriteByte(this.actionDataRange1Struct.widthMagnify);
            bw.WriteByte(this.actionDataRange1Struct.direction);
            bw.WriteByte(this.actionDataRange1Struct.align);
            bw.WriteByte(this.actionDataRange1Struct.rotation);
            bw.WriteByte(this.actionDataRange1Struct.spaceLines);
        }

        /// <summary>
        /// Writes the 12 fixed header bytes. headerSize is whatever value GetSize last stored, and
        /// the part name and comment that it also covers are written by WriteData.
        /// </summary>
        protected virtual void WriteHeaderRangeData(ref BinaryWriterEx bw)
        {
            //Header range
            bw.WriteByte(this.headerRangeStruct.headerSize);
            bw.WriteByte(this.headerRangeStruct.partID);
            bw.WriteShort(this.headerRangeStruct.partNo);
            bw.WriteShort(this.headerRangeStruct.currentMode);
            bw.WriteShort(this.headerRangeStruct.revisionNo);
            bw.WriteByte(this.headerRangeStruct.dummy1);
            bw.WriteByte(this.headerRangeStruct.dummy2);
            bw.WriteByte(this.headerRangeStruct.dummy3[0]);
            bw.WriteByte(this.headerRangeStruct.dummy3[1]);
        }


        #endregion ANALYZER (Write OPERATION)

        #region READER (READ OPERATION)
        /// <summary>
        /// The order mirrors WriteData. The part name and comment are read inside
        /// ReadHeaderRangeData, so no separate string step appears here.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);
            ReadTriggerData(ref rw);
            ReadHeaderRangeData(ref rw);
            ReadActionDataRange1Struct(ref rw);
            ReadActionDataRange2Struct(ref rw);
            ReadActionDataRange3Struct(ref rw);
        }

        /// <summary>
        /// Reads back the layout that WriteActionDataRange3Struct produces. The layer numbers are
        /// read before ReadLayerData receives them, and dummy2 must already have three elements.
        /// </summary>
        protected virtual void ReadActionDataRange3Struct(ref BinaryReaderEx rw)
        {
            this.actionDataRange3Struct.width = rw.ReadShort();
            this.actionDataRange3Struct.height = rw.ReadShort();
            this.actionDataRange3Struct.partsLibraryID = rw.ReadShort();
            this.actionDataRange3Struct.dummy = rw.ReadShort();
            this.actionDataRange3Struct.kindOfOFFLibrary = rw.ReadByte();
            this.actionDataRange3Struct.kindOfOnLibrary = rw.ReadByte();
            this.actionDataRange3Struct.offLibraryLayerNo = rw.ReadByte();
            this.actionDataRange3Struct.onLibraryLayerNo = rw.ReadByte();
            ReadLayerData(ref rw, this.actionDataRange3Struct.offLibraryLayerNo, this.actionDataRange3Struct.onLibraryLayerNo);
            this.actionDataRange3Struct.passwordGroup = rw.ReadByte();
            this.actionDataRange3Struct.dummy2[0] = rw.ReadByte();
            this.actionDataRange3Struct.dummy2[1] = rw.ReadByte();
            this.actionDataRange3Struct.dummy2[2] = rw.ReadByte();
        }



        /// <summary>
        /// Reads the four flag bytes first, because alarmTimeSetting decides whether fixed times or
        /// device records follow. Fields from the block that is not read keep their previous
        /// values.
        /// </summary>
        protected void ReadActionDataRange2Struct(ref BinaryReaderEx rw)
        {
            this.actionDataRange2Struct.alarmCheck = rw.ReadByte();
            this.actionDataRange2Struct.alarmTimeSetting = rw.ReadByte();
            this.actionDataRange2Struct.alarmType = rw.ReadByte();
            this.actionDataRange2Struct.behaviorDisplay = rw.ReadByte();
            if (this.actionDataRange2Struct.alarmTimeSetting == 0)
            {
                this.actionDataRange2Struct.alarmMonthOn = rw.ReadInt64();
                this.actionDataRange2Struct.alarmYearOn = rw.ReadInt64();
                this.actionDataRange2Struct.alarmHourOn = rw.ReadInt64();
                this.actionDataRange2Struct.alarmDayOn = rw.ReadInt64();
                this.actionDataRange2Struct.alarmSecondOn = rw.ReadInt64();
                this.actionDataRange2Struct.alarmMinuteOn = rw.ReadInt64();
                this.actionDataRange2Struct.alarmDayoftheWeekOn = rw.ReadInt64();

                this.actionDataRange2Struct.alarmMonthOff = rw.ReadInt64();
                this.actionDataRange2Struct.alarmYearOff = rw.ReadInt64();
                this.actionDataRange2Struct.alarmHourOff = rw.ReadInt64();
                this.actionDataRange2Struct.alarmDayOff = rw.ReadInt64();
                this.actionDataRange2Struct.alarmSecondOff = rw.ReadInt64();
                this.actionDataRange2Struct.alarmMinuteOff = rw.ReadInt64();
                this.actionDataRange2Struct.alarmDayoftheWeekOff = rw.ReadInt64();
            }
            else
            {
                // Each ReadDeviceData result replaces the whole device slot, in the same
                // fourteen-field order that the writer uses.
                this.actionDataRange2Struct.alarmMonthOnDev = ReadDeviceData(rw);
                this.actionDataRange2Struct.alarmYearOnDev = ReadDeviceData(rw);
                this.actionDataRange2Struct.alarmHourOnDev = ReadDeviceData(rw);
                this.actionDataRange2Struct.alarmDayOnDev = ReadDeviceData(rw);
                this.actionDataRange2Struct.alarmSecondOnDev = ReadDeviceData(rw);
                this.actionDataRange2Struct.alarmMinuteOnDev = ReadDeviceData(rw);
                this.actionDataRange2Struct.alarmDayoftheWeekOnDev = ReadDeviceData(rw);

                this.actionDataRange2Struct.alarmMonthOffDev = ReadDeviceData(rw);
                this.actionDataRange2Struct.alarmYearOffDev = ReadDeviceData(rw);
                this.actionDataRange2Struct.alarmHourOffDev = ReadDeviceData(rw);
                this.actionDataRange2Struct.alarmDayOffDev = ReadDeviceData(rw);
                this.actionDataRange2Struct.alarmSecondOffDev = ReadDeviceData(rw);
                this.actionDataRange2Struct.alarmMinuteOffDev = ReadDeviceData(rw);
                this.actionDataRange2Struct.alarmDayoftheWeekOffDev = ReadDeviceData(rw);
            }
            this.actionDataRange2Struct.alarmDevice = ReadDeviceData(rw);
        }

        /// <summary>
        /// Reads 20 bytes into range 1 in the same field order that WriteActionDataRange1Struct
        /// writes.
        /// </summary>
        protected virtual void ReadActionDataRange1Struct(ref BinaryReaderEx rw)
        {
            this.actionDataRange1Struct.clockTypeAndCalendarType = rw.ReadByte();
            this.actionDataRange1Struct.Layer = rw.ReadByte();
            this.actionDataRange1Struct.clockMonth = rw.ReadByte();
            this.actionDataRange1Struct.clockYear = rw.ReadByte();
            this.actionDataRange1Struct.displayPointX = rw.ReadShort();
            this.actionDataRange1Struct.displayPointY = rw.ReadShort();
            this.actionDataRange1Struct.textColor = rw.ReadByte();
            this.actionDataRange1Struct.textBg = rw.ReadByte();
            this.actionDataRange1Struct.shadowColor = rw.ReadByte();
            this.actionDataRange1Struct.size = rw.ReadByte();
            this.actionDataRange1Struct.fontType = rw.ReadByte();
            this.actionDataRange1Struct.style = rw.ReadByte();
            this.actionDataRange1Struct.heightMagnify = rw.ReadByte();
            this.actionDataRange1Struct.widthMagnify = rw.ReadByte();
            this.actionDataRange1Struct.direction = rw.ReadByte();
            this.actionDataRange1Struct.align = rw.ReadByte();
            this.actionDataRange1Struct.rotation = rw.ReadByte();
            this.actionDataRange1Struct.spaceLines = rw.ReadByte();
        }

        /// <summary>
        /// Reads the 12 fixed bytes, then the part name and comment, which WriteData writes right
        /// after the header. dummy3 must already have two elements.
        /// </summary>
        protected virtual void ReadHeaderRangeData(ref BinaryReaderEx rw)
        {
            //Header range
            this.headerRangeStruct.headerSize = rw.ReadByte();
            this.headerRangeStruct.partID = rw.ReadByte();
            this.headerRangeStruct.partNo = rw.ReadShort();
            this.headerRangeStruct.currentMode = rw.ReadShort();
            this.headerRangeStruct.revisionNo = rw.ReadShort();
            this.headerRangeStruct.dummy1 = rw.ReadByte();
            this.headerRangeStruct.dummy2 = rw.ReadByte();
            this.headerRangeStruct.dummy3[0] = rw.ReadByte();
            this.headerRangeStruct.dummy3[1] = rw.ReadByte();
            //action data range2(PartsName , Comment)
            this.m_sPartsName = rw.ReadString();
            this.m_sComment = rw.ReadString();
        }


        #endregion READER (READ OPERATION)

        #region SIZE CALCULATION 
        /// <summary>
        /// Total stream size: the base and trigger sizes, the header including strings, 20 bytes
        /// for range 1, the four alarm flags, fourteen Int64 time fields plus one alarm device, 16
        /// bytes for range 3, and the layer records. For example, offLibraryLayerNo 2 and
        /// onLibraryLayerNo 3 add five LAYERDATA_STRUCT sizes.
        /// </summary>
        public override uint GetSize()
        {
            // Side effect: the computed header size is stored so that a later WriteHeaderRangeData
            // writes it. The cast keeps only the low eight bits, so the header total must stay
            // within 0 to 255 to be stored exactly.
            headerRangeStruct.headerSize = (byte)GetHeaderSize();

            return base.GetSize() + (uint)this.GetTriggerObjectSize() + (uint)this.headerRangeStruct.headerSize
                + (uint)Marshal.SizeOf(this.actionDataRange1Struct)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.alarmCheck)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.alarmTimeSetting)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.alarmType)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.behaviorDisplay)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.alarmMonthOn)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.alarmYearOn)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.alarmHourOn)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.alarmDayOn)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.alarmSecondOn)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.alarmMinuteOn)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.alarmDayoftheWeekOn)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.alarmMonthOff)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.alarmYearOff)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.alarmHourOff)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.alarmDayOff)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.alarmSecondOff)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.alarmMinuteOff)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.alarmDayoftheWeekOff)
                + (uint)Marshal.SizeOf(this.actionDataRange2Struct.alarmDevice)
                + (uint)Marshal.SizeOf(this.actionDataRange3Struct.width)
                + (uint)Marshal.SizeOf(this.actionDataRange3Struct.height)
                + (uint)Marshal.SizeOf(this.actionDataRange3Struct.partsLibraryID)
                + (uint)Marshal.SizeOf(this.actionDataRange3Struct.dummy)
                + (uint)Marshal.SizeOf(this.actionDataRange3Struct.kindOfOFFLibrary)
                + (uint)Marshal.SizeOf(this.actionDataRange3Struct.kindOfOnLibrary)
                + (uint)Marshal.SizeOf(this.actionDataRange3Struct.offLibraryLayerNo)
                + (uint)Marshal.SizeOf(this.actionDataRange3Struct.onLibraryLayerNo)
                + (uint)Marshal.SizeOf(this.actionDataRange3Struct.passwordGroup)
                + (uint)Marshal.SizeOf(this.actionDataRange3Struct.dummy2[0])
                + (uint)Marshal.SizeOf(this.actionDataRange3Struct.dummy2[1])
                + (uint)Marshal.SizeOf(this.actionDataRange3Struct.dummy2[2])
                + Convert.ToUInt32(this.actionDataRange3Struct.offLibraryLayerNo) * (uint)Marshal.SizeOf(new LayerDataCDC.LAYERDATA_STRUCT())
                + Convert.ToUInt32(this.actionDataRange3Struct.onLibraryLayerNo) * (uint)Marshal.SizeOf(new LayerDataCDC.LAYERDATA_STRUCT());

        }

        /// <summary>
        /// 12 fixed bytes (Marshal.SizeOf gives 1 for each byte field and 2 for each short, plus 4
        /// literal dummy bytes), plus each string's byte count and the pad that
        /// Helper.GetText4nAlignmentPad reports for it.
        /// </summary>
        protected virtual uint GetHeaderSize()
        {
            int textPartNameSize = Helper.GetByteCount(this.m_sPartsName);
            int textPartNameAlignmentPad = Helper.GetText4nAlignmentPad(this.m_sPartsName);
            int commentTextSize = Helper.GetByteCount(this.m_sComment);
            int commentAlignmentPad = Helper.GetText4nAlignmentPad(this.m_sComment);
            return (uint)Marshal.SizeOf(this.headerRangeStruct.headerSize)
                + (uint)Marshal.SizeOf(this.headerRangeStruct.partID)
                + (uint)Marshal.SizeOf(this.headerRangeStruct.partNo)
                + (uint)Marshal.SizeOf(this.headerRangeStruct.currentMode)
                + (uint)Marshal.SizeOf(this.headerRangeStruct.revisionNo)
                + 1 //byte headerRangeStruct.dummy1;
                + 1 //byte headerRangeStruct.dummy2;
                + 1 //byte headerRangeStruct.dummy3[0];
                + 1 //byte headerRangeStruct.dummy3[1];
                + (uint)textPartNameSize
                + (uint)textPartNameAlignmentPad
                + (uint)commentTextSize
                + (uint)commentAlignmentPad;
        }
        #endregion SIZE CALCULATION

        /// <summary>
        /// A fixed tag that identifies this part kind to callers.
        /// </summary>
        public override string GetEntityType()
        {
            return "CALENDAR";
        }

        /// <summary>
        /// The rectangle is inclusive of both ends. With a left-top X of 100 and a width of 50, the
        /// end X is 100 + 50 - 1 = 149. A width of 0 puts the end one pixel before the start.
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            componentBoundary.StartPoint = new System.Drawing.Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            componentBoundary.EndPoint = new System.Drawing.Point(m_ptLeftTop.X + actionDataRange3Struct.width - 1, m_ptLeftTop.Y + actionDataRange3Struct.height - 1);
        }

        /// <summary>
        /// Stores the enum value in range 1's Layer byte, so it is saved on the next WriteData.
        /// </summary>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            this.actionDataRange1Struct.Layer = (byte)layer;
        }

        /// <summary>
        /// Converts the stored Layer byte back to the enum that UpdateLayerOrder stored.
        /// </summary>
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            return (LayerOrderFrontBackBase)this.actionDataRange1Struct.Layer;
        }

        /// <summary>
        /// Forwards to the base overload with the calendar part ID and the part number from the
        /// header, adding false as a fixed last argument.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, PartId.CALENDAR, headerRangeStruct.partNo, false);
        }

        /// <summary>
        /// Only updates the header copy, and the new mode reaches the stream on the next WriteData.
        /// </summary>
        public override void SetCurrentMode(short currentMode)
        {
            this.headerRangeStruct.currentMode = currentMode;
        }

        /// <summary>
        /// Picks the image type from the two library kinds. Both Layer gives Animation, both Draw
        /// gives Static, and anything else gives Symbol. For example, an OFF kind of Draw and an ON
        /// kind of Layer gives Symbol.
        /// </summary>
        public override DataDisplaySerialCDC GetDataDisplaySerialCDC()
        {
            DataDisplaySerialCDC result = new DataDisplaySerialCDC();

            if (this.actionDataRange3Struct.kindOfOFFLibrary == (byte)eImageLibraryType.Layer && this.actionDataRange3Struct.kindOfOnLibrary == (byte)eImageLibraryType.Layer)
            {
                result.ImageType = eImageType.Animation;
            }
            else if (this.actionDataRange3Struct.kindOfOFFLibrary == (byte)eImageLibraryType.Draw && this.actionDataRange3Struct.kindOfOnLibrary == (byte)eImageLibraryType.Draw)
            {
                result.ImageType = eImageType.Static;
            }
            else
            {
                result.ImageType = eImageType.Symbol;
            }

            // The list always holds exactly one ID, partsLibraryID, whichever image type was
            // chosen.
            result.ImageIDList = new List<int>() { actionDataRange3Struct.partsLibraryID };

            return result;
        }

    }
}
