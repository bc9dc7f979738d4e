/*
 * Handles a contact part whose own record is just a 12-byte header, along with helpers that encode
 * label settings into bytes and the structs for flange, scale and label data. The first partial
 * declaration covers state and I/O. SetData fills the name, comment and position and, except for
 * flange objects, takes a part number from the counter it shares with PDContact1SO. Write and Read
 * move the five header fields in one fixed order. GetTextAlignment and GetFontSize turn
 * PartDataCDC settings into single-byte codes, SetDataForMultiFunctionButton recomputes the header
 * size from the texts, and the second partial declaration declares the structs.
 */
using System;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindLDR;
using GartaVan;
using WindLDR.Globals;

namespace WindOINV3.Serialization.PartObjects
{
	public partial class PDContact2SO : PartObjectSO
	{
        /// <summary>
        /// The header is the only data Write and Read move, so GetSize reports its marshalled size.
        /// </summary>
        internal HEADERRANGE_STRUCT m_HeaderRangeStruct;

		#region Constructor & Destructor
		public PDContact2SO(IComponent component)
			:base(component)
		{
			m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
		}

		/// <summary>
		/// Leaves m_HeaderRangeStruct at its default value with every field zero until Read or
		/// SetData fills it.
		/// </summary>
		public PDContact2SO()
		{
			
		}
		#endregion

		#region Public Member Functions

		public override UInt32 GetSize()
		{
			// The header marshals to 1+1+2+4+4 = 12 bytes, the same count Write emits.
			return (uint)Marshal.SizeOf<HEADERRANGE_STRUCT>(m_HeaderRangeStruct);
		}

		protected void GetData(ref PartDataCDC l_pPartDataCDC)
		{
			// Only the name is copied back; the CDC's comment and position are left unchanged,
			// unlike in PDContact1SO.
			l_pPartDataCDC.PartName = this.m_sPartsName;
		}

		protected void SetData(ref PartDataCDC partDataCDC)
		{
			m_sPartsName = partDataCDC.PartName;
			m_sComment = partDataCDC.Comment;
			m_ptLeftTop = partDataCDC.ptStart;
			// Resetting the header first discards any part number left by an earlier Read or
			// SetData.
			m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
			// Flange objects keep partNo 0 from the fresh header and do not advance
			// Contact12Counter; any other entity type takes the next counter value, so a counter
			// at 5 gives partNo 6.
			if (partDataCDC.EntityType != eEntityType.WINDOWS_CONTACT_FLANGE_OBJECT)
			{
				m_HeaderRangeStruct.m_nPartNo = (short)++ScreenCountManager.Contact12Counter;
			}
		}

		public override void SetData(PartsLinkData pPartsLinkData)
		{
			// Only the display point of the first link record is used.
			m_ptLeftTop.X = pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX;
			m_ptLeftTop.Y = pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY;
		}

		///I/O functions...
		public override void Write(ref BinaryWriterEx bw)
		{
			bw.WriteByte(m_HeaderRangeStruct.m_byHeaderSize);
			bw.WriteByte(m_HeaderRangeStruct.m_byPartID);
			bw.WriteShort(m_HeaderRangeStruct.m_nPartNo);
			bw.WriteInt(m_HeaderRangeStruct.m_iDummy1);
			bw.WriteInt(m_HeaderRangeStruct.m_iDummy2);
		}

		public override void Read(ref BinaryReaderEx rw)
		{
			// Fields are read in the same order Write writes them; changing one method without the
			// other misaligns every later part in the stream.
			m_HeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
			m_HeaderRangeStruct.m_byPartID = rw.ReadByte();
			m_HeaderRangeStruct.m_nPartNo = rw.ReadShort();
			m_HeaderRangeStruct.m_iDummy1 = rw.ReadInt32();
			m_HeaderRangeStruct.m_iDummy2 = rw.ReadInt32();
		}

