/*
 * Describes the 60-byte header of a base screen: screen ID and colour, number and size, a password
 * screen number, fields named as pointers to other data areas, and display attributes. The bool
 * constructor sizes the screen from the project configuration and sets every pointer field to
 * cApplicationDefine.BINARY_FALSE. GetSize returns the fixed 60 that the field sizes add up to in
 * declaration order: 13 bytes up to and including the 3-byte array, then 47 after it. Reordering,
 * adding or resizing a field changes that layout and requires the constant to be updated by hand.
 */
using System;

using System.Runtime.InteropServices;


using WindOINV3.Global;
using WindOINV3.Data;
using WindOINV3.ProjectDB;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// ヘッダ領域
    /// WindO/I-NV4_システム方式#2.4.2.1
    /// </summary>
    public struct HeaderRangeStuct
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
        /// <summary>データ領域暗証番号</summary>    
        public byte byDummy2;
        /// <summary>フォーカス移動順リストへのポインタ</summary>
        public short nFocusMove;
        /// <summary>機能表示エリア管理情報へのポインタ</summary>
        public uint uiDrawDataPtr;
        /// <summary>オーバーレイ画面リンクデータへのポインタ</summary>
        public uint uiOverlayScreenLinkDataPtr;
        /// <summary>使用拠点数</summary> 
        public uint uiDummy2;
        /// <summary>パーツ領域管理情報へのポインタ</summary>
        public uint uiPartsDataPtr;
        /// <summary>スクリプト管理情報へのポインタ</summary>
        public uint uiScriptDataPtr;
        /// <summary> 使用言語数 </summary> 
        public uint uiDummyData3Ptr;
        /// <summary> パーツ外部画面リンクリストへのポインタ </summary>
        public uint uiPartsLinkDataPtr;
        /// <summary>画面展開属性</summary>
        public uint uiScreenType;
        /// <summary>RD-options テーブル領域ポインタ</summary>
        public uint uiReadTablePtr;
        /// <summary>明度</summary> 
        public byte byDummy3;
        /// <summary>パネルコントラスト</summary>
        public byte byDummy4;
        /// <summary>キーファンクション機能色切替</summary>
        public short nDummy5;
        /// <summary>点滅周期指定</summary>
        public byte byBlink;
        /// <summary>Dummy</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] byArrDummy1;
        /// <summary>背光灯駆動領域</summary> 
        public byte byBackLightColor;

        /// <summary>
        /// The bool is unused; without this constructor a struct's parameterless new would leave
        /// both arrays null and every field zero.
        /// </summary>
        public HeaderRangeStuct(bool dummy)
        {
            byScreenID = 0x01;
            byBackColorOfScreen = 0x00;
            nScreenNo = 0x0000;
            // Width and height each come from a separate QueryScreenWidthAndHeight("Base Screen")
            // call minus cMagicDefine.I_DECREMENT_BY_ONE; the (short) cast keeps only the low 16
            // bits of a result that does not fit, unless the build is checked.
            nScreenWidth = (short)(ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen").Width - cMagicDefine.I_DECREMENT_BY_ONE);
            nScreenHeight = (short)(ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen").Height - cMagicDefine.I_DECREMENT_BY_ONE);
            // Allocated so the field is not null and holds the 3 bytes its MarshalAs SizeConst
            // declares; byArrDummy1 below gets its 2 bytes the same way. Copying the struct copies
            // only the array reference, so all copies share these arrays.
            dummyArray = new byte[3];
            passwordDisplay = 0xffff;
            byDummy2 = 0x00;
            // Every pointer and count field from here through uiReadTablePtr starts at the same
            // BINARY_FALSE constant.
            nFocusMove = cApplicationDefine.BINARY_FALSE;
            uiDrawDataPtr = cApplicationDefine.BINARY_FALSE;
            uiOverlayScreenLinkDataPtr = cApplicationDefine.BINARY_FALSE;
            uiDummy2 = cApplicationDefine.BINARY_FALSE;
            uiPartsDataPtr = cApplicationDefine.BINARY_FALSE;
            uiScriptDataPtr = cApplicationDefine.BINARY_FALSE;
            uiDummyData3Ptr = cApplicationDefine.BINARY_FALSE;
            uiPartsLinkDataPtr = cApplicationDefine.BINARY_FALSE;
            uiScreenType = cApplicationDefine.BINARY_FALSE;
            uiReadTablePtr = cApplicationDefine.BINARY_FALSE;
            byDummy3 = 0x00;
            byDummy4 = 0x00;
            nDummy5 = 0x00;
            byBlink = 0x00;
            byArrDummy1 = new byte[2];
            byBackLightColor = 0x01;
        }

        static public uint GetSize()
        {
            return 60;
        }
    }
}
