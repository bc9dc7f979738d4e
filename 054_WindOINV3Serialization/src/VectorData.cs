/*
 * Holds the 24-byte common header of a vector shape: data and shape type, line style, display
 * position and size, a data length, shadow, blink, colours, fill pattern and a layer flag. The
 * bool constructor seeds the starting codes. SetShapeType and GetShapeType translate between the
 * cApplicationDefine shape names and the shape byte. SetLineWidth rounds a float into the width
 * byte, and SetPattern and GetPatternType move an ePattern through the pattern byte. The shape
 * mapping is not symmetric: several names share one byte, so a name read back can differ from the
 * one written.
 */
using System;

using WindOINV3.CDC;

namespace WindOINV3.Serialization
{
    public struct VectorData
    {
        /// <summary>図形データ種別：図形</summary>
        public byte byDataType;
        /// <summary>図形種別</summary>
        public byte byShapeType;
        /// <summary>線種</summary>
        public byte byLineType;
        /// <summary>線幅</summary>	
        public byte byLineWidth;
        /// <summary>レンダリング座標</summary> 
        public short nDisplayPointX;
        /// <summary>レンダリング座標</summary>
        public short nDisplayPointY;
        /// <summary>幅</summary>
        public short nWidth;
        /// <summary>高さ</summary>
        public short nHeight;
        /// <summary>データ長</summary>
        public short nDataSize;
        /// <summary>影付き</summary>
        public byte byShadow;
        /// <summary>点滅の有無</summary>
        public byte byBlink;
        /// <summary>文字色、前景色</summary>
        public byte byFgColor;
        /// <summary>背景色、点滅時の色</summary>
        public byte byBgColor;
        /// <summary>Dummy</summary>
        public byte byDummy1;
        /// <summary>模様</summary> 
        public byte byPattern;
        /// <summary>
        /// Like the three dummy bytes after it, this field has no accessor here, so writers set it
        /// directly.
        /// </summary>
        public byte layerFlg;
        /// <summary>Dummy</summary>
        public byte dummy1;
        /// <summary>Dummy</summary>
        public byte dummy2;
        /// <summary>Dummy</summary>
        public byte dummy3;

        /// <summary>
        /// 固定型長を返す
        /// </summary>
        /// <returns></returns>
        static public uint GetFixedDataSize()
        {
            // Returns 10 regardless of the instance, a separate figure from the 24 that GetSize
            // gives for the whole structure.
            return 10;
        }

        /// <summary>
        /// The bool is ignored; default(VectorData) would leave every field zero, so this
        /// constructor is the path to the non-zero starting codes below.
        /// </summary>
        public VectorData(bool dummy)
        {

            byDataType = 0x02;		        // データ種別は図形(2)
            byShapeType = 0x02;		        // 線で描画
            byLineType = 0x01;		        // 実線
            byLineWidth = 0x01;		        // 1ピクセル
            nDisplayPointX = 0x0001;	    // v_shortデータ長
            nDisplayPointY = 0x0001;	    // v_shortデータ長
            nWidth = 0x0001;		        // 幅
            nHeight = 0x0001;		        // 高さ
            nDataSize = 0;			        // データ長
            byShadow = 0x00;		        // 影無し
            byBlink = 0x00;			        // 点滅無し
            byFgColor = 0x01;		        // 黒
            byBgColor = 0x01;		        // 黒
            byDummy1 = 0x00;
            // byPattern starts at 1, and GetPatternType returns it as the ePattern member with
            // that value.
            byPattern = 0x01;
            // layerFlg and the three dummy bytes all start at 0; they complete the 24 bytes
            // GetSize reports.
            layerFlg = 0x00;
            dummy1 = 0x00;
            dummy2 = 0x00;
            dummy3 = 0x00;

        }


