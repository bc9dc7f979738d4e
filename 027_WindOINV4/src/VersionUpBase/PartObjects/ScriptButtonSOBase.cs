/*
 * Serializes a script-button section after PDButtonSOBaseV180's data: an 8-byte header with
 * default part ID 54, the parts name, a second string that is always written empty, and a 4-byte
 * block holding a script ID and a padding short. ReadData follows the same order after the base
 * read and discards the second string. GetSize sums the base size, the header, the aligned lengths
 * of the name and of an empty string, and the 4-byte block.
 */
namespace WindOINV4.VersionUpBase.PartObjects
{
    using System;
    using System.Runtime.InteropServices;
    using WindOINV3.Common.HelperClasses;
    using WindOINV3.CDC;

    public class ScriptButtonSOBase : PDButtonSOBaseV180
    {
        private HEADERRANGE_STRUCT m_HeaderRangeStruct;

        //カーソル移動型スクリプトボタン用の構造体
        public struct HEADERRANGE_STRUCT
        {
            public byte HeaderSize;       // ヘッダサイズｂｙｔｅ数
            public byte PartID;           // 部品ＩＤ
            public short PartNo;          // 部品番号
            public int CurrentMode;      // 現在のモード

            public HEADERRANGE_STRUCT(bool dummy)
            {
                this.HeaderSize = 0;
                this.PartID = 54;
                this.PartNo = 0;
                this.CurrentMode = 0;
                // All fields must be assigned before this can be passed to Marshal.SizeOf in a
                // struct constructor, hence the earlier zero; 1+1+2+4 gives a HeaderSize of 8.
                this.HeaderSize = (byte)Marshal.SizeOf(this);
            }
        }

        /// <summary>
        /// Two Int16 fields, so the block marshals to 4 bytes.
        /// </summary>
        private ACTIONDATARANGE_STRUCT m_ActionDataRangeStruct;

        //カーソル移動型スクリプトボタン用の構造体
        public struct ACTIONDATARANGE_STRUCT
        {
            public Int16 ScriptID;				// スクリプトID
            public Int16 Dummy1;				// ダミー

            public ACTIONDATARANGE_STRUCT(bool dummy)
            {
                this.ScriptID = 0;
                this.Dummy1 = 0;
            }
        }

        public ScriptButtonSOBase()
        {
            this.m_sPartsName = string.Empty;
            this.m_sComment = string.Empty;

            this.m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);

            this.m_ActionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            // The base record is written first, and ReadData reads it first, so this section's
            // offsets depend on the base size.
            base.WriteData(bw);

            bw.WriteByte(this.m_HeaderRangeStruct.HeaderSize);
            bw.WriteByte(this.m_HeaderRangeStruct.PartID);
            bw.WriteShort(this.m_HeaderRangeStruct.PartNo);
            bw.WriteInt(this.m_HeaderRangeStruct.CurrentMode);

            bw.WriteString(this.m_sPartsNameForPartsData2);

            String sCIPSourceVar = string.Empty;
            // The second string is always written empty; GetSize counts String.Empty in its place.
            bw.WriteString(sCIPSourceVar);

            bw.WriteShort(this.m_ActionDataRangeStruct.ScriptID);
            bw.WriteShort(this.m_ActionDataRangeStruct.Dummy1);
        }

        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br);

            this.m_HeaderRangeStruct.HeaderSize = br.ReadByte();
            this.m_HeaderRangeStruct.PartID = br.ReadByte();
            this.m_HeaderRangeStruct.PartNo = br.ReadShort();
            this.m_HeaderRangeStruct.CurrentMode = br.ReadInt32();

            String sCIPSourceVar;
            this.m_sPartsNameForPartsData2 = br.ReadString();
            // Read only to advance past the second string; the value is dropped.
            sCIPSourceVar = br.ReadString();

            this.m_ActionDataRangeStruct.ScriptID = br.ReadShort();
            this.m_ActionDataRangeStruct.Dummy1 = br.ReadShort();
        }

        public override uint GetSize()
        {
            // Mirrors WriteData's output: base size, 8-byte header, the two aligned strings, then
            // the 4-byte action block.
            return (uint)(base.GetSize()
                + Marshal.SizeOf(this.m_HeaderRangeStruct)
                + Helper.Get4nAlignedTextLength(this.m_sPartsNameForPartsData2, null)
                + Helper.Get4nAlignedTextLength(String.Empty, null)
                + Marshal.SizeOf(this.m_ActionDataRangeStruct));
        }

        /// <summary>
        /// システムで使用する部品リンク情報の設定
        /// </summary>
        /// <param name="partsLinkData">設定するリンク情報</param>
        /// <param name="partsDataPtr">部品データポインタ</param>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {

            // Part ID 54 is passed as a literal, matching the header default; the part number
            // comes from the header.
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr,
                54,
                this.m_HeaderRangeStruct.PartNo);
        }

        /// <summary>
        /// 現在のモードの設定
        /// </summary>
        /// <param name="currentMode">モードを識別する値</param>
        public override void SetCurrentMode(Int16 currentMode)
        {
            // The Int16 argument widens into the header's int field without loss.
            this.m_HeaderRangeStruct.CurrentMode = currentMode;
        }
    }
}
