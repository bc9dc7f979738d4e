/*
 * Extends the calendar part with a third action-data range that adds a display password group and
 * a trailing reserved field, Dummy2. Reading calls the base reader and then derives
 * PasswordGroupDisplay from the inherited passwordGroup. Writing emits the inherited range-3
 * fields, then the layer records, then the added fields. GetSize returns the serialized byte
 * count, and it also refreshes the header size and the layer counts in the added struct, so it
 * changes state as well as returning a value.
 */
using System;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class CalendarSOBaseV180 : CalendarSOBase
    {
        /// <summary>
        /// Supplies PasswordGroupDisplay and Dummy2 for writing and the field sizes GetSize adds
        /// up. The remaining range-3 values are written from the inherited actionDataRange3Struct.
        /// </summary>
        protected ACTIONDATARANGE3_STRUCT_NEW actionDataRange3StructNew;
        public CalendarSOBaseV180()
        {
            // The argument true goes to the struct's own constructor, so the struct is set up
            // there and not left at its default value before any read, write or size call.
            actionDataRange3StructNew = new ACTIONDATARANGE3_STRUCT_NEW(true);
        }

        protected override void ReadActionDataRange3Struct(ref BinaryReaderEx rw)
        {
            base.ReadActionDataRange3Struct(ref rw);

            // This must run after the base read, because that read is what fills passwordGroup.
            // The helper writes its result into PasswordGroupDisplay through the ref argument.
            GetDisplayOrInputPasswordGroupID(actionDataRange3Struct.passwordGroup, ref actionDataRange3StructNew.PasswordGroupDisplay);
        }

        /// <summary>
        /// This does not call the base writer. The field order here is the layout that GetSize must
        /// match, with PasswordGroupDisplay and Dummy2 placed after the layer data.
        /// </summary>
        protected override void WriteActionDataRange3Struct(ref BinaryWriterEx bw)
        {
            bw.WriteShort(actionDataRange3Struct.width);
            bw.WriteShort(actionDataRange3Struct.height);
            bw.WriteShort(actionDataRange3Struct.partsLibraryID);
            bw.WriteShort(actionDataRange3Struct.dummy);
            bw.WriteByte(actionDataRange3Struct.kindOfOFFLibrary);
            bw.WriteByte(actionDataRange3Struct.kindOfOnLibrary);
            bw.WriteByte(actionDataRange3Struct.offLibraryLayerNo);
            bw.WriteByte(actionDataRange3Struct.onLibraryLayerNo);
            // Layer records sit between the four layer bytes and the password group, and their
            // counts come from the offLibraryLayerNo and onLibraryLayerNo values just written.
            WriteLayerData(ref bw, actionDataRange3Struct.offLibraryLayerNo, actionDataRange3Struct.onLibraryLayerNo);
            bw.WriteUShort(actionDataRange3StructNew.PasswordGroupDisplay);
            bw.Write(actionDataRange3StructNew.Dummy2);
        }

        public override uint GetSize()
        {
            // The header size is recomputed and stored here as a side effect, and the byte cast
            // keeps only its low 8 bits.
            headerRangeStruct.headerSize = (byte)this.GetHeaderSize();

            // The layer counts are copied from the inherited struct so that the layer-data terms
            // at the end of the sum match what WriteLayerData emits.
            actionDataRange3StructNew.OffLibraryLayerNo = actionDataRange3Struct.offLibraryLayerNo;
            actionDataRange3StructNew.OnLibraryLayerNo = actionDataRange3Struct.onLibraryLayerNo;

            // The sum is the base and trigger sizes, the header, the whole range-1 struct, range 2
            // field by field, range 3 field by field, two Dummy2 elements, and then one
            // LAYERDATA_STRUCT for each off layer and each on layer. For example,
            // OffLibraryLayerNo 2 and OnLibraryLayerNo 1 add three times the LAYERDATA_STRUCT
            // size.
            return (uint)(
                GetBaseSize()
                + GetTriggerObjectSize()
                + headerRangeStruct.headerSize
                + Marshal.SizeOf(actionDataRange1Struct)
                + Marshal.SizeOf(actionDataRange2Struct.alarmCheck)
                + Marshal.SizeOf(actionDataRange2Struct.alarmTimeSetting)
                + Marshal.SizeOf(actionDataRange2Struct.alarmType)
                + Marshal.SizeOf(actionDataRange2Struct.behaviorDisplay)
                + Marshal.SizeOf(actionDataRange2Struct.alarmMonthOn)
                + Marshal.SizeOf(actionDataRange2Struct.alarmYearOn)
                + Marshal.SizeOf(actionDataRange2Struct.alarmHourOn)
                + Marshal.SizeOf(actionDataRange2Struct.alarmDayOn)
                + Marshal.SizeOf(actionDataRange2Struct.alarmSecondOn)
                + Marshal.SizeOf(actionDataRange2Struct.alarmMinuteOn)
                + Marshal.SizeOf(actionDataRange2Struct.alarmDayoftheWeekOn)
                + Marshal.SizeOf(actionDataRange2Struct.alarmMonthOff)
                + Marshal.SizeOf(actionDataRange2Struct.alarmYearOff)
                + Marshal.SizeOf(actionDataRange2Struct.alarmHourOff)
                + Marshal.SizeOf(actionDataRange2Struct.alarmDayOff)
                + Marshal.SizeOf(actionDataRange2Struct.alarmSecondOff)
                + Marshal.SizeOf(actionDataRange2Struct.alarmMinuteOff)
                + Marshal.SizeOf(actionDataRange2Struct.alarmDayoftheWeekOff)
                + Marshal.SizeOf(actionDataRange2Struct.alarmDevice)
                + Marshal.SizeOf(actionDataRange3StructNew.Width)
                + Marshal.SizeOf(actionDataRange3StructNew.Height)
                + Marshal.SizeOf(actionDataRange3StructNew.PartsLibraryID)
                + Marshal.SizeOf(actionDataRange3StructNew.Dummy)
                + Marshal.SizeOf(actionDataRange3StructNew.KindOfOFFLibrary)
                + Marshal.SizeOf(actionDataRange3StructNew.KindOfOnLibrary)
                + Marshal.SizeOf(actionDataRange3StructNew.OffLibraryLayerNo)
                + Marshal.SizeOf(actionDataRange3StructNew.OnLibraryLayerNo)
                + Marshal.SizeOf(actionDataRange3StructNew.PasswordGroupDisplay)
                + Marshal.SizeOf(actionDataRange3StructNew.Dummy2[0]) * 2
                + (Convert.ToInt32(actionDataRange3StructNew.OffLibraryLayerNo) * Marshal.SizeOf(new LayerDataCDC.LAYERDATA_STRUCT()))
                + (Convert.ToInt32(actionDataRange3StructNew.OnLibraryLayerNo) * Marshal.SizeOf(new LayerDataCDC.LAYERDATA_STRUCT()))
                );
        }
    }
}
