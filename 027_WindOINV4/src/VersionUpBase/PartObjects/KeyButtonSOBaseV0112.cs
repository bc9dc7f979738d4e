/*
 * Serializes a key button part, then reads it back and reports its size. After the inherited
 * button data, the part holds a fixed header, the part name string, a reserved empty string,
 * action range 1, device data and the four bytes of action range 2. A variable tail follows: range
 * 3, an optional range 4, and optional source and destination path strings. WriteData, ReadData
 * and GetSize walk the same pieces in the same order and test the same conditions, so a change to
 * one has to be made in all three. Reading the tail depends on OnData from range 1, which is why
 * range 1 is read before the tail.
 */
namespace WindOINV4.VersionUpBase.PartObjects
{
    using System;
    using System.Runtime.InteropServices;
    using WindLDR.Globals;
    using WindOINV3.CDC;
    using WindOINV3.Common.HelperClasses;
    using WindOINV4.NV4Converter.Base.PartObjects;

    public class KeyButtonSOBaseV0112 : PDButtonSOBaseV0112
    {
        protected int m_iCurrentMode;
        /// <summary>
        /// Written and read only when range 3's Src_byte is nonzero; m_sDestinationPath follows the
        /// same rule with Dst_byte.
        /// </summary>
        protected string m_sSourcePath;
        protected string m_sDestinationPath;

        /// <summary>
        /// Eight bytes with default sequential layout (1+1+2+4), which is what GetSize counts
        /// through Marshal.SizeOf.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public Byte HeaderSize;
            public Byte PartID;
            public Int16 PartNo;
            public Int32 CurrentMode;
        }

        protected HEADERRANGE_STRUCT m_HeaderRangeStruct;

        /// <summary>
        /// Twelve bytes: four single bytes, then two Int32 values. OnData also decides whether
        /// range 4 is present in the tail.
        /// </summary>
        public struct ACTIONDATARANGE1_STRUCT
        {
            public Byte ActionModeOrDataType;
            public Byte Dummy1;
            public Byte KeyType;
            public Byte Dummy2;
            public Int32 OnData;
            public Int32 OffData;
        }

        public struct ACTIONDATARANGE2_STRUCT
        {
            /// <summary>
            /// The constructor taking the unused flag allocates the two-byte Dummy4Array. A default
            /// instance leaves the array null, yet ReadData and WriteData index into it. Dummy3
            /// starts at 1.
            /// </summary>
            public ACTIONDATARANGE2_STRUCT(bool dummy)
            {
                Dummy3 = 1;
                LanguageSet = 0;
                Dummy4Array = new Byte[2];
            }

            public Byte Dummy3;
            public Byte LanguageSet;
            public Byte[] Dummy4Array;
        }
        /// <summary>
        /// Eight bytes (2+2+2+1+1). Nonzero Src_byte and Dst_byte switch on the path strings, and
        /// Interface_no together with OnData switches on range 4.
        /// </summary>
        public struct ACTIONDATARANGE3_STRUCT
        {
            public ACTIONDATARANGE3_STRUCT(bool dummy)
            {
                Src_byte = 0;
                Dst_byte = 0;
                Interface_no = 0;
                Station_no = 0;
                ClearKeepDevice = 0;
            }

            public Int16 Src_byte;
            public Int16 Dst_byte;
            public Int16 Interface_no;
            public Byte Station_no;
            public Byte ClearKeepDevice;
        }

        /// <summary>
        /// Four bytes, present in the stream only for a KEY_KEEP_COMM or KEY_KEEP_COMM2 key on the
        /// controller Ethernet interface.
        /// </summary>
        public struct ACTIONDATARANGE4_STRUCT
        {
            public ACTIONDATARANGE4_STRUCT(bool dummy)
            {
                EthernetDestination = 0;
                UserWebPageFlag = 0;
                PlcPort = 0;
            }

            public Byte EthernetDestination;
            public Byte UserWebPageFlag;
            public UInt16 PlcPort;
        }

        protected ACTIONDATARANGE1_STRUCT m_ActionDataRange1Struct;
        protected ACTIONDATARANGE2_STRUCT m_ActionDataRange2Struct;
        protected ACTIONDATARANGE3_STRUCT m_ActionDataRange3Struct;
        protected ACTIONDATARANGE4_STRUCT m_ActionDataRange4Struct;
        protected DEVICE_STRUCT m_DeviceInformationStruct;

        public KeyButtonSOBaseV0112()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;

            m_sSourcePath = string.Empty;
            m_sDestinationPath = string.Empty;
            m_iCurrentMode = 0;

