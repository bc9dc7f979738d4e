/*
 * Reads a calendar part's first action-data range from a binary stream into the inherited
 * actionDataRange1StructV0114, in a layout that differs from its base class. A fixed run of type,
 * format, position, color and font fields is read first. The format fields already read then
 * decide which optional symbol byte blocks follow, so the number of bytes read varies from one
 * part to another. Each symbol block fills an array that already exists in the struct, and the
 * array's length sets how many bytes are read.
 */
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class CalendarSOBaseV0115:CalendarSOBaseV0114
    {
        /// <summary>
        /// The order of reads is the record's stored layout, so reordering, adding or dropping any
        /// read shifts every later field. The rw reader is advanced in place and ends just past the
        /// last symbol block that applies.
        /// </summary>
        protected override void ReadActionDataRange1Struct(ref BinaryReaderEx rw)
        {
            actionDataRange1StructV0114.calendarType = rw.ReadByte();
            actionDataRange1StructV0114.clockType = rw.ReadByte();
            actionDataRange1StructV0114.useValueInDeviceAddressChk = rw.ReadByte();
            actionDataRange1StructV0114.Layer = rw.ReadByte();
            // useValue is read by the shared ReadDeviceData helper instead of a single primitive
            // read, so that helper decides how many bytes this field takes.
            actionDataRange1StructV0114.useValue = ReadDeviceData(rw);
            actionDataRange1StructV0114.timeFormat = rw.ReadByte();
            actionDataRange1StructV0114.dateFormat = rw.ReadByte();
            actionDataRange1StructV0114.monthFormat = rw.ReadByte();
            actionDataRange1StructV0114.weekFormat = rw.ReadByte();
            actionDataRange1StructV0114.displayPointX = rw.ReadShort();
            actionDataRange1StructV0114.displayPointY = rw.ReadShort();
            actionDataRange1StructV0114.textColor = rw.ReadByte();
            actionDataRange1StructV0114.textBg = rw.ReadByte();
            actionDataRange1StructV0114.shadowColor = rw.ReadByte();
            actionDataRange1StructV0114.size = rw.ReadByte();
            actionDataRange1StructV0114.fontType = rw.ReadByte();
            actionDataRange1StructV0114.style = rw.ReadByte();
            actionDataRange1StructV0114.heightMagnify = rw.ReadByte();
            actionDataRange1StructV0114.widthMagnify = rw.ReadByte();
            actionDataRange1StructV0114.direction = rw.ReadByte();
            actionDataRange1StructV0114.align = rw.ReadByte();
            actionDataRange1StructV0114.rotation = rw.ReadByte();
            actionDataRange1StructV0114.spaceLines = rw.ReadByte();
            // stringSize and blockSize are stored exactly as read; nothing here checks them
            // against exampleString or uses them to size the symbol reads below.
            actionDataRange1StructV0114.stringSize = rw.ReadInt32();
            actionDataRange1StructV0114.blockSize = rw.ReadInt32();
            actionDataRange1StructV0114.exampleString = rw.ReadString();

            // AM/PM symbols are read only when both gates pass: calendarType is 0 or 2 and
            // clockType is one of 0, 2, 4, 5, 6, 7 or 8, and then timeFormat is 1, 2, 4 or 5. For
            // example, calendarType 2, clockType 7 and timeFormat 4 read both blocks, while
            // clockType 1 or 3 skips them whatever timeFormat holds.
            if ((actionDataRange1StructV0114.calendarType == 0x00 || actionDataRange1StructV0114.calendarType == 2)
                && (actionDataRange1StructV0114.clockType == 0x00 || actionDataRange1StructV0114.clockType == 2 || 
                actionDataRange1StructV0114.clockType == 8 || actionDataRange1StructV0114.clockType == 7
                || actionDataRange1StructV0114.clockType == 5 || actionDataRange1StructV0114.clockType == 4 || 
                actionDataRange1StructV0114.clockType == 6))
            {
                if ((actionDataRange1StructV0114.timeFormat == 0x01 || actionDataRange1StructV0114.timeFormat == 2
                    || actionDataRange1StructV0114.timeFormat == 4 || actionDataRange1StructV0114.timeFormat == 5))
                {
                    // The AM bytes are read before the PM bytes. Each loop runs for the existing
                    // array's Length, so these arrays must be allocated before this method runs,
                    // and an empty array reads nothing.
                    for (var i = 0; i < actionDataRange1StructV0114.symbolOfAM.Length; i++)
                    {
                        actionDataRange1StructV0114.symbolOfAM[i] = (byte)rw.ReadByte();
                    }
                    for (var i = 0; i < actionDataRange1StructV0114.symbolOfPM.Length; i++)
                    {
                        actionDataRange1StructV0114.symbolOfPM[i] = (byte)rw.ReadByte();
                    }
                }
            }
            // Month symbols are read only when monthFormat is exactly 3, as twelve consecutive
            // blocks from January through December, each as long as its array. This check does not
            // depend on the AM/PM gates above.
            if (actionDataRange1StructV0114.monthFormat == 0x03)
            {
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfJanuary.Length; i++)
                {
                    actionDataRange1StructV0114.symbolOfJanuary[i] = (byte)rw.ReadByte();
                }
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfFebruary.Length; i++)
                {
                    actionDataRange1StructV0114.symbolOfFebruary[i] = (byte)rw.ReadByte();
                }
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfMarch.Length; i++)
                {
                    actionDataRange1StructV0114.symbolOfMarch[i] = (byte)rw.ReadByte();
                }
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfApril.Length; i++)
                {
                    actionDataRange1StructV0114.symbolOfApril[i] = (byte)rw.ReadByte();
                }
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfMay.Length; i++)
                {
                    actionDataRange1StructV0114.symbolOfMay[i] = (byte)rw.ReadByte();
                }
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfJune.Length; i++)
                {
                    actionDataRange1StructV0114.symbolOfJune[i] = (byte)rw.ReadByte();
                }
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfJuly.Length; i++)
                {
                    actionDataRange1StructV0114.symbolOfJuly[i] = (byte)rw.ReadByte();
                }
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfAugust.Length; i++)
                {
                    actionDataRange1StructV0114.symbolOfAugust[i] = (byte)rw.ReadByte();
                }
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfSeptember.Length; i++)
                {
                    actionDataRange1StructV0114.symbolOfSeptember[i] = (byte)rw.ReadByte();
                }
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfOctober.Length; i++)
                {
                    actionDataRange1StructV0114.symbolOfOctober[i] = (byte)rw.ReadByte();
                }
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfNovember.Length; i++)
                {
                    actionDataRange1StructV0114.symbolOfNovember[i] = (byte)rw.ReadByte();
                }
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfDecember.Length; i++)
                {
                    actionDataRange1StructV0114.symbolOfDecember[i] = (byte)rw.ReadByte();
                }
            }
            // Weekday symbols are read only when weekFormat is exactly 4, as seven blocks from
            // Sunday through Saturday. When every optional block is present, the record holds the
            // AM, PM, twelve month and seven weekday blocks after exampleString, in that order.
            if (actionDataRange1StructV0114.weekFormat == 0x04)
            {
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfSunday.Length; i++)
                {
                    actionDataRange1StructV0114.symbolOfSunday[i] = (byte)rw.ReadByte();
                }
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfMonday.Length; i++)
                {
                    actionDataRange1StructV0114.symbolOfMonday[i] = (byte)rw.ReadByte();
                }
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfTuesday.Length; i++)
                {
                    actionDataRange1StructV0114.symbolOfTuesday[i] = (byte)rw.ReadByte();
                }
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfWednesday.Length; i++)
                {
                    actionDataRange1StructV0114.symbolOfWednesday[i] = (byte)rw.ReadByte();
                }
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfThursday.Length; i++)
                {
                    actionDataRange1StructV0114.symbolOfThursday[i] = (byte)rw.ReadByte();
                }
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfFriday.Length; i++)
                {
                    actionDataRange1StructV0114.symbolOfFriday[i] = (byte)rw.ReadByte();
                }
                for (var i = 0; i < actionDataRange1StructV0114.symbolOfSaturday.Length; i++)
                {
                    // Saturday is the last block, so after this loop the reader sits at whatever
                    // follows this range in the stream.
                    actionDataRange1StructV0114.symbolOfSaturday[i] = (byte)rw.ReadByte();
                }
            }
        }
    }
}
