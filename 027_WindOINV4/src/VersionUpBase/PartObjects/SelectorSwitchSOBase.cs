/*
 * Reads, writes and sizes the binary record of a selector switch part, after the record that
 * PDContact2SOBase handles first. ReadData, WriteData and GetSize walk the same sequence: base
 * data, visible-trigger data, a fixed header with part name and comment, then an action range. The
 * action range holds flange data, one or two switch blocks chosen by the switch type, three
 * captions with their strings, two or three output devices, selector geometry and trigger data.
 * The structs below mirror field groups in that stream; the Read methods fill them in place and
 * the Write methods emit them as stored. GetSize must match what WriteData emits byte for byte, so
 * a field added to one path needs the same change in the others.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using WindOINV3.Common.HelperClasses;
using static WindOINV3.RepManager.RepresentationClasses.LayerDataCDC;
using WindOINV4.VersionUpBase.Enums;
using CT = WindOINV3.RepManager.RepresentationClasses.LayerDataCDC;
using CDC = WindOINV3.CDC;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Holds the parsed state between reads and writes. The constructor allocates every list and
    /// padding array, because the read loops skip padding by array length and need those arrays to
    /// exist on a fresh object.
    /// </summary>
    public class SelectorSwitchSOBase : PDContact2SOBase
    {
        #region Structures
        /// <summary>
        /// Fixed part of the header as ReadHeaderRange reads it: two bytes then five shorts. Under
        /// sequential layout that is 12 bytes with no padding, and GetHeaderSize takes this from
        /// Marshal.SizeOf of the whole struct rather than summing field by field.
        /// </summary>
        public struct HEADER_RANGE_STRUCT
        {
            public byte HeaderSize;
            public byte PartsID;
            public short PartsNo;
            public short CurrentMode;
            public short RevisionNo;
            public short ComplexID;
            public short Dummy1;

            /// <summary>
            /// The bool argument only gives the struct a constructor with a parameter; its value is
            /// never read. PartsID is preset to the selector-switch link constant, the same
            /// constant SetPartsLinkData passes.
            /// </summary>
            public HEADER_RANGE_STRUCT(bool dummy)
            {
                HeaderSize = 0;
                PartsID = WindOINV3.Common.Enums.SerializationConstants.PARTS_LINK_DATA_SELECTOR_SWITCH;
                PartsNo = 0;
                CurrentMode = 0;
                RevisionNo = 10;
                ComplexID = 0;
                Dummy1 = 0;
            }
        }

        /// <summary>
        /// Type through Layer come before the flange, switch, text and device blocks in the stream,
        /// and SelectorPointX onward come after them. For that reason GetActionRangeSize,
        /// ReadActionRange and WriteActionDataRange each handle the two groups separately.
        /// </summary>
        public struct ACTION_DATA_RANGE_STRUCT
        {
            public byte Type;
            public byte SwitchLanguage;
            public short AddressOfSelectorSwitch;
            public byte Option;
            public byte PasswordGroup;
            public byte BehaviorDisplay;
            public byte Layer;
            public short SelectorPointX;
            public short SelectorPointY;
            public short SelectorWidth;
            public short SelectorHeight;
            public byte KnobColor;
            public byte Reserved1;
            public byte DefaultPosition;
            public byte Reserved2;
            public short ByteNoOfTriggerCondition;
            public short Dummy1;

            /// <summary>
            /// BehaviorDisplay starts at 2 and every other field at 0, until ReadActionRange
            /// overwrites them.
            /// </summary>
            public ACTION_DATA_RANGE_STRUCT(bool dummy)
            {
                Type = 0;
                SwitchLanguage = 0;
                AddressOfSelectorSwitch = 0;
                Option = 0;
                PasswordGroup = 0;
                BehaviorDisplay = 2;
                Layer = 0;
                SelectorPointX = 0;
                SelectorPointY = 0;
                SelectorWidth = 0;
                SelectorHeight = 0;
                KnobColor = 0;
                Reserved1 = 0;
                DefaultPosition = 0;
                Reserved2 = 0;
                ByteNoOfTriggerCondition = 0;
                Dummy1 = 0;
            }
        }

        /// <summary>
        /// Variant layout that swaps the single PasswordGroup byte for a Dummy byte and two ushort
        /// password groups, one for display and one for input. The leading group grows from 8 to 12
        /// bytes. All other fields follow in the same order as ACTION_DATA_RANGE_STRUCT.
        /// </summary>
        public struct ACTION_DATA_RANGE_STRUCT_NEW
        {
            public byte Type;
            public byte SwitchLanguage;
            public short AddressOfSelectorSwitch;
            public byte Option;
            public byte Dummy;
            public ushort PasswordGroupDisplay;
            public ushort PasswordGroupInput;
            public byte BehaviorDisplay;
            public byte Layer;
            public short SelectorPointX;
            public short SelectorPointY;
            public short SelectorWidth;
            public short SelectorHeight;
            public byte KnobColor;
            public byte Reserved1;
            public byte DefaultPosition;
            public byte Reserved2;
            public short ByteNoOfTriggerCondition;
            public short Dummy1;

            public ACTION_DATA_RANGE_STRUCT_NEW(bool dummy)
            {
                Type = 0;
                SwitchLanguage = 0;
                AddressOfSelectorSwitch = 0;
                Option = 0;
                Dummy = 0;
                PasswordGroupDisplay = 0;
                PasswordGroupInput = 0;
                BehaviorDisplay = 2;
                Layer = 0;
                SelectorPointX = 0;
                SelectorPointY = 0;
                SelectorWidth = 0;
                SelectorHeight = 0;
                KnobColor = 0;
                Reserved1 = 0;
                DefaultPosition = 0;
                Reserved2 = 0;
                ByteNoOfTriggerCondition = 0;
                Dummy1 = 0;
            }
        }


        /// <summary>
        /// Flange block: 16 fixed bytes (1, plus 3 padding, plus four shorts, plus four bytes). In
        /// the stream it is followed by four bytes per off-layer entry, and OffLibraryLayerNo gives
        /// the count.
        /// </summary>
        public struct FLANGE_DATA_STRUCT
        {
            public byte StructureSize;
            /// <summary>
            /// Three padding bytes. The reader skips as many bytes as this array is long, and the
            /// writer emits the array's own zeros.
            /// </summary>
            public byte[] Dummy1Array;
            public short Width;
            public short Height;
            public short PartsLibraryID;
            public short Dummy2;
            public byte KindOfOffLibrary;
            public byte KindOfOnLibrary;
            public byte OffLibraryLayerNo;
            public byte OnLibraryLayerNo;

            /// <summary>
            /// KindOfOffLibrary and KindOfOnLibrary start at 1. Dummy1Array is allocated here
            /// because ReadFlangeData and WriteFlangeData iterate over its length.
            /// </summary>
            public FLANGE_DATA_STRUCT(bool dummy)
            {
                StructureSize = 0;
                Dummy1Array = new byte[3];
                Width = 0;
                Height = 0;
                PartsLibraryID = 0;
                Dummy2 = 0;
                KindOfOffLibrary = 1;
                KindOfOnLibrary = 1;
                OffLibraryLayerNo = 0;
                OnLibraryLayerNo = 0;
            }
        }

        /// <summary>
        /// One switch block for a left or right switch: 52 fixed bytes by GetSwitchDataSize's
        /// count. The off-layer and on-layer entries, four bytes each, come after OnLibraryLayerNo,
        /// and the terminate string comes after SpaceBetweenLines.
        /// </summary>
        public struct SWITCH_DATA_STRUCT
        {
            public byte StructureSize;
            public byte[] Dummy1Array;
            /// <summary>
            /// The switch points are relative to the part. UpdateComponentBoundary adds the part's
            /// top-left corner to points 1 and 2 and uses them as the switch's corners.
            /// </summary>
            public short SwitchPoint1X;
            public short SwitchPoint1Y;
            public short SwitchPoint2X;
            public short SwitchPoint2Y;
            public short SwitchPoint3X;
            public short SwitchPoint3Y;
            public byte SwitchID;
            public byte[] Dummy2Array;
            public short Width;
            public short Height;
            public short PartsLibrary;
            public short Dummy3;
            public byte KindOfOffLibrary;
            public byte KindOfOnLibrary;
            public byte OffLibraryLayerNo;
            public byte OnLibraryLayerNo;
            public byte OffTextColor;
            public byte[] Dummy4Array;
            public short TextPointX;
            public short TextPointY;
            public byte Dummy5;
            public byte Dummy6;
            public byte Dummy7;
            public byte Size;
            public byte FontType;
            public byte Style;
            public byte HeightMagnify;
            public byte WidthMagnify;
            public byte Dummy8;
            public byte Dummy9;
            public byte Rotation;
            public byte SpaceBetweenLines;

            /// <summary>
            /// All three padding arrays get three bytes here, which fixes how many bytes the reader
            /// skips at each of those positions and how many zeros the writer emits.
            /// </summary>
            public SWITCH_DATA_STRUCT(bool dummy)
            {
                StructureSize = 0;
                Dummy1Array = new byte[3];
                SwitchPoint1X = 0;
                SwitchPoint1Y = 0;
                SwitchPoint2X = 0;
                SwitchPoint2Y = 0;
                SwitchPoint3X = 0;
                SwitchPoint3Y = 0;
                SwitchID = 0;
                Dummy2Array = new byte[3];
                Width = 0;
                Height = 0;
                PartsLibrary = 0;
                Dummy3 = 0;
                KindOfOffLibrary = 1;
                KindOfOnLibrary = 1;
                OffLibraryLayerNo = 0;
                OnLibraryLayerNo = 0;
                OffTextColor = 0;
                Dummy4Array = new byte[3];
                TextPointX = 0;
                TextPointY = 0;
                Dummy5 = 0;
                Dummy6 = 0;
                Dummy7 = 0;
                Size = 0;
                FontType = 0;
                Style = 0;
                HeightMagnify = 0;
                WidthMagnify = 0;
                Dummy8 = 0;
                Dummy9 = 0;
                Rotation = 0;
                SpaceBetweenLines = 0;
            }
        }

        /// <summary>
        /// One caption entry, 20 fixed bytes in the stream: two shorts, twelve single bytes, TextID
        /// and two trailing padding bytes. Its string is kept apart, in textDataArr at the same
        /// index.
        /// </summary>
        public struct TEXT_DATA_STRUCT
        {
            public short TextPointX;
            public short TextPointY;
            public byte TextColor;
            public byte Dummy1;
            public byte Dummy2;
            public byte Size;
            public byte FontType;
            public byte Style;
            public byte HeightMagnify;
            public byte WidthMagnify;
            public byte Direction;
            public byte Align;
            public byte Rotation;
            public byte SpaceBetweenLines;
            public short TextID;
            public byte[] Dummy3Array;

            public TEXT_DATA_STRUCT(bool dummy)
            {
                TextPointX = 0;
                TextPointY = 0;
                TextColor = 0;
                // Dummy1 holds this value only on a fresh entry; ReadTextData replaces it with the
                // byte read from the stream.
                Dummy1 = 0xF8;
                Dummy2 = 0;
                Size = 1;
                FontType = 1;
                Style = 0;
                HeightMagnify = 1;
                WidthMagnify = 1;
                Direction = 0;
                Align = 0;
                Rotation = 0;
                SpaceBetweenLines = 0;
                TextID = 0;
                Dummy3Array = new byte[2];
            }
        }

        /// <summary>
        /// An output device entry: the UseSwitch byte, three padding bytes, then a device record
        /// that ReadDeviceData and WriteDeviceData handle.
        /// </summary>
        public struct OUT_DEVICE_STRUCT
        {
            public byte UseSwitch;
            public byte[] DummyArr;
            public WindLDR.Globals.DEVICE_STRUCT Device;

            public OUT_DEVICE_STRUCT(bool dummy)
            {
                UseSwitch = 1;
                DummyArr = new byte[3];
                // UseSwitch defaults to 1. The device record is built through its own
                // bool-argument constructor.
                Device = new WindLDR.Globals.DEVICE_STRUCT(true);
            }
        }
        #endregion

        #region Fields
        protected HEADER_RANGE_STRUCT headerRangeStruct;
        protected ACTION_DATA_RANGE_STRUCT actionDataRangeStruct;
        protected FLANGE_DATA_STRUCT flangeDataStruct;
        /// <summary>
        /// Which switch blocks are read, written, sized and bounded depends on
        /// actionDataRangeStruct.Type. SELECTOR_RIGHT uses only the right block, SELECTOR_LEFT only
        /// the left, and any other type uses left then right.
        /// </summary>
        protected SWITCH_DATA_STRUCT leftSwitchDataStruct;
        protected SWITCH_DATA_STRUCT rightSwitchDataStruct;

        /// <summary>
        /// Off-state and on-state layer entries for each switch. ReadSwitchData replaces these
        /// lists through ref. WriteSwitchData indexes them up to the counts in the matching switch
        /// struct, so each list needs at least that many entries.
        /// </summary>
        protected List<LAYERDATA_STRUCT> leftSwitchOffLayerDataList;
        protected List<LAYERDATA_STRUCT> leftSwitchOnLayerDataList;
        protected List<LAYERDATA_STRUCT> rightSwitchOffLayerDataList;
        protected List<LAYERDATA_STRUCT> rightSwitchOnLayerDataList;

        /// <summary>
        /// Caption entries; each ReadTextData call appends three.
        /// </summary>
        protected List<TEXT_DATA_STRUCT> textDataStructList;
        protected LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct;
        /// <summary>
        /// Caption strings, matched by index with textDataStructList. Three slots match
        /// ReadTextData's fixed loop of three.
        /// </summary>
        private string[] textDataArr;
        /// <summary>
        /// Two or three entries depending on the switch type; ReadOutDevice sets the count.
        /// </summary>
        protected List<OUT_DEVICE_STRUCT> outDeviceStructList;
        /// <summary>
        /// Trailing string of a switch block. One field serves both blocks, so after a two-switch
        /// read it holds the value read last, from the right block, and WriteSwitchData emits that
        /// one value for each block.
        /// </summary>
        protected string terminate;
        /// <summary>
        /// Encoding for caption strings. ReadTextData picks it from the first entry's font type,
        /// and GetTextDataSize and WriteTextData reuse it. It is null until a read has run.
        /// </summary>
        protected Encoding encoding;
        #endregion

        #region PublicFuton
        /// <summary>
        /// Allocates the structs, lists and padding arrays before any read or write touches them.
        /// </summary>
        public SelectorSwitchSOBase()
        {
            InitAttributes();
        }
        #endregion

        #region ReadData
        /// <summary>
        /// The stream is consumed in sequence, so the base record, visible-trigger data, header and
        /// action range must be read in the same order WriteData emits them.
        /// </summary>
        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br);
            ReadVisibleTriggerData(ref br);
            ReadHeaderRange(ref br);
            ReadActionRange(ref br);
        }
        #endregion

        #region WriteData
        /// <summary>
        /// Mirror of ReadData. A change to this order needs the same change in ReadData and in
        /// GetSize.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);
            WriteVisibleTriggerData(ref bw);
            WriteHeaderRange(ref bw);
            WriteActionDataRange(ref bw);
        }
        #endregion

        #region PublicFunction
        /// <summary>
        /// Total bytes WriteData emits: the base size plus the visible-trigger, header and
        /// action-range sizes, one term for each step of WriteData.
        /// </summary>
        public override uint GetSize()
        {
            return (uint)(base.GetSize() + GetVisibleTriggerObjectSize() + GetHeaderSize() +
                GetActionRangeSize());
        }

        /// <summary>
        /// 12 bytes for the fixed header, plus the helper's lengths for the part name and comment,
        /// the two strings WriteHeaderRange writes after it.
        /// </summary>
        private int GetHeaderSize()
        {
            return Marshal.SizeOf(headerRangeStruct)
           + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsName)
           + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sComment);
        }

        /// <summary>
        /// Sums per-field sizes in stream order. Marshal.SizeOf of a boxed byte is 1 and of a short
        /// is 2, so Type through Layer give 8. Example for a two-switch type with no layers, no
        /// terminate string and two devices: 8 + 16 flange + 60 for captions plus their strings + 2
        /// × 52 + 2 × (4 + device size) + 16 + triggers.
        /// </summary>
        protected virtual int GetActionRangeSize()
        {
            int sizeOfData = 0;
            sizeOfData = Marshal.SizeOf(actionDataRangeStruct.Type)
                            + Marshal.SizeOf(actionDataRangeStruct.SwitchLanguage)
                            + Marshal.SizeOf(actionDataRangeStruct.AddressOfSelectorSwitch)
                            + Marshal.SizeOf(actionDataRangeStruct.Option)
                            + Marshal.SizeOf(actionDataRangeStruct.PasswordGroup)
                            + Marshal.SizeOf(actionDataRangeStruct.BehaviorDisplay)
                            + Marshal.SizeOf(actionDataRangeStruct.Layer)
                            + GetFlangeDataSize() + GetTextDataSize();
            // The cast lets the byte be compared with the enum. Any type other than SELECTOR_RIGHT
            // or SELECTOR_LEFT counts both blocks, matching ReadActionRange and
            // WriteActionDataRange.
            switch ((CDC.eSwitchType)actionDataRangeStruct.Type)
            {
                case CDC.eSwitchType.SELECTOR_RIGHT:
                    sizeOfData += GetSwitchDataSize(rightSwitchDataStruct);
                    break;

                case CDC.eSwitchType.SELECTOR_LEFT:
                    sizeOfData += GetSwitchDataSize(leftSwitchDataStruct);
                    break;

                default:
                    sizeOfData += GetSwitchDataSize(leftSwitchDataStruct);
                    sizeOfData += GetSwitchDataSize(rightSwitchDataStruct);
                    break;
            }

            // Each device adds 1 + 3 padding bytes plus the marshaled size of its device struct.
            // ReadOutDevice's list length decides whether two or three are counted.
            foreach (OUT_DEVICE_STRUCT outDeviceStruct in outDeviceStructList)
            {
                sizeOfData += Marshal.SizeOf(outDeviceStruct.UseSwitch);
                sizeOfData += Marshal.SizeOf(outDeviceStruct.DummyArr[0]);
                sizeOfData += Marshal.SizeOf(outDeviceStruct.DummyArr[1]);
                sizeOfData += Marshal.SizeOf(outDeviceStruct.DummyArr[2]);
                sizeOfData += Marshal.SizeOf(outDeviceStruct.Device);
            }

            // Trailing fields: four shorts, four bytes and two shorts make 16 bytes, then whatever
            // GetTriggerObjectSize reports.
            sizeOfData += Marshal.SizeOf(actionDataRangeStruct.SelectorPointX)
                            + Marshal.SizeOf(actionDataRangeStruct.SelectorPointY)
                            + Marshal.SizeOf(actionDataRangeStruct.SelectorWidth)
                            + Marshal.SizeOf(actionDataRangeStruct.SelectorHeight)
                            + Marshal.SizeOf(actionDataRangeStruct.KnobColor)
                            + Marshal.SizeOf(actionDataRangeStruct.Reserved1)
                            + Marshal.SizeOf(actionDataRangeStruct.DefaultPosition)
                            + Marshal.SizeOf(actionDataRangeStruct.Reserved2)
                            + Marshal.SizeOf(actionDataRangeStruct.ByteNoOfTriggerCondition)
                            + Marshal.SizeOf(actionDataRangeStruct.Dummy1)
                            + GetTriggerObjectSize();

            return sizeOfData;
        }

        /// <summary>
        /// 16 fixed bytes plus four per off-layer entry, so OffLibraryLayerNo = 3 gives 28. Only
        /// off-layer entries are counted, in step with ReadFlangeData and WriteFlangeData, which
        /// also handle only those.
        /// </summary>
        protected int GetFlangeDataSize()
        {
            return Marshal.SizeOf(flangeDataStruct.StructureSize)
                    + Marshal.SizeOf(flangeDataStruct.Dummy1Array[0])
                    + Marshal.SizeOf(flangeDataStruct.Dummy1Array[1])
                    + Marshal.SizeOf(flangeDataStruct.Dummy1Array[2])
                    + Marshal.SizeOf(flangeDataStruct.Width)
                    + Marshal.SizeOf(flangeDataStruct.Height)
                    + Marshal.SizeOf(flangeDataStruct.PartsLibraryID)
                    + Marshal.SizeOf(flangeDataStruct.Dummy2)
                    + Marshal.SizeOf(flangeDataStruct.KindOfOffLibrary)
                    + Marshal.SizeOf(flangeDataStruct.KindOfOnLibrary)
                    + Marshal.SizeOf(flangeDataStruct.OffLibraryLayerNo)
                    + Marshal.SizeOf(flangeDataStruct.OnLibraryLayerNo)
                    + (flangeDataStruct.OffLibraryLayerNo * 4);
        }

        /// <summary>
        /// 52 fixed bytes, plus four per off-layer and per on-layer entry, plus the helper's length
        /// for terminate. For example, 2 off-layer and 1 on-layer entries give 52 + 12 = 64 before
        /// the string.
        /// </summary>
        protected int GetSwitchDataSize(SWITCH_DATA_STRUCT switchDataStruct)
        {
            return Marshal.SizeOf(switchDataStruct.StructureSize)
                        + Marshal.SizeOf(switchDataStruct.Dummy1Array[0])
                        + Marshal.SizeOf(switchDataStruct.Dummy1Array[1])
                        + Marshal.SizeOf(switchDataStruct.Dummy1Array[2])
                        + Marshal.SizeOf(switchDataStruct.SwitchPoint1X)
                        + Marshal.SizeOf(switchDataStruct.SwitchPoint1Y)
                        + Marshal.SizeOf(switchDataStruct.SwitchPoint2X)
                        + Marshal.SizeOf(switchDataStruct.SwitchPoint2Y)
                        + Marshal.SizeOf(switchDataStruct.SwitchPoint3X)
                        + Marshal.SizeOf(switchDataStruct.SwitchPoint3Y)
                        + Marshal.SizeOf(switchDataStruct.SwitchID)
                        + Marshal.SizeOf(switchDataStruct.Dummy2Array[0])
                        + Marshal.SizeOf(switchDataStruct.Dummy2Array[1])
                        + Marshal.SizeOf(switchDataStruct.Dummy2Array[2])
                        + Marshal.SizeOf(switchDataStruct.Width)
                        + Marshal.SizeOf(switchDataStruct.Height)
                        + Marshal.SizeOf(switchDataStruct.PartsLibrary)
                        + Marshal.SizeOf(switchDataStruct.Dummy3)
                        + Marshal.SizeOf(switchDataStruct.KindOfOffLibrary)
                        + Marshal.SizeOf(switchDataStruct.KindOfOnLibrary)
                        + Marshal.SizeOf(switchDataStruct.OffLibraryLayerNo)
                        + Marshal.SizeOf(switchDataStruct.OnLibraryLayerNo)
                        + Marshal.SizeOf(switchDataStruct.OffTextColor)
                        + Marshal.SizeOf(switchDataStruct.Dummy4Array[0])
                        + Marshal.SizeOf(switchDataStruct.Dummy4Array[1])
                        + Marshal.SizeOf(switchDataStruct.Dummy4Array[2])
                        + Marshal.SizeOf(switchDataStruct.TextPointX)
                        + Marshal.SizeOf(switchDataStruct.TextPointY)
                        + Marshal.SizeOf(switchDataStruct.Dummy5)
                        + Marshal.SizeOf(switchDataStruct.Dummy6)
                        + Marshal.SizeOf(switchDataStruct.Dummy7)
                        + Marshal.SizeOf(switchDataStruct.Size)
                        + Marshal.SizeOf(switchDataStruct.FontType)
                        + Marshal.SizeOf(switchDataStruct.Style)
                        + Marshal.SizeOf(switchDataStruct.HeightMagnify)
                        + Marshal.SizeOf(switchDataStruct.WidthMagnify)
                        + Marshal.SizeOf(switchDataStruct.Dummy8)
                        + Marshal.SizeOf(switchDataStruct.Dummy9)
                        + Marshal.SizeOf(switchDataStruct.Rotation)
                        + Marshal.SizeOf(switchDataStruct.SpaceBetweenLines)
                        + (switchDataStruct.OffLibraryLayerNo * 4)
                        + (switchDataStruct.OnLibraryLayerNo * 4)
                        + WindOINV3.CDC.Helper.Get4nAlignedTextLength(terminate);
        }

        /// <summary>
        /// Adds 20 bytes per caption entry, then, for each stored string, the helper's length for
        /// its byte count in the caption encoding. This needs encoding and every textDataArr slot
        /// to be set, which ReadTextData does.
        /// </summary>
        protected int GetTextDataSize()
        {
            int sizeOfData = 0;

            foreach (TEXT_DATA_STRUCT textData in textDataStructList)
            {
                sizeOfData += Marshal.SizeOf(textData.TextPointX)
                            + Marshal.SizeOf(textData.TextPointY)
                            + Marshal.SizeOf(textData.TextColor)
                            + Marshal.SizeOf(textData.Dummy1)
                            + Marshal.SizeOf(textData.Dummy2)
                            + Marshal.SizeOf(textData.Size)
                            + Marshal.SizeOf(textData.FontType)
                            + Marshal.SizeOf(textData.Style)
                            + Marshal.SizeOf(textData.HeightMagnify)
                            + Marshal.SizeOf(textData.WidthMagnify)
                            + Marshal.SizeOf(textData.Direction)
                            + Marshal.SizeOf(textData.Align)
                            + Marshal.SizeOf(textData.Rotation)
                            + Marshal.SizeOf(textData.SpaceBetweenLines)
                            + Marshal.SizeOf(textData.TextID)
                            + Marshal.SizeOf(textData.Dummy3Array[0])
                            + Marshal.SizeOf(textData.Dummy3Array[1]);
            }

            // Uses the byte count under the caption encoding, not the character count, so
            // multi-byte text is sized as it will be written.
            foreach (string text in textDataArr)
            {
                sizeOfData += CDC.Helper.Get4nAlignedTextLength(encoding.GetByteCount(text));
            }

            return sizeOfData;
        }

        public override string GetEntityType()
        {
            return "SELECTORSWITCH";
        }
        #endregion

        #region UpdateFunction
        /// <summary>
        /// Recomputes the part's bounds from the top-left point and the flange size, plus one
        /// sub-boundary per switch block in use. End points are inclusive, hence the minus one:
        /// top-left (10, 20) with a 100 × 40 flange gives end (109, 59).
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            componentBoundary.StartPoint = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            componentBoundary.EndPoint = new Point(m_ptLeftTop.X + flangeDataStruct.Width - 1,
                m_ptLeftTop.Y + flangeDataStruct.Height - 1);

            // Replaced on each call. The branch follows the switch-type rule of the read and write
            // paths, so a two-switch part gets the left entry first, then the right.
            subComponentBoundaryList = new List<Structures.ComponentBoundary>();
            switch (actionDataRangeStruct.Type)
            {
                // Point 1 of the switch becomes the start and point 2 the end, each shifted by the
                // part's top-left corner.
                case (byte)CDC.eSwitchType.SELECTOR_RIGHT:
                    subComponentBoundaryList.Add(new
                        Structures.ComponentBoundary
                    {
                        StartPoint = new Point(rightSwitchDataStruct.SwitchPoint1X + m_ptLeftTop.X,
                            rightSwitchDataStruct.SwitchPoint1Y + m_ptLeftTop.Y),
                        EndPoint = new Point(rightSwitchDataStruct.SwitchPoint2X + m_ptLeftTop.X,
                            rightSwitchDataStruct.SwitchPoint2Y + m_ptLeftTop.Y)
                    });

                    break;

                case (byte)CDC.eSwitchType.SELECTOR_LEFT:
                    subComponentBoundaryList.Add(new
                        Structures.ComponentBoundary
                    {
                        StartPoint = new Point(leftSwitchDataStruct.SwitchPoint1X + m_ptLeftTop.X,
                            leftSwitchDataStruct.SwitchPoint1Y + m_ptLeftTop.Y),
                        EndPoint = new Point(leftSwitchDataStruct.SwitchPoint2X + m_ptLeftTop.X,
                            leftSwitchDataStruct.SwitchPoint2Y + m_ptLeftTop.Y)
                    });
                    break;

                default:
                    subComponentBoundaryList.Add(new
                        Structures.ComponentBoundary
                    {
                        StartPoint = new Point(leftSwitchDataStruct.SwitchPoint1X + m_ptLeftTop.X,
                            leftSwitchDataStruct.SwitchPoint1Y + m_ptLeftTop.Y),
                        EndPoint = new Point(leftSwitchDataStruct.SwitchPoint2X + m_ptLeftTop.X,
                            leftSwitchDataStruct.SwitchPoint2Y + m_ptLeftTop.Y)
                    });
                    subComponentBoundaryList.Add(new
                        Structures.ComponentBoundary
                    {
                        StartPoint = new Point(rightSwitchDataStruct.SwitchPoint1X + m_ptLeftTop.X,
                            rightSwitchDataStruct.SwitchPoint1Y + m_ptLeftTop.Y),
                        EndPoint = new Point(rightSwitchDataStruct.SwitchPoint2X + m_ptLeftTop.X,
                            rightSwitchDataStruct.SwitchPoint2Y + m_ptLeftTop.Y)
                    });
                    break;
            }
        }

        /// <summary>
        /// Stores the layer order as a byte in the action range, so it is written with the Layer
        /// field on the next WriteData.
        /// </summary>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            actionDataRangeStruct.Layer = (byte)layer;
        }

        /// <summary>
        /// Reverse of UpdateLayerOrder; it reads the same byte.
        /// </summary>
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            return (LayerOrderFrontBackBase)actionDataRangeStruct.Layer;
        }

        /// <summary>
        /// Passes the selector-switch link constant and this part's number from the header to the
        /// base overload.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData,
           uint partsDataPtr)
        {
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr,
                WindOINV3.Common.Enums.SerializationConstants.PARTS_LINK_DATA_SELECTOR_SWITCH,
                headerRangeStruct.PartsNo, true);
        }

        /// <summary>
        /// Changes only the in-memory header; the value reaches the stream on the next
        /// WriteHeaderRange.
        /// </summary>
        public override void SetCurrentMode(short currentMode)
        {
            headerRangeStruct.CurrentMode = currentMode;
        }
        #endregion

        #region PrivateFunction
        /// <summary>
        /// Builds every struct through its bool-argument constructor instead of default, because
        /// default leaves the padding arrays null and the read and write loops iterate over them.
        /// textDataArr gets three slots to match ReadTextData.
        /// </summary>
        private void InitAttributes()
        {
            headerRangeStruct = new HEADER_RANGE_STRUCT(true);
            actionDataRangeStruct = new ACTION_DATA_RANGE_STRUCT(true);
            flangeDataStruct = new FLANGE_DATA_STRUCT(true);
            leftSwitchDataStruct = new SWITCH_DATA_STRUCT(true);
            rightSwitchDataStruct = new SWITCH_DATA_STRUCT(true);
            leftSwitchOffLayerDataList = new List<LAYERDATA_STRUCT>();
            leftSwitchOnLayerDataList = new List<LAYERDATA_STRUCT>();
            rightSwitchOffLayerDataList = new List<LAYERDATA_STRUCT>();
            rightSwitchOnLayerDataList = new List<LAYERDATA_STRUCT>();
            textDataStructList = new List<TEXT_DATA_STRUCT>();
            libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);
            textDataArr = new string[3];
            outDeviceStructList = new List<OUT_DEVICE_STRUCT>();
            terminate = string.Empty;
        }

        /// <summary>
        /// Reads the 12 fixed header bytes in declaration order, then the part name and comment.
        /// WriteHeaderRange writes the same sequence.
        /// </summary>
        private void ReadHeaderRange(ref BinaryReaderEx br)
        {
            headerRangeStruct.HeaderSize = br.ReadByte();
            headerRangeStruct.PartsID = br.ReadByte();
            headerRangeStruct.PartsNo = br.ReadShort();
            headerRangeStruct.CurrentMode = br.ReadShort();
            headerRangeStruct.RevisionNo = br.ReadShort();
            headerRangeStruct.ComplexID = br.ReadShort();
            headerRangeStruct.Dummy1 = br.ReadShort();
            m_sPartsName = br.ReadString();
            m_sComment = br.ReadString();
        }

        /// <summary>
        /// Fills the action range in stream order: the eight leading bytes, the flange, the switch
        /// blocks, three captions, the output devices, the trailing selector fields and the trigger
        /// data. Type must be read first, because both the number of switch blocks and the number
        /// of devices depend on it.
        /// </summary>
        protected virtual void ReadActionRange(ref BinaryReaderEx br)
        {
            actionDataRangeStruct.Type = br.ReadByte();
            actionDataRangeStruct.SwitchLanguage = br.ReadByte();
            actionDataRangeStruct.AddressOfSelectorSwitch = br.ReadShort();
            actionDataRangeStruct.Option = br.ReadByte();
            actionDataRangeStruct.PasswordGroup = br.ReadByte();
            actionDataRangeStruct.BehaviorDisplay = br.ReadByte();
            actionDataRangeStruct.Layer = br.ReadByte();

            ReadFlangeData(ref br);
            switch ((CDC.eSwitchType)actionDataRangeStruct.Type)
            {
                case CDC.eSwitchType.SELECTOR_RIGHT:
                    ReadSwitchData(ref br, ref rightSwitchDataStruct,
                        ref rightSwitchOffLayerDataList, ref rightSwitchOnLayerDataList);
                    break;

                case CDC.eSwitchType.SELECTOR_LEFT:
                    ReadSwitchData(ref br, ref leftSwitchDataStruct,
                        ref leftSwitchOffLayerDataList, ref leftSwitchOnLayerDataList);
                    break;

                // Any other type holds both blocks, left before right. WriteActionDataRange and
                // GetActionRangeSize use the same order.
                default:
                    ReadSwitchData(ref br, ref leftSwitchDataStruct,
                        ref leftSwitchOffLayerDataList, ref leftSwitchOnLayerDataList);

                    ReadSwitchData(ref br, ref rightSwitchDataStruct,
                         ref rightSwitchOffLayerDataList, ref rightSwitchOnLayerDataList);
                    break;
            }

            ReadTextData(ref br);
            // ReadOutDevice also branches on Type, choosing two or three devices.
            ReadOutDevice(ref br);

            actionDataRangeStruct.SelectorPointX = br.ReadShort();
            actionDataRangeStruct.SelectorPointY = br.ReadShort();
            actionDataRangeStruct.SelectorWidth = br.ReadShort();
            actionDataRangeStruct.SelectorHeight = br.ReadShort();
            actionDataRangeStruct.KnobColor = br.ReadByte();
            actionDataRangeStruct.Reserved1 = br.ReadByte();
            actionDataRangeStruct.DefaultPosition = br.ReadByte();
            actionDataRangeStruct.Reserved2 = br.ReadByte();
            actionDataRangeStruct.ByteNoOfTriggerCondition = br.ReadShort();
            actionDataRangeStruct.Dummy1 = br.ReadShort();
            ReadTriggerData(ref br);
        }

        /// <summary>
        /// Reads the flange block and its off-layer entries into m_arrOffLayerData, which is
        /// replaced on each call. Padding bytes are read and discarded, so Dummy1Array keeps its
        /// zeros for writing.
        /// </summary>
        protected void ReadFlangeData(ref BinaryReaderEx br)
        {
            flangeDataStruct.StructureSize = br.ReadByte();
            for (int i = 0; i < flangeDataStruct.Dummy1Array.Length; i++)
            {
                br.ReadByte();
            }
            flangeDataStruct.Width = br.ReadShort();
            flangeDataStruct.Height = br.ReadShort();
            flangeDataStruct.PartsLibraryID = br.ReadShort();
            flangeDataStruct.Dummy2 = br.ReadShort();
            flangeDataStruct.KindOfOffLibrary = br.ReadByte();
            flangeDataStruct.KindOfOnLibrary = br.ReadByte();
            flangeDataStruct.OffLibraryLayerNo = br.ReadByte();
            flangeDataStruct.OnLibraryLayerNo = br.ReadByte();

            // Each entry is four bytes in the order foreground, background, dummy, pattern.
            // WriteFlangeData writes them back in that order.
            m_arrOffLayerData = new List<LAYERDATA_STRUCT>();
            for (int i = 0; i < flangeDataStruct.OffLibraryLayerNo; i++)
            {
                LAYERDATA_STRUCT layerData = new LAYERDATA_STRUCT();
                layerData.m_byFgColor = br.ReadByte();
                layerData.m_byBgColor = br.ReadByte();
                layerData.m_byDummy = br.ReadByte();
                layerData.m_byPattern = br.ReadByte();
                m_arrOffLayerData.Add(layerData);
            }
        }

        /// <summary>
        /// Parses one switch block into the struct and the two lists passed by ref, so the same
        /// code fills either the left or the right side. Both lists are replaced with new ones
        /// sized by the counts just read.
        /// </summary>
        protected void ReadSwitchData(ref BinaryReaderEx br, ref SWITCH_DATA_STRUCT switchDataStruct,
            ref List<LAYERDATA_STRUCT> switchOffLayerDataList,
            ref List<LAYERDATA_STRUCT> switchOnLayerDataList)
        {
            switchDataStruct.StructureSize = br.ReadByte();
            for (int i = 0; i < switchDataStruct.Dummy1Array.Length; i++)
            {
                br.ReadByte();
            }
            switchDataStruct.SwitchPoint1X = br.ReadShort();
            switchDataStruct.SwitchPoint1Y = br.ReadShort();
            switchDataStruct.SwitchPoint2X = br.ReadShort();
            switchDataStruct.SwitchPoint2Y = br.ReadShort();
            switchDataStruct.SwitchPoint3X = br.ReadShort();
            switchDataStruct.SwitchPoint3Y = br.ReadShort();
            switchDataStruct.SwitchID = br.ReadByte();
            for (int i = 0; i < switchDataStruct.Dummy2Array.Length; i++)
            {
                br.ReadByte();
            }
            switchDataStruct.Width = br.ReadShort();
            switchDataStruct.Height = br.ReadShort();
            switchDataStruct.PartsLibrary = br.ReadShort();
            switchDataStruct.Dummy3 = br.ReadShort();
            switchDataStruct.KindOfOffLibrary = br.ReadByte();
            switchDataStruct.KindOfOnLibrary = br.ReadByte();
            switchDataStruct.OffLibraryLayerNo = br.ReadByte();
            switchDataStruct.OnLibraryLayerNo = br.ReadByte();

            // Off-layer entries come before on-layer entries, four bytes each. WriteSwitchData
            // keeps the same order.
            switchOffLayerDataList = new List<CT.LAYERDATA_STRUCT>();
            for (int i = 0; i < switchDataStruct.OffLibraryLayerNo; i++)
            {
                LAYERDATA_STRUCT layerData = new LAYERDATA_STRUCT();
                layerData.m_byFgColor = br.ReadByte();
                layerData.m_byBgColor = br.ReadByte();
                layerData.m_byDummy = br.ReadByte();
                layerData.m_byPattern = br.ReadByte();
                switchOffLayerDataList.Add(layerData);
            }

            switchOnLayerDataList = new List<CT.LAYERDATA_STRUCT>();
            for (int i = 0; i < switchDataStruct.OnLibraryLayerNo; i++)
            {
                LAYERDATA_STRUCT layerData = new LAYERDATA_STRUCT();
                layerData.m_byFgColor = br.ReadByte();
                layerData.m_byBgColor = br.ReadByte();
                layerData.m_byDummy = br.ReadByte();
                layerData.m_byPattern = br.ReadByte();
                switchOnLayerDataList.Add(layerData);
            }

            switchDataStruct.OffTextColor = br.ReadByte();
            for (int i = 0; i < switchDataStruct.Dummy4Array.Length; i++)
            {
                br.ReadByte();
            }
            switchDataStruct.TextPointX = br.ReadShort();
            switchDataStruct.TextPointY = br.ReadShort();
            switchDataStruct.Dummy5 = br.ReadByte();
            switchDataStruct.Dummy6 = br.ReadByte();
            switchDataStruct.Dummy7 = br.ReadByte();
            switchDataStruct.Size = br.ReadByte();
            switchDataStruct.FontType = br.ReadByte();
            switchDataStruct.Style = br.ReadByte();
            switchDataStruct.HeightMagnify = br.ReadByte();
            switchDataStruct.WidthMagnify = br.ReadByte();
            switchDataStruct.Dummy8 = br.ReadByte();
            switchDataStruct.Dummy9 = br.ReadByte();
            switchDataStruct.Rotation = br.ReadByte();
            switchDataStruct.SpaceBetweenLines = br.ReadByte();

            // The block ends with a string, stored in the one terminate field that both blocks
            // share.
            terminate = br.ReadString();
        }

        /// <summary>
        /// Reads three caption entries, each 20 fixed bytes followed by a string. The encoding is
        /// cleared here and then chosen once, from the first entry's font type, and that one
        /// encoding reads all three strings.
        /// </summary>
        protected virtual void ReadTextData(ref BinaryReaderEx br)
        {
            encoding = null;
            for (int i = 0; i < 3; i++)
            {
                TEXT_DATA_STRUCT textData = new TEXT_DATA_STRUCT(true);

                textData.TextPointX = br.ReadShort();
                textData.TextPointY = br.ReadShort();
                textData.TextColor = br.ReadByte();
                textData.Dummy1 = br.ReadByte();
                textData.Dummy2 = br.ReadByte();
                textData.Size = br.ReadByte();
                textData.FontType = br.ReadByte();
                // Runs only on the first pass, because encoding was cleared above; later entries
                // reuse it even if their FontType differs.
                if (encoding == null)
                {
                    encoding = CDC.Helper.GetEncoding(WindOINV3.ProjectDB.ConfigurationDataBase.Default.
                    GetFontIndex(textData.FontType, CDC.eEntityType.OBJECT_TEXT),
                    CDC.eEntityType.OBJECT_TEXT, 0, WindLDR.Globals.Functions.GlobalFunctions.IsPartLibraryVerisonUP);
                }
                textData.Style = br.ReadByte();
                textData.HeightMagnify = br.ReadByte();
                textData.WidthMagnify = br.ReadByte();
                textData.Direction = br.ReadByte();
                textData.Align = br.ReadByte();
                textData.Rotation = br.ReadByte();
                textData.SpaceBetweenLines = br.ReadByte();
                textData.TextID = br.ReadShort();
                // The two padding bytes are skipped, so Dummy3Array keeps its zeros and
                // WriteTextData emits zeros.
                br.ReadByte();
                br.ReadByte();

                // Reads the string with the encoding chosen above and stores it at index i, in
                // step with the entry added to textDataStructList.
                textDataArr[i] = br.ReadString(encoding);
                textDataStructList.Add(textData);
            }
        }

        /// <summary>
        /// Types whose value is below SELECTOR_4WAY_SWITCH carry two output devices; the others
        /// carry three. The list is replaced, so GetActionRangeSize and WriteOutDevice follow this
        /// count.
        /// </summary>
        protected virtual void ReadOutDevice(ref BinaryReaderEx br)
        {
            int outDeviceNum;
            if (actionDataRangeStruct.Type < (byte)CDC.eSwitchType.SELECTOR_4WAY_SWITCH)
            {
                outDeviceNum = 2;
            }
            else
            {
                outDeviceNum = 3;
            }
            outDeviceStructList = new List<OUT_DEVICE_STRUCT>();
            for (int i = 0; i < outDeviceNum; i++)
            {
                OUT_DEVICE_STRUCT outDeviceStruct = new OUT_DEVICE_STRUCT(true);
                outDeviceStruct.UseSwitch = br.ReadByte();

                // Skips three padding bytes, leaving DummyArr as zeros for writing.
                for (int j = 0; j < outDeviceStruct.DummyArr.Length; j++)
                {
                    br.ReadByte();
                }
                outDeviceStruct.Device = ReadDeviceData(br);
                outDeviceStructList.Add(outDeviceStruct);
            }
        }

        private void WriteHeaderRange(ref BinaryWriterEx bw)
        {
            bw.WriteByte(headerRangeStruct.HeaderSize);
            bw.WriteByte(headerRangeStruct.PartsID);
            bw.WriteShort(headerRangeStruct.PartsNo);
            bw.WriteShort(headerRangeStruct.CurrentMode);
            bw.WriteShort(headerRangeStruct.RevisionNo);
            bw.WriteShort(headerRangeStruct.ComplexID);
            bw.WriteShort(headerRangeStruct.Dummy1);
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);
        }

        /// <summary>
        /// Writes the action range in the same order ReadActionRange reads it, choosing switch
        /// blocks by Type the same way.
        /// </summary>
        protected virtual void WriteActionDataRange(ref BinaryWriterEx bw)
        {
            bw.WriteByte(actionDataRangeStruct.Type);
            bw.WriteByte(actionDataRangeStruct.SwitchLanguage);
            bw.WriteShort(actionDataRangeStruct.AddressOfSelectorSwitch);
            bw.WriteByte(actionDataRangeStruct.Option);
            bw.WriteByte(actionDataRangeStruct.PasswordGroup);
            bw.WriteByte(actionDataRangeStruct.BehaviorDisplay);
            bw.WriteByte(actionDataRangeStruct.Layer);
            WriteFlangeData(ref bw);
            switch ((CDC.eSwitchType)actionDataRangeStruct.Type)
            {
                case CDC.eSwitchType.SELECTOR_RIGHT:
                    WriteSwitchData(ref bw, rightSwitchDataStruct,
                        rightSwitchOffLayerDataList, rightSwitchOnLayerDataList);
                    break;

                case CDC.eSwitchType.SELECTOR_LEFT:
                    WriteSwitchData(ref bw, leftSwitchDataStruct,
                        leftSwitchOffLayerDataList, leftSwitchOnLayerDataList);
                    break;

                default:
                    WriteSwitchData(ref bw, leftSwitchDataStruct,
                    leftSwitchOffLayerDataList, leftSwitchOnLayerDataList);
                    WriteSwitchData(ref bw, rightSwitchDataStruct,
                     rightSwitchOffLayerDataList, rightSwitchOnLayerDataList);
                    break;
            }

            WriteTextData(ref bw);
            WriteOutDevice(ref bw);
            bw.WriteShort(actionDataRangeStruct.SelectorPointX);
            bw.WriteShort(actionDataRangeStruct.SelectorPointY);
            bw.WriteShort(actionDataRangeStruct.SelectorWidth);
            bw.WriteShort(actionDataRangeStruct.SelectorHeight);
            bw.WriteByte(actionDataRangeStruct.KnobColor);
            bw.WriteByte(actionDataRangeStruct.Reserved1);
            bw.WriteByte(actionDataRangeStruct.DefaultPosition);
            bw.WriteByte(actionDataRangeStruct.Reserved2);
            bw.WriteShort(actionDataRangeStruct.ByteNoOfTriggerCondition);
            bw.WriteShort(actionDataRangeStruct.Dummy1);
            WriteTriggerData(ref bw);
        }

        /// <summary>
        /// Indexes m_arrOffLayerData up to OffLibraryLayerNo, so that list needs at least that many
        /// entries, as ReadFlangeData ensures.
        /// </summary>
        protected void WriteFlangeData(ref BinaryWriterEx bw)
        {
            bw.WriteByte(flangeDataStruct.StructureSize);
            foreach (byte dummyByte in flangeDataStruct.Dummy1Array)
            {
                bw.WriteByte(dummyByte);
            }
            bw.WriteShort(flangeDataStruct.Width);
            bw.WriteShort(flangeDataStruct.Height);
            bw.WriteShort(flangeDataStruct.PartsLibraryID);
            bw.WriteShort(flangeDataStruct.Dummy2);
            bw.WriteByte(flangeDataStruct.KindOfOffLibrary);
            bw.WriteByte(flangeDataStruct.KindOfOnLibrary);
            bw.WriteByte(flangeDataStruct.OffLibraryLayerNo);
            bw.WriteByte(flangeDataStruct.OnLibraryLayerNo);

            for (int i = 0; i < flangeDataStruct.OffLibraryLayerNo; i++)
            {
                bw.WriteByte((m_arrOffLayerData[i].m_byFgColor));
                bw.WriteByte((m_arrOffLayerData[i].m_byBgColor));
                bw.WriteByte((m_arrOffLayerData[i].m_byDummy));
                bw.WriteByte((m_arrOffLayerData[i].m_byPattern));
            }
        }

        /// <summary>
        /// Writes one switch block from the values passed in. Both layer lists need at least as
        /// many entries as the counts in the struct.
        /// </summary>
        protected void WriteSwitchData(ref BinaryWriterEx bw,
            SWITCH_DATA_STRUCT switchDataStruct,
            List<LAYERDATA_STRUCT> switchOffLayerDataList,
            List<LAYERDATA_STRUCT> switchOnLayerDataList)
        {
            bw.WriteByte(switchDataStruct.StructureSize);
            foreach (byte dummyByte in switchDataStruct.Dummy1Array)
            {
                bw.WriteByte(dummyByte);
            }
            bw.WriteShort(switchDataStruct.SwitchPoint1X);
            bw.WriteShort(switchDataStruct.SwitchPoint1Y);
            bw.WriteShort(switchDataStruct.SwitchPoint2X);
            bw.WriteShort(switchDataStruct.SwitchPoint2Y);
            bw.WriteShort(switchDataStruct.SwitchPoint3X);
            bw.WriteShort(switchDataStruct.SwitchPoint3Y);
            bw.WriteByte(switchDataStruct.SwitchID);
            foreach (byte dummyByte in switchDataStruct.Dummy2Array)
            {
                bw.WriteByte(dummyByte);
            }
            bw.WriteShort(switchDataStruct.Width);
            bw.WriteShort(switchDataStruct.Height);
            bw.WriteShort(switchDataStruct.PartsLibrary);
            bw.WriteShort(switchDataStruct.Dummy3);
            bw.WriteByte(switchDataStruct.KindOfOffLibrary);
            bw.WriteByte(switchDataStruct.KindOfOnLibrary);
            bw.WriteByte(switchDataStruct.OffLibraryLayerNo);
            bw.WriteByte(switchDataStruct.OnLibraryLayerNo);

            for (int i = 0; i < switchDataStruct.OffLibraryLayerNo; i++)
            {
                bw.WriteByte((switchOffLayerDataList[i].m_byFgColor));
                bw.WriteByte((switchOffLayerDataList[i].m_byBgColor));
                bw.WriteByte((switchOffLayerDataList[i].m_byDummy));
                bw.WriteByte((switchOffLayerDataList[i].m_byPattern));
            }

            for (int i = 0; i < switchDataStruct.OnLibraryLayerNo; i++)
            {
                bw.WriteByte((switchOnLayerDataList[i].m_byFgColor));
                bw.WriteByte((switchOnLayerDataList[i].m_byBgColor));
                bw.WriteByte((switchOnLayerDataList[i].m_byDummy));
                bw.WriteByte((switchOnLayerDataList[i].m_byPattern));
            }

            bw.WriteByte(switchDataStruct.OffTextColor);
            foreach (byte dummyByte in switchDataStruct.Dummy4Array)
            {
                bw.WriteByte(dummyByte);
            }
            bw.WriteShort(switchDataStruct.TextPointX);
            bw.WriteShort(switchDataStruct.TextPointY);
            bw.WriteByte(switchDataStruct.Dummy5);
            bw.WriteByte(switchDataStruct.Dummy6);
            bw.WriteByte(switchDataStruct.Dummy7);
            bw.WriteByte(switchDataStruct.Size);
            bw.WriteByte(switchDataStruct.FontType);
            bw.WriteByte(switchDataStruct.Style);
            bw.WriteByte(switchDataStruct.HeightMagnify);
            bw.WriteByte(switchDataStruct.WidthMagnify);
            bw.WriteByte(switchDataStruct.Dummy8);
            bw.WriteByte(switchDataStruct.Dummy9);
            bw.WriteByte(switchDataStruct.Rotation);
            bw.WriteByte(switchDataStruct.SpaceBetweenLines);
            // The same terminate string ends every block written.
            bw.WriteString(terminate);
        }

        /// <summary>
        /// Writes each caption entry followed by its string. The font index is looked up per entry
        /// from that entry's own FontType, while the string encoding is the one picked at read
        /// time.
        /// </summary>
        protected void WriteTextData(ref BinaryWriterEx bw)
        {
            for (int i = 0; i < textDataStructList.Count; i++)
            {
                TEXT_DATA_STRUCT textData = textDataStructList[i];
                int fontIndex = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetFontIndex(
                    textData.FontType, CDC.eEntityType.OBJECT_TEXT);

                bw.WriteShort(textData.TextPointX);
                bw.WriteShort(textData.TextPointY);
                bw.WriteByte(textData.TextColor);
                bw.WriteByte(textData.Dummy1);
                bw.WriteByte(textData.Dummy2);
                bw.WriteByte(textData.Size);
                bw.WriteByte(textData.FontType);
                bw.WriteByte(textData.Style);
                bw.WriteByte(textData.HeightMagnify);
                bw.WriteByte(textData.WidthMagnify);
                bw.WriteByte(textData.Direction);
                bw.WriteByte(textData.Align);
                bw.WriteByte(textData.Rotation);
                bw.WriteByte(textData.SpaceBetweenLines);
                bw.WriteShort(textData.TextID);
                bw.WriteByte(textData.Dummy3Array[0]);
                bw.WriteByte(textData.Dummy3Array[1]);
                // Indexes textDataArr by list position, so the array needs a slot for each entry
                // in textDataStructList.
                bw.WriteString(textDataArr[i], encoding, fontIndex, false);
            }
        }

        /// <summary>
        /// Writes each device as UseSwitch, three padding bytes, then the device record, matching
        /// ReadOutDevice.
        /// </summary>
        protected void WriteOutDevice(ref BinaryWriterEx bw)
        {
            for (int i = 0; i < outDeviceStructList.Count; i++)
            {
                bw.WriteByte(outDeviceStructList[i].UseSwitch);
                foreach (byte dummy in outDeviceStructList[i].DummyArr)
                {
                    bw.WriteByte(dummy);
                }
                WriteDeviceData(ref bw, outDeviceStructList[i].Device);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns the live list, so changes callers make to it are later written and sized.
        /// </summary>
        public List<TEXT_DATA_STRUCT> TextDataStructList
        {
            get { return textDataStructList; }
        }
        #endregion
    }
}
