/*
 * Reads and writes one base screen file: a header, a title string, and sections for draw data,
 * overlay screen links, parts, script, a dummy structure, parts link data and a read table. The
 * header holds a byte offset for each section. ReadData follows those offsets, and
 * ReCalculateDataPoints rebuilds them from section sizes in the same order WriteData lays the
 * sections out. Each offset getter reads the offset set just before it, so ReCalculateDataPoints
 * must run after the data is loaded or changed and before WriteData. Overlay entries are handled
 * here; the other sections go through the ScreenSerializerBase methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;

using WindOINV3.CDC;
using WindOINV3.Common;
using WindLDR.Globals.Enums;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.Core
{
    public class BaseScreenSerializerBase : ScreenSerializerBase
    {
        /// <summary>
        /// Read right after the header and written in the same place; its byte length and padding
        /// shift every section after it.
        /// </summary>
        protected String screenTitle;
        /// <summary>
        /// Header fields in file order, including the section offsets that ReadData follows and
        /// ReCalculateDataPoints rewrites.
        /// </summary>
        protected Structures.HeaderRangeStuct headerRangeStruct = new Structures.HeaderRangeStuct(true);

        /// <summary>
        /// Overlay screen entries in file order; their count decides where the parts section
        /// starts.
        /// </summary>
        protected List<Structures.OverlayScreenDataStruct> overlayScreenDataStructList = new List<Structures.OverlayScreenDataStruct>();
        /// <summary>
        /// The four-byte value after the last overlay entry, read and written back as is.
        /// </summary>
        protected uint overlayScreenDataTerminate;

        public BaseScreenSerializerBase(string filePath)
            : base(filePath)
        {
        }

        /// <summary>
        /// Reads the sections in header order, except that parts link data comes before parts data
        /// here, then goes to ReadTablePtr for the read table; the base readers for draw, parts
        /// link and parts data get their offsets from the header.
        /// </summary>
        public override void ReadData(FileStream filestream)
        {
            using (BinaryReaderEx br = new BinaryReaderEx(filestream))
            {
                this.ReadHeaderRange(br);
                this.screenTitle = br.ReadString();
                this.ReadDrawData(br);
                this.ReadOverlayScreensData(br);
                ReadPartsLinkData(br);
                this.ReadPartsData(br);
                this.ReadScriptData(br);
                this.ReadDummyStruct(br);

                // The read table is found through its header offset rather than from the position
                // left after the dummy structure.
                br.Seek((int)this.headerRangeStruct.ReadTablePtr);
                ReadReadTableSO(br);
            }
        }

        /// <summary>
        /// Field order and widths must match WriteHeaderRangeStruct exactly, because every later
        /// section is located through offsets read here.
        /// </summary>
        protected virtual void ReadHeaderRange(BinaryReaderEx br)
        {
            this.headerRangeStruct.ScreenID = br.ReadByte();
            this.headerRangeStruct.BackColorOfScreen = br.ReadByte();
            this.headerRangeStruct.ScreenNo = br.ReadShort();
            this.headerRangeStruct.ScreenWidth = br.ReadShort();
            this.headerRangeStruct.ScreenHeight = br.ReadShort();
            this.headerRangeStruct.PasswordGroup = br.ReadByte();
            this.headerRangeStruct.Dummy1 = br.ReadByte();
            this.headerRangeStruct.FocusMove = br.ReadShort();
            this.headerRangeStruct.DrawDataPtr = br.ReadUInt();
            this.headerRangeStruct.OverlayScreenLinkDataPtr = br.ReadUInt();
            this.headerRangeStruct.Dummy2 = br.ReadUInt();
            this.headerRangeStruct.PartsDataPtr = br.ReadUInt();
            this.headerRangeStruct.ScriptDataPtr = br.ReadUInt();
            this.headerRangeStruct.DummyData3Ptr = br.ReadUInt();
            this.headerRangeStruct.PartsLinkDataPtr = br.ReadUInt();
            this.headerRangeStruct.ScreenType = br.ReadUInt();
            this.headerRangeStruct.ReadTablePtr = br.ReadUInt();
            this.headerRangeStruct.Dummy3 = br.ReadByte();
            this.headerRangeStruct.Dummy4 = br.ReadByte();
            this.headerRangeStruct.Dummy5 = br.ReadShort();
            this.headerRangeStruct.Blink = br.ReadByte();
            this.headerRangeStruct.ArrDummy1[0] = br.ReadByte();
            this.headerRangeStruct.ArrDummy1[1] = br.ReadByte();
            this.headerRangeStruct.BackLightColor = br.ReadByte();
        }

        protected virtual void ReadDrawData(BinaryReaderEx br)
        {
            base.ReadDrawData(this.headerRangeStruct.DrawDataPtr, br);
        }

        protected virtual void ReadOverlayScreensData(BinaryReaderEx br)
        {
            // The entry count comes from the gap between the overlay and parts offsets, minus the
            // four-byte terminator; with an entry size of 8 and a 28-byte gap, (28 - 4) / 8 = 3
            // entries. The arithmetic is unsigned, so it needs PartsDataPtr to be at least
            // OverlayScreenLinkDataPtr + 4.
            uint overlayScreenDatasCount = (this.headerRangeStruct.PartsDataPtr - this.headerRangeStruct.OverlayScreenLinkDataPtr - 4u) / Structures.OverlayScreenDataStruct.GetSize();

            // Cleared so that a second read does not keep entries from the first.
            this.overlayScreenDataStructList.Clear();
            for (int i = 0; i < overlayScreenDatasCount; i++)
            {
                Structures.OverlayScreenDataStruct overlayScreenData = new Structures.OverlayScreenDataStruct();
                overlayScreenData.BaseScreenNo = br.ReadShort();
                overlayScreenData.Dummy = br.ReadShort();
                overlayScreenData.CoordinateX = br.ReadShort();
                overlayScreenData.CoordinateY = br.ReadShort();
                this.overlayScreenDataStructList.Add(overlayScreenData);
            }

            this.overlayScreenDataTerminate = br.ReadUInt();
        }

        protected virtual void ReadPartsLinkData(BinaryReaderEx br)
        {
            // Also passes ReadTablePtr and the base screen type to the shared parts link reader.
            base.ReadPartsLinkData(this.headerRangeStruct.PartsLinkDataPtr, this.headerRangeStruct.ReadTablePtr, br, eScreenType.E_BASE_SCREEN);
        }

        protected virtual void ReadPartsData(BinaryReaderEx br)
        {
            base.ReadPartsData(this.headerRangeStruct.PartsDataPtr, br);
        }

        /// <summary>
        /// Writes the sections in the order the offset getters assume: parts, script and dummy
        /// data, then parts link data, with the read table last; changing this order without
        /// changing those getters would make the header offsets wrong.
        /// </summary>
        public override void WriteData(System.IO.FileStream fileStream)
        {
            using (BinaryWriterEx bw = new BinaryWriterEx(fileStream))
            {
                this.WriteHeaderRangeStruct(bw);

                bw.WriteString(this.screenTitle);

                this.WriteDrawData(bw);
                this.WriteOverlayScreensData(bw);
                this.WritePartsData(bw);
                this.WriteScriptData(bw);
                this.WriteDummyStruct(bw);
                this.WritePartsLinkData(bw);
                this.WriteReadTableData(bw);
            }
        }

        /// <summary>
        /// Must stay the exact mirror of ReadHeaderRange.
        /// </summary>
        protected virtual void WriteHeaderRangeStruct(BinaryWriterEx bw)
        {
            bw.WriteByte(this.headerRangeStruct.ScreenID);
            bw.WriteByte(this.headerRangeStruct.BackColorOfScreen);
            bw.WriteShort(this.headerRangeStruct.ScreenNo);
            bw.WriteShort(this.headerRangeStruct.ScreenWidth);
            bw.WriteShort(this.headerRangeStruct.ScreenHeight);
            bw.WriteByte(this.headerRangeStruct.PasswordGroup);
            bw.WriteByte(this.headerRangeStruct.Dummy1);
            bw.WriteShort(this.headerRangeStruct.FocusMove);
            bw.WriteUInt(this.headerRangeStruct.DrawDataPtr);
            bw.WriteUInt(this.headerRangeStruct.OverlayScreenLinkDataPtr);
            bw.WriteUInt(this.headerRangeStruct.Dummy2);
            bw.WriteUInt(this.headerRangeStruct.PartsDataPtr);
            bw.WriteUInt(this.headerRangeStruct.ScriptDataPtr);
            bw.WriteUInt(this.headerRangeStruct.DummyData3Ptr);
            bw.WriteUInt(this.headerRangeStruct.PartsLinkDataPtr);
            bw.WriteUInt(this.headerRangeStruct.ScreenType);
            bw.WriteUInt(this.headerRangeStruct.ReadTablePtr);
            bw.WriteByte(this.headerRangeStruct.Dummy3);
            bw.WriteByte(this.headerRangeStruct.Dummy4);
            bw.WriteShort(this.headerRangeStruct.Dummy5);
            bw.WriteByte(this.headerRangeStruct.Blink);
            bw.WriteByte(this.headerRangeStruct.ArrDummy1[0]);
            bw.WriteByte(this.headerRangeStruct.ArrDummy1[1]);
            bw.WriteByte(this.headerRangeStruct.BackLightColor);
        }

        protected virtual void WriteOverlayScreensData(BinaryWriterEx bw)
        {
            foreach (Structures.OverlayScreenDataStruct overlayScreenData in this.overlayScreenDataStructList)
            {
                bw.WriteShort(overlayScreenData.BaseScreenNo);
                bw.WriteShort(overlayScreenData.Dummy);
                bw.WriteShort(overlayScreenData.CoordinateX);
                bw.WriteShort(overlayScreenData.CoordinateY);
            }

            // Written after the entries, which matches the four bytes GetPartsDataPtr counts on
            // top of the entries.
            bw.WriteUInt(this.overlayScreenDataTerminate);
        }

        /// <summary>
        /// Each getter adds a section size to the offset assigned on the line before it, so these
        /// assignments must keep this order; the parts link entries are then pointed at the new
        /// parts offset.
        /// </summary>
        protected override void ReCalculateDataPoints()
        {
            headerRangeStruct.DrawDataPtr = this.GetDrawDataPtr();
            headerRangeStruct.OverlayScreenLinkDataPtr = this.GetOverlayScreenLinkDataPtr();
            headerRangeStruct.PartsDataPtr = this.GetPartsDataPtr();
            headerRangeStruct.ScriptDataPtr = this.GetScriptDataPtr();
            headerRangeStruct.DummyData3Ptr = this.GetDummyData3Ptr();
            headerRangeStruct.PartsLinkDataPtr = this.GetPartsLinkDataPtr();
            headerRangeStruct.ReadTablePtr = this.GetReadTablePtr();

            //Set the parts link data's part objects data pointer
            this.SetPartsLinkData(headerRangeStruct.PartsDataPtr);
        }

        /// <summary>
        /// Draw data starts after the marshalled header, the title's bytes, the padding
        /// CalculateBytesToPadd gives for that count, and one more byte.
        /// </summary>
        protected virtual UInt32 GetDrawDataPtr()
        {
            return ((UInt32)Marshal.SizeOf(this.headerRangeStruct) +
                (UInt32)WindOINV3.CDC.Helper.GetByteCount(this.screenTitle) +
                (UInt32)WindOINV3.CDC.Helper.CalculateBytesToPadd(WindOINV3.CDC.Helper.GetByteCount(this.screenTitle)) +
                1);
        }

        /// <summary>
        /// DrawDataPtr plus the draw data size plus four bytes; it reads DrawDataPtr, so it must
        /// run after that offset has been updated.
        /// </summary>
        public virtual UInt32 GetOverlayScreenLinkDataPtr()
        {
            return ((UInt32)this.headerRangeStruct.DrawDataPtr + base.GetDrawDataSize() + 4u);
        }

        /// <summary>
        /// A four-byte terminator plus one fixed-size entry per overlay screen; for example, 3
        /// entries of 8 bytes give 4 + 24 = 28 bytes past the overlay offset.
        /// </summary>
        protected virtual UInt32 GetPartsDataPtr()
        {
            return ((UInt32)this.headerRangeStruct.OverlayScreenLinkDataPtr + ((UInt32)(4u + Structures.OverlayScreenDataStruct.GetSize() *
                this.overlayScreenDataStructList.Count)));
        }

        protected virtual UInt32 GetScriptDataPtr()
        {
            return this.headerRangeStruct.PartsDataPtr + this.GetPartsDataSize();
        }

        protected virtual UInt32 GetDummyData3Ptr()
        {
            return this.headerRangeStruct.ScriptDataPtr + this.GetScriptTableSize();
        }

        protected virtual UInt32 GetPartsLinkDataPtr()
        {
            // The dummy section takes up the marshalled size of the inherited dummyDataStruct.
            return this.headerRangeStruct.DummyData3Ptr + (uint)Marshal.SizeOf(this.dummyDataStruct);
        }

        protected virtual UInt32 GetReadTablePtr()
        {
            // The parts link size plus four more bytes places the read table last.
            return ((UInt32)this.headerRangeStruct.PartsLinkDataPtr + GetPartsLinkDataSize() + ((UInt32)4u));
        }
    }
}
