/*
 * Serializes a word-button part to and from a binary stream, using one of four layouts chosen by
 * the part ID in its header: 51, 52, 56 or 57. WriteData and ReadData both handle the base class
 * fields first, then the four-byte header, then branch on PartID, so both methods must visit each
 * layout's fields in the same order. Flag bits in the action byte of layouts 51, 56 and 57 decide
 * whether a value pair is written as floats, as unsigned integers, or is replaced by a device
 * record. GetSize repeats the same per-ID layout to total the byte count. SetCurrentMode keeps the
 * int and Int16 copies of the mode in step.
 */
namespace WindOINV4.VersionUpBase.PartObjects
{
	using System;
	using System.Runtime.InteropServices;
	using WindOINV3.CDC;
	using WindOINV3.Common;
	using WindLDR.Globals;

	/// <summary>
	/// Each layout keeps its fields in the protected structs below, and every struct starts from
	/// its bool constructor so that its arrays exist before ReadData fills them.
	/// </summary>
	public class WordButtonSOBaseV0112 : WindOINV4.NV4Converter.Base.PartObjects.PDButtonSOBaseV0112
	{
		/// <summary>
		/// The mode is written as a 4-byte int for IDs 51, 56 and 57, while ID 52 writes the Int16
		/// copy in m_HeaderRangeForMoveStruct instead.
		/// </summary>
		protected int m_iCurrentMode;
		/// <summary>
		/// PartID here selects the layout in WriteData, ReadData and GetSize, and the constructor
		/// defaults it to 51.
		/// </summary>
		protected HEADERRANGE_STRUCT m_HeaderRangeStruct;
		/// <summary>
		/// The destination device record belongs to all four layouts.
		/// </summary>
		protected DEVICE_STRUCT m_DestinationDeviceInformationStruct;
		/// <summary>
		/// The source device record is used by layouts 52, 56 and 57.
		/// </summary>
		protected DEVICE_STRUCT m_SourceDeviceInformationStruct;
		protected WRITECOMMANDACTIONDATARANGE1_STRUCT m_WriteCommandActionDataRange1Struct;
		protected WRITECOMMANDACTIONDATARANGE2_STRUCT m_WriteCommandActionDataRange2Struct;
		protected MOVECOMMANDACTIONDATA_RANGE_STRUCT m_MoveCommandActionDataRangeStruct;
		protected ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT m_ArithmeticCommandActionDataRangeStruct;
		protected LOGICALCOMMANDACTIONDATA_RANGE_STRUCT m_LogicalCommandActionDataRangeStruct;
		/// <summary>
		/// Second operand for layouts 56 and 57, which is either a device record or a pair of
		/// values, chosen by the flag at position 6 of the action byte.
		/// </summary>
		protected ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION m_ArithOrLogCalCommandValueDeviceUnion;
		/// <summary>
		/// The two reference device records are serialized only by layout 52, after the source and
		/// destination records.
		/// </summary>
		protected DEVICE_STRUCT m_ReferenceDeviceSourceStruct;
		protected DEVICE_STRUCT m_ReferenceDeviceDestinationStruct;
		protected HEADERRANGE_FORMOVE_STRUCT m_HeaderRangeForMoveStruct;