        /// <summary>
        /// Compares shape with each cApplicationDefine name using string ==, which is ordinal and
        /// case-sensitive, and the first match sets the byte. Several names share a code: POLYGON
        /// and POLYLINE give 3; TRIANGLE, DIAMOND, PENTAGON, OCTAGON and HEXAGON give 5; CIRCLE,
        /// ARC and PIE give 6. A name that matches none of them leaves byShapeType as it was, so a
        /// fresh instance stays at 2.
        /// </summary>
        public void SetShapeType(string shape)
        {
            if (shape == cApplicationDefine.LINE)
            {
                this.byShapeType = 0x02;
            }
            else if (shape == cApplicationDefine.POLYGON)
            {
                this.byShapeType = 0x03;
            }
            else if (shape == cApplicationDefine.POLYLINE)
            {
                this.byShapeType = 0x03;
            }
            else if (shape == cApplicationDefine.RECTANGLE)
            {
                this.byShapeType = 0x04;
            }
            else if (shape == cApplicationDefine.TRIANGLE)
            {
                this.byShapeType = 0x05;
            }
            else if (shape == cApplicationDefine.DIAMOND)
            {
                this.byShapeType = 0x05;
            }
            else if (shape == cApplicationDefine.PENTAGON)
            {
                this.byShapeType = 0x05;
            }
            else if (shape == cApplicationDefine.OCTAGON)
            {
                this.byShapeType = 0x05;
            }
            else if (shape == cApplicationDefine.HEXAGON)
            {
                this.byShapeType = 0x05;
            }
            else if (shape == cApplicationDefine.CIRCLE)
            {
                // CIRCLE, ARC and PIE all map to 6 here, while the Ellipse, Arc and Pie structs
                // start their own byType at 0x01, 0x02 and 0x03.
                this.byShapeType = 0x06;
            }
            else if (shape == cApplicationDefine.ARC)
            {
                this.byShapeType = 0x06;
            }
            else if (shape == cApplicationDefine.PIE)
            {
                this.byShapeType = 0x06;
            }
            else if (shape == cApplicationDefine.FILL)
            {
                // FILL is the only name mapped to 7, so like LINE and RECTANGLE it reads back
                // unchanged; among the shared codes, only POLYLINE, TRIANGLE and CIRCLE survive a
                // round trip.
                this.byShapeType = 0x07;
            }
            else
            {
                /*Do Nothing*/
            }
        }
        /// <summary>
        /// Reverses SetShapeType by returning one representative name per code: 3 reads back as
        /// POLYLINE, 5 as TRIANGLE and 6 as CIRCLE. For example,
        /// SetShapeType(cApplicationDefine.PIE) stores 6, and this method then returns CIRCLE. A
        /// byte outside 2–7, including 0 and 1, yields string.Empty.
        /// </summary>
        public string GetShapeType()
        {
            // string.Empty is the result for any unmatched code, so callers should test for it
            // rather than for null.
            string sResult = string.Empty;

            // Each branch tests exact equality against a distinct code, so the order of the
            // branches does not change the result.
            if (this.byShapeType == 0x02)
            {
                sResult = cApplicationDefine.LINE;
            }
            else if (this.byShapeType == 0x03)
            {
                sResult = cApplicationDefine.POLYLINE;
            }
            else if (this.byShapeType == 0x04)
            {
                sResult = cApplicationDefine.RECTANGLE;
            }
            else if (this.byShapeType == 0x05)
            {
                sResult = cApplicationDefine.TRIANGLE;
            }
            else if (this.byShapeType == 0x06)
            {
                sResult = cApplicationDefine.CIRCLE;
            }
            else if (this.byShapeType == 0x07)
            {
                sResult = cApplicationDefine.FILL;
            }
            else
            {
                /*Do Nothing*/
            }

            return sResult;
        }

        /// <summary>
        /// Convert.ToByte rounds to the nearest whole number with halves going to the even
        /// neighbour, so 1.6 becomes 2, 2.5 becomes 2 and 3.5 becomes 4. A width that rounds below
        /// 0 or above 255, or NaN, throws OverflowException and leaves byLineWidth unchanged.
        /// </summary>
        public void SetLineWidth(float width)
        {
            this.byLineWidth = System.Convert.ToByte(width);
        }

