/*
 * Serializes a print command part in this order: the inherited data, the trigger data, an 8-byte
 * header, the name and comment text, and an 8-byte action range of print settings. ReadData reads
 * the same fields in the same order, GetSize adds up the same pieces, and SetPartsLinkData
 * registers the part under ID 72.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindLDR.Globals;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class PrintCommandSOBase : PDContact2SOBase
    {
        /// <summary>
        /// Header Information
        /// Size : 8Byte
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public Byte byHeaderSize;                                   /* ヘッダ長 */
            public Byte byPartID;                                       /* パーツID */
            public Int16 nPartNo;                                       /* パーツNO */
            public Int32 iCurrentMode;                                  /* モードデータ */

            public HEADERRANGE_STRUCT(bool dummy)
            {
                byHeaderSize = 0;
                // Default part ID, the same 72 that SetPartsLinkData passes no matter what
                // ReadData loads into this field.
                byPartID = 72;
                nPartNo = 0;
                iCurrentMode = 0;

                // Computed after all fields are set; the sequential layout gives 1+1+2+4 = 8.
                byHeaderSize = (byte)Marshal.SizeOf(this);
            }
        }

        /// <summary>
        /// Display Setting
        /// Size : 8 Byte
        /// </summary>
        public struct ACTIONDATARANGE_STRUCT
        {
            public Byte byPrintType;                                    /* 印刷実行タイプ */
            public Byte byDate;                                         /* 年月日時分秒 */
            public Int16 iDummy;                                        /* ダミー */
            public Byte byPrintDevice;                                  /* 印刷ﾃﾞﾊﾞｲｽ番号 */
            public Byte byDummy1;
            public Byte byDummy2;
            public Byte byDummy3;

            public ACTIONDATARANGE_STRUCT(bool dummy)
            {
                byPrintType = 0;
                byDate = 0;
                iDummy = 0;
                byPrintDevice = 0;
                byDummy1 = 0;   
                byDummy2 = 0;
                byDummy3 = 0;
            }
        }

        protected HEADERRANGE_STRUCT HeaderRangeStruct;                 /* ヘッダレンジデータ */
        protected ACTIONDATARANGE_STRUCT ActionDataRangeStruct;         /* アクションレンジデータ */

        public PrintCommandSOBase()
        {
            InitializeMemberVariables();
        }

        private void InitializeMemberVariables()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;

            HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            ActionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            // The inherited data and trigger data come before this part's header; ReadData keeps
            // the same order.
            base.WriteData(bw);

            WriteTriggerData(ref bw);

            //Header Range Data
            bw.WriteByte(HeaderRangeStruct.byHeaderSize);
            bw.WriteByte(HeaderRangeStruct.byPartID);
            bw.WriteShort(HeaderRangeStruct.nPartNo);
            bw.WriteInt(HeaderRangeStruct.iCurrentMode);

            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);

            //GSetting Data
            bw.WriteByte(ActionDataRangeStruct.byPrintType);
            bw.WriteByte(ActionDataRangeStruct.byDate);
            bw.WriteShort(ActionDataRangeStruct.iDummy);
            bw.WriteByte(ActionDataRangeStruct.byPrintDevice);
            bw.WriteByte(ActionDataRangeStruct.byDummy1);
            bw.WriteByte(ActionDataRangeStruct.byDummy2);
            bw.WriteByte(ActionDataRangeStruct.byDummy3);
        }
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);

            base.ReadTriggerData(ref rw);
            
            //Header Range Data
            HeaderRangeStruct.byHeaderSize = rw.ReadByte();
            HeaderRangeStruct.byPartID = rw.ReadByte();
            HeaderRangeStruct.nPartNo = rw.ReadShort();
            HeaderRangeStruct.iCurrentMode = rw.ReadInt32();

            m_sPartsName = rw.ReadString();
            m_sComment = rw.ReadString();

            //Action Data
            ActionDataRangeStruct.byPrintType = rw.ReadByte();
            ActionDataRangeStruct.byDate = rw.ReadByte();
            ActionDataRangeStruct.iDummy = rw.ReadShort();
            ActionDataRangeStruct.byPrintDevice = rw.ReadByte();
            ActionDataRangeStruct.byDummy1 = rw.ReadByte();
            ActionDataRangeStruct.byDummy2 = rw.ReadByte();
            ActionDataRangeStruct.byDummy3 = rw.ReadByte();
        }

        public override UInt32 GetSize()
        {
            // Same order as WriteData. For example, with name and comment text sizes n and c, the
            // part adds trigger + 8 + n + c + 8 to the inherited size.
            return base.GetSize() +
                (UInt32)GetTriggerObjectSize() + //Trigger Object
                GetHeadRangeSize() +
                (UInt32)Marshal.SizeOf(ActionDataRangeStruct);
            
        }

        /// <summary>
        /// The header struct plus the aligned text sizes of the name and comment, since both
        /// strings follow the header in the stream.
        /// </summary>
        private UInt32 GetHeadRangeSize()
        {
            UInt32 size;
            size = (UInt32)Marshal.SizeOf(HeaderRangeStruct) +
                (UInt32)Helper.Get4nAlignedTextLength(m_sPartsName, null) +
                (UInt32)Helper.Get4nAlignedTextLength(m_sComment, null);

            return size;
        }

        public override string GetEntityType()
        {
            return "PRINTCOMMAND";
        }

        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            // Uses the literal part ID 72 instead of HeaderRangeStruct.byPartID, so a different
            // stored ID does not change the link entry.
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 72,
                                HeaderRangeStruct.nPartNo, false);
        }
    }
}
