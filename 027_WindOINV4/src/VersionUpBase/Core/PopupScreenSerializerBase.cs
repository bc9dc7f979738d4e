/*
 * Reads and writes a popup screen file laid out as a fixed header, a title string, and then draw,
 * parts, script, dummy, parts-link and read-table sections. ReadData parses the header into
 * popupRangeStruct first, and its pointers and font byte steer every later step. The title
 * encoding it picks is kept in titleEncoding for writing and sizing. WriteData emits the header
 * before any section, so the pointer fields must already hold new offsets. ReCalculateDataPoints
 * derives those offsets by chaining each pointer from the previous one plus the size of the
 * section in between.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Shapes;
using WindOINV4.VersionUpBase.Structures;
using WindOINV3.CDC;

namespace WindOINV4.VersionUpBase.Core
{
    public class PopupScreenSerializerBase : ScreenSerializerBase
    {
        #region protected fields
        /// <summary>
        /// Title read directly after the header. Its encoded byte length shifts every section
        /// pointer computed in GetDrawDataPtr.
        /// </summary>
        protected string screenTitle;

        /// <summary>
        /// Header image shared by the read, write and offset code. Its Marshal.SizeOf is the header
        /// length used when placing the title and the draw data.
        /// </summary>
        protected PopupHeaderRangeStuct popupRangeStruct = new PopupHeaderRangeStuct(true);

        /// <summary>
        /// In this class, this is assigned only in ReadData. WriteScreenTitle and GetDrawDataPtr
        /// depend on a prior read having set it.
        /// </summary>
        protected Encoding titleEncoding;

        #endregion

        #region public constructor

        public PopupScreenSerializerBase(string filePath)
            : base(filePath)
        {
        }

        #endregion

        #region Read Serialization Methods
        /// <summary>
        /// Only the read table gets an explicit seek here. The other sections are located by the
        /// ReadXxx overloads from header pointers, so ReadHeaderRange must run first.
        /// </summary>
        public override void ReadData(FileStream filestream)
        {
            using (var br = new BinaryReaderEx(filestream))
            {
                // Read Popup screen range struct
                ReadHeaderRange(br);

                // Maps the stored font byte to a language index. A raw byte of 0 falls to the
                // default case and gives 0 - 1 = -1, which the next line clamps to 0.
                int fontType = RevertFontType(popupRangeStruct.FontType);

                fontType = fontType >= 0 ? fontType : 0;
                titleEncoding = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(fontType));
                // The reader is positioned right after the header, so the title must be the first
                // item read here.
                screenTitle = br.ReadString(titleEncoding);

                // Read Display Data
                ReadDrawData(br);

                // Read Parts link Data, this has to be read before parts data because text rendering depends
                // on it
                ReadPartsLinkData(br);

                // Read Parts Data
                ReadPartsData(br);

                // Read Script Data
                ReadScriptData(br);

                // Read Dummy Struct 
                ReadDummyStruct(br);

                // Seek to read table address
                br.Seek((int)popupRangeStruct.ReadTablePtr);

                // Read read table
                ReadReadTableSO(br);
            }
        }

        /// <summary>
        /// Read the unique header range of popup data
        /// </summary>
        /// <param name="br">Binary reader extended class object, initialized to oi4Filestream</param>
        protected virtual void ReadHeaderRange(BinaryReaderEx br)
        {
            // Field order and widths are the on-disk layout. WriteHeaderRangeStruct writes the
            // same sequence, and a change to one must be mirrored in the other.
            popupRangeStruct.ScreenID = br.ReadByte();
            popupRangeStruct.BackColorOfScreen = br.ReadByte();
            popupRangeStruct.ScreenNo = br.ReadShort();
            popupRangeStruct.ScreenWidth = br.ReadShort();
            popupRangeStruct.ScreenHeight = br.ReadShort();
            popupRangeStruct.PasswordGroup = br.ReadByte();
            popupRangeStruct.ScreenAttribute = br.ReadByte();
            popupRangeStruct.FocusMove = br.ReadShort();
            popupRangeStruct.DrawDataPtr = br.ReadUInt();
            popupRangeStruct.Dummy2 = br.ReadUInt();
            popupRangeStruct.Dummy3 = br.ReadUInt();
            popupRangeStruct.PartsDataPtr = br.ReadUInt();
            popupRangeStruct.ScriptDataPtr = br.ReadUInt();
            popupRangeStruct.DummyData2Ptr = br.ReadUInt();
            popupRangeStruct.PartsLinkDataPtr = br.ReadUInt();
            popupRangeStruct.ScreenType = br.ReadUInt();
            popupRangeStruct.ReadTablePtr = br.ReadUInt();
            popupRangeStruct.FontType = br.ReadByte();
            popupRangeStruct.SwitchLanguage = br.ReadByte();
            popupRangeStruct.TextID = br.ReadShort();
            popupRangeStruct.Blink = br.ReadByte();
            popupRangeStruct.Transmission = br.ReadByte();
            popupRangeStruct.Transparent = br.ReadByte();
            popupRangeStruct.BackLightColor = br.ReadByte();
        }

        /// <summary>
        /// When the current OI type has outline fonts enabled, stored values carry a +48 offset
        /// that is removed first. After that, 1 stays 1 and 2 becomes 0. Every other value drops by
        /// one, so 3 becomes 2, 5 becomes 4, and with outline fonts 49 becomes 1.
        /// </summary>
        protected int RevertFontType(byte value)
        {
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                value -= 48;
            }

            int result;
            switch (value)
            {
                case 1:
                    result = 1;
                    break;
                case 2:
                    result = 0;
                    break;
                default:
                    result = value - 1;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Read Display data
        /// </summary>
        /// <param name="br">Binary reader extended class object, initialized to oi4Filestream</param>
        protected virtual void ReadDrawData(BinaryReaderEx br)
        {
            // Hands the header's draw-data offset to the base overload, which does the actual
            // positioning and parsing.
            base.ReadDrawData(popupRangeStruct.DrawDataPtr, br);
        }

        /// <summary>
        /// Read popup parts link data
        /// </summary>
        /// <param name="br">Binary reader extended class object, initialized to oi4Filestream</param>
        protected virtual void ReadPartsLinkData(BinaryReaderEx br)
        {
            // Besides its own offset, the base reader also receives ReadTablePtr and the popup
            // screen type.
            base.ReadPartsLinkData(popupRangeStruct.PartsLinkDataPtr, popupRangeStruct.ReadTablePtr, br, eScreenType.E_POPUP_SCREEN);

        }

        /// <summary>
        /// Read Parts data
        /// </summary>
        /// <param name="br">Binary reader extended class object, initialized to oi4Filestream</param>
        protected virtual void ReadPartsData(BinaryReaderEx br)
        {
            base.ReadPartsData(popupRangeStruct.PartsDataPtr, br);
        }
        #endregion

        #region Write Seriaization Methods

        /// <summary>
        /// The write order differs from the read order: parts link data goes after the dummy
        /// struct. This matches the pointer chain, where PartsLinkDataPtr follows DummyData2Ptr.
        /// </summary>
        public override void WriteData(FileStream fileStream)
        {
            using (var bw = new BinaryWriterEx(fileStream))
            {
                // Write Popup screen range struct
                WriteHeaderRangeStruct(bw);

                // Write Screen Title
                WriteScreenTitle(bw);

                // Write Display Data
                WriteDrawData(bw);

                // Write Parts Data
                WritePartsData(bw);

                // Write Script Data
                WriteScriptData(bw);

                // Write Dummy Struct 
                WriteDummyStruct(bw);

                // Write Parts link Data
                WritePartsLinkData(bw);

                // Write Read Table Data
                WriteReadTableData(bw);
            }
        }

        protected virtual void WriteScreenTitle(BinaryWriterEx bw)
        {
            // Uses the same font-byte mapping as ReadData, so the title is written with the
            // language index it was decoded with.
            bw.WriteString(screenTitle, titleEncoding, RevertFontType(popupRangeStruct.FontType), false);
        }

        /// <summary>
        /// Write the unique header range of popup data
        /// </summary>
        /// <param name="bw"> Binary writer extended class object, initialized to oi4Filestream</param>
        protected virtual void WriteHeaderRangeStruct(BinaryWriterEx bw)
        {
            // Mirror of ReadHeaderRange, written with the pointer values currently in the struct.
            bw.WriteByte(popupRangeStruct.ScreenID);
            bw.WriteByte(popupRangeStruct.BackColorOfScreen);
            bw.WriteShort(popupRangeStruct.ScreenNo);
            bw.WriteShort(popupRangeStruct.ScreenWidth);
            bw.WriteShort(popupRangeStruct.ScreenHeight);
            bw.WriteByte(popupRangeStruct.PasswordGroup);
            bw.WriteByte(popupRangeStruct.ScreenAttribute);
            bw.WriteShort(popupRangeStruct.FocusMove);
            bw.WriteUInt(popupRangeStruct.DrawDataPtr);
            bw.WriteUInt(popupRangeStruct.Dummy2);
            bw.WriteUInt(popupRangeStruct.Dummy3);
            bw.WriteUInt(popupRangeStruct.PartsDataPtr);
            bw.WriteUInt(popupRangeStruct.ScriptDataPtr);
            bw.WriteUInt(popupRangeStruct.DummyData2Ptr);
            bw.WriteUInt(popupRangeStruct.PartsLinkDataPtr);
            bw.WriteUInt(popupRangeStruct.ScreenType);
            bw.WriteUInt(popupRangeStruct.ReadTablePtr);
            bw.WriteByte(popupRangeStruct.FontType);
            bw.WriteByte(popupRangeStruct.SwitchLanguage);
            bw.WriteShort(popupRangeStruct.TextID);
            bw.WriteByte(popupRangeStruct.Blink);
            bw.WriteByte(popupRangeStruct.Transmission);
            bw.WriteByte(popupRangeStruct.Transparent);
            bw.WriteByte(popupRangeStruct.BackLightColor);
        }

        #endregion

        #region Offset Calculation

        /// <summary>
        /// The order of these assignments matters. Each getter reads the pointer assigned just
        /// before it, so reordering them would chain offsets from stale values. SetPartsLinkData
        /// runs last because it needs the final PartsDataPtr.
        /// </summary>
        protected override void ReCalculateDataPoints()
        {
            popupRangeStruct.DrawDataPtr = GetDrawDataPtr();
            popupRangeStruct.PartsDataPtr = GetPartsDataPtr();
            popupRangeStruct.ScriptDataPtr = GetScriptDataPtr();
            popupRangeStruct.DummyData2Ptr = GetDummyData3Ptr();
            popupRangeStruct.PartsLinkDataPtr = GetPartsLinkDataPtr();
            popupRangeStruct.ReadTablePtr = GetReadTablePtr();

            SetPartsLinkData(popupRangeStruct.PartsDataPtr);
        }

        protected virtual uint GetDrawDataPtr()
        {
            // The offset is the header size, plus the encoded title bytes, plus the padding Helper
            // computes for that length, plus one more byte. With a 5-byte title, for example, it
            // is SizeOf(header) + 5 + pad(5) + 1.
            return (uint)(Marshal.SizeOf(popupRangeStruct) + titleEncoding.GetBytes(screenTitle).Length + Helper.CalculateBytesToPadd(titleEncoding.GetBytes(screenTitle).Length) + 1);
        }

        protected virtual uint GetPartsDataPtr()
        {
            // The extra 4 bytes cover the uint marker that ends the draw section. ReadDrawData in
            // the V0112 reader consumes that marker into drawDataTerminate.
            return popupRangeStruct.DrawDataPtr + GetDrawDataSize() + 4;
        }

        protected virtual uint GetScriptDataPtr()
        {
            return popupRangeStruct.PartsDataPtr + GetPartsDataSize();
        }

        protected virtual uint GetDummyData3Ptr()
        {
            return popupRangeStruct.ScriptDataPtr + GetScriptTableSize();
        }

        protected virtual uint GetPartsLinkDataPtr()
        {
            // The dummy section has a fixed length: the marshalled size of dummyDataStruct.
            return popupRangeStruct.DummyData2Ptr + (uint)Marshal.SizeOf(dummyDataStruct);
        }

        protected virtual uint GetReadTablePtr()
        {
            // The extra 4 bytes follow the parts link data before the read table begins.
            return popupRangeStruct.PartsLinkDataPtr + GetPartsLinkDataSize() + 4;
        }

        #endregion
    }
}
