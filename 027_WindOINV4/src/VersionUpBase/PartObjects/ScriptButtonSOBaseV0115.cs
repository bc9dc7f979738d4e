/*
 * Serialises a script button part on top of PDButtonSOBaseV0115, appending a fixed header, a parts
 * name, an empty comment and a script ID after the base data. ReadData consumes exactly what
 * WriteData emits, field for field and in the same order, each starting with the base call.
 * GetSize sums the matching sections, with strings taken at their 4-byte aligned length. The
 * header is shared state: SetCurrentMode changes what WriteData writes, and SetPartsLinkData reads
 * its part number.
 */
using System;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV4.NV4Converter.Base.PartObjects;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class ScriptButtonSOBaseV0115 : PDButtonSOBaseV0115
    {
        #region // 内部定数宣言

        #region // ヘッダ部構造体

        /// <summary>
        /// Byte, Byte, Int16, Int32 in sequential layout need no padding, so the struct marshals to
        /// 8 bytes.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public Byte HeaderSize;                // Byte : ヘッダサイズ
            public Byte PartID;                    // Byte : 部品ID
            public Int16 PartNo;                   // Int16 : 部品番号
            public Int32 CurrentMode;              // Int32 : 現使用中のモード番号（-1はマルチモードを扱わない場合）

            // コンストラクタ
            public HEADERRANGE_STRUCT(Boolean dummy)
            {
                HeaderSize = 0;                                                 // Byte : ヘッダサイズ
                PartID = 54;                                                    // Byte : 部品ID
                PartNo = 0;                                                     // Int16 : 部品番号
                CurrentMode = 0;                                                // Int32 : 現使用中のモード番号（-1はマルチモードを扱わない場合）
                // C# requires all fields set before 'this' is used, which is why HeaderSize first
                // gets 0; it ends up as 8 unless ReadData overwrites it from the stream.
                HeaderSize = (Byte)Marshal.SizeOf(this);                        // Byte : ヘッダサイズ
            }
        }
        #endregion

        #region // アクションデータ部構造体

        public struct ACTIONDATARANGE_STRUCT
        {
            public Int16 ScriptID;                  // Int16 : 実行対象スクリプトID① 0：無し
            /// <summary>
            /// Pads the section to 4 bytes, the size GetSize adds for it via Marshal.SizeOf.
            /// </summary>
            public Int16 Dummy1;                    // 半端アドレス対策のためのダミー

            // コンストラクタ
            public ACTIONDATARANGE_STRUCT(Boolean dummy)
            {
                ScriptID = 0;                                                   // Int16 : 実行対象スクリプトID① 0：無し
                Dummy1 = 0;
            }
        }
        #endregion

        #endregion

        #region //内部変数宣言

        private HEADERRANGE_STRUCT m_HeaderRangeStruct;
        private ACTIONDATARANGE_STRUCT m_ActionDataRangeStruct;

        #endregion

        // コンストラクタ
        public ScriptButtonSOBaseV0115()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            // The true argument has no effect beyond choosing these constructors, which fill in
            // the header size and part ID that a default struct would leave at zero.
            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);                 	// ヘッダ部データ
            m_ActionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);          // アクションデータ部
        }

        // SerializeInterface インタフェースメソッド

        /// <summary>
        /// <para>シリアライズデータの書き出し</para>
        /// <para>継承元の処理を呼び出し、続けて自身のデータを書き込む</para>
        /// </summary>
        /// <param name="bw">WindOINV3.Common.HelperClasses.BinaryWriterEx : シリアライズデータの書き出しに使用する WindOINV3.Common.HelperClasses.BinaryWriterEx 型の変数</param>
        public override void WriteData(BinaryWriterEx bw)
        {
            // Base data is written first, so this part's bytes follow the inherited button data;
            // ReadData keeps the same order.
            base.WriteData(bw);

            // ヘッダ部
            bw.WriteByte(m_HeaderRangeStruct.HeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.PartID);
            bw.WriteShort(m_HeaderRangeStruct.PartNo);
            bw.WriteInt(m_HeaderRangeStruct.CurrentMode);

            bw.WriteString(m_sPartsNameForPartsData2);                                                         // 部品名（同じ名称）
            // Always writes an empty comment, which is why GetSize measures string.Empty for this
            // slot.
            bw.WriteString(string.Empty);                                                        // コメント:詳しく説明する

            bw.WriteShort(m_ActionDataRangeStruct.ScriptID);                     // Int16 : 実行対象スクリプトID① 0：無し
            bw.WriteShort(m_ActionDataRangeStruct.Dummy1);                       // Int16 : 半端アドレス対策のためのダミー
        }

        /// <summary>
        /// <para>シリアライズデータの読み出し</para>
        /// <para>継承元の処理を呼び出し、続けて自身のデータを読み込む</para>
        /// </summary>
        /// <param name="br">WindOINV3.Common.HelperClasses.BinaryReaderEx : シリアライズデータの読み出しに使用する WindOINV3.Common.HelperClasses.BinaryReaderEx 型の変数</param>
        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br);

            // ヘッダ部
            m_HeaderRangeStruct.HeaderSize = br.ReadByte();
            m_HeaderRangeStruct.PartID = br.ReadByte();
            m_HeaderRangeStruct.PartNo = br.ReadShort();
            // Must read four bytes to match WriteInt, or every later field is misaligned.
            m_HeaderRangeStruct.CurrentMode = br.ReadInt32();

            m_sPartsNameForPartsData2 = br.ReadString();                                                       // 部品名（同じ名称）
            // The stored comment is skipped rather than kept.
            br.ReadString();                                                     // コメント:詳しく説明する

            m_ActionDataRangeStruct.ScriptID = br.ReadShort();                   // Int16 : 実行対象スクリプトID① 0：無し
            m_ActionDataRangeStruct.Dummy1 = br.ReadShort();                     // Int16 : 半端アドレス対策のためのダミー
        }

        /// <summary>
        /// <para>シリアライズデータのサイズ取得</para>
        /// <para>継承元の処理と自身のデータを合算して返す</para>
        /// <para>文字列についてはブランクを含む４バイト境界のバイト数を使用する</para>
        /// </summary>
        /// <returns>UInt32 : シリアライズデータのサイズ</returns>
        public override UInt32 GetSize()
        {
            // Must stay in step with WriteData: header 8 bytes, parts name and empty comment at
            // aligned length, then 4 bytes of action data.
            return (UInt32)(base.GetSize() +
                Marshal.SizeOf(m_HeaderRangeStruct) +                                                       // ヘッダ部
                WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) +                   // 部品名（ブランクを含む４バイト境界の長さ）
                WindOINV3.CDC.Helper.Get4nAlignedTextLength(string.Empty) +                                // コメント（ブランクを含む４バイト境界の長さ）
                  Marshal.SizeOf(m_ActionDataRangeStruct));                                                // アクションデータ部
        }

        // PDButtonSOBase抽象メソッド

        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            // Uses the same literal 54 as the header's PartID, plus the part number from the
            // header.
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 54, m_HeaderRangeStruct.PartNo);
        }

        public override void SetCurrentMode(Int16 currentMode)
        {
            // Widens the Int16 into the Int32 field; the value is written out only on a later
            // WriteData.
            m_HeaderRangeStruct.CurrentMode = currentMode;
        }
    }
}
