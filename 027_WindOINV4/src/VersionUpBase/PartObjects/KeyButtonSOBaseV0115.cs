/*
 * Serializes two kinds of screen button part, a key button and a go-to-screen button, to and from
 * a binary stream, each on top of what its base class writes or reads. In each class, WriteData,
 * ReadData and GetSize walk the same sequence of fixed-size ranges, strings and device blocks, so
 * a change to one must be mirrored in the other two or later data will be read from the wrong
 * offset. The key button has optional trailing data whose presence depends on values read earlier
 * in the same record. The go-to-screen button picks one of three action layouts from its header
 * PartID. SetPartsLinkData passes the header part number on to the base class, and SetCurrentMode
 * overwrites the mode held in the header.
 */
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data;
using WindOINV3.Global;
using WindOINV4.NV4Converter.Base.PartObjects;

namespace WindOINV4.VersionUpBase.PartObjects
{
	/// <summary>
	/// After the base data a key button stores a header, the part name, an empty second string,
	/// range1, one device block and the four-byte range2, then a variable tail handled by three
	/// virtual methods that a derived class must override together.
	/// </summary>
	public class KeyButtonSOBaseV0115 : PDButtonSOBaseV0115
	{
		/// <summary>
		/// Four bytes in the stream. Dummy4Array must hold two entries because WriteData and
		/// ReadData index elements 0 and 1, so create it with the bool constructor; default(...)
		/// leaves the array null.
		/// </summary>
		public struct ACTIONDATARANGE2_STRUCT
		{
			public byte Dummy3;

			public byte LanguageSet;

			public byte[] Dummy4Array;

			public ACTIONDATARANGE2_STRUCT(bool dummy)
			{
				Dummy3 = 1;
				LanguageSet = 0;
				Dummy4Array = new byte[2];
			}
		}

		/// <summary>
		/// Eight bytes (three shorts, two bytes), which matches both the field-by-field writes and
		/// Marshal.SizeOf in GetVariableActionDataRangeSize. A nonzero Src_byte or Dst_byte is what
		/// makes the source or destination path string present in the stream.
		/// </summary>
		public struct ACTIONDATARANGE3_STRUCT
		{
			public short Src_byte;

			public short Dst_byte;

			public short Interface_no;

			public byte Station_no;

			public byte ClearKeepDevice;

			public ACTIONDATARANGE3_STRUCT(bool dummy)
			{
				Src_byte = 0;
				Dst_byte = 0;
				Interface_no = 0;
				Station_no = 0;
				ClearKeepDevice = 0;
			}
		}

		/// <summary>
		/// Four bytes, present only when OnData is 65474 or 65475 and Interface_no is 3; the write,
		/// read and size methods all test that same condition.
		/// </summary>
		public struct ACTIONDATARANGE4_STRUCT
		{
			public byte EthernetDestination;

			public byte UserWebPageFlag;

			public ushort PlcPort;

			public ACTIONDATARANGE4_STRUCT(bool dummy)
			{
				EthernetDestination = 0;
				UserWebPageFlag = 0;
				PlcPort = 0;
			}
		}

		/// <summary>
		/// Twelve bytes, four single bytes then two ints with no padding, so Marshal.SizeOf equals
		/// what WriteData emits. OnData is read before the tail, which lets ReadActionDataRange34
		/// decide whether range4 follows.
		/// </summary>
		public struct ACTIONDATARANGE1_STRUCT
		{
			public byte ActionModeOrDataType;

			public byte Dummy1;

			public byte KeyType;

			public byte Dummy2;

			public int OnData;

			public int OffData;
		}

		/// <summary>
		/// Eight bytes (byte, byte, short, int), counted in GetSize with Marshal.SizeOf.
		/// </summary>
		public struct HEADERRANGE_STRUCT
		{
			public byte HeaderSize;

			public byte PartID;

			public short PartNo;

			public int CurrentMode;
		}

		protected int m_iCurrentMode;

		protected string m_sSourcePath;

		protected string m_sDestinationPath;

		protected HEADERRANGE_STRUCT m_HeaderRangeStruct;