        /// <summary>
        /// Any stored byte that matches no listed ePattern value reads back as that value, the
        /// pattern code SetPattern wrote (0 for none).
        /// </summary>
        public ePattern GetPatternType()
        {
            ePattern patternResult = (ePattern)this.byPattern;
            // Each case label casts a member to byte as a constant, so every listed member must
            // fit in a byte and no two may share a byte value, or the switch will not compile.
            switch (this.byPattern)
            {
                case ((byte)ePattern.E_FORE100):
                    patternResult = ePattern.E_FORE100;
                    break;
                case ((byte)ePattern.COL90):
                    patternResult = ePattern.COL90;
                    break;
                case ((byte)ePattern.LATTICE90):
                    patternResult = ePattern.LATTICE90;
                    break;
                case ((byte)ePattern.DIAGONAL130):
                    patternResult = ePattern.DIAGONAL130;
                    break;
                case ((byte)ePattern.DIAGONAL135):
                    patternResult = ePattern.DIAGONAL135;
                    break;
                case ((byte)ePattern.DIAGONAL_LATTICE):
                    patternResult = ePattern.DIAGONAL_LATTICE;
                    break;
                case ((byte)ePattern.ROW00H):
                    patternResult = ePattern.ROW00H;
                    break;
                case ((byte)ePattern.COL):
                    patternResult = ePattern.COL;
                    break;
                case ((byte)ePattern.LATTICE):
                    patternResult = ePattern.LATTICE;
                    break;
                case ((byte)ePattern.DIAGONAL40):
                    patternResult = ePattern.DIAGONAL40;
                    break;
                case ((byte)ePattern.DIAGONAL45):
                    patternResult = ePattern.DIAGONAL45;
                    break;
                case ((byte)ePattern.DIAGONAL_LATTICE45):
                    patternResult = ePattern.DIAGONAL_LATTICE45;
                    break;
                case ((byte)ePattern.SELECTED):
                    patternResult = ePattern.SELECTED;
                    break;
                case ((byte)ePattern.SELECTED_VERTEX):
                    patternResult = ePattern.SELECTED_VERTEX;
                    break;
                case ((byte)ePattern.SELECTED_HIGHLIGHT):
                    patternResult = ePattern.SELECTED_HIGHLIGHT;
                    break;
                case ((byte)ePattern.EDITING):
                    patternResult = ePattern.EDITING;
                    break;
                case ((byte)ePattern.EDITING_VERTEX):
                    patternResult = ePattern.EDITING_VERTEX;
                    break;
                case ((byte)ePattern.EDITING_HIGHLIGHT):
                    patternResult = ePattern.EDITING_HIGHLIGHT;
                    break;
                case ((byte)ePattern.CONTROL):
                    patternResult = ePattern.CONTROL;
                    break;
                case ((byte)ePattern.CONTROL_VERTEX):
                    patternResult = ePattern.CONTROL_VERTEX;
                    break;
                case ((byte)ePattern.CONTROL_HIGHLIGHT):
                    patternResult = ePattern.CONTROL_HIGHLIGHT;
                    break;
                case ((byte)ePattern.SELECTING_INDICATOR):
                    patternResult = ePattern.SELECTING_INDICATOR;
                    break;
                case ((byte)ePattern.SELECTING_INDICATOR_FRAME):
                    patternResult = ePattern.SELECTING_INDICATOR_FRAME;
                    break;
                case ((byte)ePattern.EDITING_INDICATOR):
                    patternResult = ePattern.EDITING_INDICATOR;
                    break;
                case ((byte)ePattern.EDITING_INDICATOR_FRAME):
                    patternResult = ePattern.EDITING_INDICATOR_FRAME;
                    break;
                default:
                    break;
            }

            // Whichever branch runs, the result equals (ePattern)byPattern, because each case
            // assigns the member whose byte value it matched.
            return patternResult;
        }
        /// <summary>
        /// Values outside the listed cases are written as their own code. This matches the fallback
        /// in GetPatternType, so such a pattern reads back as itself.
        /// </summary>
        public void SetPattern(ePattern pattern)
        {
            // The labels are enum constants, so duplicate member values would not compile; each
            // listed case stores the member's own value as a byte.
            switch (pattern)
            {
                case ePattern.E_FORE100:
                    this.byPattern = (byte)ePattern.E_FORE100;
                    break;
                case ePattern.COL90:
                    this.byPattern = (byte)ePattern.COL90;
                    break;
                case ePattern.LATTICE90:
                    this.byPattern = (byte)ePattern.LATTICE90;
                    break;
                case ePattern.DIAGONAL130:
                    this.byPattern = (byte)ePattern.DIAGONAL130;
                    break;
                case ePattern.DIAGONAL135:
                    this.byPattern = (byte)ePattern.DIAGONAL135;
                    break;
                case ePattern.DIAGONAL_LATTICE:
                    this.byPattern = (byte)ePattern.DIAGONAL_LATTICE;
                    break;
                case ePattern.ROW00H:
                    this.byPattern = (byte)ePattern.ROW00H;
                    break;
                case ePattern.COL:
                    this.byPattern = (byte)ePattern.COL;
                    break;
                case ePattern.LATTICE:
                    this.byPattern = (byte)ePattern.LATTICE;
                    break;
                case ePattern.DIAGONAL40:
                    this.byPattern = (byte)ePattern.DIAGONAL40;
                    break;
                case ePattern.DIAGONAL45:
                    this.byPattern = (byte)ePattern.DIAGONAL45;
                    break;
                case ePattern.DIAGONAL_LATTICE45:
                    this.byPattern = (byte)ePattern.DIAGONAL_LATTICE45;
                    break;
                case ePattern.SELECTED:
                    this.byPattern = (byte)ePattern.SELECTED;
                    break;
                case ePattern.SELECTED_VERTEX:
                    this.byPattern = (byte)ePattern.SELECTED_VERTEX;
                    break;
                case ePattern.SELECTED_HIGHLIGHT:
                    this.byPattern = (byte)ePattern.SELECTED_HIGHLIGHT;
                    break;
                case ePattern.EDITING:
                    this.byPattern = (byte)ePattern.EDITING;
                    break;
                case ePattern.EDITING_VERTEX:
                    this.byPattern = (byte)ePattern.EDITING_VERTEX;
                    break;
                case ePattern.EDITING_HIGHLIGHT:
                    this.byPattern = (byte)ePattern.EDITING_HIGHLIGHT;
                    break;
                case ePattern.CONTROL:
                    this.byPattern = (byte)ePattern.CONTROL;
                    break;
                case ePattern.CONTROL_VERTEX:
                    this.byPattern = (byte)ePattern.CONTROL_VERTEX;
                    break;
                case ePattern.CONTROL_HIGHLIGHT:
                    this.byPattern = (byte)ePattern.CONTROL_HIGHLIGHT;
                    break;
                case ePattern.SELECTING_INDICATOR:
                    this.byPattern = (byte)ePattern.SELECTING_INDICATOR;
                    break;
                case ePattern.SELECTING_INDICATOR_FRAME:
                    this.byPattern = (byte)ePattern.SELECTING_INDICATOR_FRAME;
                    break;
                case ePattern.EDITING_INDICATOR:
                    this.byPattern = (byte)ePattern.EDITING_INDICATOR;
                    break;
                case ePattern.EDITING_INDICATOR_FRAME:
                    this.byPattern = (byte)ePattern.EDITING_INDICATOR_FRAME;
                    break;
                default:
                    // This cast is not a constant, so if ePattern allows values outside 0–255, the
                    // default unchecked cast keeps only the low byte: 0x105 would be stored as
                    // 0x05, and -1 as 0xFF.
                    this.byPattern = (byte)pattern;
                    break;
            }
        }
        /// <summary>
        /// The 24 is the sum of the fields in declaration order: 4 type and style bytes, 5 shorts
        /// (10 bytes), 6 attribute bytes, then layerFlg and 3 dummy bytes. It is kept by hand and
        /// must change with them.
        /// </summary>
        static public uint GetSize()
        {
            return 24;
        }
    }
}
