/*
 * Reads and writes a button part's binary record. After the base class's data comes a 4-byte
 * header, and its PartID (51, 52, 56 or 57) selects one of four payload layouts built from the
 * nested packed structs and from device records. WriteData and ReadData walk the same fields in
 * the same order, and GetSize adds up the byte counts of that same layout, so all three must be
 * changed together. Some payload bytes carry flag bits that choose between float values, unsigned
 * values or a device record. ReadData ends by calling the UpdateData hook so subclasses can
 * refresh their state from the loaded fields.
 */
using System;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common;
using WindOINV3.Serialization;
using WindOINV3.CDC;
using System.Windows.Forms;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class WordButtonSOBase : PDButtonSOBaseV180
    {
        /// <summary>
        /// Mode value written as a 4-byte int for PartID 51, 56 and 57; PartID 52 stores its mode
        /// as a short in m_HeaderRangeForMoveStruct instead, and SetCurrentMode updates both.
        /// </summary>
        protected int m_iCurrentMode = 0;

        /// <summary>
        /// Header written right after the base data; its PartID picks the payload layout in
        /// WriteData, ReadData and GetSize, and it defaults to 51 through the struct constructor.
        /// </summary>
        protected HEADERRANGE_STRUCT m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);

        /// <summary>
        /// Destination device record, serialized as the last device of every one of the four
        /// layouts.
        /// </summary>
        protected DEVICE_STRUCT m_DestinationDeviceInformationStruct = new DEVICE_STRUCT(true);

        /// <summary>
        /// Source device record, used by PartID 52, 56 and 57 but not by 51.
        /// </summary>
        protected DEVICE_STRUCT m_SourceDeviceInformationStruct = new DEVICE_STRUCT(true);

        /// <summary>
        /// Range1 is serialized only for PartID 51 and Range2 follows the destination device there;
        /// the constructor call allocates Range2's 3-byte array, which ReadData fills by index.
        /// </summary>
        protected WRITECOMMANDACTIONDATARANGE1_STRUCT m_WriteCommandActionDataRange1Struct = new WRITECOMMANDACTIONDATARANGE1_STRUCT(true);
        protected WRITECOMMANDACTIONDATARANGE2_STRUCT m_WriteCommandActionDataRange2Struct = new WRITECOMMANDACTIONDATARANGE2_STRUCT(true);
        /// <summary>
        /// Payload fields for PartID 52, read and written as four single bytes.
        /// </summary>
        protected MOVECOMMANDACTIONDATA_RANGE_STRUCT m_MoveCommandActionDataRangeStruct = new MOVECOMMANDACTIONDATA_RANGE_STRUCT(true);
        /// <summary>
        /// The arithmetic struct is used for PartID 56 and the logical one for 57; both have four
        /// bytes whose first byte carries the flag bits tested during serialization.
        /// </summary>
        protected ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT m_ArithmeticCommandActionDataRangeStruct = new ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT(true);
        protected LOGICALCOMMANDACTIONDATA_RANGE_STRUCT m_LogicalCommandActionDataRangeStruct = new LOGICALCOMMANDACTIONDATA_RANGE_STRUCT(true);
        /// <summary>
        /// Second operand for PartID 56 and 57: bit 6 of the action byte decides whether it is
        /// serialized as a device record or as two 4-byte values; the constructor call allocates
        /// the value arrays that ReadData fills by index.
        /// </summary>
        protected ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION m_ArithOrLogCalCommandValueDeviceUnion = new ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(true);
        /// <summary>
        /// The two reference device records are serialized only for PartID 52, after its source and
        /// destination devices.
        /// </summary>
        protected DEVICE_STRUCT m_ReferenceDeviceSourceStruct = new DEVICE_STRUCT(true);
        protected DEVICE_STRUCT m_ReferenceDeviceDestinationStruct = new DEVICE_STRUCT(true);
        /// <summary>
        /// Four-byte mode and revision block that PartID 52 writes in place of the int
        /// m_iCurrentMode.
        /// </summary>
        protected HEADERRANGE_FORMOVE_STRUCT m_HeaderRangeForMoveStruct = new HEADERRANGE_FORMOVE_STRUCT(true);


        /// <summary>
        /// Clears the inherited name and comment; the name that is actually serialized is
        /// m_sPartsNameForPartsData2.
        /// </summary>
        public WordButtonSOBase()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;

        }

        public override void WriteData(BinaryWriterEx bw)
        {
            // Base data comes first, so the reader must consume it before this header; ReadData
            // keeps the same order.
            base.WriteData(bw);

            // HeaderSize, PartID and PartNo are 1, 1 and 2 bytes, matching the packed 4-byte
            // HEADERRANGE_STRUCT counted in GetSize.
            bw.WriteByte(m_HeaderRangeStruct.HeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.PartID);
            bw.WriteShort(m_HeaderRangeStruct.PartNo);

            // An empty placeholder string written after the part name in every layout; ReadData
            // reads it back and discards it so later fields stay in position.
            string sDummyString = string.Empty;
            bool bBit0, bBit1, bBit2;

            // Any PartID other than 51, 52, 56 or 57 writes only the base data and the header.
            switch (m_HeaderRangeStruct.PartID)
            {
                case 51:
                    // Layout 51: int mode, two strings, the four Range1 bytes, two 4-byte on/off
                    // values, destination device, then four Range2 bytes.
                    bw.WriteInt(m_iCurrentMode);

                    bw.WriteString(m_sPartsNameForPartsData2);
                    bw.WriteString(sDummyString);
                    bw.WriteByte(m_WriteCommandActionDataRange1Struct.ActionModeOrDataType);
                    bw.WriteByte(m_WriteCommandActionDataRange1Struct.DisplayType);
                    bw.WriteByte(m_WriteCommandActionDataRange1Struct.KeyType);
                    bw.WriteByte(m_WriteCommandActionDataRange1Struct.Dummy2);
                    // The three low bits of the first Range1 byte choose how the on/off values are
                    // stored; higher bits do not affect this choice.
                    bBit0 = BitOperations.GetBitAtPosition(m_WriteCommandActionDataRange1Struct.ActionModeOrDataType, 0);
                    bBit1 = BitOperations.GetBitAtPosition(m_WriteCommandActionDataRange1Struct.ActionModeOrDataType, 1);
                    bBit2 = BitOperations.GetBitAtPosition(m_WriteCommandActionDataRange1Struct.ActionModeOrDataType, 2);

                    // Floats are used only when bits 0 and 2 are set and bit 1 is clear, so the
                    // low three bits must be 101. For example 0x05 or 0x0D writes floats, while
                    // 0x07, 0x01 or 0x04 writes unsigned ints. Both branches write 4 bytes per
                    // value, and VAL_UNION overlays both views on the same storage.
                    if (bBit0 && bBit2 && !bBit1)
                    {
                        bw.WriteFloat(m_WriteCommandActionDataRange1Struct.UnionOnData.FloatData);
                        bw.WriteFloat(m_WriteCommandActionDataRange1Struct.UnionOffData.FloatData);
                    }
                    else
                    {
                        bw.WriteUInt(m_WriteCommandActionDataRange1Struct.UnionOnData.UintData);
                        bw.WriteUInt(m_WriteCommandActionDataRange1Struct.UnionOffData.UintData);
                    }
                    WriteDeviceData(ref bw, m_DestinationDeviceInformationStruct);
                    // NoOfTransfer and the three ArrDummy4 bytes make up the 4 bytes that GetSize
                    // adds for Range2.
                    bw.WriteByte(m_WriteCommandActionDataRange2Struct.NoOfTransfer);
                    bw.WriteByte(m_WriteCommandActionDataRange2Struct.ArrDummy4[0]);
                    bw.WriteByte(m_WriteCommandActionDataRange2Struct.ArrDummy4[1]);
                    bw.WriteByte(m_WriteCommandActionDataRange2Struct.ArrDummy4[2]);
                    break;
                case 52:
                    // Layout 52 puts the short mode and revision in place of the int mode;
                    // everything after the two strings is four bytes and then four device records
                    // in a fixed order.
                    bw.WriteShort(m_HeaderRangeForMoveStruct.CurrentMode);
                    bw.WriteShort(m_HeaderRangeForMoveStruct.RevisionNo);

                    bw.WriteString(m_sPartsNameForPartsData2);
                    bw.WriteString(sDummyString);
                    bw.WriteByte(m_MoveCommandActionDataRangeStruct.ActionMode);
                    bw.WriteByte(m_MoveCommandActionDataRangeStruct.SourceDataTransfer);
                    bw.WriteByte(m_MoveCommandActionDataRangeStruct.DestinationDataTransfer);
                    bw.WriteByte(m_MoveCommandActionDataRangeStruct.Dummy2);
                    WriteDeviceData(ref bw, m_SourceDeviceInformationStruct);
                    WriteDeviceData(ref bw, m_DestinationDeviceInformationStruct);
                    WriteDeviceData(ref bw, m_ReferenceDeviceSourceStruct);
                    WriteDeviceData(ref bw, m_ReferenceDeviceDestinationStruct);
                    break;
                case 56:
                    // Layout 56: int mode, two strings, four action bytes, source device, second
                    // operand, destination device.
                    bw.WriteInt(m_iCurrentMode);
                    bw.WriteString(m_sPartsNameForPartsData2);
                    bw.WriteString(sDummyString);

                    bw.WriteByte(m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData);
                    bw.WriteByte(m_ArithmeticCommandActionDataRangeStruct.Dummy1);
                    bw.WriteByte(m_ArithmeticCommandActionDataRangeStruct.Operator);
                    bw.WriteByte(m_ArithmeticCommandActionDataRangeStruct.DisplayType);
                    WriteDeviceData(ref bw, m_SourceDeviceInformationStruct);

                    // When bit 6 of the action byte is set, the second operand is a device record;
                    // otherwise it is a pair of literal values whose type is chosen from bits 0 to
                    // 2.
                    if (BitOperations.GetBitAtPosition((ushort)m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 6))
                    {
                        WriteDeviceData(ref bw, m_ArithOrLogCalCommandValueDeviceUnion.Source2_Device_2F);
                    }
                    else
                    {
                        bBit0 = BitOperations.GetBitAtPosition((ushort)m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 0);
                        bBit1 = BitOperations.GetBitAtPosition((ushort)m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 1);
                        bBit2 = BitOperations.GetBitAtPosition((ushort)m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 2);

                        // Same 101 test as layout 51: for example an action byte of 0x05 writes
                        // two floats and 0x45 writes a device instead, because bit 6 is checked
                        // first.
                        if (bBit0 && bBit2 && !bBit1)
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
                    // The destination device always comes last, whichever form the second operand
                    // took.
                    WriteDeviceData(ref bw, m_DestinationDeviceInformationStruct);
                    break;
                case 57:
                    bw.WriteInt(m_iCurrentMode);
                    bw.WriteString(m_sPartsNameForPartsData2);
                    bw.WriteString(sDummyString);

                    bw.WriteByte(m_LogicalCommandActionDataRangeStruct.ActionMode_DataType_WriteData);
                    bw.WriteByte(m_LogicalCommandActionDataRangeStruct.Dummy1);
                    bw.WriteByte(m_LogicalCommandActionDataRangeStruct.Operator);
                    bw.WriteByte(m_LogicalCommandActionDataRangeStruct.DisplayType);
                    WriteDeviceData(ref bw, m_SourceDeviceInformationStruct);

                    // Layout 57 has the same bit 6 device test as 56, but its literal operand is
                    // always written as two unsigned ints and never as floats.
                    if (BitOperations.GetBitAtPosition((ushort)m_LogicalCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 6))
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
        /// Mirror of WriteData: it consumes exactly the bytes WriteData produces for the same
        /// PartID, so any change to one must be made to the other and to GetSize.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            // The base data must be consumed first so the stream is positioned at this part's
            // header.
            base.ReadData(rw);

            m_HeaderRangeStruct.HeaderSize = rw.ReadByte();
            m_HeaderRangeStruct.PartID = rw.ReadByte();
            // PartID is read before the switch, so the stored value selects which layout to parse;
            // an unknown ID leaves the payload fields at their previous values.
            m_HeaderRangeStruct.PartNo = rw.ReadShort();

            string sDummyString = string.Empty;
            bool bBit0, bBit1, bBit2;

            switch (m_HeaderRangeStruct.PartID)
            {
                case 51:

                    // The int mode for layouts 51, 56 and 57 overwrites m_iCurrentMode directly;
                    // only layout 52 fills the short copy instead.
                    m_iCurrentMode = rw.ReadInt32();

                    m_sPartsNameForPartsData2 = rw.ReadString();
                    // The placeholder string is read only to advance the stream and then
                    // discarded.
                    sDummyString = rw.ReadString();
                    m_WriteCommandActionDataRange1Struct.ActionModeOrDataType = rw.ReadByte();
                    m_WriteCommandActionDataRange1Struct.DisplayType = rw.ReadByte();
                    m_WriteCommandActionDataRange1Struct.KeyType = rw.ReadByte();
                    m_WriteCommandActionDataRange1Struct.Dummy2 = rw.ReadByte();
                    bBit0 = BitOperations.GetBitAtPosition(m_WriteCommandActionDataRange1Struct.ActionModeOrDataType, 0);
                    bBit1 = BitOperations.GetBitAtPosition(m_WriteCommandActionDataRange1Struct.ActionModeOrDataType, 1);
                    bBit2 = BitOperations.GetBitAtPosition(m_WriteCommandActionDataRange1Struct.ActionModeOrDataType, 2);

                    // The flag byte was just read above, so the float or uint choice is made from
                    // the stored data exactly as WriteData made it.
                    if (bBit0 && bBit2 && !bBit1)
                    {
                        m_WriteCommandActionDataRange1Struct.UnionOnData.FloatData = rw.ReadSingle();
                        m_WriteCommandActionDataRange1Struct.UnionOffData.FloatData = rw.ReadSingle();
                    }
                    else
                    {
                        m_WriteCommandActionDataRange1Struct.UnionOnData.UintData = rw.ReadUInt();
                        m_WriteCommandActionDataRange1Struct.UnionOffData.UintData = rw.ReadUInt();
                    }

                    // ReadDeviceData returns a new record that replaces the whole field rather
                    // than updating it in place.
                    m_DestinationDeviceInformationStruct = ReadDeviceData(rw);
                    m_WriteCommandActionDataRange2Struct.NoOfTransfer = rw.ReadByte();
                    // The array indexing relies on ArrDummy4 having been allocated with three
                    // elements by the field initializer.
                    m_WriteCommandActionDataRange2Struct.ArrDummy4[0] = rw.ReadByte();
                    m_WriteCommandActionDataRange2Struct.ArrDummy4[1] = rw.ReadByte();
                    m_WriteCommandActionDataRange2Struct.ArrDummy4[2] = rw.ReadByte();
                    break;
                case 52:
                    // Layout 52 reads the short mode into the move header and leaves
                    // m_iCurrentMode untouched.
                    m_HeaderRangeForMoveStruct.CurrentMode = rw.ReadShort();
                    m_HeaderRangeForMoveStruct.RevisionNo = rw.ReadShort();

                    m_sPartsNameForPartsData2 = rw.ReadString();
                    sDummyString = rw.ReadString();
                    m_MoveCommandActionDataRangeStruct.ActionMode = rw.ReadByte();
                    m_MoveCommandActionDataRangeStruct.SourceDataTransfer = rw.ReadByte();
                    m_MoveCommandActionDataRangeStruct.DestinationDataTransfer = rw.ReadByte();
                    m_MoveCommandActionDataRangeStruct.Dummy2 = rw.ReadByte();
                    // The four device records must be read in the order source, destination,
                    // reference source, reference destination, matching WriteData.
                    m_SourceDeviceInformationStruct = ReadDeviceData(rw);
                    m_DestinationDeviceInformationStruct = ReadDeviceData(rw);
                    m_ReferenceDeviceSourceStruct = ReadDeviceData(rw);
                    m_ReferenceDeviceDestinationStruct = ReadDeviceData(rw);
                    break;
                case 56:

                    m_iCurrentMode = rw.ReadInt32();
                    m_sPartsNameForPartsData2 = rw.ReadString();
                    sDummyString = rw.ReadString();

                    m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData = rw.ReadByte();
                    m_ArithmeticCommandActionDataRangeStruct.Dummy1 = rw.ReadByte();
                    m_ArithmeticCommandActionDataRangeStruct.Operator = rw.ReadByte();
                    m_ArithmeticCommandActionDataRangeStruct.DisplayType = rw.ReadByte();
                    m_SourceDeviceInformationStruct = ReadDeviceData(rw);

                    // Bit 6 is tested on the byte read just above, so a device record or two
                    // values are consumed exactly as WriteData emitted them.
                    if (BitOperations.GetBitAtPosition((ushort)m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 6))
                    {
                        m_ArithOrLogCalCommandValueDeviceUnion.Source2_Device_2F = ReadDeviceData(rw);
                    }
                    else
                    {
                        bBit0 = BitOperations.GetBitAtPosition((ushort)m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 0);
                        bBit1 = BitOperations.GetBitAtPosition((ushort)m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 1);
                        bBit2 = BitOperations.GetBitAtPosition((ushort)m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 2);

                        if (bBit0 && bBit2 && !bBit1)
                        {
                            // These indexed writes require the arrays allocated by the union
                            // constructor in the field initializer.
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
                case 57:

                    m_iCurrentMode = rw.ReadInt32();
                    m_sPartsNameForPartsData2 = rw.ReadString();
                    sDummyString = rw.ReadString();

                    m_LogicalCommandActionDataRangeStruct.ActionMode_DataType_WriteData = rw.ReadByte();
                    m_LogicalCommandActionDataRangeStruct.Dummy1 = rw.ReadByte();
                    m_LogicalCommandActionDataRangeStruct.Operator = rw.ReadByte();
                    m_LogicalCommandActionDataRangeStruct.DisplayType = rw.ReadByte();
                    m_SourceDeviceInformationStruct = ReadDeviceData(rw);

                    // Layout 57 reads a device record when bit 6 is set and otherwise always reads
                    // two unsigned ints.
                    if (BitOperations.GetBitAtPosition((ushort)m_LogicalCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 6))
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

            // Runs after every read, including unknown PartIDs, so subclasses see the fully loaded
            // fields.
            UpdateData();
        }

        /// <summary>
        /// Empty hook; overrides can derive state from the fields ReadData has just filled.
        /// </summary>
        protected virtual void UpdateData()
        {
        }

        /// <summary>
        /// Adds up the byte count of the layout chosen by PartID, term by term in the same order
        /// WriteData writes the fields.
        /// </summary>
        public override uint GetSize()
        {
            // Stays 0 for PartIDs outside 51, 52, 56 and 57, and in that case base.GetSize is not
            // added either.
            uint uiFuncSize = 0;

            switch (m_HeaderRangeStruct.PartID)
            {
                case 51:
                    // For 51, the literal 12 counts the four Range1 bytes plus two 4-byte values,
                    // and the trailing 4 counts NoOfTransfer plus its three padding bytes; the two
                    // text terms cover the part name and the empty placeholder string.
                    uiFuncSize = (uint)(base.GetSize() +
                        (uint)Marshal.SizeOf(m_HeaderRangeStruct) +
                        (uint)Marshal.SizeOf(m_iCurrentMode) +
                        Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) +
                        Helper.Get4nAlignedTextLength(string.Empty) +
                        12 + //Write Command Action Data Range1 Structure Size
                        (uint)Marshal.SizeOf(m_DestinationDeviceInformationStruct) +
                        4);   //Write Command Action Data Range2 Structure Size
                    break;
                case 52:
                    // For 52 every term is a marshaled struct size: the 4-byte header, the 4-byte
                    // move header, the four-byte move struct and the four device records.
                    uiFuncSize = (uint)(base.GetSize() +
                        (uint)Marshal.SizeOf(m_HeaderRangeStruct) +
                        (uint)Marshal.SizeOf(m_HeaderRangeForMoveStruct) +
                        Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) +
                        Helper.Get4nAlignedTextLength(string.Empty) +
                        (uint)Marshal.SizeOf(m_MoveCommandActionDataRangeStruct) +
                        (uint)Marshal.SizeOf(m_SourceDeviceInformationStruct) +
                        (uint)Marshal.SizeOf(m_DestinationDeviceInformationStruct) +
                        (uint)Marshal.SizeOf(m_ReferenceDeviceSourceStruct) +
                        (uint)Marshal.SizeOf(m_ReferenceDeviceDestinationStruct));
                    break;
                case 56:
                    // For 56, the literal 8 counts the second operand as two 4-byte values; the
                    // other terms follow the write order header, mode, strings, action bytes,
                    // source device, destination device.
                    uiFuncSize = (uint)(base.GetSize() +
                        (uint)Marshal.SizeOf(m_HeaderRangeStruct) +
                        (uint)Marshal.SizeOf(m_iCurrentMode) +
                        Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) +
                        Helper.Get4nAlignedTextLength(string.Empty) +
                        (uint)Marshal.SizeOf(m_ArithmeticCommandActionDataRangeStruct) +
                        (uint)Marshal.SizeOf(m_SourceDeviceInformationStruct) +
                        8 + //The size of the Arithmetic or Logical command value structure
                        (uint)Marshal.SizeOf(m_DestinationDeviceInformationStruct));
                    break;
                case 57:
                    // For 57 the same terms as 56 are summed, with the logical action struct in
                    // place of the arithmetic one.
                    uiFuncSize = (uint)(base.GetSize() +
                        (uint)Marshal.SizeOf(m_HeaderRangeStruct) +
                        (uint)Marshal.SizeOf(m_iCurrentMode) +
                        Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) +
                        Helper.Get4nAlignedTextLength(string.Empty) +
                        (uint)Marshal.SizeOf(m_LogicalCommandActionDataRangeStruct) +
                        (uint)Marshal.SizeOf(m_SourceDeviceInformationStruct) +
                        8 + //The size of the Arithmetic or Logical command value structure
                        (uint)Marshal.SizeOf(m_DestinationDeviceInformationStruct));
                    break;

                default:
                    break;
            }

            return uiFuncSize;
        }

        /// <summary>
        /// Fixed type tag string identifying this part kind.
        /// </summary>
        public override string GetEntityType()
        {
            return ("WORDBUTTON");
        }

        /// <summary>
        /// Passes this part's PartID and PartNo from the header to the base overload, along with
        /// the caller's link data and pointer.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, m_HeaderRangeStruct.PartID, m_HeaderRangeStruct.PartNo);
        }

        /// <summary>
        /// Stores the mode in both the int used by layouts 51, 56 and 57 and the short used by
        /// layout 52, so the value is correct whichever PartID is later serialized; the short to
        /// int widening cannot lose data.
        /// </summary>
        public override void SetCurrentMode(short currentMode)
        {
            m_iCurrentMode = (int)currentMode;
            m_HeaderRangeForMoveStruct.CurrentMode = currentMode;
        }


        /// <summary>
        /// Packed to 1 byte, so its marshaled size is 1 + 1 + 2 = 4 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct HEADERRANGE_STRUCT
        {
            public byte HeaderSize;
            public byte PartID;
            public short PartNo;

            /// <summary>
            /// The bool argument is only there to allow a parameterized struct constructor; it is
            /// not used.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                // Every field must be assigned before the struct can pass itself to
                // Marshal.SizeOf, hence the preliminary 0.
                HeaderSize = 0;
                PartID = 51;
                PartNo = 0;
                // HeaderSize becomes the struct's own marshaled size, which is 4 with Pack = 1.
                HeaderSize = (byte)(Marshal.SizeOf(this));
            }

        }

        /// <summary>
        /// Written only for PartID 52, where its two shorts take the 4 bytes that the other layouts
        /// use for the int mode.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct HEADERRANGE_FORMOVE_STRUCT
        {
            public short CurrentMode;
            public short RevisionNo;

            public HEADERRANGE_FORMOVE_STRUCT(bool dummy)
            {
                CurrentMode = 0;
                RevisionNo = 10;
            }

        }

        /// <summary>
        /// Packed layout of four flag bytes followed by two 4-byte unions, 12 bytes in total,
        /// matching the literal 12 in GetSize.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct WRITECOMMANDACTIONDATARANGE1_STRUCT
        {
            public byte ActionModeOrDataType;
            public byte DisplayType;
            public byte KeyType;
            public byte Dummy2;

            /// <summary>
            /// The on and off values share storage between their float and uint views; the action
            /// byte's low bits decide which view is serialized.
            /// </summary>
            [MarshalAs(UnmanagedType.Struct)]
            public VAL_UNION UnionOnData;

            [MarshalAs(UnmanagedType.Struct)]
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
        /// Serialized as NoOfTransfer followed by three bytes from ArrDummy4, 4 bytes in total; the
        /// array carries no marshaling size attribute, so GetSize uses a literal 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct WRITECOMMANDACTIONDATARANGE2_STRUCT
        {
            public byte NoOfTransfer;

            /// <summary>
            /// Must hold at least three elements, because WriteData and ReadData index positions 0
            /// to 2 directly.
            /// </summary>
            public byte[] ArrDummy4;

            public WRITECOMMANDACTIONDATARANGE2_STRUCT(bool dummy)
            {
                NoOfTransfer = 0;
                ArrDummy4 = new byte[3];
            }
        }


        /// <summary>
        /// Four single-byte fields written for PartID 52; the constructor sets both transfer bytes
        /// to 1 and the others to 0.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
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
        /// Four bytes for PartID 56; bit 6 of the first byte selects the device operand, and bits 0
        /// to 2 select float or uint values.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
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
        /// Same four-byte shape as the arithmetic struct, used for PartID 57; only bit 6 of its
        /// first byte is tested during serialization.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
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
        /// Explicit layout that places the float pair, the uint pair and the device record at
        /// offset 0, so they share the same storage.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION
        {
            [FieldOffset(0)]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public float[] ArrSource2_Value_2F1;

            [FieldOffset(0)]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public uint[] ArrSource2_Value_2F2;

            [FieldOffset(0)]
            [MarshalAs(UnmanagedType.Struct)]
            public DEVICE_STRUCT Source2_Device_2F;

            /// <summary>
            /// Allocates both two-element arrays that WriteData and ReadData index, and gives the
            /// device view a default record.
            /// </summary>
            public ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(bool dummy)
            {
                ArrSource2_Value_2F1 = new float[2];
                ArrSource2_Value_2F2 = new uint[2];
                Source2_Device_2F = new DEVICE_STRUCT();
            }
        }


        /// <summary>
        /// Overlays a float and a uint on the same 4 bytes, so either field can be serialized and
        /// still takes the same 4-byte slot.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct VAL_UNION
        {
            [FieldOffset(0)]
            public float FloatData;

            [FieldOffset(0)]
            public uint UintData;
        }

    }
}