		/// <summary>
		/// Each struct is built through its bool constructor rather than left at default, because
		/// the arrays inside WRITECOMMANDACTIONDATARANGE2_STRUCT and
		/// ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION are allocated there. A default struct would leave
		/// them null, and the indexing in ReadData and WriteData would then throw.
		/// </summary>
		public WordButtonSOBaseV0112() : base()
		{
			this.m_sPartsName = string.Empty;
			this.m_sComment = string.Empty;
			this.m_iCurrentMode = 0;
			// The header constructor sets PartID to 51 and stores its own marshalled size, 4, in
			// HeaderSize.
			this.m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
			this.m_DestinationDeviceInformationStruct = new DEVICE_STRUCT(true);
			this.m_SourceDeviceInformationStruct = new DEVICE_STRUCT(true);
			this.m_WriteCommandActionDataRange1Struct = new WRITECOMMANDACTIONDATARANGE1_STRUCT(true);
			this.m_WriteCommandActionDataRange2Struct = new WRITECOMMANDACTIONDATARANGE2_STRUCT(true);
			this.m_MoveCommandActionDataRangeStruct = new MOVECOMMANDACTIONDATA_RANGE_STRUCT(true);
			this.m_ArithmeticCommandActionDataRangeStruct = new ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT(true);
			this.m_LogicalCommandActionDataRangeStruct = new LOGICALCOMMANDACTIONDATA_RANGE_STRUCT(true);
			this.m_ArithOrLogCalCommandValueDeviceUnion = new ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(true);
			this.m_ReferenceDeviceSourceStruct = new DEVICE_STRUCT(true);
			this.m_ReferenceDeviceDestinationStruct = new DEVICE_STRUCT(true);
			this.m_HeaderRangeForMoveStruct = new HEADERRANGE_FORMOVE_STRUCT(true);
		}

