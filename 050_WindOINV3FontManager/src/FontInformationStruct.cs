/*
 * Holds the management table record that FontFile fills and writes after the font data, plus the
 * bit position of each font in the font-information mask and the per-glyph byte lengths of bitmap
 * fonts.
 */
using WindOINV3.CDC;

namespace WindOINV3.FontManager
{
    public struct MANAGEMENT_TABLE
    {
        public byte[] m_Reserved;           // 未来増設領域【144バイト】
        public uint m_dwReserved;           // 未使用領域
        /// <summary>
        /// Elements are ulong, but FontFile writes only 4 bytes of each.
        /// </summary>
        public ulong[] m_dwPointerArray;        // フォント領域の先頭アドレス
        public ulong[] dictionaryArray;       // 辞書領域の先頭アドレス
        public uint m_dwSignature;          // 特定コード
        public uint m_dwFontDataBytes;      // フォントデータ領域のバイト数
        public uint m_dwSumData;            // データ領域とその他管理領域のXOR値

        /// <summary>
        /// Fills the reserved areas with 0xFF, the same value used for the image padding, and
        /// leaves the pointers at zero until FontFile sets them.
        /// </summary>
        public MANAGEMENT_TABLE(eOIType oITpye)
        {
            m_Reserved = new byte[144];
            for (int i = 0; i < m_Reserved.Length; i++)
            {
                m_Reserved[i] = 0xFF;
            }
            m_dwReserved = 0xFFFFFFFF;

            m_dwFontDataBytes = 0;
            // 18 font slots indexed by the FONT_BIT_* constants and 5 dictionary slots.
            m_dwPointerArray = new ulong[18];
            dictionaryArray = new ulong[5];
            m_dwSignature = 0x12345678;

            m_dwSumData = 0;

        }
    }
    public class Constants
    {
        public const int FONT_BIT_TAIWANESE = 0;
        public const int FONT_BIT_KOREAN = 1;
        public const int FONT_BIT_CHINESE = 2;
        public const int FONT_BIT_JAPANESE_STANDARD_2 = 3;
        public const int FONT_BIT_JAPANESE_STANDARD_1 = 4;//日本語標準２になるJP１が標準になる
        public const int FONT_BIT_EUROPE_16_32 = 5;
        public const int FONT_BIT_EUROPE_24_48 = 6;
        public const int FONT_BIT_EUROPE_32_64 = 7;
        public const int FONT_BIT_CENTRAL_EUROPE_8_8 = 8;
        public const int FONT_BIT_CENTRAL_EUROPE_8_16 = 9;
        public const int FONT_BIT_BALTIC_8_8 = 10;
        public const int FONT_BIT_BALTIC_8_16 = 11;
        public const int FONT_BIT_CYRILLIC_8_8 = 12;
        public const int FONT_BIT_CYRILLIC_8_16 = 13;
        /// <summary>
        /// Besides marking its own bit, this index is where FontFile writes an extra reserved word
        /// right after the pointer in the table.
        /// </summary>
        public const int FONT_BIT_DEFAULT_JAPANESE = 14;
        public const int FONT_BIT_STROKE = 15;//STROKE
        public const int FONT_BIT_OUTLINE = 16;//OUTLINE
        public const int FONT_BIT_7_SEGMENT = 17;//7SEG

        /// <summary>
        /// Each length is width times height divided by 8, at one bit per pixel; for example, 24x48
        /// gives 1152 / 8 = 144.
        /// </summary>
        public const int ByteLength8x8Font = 8;
        public const int ByteLength8x16Font = 16;
        public const int ByteLength16x32Font = 64;
        public const int ByteLength24x48Font = 144;
        public const int ByteLength16x16Font = 32;
        public const int ByteLength32x64Font = 256;
        public const int ByteLength32x32Font = 128;
    }
}
