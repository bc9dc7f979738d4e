/*
 * Declares three plain value structs that describe an index-table entry, a font bitmap header and
 * a font descriptor. Each struct has a constructor whose bool argument is never read; calling it
 * only gives every field a fixed starting value. The structs contain no logic of their own, so any
 * reader or writer that uses them decides the byte order of the fields.
 */
using WindLDR.Globals;
using System;
using WindOINV3.Common;

namespace WindOINV3.Serialization
{
    #region INDEX TABLE
    /// <summary>
    /// INDEXTABLERANGE structure
    /// </summary>
    public struct INDEXTABLERANGE
    {
        public short MessageNo;
        public byte TextColor;
        public byte Attribute;
        public uint MessageDataPointer;
        public ushort LineNumber;
        /// <summary>
        /// ByValArray with SizeConst 2 makes interop marshalling lay Dummy out inline as exactly
        /// two bytes, so the managed array must hold two elements when the struct is marshalled.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Dummy;
        public uint LongestLinePt;
        public INDEXTABLERANGE(bool test)
        {
            this.MessageNo = 0;
            this.TextColor = 0;
            this.Attribute = 0;
            this.LineNumber = 0;
            // The array is allocated here because default(INDEXTABLERANGE) leaves Dummy null,
            // which would fail both the loop below and marshalling.
            this.Dummy = new byte[2];
            for (int i = 0; i < this.Dummy.Length; i++)
            {
                this.Dummy[i] = System.Convert.ToByte('\0');
            }
            this.LongestLinePt = 0;
            this.MessageDataPointer = 0;
        }
    }
    #endregion

    #region FONT DATA
    /// <summary>
    /// FONT_BITMAPDATA_STRUCT structure
    /// </summary> 
    public struct FONT_BITMAPDATA_STRUCT
    {
        public uint BitmapDataSize;
        public short BitmapSizeX;
        public short BitmapSizeY;
        public byte Compression;
        public byte Colors;
        public byte Dummy1;
        public byte Dummy2;
        public FONT_BITMAPDATA_STRUCT(bool test)
        {
            BitmapDataSize = 0;
            BitmapSizeX = 0;
            BitmapSizeY = 0;
            this.Compression = 0;
            // Colors is the only field that does not start at zero; it begins at 2.
            this.Colors = 2;
            this.Dummy1 = 0;
            this.Dummy2 = 0;

        }
    }

    /// <summary>
    /// FONT_DATA_STRUCT structure
    /// </summary>    
    public struct FONT_DATA_STRUCT
    {
        public int Height;
        public int Width;
        public int Weight;
        public char ItalicType;
        public char PitchFamily;
        public char CharSet;
        public char Dummy1;
        public char CharacterPitch;
        public char SpaceBetnLines;
        public char Dummy2;
        public char Dummy3;
        /// <summary>
        /// The bool argument is unused; it exists only so a struct constructor can be declared.
        /// </summary>
        public FONT_DATA_STRUCT(bool test)
        {
            Height = 0;
            Width = 0;
            Weight = 0;
            ItalicType = '\0';
            PitchFamily = '\0';
            CharSet = '\0';
            Dummy1 = '\0';
            CharacterPitch = '\0';
            SpaceBetnLines = '\0';
            Dummy2 = '\0';
            Dummy3 = '\0';
        }
    }
    #endregion
}
