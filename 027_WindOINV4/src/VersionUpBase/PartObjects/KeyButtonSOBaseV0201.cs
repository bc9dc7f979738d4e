/*
 * Overrides the key button's variable action data, so that range 3, an optional range 4 and two
 * optional path strings are written, read and sized by one set of rules. Src_byte and Dst_byte
 * work as presence flags: a nonzero value means the matching path string follows. Range 4 appears
 * only when range 1's OnData is one of two fixed values and Interface_no is 3. The reader decides
 * what comes next from fields it has just read, so all three methods must test the same conditions
 * in the same order.
 */
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class KeyButtonSOBaseV0201 : KeyButtonSOBaseV0115
    {
        #region Private Fields
        /// <summary>
        /// Eight bytes on the wire: three shorts and two bytes.
        /// </summary>
        protected KEYBUTTONACTIONDATARANGE3_STRUCT m_ActionDataRange3StructV0201;
        #endregion

        #region Constructor
        public KeyButtonSOBaseV0201()
        {
            // Zeroed so both paths count as absent and, with Interface_no 0, range 4 is skipped
            // until data is read.
            m_ActionDataRange3StructV0201 = new KEYBUTTONACTIONDATARANGE3_STRUCT(true);
        }
        #endregion

        #region Private Methods
        public override void WriteActionDataRange3And4Struct(ref BinaryWriterEx bw)
        {
            //DemoPath・SourcePath・DestinationPathまわり
            bw.WriteShort(m_ActionDataRange3StructV0201.Src_byte);
            bw.WriteShort(m_ActionDataRange3StructV0201.Dst_byte);

            //ActionDataRange3
            bw.WriteShort(m_ActionDataRange3StructV0201.Interface_no);
            bw.WriteByte(m_ActionDataRange3StructV0201.Station_no);
            bw.WriteByte(m_ActionDataRange3StructV0201.DownloadProjectParameter);
            //簡易グラフ転送時のみActionDataRange4を書き込む
            if (m_ActionDataRange1Struct.OnData == 65474 || m_ActionDataRange1Struct.OnData == 65475)
            {
                if (m_ActionDataRange3StructV0201.Interface_no == 3)//イーサ
                {
                    //ActionDataRange4
                    bw.WriteByte(m_ActionDataRange4Struct.EthernetDestination);
                    bw.WriteByte(m_ActionDataRange4Struct.UserWebPageFlag);
                    bw.WriteShort(m_ActionDataRange4Struct.PlcPort);
                }
            }

            // Paths come after range 4 in the stream, each only when its flag is nonzero.
            if (m_ActionDataRange3StructV0201.Src_byte != 0)
            {
                bw.WriteString(m_sSourcePath);
            }
            if (m_ActionDataRange3StructV0201.Dst_byte != 0)
            {
                bw.WriteString(m_sDestinationPath);
            }
        }

        protected override void ReadActionDataRange34(BinaryReaderEx br)
        {
            //DemoPath・SourcePath・DestinationPathまわり
            m_ActionDataRange3StructV0201.Src_byte = br.ReadShort();
            m_ActionDataRange3StructV0201.Dst_byte = br.ReadShort();

            //ActionDataRange3
            m_ActionDataRange3StructV0201.Interface_no = br.ReadShort();
            m_ActionDataRange3StructV0201.Station_no = br.ReadByte();
            m_ActionDataRange3StructV0201.DownloadProjectParameter = br.ReadByte();
            //簡易グラフ転送時のみActionDataRange4を読み込む
            if (m_ActionDataRange1Struct.OnData == 65474 || m_ActionDataRange1Struct.OnData == 65475)
            {
                if (m_ActionDataRange3StructV0201.Interface_no == 3)//イーサ
                {
                    //ActionDataRange4
                    m_ActionDataRange4Struct.EthernetDestination = br.ReadByte();
                    m_ActionDataRange4Struct.UserWebPageFlag = br.ReadByte();
                    m_ActionDataRange4Struct.PlcPort = br.ReadUShort();
                }
            }

            // The flags just read decide which strings follow. A nonzero flag with no string
            // written would shift every later read.
            if (m_ActionDataRange3StructV0201.Src_byte != 0)
            {
                m_sSourcePath = br.ReadString();
            }
            if (m_ActionDataRange3StructV0201.Dst_byte != 0)
            {
                m_sDestinationPath = br.ReadString();
            }
        }

        /// <summary>
        /// Returns range 3's marshalled size, plus the aligned paths, plus range 4's size under the
        /// writer's test. The sum follows a different order than the stream, which does not change
        /// the total. Example: Src_byte 1, Dst_byte 0, OnData not one of the two values gives 8 +
        /// aligned source path.
        /// </summary>
        protected override uint GetVariableActionDataRangeSize()
        {
            uint retSize = 0;

            //DemoPath・SourcePath・DestinationPathまわり
            retSize += ((uint)Marshal.SizeOf(m_ActionDataRange3StructV0201));
            if (m_ActionDataRange3StructV0201.Src_byte != 0)
            {
                retSize += (uint)Helper.Get4nAlignedTextLength(m_sSourcePath);
            }
            if (m_ActionDataRange3StructV0201.Dst_byte != 0)
            {
                retSize += (uint)Helper.Get4nAlignedTextLength(m_sDestinationPath);
            }

            //簡易グラフ転送時のみActionDataRange4を計上する
            if (m_ActionDataRange1Struct.OnData == 65474 || m_ActionDataRange1Struct.OnData == 65475)
            {
                if (m_ActionDataRange3StructV0201.Interface_no == 3)//イーサ
                {
                    retSize += ((uint)Marshal.SizeOf(m_ActionDataRange4Struct));
                }
            }

            return retSize;
        }
        #endregion

        #region "Structures"
        public struct KEYBUTTONACTIONDATARANGE3_STRUCT
        {
            public short Src_byte;
            public short Dst_byte;
            public short Interface_no;
            public byte Station_no;
            public byte DownloadProjectParameter;
            /// <summary>
            /// All zero: no paths, interface 0, station 0.
            /// </summary>
            public KEYBUTTONACTIONDATARANGE3_STRUCT(bool dummy)
            {
                Src_byte = 0;
                Dst_byte = 0;
                Interface_no = 0;
                Station_no = 0;
                DownloadProjectParameter = 0;
            }
        }
        #endregion
    }
}
