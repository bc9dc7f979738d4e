/*
 * Holds two link records with identical layouts and moves them to and from a binary stream, first
 * record then second. Each record is a link type, part ID, part number, X, Y and a 32-bit data
 * pointer. GetSize reports 24 bytes, the marshalled size of both records, which matches the 12
 * bytes Write emits for each. Parts such as PDContact1SO read the display point of the first
 * record in their SetData.
 */
using System;
using System.Runtime.InteropServices;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;

namespace WindOINV3.Serialization.PartObjects
{
	public class PartsLinkData
	{
		#region Data Structures
		[StructLayout(LayoutKind.Sequential)]
		public struct PARTSLINKDATA1_STRUCT
		{
			public Byte m_byLinkType;
			public Byte m_byPartID;
			public Int16 m_nPartNo;
			public Int16 m_nDisplayPointX;
			public Int16 m_nDisplayPointY;
			public UInt32 m_iPartDataPointer;

			public PARTSLINKDATA1_STRUCT (PARTSLINKDATA1_STRUCT a_PartsLinkData1)
			{
				// With only value fields, MemberwiseClone gives a complete copy.
				this = (PARTSLINKDATA1_STRUCT)a_PartsLinkData1.MemberwiseClone();
			}
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct PARTSLINKDATA2_STRUCT
		{
			public Byte m_byLinkType;
			public Byte m_byPartID;
			public Int16 m_nPartNo;
			public Int16 m_nDisplayPointX;
			public Int16 m_nDisplayPointY;
			public UInt32 m_iPartDataPointer;

			public PARTSLINKDATA2_STRUCT (PARTSLINKDATA2_STRUCT a_PartsLinkData2)
			{
				this = (PARTSLINKDATA2_STRUCT)a_PartsLinkData2.MemberwiseClone();
			}
		}
		#endregion
		#region Constructor & Destructor
		public PartsLinkData()
		{
			// Calling new on these structs with no arguments zeroes every field.
			m_PartsLinkData1Struct = new PARTSLINKDATA1_STRUCT();
			m_PartsLinkData2Struct = new PARTSLINKDATA2_STRUCT();
		}

		//Copy Constructor
		public PartsLinkData(PartsLinkData a_PartsLinkData)
		{
			// Copies both records by value, so later changes to either object don't affect the
			// other.
			m_PartsLinkData1Struct = new PARTSLINKDATA1_STRUCT(a_PartsLinkData.m_PartsLinkData1Struct);
			m_PartsLinkData2Struct = new PARTSLINKDATA2_STRUCT(a_PartsLinkData.m_PartsLinkData2Struct);
		}
		#endregion

		#region Member Variables
		public PARTSLINKDATA1_STRUCT	m_PartsLinkData1Struct;
		public PARTSLINKDATA2_STRUCT	m_PartsLinkData2Struct;
		#endregion



		#region Public Member Functions
		public virtual void Write(ref BinaryWriterEx bw)
		{

			bw.WriteByte(m_PartsLinkData1Struct.m_byLinkType);
			bw.WriteByte(m_PartsLinkData1Struct.m_byPartID);
			bw.WriteShort(m_PartsLinkData1Struct.m_nPartNo);
			bw.WriteShort(m_PartsLinkData1Struct.m_nDisplayPointX);
			bw.WriteShort(m_PartsLinkData1Struct.m_nDisplayPointY);
			bw.WriteUInt(m_PartsLinkData1Struct.m_iPartDataPointer);

			bw.WriteByte(m_PartsLinkData2Struct.m_byLinkType);
			bw.WriteByte(m_PartsLinkData2Struct.m_byPartID);
			bw.WriteShort(m_PartsLinkData2Struct.m_nPartNo);
			bw.WriteShort(m_PartsLinkData2Struct.m_nDisplayPointX);
			bw.WriteShort(m_PartsLinkData2Struct.m_nDisplayPointY);
			bw.WriteUInt(m_PartsLinkData2Struct.m_iPartDataPointer);

		}

		public virtual void Read(ref BinaryReaderEx rw)
		{
			// The order must match Write exactly, record one before record two.
			m_PartsLinkData1Struct.m_byLinkType = rw.ReadByte();
			m_PartsLinkData1Struct.m_byPartID = rw.ReadByte();
			m_PartsLinkData1Struct.m_nPartNo = rw.ReadShort();
			m_PartsLinkData1Struct.m_nDisplayPointX = rw.ReadShort();
			m_PartsLinkData1Struct.m_nDisplayPointY = rw.ReadShort();
			m_PartsLinkData1Struct.m_iPartDataPointer = rw.ReadUInt();

			m_PartsLinkData2Struct.m_byLinkType = rw.ReadByte();
			m_PartsLinkData2Struct.m_byPartID = rw.ReadByte();
			m_PartsLinkData2Struct.m_nPartNo = rw.ReadShort();
			m_PartsLinkData2Struct.m_nDisplayPointX = rw.ReadShort();
			m_PartsLinkData2Struct.m_nDisplayPointY = rw.ReadShort();
			m_PartsLinkData2Struct.m_iPartDataPointer = rw.ReadUInt();

		}


		public int GetSize()
		{
			// Each record marshals to 12 bytes under sequential layout, with fields at offsets 0,
			// 1, 2, 4, 6 and 8, so the sum is 24.
			int iSize = Marshal.SizeOf<PARTSLINKDATA1_STRUCT>(m_PartsLinkData1Struct) + Marshal.SizeOf<PARTSLINKDATA2_STRUCT>(m_PartsLinkData2Struct);

			return iSize;
		}

		/// <summary>
		/// The body is empty, so calling this on a plain PartsLinkData changes nothing.
		/// </summary>
		public virtual void SetData(IComponent component)
		{
		}

		public virtual PartsLinkData GetData()
		{
			// Returns a new instance with zeroed records rather than a copy of this object's data.
			PartsLinkData partsLinkData = new PartsLinkData();

			return partsLinkData;
		}

		#endregion
	}

}