		/// <summary>
		/// The order of writes defines the stream layout, so ReadData must consume exactly the same
		/// sequence and GetSize must count the same bytes.
		/// </summary>
		public override void WriteData(WindOINV3.Common.HelperClasses.BinaryWriterEx bw)
		{
			// Base-class fields come first in the stream, ahead of this part's header.
			base.WriteData(bw);

			// Header range
			bw.WriteByte(this.m_HeaderRangeStruct.HeaderSize);
			bw.WriteByte(this.m_HeaderRangeStruct.PartID);
			bw.WriteShort(this.m_HeaderRangeStruct.PartNo);

			// A PartID outside the four cases writes nothing after the header.
			switch (this.m_HeaderRangeStruct.PartID)
			{
				case 51:
					bw.WriteInt(this.m_iCurrentMode);
					bw.WriteString(this.m_sPartsNameForPartsData2);

					// The PLC-data name slot is written as an empty string, which keeps the slot
					// present in the layout.
					string strPartsNameForPlcData = string.Empty;
					bw.WriteString(strPartsNameForPlcData);

					bw.WriteByte(this.m_WriteCommandActionDataRange1Struct.ActionModeOrDataType);
					bw.WriteByte(this.m_WriteCommandActionDataRange1Struct.DisplayType);
					bw.WriteByte(this.m_WriteCommandActionDataRange1Struct.KeyType);
					bw.WriteByte(this.m_WriteCommandActionDataRange1Struct.Dummy2);

					// These flags decide the type of the two values that follow.
					bool bIsOn = BitOperations.GetBitAtPosition(this.m_WriteCommandActionDataRange1Struct.ActionModeOrDataType, 0);
					bool bIsBit = BitOperations.GetBitAtPosition(this.m_WriteCommandActionDataRange1Struct.ActionModeOrDataType, 1);
					bool bIsFloat = BitOperations.GetBitAtPosition(this.m_WriteCommandActionDataRange1Struct.ActionModeOrDataType, 2);
					// The float pair is chosen only when position 0 is set, position 1 is clear
					// and position 2 is set. Every other combination, including a zero flag byte,
					// writes the UintData of both values.
					if (bIsOn == true && bIsFloat == true && bIsBit == false)
					{
						bw.WriteFloat(this.m_WriteCommandActionDataRange1Struct.UnionOnData.FloatData);
						bw.WriteFloat(this.m_WriteCommandActionDataRange1Struct.UnionOffData.FloatData);
					}
					else
					{
						bw.WriteUInt(this.m_WriteCommandActionDataRange1Struct.UnionOnData.UintData);
						bw.WriteUInt(this.m_WriteCommandActionDataRange1Struct.UnionOffData.UintData);
					}

					// The destination device record follows the two 4-byte values.
					this.WriteDeviceData(ref bw, this.m_DestinationDeviceInformationStruct);

					// NoOfTransfer plus three padding bytes make four bytes, which matches the
					// final sizeof(Byte) * 4 term in GetSize.
					bw.WriteByte(this.m_WriteCommandActionDataRange2Struct.NoOfTransfer);
					bw.WriteByte(this.m_WriteCommandActionDataRange2Struct.ArrDummy4[0]);
					bw.WriteByte(this.m_WriteCommandActionDataRange2Struct.ArrDummy4[1]);
					bw.WriteByte(this.m_WriteCommandActionDataRange2Struct.ArrDummy4[2]);
					break;

				case 52:
					// Layout 52 replaces the 4-byte int mode with two Int16 fields, so this header
					// part is still four bytes: CurrentMode, then RevisionNo.
					bw.WriteShort(this.m_HeaderRangeForMoveStruct.CurrentMode);
					bw.WriteShort(this.m_HeaderRangeForMoveStruct.RevisionNo);
					bw.WriteString(this.m_sPartsNameForPartsData2);

					strPartsNameForPlcData = string.Empty;
					bw.WriteString(strPartsNameForPlcData);

					bw.WriteByte(this.m_MoveCommandActionDataRangeStruct.ActionMode);
					bw.WriteByte(this.m_MoveCommandActionDataRangeStruct.SourceDataTransfer);
					bw.WriteByte(this.m_MoveCommandActionDataRangeStruct.DestinationDataTransfer);
					bw.WriteByte(this.m_MoveCommandActionDataRangeStruct.Dummy2);

					// Four device records are written in a fixed order: source, destination,
					// reference source, reference destination.
					this.WriteDeviceData(ref bw, this.m_SourceDeviceInformationStruct);
					this.WriteDeviceData(ref bw, this.m_DestinationDeviceInformationStruct);
					this.WriteDeviceData(ref bw, this.m_ReferenceDeviceSourceStruct);
					this.WriteDeviceData(ref bw, this.m_ReferenceDeviceDestinationStruct);
					break;

				case 56:
					bw.WriteInt(this.m_iCurrentMode);
					bw.WriteString(this.m_sPartsNameForPartsData2);

					strPartsNameForPlcData = string.Empty;
					bw.WriteString(strPartsNameForPlcData);

					bw.WriteByte(this.m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData);
					bw.WriteByte(this.m_ArithmeticCommandActionDataRangeStruct.Dummy1);
					bw.WriteByte(this.m_ArithmeticCommandActionDataRangeStruct.Operator);
					bw.WriteByte(this.m_ArithmeticCommandActionDataRangeStruct.DisplayType);

					this.WriteDeviceData(ref bw, this.m_SourceDeviceInformationStruct);

					// When position 6 is set, the second operand is a device record and no value
					// pair is written.
					if (BitOperations.GetBitAtPosition(this.m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 6) == true)
					{
						this.WriteDeviceData(ref bw, this.m_ArithOrLogCalCommandValueDeviceUnion.Source2_Device_2F);
					}
					else
					{
						// The same on, bit and float test as layout 51 is applied here, but to the
						// arithmetic action byte.
						bIsOn = BitOperations.GetBitAtPosition(this.m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 0);
						bIsBit = BitOperations.GetBitAtPosition(this.m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 1);
						bIsFloat = BitOperations.GetBitAtPosition(this.m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 2);

						if (bIsOn == true && bIsFloat == true && bIsBit == false)
						{
							bw.WriteFloat(this.m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F1[0]);
							bw.WriteFloat(this.m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F1[1]);
						}
						else
						{
							bw.WriteUInt(this.m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F2[0]);
							bw.WriteUInt(this.m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F2[1]);
						}
					}

					this.WriteDeviceData(ref bw, this.m_DestinationDeviceInformationStruct);
					break;

				case 57:
					bw.WriteInt(this.m_iCurrentMode);
					bw.WriteString(this.m_sPartsNameForPartsData2);

					strPartsNameForPlcData = string.Empty;
					bw.WriteString(strPartsNameForPlcData);

					bw.WriteByte(this.m_LogicalCommandActionDataRangeStruct.ActionMode_DataType_WriteData);
					bw.WriteByte(this.m_LogicalCommandActionDataRangeStruct.Dummy1);
					bw.WriteByte(this.m_LogicalCommandActionDataRangeStruct.Operator);
					bw.WriteByte(this.m_LogicalCommandActionDataRangeStruct.DisplayType);

					this.WriteDeviceData(ref bw, this.m_SourceDeviceInformationStruct);

					// The logical layout has no float branch, so a value operand is always written
					// as two UInts.
					if (BitOperations.GetBitAtPosition(this.m_LogicalCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 6) == true)
					{
						this.WriteDeviceData(ref bw, this.m_ArithOrLogCalCommandValueDeviceUnion.Source2_Device_2F);
					}
					else
					{
						bw.WriteUInt(this.m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F2[0]);
						bw.WriteUInt(this.m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F2[1]);
					}

					this.WriteDeviceData(ref bw, this.m_DestinationDeviceInformationStruct);
					break;
			}
		}