		protected ACTIONDATARANGE1_STRUCT m_ActionDataRange1Struct;

		protected ACTIONDATARANGE2_STRUCT m_ActionDataRange2Struct;

		protected ACTIONDATARANGE3_STRUCT m_ActionDataRange3Struct;

		protected ACTIONDATARANGE4_STRUCT m_ActionDataRange4Struct;

		protected DEVICE_STRUCT m_DeviceInformationStruct;

		/// <summary>
		/// Only ranges 2 and 4 get their bool constructors; the header, range1 and range3 start
		/// zeroed, so no path strings and no range4 are written until those fields are set.
		/// </summary>
		public KeyButtonSOBaseV0115()
		{
			m_sPartsName = string.Empty;
			m_sComment = string.Empty;
			m_sSourcePath = string.Empty;
			m_sDestinationPath = string.Empty;
			m_iCurrentMode = 0;
			m_ActionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(dummy: true);
			m_ActionDataRange4Struct = new ACTIONDATARANGE4_STRUCT(dummy: true);
		}

		/// <summary>
		/// Base data goes first so ReadData, which also calls the base first, lands on the header.
		/// The second WriteString writes string.Empty, and GetSize counts exactly that empty
		/// string.
		/// </summary>
		public override void WriteData(BinaryWriterEx bw)
		{
			base.WriteData(bw);
			bw.WriteByte(m_HeaderRangeStruct.HeaderSize);
			bw.WriteByte(m_HeaderRangeStruct.PartID);
			bw.WriteShort(m_HeaderRangeStruct.PartNo);
			bw.WriteInt(m_HeaderRangeStruct.CurrentMode);
			bw.WriteString(m_sPartsNameForPartsData2);
			bw.WriteString(string.Empty);
			bw.WriteByte(m_ActionDataRange1Struct.ActionModeOrDataType);
			bw.WriteByte(m_ActionDataRange1Struct.Dummy1);
			bw.WriteByte(m_ActionDataRange1Struct.KeyType);
			bw.WriteByte(m_ActionDataRange1Struct.Dummy2);
			bw.WriteInt(m_ActionDataRange1Struct.OnData);
			bw.WriteInt(m_ActionDataRange1Struct.OffData);
			// The device block sits between range1 and range2; GetSize counts it with
			// Marshal.SizeOf(m_DeviceInformationStruct).
			WriteDeviceData(ref bw, m_DeviceInformationStruct);
			bw.WriteByte(m_ActionDataRange2Struct.Dummy3);
			bw.WriteByte(m_ActionDataRange2Struct.LanguageSet);
			bw.WriteByte(m_ActionDataRange2Struct.Dummy4Array[0]);
			bw.WriteByte(m_ActionDataRange2Struct.Dummy4Array[1]);
			WriteActionDataRange3And4Struct(ref bw);
		}

		/// <summary>
		/// Virtual so a derived class can change the tail; an override must be matched by overrides
		/// of ReadActionDataRange34 and GetVariableActionDataRangeSize to keep the three in step.
		/// </summary>
		public virtual void WriteActionDataRange3And4Struct(ref BinaryWriterEx bw)
		{
			bw.WriteShort(m_ActionDataRange3Struct.Src_byte);
			bw.WriteShort(m_ActionDataRange3Struct.Dst_byte);
			bw.WriteShort(m_ActionDataRange3Struct.Interface_no);
			bw.WriteByte(m_ActionDataRange3Struct.Station_no);
			bw.WriteByte(m_ActionDataRange3Struct.ClearKeepDevice);
			// Range4 depends on both values: OnData 65474 with Interface_no 3 adds four bytes,
			// while the same OnData with Interface_no 1 adds none.
			if (m_ActionDataRange1Struct.OnData == 65474 || m_ActionDataRange1Struct.OnData == 65475)
			{
				if (m_ActionDataRange3Struct.Interface_no == 3)
				{
					bw.WriteByte(m_ActionDataRange4Struct.EthernetDestination);
					bw.WriteByte(m_ActionDataRange4Struct.UserWebPageFlag);
					bw.WriteShort(m_ActionDataRange4Struct.PlcPort);
				}
			}
			// Each path string is written only when its short is nonzero, after range4, source
			// before destination.
			if (m_ActionDataRange3Struct.Src_byte != 0)
			{
				bw.WriteString(m_sSourcePath);
			}
			if (m_ActionDataRange3Struct.Dst_byte != 0)
			{
				bw.WriteString(m_sDestinationPath);
			}
		}

