/*
 * Reads and writes a text drawing without using the inherited vector header; ReadData and
 * WriteData replace the whole record. Both walk the same sequence: text struct, optional font
 * bitmap block, optional font data block, text, and optional face name. IsWindowsFont is decided
 * by the FontType byte and controls every optional part, so FontType must hold its final value
 * before WriteData or GetSize. GetSize adds up the same parts from marshalled struct sizes and
 * 4-aligned string lengths. Bounds and layer order come from the text struct.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Shapes
{
    /// <summary>
    /// A text drawing: the fixed 36-byte text struct, then for a Windows font (font type 16) the
    /// font bitmap header, its bitmap bytes and the font data, then the text and, for a Windows
    /// font, its face name. Strings are zero terminated and padded to 4 bytes.
    /// </summary>
    public class TextSOBase : VectorDataSerializerBase
    {
        /// <summary>
        /// GetSize measures this struct with Marshal.SizeOf, so it must stay at the 36 bytes
        /// ReadData consumes. Those are 2 bytes, 7 shorts, 14 bytes, 1 short and 4 bytes, with
        /// every short at an even offset so no padding is added.
        /// </summary>
        public struct TEXT_STRUCT
        {
            public byte DataType;
            public byte LayerFlg;
            public short DataSize;
            public short DisplayPointX;
            public short DisplayPointY;
            public short Width;
            public short Height;
            public short TextPointX;
            public short TextPointY;
            public byte TextColor;
            public byte BackColor;
            public byte ShadowColor;
            public byte FontSize;
            public byte FontType;
            public byte FontStyle;
            public byte HeightMagnify;
            public byte WidthMagnify;
            public byte Direction;
            public byte AlignText;
            public byte Rotation;
            public sbyte LineSpace;
            public byte SwitchLanguage;
            public byte Dummy2;
            public short TextID;
            public byte Dummy3;
            public byte Animation;
            public byte UseTextArea;
            public byte Dummy4;
        }

        /// <summary>
        /// A public field, so callers can change FontType and with it which optional parts are
        /// written.
        /// </summary>
        public TEXT_STRUCT TextStruct;
        protected FontBitmapDataStruct fontBitmapData;
        protected FontDataStruct fontData;
        /// <summary>
        /// GetSize counts this list's length, not BitmapDataSize.
        /// </summary>
        protected List<byte> bitmapData = new List<byte>();
        protected string text = string.Empty;
        protected string fontTypeFaceName = string.Empty;

        public TextSOBase()
        {
            TextStruct = new TEXT_STRUCT();
            // Type 3 is preset so that a text built in code has its type byte; ReadData overwrites
            // it.
            TextStruct.DataType = 0x03;
        }

        /// <summary>
        /// Only font type 16 selects the extra blocks; any other value, including the default 0,
        /// gives a record of the struct and the text alone.
        /// </summary>
        protected bool IsWindowsFont
        {
            get { return TextStruct.FontType == 16; }
        }

        public override void ReadData(BinaryReaderEx br)
        {
            TextStruct.DataType = br.ReadByte();
            TextStruct.LayerFlg = br.ReadByte();
            TextStruct.DataSize = br.ReadShort();
            TextStruct.DisplayPointX = br.ReadShort();
            TextStruct.DisplayPointY = br.ReadShort();
            TextStruct.Width = br.ReadShort();
            TextStruct.Height = br.ReadShort();
            TextStruct.TextPointX = br.ReadShort();
            TextStruct.TextPointY = br.ReadShort();
            TextStruct.TextColor = br.ReadByte();
            TextStruct.BackColor = br.ReadByte();
            TextStruct.ShadowColor = br.ReadByte();
            TextStruct.FontSize = br.ReadByte();
            TextStruct.FontType = br.ReadByte();
            TextStruct.FontStyle = br.ReadByte();
            // An outline font keeps its point size in these two bytes; they are carried over as
            // they stand either way.
            TextStruct.HeightMagnify = br.ReadByte();
            TextStruct.WidthMagnify = br.ReadByte();
            TextStruct.Direction = br.ReadByte();
            TextStruct.AlignText = br.ReadByte();
            TextStruct.Rotation = br.ReadByte();
            TextStruct.LineSpace = br.ReadSByte();
            TextStruct.SwitchLanguage = br.ReadByte();
            TextStruct.Dummy2 = br.ReadByte();
            TextStruct.TextID = br.ReadShort();
            TextStruct.Dummy3 = br.ReadByte();
            TextStruct.Animation = br.ReadByte();
            TextStruct.UseTextArea = br.ReadByte();
            TextStruct.Dummy4 = br.ReadByte();

            if (IsWindowsFont)
            {
                // The size read first is the only length stored for the bitmap bytes that follow,
                // and it decides how many are read.
                fontBitmapData.BitmapDataSize = br.ReadUInt();
                fontBitmapData.BitmapSizeX = br.ReadShort();
                fontBitmapData.BitmapSizeY = br.ReadShort();
                fontBitmapData.Compression = br.ReadByte();
                fontBitmapData.Colors = br.ReadByte();
                fontBitmapData.Dummy1 = br.ReadByte();
                fontBitmapData.Dummy2 = br.ReadByte();
                bitmapData = new List<byte>(br.ReadBytes((int)fontBitmapData.BitmapDataSize));

                // Three 4-byte integers and eight single bytes, 12 + 8 = 20 bytes, which is the
                // literal 20 in GetSize. Each byte is widened to char here and narrowed back to a
                // byte on write.
                fontData.Height = br.ReadInt32();
                fontData.Width = br.ReadInt32();
                fontData.Weight = br.ReadInt32();
                fontData.ItalicType = (char)br.ReadByte();
                fontData.PitchFamily = (char)br.ReadByte();
                fontData.CharSet = (char)br.ReadByte();
                fontData.Dummy1 = (char)br.ReadByte();
                fontData.CharacterPitch = (char)br.ReadByte();
                fontData.SpaceBetnLines = (char)br.ReadByte();
                fontData.Dummy2 = (char)br.ReadByte();
                fontData.Dummy3 = (char)br.ReadByte();
            }

            // The text is read for every font type, after any font blocks; the face name follows
            // it only for a Windows font.
            text = br.ReadString();
            if (IsWindowsFont)
            {
                fontTypeFaceName = br.ReadString();
            }
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            bw.WriteByte(TextStruct.DataType);
            bw.WriteByte(TextStruct.LayerFlg);
            bw.WriteShort(TextStruct.DataSize);
            bw.WriteShort(TextStruct.DisplayPointX);
            bw.WriteShort(TextStruct.DisplayPointY);
            bw.WriteShort(TextStruct.Width);
            bw.WriteShort(TextStruct.Height);
            bw.WriteShort(TextStruct.TextPointX);
            bw.WriteShort(TextStruct.TextPointY);
            bw.WriteByte(TextStruct.TextColor);
            bw.WriteByte(TextStruct.BackColor);
            bw.WriteByte(TextStruct.ShadowColor);
            bw.WriteByte(TextStruct.FontSize);
            bw.WriteByte(TextStruct.FontType);
            bw.WriteByte(TextStruct.FontStyle);
            bw.WriteByte(TextStruct.HeightMagnify);
            bw.WriteByte(TextStruct.WidthMagnify);
            bw.WriteByte(TextStruct.Direction);
            bw.WriteByte(TextStruct.AlignText);
            bw.WriteByte(TextStruct.Rotation);
            bw.WriteSByte(TextStruct.LineSpace);
            bw.WriteByte(TextStruct.SwitchLanguage);
            bw.WriteByte(TextStruct.Dummy2);
            bw.WriteShort(TextStruct.TextID);
            bw.WriteByte(TextStruct.Dummy3);
            bw.WriteByte(TextStruct.Animation);
            bw.WriteByte(TextStruct.UseTextArea);
            bw.WriteByte(TextStruct.Dummy4);

            // Uses the current FontType, so changing it after ReadData either adds zeroed font
            // blocks or drops the ones that were read.
            if (IsWindowsFont)
            {
                bw.WriteUInt(fontBitmapData.BitmapDataSize);
                bw.WriteShort(fontBitmapData.BitmapSizeX);
                bw.WriteShort(fontBitmapData.BitmapSizeY);
                bw.WriteByte(fontBitmapData.Compression);
                bw.WriteByte(fontBitmapData.Colors);
                bw.WriteByte(fontBitmapData.Dummy1);
                bw.WriteByte(fontBitmapData.Dummy2);
                // Writes the list's bytes as they stand, right after the BitmapDataSize value
                // written above; the two are not compared.
                bw.Write(bitmapData.ToArray());

                bw.WriteInt(fontData.Height);
                bw.WriteInt(fontData.Width);
                bw.WriteInt(fontData.Weight);
                bw.WriteByte((byte)fontData.ItalicType);
                bw.WriteByte((byte)fontData.PitchFamily);
                bw.WriteByte((byte)fontData.CharSet);
                bw.WriteByte((byte)fontData.Dummy1);
                bw.WriteByte((byte)fontData.CharacterPitch);
                bw.WriteByte((byte)fontData.SpaceBetnLines);
                bw.WriteByte((byte)fontData.Dummy2);
                bw.WriteByte((byte)fontData.Dummy3);
            }

            bw.WriteString(text);
            if (IsWindowsFont)
            {
                bw.WriteString(fontTypeFaceName);
            }
        }

        public override uint GetSize()
        {
            // If Helper.Get4nAlignedTextLength gives 8 for the text, a non-Windows font yields 36
            // + 8 = 44.
            int size = Marshal.SizeOf(TextStruct) + Helper.Get4nAlignedTextLength(text);
            if (IsWindowsFont)
            {
                // The bitmap header is counted by its marshalled size, the bitmap by the list's
                // byte count, and the font data block by the fixed 20.
                size += Marshal.SizeOf(fontBitmapData) + bitmapData.Count + 20 + Helper.Get4nAlignedTextLength(fontTypeFaceName);
            }

            return (uint)size;
        }

        public override string GetEntityType()
        {
            return "TEXTCOMPONENT";
        }

        public override void UpdateComponentBoundary()
        {
            componentBoundary.StartPoint = new System.Drawing.Point(TextStruct.DisplayPointX, TextStruct.DisplayPointY);
            // The end point is inclusive: X 0 with width 100 ends at 99.
            componentBoundary.EndPoint = new System.Drawing.Point(TextStruct.DisplayPointX + TextStruct.Width - 1, TextStruct.DisplayPointY + TextStruct.Height - 1);
        }

        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            // Sets the second byte of the record, the same byte ReadData fills, so the new layer
            // is written back in place.
            TextStruct.LayerFlg = (byte)layer;
        }

        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            return (LayerOrderFrontBackBase)TextStruct.LayerFlg;
        }
    }
}
