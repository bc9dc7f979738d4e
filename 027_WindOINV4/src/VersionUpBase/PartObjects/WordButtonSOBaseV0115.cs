/*
 * Stores one word-button part and converts it to and from a binary record whose layout depends on
 * the part ID byte in its header: 0x033 write command, 0x034 move command, 0x038 arithmetic
 * calculation and 0x039 logical calculation. WriteData and ReadData each let the base class handle
 * its part of the stream first, then the four-byte header, then the layout chosen by PartID, so
 * both must keep the same field order. GetSize adds up the byte count of the same layouts using
 * the same switch. Bits of a mode byte decide whether values go as floats, as uints or as a device
 * reference, and ReadData ends by calling the virtual UpdateData so subclasses can rebuild derived
 * state.
 */
namespace WindOINV4.VersionUpBase.PartObjects
{
    using System;
    using System.Runtime.InteropServices;
    using WindLDR.Globals;
    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Common.HelperClasses;
    using WindOINV4.NV4Converter.Base.PartObjects;

    public class WordButtonSOBaseV0115 : PDButtonSOBaseV0115
    {
        #region Structures

        /// <summary>
        /// Header that opens the part's own data after the base record. PartID selects the layout
        /// used by WriteData, ReadData and GetSize, and PartNo is passed on to the parts link data.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte HeaderSize;
            public byte PartID;
            public Int16 PartNo;

