/*
 * Serializes polyline data as the shared vector header followed by three leading fields and a
 * variable-length list of points, all taken from inherited fields that must be set before
 * WriteData. ReadLayerData is overridden to consume nothing, and GetSize returns the base class's
 * size minus 4. Unlike the fixed shape writers, the record length here grows with the number of
 * points.
 */
using WindOINV4.VersionUpBase.Shapes;
using WindOINV3.Common.HelperClasses;
using System;

namespace WindOINV4.SerializationNV3Ver578.Shapes
{
    /// <summary>
    /// 折れ線描画設定のシリアライザ
    /// </summary>
    public class DrawPolylineSerializerNV3ToNV2 : WindOINV4.VersionUpBase.Shapes.DrawPolylineSerializerBase
    {
        #region コンストラクタ
        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public DrawPolylineSerializerNV3ToNV2()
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

            // データ本体
            bw.Write(type);

            // type, dummy1 and dummy2 go through the plain Write overload, so their width follows
            // each field's declared type rather than a fixed byte or short call. Changing a
            // field's type changes the record layout.
            bw.Write(dummy1);

            bw.Write(dummy2);

            // Each point becomes an X then Y pair in list order. If polyPoint is empty, nothing
            // follows the leading fields. With two bytes per short, each point adds 4 bytes, so 3
            // points add 12.
            foreach (var d in polyPoint)
            {
                // Convert.ToInt16 throws OverflowException for values outside −32768 to 32767. If
                // X is a floating-point value, it is rounded to the nearest integer, with halves
                // going to even, so 2.5 is written as 2.
                bw.WriteShort(Convert.ToInt16(d.X));
                // Y is converted the same way, so a single out-of-range coordinate ends the write
                // partway through the point list.
                bw.WriteShort(Convert.ToInt16(d.Y));
            }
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
