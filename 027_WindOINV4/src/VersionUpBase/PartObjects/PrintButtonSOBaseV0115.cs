/*
 * Appends the print-button section to the record produced by PDButtonSOBaseV0115: an 8-byte
 * header, the parts name, a second string written empty, and an 8-byte print-settings block.
 * ReadData mirrors WriteData after the base read and drops the second string. GetSize totals the
 * base size, the header, both aligned string lengths and the settings block. The header field is
 * typed as PrintButtonSOBase.HEADERRANGE_STRUCT, so its defaults, including part ID 72, come from
 * that struct.
 */
namespace WindOINV4.VersionUpBase.PartObjects
{
    using System;
    using System.Runtime.InteropServices;
    using WindOINV3.Common.HelperClasses;
    using WindOINV3.CDC;
    using WindOINV4.NV4Converter.Base.PartObjects;

    public class PrintButtonSOBaseV0115 : PDButtonSOBaseV0115
    {
        /// <summary>
        /// Typed as PrintButtonSOBase's header struct, whose constructor sets part ID 72 and a
        /// HeaderSize of 8.
        /// </summary>
        protected PrintButtonSOBase.HEADERRANGE_STRUCT HeaderRangeStruct;
        protected ACTIONDATARANGE_STRUCT ActionDataRangeStruct;

        public struct HEADERRANGE_STRUCT
        {
            public byte HeaderSize;       // ヘッダサイズｂｙｔｅ数
            public byte PartID;           // 部品ＩＤ
            public short PartNo;          // 部品番号
            public int CurrentMode;      // 現在のモード

            public HEADERRANGE_STRUCT(bool dummy)
            {
                this.HeaderSize = 0;
                this.PartID = 72;
                this.PartNo = 0;
                this.CurrentMode = 0;
                // All fields are assigned first because a struct constructor cannot pass this to
                // Marshal.SizeOf before then; 1+1+2+4 gives 8.
                this.HeaderSize = (byte)Marshal.SizeOf(this);
            }
        }

        /// <summary>
        /// Two bytes, a short at offset 2 and four bytes marshal to 8 bytes without padding; the
        /// bool parameter is not read.
        /// </summary>
        public struct ACTIONDATARANGE_STRUCT
        {
            public byte PrintType;       // 印字ボタン（印字対象種類）
            public byte Date;            // 時計系データ
            public short Dummy;           // ダミー
            public byte PrintDevice;     // 印字装置
            public byte Dummy1;          // WORD調整用ダミー
            public byte Dummy2;          // DWORD調整用ダミー
            public byte Dummy3;          // DWORD調整用ダミー

            public ACTIONDATARANGE_STRUCT(bool dummy)
            {
                this.PrintType = 0;
                this.Date = 0;
                this.Dummy = 0;
                this.PrintDevice = 0;
                this.Dummy1 = 0;
                this.Dummy2 = 0;
                this.Dummy3 = 0;
            }
        }

        public PrintButtonSOBaseV0115()
        {
            this.InitializeMemberVariables();
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            // Base data is written first; ReadData reads the base part in the same position before
            // this section.
            base.WriteData(bw);

            // Header fields in declaration order, the 8 bytes that GetHeadRangeSize counts.
            bw.WriteByte(this.HeaderRangeStruct.HeaderSize);
            bw.WriteByte(this.HeaderRangeStruct.PartID);
            bw.WriteShort(this.HeaderRangeStruct.PartNo);
            bw.WriteInt(this.HeaderRangeStruct.CurrentMode);

            bw.WriteString(this.m_sPartsNameForPartsData2);

            String sCIPSourceVar = string.Empty;
            // Always an empty string on write, matching the empty local that GetHeadRangeSize
            // measures.
            bw.WriteString(sCIPSourceVar);

            bw.WriteByte(this.ActionDataRangeStruct.PrintType);
            bw.WriteByte(this.ActionDataRangeStruct.Date);
            bw.WriteShort(this.ActionDataRangeStruct.Dummy);
            bw.WriteByte(this.ActionDataRangeStruct.PrintDevice);
            bw.WriteByte(this.ActionDataRangeStruct.Dummy1);
            bw.WriteByte(this.ActionDataRangeStruct.Dummy2);
            bw.WriteByte(this.ActionDataRangeStruct.Dummy3);
        }

        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);

            this.HeaderRangeStruct.HeaderSize = rw.ReadByte();
            this.HeaderRangeStruct.PartID = rw.ReadByte();
            this.HeaderRangeStruct.PartNo = rw.ReadShort();
            this.HeaderRangeStruct.CurrentMode = rw.ReadInt32();

            String sCIPSourceVar;
            sCIPSourceVar = string.Empty;
            this.m_sPartsNameForPartsData2 = rw.ReadString();
            // Read only to step past the second string; its content is not kept.
            sCIPSourceVar = rw.ReadString();

            this.ActionDataRangeStruct.PrintType = rw.ReadByte();
            this.ActionDataRangeStruct.Date = rw.ReadByte();
            this.ActionDataRangeStruct.Dummy = rw.ReadShort();
            this.ActionDataRangeStruct.PrintDevice = rw.ReadByte();
            this.ActionDataRangeStruct.Dummy1 = rw.ReadByte();
            this.ActionDataRangeStruct.Dummy2 = rw.ReadByte();
            this.ActionDataRangeStruct.Dummy3 = rw.ReadByte();
        }

        public override uint GetSize()
        {
            // Must match WriteData's output: base size, header with both aligned strings, then the
            // 8-byte settings block.
            return base.GetSize() + GetHeadRangeSize() + (uint)Marshal.SizeOf(this.ActionDataRangeStruct);
        }

        private uint GetHeadRangeSize()
        {
            string sCIPSourceVar = string.Empty;
            int iSourceLength = 0;

            iSourceLength += Helper.Get4nAlignedTextLength
                (this.m_sPartsNameForPartsData2, null);
    

            // 8-byte header plus the aligned lengths of the parts name and of an empty string.
            return (uint)((Marshal.SizeOf(this.HeaderRangeStruct)) +
                          (iSourceLength) +
                          (Helper.Get4nAlignedTextLength(sCIPSourceVar, null)));
        }

        private void InitializeMemberVariables()
        {
            // Only the base name and comment are cleared; m_sPartsNameForPartsData2 is not
            // touched.
            this.m_sPartsName = string.Empty;
            this.m_sComment = string.Empty;

            this.HeaderRangeStruct = new PrintButtonSOBase.HEADERRANGE_STRUCT(true);
            this.ActionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
        }

        public override String GetEntityType()
        {
            return "PRINTBUTTON";
        }

        /// <summary>システムで使用する部品リンク情報の設定
        /// </summary>
        /// <param name="partsLinkData">設定するリンク情報
        /// </param>
        /// <param name="partsDataPtr">部品データポインタ
        /// </param>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {

            // Part ID 72 is passed as a literal; the part number comes from the header.
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr,
                72,
                this.HeaderRangeStruct.PartNo);
        }

        /// <summary>
        /// 現在のモードの設定
        /// </summary>
        /// <param name="currentMode">モードを識別する値</param>
        public override void SetCurrentMode(Int16 currentMode)
        {
            // Int16 widens into the header's int CurrentMode without loss.
            this.HeaderRangeStruct.CurrentMode = currentMode;
        }
    }
}
