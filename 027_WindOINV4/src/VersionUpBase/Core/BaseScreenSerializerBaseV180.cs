/*
 * Reads a base screen file section by section and, for writing, recomputes section offsets and
 * emits the header. ReadData runs the section readers in file order on one stream, so a section
 * read without a seek depends on where the previous one stopped. Each section reader overridden
 * here compares the manager's VersionNo with 1.8.0 and takes its offsets from either the older
 * headerRangeStruct or headerRangeStructNew. On the write path only headerRangeStructNew receives
 * the recomputed offsets, chained section by section in ReCalculateDataPoints, and
 * WriteHeaderRangeStruct writes its offsets from it.
 */
using System.IO;
using System.Runtime.InteropServices;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV4;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Shapes;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{
    /// <summary>
    /// Reads base screens whose header layout depends on the project version: older than 1.8.0 uses
    /// the older header struct, otherwise the new layout with a 16-bit password group mask.
    /// </summary>
    public class BaseScreenSerializerBaseV180 : BaseScreenSerializerBase
    {
        /// <summary>
        /// Holds the new-layout header. For versions below 1.8.0 only PasswordGroupDisplay is
        /// filled on read, but ReCalculateDataPoints writes every offset here for all versions.
        /// </summary>
        protected HeaderRangeStuct_New headerRangeStructNew;

        public BaseScreenSerializerBaseV180(string filePath) : base(filePath)
        {
            headerRangeStructNew = new HeaderRangeStuct_New(true);
        }
        public override void ReadData(FileStream filestream)
        {
            string versionNo = SerializationManagerBase.Default.VersionNo;
            using (BinaryReaderEx br = new BinaryReaderEx(filestream))
            {
                // The header is read first because the later readers seek to, or compute from, its
                // offsets.
                ReadHeaderRange(br);
                // The title follows the header directly with no seek; GetDrawDataPtr counts its
                // bytes, padding and one extra byte when offsets are recomputed.
                screenTitle = br.ReadString();
                ReadDrawData(br);
                // Overlay records are read from wherever the draw reader left the stream, so
                // ReadDrawData must consume its end marker.
                ReadOverlayScreensData(br);
                ReadPartsLinkData(br);
                ReadPartsData(br);
                ReadScriptData(br);
                ReadDummyStruct(br);
                // Versions below 1.8.0 take the read-table offset from the older header; all
                // others use the new layout.
                if (Helper.CompareVersion(versionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                {
                    br.Seek((int)headerRangeStruct.ReadTablePtr);
                }
                else
                {
                    br.Seek((int)headerRangeStructNew.ReadTablePtr);
                }
                ReadReadTableSO(br);
            }
        }

        /// <summary>
        /// For the older layout, the base reader fills the old header and only the password group
        /// is translated into the new 16-bit mask. A PasswordGroup of 0 becomes 65535, with all
        /// sixteen bits set; any other value sets the bit for that group's position.
        /// </summary>
        protected override void ReadHeaderRange(BinaryReaderEx br)
        {
            if (Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.ReadHeaderRange(br);
                if (0 == headerRangeStruct.PasswordGroup)
                {
                    headerRangeStructNew.PasswordGroupDisplay = (ushort)65535;
                }
                else
                {
                    BitOperations.SetBitAtPosition(ref headerRangeStructNew.PasswordGroupDisplay, (int)headerRangeStruct.PasswordGroup, true);
                }
                // The older header is read by the base class; the new header fields below are used
                // only for 1.8.0 and higher.
                return;
            }
            // Fields are read in on-disk order: 16 bytes of screen fields, nine uints (36 bytes),
            // then 8 trailing bytes, 60 in all. WriteHeaderRangeStruct writes the same sequence,
            // and GetDrawDataPtr uses Marshal.SizeOf of this struct, so field order and sizes must
            // stay in step across all three.
            headerRangeStructNew.ScreenID = br.ReadByte();
            headerRangeStructNew.BackColorOfScreen = br.ReadByte();
            headerRangeStructNew.ScreenNo = br.ReadShort();
            headerRangeStructNew.ScreenWidth = br.ReadShort();
            headerRangeStructNew.ScreenHeight = br.ReadShort();
            headerRangeStructNew.PasswordGroupDisplay = br.ReadUShort();
            headerRangeStructNew.Dummy = br.ReadBytes(3);
            headerRangeStructNew.Dummy1 = br.ReadByte();
            headerRangeStructNew.FocusMove = br.ReadShort();
            headerRangeStructNew.DrawDataPtr = br.ReadUInt();
            headerRangeStructNew.OverlayScreenLinkDataPtr = br.ReadUInt();
            headerRangeStructNew.Dummy2 = br.ReadUInt();
            headerRangeStructNew.PartsDataPtr = br.ReadUInt();
            headerRangeStructNew.ScriptDataPtr = br.ReadUInt();
            headerRangeStructNew.DummyData3Ptr = br.ReadUInt();
            headerRangeStructNew.PartsLinkDataPtr = br.ReadUInt();
            headerRangeStructNew.ScreenType = br.ReadUInt();
            headerRangeStructNew.ReadTablePtr = br.ReadUInt();
            headerRangeStructNew.Dummy3 = br.ReadByte();
            headerRangeStructNew.Dummy4 = br.ReadByte();
            headerRangeStructNew.Dummy5 = br.ReadShort();
            headerRangeStructNew.Blink = br.ReadByte();
            // ArrDummy1 is indexed directly, so the struct must already hold an array of at least
            // two elements.
            headerRangeStructNew.ArrDummy1[0] = br.ReadByte();
            headerRangeStructNew.ArrDummy1[1] = br.ReadByte();
            headerRangeStructNew.BackLightColor = br.ReadByte();
        }

        /// <summary>
        /// The explicit base call always runs BaseScreenSerializerBase's draw reader. The 0112
        /// subclass overrides the one-argument form and so skips this version check.
        /// </summary>
        protected override void ReadDrawData(BinaryReaderEx br)
        {
            if (Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.ReadDrawData(headerRangeStruct.DrawDataPtr, br);
                return;
            }
            base.ReadDrawData(headerRangeStructNew.DrawDataPtr, br);
        }

        protected override void ReadOverlayScreensData(BinaryReaderEx br)
        {
            string versionNo = SerializationManagerBase.Default.VersionNo;
            uint overlayScreenCount = 0;
            if (Helper.CompareVersion(versionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // The count is the gap between the overlay and parts offsets, less the 4-byte end
                // marker, divided by the record size. For example, offsets 40 bytes apart with a
                // record size of 8 give (40 - 4) / 8 = 4 records. Integer division drops any
                // remainder.
                overlayScreenCount = (headerRangeStruct.PartsDataPtr - headerRangeStruct.OverlayScreenLinkDataPtr - 4) / OverlayScreenDataStruct.GetSize();
            }
            else
            {
                overlayScreenCount = (headerRangeStructNew.PartsDataPtr - headerRangeStructNew.OverlayScreenLinkDataPtr - 4) / OverlayScreenDataStruct.GetSize();
            }
            // Cleared first so that a repeated read replaces the list instead of appending to it.
            overlayScreenDataStructList.Clear();
            // Records are read from the current stream position; there is no seek to
            // OverlayScreenLinkDataPtr.
            for (int screenNo = 0; screenNo < overlayScreenCount; ++screenNo)
            {
                OverlayScreenDataStruct overlayScreenDataStruct = new OverlayScreenDataStruct();
                overlayScreenDataStruct.BaseScreenNo = br.ReadShort();
                overlayScreenDataStruct.Dummy = br.ReadShort();
                overlayScreenDataStruct.CoordinateX = br.ReadShort();
                overlayScreenDataStruct.CoordinateY = br.ReadShort();
                overlayScreenDataStructList.Add(overlayScreenDataStruct);
            }
            // Consumes the 4-byte marker that the count formula subtracted.
            overlayScreenDataTerminate = br.ReadUInt();
        }

        /// <summary>
        /// The branch only chooses which header supplies the link-data and read-table offsets; both
        /// branches tag the data as base-screen data.
        /// </summary>
        protected override void ReadPartsLinkData(BinaryReaderEx br)
        {
            if (Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.ReadPartsLinkData(headerRangeStruct.PartsLinkDataPtr,
                                        headerRangeStruct.ReadTablePtr,
                                        br,
                                        eScreenType.E_BASE_SCREEN);
                return;
            }
            base.ReadPartsLinkData(headerRangeStructNew.PartsLinkDataPtr,
                                        headerRangeStructNew.ReadTablePtr,
                                        br,
                                        eScreenType.E_BASE_SCREEN);
        }

        protected override void ReadPartsData(BinaryReaderEx br)
        {
            if (Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.ReadPartsData(headerRangeStruct.PartsDataPtr, br);
                return;
            }
            base.ReadPartsData(headerRangeStructNew.PartsDataPtr, br);
        }

        /// <summary>
        /// Writing always uses the new layout; for versions below 1.8.0 the fixed fields come from
        /// the older header, while password mask, dummy bytes and all offsets come from the new
        /// header.
        /// </summary>
        protected override void WriteHeaderRangeStruct(BinaryWriterEx bw)
        {
            if (Helper.CompareVersion(SerializationManagerBase.Default.VersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // The older branch still takes every offset from headerRangeStructNew, because
                // ReCalculateDataPoints fills only that struct.
                bw.WriteByte(headerRangeStruct.ScreenID);
                bw.WriteByte(headerRangeStruct.BackColorOfScreen);
                bw.WriteShort(headerRangeStruct.ScreenNo);
                bw.WriteShort(headerRangeStruct.ScreenWidth);
                bw.WriteShort(headerRangeStruct.ScreenHeight);
                // The mask comes from the new header, where ReadHeaderRange stores the translated
                // value for older files.
                bw.WriteUShort(headerRangeStructNew.PasswordGroupDisplay);
                bw.Write(headerRangeStructNew.Dummy);
                bw.WriteByte(headerRangeStruct.Dummy1);
                bw.WriteShort(headerRangeStruct.FocusMove);
                bw.WriteUInt(headerRangeStructNew.DrawDataPtr);
                bw.WriteUInt(headerRangeStructNew.OverlayScreenLinkDataPtr);
                bw.WriteUInt(headerRangeStruct.Dummy2);
                bw.WriteUInt(headerRangeStructNew.PartsDataPtr);
                bw.WriteUInt(headerRangeStructNew.ScriptDataPtr);
                bw.WriteUInt(headerRangeStructNew.DummyData3Ptr);
                bw.WriteUInt(headerRangeStructNew.PartsLinkDataPtr);
                bw.WriteUInt(headerRangeStruct.ScreenType);
                bw.WriteUInt(headerRangeStructNew.ReadTablePtr);
                bw.WriteByte(headerRangeStruct.Dummy3);
                bw.WriteByte(headerRangeStruct.Dummy4);
                bw.WriteShort(headerRangeStruct.Dummy5);
                bw.WriteByte(headerRangeStruct.Blink);
                bw.WriteByte(headerRangeStruct.ArrDummy1[0]);
                bw.WriteByte(headerRangeStruct.ArrDummy1[1]);
                bw.WriteByte(headerRangeStruct.BackLightColor);
                return;
            }
            bw.WriteByte(headerRangeStructNew.ScreenID);
            bw.WriteByte(headerRangeStructNew.BackColorOfScreen);
            bw.WriteShort(headerRangeStructNew.ScreenNo);
            bw.WriteShort(headerRangeStructNew.ScreenWidth);
            bw.WriteShort(headerRangeStructNew.ScreenHeight);
            bw.WriteUShort(headerRangeStructNew.PasswordGroupDisplay);
            bw.Write(headerRangeStructNew.Dummy);
            bw.WriteByte(headerRangeStructNew.Dummy1);
            bw.WriteShort(headerRangeStructNew.FocusMove);
            bw.WriteUInt(headerRangeStructNew.DrawDataPtr);
            bw.WriteUInt(headerRangeStructNew.OverlayScreenLinkDataPtr);
            bw.WriteUInt(headerRangeStructNew.Dummy2);
            bw.WriteUInt(headerRangeStructNew.PartsDataPtr);
            bw.WriteUInt(headerRangeStructNew.ScriptDataPtr);
            bw.WriteUInt(headerRangeStructNew.DummyData3Ptr);
            bw.WriteUInt(headerRangeStructNew.PartsLinkDataPtr);
            bw.WriteUInt(headerRangeStructNew.ScreenType);
            bw.WriteUInt(headerRangeStructNew.ReadTablePtr);
            bw.WriteByte(headerRangeStructNew.Dummy3);
            bw.WriteByte(headerRangeStructNew.Dummy4);
            bw.WriteShort(headerRangeStructNew.Dummy5);
            bw.WriteByte(headerRangeStructNew.Blink);
            bw.WriteByte(headerRangeStructNew.ArrDummy1[0]);
            bw.WriteByte(headerRangeStructNew.ArrDummy1[1]);
            bw.WriteByte(headerRangeStructNew.BackLightColor);
        }

        /// <summary>
        /// Order matters: each getter adds a section size to the offset assigned just before it,
        /// for example GetScriptDataPtr reads PartsDataPtr, so reordering these lines would use a
        /// stale value. SetPartsLinkData runs last, with the freshly computed parts offset.
        /// </summary>
        protected override void ReCalculateDataPoints()
        {
            headerRangeStructNew.DrawDataPtr = GetDrawDataPtr();
            headerRangeStructNew.OverlayScreenLinkDataPtr = GetOverlayScreenLinkDataPtr();
            headerRangeStructNew.PartsDataPtr = GetPartsDataPtr();
            headerRangeStructNew.ScriptDataPtr = GetScriptDataPtr();
            headerRangeStructNew.DummyData3Ptr = GetDummyData3Ptr();
            headerRangeStructNew.PartsLinkDataPtr = GetPartsLinkDataPtr();
            headerRangeStructNew.ReadTablePtr = GetReadTablePtr();
            SetPartsLinkData(headerRangeStructNew.PartsDataPtr);
        }

        protected override uint GetDrawDataPtr()
        {
            // Draw data starts after the header struct, the title's byte count, the padding Helper
            // computes for that count and one more byte.
            return (uint)(Marshal.SizeOf(headerRangeStructNew) + Helper.GetByteCount(screenTitle) + Helper.CalculateBytesToPadd(Helper.GetByteCount(screenTitle)) + 1);
        }

        public override uint GetOverlayScreenLinkDataPtr()
        {
            // Adds 4 bytes for the end marker that closes the draw data.
            return headerRangeStructNew.DrawDataPtr + base.GetDrawDataSize() + 4;
        }

        protected override uint GetPartsDataPtr()
        {
            // One 4-byte marker plus one record per overlay, the inverse of the reader's count
            // formula; 3 overlays with a record size of 8 give 4 + 24 = 28 bytes.
            return headerRangeStructNew.OverlayScreenLinkDataPtr + (sizeof(uint) + (uint)(overlayScreenDataStructList.Count * OverlayScreenDataStruct.GetSize()));
        }
        protected override uint GetScriptDataPtr()
        {
            return headerRangeStructNew.PartsDataPtr + GetPartsDataSize();
        }
        protected override uint GetDummyData3Ptr()
        {
            return headerRangeStructNew.ScriptDataPtr + GetScriptTableSize();
        }
        protected override uint GetPartsLinkDataPtr()
        {
            // The dummy section's length is the marshalled size of dummyDataStruct.
            return headerRangeStructNew.DummyData3Ptr + (uint)Marshal.SizeOf(dummyDataStruct);
        }
        protected override uint GetReadTablePtr()
        {
            // The read table follows the parts-link data and a further 4 bytes.
            return headerRangeStructNew.PartsLinkDataPtr + GetPartsLinkDataSize() + 4;
        }
    }
}