		/// <summary>
		/// Mirrors WriteData step by step. Nested struct members are assigned in place, which works
		/// because they are public fields rather than properties.
		/// </summary>
		public override void ReadData(WindOINV3.Common.HelperClasses.BinaryReaderEx rw)
		{
			base.ReadData(rw);

			// Header range
			this.m_HeaderRangeStruct.HeaderSize = rw.ReadByte();
			// PartID must be read before the switch, because the switch on it picks which layout
			// follows.
			this.m_HeaderRangeStruct.PartID = rw.ReadByte();
			this.m_HeaderRangeStruct.PartNo = rw.ReadShort();

			switch (this.m_HeaderRangeStruct.PartID)
			{
				case 51:
					this.m_iCurrentMode = rw.ReadInt32();
					this.m_sPartsNameForPartsData2 = rw.ReadString();

					// The PLC-data name is read and discarded so that the following action byte
					// lines up.
					string strPartsNameForPlcData = rw.ReadString();


					this.m_WriteCommandActionDataRange1Struct.ActionModeOrDataType = rw.ReadByte();

					this.m_WriteCommandActionDataRange1Struct.DisplayType = rw.ReadByte();
					this.m_WriteCommandActionDataRange1Struct.KeyType = rw.ReadByte();
					this.m_WriteCommandActionDataRange1Struct.Dummy2 = rw.ReadByte();

					// The flag byte has to be read before the value pair, because its bits decide
					// whether ReadSingle or ReadUInt is used.
					bool bIsOn = BitOperations.GetBitAtPosition(this.m_WriteCommandActionDataRange1Struct.ActionModeOrDataType, 0);
					bool bIsBit = BitOperations.GetBitAtPosition(this.m_WriteCommandActionDataRange1Struct.ActionModeOrDataType, 1);
					bool bIsFloat = BitOperations.GetBitAtPosition(this.m_WriteCommandActionDataRange1Struct.ActionModeOrDataType, 2);

					if (bIsOn == true && bIsFloat == true && bIsBit == false)
					{
						this.m_WriteCommandActionDataRange1Struct.UnionOnData.FloatData = rw.ReadSingle();
						this.m_WriteCommandActionDataRange1Struct.UnionOffData.FloatData = rw.ReadSingle();
					}
					else
					{
						this.m_WriteCommandActionDataRange1Struct.UnionOnData.UintData = rw.ReadUInt();
						this.m_WriteCommandActionDataRange1Struct.UnionOffData.UintData = rw.ReadUInt();
					}

					// ReadDeviceData returns a whole record that replaces the field.
					this.m_DestinationDeviceInformationStruct = this.ReadDeviceData(rw);

					this.m_WriteCommandActionDataRange2Struct.NoOfTransfer = rw.ReadByte();
					// These reads fill the array allocated by the constructor, since ReadData does
					// not allocate it.
					this.m_WriteCommandActionDataRange2Struct.ArrDummy4[0] = rw.ReadByte();
					this.m_WriteCommandActionDataRange2Struct.ArrDummy4[1] = rw.ReadByte();
					this.m_WriteCommandActionDataRange2Struct.ArrDummy4[2] = rw.ReadByte();
					break;

				case 52:
					this.m_HeaderRangeForMoveStruct.CurrentMode = rw.ReadShort();
					this.m_HeaderRangeForMoveStruct.RevisionNo = rw.ReadShort();
					this.m_sPartsNameForPartsData2 = rw.ReadString();

					strPartsNameForPlcData = rw.ReadString();

					this.m_MoveCommandActionDataRangeStruct.ActionMode = rw.ReadByte();
					this.m_MoveCommandActionDataRangeStruct.SourceDataTransfer = rw.ReadByte();
					this.m_MoveCommandActionDataRangeStruct.DestinationDataTransfer = rw.ReadByte();
					this.m_MoveCommandActionDataRangeStruct.Dummy2 = rw.ReadByte();

					this.m_SourceDeviceInformationStruct = this.ReadDeviceData(rw);
					this.m_DestinationDeviceInformationStruct = this.ReadDeviceData(rw);
					this.m_ReferenceDeviceSourceStruct = this.ReadDeviceData(rw);
					this.m_ReferenceDeviceDestinationStruct = this.ReadDeviceData(rw);
					break;

				case 56:
					this.m_iCurrentMode = rw.ReadInt32();
					this.m_sPartsNameForPartsData2 = rw.ReadString();

					strPartsNameForPlcData = rw.ReadString();

					this.m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData = rw.ReadByte();
					this.m_ArithmeticCommandActionDataRangeStruct.Dummy1 = rw.ReadByte();
					this.m_ArithmeticCommandActionDataRangeStruct.Operator = rw.ReadByte();
					this.m_ArithmeticCommandActionDataRangeStruct.DisplayType = rw.ReadByte();

					this.m_SourceDeviceInformationStruct = this.ReadDeviceData(rw);

					// Position 6 chooses between reading a device record and reading a value pair,
					// exactly as WriteData chose what to write.
					if (BitOperations.GetBitAtPosition(this.m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 6) == true)
					{
						this.m_ArithOrLogCalCommandValueDeviceUnion.Source2_Device_2F = this.ReadDeviceData(rw);
					}
					else
					{
						bIsOn = BitOperations.GetBitAtPosition(this.m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 0);
						bIsBit = BitOperations.GetBitAtPosition(this.m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 1);
						bIsFloat = BitOperations.GetBitAtPosition(this.m_ArithmeticCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 2);

						if (bIsOn == true && bIsFloat == true && bIsBit == false)
						{
							this.m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F1[0] = rw.ReadSingle();
							this.m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F1[1] = rw.ReadSingle();
						}
						else
						{
							this.m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F2[0] = rw.ReadUInt();
							this.m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F2[1] = rw.ReadUInt();
						}
					}

					this.m_DestinationDeviceInformationStruct = this.ReadDeviceData(rw);
					break;

				case 57:
					this.m_iCurrentMode = rw.ReadInt32();
					this.m_sPartsNameForPartsData2 = rw.ReadString();

					strPartsNameForPlcData = rw.ReadString();

					this.m_LogicalCommandActionDataRangeStruct.ActionMode_DataType_WriteData = rw.ReadByte();
					this.m_LogicalCommandActionDataRangeStruct.Dummy1 = rw.ReadByte();
					this.m_LogicalCommandActionDataRangeStruct.Operator = rw.ReadByte();
					this.m_LogicalCommandActionDataRangeStruct.DisplayType = rw.ReadByte();

					this.m_SourceDeviceInformationStruct = this.ReadDeviceData(rw);

					// As in WriteData, the logical layout reads its value pair only as UInts.
					if (BitOperations.GetBitAtPosition(this.m_LogicalCommandActionDataRangeStruct.ActionMode_DataType_WriteData, 6) == true)
					{
						this.m_ArithOrLogCalCommandValueDeviceUnion.Source2_Device_2F = this.ReadDeviceData(rw);
					}
					else
					{
						this.m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F2[0] = rw.ReadUInt();
						this.m_ArithOrLogCalCommandValueDeviceUnion.ArrSource2_Value_2F2[1] = rw.ReadUInt();
					}

					this.m_DestinationDeviceInformationStruct = this.ReadDeviceData(rw);
					break;
			}

			// Runs once after every branch, including an unknown PartID where only the base fields
			// and the header were read.
			this.UpdateData();
		}