		public override void ReadData(BinaryReaderEx rw)
		{
			base.ReadData(rw);
			m_HeaderRangeStruct.HeaderSize = rw.ReadByte();
			m_HeaderRangeStruct.PartID = rw.ReadByte();
			m_HeaderRangeStruct.PartNo = rw.ReadShort();
			m_HeaderRangeStruct.CurrentMode = rw.ReadInt32();
			m_sPartsNameForPartsData2 = rw.ReadString();
			string text = string.Empty;
			// The second string is read into a local only to step past it in the stream; its value
			// is not kept.
			text = rw.ReadString();
			m_ActionDataRange1Struct.ActionModeOrDataType = rw.ReadByte();
			m_ActionDataRange1Struct.Dummy1 = rw.ReadByte();
			m_ActionDataRange1Struct.KeyType = rw.ReadByte();
			m_ActionDataRange1Struct.Dummy2 = rw.ReadByte();
			m_ActionDataRange1Struct.OnData = rw.ReadInt32();
			m_ActionDataRange1Struct.OffData = rw.ReadInt32();
			m_DeviceInformationStruct = ReadDeviceData(rw);
			m_ActionDataRange2Struct.Dummy3 = rw.ReadByte();
			m_ActionDataRange2Struct.LanguageSet = rw.ReadByte();
			// Fills the existing two-element array, so this throws if the struct was left at
			// default with a null array.
			m_ActionDataRange2Struct.Dummy4Array[0] = rw.ReadByte();
			m_ActionDataRange2Struct.Dummy4Array[1] = rw.ReadByte();
			ReadActionDataRange34(rw);
			// Runs after the whole record is read, so an override sees all fields of this record
			// filled in.
			UpdateData();
		}

		/// <summary>
		/// Empty hook that derived classes can override to act on freshly read data.
		/// </summary>
		protected virtual void UpdateData()
		{
		}

		/// <summary>
		/// Must read in the same order as WriteActionDataRange3And4Struct; the range4 test works
		/// because ReadData reads OnData before this call and Interface_no is read just below.
		/// </summary>
		protected virtual void ReadActionDataRange34(BinaryReaderEx br)
		{
			m_ActionDataRange3Struct.Src_byte = br.ReadShort();
			m_ActionDataRange3Struct.Dst_byte = br.ReadShort();
			m_ActionDataRange3Struct.Interface_no = br.ReadShort();
			m_ActionDataRange3Struct.Station_no = br.ReadByte();
			m_ActionDataRange3Struct.ClearKeepDevice = br.ReadByte();
			if (m_ActionDataRange1Struct.OnData == 65474 || m_ActionDataRange1Struct.OnData == 65475)
			{
				if (m_ActionDataRange3Struct.Interface_no == 3)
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

		/// <summary>
		/// Adds sizes in the order WriteData emits them: base, 8 header bytes, two aligned strings,
		/// 12 range1 bytes, the device block, 4 for range2, then the variable tail.
		/// </summary>
		public override uint GetSize()
		{
			uint size = base.GetSize();
			size += (uint)Marshal.SizeOf(m_HeaderRangeStruct);
			size += (uint)Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2);
			size += (uint)Helper.Get4nAlignedTextLength(string.Empty);
			size += (uint)Marshal.SizeOf(m_ActionDataRange1Struct);
			size += (uint)Marshal.SizeOf(m_DeviceInformationStruct);
			// Matches the four single bytes WriteData writes for range2.
			size += 4;
			return size + GetVariableActionDataRangeSize();
		}

		/// <summary>
		/// Tail size is 8 for range3, plus each present path string, plus 4 for range4 under the
		/// same condition used when writing. Example: Src_byte 1, Dst_byte 0, OnData 0 gives 8 plus
		/// the aligned length of m_sSourcePath.
		/// </summary>
		protected virtual uint GetVariableActionDataRangeSize()
		{
			uint size = 0u;
			size += (uint)Marshal.SizeOf(m_ActionDataRange3Struct);
			if (m_ActionDataRange3Struct.Src_byte != 0)
			{
				size += (uint)Helper.Get4nAlignedTextLength(m_sSourcePath);
			}
			if (m_ActionDataRange3Struct.Dst_byte != 0)
			{
				size += (uint)Helper.Get4nAlignedTextLength(m_sDestinationPath);
			}
			if (m_ActionDataRange1Struct.OnData == 65474 || m_ActionDataRange1Struct.OnData == 65475)
			{
				if (m_ActionDataRange3Struct.Interface_no == 3)
				{
					size += (uint)Marshal.SizeOf(m_ActionDataRange4Struct);
				}
			}
			return size;
		}

		public override string GetEntityType()
		{
			return "KEYBUTTON";
		}

		public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
		{
			// Passes the constant 51 as the part ID rather than the header PartID, together with
			// the header part number.
			base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 51, m_HeaderRangeStruct.PartNo);
		}

