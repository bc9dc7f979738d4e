/*
 * Serializes one contact part as a fixed binary record: a 12-byte header, a device block written
 * by WriteDeviceData, then four action bytes. Constructors build the default state. SetData fills
 * the name, comment and position, and takes a new part number from a counter it shares with
 * PDContact2SO. Write and Read walk the three structs in the same field order, so the two must
 * change together, and GetSize adds up the same three parts.
 */
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization.PartObjects;
using GartaVan;
using WindLDR.Globals;
using IComponent = WindOINV3.Common.IComponent;
namespace WindOINV3.Serialization.PartObjects
{
	public class PDContact1SO : PartObjectSO
	{

		#region Member Variables
		protected HEADERRANGE_STRUCT headerRangeStruct;
		protected DEVICE_STRUCT deviceInfoStruct;
		protected ACTIONDATARANGE_STRUCT actionDataRangeStruct;
		#endregion
		#region Structure declarations - read/write data struct from a file to respective datastructure with respective fields
		public struct HEADERRANGE_STRUCT
		{
			public byte headerSize;
			public byte partID;
			public short partNo;
			public int dummy1;
			public int dummy2;
			
			public HEADERRANGE_STRUCT(bool dummy)
			{
				headerSize = 0;
				partID = 2;
				partNo = 0;
				dummy1 = 0;
				dummy2 = 0;
				// The field sizes 1+1+2+4+4 give headerSize 12; partID starts at 2 and partNo at 0
				// until SetData assigns a number.
				headerSize = (byte)(Marshal.SizeOf<byte>(headerSize) + Marshal.SizeOf<byte>(partID) + Marshal.SizeOf<short>(partNo) + Marshal.SizeOf<int>(dummy1) + Marshal.SizeOf<int>(dummy2));
			}
			
			public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT headerRangeStruct)
			{
				// All fields are value types, so MemberwiseClone yields a complete field-for-field
				// copy.
				this = (HEADERRANGE_STRUCT)headerRangeStruct.MemberwiseClone();
			}
		}
		
		public struct ACTIONDATARANGE_STRUCT
		{
			public byte dummy;
			public byte[] arrDummy;
			
			public ACTIONDATARANGE_STRUCT(bool dummy1)
			{
				dummy = 0;
				arrDummy = new byte[3];
			}
			
			public ACTIONDATARANGE_STRUCT(ACTIONDATARANGE_STRUCT actionDataRangeStruct)
			{
				this = (ACTIONDATARANGE_STRUCT)actionDataRangeStruct.MemberwiseClone();
				// MemberwiseClone copies only the array reference, so a new three-byte array is
				// built to keep the copy from sharing it; the source must hold a non-null array of
				// at least three bytes or this line throws.
				arrDummy = new byte[] { actionDataRangeStruct.arrDummy[0], actionDataRangeStruct.arrDummy[1], actionDataRangeStruct.arrDummy[2] };
			}
		}
		#endregion

		#region Constructor & Destructor
		/// <summary>
		/// Both constructors set the same initial state, so a part built with or without a
		/// component serializes the same body until SetData or Read changes it.
		/// </summary>
		public PDContact1SO(IComponent component) : base(component)
		{
			headerRangeStruct = new HEADERRANGE_STRUCT(true);
			deviceInfoStruct = new DEVICE_STRUCT(true);
			deviceInfoStruct.DeviceID = 122;
			deviceInfoStruct.Bit = 0;
			actionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
		}
		
		public PDContact1SO()
		{
			headerRangeStruct = new HEADERRANGE_STRUCT(true);
			deviceInfoStruct = new DEVICE_STRUCT(true);
			deviceInfoStruct.DeviceID = 122;
			deviceInfoStruct.Bit = 0;
			actionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
		}
		//Copy Constructor
		public PDContact1SO(PDContact1SO objPDContact1SO)
		{
			headerRangeStruct = new HEADERRANGE_STRUCT(objPDContact1SO.headerRangeStruct);
			deviceInfoStruct = new DEVICE_STRUCT(objPDContact1SO.deviceInfoStruct);
			actionDataRangeStruct = new ACTIONDATARANGE_STRUCT(objPDContact1SO.actionDataRangeStruct);
		}
		#endregion

		#region Public Member Functions

		public override uint GetSize()
		{
			// The trailing 1 + 3 count the action dummy byte and its three array bytes, which
			// Write emits after the device block; with the 12-byte header the total is 16 plus the
			// marshalled size of DEVICE_STRUCT.
			return (uint)(Marshal.SizeOf<HEADERRANGE_STRUCT>(headerRangeStruct) + Marshal.SizeOf<DEVICE_STRUCT>(deviceInfoStruct) + 1 + 3);
		}

		protected void GetData(ref PartDataCDC partDataCDC)
		{
			partDataCDC.PartName = this.m_sPartsName;
			partDataCDC.Comment = this.m_sComment;
			partDataCDC.ptStart = this.m_ptLeftTop;
		}

		protected void SetData(ref PartDataCDC partDataCDC)
		{
			this.m_sPartsName = partDataCDC.PartName;
			this.m_sComment = partDataCDC.Comment;
			this.m_ptLeftTop = partDataCDC.ptStart;
			// The header is rebuilt before numbering, so any headerSize, partID or dummy values
			// from an earlier Read are reset to their defaults.
			headerRangeStruct = new HEADERRANGE_STRUCT(true);
			// Pre-increment means a counter at 0 yields partNo 1; PDContact2SO draws from the same
			// counter, so parts of both classes share one numbering sequence.
			headerRangeStruct.partNo = (short)++ScreenCountManager.Contact12Counter;
		}

		public override void SetData(PartsLinkData pPartsLinkData)
		{
			// Only the display point of the first link record is used; the second link record is
			// ignored.
			m_ptLeftTop.X = pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX;
			m_ptLeftTop.Y = pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY;
		}


		///I/O functions...
		public override void Write(ref BinaryWriterEx bw)
		{
			bw.WriteByte(headerRangeStruct.headerSize);
			bw.WriteByte(headerRangeStruct.partID);
			bw.WriteShort(headerRangeStruct.partNo);
			bw.WriteInt(headerRangeStruct.dummy1);
			bw.WriteInt(headerRangeStruct.dummy2);
			WriteDeviceData(ref bw, deviceInfoStruct);
			bw.WriteByte(actionDataRangeStruct.dummy);
			bw.WriteByte(actionDataRangeStruct.arrDummy[0]);
			bw.WriteByte(actionDataRangeStruct.arrDummy[1]);
			bw.WriteByte(actionDataRangeStruct.arrDummy[2]);
		}

		public override void Read(ref BinaryReaderEx rw)
		{
			// Bytes must be consumed in exactly Write's order; arrDummy must already be allocated,
			// which every constructor of this class does.
			headerRangeStruct.headerSize = rw.ReadByte();
			headerRangeStruct.partID = rw.ReadByte();
			headerRangeStruct.partNo = rw.ReadShort();
			headerRangeStruct.dummy1 = rw.ReadInt32();
			headerRangeStruct.dummy2 = rw.ReadInt32();
			deviceInfoStruct = ReadDeviceData(rw);
			actionDataRangeStruct.dummy = rw.ReadByte();
			actionDataRangeStruct.arrDummy[0] = rw.ReadByte();
			actionDataRangeStruct.arrDummy[1] = rw.ReadByte();
			actionDataRangeStruct.arrDummy[2] = rw.ReadByte();
		}

		#endregion
	}

}
