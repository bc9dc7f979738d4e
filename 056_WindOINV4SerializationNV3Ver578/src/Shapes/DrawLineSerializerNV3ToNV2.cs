/*
 * Serializes straight-line data as the shared vector header followed by two end points, read from
 * the inherited vectorData and line fields, which must be populated beforehand. ReadLayerData does
 * nothing here, so reading skips that step without consuming bytes. GetSize subtracts 4 from the
 * base class's result.
 */
using WindOINV4.VersionUpBase.Shapes;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.SerializationNV3Ver578.Shapes
{
    /// <summary>
    /// 直線描画設定のシリアライザ
    /// </summary>
    public class DrawLineSerializerNV3ToNV2 : WindOINV4.VersionUpBase.Shapes.DrawLineSerializerBase
    {
        #region コンストラクタ
        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public DrawLineSerializerNV3ToNV2()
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
            // ベクタデータ
            // データ種別
            bw.WriteByte(vectorData.DataType);
            // 図形種別
            bw.WriteByte(vectorData.ShapeType);
            // 線種
            bw.WriteByte(vectorData.LineType);
            // 線太さ
            bw.WriteByte(vectorData.LineWidth);
            // 表示位置X
            bw.WriteShort(vectorData.DisplayPointX);
            // 表示位置Y
            bw.WriteShort(vectorData.DisplayPointY);
            // 横幅
            bw.WriteShort(vectorData.Width);
            // 高さ
            bw.WriteShort(vectorData.Height);
            // データサイズ
            bw.WriteShort(vectorData.DataSize);
            // 影付き指定
            bw.WriteByte(vectorData.Shadow);
            // 点滅指定
            bw.WriteByte(vectorData.Blink);
            // 表示色
            bw.WriteByte(vectorData.FgColor);
            // 背景色
            bw.WriteByte(vectorData.BgColor);
            // ダミー領域１
            bw.WriteByte(vectorData.Dummy1);
            // パターン
            bw.WriteByte(vectorData.Pattern);

            // 図形データ
            bw.WriteShort(line.Point1X);
            // The points are written X then Y, first point before second. If WriteByte writes one
            // byte and WriteShort two, Point1 lands at offsets 20–23 after the 20-byte header.
            bw.WriteShort(line.Point1Y);
            // The second point follows at offsets 24–27, giving a 28-byte record. Swapping the two
            // points would exchange the line's start and end for whatever reads the record.
            bw.WriteShort(line.Point2X);
            bw.WriteShort(line.Point2Y);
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