		protected void AddDeviceToReadTable(DEVICE_STRUCT a_DeviceInfo, ReadTableSO a_ReadTableSO, bool a_bReadOrWriteDevice = true, uint a_uiDeviceCnt = 1)
        {
			// Forwards with false as the fifth argument, so callers of this overload always get
			// that setting; the read/write flag defaults to true and the count to 1.
			AddDeviceToReadTable(a_DeviceInfo, a_ReadTableSO, a_bReadOrWriteDevice, a_uiDeviceCnt, false);
        }

		/// <summary>
		/// Builds one byte with horizontal alignment in positions 0–1 and its blink flag at 3, and
		/// vertical alignment in positions 4–5 and its blink flag at 7. The byte starts at zero, so
		/// left and top leave their bits clear, and a value with no case adds nothing. For example,
		/// horizontal center with vertical bottom sets only positions 0 and 5.
		/// </summary>
		protected Byte GetTextAlignment(ref PartDataCDC a_rPartLabelCDC)
        {
			Byte iByteVal = 0x00;

			switch(a_rPartLabelCDC.TextAlignHorizontal)
            {
				case eTextAlign.E_ALIGN_LEFT:
					{
						BitOperations.SetBitAtPosition(ref iByteVal, 0, false);
					}
					break;
				case eTextAlign.E_ALIGN_CENTER:
					{
						BitOperations.SetBitAtPosition(ref iByteVal, 0, true);
					}
					break;
				case eTextAlign.E_ALIGN_RIGHT:
					{
						BitOperations.SetBitAtPosition(ref iByteVal, 1, true);
					}
					break;
				case eTextAlign.H_BLINK:
					{
						BitOperations.SetBitAtPosition(ref iByteVal, 3, true);
						BitOperations.SetBitAtPosition(ref iByteVal, 0, true);
					}
					break;
				// Right blink and left blink share one encoding: positions 3 and 1.
				case eTextAlign.R_BLINK:
				case eTextAlign.L_BLINK:
					{
						BitOperations.SetBitAtPosition(ref iByteVal, 3, true);
						BitOperations.SetBitAtPosition(ref iByteVal, 1, true);
					}
					break;
			}

			switch(a_rPartLabelCDC.TextAlignVertical)
            {
				case eTextAlign.E_ALIGN_TOP:
					{
						BitOperations.SetBitAtPosition(ref iByteVal, 4, false);
					}
					break;
				case eTextAlign.E_ALIGN_CENTER:
					{
						BitOperations.SetBitAtPosition(ref iByteVal, 4, true);
					}
					break;
				case eTextAlign.E_ALIGN_BOTTOM:
					{
						BitOperations.SetBitAtPosition(ref iByteVal, 5, true);
					}
					break;
				case eTextAlign.V_BLINK:
					{
						BitOperations.SetBitAtPosition(ref iByteVal, 7, true);
						BitOperations.SetBitAtPosition(ref iByteVal, 4, true);
					}
					break;
			}

			return iByteVal;
        }

		/// <summary>
		/// Returns a one-byte font size code chosen from the text-browser state, FontIndex and
		/// EntityType; an index with no case returns 0.
		/// </summary>
		protected Byte GetFontSize(PartDataCDC objPartDataCDC)
        {
			Byte iByteVal = 0x00;

			// A checked text browser overrides FontIndex entirely: buttons get 1 and every other
			// entity type gets 2.
			if(objPartDataCDC.UseTextBrowser == eCheckState.E_CHECKED)
            {
				if(objPartDataCDC.EntityType == eEntityType.WINDOWS_BUTTON_OBJECT)
                {
					iByteVal = 1;
				}
                else
                {
					iByteVal = 2;
				}

				return iByteVal;
            }

			// FontIndex 1–4 map to 1, and 0 and 5–7 map to 2.
			switch (objPartDataCDC.FontIndex)
            {
				case 1:
				case 2:
				case 3:
				case 4:
					iByteVal = 1;
					break;
				case 0:
				case 5:
				case 6:
				case 7:
					iByteVal = 2;
					break;
				case 8:
					// Index 8 depends on the entity: labels and buttons get 2, and any other type
					// gets 10.
					if(objPartDataCDC.EntityType == eEntityType.WINDOWS_LABEL_OBJECT || objPartDataCDC.EntityType == eEntityType.WINDOWS_BUTTON_OBJECT)
                    {
						iByteVal = 2;
					}
                    else
                    {
						iByteVal = 10;
					}
					break;
			}

			return iByteVal;
        }

