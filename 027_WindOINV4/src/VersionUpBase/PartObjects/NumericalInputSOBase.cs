/*
 * Defines the binary record for a numeric input part and keeps its size, its stored section
 * offsets and its byte order in step. WriteData and ReadData walk the same fixed sequence of
 * sections, so every field has to be read in the same order it is written. GetSize adds up the
 * bytes that sequence produces. ReCalculateDataPointers derives the offsets of the display,
 * advanced, calculating and appearance sections from the same sizes, measured from the header
 * size, and ReadData calls it last. How the minimum and maximum values are laid out depends on the
 * alarm and data-type flags, so those flags must be read before the values.
 */
using System.Collections.Generic;
using System.Drawing;
using WindLDR.Globals;
using WindOINV3.CDC;
using CDC = WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.RepManager.RepresentationClasses;
using static WindOINV3.RepManager.RepresentationClasses.LayerDataCDC;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Each section of the record sits in its own struct field. The virtual size, read and write
    /// hooks let a subclass change a section's layout while this class keeps the overall section
    /// order.
    /// </summary>
    public class NumericalInputSOBase : DataDisplaySOBase
    {
        /// <summary>
        /// Separator characters stored as single ASCII bytes so they can be compared directly with
        /// byte fields of the record.
        /// </summary>
        protected const byte D_PERIOD_SYMBOL = (byte)'.';
        protected const byte D_COLON_SYMBOL = (byte)':';
        protected const byte D_SEMICOLON_SYMBOL = (byte)';';
        protected const byte D_COMMA_SYMBOL = (byte)',';
        protected const byte D_BACKSLASH_SYMBOL = (byte)'/';

        /// <summary>
        /// Codes 0 to 2 for where the keypad is placed.
        /// </summary>
        protected const byte KEY_PAD_POPUP_SCREEN_DS = ((byte)0);
        protected const byte KEY_PAD_CURRENT_SCREEN_DS = ((byte)1);
        protected const byte KEY_PAD_STANDARD_DS = ((byte)2);

        /// <summary>
        /// Text alignment codes 0 to 2, for left, center and right.
        /// </summary>
        protected const byte NI_ALIGN_TEXT_LEFT_DS = ((byte)0);
        protected const byte NI_ALIGN_TEXT_CENTER_DS = ((byte)1);
        protected const byte NI_ALIGN_TEXT_RIGHT_DS = ((byte)2);

        /// <summary>
        /// Mode codes 0 to 3 for how the numerical input is shown.
        /// </summary>
        protected const byte NI_USE_NUMERICAL_INPUT = ((byte)0);
        protected const byte NI_DISPLAY_FOR_KEYPAD = ((byte)1);
        protected const byte NI_DISPLAY_MIN_DATAOVR_RANGE = ((byte)2);
        protected const byte NI_DISPLAY_MAX_DATAOVR_RANGE = ((byte)3);

        /// <summary>
        /// Two-state byte flag values, 0 for unchecked and 1 for checked.
        /// </summary>
        protected const byte REVERSE_UNCHECKED_DS = 0;
        protected const byte REVERSE_CHECKED_DS = 1;

        protected const int FONT_TYPE_STROKE = 34;
        protected const int FONT_TYPE_OUTLINE = 50;
        protected const int FONT_TYPE_7_SEGMENT = 66;

        protected const int MAX_MAGNIFICATION_SIZE_FOR_STANDARD_FONT = 8;

        /// <summary>
        /// Section structs of the record. WriteData, ReadData, GetSize and ReCalculateDataPointers
        /// must agree on which of these are emitted and in what order; changing one without the
        /// others shifts every later offset.
        /// </summary>
        protected HEADERRANGE_STRUCT headerRangeStruct;
        protected ACTIONDATARANGEGENERAL_STRUCT actionDataRangeGeneralStruct;
        protected PRIMARYDATARANGE_STRUCT primaryDataRangeStruct;
        protected PRIMARYDATARANGE2_STRUCT primaryDataRange2Struct;
        protected SCREENPOINT_STRUCT screenPointStruct;
        protected DISPLAYDATARANGE_STRUCT displayDataRangeStruct;
        protected ADVANCEDATARANGE_STRUCT advanceDataRangeStruct;
        protected MAXIMUM_UNION maximumUnion;
        protected MINIMUM_UNION minimumUnion;

        /// <summary>
        /// The read and reference devices are written just after the second primary range. The
        /// report device is written after the minimum and maximum values.
        /// </summary>
        protected DEVICE_STRUCT reportDeviceStruct;
        protected DEVICE_STRUCT readDeviceStruct;
        protected DEVICE_STRUCT referenceDeviceStruct;

        protected ADVANCEDATARANGE1_STRUCT advanceDataRange1Struct;

        /// <summary>
        /// Library screen group data kept with the part; no code here reads or writes it.
        /// </summary>
        protected LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct;
        /// <summary>
        /// The unions are built with their bool constructors so their arrays exist. A default
        /// struct would hold null arrays, and writing a freshly created part would then index null
        /// and throw.
        /// </summary>
        public NumericalInputSOBase()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            minimumUnion = new MINIMUM_UNION(true);
            maximumUnion = new MAXIMUM_UNION(true);
        }

        /// <summary>
        /// Returns a copy of the struct, so changing the returned value does not change this part.
        /// </summary>
        public ADVANCEDATARANGE1_STRUCT AdvanceDataRange1Struct
        {
            get { return advanceDataRange1Struct; }
        }

        /// <summary>
        /// Returns a copy of the struct, but arrMagnify is an array reference shared with this
        /// part's field, so changing its elements through the copy changes this part too.
        /// </summary>
        public PRIMARYDATARANGE2_STRUCT PrimaryDataRange2Struct
        {
            get
            {
                return primaryDataRange2Struct;
            }
        }

        /// <summary>
        /// Adds up the bytes WriteData emits, section by section in write order, with the base
        /// part's size as the starting point. The section helpers give sizes that count only the
        /// bytes actually written rather than whole marshaled structs.
        /// </summary>
        public override uint GetSize()
        {
            int sizeofPrimaryDataRangeStruct = GetSizeofPrimaryDataRangeStruct();
            int sizeofPrimaryDataRange2Struct = GetSizeofPrimaryDataRange2Struct();
            int sizeofDisplayDataRangeStruct = GetSizeofDisplayDataRangeStruct();
            // This instance exists only so Marshal.SizeOf can measure one layer record. Each off
            // and on library entry costs one such record.
            LAYERDATA_STRUCT data = new LAYERDATA_STRUCT();

            // The layer term grows with the library counts: with offLibraryNo 2 and onLibraryNo 1,
            // it adds three layer records. The 8 + 8 covers the maximum and minimum values in
            // their two-value form, two 4-byte values each.
            return (uint)(base.GetSize()
                + GetTriggerObjectSize() + GetVisibleTriggerObjectSize()
                + System.Runtime.InteropServices.Marshal.SizeOf(headerRangeStruct)
                + CDC.Helper.Get4nAlignedTextLength(m_sPartsName) + CDC.Helper.Get4nAlignedTextLength(m_sComment)
                + GetSizeofActionDataRange()
                + sizeofPrimaryDataRangeStruct
                + System.Runtime.InteropServices.Marshal.SizeOf(screenPointStruct)
                + sizeofPrimaryDataRange2Struct
                + System.Runtime.InteropServices.Marshal.SizeOf(readDeviceStruct)
                + System.Runtime.InteropServices.Marshal.SizeOf(referenceDeviceStruct)
                + sizeofDisplayDataRangeStruct
                + displayDataRangeStruct.offLibraryNo * System.Runtime.InteropServices.Marshal.SizeOf(data)
                + displayDataRangeStruct.onLibraryNo * System.Runtime.InteropServices.Marshal.SizeOf(data)
                + System.Runtime.InteropServices.Marshal.SizeOf(advanceDataRangeStruct)
                + 8 + 8
                + System.Runtime.InteropServices.Marshal.SizeOf(reportDeviceStruct)
                + System.Runtime.InteropServices.Marshal.SizeOf(advanceDataRange1Struct)
                + System.Runtime.InteropServices.Marshal.SizeOf(m_TriggerInfo) + System.Runtime.InteropServices.Marshal.SizeOf(displayTriggerInfo) + displayTriggerInfo.SizeOfTriggerCondition
                + System.Runtime.InteropServices.Marshal.SizeOf(inputTriggerInfo) + inputTriggerInfo.SizeOfTriggerCondition
                + GetAppearanceDataRangeStructSize());
        }

        /// <summary>
        /// Must stay in step with WriteActionDataRangeGeneralStruct, which writes five ints, 20
        /// bytes. A subclass that writes a different action block overrides both.
        /// </summary>
        protected virtual int GetSizeofActionDataRange()
        {
            return System.Runtime.InteropServices.Marshal.SizeOf(actionDataRangeGeneralStruct);
        }

        /// <summary>
        /// Sums the written field widths one by one, and adds 1 for the single arrDummy5 byte the
        /// write loop emits. Traced: 4 bytes + 4 shorts (8) + 5 bytes + 1 + 8 bytes + 1 short (2) =
        /// 28, which fits the byte return type.
        /// </summary>
        protected virtual byte GetSizeofPrimaryDataRangeStruct()
        {
            return (byte)(System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.dummy1)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.dummy2)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.dummy3)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.layerFlg)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.point1X)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.point1Y)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.point2X)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.point2Y)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.floatingDigits)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.digits)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.displayTypeDataType)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.displayOption)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.floatingSymbol)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.errorChar)
                + 1
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.kPDDisplayMode)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.textColorDisplayMode)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.plateColor)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.passwordGroup)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.textColorEntryMode)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.textColorReverse)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.keyPadTypeLocation)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRangeStruct.screenNo));
        }

        /// <summary>
        /// Adds 2 for the two arrMagnify bytes, which are written one by one rather than measured.
        /// Traced: 2 shorts (4) + 6 bytes + 2 + 4 bytes = 16.
        /// </summary>
        protected virtual byte GetSizeofPrimaryDataRange2Struct()
        {
            return (byte)(System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRange2Struct.textPointX)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRange2Struct.textPointY)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRange2Struct.dummy1)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRange2Struct.dummy2)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRange2Struct.dummy3)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRange2Struct.fontSize)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRange2Struct.fontType)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRange2Struct.fontStyle)
                + 2
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRange2Struct.dummy4)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRange2Struct.alignText)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRange2Struct.rotation)
                + System.Runtime.InteropServices.Marshal.SizeOf(primaryDataRange2Struct.lineSpace));
        }

        /// <summary>
        /// Counts only the one arrDummy element that is written. Traced: 3 shorts (6) + 2 + 4 bytes
        /// = 12.
        /// </summary>
        protected virtual byte GetSizeofDisplayDataRangeStruct()
        {
            return (byte)(System.Runtime.InteropServices.Marshal.SizeOf(displayDataRangeStruct.width)
                + System.Runtime.InteropServices.Marshal.SizeOf(displayDataRangeStruct.height)
                + System.Runtime.InteropServices.Marshal.SizeOf(displayDataRangeStruct.partsLibraryID)
                + 2 // arrDummy[1]
                + System.Runtime.InteropServices.Marshal.SizeOf(displayDataRangeStruct.kindOFFLibrary)
                + System.Runtime.InteropServices.Marshal.SizeOf(displayDataRangeStruct.kindONLibrary)
                + System.Runtime.InteropServices.Marshal.SizeOf(displayDataRangeStruct.offLibraryNo)
                + System.Runtime.InteropServices.Marshal.SizeOf(displayDataRangeStruct.onLibraryNo));
        }

        /// <summary>
        /// Rebuilds the four section offsets in the action block from current sizes, starting at
        /// the header size. Each offset builds on the one before, so the steps must run in this
        /// order.
        /// </summary>
        protected virtual void ReCalculateDataPointers()
        {
            // Used only to measure one layer record for the library entry terms.
            LAYERDATA_STRUCT layerData = new LAYERDATA_STRUCT();
            actionDataRangeGeneralStruct.displayDataPtr = headerRangeStruct.headerSize
                + System.Runtime.InteropServices.Marshal.SizeOf(actionDataRangeGeneralStruct)
                + GetSizeofPrimaryDataRangeStruct()
                + System.Runtime.InteropServices.Marshal.SizeOf(screenPointStruct)
                + GetSizeofPrimaryDataRange2Struct()
                + System.Runtime.InteropServices.Marshal.SizeOf(readDeviceStruct)
                + System.Runtime.InteropServices.Marshal.SizeOf(referenceDeviceStruct);

            // The advanced section follows the display range and its layer records. For example,
            // with 2 off and 3 on library entries, it moves five layer records further than with
            // none.
            actionDataRangeGeneralStruct.advancedDataPtr = actionDataRangeGeneralStruct.displayDataPtr
                + GetSizeofDisplayDataRangeStruct()
                + System.Runtime.InteropServices.Marshal.SizeOf(layerData) * displayDataRangeStruct.offLibraryNo
                + System.Runtime.InteropServices.Marshal.SizeOf(layerData) * displayDataRangeStruct.onLibraryNo;

            // The calculating section follows the advanced range, the two 8-byte value blocks, the
            // report device, the unit fields and the main trigger block, which is its fixed part
            // plus its variable condition bytes.
            actionDataRangeGeneralStruct.calculatingDataPtr = actionDataRangeGeneralStruct.advancedDataPtr
                + System.Runtime.InteropServices.Marshal.SizeOf(advanceDataRangeStruct)
                + 8 + 8
                + System.Runtime.InteropServices.Marshal.SizeOf(reportDeviceStruct)
                + System.Runtime.InteropServices.Marshal.SizeOf(advanceDataRange1Struct)
                + m_TriggerInfo.SizeOfTriggerCondition
                + System.Runtime.InteropServices.Marshal.SizeOf(m_TriggerInfo);

            // The appearance section follows the display and input trigger blocks, each counted as
            // its fixed size plus its variable condition length.
            actionDataRangeGeneralStruct.appearanceDataRangePtr = actionDataRangeGeneralStruct.calculatingDataPtr
                + System.Runtime.InteropServices.Marshal.SizeOf(displayTriggerInfo)
                + System.Runtime.InteropServices.Marshal.SizeOf(inputTriggerInfo)
                + displayTriggerInfo.SizeOfTriggerCondition + inputTriggerInfo.SizeOfTriggerCondition;
        }

        /// <summary>
        /// Writes the sections in the exact order ReadData consumes them. The offset block is
        /// written as stored: ReadData refreshes it through ReCalculateDataPointers, and later
        /// changes to library counts or trigger sizes are not reflected until the offsets are
        /// recalculated.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);
            // The visible trigger data comes right after the base part data and before this part's
            // own header. ReadData reads it at the same point.
            WriteVisibleTriggerData(ref bw);

            WriteHeaderRangeStruct(bw);
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);
            WriteActionDataRangeGeneralStruct(bw);
            WritePrimaryDataRangeStruct(bw);
            // The screen point is written inline as two shorts, matching
            // Marshal.SizeOf(screenPointStruct) in GetSize.
            bw.WriteShort(screenPointStruct.pointX);
            bw.WriteShort(screenPointStruct.pointY);
            WritePrimaryDataRange2Struct(bw);
            WriteDeviceData(ref bw, readDeviceStruct);
            WriteDeviceData(ref bw, referenceDeviceStruct);
            WriteDisplayDataRangeStruct(bw);
            // The number of layer records follows from the two library counts just written in the
            // display range, so a reader can size this block.
            WriteLayerData(ref bw, displayDataRangeStruct.offLibraryNo, displayDataRangeStruct.onLibraryNo);
            WriteAdvanceDataRangeStruct(bw);
            // The maximum is written before the minimum. ReadData keeps the same order.
            WriteMaximumUnion(bw);
            WriteMinimumUnion(bw);
            WriteDeviceData(ref bw, reportDeviceStruct);
            // The unit fields are written inline as byte, byte and short, 4 bytes in total,
            // matching the marshaled size of that struct.
            bw.WriteByte(advanceDataRange1Struct.withUnit);
            bw.WriteByte(advanceDataRange1Struct.unitDigit);
            bw.WriteShort(advanceDataRange1Struct.unitTextID);
            // The main trigger's condition length and padding short are written here, before its
            // body. The reader needs the length to know how many condition bytes follow.
            bw.WriteShort(m_TriggerInfo.SizeOfTriggerCondition);
            bw.WriteShort(m_TriggerInfo.Dummy);
            WriteTriggerData(ref bw);
            WriteDisplayCalculatingDataRange(ref bw);
            WriteInputCalculatingDataRange(ref bw);
            WriteAppearanceDataRangeStruct(ref bw);
        }

        /// <summary>
        /// Writes the minimum in one of three layouts. If bit 2 of alarm is set, a device record is
        /// written. Otherwise, if bits 0, 2 and 3 of displayTypeDataType are all set, two floats
        /// are written. In every other case, two uints are written. ReadMinimumUnion must apply the
        /// same tests, or later sections are misread.
        /// </summary>
        protected virtual void WriteMinimumUnion(BinaryWriterEx bw)
        {
            if (BitOperations.GetBitAtPosition((ushort)advanceDataRangeStruct.alarm, 2))
            {
                WriteDeviceData(ref bw, minimumUnion.minDeviceInfo);
            }
            else if (BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 0) && BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 2) && BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 3))
            {
                // The float form writes both elements of min, 8 bytes.
                bw.WriteFloat(minimumUnion.min[0]);
                bw.WriteFloat(minimumUnion.min[1]);
            }
            else
            {
                // The integer form writes both elements of arrMinimum, 8 bytes, the same width as
                // the float form.
                bw.WriteUInt(minimumUnion.arrMinimum[0]);
                bw.WriteUInt(minimumUnion.arrMinimum[1]);
            }
        }

        /// <summary>
        /// Uses the same three-way choice as WriteMinimumUnion, applied to the maximum union's
        /// members.
        /// </summary>
        protected virtual void WriteMaximumUnion(BinaryWriterEx bw)
        {
            if (BitOperations.GetBitAtPosition((ushort)advanceDataRangeStruct.alarm, 2))
            {
                WriteDeviceData(ref bw, maximumUnion.maxDeviceInfo);
            }
            else if (BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 0) && BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 2) && BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 3))
            {
                bw.WriteFloat(maximumUnion.max[0]);
                bw.WriteFloat(maximumUnion.max[1]);
            }
            else
            {
                bw.WriteUInt(maximumUnion.arrMaximum[0]);
                bw.WriteUInt(maximumUnion.arrMaximum[1]);
            }
        }

        /// <summary>
        /// Four bytes, matching the marshaled size of the four-byte struct used in GetSize. The
        /// alarm byte written here decides how the value blocks after it are laid out.
        /// </summary>
        private void WriteAdvanceDataRangeStruct(BinaryWriterEx bw)
        {
            bw.WriteByte(advanceDataRangeStruct.actionOption);
            bw.WriteByte(advanceDataRangeStruct.serialID);
            bw.WriteByte(advanceDataRangeStruct.alwaysEntryMode);
            bw.WriteByte(advanceDataRangeStruct.alarm);
        }
        /// <summary>
        /// Only arrDummy[0] travels in the stream, and the 2-byte term in
        /// GetSizeofDisplayDataRangeStruct accounts for it. The two library counts come last so the
        /// layer block can be sized from them.
        /// </summary>
        private void WriteDisplayDataRangeStruct(BinaryWriterEx bw)
        {
            bw.WriteShort(displayDataRangeStruct.width);
            bw.WriteShort(displayDataRangeStruct.height);
            bw.WriteShort(displayDataRangeStruct.partsLibraryID);
            bw.WriteShort(displayDataRangeStruct.arrDummy[0]);
            bw.WriteByte(displayDataRangeStruct.kindOFFLibrary);
            bw.WriteByte(displayDataRangeStruct.kindONLibrary);
            bw.WriteByte(displayDataRangeStruct.offLibraryNo);
            bw.WriteByte(displayDataRangeStruct.onLibraryNo);
        }

        /// <summary>
        /// Sixteen bytes in this order. arrMagnify must already have two elements, which
        /// ReadPrimaryDataRange2Struct ensures.
        /// </summary>
        private void WritePrimaryDataRange2Struct(BinaryWriterEx bw)
        {
            bw.WriteShort(primaryDataRange2Struct.textPointX);
            bw.WriteShort(primaryDataRange2Struct.textPointY);
            bw.WriteByte(primaryDataRange2Struct.dummy1);
            bw.WriteByte(primaryDataRange2Struct.dummy2);
            bw.WriteByte(primaryDataRange2Struct.dummy3);
            bw.WriteByte(primaryDataRange2Struct.fontSize);
            bw.WriteByte(primaryDataRange2Struct.fontType);
            bw.WriteByte(primaryDataRange2Struct.fontStyle);
            bw.WriteByte(primaryDataRange2Struct.arrMagnify[0]);
            bw.WriteByte(primaryDataRange2Struct.arrMagnify[1]);
            bw.WriteByte(primaryDataRange2Struct.dummy4);
            bw.WriteByte(primaryDataRange2Struct.alignText);
            bw.WriteByte(primaryDataRange2Struct.rotation);
            bw.WriteByte(primaryDataRange2Struct.lineSpace);
        }

        /// <summary>
        /// The field order here must match GetSizeofPrimaryDataRangeStruct and
        /// ReadPrimaryDataRangeStruct. displayTypeDataType, written here, later selects the value
        /// layout.
        /// </summary>
        protected virtual void WritePrimaryDataRangeStruct(BinaryWriterEx bw)
        {
            bw.WriteByte(primaryDataRangeStruct.dummy1);
            bw.WriteByte(primaryDataRangeStruct.dummy2);
            bw.WriteByte(primaryDataRangeStruct.dummy3);
            bw.WriteByte(primaryDataRangeStruct.layerFlg);
            bw.WriteShort(primaryDataRangeStruct.point1X);
            bw.WriteShort(primaryDataRangeStruct.point1Y);
            bw.WriteShort(primaryDataRangeStruct.point2X);
            bw.WriteShort(primaryDataRangeStruct.point2Y);
            bw.WriteByte(primaryDataRangeStruct.floatingDigits);
            bw.WriteByte(primaryDataRangeStruct.digits);
            bw.WriteByte(primaryDataRangeStruct.displayTypeDataType);
            bw.WriteByte(primaryDataRangeStruct.displayOption);
            bw.WriteByte(primaryDataRangeStruct.floatingSymbol);
            // Runs once, emitting arrDummy5[0] only. This is the 1-byte term in the size sum.
            for (int i = 0; i < 1; i++)
            {
                bw.WriteByte(primaryDataRangeStruct.arrDummy5[i]);
            }
            bw.WriteByte(primaryDataRangeStruct.errorChar);
            bw.WriteByte(primaryDataRangeStruct.kPDDisplayMode);
            bw.WriteByte(primaryDataRangeStruct.textColorDisplayMode);
            bw.WriteByte(primaryDataRangeStruct.plateColor);
            bw.WriteByte(primaryDataRangeStruct.passwordGroup);
            bw.WriteByte(primaryDataRangeStruct.textColorEntryMode);
            bw.WriteByte(primaryDataRangeStruct.textColorReverse);
            bw.WriteByte(primaryDataRangeStruct.keyPadTypeLocation);
            bw.WriteShort(primaryDataRangeStruct.screenNo);
        }

        /// <summary>
        /// Five ints. dummy1 sits between the display and advanced offsets and is written back as
        /// stored.
        /// </summary>
        protected virtual void WriteActionDataRangeGeneralStruct(BinaryWriterEx bw)
        {
            bw.WriteInt(actionDataRangeGeneralStruct.displayDataPtr);
            bw.WriteInt(actionDataRangeGeneralStruct.dummy1);
            bw.WriteInt(actionDataRangeGeneralStruct.advancedDataPtr);
            bw.WriteInt(actionDataRangeGeneralStruct.calculatingDataPtr);
            bw.WriteInt(actionDataRangeGeneralStruct.appearanceDataRangePtr);
        }

        /// <summary>
        /// Eight bytes: byte, byte, short, short, short. headerSize is the base from which
        /// ReCalculateDataPointers measures every section offset.
        /// </summary>
        private void WriteHeaderRangeStruct(BinaryWriterEx bw)
        {
            bw.WriteByte(headerRangeStruct.headerSize);
            bw.WriteByte(headerRangeStruct.partID);
            bw.WriteShort(headerRangeStruct.partNo);
            bw.WriteShort(headerRangeStruct.currentMode);
            bw.WriteShort(headerRangeStruct.revisionNo);
        }

        /// <summary>
        /// Reads the sections in the same order WriteData writes them, then replaces the offsets
        /// just read with ones computed from the loaded sizes.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);
            ReadVisibleTriggerData(ref rw);
            ReadHeaderRangeStruct(rw);
            m_sPartsName = rw.ReadString();
            m_sComment = rw.ReadString();
            ReadActionDataRangeGeneralStruct(rw);
            ReadPrimaryDataRangeStruct(rw);
            screenPointStruct.pointX = rw.ReadShort();
            screenPointStruct.pointY = rw.ReadShort();
            ReadPrimaryDataRange2Struct(rw);
            // Device records are returned by ReadDeviceData and assigned, in the same order they
            // are written.
            readDeviceStruct = ReadDeviceData(rw);
            referenceDeviceStruct = ReadDeviceData(rw);
            ReadDisplayDataRangeStruct(rw);
            // Uses the library counts that ReadDisplayDataRangeStruct has just filled in, so the
            // two calls cannot be swapped.
            ReadLayerData(ref rw, displayDataRangeStruct.offLibraryNo, displayDataRangeStruct.onLibraryNo);
            ReadAdvanceDataRangeStruct(rw);
            // The value blocks depend on alarm and displayTypeDataType, so they can only be read
            // after both sections above.
            ReadMaximumUnion(rw);
            ReadMinimumUnion(rw);
            reportDeviceStruct = ReadDeviceData(rw);
            advanceDataRange1Struct.withUnit = rw.ReadByte();
            advanceDataRange1Struct.unitDigit = rw.ReadByte();
            advanceDataRange1Struct.unitTextID = rw.ReadShort();
            // The condition length is stored before ReadTriggerData runs, and the later offset
            // recalculation uses it too.
            m_TriggerInfo.SizeOfTriggerCondition = rw.ReadShort();
            m_TriggerInfo.Dummy = rw.ReadShort();
            ReadTriggerData(ref rw);
            ReadDisplayCalculatingDataRange(ref rw);
            ReadInputCalculatingDataRange(ref rw);
            ReadAppearanceDataRangeStruct(ref rw);
            // Must come last, because the offsets depend on the library counts and on the trigger
            // condition lengths read above.
            ReCalculateDataPointers();
        }

        /// <summary>
        /// Reads the minimum with the same three-way test as WriteMinimumUnion. The float branch
        /// fills the min array the constructor allocated.
        /// </summary>
        protected virtual void ReadMinimumUnion(BinaryReaderEx rw)
        {
            // A fresh array is created on every read, so integer values from an earlier read do
            // not survive. min and minDeviceInfo are left as they were when their branch is not
            // taken.
            minimumUnion.arrMinimum = new uint[2];
            // Bit 2 of alarm selects the device form.
            if (BitOperations.GetBitAtPosition((ushort)advanceDataRangeStruct.alarm, 2))
            {
                minimumUnion.minDeviceInfo = ReadDeviceData(rw);
            }
            else if (BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 0) && BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 2) && BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 3))
            {
                minimumUnion.min[0] = rw.ReadSingle();
                minimumUnion.min[1] = rw.ReadSingle();
            }
            else
            {
                // The integer form is the fallback whenever neither the device test nor the float
                // test passes.
                minimumUnion.arrMinimum[0] = rw.ReadUInt();
                minimumUnion.arrMinimum[1] = rw.ReadUInt();
            }
        }

        /// <summary>
        /// Mirrors ReadMinimumUnion for the maximum. Because the maximum is written first, it is
        /// also read first.
        /// </summary>
        protected virtual void ReadMaximumUnion(BinaryReaderEx rw)
        {
            maximumUnion.arrMaximum = new uint[2];
            if (BitOperations.GetBitAtPosition((ushort)advanceDataRangeStruct.alarm, 2))
            {
                maximumUnion.maxDeviceInfo = ReadDeviceData(rw);
            }
            else if (BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 0) && BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 2) && BitOperations.GetBitAtPosition((ushort)primaryDataRangeStruct.displayTypeDataType, 3))
            {
                maximumUnion.max[0] = rw.ReadSingle();
                maximumUnion.max[1] = rw.ReadSingle();
            }
            else
            {
                maximumUnion.arrMaximum[0] = rw.ReadUInt();
                maximumUnion.arrMaximum[1] = rw.ReadUInt();
            }
        }

        /// <summary>
        /// Four bytes in written order. alarm is read last, and the value layout depends on it.
        /// </summary>
        protected virtual void ReadAdvanceDataRangeStruct(BinaryReaderEx rw)
        {
            advanceDataRangeStruct.actionOption = rw.ReadByte();
            advanceDataRangeStruct.serialID = rw.ReadByte();
            advanceDataRangeStruct.alwaysEntryMode = rw.ReadByte();
            advanceDataRangeStruct.alarm = rw.ReadByte();
        }

        /// <summary>
        /// Reads the 12 bytes written by WriteDisplayDataRangeStruct.
        /// </summary>
        private void ReadDisplayDataRangeStruct(BinaryReaderEx rw)
        {
            displayDataRangeStruct.width = rw.ReadShort();
            displayDataRangeStruct.height = rw.ReadShort();
            displayDataRangeStruct.partsLibraryID = rw.ReadShort();
            // Two elements are allocated but only element 0 is read, matching the single short
            // that is written.
            displayDataRangeStruct.arrDummy = new short[2];
            displayDataRangeStruct.arrDummy[0] = rw.ReadShort();
            displayDataRangeStruct.kindOFFLibrary = rw.ReadByte();
            displayDataRangeStruct.kindONLibrary = rw.ReadByte();
            displayDataRangeStruct.offLibraryNo = rw.ReadByte();
            displayDataRangeStruct.onLibraryNo = rw.ReadByte();
        }

        /// <summary>
        /// Reads the 16 bytes in the same order WritePrimaryDataRange2Struct writes them.
        /// </summary>
        protected virtual void ReadPrimaryDataRange2Struct(BinaryReaderEx rw)
        {
            primaryDataRange2Struct.textPointX = rw.ReadShort();
            primaryDataRange2Struct.textPointY = rw.ReadShort();
            primaryDataRange2Struct.dummy1 = rw.ReadByte();
            primaryDataRange2Struct.dummy2 = rw.ReadByte();
            primaryDataRange2Struct.dummy3 = rw.ReadByte();
            primaryDataRange2Struct.fontSize = rw.ReadByte();
            primaryDataRange2Struct.fontType = rw.ReadByte();
            primaryDataRange2Struct.fontStyle = rw.ReadByte();
            // A fresh two-byte array, so the shared reference any earlier property copy holds no
            // longer points at this part's data.
            primaryDataRange2Struct.arrMagnify = new byte[2];
            primaryDataRange2Struct.arrMagnify[0] = rw.ReadByte();
            primaryDataRange2Struct.arrMagnify[1] = rw.ReadByte();
            primaryDataRange2Struct.dummy4 = rw.ReadByte();
            primaryDataRange2Struct.alignText = rw.ReadByte();
            primaryDataRange2Struct.rotation = rw.ReadByte();
            primaryDataRange2Struct.lineSpace = rw.ReadByte();
        }

        /// <summary>
        /// Reads 28 bytes in the same order WritePrimaryDataRangeStruct writes them.
        /// </summary>
        protected virtual void ReadPrimaryDataRangeStruct(BinaryReaderEx rw)
        {
            primaryDataRangeStruct.dummy1 = rw.ReadByte();
            primaryDataRangeStruct.dummy2 = rw.ReadByte();
            primaryDataRangeStruct.dummy3 = rw.ReadByte();
            primaryDataRangeStruct.layerFlg = rw.ReadByte();
            primaryDataRangeStruct.point1X = rw.ReadShort();
            primaryDataRangeStruct.point1Y = rw.ReadShort();
            primaryDataRangeStruct.point2X = rw.ReadShort();
            primaryDataRangeStruct.point2Y = rw.ReadShort();
            primaryDataRangeStruct.floatingDigits = rw.ReadByte();
            primaryDataRangeStruct.digits = rw.ReadByte();
            primaryDataRangeStruct.displayTypeDataType = rw.ReadByte();
            primaryDataRangeStruct.displayOption = rw.ReadByte();
            primaryDataRangeStruct.floatingSymbol = rw.ReadByte();
            // Two bytes are allocated but only one is read, matching the single byte the write
            // loop emits.
            primaryDataRangeStruct.arrDummy5 = new byte[2];
            primaryDataRangeStruct.arrDummy5[0] = rw.ReadByte();
            primaryDataRangeStruct.errorChar = rw.ReadByte();
            primaryDataRangeStruct.kPDDisplayMode = rw.ReadByte();
            primaryDataRangeStruct.textColorDisplayMode = rw.ReadByte();
            primaryDataRangeStruct.plateColor = rw.ReadByte();
            primaryDataRangeStruct.passwordGroup = rw.ReadByte();
            primaryDataRangeStruct.textColorEntryMode = rw.ReadByte();
            primaryDataRangeStruct.textColorReverse = rw.ReadByte();
            primaryDataRangeStruct.keyPadTypeLocation = rw.ReadByte();
            primaryDataRangeStruct.screenNo = rw.ReadShort();
        }

        /// <summary>
        /// The offsets read here are later overwritten by ReCalculateDataPointers. dummy1 is kept
        /// as read.
        /// </summary>
        protected virtual void ReadActionDataRangeGeneralStruct(BinaryReaderEx rw)
        {
            actionDataRangeGeneralStruct.displayDataPtr = rw.ReadInt32();
            actionDataRangeGeneralStruct.dummy1 = rw.ReadInt32();
            actionDataRangeGeneralStruct.advancedDataPtr = rw.ReadInt32();
            actionDataRangeGeneralStruct.calculatingDataPtr = rw.ReadInt32();
            actionDataRangeGeneralStruct.appearanceDataRangePtr = rw.ReadInt32();
        }
        
        /// <summary>
        /// Fills the 8-byte header. headerSize becomes the base for every section offset.
        /// </summary>
        private void ReadHeaderRangeStruct(BinaryReaderEx rw)
        {
            headerRangeStruct.headerSize = rw.ReadByte();
            headerRangeStruct.partID = rw.ReadByte();
            headerRangeStruct.partNo = rw.ReadShort();
            headerRangeStruct.currentMode = rw.ReadShort();
            headerRangeStruct.revisionNo = rw.ReadShort();
        }
        /// <summary>
        /// Fixed type tag for this kind of part.
        /// </summary>
        public override string GetEntityType()
        {
            return "NUMERICALINPUT";
        }

        /// <summary>
        /// The end point is point2X and point2Y added to the part's left-top point, so point2 acts
        /// as a width and height and point1 is not used. For example, left-top (100, 50) with
        /// point2 (80, 20) gives an end point of (180, 70).
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            componentBoundary.StartPoint = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            componentBoundary.EndPoint = new Point(m_ptLeftTop.X + primaryDataRangeStruct.point2X, m_ptLeftTop.Y + primaryDataRangeStruct.point2Y);
        }

        /// <summary>
        /// Stores the layer order as its byte value in layerFlg, which is then written with the
        /// primary range.
        /// </summary>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            primaryDataRangeStruct.layerFlg = (byte)layer;
        }

        /// <summary>
        /// Casts the stored byte back to the enum, so a value set by UpdateLayerOrder comes back
        /// unchanged.
        /// </summary>
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            return (LayerOrderFrontBackBase)primaryDataRangeStruct.layerFlg;
        }

        /// <summary>
        /// Passes this part's number from the header, together with fixed arguments, to the base
        /// overload.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 19, headerRangeStruct.partNo, true);
        }

        /// <summary>
        /// Stored in the header, and written out by WriteHeaderRangeStruct.
        /// </summary>
        public override void SetCurrentMode(short currentMode)
        {
            headerRangeStruct.currentMode = currentMode;
        }

        #region CDC
        /// <summary>
        /// Picks the image type from the two library kinds. Both 3 gives BIT_IMAGE, both 0 gives
        /// WMD, and any other pair, mixed ones included, gives BITMAP_IMAGE. For example, off 3
        /// with on 0 yields BITMAP_IMAGE.
        /// </summary>
        public override DataDisplaySerialCDC GetDataDisplaySerialCDC()
        {
            DataDisplaySerialCDC ddsCDC = new DataDisplaySerialCDC();
            if (displayDataRangeStruct.kindOFFLibrary == 3 && displayDataRangeStruct.kindONLibrary == 3)//bit
                ddsCDC.ImageType = eImageType.BIT_IMAGE;
            else if (displayDataRangeStruct.kindOFFLibrary == 0 && displayDataRangeStruct.kindONLibrary == 0)//wmd
                ddsCDC.ImageType = eImageType.WMD;
            else
                ddsCDC.ImageType = eImageType.BITMAP_IMAGE;

            // The list always holds exactly one entry, the parts library ID.
            ddsCDC.ImageIDList = new List<int>() { (int)displayDataRangeStruct.partsLibraryID };

            return ddsCDC;
        }
        #endregion CDC

        /// <summary>
        /// A flat variant of the primary range, with a single ArrDummy5 byte instead of an array
        /// and the password group split into display and input ushorts. Nothing in this class reads
        /// or writes it.
        /// </summary>
        public struct PRIMARYDATARANGE_STRUCT_NEW
        {
            public byte Dummy1;
            public byte Dummy2;
            public byte Dummy3;
            public byte LayerFlg;
            public short Point1X;
            public short Point1Y;
            public short Point2X;
            public short Point2Y;
            public byte FloatingDigits; // p
            public byte Digits;// k
            public byte DisplayTypeDataType;
            public byte DisplayOption; // around edges
            public byte FloatingSymbol;
            public byte ArrDummy5;

            public byte ErrorChar;
            public byte KPDDisplayMode;     // Keypad Display Mode
            public byte TextColorDisplayMode; // Text Color Display Mode
            public byte PlateColor;
            public ushort PasswordGroupDisplay;
            public ushort PasswordGroupInput;
            public byte Dummy;
            public byte TextColorEntryMode;
            public byte TextColorReverse; // Use at Reverse Display
            public byte KeyPadTypeLocation;
            public short ScreenNo;

            /// <summary>
            /// The bool parameter is ignored. It gives the struct a constructor that zeroes every
            /// field explicitly.
            /// </summary>
            public PRIMARYDATARANGE_STRUCT_NEW(bool methodDummy)
            {
                Dummy1 = 0;
                Dummy2 = 0;
                Dummy3 = 0;
                LayerFlg = 0;
                Point1X = 0;
                Point1Y = 0;
                Point2X = 0;
                Point2Y = 0;
                FloatingDigits = 0; // p
                Digits = 0;// k
                DisplayTypeDataType = 0;
                DisplayOption = 0; // around edges
                FloatingSymbol = 0;
                ArrDummy5 = 0;

                ErrorChar = 0;
                KPDDisplayMode = 0;     // Keypad Display Mode
                TextColorDisplayMode = 0; // Text Color Display Mode
                PlateColor = 0;
                PasswordGroupDisplay = 0;
                PasswordGroupInput = 0;
                Dummy = 0;
                TextColorEntryMode = 0;
                TextColorReverse = 0; // Use at Reverse Display
                KeyPadTypeLocation = 0;
                ScreenNo = 0;
            }
        }

        /// <summary>
        /// Written and read field by field as 8 bytes. With sequential byte-short-short-short order
        /// and no padding, Marshal.SizeOf in GetSize gives the same 8.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte headerSize;
            public byte partID;
            public short partNo;
            public short currentMode;
            public short revisionNo;
        };

        /// <summary>
        /// Because arrDummy5 is an array reference, this struct's marshaled size is not used.
        /// GetSizeofPrimaryDataRangeStruct sums the written field widths instead.
        /// </summary>
        public struct PRIMARYDATARANGE_STRUCT
        {
            public byte dummy1;
            public byte dummy2;
            public byte dummy3;
            public byte layerFlg;
            public short point1X;
            public short point1Y;
            public short point2X;
            public short point2Y;
            public byte floatingDigits; //p
            public byte digits;         //k
            public byte displayTypeDataType;
            public byte displayOption;  //around edges
            public byte floatingSymbol;
            public byte[] arrDummy5; //2
            public byte errorChar;
            public byte kPDDisplayMode;     //Keypad Display Mode.
            public byte textColorDisplayMode; //Text Color Display Mode.
            public byte plateColor;
            public byte passwordGroup;
            public byte textColorEntryMode;
            public byte textColorReverse;  //Use at Reverse Display
            public byte keyPadTypeLocation;
            public short screenNo;

        };

        /// <summary>
        /// Two shorts, 4 bytes, written inline between the two primary ranges.
        /// </summary>
        public struct SCREENPOINT_STRUCT
        {
            public short pointX;
            public short pointY;
        };

        /// <summary>
        /// arrMagnify is a reference field, so its two bytes are counted separately in
        /// GetSizeofPrimaryDataRange2Struct.
        /// </summary>
        public struct PRIMARYDATARANGE2_STRUCT
        {
            public short textPointX;
            public short textPointY;
            public byte dummy1;
            public byte dummy2;
            public byte dummy3;
            public byte fontSize;
            public byte fontType;       //Fond type. 34:standard,50:outline,66: 7 seg LED
            public byte fontStyle; //fontStyle
            public byte[] arrMagnify;

            public byte dummy4;
            public byte alignText;  //AlignText.
            public byte rotation;
            public byte lineSpace;  //Standard Font : 255 fixed In case of TTF Font (pixel)  
        };

        /// <summary>
        /// Sized field by field, because arrDummy is an array reference and only one of its
        /// elements is stored.
        /// </summary>
        public struct DISPLAYDATARANGE_STRUCT
        {
            public short width;
            public short height;
            public short partsLibraryID; // PartsCommonInfo | kind == 01 && componentType == 14
            public short[] arrDummy; //2
            public byte kindOFFLibrary;
            public byte kindONLibrary;
            public byte offLibraryNo;
            public byte onLibraryNo;
        };

        /// <summary>
        /// Holds section offsets, recomputed by ReCalculateDataPointers. Its marshaled size of five
        /// ints, 20 bytes, is what GetSizeofActionDataRange returns.
        /// </summary>
        public struct ACTIONDATARANGEGENERAL_STRUCT
        {
            public int displayDataPtr;
            public int dummy1;
            public int advancedDataPtr;
            public int calculatingDataPtr;
            public int appearanceDataRangePtr;
        };

        /// <summary>
        /// Input and display calculation blocks, each a size, a padding short and trigger data.
        /// </summary>
        public struct CALCULATINGDATARANGE_STRUCT
        {
            public short InputArithmaticSize;
            public short dummy;
            public TRIGGERDATA InputConditionTriggerData;
            public short DisplayArithmaticSize;
            public short dummy1;
            public TRIGGERDATA DisplayConditionTriggerData;
        }

        /// <summary>
        /// Four bytes. Bit 2 of alarm switches the minimum and maximum to device records.
        /// </summary>
        public struct ADVANCEDATARANGE_STRUCT
        {
            public byte actionOption;           /* Action Options */
			public byte serialID;               /* Serial ID */
			public byte alwaysEntryMode;        /* always Entry Mode 0:valid 1:invalid */
			public byte alarm;                  /* 0:off 1:Fix 2:Device */
        }

        /// <summary>
        /// Plate geometry plus the change-color, blink and color-device settings, each with its
        /// trigger device.
        /// </summary>
        public struct APPEARANCEDATARANGE_STRUCT
        {
            public short platePoint1X;
            public short platePoint1Y;
            public byte[] dummy3;  //2
            public short platePoint2X;
            public short platePoint2Y;
            public byte enableChangeColor;      /* Enable / Disable Change Colors */
			public byte textColor;              /* Text Color */
			public byte plateColor;             /* Plate Color / X--Plate Color, 0--Plate*/
			public byte dummy1;                 /* Dummy */
			public DEVICE_STRUCT changeColorTriggerDevice;   /* Change Color Trigger Device */
			public byte enableBlink;             /* Enable / Disable Blink */
			public byte blinkTextColor;          /* Blink Text Color */
			public byte blinkPlateColor;         /* Blink Plate Color / X-- Plate Color, 0:--- Plate */
			public byte dummy2;                  /* Dummy2 */
			public DEVICE_STRUCT blinkTriggerDevice;          /* Blink Trigger Device */
			public byte enableChangeColorDevice; /* Enable Change Color Device */
			public byte speedOfScroll;           /* Speed of Scroll */
			public DEVICE_STRUCT colorDevice;                /* Color Device */

        }

        /// <summary>
        /// Unit settings, written and read inline as two bytes and a short.
        /// </summary>
        public struct ADVANCEDATARANGE1_STRUCT
        {
            public byte withUnit;
            public byte unitDigit;
            public short unitTextID;
        }

        /// <summary>
        /// Holds the float, integer and device forms of the minimum side by side. Only one of them
        /// goes into the stream, chosen by the alarm and data-type flags; the others keep whatever
        /// they held.
        /// </summary>
        public struct MINIMUM_UNION
        {
            public float[] min;
            public uint[] arrMinimum;
            public DEVICE_STRUCT minDeviceInfo;
            /// <summary>
            /// The bool parameter is ignored. It allocates both two-element arrays so either value
            /// form can be written right away.
            /// </summary>
            public MINIMUM_UNION(bool dummy)
            {
                min = new float[2];
                arrMinimum = new uint[2];
                minDeviceInfo = new DEVICE_STRUCT();
            }
        }

        /// <summary>
        /// The maximum counterpart of MINIMUM_UNION, with the same three forms and the same choice
        /// of which one is stored.
        /// </summary>
        public struct MAXIMUM_UNION
        {
            public float[] max;
            public uint[] arrMaximum;
            public DEVICE_STRUCT maxDeviceInfo;
            public MAXIMUM_UNION(bool dummy)
            {
                max = new float[2];
                arrMaximum = new uint[2];
                maxDeviceInfo = new DEVICE_STRUCT();
            }
        }
    }
}
