/*
 * Handles the range 3 and 4 tail of a key button through a range 3 field of its own. The three
 * overrides read, write and size range 3, the optional range 4 and the optional path strings. They
 * use OnData from range 1 and the other members inherited from KeyButtonSOBase. The layout matches
 * the tail in KeyButtonSOBaseV0112: 8 bytes of range 3, then 4 bytes of range 4 only for keep-comm
 * keys on the controller Ethernet interface, then each path string only when its flag is nonzero.
 */
namespace WindOINV4.VersionUpBase.PartObjects
{
    using System;
    using System.Runtime.InteropServices;
    using WindOINV3.CDC;
    using WindOINV3.Common.HelperClasses;

    public class KeyButtonSOBaseV180 : KeyButtonSOBase
    {
        /// <summary>
        /// Eight bytes with default layout (2+2+2+1+1), the amount GetVariableActionDataRangeSize
        /// adds for it.
        /// </summary>
        public struct ACTIONDATARANGE3_STRUCT
        {
            public ACTIONDATARANGE3_STRUCT(bool dummy)
            {
                Src_byte = 0;
                Dst_byte = 0;
                Interface_no = 0;
                Station_no = 0;
                ClearKeepDevice = 0;
            }

            public Int16 Src_byte;
            public Int16 Dst_byte;
            public Int16 Interface_no;
            public Byte Station_no;
            public Byte ClearKeepDevice;
        }

        /// <summary>
        /// All three overrides use this field, so the range 3 values read from the stream are the
        /// same ones written back and sized.
        /// </summary>
        protected ACTIONDATARANGE3_STRUCT m_ActionDataRange3Struct;

        public KeyButtonSOBaseV180()
        {
            // Zeroes range 3, so both path flags start at 0 and no path string is written until
            // they are set.
            m_ActionDataRange3Struct = new ACTIONDATARANGE3_STRUCT(true);
        }
        /// <summary>
        /// OnData must already hold range 1 from the read before this runs, because it decides
        /// whether the four range 4 bytes are read.
        /// </summary>
        protected override void ReadActionDataRange34(BinaryReaderEx br)
        {
            m_ActionDataRange3Struct.Src_byte = br.ReadShort();
            m_ActionDataRange3Struct.Dst_byte = br.ReadShort();
            m_ActionDataRange3Struct.Interface_no = br.ReadShort();
            m_ActionDataRange3Struct.Station_no = br.ReadByte();
            m_ActionDataRange3Struct.ClearKeepDevice = br.ReadByte();

            if ((m_ActionDataRange1Struct.OnData == (int)KeyData_Enum.KEY_KEEP_COMM) ||
                (m_ActionDataRange1Struct.OnData == (int)KeyData_Enum.KEY_KEEP_COMM2))
            {
                if (m_ActionDataRange3Struct.Interface_no == (int)DEVICE_INDEX_INFORMATION_Enum.DEVICE_INFO_CONTROLLER_ETHERNET)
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
        /// Field order must match ReadActionDataRange34: range 3, then range 4, then the source
        /// path, then the destination path.
        /// </summary>
        public override void WriteActionDataRange3And4Struct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(m_ActionDataRange3Struct.Src_byte);
            bw.WriteShort(m_ActionDataRange3Struct.Dst_byte);
            bw.WriteShort(m_ActionDataRange3Struct.Interface_no);
            bw.WriteByte(m_ActionDataRange3Struct.Station_no);
            bw.WriteByte(m_ActionDataRange3Struct.ClearKeepDevice);

            if ((m_ActionDataRange1Struct.OnData == (int)KeyData_Enum.KEY_KEEP_COMM) ||
                (m_ActionDataRange1Struct.OnData == (int)KeyData_Enum.KEY_KEEP_COMM2))
            {
                if (m_ActionDataRange3Struct.Interface_no == (int)DEVICE_INDEX_INFORMATION_Enum.DEVICE_INFO_CONTROLLER_ETHERNET)
                {
                    bw.WriteByte(m_ActionDataRange4Struct.EthernetDestination);
                    bw.WriteByte(m_ActionDataRange4Struct.UserWebPageFlag);
                    bw.WriteShort(m_ActionDataRange4Struct.PlcPort);
                }
            }

            if (m_ActionDataRange3Struct.Src_byte != 0)
            {
                bw.WriteString(m_sSourcePath);
            }

            if (m_ActionDataRange3Struct.Dst_byte != 0)
            {
                bw.WriteString(m_sDestinationPath);
            }
        }

        /// <summary>
        /// Worked example: Src_byte 1, Dst_byte 0 and an OnData that is not keep-comm give 8 + the
        /// aligned source path length. Range 4 is not counted because it is not written in that
        /// case.
        /// </summary>
        protected override UInt32 GetVariableActionDataRangeSize()
        {
            UInt32 variableActionDataRangeSize = 0;
            variableActionDataRangeSize += (UInt32)Marshal.SizeOf(m_ActionDataRange3Struct);

            if (m_ActionDataRange3Struct.Src_byte != 0)
            {
                variableActionDataRangeSize += (UInt32)Helper.Get4nAlignedTextLength(m_sSourcePath);
            }
            if (m_ActionDataRange3Struct.Dst_byte != 0)
            {
                variableActionDataRangeSize += (UInt32)Helper.Get4nAlignedTextLength(m_sDestinationPath);
            }

            if ((m_ActionDataRange1Struct.OnData == (int)KeyData_Enum.KEY_KEEP_COMM) ||
                (m_ActionDataRange1Struct.OnData == (int)KeyData_Enum.KEY_KEEP_COMM2))
            {
                if (m_ActionDataRange3Struct.Interface_no == (int)DEVICE_INDEX_INFORMATION_Enum.DEVICE_INFO_CONTROLLER_ETHERNET)
                {
                    variableActionDataRangeSize += (UInt32)Marshal.SizeOf(m_ActionDataRange4Struct);
                }
            }

            return variableActionDataRangeSize;
        }
    }
}
