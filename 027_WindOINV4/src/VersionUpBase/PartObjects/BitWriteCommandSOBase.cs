/*
 * Serializes a bit-write command part and a move command part through one class, picking the
 * record layout from the part ID in the header. WriteData, ReadData and GetSize each handle the
 * base class data first, then the trigger data, then the 4-byte header, then switch on that part
 * ID. The three switches must list the same fields in the same order, or the computed size and the
 * read position drift from what was written. Fields of the layout that is not selected keep the
 * values they already had. For a part ID matching neither case, writing and reading stop after the
 * header and GetSize returns 0.
 */
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;

using WindLDR.Globals;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class BitWriteCommandSOBase : PDContact2SOBase
	{
		/// <summary>
		/// Mode value stored as a 4-byte int, but only in the bit-write layout; the move layout
		/// carries its own 2-byte mode in m_HeaderRangeForMoveStruct instead.
		/// </summary>
		protected int m_iCurrentMode;

        /// <summary>
        /// Shared by both layouts; its m_byPartID is read before anything layout-specific and
        /// decides which set of fields follows it in the stream.
        /// </summary>
        protected HEADERRANGE_STRUCT m_HeaderRangeStruct;
        protected ACTIONDATARANGE1_STRUCT m_ActionDataRange1Struct;
        protected ACTIONDATARANGE2_STRUCT m_ActionDataRange2Struct;

        /// <summary>
        /// Target device of the bit-write layout, written between the two action data ranges.
        /// </summary>
        protected WindLDR.Globals.DEVICE_STRUCT m_DestinationDeviceStruct;

		//移動書込用
		protected WindLDR.Globals.DEVICE_STRUCT m_SourceDeviceInformationStruct;
		protected WindLDR.Globals.DEVICE_STRUCT m_DestinationDeviceInformationStruct;
		protected WindLDR.Globals.DEVICE_STRUCT m_ReferenceDeviceSourceStruct;
		protected WindLDR.Globals.DEVICE_STRUCT m_ReferenceDeviceDestinationStruct;
		/// <summary>
		/// Move-layout header of two shorts; it takes the place of the 4-byte m_iCurrentMode of the
		/// bit-write layout, so both layouts spend 4 bytes at this point.
		/// </summary>
		protected HEADERRANGE_FORMOVE_STRUCT m_HeaderRangeForMoveStruct;
		protected MOVECOMMANDACTIONDATA_RANGE_STRUCT m_MoveCommandActionDataRangeStruct;

		/// <summary>
		/// Only the second action range needs a real constructor: its default value would hold a
		/// null m_byDummy5Array, which WriteData and ReadData index at [0] and [1]. The constructor
		/// allocates those two bytes and sets m_byWrite to 1. The header is left zeroed, so the
		/// layout used depends on a part ID assigned later or read in.
		/// </summary>
		public BitWriteCommandSOBase()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;

            m_iCurrentMode = 0;
            m_ActionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);
		}

        /// <summary>
        /// Base data, trigger data and the header go out before the switch, so ReadData can learn
        /// the part ID before choosing a layout. Example for bit write: int mode, name, comment,
        /// four bytes and two ints of action range 1 (12 bytes), the destination device, then the 4
        /// bytes of action range 2.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);

            WriteTriggerData(ref bw);

            bw.WriteByte(m_HeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.m_byPartID);
            bw.WriteShort(m_HeaderRangeStruct.m_nPartNo);

            // The part ID byte cast here selects the layout; ReadData and GetSize switch on the
            // same cast.
            switch ((PartsID)m_HeaderRangeStruct.m_byPartID)
            {
				case PartsID.BITWRITECOMMAND:
	                bw.WriteInt(m_iCurrentMode);
	                bw.WriteString(m_sPartsName);
	                bw.WriteString(m_sComment);

	                bw.WriteByte(m_ActionDataRange1Struct.m_byActionMode);
	                bw.WriteByte(m_ActionDataRange1Struct.m_byDummy1);
	                bw.WriteByte(m_ActionDataRange1Struct.m_byDummy2);
	                bw.WriteByte(m_ActionDataRange1Struct.m_byToggle);
	                bw.WriteInt(m_ActionDataRange1Struct.m_iOnData);
	                bw.WriteInt(m_ActionDataRange1Struct.m_iOffData);

	                WriteDeviceData(ref bw, m_DestinationDeviceStruct);

	                bw.WriteByte(m_ActionDataRange2Struct.m_byWrite);
	                bw.WriteByte(m_ActionDataRange2Struct.m_byDummy4);
	                bw.WriteByte(m_ActionDataRange2Struct.m_byDummy5Array[0]);
	                bw.WriteByte(m_ActionDataRange2Struct.m_byDummy5Array[1]);
					break;

				// Move layout: name and comment follow the two shorts, then 4 action bytes and
				// four devices in the fixed order source, destination, reference source, reference
				// destination.
				case PartsID.MOVECOMMAND:
					bw.WriteShort(m_HeaderRangeForMoveStruct.m_nCurrentMode);
					bw.WriteShort(m_HeaderRangeForMoveStruct.m_nRevisionNo);

					bw.WriteString(m_sPartsName);
					bw.WriteString(m_sComment);

					bw.WriteByte(m_MoveCommandActionDataRangeStruct.m_byActionMode);
					bw.WriteByte(m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer);
					bw.WriteByte(m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer);
					bw.WriteByte(m_MoveCommandActionDataRangeStruct.m_byDummy2);

					WriteDeviceData(ref bw, m_SourceDeviceInformationStruct);
					WriteDeviceData(ref bw, m_DestinationDeviceInformationStruct);
					WriteDeviceData(ref bw, m_ReferenceDeviceSourceStruct);
					WriteDeviceData(ref bw, m_ReferenceDeviceDestinationStruct);
					break;
			}
		}

        /// <summary>
        /// Mirrors WriteData step for step; the part ID comes from the byte just read, so each
        /// record is decoded with the layout it was written with.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);

            ReadTriggerData(ref rw);

            m_HeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
            m_HeaderRangeStruct.m_byPartID = rw.ReadByte();
            m_HeaderRangeStruct.m_nPartNo = rw.ReadShort();

            switch ((PartsID)m_HeaderRangeStruct.m_byPartID)
            {
				case PartsID.BITWRITECOMMAND:
					m_iCurrentMode = rw.ReadInt32();
	                m_sPartsName = rw.ReadString();

	                m_sComment = string.Empty;
	                m_sComment = rw.ReadString();

	                m_ActionDataRange1Struct.m_byActionMode = rw.ReadByte();
	                m_ActionDataRange1Struct.m_byDummy1 = rw.ReadByte();
	                m_ActionDataRange1Struct.m_byDummy2 = rw.ReadByte();
	                m_ActionDataRange1Struct.m_byToggle = rw.ReadByte();
	                m_ActionDataRange1Struct.m_iOnData = rw.ReadInt32();
	                m_ActionDataRange1Struct.m_iOffData = rw.ReadInt32();

	                m_DestinationDeviceStruct = ReadDeviceData(rw);

	                // Writes into the existing array, so m_ActionDataRange2Struct must still hold
	                // the array allocated in the constructor.
	                m_ActionDataRange2Struct.m_byWrite = rw.ReadByte();
	                m_ActionDataRange2Struct.m_byDummy4 = rw.ReadByte();
	                m_ActionDataRange2Struct.m_byDummy5Array[0] = rw.ReadByte();
	                m_ActionDataRange2Struct.m_byDummy5Array[1] = rw.ReadByte();
					break;

				case PartsID.MOVECOMMAND:
					m_HeaderRangeForMoveStruct.m_nCurrentMode = rw.ReadShort();
					m_HeaderRangeForMoveStruct.m_nRevisionNo = rw.ReadShort();

					m_sPartsName = string.Empty;
					m_sPartsName = rw.ReadString();
					m_sComment = string.Empty;
					m_sComment = rw.ReadString();

					m_MoveCommandActionDataRangeStruct.m_byActionMode = rw.ReadByte();
					m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer = rw.ReadByte();
					m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer = rw.ReadByte();
					m_MoveCommandActionDataRangeStruct.m_byDummy2 = rw.ReadByte();

					m_SourceDeviceInformationStruct = ReadDeviceData(rw);
					m_DestinationDeviceInformationStruct = ReadDeviceData(rw);
					m_ReferenceDeviceSourceStruct = ReadDeviceData(rw);
					m_ReferenceDeviceDestinationStruct = ReadDeviceData(rw);
					break;
			}
        }

        /// <summary>
        /// Four bytes under the default sequential layout: byte, byte, short.
        /// </summary>
        public struct HEADERRANGE_STRUCT			// 4Byte
        {
            public byte m_byHeaderSize;
            public byte m_byPartID;
            public short m_nPartNo;
        }

        /// <summary>
        /// Four bytes followed by two ints, 12 bytes in all, in the order WriteData emits them.
        /// </summary>
        public struct ACTIONDATARANGE1_STRUCT		// 12Byte
        {
            public byte m_byActionMode;
            public byte m_byDummy1;
            public byte m_byDummy2;
            public byte m_byToggle;
            public int m_iOnData;
            public int m_iOffData;
        }

        /// <summary>
        /// Serialized as 4 bytes (m_byWrite, m_byDummy4 and two array bytes); GetSize adds a
        /// literal 4 for it instead of measuring the struct.
        /// </summary>
        public struct ACTIONDATARANGE2_STRUCT		// 4Byte
        {
            public byte m_byWrite;
            public byte m_byDummy4;
            public byte[] m_byDummy5Array;
            public ACTIONDATARANGE2_STRUCT(bool dummy)
            {
                m_byWrite = 1;
                m_byDummy4 = 0;
                m_byDummy5Array = new byte[2];
            }
        };

		public struct HEADERRANGE_FORMOVE_STRUCT	// 4Byte
		{
			public short m_nCurrentMode;
			public short m_nRevisionNo;
		}

		public struct MOVECOMMANDACTIONDATA_RANGE_STRUCT    //4BYTE
		{
			public byte m_byActionMode;
			public byte m_bySourceDataTransfer;
			public byte m_byDestinationDataTransfer;
			public byte m_byDummy2;
		}

		#region ISaveObject メンバ

		/// <summary>
		/// Adds up the same pieces in the same order that WriteData writes them, counting the
		/// strings through Get4nAlignedTextLength. The move case counts four devices, against one
		/// in the bit-write case. Any other part ID returns 0.
		/// </summary>
		public override uint GetSize()
        {
            uint uiSize = 0;

            switch ((PartsID)m_HeaderRangeStruct.m_byPartID)
            {
				case PartsID.BITWRITECOMMAND:
                	uiSize = (uint)(base.GetSize()
                			+ GetTriggerObjectSize()
                			+ Marshal.SizeOf(m_HeaderRangeStruct)
                			+ Marshal.SizeOf(m_iCurrentMode)
                			+ WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsName)
                			+ WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sComment)
                			+ Marshal.SizeOf(m_ActionDataRange1Struct)
                			+ 4
                			+ Marshal.SizeOf(m_DestinationDeviceStruct));
					break;

				case PartsID.MOVECOMMAND:
	                uiSize = (uint)(base.GetSize()
	                                + GetTriggerObjectSize()
	                                + Marshal.SizeOf(m_HeaderRangeStruct)
	                                + Marshal.SizeOf(m_HeaderRangeForMoveStruct)
	                                + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsName)
	                                + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sComment)
	                                + Marshal.SizeOf(m_MoveCommandActionDataRangeStruct)
	                                + Marshal.SizeOf(m_SourceDeviceInformationStruct)
	                                + Marshal.SizeOf(m_DestinationDeviceInformationStruct)
	                                + Marshal.SizeOf(m_ReferenceDeviceSourceStruct)
	                                + Marshal.SizeOf(m_ReferenceDeviceDestinationStruct));
					break;
			}

            return uiSize;
        }

		#endregion ISaveObject メンバ

		#region IEntityObject メンバ

		/// <summary>
		/// Returns the same entity type for both the bit-write and the move layouts.
		/// </summary>
		public override string GetEntityType()
        {
            return "BITCOMMAND";
        }

		/// <summary>
		/// Passes the header's part ID and part number to the base overload, with false as the last
		/// argument.
		/// </summary>
		public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
		{
			base.SetPartsLinkData(ref partsLinkData, partsDataPtr, m_HeaderRangeStruct.m_byPartID, m_HeaderRangeStruct.m_nPartNo, false);
		}

		#endregion
	}
}