		/// <summary>
		/// Only the part name and the header size change here. The comment in the sum is whatever
		/// m_sComment already holds, and objPartLabelCDC supplies nothing but its name.
		/// </summary>
		protected void SetDataForMultiFunctionButton(ref PartLabelCDC objPartLabelCDC)
        {
			m_sPartsName = objPartLabelCDC.PartName;
			// The size is the 12-byte header plus the lengths of the name and comment returned by
			// Helper.Get4nAlignedTextLength; the byte cast keeps only the low 8 bits of the sum.
			m_HeaderRangeStruct.m_byHeaderSize = (byte)(Marshal.SizeOf<HEADERRANGE_STRUCT>(m_HeaderRangeStruct) + 
				Helper.Get4nAlignedTextLength(m_sPartsName) + Helper.Get4nAlignedTextLength(m_sComment));
        }

		#endregion
	}

	public partial class PDContact2SO : PartObjectSO
	{

		#region Member Variables
		#endregion
		#region Structure declarations - read/write data struct from a file to respective datastructure with respective fields

		public struct HEADERRANGE_STRUCT
		{
			public Byte m_byHeaderSize;
			public Byte m_byPartID;
			public Int16 m_nPartNo;
			public Int32 m_iDummy1;
			public Int32 m_iDummy2;

			/// <summary>
			/// The field sizes 1+1+2+4+4 give m_byHeaderSize 12; m_byPartID starts at 2, matching
			/// PDContact1SO's header, which is a separate type.
			/// </summary>
			public HEADERRANGE_STRUCT(bool dummy)
			{
				m_byHeaderSize = 0;
				m_byPartID = 2;
				m_nPartNo = 0;
				m_iDummy1 = 0;
				m_iDummy2 = 0;
				m_byHeaderSize = (byte)(Marshal.SizeOf<Byte>(m_byHeaderSize) + Marshal.SizeOf<Byte>(m_byPartID) + Marshal.SizeOf<Int16>(m_nPartNo) + Marshal.SizeOf<Int32>(m_iDummy1) + Marshal.SizeOf<Int32>(m_iDummy2));
			}

			public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT a_HeaderRangeStruct)
			{
				// All fields are value types, so this is a complete field-for-field copy.
				this = (HEADERRANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
			}
		}

