/*
 * Serializes an alarm list display part to and from a binary stream, and reports its byte size and
 * on-screen bounds. WriteData and ReadData first run the base class, then walk the same fixed
 * sequence: header, parts name and comment, action data, two primary ranges, per-block channel
 * records, display range, layer data and advance data. The message block count read in the first
 * primary range sets how many channel records and screen numbers follow. The display range's layer
 * counts set how much layer data is read, so those ranges must come before what depends on them.
 * GetSize adds up the same sections from field widths, so any change to the write order or to
 * field widths has to be mirrored in the reader and in the size helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.HelperClasses;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV4.VersionUpBase.Enums;
namespace WindOINV4.VersionUpBase.PartObjects
{
    public class AlarmListDisplaySOBase:PDContact1SOBase
    {
        /// <summary>
        /// Written field by field in declaration order by WriteHeaderRangeStruct. With sequential
        /// layout its marshaled size is 8 bytes (1 + 1 + 2 + 2 + 2), which is what GetSize adds
        /// through Marshal.SizeOf.
        /// </summary>
        protected struct HEADERRANGE_STRUCT
        {
            public Byte headerSize;
            public Byte partID;
            public Int16 partNo;
            public Int16 currentMode;
            public Int16 revisionNo;

            /// <summary>
            /// The bool argument is ignored. It only gives the struct a constructor that sets
            /// defaults, partID 29 and revisionNo 10, because a plain new HEADERRANGE_STRUCT()
            /// would leave every field zero.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                headerSize = 0;
                partID = 29;
                partNo = 0;
                currentMode = 0;
                revisionNo = 10;
            }
        }
        /// <summary>
        /// Four 32-bit values, 16 bytes in the stream, written and read in declaration order.
        /// </summary>
        protected struct ACTIONDATA_RANGE_STRUCT
        {
            public Int32 displayDataPtr;
            public Int32 dummy1;
            public Int32 advancedDataPtr;
            public Int32 dummy2;

            public ACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                displayDataPtr = 0;
                dummy1 = 0;
                advancedDataPtr = 0;
                dummy2 = 0;
            }
        }
        public struct PRIMARY_DATA_RANGE1_STRUCT
        {
            public Byte dummy1;
            public Byte dummy2;
            public Byte dummy3;
            /// <summary>
            /// Holds the layer order set by UpdateLayerOrder and returned by GetLayerOrder, so that
            /// order is saved with the part.
            /// </summary>
            public Byte layerFlg;
            public Int16 complexID;
            public Int16 lineHeightOfList;
            /// <summary>
            /// Count of message blocks, from 0 to 255 as a byte. After a read it fixes how many
            /// channel records ReadChannelData takes and sizes screenNoArray at 16 entries per
            /// block. GetSize also adds 16 bytes per block.
            /// </summary>
            public Byte messageBlockNo;
            public Byte option;
            public Byte plateColor1;
            public Byte lineColor2;
            public Int16 point1X;
            public Int16 point1Y;
            public Int16 point2X;
            public Int16 point2Y;
            public Int16 displayPointX;
            public Int16 displayPointY;
            public Byte dispWithSameTextColor;
            public Byte plateColor2;
            public Byte dummy5;
            public Byte sizeByte;
            public Byte dummyFont;
            public Byte styleByte;
            public Byte heightMagnify;
            public Byte widthMagnify;
            public Byte direction;
            public Int16 dummy8;
            public Int16 dummy9;
            public DEVICE_STRUCT referenceDeviceobj;

            /// <summary>
            /// Sets both plate colors to 255 and size, font and both magnifications to 1. Other
            /// numeric fields start at zero and the reference device is a default DEVICE_STRUCT.
            /// </summary>
            public PRIMARY_DATA_RANGE1_STRUCT(bool dummy)
            {
                dummy1 = 0;
                dummy2 = 0;
                dummy3 = 0;
                layerFlg = 0;
                complexID = 0;
                lineHeightOfList = 0;
                messageBlockNo = 0;
                option = 0;
                plateColor1 = 255;
                lineColor2 = 0;
                point1X = 0;
                point1Y = 0;
                point2X = 0;
                point2Y = 0;
                displayPointX = 0;
                displayPointY = 0;
                dispWithSameTextColor = 0;
                plateColor2 = 255;
                dummy5 = 0;
                sizeByte = 1;
                dummyFont = 1;
                styleByte = 0;
                heightMagnify = 1;
                widthMagnify = 1;
                direction = 0;
                dummy8 = 0;
                dummy9 = 0;
                referenceDeviceobj = new DEVICE_STRUCT();
            }
        }
        /// <summary>
        /// Eight bytes in the stream: startTextID as a short, then six single bytes, matching
        /// GetPrimaryData2RangeSize.
        /// </summary>
        public struct PRIMARY_DATA_RANGE2_STRUCT
        {
            public Int16 startTextID;
            public Byte viewType;
            public Byte registerOccured;
            public Byte sort;
            public Byte deviceSettingMethod;
            public Byte messageSetting;
            public Byte chkdispWithSameTextColor;
            /// <summary>
            /// Sets startTextID and deviceSettingMethod to 1 and the remaining fields to 0.
            /// </summary>
            public PRIMARY_DATA_RANGE2_STRUCT(bool dummy)
            {
                startTextID = 1;
                viewType = 0;
                registerOccured = 0;
                sort = 0;
                deviceSettingMethod = 1;
                messageSetting = 0;
                chkdispWithSameTextColor = 0;
            }
        }
        /// <summary>
        /// One per message block. The stream holds enable and noNc as shorts, then four filler
        /// bytes, then the device record at the same index in triggerDeviceArray.
        /// </summary>
        public struct ALARMLIST_CHANNEL_DATA_STRUCT
        {
            public Int16 enable;
            public Int16 noNc;
            public Byte dummy1;
            public Byte[] dummy2Array;

            /// <summary>
            /// enable starts at -1 here. A struct made with the parameterless constructor, as
            /// ReadChannelData does, keeps dummy2Array null until it is assigned.
            /// </summary>
            public ALARMLIST_CHANNEL_DATA_STRUCT(bool dummy)
            {
                enable = -1;
                noNc = 0;
                dummy1 = 0;
                dummy2Array = new Byte[3];
            }

        }
        /// <summary>
        /// Written as width, height, partsLibraryID, the two dummy1Array shorts, then the off and
        /// on layer counts. That order differs from the field order here, and the total is 12
        /// bytes.
        /// </summary>
        public struct DISPLAY_DATA_RANGE_STRUCT
        {
            public Int16 width;
            public Int16 height;
            public Int16[] dummy1Array;
            public Byte offLibraryLayerNo;
            public Byte onLibraryLayerNo;
            public Int16 partsLibraryID;

            /// <summary>
            /// Allocates dummy1Array with the two slots that the reader and writer index. A default
            /// instance would hold a null array and fail at that indexing.
            /// </summary>
            public DISPLAY_DATA_RANGE_STRUCT(bool dummy)
            {
                width = 0;
                height = 0;
                partsLibraryID = 0;
                dummy1Array = new Int16[2];
                offLibraryLayerNo = 0;
                onLibraryLayerNo = 0;
            }
        }
        /// <summary>
        /// Twelve fixed bytes: five single bytes, three filler bytes from dummy1Array and two
        /// coordinate shorts. In the stream the screenNoArray shorts follow them.
        /// </summary>
        protected struct ADVANCE_DATA_RANGE_STRUCT
        {
            public Byte dateType;
            public Byte refScreenType;
            public Byte screenNoSettingMethod;
            public Byte passwordGroup;
            public Byte scrollSpeed;
            public Byte[] dummy1Array;
            public Int16 cordinateX;
            public Int16 cordinateY;
            /// <summary>
            /// Sets screenNoSettingMethod to 1 and scrollSpeed to 3, and allocates the three-byte
            /// dummy1Array that the reader and writer index.
            /// </summary>
            public ADVANCE_DATA_RANGE_STRUCT(bool dummy)
            {
                dateType = 0;
                refScreenType = 0;
                screenNoSettingMethod = 1;
                passwordGroup = 0;
                scrollSpeed = 3;
                dummy1Array = new Byte[3];
                cordinateX = 0;
                cordinateY = 0;
            }
        }
        /// <summary>
        /// Null until ReadAdvanceData fills it with messageBlockNo * 16 shorts. WriteAdvanceData
        /// and GetAdvanceDataSize use whatever length it holds and skip it when it is null.
        /// </summary>
        public short[] screenNoArray;
        private HEADERRANGE_STRUCT headerRangeStructure;
        private ACTIONDATA_RANGE_STRUCT actionDataRangeStructure;
        protected PRIMARY_DATA_RANGE1_STRUCT primaryDataRange1Struct;
        private PRIMARY_DATA_RANGE2_STRUCT primaryDataRange2Struct;
        private ALARMLIST_CHANNEL_DATA_STRUCT alarmListChannelDataStructArray;
        /// <summary>
        /// Device records paired by index with lstAlarmChannelData. WriteChannelData fetches an
        /// entry for every channel record, so this list must be at least as long as the channel
        /// list.
        /// </summary>
        private List<DEVICE_STRUCT> triggerDeviceArray;
        private DISPLAY_DATA_RANGE_STRUCT displayDataRangeStruct;
        /// <summary>
        /// Advance data range. It is protected so derived classes that override the advance read,
        /// write and size methods can reach it.
        /// </summary>
        protected ADVANCE_DATA_RANGE_STRUCT h;
        private LIBSCREENGROUPDATA_STRUCT LibScreenGroupDataStruct;

        public PRIMARY_DATA_RANGE1_STRUCT PrimaryDataRange1Struct { get => primaryDataRange1Struct; }
        public PRIMARY_DATA_RANGE2_STRUCT PrimaryDataRange2Struct { get => primaryDataRange2Struct; }

        private List<ALARMLIST_CHANNEL_DATA_STRUCT> lstAlarmChannelData;
        public List<ALARMLIST_CHANNEL_DATA_STRUCT> LstAlarmChannelData { get => lstAlarmChannelData; }

        /// <summary>
        /// Localized labels, fetched from the resource manager by field initializers each time an
        /// instance is created.
        /// </summary>
        protected string strNC = XMLResourceManager.Default.GetMLString("WNV_ALARM_LISTDISPLAY_PROPERTIES_LIST_NCOFF_50");
        protected string NOON = XMLResourceManager.Default.GetMLString("WNV_ALARM_LISTDISPLAY_PROPERTIES_LIST_NOON_50");
        protected string enable = XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_ENABLE_50");
        protected string disable = XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_DISABLE_50");
        /// <summary>
        /// Builds every range through its bool constructor so inner arrays are allocated and
        /// defaults are set. The channel and trigger lists start empty, so a fresh object writes no
        /// channel records.
        /// </summary>
        public AlarmListDisplaySOBase()
        {
            m_sComment = string.Empty;
            headerRangeStructure = new HEADERRANGE_STRUCT(true);
            actionDataRangeStructure = new ACTIONDATA_RANGE_STRUCT(true);
            primaryDataRange1Struct = new PRIMARY_DATA_RANGE1_STRUCT(true);
            primaryDataRange2Struct = new PRIMARY_DATA_RANGE2_STRUCT(true);
            alarmListChannelDataStructArray = new ALARMLIST_CHANNEL_DATA_STRUCT(true);
            displayDataRangeStruct = new DISPLAY_DATA_RANGE_STRUCT(true);
            h = new ADVANCE_DATA_RANGE_STRUCT(true);
            triggerDeviceArray = new List<DEVICE_STRUCT>();
            LibScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);
            lstAlarmChannelData = new List<ALARMLIST_CHANNEL_DATA_STRUCT>();

        }
        /// <summary>
        /// Order must match ReadData exactly, because the stream carries no field tags. Base data
        /// comes first, then the sections of this part.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);
            WriteHeaderRangeStruct(ref bw);
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);
            WriteActionDataRangeStruct(ref bw);
            WritePrimaryDataRange1Struct(ref bw);
            WritePrimaryDataRange2Struct(ref bw);
            WriteChannelData(ref bw);
            WriteDisplayDataRangeStruct(ref bw);
            // Layer data uses the off and on layer counts from the display range written just
            // before it, which is what lets the reader know how much to read.
            WriteLayerData(ref bw, displayDataRangeStruct.offLibraryLayerNo, displayDataRangeStruct.onLibraryLayerNo);
            WriteAdvanceData(ref bw);
        }
        /// <summary>
        /// Emits 12 bytes, the width that GetDisplayDataRangeStructSize reports.
        /// </summary>
        void WriteDisplayDataRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(displayDataRangeStruct.width);
            bw.WriteShort(displayDataRangeStruct.height);
            bw.WriteShort(displayDataRangeStruct.partsLibraryID);
            bw.WriteShort(displayDataRangeStruct.dummy1Array[0]);
            bw.WriteShort(displayDataRangeStruct.dummy1Array[1]);
            bw.WriteByte(displayDataRangeStruct.offLibraryLayerNo);
            bw.WriteByte(displayDataRangeStruct.onLibraryLayerNo);
        }

        /// <summary>
        /// Emits 36 bytes before the device record. Counted in order: 4 bytes, 2 shorts (4), 4
        /// bytes, 6 shorts (12), 9 bytes, then 3 filler bytes, so 4 + 4 + 4 + 12 + 9 + 3 = 36.
        /// </summary>
        void WritePrimaryDataRange1Struct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(primaryDataRange1Struct.dummy1);
            bw.WriteByte(primaryDataRange1Struct.dummy2);
            bw.WriteByte(primaryDataRange1Struct.dummy3);
            bw.WriteByte(primaryDataRange1Struct.layerFlg);
            bw.WriteShort(primaryDataRange1Struct.complexID);
            bw.WriteShort(primaryDataRange1Struct.lineHeightOfList);
            bw.WriteByte(primaryDataRange1Struct.messageBlockNo);
            bw.WriteByte(primaryDataRange1Struct.option);
            bw.WriteByte(primaryDataRange1Struct.plateColor1);
            bw.WriteByte(primaryDataRange1Struct.lineColor2);
            bw.WriteShort(primaryDataRange1Struct.point1X);
            bw.WriteShort(primaryDataRange1Struct.point1Y);
            bw.WriteShort(primaryDataRange1Struct.point2X);
            bw.WriteShort(primaryDataRange1Struct.point2Y);
            bw.WriteShort(primaryDataRange1Struct.displayPointX);
            bw.WriteShort(primaryDataRange1Struct.displayPointY);
            bw.WriteByte(primaryDataRange1Struct.dispWithSameTextColor);
            bw.WriteByte(primaryDataRange1Struct.plateColor2);
            bw.WriteByte(primaryDataRange1Struct.dummy5);
            bw.WriteByte(primaryDataRange1Struct.sizeByte);
            bw.WriteByte(primaryDataRange1Struct.dummyFont);
            bw.WriteByte(primaryDataRange1Struct.styleByte);
            bw.WriteByte(primaryDataRange1Struct.heightMagnify);
            bw.WriteByte(primaryDataRange1Struct.widthMagnify);
            bw.WriteByte(primaryDataRange1Struct.direction);
            // Three filler bytes, written from dummy5. The reader consumes them into dummy5, which
            // keeps both sides in step.
            bw.WriteByte(primaryDataRange1Struct.dummy5);
            bw.WriteByte(primaryDataRange1Struct.dummy5);
            bw.WriteByte(primaryDataRange1Struct.dummy5);

            // The reference device closes the range. Its size enters GetPrimaryData1RangeSize
            // through Marshal.SizeOf.
            WriteDeviceData(ref bw, primaryDataRange1Struct.referenceDeviceobj);
        }
        void WritePrimaryDataRange2Struct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(primaryDataRange2Struct.startTextID);
            bw.WriteByte(primaryDataRange2Struct.viewType);
            bw.WriteByte(primaryDataRange2Struct.registerOccured);
            bw.WriteByte(primaryDataRange2Struct.sort);
            bw.WriteByte(primaryDataRange2Struct.deviceSettingMethod);
            bw.WriteByte(primaryDataRange2Struct.messageSetting);
            bw.WriteByte(primaryDataRange2Struct.chkdispWithSameTextColor);

        }

        /// <summary>
        /// Writes one record per entry of lstAlarmChannelData: two shorts, dummy1 four times as
        /// filler, then the trigger device at the same index. The count comes from the list, not
        /// from messageBlockNo, so the reader only stays in step when the list length equals
        /// messageBlockNo.
        /// </summary>
        void  WriteChannelData(ref BinaryWriterEx bw)
        {
            if (lstAlarmChannelData != null)
            {
                for (int i = 0; i < lstAlarmChannelData.Count; i++)
                {
                    bw.WriteShort(lstAlarmChannelData[i].enable);
                    bw.WriteShort(lstAlarmChannelData[i].noNc);
                    bw.WriteByte(lstAlarmChannelData[i].dummy1);
                    bw.WriteByte(lstAlarmChannelData[i].dummy1);
                    bw.WriteByte(lstAlarmChannelData[i].dummy1);
                    bw.WriteByte(lstAlarmChannelData[i].dummy1);
                    WriteDeviceData(ref bw, triggerDeviceArray[i]);
                }
            }
        }
        /// <summary>
        /// Emits 16 bytes, the same width as the constant 16 that GetSize adds.
        /// </summary>
        void WriteActionDataRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteInt(actionDataRangeStructure.displayDataPtr);
            bw.WriteInt(actionDataRangeStructure.dummy1);
            bw.WriteInt(actionDataRangeStructure.advancedDataPtr);
            bw.WriteInt(actionDataRangeStructure.dummy2);
        }
        /// <summary>
        /// Emits 8 bytes in declaration order.
        /// </summary>
        void WriteHeaderRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(headerRangeStructure.headerSize);
            bw.WriteByte(headerRangeStructure.partID);
            bw.WriteShort(headerRangeStructure.partNo);
            bw.WriteShort(headerRangeStructure.currentMode);
            bw.WriteShort(headerRangeStructure.revisionNo);
        }
        /// <summary>
        /// Virtual so a derived part can change the advance layout. Any override must be matched in
        /// ReadAdvanceData and GetAdvanceDataSize.
        /// </summary>
        protected virtual void WriteAdvanceData(ref BinaryWriterEx bw)
        {
            bw.WriteByte(h.dateType);
            bw.WriteByte(h.refScreenType);
            bw.WriteByte(h.screenNoSettingMethod);
            bw.WriteByte(h.passwordGroup);
            bw.WriteByte(h.scrollSpeed);
            bw.WriteByte(h.dummy1Array[0]);
            bw.WriteByte(h.dummy1Array[1]);
            bw.WriteByte(h.dummy1Array[2]);
            bw.WriteShort(h.cordinateX);
            bw.WriteShort(h.cordinateY);

            // No count is written in front of the array. The reader derives its length from
            // messageBlockNo, so after a read the array holds exactly messageBlockNo * 16 shorts.
            if (screenNoArray != null)
            {
                for (int i = 0; i < screenNoArray.Count(); i++)
                {
                    bw.WriteShort(screenNoArray[i]);
                }
            }
        }
        /// <summary>
        /// Mirrors WriteData step for step. Primary range 1 must be read before channel and advance
        /// data, because the messageBlockNo read there sets how many records and screen numbers
        /// follow.
        /// </summary>
        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br);
            ReadHeaderRangeStruct(ref br);
            m_sPartsName = br.ReadString();
            m_sComment = br.ReadString();
            ReadActionDataRangeStruct(ref br);
            ReadPrimaryDataRange1Struct(ref br);
            ReadPrimaryDataRange2Struct(ref br);
            ReadChannelData(ref br);
            ReadDisplayDataRangeStruct(ref br);
            // Uses the layer counts just read in ReadDisplayDataRangeStruct.
            ReadLayerData(ref br, displayDataRangeStruct.offLibraryLayerNo, displayDataRangeStruct.onLibraryLayerNo);
            ReadAdvanceData(ref br);
        }
        /// <summary>
        /// Relies on dummy1Array having been allocated by the constructor.
        /// </summary>
        void ReadDisplayDataRangeStruct(ref BinaryReaderEx br)
        {
            displayDataRangeStruct.width = br.ReadShort();
            displayDataRangeStruct.height = br.ReadShort();
            displayDataRangeStruct.partsLibraryID = br.ReadShort();
            displayDataRangeStruct.dummy1Array[0] = br.ReadShort();
            displayDataRangeStruct.dummy1Array[1] = br.ReadShort();
            displayDataRangeStruct.offLibraryLayerNo = br.ReadByte();
            displayDataRangeStruct.onLibraryLayerNo = br.ReadByte();
        }

        void ReadPrimaryDataRange2Struct(ref BinaryReaderEx br)
        {
            primaryDataRange2Struct.startTextID = br.ReadShort();
            primaryDataRange2Struct.viewType = br.ReadByte();
            primaryDataRange2Struct.registerOccured = br.ReadByte();
            primaryDataRange2Struct.sort = br.ReadByte();
            primaryDataRange2Struct.deviceSettingMethod = br.ReadByte();
            primaryDataRange2Struct.messageSetting = br.ReadByte();
            primaryDataRange2Struct.chkdispWithSameTextColor = br.ReadByte(); 

        }
        /// <summary>
        /// Virtual so a derived part can read a different primary layout. An override has to stay
        /// consistent with what WritePrimaryDataRange1Struct writes, including setting
        /// messageBlockNo before the channel data is read.
        /// </summary>
        protected virtual void ReadPrimaryDataRange1Struct(ref BinaryReaderEx br)
        {
            primaryDataRange1Struct.dummy1 = br.ReadByte();
            primaryDataRange1Struct.dummy2 = br.ReadByte();
            primaryDataRange1Struct.dummy3 = br.ReadByte();
            primaryDataRange1Struct.layerFlg = br.ReadByte();
            primaryDataRange1Struct.complexID = br.ReadShort();
            primaryDataRange1Struct.lineHeightOfList = br.ReadShort();
            primaryDataRange1Struct.messageBlockNo = br.ReadByte();
            primaryDataRange1Struct.option = br.ReadByte();
            primaryDataRange1Struct.plateColor1 = br.ReadByte();
            primaryDataRange1Struct.lineColor2 = br.ReadByte();
            primaryDataRange1Struct.point1X = br.ReadShort();
            primaryDataRange1Struct.point1Y = br.ReadShort();
            primaryDataRange1Struct.point2X = br.ReadShort();
            primaryDataRange1Struct.point2Y = br.ReadShort();
            primaryDataRange1Struct.displayPointX = br.ReadShort();
            primaryDataRange1Struct.displayPointY = br.ReadShort();
            primaryDataRange1Struct.dispWithSameTextColor = br.ReadByte();
            primaryDataRange1Struct.plateColor2 = br.ReadByte();
            primaryDataRange1Struct.dummy5 = br.ReadByte();
            primaryDataRange1Struct.sizeByte = br.ReadByte();
            primaryDataRange1Struct.dummyFont = br.ReadByte();
            primaryDataRange1Struct.styleByte = br.ReadByte();
            primaryDataRange1Struct.heightMagnify = br.ReadByte();
            primaryDataRange1Struct.widthMagnify = br.ReadByte();
            primaryDataRange1Struct.direction = br.ReadByte();
            // The three filler bytes all land in dummy5, so after the read dummy5 holds the last
            // of them.
            primaryDataRange1Struct.dummy5 = br.ReadByte();
            primaryDataRange1Struct.dummy5 = br.ReadByte();
            primaryDataRange1Struct.dummy5 = br.ReadByte();
            // ReadDeviceData consumes the device record that the writer emits last in this range.
            primaryDataRange1Struct.referenceDeviceobj = ReadDeviceData(br);
        }


        void ReadActionDataRangeStruct(ref BinaryReaderEx br)
        {
            actionDataRangeStructure.displayDataPtr = br.ReadInt32();
            actionDataRangeStructure.dummy1 = br.ReadInt32();
            actionDataRangeStructure.advancedDataPtr = br.ReadInt32();
            actionDataRangeStructure.dummy2 = br.ReadInt32();
        }
        /// <summary>
        /// Replaces the constructor defaults, including partID and partNo, with the stored values.
        /// partNo then feeds SetPartsLinkData.
        /// </summary>
        void ReadHeaderRangeStruct(ref BinaryReaderEx br)
        {
            headerRangeStructure.headerSize = br.ReadByte();
            headerRangeStructure.partID = br.ReadByte();
            headerRangeStructure.partNo = br.ReadShort();
            headerRangeStructure.currentMode = br.ReadShort();
            headerRangeStructure.revisionNo = br.ReadShort();
        }

        private void ReadChannelData(ref BinaryReaderEx br)
        {
            // The trigger list and the channel list are both replaced on each read, so the two
            // stay the same length.
            triggerDeviceArray = new List<DEVICE_STRUCT>();
            lstAlarmChannelData = new List<ALARMLIST_CHANNEL_DATA_STRUCT>();
            // Example: messageBlockNo 3 reads three 8-byte records, each followed by its device
            // record. A count of 0 leaves both lists empty.
            for (int i = 0; i < primaryDataRange1Struct.messageBlockNo; i++)
            {
                // Parameterless construction leaves dummy2Array null. That array is neither read
                // nor written here.
                ALARMLIST_CHANNEL_DATA_STRUCT alarmListChannelDataStruct = new ALARMLIST_CHANNEL_DATA_STRUCT();
                alarmListChannelDataStruct.enable = br.ReadShort();
                alarmListChannelDataStruct.noNc = br.ReadShort();
                // All four filler bytes go into dummy1 only to move the stream past them.
                alarmListChannelDataStruct.dummy1 = br.ReadByte();
                alarmListChannelDataStruct.dummy1 = br.ReadByte();
                alarmListChannelDataStruct.dummy1 = br.ReadByte();
                alarmListChannelDataStruct.dummy1 = br.ReadByte();
                lstAlarmChannelData.Add(alarmListChannelDataStruct);

                var triggerDevice = ReadDeviceData(br);
                triggerDeviceArray.Add(triggerDevice);
            }
        }
        /// <summary>
        /// Reads the 12 fixed bytes, then replaces screenNoArray with a fresh array sized from
        /// messageBlockNo.
        /// </summary>
        protected virtual void ReadAdvanceData(ref BinaryReaderEx br)
        {
            h.dateType = br.ReadByte();
            h.refScreenType = br.ReadByte();
            h.screenNoSettingMethod = br.ReadByte();
            h.passwordGroup = br.ReadByte();
            h.scrollSpeed = br.ReadByte();
            h.dummy1Array[0] = br.ReadByte();
            h.dummy1Array[1] = br.ReadByte();
            h.dummy1Array[2] = br.ReadByte();
            h.cordinateX = br.ReadShort();
            h.cordinateY = br.ReadShort();
            // Example: messageBlockNo 4 gives 64 screen numbers, or 128 bytes. The largest
            // possible count is 255 * 16 = 4080.
            screenNoArray = new short[primaryDataRange1Struct.messageBlockNo*16];
            for (int i = 0; i < primaryDataRange1Struct.messageBlockNo * 16; i++)
            {
                screenNoArray[i] = br.ReadShort();
            }
        }

        /// <summary>
        /// Will be used to calculate actual size of component
        /// </summary>
        public int GetPrimaryData1RangeSize()
        {
            // Byte fields count 1 and shorts count 2 whichever field is named. The sum is
            // therefore 36 plus Marshal.SizeOf of the reference device, the same 36 bytes
            // WritePrimaryDataRange1Struct emits before it.
            return Marshal.SizeOf(primaryDataRange1Struct.dummy5) +
                   Marshal.SizeOf(primaryDataRange1Struct.dummy5) +
                   Marshal.SizeOf(primaryDataRange1Struct.dummy5) +
                   Marshal.SizeOf(primaryDataRange1Struct.dummy5) +
                   Marshal.SizeOf(primaryDataRange1Struct.complexID) +
                   Marshal.SizeOf(primaryDataRange1Struct.lineHeightOfList) +
                   Marshal.SizeOf(primaryDataRange1Struct.messageBlockNo) +
                   Marshal.SizeOf(primaryDataRange1Struct.option) +
                   Marshal.SizeOf(primaryDataRange1Struct.plateColor1) +
                   Marshal.SizeOf(primaryDataRange1Struct.lineColor2) +
                   Marshal.SizeOf(primaryDataRange1Struct.point1X) +
                   Marshal.SizeOf(primaryDataRange1Struct.point1Y) +
                   Marshal.SizeOf(primaryDataRange1Struct.point2X) +
                   Marshal.SizeOf(primaryDataRange1Struct.point2Y) +
                   Marshal.SizeOf(primaryDataRange1Struct.displayPointX) +
                   Marshal.SizeOf(primaryDataRange1Struct.displayPointY) +
                   Marshal.SizeOf(primaryDataRange2Struct.chkdispWithSameTextColor) +
                   Marshal.SizeOf(primaryDataRange1Struct.plateColor2) +
                   Marshal.SizeOf(primaryDataRange1Struct.dummy2) +
                   Marshal.SizeOf(primaryDataRange1Struct.sizeByte) +
                   Marshal.SizeOf(primaryDataRange1Struct.dummyFont) +
                   Marshal.SizeOf(primaryDataRange1Struct.plateColor2) +
                   Marshal.SizeOf(primaryDataRange1Struct.styleByte) +
                   Marshal.SizeOf(primaryDataRange1Struct.heightMagnify) +
                   Marshal.SizeOf(primaryDataRange1Struct.widthMagnify) +
                   Marshal.SizeOf(primaryDataRange1Struct.direction) +
                   Marshal.SizeOf(primaryDataRange1Struct.dummy5) +
                   Marshal.SizeOf(primaryDataRange1Struct.dummy1) +
                   Marshal.SizeOf(primaryDataRange1Struct.referenceDeviceobj);
        }

        /// <summary>
        /// Will be used to calculate actual size of component
        /// </summary>
        private int GetPrimaryData2RangeSize()
        {
            // 2 + 6 * 1 = 8 bytes, the width WritePrimaryDataRange2Struct writes.
            return Marshal.SizeOf(primaryDataRange2Struct.startTextID) +
                   Marshal.SizeOf(primaryDataRange2Struct.viewType) +
                   Marshal.SizeOf(primaryDataRange2Struct.registerOccured) +
                   Marshal.SizeOf(primaryDataRange2Struct.sort) +
                   Marshal.SizeOf(primaryDataRange2Struct.deviceSettingMethod) +
                   Marshal.SizeOf(primaryDataRange2Struct.messageSetting) +
                   Marshal.SizeOf(primaryDataRange2Struct.chkdispWithSameTextColor);
        }

        /// <summary>
        /// Sums the base size, the 8-byte header, the 4-byte-aligned name and comment lengths, the
        /// range widths, 16 bytes per message block and a fixed 16. It also adds one layer struct
        /// width for each off and each on layer.
        /// </summary>
        public override uint GetSize()
        {
            // Default instance used only to measure the layer struct through Marshal.SizeOf.
            LayerDataCDC.LAYERDATA_STRUCT layerDataStructure = new LayerDataCDC.LAYERDATA_STRUCT();

            // Example: messageBlockNo 2 with one off layer and one on layer adds 32 + 16 bytes
            // plus two layer struct widths on top of the range sizes.
            return (uint)(base.GetSize() +
                    Marshal.SizeOf(headerRangeStructure) +
                    WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsName) +
                    WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sComment) +
                    GetPrimaryData1RangeSize() +
                    GetPrimaryData2RangeSize() +
                    GetDisplayDataRangeStructSize() +
                    GetAdvanceDataSize() +
                    16 * primaryDataRange1Struct.messageBlockNo +
                    16 +
                    Marshal.SizeOf(layerDataStructure) * displayDataRangeStruct.offLibraryLayerNo +
                    Marshal.SizeOf(layerDataStructure) * displayDataRangeStruct.onLibraryLayerNo);
        }

        /// <summary>
        /// 2 + 2 + 2 + 1 + 1 + 2 + 2 = 12 bytes, matching WriteDisplayDataRangeStruct.
        /// </summary>
        private int GetDisplayDataRangeStructSize()
        {
            return Marshal.SizeOf(displayDataRangeStruct.width) +
                   Marshal.SizeOf(displayDataRangeStruct.height) +
                   Marshal.SizeOf(displayDataRangeStruct.partsLibraryID) +
                   Marshal.SizeOf(displayDataRangeStruct.offLibraryLayerNo) +
                   Marshal.SizeOf(displayDataRangeStruct.onLibraryLayerNo)+
                   Marshal.SizeOf(displayDataRangeStruct.dummy1Array[0]) +
                   Marshal.SizeOf(displayDataRangeStruct.dummy1Array[1]);
        }

        /// <summary>
        /// Virtual so it can be paired with overrides of the advance read and write methods.
        /// </summary>
        protected virtual int GetAdvanceDataSize()
        {
           
            int advanceDataSize = 0;
            // 5 + 3 + 2 + 2 = 12 fixed bytes.
            advanceDataSize = Marshal.SizeOf(h.dateType) +
                Marshal.SizeOf(h.refScreenType) +
                Marshal.SizeOf(h.screenNoSettingMethod) +
                Marshal.SizeOf(h.passwordGroup) +
                Marshal.SizeOf(h.scrollSpeed) +
                Marshal.SizeOf(h.dummy1Array[0])+
                Marshal.SizeOf(h.dummy1Array[1])+
                Marshal.SizeOf(h.dummy1Array[2])+
                Marshal.SizeOf(h.cordinateX)+
                Marshal.SizeOf(h.cordinateY);
            if (screenNoArray != null)
            {
                // Adds two bytes per short. After a read with messageBlockNo 3 the total is 12 +
                // 96 = 108.
                advanceDataSize = advanceDataSize + 2 * screenNoArray.Count();
            }
            return advanceDataSize;
        }
        public override string GetEntityType()
        {
            // Fixed type identifier for this part.
            return "ALARMLISTDISPLAY";
        }

        public override void UpdateComponentBoundary()
        {
            componentBoundary.StartPoint = new Point(this.m_ptLeftTop.X, m_ptLeftTop.Y);
            // The end point is inclusive. Left-top X 10 with width 100 gives end X 109, and height
            // works the same way.
            componentBoundary.EndPoint = new Point(this.m_ptLeftTop.X + this.displayDataRangeStruct.width - 1, m_ptLeftTop.Y
                                                  + this.displayDataRangeStruct.height - 1);
        }

        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            // Stored as a byte in primary range 1, so it is saved with the part on the next write.
            primaryDataRange1Struct.layerFlg = (byte)layer;
        }
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            return (LayerOrderFrontBackBase)primaryDataRange1Struct.layerFlg;
        }

        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            // Passes the fixed value 29, the same value the header's partID defaults to, together
            // with the header's part number.
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 29, headerRangeStructure.partNo);
        }

        public override void SetCurrentMode(short currentMode)
        {
            // Changes only the header field. The new value reaches the stream on the next
            // WriteData.
            headerRangeStructure.currentMode = currentMode;
        }
    }
}
