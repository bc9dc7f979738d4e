/*
 * Reads, writes and sizes the third action-data block of a calendar part, and derives its screen
 * bounds and image selection from that block. The read and write overrides use the same field
 * order, including the variable-length layer records, so a block written here reads back
 * unchanged. GetSize must agree byte for byte with what WriteActionDataRange3Struct emits, so a
 * change to the field layout has to be made in all three methods together. UpdateComponentBoundary
 * and GetDataDisplaySerialCDC only read the fields already loaded into actionDataRange3StructNew.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Keeps the base class's other blocks and redefines only how the range-3 block is laid out and
    /// used.
    /// </summary>
    public class CalendarSOBaseV190 : CalendarSOBaseV180
    {
        public CalendarSOBaseV190()
        {
        }

        /// <summary>
        /// Fields are consumed in fixed stream order: four shorts, four bytes, the layer records, a
        /// ushort, then two padding bytes.
        /// </summary>
        protected override void ReadActionDataRange3Struct(ref BinaryReaderEx rw)
        {
            this.actionDataRange3StructNew.Width = rw.ReadShort();
            this.actionDataRange3StructNew.Height = rw.ReadShort();
            this.actionDataRange3StructNew.PartsLibraryID = rw.ReadShort();
            this.actionDataRange3StructNew.Dummy = rw.ReadShort();
            this.actionDataRange3StructNew.KindOfOFFLibrary = rw.ReadByte();
            this.actionDataRange3StructNew.KindOfOnLibrary = rw.ReadByte();
            this.actionDataRange3StructNew.OffLibraryLayerNo = rw.ReadByte();
            this.actionDataRange3StructNew.OnLibraryLayerNo = rw.ReadByte();
            // The layer counts must be read before this call because they decide how many layer
            // records follow in the stream; reading them later would shift every following field.
            this.ReadLayerData(ref rw, this.actionDataRange3StructNew.OffLibraryLayerNo, this.actionDataRange3StructNew.OnLibraryLayerNo);
            this.actionDataRange3StructNew.PasswordGroupDisplay = rw.ReadUShort();
            // Exactly two bytes are consumed here, matching the factor of two used for Dummy2 in
            // GetSize.
            this.actionDataRange3StructNew.Dummy2 = rw.ReadBytes(2);
        }

        /// <summary>
        /// The end point is inclusive, so the last pixel is start plus size minus one.
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            this.componentBoundary.StartPoint = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            // For example, left-top (10, 20) with Width 100 and Height 50 gives an end point of
            // (109, 69).
            this.componentBoundary.EndPoint = new Point(this.m_ptLeftTop.X + (this.actionDataRange3StructNew.Width - 1), this.m_ptLeftTop.Y + (this.actionDataRange3StructNew.Height - 1));
        }

        public override DataDisplaySOBase.DataDisplaySerialCDC GetDataDisplaySerialCDC()
        {
            DataDisplaySOBase.DataDisplaySerialCDC serialCDC = new DataDisplaySOBase.DataDisplaySerialCDC();
            // Both library kinds must agree: 3 and 3 selects a user library by number, 0 and 0
            // selects an image by number, and any mixed or other pair, such as 3 and 0, falls
            // through to undefined.
            if (this.actionDataRange3StructNew.KindOfOFFLibrary == 3 && this.actionDataRange3StructNew.KindOfOnLibrary == 3)
                serialCDC.ImageType = eImageType.eUserLibraryByNumber;
            else if (this.actionDataRange3StructNew.KindOfOFFLibrary == 0 && this.actionDataRange3StructNew.KindOfOnLibrary == 0)
                serialCDC.ImageType = eImageType.eImageByNumber;
            else
                serialCDC.ImageType = eImageType.eUndefinedKind;
            // The list always holds one entry, the parts library ID widened to int, whatever image
            // type was chosen.
            serialCDC.ImageIDList = new List<int>() { (int)this.actionDataRange3StructNew.PartsLibraryID };

            return serialCDC;
        }

        /// <summary>
        /// Must mirror ReadActionDataRange3Struct field for field, or files written here cannot be
        /// read back.
        /// </summary>
        protected override void WriteActionDataRange3Struct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(this.actionDataRange3StructNew.Width);
            bw.WriteShort(this.actionDataRange3StructNew.Height);
            bw.WriteShort(this.actionDataRange3StructNew.PartsLibraryID);
            bw.WriteShort(this.actionDataRange3StructNew.Dummy);
            bw.WriteByte(this.actionDataRange3StructNew.KindOfOFFLibrary);
            bw.WriteByte(this.actionDataRange3StructNew.KindOfOnLibrary);
            bw.WriteByte(this.actionDataRange3StructNew.OffLibraryLayerNo);
            bw.WriteByte(this.actionDataRange3StructNew.OnLibraryLayerNo);
            // Layer records are written after the counts, so a reader can size the records from
            // the counts it has just read.
            this.WriteLayerData(ref bw, this.actionDataRange3StructNew.OffLibraryLayerNo, this.actionDataRange3StructNew.OnLibraryLayerNo);
            bw.WriteUShort(this.actionDataRange3StructNew.PasswordGroupDisplay);
            bw.Write(this.actionDataRange3StructNew.Dummy2);
        }

        /// <summary>
        /// Adds the size of every serialized piece rather than taking the whole struct's marshalled
        /// size, so only the bytes actually written are counted.
        /// </summary>
        public override uint GetSize()
        {
            // The header size is refreshed here as a side effect and stored as a byte, so callers
            // relying on headerSize should call this first.
            this.headerRangeStruct.headerSize = (byte)this.GetHeaderSize();

            // Each field size is added on its own, and Dummy2 counts as its element size times
            // two, so Dummy2 must hold at least one element. Each layer record costs one
            // LAYERDATA_STRUCT, so off count 2 and on count 3 add five record sizes.
            return (uint)(
                this.GetBaseSize() +

                this.GetTriggerObjectSize() +

                this.headerRangeStruct.headerSize +

                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange1Struct) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.alarmCheck) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.alarmTimeSetting) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.alarmType) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.behaviorDisplay) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.alarmMonthOn) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.alarmYearOn) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.alarmHourOn) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.alarmDayOn) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.alarmSecondOn) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.alarmMinuteOn) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.alarmDayoftheWeekOn) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.alarmMonthOff) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.alarmYearOff) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.alarmHourOff) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.alarmDayOff) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.alarmSecondOff) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.alarmMinuteOff) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.alarmDayoftheWeekOff) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange2Struct.alarmDevice) +

                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange3StructNew.Width) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange3StructNew.Height) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange3StructNew.PartsLibraryID) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange3StructNew.Dummy) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange3StructNew.KindOfOFFLibrary) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange3StructNew.KindOfOnLibrary) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange3StructNew.OffLibraryLayerNo) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange3StructNew.OnLibraryLayerNo) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange3StructNew.PasswordGroupDisplay) +
                System.Runtime.InteropServices.Marshal.SizeOf(this.actionDataRange3StructNew.Dummy2[0]) * 2 +
                (Convert.ToInt32(this.actionDataRange3StructNew.OffLibraryLayerNo) * System.Runtime.InteropServices.Marshal.SizeOf(new LayerDataCDC.LAYERDATA_STRUCT())) +
                (Convert.ToInt32(this.actionDataRange3StructNew.OnLibraryLayerNo) * System.Runtime.InteropServices.Marshal.SizeOf(new LayerDataCDC.LAYERDATA_STRUCT())));
        }
    }
}
