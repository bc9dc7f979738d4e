/*
 * Reads and writes a script-command part as a fixed sequence: base data, trigger data, an 8-byte
 * header, the part name and comment strings, then a 4-byte action block with the script ID and a
 * spare short. ReadData consumes the fields in the same order WriteData emits them, then calls the
 * UpdateData hook. GetSize adds up the same pieces, so a caller can reserve space before writing.
 */
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class ScriptCommandSOBase : PDContact2SOBase
    {
        protected HEADERRANGE_STRUCT m_HeaderRangeStruct;
        protected ACTIONDATARANGE_STRUCT m_ActionDataRangeStruct;

        public ScriptCommandSOBase()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            // The bool argument only selects the initialising constructor, which sets the part ID
            // to 54 and the header size to the struct's marshalled size.
            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            m_ActionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);

            WriteTriggerData(ref bw);

            bw.WriteByte(m_HeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.m_byPartID);
            bw.WriteShort(m_HeaderRangeStruct.m_nPartNo);
            bw.WriteInt(m_HeaderRangeStruct.m_iCurrentMode);

            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);

            bw.WriteShort(m_ActionDataRangeStruct.m_nScriptID);
            bw.WriteShort(m_ActionDataRangeStruct.m_nDummy);
        }

        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br);
            ReadTriggerData(ref br);

            // Fields are read back in write order, so swapping any two would shift every later
            // field in the stream.
            m_HeaderRangeStruct.m_byHeaderSize = br.ReadByte();
            m_HeaderRangeStruct.m_byPartID = br.ReadByte();
            m_HeaderRangeStruct.m_nPartNo = br.ReadShort();
            m_HeaderRangeStruct.m_iCurrentMode = br.ReadInt32();

            m_sPartsName = br.ReadString();
            m_sComment = br.ReadString();

            m_ActionDataRangeStruct.m_nScriptID = br.ReadShort();
            m_ActionDataRangeStruct.m_nDummy = br.ReadShort();

            // Runs only after the whole record is loaded, so overrides can derive state from
            // complete data.
            UpdateData();
        }

        protected virtual void UpdateData()
        {

        }

        public override uint GetSize()
        {
            // Sums the same pieces WriteData emits: 8 header bytes (byte, byte, short, int under
            // sequential layout), the aligned lengths of both strings, and 4 action bytes (two
            // shorts).
            return (uint)(base.GetSize() + GetTriggerObjectSize()
                    + Marshal.SizeOf(m_HeaderRangeStruct)
                    + Helper.Get4nAlignedTextLength(m_sPartsName)
                    + Helper.Get4nAlignedTextLength(m_sComment)
                    + Marshal.SizeOf(m_ActionDataRangeStruct));
        }

        public override string GetEntityType()
        {
            return "SCRIPTCOMMAND";
        }

        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            // Passes the literal part ID 54, which matches the header default, together with this
            // part's number.
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 54, m_HeaderRangeStruct.m_nPartNo, false);
        }

        public struct HEADERRANGE_STRUCT
        {
            public byte m_byHeaderSize;
            public byte m_byPartID;	//parts ID(54)
            public short m_nPartNo;		//parts No
            public int m_iCurrentMode;	//reserve

            public HEADERRANGE_STRUCT(bool dummy)
            {
                // Every field must be assigned before this can be passed to Marshal.SizeOf, so a
                // placeholder zero comes before the real size.
                m_byHeaderSize = 0;
                m_byPartID = 54;
                m_nPartNo = 0;
                m_iCurrentMode = 0;
                m_byHeaderSize = (byte)Marshal.SizeOf<HEADERRANGE_STRUCT>(this);
            }
        };

        //------scriptcommand------
        public struct ACTIONDATARANGE_STRUCT
        {
            public short m_nScriptID;	//Script Command ID
            public short m_nDummy;		//ダミーデータ(未使用)

            public ACTIONDATARANGE_STRUCT(bool dummy)
            {
                m_nScriptID = 0;
                m_nDummy = 0;
            }

        };
    }
}