            // Ranges 2 and 4 are built with their constructors so Dummy4Array exists before
            // ReadData fills it. Ranges 1 and 3 stay as zeroed defaults, so both path flags start
            // at 0.
            m_ActionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);
            m_ActionDataRange4Struct = new ACTIONDATARANGE4_STRUCT(true);
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            // The base button data comes first, and the key button fields follow directly after
            // it.
            base.WriteData(bw);
            bw.WriteByte(m_HeaderRangeStruct.HeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.PartID);
            bw.WriteShort(m_HeaderRangeStruct.PartNo);
            bw.WriteInt(m_HeaderRangeStruct.CurrentMode);

            // The name is followed by a reserved empty string, which ReadData discards and GetSize
            // still counts.
            bw.WriteString(m_sPartsNameForPartsData2);
            bw.WriteString(string.Empty);

            //// now write the second part of the rest...	
            bw.WriteByte(m_ActionDataRange1Struct.ActionModeOrDataType);
            bw.WriteByte(m_ActionDataRange1Struct.Dummy1);
            bw.WriteByte(m_ActionDataRange1Struct.KeyType);
            bw.WriteByte(m_ActionDataRange1Struct.Dummy2);
            bw.WriteInt(m_ActionDataRange1Struct.OnData);
            bw.WriteInt(m_ActionDataRange1Struct.OffData);
            // Device data sits between range 1 and range 2 and is written by the inherited writer.
            WriteDeviceData(ref bw, m_DeviceInformationStruct);

            // Range 2 is written field by field as four bytes, matching the literal 4 that GetSize
            // adds for it. The struct holds an array reference rather than inline bytes.
            bw.WriteByte(m_ActionDataRange2Struct.Dummy3);
            bw.WriteByte(m_ActionDataRange2Struct.LanguageSet);
            bw.WriteByte(m_ActionDataRange2Struct.Dummy4Array[0]);
            bw.WriteByte(m_ActionDataRange2Struct.Dummy4Array[1]);

            WriteActionDataRange3And4Struct(ref bw);
        }

        /// <summary>
        /// Writes range 3 first. Range 4 follows only when OnData is KEY_KEEP_COMM or
        /// KEY_KEEP_COMM2 and Interface_no is the controller Ethernet interface. Each path string
        /// comes last, only when its flag is nonzero. KeyButtonSOBaseV180 overrides this to use its
        /// own range 3 field.
        /// </summary>
        public virtual void WriteActionDataRange3And4Struct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(m_ActionDataRange3Struct.Src_byte);
            bw.WriteShort(m_ActionDataRange3Struct.Dst_byte);
            bw.WriteShort(m_ActionDataRange3Struct.Interface_no);
            bw.WriteByte(m_ActionDataRange3Struct.Station_no);
            bw.WriteByte(m_ActionDataRange3Struct.ClearKeepDevice);

            if ((m_ActionDataRange1Struct.OnData == (int)KeyData_Enum.KEY_KEEP_COMM) ||
                (m_ActionDataRange1Struct.OnData == (int)KeyData_Enum.KEY_KEEP_COMM2))
            {
                if (m_ActionDataRange3Struct.Interface_no == (int)DEVICE_INDEX_INFORMATION_Enum.DEVICE_INFO_CONTROLLER_ETHERNET)
                {
                    bw.WriteByte(m_ActionDataRange4Struct.EthernetDestination);
                    bw.WriteByte(m_ActionDataRange4Struct.UserWebPageFlag);
                    bw.WriteShort(m_ActionDataRange4Struct.PlcPort);
                }
            }
            if (m_ActionDataRange3Struct.Src_byte != 0)
            {
                bw.WriteString(m_sSourcePath);
            }

            if (m_ActionDataRange3Struct.Dst_byte != 0)
            {
                bw.WriteString(m_sDestinationPath);
            }
        }

        /// <summary>
        /// Reads in exactly the order WriteData writes; any field skipped or reordered shifts every
        /// field after it.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);
            m_HeaderRangeStruct.HeaderSize = rw.ReadByte();
            m_HeaderRangeStruct.PartID = rw.ReadByte();
            m_HeaderRangeStruct.PartNo = rw.ReadShort();
            m_HeaderRangeStruct.CurrentMode = rw.ReadInt32();

            m_sPartsNameForPartsData2 = rw.ReadString();
            _ = rw.ReadString();	//// this is dummy, reserved, wasn't used in previous versions.

            m_ActionDataRange1Struct.ActionModeOrDataType = rw.ReadByte();
            m_ActionDataRange1Struct.Dummy1 = rw.ReadByte();
            m_ActionDataRange1Struct.KeyType = rw.ReadByte();
            m_ActionDataRange1Struct.Dummy2 = rw.ReadByte();
            m_ActionDataRange1Struct.OnData = rw.ReadInt32();
            m_ActionDataRange1Struct.OffData = rw.ReadInt32();
            // Device data is read at the same point where WriteData wrote it, between ranges 1 and
            // 2.
            m_DeviceInformationStruct = ReadDeviceData(rw);

            m_ActionDataRange2Struct.Dummy3 = rw.ReadByte();
            m_ActionDataRange2Struct.LanguageSet = rw.ReadByte();
            m_ActionDataRange2Struct.Dummy4Array[0] = rw.ReadByte();
            m_ActionDataRange2Struct.Dummy4Array[1] = rw.ReadByte();

            // Must run after range 1 is read, because whether the range 4 bytes are present
            // depends on OnData.
            ReadActionDataRange34(rw);
        }


        /// <summary>
        /// Mirrors WriteActionDataRange3And4Struct. A zero path flag leaves the matching path
        /// string unchanged, which is empty after construction.
        /// </summary>
        protected virtual void ReadActionDataRange34(BinaryReaderEx br)
        {
            m_ActionDataRange3Struct.Src_byte = br.ReadShort();
            m_ActionDataRange3Struct.Dst_byte = br.ReadShort();
            m_ActionDataRange3Struct.Interface_no = br.ReadShort();
            m_ActionDataRange3Struct.Station_no = br.ReadByte();
            m_ActionDataRange3Struct.ClearKeepDevice = br.ReadByte();

            if ((m_ActionDataRange1Struct.OnData == (int)KeyData_Enum.KEY_KEEP_COMM) ||
                (m_ActionDataRange1Struct.OnData == (int)KeyData_Enum.KEY_KEEP_COMM2))
            {
                if (m_ActionDataRange3Struct.Interface_no == (int)DEVICE_INDEX_INFORMATION_Enum.DEVICE_INFO_CONTROLLER_ETHERNET)
                {
                    m_ActionDataRange4Struct.EthernetDestination = br.ReadByte();
                    m_ActionDataRange4Struct.UserWebPageFlag = br.ReadByte();
                    m_ActionDataRange4Struct.PlcPort = br.ReadUShort();
                }
            }

            if (m_ActionDataRange3Struct.Src_byte != 0)
            {
                m_sSourcePath = br.ReadString();
            }

            if (m_ActionDataRange3Struct.Dst_byte != 0)
            {
                m_sDestinationPath = br.ReadString();
            }
        }

        public override UInt32 GetSize()
        {
            // Worked example for a plain key with base size B (not keep-comm, both path flags 0):
            // B + 8 + the aligned name length + the aligned empty-string length + 12 + the device
            // struct size + 4 + 8.
            UInt32 nSOSize = base.GetSize()
                            + (UInt32)Marshal.SizeOf(m_HeaderRangeStruct)
                            + (UInt32)Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2)     //// part name for partsdata-2
                            + (UInt32)Helper.Get4nAlignedTextLength(string.Empty)                      //// dummy, reserved
                            + (UInt32)Marshal.SizeOf(m_ActionDataRange1Struct)
                            + (UInt32)Marshal.SizeOf(m_DeviceInformationStruct)
                            + 4                                                                 //// size of ACTIONDATARANGE2_STRUCT
                            + GetVariableActionDataRangeSize();

            return nSOSize;
        }

        /// <summary>
        /// Sizes the variable tail: 8 for range 3, plus an aligned path length for each nonzero
        /// flag, plus 4 for range 4 under the keep-comm and Ethernet condition. For example,
        /// Dst_byte set with KEY_KEEP_COMM on Ethernet gives 8 + the aligned destination length +
        /// 4. The sum order differs from the write order, but the total is the same.
        /// </summary>
        protected virtual UInt32 GetVariableActionDataRangeSize()
        {
            UInt32 variableActionDataRangeSize = 0;
            variableActionDataRangeSize += (UInt32)Marshal.SizeOf(m_ActionDataRange3Struct);

            if (m_ActionDataRange3Struct.Src_byte != 0)
            {
                variableActionDataRangeSize += (UInt32)Helper.Get4nAlignedTextLength(m_sSourcePath);
            }
            if (m_ActionDataRange3Struct.Dst_byte != 0)
            {
                variableActionDataRangeSize += (UInt32)Helper.Get4nAlignedTextLength(m_sDestinationPath);
            }

            if ((m_ActionDataRange1Struct.OnData == (int)KeyData_Enum.KEY_KEEP_COMM) ||
                (m_ActionDataRange1Struct.OnData == (int)KeyData_Enum.KEY_KEEP_COMM2))
            {
                if (m_ActionDataRange3Struct.Interface_no == (int)DEVICE_INDEX_INFORMATION_Enum.DEVICE_INFO_CONTROLLER_ETHERNET)
                {
                    variableActionDataRangeSize += (UInt32)Marshal.SizeOf(m_ActionDataRange4Struct);
                }
            }

            return variableActionDataRangeSize;
        }

        public override string GetEntityType()
        {
            return ("KEYBUTTON");
        }

        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, UInt32 partsDataPtr)
        {
            // Forwards to the base link setter with a fixed constant and this part's header
            // PartNo.
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 51, m_HeaderRangeStruct.PartNo);
        }

        public override void SetCurrentMode(short currentMode)
        {
            // The short mode widens into the Int32 CurrentMode that WriteData puts in the header.
            m_HeaderRangeStruct.CurrentMode = currentMode;
        }
    }
}