		/// <summary>
		/// Hook for derived classes to rebuild state from the freshly read fields. It does nothing
		/// here.
		/// </summary>
		virtual protected void UpdateData()
		{

		}

		/// <summary>
		/// Adds up the same pieces WriteData emits for the current PartID. For layout 51 the total
		/// is base size + 4 (header) + 4 (int mode) + the two aligned name lengths + 12 (four flag
		/// bytes plus two 4-byte values) + the device record + 4 (transfer count and padding).
		/// </summary>
		public override UInt32 GetSize()
		{
			UInt32 uiTotalSize = 0;
			switch (this.m_HeaderRangeStruct.PartID)
			{
				case 51:
					// The empty name is measured here to match the empty string WriteData emits.
					string strPartsNameForPlcData = string.Empty;
					// Strings are counted through Helper.Get4nAlignedTextLength, so this total
					// stays correct only while it agrees with what BinaryWriterEx.WriteString
					// produces.
					uiTotalSize = (UInt32)(base.GetSize() +
						(UInt32)Marshal.SizeOf(this.m_HeaderRangeStruct) +
						(UInt32)Marshal.SizeOf(this.m_iCurrentMode) +
						Helper.Get4nAlignedTextLength(this.m_sPartsNameForPartsData2) +
						Helper.Get4nAlignedTextLength(strPartsNameForPlcData) +
						(UInt32)(sizeof(Byte) * 4 + sizeof(UInt32) * 2) +
						(UInt32)Marshal.SizeOf(this.m_DestinationDeviceInformationStruct) +
						(UInt32)(sizeof(Byte) * 4));
					break;

				// Layout 52 gives base size + 4 (header) + 4 (move header) + the two name lengths
				// + 4 (move action bytes) + four device records.
				case 52:
					strPartsNameForPlcData = string.Empty;
					uiTotalSize = (UInt32)(base.GetSize() +
						(UInt32)Marshal.SizeOf(this.m_HeaderRangeStruct) +
						(UInt32)Marshal.SizeOf(this.m_HeaderRangeForMoveStruct) +
						Helper.Get4nAlignedTextLength(this.m_sPartsNameForPartsData2) +
						Helper.Get4nAlignedTextLength(strPartsNameForPlcData) +
						(UInt32)Marshal.SizeOf(this.m_MoveCommandActionDataRangeStruct) +
						(UInt32)Marshal.SizeOf(this.m_SourceDeviceInformationStruct) +
						(UInt32)Marshal.SizeOf(this.m_DestinationDeviceInformationStruct) +
						(UInt32)Marshal.SizeOf(this.m_ReferenceDeviceSourceStruct) +
						(UInt32)Marshal.SizeOf(this.m_ReferenceDeviceDestinationStruct));
					break;

				// Layouts 56 and 57 count the action struct as 4 bytes and the second operand as
				// sizeof(UInt32) * 2, which is 8 bytes.
				case 56:
					strPartsNameForPlcData = string.Empty;
					uiTotalSize = (UInt32)(base.GetSize() +
						(UInt32)Marshal.SizeOf(this.m_HeaderRangeStruct) +
						(UInt32)Marshal.SizeOf(this.m_iCurrentMode) +
						Helper.Get4nAlignedTextLength(this.m_sPartsNameForPartsData2) +
						Helper.Get4nAlignedTextLength(strPartsNameForPlcData) +
						(UInt32)Marshal.SizeOf(this.m_ArithmeticCommandActionDataRangeStruct) +
						(UInt32)Marshal.SizeOf(this.m_SourceDeviceInformationStruct) +
						(UInt32)(sizeof(UInt32) * 2) +
						(UInt32)Marshal.SizeOf(this.m_DestinationDeviceInformationStruct));
					break;

				case 57:
					strPartsNameForPlcData = string.Empty;
					uiTotalSize = (UInt32)(base.GetSize() +
						(UInt32)Marshal.SizeOf(this.m_HeaderRangeStruct) +
						(UInt32)Marshal.SizeOf(this.m_iCurrentMode) +
						Helper.Get4nAlignedTextLength(this.m_sPartsNameForPartsData2) +
						Helper.Get4nAlignedTextLength(strPartsNameForPlcData) +
						(UInt32)Marshal.SizeOf(this.m_LogicalCommandActionDataRangeStruct) +
						(UInt32)Marshal.SizeOf(this.m_SourceDeviceInformationStruct) +
						(UInt32)(sizeof(UInt32) * 2) +
						(UInt32)Marshal.SizeOf(this.m_DestinationDeviceInformationStruct));
					break;
				// Any other PartID returns 0.
				default:
					break;
			}

			return uiTotalSize;
		}

