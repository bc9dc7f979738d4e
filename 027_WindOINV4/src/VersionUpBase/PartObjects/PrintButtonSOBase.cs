/*
 * Adds a print-button section after PDButtonSOBaseV180's serialized data: an 8-byte header, a
 * parts-name string, a second string that is always written empty, and an 8-byte block of print
 * settings. ReadData consumes the same sequence after the base read and discards the second
 * string. GetSize adds the header size, the aligned lengths of both strings from
 * Helper.Get4nAlignedTextLength, and the settings block size to the base size. The header's
 * default part ID, 72, is also the ID passed in SetPartsLinkData.
 */
namespace WindOINV4.VersionUpBase.PartObjects
{
    using System;
    using System.Runtime.InteropServices;
    using WindOINV3.Common.HelperClasses;
    using WindOINV3.CDC;

    public class PrintButtonSOBase : PDButtonSOBaseV180
    {
        protected HEADERRANGE_STRUCT HeaderRangeStruct;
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
                // A struct constructor must assign every field before this can be passed to
                // Marshal.SizeOf, hence the earlier zero. The result is 1+1+2+4 = 8 bytes with no
                // padding.
                this.HeaderSize = (byte)Marshal.SizeOf(this);
            }
        }

        /// <summary>
        /// The marshalled size is 8 bytes: two bytes, a short at offset 2 on its natural boundary,
        /// then four bytes, so no padding is added. The constructor's bool parameter is not read.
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

        public PrintButtonSOBase()
        {
            this.InitializeMemberVariables();
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            // The base record is written first, so this section follows its bytes, and ReadData
            // must call the base read first as well.
            base.WriteData(bw);

            // Header fields are written one by one in declaration order, matching the 8 bytes that
            // GetHeadRangeSize counts through Marshal.SizeOf.
            bw.WriteByte(this.HeaderRangeStruct.HeaderSize);
            bw.WriteByte(this.HeaderRangeStruct.PartID);
            bw.WriteShort(this.HeaderRangeStruct.PartNo);
            bw.WriteInt(this.HeaderRangeStruct.CurrentMode);

            bw.WriteString(this.m_sPartsNameForPartsData2);

            // The second string is always empty on write, and GetHeadRangeSize counts an empty
            // string's aligned length for it.
            String sCIPSourceVar = string.Empty;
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
            // Read only to move past the second string; the value is dropped.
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
            // The total is the base size, plus header and both aligned string lengths, plus the
            // 8-byte settings block; it has to track what WriteData emits.
            return base.GetSize() + GetHeadRangeSize() + (uint)Marshal.SizeOf(this.ActionDataRangeStruct);
        }

        private uint GetHeadRangeSize()
        {
            string sCIPSourceVar = string.Empty;
            int iSourceLength = 0;

            iSourceLength += Helper.Get4nAlignedTextLength
                (this.m_sPartsNameForPartsData2, null);
    

            // The 8-byte header plus the aligned lengths of the parts name and of an empty string.
            return (uint)((Marshal.SizeOf(this.HeaderRangeStruct)) +
                          (iSourceLength) +
                          (Helper.Get4nAlignedTextLength(sCIPSourceVar, null)));
        }

        private void InitializeMemberVariables()
        {
            // Only the base name and comment are cleared; m_sPartsNameForPartsData2 is not set
            // here.
            this.m_sPartsName = string.Empty;
            this.m_sComment = string.Empty;

            this.HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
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

            // The part ID is passed as the literal 72 rather than read from the header, while the
            // part number comes from the header.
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
            // The Int16 argument widens to the header's int field without loss.
            this.HeaderRangeStruct.CurrentMode = currentMode;
        }
    }
}