		/// <summary>
		/// Pack = 1 removes padding, so the marshalled size is 1 + 3 + 4×2 + 4×1 = 16 bytes, with
		/// arrDummy marshalled as exactly three inline bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct FLANGEDATA_STRUCT
		{
			private Byte structureSize;		// Size of the structure from this byte.
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
			private Byte[] arrDummy;		// Reserved fields.
			private Int16 width;			// Width of Flange object.
			private Int16 height;			// Height of Flange object.
			private Int16 partsLibraryID;	// ID of library used.
			private Int16 dummy2;			// Dummy field.
			private Byte kindOFFLibrary;
			private Byte kindONLibrary;
			private Byte offLibraryNo;		// Index of the particular part in library.
			private Byte onLibraryNo;	    // Index of the particular part in library.

			public byte StructureSize { get => structureSize; set => structureSize = value; }
			public byte[] ArrDummy { get => arrDummy; set => arrDummy = value; }
			public short Width { get => width; set => width = value; }
			public short Height { get => height; set => height = value; }
			public short PartsLibraryID { get => partsLibraryID; set => partsLibraryID = value; }
			public short Dummy2 { get => dummy2; set => dummy2 = value; }
			public byte KindOFFLibrary { get => kindOFFLibrary; set => kindOFFLibrary = value; }
			public byte KindONLibrary { get => kindONLibrary; set => kindONLibrary = value; }
			public byte OffLibraryNo { get => offLibraryNo; set => offLibraryNo = value; }
			public byte OnLibraryNo { get => onLibraryNo; set => onLibraryNo = value; }

			public FLANGEDATA_STRUCT(bool dummy)
			{
				structureSize = 0;
				arrDummy = new byte[3];
				width = 0;
				height = 0;
				partsLibraryID = 0;
				dummy2 = 0;
				kindOFFLibrary = 0;
				kindONLibrary = 0;
				offLibraryNo = 0;
				onLibraryNo = 0;
			}
			/// <summary>
			/// Being private, this constructor is usable only inside the struct; MemberwiseClone
			/// leaves the copy sharing the source's arrDummy array.
			/// </summary>
			private FLANGEDATA_STRUCT(FLANGEDATA_STRUCT flangeDataStruct)
			{
				this = (FLANGEDATA_STRUCT)flangeDataStruct.MemberwiseClone();
			}

		}

		/// <summary>
		/// Holds scale settings with the default layout; fontType and SuppressZeros are public
		/// fields, and every other field is reached through a property.
		/// </summary>
		public struct SCALEDATA2_STRUCT
		{
			Int16 dummy1;
			Int16 dummy2;
			Byte colorId;
			Byte dummy3;
			Byte dummy4;
			Byte size;
			public Byte fontType;
			Byte style;
			Byte hightMagnify;
			Byte widthMagnify;
			Byte dummy5;
			Byte alignText;
			Byte rotation;
			Byte dummy6;
			Byte floatingDigits;
			Byte digits;
			public Byte SuppressZeros;
			Byte dateFormat;
			Byte timeFormat;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
			Byte[] arrDummy7;

			public Int16 Dummy1 { get => dummy1; set => dummy1 = value; }
			public Int16 Dummy2 { get => dummy2; set => dummy2 = value; }
			public Byte ColorId { get => colorId; set => colorId = value; }
			public Byte Dummy3 { get => dummy3; set => dummy3 = value; }
			public Byte Dummy4 { get => dummy4; set => dummy4 = value; }
			public Byte Size { get => size; set => size = value; }
			public Byte Style { get => style; set => style = value; }
			public Byte HightMagnify { get => hightMagnify; set => hightMagnify = value; }
			public Byte WidthMagnify { get => widthMagnify; set => widthMagnify = value; }
			public Byte Dummy5 { get => dummy5; set => dummy5 = value; }
			public Byte AlignText { get => alignText; set => alignText = value; }
			public Byte Rotation { get => rotation; set => rotation = value; }
			public Byte Dummy6 { get => dummy6; set => dummy6 = value; }
			public Byte FloatingDigits { get => floatingDigits; set => floatingDigits = value; }
			public Byte Digits { get => digits; set => digits = value; }
			public Byte DateFormat { get => dateFormat; set => dateFormat = value; }
			public Byte TimeFormat { get => timeFormat; set => timeFormat = value; }
			public Byte[] ArrDummy7 { get => arrDummy7; set => arrDummy7 = value; }

			public SCALEDATA2_STRUCT(bool dummy)
			{
				dummy1 = 0;
				dummy2 = 0;
				colorId = 0;
				dummy3 = 248;
				dummy4 = 0;
				size = 2;
				fontType = 1;
				style = 0;
				hightMagnify = 0;
				widthMagnify = 1;
				dummy5 = 0;
				alignText = 17;
				rotation = 0;
				dummy6 = 0;
				floatingDigits = 3;
				digits = 6;
				SuppressZeros = 8;
				dateFormat = 0;
				timeFormat = 0;
				arrDummy7 = new byte[3];
			}

