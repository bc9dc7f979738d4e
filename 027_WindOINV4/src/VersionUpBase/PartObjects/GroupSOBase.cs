/*
 * Serializes a group part as a 12-byte header, then the group name, then each child serializer in
 * list order. Children enter through AddSubObjects or the list property. WriteData writes the
 * children and UpdateComponentBoundary walks them. ReadData and GetSize cover only the header and
 * the name, and GetSize also refreshes each child's boundary.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Shapes;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class GroupSOBase : PartObjectSOBase
    {
        private string m_sGroupName;
        private HEADERRANGE_STRUCT m_HeaderRangeStruct;
        /// <summary>
        /// Holds the child serializers in the order they are written. The setter replaces the list
        /// reference, so a null assigned there makes WriteData, GetSize and UpdateComponentBoundary
        /// throw in their foreach loops.
        /// </summary>
        private List<IScreenEntitySerializerBase> partsDataSOContainer;

        public List<IScreenEntitySerializerBase> PartsDataSOContainer
        {
            get { return partsDataSOContainer; }
            set { partsDataSOContainer = value; }
        }

        public GroupSOBase()
        {
            m_sGroupName = string.Empty;
            // Uses the flag constructor so the part ID starts at 100; a default struct would leave
            // it at 0.
            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            partsDataSOContainer = new List<IScreenEntitySerializerBase>();
        }

        /// <summary>
        /// The header order and widths (1+1+2+4+4 = 12 bytes) must match ReadData and the
        /// marshalled size GetSize reports. The name follows, then every child writes itself to the
        /// same stream.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            bw.WriteByte(m_HeaderRangeStruct.m_byDummy1);
            bw.WriteByte(m_HeaderRangeStruct.m_byPartID);
            bw.WriteShort(m_HeaderRangeStruct.m_nDataNumber);
            bw.WriteInt(m_HeaderRangeStruct.m_iDummy2);
            bw.WriteInt(m_HeaderRangeStruct.m_iDummy3);

            bw.WriteString(m_sGroupName);

            foreach (var partsDataSO in partsDataSOContainer)
            {
                partsDataSO.WriteData(bw);
            }
        }

        /// <summary>
        /// Reads the header and the name back in the order WriteData emits them. Child data is not
        /// consumed here.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            m_HeaderRangeStruct.m_byDummy1 = rw.ReadByte();
            m_HeaderRangeStruct.m_byPartID = rw.ReadByte();
            m_HeaderRangeStruct.m_nDataNumber = rw.ReadShort();
            m_HeaderRangeStruct.m_iDummy2 = rw.ReadInt32();
            m_HeaderRangeStruct.m_iDummy3 = rw.ReadInt32();

            m_sGroupName = rw.ReadString();
        }

        public override uint GetSize()
        {
            uint retValue = 0;

            // The header adds Marshal.SizeOf of the struct, which is 12 bytes for its sequential
            // byte, byte, short, int, int fields. The name adds the helper's aligned length.
            retValue = (uint)Marshal.SizeOf(m_HeaderRangeStruct)
                + (uint)Helper.Get4nAlignedTextLength(m_sGroupName);


            // This loop only refreshes child boundaries; their sizes are not added to the returned
            // value.
            foreach (var item in partsDataSOContainer)
            {
                item.UpdateComponentBoundary();
            }

            return retValue;
        }

        public virtual void AddSubObjects(IScreenEntitySerializerBase serializationObject)
        {
            partsDataSOContainer.Add(serializationObject);
        }

        /// <summary>
        /// Returns the key count stored in the header as ReadData set it; AddSubObjects does not
        /// change it.
        /// </summary>
        public int GetSubKeyButtonCount()
        {
            return m_HeaderRangeStruct.m_nDataNumber;
        }

        public override void UpdateComponentBoundary()
        {
            foreach (var partsDataSO in partsDataSOContainer)
            {
                partsDataSO.UpdateComponentBoundary();
            }
        }

        // ヘッダ範囲構造体
        public struct HEADERRANGE_STRUCT
        {
            public byte m_byDummy1;
            public byte m_byPartID;              // OLワークパーツID
            public short m_nDataNumber;          //  キー数
            public int m_iDummy2;
            public int m_iDummy3;

            /// <summary>
            /// The bool argument is ignored; it exists only so a struct constructor can run and set
            /// these defaults.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                m_byDummy1 = 0;
                m_byPartID = 100;
                m_nDataNumber = 0;
                m_iDummy2 = 0;
                m_iDummy3 = 0;
            }
        }
    }
}
