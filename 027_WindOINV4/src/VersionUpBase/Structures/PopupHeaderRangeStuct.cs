/*
 * Header record for a popup screen: ID, colour, number, size, a one-byte password group and a
 * screen attribute byte. These are followed by nine 32-bit fields, mostly pointers to drawing,
 * parts, script and read-table data, and finally font, language, text ID, blink, transparency and
 * backlight settings. Summing the field sizes in order gives 56 bytes.
 */
#region Using
using System;
#endregion

namespace WindOINV4.VersionUpBase.Structures
{
    public struct PopupHeaderRangeStuct
    {
        public byte ScreenID;       //　１
        public byte BackColorOfScreen; //　２　色を表す。
        public short ScreenNo;      //　４
        public short ScreenWidth;        //　６
        public short ScreenHeight;             //　８
        public byte PasswordGroup;  //　９
        public byte ScreenAttribute;//　１０       for simple logs, bit0 is '1': enable to click? '0': disable to click

        /// <summary>
        /// PasswordGroup and ScreenAttribute bring the running size to 10, so FocusMove ends at 12
        /// and the 32-bit fields start 4-byte aligned.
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
        /// ScreenID defaults to 0x07 here, against 0x01 in HeaderRangeStuct_New, and BackLightColor
        /// defaults to 0x01. Every other field starts at zero.
        /// </summary>
        public PopupHeaderRangeStuct(bool dummy)
        {
            this.ScreenID = 0x07;
            this.BackColorOfScreen = 0;
            this.ScreenNo = 0;
            this.ScreenWidth = 0;
            this.ScreenHeight = 0;
            this.PasswordGroup = 0;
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
