/*
 * Converts a text shape between its binary record and an editor TextComponent. Read and Write walk
 * the same field order: a fixed header, then an extra Windows-font block (bitmap header, bitmap
 * bytes, font metrics) when the font type byte is 16, then the text string, then the face name for
 * Windows fonts. SetData fills the header, the font block, the text encoding and the size field
 * from a component, and GetSize and Write depend on that state. Read fills the same state from a
 * stream, and GetData turns it back into a component. Paired helpers map alignment, style and
 * magnification to their byte codes in both directions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Drawing;

using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.ProjectDB;
using WindOINV3.Data.DataObjects.ShapeComponents;

namespace WindOINV3.Serialization.Shapes
{
    #region inner structure definition
    //Text
	//-----------------------------------------------------------
	//| 1 | DataType (= 3 )                                   |
	//|---|---------------------------------------------------|	 ‐	
	//| 1 | LayerFlg : 表示オブジェクトのNMF内での重ね順        |	 ‐
	//|---|---------------------------------------------------|	 ‐
	//| 2 | Data Size (n) = unit of 4bytes                    |	 ‐
	//|---|---------------------------------------------------|	 ‐
	//| 2 | Display Point 1 x                                 |	 ‐
    //|---|---------------------------------------------------|     ‐
    //| 2 | Display Point 1 y                                 |     ‐
    //|---|---------------------------------------------------|     ‐
	//| 2 | Width                                             |	 ‐
	//|---|---------------------------------------------------|	 ‐
	//| 2 | Height                                            |	 ‐
	//|---|---------------------------------------------------|	 ‐
    //| 2 | Text Point  x                                     |     ‐
    //|---|---------------------------------------------------|     ‐
    //| 2 | Text Point  y                                     |     ‐
    //|---|---------------------------------------------------|     ‐
	//| 1 | Text Color  (色番号) 0-7                          |	 ‐
	//|---|---------------------------------------------------|	 |
	//| 1 | Back Ground  (色番号) 0-7                         |	 	参照一覧****
	//|---|---------------------------------------------------|	 |
	//| 1 | Shadow Color (色番号) 0-7                         |	 ‐
	//|---|---------------------------------------------------|	 ‐
	//| 1 | Font Size    ( x 8bits)                           |	 ‐
	//|---|---------------------------------------------------|	 ‐
	//| 1 | Font Type    (固定 = 0x02)	                    |	 ‐
	//|---|---------------------------------------------------|	 ‐
	//| 1 | Font Style   (標準, 斜体, 太い, 組み合わせ)*****  |	 ‐
	//|---|---------------------------------------------------|	 ‐
	//| 1 | Height Magnification                              |	 ‐
	//|---|---------------------------------------------------|	 ‐
	//| 1 | Width Magnification                               |	 ‐
	//|---|---------------------------------------------------|	 ‐
	//| 1 | Direction (0 横組み, 1 縦組み)                    |	 ‐
	//|---|---------------------------------------------------|	 ‐
	//| 1 | Alligning Text(左寄せ, 中央寄せ, 右寄せ)***       |	 ‐
	//|-------------------------------------------------------|	 ‐
    //| 1 | Rotation (0,90,180,270)                           |     ‐
    //|---|---------------------------------------------------|     ‐
    //| 1 |  Line Spacing (-4 -- 11)                          |     ‐
    //|---|---------------------------------------------------|     ‐
    //| 1 | SwitchLanguage (value = 1,26 )                    |     ‐
    //|-------------------------------------------------------|     ‐    
    //| 1  | Dummy2 No matter                                 |     ‐
    //|----|--------------------------------------------------|     ‐
    //| 2  | Text ID (必要：SwitchLanguage　＝1のとき)        |     ‐
    //|----|--------------------------------------------------|     ‐
    //| 1  | Dummy3                                           |     ‐
    //|----|--------------------------------------------------|     ‐
    //| 1  | Animation (Flashing OFF=0, ON=1)                 |     ‐
    //|----|--------------------------------------------------|     ‐
    //| 1  | Use Text Area (使用=1, 不使用=2)                 |     ‐
    //|----|--------------------------------------------------|     ‐
    //| 1  | Dummy4                                           |     ‐

    //# Windowsフォント対応で追加されたデータ構造

    //変数名    bitmap[1byte]  char CompressType         圧縮タイプ 固定値
    //          bitmap[2byte]  short BitmapSizeX         横ピクセル数
    //          bitmap[3byte]  short BitmapSizeY         縦ピクセル数
    //          bitmap[nbyte]       BitmapData           ビットマップデータ
    //          *4byte境界になるように手動で境界調整する*
    //          nullbyte[1byte]                          文字列の始まり
    //          Font[4byte]    Int Height                LOGフォント構造体準拠
    //          Font[4byte]    Int Width                 LOGフォント構造体準拠
    //          Font[4byte]    Int Weight                LOGフォント構造体準拠
    //          Font[1byte]    Complex ItalicType        LOGフォント構造体準拠
    //          Font[1byte]    Complex PitchFamily       LOGフォント構造体準拠
    //          Font[1byte]    Complex CharSet           LOGフォント構造体準拠
    //          Font[1byte]    Complex  Dummy2           Padding Byte
    //          Font[1byte]    Complex CharacterPitch    文字ピッチ
    //          Font[1byte]    Complex SpaceBetnLines    行ピッチ
    //          Font[1byte]    Complex reserved1         reserved region (must be set to 0)
    //          Font[1byte]    Complex reserved2         reserved region (must be set to 0)　*4byte境界になるように手動で境界調整する*
    //          string*[##byte] 任意   FaceName                 
    //          string*[##byte] 任意   Text                     

    //# 新規追加処理
    // a) 各構造体取得と値をセットする。
    // b) 各データサイズまで読み込み、構造体に格納する。
    // c) 各構造体をstructの後にくっつけて、InterCommunicationObjectタイプでファイル書き出しを行う
    #endregion

    public class TextSO : VectorDataSerializer
    {
        #region variables
		/// <summary>
		/// Fixed part of the record, in the order Read and Write stream it. It has 8 shorts and 20
		/// one-byte fields. Each short lands on an even offset, so Marshal.SizeOf gives 36 bytes
		/// with no padding. The size calculations subtract the first 4 bytes from that figure.
		/// </summary>
		public struct TEXT_STRUCT
	    {
            public byte m_byDataType;
            public byte layerFlg;           // 1byte : nmf内での重ね順情報
            /// <summary>
            /// Record length in 4-byte units, not counting the 4 bytes of data type, layer flag and
            /// this field. SetData computes it; Read only stores what the file holds.
            /// </summary>
            public short m_nDataSize;
            public short m_nDisplayPointX1;
            public short m_nDisplayPointY1;
            public short m_nWidth;
            public short m_nHeight;
            public short m_nTextPointX;
            public short m_nTextPointY;
            public byte m_byTextColor;
            public byte m_byBackColor;
            public byte m_byShadowColor;
            public byte m_byFontSize;
            /// <summary>
            /// A value of 16 (eFontType.WindowsFont) makes Read and Write handle the Windows-font
            /// block. Outline types swap the two magnification bytes for a 16-bit size.
            /// </summary>
            public byte m_byFontType;
            public byte m_byFontStyle;
            /// <summary>
            /// For Windows fonts SetData stores 255 in both magnification bytes. For the variable
            /// font index the width byte carries the font size and the height byte is 0.
            /// </summary>
            public byte m_byHeightMagnify;
            public byte m_byWidthMagnify;
            public byte m_byDirection;
            /// <summary>
            /// Bit flags built by GetTextAlignment and decoded by SetTextAlignment.
            /// </summary>
            public byte m_byAllignText;
            public byte m_byRotation;
            /// <summary>
            /// Signed line spacing; SetData and GetData only use it for outline fonts.
            /// </summary>
            public System.SByte lineSpace;
            /// <summary>
            /// 1 when the text is referenced through m_nTextID. In that case SetData clears the
            /// string, and Write uses the writer's default encoding for it.
            /// </summary>
            public byte m_bySwitchLanguage;
            public byte m_byDummy2;
            public short m_nTextID;
            public byte m_byDummy3;
            public byte m_byAnimation;
            public byte m_byUseTextArea;
            public byte m_byDummy4;

            /// <summary>
            /// The parameter only selects this overload. The result has data type 3, m_byDummy3 set
            /// to 1 and every other field zero.
            /// </summary>
            public TEXT_STRUCT(bool dummy)
            {
                
                this.m_byDataType        = 0x03;                
                this.layerFlg            = 0x00;              
                this.m_nDataSize         = 0x0000;       
                this.m_nDisplayPointX1   = 0x0000;  
                this.m_nDisplayPointY1   = 0x0000;  
                this.m_nWidth            = 0x0000;           
                this.m_nHeight           = 0x0000;          
                this.m_nTextPointX       = 0x0000;        
                this.m_nTextPointY       = 0x0000;        
                this.m_byTextColor       = 0x00;        
                this.m_byBackColor       = 0x00;        
                this.m_byShadowColor     = 0x00;      
                this.m_byFontSize        = 0x00;       
                this.m_byFontType        = 0x00;       
                this.m_byFontStyle       = 0x00;      
                this.m_byHeightMagnify   = 0x00;  
                this.m_byWidthMagnify    = 0x00;   
                this.m_byDirection       = 0x00;      
                this.m_byAllignText      = 0x00;     
                this.m_byRotation        = 0x00;       
                this.lineSpace           = 0x00;          
                this.m_bySwitchLanguage  = 0x00;   
                this.m_byDummy2          = 0x00;          
                this.m_nTextID           = 0x0000;          
                this.m_byDummy3          = 0x01;          
                this.m_byAnimation       = 0x00;       
                this.m_byUseTextArea     = 0x00;    
                this.m_byDummy4          = 0x00;      
            }

            /// <summary>
            /// Produces a copy of the given header through MemberwiseClone.
            /// </summary>
            public TEXT_STRUCT(TEXT_STRUCT m_TextStruct)
            {
                this = (TEXT_STRUCT) m_TextStruct.MemberwiseClone();
            }
	    };

        private FONT_BITMAPDATA_STRUCT m_FontBitmapData;
        private FONT_DATA_STRUCT m_FontData;
        protected bool m_bIsWindowsFont;  // Used for Serialization to set whether windows font or not
        private TEXT_STRUCT m_TextStruct;
        private String m_sText;
        private String m_sFontTypeFaceName;
        /// <summary>
        /// Kept by SetData so the face name can be read from it later in the same call.
        /// </summary>
        private WindowsFontCDC m_WinFontCDC;
        /// <summary>
        /// Bitmap pixel size taken from the file by Read; GetData hands it on as the Windows font's
        /// BmpSize.
        /// </summary>
        private System.Drawing.Size m_szWinFontSize;
        /// <summary>
        /// Raw bitmap bytes. Read copies them from the file and SetData generates them with
        /// BitmapDataCreator. Write emits every byte, so this array must exist whenever the
        /// Windows-font flag is set.
        /// </summary>
        private byte[] pBmpData;
        private uint m_iBitmapDataSize;
        /// <summary>
        /// Read derives this index from the font type, and SetData takes it from the component. It
        /// chooses the text encoding and GetData's font-size branch.
        /// </summary>
        int writingFontIndex; // used for font type
        /// <summary>
        /// Null until Read or SetData runs. GetSize, GetSpecificObjectSize and Write all call into
        /// it.
        /// </summary>
        Encoding textEncoding;
        /// <summary>
        /// Point size for outline fonts. It is stored as a short in the slot other fonts use for
        /// the two magnification bytes.
        /// </summary>
        short m_byOTFontSize;
        #endregion

        #region Constructor

        /// <summary>
        /// Used before reading a record: the header gets its defaults and the outline size starts
        /// at 16, and Read then overwrites the fields.
        /// </summary>
        public TextSO(bool isPartLib = false)
        {
            isPartLibrary = isPartLib;
            m_TextStruct = new TEXT_STRUCT(true);
            m_FontBitmapData = new FONT_BITMAPDATA_STRUCT(true);
            m_FontData = new FONT_DATA_STRUCT(true);
            m_byOTFontSize = 16;//Default Font Size for Outline Fonts
        }

	    /// <summary>
	    /// Prepares a record for writing: SetData derives every header field, the text encoding and
	    /// the size field from the component.
	    /// </summary>
	    public TextSO(IComponent component, bool isPartLib = false) : base(component)
	    {
            IsPartLibrary = isPartLib;
            m_TextStruct = new TEXT_STRUCT(true);
            m_FontBitmapData = new FONT_BITMAPDATA_STRUCT(true);
            m_FontData = new FONT_DATA_STRUCT(true);
            SetData(component);
	    }

        /// <summary>
        /// Works like the component constructor, but stores display and text points relative to
        /// NMFStartPt.
        /// </summary>
        public TextSO(IComponent component, Point NMFStartPt, bool isPartLib = false)
            : base(component)
        {
            IsPartLibrary = isPartLib;
            m_TextStruct = new TEXT_STRUCT(true);
            m_FontBitmapData = new FONT_BITMAPDATA_STRUCT(true);
            m_FontData = new FONT_DATA_STRUCT(true);
            SetDataForNMF(component, NMFStartPt);
        }

        #endregion

        #region Public Members

	    /// <summary>
	    /// Fields must be consumed in exactly the order Write emits them. The font type byte
	    /// decides two things: whether the next two bytes are two magnification bytes or one short
	    /// size, and whether the Windows-font block follows the header.
	    /// </summary>
	    public override void Read(ref BinaryReaderEx rw)
		{
            
            m_TextStruct.m_byDataType       = rw.ReadByte();
            m_TextStruct.layerFlg           = rw.ReadByte();
			m_TextStruct.m_nDataSize        = rw.ReadShort();
            m_TextStruct.m_nDisplayPointX1  = rw.ReadShort();
            m_TextStruct.m_nDisplayPointY1  = rw.ReadShort();
            m_TextStruct.m_nWidth           = rw.ReadShort();
            m_TextStruct.m_nHeight          = rw.ReadShort();
            m_TextStruct.m_nTextPointX      = rw.ReadShort();
            m_TextStruct.m_nTextPointY      = rw.ReadShort();
            m_TextStruct.m_byTextColor      = rw.ReadByte();
            m_TextStruct.m_byBackColor      = rw.ReadByte();
            m_TextStruct.m_byShadowColor    = rw.ReadByte();
			m_TextStruct.m_byFontSize       = rw.ReadByte();
            m_TextStruct.m_byFontType       = rw.ReadByte();
			m_TextStruct.m_byFontStyle      = rw.ReadByte();
            // This must be decided before the branch below, because the outline test there
            // excludes Windows fonts.
            m_bIsWindowsFont = (m_TextStruct.m_byFontType == (int)eFontType.WindowsFont); // Checks whether windows font or not
            // Both branches consume 2 bytes, so the header length is the same for every font type.
            if(Helper.IsOutLineFont(m_TextStruct.m_byFontType) && !m_bIsWindowsFont)
            {
                m_byOTFontSize = rw.ReadShort();
            }
            else
            {
                m_TextStruct.m_byHeightMagnify = rw.ReadByte();
                m_TextStruct.m_byWidthMagnify  = rw.ReadByte();
            }
            m_TextStruct.m_byDirection      = rw.ReadByte();
            m_TextStruct.m_byAllignText     = rw.ReadByte();
            m_TextStruct.m_byRotation       = rw.ReadByte();
            m_TextStruct.lineSpace          = rw.ReadSByte();
            m_TextStruct.m_bySwitchLanguage = rw.ReadByte();
            m_TextStruct.m_byDummy2         = rw.ReadByte();
            m_TextStruct.m_nTextID          = rw.ReadShort();
            m_TextStruct.m_byDummy3         = rw.ReadByte();
            m_TextStruct.m_byAnimation      = rw.ReadByte();
            m_TextStruct.m_byUseTextArea    = rw.ReadByte();
            m_TextStruct.m_byDummy4         = rw.ReadByte();
            
            if (m_bIsWindowsFont)
            {
                #region FONT_BITMAP_STRUCT 
                // This count sets how many raw bitmap bytes follow the 12-byte bitmap header; a
                // count of zero gives an empty array.
                m_FontBitmapData.BitmapDataSize = rw.ReadUInt();
                m_FontBitmapData.BitmapSizeX    = rw.ReadShort();
                m_FontBitmapData.BitmapSizeY    = rw.ReadShort();
                m_FontBitmapData.Compression    = rw.ReadByte();
                m_FontBitmapData.Colors         = rw.ReadByte();
                m_FontBitmapData.Dummy1         = rw.ReadByte();
                m_FontBitmapData.Dummy2         = rw.ReadByte();
                var bmpBytes = new List<byte>();

                // Bytes are collected one at a time, so exactly BitmapDataSize bytes are consumed
                // before the font metrics.
                for (uint i = 0; i < m_FontBitmapData.BitmapDataSize; i++)
                {
                    bmpBytes.Add(rw.ReadByte());
                }
                pBmpData = bmpBytes.ToArray();
                // Kept for GetData, which exposes these two values as the Windows font's bitmap
                // size.
                m_szWinFontSize.Width  = (int)m_FontBitmapData.BitmapSizeX;
                m_szWinFontSize.Height = (int)m_FontBitmapData.BitmapSizeY;
                m_iBitmapDataSize = m_FontBitmapData.BitmapDataSize;
                #endregion

                #region FONT_STRUCT
                // The font metrics are three 32-bit values followed by eight single bytes. Each
                // byte is widened to char, so values 0 to 255 keep their numeric value.
                m_FontData.Height          = rw.ReadInt32();
                m_FontData.Width           = rw.ReadInt32();
                m_FontData.Weight          = rw.ReadInt32();
                m_FontData.ItalicType      = Convert.ToChar(rw.ReadByte());
                m_FontData.PitchFamily     = Convert.ToChar(rw.ReadByte());
                m_FontData.CharSet         = Convert.ToChar(rw.ReadByte());
                m_FontData.Dummy1          = Convert.ToChar(rw.ReadByte());
                m_FontData.CharacterPitch  = Convert.ToChar(rw.ReadByte());
                m_FontData.SpaceBetnLines  = Convert.ToChar(rw.ReadByte());
                m_FontData.Dummy2          = Convert.ToChar(rw.ReadByte());
                m_FontData.Dummy3          = Convert.ToChar(rw.ReadByte());
                #endregion
            }

            // The encoding depends on the font index and on the charset. For non-Windows fonts the
            // font block was not read, so the charset is whatever FONT_DATA_STRUCT's constructor
            // left.
            writingFontIndex = Helper.GetFontIndexByFontType(m_TextStruct.m_byFontType);
            textEncoding = Helper.GetEncoding(writingFontIndex, eEntityType.E_TEXT, m_FontData.CharSet, 
                this.isPartLibrary);
            // The text comes before the face name, matching Write.
            m_sText = rw.ReadString(textEncoding);
            if (m_bIsWindowsFont)  // If windows font faceName need to be read from file.Otherwise the str datasize gets wrong values
            {
                // The face name uses the font-name encoding, with the same argument Write passes.
                m_sFontTypeFaceName = rw.ReadString(Helper.GetEncodingForFontName(true));
            }
                        
        }

		/// <summary>
		/// Mirrors Read field for field. The header must already be consistent from Read or
		/// SetData, because nothing here recomputes the size field or the font-type decisions.
		/// </summary>
		public override void Write(ref BinaryWriterEx bw)
		{
            bw.WriteByte(m_TextStruct.m_byDataType);
            bw.WriteByte(m_TextStruct.layerFlg);
            bw.WriteShort(m_TextStruct.m_nDataSize);
            bw.WriteShort(m_TextStruct.m_nDisplayPointX1);
            bw.WriteShort(m_TextStruct.m_nDisplayPointY1);
            bw.WriteShort(m_TextStruct.m_nWidth);
            bw.WriteShort(m_TextStruct.m_nHeight);
            bw.WriteShort(m_TextStruct.m_nTextPointX);
            bw.WriteShort(m_TextStruct.m_nTextPointY);
            bw.WriteByte(m_TextStruct.m_byTextColor);
            bw.WriteByte(m_TextStruct.m_byBackColor);
            bw.WriteByte(m_TextStruct.m_byShadowColor);
            bw.WriteByte(m_TextStruct.m_byFontSize);
            bw.WriteByte(m_TextStruct.m_byFontType);
            bw.WriteByte(m_TextStruct.m_byFontStyle);
            // Same condition as in Read, so the 2-byte slot round-trips: a short size for outline
            // fonts, otherwise height and width magnification.
            if (Helper.IsOutLineFont(m_TextStruct.m_byFontType)&&!m_bIsWindowsFont)
            {
                bw.WriteShort(m_byOTFontSize);//Now using Default value(16) as FontSize for OutLineFont
            }
            else
            {
                bw.WriteByte(m_TextStruct.m_byHeightMagnify);
                bw.WriteByte(m_TextStruct.m_byWidthMagnify);
            }            
            bw.WriteByte(m_TextStruct.m_byDirection);
            bw.WriteByte(m_TextStruct.m_byAllignText);
            bw.WriteByte(m_TextStruct.m_byRotation);
            bw.WriteSByte(m_TextStruct.lineSpace);
            bw.WriteByte(m_TextStruct.m_bySwitchLanguage);
            bw.WriteByte(m_TextStruct.m_byDummy2);
            bw.WriteShort(m_TextStruct.m_nTextID);
            bw.WriteByte(m_TextStruct.m_byDummy3);
            bw.WriteByte(m_TextStruct.m_byAnimation);
            bw.WriteByte(m_TextStruct.m_byUseTextArea);
            bw.WriteByte(m_TextStruct.m_byDummy4);

            // The header's BitmapDataSize is written first and the loop then writes
            // pBmpData.Length bytes. After Read the two are equal, because the array was filled
            // from that count.
            if(m_bIsWindowsFont)
            {
                #region FONT_BITMAP_STRUCT 
                bw.WriteUInt(m_FontBitmapData.BitmapDataSize);
                bw.WriteShort(m_FontBitmapData.BitmapSizeX);
                bw.WriteShort(m_FontBitmapData.BitmapSizeY);
                bw.WriteByte(m_FontBitmapData.Compression);
                bw.WriteByte(m_FontBitmapData.Colors);
                bw.WriteByte(m_FontBitmapData.Dummy1);
                bw.WriteByte(m_FontBitmapData.Dummy2);

                for (int i = 0; i < pBmpData.Length; i++)
                {
                    bw.WriteByte(pBmpData[i]);
                }
                #endregion

                #region FONT_STRUCT
                bw.WriteInt(m_FontData.Height);
                bw.WriteInt(m_FontData.Width);
                bw.WriteInt(m_FontData.Weight);
                // The chars widened in Read are narrowed back to single bytes.
                bw.WriteByte((byte)m_FontData.ItalicType);
                bw.WriteByte((byte)m_FontData.PitchFamily);
                bw.WriteByte((byte)m_FontData.CharSet);
                bw.WriteByte((byte)m_FontData.Dummy1);
                bw.WriteByte((byte)m_FontData.CharacterPitch);
                bw.WriteByte((byte)m_FontData.SpaceBetnLines);
                bw.WriteByte((byte)m_FontData.Dummy2);
                bw.WriteByte((byte)m_FontData.Dummy3);
                #endregion
            }
            // The font index is recomputed from the font type here rather than taken from
            // writingFontIndex.
            var textIndex = Helper.GetFontIndexByFontType(m_TextStruct.m_byFontType);
            // When switch language is 0 the literal text is written with textEncoding and the font
            // index. Otherwise SetData has emptied the text and it goes through the plain
            // overload.
            if (m_TextStruct.m_bySwitchLanguage == 0) 
                bw.WriteString(m_sText, textEncoding, textIndex);                
            else             // this is the case of TextPointing
                bw.WriteString(m_sText);
            
            if (m_bIsWindowsFont)  // write FontName only in cas of windows font
            {
                // The face name is written only for Windows fonts, with the same font-name
                // encoding Read uses.
                bw.WriteString(m_sFontTypeFaceName, Helper.GetEncodingForFontName(true), textIndex);
            }         
		}

        // this function should only be called prior to a call of Write( BinaryWriterEx& bw)
        public override uint GetSize()
        {
            // Returns the full record length in bytes, including the first 4. Example: a
            // non-Windows font with 5 text bytes gives 36 + 5 + 2 padding + 1 = 44 bytes.
            int FontNameSize = 0;
            int byNumOfTextByte = textEncoding.GetByteCount(m_sText);
            // Text length plus this padding plus the trailing 1 is always the next multiple of 4
            // above the length. 5 bytes get 2 + 1, making 8. 4 bytes get 3 + 1, making 8. An empty
            // text gets 3 + 1, making 4.
            int byPaddingByte = 3 - byNumOfTextByte % 4;

            if (m_bIsWindowsFont) //This is introduced to add Fontname and BitmapDataInfo
            {
                int unicodeFontNameByteCount = Helper.GetEncodingForFontName(true).GetByteCount(m_sFontTypeFaceName);
                // Rounds the face name up to a multiple of 4, adding a full 4 when it is already
                // aligned: 10 bytes become 12, and 8 bytes also become 12.
                var strFaceNamePaddingByte = unicodeFontNameByteCount + (4-unicodeFontNameByteCount%4);//Only unicode Font Name for windows font
                FontNameSize = Marshal.SizeOf(m_FontBitmapData) + (int)m_FontBitmapData.BitmapDataSize + Marshal.SizeOf(m_FontData) + strFaceNamePaddingByte;
            }          

            // Sum of the fixed header, the optional Windows-font part, and the text with its
            // padding and extra byte.
            return (uint)(Marshal.SizeOf(m_TextStruct) + FontNameSize + byNumOfTextByte + byPaddingByte + 1);
        }

        /// <summary>
        /// Builds a new TextComponent from the fields set by Read or SetData. A null manager gives
        /// id 0. Otherwise the manager's text counter is incremented first and its new value is
        /// used.
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            TextComponent textComponent = new TextComponent(screenCountManager == null ? 0 : ++screenCountManager.TextCounter);
            TextCDC cdcData = textComponent.TextCDC;
            cdcData.Text = m_sText;
            cdcData.EntityType = eEntityType.E_TEXT;
            // Set Windows Font Data
            cdcData.WinFontCDC = new WindowsFontCDC();
            cdcData.IsWindowsFont = m_bIsWindowsFont;
            cdcData.FontType = m_TextStruct.m_byFontType;

            // Style codes other than 0, 1 and 2 leave TextStyle at whatever the TextComponent
            // constructor set.
            switch (m_TextStruct.m_byFontStyle)
            {
                case 0: // 標準
                    cdcData.TextStyle = eTextStyle.E_TS_REGULAR;
                    break;
                case 1: // 斜体
                    cdcData.TextStyle = eTextStyle.E_TS_ITALIC;
                    break;
                case 2: // 太字
                    cdcData.TextStyle = eTextStyle.E_TS_BOLD;
                    break;
            }

            cdcData.FontIndex       = writingFontIndex;
            cdcData.FontSizeIndex   = Convert.ToInt32(m_TextStruct.m_byFontSize);
            // Copies the LOGFONT-style metrics, face name and charset-derived code page into the
            // component's Windows-font data.
            if (cdcData.FontIndex == (int)eFontIndex.IndexWindowsFont)
            {
                // The point size is derived from the stored LOGFONT height by a global helper and
                // kept as a string.
                cdcData.WinFontCDC.Size = WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.GetWindowsLogFontSizeByHeight(m_FontData.Height).ToString(); // set FontSize to WindowsFont
                cdcData.WinFontCDC.BmpSize = m_szWinFontSize;
                cdcData.WinFontCDC.FaceName = m_sFontTypeFaceName;
                // The byte charset is turned into its name and then into a Windows character set
                // value used as the code page.
                cdcData.WinFontCDC.CodePage = (int)Helper.GetWindowsFontCharacterSetFromString(Helper.GetCharactersetString((int)m_FontData.CharSet));
                cdcData.WinFontCDC.CharacterPitch = (uint)(m_FontData.CharacterPitch);
                cdcData.WinFontCDC.SpaceBetweenLines = (uint)(m_FontData.SpaceBetnLines);
                cdcData.WinFontCDC.WinLogFont.lfHeight = m_FontData.Height;
                cdcData.WinFontCDC.WinLogFont.lfWidth = m_FontData.Width;
                cdcData.WinFontCDC.WinLogFont.lfWeight = m_FontData.Weight;
                cdcData.WinFontCDC.WinLogFont.lfItalic = (byte)m_FontData.ItalicType;
                cdcData.WinFontCDC.WinLogFont.lfPitchAndFamily = (byte)m_FontData.PitchFamily;
                cdcData.WinFontCDC.WinLogFont.lfCharSet = (byte)m_FontData.CharSet;
                cdcData.WinFontCDC.WinLogFont.lfFaceName = m_sFontTypeFaceName;
                cdcData.WinFontCDC.StyleName = Helper.GetFontStyleName(cdcData.WinFontCDC.WinLogFont);
            }
            // Outline fonts take their size from the short read in place of the magnification
            // bytes, overriding the FontSizeIndex set above. Line spacing is only applied here.
            if (Helper.IsOutLineFont(cdcData.FontType))
            {
                cdcData.FontSizeIndex = (int)m_byOTFontSize;
                cdcData.LineSpacing = (int)m_TextStruct.lineSpace;
            }
            else if (cdcData.FontIndex == (int)eFontIndex.IndexVariable)
            {
                // The variable font keeps its size in the width magnification byte, matching what
                // SetData writes.
                cdcData.FontSizeIndex = (int)m_TextStruct.m_byWidthMagnify;
            }
            else
            {
                // Other fonts decode the magnification codes. Unknown codes such as 255 become x1
                // through GetMagnification.
                cdcData.WidthMagnification = GetMagnification(m_TextStruct.m_byWidthMagnify);
                cdcData.HeightMagnification = GetMagnification(m_TextStruct.m_byHeightMagnify);
            }
            cdcData.VerticalWriting = (m_TextStruct.m_byDirection == (int)eDirection.Vertical) ?
                                                        eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            
            // Color bytes are indexes resolved through the configured type table; SetData performs
            // the reverse lookup with QueryOIDataFromRGB.
            cdcData.ClrText = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(m_TextStruct.m_byTextColor); // get text color from table.
            cdcData.ClrBackground = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(m_TextStruct.m_byBackColor); // get background color from table.
            cdcData.ClrShadow = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(m_TextStruct.m_byShadowColor); // get shadow color from table.
            SetTextAlignment(ref cdcData, m_TextStruct.m_byAllignText);

            // The byte is cast directly, so its numbers must line up with the eCheckState values
            // that SetData's 1 and 0 stand for.
            cdcData.UseTextBrowser = (eCheckState)m_TextStruct.m_bySwitchLanguage;
            // Without a text-browser reference the ID is forced to 1, the same value SetData
            // writes in that case.
            cdcData.TextID = (cdcData.UseTextBrowser != eCheckState.E_CHECKED) ? 1 : (uint)m_TextStruct.m_nTextID;
            // Only 1 means flashing. SetData writes 3 for no animation, and every value other than
            // 1 reads as none.
            cdcData.Animation = (m_TextStruct.m_byAnimation == 1) ?
                                                        eTextAnimation.TextAnimation : eTextAnimation.TextNoAnimation;
            // Only 1 (eChecking.UseTextArea) reads as checked. SetData writes 0 for unchecked, and
            // any other value also reads as unchecked.
            cdcData.UseTextArea = (m_TextStruct.m_byUseTextArea == (int)eChecking.UseTextArea) ?
                                                        eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            
            cdcData.ptStart = new Point((int)m_TextStruct.m_nDisplayPointX1, (int)m_TextStruct.m_nDisplayPointY1);
            cdcData.PtTextPoint = new Point((int)m_TextStruct.m_nTextPointX, (int)m_TextStruct.m_nTextPointY); // text position may differ from bidingbox position         
            // Width and height are inclusive pixel counts, so the end is start plus size minus 1.
            // Example: start (10,20) with width 50 and height 20 gives end (59,39).
            cdcData.ptEnd = new Point(cdcData.ptStart.X + m_TextStruct.m_nWidth - 1, cdcData.ptStart.Y + m_TextStruct.m_nHeight - 1); // to specify endpoint
            textComponent.StartPoint = new Point(cdcData.ptStart.X, cdcData.ptStart.Y);
            textComponent.EndPoint = new Point(cdcData.ptEnd.X, cdcData.ptEnd.Y);
            // Layer flag 0 is the front layer; any other value is treated as the back layer.
            textComponent.LayerOrder = (m_TextStruct.layerFlg == 0) ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER;

            return textComponent;
        }
        
        // get function of class that is used for NMF Converter
        public override IComponent GetDataForNMF()
        {
            // Passing null gives the component id 0 and leaves every counter untouched.
            return GetData(null);
        }

		/// <summary>
		/// Fills every header field and the Windows-font data from a TextComponent so that GetSize
		/// and Write can run. For any other component type the as cast yields null, and the next
		/// line throws NullReferenceException.
		/// </summary>
		public override void SetData(IComponent component)
		{
            TextComponent textComponent = component as TextComponent;
            TextCDC cdcData = textComponent.TextCDC;
            m_sText = cdcData.Text;
            m_bIsWindowsFont = cdcData.IsWindowsFont;
            m_WinFontCDC = cdcData.WinFontCDC;

            SetTextStyle(cdcData.TextStyle);

            // The inverse of GetData's layer mapping: the back layer is stored as 1 and everything
            // else as 0.
            m_TextStruct.layerFlg = (byte)(component.LayerOrder == LayerOrderFrontBack.BACK_LAYER ? 1 : 0);

            // When the text is not taken from the text browser, the font size code and font type
            // follow the component's font index. An index not listed keeps the previous size code,
            // which is 0 from the constructor.
            if (cdcData.UseTextBrowser == eCheckState.E_UNCHECKED)
            {
                switch (cdcData.FontIndex)
                {
                    case (int)eFontIndex.Index0511:
                    case (int)eFontIndex.Index1023:
                    case (int)eFontIndex.Index2747:
                    case (int)eFontIndex.Index4895:
                        m_TextStruct.m_byFontSize = 0x01;
                        break;
                    case (int)eFontIndex.Index0612:
                    case (int)eFontIndex.Index0714:
                    case (int)eFontIndex.Index0816:
                    case (int)eFontIndex.IndexHigh:
                    case (int)eFontIndex.IndexVariable:
                      //inapplicable
                        m_TextStruct.m_byFontSize = 0x02;
                        break;
                    case (int)eFontIndex.IndexWindowsFont:
                        m_TextStruct.m_byFontSize = 0x0A; // constant value = 10 
                        // Charset and the two pitch values are copied here. SetFontForLogFont
                        // copies the remaining LOGFONT fields, and the bitmap part is built
                        // further down.
                        m_FontData.CharSet = (char)cdcData.WinFontCDC.WinLogFont.lfCharSet;
                        m_FontData.CharacterPitch = (char)(cdcData.WinFontCDC.CharacterPitch);
                        m_FontData.SpaceBetnLines= (char)(cdcData.WinFontCDC.SpaceBetweenLines);
                        SetFontForLogFont(ref m_FontData, cdcData.WinFontCDC.WinLogFont);
                        break;
                }
                m_TextStruct.m_byFontType = cdcData.FontType;
            }
            else  // for TextPointing
            {
                // Text-browser entries use size code 2. The font type is anti-aliasing (50) for
                // outline fonts and fine-detail (2) otherwise. The literal text is dropped, so
                // only the text ID identifies the text.
                m_TextStruct.m_byFontSize = 0x02;
                m_TextStruct.m_byFontType = Helper.IsOutLineFont(cdcData.FontType) ? (byte)eFontType.AntiAliasingFont : (byte)eFontType.FineDetailFont; // specified in Table.2-7
                m_sText = string.Empty;
            }
            // The encoding uses the component's code page. It has to be set before the size
            // calculations below, which count text bytes with it.
            writingFontIndex = cdcData.FontIndex;            
            textEncoding = Helper.GetTextEncoding(writingFontIndex, cdcData.WinFontCDC.CodePage, IsPartLibrary);
            if (m_bIsWindowsFont)
            {
                // Windows fonts store 255 in both magnification bytes. GetData reads these bytes
                // through GetMagnification only in its fallback branch, where 255 becomes x1.
                m_TextStruct.m_byWidthMagnify = 255;
                m_TextStruct.m_byHeightMagnify = 255;
            }
            else if (Helper.IsOutLineFont(cdcData.FontType))
            {
                // Outline sizes below 8 are replaced by 16. The replacement is also written back
                // into the caller's TextCDC.
                if (cdcData.FontSizeIndex < 8)
                {
                    cdcData.FontSizeIndex = 16;// Default FontSize=16
                }
                m_byOTFontSize = (short)(cdcData.FontSizeIndex);
                // The sbyte cast keeps the low 8 bits, so a spacing outside -128 to 127 wraps.
                m_TextStruct.lineSpace = (sbyte)(cdcData.LineSpacing);
            }
            else if (cdcData.FontIndex == (int)eFontIndex.IndexVariable)
            {
                // The variable font stores its size in the width byte and leaves height at 0,
                // which GetData relies on.
                m_TextStruct.m_byHeightMagnify = 0x00;
                m_TextStruct.m_byWidthMagnify = (byte)cdcData.FontSizeIndex;
            }
            else
            {
                m_TextStruct.m_byWidthMagnify = SetMagnification(cdcData.WidthMagnification);
                m_TextStruct.m_byHeightMagnify = SetMagnification(cdcData.HeightMagnification);
            }
            // The bit layout is documented on GetTextAlignment.
            m_TextStruct.m_byAllignText = GetTextAlignment(ref cdcData);
            m_TextStruct.m_bySwitchLanguage = (byte)(cdcData.UseTextBrowser == eCheckState.E_CHECKED ? 1 : 0);
            // Referenced text stores the component's TextID; the short cast keeps only its low 16
            // bits. Otherwise the ID is 1.
            m_TextStruct.m_nTextID = (short)(cdcData.UseTextBrowser == eCheckState.E_CHECKED ? cdcData.TextID : 1);
            // No animation is stored as 3 and animation as 1. GetData treats only 1 as animation.
            m_TextStruct.m_byAnimation = (cdcData.Animation == eTextAnimation.TextNoAnimation ? (byte)3 : (byte)1);
            m_TextStruct.m_byUseTextArea = (byte)(cdcData.UseTextArea == eCheckState.E_CHECKED ? 1 : 0);

            m_TextStruct.m_byTextColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(cdcData.ClrText); // get text color from table.
            m_TextStruct.m_byBackColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(cdcData.ClrBackground); // get background color from table.		
            m_TextStruct.m_byShadowColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(cdcData.ClrShadow); // get shadow color from table.		
            m_TextStruct.m_byDirection = (byte)(cdcData.VerticalWriting == eCheckState.E_CHECKED ? 0x01 : 0x00);

            if (m_bIsWindowsFont)
            {
                // Only the English face name is stored; the same string is counted for the size
                // field below.
                m_sFontTypeFaceName = Helper.GetEnglishFontName(m_WinFontCDC.FaceName);  // get only english name of font
                // The bitmap is rendered from the component, and its pixel size is also written
                // back to the component's BmpSize.
                var bitMapData = new BitmapDataCreator(cdcData);
                pBmpData = bitMapData.GenerateBitmapDataArray(IsPartLibrary);
                m_FontBitmapData.BitmapDataSize = bitMapData.BitmapDataSize;
                m_FontBitmapData.BitmapSizeX = bitMapData.BitmapSizeX;
                m_FontBitmapData.BitmapSizeY = bitMapData.BitmapSizeY;
                cdcData.WinFontCDC.BmpSize = new System.Drawing.Size((int)bitMapData.BitmapSizeX, (int)bitMapData.BitmapSizeY);
                int count = Helper.GetEncodingForFontName(true).GetByteCount(m_sFontTypeFaceName);
                // Same face-name rounding as in GetSize: the byte count is raised to the next
                // multiple of 4, plus a full 4 when already aligned.
                var strFaceNamePaddingByte = count + (4 - count % 4);//Only unicode Font Name for windows font
                m_iBitmapDataSize = (uint)pBmpData.Length;
                int byNumOfTextByte = textEncoding.GetByteCount(m_sText);
                int byPaddingByte = 3 - byNumOfTextByte % 4;
                // Everything after the fixed header: bitmap header and bytes, font struct, padded
                // face name, and text with padding. The one extra byte is added by
                // GetSpecificObjectSizeForWindowsFont.
                int WindowsFontDataSize = Marshal.SizeOf(m_FontBitmapData) + pBmpData.Length + Marshal.SizeOf(m_FontData) +strFaceNamePaddingByte + byPaddingByte + byNumOfTextByte;
                // Divided by 4 to express the length in 4-byte units.
                m_TextStruct.m_nDataSize = (short)(GetSpecificObjectSizeForWindowsFont(WindowsFontDataSize) / 4);
            }
            else
            {
                // Example: 5 text bytes give 36 - 4 + 5 + 2 + 1 = 40, so the size field is 10.
                m_TextStruct.m_nDataSize = (short)(GetSpecificObjectSize() / 4);
                // Non-Windows fonts reset the component's bitmap size to an empty size.
                cdcData.WinFontCDC.BmpSize = new System.Drawing.Size();//default
            }
            m_TextStruct.m_nDisplayPointX1 = (short)(cdcData.ptStart.X);
            m_TextStruct.m_nDisplayPointY1 = (short)(cdcData.ptStart.Y);

            // Text Alignment
            Point pt = new Point();//temporary point
            // X starts at the left edge, so any horizontal alignment not listed below keeps it. Y
            // stays 0 for unlisted vertical values, including E_ALIGN_RIGHT.
            pt.X = cdcData.ptStart.X;//Left         
            // Absolute differences keep the spans positive even if the end point lies left of or
            // above the start.
            int textHorztlength = Math.Abs(cdcData.ptStart.X - cdcData.ptEnd.X);
            int textVerticallength = Math.Abs(cdcData.ptStart.Y - cdcData.ptEnd.Y);

            switch (cdcData.TextAlignHorizontal)
            {
                case eTextAlign.E_ALIGN_LEFT:
                    pt.X = cdcData.ptStart.X;
                    break;
                case eTextAlign.OriginalPtAlignment:
                    if (cdcData.PtTextPoint.X >= 0)
                    {
                        pt.X = cdcData.PtTextPoint.X;
                    }
                    else
                    {
                        // A negative coordinate is mapped to 65536 + x. For example -5 gives
                        // 65531, whose low 16 bits match those of -5, so the short cast below
                        // stores -5 again.
                        pt.X = (UInt16.MaxValue + (cdcData.PtTextPoint.X + 1));
                    }
                    break;
                case eTextAlign.E_ALIGN_CENTER:
                    // Example: start 10 and end 59 give a span of 49 and a half of 24, so x is 34.
                    // Vertical writing with a non-outline or Windows font adds 1, giving 35.
                    pt.X = (textHorztlength / 2) + cdcData.ptStart.X; //center
                    if (!Helper.IsOutLineFont(cdcData.FontType) || m_bIsWindowsFont)
                    {
                        if (cdcData.VerticalWriting == eCheckState.E_CHECKED)
                        {
                            pt.X += 1;//Heuristic result                                      
                        }
                    }
                    break;
                case eTextAlign.E_ALIGN_RIGHT:
                    // Start plus span, which equals the end X when the end lies right of the
                    // start.
                    pt.X = textHorztlength + cdcData.ptStart.X;// Right
                    break;
            }

            switch (cdcData.TextAlignVertical)
            {
                case eTextAlign.E_ALIGN_TOP:
                    pt.Y = cdcData.ptStart.Y;
                    break;
                case eTextAlign.E_ALIGN_CENTER:
                    // Example: start 20 and end 39 give a span of 19 and a half of 9, so y is 29.
                    pt.Y =(textVerticallength / 2)+ cdcData.ptStart.Y; //center                       
                    break;
                case eTextAlign.OriginalPtVerticalAlignment:
                    if(cdcData.PtTextPoint.Y >= 0)
                    {
                        pt.Y = cdcData.PtTextPoint.Y;
                    }
                    else
                    {
                        // Same 65536 + y mapping as for X, so negative original Y values keep
                        // their 16-bit pattern.
                        pt.Y = (UInt16.MaxValue + (cdcData.PtTextPoint.Y + 1));                      
                    }                   
                    break;
                case eTextAlign.E_ALIGN_BOTTOM:
                    pt.Y = textVerticallength + cdcData.ptStart.Y;//Bottom
                    break;
                case eTextAlign.E_ALIGN_RIGHT:
                    break;
            }

            // The computed point is stored as shorts, so coordinates above 32767 keep only their
            // low 16 bits.
            m_TextStruct.m_nTextPointX = (short)(pt.X);
            m_TextStruct.m_nTextPointY = (short)(pt.Y);
            // Inclusive pixel counts, the inverse of GetData's end-point formula: start 10 and end
            // 59 give width 50.
            m_TextStruct.m_nWidth = (short)(Math.Abs(cdcData.ptStart.X - cdcData.ptEnd.X) + 1);
            m_TextStruct.m_nHeight = (short)(Math.Abs(cdcData.ptStart.Y - cdcData.ptEnd.Y) + 1);
                        
		}

        /// <summary>
        /// Runs SetData, then rewrites the display and text points relative to NMFStartPt. Width,
        /// height and the size field are unchanged. Example: start (100,50) with an NMF start of
        /// (80,40) stores (20,10).
        /// </summary>
        private void SetDataForNMF(IComponent component, Point NMFStartPt)
        {
            SetData(component);

            TextComponent textComponent = component as TextComponent;
            TextCDC cdcData = textComponent.TextCDC;

            m_TextStruct.m_nDisplayPointX1 = (short)(cdcData.ptStart.X - NMFStartPt.X);
            m_TextStruct.m_nDisplayPointY1 = (short)(cdcData.ptStart.Y - NMFStartPt.Y);
            // set Text Point 
            m_TextStruct.m_nTextPointX = (short)(m_TextStruct.m_nTextPointX - NMFStartPt.X);
            m_TextStruct.m_nTextPointY = (short)(m_TextStruct.m_nTextPointY - NMFStartPt.Y);
        }

        /// <summary>
        /// Inverse of the style switch in GetData. Any style other than regular, italic and bold is
        /// stored as 0 (regular).
        /// </summary>
        protected void SetTextStyle(eTextStyle a_eTextStyle)
        {
            switch (a_eTextStyle)
            {
                case eTextStyle.E_TS_REGULAR:
                    m_TextStruct.m_byFontStyle = 0; // 標準
                    break;
                case eTextStyle.E_TS_ITALIC:
                    m_TextStruct.m_byFontStyle = 1; // 斜体
                    break;
                case eTextStyle.E_TS_BOLD:
                    m_TextStruct.m_byFontStyle = 2; // 太い
                    break;
                default:
                    m_TextStruct.m_byFontStyle = 0; // 標準
                    break;
            }
        }

        /// <summary>
        /// Maps the editor magnification to its one-byte code: 0.5 is 0, and 1 to 8 are 1 to 8.
        /// Unknown values fall back to 1 (x1), the same default GetMagnification returns for
        /// unknown codes.
        /// </summary>
        private byte SetMagnification(eMagnification a_eMagnification)
        {
            byte ucMagnification;
            switch (a_eMagnification)
            {
                case eMagnification.E_MAGNIFICATION_0_5:
                    ucMagnification = 0;
                    ucMagnification = 0;
                    break;
                case eMagnification.E_MAGNIFICATION_1:
                    ucMagnification = 1;
                    break;
                case eMagnification.E_MAGNIFICATION_2:
                    ucMagnification = 2;
                    break;
                case eMagnification.E_MAGNIFICATION_3:
                    ucMagnification = 3;
                    break;
                case eMagnification.E_MAGNIFICATION_4:
                    ucMagnification = 4;
                    break;
                case eMagnification.E_MAGNIFICATION_5:
                    ucMagnification = 5;
                    break;
                case eMagnification.E_MAGNIFICATION_6:
                    ucMagnification = 6;
                    break;
                case eMagnification.E_MAGNIFICATION_7:
                    ucMagnification = 7;
                    break;
                case eMagnification.E_MAGNIFICATION_8:
                    ucMagnification = 8;
                    break;
                default:
                    ucMagnification = 1;
                    break;
            }
            return ucMagnification;
        }

        /// <summary>
        /// Packs alignment into one byte: horizontal uses positions 0, 1 and 3, vertical uses 4, 5
        /// and 7. Left and top clear a bit in a zero byte, so they leave it at 0. Original-point
        /// alignment sets the centre bit plus a marker bit (3 or 7), which SetTextAlignment uses to
        /// tell it apart from centre.
        /// </summary>
        public byte GetTextAlignment(ref TextCDC textCDC)
        {
            byte byAlignText = 0;

            switch (textCDC.TextAlignHorizontal)
            {
                case eTextAlign.E_ALIGN_LEFT:
                    BitOperations.SetBitAtPosition(ref byAlignText, 0, false);
                    break;
                case eTextAlign.E_ALIGN_CENTER:
                    BitOperations.SetBitAtPosition(ref byAlignText, 0, true);
                    break;
                case eTextAlign.E_ALIGN_RIGHT:
                    BitOperations.SetBitAtPosition(ref byAlignText, 1, true);
                    break;
                case eTextAlign.OriginalPtAlignment:
                    BitOperations.SetBitAtPosition(ref byAlignText, 3, true);
                    BitOperations.SetBitAtPosition(ref byAlignText, 0, true);//Unknown Reserved Area
                    break;
            }

            switch (textCDC.TextAlignVertical)
            {
                case eTextAlign.E_ALIGN_TOP:
                    BitOperations.SetBitAtPosition(ref byAlignText, 4, false);
                    break;
                case eTextAlign.E_ALIGN_CENTER:
                    BitOperations.SetBitAtPosition(ref byAlignText, 4, true);
                    break;
                case eTextAlign.E_ALIGN_BOTTOM:
                    BitOperations.SetBitAtPosition(ref byAlignText, 5, true);
                    break;
                case eTextAlign.OriginalPtVerticalAlignment:
                    BitOperations.SetBitAtPosition(ref byAlignText, 7, true);
                    BitOperations.SetBitAtPosition(ref byAlignText, 4, true);//Unknown Reserved Area
                    break;
                // A horizontal value given as vertical alignment sets no bit, so it reads back as
                // top.
                case eTextAlign.E_ALIGN_RIGHT:
                    break;
            }

            return byAlignText;
        }
        /// <summary>
        /// Decodes the byte from GetTextAlignment. Position 0 wins over 1, and position 3 is only
        /// checked when 0 is set; positions 4, 5 and 7 work the same way vertically. A byte with
        /// none of these bits decodes to left and top.
        /// </summary>
        public void SetTextAlignment(ref TextCDC textCDC, byte a_byAlignText)
        {
            textCDC.TextAlignHorizontal = eTextAlign.E_ALIGN_LEFT;
            if (BitOperations.GetBitAtPosition(a_byAlignText, 0))
            {
                textCDC.TextAlignHorizontal = BitOperations.GetBitAtPosition(a_byAlignText, 3) ? eTextAlign.OriginalPtAlignment : eTextAlign.E_ALIGN_CENTER;
            }
            else if (BitOperations.GetBitAtPosition(a_byAlignText, 1))
            {
                textCDC.TextAlignHorizontal = eTextAlign.E_ALIGN_RIGHT;
            }

            textCDC.TextAlignVertical = eTextAlign.E_ALIGN_TOP;
            if (BitOperations.GetBitAtPosition(a_byAlignText, 4))
            {
                textCDC.TextAlignVertical = BitOperations.GetBitAtPosition(a_byAlignText, 7) ? eTextAlign.OriginalPtVerticalAlignment : eTextAlign.E_ALIGN_CENTER;
            }
            else if (BitOperations.GetBitAtPosition(a_byAlignText, 5))
            {
                textCDC.TextAlignVertical = eTextAlign.E_ALIGN_BOTTOM;
            }
        }

        /// <summary>
        /// Bytes after the first 4 for a non-Windows font: the rest of the header, then text,
        /// padding and the extra byte. SetData divides the result by 4.
        /// </summary>
        private int GetSpecificObjectSize()
        {
            int byNumOfTextByte = textEncoding.GetByteCount(m_sText);
            int byPaddingByte = 3 - byNumOfTextByte % 4;           
            return Marshal.SizeOf(m_TextStruct) -4+ byNumOfTextByte + byPaddingByte +1;
        }

        /// <summary>
        /// Same as GetSpecificObjectSize, but the caller passes in the Windows-font block, face
        /// name and padded text.
        /// </summary>
        private int GetSpecificObjectSizeForWindowsFont(int windowsFontDataSize)
        {
            return Marshal.SizeOf(m_TextStruct) - 4  + windowsFontDataSize +1;
        }

        /// <summary>
        /// Maps the one-byte code back to a magnification. Codes above 8 fall back to x1.
        /// </summary>
        public static eMagnification GetMagnification(byte a_byMagnification)
        {
            eMagnification eMag;
            switch (a_byMagnification)
            {
                case 0x00:
                    eMag = eMagnification.E_MAGNIFICATION_0_5;
                    break;
                case 0x01:
                    eMag = eMagnification.E_MAGNIFICATION_1;
                    break;
                case 0x02:
                    eMag = eMagnification.E_MAGNIFICATION_2;
                    break;
                case 0x03:
                    eMag = eMagnification.E_MAGNIFICATION_3;
                    break;
                case 0x04:
                    eMag = eMagnification.E_MAGNIFICATION_4;
                    break;
                case 0x05:
                    eMag = eMagnification.E_MAGNIFICATION_5;
                    break;
                case 0x06:
                    eMag = eMagnification.E_MAGNIFICATION_6;
                    break;
                case 0x07:
                    eMag = eMagnification.E_MAGNIFICATION_7;
                    break;
                case 0x08:
                    eMag = eMagnification.E_MAGNIFICATION_8;
                    break;
                default:
                    eMag = eMagnification.E_MAGNIFICATION_1;
                    break;
            }
            return eMag;
        }        

        /// <summary>
        /// Copies height, width, weight, italic and pitch/family from the LOGFONT. SetData sets
        /// charset, character pitch and line spacing separately.
        /// </summary>
        private void SetFontForLogFont(ref FONT_DATA_STRUCT fontData, LOGFONT logFont)
        {
            fontData.Weight = logFont.lfWeight;
            fontData.ItalicType = (char)logFont.lfItalic;
            fontData.Height = logFont.lfHeight;
            fontData.Width = logFont.lfWidth;
            fontData.PitchFamily = (char)logFont.lfPitchAndFamily;
        }
        #endregion
    }

    #region enum Declarations
    /// <summary>
    /// Codes stored in the header's font type byte. Read tests for 16 to find the Windows-font
    /// block. AntiAliasingFont and OUTLINE_DOT_MATRIX share the value 50.
    /// </summary>
    public enum eFontType
    {
        /// <summary>
        /// SetData assigns this type to non-outline text-browser entries.
        /// </summary>
        FineDetailFont = 2,
        AntiAliasingFont = 50,
        ColorFont = 100,
        ColorFontAlphaChannel = 10010,
        WindowsFont = 16,
        // Chart date/scale font types: standard 1, stroke 0x22, 7-segment 0x42; outline 50 and
        // outline 7-segment 73 (the codes LineChartSO reads as Western, Stroke and 7-Segment).
        STANDARD = 1,
        SD29 = 0x22,
        SEVEN_SEGMENT = 0x42,
        OUTLINE_DOT_MATRIX = 50,
        OUTLINE_DOT_MATRIX_BOLD = 73
    }
    /// <summary>
    /// GetData only compares against UseTextArea. SetData writes 1 or 0 and never DoNotUseTextArea.
    /// </summary>
    public enum eChecking
    {
        UseTextArea = 1,
        DoNotUseTextArea = 2
    }
    #endregion
}