			public SCALEDATA2_STRUCT(SCALEDATA2_STRUCT scaleData2Struct)
			{
				// MemberwiseClone copies the arrDummy7 reference, so the new struct and the source
				// share one array.
				this = (SCALEDATA2_STRUCT)scaleData2Struct.MemberwiseClone();
			}
		}

		/// <summary>
		/// Holds label settings ending in the variable-length labelString, so its size is not fixed
		/// by the field list the way the header's is.
		/// </summary>
		public struct LABELDATA_STRUCT
		{
			Int16 totalByte;
			byte displayPosition;
			byte justification;
			Byte[] arrDummy;
			short dummy1;
			short dummy2;
			byte labelColor;
			byte dummy3;
			byte dummy4;
			byte size;
			byte fontType;
			byte dummy5;
			byte dummy6;
			byte dummy7;
			byte dummy8;
			byte dummy9;
			byte rotation;
			byte dummy10;
			byte switchLanguage;
			byte dummy11;
			short textID;
			string labelString;

			public short TotalByte { get => totalByte; set => totalByte = value; }
			public byte DisplayPosition { get => displayPosition; set => displayPosition = value; }
			public byte Justification { get => justification; set => justification = value; }
			public byte[] ArrDummy { get => arrDummy; set => arrDummy = value; }
			public short Dummy1 { get => dummy1; set => dummy1 = value; }
			public short Dummy2 { get => dummy2; set => dummy2 = value; }
			public byte LabelColor { get => labelColor; set => labelColor = value; }
			public byte Dummy3 { get => dummy3; set => dummy3 = value; }
			public byte Dummy4 { get => dummy4; set => dummy4 = value; }
			public byte Size { get => size; set => size = value; }
			public byte FontType { get => fontType; set => fontType = value; }
			public byte Dummy5 { get => dummy5; set => dummy5 = value; }
			public byte Dummy6 { get => dummy6; set => dummy6 = value; }
			public byte Dummy7 { get => dummy7; set => dummy7 = value; }
			public byte Dummy8 { get => dummy8; set => dummy8 = value; }
			public byte Dummy9 { get => dummy9; set => dummy9 = value; }
			public byte Rotation { get => rotation; set => rotation = value; }
			public byte Dummy10 { get => dummy10; set => dummy10 = value; }
			public byte SwitchLanguage { get => switchLanguage; set => switchLanguage = value; }
			public byte Dummy11 { get => dummy11; set => dummy11 = value; }
			public short TextID { get => textID; set => textID = value; }
			public string LabelString { get => labelString; set => labelString = value; }

			/// <summary>
			/// Starts with an empty label string and a four-byte arrDummy, which the copy
			/// constructor relies on.
			/// </summary>
			public LABELDATA_STRUCT(bool dummy)
			{
				totalByte = 0;
				displayPosition = 0;
				justification = 1;
				arrDummy = new byte[4];
				dummy1 = 0;
				dummy2 = 0;
				labelColor = 0;
				dummy3 = 248;
				dummy4 = 0;
				size = 1;
				fontType = 1;
				dummy5 = 0;
				dummy6 = 1;
				dummy7 = 1;
				dummy8 = 0;
				dummy9 = 1;
				rotation = 0;
				dummy10 = 0;
				switchLanguage = 0;
				dummy11 = 0;
				textID = 0;
				labelString = string.Empty;
			}

			public LABELDATA_STRUCT(LABELDATA_STRUCT labelDataStruct)
			{
				this = (LABELDATA_STRUCT)labelDataStruct.MemberwiseClone();
				// A fresh four-byte array replaces the reference MemberwiseClone copied, so edits
				// to the copy's arrDummy don't reach the source; a source with a null or shorter
				// array makes this line throw.
				arrDummy = new byte[] { labelDataStruct.arrDummy[0], labelDataStruct.arrDummy[1], labelDataStruct.arrDummy[2], labelDataStruct.arrDummy[3] };
			}
		}
		#endregion
	}

}
