/*
 * Converts a user picture between a PictureComponent and a flat binary record. The record has a
 * bitmap part holding the data type, a flags byte and the picture number, and a range part holding
 * the display point, size, a layer flag and three padding bytes. SetData fills both parts from the
 * component's PDBitmapCDC, and Write emits them in that order. Read fills them back in two steps,
 * and GetData builds a new component, remapping the picture number through PictureManager unless
 * the data belongs to a part library. Write, Read and GetSize leave out the base vector data.
 */
using System.Drawing;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects.ShapeComponents;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
namespace WindOINV3.Serialization.Shapes
{
	public class DrawPictureSerializer : VectorDataSerializer
	{
		/// <summary>
		/// Bitmap part of the record; GetSize measures this struct with Marshal.SizeOf, so its
		/// field order and types fix the counted size.
		/// </summary>
		public struct BITMAP_STRUCT
		{
			private byte m_byDataType;
			/// <summary>
			/// Left as a public field, unlike its neighbours, so SetData can pass it by ref to the
			/// bit helpers; a property cannot be passed by ref.
			/// </summary>
			public byte m_byBlink;
			private short m_nPictureNo;

			public byte DataType
			{
                get
                {
                    return this.m_byDataType;
                }
				set
                {
                    this.m_byDataType = value;
                }
			}

			public byte Blink
			{
				get
				{
					return this.m_byBlink;
				}
				set
                {
                    this.m_byBlink = value;
                }
			}

			public short PictureNo
			{
				get
				{
					return this.m_nPictureNo;
				}
				set
                {
                    this.m_nPictureNo = value;
                }
			}

			/// <summary>
			/// Defaults are data type 1, flags byte 3 and picture number 0; the bool argument is
			/// not used.
			/// </summary>
			public BITMAP_STRUCT(bool dummy)
			{
				this.m_byDataType = 1;
				this.m_byBlink = 3;
				this.m_nPictureNo = 0;
			}

