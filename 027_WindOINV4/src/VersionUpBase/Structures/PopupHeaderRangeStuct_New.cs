/*
 * Popup screen header with the same fields as PopupHeaderRangeStuct, except that the password
 * group is a 16-bit PasswordGroupDisplay followed by a 3-byte array marked for by-value
 * marshalling. That moves ScreenAttribute from byte 10 to byte 14 and every later field 4 bytes
 * on. Summed in order, the fields give 60 bytes, the same total as HeaderRangeStuct_New.
 */
using System;
using System.Runtime.InteropServices;
namespace WindOINV4.VersionUpBase.Structures
{
    public struct PopupHeaderRangeStuct_New
    {
        public byte ScreenID;       //　１
        public byte BackColorOfScreen; //　２　色を表す。
        public Int16 ScreenNo;      //　４
        public Int16 ScreenWidth;        //　６
        public Int16 ScreenHeight;             //　８
        public UInt16 PasswordGroupDisplay;     //　１０
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] //１３
        public byte[] Dummy;
        public byte ScreenAttribute;//　１４    bit0 is '1': enable to click? '0': disable to click

        /// <summary>
        /// FocusMove ends at byte 16, so the nine 32-bit fields run from 16 to 52 and the last
        /// eight bytes hold font, language, text and display settings.
        /// </summary>
        public Int16 FocusMove;

        public UInt32 DrawDataPtr;
        public uint Dummy2;
        public uint Dummy3;
        public UInt32 PartsDataPtr;
        public UInt32 ScriptDataPtr;
        public UInt32 DummyData2Ptr;
        public UInt32 PartsLinkDataPtr;   // link to partstype information range
        public UInt32 ScreenType;         //  Screen number type 16bit
        public UInt32 ReadTablePtr;

        public byte FontType;
        public byte SwitchLanguage;
        public short TextID;

        public byte Blink;
        public byte Transmission; //透過表示Disable/Enable
        public byte Transparent;//透過色背景色
        public byte BackLightColor; //Display Light Color

        /// <summary>
        /// ScreenID defaults to 0x07 and BackLightColor to 0x01, with all else zero. Dummy is
        /// allocated at its marshalled length of 3, so the array matches its SizeConst.
        /// </summary>
        public PopupHeaderRangeStuct_New(bool dummy)
        {
            this.ScreenID = 0x07;
            this.BackColorOfScreen = 0;
            this.ScreenNo = 0;
            this.ScreenWidth = 0;
            this.ScreenHeight = 0;
            this.PasswordGroupDisplay = 0;
            this.Dummy = new byte[3];
            for (int i = 0; i < this.Dummy.Length; i++)
                this.Dummy[i] = 0;
            this.ScreenAttribute = 0;
            this.FocusMove = 0;
            this.DrawDataPtr = 0;
            this.Dummy2 = 0;
            this.Dummy3 = 0;
            this.PartsDataPtr = 0;
            this.ScriptDataPtr = 0;
            this.DummyData2Ptr = 0;
            this.PartsLinkDataPtr = 0; // link to partstype information range
            this.ScreenType = 0; // Screen number type
            this.ReadTablePtr = 0;
            this.FontType = 0;
            this.SwitchLanguage = 0;
            this.TextID = 0;
            this.Blink = 0;
            this.Transmission = 0;
            this.Transparent = 0;
            this.BackLightColor = 0x01;
        }
    }

}
