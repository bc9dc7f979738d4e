/*
 * Extends KeyButtonSOBaseV0201 with one more rule. When Helper.IsLineChartGroupKeyButton is true
 * for OnData, the source and destination path strings are neither written, read nor counted, even
 * if Src_byte or Dst_byte is nonzero. Range 3, including both flags, and the conditional range 4
 * are handled as in the parent. All three overrides apply the same test, so writer, reader and
 * size stay in step for both kinds of key button.
 */
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class KeyButtonSOBaseV0301 : KeyButtonSOBaseV0201
    {
        public KeyButtonSOBaseV0301()
        {
            // Runs after the parent constructor and sets range 3 to the same all-zero value again.
            m_ActionDataRange3StructV0201 = new KEYBUTTONACTIONDATARANGE3_STRUCT(true);
        }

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
                // Range 4 keeps the parent's rule: graph transfer OnData and interface 3 only.
                if (m_ActionDataRange3StructV0201.Interface_no == 3)//イーサ
                {
                    //ActionDataRange4
                    bw.WriteByte(m_ActionDataRange4Struct.EthernetDestination);
                    bw.WriteByte(m_ActionDataRange4Struct.UserWebPageFlag);
                    bw.WriteShort(m_ActionDataRange4Struct.PlcPort);
                }
            }

            // For line chart group buttons the path strings are skipped, whatever the flags say.
            if (!Helper.IsLineChartGroupKeyButton(m_ActionDataRange1Struct.OnData))
            {
                if (m_ActionDataRange3StructV0201.Src_byte != 0)
                {
                    bw.WriteString(m_sSourcePath);
                }
                if (m_ActionDataRange3StructV0201.Dst_byte != 0)
                {
                    bw.WriteString(m_sDestinationPath);
                }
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

            // Must match the writer's test. Otherwise the next read would start inside or before a
            // path string.
            if (!Helper.IsLineChartGroupKeyButton(m_ActionDataRange1Struct.OnData))
            {
                if (m_ActionDataRange3StructV0201.Src_byte != 0)
                {
                    m_sSourcePath = br.ReadString();
                }
                if (m_ActionDataRange3StructV0201.Dst_byte != 0)
                {
                    m_sDestinationPath = br.ReadString();
                }
            }
        }

        /// <summary>
        /// Counts range 3 always, paths only for buttons that are not line chart group buttons and
        /// have nonzero flags, and range 4 under the graph transfer test. Example: a line chart
        /// group button with Src_byte 1 gives 8, plus range 4's size only if that test holds.
        /// </summary>
        protected override uint GetVariableActionDataRangeSize()
        {
            uint retSize = 0;

            //DemoPath・SourcePath・DestinationPathまわり
            retSize += (uint)Marshal.SizeOf(m_ActionDataRange3StructV0201);

            if (!Helper.IsLineChartGroupKeyButton(m_ActionDataRange1Struct.OnData))
            {
                if (m_ActionDataRange3StructV0201.Src_byte != 0)
                {
                    retSize += (uint)Helper.Get4nAlignedTextLength(m_sSourcePath);
                }
                if (m_ActionDataRange3StructV0201.Dst_byte != 0)
                {
                    retSize += (uint)Helper.Get4nAlignedTextLength(m_sDestinationPath);
                }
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
    }
}