			public BITMAP_STRUCT(DrawPictureSerializer.BITMAP_STRUCT a_BitmapStruct)
			{
				// MemberwiseClone on the boxed argument yields a copy whose fields replace this
				// instance's.
				this = (DrawPictureSerializer.BITMAP_STRUCT)a_BitmapStruct.MemberwiseClone();
			}
		}
		/// <summary>
		/// Range part of the record: display origin, size, layer flag and three padding bytes, all
		/// measured by GetSize.
		/// </summary>
		public struct ACTIONDATA_RANGE_STRUCT
		{
			private short m_nDisplyPtX;
			private short m_nDisplyPtY;
			private short m_nWidth;
			private short m_nHeight;
			private byte layerFlg;
			private byte dummy1;
			private byte dummy2;
			private byte dummy3;
			public short DisplyPtX
			{
				get
				{
					return this.m_nDisplyPtX;
				}
				set
				{
					this.m_nDisplyPtX = value;
				}
			}
			public short DisplyPtY
			{
				get
				{
					return this.m_nDisplyPtY;
				}
				set
                {
                    this.m_nDisplyPtY = value;
                }
			}
			public short Width
			{
				get
				{
					return this.m_nWidth;
				}
				set
                {
                    this.m_nWidth = value;
                }
			}
			public short Height
			{
				get
				{
					return this.m_nHeight;
				}
				set
                {
                    this.m_nHeight = value;
                }
			}
			public byte LayerFlg
			{
				get
				{
					return this.layerFlg;
				}
				set
				{
					this.layerFlg = value;
				}
			}
			public byte Dummy1
			{
				get
				{
					return this.dummy1;
				}
				set
				{
					this.dummy1 = value;
				}
			}
			public byte Dummy2
			{
				get
				{
					return this.dummy2;
				}
				set
				{
					this.dummy2 = value;
				}
			}
			public byte Dummy3
			{
				get
				{
					return this.dummy3;
				}
				set
				{
					this.dummy3 = value;
				}
			}
			public ACTIONDATA_RANGE_STRUCT(bool dummy)
			{
				this.m_nDisplyPtX = 0;
				this.m_nDisplyPtY = 0;
				this.m_nWidth = 0;
				this.m_nHeight = 0;
				this.layerFlg = 0;
				this.dummy1 = 0;
				this.dummy2 = 0;
				this.dummy3 = 0;
			}
			public ACTIONDATA_RANGE_STRUCT(DrawPictureSerializer.ACTIONDATA_RANGE_STRUCT a_ActionDataStruct)
			{
				this = (DrawPictureSerializer.ACTIONDATA_RANGE_STRUCT)a_ActionDataStruct.MemberwiseClone();
			}
		}
		/// <summary>
		/// Starts with every field zero until SetData or Read fills it.
		/// </summary>
		protected DrawPictureSerializer.ACTIONDATA_RANGE_STRUCT m_ActionDataRangeStruct;
        protected DrawPictureSerializer.BITMAP_STRUCT m_BitmapStruct = new DrawPictureSerializer.BITMAP_STRUCT(true);
		/// <summary>
		/// IsPartLibrary decides whether GetData remaps the picture number.
		/// </summary>
		public DrawPictureSerializer(bool isPartLib = false)
		{
			IsPartLibrary = isPartLib;
		}
		public DrawPictureSerializer(IComponent component) : base(component)
		{
			SetData(component);
		}
		public override void SetData(IComponent component)
		{
			// The component must be a PictureComponent with a PDBitmapCDC set; otherwise the
			// as-cast or the member access below throws.
			PDBitmapCDC pdbitmapCDC = (component as PictureComponent).PDBitmapCDC;
			m_BitmapStruct.DataType = 1;
			// Positions 0 through 7 of the flags byte are all written, so its earlier value does
			// not matter: 0 and 1 are set, 2 to 6 cleared, and 7 follows the blink check state.
			BitOperations.SetBitAtPosition(ref m_BitmapStruct.m_byBlink, 0, true);
			BitOperations.SetBitAtPosition(ref m_BitmapStruct.m_byBlink, 1, true);
			BitOperations.SetBitAtPosition(ref m_BitmapStruct.m_byBlink, 2, false);
			BitOperations.SetBitAtPosition(ref m_BitmapStruct.m_byBlink, 3, false);
			BitOperations.SetBitAtPosition(ref m_BitmapStruct.m_byBlink, 4, false);
			BitOperations.SetBitAtPosition(ref m_BitmapStruct.m_byBlink, 5, false);
			BitOperations.SetBitAtPosition(ref m_BitmapStruct.m_byBlink, 6, false);
			if (pdbitmapCDC.CheckBlink == eCheckState.E_CHECKED)
				BitOperations.SetBitAtPosition(ref m_BitmapStruct.m_byBlink, 7, true);
			else
				BitOperations.SetBitAtPosition(ref m_BitmapStruct.m_byBlink, 7, false);
			m_BitmapStruct.PictureNo = (short)pdbitmapCDC.PictureID;
			m_ActionDataRangeStruct.DisplyPtX = (short)pdbitmapCDC.ptStart.X;
			m_ActionDataRangeStruct.DisplyPtY = (short)pdbitmapCDC.ptStart.Y;
			// Size counts both ends: start X 10 and end X 29 give width 20, and GetData subtracts
			// the 1 again.
			m_ActionDataRangeStruct.Width = (short)(pdbitmapCDC.ptEnd.X - pdbitmapCDC.ptStart.X + 1);
			m_ActionDataRangeStruct.Height = (short)(pdbitmapCDC.ptEnd.Y - pdbitmapCDC.ptStart.Y + 1);
			// Flag 1 marks the front layer; any other layer order stores 0.
			m_ActionDataRangeStruct.LayerFlg = (byte)((component.LayerOrder == LayerOrderFrontBack.FRONT_LAYER) ? 1 : 0);
		}
		public override IComponent GetData(ScreenCountManager screenCountManager)
		{
            PictureComponent pdBitmapComponent = new PictureComponent();
			// The manager is used here without a null check, so a non-null manager must be passed.
			pdBitmapComponent.EntityID = (++screenCountManager.PictureCounter);
			pdBitmapComponent.ComponentType = "PICTURECOMPONENT";
			PDBitmapCDC pDBitmapCDC = new PDBitmapCDC();
			pDBitmapCDC.EntityType = eEntityType.USER_PICTURE;
			if (BitOperations.GetBitAtPosition((ushort)m_BitmapStruct.m_byBlink, 7))
				pDBitmapCDC.CheckBlink = eCheckState.E_CHECKED;
			else
				pDBitmapCDC.CheckBlink = eCheckState.E_UNCHECKED;
			// Outside a part library the picture number may be remapped; on success the new number
			// is also stored back in the bitmap part, so a later Write emits it.
			if (!IsPartLibrary)
			{
				short nPictureNo = m_BitmapStruct.PictureNo;
				if (PictureManager.PictureManager.Default.ChangePictureID(ref nPictureNo))
					m_BitmapStruct.PictureNo = nPictureNo;
			}
			pDBitmapCDC.PictureID = (ulong)m_BitmapStruct.PictureNo;
			pDBitmapCDC.ptStart = new Point((int)m_ActionDataRangeStruct.DisplyPtX, (int)m_ActionDataRangeStruct.DisplyPtY);
			pDBitmapCDC.ptEnd = new Point((int)(m_ActionDataRangeStruct.DisplyPtX + m_ActionDataRangeStruct.Width - 1), (int)(m_ActionDataRangeStruct.DisplyPtY + m_ActionDataRangeStruct.Height - 1));
			// Only a flag of exactly 1 reads as the front layer; any other value gives the back
			// layer.
			pdBitmapComponent.LayerOrder = ((m_ActionDataRangeStruct.LayerFlg == 1) ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER);
			pdBitmapComponent.PDBitmapCDC = pDBitmapCDC;
			pdBitmapComponent.StartPoint = pDBitmapCDC.ptStart;
			pdBitmapComponent.EndPoint = pDBitmapCDC.ptEnd;
			return pdBitmapComponent;
		}
		public override void Write(ref BinaryWriterEx bw)
		{
			// No base header comes first; the field order must match ReadNormalData followed by
			// ReadLayerData.
			bw.WriteByte(m_BitmapStruct.DataType);
			bw.WriteByte(m_BitmapStruct.m_byBlink);
			bw.WriteShort(m_BitmapStruct.PictureNo);
			bw.WriteShort(m_ActionDataRangeStruct.DisplyPtX);
			bw.WriteShort(m_ActionDataRangeStruct.DisplyPtY);
			bw.WriteShort(m_ActionDataRangeStruct.Width);
			bw.WriteShort(m_ActionDataRangeStruct.Height);
			bw.WriteByte(m_ActionDataRangeStruct.LayerFlg);
			bw.WriteByte(m_ActionDataRangeStruct.Dummy1);
			bw.WriteByte(m_ActionDataRangeStruct.Dummy2);
			bw.WriteByte(m_ActionDataRangeStruct.Dummy3);
		}
		public override void Read(ref BinaryReaderEx rw)
		{
			// Normal data, then layer data: the same order Write uses.
			ReadNormalData(rw);
			ReadLayerData(rw);
		}
		protected override void ReadNormalData(BinaryReaderEx rw)
		{
			m_BitmapStruct.DataType = rw.ReadByte();
			m_BitmapStruct.m_byBlink = rw.ReadByte();
			m_BitmapStruct.PictureNo = rw.ReadShort();
			m_ActionDataRangeStruct.DisplyPtX = rw.ReadShort();
			m_ActionDataRangeStruct.DisplyPtY = rw.ReadShort();
			m_ActionDataRangeStruct.Width = rw.ReadShort();
			m_ActionDataRangeStruct.Height = rw.ReadShort();
		}
		protected override void ReadLayerData(BinaryReaderEx rw)
		{
			m_ActionDataRangeStruct.LayerFlg = rw.ReadByte();
			m_ActionDataRangeStruct.Dummy1 = rw.ReadByte();
			m_ActionDataRangeStruct.Dummy2 = rw.ReadByte();
			m_ActionDataRangeStruct.Dummy3 = rw.ReadByte();
		}
		public override uint GetSize()
		{
			// Only the two marshalled structs are counted, with no base size, matching the fields
			// Write emits.
			return (uint)(Marshal.SizeOf(m_BitmapStruct) + Marshal.SizeOf(m_ActionDataRangeStruct));
		}
	}
}
