/*
 * Serializes a bit button part in one of two layouts picked by the header's PartID: a bit write
 * command or a move command. WriteData, ReadData and GetSize each start with the base class and
 * then branch on m_HeaderRangeStruct.PartID. For each branch the three must list the same fields,
 * in the same order and with the same sizes. ReadData fills PartID before it branches, so a part
 * read from a stream is later written and sized with the layout it was read with. SetCurrentMode
 * stores the mode in both branch-specific fields, and SetPartsLinkData hands the header's PartID
 * and PartNo to the base.
 */
using Globals;
using WindLDR.Globals;
using WindOINV3.CDC;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV4.NV4Converter.Base.PartObjects;
using WindOINV3.Common;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class BitButtonSOBaseV0115 : PDButtonSOBaseV0115
    {
        #region "Private Fields"
        /// <summary>
        /// The mode as the bit write layout writes it, a 32-bit int. The move layout keeps its own
        /// short copy in m_HeaderRangeForMoveStruct.
        /// </summary>
        protected int m_iCurrentMode;

        /// <summary>
        /// Four-byte header (byte, byte, short) that both layouts read and write first. Its PartID
        /// picks the branch in every serializer method.
        /// </summary>
        protected HEADERRANGE_STRUCT m_HeaderRangeStruct;
        /// <summary>
        /// Action data of the bit write layout. Range 2 must have its array allocated before either
        /// serializer indexes it.
        /// </summary>
        protected ACTIONDATARANGE1_STRUCT m_ActionDataRange1StructV0115;
        protected ACTIONDATARANGE2_STRUCT m_ActionDataRange2StructV0115;

        /// <summary>
        /// The only device block of the bit write layout. It is written after OnData and OffData.
        /// </summary>
        protected DEVICE_STRUCT m_DestinationDeviceStruct;

        /// <summary>
        /// The four device blocks of the move layout, always in this order: source, destination,
        /// reference source, reference destination.
        /// </summary>
        protected DEVICE_STRUCT m_SourceDeviceInformationStruct;
        protected DEVICE_STRUCT m_DestinationDeviceInformationStruct;
        protected DEVICE_STRUCT m_ReferenceDeviceSourceStruct;
        protected DEVICE_STRUCT m_ReferenceDeviceDestinationStruct;

        /// <summary>
        /// Move layout header of two shorts, written right after the common header in place of the
        /// int mode.
        /// </summary>
        protected HEADERRANGE_FORMOVE_STRUCT m_HeaderRangeForMoveStruct;
        protected MOVECOMMANDACTIONDATA_RANGE_STRUCT m_MoveCommandActionDataRangeStruct;
        #endregion

        #region "Constructor"
        public BitButtonSOBaseV0115()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            m_iCurrentMode = 0;
            // The bool constructor allocates Dummy5Array with two bytes and starts Write at 1.
            // With default(ACTIONDATARANGE2_STRUCT) the array would be null, and indexing it in
            // WriteData or ReadData would throw.
            m_ActionDataRange2StructV0115 = new ACTIONDATARANGE2_STRUCT(true);
        }
        #endregion

        #region "Override Methods"
        public override void WriteData(BinaryWriterEx bw)
        {
            // Base fields come first. ReadData calls base.ReadData at the same point, so the
            // stream positions line up.
            base.WriteData(bw);

            bw.WriteByte(m_HeaderRangeStruct.HeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.PartID);
            bw.WriteShort(m_HeaderRangeStruct.PartNo);

            // Any PartID other than these two cases writes only the base data and the header.
            switch (m_HeaderRangeStruct.PartID)
            {
                case ((byte)PartsID.BITWRITECOMMAND):
                    bw.WriteInt(m_iCurrentMode);
                    bw.WriteString(m_sPartsNameForPartsData2);
                    // The comment slot is always written as an empty string; m_sComment is not
                    // written here.
                    string dummyCommentString2 = string.Empty;
                    bw.WriteString(dummyCommentString2);

                    bw.WriteByte(m_ActionDataRange1StructV0115.ActionMode);
                    bw.WriteByte(m_ActionDataRange1StructV0115.Dummy1);
                    bw.WriteByte(m_ActionDataRange1StructV0115.Dummy2);
                    bw.WriteByte(m_ActionDataRange1StructV0115.Toggle);
                    bw.WriteInt(m_ActionDataRange1StructV0115.OnData);
                    bw.WriteInt(m_ActionDataRange1StructV0115.OffData);
                    WriteDeviceData(ref bw, m_DestinationDeviceStruct);

                    // Range 2 takes four bytes on the wire: Write, Dummy4 and the two array bytes.
                    bw.WriteByte(m_ActionDataRange2StructV0115.Write);
                    bw.WriteByte(m_ActionDataRange2StructV0115.Dummy4);
                    bw.WriteByte(m_ActionDataRange2StructV0115.Dummy5Array[0]);
                    bw.WriteByte(m_ActionDataRange2StructV0115.Dummy5Array[1]);
                    break;
                case ((byte)PartsID.MOVECOMMAND):
                    // This layout writes the mode as a short through the move header instead of
                    // the int m_iCurrentMode.
                    bw.WriteShort(m_HeaderRangeForMoveStruct.CurrentMode);
                    bw.WriteShort(m_HeaderRangeForMoveStruct.RevisionNo);
                    bw.WriteString(m_sPartsNameForPartsData2);
                    string dummyCommentString3 = string.Empty;
                    bw.WriteString(dummyCommentString3);

                    bw.WriteByte(m_MoveCommandActionDataRangeStruct.ActionMode);
                    bw.WriteByte(m_MoveCommandActionDataRangeStruct.SourceDataTransfer);
                    bw.WriteByte(m_MoveCommandActionDataRangeStruct.DestinationDataTransfer);
                    bw.WriteByte(m_MoveCommandActionDataRangeStruct.Dummy2);
                    WriteDeviceData(ref bw, m_SourceDeviceInformationStruct);
                    WriteDeviceData(ref bw, m_DestinationDeviceInformationStruct);
                    WriteDeviceData(ref bw, m_ReferenceDeviceSourceStruct);
                    WriteDeviceData(ref bw, m_ReferenceDeviceDestinationStruct);
                    break;
            }
        }

        public override void ReadData(BinaryReaderEx rw)
        {
            // Must mirror WriteData step for step, or every later field is read from the wrong
            // offset.
            base.ReadData(rw);

            m_HeaderRangeStruct.HeaderSize = rw.ReadByte();
            m_HeaderRangeStruct.PartID = rw.ReadByte();
            m_HeaderRangeStruct.PartNo = rw.ReadShort();

            // PartID has just been read, so the branch follows the part type stored in the stream.
            switch (m_HeaderRangeStruct.PartID)
            {
                case ((byte)PartsID.BITWRITECOMMAND):
                    m_iCurrentMode = rw.ReadInt32();
                    string dummyCommentString2 = string.Empty;
                    m_sPartsNameForPartsData2 = rw.ReadString();
                    // The comment is read only to move the stream past it; its value is dropped.
                    dummyCommentString2 = rw.ReadString();

                    m_ActionDataRange1StructV0115.ActionMode = rw.ReadByte();
                    m_ActionDataRange1StructV0115.Dummy1 = rw.ReadByte();
                    m_ActionDataRange1StructV0115.Dummy2 = rw.ReadByte();
                    m_ActionDataRange1StructV0115.Toggle = rw.ReadByte();
                    m_ActionDataRange1StructV0115.OnData = rw.ReadInt32();
                    m_ActionDataRange1StructV0115.OffData = rw.ReadInt32();
                    // ReadDeviceData returns a struct that replaces the field's previous value.
                    m_DestinationDeviceStruct = ReadDeviceData(rw);

                    m_ActionDataRange2StructV0115.Write = rw.ReadByte();
                    m_ActionDataRange2StructV0115.Dummy4 = rw.ReadByte();
                    m_ActionDataRange2StructV0115.Dummy5Array[0] = rw.ReadByte();
                    m_ActionDataRange2StructV0115.Dummy5Array[1] = rw.ReadByte();
                    break;
                case ((byte)PartsID.MOVECOMMAND):
                    m_HeaderRangeForMoveStruct.CurrentMode = rw.ReadShort();
                    m_HeaderRangeForMoveStruct.RevisionNo = rw.ReadShort();
                    m_sPartsNameForPartsData2 = string.Empty;
                    m_sPartsNameForPartsData2 = rw.ReadString();
                    string dummyCommentString3 = string.Empty;
                    // Read and dropped, as in the bit write branch.
                    dummyCommentString3 = rw.ReadString();

                    m_MoveCommandActionDataRangeStruct.ActionMode = rw.ReadByte();
                    m_MoveCommandActionDataRangeStruct.SourceDataTransfer = rw.ReadByte();
                    m_MoveCommandActionDataRangeStruct.DestinationDataTransfer = rw.ReadByte();
                    m_MoveCommandActionDataRangeStruct.Dummy2 = rw.ReadByte();
                    m_SourceDeviceInformationStruct = ReadDeviceData(rw);
                    m_DestinationDeviceInformationStruct = ReadDeviceData(rw);
                    m_ReferenceDeviceSourceStruct = ReadDeviceData(rw);
                    m_ReferenceDeviceDestinationStruct = ReadDeviceData(rw);
                    break;
            }
        }

        /// <summary>
        /// Returns the number of bytes WriteData emits for the current PartID: base size plus each
        /// block in that layout. Any other PartID gives 0, without even the base size.
        /// </summary>
        public override uint GetSize()
        {
            uint retSize = 0;
            string dummyCommentString = string.Empty;

            switch (m_HeaderRangeStruct.PartID)
            {
                case ((byte)PartsID.BITWRITECOMMAND):
                    // Bit write: base + 4 (header 1+1+2) + 4 (int mode) + aligned name + aligned
                    // empty comment + 12 (range 1: four bytes and two ints) + 4 (the four range 2
                    // bytes) + device size.
                    retSize = (uint)((uint)base.GetSize() +
                        Marshal.SizeOf(m_HeaderRangeStruct) +
                        sizeof(int) +
                        Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) +
                        Helper.Get4nAlignedTextLength(dummyCommentString) +
                        Marshal.SizeOf(m_ActionDataRange1StructV0115) +
                        4 +
                        Marshal.SizeOf(m_DestinationDeviceStruct));
                    break;
                case ((byte)PartsID.MOVECOMMAND):
                    // Move: base + 4 (header) + 4 (two shorts) + aligned name + aligned comment +
                    // 4 (four action bytes) + four device sizes. Strings are counted with
                    // Get4nAlignedTextLength, so these sums must follow how WriteString lays out
                    // text.
                    retSize = (uint)((uint)base.GetSize() +
                        Marshal.SizeOf(m_HeaderRangeStruct) +
                        Marshal.SizeOf(m_HeaderRangeForMoveStruct) +
                        Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) +
                        Helper.Get4nAlignedTextLength(dummyCommentString) +
                        Marshal.SizeOf(m_MoveCommandActionDataRangeStruct) +
                        Marshal.SizeOf(m_SourceDeviceInformationStruct) +
                        Marshal.SizeOf(m_DestinationDeviceInformationStruct) +
                        Marshal.SizeOf(m_ReferenceDeviceSourceStruct) +
                        Marshal.SizeOf(m_ReferenceDeviceDestinationStruct));
                    break;
            }
            return retSize;
        }

        /// <summary>
        /// Entityタイプを返却します。
        /// </summary>
        /// <returns></returns>
        public override string GetEntityType()
        {
            return "BITBUTTON";
        }

        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            // PartID and PartNo come from the header, so the link data carries the values last
            // read or set there.
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, m_HeaderRangeStruct.PartID, m_HeaderRangeStruct.PartNo);
        }

        /// <summary>
        /// Sets both mode fields so the value reaches the stream whichever layout PartID selects.
        /// The short widens to the int field without loss.
        /// </summary>
        public override void SetCurrentMode(short currentMode)
        {
            m_iCurrentMode = currentMode;
            m_HeaderRangeForMoveStruct.CurrentMode = currentMode;
        }
        #endregion

        #region "Structures"
        /// <summary>
        /// Range 2 of the bit write layout. The bool parameter only selects this constructor, which
        /// allocates the two-byte array and sets Write to 1.
        /// </summary>
        public struct ACTIONDATARANGE2_STRUCT
        {
            public byte Write;
            public byte Dummy4;
            public byte[] Dummy5Array;
            public ACTIONDATARANGE2_STRUCT(bool dummy)
            {
                Write = 1;
                Dummy4 = 0;
                Dummy5Array = new byte[2];
            }
        }

        /// <summary>
        /// Range 1: four bytes then two ints, twelve bytes in the order WriteData emits them.
        /// </summary>
        public struct ACTIONDATARANGE1_STRUCT
        {
            public byte ActionMode;
            public byte Dummy1;
            public byte Dummy2;
            public byte Toggle;
            public int OnData;
            public int OffData;
        }

        /// <summary>
        /// Two shorts, four bytes in all.
        /// </summary>
        public struct HEADERRANGE_FORMOVE_STRUCT
        {
            public short CurrentMode;
            public short RevisionNo;
        }

        public struct HEADERRANGE_STRUCT
        {
            public byte HeaderSize;
            public byte PartID;
            public short PartNo;
        }

        /// <summary>
        /// Four single bytes, written in declaration order.
        /// </summary>
        public struct MOVECOMMANDACTIONDATA_RANGE_STRUCT
        {
            public byte ActionMode;
            public byte SourceDataTransfer;
            public byte DestinationDataTransfer;
            public byte Dummy2;
        }
        #endregion
    }
}
