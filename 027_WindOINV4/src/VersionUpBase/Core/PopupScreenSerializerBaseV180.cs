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
    /// <summary>
    /// Handles both header layouts. Files older than 1.8.0 use the old struct, and the password
    /// group is expanded into a bit mask. Files at 1.8.0 or newer, per the comparison, use the new
    /// struct with a 16-bit display mask. Pointers are always recalculated into
    /// popupRangeStructNew.
    /// </summary>
    public class PopupScreenSerializerBaseV180 : PopupScreenSerializerBase
    {
        #region protected fields

        protected PopupHeaderRangeStuct_New popupRangeStructNew;

        #endregion

        #region public constructor

        public PopupScreenSerializerBaseV180(string filePath)
            : base(filePath)
        {
            popupRangeStructNew = new PopupHeaderRangeStuct_New(true);
        }

        #endregion

        #region Read Serialization Methods

        public override void ReadData(FileStream filestream)
        {
            using (var br = new BinaryReaderEx(filestream))
            {
                // Read Popup screen range struct
                ReadHeaderRange(br);

                // Only a strictly lower version takes the old-struct branch; equal or greater
                // versions read the new layout.
                if (Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.8.0") ==
                    WNVManagerConstants.VersionCompareResult.IsLess) // NV3 version less than 1.8.0
                {
                    int fontType = RevertFontType(popupRangeStruct.FontType);

                    fontType = fontType >= 0 ? fontType : 0;
                    titleEncoding = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(fontType));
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
                else // NV3 version is 1.8.0
                {
                    int fontType = RevertFontType(popupRangeStructNew.FontType);

                    fontType = fontType >= 0 ? fontType : 0;
                    titleEncoding = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(fontType));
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
                    br.Seek((int)popupRangeStructNew.ReadTablePtr);

                    // Read read table
                    ReadReadTableSO(br);
                }

            }
        }

        /// <summary>
        /// Read the unique header range of popup data
        /// </summary>
        /// <param name="br">Binary reader extended class object, initialized to oi4Filestream</param>
        protected override void ReadHeaderRange(BinaryReaderEx br)
        {
            if (Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.8.0") ==
                WNVManagerConstants.VersionCompareResult.IsLess) // NV3 version less than 1.8.0
            {
                base.ReadHeaderRange(br);

                // A zero password group becomes the all-groups mask 0xFFFF. Any other value sets
                // only the bit at that group's position.
                if (popupRangeStruct.PasswordGroup == 0)
                {
                    popupRangeStructNew.PasswordGroupDisplay = 0xFFFF;
                }
                else
                {
                    BitOperations.SetBitAtPosition(ref popupRangeStructNew.PasswordGroupDisplay,
                        popupRangeStruct.PasswordGroup, true);
                }
            }
            else // NV3 version is 1.8.0
            {
                popupRangeStructNew.ScreenID = br.ReadByte();
                popupRangeStructNew.BackColorOfScreen = br.ReadByte();
                popupRangeStructNew.ScreenNo = br.ReadShort();
                popupRangeStructNew.ScreenWidth = br.ReadShort();
                popupRangeStructNew.ScreenHeight = br.ReadShort();
                popupRangeStructNew.PasswordGroupDisplay = br.ReadUShort();
                // Three padding bytes keep the following fields aligned with the new struct's
                // layout; they are written back unchanged.
                popupRangeStructNew.Dummy = br.ReadBytes(3);
                popupRangeStructNew.ScreenAttribute = br.ReadByte();
                popupRangeStructNew.FocusMove = br.ReadShort();
                popupRangeStructNew.DrawDataPtr = br.ReadUInt();
                popupRangeStructNew.Dummy2 = br.ReadUInt();
                popupRangeStructNew.Dummy3 = br.ReadUInt();
                popupRangeStructNew.PartsDataPtr = br.ReadUInt();
                popupRangeStructNew.ScriptDataPtr = br.ReadUInt();
                popupRangeStructNew.DummyData2Ptr = br.ReadUInt();
                popupRangeStructNew.PartsLinkDataPtr = br.ReadUInt();
                popupRangeStructNew.ScreenType = br.ReadUInt();
                popupRangeStructNew.ReadTablePtr = br.ReadUInt();
                popupRangeStructNew.FontType = br.ReadByte();
                popupRangeStructNew.SwitchLanguage = br.ReadByte();
                popupRangeStructNew.TextID = br.ReadShort();
                popupRangeStructNew.Blink = br.ReadByte();
                popupRangeStructNew.Transmission = br.ReadByte();
                popupRangeStructNew.Transparent = br.ReadByte();
                popupRangeStructNew.BackLightColor = br.ReadByte();
            }
        }

        /// <summary>
        /// Read Display data
        /// </summary>
        /// <param name="br">Binary reader extended class object, initialized to oi4Filestream</param>
        protected override void ReadDrawData(BinaryReaderEx br)
        {
            if (Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.8.0") ==
                      WNVManagerConstants.VersionCompareResult.IsLess) // NV3 version less than 1.8.0
            {
                base.ReadDrawData(popupRangeStruct.DrawDataPtr, br);
            }
            else // NV3 version is 1.8.0
            {
                base.ReadDrawData(popupRangeStructNew.DrawDataPtr, br);
            }
        }

        /// <summary>
        /// Read popup parts link data
        /// </summary>
        /// <param name="br">Binary reader extended class object, initialized to oi4Filestream</param>
        protected override void ReadPartsLinkData(BinaryReaderEx br)
        {
            if (Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.8.0") ==
                      WNVManagerConstants.VersionCompareResult.IsLess) // NV3 version less than 1.8.0
            {
                base.ReadPartsLinkData(popupRangeStruct.PartsLinkDataPtr, popupRangeStruct.ReadTablePtr, br, eScreenType.E_POPUP_SCREEN);
            }
            else
            {
                base.ReadPartsLinkData(popupRangeStructNew.PartsLinkDataPtr, popupRangeStructNew.ReadTablePtr, br, eScreenType.E_POPUP_SCREEN);
            }
        }

        /// <summary>
        /// Read Parts data
        /// </summary>
        /// <param name="br">Binary reader extended class object, initialized to oi4Filestream</param>
        protected override void ReadPartsData(BinaryReaderEx br)
        {
            if (Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.8.0") ==
                        WNVManagerConstants.VersionCompareResult.IsLess) // NV3 version less than 1.8.0
            {
                base.ReadPartsData(popupRangeStruct.PartsDataPtr, br);
            }
            else
            {
                base.ReadPartsData(popupRangeStructNew.PartsDataPtr, br);
            }
        }
        #endregion

        #region Write Seriaization Methods

        /// <summary>
        /// Write the unique header range of popup data
        /// </summary>
        /// <param name="bw"> Binary writer extended class object, initialized to oi4Filestream</param>
        protected override void WriteHeaderRangeStruct(BinaryWriterEx bw)
        {
            // Even for older-version input, the output uses the new header layout: the expanded
            // password mask, the Dummy bytes and the recalculated pointers all come from
            // popupRangeStructNew. The other fields are copied from the old struct as read.
            if (Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.8.0") ==
                     WNVManagerConstants.VersionCompareResult.IsLess) // NV3 version less than 1.8.0
            {
                bw.WriteByte(popupRangeStruct.ScreenID);
                bw.WriteByte(popupRangeStruct.BackColorOfScreen);
                bw.WriteShort(popupRangeStruct.ScreenNo);
                bw.WriteShort(popupRangeStruct.ScreenWidth);
                bw.WriteShort(popupRangeStruct.ScreenHeight);
                bw.WriteUShort(popupRangeStructNew.PasswordGroupDisplay);
                // Dummy is only filled when reading the new layout, so on this path it holds
                // whatever the constructor of PopupHeaderRangeStuct_New set.
                bw.Write(popupRangeStructNew.Dummy);
                bw.WriteByte(popupRangeStruct.ScreenAttribute);
                bw.WriteShort(popupRangeStruct.FocusMove);
                bw.WriteUInt(popupRangeStructNew.DrawDataPtr);
                bw.WriteUInt(popupRangeStruct.Dummy2);
                bw.WriteUInt(popupRangeStruct.Dummy3);
                bw.WriteUInt(popupRangeStructNew.PartsDataPtr);
                bw.WriteUInt(popupRangeStructNew.ScriptDataPtr);
                bw.WriteUInt(popupRangeStructNew.DummyData2Ptr);
                bw.WriteUInt(popupRangeStructNew.PartsLinkDataPtr);
                bw.WriteUInt(popupRangeStruct.ScreenType);
                bw.WriteUInt(popupRangeStructNew.ReadTablePtr);
                bw.WriteByte(popupRangeStruct.FontType);
                bw.WriteByte(popupRangeStruct.SwitchLanguage);
                bw.WriteShort(popupRangeStruct.TextID);
                bw.WriteByte(popupRangeStruct.Blink);
                bw.WriteByte(popupRangeStruct.Transmission);
                bw.WriteByte(popupRangeStruct.Transparent);
                bw.WriteByte(popupRangeStruct.BackLightColor);
            }
            else // NV3 version is 1.8.0
            {
                bw.WriteByte(popupRangeStructNew.ScreenID);
                bw.WriteByte(popupRangeStructNew.BackColorOfScreen);
                bw.WriteShort(popupRangeStructNew.ScreenNo);
                bw.WriteShort(popupRangeStructNew.ScreenWidth);
                bw.WriteShort(popupRangeStructNew.ScreenHeight);
                bw.WriteUShort(popupRangeStructNew.PasswordGroupDisplay);
                bw.Write(popupRangeStructNew.Dummy);
                bw.WriteByte(popupRangeStructNew.ScreenAttribute);
                bw.WriteShort(popupRangeStructNew.FocusMove);
                bw.WriteUInt(popupRangeStructNew.DrawDataPtr);
                bw.WriteUInt(popupRangeStructNew.Dummy2);
                bw.WriteUInt(popupRangeStructNew.Dummy3);
                bw.WriteUInt(popupRangeStructNew.PartsDataPtr);
                bw.WriteUInt(popupRangeStructNew.ScriptDataPtr);
                bw.WriteUInt(popupRangeStructNew.DummyData2Ptr);
                bw.WriteUInt(popupRangeStructNew.PartsLinkDataPtr);
                bw.WriteUInt(popupRangeStructNew.ScreenType);
                bw.WriteUInt(popupRangeStructNew.ReadTablePtr);
                bw.WriteByte(popupRangeStructNew.FontType);
                bw.WriteByte(popupRangeStructNew.SwitchLanguage);
                bw.WriteShort(popupRangeStructNew.TextID);
                bw.WriteByte(popupRangeStructNew.Blink);
                bw.WriteByte(popupRangeStructNew.Transmission);
                bw.WriteByte(popupRangeStructNew.Transparent);
                bw.WriteByte(popupRangeStructNew.BackLightColor);
            }
        }

        #endregion

        #region Offset Calculation

        /// <summary>
        /// Same chained order as the base version, but stored in the new struct, which both write
        /// branches read pointers from.
        /// </summary>
        protected override void ReCalculateDataPoints()
        {
            popupRangeStructNew.DrawDataPtr = GetDrawDataPtr();
            popupRangeStructNew.PartsDataPtr = GetPartsDataPtr();
            popupRangeStructNew.ScriptDataPtr = GetScriptDataPtr();
            popupRangeStructNew.DummyData2Ptr = GetDummyData3Ptr();
            popupRangeStructNew.PartsLinkDataPtr = GetPartsLinkDataPtr();
            popupRangeStructNew.ReadTablePtr = GetReadTablePtr();

            SetPartsLinkData(popupRangeStructNew.PartsDataPtr);
        }

        protected override uint GetDrawDataPtr()
        {
            // Sized with the new struct, because the header written is always the new layout
            // regardless of the input version.
            return (uint)(Marshal.SizeOf(popupRangeStructNew) +
                titleEncoding.GetBytes(screenTitle).Length +
                Helper.CalculateBytesToPadd(titleEncoding.GetBytes(screenTitle).Length) + 1);
        }

        protected override uint GetPartsDataPtr()
        {
            return popupRangeStructNew.DrawDataPtr + GetDrawDataSize() + 4;
        }

        protected override uint GetScriptDataPtr()
        {
            return popupRangeStructNew.PartsDataPtr + GetPartsDataSize();
        }

        protected override uint GetDummyData3Ptr()
        {
            return popupRangeStructNew.ScriptDataPtr + GetScriptTableSize();
        }

        protected override uint GetPartsLinkDataPtr()
        {
            return popupRangeStructNew.DummyData2Ptr + (uint)Marshal.SizeOf(dummyDataStruct);
        }

        protected override uint GetReadTablePtr()
        {
            return popupRangeStructNew.PartsLinkDataPtr + GetPartsLinkDataSize() + 4;
        }

        protected override void WriteScreenTitle(BinaryWriterEx bw)
        {
            if (Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.8.0") ==
                      WNVManagerConstants.VersionCompareResult.IsLess) // NV3 version less than 1.8.0
            {
                bw.WriteString(screenTitle, titleEncoding, RevertFontType(popupRangeStruct.FontType), false);
            }
            else
            {
                // NV3 version is 1.8.0
                bw.WriteString(screenTitle, titleEncoding, RevertFontType(popupRangeStructNew.FontType), false);
            }
        }

        #endregion
    }
}
