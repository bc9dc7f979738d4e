/*
 * Serializes a message-display part record to and from a binary stream and computes its byte size.
 * WriteData and ReadData walk the same fixed field order: base data, trigger data, header range,
 * part name and comment, general action block, action data range, layer records, channel entries,
 * the encoded message text, then the appearance block. Counts read from the action data range
 * drive what follows it: offLibraryNo and onLibraryNo set the layer record counts and
 * variableStringNo sets the channel entry count. The message encoding is taken from the font type,
 * so the action data range must be read before the text. GetSize adds up the same sections, so any
 * change to the order or the fields has to be made in the reader, the writer and the size
 * calculation together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

using WindOINV4.VersionUpBase.PartObjects;
using WindLDR.Globals;
using WindLDR.Globals.Functions;

using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager.RepresentationClasses;

using WindOINV4.VersionUpBase.Enums;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// The record fields below are filled by ReadData, and the arrays they hold are allocated
    /// there, so WriteData and GetSize expect a prior ReadData (or equal setup) on the same
    /// instance.
    /// </summary>
    public class MessageDisplaySOBase : DataDisplaySOBase
    {
        //This structure contains the required contents of message display.
        //POINTER(9)...HEADERRANGE_ST is applicable here.
        protected HEADERRANGE_STRUCT headerRangeStruct;
        /// <summary>
        /// Holds the display, geometry, font and library fields; its counts (variableStringNo,
        /// offLibraryNo, onLibraryNo) size the sections after it in the stream.
        /// </summary>
        protected ACTIONDATARANGE_STRUCT actionDataRangeStruct;
        /// <summary>
        /// Has one entry per variable string; it is allocated in ReadChannelInfoData with exactly
        /// variableStringNo entries.
        /// </summary>
        protected CHANNELINFO_STRUCT[] channelinfoStruct;

        //POINTER(4),POINTER(8),POINTER(8b),POINTER(6),POINTER(11a)
        //LIB_SCREENGROUPDATA_ST is applicable here. 
        protected PartObjectSOBase.LIBSCREENGROUPDATA_STRUCT libraryScreenGroupDataStruct;

        // Action Data Range
        protected ACTIONDATARANGE_GENERAL_STRUCT actionDataRangeGeneralStruct;

        /// <summary>
        /// The message text, written after the channel entries using messageEncoding.
        /// </summary>
        protected string sMessage;

        /// <summary>
        /// Assigned only in ReadData in this class, from the font index of
        /// actionDataRangeStruct.fontType; GetSize and WriteData depend on it being set.
        /// </summary>
        protected System.Text.Encoding messageEncoding;

        /// <summary>
        /// True only when displayMode holds the value 2; every other value gives false.
        /// </summary>
        public bool IsNotDisplayMessageDisplay
        {
            get { return 2 == actionDataRangeStruct.displayMode; }
        }

        /// <summary>
        /// Only the general action block is built with its zeroing constructor here; the other
        /// structs keep default values with null arrays until ReadData fills them.
        /// </summary>
        public MessageDisplaySOBase()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            actionDataRangeGeneralStruct = new ACTIONDATARANGE_GENERAL_STRUCT(true);
        }

        /// <summary>
        /// The write order must match ReadData field for field, because the reader has no tags or
        /// lengths for the sections and only consumes bytes in sequence.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);
            WriteTriggerData(ref bw);
            // The header is written before the name and comment strings, mirroring
            // ReadHeaderRangeData.
            WriteHeaderRangeData(ref bw);
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);
            // The 8-byte general block comes before the action data range, the same order ReadData
            // uses.
            WriteActionDataRangeGeneralStruct(ref bw);
            WriteActionDataRange(ref bw);
            // The off and on library counts from the action data range tell WriteLayerData how
            // many layer records to emit.
            WriteLayerData(ref bw, actionDataRangeStruct.offLibraryNo, actionDataRangeStruct.onLibraryNo);
            // Emits exactly variableStringNo channel entries, so channelinfoStruct must have at
            // least that many elements.
            WriteChannelInfoData(ref bw);
            // The font index for fontType is passed along with messageEncoding; ReadData uses the
            // same font index to choose the encoding when reading the text back.
            bw.WriteString(sMessage, messageEncoding, ConfigurationDataBase.Default.GetFontIndex(actionDataRangeStruct.fontType, eEntityType.PartsCommon), false);
            WriteAppearanceDataRangeStruct(ref bw);
        }

        /// <summary>
        /// Writes 12 bytes: 1 + 1 + 2 + 4 + 1, plus three padding bytes, which matches
        /// GetHeaderSize.
        /// </summary>
        protected void WriteHeaderRangeData(ref BinaryWriterEx bw)
        {
            bw.WriteByte(headerRangeStruct.headerSize);
            bw.WriteByte(headerRangeStruct.partID);
            bw.WriteShort(headerRangeStruct.partNo);
            bw.WriteInt(headerRangeStruct.currentMode);
            bw.WriteByte(headerRangeStruct.dummy1);
            // dummy1Array must hold at least three elements; ReadHeaderRangeData allocates it with
            // exactly three.
            bw.WriteByte(headerRangeStruct.dummy1Array[0]);
            bw.WriteByte(headerRangeStruct.dummy1Array[1]);
            bw.WriteByte(headerRangeStruct.dummy1Array[2]);
        }

        /// <summary>
        /// Writes 44 bytes in a fixed order that ReadActionDataRange and GetActionDataRangeSize
        /// mirror. Derived classes that override it must keep all three in step.
        /// </summary>
        protected virtual void WriteActionDataRange(ref BinaryWriterEx bw)
        {
            bw.WriteByte(actionDataRangeStruct.displayMode);
            bw.WriteByte(actionDataRangeStruct.layerFlg);
            bw.WriteByte(actionDataRangeStruct.variableStringNo);
            bw.WriteByte(actionDataRangeStruct.option);
            bw.WriteShort(actionDataRangeStruct.point1X);
            bw.WriteShort(actionDataRangeStruct.point1Y);
            bw.WriteShort(actionDataRangeStruct.point2X);
            bw.WriteShort(actionDataRangeStruct.point2Y);
            bw.WriteShort(actionDataRangeStruct.xTextPoint);
            bw.WriteShort(actionDataRangeStruct.yTextPoint);
            bw.WriteByte(actionDataRangeStruct.textColor);
            bw.WriteByte(actionDataRangeStruct.plateColor);
            bw.WriteByte(actionDataRangeStruct.dummy3);
            bw.WriteByte(actionDataRangeStruct.fontSize);
            bw.WriteByte(actionDataRangeStruct.fontType);
            bw.WriteByte(actionDataRangeStruct.fontStyle);
            bw.WriteByte(actionDataRangeStruct.arrMagnify[0]);
            bw.WriteByte(actionDataRangeStruct.arrMagnify[1]);
            bw.WriteByte(actionDataRangeStruct.direction);
            bw.WriteByte(actionDataRangeStruct.alignText);
            bw.WriteByte(actionDataRangeStruct.rotation);
            bw.WriteByte(actionDataRangeStruct.lineSpace);
            bw.WriteByte(actionDataRangeStruct.switchLanguage);
            bw.WriteByte(actionDataRangeStruct.passwordGroup);
            bw.WriteShort(actionDataRangeStruct.textID);
            bw.WriteShort(actionDataRangeStruct.width);
            bw.WriteShort(actionDataRangeStruct.height);
            bw.WriteShort(actionDataRangeStruct.partsLibraryID);
            bw.WriteShort(actionDataRangeStruct.arrDummy);
            bw.WriteByte(actionDataRangeStruct.kindOFFLibrary);
            bw.WriteByte(actionDataRangeStruct.kindONLibrary);
            bw.WriteByte(actionDataRangeStruct.offLibraryNo);
            bw.WriteByte(actionDataRangeStruct.onLibraryNo);
        }

        /// <summary>
        /// Each entry is device data followed by the word byte and three padding bytes.
        /// </summary>
        protected virtual void WriteChannelInfoData(ref BinaryWriterEx bw)
        {
            // If variableStringNo is 0, no channel bytes are written.
            for(int index = 0; index < actionDataRangeStruct.variableStringNo; index++)
            {
                WriteDeviceData(ref bw, channelinfoStruct[index].deviceInfo);
                bw.WriteByte(channelinfoStruct[index].word);
                bw.WriteByte(channelinfoStruct[index].arrDummy1[0]);
                bw.WriteByte(channelinfoStruct[index].arrDummy1[1]);
                bw.WriteByte(channelinfoStruct[index].arrDummy1[2]);
            }
        }

        /// <summary>
        /// Two 4-byte ints, 8 bytes in total, which is the Marshal.SizeOf value GetSize adds for
        /// this struct.
        /// </summary>
        protected virtual void WriteActionDataRangeGeneralStruct(ref BinaryWriterEx bw)
        {
            bw.WriteInt(actionDataRangeGeneralStruct.dummy);
            bw.WriteInt(actionDataRangeGeneralStruct.appearanceDataRangePointer);
        }

        /// <summary>
        /// Each step consumes bytes in the exact order WriteData produced them, so skipping or
        /// reordering a call shifts every later field.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);
            ReadTriggerData(ref rw);
            ReadHeaderRangeData(ref rw);

            // The part name and comment are read right after the header and before the general
            // action block.
            m_sPartsName = rw.ReadString();
            m_sComment = rw.ReadString();

            ReadActionDataRangeGeneralStruct(ref rw);
            ReadActionDataRange(ref rw);

            // The layer counts used here were read by ReadActionDataRange just above, so the two
            // calls cannot be swapped.
            ReadLayerData(ref rw, actionDataRangeStruct.offLibraryNo, actionDataRangeStruct.onLibraryNo);
            // The number of entries read depends on variableStringNo from the action data range.
            ReadChannelInfoData(ref rw);
            // The encoding depends on fontType from the action data range, so it can only be
            // resolved after that block has been read.
            messageEncoding = Helper.GetEncoding(ConfigurationDataBase.Default.GetFontIndex(actionDataRangeStruct.fontType, eEntityType.PartsCommon), eEntityType.PartsCommon, Convert.ToByte(EnumPreReleaseDataIndex.notPreReleaseData), GlobalFunctions.IsPartLibraryVerisonUP);
            // The message is decoded with the encoding just chosen, and the same encoding is used
            // again when writing and sizing.
            sMessage = rw.ReadString(messageEncoding);
            ReadAppearanceDataRangeStruct(ref rw);
        }

        /// <summary>
        /// Reads the two ints in the same order WriteActionDataRangeGeneralStruct writes them.
        /// </summary>
        protected virtual void ReadActionDataRangeGeneralStruct(ref BinaryReaderEx rw)
        {
            actionDataRangeGeneralStruct.dummy = rw.ReadInt32();
            actionDataRangeGeneralStruct.appearanceDataRangePointer = rw.ReadInt32();
        }

        /// <summary>
        /// Reads the 12-byte header laid out by WriteHeaderRangeData.
        /// </summary>
        protected void ReadHeaderRangeData(ref BinaryReaderEx rw)
        {
            headerRangeStruct.headerSize = rw.ReadByte();
            headerRangeStruct.partID = rw.ReadByte();
            headerRangeStruct.partNo = rw.ReadShort();
            headerRangeStruct.currentMode = rw.ReadInt32();
            headerRangeStruct.dummy1 = rw.ReadByte();
            // A new three-element array is allocated on every read, so later writes can index
            // elements 0 to 2.
            headerRangeStruct.dummy1Array = new byte[3];
            headerRangeStruct.dummy1Array[0] = rw.ReadByte();
            headerRangeStruct.dummy1Array[1] = rw.ReadByte();
            headerRangeStruct.dummy1Array[2] = rw.ReadByte();
        }

        /// <summary>
        /// Reads the 44-byte block field by field. Its counts and font type steer the rest of
        /// ReadData.
        /// </summary>
        protected virtual void ReadActionDataRange(ref BinaryReaderEx rw)
        {
            actionDataRangeStruct.displayMode = rw.ReadByte();
            actionDataRangeStruct.layerFlg = rw.ReadByte();
            actionDataRangeStruct.variableStringNo = rw.ReadByte();
            actionDataRangeStruct.option = rw.ReadByte();
            actionDataRangeStruct.point1X = rw.ReadShort();
            actionDataRangeStruct.point1Y = rw.ReadShort();
            actionDataRangeStruct.point2X = rw.ReadShort();
            actionDataRangeStruct.point2Y = rw.ReadShort();
            actionDataRangeStruct.xTextPoint = rw.ReadShort();
            actionDataRangeStruct.yTextPoint = rw.ReadShort();
            actionDataRangeStruct.textColor = rw.ReadByte();
            actionDataRangeStruct.plateColor = rw.ReadByte();
            actionDataRangeStruct.dummy3 = rw.ReadByte();
            actionDataRangeStruct.fontSize = rw.ReadByte();
            actionDataRangeStruct.fontType = rw.ReadByte();
            actionDataRangeStruct.fontStyle = rw.ReadByte();
            // arrMagnify is allocated here with two elements, which the writer indexes.
            actionDataRangeStruct.arrMagnify = new byte[2];
            actionDataRangeStruct.arrMagnify[0] = rw.ReadByte();
            actionDataRangeStruct.arrMagnify[1] = rw.ReadByte();
            actionDataRangeStruct.direction = rw.ReadByte();
            actionDataRangeStruct.alignText = rw.ReadByte();
            actionDataRangeStruct.rotation = rw.ReadByte();
            actionDataRangeStruct.lineSpace = rw.ReadByte();
            actionDataRangeStruct.switchLanguage = rw.ReadByte();
            actionDataRangeStruct.passwordGroup = rw.ReadByte();
            actionDataRangeStruct.textID = rw.ReadShort();
            actionDataRangeStruct.width = rw.ReadShort();
            actionDataRangeStruct.height = rw.ReadShort();
            actionDataRangeStruct.partsLibraryID = rw.ReadShort();
            actionDataRangeStruct.arrDummy = rw.ReadShort();
            actionDataRangeStruct.kindOFFLibrary = rw.ReadByte();
            actionDataRangeStruct.kindONLibrary = rw.ReadByte();
            actionDataRangeStruct.offLibraryNo = rw.ReadByte();
            actionDataRangeStruct.onLibraryNo = rw.ReadByte();
        }

        /// <summary>
        /// The array is replaced on each read. A count of 0 yields an empty array and reads no
        /// bytes.
        /// </summary>
        protected virtual void ReadChannelInfoData(ref BinaryReaderEx rw)
        {
            // The count is a byte, so there are at most 255 entries.
            channelinfoStruct = new CHANNELINFO_STRUCT[actionDataRangeStruct.variableStringNo];

            for(int index = 0; index < actionDataRangeStruct.variableStringNo; index++)
            {
                // The padding array is allocated before the reads so the three indexed assignments
                // below have storage.
                channelinfoStruct[index].arrDummy1 = new byte[3];
                channelinfoStruct[index].deviceInfo = ReadDeviceData(rw);
                channelinfoStruct[index].word = rw.ReadByte(); 
                channelinfoStruct[index].arrDummy1[0] = rw.ReadByte();
                channelinfoStruct[index].arrDummy1[1] = rw.ReadByte();
                channelinfoStruct[index].arrDummy1[2] = rw.ReadByte();
            }
        }

        /// <summary>
        /// Sums the section sizes in stream order. It requires messageEncoding and sMessage to be
        /// set, as they are after ReadData.
        /// </summary>
        public override uint GetSize()
        {
            // This is the byte count of the message in its encoding, not its character count.
            int length = messageEncoding.GetByteCount(sMessage);
            // The length is padded to the next multiple of 4 that is strictly greater. For
            // example, 5 bytes gives 5 + (3 - 1 + 1) = 8, and 8 bytes gives 8 + 4 = 12, so 1 to 4
            // padding bytes are always added.
            length += 3 - (length % 4) + 1;
            // This instance exists only so Marshal.SizeOf can be called on a value to get the size
            // of one layer record.
            LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();            
            // Layer bytes are (off count + on count) times one record size, and each channel entry
            // counts as 12 bytes. For example, 2 off, 1 on and 3 channels add 3 layer records plus
            // 36 bytes.
            return (Convert.ToUInt32(base.GetSize() + 
                                            GetTriggerObjectSize() + 
                                            GetHeaderSize() + 
                                            Helper.Get4nAlignedTextLength(m_sPartsName, null) + 
                                            Helper.Get4nAlignedTextLength(m_sComment, null) + 
                                            Marshal.SizeOf<ACTIONDATARANGE_GENERAL_STRUCT>(actionDataRangeGeneralStruct) + 
                                            GetActionDataRangeSize() + 
                                            (actionDataRangeStruct.offLibraryNo * Marshal.SizeOf<LayerDataCDC.LAYERDATA_STRUCT>(layerDataStruct)) + 
                                            (actionDataRangeStruct.onLibraryNo * Marshal.SizeOf<LayerDataCDC.LAYERDATA_STRUCT>(layerDataStruct)) +
                                            length + 
                                            GetAppearanceDataRangeStructSize()) + 
                                            (actionDataRangeStruct.variableStringNo * 12u));
        }

        /// <summary>
        /// Totals 1 + 1 + 2 + 4 + 1 + 3 = 12 bytes, the same as WriteHeaderRangeData; the literal 3
        /// stands for dummy1Array.
        /// </summary>
        public int GetHeaderSize()
        {
            return Marshal.SizeOf<byte>(headerRangeStruct.headerSize) + 
                   Marshal.SizeOf<byte>(headerRangeStruct.partID) + 
                   Marshal.SizeOf<short>(headerRangeStruct.partNo) + 
                   Marshal.SizeOf<int>(headerRangeStruct.currentMode) + 
                   Marshal.SizeOf<byte>(headerRangeStruct.dummy1) + 
                   3;
        }

        /// <summary>
        /// Totals 44 bytes: 4 bytes, 6 shorts, 6 bytes, 2 magnify bytes, 6 bytes, 5 shorts and 4
        /// bytes, in the same order as the writer.
        /// </summary>
        public virtual int GetActionDataRangeSize()
        {
            return Marshal.SizeOf<byte>(actionDataRangeStruct.displayMode) +
                   Marshal.SizeOf<byte>(actionDataRangeStruct.layerFlg) +
                   Marshal.SizeOf<byte>(actionDataRangeStruct.variableStringNo) +
                   Marshal.SizeOf<byte>(actionDataRangeStruct.option) +
                   Marshal.SizeOf<short>(actionDataRangeStruct.point1X) +
                   Marshal.SizeOf<short>(actionDataRangeStruct.point1Y) +
                   Marshal.SizeOf<short>(actionDataRangeStruct.point2X) +
                   Marshal.SizeOf<short>(actionDataRangeStruct.point2Y) +
                   Marshal.SizeOf<short>(actionDataRangeStruct.xTextPoint) +
                   Marshal.SizeOf<short>(actionDataRangeStruct.yTextPoint) +
                   Marshal.SizeOf<byte>(actionDataRangeStruct.textColor) +
                   Marshal.SizeOf<byte>(actionDataRangeStruct.plateColor) +
                   Marshal.SizeOf<byte>(actionDataRangeStruct.dummy3) +
                   Marshal.SizeOf<byte>(actionDataRangeStruct.fontSize) +
                   Marshal.SizeOf<byte>(actionDataRangeStruct.fontType) +
                   Marshal.SizeOf<byte>(actionDataRangeStruct.fontStyle) +
                   2 + 
                   Marshal.SizeOf<byte>(actionDataRangeStruct.direction) +
                   Marshal.SizeOf<byte>(actionDataRangeStruct.alignText) +
                   Marshal.SizeOf<byte>(actionDataRangeStruct.rotation) +
                   Marshal.SizeOf<byte>(actionDataRangeStruct.lineSpace) +
                   Marshal.SizeOf<byte>(actionDataRangeStruct.switchLanguage) +
                   Marshal.SizeOf<byte>(actionDataRangeStruct.passwordGroup) +
                   Marshal.SizeOf<short>(actionDataRangeStruct.textID) +
                   Marshal.SizeOf<short>(actionDataRangeStruct.width) +
                   Marshal.SizeOf<short>(actionDataRangeStruct.height) +
                   Marshal.SizeOf<short>(actionDataRangeStruct.partsLibraryID) +
                   Marshal.SizeOf<short>(actionDataRangeStruct.arrDummy) +
                   Marshal.SizeOf<byte>(actionDataRangeStruct.kindOFFLibrary) +
                   Marshal.SizeOf<byte>(actionDataRangeStruct.kindONLibrary) +
                   Marshal.SizeOf<byte>(actionDataRangeStruct.offLibraryNo) +
                   Marshal.SizeOf<byte>(actionDataRangeStruct.onLibraryNo);
        }

        /// <summary>
        /// Returns a fixed entity type string for message-display parts.
        /// </summary>
        public override string GetEntityType()
        {
            return "MESSAGEDISPLAY";
        }

        /// <summary>
        /// The boundary spans width by height pixels from the stored left-top point.
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            componentBoundary.StartPoint = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            // The end point is inclusive. For example, left 10 with width 100 gives an end X of
            // 109.
            componentBoundary.EndPoint = new Point(m_ptLeftTop.X + actionDataRangeStruct.width - 1, m_ptLeftTop.Y + actionDataRangeStruct.height - 1);
        }

        /// <summary>
        /// The layer order is kept in the layerFlg byte, so its value must fit in a byte.
        /// </summary>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            actionDataRangeStruct.layerFlg = Convert.ToByte(layer);
        }

        /// <summary>
        /// This reads back the layerFlg byte as stored, with no range check.
        /// </summary>
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            return ((LayerOrderFrontBackBase)actionDataRangeStruct.layerFlg);
        }

        /// <summary>
        /// Passes the fixed value 30 and the header's part number to the base overload.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 30, headerRangeStruct.partNo);
        }

        public override void SetCurrentMode(short currentMode)
        {
            // The short argument is widened into the 4-byte currentMode field of the header.
            headerRangeStruct.currentMode = currentMode;
        }

        /// <summary>
        /// Chooses the image type from the two library kind bytes and lists the single parts
        /// library ID.
        /// </summary>
        public override DataDisplaySerialCDC GetDataDisplaySerialCDC()
        {
            DataDisplaySerialCDC dataDisplaySerial = new DataDisplaySerialCDC();
            // Comment is chosen only when both kinds are CommentOnly, and picture only when both
            // are Library. Any mixed pair, such as an off kind of CommentOnly with an on kind of
            // Library, falls through to Both.
            if (actionDataRangeStruct.kindOFFLibrary == Convert.ToByte(EnumKind.CommentOnly) && actionDataRangeStruct.kindONLibrary == Convert.ToByte(EnumKind.CommentOnly))
            {
                dataDisplaySerial.ImageType = eImageType.Comment;
            }
            else if (actionDataRangeStruct.kindOFFLibrary == Convert.ToByte(EnumKind.Library) && actionDataRangeStruct.kindONLibrary == Convert.ToByte(EnumKind.Library))
            {
                dataDisplaySerial.ImageType = eImageType.E_PICTURE_IMAGE;
            }
            else
            {
                dataDisplaySerial.ImageType = eImageType.Both;
            }
            // The list always holds exactly one ID, partsLibraryID.
            dataDisplaySerial.ImageIDList = new List<int> { actionDataRangeStruct.partsLibraryID };
            return dataDisplaySerial;
        }

        /// <summary>
        /// This layout matches ACTIONDATARANGE_STRUCT up to SwitchLanguage. After that it has a
        /// 3-byte marshalled Dummy array and a ushort PasswordGroupDisplay where the other struct
        /// has the single passwordGroup byte.
        /// </summary>
        public struct ACTIONDATARANGE_STRUCT_NEW
        {
            public byte DisplayMode;
            public byte LayerFlg;
            public byte VariableStringNo;
            public byte Option;
            public short Point1X;
            public short Point1Y;
            public short Point2X;
            public short Point2Y;
            public short XTextPoint;
            public short YTextPoint;
            public byte TextColor;
            public byte PlateColor;
            public byte Dummy3;
            public byte FontSize;
            public byte FontType;
            public byte FontStyle;
            public byte[] ArrMagnify;
            public byte Direction;
            public byte AlignText;
            public byte Rotation;
            public byte LineSpace;
            public byte SwitchLanguage;
            /// <summary>
            /// The attribute makes Marshal treat Dummy as an inline array of 3 bytes when sizing or
            /// marshalling.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Dummy;
            public ushort PasswordGroupDisplay;
            public short TextID;
            public short Width;
            public short Height;
            public short PartsLibraryID;
            public short ArrDummy;
            public byte KindOFFLibrary;
            public byte KindONLibrary;
            public byte OffLibraryNo;
            public byte OnLibraryNo;

            /// <summary>
            /// The bool argument is ignored; it gives the struct a constructor that sets every
            /// field and allocates both arrays.
            /// </summary>
            public ACTIONDATARANGE_STRUCT_NEW(bool methodDummy)
            {
                DisplayMode = 0;
                LayerFlg = 0;
                VariableStringNo = 0;
                Option = 0;
                Point1X = 0;
                Point1Y = 0;
                Point2X = 0;
                Point2Y = 0;
                XTextPoint = 0;
                YTextPoint = 0;
                TextColor = 0;
                PlateColor = 0;
                Dummy3 = 0;
                FontSize = 0;
                FontType = 0;
                FontStyle = 0;
                ArrMagnify = new byte[2];
                Direction = 0;
                AlignText = 0;
                Rotation = 0;
                LineSpace = 0;
                SwitchLanguage = 0;
                Dummy = new byte[3];
                PasswordGroupDisplay = 0;
                TextID = 0;
                Width = 0;
                Height = 0;
                PartsLibraryID = 0;
                ArrDummy = 0;
                KindOFFLibrary = 0;
                KindONLibrary = 0;
                OffLibraryNo = 0;
                OnLibraryNo = 0;
            }
        };        
        /// <summary>
        /// Used by GetSize through Marshal.SizeOf as 8 bytes: two ints.
        /// </summary>
        protected struct ACTIONDATARANGE_GENERAL_STRUCT
        {
            public int dummy;
            public int appearanceDataRangePointer;

            /// <summary>
            /// The bool argument is ignored; it lets callers build a zeroed instance explicitly.
            /// </summary>
            public ACTIONDATARANGE_GENERAL_STRUCT(bool dummy)
            {
                this.dummy = 0;
                this.appearanceDataRangePointer = 0;
            }
        }
        /// <summary>
        /// Field order and widths follow the 44-byte stream layout, but the arrMagnify reference is
        /// filled by the reader rather than stored inline.
        /// </summary>
        public struct ACTIONDATARANGE_STRUCT
        {
            public byte displayMode;
            public byte layerFlg;
            public byte variableStringNo;
            public byte option;
            public short point1X;
            public short point1Y;
            public short point2X;
            public short point2Y;
            public short xTextPoint;
            public short yTextPoint;
            public byte textColor;
            public byte plateColor;
            public byte dummy3;
            public byte fontSize;
            public byte fontType;
            public byte fontStyle;
            public byte[] arrMagnify;
            public byte direction;
            public byte alignText;
            public byte rotation;
            public byte lineSpace;
            public byte switchLanguage;
            public byte passwordGroup;
            public short textID;
            public short width;
            public short height;
            public short partsLibraryID;
            public short arrDummy;
            public byte kindOFFLibrary;
            public byte kindONLibrary;
            public byte offLibraryNo;
            public byte onLibraryNo;
        };
        /// <summary>
        /// This is one entry per variable string: device data plus the word byte and three padding
        /// bytes.
        /// </summary>
        public struct CHANNELINFO_STRUCT
        {
            public DEVICE_STRUCT deviceInfo;
            public byte word;
            public byte[] arrDummy1;
        };
        /// <summary>
        /// This header layout is written as 12 bytes, and dummy1Array carries the last three.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte headerSize;
            public byte partID;
            public short partNo;
            public int currentMode;
            public byte dummy1;
            public byte[] dummy1Array;
        };
    }
}
