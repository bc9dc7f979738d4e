using WindOINV4.VersionUpBase.Shapes;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.SerializationNV3Ver578.Shapes
{
    /// <summary>
    /// ビットマップ描画設定のシリアライザ
    /// </summary>
    public class DrawPictureSerializerNV3ToNV2 : WindOINV4.VersionUpBase.Shapes.DrawPictureSerializerBase
    {
        #region コンストラクタ
        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public DrawPictureSerializerNV3ToNV2()
        {
        }
        #endregion

        #region 図形データ読み込み処理
        /// <summary>
        ///     レイヤ数、隠しパーツ使用フラグ、追加予備データ１を読み込みます
        /// </summary>
        /// <param name="br">バイナリリーダ</param>
        protected override void ReadLayerData(BinaryReaderEx br)
        {
            // NV3の場合は未使用データなので何も読み込まない
        }
        #endregion

        #region 図形データ書き込み処理
        /// <summary>
        ///     データを書き込みます
        /// </summary>
        /// <param name="bw">バイナリライタ</param>
        public override void WriteData(BinaryWriterEx bw)
        {
            // 図形データ
            // 図形種別
            bw.WriteByte(m_BitmapStruct.DataType);
            // 点滅
            bw.WriteByte(m_BitmapStruct.Blink);
            // ビットマップNo
            bw.WriteShort(m_BitmapStruct.PictureNo);
            // 表示位置X
            bw.WriteShort(m_ActionDataRangeStruct.DisplyPtX);
            // 表示位置Y
            bw.WriteShort(m_ActionDataRangeStruct.DisplyPtY);
            // 横幅
            bw.WriteShort(m_ActionDataRangeStruct.Width);
            // 高さ
            bw.WriteShort(m_ActionDataRangeStruct.Height);
        }
        #endregion

        #region データサイズ取得処理
        /// <summary>
        ///     先頭データのサイズを取得します
        /// </summary>
        /// <returns>クラスで定義されているデータ格納領域のバイト数</returns>
        public override uint GetSize()
        {
            // 部品レイヤ登録処理に使用する場合は、以下の呼び出し元で減算する
            // タグマネージャ⇒周辺装置/シーケンサユーザフレーム特殊処理

            return base.GetSize() - 4;
        }

        #endregion
    }
}