		public override void SetCurrentMode(short currentMode)
		{
			// The short argument is widened into the int header field, which WriteData then emits.
			m_HeaderRangeStruct.CurrentMode = currentMode;
		}
	}
}
namespace WindOINV4.VersionUpBase.PartObjects
{
	/// <summary>
	/// After base data, header and two strings, the action data layout is chosen by header PartID
	/// 50, 70 or 71; for any other PartID nothing more is written or read after the strings.
	/// </summary>
	public class GoToScreenButtonSOBase : PDButtonSOBaseV180
	{
		public struct HEADERRANGE_STRUCT
		{
			public byte HeaderSize;

			public byte PartID;

			public short PartNo;

			public int CurrentMode;

			/// <summary>
			/// HeaderSize is first set to 0 because a struct constructor must assign every field
			/// before it can pass this to Marshal.SizeOf; the final value is 8 for this layout.
			/// PartID starts at 50, the change-screen layout, until ReadData replaces it.
			/// </summary>
			public HEADERRANGE_STRUCT(bool dummy)
			{
				HeaderSize = 0;
				PartID = 50;
				PartNo = 0;
				CurrentMode = 0;
				HeaderSize = (byte)Marshal.SizeOf(this);
			}
		}

		/// <summary>
		/// Four bytes, used when PartID is 50.
		/// </summary>
		public struct CHANGESCREENACTIONDATA_RANGE_STRUCT
		{
			public ushort ScreenNo;

			public short Dummy;

			public CHANGESCREENACTIONDATA_RANGE_STRUCT(bool dummy)
			{
				ScreenNo = 1;
				Dummy = 0;
			}
		}

		/// <summary>
		/// Eight bytes, used when PartID is 70, followed in the stream by three device blocks.
		/// </summary>
		public struct OPENSCREENACTIONDATA_RANGE_STRUCT
		{
			public short DisplayPoint_X;

			public short DisplayPoint_Y;

			public short ScreenNo;

			public byte Mode;

			public byte Dummy;

			public OPENSCREENACTIONDATA_RANGE_STRUCT(bool dummy)
			{
				DisplayPoint_X = 0;
				DisplayPoint_Y = 0;
				ScreenNo = 1;
				Mode = 0;
				Dummy = 0;
			}
		}

		/// <summary>
		/// Four bytes, used when PartID is 71, followed by one device block.
		/// </summary>
		public struct CLOSESCREENACTIONDATA_RANGE_STRUCT
		{
			public byte ScreenType;

			public byte Mode;

			public short ScreenNo;

			public CLOSESCREENACTIONDATA_RANGE_STRUCT(bool dummy)
			{
				ScreenType = 0;
				ScreenNo = 1;
				Mode = 0;
			}
		}