		public override string GetEntityType()
		{
			// Fixed entity tag for this part type.
			return "WORDBUTTON";
		}

		public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, UInt32 partsDataPtr)
		{
			// Passes the header's PartID and PartNo on to the base overload along with the data
			// pointer.
			base.SetPartsLinkData(ref partsLinkData, partsDataPtr, this.m_HeaderRangeStruct.PartID, this.m_HeaderRangeStruct.PartNo);
		}

		public override void SetCurrentMode(Int16 currentMode)
		{
			// Both copies are set because layouts 51, 56 and 57 write the int copy and layout 52
			// writes the Int16 copy.
			this.m_iCurrentMode = currentMode;
			this.m_HeaderRangeForMoveStruct.CurrentMode = currentMode;
		}

		#region Sub Class

		/// <summary>
		/// Four bytes on the stream: header size, part ID and part number.
		/// </summary>
		public struct HEADERRANGE_STRUCT
		{
			public Byte HeaderSize;
			public Byte PartID;
			public Int16 PartNo;

			public HEADERRANGE_STRUCT(bool dummy)
			{
				this.HeaderSize = 0;
				this.PartID = 51;
				this.PartNo = 0;

				// A struct constructor may use this only after every field is assigned, hence the
				// placeholder 0 above. With sequential layout, byte, byte and Int16 make
				// Marshal.SizeOf return 4.
				this.HeaderSize = (Byte)Marshal.SizeOf(this);
			}
		}

