/*
 * Header record for a screen: ID, background colour, number, size, password group and focus
 * setting. These are followed by nine 32-bit fields, most of them pointers to the screen's
 * drawing, overlay link, parts, script and read-table data, and end with blink and backlight
 * bytes. The two arrays are marked for by-value marshalling at 3 and 2 bytes, and summing the
 * field sizes in order gives 60 bytes.
 */
namespace WindOINV4.VersionUpBase.Structures
{
    using System;
    using System.Runtime.InteropServices;

    public struct HeaderRangeStuct_New
    {
        public byte ScreenID;       //　１
        public byte BackColorOfScreen; //　２　色を表す。
        public Int16 ScreenNo;      //　４
        public Int16 ScreenWidth;        //　６
        public Int16 ScreenHeight;             //　８
        public UInt16 PasswordGroupDisplay;     //　１０
        /// <summary>
        /// The 3 spare bytes plus Dummy1 take the running size from 10 to 14, so FocusMove ends at
        /// 16 and every 32-bit field after it starts on a 4-byte boundary.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] //１３
        public byte[] Dummy;
        public byte Dummy1;
        public Int16 FocusMove;

        public uint DrawDataPtr;
        public uint OverlayScreenLinkDataPtr;
        public uint Dummy2;
        public uint PartsDataPtr;
        public uint ScriptDataPtr;
        public uint DummyData3Ptr;
        public uint PartsLinkDataPtr;   // link to partstype information range
        public uint ScreenType;         //  Screen number type 16(CCQ)/8/16(WinLDR ) bit
        public uint ReadTablePtr;       

        public byte Dummy3;
        public byte Dummy4;
        public Int16 Dummy5;

        public byte Blink;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ArrDummy1;

        public byte BackLightColor; //Display Light Color

        /// <summary>
        /// ScreenID and BackLightColor both default to 0x01 and everything else to zero. ArrDummy1
        /// keeps the zeros a new array starts with.
        /// </summary>
        public HeaderRangeStuct_New(bool dummy)
        {
            this.ScreenID = 0x01;
            this.BackColorOfScreen = 0;
            this.ScreenNo = 0;
            this.ScreenWidth = 0;
            this.ScreenHeight = 0;
            this.PasswordGroupDisplay = 0;
            this.Dummy = new byte[3];
            for (int i = 0; i < this.Dummy.Length; i++)
                this.Dummy[i] = 0;
            this.Dummy1 = 0;
            this.FocusMove = 0;
            this.DrawDataPtr = 0;
            this.OverlayScreenLinkDataPtr = 0;
            this.Dummy2 = 0;
            this.PartsDataPtr = 0;
            this.ScriptDataPtr = 0;
            this.DummyData3Ptr = 0;
            this.PartsLinkDataPtr = 0; // link to partstype information range
            this.ScreenType = 0; // Screen number type
            this.ReadTablePtr = 0;
            this.Dummy3 = 0;
            this.Dummy4 = 0;
            this.Dummy5 = 0;
            this.Blink = 0;
            this.ArrDummy1 = new byte[2];
            this.BackLightColor = 0x01;
        }
    }
}