		protected HEADERRANGE_STRUCT m_HeaderRangeStruct;

		protected CHANGESCREENACTIONDATA_RANGE_STRUCT m_ChangeScreenActionDataRangeStruct;

		protected OPENSCREENACTIONDATA_RANGE_STRUCT m_OpenScreenActionDataRangeStruct;

		protected CLOSESCREENACTIONDATA_RANGE_STRUCT m_CloseScreenActionDataRangeStruct;

		/// <summary>
		/// Used by layouts 70 and 71; the X and Y device blocks below appear only in layout 70.
		/// </summary>
		protected DEVICE_STRUCT m_UseReferenceDeviceStruct;

		protected DEVICE_STRUCT m_UseReferenceDeviceXStruct;

		protected DEVICE_STRUCT m_UseReferenceDeviceYStruct;

		/// <summary>
		/// Every range and device block is initialized regardless of PartID, so whichever layout
		/// PartID later selects starts from set values.
		/// </summary>
		public GoToScreenButtonSOBase()
		{
			m_sPartsName = string.Empty;
			m_sComment = string.Empty;
			m_HeaderRangeStruct = new HEADERRANGE_STRUCT(dummy: true);
			m_ChangeScreenActionDataRangeStruct = new CHANGESCREENACTIONDATA_RANGE_STRUCT(dummy: true);
			m_OpenScreenActionDataRangeStruct = new OPENSCREENACTIONDATA_RANGE_STRUCT(dummy: true);
			m_CloseScreenActionDataRangeStruct = new CLOSESCREENACTIONDATA_RANGE_STRUCT(dummy: true);
			m_UseReferenceDeviceStruct = new DEVICE_STRUCT(true);
			m_UseReferenceDeviceXStruct = new DEVICE_STRUCT(true);
			m_UseReferenceDeviceYStruct = new DEVICE_STRUCT(true);
		}

		public override void WriteData(BinaryWriterEx bw)
		{
			base.WriteData(bw);
			bw.WriteByte(m_HeaderRangeStruct.HeaderSize);
			bw.WriteByte(m_HeaderRangeStruct.PartID);
			bw.WriteShort(m_HeaderRangeStruct.PartNo);
			bw.WriteInt(m_HeaderRangeStruct.CurrentMode);
			bw.WriteString(m_sPartsNameForPartsData2);
			bw.WriteString(string.Empty);
			// The PartID written just above decides which range follows, so ReadData can pick the
			// same case once it has read the header.
			switch (m_HeaderRangeStruct.PartID)
			{
			case 50:
				bw.WriteUShort(m_ChangeScreenActionDataRangeStruct.ScreenNo);
				bw.WriteShort(m_ChangeScreenActionDataRangeStruct.Dummy);
				break;
			case 70:
				bw.WriteShort(m_OpenScreenActionDataRangeStruct.DisplayPoint_X);
				bw.WriteShort(m_OpenScreenActionDataRangeStruct.DisplayPoint_Y);
				bw.WriteShort(m_OpenScreenActionDataRangeStruct.ScreenNo);
				bw.WriteByte(m_OpenScreenActionDataRangeStruct.Mode);
				bw.WriteByte(m_OpenScreenActionDataRangeStruct.Dummy);
				WriteDeviceData(ref bw, m_UseReferenceDeviceStruct);
				WriteDeviceData(ref bw, m_UseReferenceDeviceXStruct);
				WriteDeviceData(ref bw, m_UseReferenceDeviceYStruct);
				break;
			case 71:
				bw.WriteByte(m_CloseScreenActionDataRangeStruct.ScreenType);
				bw.WriteByte(m_CloseScreenActionDataRangeStruct.Mode);
				bw.WriteShort(m_CloseScreenActionDataRangeStruct.ScreenNo);
				WriteDeviceData(ref bw, m_UseReferenceDeviceStruct);
				break;
			}
		}

