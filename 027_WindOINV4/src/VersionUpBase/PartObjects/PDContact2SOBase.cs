/*
 * Serializes a part that stores only a 12-byte header, fills two parts link entries for it and
 * gives it a fixed 20 by 20 boundary from its left-top point. It also declares flange, scale and
 * label data structures whose constructors set starting values.
 */
using System;
using System.Runtime.InteropServices;

using WindOINV3.CDC;
using WindOINV3.Common;
using WindLDR.Globals.Enums;
using WindOINV3.Common.HelperClasses;
using System.Drawing;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class PDContact2SOBase : PartObjectSOBase
    {
        /// <summary>
        /// The header layout ReadData and WriteData share: byte, byte, Int16 and two Int32 values,
        /// 12 bytes in all. It has no constructor, so every field, the size and part ID included,
        /// is zero until ReadData runs.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte m_byHeaderSize;
            public byte m_byPartID;
            public Int16 m_nPartNo;
            public Int32 m_iDummy1;
            public Int32 m_iDummy2;
        }
        protected HEADERRANGE_STRUCT baseHeaderRangeStruct;

        /// <summary>
        /// Writes only the header; the field order must match ReadData.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            bw.WriteByte(this.baseHeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(this.baseHeaderRangeStruct.m_byPartID);
            bw.WriteShort(this.baseHeaderRangeStruct.m_nPartNo);
            bw.WriteInt(this.baseHeaderRangeStruct.m_iDummy1);
            bw.WriteInt(this.baseHeaderRangeStruct.m_iDummy2);
        }
        public override void ReadData(BinaryReaderEx rw)
        {
            this.baseHeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
            this.baseHeaderRangeStruct.m_byPartID = rw.ReadByte();
            this.baseHeaderRangeStruct.m_nPartNo = rw.ReadShort();
            this.baseHeaderRangeStruct.m_iDummy1 = rw.ReadInt32();
            this.baseHeaderRangeStruct.m_iDummy2 = rw.ReadInt32();
        }

        public override uint GetSize()
        {
            return GetBaseSize();
        }

        /// <summary>
        /// The marshalled size of the header, 12 bytes for its byte, byte, Int16, Int32 and Int32
        /// fields.
        /// </summary>
        protected uint GetBaseSize()
        {
            return (uint)(Marshal.SizeOf(this.baseHeaderRangeStruct));
        }

        /// <summary>
        /// The end point is always 20 pixels right of and below the start point, whatever the part
        /// holds.
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            this.componentBoundary.StartPoint = new System.Drawing.Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            this.componentBoundary.EndPoint = new System.Drawing.Point(m_ptLeftTop.X + 20, m_ptLeftTop.Y + 20);
        }

        /// <summary>
        /// How far the second link is moved depends on isVisible: the header size plus either the
        /// visible trigger object size or the trigger object size, both taken from the base class.
        /// </summary>
        public virtual void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData,
            uint partsDataPtr, byte partID, Int16 partNo, bool isVisible = false)
        {
            // Each link struct is copied into partsLink, edited and assigned back to
            // partsLinkData, which is passed by ref, so the caller sees the changes.
            PartsLinkDataSOBase.PARTSLINKDATA_STRUCT partsLink;
            //First link data
            partsLink = partsLinkData.PartsLinkData1Struct;
            partsLink.LinkType = 0x10;
            // The first link always gets part ID 2 and this part's own number, whatever partID the
            // caller passes.
            partsLink.PartID = 2;
            partsLink.PartNo = this.baseHeaderRangeStruct.m_nPartNo;
            partsLink.DisplayPointX = (Int16)base.m_ptLeftTop.X;
            partsLink.DisplayPointY = (Int16)base.m_ptLeftTop.Y;
            partsLink.PartDataPointer = partsDataPtr;
            partsLinkData.PartsLinkData1Struct = partsLink;

            // Need to seperate two cases because of inheritance object
            if (isVisible)
                partsDataPtr += GetBaseSize() + ((uint)GetVisibleTriggerObjectSize());
            else
                partsDataPtr += GetBaseSize() + ((uint)GetTriggerObjectSize());

            //Second Link Data
            partsLink = partsLinkData.PartsLinkData2Struct;
            // The second link points past this part's header and trigger object; for example, with
            // partsDataPtr 500 and a trigger size of T bytes it gets 512 + T.
            partsLink.LinkType = 0x30;
            partsLink.PartID = partID;
            partsLink.PartNo = partNo;
            partsLink.DisplayPointX = (Int16)base.m_ptLeftTop.X;
            partsLink.DisplayPointY = (Int16)base.m_ptLeftTop.Y;
            partsLink.PartDataPointer = partsDataPtr;
            partsLinkData.PartsLinkData2Struct = partsLink;
        }

        public struct FLANGEDATA_STRUCT
        {
            public byte StructureSize;
            public byte[] ArrDummy;
            public Int16 Width;
            public Int16 Height;
            public Int16 PartsLibraryID;
            public Int16[] ArrDummy2;
            public byte KindOFFLibrary;
            public byte KindONLibrary;
            public byte OffLibraryNo;
            public byte OnLibraryNo;

            /// <summary>
            /// The argument is ignored; the constructor allocates ArrDummy with 3 bytes and
            /// ArrDummy2 with one Int16, and zeroes the other fields.
            /// </summary>
            public FLANGEDATA_STRUCT(bool dummy)
            {
                this.StructureSize = 0;
                this.ArrDummy = new byte[3];
                this.Width = 0; this.Height = 0; this.PartsLibraryID = 0;
                this.ArrDummy2 = new Int16[1];
                this.KindOFFLibrary = 0; this.KindONLibrary = 0;
                this.OffLibraryNo = 0; this.OnLibraryNo = 0;
            }
        }

        public struct SCALEDATA2_STRUCT
        {
            public byte SuppressZeros;
            public Int16 Dummy1;
            public Int16 Dummy2;
            public byte ColorId;
            public byte Dummy3;                    //2:Scroll V 
            public byte Dummy4;                    //3:Scroll H 
            public byte Size;                      //4:Character Size 
            public byte Style;                     //5:Style 
            public byte HightMagnify;              //6:Hight Magnification 
            public byte WidthMagnify;              //7:Width Magnification 
            public byte Dummy5;                    //8:Blink Ptn 
            public byte AlignText;                 //9:Align &  Display Mode 
            public byte Rotation;                     //10:Rotation =0;
            public byte Dummy6;                    //[11]:Digital Display Point
            public byte FloatingDigits;            //12:Floating_Digits
            public byte Digits;                    //13:Digits
            public byte Dummy7;                    //14:Display Fonts
            public Int32 Dummy8;                   //15:Display Fonts
            public byte FontType;

            /// <summary>
            /// The argument is ignored; the constructor sets Dummy3 to 248, Size to 2, AlignText to
            /// 17, FloatingDigits to 3, Digits to 6, SuppressZeros to 8, FontType and WidthMagnify
            /// to 1, and every other field to zero.
            /// </summary>
            public SCALEDATA2_STRUCT(bool dummy)
            {
                this.Dummy1 = 0; this.Dummy2 = 0; ColorId = 0;
                this.Dummy3 = 248; this.Dummy4 = 0;
                this.Size = 2; FontType = 1; this.Style = 0;
                this.HightMagnify = 0; this.WidthMagnify = 1;
                this.Dummy5 = 0; this.AlignText = 17; this.Rotation = 0;
                this.Dummy6 = 0; this.FloatingDigits = 3; this.Digits = 6;
                this.SuppressZeros = 8; this.Dummy7 = 0; this.Dummy8 = 0;
            }
        }

        /// <summary>
        /// Label settings together with the label text itself, which the constructor sets to an
        /// empty string.
        /// </summary>
        public struct LABELDATA_STRUCT
        {
            public Int16 TotalByte;
            public byte DisplayPosition;
            public byte Justification;
            public byte[] ArrDummy;
            public Int16 Dummy1;
            public Int16 Dummy2;
            public byte LabelColor;
            public byte Dummy3;
            public byte Dummy4;
            public byte Size;
            public byte FontType;
            public byte Dummy5;
            public byte Dummy6;
            public byte Dummy7;
            public byte Dummy8;
            public byte Dummy9;
            public byte Rotation;
            public byte Dummy10;
            public byte SwitchLanguage;
            public byte Dummy11;
            public Int16 TextID;
            public String LabelString;

            /// <summary>
            /// The argument is ignored; ArrDummy gets 4 bytes, Dummy3 starts at 248, Justification,
            /// Size, FontType, Dummy6, Dummy7 and Dummy9 start at 1, and the rest, including
            /// TotalByte, start at zero.
            /// </summary>
            public LABELDATA_STRUCT(bool dummy)
            {
                this.TotalByte = 0; this.DisplayPosition = 0;
                this.Justification = 1;
                this.ArrDummy = new byte[4];
                this.Dummy1 = 0; this.Dummy2 = 0;
                this.LabelColor = 0;
                this.Dummy3 = 248; this.Dummy4 = 0;
                this.Size = 1; this.FontType = 1; this.Dummy5 = 0;
                this.Dummy6 = 1; this.Dummy7 = 1;
                this.Dummy8 = 0; this.Dummy9 = 1; this.Rotation = 0;
                this.Dummy10 = 0; this.SwitchLanguage = 0; this.Dummy11 = 0;
                this.TextID = 0; this.LabelString = String.Empty;
            }
        }
    }
}