		public struct HEADERRANGE_FORMOVE_STRUCT
		{
			public Int16 CurrentMode;
			public Int16 RevisionNo;

			public HEADERRANGE_FORMOVE_STRUCT(bool dummy)
			{
				this.CurrentMode = 0;
				// RevisionNo defaults to 10 and is written as-is in layout 52 unless ReadData has
				// replaced it.
				this.RevisionNo = 10;
			}
		}

		public struct WRITECOMMANDACTIONDATARANGE1_STRUCT
		{
			/// <summary>
			/// The flag bits at positions 0, 1 and 2 of this byte select between the float and UInt
			/// forms of the on and off values.
			/// </summary>
			public Byte ActionModeOrDataType;
			public Byte DisplayType;
			public Byte KeyType;
			public Byte Dummy2;
			public VAL_UNION UnionOnData;
			public VAL_UNION UnionOffData;

			public WRITECOMMANDACTIONDATARANGE1_STRUCT(bool dummy)
			{
				this.ActionModeOrDataType = 0;
				this.DisplayType = 0;
				this.KeyType = 0;
				this.Dummy2 = 0;
				this.UnionOnData = new VAL_UNION();
				this.UnionOffData = new VAL_UNION();
			}
		}

		public struct WRITECOMMANDACTIONDATARANGE2_STRUCT
		{
			public Byte NoOfTransfer;
			/// <summary>
			/// Three padding bytes, which WriteData and ReadData address by index 0 to 2.
			/// </summary>
			public Byte[] ArrDummy4;