		public override void ReadData(BinaryReaderEx br)
		{
			base.ReadData(br);
			m_HeaderRangeStruct.HeaderSize = br.ReadByte();
			m_HeaderRangeStruct.PartID = br.ReadByte();
			m_HeaderRangeStruct.PartNo = br.ReadShort();
			m_HeaderRangeStruct.CurrentMode = br.ReadInt32();
			string text = string.Empty;
			m_sPartsNameForPartsData2 = br.ReadString();
			text = br.ReadString();
			// PartID comes from the stream, not the constructor default, so the branch matches the
			// layout the writer chose.
			switch (m_HeaderRangeStruct.PartID)
			{
			case 50:
				m_ChangeScreenActionDataRangeStruct.ScreenNo = br.ReadUShort();
				m_ChangeScreenActionDataRangeStruct.Dummy = br.ReadShort();
				break;
			case 70:
				m_OpenScreenActionDataRangeStruct.DisplayPoint_X = br.ReadShort();
				m_OpenScreenActionDataRangeStruct.DisplayPoint_Y = br.ReadShort();
				m_OpenScreenActionDataRangeStruct.ScreenNo = br.ReadShort();
				m_OpenScreenActionDataRangeStruct.Mode = br.ReadByte();
				m_OpenScreenActionDataRangeStruct.Dummy = br.ReadByte();
				m_UseReferenceDeviceStruct = ReadDeviceData(br);
				m_UseReferenceDeviceXStruct = ReadDeviceData(br);
				m_UseReferenceDeviceYStruct = ReadDeviceData(br);
				break;
			case 71:
				m_CloseScreenActionDataRangeStruct.ScreenType = br.ReadByte();
				m_CloseScreenActionDataRangeStruct.Mode = br.ReadByte();
				m_CloseScreenActionDataRangeStruct.ScreenNo = br.ReadShort();
				m_UseReferenceDeviceStruct = ReadDeviceData(br);
				break;
			}
		}

		/// <summary>
		/// Each case repeats the common part (base, 8-byte header, two aligned strings) and adds
		/// its own range. Example for PartID 71: base + 8 + both strings + 4 + one device block.
		/// </summary>
		public override uint GetSize()
		{
			uint size = 0u;
			// Stands for the empty second string that WriteData writes.
			string text = string.Empty;
			switch (m_HeaderRangeStruct.PartID)
			{
			case 50:
				size = base.GetSize();
				size += (uint)Marshal.SizeOf(m_HeaderRangeStruct);
				size += (uint)Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2);
				size += (uint)Helper.Get4nAlignedTextLength(text);
				return size + (uint)Marshal.SizeOf(m_ChangeScreenActionDataRangeStruct);
			case 70:
				size = base.GetSize();
				size += (uint)Marshal.SizeOf(m_HeaderRangeStruct);
				size += (uint)Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2);
				size += (uint)Helper.Get4nAlignedTextLength(text);
				size += (uint)Marshal.SizeOf(m_OpenScreenActionDataRangeStruct);
				size += (uint)Marshal.SizeOf(m_UseReferenceDeviceStruct);
				size += (uint)Marshal.SizeOf(m_UseReferenceDeviceXStruct);
				return size + (uint)Marshal.SizeOf(m_UseReferenceDeviceYStruct);
			case 71:
				size = base.GetSize();
				size += (uint)Marshal.SizeOf(m_HeaderRangeStruct);
				size += (uint)Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2);
				size += (uint)Helper.Get4nAlignedTextLength(text);
				size += (uint)Marshal.SizeOf(m_CloseScreenActionDataRangeStruct);
				return size + (uint)Marshal.SizeOf(m_UseReferenceDeviceStruct);
			default:
				return size;
			}
		}

		public override string GetEntityType()
		{
			return "GOTOSCREENBUTTON";
		}

		public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
		{
			// Unlike the key button, passes the header PartID, so the link data carries which of
			// the three layouts this part uses.
			base.SetPartsLinkData(ref partsLinkData, partsDataPtr, m_HeaderRangeStruct.PartID, m_HeaderRangeStruct.PartNo);
		}

		public override void SetCurrentMode(short currentMode)
		{
			m_HeaderRangeStruct.CurrentMode = currentMode;
		}
	}
}
