/*
 * Reads and writes one display part's binary record: a header, three range offsets, an action data
 * block, layer data, a per-message index table, the message strings and an appearance block, in
 * that fixed order. ReadData and WriteData walk the same sequence, so each write step must stay in
 * step with its read counterpart. Values read early, such as the message count, font type and
 * library numbers, decide how many entries and which layers later steps handle. After reading, the
 * three offsets are rebuilt from the measured size of each block rather than kept from the stream,
 * and GetSize adds the last offset to the base and trigger sizes. The remaining overrides turn the
 * stored width, height, layer flag, mode and library kinds into boundary, layer order and image
 * type values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Enums;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Keeps its state in plain structs and lists that ReadData or subclasses fill. The write, read
    /// and size methods all index the same fields, so changing one block's layout means changing
    /// its write, read and size methods together.
    /// </summary>
    public class MessageSwitchingDisplaySOBase : DataDisplaySOBase
    {
        /*Header Structure*/
        protected HEADERRANGE_STRUCT headerRangeStruct;

        /*Action Data Range Structure*/
        protected ACTIONDATARANGEPOINTER_STRUCT actionDataRangePointerStruct;
        /// <summary>
        /// Holds the message count, font type and library numbers that later read steps depend on,
        /// so it must be filled before the layer data, index table and messages are read.
        /// </summary>
        protected ACTIONDATARANGE_STRUCT actionDataRange;
        /*Message Index Table Structure*/
        protected MESSAGEINDEXTABLERANGE_STRUCT messageIndexTableStruct;
        /// <summary>
        /// Null until ReadMessageIndexTableRangeData runs. WriteData and CalculateSizeOfDataRange
        /// iterate it, so it must be set before either is called. Its count should equal
        /// actionDataRange.noOfMessages, because the reader reads exactly that many entries back.
        /// </summary>
        protected List<MESSAGEINDEXTABLERANGE_STRUCT> lstMessageIndexTableStruct;
        /*Message Content List*/
        protected List<string> lstMessage;

        /* Blinking const*/
        protected DEVICE_STRUCT blinkDeviceStruct;
        /*Blinking Color (Only one)*/
        protected DEVICE_STRUCT colorDevice;

        /*Lib Screen Data*/
        protected LIBSCREENGROUPDATA_STRUCT objLibScreenGroupDataStruct;

        //Just for update Message
        protected string sMessage;

        /// <summary>
        /// Returns the live list, not a copy, so callers that change entries change what WriteData
        /// writes.
        /// </summary>
        public List<MESSAGEINDEXTABLERANGE_STRUCT> LstMessageIndexTableStruct
        {
            get
            {
                return lstMessageIndexTableStruct;
            }
        }

        protected int currentMode;
        /// <summary>
        /// Chosen in ReadMessages from the font index and passed to WriteMessages, so messages are
        /// written with the encoding they were read with. ReadMessages does not assign it when the
        /// message count is zero.
        /// </summary>
        protected Encoding messageEncoding;

        /// <summary>
        /// These three offsets are read from the stream, then replaced by ReCalculateDataPointers
        /// and written back as integers by WriteActionDataRangePointer. appearanceDataRangePointer
        /// also feeds GetSize.
        /// </summary>
        protected int messageIndexRangePointer;
        protected int messageDataRangePointer;
        protected int appearanceDataRangePointer;
        /// <summary>
        /// Starts with empty name and comment strings, so header writing and SizeOfHeader have text
        /// to measure even before any ReadData.
        /// </summary>
        public MessageSwitchingDisplaySOBase() : base()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;

            //	NEW - V3.1.16
            currentMode = 0;
        }

        /// <summary>
        /// Each step appends to the stream in the exact order ReadData consumes it. Moving, adding
        /// or removing a step here without the same change in ReadData and the size methods shifts
        /// every later field.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);
            //Write trigger data in BaseClass
            WriteVisibleTriggerData(ref bw);
            //Write Header range to stream
            WriteHeaderRangeData(ref bw);
            //Write action data range Pointer
            WriteActionDataRangePointer(ref bw);
            //Write action data range to stream
            WriteActionDataRange(ref bw);
            //Write Layer Data Range to Stream
            WriteLayerData(ref bw, actionDataRange.offLibraryNo, actionDataRange.onLibraryNo);
            //Write Message index table range to stream
            WriteMessageIndexTableRangeData(ref bw);
            //Write messsages
            WriteMessages(ref bw, messageEncoding);
            //Write Appearance Data Range
            WriteAppearanceDataRangeStruct(ref bw);

        }
        /// <summary>
        /// Writes the header in stream order, which is not the struct's declaration order: the mode
        /// integer comes before dummy1 and its three padding bytes. dummy1Array must hold at least
        /// three elements, or the indexing throws.
        /// </summary>
        protected void WriteHeaderRangeData(ref BinaryWriterEx bw)
        {
            bw.WriteByte(headerRangeStruct.headerSize);
            bw.WriteByte(headerRangeStruct.partID);
            bw.WriteShort(headerRangeStruct.partNo);
            bw.WriteInt(headerRangeStruct.currentMode);
            bw.WriteByte(headerRangeStruct.dummy1);
            bw.WriteByte(headerRangeStruct.dummy1Array[0]);
            bw.WriteByte(headerRangeStruct.dummy1Array[1]);
            bw.WriteByte(headerRangeStruct.dummy1Array[2]);

            // The name and comment follow the fixed header bytes, and SizeOfHeader counts them by
            // their aligned lengths.
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);
        }
        /// <summary>
        /// Writes the three offsets as int fields, matching the three int sizes that SizeOfHeader
        /// adds for them.
        /// </summary>
        protected virtual void WriteActionDataRangePointer(ref BinaryWriterEx bw)
        {
            bw.WriteInt(messageIndexRangePointer);
            bw.WriteInt(messageDataRangePointer);
            bw.WriteInt(appearanceDataRangePointer);
        }
        /// <summary>
        /// Writes the action block field by field in stream order, which differs from
        /// ACTIONDATARANGE_STRUCT's declaration order; for example, the magnify bytes follow the
        /// font style here. SizeOfActionDataRange and SizeOfActionDataRangeSub count the same
        /// fields, so all three must change together.
        /// </summary>
        protected virtual void WriteActionDataRange(ref BinaryWriterEx bw)
        {
            bw.WriteShort(actionDataRange.noOfMessages);
            bw.WriteByte(actionDataRange.switchMethod);
            bw.WriteByte(actionDataRange.layerFlg);
            // SizeOfActionDataRange counts this trigger device as a fixed 8 bytes rather than
            // measuring what is written.
            WriteDeviceData(ref bw, actionDataRange.objtriggerDevice);
            bw.WriteShort(actionDataRange.platepoint1X);
            bw.WriteShort(actionDataRange.platepoint1Y);
            bw.WriteShort(actionDataRange.platepoint2X);
            bw.WriteShort(actionDataRange.platepoint2Y);
            bw.WriteShort(actionDataRange.textPointX);
            bw.WriteShort(actionDataRange.textPointY);
            bw.WriteByte(actionDataRange.textColor);
            bw.WriteByte(actionDataRange.plateColor);
            bw.WriteByte(actionDataRange.dummy3);
            bw.WriteByte(actionDataRange.fontSize);
            bw.WriteByte(actionDataRange.fontType);
            bw.WriteByte(actionDataRange.fontStyle);
            bw.WriteByte(actionDataRange.arrMagnify[0]);
            bw.WriteByte(actionDataRange.arrMagnify[1]);
            bw.WriteByte(actionDataRange.direction);
            bw.WriteByte(actionDataRange.alignText);
            bw.WriteByte(actionDataRange.rotation);
            bw.WriteByte(actionDataRange.lineSpace);
            bw.WriteByte(actionDataRange.switchLanguage);
            bw.WriteByte(actionDataRange.passwordGroup);
            bw.WriteByte(actionDataRange.speedScroll);
            bw.WriteByte(actionDataRange.dummy4);
            bw.WriteShort(actionDataRange.width);
            bw.WriteShort(actionDataRange.height);
            bw.WriteShort(actionDataRange.partsLibraryID);
            bw.WriteShort(actionDataRange.arrDummy);
            bw.WriteByte(actionDataRange.kindOFFLibrary);
            bw.WriteByte(actionDataRange.kindONLibrary);
            // The two library numbers close the block because WriteData passes them straight to
            // WriteLayerData, and ReadData needs them read before ReadLayerData.
            bw.WriteByte(actionDataRange.offLibraryNo);
            bw.WriteByte(actionDataRange.onLibraryNo);
        }
        /// <summary>
        /// Writes one entry per list item with no count prefix. The reader takes noOfMessages
        /// entries, so the list length and that count must match.
        /// </summary>
        protected void WriteMessageIndexTableRangeData(ref BinaryWriterEx bw)
        {
            for (int messages = 0; messages < lstMessageIndexTableStruct.Count; messages++)
            {
                bw.WriteShort(lstMessageIndexTableStruct[messages].messageData1Pointer);
                bw.WriteByte(lstMessageIndexTableStruct[messages].messageData1TextColor);
                bw.WriteByte(lstMessageIndexTableStruct[messages].messageData1PlateColor);
                bw.WriteByte(lstMessageIndexTableStruct[messages].messageData1ChangeColor);
                bw.WriteByte(lstMessageIndexTableStruct[messages].arrDummy5);
                bw.WriteShort(lstMessageIndexTableStruct[messages].textID);
            }

        }
        /// <summary>
        /// As with the index table, the number of messages written comes from the list, not from
        /// noOfMessages, so both must agree for the reader to stay aligned.
        /// </summary>
        protected virtual void WriteMessages(ref BinaryWriterEx bw, Encoding messageEncoding)
        {
            // Uses the same font-index lookup from the stored font type that ReadMessages and
            // CalculateSizeOfMessageDataRange use.
            int FontIndex = ConfigurationDataBase.Default.GetFontIndex(actionDataRange.fontType, WindOINV3.CDC.eEntityType.PARTSWITCH);
            for (int i = 0; i < lstMessage.Count; i++)
            {
                bw.WriteString(lstMessage[i], messageEncoding, FontIndex, false);
            }
        }

        /// <summary>
        /// Mirrors WriteData step by step. The pointer block is read to advance past it, but its
        /// values are replaced by the recalculation at the end, so stale offsets in the stream do
        /// not survive.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);
            //Read trigger data in BaseClass
            ReadVisibleTriggerData(ref rw);
            //Read Header range from stream
            ReadHeaderRangeData(ref rw);
            //Read action data range Pointer
            ReadActionDataRangeGeneralStruct(ref rw);
            //Read action data range from stream
            ReadActionDataRange(ref rw);
            // Uses the library numbers just read by ReadActionDataRange, so this step cannot move
            // ahead of it.
            ReadLayerData(ref rw, actionDataRange.offLibraryNo, actionDataRange.onLibraryNo);
            //Read Message index table range from stream
            ReadMessageIndexTableRangeData(ref rw);

            // The messages follow the index table, and both loops are driven by the noOfMessages
            // read in the action block.
            ReadMessages(ref rw, this.actionDataRange.fontType);
            //Read Appearance Data Range
            ReadAppearanceDataRangeStruct(ref rw);

            //Recalculate the value of pointers
            ReCalculateDataPointers();
        }
        /// <summary>
        /// Rebuilds the message list from scratch. With a zero or negative count the list stays
        /// empty and messageEncoding keeps its previous value; otherwise the encoding comes from
        /// actionDataRange.fontType through the font index.
        /// </summary>
        protected virtual void ReadMessages(ref BinaryReaderEx bw, byte fontType)
        {
            lstMessage = new List<string>();
            if (actionDataRange.noOfMessages > 0)
            {
                string str = string.Empty;
                // CalculateSizeOfMessageDataRange repeats this lookup, so the message sizes
                // measured later use the same encoding that decoded the text.
                messageEncoding = WindOINV3.CDC.Helper.GetEncoding(ConfigurationDataBase.Default.GetFontIndex(actionDataRange.fontType, WindOINV3.CDC.eEntityType.PARTSWITCH), WindOINV3.CDC.eEntityType.PARTSWITCH, 0, GlobalFunctions.IsPartLibraryVerisonUP);
                for (int messages = 0; messages < actionDataRange.noOfMessages; messages++)
                {
                    str = bw.ReadString(messageEncoding);
                    lstMessage.Add(str);
                }
            }


        }
        /// <summary>
        /// Lays the blocks out end to end: the index table starts after the header and action
        /// block, the messages after the index table, and the appearance block after the messages.
        /// For example, a 70-byte header and action size, three messages (24 bytes of index) and 36
        /// bytes of aligned text give offsets 70, 94 and 130.
        /// </summary>
        protected virtual void ReCalculateDataPointers()
        {
            messageIndexRangePointer = CalculateSizeOfHeaderAndMessageIndexTable();
            messageDataRangePointer = messageIndexRangePointer + CalculateSizeOfDataRange();
            appearanceDataRangePointer = messageDataRangePointer + CalculateSizeOfMessageDataRange();
        }
        /// <summary>
        /// Reads the header in the same order WriteHeaderRangeData writes it, and allocates
        /// dummy1Array here with exactly three bytes.
        /// </summary>
        protected void ReadHeaderRangeData(ref BinaryReaderEx br)
        {
            headerRangeStruct.headerSize = br.ReadByte();
            headerRangeStruct.partID = br.ReadByte();
            headerRangeStruct.partNo = br.ReadShort();
            headerRangeStruct.currentMode = br.ReadInt32();
            headerRangeStruct.dummy1 = br.ReadByte();
            headerRangeStruct.dummy1Array = new byte[3];
            headerRangeStruct.dummy1Array[0] = br.ReadByte();
            headerRangeStruct.dummy1Array[1] = br.ReadByte();
            headerRangeStruct.dummy1Array[2] = br.ReadByte();

            // The name and comment are the only variable-length header fields, and they feed the
            // aligned lengths in SizeOfHeader.
            m_sPartsName = (br.ReadString());

            m_sComment = (br.ReadString());
        }
        /// <summary>
        /// Reads the same fields in the same order as WriteActionDataRange. arrMagnify is allocated
        /// here, and SizeOfActionDataRangeSub indexes it, so any sizing that runs without a prior
        /// read needs it allocated by other means.
        /// </summary>
        protected virtual void ReadActionDataRange(ref BinaryReaderEx bw)
        {
            actionDataRange.noOfMessages = bw.ReadShort();
            actionDataRange.switchMethod = bw.ReadByte();
            actionDataRange.layerFlg = bw.ReadByte();
            actionDataRange.objtriggerDevice = ReadDeviceData(bw);
            actionDataRange.platepoint1X = bw.ReadShort();
            actionDataRange.platepoint1Y = bw.ReadShort();
            actionDataRange.platepoint2X = bw.ReadShort();
            actionDataRange.platepoint2Y = bw.ReadShort();
            actionDataRange.textPointX = bw.ReadShort();
            actionDataRange.textPointY = bw.ReadShort();
            actionDataRange.textColor = bw.ReadByte();
            actionDataRange.plateColor = bw.ReadByte();
            actionDataRange.dummy3 = bw.ReadByte();
            actionDataRange.fontSize = bw.ReadByte();
            actionDataRange.fontType = bw.ReadByte();
            actionDataRange.fontStyle = bw.ReadByte();
            actionDataRange.arrMagnify = new byte[2];
            actionDataRange.arrMagnify[0] = bw.ReadByte();
            actionDataRange.arrMagnify[1] = bw.ReadByte();
            actionDataRange.direction = bw.ReadByte();
            actionDataRange.alignText = bw.ReadByte();
            actionDataRange.rotation = bw.ReadByte();
            actionDataRange.lineSpace = bw.ReadByte();
            actionDataRange.switchLanguage = bw.ReadByte();
            actionDataRange.passwordGroup = bw.ReadByte();
            actionDataRange.speedScroll = bw.ReadByte();
            actionDataRange.dummy4 = bw.ReadByte();
            actionDataRange.width = bw.ReadShort();
            actionDataRange.height = bw.ReadShort();
            actionDataRange.partsLibraryID = bw.ReadShort();
            actionDataRange.arrDummy = bw.ReadShort();
            actionDataRange.kindOFFLibrary = bw.ReadByte();
            actionDataRange.kindONLibrary = bw.ReadByte();
            actionDataRange.offLibraryNo = bw.ReadByte();
            actionDataRange.onLibraryNo = bw.ReadByte();
        }
        /// <summary>
        /// Reads noOfMessages entries of six fields each into a fresh list. A count of zero or
        /// below yields an empty list, not null.
        /// </summary>
        protected virtual void ReadMessageIndexTableRangeData(ref BinaryReaderEx bw)
        {
            lstMessageIndexTableStruct = new List<MESSAGEINDEXTABLERANGE_STRUCT>();
            if (actionDataRange.noOfMessages > 0)
            {
                for (int messages = 0; messages < actionDataRange.noOfMessages; messages++)
                {
                    MESSAGEINDEXTABLERANGE_STRUCT messageIndexTableStruct = new MESSAGEINDEXTABLERANGE_STRUCT();
                    messageIndexTableStruct.messageData1Pointer = bw.ReadShort();
                    messageIndexTableStruct.messageData1TextColor = bw.ReadByte();
                    messageIndexTableStruct.messageData1PlateColor = bw.ReadByte();
                    messageIndexTableStruct.messageData1ChangeColor = bw.ReadByte();
                    messageIndexTableStruct.arrDummy5 = bw.ReadByte();
                    messageIndexTableStruct.textID = bw.ReadShort();
                    /* Houskeeping V1.3.0 */
                    if (messageIndexTableStruct.textID < 0)
                    {
                        // A negative text ID is stored as zero, so a record that is read and
                        // written back carries 0 in place of any negative value.
                        messageIndexTableStruct.textID = 0x00;
                    }
                    /* Houskeeping V1.3.0 */
                    lstMessageIndexTableStruct.Add(messageIndexTableStruct);
                }
            }

        }
        /// <summary>
        /// ReadData overwrites all three values through ReCalculateDataPointers, so what is read
        /// here only moves the stream position.
        /// </summary>
        protected virtual void ReadActionDataRangeGeneralStruct(ref BinaryReaderEx rw)
        {
            messageIndexRangePointer = rw.ReadInt32();
            messageDataRangePointer = rw.ReadInt32();
            appearanceDataRangePointer = rw.ReadInt32();
        }
        /// <summary>
        /// appearanceDataRangePointer is the offset at which the appearance block starts, and the
        /// appearance block size and the trigger object size are added on top of it. The pointer
        /// must be current; ReadData makes sure of this by recalculating it.
        /// </summary>
        public override UInt32 GetSize()
        {
            /* add appearance data range size */
            return base.GetSize() + (UInt32)GetVisibleTriggerObjectSize() + (UInt32)GetAppearanceDataRangeStructSize() + (UInt32)appearanceDataRangePointer;
        }

        /// <summary>
        /// Each entry adds the marshaled sizes of its six fields, 2+1+1+1+1+2 = 8 bytes, so three
        /// messages give 24. The messageIndexTableStruct field serves only as a type template here;
        /// the values it holds do not change the result.
        /// </summary>
        protected virtual int CalculateSizeOfDataRange()
        {
            int sizeOfDataRange = 0;
            for (int messages = 0; messages < lstMessageIndexTableStruct.Count; messages++)
            {
                sizeOfDataRange +=
                        Marshal.SizeOf(messageIndexTableStruct.messageData1Pointer) +
                        Marshal.SizeOf(messageIndexTableStruct.messageData1TextColor) +
                        Marshal.SizeOf(messageIndexTableStruct.messageData1PlateColor) +
                        Marshal.SizeOf(messageIndexTableStruct.messageData1ChangeColor) +
                        Marshal.SizeOf(messageIndexTableStruct.arrDummy5) +
                        Marshal.SizeOf(messageIndexTableStruct.textID);
            }
            return sizeOfDataRange;
        }
        /// <summary>
        /// Returns the header size plus the action block size, layer data included.
        /// ReCalculateDataPointers uses this as the start offset of the index table.
        /// </summary>
        protected int CalculateSizeOfHeaderAndMessageIndexTable()
        {
            return SizeOfHeader() + SizeOfActionDataRange();
        }
        /// <summary>
        /// The fixed part is 1+1+2+4 bytes for size, ID, number and mode, four single bytes for
        /// dummy1 and its padding, and 12 bytes for the three int offsets: 24 bytes in all, plus
        /// the aligned name and comment lengths. The offsets are counted here because they follow
        /// the header in the stream.
        /// </summary>
        private int SizeOfHeader()
        {
            return Marshal.SizeOf(headerRangeStruct.headerSize)
                + Marshal.SizeOf(headerRangeStruct.partID)
                + Marshal.SizeOf(headerRangeStruct.partNo)
                + Marshal.SizeOf(headerRangeStruct.currentMode) // New field - V3.1.16
                + sizeof(byte)
                + sizeof(byte)
                + sizeof(byte)
                + sizeof(byte)
                + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsName, null)
                + WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sComment, null)
                + Marshal.SizeOf(messageDataRangePointer)
                + Marshal.SizeOf(messageIndexRangePointer)
                + Marshal.SizeOf(appearanceDataRangePointer);
        }
        /// <summary>
        /// Adds 2+1+1 bytes for count, switch method and layer flag, a fixed 8 bytes for the
        /// trigger device, 40 bytes from SizeOfActionDataRangeSub, and the layer data size; with no
        /// layers that is 52 bytes. Because the device is counted as a constant, a change to how
        /// devices are written must also be made here.
        /// </summary>
        protected virtual int SizeOfActionDataRange()
        {
            return Marshal.SizeOf(actionDataRange.noOfMessages)
                        + Marshal.SizeOf(actionDataRange.switchMethod)
                        + Marshal.SizeOf(actionDataRange.layerFlg)
                        /* to avoid overhead */
                        + 2 * (int)(4)/*structDeviceNameCount */
                        + SizeOfActionDataRangeSub()
                        + SizeOfLayerData();
        }
        /// <summary>
        /// Six shorts (12 bytes), sixteen single bytes, four more shorts (8 bytes) and four library
        /// bytes give 40. arrMagnify must be allocated, since its elements are indexed.
        /// </summary>
        protected virtual int SizeOfActionDataRangeSub()
        {
            return Marshal.SizeOf(actionDataRange.platepoint1X)
                        + Marshal.SizeOf(actionDataRange.platepoint1Y)
                        + Marshal.SizeOf(actionDataRange.platepoint2X)
                        + Marshal.SizeOf(actionDataRange.platepoint2Y)
                        + Marshal.SizeOf(actionDataRange.textPointX)
                        + Marshal.SizeOf(actionDataRange.textPointY)
                        + Marshal.SizeOf(actionDataRange.textColor)
                        + Marshal.SizeOf(actionDataRange.plateColor)
                        + Marshal.SizeOf(actionDataRange.dummy3)
                        + Marshal.SizeOf(actionDataRange.fontSize)
                        + Marshal.SizeOf(actionDataRange.fontType)
                        + Marshal.SizeOf(actionDataRange.fontStyle)
                        + Marshal.SizeOf(actionDataRange.arrMagnify[0])
                        + Marshal.SizeOf(actionDataRange.arrMagnify[1])
                        + Marshal.SizeOf(actionDataRange.direction)
                        + Marshal.SizeOf(actionDataRange.alignText)
                        + Marshal.SizeOf(actionDataRange.rotation)
                        + Marshal.SizeOf(actionDataRange.lineSpace)
                        + Marshal.SizeOf(actionDataRange.switchLanguage)
                        + Marshal.SizeOf(actionDataRange.passwordGroup)
                        + Marshal.SizeOf(actionDataRange.speedScroll)
                        + Marshal.SizeOf(actionDataRange.dummy4)
                        + Marshal.SizeOf(actionDataRange.width)
                        + Marshal.SizeOf(actionDataRange.height)
                        + Marshal.SizeOf(actionDataRange.partsLibraryID)
                        + Marshal.SizeOf(actionDataRange.arrDummy)
                        + Marshal.SizeOf(actionDataRange.kindOFFLibrary)
                        + Marshal.SizeOf(actionDataRange.kindONLibrary)
                        + Marshal.SizeOf(actionDataRange.offLibraryNo)
                        + Marshal.SizeOf(actionDataRange.onLibraryNo);
        }
        /// <summary>
        /// Each list adds the field sizes of its first entry times its length, so all entries are
        /// assumed to share that layout; a null or empty list adds nothing. For example, with
        /// 4-byte entries, 2 off layers and 3 on layers give 20 bytes.
        /// </summary>
        protected int SizeOfLayerData()
        {
            int sizeOfLayerData = 0;
            if (m_arrOffLayerData != null && m_arrOffLayerData.Count > 0)
            {
                sizeOfLayerData = Marshal.SizeOf(m_arrOffLayerData[0].m_byBgColor)
                   + Marshal.SizeOf(m_arrOffLayerData[0].m_byDummy)
                   + Marshal.SizeOf(m_arrOffLayerData[0].m_byFgColor)
                   + Marshal.SizeOf(m_arrOffLayerData[0].m_byPattern);

                sizeOfLayerData = sizeOfLayerData * m_arrOffLayerData.Count;
            }

            if (m_arrOnLayerData != null && m_arrOnLayerData.Count > 0)
            {
                int sizeOfOnLayerData = Marshal.SizeOf(m_arrOnLayerData[0].m_byBgColor)
                   + Marshal.SizeOf(m_arrOnLayerData[0].m_byDummy)
                   + Marshal.SizeOf(m_arrOnLayerData[0].m_byFgColor)
                   + Marshal.SizeOf(m_arrOnLayerData[0].m_byPattern);

                // The on-layer size is added to the off-layer total rather than replacing it.
                sizeOfLayerData += sizeOfOnLayerData * m_arrOnLayerData.Count;
            }
            return sizeOfLayerData;
        }
        /// <summary>
        /// For each message, sums the aligned length of its byte count in the encoding derived from
        /// the font type; a null or empty list gives zero. The encoding is looked up again here
        /// rather than taken from messageEncoding.
        /// </summary>
        protected virtual int CalculateSizeOfMessageDataRange()
        {
            int sizeOfMessageData = 0;
            /* V3.3.12BS */
            Encoding encoding = WindOINV3.CDC.Helper.GetEncoding(ConfigurationDataBase.Default.GetFontIndex(this.actionDataRange.fontType, WindOINV3.CDC.eEntityType.PARTSWITCH), WindOINV3.CDC.eEntityType.PARTSWITCH, 0, GlobalFunctions.IsPartLibraryVerisonUP);

            if (lstMessage != null && lstMessage.Count > 0)
            {
                int byteMessageSize = 0;
                for (int messageCount = 0; messageCount < lstMessage.Count; messageCount++)
                {
                    // Counts encoded bytes, not characters, so under encodings that use several
                    // bytes for some characters those characters enlarge the block.
                    byteMessageSize = encoding.GetByteCount(lstMessage[messageCount]);
                    sizeOfMessageData += WindOINV3.CDC.Helper.Get4nAlignedTextLength(byteMessageSize); ;
                }
            }
            return sizeOfMessageData;
        }
        public override string GetEntityType()
        {
            return "MESSAGESWITCHINGDISPLAY";
        }
        public override void UpdateComponentBoundary()
        {
            componentBoundary.StartPoint = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            // The end point is inclusive: a left-top of (10, 20) with width 100 and height 50
            // gives an end of (109, 69).
            componentBoundary.EndPoint = new Point(m_ptLeftTop.X + (actionDataRange.width) - 1, m_ptLeftTop.Y + (actionDataRange.height) - 1);
        }
        /// <summary>
        /// Layer order is stored in layerFlg, the same byte the action block writes, so a change
        /// made here is saved with the part.
        /// </summary>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            actionDataRange.layerFlg = (byte)layer;
        }
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            return (LayerOrderFrontBackBase)actionDataRange.layerFlg;
        }
        /// <summary>
        /// Forwards the header's part number, together with fixed arguments, to the base overload.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 28, headerRangeStruct.partNo, false); ;
        }

        /// <summary>
        /// Widens the short mode into the header's 32-bit field, which WriteHeaderRangeData writes;
        /// the separate currentMode field is not touched.
        /// </summary>
        public override void SetCurrentMode(short currentMode)
        {
            headerRangeStruct.currentMode = currentMode;
        }

        /// <summary>
        /// The image type follows the two library kinds: both 3 gives BMP, both 0 gives TCE, and
        /// any mix, such as off 3 with on 0, gives HYBRID. The ID list holds just partsLibraryID.
        /// </summary>
        public override DataDisplaySerialCDC GetDataDisplaySerialCDC()
        {
            DataDisplaySerialCDC objDataDisplaySerialCDC = new DataDisplaySerialCDC();
            if (actionDataRange.kindOFFLibrary == 3 && actionDataRange.kindONLibrary == 3)
            {
                objDataDisplaySerialCDC.ImageType = WindOINV3.CDC.eImageType.BMP;
            }
            else if (actionDataRange.kindOFFLibrary == 0 && actionDataRange.kindONLibrary == 0)
            {
                objDataDisplaySerialCDC.ImageType = WindOINV3.CDC.eImageType.TCE;
            }
            else
            {
                objDataDisplaySerialCDC.ImageType = WindOINV3.CDC.eImageType.HYBRID;
            }
            objDataDisplaySerialCDC.ImageIDList = new List<int>() { actionDataRange.partsLibraryID };
            return objDataDisplaySerialCDC;
        }

        /// <summary>
        /// A separate action layout with a three-byte padding array and a 16-bit password group in
        /// place of the single byte, and a field order that differs from ACTIONDATARANGE_STRUCT.
        /// </summary>
        public struct ACTIONDATARANGE_STRUCT_NEW                           // It is added because of few warning
        {
            public Int16 NoOfMessages;                                     // "System" data type is matching with "Int16"
            public byte SwitchMethod;
            public byte LayerFlg;
            public DEVICE_STRUCT ObjtriggerDevice;
            public Int16 Platepoint1X;
            public Int16 Platepoint1Y;
            public Int16 Platepoint2X;
            public Int16 Platepoint2Y;
            public Int16 TextPointX;
            public Int16 TextPointY;
            public byte TextColor;
            public byte PlateColor;
            public byte Dummy3;
            public byte FontSize;
            public byte[] ArrMagnify;
            public byte FontType;
            public byte FontStyle;
            public byte Direction;
            public byte AlignText;
            public byte Rotation;
            public byte LineSpace;
            public byte SwitchLanguage;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Dummy;
            public UInt16 PasswordGroupDisplay;                   // "System" data type is matching with "UInt16"

            public byte SpeedScroll;
            public byte Dummy4;
            public Int16 Width;
            public Int16 Height;
            public Int16 PartsLibraryID;
            public byte KindOFFLibrary;
            public byte KindONLibrary;
            public byte OffLibraryNo;
            public byte OnLibraryNo;
            public Int16 ArrDummy;

            /// <summary>
            /// The bool argument is not read. The body zeroes every field, allocates the two-byte
            /// magnify array and the three-byte padding array, and builds a trigger device with
            /// DEVICE_STRUCT(true).
            /// </summary>
            public ACTIONDATARANGE_STRUCT_NEW(bool methodDummy)     // It is added because of few warning
            {
                NoOfMessages = 0;
                SwitchMethod = 0;
                LayerFlg = 0;
                ObjtriggerDevice = new DEVICE_STRUCT(true);
                Platepoint1X = 0;
                Platepoint1Y = 0;
                Platepoint2X = 0;
                Platepoint2Y = 0;
                TextPointX = 0;
                TextPointY = 0;
                TextColor = 0;
                PlateColor = 0;
                Dummy3 = 0;
                FontSize = 0;
                ArrMagnify = new byte[2];
                FontType = 0;
                FontStyle = 0;
                Direction = 0;
                AlignText = 0;
                Rotation = 0;
                LineSpace = 0;
                SwitchLanguage = 0;
                Dummy = new byte[3];
                PasswordGroupDisplay = 0;
                SpeedScroll = 0;
                Dummy4 = 0;
                Width = 0;
                Height = 0;
                PartsLibraryID = 0;
                KindOFFLibrary = 0;
                KindONLibrary = 0;
                OffLibraryNo = 0;
                OnLibraryNo = 0;
                ArrDummy = 0;
            }
        }

        public struct ACTIONDATARANGEPOINTER_STRUCT
        {
            public Int16 messageIndexTablePointer;
            public Int16 messageDataRangePointer;
            public Int16 appearanceDataRangePointer;
        }
        /// <summary>
        /// The declaration order here is not the stream order; the read and write methods fix that
        /// order. arrMagnify is an array reference, so a copy of this struct shares it with the
        /// original.
        /// </summary>
        public struct ACTIONDATARANGE_STRUCT
        {
            public Int16 noOfMessages;
            public byte switchMethod;
            public byte layerFlg;
            public DEVICE_STRUCT objtriggerDevice;
            public Int16 platepoint1X;
            public Int16 platepoint1Y;
            public Int16 platepoint2X;
            public Int16 platepoint2Y;
            public Int16 textPointX;
            public Int16 textPointY;
            public byte textColor;
            public byte plateColor;
            public byte dummy3;
            public byte fontSize;
            public byte[] arrMagnify;
            public byte fontType;
            public byte fontStyle;
            public byte direction;
            public byte alignText;
            public byte rotation;
            public byte lineSpace;
            public byte switchLanguage;
            public byte passwordGroup;
            public byte speedScroll;
            public byte dummy4;
            public Int16 width;
            public Int16 height;
            public Int16 partsLibraryID;
            public byte kindOFFLibrary;
            public byte kindONLibrary;
            public byte offLibraryNo;
            public byte onLibraryNo;
            public Int16 arrDummy;
        }
        public struct APPEARANCEDATARANGE_STRUCT
        {
            public Int16 platePoint1X;
            public Int16 platePoint1Y;
            public Int16 platePoint2X;
            public Int16 platePoint2Y;
            public byte enableChangeColor;
            public byte textColor;
            public byte plateColor;
            public byte dummy6;
            public DEVICE_STRUCT objtriggerDeviceChangingColor;
            public byte enabledDevice_EnabledBlink;
            public byte blinkTextColor;
            public byte blinkPlateColor;
            public byte dummy7;
            public DEVICE_STRUCT objtriggerDeviceBlinking;
            public byte enableChangeColorDevice;
            public byte scrollSpeed;
            public byte[] dummy8;
            public DEVICE_STRUCT objColorDevice;
        }
        /// <summary>
        /// dummy1Array must be allocated with three elements before WriteHeaderRangeData runs.
        /// currentMode is 32-bit, although SetCurrentMode takes a short.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte headerSize;
            public byte partID;
            public byte dummy1;
            public byte[] dummy1Array;
            public Int16 partNo;

            //	NEW - V3.1.16
            public Int32 currentMode;
        }
        /// <summary>
        /// One entry per message; its six fields take the 8 bytes counted by
        /// CalculateSizeOfDataRange.
        /// </summary>
        public struct MESSAGEINDEXTABLERANGE_STRUCT
        {
            public Int16 messageData1Pointer;
            public byte messageData1TextColor;
            public byte messageData1PlateColor;
            public byte messageData1ChangeColor;
            public byte arrDummy5;
            public Int16 textID; //  textid for script HMI application
        }
    }
}