            /// <summary>
            /// With default sequential layout the fields take 1 + 1 + 2 bytes, so HeaderSize is set
            /// to 4 by Marshal.SizeOf. PartID starts at 0x033, so a new part uses the write command
            /// layout until something else is read or set.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                HeaderSize = 0;
                PartID = 0x033;
                PartNo = 0;
                HeaderSize = (byte)(Marshal.SizeOf(this));
            }
        }

        /// <summary>
        /// Header used only by the move command layout, where the mode is written as a 16-bit value
        /// instead of the 32-bit m_iCurrentMode used by the other layouts.
        /// </summary>
        public struct HEADERRANGE_FORMOVE_STRUCT
        {
            public Int16 CurrentMode;
            public Int16 RevisionNo;

            public HEADERRANGE_FORMOVE_STRUCT(bool dummy)
            {
                CurrentMode = 0;
                RevisionNo = 10;
            }
        }

        /// <summary>
        /// First action block of the write command layout. Four single bytes come first, then the
        /// on and off values. The low bits of ActionModeOrDataType decide whether those values are
        /// written as floats or as uints.
        /// </summary>
        public struct WRITECOMMANDACTIONDATARANGE1_STRUCT
        {
            public byte ActionModeOrDataType;
            public byte DisplayType;
            public byte KeyType;
            public byte Dummy2;
            public VAL_UNION UnionOnData;
            public VAL_UNION UnionOffData;

            public WRITECOMMANDACTIONDATARANGE1_STRUCT(bool dummy)
            {
                ActionModeOrDataType = 0;
                DisplayType = 0;
                KeyType = 0;
                Dummy2 = 0;
                UnionOnData = new VAL_UNION();
                UnionOffData = new VAL_UNION();
            }
        }

        /// <summary>
        /// Trailing block of the write command layout: a transfer count byte and three more bytes,
        /// four bytes in all.
        /// </summary>
        public struct WRITECOMMANDACTIONDATARANGE2_STRUCT
        {
            public byte NoOfTransfer;
            /// <summary>
            /// Must hold at least three elements because WriteData and ReadData index 0 to 2
            /// directly. The constructor allocates exactly three.
            /// </summary>
            public byte[] ArrDummy4;

            public WRITECOMMANDACTIONDATARANGE2_STRUCT(bool dummy)
            {
                NoOfTransfer = 0;
                ArrDummy4 = new byte[3];
            }
        }

        /// <summary>
        /// Four-byte action block of the move command layout. Both transfer fields start at 1
        /// rather than 0.
        /// </summary>
        public struct MOVECOMMANDACTIONDATA_RANGE_STRUCT
        {
            public byte ActionMode;
            public byte SourceDataTransfer;
            public byte DestinationDataTransfer;
            public byte Dummy2;

            public MOVECOMMANDACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                ActionMode = 0;
                SourceDataTransfer = 1;
                DestinationDataTransfer = 1;
                Dummy2 = 0;
            }
        }

        /// <summary>
        /// Four-byte action block of the arithmetic layout. Bit 6 of the first byte chooses a
        /// second-source device over literal values, and bits 0 to 2 choose float or uint literals.
        /// </summary>
        public struct ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT
        {
            public byte ActionMode_DataType_WriteData;
            public byte Dummy1;
            public byte Operator;
            public byte DisplayType;

            public ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                ActionMode_DataType_WriteData = 0;
                Dummy1 = 0;
                Operator = 1;
                DisplayType = 0;
            }
        }

        /// <summary>
        /// Four-byte action block of the logical layout, with the same byte order as the arithmetic
        /// one. Only bit 6 of the first byte is tested, and literal values are always uints here.
        /// </summary>
        public struct LOGICALCOMMANDACTIONDATA_RANGE_STRUCT
        {
            public byte ActionMode_DataType_WriteData;
            public byte Dummy1;
            public byte Operator;
            public byte DisplayType;

            public LOGICALCOMMANDACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                ActionMode_DataType_WriteData = 0;
                Dummy1 = 0;
                Operator = 1;
                DisplayType = 0;
            }
        }

        /// <summary>
        /// Second source for arithmetic and logical parts: either a device or two literal values.
        /// It is a plain struct, so all three members exist at once, and only the one chosen by the
        /// mode byte is serialized.
        /// </summary>
        public struct ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION
        {
            public float[] ArrSource2_Value_2F1;
            public uint[] ArrSource2_Value_2F2;
            public DEVICE_STRUCT Source2_Device_2F;

            /// <summary>
            /// Allocates both two-element arrays, which ReadData fills by index and WriteData reads
            /// by index.
            /// </summary>
            public ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(bool dummy)
            {
                ArrSource2_Value_2F1 = new float[2];
                ArrSource2_Value_2F2 = new uint[2];
                Source2_Device_2F = new DEVICE_STRUCT();
            }
        }

        /// <summary>
        /// Holds a float and a uint as separate fields. The layout's mode bits decide which one is
        /// written or filled.
        /// </summary>
        public struct VAL_UNION
        {
            public float FloatData;
            public uint UintData;
        }

        #endregion Structures

        #region To Capsulate and abstract data things

        #region WordButtonSO Specific

        /// <summary>
        /// Mode written as a 32-bit value by the write, arithmetic and logical layouts. The move
        /// layout uses m_HeaderRangeForMoveStruct.CurrentMode instead.
        /// </summary>
        protected int m_iCurrentMode;
        protected HEADERRANGE_STRUCT m_HeaderRangeStruct;
        /// <summary>
        /// Destination device, serialized in all four layouts. In the move layout it follows the
        /// source device.
        /// </summary>
        protected DEVICE_STRUCT m_DestinationDeviceInformationStruct;
        /// <summary>
        /// Source device, serialized by the move, arithmetic and logical layouts but not by the
        /// write command layout.
        /// </summary>
        protected DEVICE_STRUCT m_SourceDeviceInformationStruct;

        protected WRITECOMMANDACTIONDATARANGE1_STRUCT m_WriteCommandActionDataRange1Struct;
        protected WRITECOMMANDACTIONDATARANGE2_STRUCT m_WriteCommandActionDataRange2Struct;

        protected MOVECOMMANDACTIONDATA_RANGE_STRUCT m_MoveCommandActionDataRangeStruct;
        protected ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT m_ArithmeticCommandActionDataRangeStruct;
        protected LOGICALCOMMANDACTIONDATA_RANGE_STRUCT m_LogicalCommandActionDataRangeStruct;
        protected ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION m_ArithOrLogCalCommandValueDeviceUnion;
        /// <summary>
        /// The two reference devices appear only in the move layout, after the source and
        /// destination devices.
        /// </summary>
        protected DEVICE_STRUCT m_ReferenceDeviceSourceStruct;
        protected DEVICE_STRUCT m_ReferenceDeviceDestinationStruct;
        protected HEADERRANGE_FORMOVE_STRUCT m_HeaderRangeForMoveStruct;

        #endregion WordButtonSO Specific

        #endregion To Capsulate and abstract data things

        /// <summary>
        /// Builds every block with its non-default constructor so that the arrays are allocated and
        /// the header size and defaults are set before any read or write.
        /// </summary>
        public WordButtonSOBaseV0115()
            : base()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            m_iCurrentMode = 0;
            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            m_DestinationDeviceInformationStruct = new DEVICE_STRUCT(true);
            m_SourceDeviceInformationStruct = new DEVICE_STRUCT(true);
            
            m_WriteCommandActionDataRange1Struct = new WRITECOMMANDACTIONDATARANGE1_STRUCT(true);
            m_WriteCommandActionDataRange2Struct = new WRITECOMMANDACTIONDATARANGE2_STRUCT(true);
            m_MoveCommandActionDataRangeStruct = new MOVECOMMANDACTIONDATA_RANGE_STRUCT(true);
            m_ArithmeticCommandActionDataRangeStruct = new ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT(true);
            m_LogicalCommandActionDataRangeStruct = new LOGICALCOMMANDACTIONDATA_RANGE_STRUCT(true);
            m_ArithOrLogCalCommandValueDeviceUnion = new ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(true);
            m_ReferenceDeviceSourceStruct = new DEVICE_STRUCT(true);
            m_ReferenceDeviceDestinationStruct = new DEVICE_STRUCT(true);
            m_HeaderRangeForMoveStruct = new HEADERRANGE_FORMOVE_STRUCT(true);
        }

        /// <summary>
        /// Writes the base record and the header, then the fields of the layout matching PartID.
        /// For any other ID only the base record and header are written. The byte count produced
        /// here must equal GetSize for the same state.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);
            bw.WriteByte(m_HeaderRangeStruct.HeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.PartID);
            bw.WriteShort(m_HeaderRangeStruct.PartNo);

            switch (m_HeaderRangeStruct.PartID)
            {
                case 0x033:     // Write Command
                    bw.WriteInt(m_iCurrentMode);
                    // The part name comes from m_sPartsNameForPartsData2, not m_sPartsName.
                    bw.WriteString(m_sPartsNameForPartsData2);
                    string comment = string.Empty;
                    // An empty string is always written for the comment, so the stream never
                    // carries m_sComment. GetSize counts this slot as the aligned length of
                    // string.Empty.
                    bw.WriteString(comment);

                    bw.WriteByte(m_WriteCommandActionDataRange1Struct.ActionModeOrDataType);
                    bw.WriteByte(m_WriteCommandActionDataRange1Struct.DisplayType);
                    bw.WriteByte(m_WriteCommandActionDataRange1Struct.KeyType);
                    bw.WriteByte(m_WriteCommandActionDataRange1Struct.Dummy2);

                    // The float form is used only when bits 0 and 2 are set and bit 1 is clear, as
                    // reported by BitOperations.GetBitAtPosition. Every other combination writes
                    // the uint fields. Bits above 2 play no part in this choice.
                    bool isBitSet = BitOperations.GetBitAtPosition((UInt16)m_WriteCommandActionDataRange1Struct.ActionModeOrDataType, 0);
                    bool isSecondBitSet = BitOperations.GetBitAtPosition((UInt16)m_WriteCommandActionDataRange1Struct.ActionModeOrDataType, 1);
                    bool isThirdBitSet = BitOperations.GetBitAtPosition((UInt16)m_WriteCommandActionDataRange1Struct.ActionModeOrDataType, 2);
                    if (isBitSet && isThirdBitSet && isSecondBitSet == false)
                    {
                        bw.WriteFloat(m_WriteCommandActionDataRange1Struct.UnionOnData.FloatData);
                        bw.WriteFloat(m_WriteCommandActionDataRange1Struct.UnionOffData.FloatData);
                    }
                    else
                    {
                        bw.WriteUInt(m_WriteCommandActionDataRange1Struct.UnionOnData.UintData);
                        bw.WriteUInt(m_WriteCommandActionDataRange1Struct.UnionOffData.UintData);
                    }
                    // Destination device follows the on and off values. It is counted in GetSize
                    // as Marshal.SizeOf of the device struct.
                    WriteDeviceData(ref bw, m_DestinationDeviceInformationStruct);

                    // These four bytes are the four reserved bytes added at the end of the 0x033
                    // case in GetSize.
                    bw.WriteByte(m_WriteCommandActionDataRange2Struct.NoOfTransfer);
                    bw.WriteByte(m_WriteCommandActionDataRange2Struct.ArrDummy4[0]);
                    bw.WriteByte(m_WriteCommandActionDataRange2Struct.ArrDummy4[1]);
                    bw.WriteByte(m_WriteCommandActionDataRange2Struct.ArrDummy4[2]);
                    break;
                case 0x034:     // Move Command
                    // The move layout starts with two 16-bit values instead of the single 32-bit
                    // mode of the other layouts, so its header block is also four bytes.
                    bw.WriteShort(m_HeaderRangeForMoveStruct.CurrentMode);
                    bw.WriteShort(m_HeaderRangeForMoveStruct.RevisionNo);
                    bw.WriteString(m_sPartsNameForPartsData2);
                    comment = string.Empty;
                    bw.WriteString(comment);

                    bw.WriteByte(m_MoveCommandActionDataRangeStruct.ActionMode);
                    bw.WriteByte(m_MoveCommandActionDataRangeStruct.SourceDataTransfer);
                    bw.WriteByte(m_MoveCommandActionDataRangeStruct.DestinationDataTransfer);
                    bw.WriteByte(m_MoveCommandActionDataRangeStruct.Dummy2);

                    // Order is source, destination, reference source, then reference destination,
                    // and ReadData reads them back in the same order.
                    WriteDeviceData(ref bw, m_SourceDeviceInformationStruct);
                    WriteDeviceData(ref bw, m_DestinationDeviceInformationStruct);

                    WriteDeviceData(ref bw, m_ReferenceDeviceSourceStruct);
                    WriteDeviceData(ref bw, m_ReferenceDeviceDestinationStruct);
                    break;
                case 0x038:     // Arithmetic Calculation
                    bw.WriteInt(m_iCurrentMode);
                    bw.WriteString(m_sPartsNameForPartsData2);
                    comment = string.Empty;
                    bw.WriteString(comment);

                    bw.WriteByte(m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData);
                    bw.WriteByte(m_ArithmeticCommandActionDataRangeStruct.Dummy1);
                    bw.WriteByte(m_ArithmeticCommandActionDataRangeStruct.Operator);
                    bw.WriteByte(m_ArithmeticCommandActionDataRangeStruct.DisplayType);

                    // In the arithmetic layout the first source device comes before the second
                    // source, and the destination device comes last.
                    WriteDeviceData(ref bw, m_SourceDeviceInformationStruct);

                    // When bit 6 is set, the second source is a device and the literal values are
                    // skipped altogether. Otherwise the float or uint choice below uses bits 0 to
                    // 2, in the same way as the write command layout.
                    isBitSet = BitOperations.GetBitAtPosition((UInt16)m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 6);
                    if (isBitSet)
                    {
                        WriteDeviceData(ref bw, m_ArithOrLogCalCommandValueDeviceUnion.Source2_Device_2F);
                    }
                    else
                    {
                        isBitSet = BitOperations.GetBitAtPosition((UInt16)m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 0);
                        isSecondBitSet = BitOperations.GetBitAtPosition((UInt16)m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 1);
                        isThirdBitSet = BitOperations.GetBitAtPosition((UInt16)m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 2);
                        if (isBitSet && isThirdBitSet && isSecondBitSet == false)
                        {
                            bw.WriteFloat(m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F1[0]);
                            bw.WriteFloat(m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F1[1]);
                        }
                        else
                        {
                            bw.WriteUInt(m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F2[0]);
                            bw.WriteUInt(m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F2[1]);
                        }
                    }
                    WriteDeviceData(ref bw, m_DestinationDeviceInformationStruct);
                    break;
                case 0x039:     // Logical Calculation
                    bw.WriteInt(m_iCurrentMode);
                    bw.WriteString(m_sPartsNameForPartsData2);
                    comment = string.Empty;
                    bw.WriteString(comment);

                    bw.WriteByte(m_LogicalCommandActionDataRangeStruct.ActionMode_DataType_WriteData);
                    bw.WriteByte(m_LogicalCommandActionDataRangeStruct.Dummy1);
                    bw.WriteByte(m_LogicalCommandActionDataRangeStruct.Operator);
                    bw.WriteByte(m_LogicalCommandActionDataRangeStruct.DisplayType);

                    WriteDeviceData(ref bw, m_SourceDeviceInformationStruct);

                    // The logical layout has no float case: unless bit 6 selects a device, the two
                    // second-source values are always written as uints.
                    isBitSet = BitOperations.GetBitAtPosition((UInt16)m_LogicalCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 6);
                    if (isBitSet)
                    {
                        WriteDeviceData(ref bw, m_ArithOrLogCalCommandValueDeviceUnion.Source2_Device_2F);
                    }
                    else
                    {
                        bw.WriteUInt(m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F2[0]);
                        bw.WriteUInt(m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F2[1]);
                    }

                    WriteDeviceData(ref bw, m_DestinationDeviceInformationStruct);
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Reads the base record and header, then the fields of the layout named by the PartID just
        /// read, in exactly the order WriteData uses. For an unknown ID nothing further is
        /// consumed. UpdateData runs at the end in every case.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);
            m_HeaderRangeStruct.HeaderSize = rw.ReadByte();
            m_HeaderRangeStruct.PartID = rw.ReadByte();
            // PartID is overwritten here, so the switch below and any later WriteData or GetSize
            // follow the layout that was read rather than the constructor default.
            m_HeaderRangeStruct.PartNo = rw.ReadShort();

            switch (m_HeaderRangeStruct.PartID)
            {
                case 0x033:     // Write Command
                    m_iCurrentMode = rw.ReadInt32();
                    m_sPartsNameForPartsData2 = rw.ReadString();
                    string comment = string.Empty;
                    // The comment is read only to move past it. Its value is not stored.
                    comment = rw.ReadString();

                    m_WriteCommandActionDataRange1Struct.ActionModeOrDataType = rw.ReadByte();
                    m_WriteCommandActionDataRange1Struct.DisplayType = rw.ReadByte();
                    m_WriteCommandActionDataRange1Struct.KeyType = rw.ReadByte();
                    m_WriteCommandActionDataRange1Struct.Dummy2 = rw.ReadByte();

                    bool isBitSet = BitOperations.GetBitAtPosition((UInt16)m_WriteCommandActionDataRange1Struct.ActionModeOrDataType, 0);
                    bool isSecondBitSet = BitOperations.GetBitAtPosition((UInt16)m_WriteCommandActionDataRange1Struct.ActionModeOrDataType, 1);
                    bool isThirdBitSet = BitOperations.GetBitAtPosition((UInt16)m_WriteCommandActionDataRange1Struct.ActionModeOrDataType, 2);
                    // Must apply the same bit test as WriteData. Otherwise the on and off values
                    // would be read into the wrong field or with the wrong type.
                    if (isBitSet && isThirdBitSet && isSecondBitSet == false)
                    {
                        m_WriteCommandActionDataRange1Struct.UnionOnData.FloatData = rw.ReadSingle();
                        m_WriteCommandActionDataRange1Struct.UnionOffData.FloatData = rw.ReadSingle();
                    }
                    else
                    {
                        m_WriteCommandActionDataRange1Struct.UnionOnData.UintData = rw.ReadUInt();
                        m_WriteCommandActionDataRange1Struct.UnionOffData.UintData = rw.ReadUInt();
                    }
                    // ReadDeviceData returns a new struct that replaces the field. It does not
                    // fill the field in place.
                    m_DestinationDeviceInformationStruct = ReadDeviceData(rw);

                    m_WriteCommandActionDataRange2Struct.NoOfTransfer = rw.ReadByte();
                    // Fills the array the constructor allocated. An instance whose ArrDummy4 is
                    // null would fail here.
                    m_WriteCommandActionDataRange2Struct.ArrDummy4[0] = rw.ReadByte();
                    m_WriteCommandActionDataRange2Struct.ArrDummy4[1] = rw.ReadByte();
                    m_WriteCommandActionDataRange2Struct.ArrDummy4[2] = rw.ReadByte();
                    break;
                case 0x034:     // Move Command
                    // The move mode is stored only in m_HeaderRangeForMoveStruct, so
                    // m_iCurrentMode keeps its previous value after reading a move part.
                    m_HeaderRangeForMoveStruct.CurrentMode = rw.ReadShort();
                    m_HeaderRangeForMoveStruct.RevisionNo = rw.ReadShort();
                    m_sPartsNameForPartsData2 = rw.ReadString();
                    comment = string.Empty;
                    comment = rw.ReadString();

                    m_MoveCommandActionDataRangeStruct.ActionMode = rw.ReadByte();
                    m_MoveCommandActionDataRangeStruct.SourceDataTransfer = rw.ReadByte();
                    m_MoveCommandActionDataRangeStruct.DestinationDataTransfer = rw.ReadByte();
                    m_MoveCommandActionDataRangeStruct.Dummy2 = rw.ReadByte();

                    m_SourceDeviceInformationStruct = ReadDeviceData(rw);
                    m_DestinationDeviceInformationStruct = ReadDeviceData(rw);

                    m_ReferenceDeviceSourceStruct = ReadDeviceData(rw);
                    m_ReferenceDeviceDestinationStruct = ReadDeviceData(rw);
                    break;
                case 0x038:     // Arithmetic Calculation
                    m_iCurrentMode = rw.ReadInt32();
                    m_sPartsNameForPartsData2 = rw.ReadString();
                    comment = string.Empty;
                    comment = rw.ReadString();

                    m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData = rw.ReadByte();
                    m_ArithmeticCommandActionDataRangeStruct.Dummy1 = rw.ReadByte();
                    m_ArithmeticCommandActionDataRangeStruct.Operator = rw.ReadByte();
                    m_ArithmeticCommandActionDataRangeStruct.DisplayType = rw.ReadByte();

                    m_SourceDeviceInformationStruct = ReadDeviceData(rw);

                    // Bit 6 is tested before bits 0 to 2, so a mode byte with bit 6 set reads a
                    // device even if its low bits select float.
                    isBitSet = BitOperations.GetBitAtPosition((UInt16)m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 6);
                    if (isBitSet)
                    {
                        m_ArithOrLogCalCommandValueDeviceUnion.Source2_Device_2F = ReadDeviceData(rw);
                    }
                    else
                    {
                        isBitSet = BitOperations.GetBitAtPosition((UInt16)m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 0);
                        isSecondBitSet = BitOperations.GetBitAtPosition((UInt16)m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 1);
                        isThirdBitSet = BitOperations.GetBitAtPosition((UInt16)m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 2);
                        if (isBitSet && isThirdBitSet && isSecondBitSet == false)
                        {
                            // Writes into the two-element array from the constructor. Only one of
                            // the two arrays is refreshed by a given read.
                            m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F1[0] = rw.ReadSingle();
                            m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F1[1] = rw.ReadSingle();
                        }
                        else
                        {
                            m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F2[0] = rw.ReadUInt();
                            m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F2[1] = rw.ReadUInt();
                        }
                    }

                    m_DestinationDeviceInformationStruct = ReadDeviceData(rw);
                    break;
                case 0x039:     // Logical Calculation
                    m_iCurrentMode = rw.ReadInt32();
                    m_sPartsNameForPartsData2 = rw.ReadString();
                    comment = string.Empty;
                    comment = rw.ReadString();

                    m_LogicalCommandActionDataRangeStruct.ActionMode_DataType_WriteData = rw.ReadByte();
                    m_LogicalCommandActionDataRangeStruct.Dummy1 = rw.ReadByte();
                    m_LogicalCommandActionDataRangeStruct.Operator = rw.ReadByte();
                    m_LogicalCommandActionDataRangeStruct.DisplayType = rw.ReadByte();

                    m_SourceDeviceInformationStruct = ReadDeviceData(rw);

                    // As in WriteData, the logical layout has no float case, so only
                    // ArrSource2_Value_2F2 is filled.
                    isBitSet = BitOperations.GetBitAtPosition((UInt16)m_LogicalCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 6);
                    if (isBitSet)
                    {
                        m_ArithOrLogCalCommandValueDeviceUnion.Source2_Device_2F = ReadDeviceData(rw);
                    }
                    else
                    {
                        m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F2[0] = rw.ReadUInt();
                        m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F2[1] = rw.ReadUInt();
                    }

                    m_DestinationDeviceInformationStruct = ReadDeviceData(rw);
                    break;
                default:
                    break;
            }

            // Called after every branch, including unknown part IDs, so subclasses see the freshly
            // read fields.
            UpdateData();
        }

        /// <summary>
        /// Empty hook. Subclasses override it to turn the raw fields read by ReadData into their
        /// own state.
        /// </summary>
        protected virtual void UpdateData() { }

        /// <summary>
        /// Adds the base size, the four-byte header and the fields of the layout chosen by PartID.
        /// The string terms use Helper.Get4nAlignedTextLength, so they must agree with what
        /// BinaryWriterEx.WriteString emits. For any other ID the result is 0, without even the
        /// base size.
        /// </summary>
        public override uint GetSize()
        {
            UInt32 size = 0;
            switch (m_HeaderRangeStruct.PartID)
            {
                case 0x033:
                    // The 12 counts the four action bytes plus two 4-byte on and off values,
                    // whether float or uint. The final 4 counts the transfer count byte and its
                    // three trailing bytes.
                    size = (UInt32)(base.GetSize() + (UInt32)Marshal.SizeOf(m_HeaderRangeStruct) + Marshal.SizeOf(m_iCurrentMode)
                        + Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) + Helper.Get4nAlignedTextLength(string.Empty) + 12 /* 4ea reserved ent*/
                        + Marshal.SizeOf(m_DestinationDeviceInformationStruct) + 4 /* reserved data*/);
                    break;
                case 0x034:
                    // Counts the four-byte move header, the four-byte move action block and four
                    // device structs, matching the four WriteDeviceData calls of the move branch.
                    size = (UInt32)(base.GetSize() + (UInt32)Marshal.SizeOf(m_HeaderRangeStruct) + Marshal.SizeOf(m_HeaderRangeForMoveStruct)
                        + Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) + Helper.Get4nAlignedTextLength(string.Empty) + Marshal.SizeOf(m_MoveCommandActionDataRangeStruct)
                        + Marshal.SizeOf(m_SourceDeviceInformationStruct) + Marshal.SizeOf(m_DestinationDeviceInformationStruct)
                        + Marshal.SizeOf(m_ReferenceDeviceSourceStruct) + Marshal.SizeOf(m_ReferenceDeviceDestinationStruct));
                    break;
                case 0x038:
                    // The fixed 8 counts the two 4-byte second-source values written in the
                    // literal case, between the source and destination devices.
                    size = (UInt32)(base.GetSize() + (UInt32)Marshal.SizeOf(m_HeaderRangeStruct) + Marshal.SizeOf(m_iCurrentMode)
                        + Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) + Helper.Get4nAlignedTextLength(string.Empty) + Marshal.SizeOf(m_ArithmeticCommandActionDataRangeStruct)
                        + Marshal.SizeOf(m_SourceDeviceInformationStruct) + 8
                        + Marshal.SizeOf(m_DestinationDeviceInformationStruct));
                    break;
                case 0x039:
                    // Same sum as the arithmetic case, using the logical action block, which is
                    // also four bytes.
                    size = (UInt32)(base.GetSize() + (UInt32)Marshal.SizeOf(m_HeaderRangeStruct) + Marshal.SizeOf(m_iCurrentMode)
                        + Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) + Helper.Get4nAlignedTextLength(string.Empty) + Marshal.SizeOf(m_LogicalCommandActionDataRangeStruct)
                        + Marshal.SizeOf(m_SourceDeviceInformationStruct) + 8
                        + Marshal.SizeOf(m_DestinationDeviceInformationStruct));
                    break;
                default:
                    break;
            }

            return size;
        }

        public override string GetEntityType()
        {
            // Fixed type tag for this part, the same for all four layouts.
            return "WORDBUTTON";
        }

        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            // Hands the header's PartID and PartNo to the base overload, so the link data reflects
            // whatever layout the part currently holds.
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, m_HeaderRangeStruct.PartID, m_HeaderRangeStruct.PartNo);
        }

        /// <summary>
        /// Stores the mode in both places because the move layout writes the 16-bit header copy
        /// while the other layouts write m_iCurrentMode. Either layout then writes the same value.
        /// </summary>
        public override void SetCurrentMode(Int16 currentMode)
        {
            m_iCurrentMode = currentMode;
            m_HeaderRangeForMoveStruct.CurrentMode = currentMode;
        }
    }
}
