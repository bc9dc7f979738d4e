/*
 * Describes the 60-byte header of a popup screen, with every field at the same offset and size as
 * in HeaderRangeStuct. Only some meanings differ: a popup attribute byte sits where the base
 * header has byDummy2, two pointer slots are dummies, and the tail holds font, language, text
 * count, blink and transparency bytes. The bool constructor takes the size from the "Popup Screen"
 * configuration entry, zeroes the attributes, sets pointer fields to
 * cApplicationDefine.BINARY_FALSE and the backlight byte to 1. GetSize returns the constant 60
 * that the fields add up to in order.
 */
using System;

using System.Runtime.InteropServices;

using WindOINV3.Global;
using WindOINV3.Data;
using WindOINV3.ProjectDB;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// ポップアップ画面ヘッダ領域
    /// WindO/I-NV4_システム方式#2.4.2.1
    /// </summary>
    public struct PopupHeaderRangeStuct
    {
        /// <summary>画面ID</summary>   
        public byte byScreenID;
        /// <summary>画面背景色</summary>
        public byte byBackColorOfScreen;
        /// <summary>画面番号</summary> 
        public ushort nScreenNo;
        /// <summary>画面Width</summary>
        public short nScreenWidth;
        /// <summary>画面Height</summary> 
        public short nScreenHeight;
        /// <summary>暗証番号画面基本画面No.</summary> 
        public ushort passwordDisplay;
        /// <summary>Dummy</summary> 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] dummyArray;
        /// <summary>ポップアップ画面属性</summary>
        public byte byScreenAttribute;
        /// <summary>フォーカス移動順リストへのポインタ</summary>
        public short nFocusMove;
        /// <summary>機能表示エリア管理情報へのポインタ</summary>
        public uint uiDrawDataPtr;
        /// <summary>Dummy</summary>
        public uint uiDummy2;
        /// <summary>Dummy</summary>
        public uint uiDummy3;
        /// <summary>パーツ管理情報へのポインタ</summary>
        public uint uiPartsDataPtr;
        /// <summary>スクリプト管理情報へのポインタ</summary> 
        public uint uiScriptDataPtr;
        /// <summary> Dummy </summary>
        public uint uiDummyData2Ptr;
        /// <summary> パーツ外部画面リンクリストへのポインタ </summary>
        public uint uiPartsLinkDataPtr;
        /// <summary>画面展開属性</summary>
        public uint uiScreenType;
        /// <summary>RD-options テーブル領域ポインタ</summary>
        public uint uiReadTablePtr;
        /// <summary>フォント属性</summary> 
        public byte byFontType;
        /// <summary>言語切替</summary> 
        public byte bySwitchLanguage;
        /// <summary> テキスト配列数または、テキストダイレクトモード使用時の言語数。 </summary> 
        public short nTextID;
        /// <summary>点滅周期指定</summary>
        public byte byBlink;
        /// <summary>透過モード指定</summary>
        public byte byTransmission;
        /// <summary>透過色</summary>   
        public byte byTransparent;
        /// <summary>背光灯駆動領域</summary>
        public byte byBackLightColor;

        /// <summary>
        /// The bool is ignored; without this constructor the array would stay null and every field
        /// zero. Screen ID 0x07 here differs from the base header's 0x01.
        /// </summary>
        public PopupHeaderRangeStuct(bool dummy)
        {
            byScreenID = 0x07;
            byBackColorOfScreen = 0x00;
            nScreenNo = 0x0000;
            // Two separate QueryScreenWidthAndHeight("Popup Screen") calls, each minus
            // cMagicDefine.I_DECREMENT_BY_ONE; in an unchecked build the (short) cast keeps only
            // the low 16 bits of an out-of-range result.
            nScreenWidth = (short)(ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Popup Screen").Width - cMagicDefine.I_DECREMENT_BY_ONE);
            nScreenHeight = (short)(ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Popup Screen").Height - cMagicDefine.I_DECREMENT_BY_ONE);
            // Allocated to the 3 bytes its MarshalAs SizeConst names; a copy of the struct shares
            // this array with the original.
            dummyArray = new byte[3];
            passwordDisplay = 0xffff;
            byScreenAttribute = 0x00;
            // nFocusMove is a short yet takes the same BINARY_FALSE constant as the uint pointer
            // fields, so that constant has to convert implicitly to both types for this to
            // compile.
            nFocusMove = cApplicationDefine.BINARY_FALSE;
            uiDrawDataPtr = cApplicationDefine.BINARY_FALSE;
            uiDummy2 = cApplicationDefine.BINARY_FALSE;
            uiDummy3 = cApplicationDefine.BINARY_FALSE;
            uiPartsDataPtr = cApplicationDefine.BINARY_FALSE;
            uiScriptDataPtr = cApplicationDefine.BINARY_FALSE;
            uiDummyData2Ptr = cApplicationDefine.BINARY_FALSE;
            uiPartsLinkDataPtr = cApplicationDefine.BINARY_FALSE;
            uiScreenType = cApplicationDefine.BINARY_FALSE;
            uiReadTablePtr = cApplicationDefine.BINARY_FALSE;
            byFontType = 0x00;
            bySwitchLanguage = 0x00;
            nTextID = 0x00;
            byBlink = 0x00;
            byTransmission = 0x00;
            byTransparent = 0x00;
            byBackLightColor = 0x01;
        }

        static public uint GetSize()
        {
            return 60;
        }
    }
}