			public WRITECOMMANDACTIONDATARANGE2_STRUCT(bool dummy)
			{
				this.NoOfTransfer = 0;
				this.ArrDummy4 = new Byte[3];
			}
		}

		public struct MOVECOMMANDACTIONDATA_RANGE_STRUCT
		{
			public Byte ActionMode;
			public Byte SourceDataTransfer;
			public Byte DestinationDataTransfer;
			public Byte Dummy2;


			public MOVECOMMANDACTIONDATA_RANGE_STRUCT(bool dummy)
			{
				this.ActionMode = 0;
				// Both transfer bytes default to 1 and the action mode to 0.
				this.SourceDataTransfer = 1;
				this.DestinationDataTransfer = 1;
				this.Dummy2 = 0;
			}
		}

		public struct ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT
		{
			public Byte ActionMode_DataType_WriteData;
			public Byte Dummy1;
			public Byte Operator;
			public Byte DisplayType;

			public ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT(bool dummy)
			{
				this.ActionMode_DataType_WriteData = 0;
				this.Dummy1 = 0;
				// Operator defaults to 1 and the flag byte to 0, so a fresh part takes the UInt
				// value path.
				this.Operator = 1;
				this.DisplayType = 0;
			}
		}

		public struct LOGICALCOMMANDACTIONDATA_RANGE_STRUCT
		{
			public Byte ActionMode_DataType_WriteData;
			public Byte Dummy1;
			public Byte Operator;
			public Byte DisplayType;

			public LOGICALCOMMANDACTIONDATA_RANGE_STRUCT(bool dummy)
			{
				this.ActionMode_DataType_WriteData = 0;
				this.Dummy1 = 0;
				// Same defaults as the arithmetic struct, with Operator 1 and a zero flag byte.
				this.Operator = 1;
				this.DisplayType = 0;
			}
		}

		public struct ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION
		{
			/// <summary>
			/// ArrSource2_Value_2F1 is used only by the float branch of layout 56, and
			/// ArrSource2_Value_2F2 by the UInt branches of layouts 56 and 57. Both hold exactly
			/// two entries.
			/// </summary>
			public float[] ArrSource2_Value_2F1;
			public UInt32[] ArrSource2_Value_2F2;
			public DEVICE_STRUCT Source2_Device_2F;

			public ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(bool dummy)
			{
				this.ArrSource2_Value_2F1 = new float[2];
				this.ArrSource2_Value_2F2 = new UInt32[2];
				this.Source2_Device_2F = new DEVICE_STRUCT();
			}
		}

		/// <summary>
		/// Word action on off values union
		/// </summary>
		public struct VAL_UNION
		{
			/// <summary>
			/// FloatData and UintData are separate fields. The flag bits decide which one WriteData
			/// emits and ReadData fills, so the other keeps whatever value it held before.
			/// </summary>
			public float FloatData;
			public UInt32 UintData;
		}

		#endregion
	}
}
