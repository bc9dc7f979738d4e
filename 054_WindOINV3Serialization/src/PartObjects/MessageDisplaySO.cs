/*
 * Converts a message display part between its editor component and a fixed binary layout, in both
 * directions. SetData, run by the component constructor, fills the header, action, layer, channel
 * and message fields from a MessageDisplayCDC, converting coordinates and measuring the text on
 * the way. Write then emits base data, trigger data, header, name, comment, general block, action
 * block, layer entries, channel entries, message and appearance block in that order, and Read
 * consumes exactly the same order. GetSize and SetActionDataRangeGeneralStruct add up those same
 * blocks, so a change to any writer must be mirrored in its reader and in both sums. GetData
 * rebuilds a PartObjectComponent from the fields Read filled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using ScriptManager.ScriptCompiler;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.FontManager;
using WindOINV3.FontManager.Fonts;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;


namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// Serialization Object created for MessageDisplay 
    /// </summary>
    public class MessageDisplaySO : DataDisplaySO
    {
        /// <summary>
        /// Header block written right after the trigger data; partNo comes from the screen's
        /// message display serial counter and headerSize adds the aligned name and comment lengths
        /// to a header size.
        /// </summary>
        private HEADERRANGE_STRUCT headerRangeStruct;
        /// <summary>
        /// Geometry, colors, font, flags and layer counts; its variableStringNo, offLibraryNo and
        /// onLibraryNo fields decide how many channel and layer entries follow it in the stream.
        /// </summary>
        protected ACTIONDATARANGE_STRUCT actionDataRangeStruct;
        /// <summary>
        /// One entry per variable device in the message. It stays null after the
        /// parameterless-component constructor until Read runs, which is the case GetSize checks
        /// for.
        /// </summary>
        private CHANNELINFO_STRUCT[] channelinfoStruct;
        private PartObjectSO.LIBSCREENGROUPDATA_STRUCT libraryScreenGroupDataStruct;
        /// <summary>
        /// Holds appearanceDataRangePointer, which SetActionDataRangeGeneralStruct computes from
        /// the sizes of the blocks before the appearance block.
        /// </summary>
        protected ACTIONDATARANGE_GENERAL_STRUCT actionDataRangeGeneralStruct;
        /// <summary>
        /// Message text; SetData clears it to empty when the text browser is checked, so its
        /// encoded byte count is then 0 in both size sums.
        /// </summary>
        private string sMessage;
        /// <summary>
        /// Font index copied from the CDC in SetData and used there only to pick messageEncoding.
        /// </summary>
        private int iFontIndex;
        /// <summary>
        /// Set by SetData or Read; it must be set before GetSize, Write or
        /// SetActionDataRangeGeneralStruct run, because all three encode sMessage with it.
        /// </summary>
        private Encoding messageEncoding;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="screenCountManager">ScreenCountManager</param>
        public MessageDisplaySO(ScreenCountManager screenCountManager)
        {
            // This constructor leaves the header, the channel array and the encoding unset, so
            // Read must fill them before Write or GetSize is called.
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            actionDataRangeGeneralStruct = new ACTIONDATARANGE_GENERAL_STRUCT(true);
            actionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
            ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="component">IComponent</param>
        /// <param name="screenCountManager">ScreenCountManager</param>
        /// <param name="isPartLib"></param>
        public MessageDisplaySO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false) : base(component)
        {
            // Used when serializing an existing component; all fields are prepared here and then
            // filled from the component by SetData.
            IsPartLibrary = isPartLib;
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            // Each struct gets its bool constructor first, so SetData finds the padding arrays and
            // the defaults (option 1, passwordDisplay 65535, kind bytes 1) already in place.
            headerRangeStruct = new HEADERRANGE_STRUCT(true);
            actionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
            channelinfoStruct = new CHANNELINFO_STRUCT[0];
            actionDataRangeGeneralStruct = new ACTIONDATARANGE_GENERAL_STRUCT(true);
            libraryScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);
            ScreenCountManager = screenCountManager;
            // Must come after ScreenCountManager is assigned, because SetData takes the next
            // serial number from it.
            SetData(component);
        }

        #region Serialization

        /// <summary>
        /// Header Data
        /// </summary>
        /// <param name="bw"></param>
        private void WriteHeaderRangeData(ref BinaryWriterEx bw)
        {
            // Writes 12 bytes: two bytes, a short, an int and four padding bytes, field for field
            // as ReadHeaderRangeData reads them and GetHeaderSize counts them.
            bw.WriteByte(headerRangeStruct.headerSize);
            bw.WriteByte(headerRangeStruct.partID);
            bw.WriteShort(headerRangeStruct.partNo);
            bw.WriteInt(headerRangeStruct.currentMode);
            bw.WriteByte(headerRangeStruct.dummy1);
            // dummy1Array needs at least three bytes; the bool constructor and ReadHeaderRangeData
            // both allocate exactly three.
            bw.WriteByte(headerRangeStruct.dummy1Array[0]);
            bw.WriteByte(headerRangeStruct.dummy1Array[1]);
            bw.WriteByte(headerRangeStruct.dummy1Array[2]);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="bw"></param>
        private void WriteActionDataRange(ref BinaryWriterEx bw)
        {
            // The field order here is the wire layout and must match ReadActionDataRange and the
            // 48-byte sum in GetActionDataRangeSize.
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
            // Both branches write two bytes. An outline font stores its size as a short where
            // other fonts store the two magnification bytes, so the block length does not depend
            // on the font kind.
            if (Helper.IsOutLineFont(actionDataRangeStruct.fontType))
                bw.WriteShort(m_byOTFontSize);
            else
            {
                bw.WriteByte(actionDataRangeStruct.arrMagnify[0]);
                bw.WriteByte(actionDataRangeStruct.arrMagnify[1]);
            }
            bw.WriteByte(actionDataRangeStruct.direction);
            bw.WriteByte(actionDataRangeStruct.alignText);
            bw.WriteByte(actionDataRangeStruct.rotation);
            bw.WriteSByte(actionDataRangeStruct.lineSpace);
            bw.WriteByte(actionDataRangeStruct.switchLanguage);
            // dummy4 is written at its current length, which GetActionDataRangeSize also counts;
            // the bool constructor makes it three bytes long.
            for (int nIndex = 0; nIndex < actionDataRangeStruct.dummy4.Length; nIndex++)
                bw.WriteByte(actionDataRangeStruct.dummy4[nIndex]);
            bw.WriteUShort(actionDataRangeStruct.passwordDisplay);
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
        /// 
        /// </summary>
        /// <param name="bw"></param>
        private void WriteLayerData(ref BinaryWriterEx bw)
        {
            // Writes four bytes per layer, off layers first and then on layers. The counts come
            // from the action block, not from the list lengths, so each list needs at least that
            // many entries.
            int iLibraryIndex;

            for (iLibraryIndex = 0; iLibraryIndex < Convert.ToInt32(actionDataRangeStruct.offLibraryNo); iLibraryIndex++)
            {
                bw.WriteByte(m_arrOffLayerData[iLibraryIndex].m_byFgColor);
                bw.WriteByte(m_arrOffLayerData[iLibraryIndex].m_byBgColor);
                bw.WriteByte(m_arrOffLayerData[iLibraryIndex].m_byDummy);
                bw.WriteByte(m_arrOffLayerData[iLibraryIndex].m_byPattern);
            }

            for (iLibraryIndex = 0; iLibraryIndex < Convert.ToInt32(actionDataRangeStruct.onLibraryNo); iLibraryIndex++)
            {
                bw.WriteByte(m_arrOnLayerData[iLibraryIndex].m_byFgColor);
                bw.WriteByte(m_arrOnLayerData[iLibraryIndex].m_byBgColor);
                bw.WriteByte(m_arrOnLayerData[iLibraryIndex].m_byDummy);
                bw.WriteByte(m_arrOnLayerData[iLibraryIndex].m_byPattern);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="bw"></param>
        private void WriteChannelInfoData(ref BinaryWriterEx bw)
        {
            // Writes variableStringNo entries, each the device data followed by the word byte and
            // three padding bytes; GetSize and the appearance pointer count each entry as 12
            // bytes.
            for (int iChannelInfoStruct = 0; iChannelInfoStruct < actionDataRangeStruct.variableStringNo; iChannelInfoStruct++)
            {
                WriteDeviceData(ref bw, channelinfoStruct[iChannelInfoStruct].deviceInfo);
                bw.WriteByte(channelinfoStruct[iChannelInfoStruct].word);
                bw.WriteByte(channelinfoStruct[iChannelInfoStruct].arrDummy1[0]);
                bw.WriteByte(channelinfoStruct[iChannelInfoStruct].arrDummy1[1]);
                bw.WriteByte(channelinfoStruct[iChannelInfoStruct].arrDummy1[2]);
            }
        }

        /// <summary>
        /// Writes the blocks in the order Read consumes them. Base and trigger data come first,
        /// which is why SetPartsLinkData adds their sizes to reach the header block.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            try
            {
                base.Write(ref bw);
                objTriggerConditionManagerSO.WriteTriggerData(ref bw);
                WriteHeaderRangeData(ref bw);

                bw.WriteString(m_sPartsName);
                bw.WriteString(m_sComment);
                WriteActionDataRangeGeneralStruct(ref bw);
                WriteActionDataRange(ref bw);
                WriteLayerData(ref bw);
                WriteChannelInfoData(ref bw);
                // Encodes the message with messageEncoding, so SetData or Read must have set it
                // first.
                bw.WriteString(sMessage, messageEncoding, Helper.GetFontIndexByFontType(actionDataRangeStruct.fontType));
                WriteAppearanceDataRangeStruct(ref bw);
            }
            catch (Exception ex)
            {
                // Logs the failure and rethrows it unchanged, so callers still see the exception.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
                throw;
            }
        }

        /// <summary>
        /// Writes two ints, the eight bytes GetSize counts through Marshal.SizeOf of
        /// ACTIONDATARANGE_GENERAL_STRUCT.
        /// </summary>
        private void WriteActionDataRangeGeneralStruct(ref BinaryWriterEx bw)
        {
            bw.WriteInt(actionDataRangeGeneralStruct.dummy);
            bw.WriteInt(actionDataRangeGeneralStruct.appearanceDataRangePointer);
        }
        #endregion

        #region DeSerialization

        /// <summary>
        /// Being virtual, a derived class may replace how this block is read; this version reads
        /// the two ints in the order Write emits them.
        /// </summary>
        protected virtual void ReadActionDataRangeGeneralStruct(ref BinaryReaderEx rw)
        {
            actionDataRangeGeneralStruct.dummy = rw.ReadInt32();
            actionDataRangeGeneralStruct.appearanceDataRangePointer = rw.ReadInt32();
        }

        /// <summary>
        /// Header Range Data
        /// </summary>
        /// <param name="rw"></param>
        private void ReadHeaderRangeData(ref BinaryReaderEx rw)
        {
            // Reads the 12-byte header in Write's order. It allocates dummy1Array itself, so the
            // result does not depend on how the struct was built.
            headerRangeStruct.headerSize = rw.ReadByte();
            headerRangeStruct.partID = rw.ReadByte();
            headerRangeStruct.partNo = rw.ReadShort();
            headerRangeStruct.currentMode = rw.ReadInt32();
            headerRangeStruct.dummy1 = rw.ReadByte();
            headerRangeStruct.dummy1Array = new byte[3];
            headerRangeStruct.dummy1Array[0] = rw.ReadByte();
            headerRangeStruct.dummy1Array[1] = rw.ReadByte();
            headerRangeStruct.dummy1Array[2] = rw.ReadByte();
        }

        /// <summary>
        /// Action data range
        /// </summary>
        /// <param name="rw"></param>
        private void ReadActionDataRange(ref BinaryReaderEx rw)
        {
            // Reads the action block in the field order of WriteActionDataRange. dummy4 is filled
            // in place, so the struct must already hold that array from its bool constructor.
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
            // fontType, read just above, decides whether the next two bytes are an outline size or
            // two magnification bytes; in the outline case arrMagnify keeps its earlier array.
            if (Helper.IsOutLineFont(actionDataRangeStruct.fontType))
                m_byOTFontSize = rw.ReadShort();
            else
            {
                actionDataRangeStruct.arrMagnify = new byte[2];
                actionDataRangeStruct.arrMagnify[0] = rw.ReadByte();
                actionDataRangeStruct.arrMagnify[1] = rw.ReadByte();
            }
            actionDataRangeStruct.direction = rw.ReadByte();
            actionDataRangeStruct.alignText = rw.ReadByte();
            actionDataRangeStruct.rotation = rw.ReadByte();
            actionDataRangeStruct.lineSpace = rw.ReadSByte();
            actionDataRangeStruct.switchLanguage = rw.ReadByte();
            for (int nIndex = 0; nIndex < actionDataRangeStruct.dummy4.Length; nIndex++)
                actionDataRangeStruct.dummy4[nIndex] = rw.ReadByte();
            actionDataRangeStruct.passwordDisplay = rw.ReadUShort();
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
        /// Layer data
        /// </summary>
        /// <param name="rw"></param>
        private void ReadLayerData(ref BinaryReaderEx rw)
        {
            // Appends to m_arrOffLayerData and m_arrOnLayerData instead of replacing them, so
            // entries already in the lists stay in front of the ones read here.
            for (int iLibraryIndex = 0; iLibraryIndex < actionDataRangeStruct.offLibraryNo; iLibraryIndex++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                layerDataStruct.m_byFgColor = rw.ReadByte();
                layerDataStruct.m_byBgColor = rw.ReadByte();
                layerDataStruct.m_byDummy = rw.ReadByte();
                layerDataStruct.m_byPattern = rw.ReadByte();
                m_arrOffLayerData.Add(layerDataStruct);
            }
            for (int iLibraryIndex = 0; iLibraryIndex < actionDataRangeStruct.onLibraryNo; iLibraryIndex++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                layerDataStruct.m_byFgColor = rw.ReadByte();
                layerDataStruct.m_byBgColor = rw.ReadByte();
                layerDataStruct.m_byDummy = rw.ReadByte();
                layerDataStruct.m_byPattern = rw.ReadByte();
                m_arrOnLayerData.Add(layerDataStruct);
            }
        }

        /// <summary>
        /// channel info data
        /// </summary>
        /// <param name="rw"></param>
        private void ReadChannelInfoData(ref BinaryReaderEx rw)
        {
            // Sized from the count read in ReadActionDataRange, which must run first; a count of 0
            // gives an empty array.
            channelinfoStruct = new CHANNELINFO_STRUCT[actionDataRangeStruct.variableStringNo];
            for (int iChannelDataIndex = 0; iChannelDataIndex < actionDataRangeStruct.variableStringNo; iChannelDataIndex++)
            {
                // Each new array element starts with a null arrDummy1, so it is allocated before
                // its bytes are read.
                channelinfoStruct[iChannelDataIndex].arrDummy1 = new byte[3];
                channelinfoStruct[iChannelDataIndex].deviceInfo = ReadDeviceData(rw);
                channelinfoStruct[iChannelDataIndex].word = rw.ReadByte();
                channelinfoStruct[iChannelDataIndex].arrDummy1[0] = rw.ReadByte();
                channelinfoStruct[iChannelDataIndex].arrDummy1[1] = rw.ReadByte();
                channelinfoStruct[iChannelDataIndex].arrDummy1[2] = rw.ReadByte();
            }
        }

        /// <summary>
        /// Reads in Write's order: base, trigger, header, name, comment, general block, action
        /// block, layers, channels, message, appearance.
        /// </summary>
        public override void Read(ref BinaryReaderEx rw)
        {
            try
            {
                base.Read(ref rw);
                objTriggerConditionManagerSO.ReadTriggerData(ref rw);
                ReadHeaderRangeData(ref rw);
                m_sPartsName = rw.ReadString();
                m_sComment = rw.ReadString();
                ReadActionDataRangeGeneralStruct(ref rw);
                ReadActionDataRange(ref rw);
                ReadLayerData(ref rw);
                ReadChannelInfoData(ref rw);
                // The encoding depends on fontType, so it can only be chosen after
                // ReadActionDataRange, and it must be set before the message string is read.
                messageEncoding = Helper.GetEncoding
                    (
                        Helper.GetFontIndexByFontType(actionDataRangeStruct.fontType)
                        ,eEntityType.E_MESSAGEDISPLAY, 0,isPartLibrary
                    );

                sMessage = rw.ReadString(messageEncoding);
                ReadAppearanceDataRangeStruct(ref rw);
            }
            catch (Exception)
            {
                // Rethrows without logging, unlike Write.
                throw;
            }
        }

        /// <summary>
        /// Adds up the size of everything Write emits, block by block; each term must follow its
        /// matching writer.
        /// </summary>
        public override uint GetSize()
        {
            uint size = 0;

            // Rounds the encoded length up, always adding at least one byte: 4 - n % 4 is added,
            // so 5 bytes become 8 and 8 bytes become 12. SetActionDataRangeGeneralStruct uses the
            // same rounding.
            int blockNameBytesCount = messageEncoding.GetByteCount(sMessage);
            blockNameBytesCount += 3 - (blockNameBytesCount % 4) + 1;

            LayerDataCDC.LAYERDATA_STRUCT layerDataCDCStruct = new LayerDataCDC.LAYERDATA_STRUCT();
            // Name and comment are sized with Helper.Get4nAlignedTextLength, the same helper
            // SetData uses for headerSize, and each layer entry with Marshal.SizeOf of
            // LAYERDATA_STRUCT.
            size = (uint)(base.GetSize() + objTriggerConditionManagerSO.GetTriggerObjectSize() 
                + GetHeaderSize()
                + Helper.Get4nAlignedTextLength(m_sPartsName)
                + Helper.Get4nAlignedTextLength(m_sComment) 
                + Marshal.SizeOf<ACTIONDATARANGE_GENERAL_STRUCT>(actionDataRangeGeneralStruct) 
                + GetActionDataRangeSize()
                + (actionDataRangeStruct.offLibraryNo * Marshal.SizeOf<LayerDataCDC.LAYERDATA_STRUCT>(layerDataCDCStruct)) 
                + (actionDataRangeStruct.onLibraryNo * Marshal.SizeOf<LayerDataCDC.LAYERDATA_STRUCT>(layerDataCDCStruct))
                + blockNameBytesCount 
                + GetAppearanceDataRangeStructSize());

            // channelinfoStruct is null only after the parameterless-component constructor and
            // before Read. Otherwise 12 bytes are added for each of the variableStringNo entries.
            if (channelinfoStruct != null)
            {
                size = size + (uint)(actionDataRangeStruct.variableStringNo * 12);
            }
            return size;

        }


        /// <summary>
        /// Returns 1 + 1 + 2 + 4 + 1 + 3 = 12, the bytes WriteHeaderRangeData writes; the trailing
        /// 3 is the three-byte dummy1Array.
        /// </summary>
        public int GetHeaderSize()
        {
            return (Marshal.SizeOf<byte>(headerRangeStruct.headerSize)
                    + Marshal.SizeOf<byte>(headerRangeStruct.partID)
                    + Marshal.SizeOf<short>(headerRangeStruct.partNo)
                    + Marshal.SizeOf<int>(headerRangeStruct.currentMode)
                    + Marshal.SizeOf<byte>(headerRangeStruct.dummy1) + 3);
        }

        /// <summary>
        /// With a three-byte dummy4 this sums to 48: four bytes, six shorts (12), six bytes, 2,
        /// five bytes, the ushort (2), dummy4 (3), five shorts (10) and four bytes. The literal 2
        /// stands for either the outline size short or the two magnification bytes.
        /// </summary>
        public int GetActionDataRangeSize()
        {
            return (Marshal.SizeOf<byte>(actionDataRangeStruct.displayMode)
                    + Marshal.SizeOf<byte>(actionDataRangeStruct.layerFlg)
                    + Marshal.SizeOf<byte>(actionDataRangeStruct.variableStringNo)
                    + Marshal.SizeOf<byte>(actionDataRangeStruct.option)
                    + Marshal.SizeOf<short>(actionDataRangeStruct.point1X)
                    + Marshal.SizeOf<short>(actionDataRangeStruct.point1Y)
                    + Marshal.SizeOf<short>(actionDataRangeStruct.point2X)
                    + Marshal.SizeOf<short>(actionDataRangeStruct.point2Y)
                    + Marshal.SizeOf<short>(actionDataRangeStruct.xTextPoint)
                    + Marshal.SizeOf<short>(actionDataRangeStruct.yTextPoint)
                    + Marshal.SizeOf<byte>(actionDataRangeStruct.textColor)
                    + Marshal.SizeOf<byte>(actionDataRangeStruct.plateColor)
                    + Marshal.SizeOf<byte>(actionDataRangeStruct.dummy3)
                    + Marshal.SizeOf<byte>(actionDataRangeStruct.fontSize)
                    + Marshal.SizeOf<byte>(actionDataRangeStruct.fontType)
                    + Marshal.SizeOf<byte>(actionDataRangeStruct.fontStyle)
                    + 2                    
                    + Marshal.SizeOf<byte>(actionDataRangeStruct.direction)
                    + Marshal.SizeOf<byte>(actionDataRangeStruct.alignText)
                    + Marshal.SizeOf<byte>(actionDataRangeStruct.rotation)
                    + Marshal.SizeOf<sbyte>(actionDataRangeStruct.lineSpace)
                    + Marshal.SizeOf<byte>(actionDataRangeStruct.switchLanguage)
                    + Marshal.SizeOf<ushort>(actionDataRangeStruct.passwordDisplay)
                    + actionDataRangeStruct.dummy4.Length
                    + Marshal.SizeOf<short>(actionDataRangeStruct.textID)
                    + Marshal.SizeOf<short>(actionDataRangeStruct.width)
                    + Marshal.SizeOf<short>(actionDataRangeStruct.height)
                    + Marshal.SizeOf<short>(actionDataRangeStruct.partsLibraryID)
                    + Marshal.SizeOf<short>(actionDataRangeStruct.arrDummy)
                    + Marshal.SizeOf<byte>(actionDataRangeStruct.kindOFFLibrary)
                    + Marshal.SizeOf<byte>(actionDataRangeStruct.kindONLibrary)
                    + Marshal.SizeOf<byte>(actionDataRangeStruct.offLibraryNo)
                    + Marshal.SizeOf<byte>(actionDataRangeStruct.onLibraryNo));
                  
        }

        /// <summary>
        /// Registers every device the part reads: each channel device with its word count as the
        /// length, the three appearance devices with length 1, and then the trigger devices.
        /// </summary>
        public override void GetData(ReadTableSO readTableSO)
        {
            //Channel Info
            for (int index = 0; index < actionDataRangeStruct.variableStringNo; index++)
            {
                // The channel array must hold variableStringNo entries, as it does after Read or
                // SetData.
                AddDeviceToReadTable(channelinfoStruct[index].deviceInfo, readTableSO, true, (uint)channelinfoStruct[index].word);
            }

            //Appearance device
            AddDeviceToReadTable(appearanceDataRangeStruct.changeColorTriggerDevice, readTableSO, true, 1u);
            AddDeviceToReadTable(appearanceDataRangeStruct.blinkTriggerDevice, readTableSO, true, 1u);
            AddDeviceToReadTable(appearanceDataRangeStruct.colorDevice, readTableSO, true, 1u);

            //Trigger devices
            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(readTableSO);
        }

        /// <summary>
        /// Builds an editor component from the fields Read filled, reversing the mappings SetData
        /// applies. Each call takes a new entity ID from the screen counter.
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            ScreenCountManager = screenCountManager;
            PartDataCDC partDataCDC;
            PartLabelCDC partLabelCDC;
            PartCommonDataCDC partCommonDataCDC;
            MessageDisplayCDC messageDisplayCDC;

            // Pre-increment: a counter at 4 gives ID 5 and is left at 5. A layerFlg of 1 maps to
            // the front layer and any other value to the back layer.
            PartObjectComponent talviniaComponent = new PartObjectComponent(
                EntityId = ++screenCountManager.MessageDisplayCounter,
                "MESSAGEDISPLAY"
                )
            {
                LayerOrder = actionDataRangeStruct.layerFlg == 1 ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER
            };

            // The same partDataCDC object is viewed through three types. The code below uses all
            // three views without checks, so partDataCDC must be a MessageDisplayCDC that is also
            // a PartLabelCDC and a PartCommonDataCDC.
            partDataCDC = talviniaComponent.partDataCDC;
            partLabelCDC = talviniaComponent.partDataCDC as PartLabelCDC;
            partCommonDataCDC = talviniaComponent.partDataCDC as PartCommonDataCDC;
            messageDisplayCDC = talviniaComponent.partDataCDC as MessageDisplayCDC;

            // Part library device backups are restored into the CDC before the shared part data is
            // filled from this object.
            GetBackupDeviceDataForPartLibrary(partDataCDC);
            GetData(ref partDataCDC);
            objTriggerConditionManagerSO.GetInputTriggerData(partLabelCDC.TriggerConditionCDC);
            partLabelCDC.ptStart = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            // width and height were stored with 1 added, so subtracting 1 gives an inclusive end
            // point: left-top (10, 20) with width 100 and height 30 ends at (109, 49).
            partLabelCDC.ptEnd = new Point((m_ptLeftTop.X + actionDataRangeStruct.width - 1),
                                                     (m_ptLeftTop.Y + actionDataRangeStruct.height - 1));
            messageDisplayCDC.EntityType = eEntityType.E_MESSAGEDISPLAY;
            m_sPartsName = messageDisplayCDC.PartName;
            messageDisplayCDC.CurrentMode = GetCurrentMode((short)headerRangeStruct.currentMode);
            messageDisplayCDC.Comment = m_sComment;
            // displayMode 2 maps back to Transparent and every other value maps to Clear. This
            // mirrors SetData, which writes 2 or 0.
            if (2 == actionDataRangeStruct.displayMode)
            {
                messageDisplayCDC.TriggerConditionCDC.WhileNotSatisfyingCondition = eWhileNotSatisfyingCondition.Transparent;
            }
            else
            {
                messageDisplayCDC.TriggerConditionCDC.WhileNotSatisfyingCondition = eWhileNotSatisfyingCondition.Clear;
            }
            messageDisplayCDC.UseTextBrowser = actionDataRangeStruct.switchLanguage == 1 ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            SetTextAlignment(ref partLabelCDC, actionDataRangeStruct.alignText);
            messageDisplayCDC.DisplaySecurity = Helper.GetSecurityGroup(actionDataRangeStruct.passwordDisplay, ushort.MaxValue);
            messageDisplayCDC.TextID = actionDataRangeStruct.textID;
            partLabelCDC.ONLabelColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(actionDataRangeStruct.textColor);
            messageDisplayCDC.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(actionDataRangeStruct.plateColor);
            // FontIndex, FontName and the magnification fields below are all derived from the
            // stored fontType byte.
            messageDisplayCDC.FontIndex = Helper.GetMesssageObjAndSelectorSwitchFontIndexByFontType(actionDataRangeStruct.fontType);
            messageDisplayCDC.FontType = actionDataRangeStruct.fontType;
            messageDisplayCDC.FontSizeIndex = Convert.ToInt32(actionDataRangeStruct.fontSize);
            messageDisplayCDC.FontName = Helper.GetFontNameByFontType(messageDisplayCDC.FontType);
            messageDisplayCDC.TextStyle = GetFontStyle(actionDataRangeStruct.fontStyle);

            // The two magnification bytes are read according to the font. An outline font uses
            // m_byOTFontSize, font type 34 keeps byte 1 as a raw FontWidth, and other fonts turn
            // both bytes back into height and width magnifications.
            if (Helper.IsOutLineFont(actionDataRangeStruct.fontType))
                messageDisplayCDC.OutlineFontSize = (int)m_byOTFontSize;
            else if (messageDisplayCDC.FontType == 34)
            {
                messageDisplayCDC.HeightMagnification = GetMagnification(actionDataRangeStruct.arrMagnify[0]);
                messageDisplayCDC.FontWidth = actionDataRangeStruct.arrMagnify[1];
            }
            else
            {
                messageDisplayCDC.HeightMagnification = GetMagnification(actionDataRangeStruct.arrMagnify[0]);
                messageDisplayCDC.WidthMagnification = GetMagnification(actionDataRangeStruct.arrMagnify[1]);
            }

            messageDisplayCDC.LineSpacing = actionDataRangeStruct.lineSpace;
            // In direction, bit 0 is vertical writing, bit 1 is scroll and bit 2 is start scroll;
            // bit 0 of option is the variable-length alignment flag. SetData sets the same bits.
            messageDisplayCDC.VerticalWriting = BitOperations.GetBitAtPosition(actionDataRangeStruct.direction, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            partCommonDataCDC.AlignTextDependingOnLengthOfVariableMessage = BitOperations.GetBitAtPosition(actionDataRangeStruct.option, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            messageDisplayCDC.Scroll = BitOperations.GetBitAtPosition(actionDataRangeStruct.direction, 1)? eCheckState.E_CHECKED: eCheckState.E_UNCHECKED;
            messageDisplayCDC.StartScroll = BitOperations.GetBitAtPosition(actionDataRangeStruct.direction, 2)? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            talviniaComponent.StartPoint = new Point(partLabelCDC.ptStart.X, partLabelCDC.ptStart.Y);
            talviniaComponent.EndPoint = new Point(partLabelCDC.ptEnd.X, partLabelCDC.ptEnd.Y);

            GetLayerData(ref partLabelCDC);

            // An existing channel list is cleared and reused, so it ends with exactly
            // variableStringNo entries.
            if (messageDisplayCDC.ChannelInfoStruct != null)
                messageDisplayCDC.ChannelInfoStruct.Clear();
            else
            {
                messageDisplayCDC.ChannelInfoStruct = new List<MessageDisplayCDC.CHANNEL_INFO_STRUCT>();
            }
            for (int iChannelInfoStruct = 0; iChannelInfoStruct < actionDataRangeStruct.variableStringNo; iChannelInfoStruct++)
            {
                MessageDisplayCDC.CHANNEL_INFO_STRUCT readTableDetails;
                readTableDetails = new MessageDisplayCDC.CHANNEL_INFO_STRUCT();
                readTableDetails.iWords = channelinfoStruct[iChannelInfoStruct].word;
                var device = new CRegisteredDeviceCDC();
                device.m_dwAddress = (int)channelinfoStruct[iChannelInfoStruct].deviceInfo.Address;
                // Only the word count and the device string, converted with the "WORD_R_RW" kind,
                // go into each list entry.
                device.m_sDeviceString = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(channelinfoStruct[iChannelInfoStruct].deviceInfo, "WORD_R_RW");
                readTableDetails.sDevice = device.m_sDeviceString;
                device.m_nBit = channelinfoStruct[iChannelInfoStruct].deviceInfo.Bit;
                device.m_byDeviceID = channelinfoStruct[iChannelInfoStruct].deviceInfo.DeviceID;
                device.m_byPortNo = channelinfoStruct[iChannelInfoStruct].deviceInfo.PortNo;
                messageDisplayCDC.ChannelInfoStruct.Add(readTableDetails);
            }

            // After data that came from SetData with the text browser checked, this is the empty
            // string SetData stored.
            messageDisplayCDC.TextMessage = sMessage;
            GetAppearanceDataRangeStruct(ref partCommonDataCDC);
            messageDisplayCDC.ScrollSpeed = appearanceDataRangeStruct.speedOfScroll;
            messageDisplayCDC.ptStart = new Point(partLabelCDC.ptStart.X, partLabelCDC.ptStart.Y);
            messageDisplayCDC.ptEnd = new Point(partLabelCDC.ptEnd.X, partLabelCDC.ptEnd.Y);

            objTriggerConditionManagerSO.GetInputTriggerData(partDataCDC.TriggerConditionCDC);

            return talviniaComponent;
        }

        /// <summary>
        /// Copies the layer counts, library ID and each layer's colors and pattern into a
        /// LayerDataCDC. RepresentationManager then sets the label colors from it, and the image
        /// type is chosen from the two kind bytes.
        /// </summary>
        public void GetLayerData(ref PartLabelCDC partLabelCDC)
        {
            LayerDataCDC objLayerData = new LayerDataCDC();
            objLayerData.m_byOffLibraryNo = actionDataRangeStruct.offLibraryNo;
            objLayerData.m_byOnLibraryNo = actionDataRangeStruct.onLibraryNo;
            // Outside a part library the picture ID is remapped in place, so actionDataRangeStruct
            // keeps the remapped ID afterwards.
            if (!IsPartLibrary)
                PictureManager.PictureManager.Default.ChangePictureID(ref actionDataRangeStruct.partsLibraryID);
            objLayerData.m_nPartLibraryID = actionDataRangeStruct.partsLibraryID;
            objLayerData.m_OffLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for (int byLayerCounter = 0; byLayerCounter < objLayerData.m_byOffLibraryNo; byLayerCounter++)
            {
                LayerDataCDC.LAYERDATA_STRUCT objLayerDataCDCStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                objLayerDataCDCStruct.m_byBgColor = m_arrOffLayerData[byLayerCounter].m_byBgColor;
                objLayerDataCDCStruct.m_byFgColor = m_arrOffLayerData[byLayerCounter].m_byFgColor;
                objLayerDataCDCStruct.m_byPattern = m_arrOffLayerData[byLayerCounter].m_byPattern;
                objLayerData.m_OffLayerDataArray.Add(objLayerDataCDCStruct);
            }

            objLayerData.m_OnLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for (int byLayerCounter = 0; byLayerCounter < objLayerData.m_byOnLibraryNo; byLayerCounter++)
            {
                LayerDataCDC.LAYERDATA_STRUCT objLayerDataCDCStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                objLayerDataCDCStruct.m_byBgColor = m_arrOnLayerData[byLayerCounter].m_byBgColor;
                objLayerDataCDCStruct.m_byFgColor = m_arrOnLayerData[byLayerCounter].m_byFgColor;
                objLayerDataCDCStruct.m_byPattern = m_arrOnLayerData[byLayerCounter].m_byPattern;
                objLayerData.m_OnLayerDataArray.Add(objLayerDataCDCStruct);
            }
            RepresentationManager.Default.OnSetColorsFromLayerdata(objLayerData, ref partLabelCDC);

            // When both library kinds are 3 the image is a picture, and when both are 0 there is no
            // image. Any other pair is the standard image with its layers.
            if (actionDataRangeStruct.kindOFFLibrary == 3 && actionDataRangeStruct.kindONLibrary == 3)
            {
                partLabelCDC.ImageType = eImageType.E_PICTURE_IMAGE;
            }
            else if (actionDataRangeStruct.kindOFFLibrary == 0 && actionDataRangeStruct.kindONLibrary == 0)
            {
                partLabelCDC.ImageType = eImageType.E_NO_IMAGE;
            }
            else
            {
                partLabelCDC.ImageType = eImageType.E_STANDARD_IMAGE;
            }
        }

        /// <summary>
        /// Get Plate and Test Color
        /// </summary>
        /// <param name="objMessageDisplayCDC"></param>
        private void SetPlateAndTextColor(MessageDisplayCDC objMessageDisplayCDC)
        {
            // Maps the plate and label RGB colors to the palette bytes kept in the action block,
            // the reverse of QueryRGBFromByteColorVal in GetData. SetData may replace plateColor
            // afterwards.
            byte btClr = 0;
            btClr = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(objMessageDisplayCDC.PlateColor);
            actionDataRangeStruct.plateColor = btClr;
            btClr = 0;
            btClr = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(objMessageDisplayCDC.ONLabelColor);
            actionDataRangeStruct.textColor = btClr;
            m_bIsWindowsFont = objMessageDisplayCDC.IsWindowsFont;
        }

        #region Cloning

        /// <summary>
        /// Set data
        /// </summary>
        /// <param name="component"></param>
        public override void SetData(IComponent component)
        {
            // Fills the serialized fields from the component in a fixed order: base data and
            // triggers, header, text and font fields, flags, size and layers, channels, converted
            // coordinates and text point, and the appearance pointer once all counts and the
            // message are final. component must be a PartObjectComponent holding a
            // MessageDisplayCDC.
            MessageDisplayCDC objMessageDisplayCDC = (component as PartObjectComponent).partDataCDC as MessageDisplayCDC;
            PartDataCDC partDataCDC = (component as PartObjectComponent).partDataCDC;
            SetData(ref partDataCDC);
            objTriggerConditionManagerSO.SetInputTriggerData(partDataCDC.TriggerConditionCDC);
            // Each SetData call takes the next serial number from ScreenCountManager.
            headerRangeStruct.partNo = (short)++ScreenCountManager.MessageDisplaySerialNo;
            // The base header struct size plus the 4-aligned name and comment lengths, narrowed to
            // a byte; it is the first term of the appearance pointer.
            headerRangeStruct.headerSize = (byte)(Marshal.SizeOf<PDContact2SO.HEADERRANGE_STRUCT>(m_HeaderRangeStruct)
                + Helper.Get4nAlignedTextLength(m_sPartsName)
                + Helper.Get4nAlignedTextLength(m_sComment));
            headerRangeStruct.currentMode = GetCurrentMode(objMessageDisplayCDC.CurrentMode);
            actionDataRangeStruct.alignText = GetTextAlignment(objMessageDisplayCDC);
            actionDataRangeStruct.textID = (short)objMessageDisplayCDC.TextID;

            // This value is replaced further down, where ViewMode and partDataCDC.UseTextBrowser
            // decide what is stored.
            if (objMessageDisplayCDC.UseTextBrowser == eCheckState.E_CHECKED)
                actionDataRangeStruct.switchLanguage = 1;
            else
                actionDataRangeStruct.switchLanguage = 0;

            sMessage = objMessageDisplayCDC.TextMessage;
            // Sets plateColor and textColor; for standard or no-image parts plateColor is replaced
            // below.
            SetPlateAndTextColor(objMessageDisplayCDC);
            partDataCDC.FontIndex = objMessageDisplayCDC.FontIndex;
            sMessage = objMessageDisplayCDC.TextMessage;
            iFontIndex = objMessageDisplayCDC.FontIndex;
            // The encoding is fixed here from the font index and is used for every later byte
            // count of sMessage.
            messageEncoding = Helper.GetEncoding
                        (
                            iFontIndex
                            , eEntityType.E_MESSAGEDISPLAY, 0, isPartLibrary
                        );

            // Only Transparent is written as 2; every other condition is written as 0.
            if (objMessageDisplayCDC.TriggerConditionCDC.WhileNotSatisfyingCondition == eWhileNotSatisfyingCondition.Transparent)
            {
                actionDataRangeStruct.displayMode = 2;
            }
            else
            {
                actionDataRangeStruct.displayMode = 0;
            }
            actionDataRangeStruct.layerFlg = (byte)(component.LayerOrder == LayerOrderFrontBack.FRONT_LAYER ? 1 : 0);
            if (objMessageDisplayCDC.AlignTextDependingOnLengthOfVariableMessage == eCheckState.E_CHECKED)
            {
                actionDataRangeStruct.option = 1;
            }
            else
            {
                actionDataRangeStruct.option = 0;
            }
            // The count is kept in one byte, so it holds only counts up to 255.
            // WriteChannelInfoData writes that many entries from channelinfoStruct, which is
            // filled below from the same list.
            if (objMessageDisplayCDC.ChannelInfoStruct != null)
            {
                actionDataRangeStruct.variableStringNo = (byte)objMessageDisplayCDC.ChannelInfoStruct.Count;
            }
            else
            {
                actionDataRangeStruct.variableStringNo = 0;
            }
            
            // For standard or no-image parts, the plate color set by SetPlateAndTextColor is
            // replaced with the fixed byte 248.
            if (objMessageDisplayCDC.ImageType == eImageType.E_STANDARD_IMAGE
                || objMessageDisplayCDC.ImageType == eImageType.E_NO_IMAGE)
            {
                actionDataRangeStruct.plateColor = 248;
            }

            actionDataRangeStruct.fontType = partDataCDC.FontType;
            actionDataRangeStruct.fontStyle = GetFontStyle(objMessageDisplayCDC.TextStyle);
            actionDataRangeStruct.fontSize = GetFontSize(partDataCDC);
            
            // Outline fonts keep their size in m_byOTFontSize and leave arrMagnify unchanged;
            // other fonts fill the two magnification bytes.
            if (Helper.IsOutLineFont(partDataCDC.FontType))
            {
                m_byOTFontSize = (short)partDataCDC.OutlineFontSize;
            }
            else
            {
                // Slot 0 holds height and slot 1 holds width, the order GetData reads them back
                // in.
                actionDataRangeStruct.arrMagnify[0] = GetMagnification(partDataCDC.HeightMagnification);
                actionDataRangeStruct.arrMagnify[1] = GetMagnification(partDataCDC.WidthMagnification);
                float[] arrFlConvertedMagnification = new float[2];

                // Traced through, each slot keeps its GetMagnification byte unless its
                // eMagnification is _0, in which case it gets (byte)0.5F, which is 0. For example,
                // height _0 with a width byte of 2 ends as [0, 2].
                if (partDataCDC.HeightMagnification == eMagnification._0 && partDataCDC.WidthMagnification == eMagnification._0)
                {
                    arrFlConvertedMagnification[1] = 0.5F;
                    arrFlConvertedMagnification[0] = 0.5F;
                }
                else if (partDataCDC.HeightMagnification == eMagnification._0 && partDataCDC.WidthMagnification != eMagnification._0)
                {
                    arrFlConvertedMagnification[1] = 0.5F;
                    arrFlConvertedMagnification[0] = actionDataRangeStruct.arrMagnify[1];
                }
                else if (partDataCDC.HeightMagnification != eMagnification._0 && partDataCDC.WidthMagnification == eMagnification._0)
                {
                    arrFlConvertedMagnification[1] = actionDataRangeStruct.arrMagnify[0];
                    arrFlConvertedMagnification[0] = 0.5F;
                }
                else
                {
                    arrFlConvertedMagnification[1] = actionDataRangeStruct.arrMagnify[0];
                    arrFlConvertedMagnification[0] = actionDataRangeStruct.arrMagnify[1];
                }
                actionDataRangeStruct.arrMagnify[0] = (byte)arrFlConvertedMagnification[1];
                actionDataRangeStruct.arrMagnify[1] = (byte)arrFlConvertedMagnification[0];
                // Font type 34 overrides both slots with 0 and the raw FontWidth, which GetData
                // reads back as FontWidth.
                if (partDataCDC.FontType == 34)
                {
                    actionDataRangeStruct.arrMagnify[0] = 0;
                    actionDataRangeStruct.arrMagnify[1] = partDataCDC.FontWidth;
                }
            }
            actionDataRangeStruct.alignText = GetTextAlignment(objMessageDisplayCDC);

            if (partDataCDC.ViewMode == eViewMode.Monitor)
            {
                actionDataRangeStruct.switchLanguage = 0;
            }
            else
            {
                actionDataRangeStruct.switchLanguage = (byte)partDataCDC.UseTextBrowser;
            }
            actionDataRangeStruct.passwordDisplay = (ushort)Helper.GetSecurityGroup
                (objMessageDisplayCDC.DisplaySecurity, ushort.MinValue);
            // Narrowed to sbyte, so a spacing outside -128 to 127 wraps around.
            actionDataRangeStruct.lineSpace = (sbyte)partDataCDC.LineSpacing;

            // Bits 0, 1 and 2 of direction hold vertical writing, scroll and start scroll; the
            // other bits of direction keep their values.
            if(eCheckState.E_CHECKED == objMessageDisplayCDC.VerticalWriting)
            {
                BitOperations.SetBitAtPosition(ref actionDataRangeStruct.direction, 0, true);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref actionDataRangeStruct.direction, 0, false);
            }
            if (objMessageDisplayCDC.Scroll == eCheckState.E_CHECKED)
            {
                BitOperations.SetBitAtPosition(ref actionDataRangeStruct.direction, 1, true);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref actionDataRangeStruct.direction, 1, false);
            }
            BitOperations.SetBitAtPosition(ref actionDataRangeStruct.direction, 2, (objMessageDisplayCDC.StartScroll == eCheckState.E_CHECKED));

            // The width and height are taken before conversion from the corner points, then
            // converted, and then 1 is added. SetLayerData below recomputes them from the
            // unconverted points, so the converted values are set again after it.
            actionDataRangeStruct.width = (short)Math.Abs(objMessageDisplayCDC.ptEnd.X - objMessageDisplayCDC.ptStart.X);
            actionDataRangeStruct.height = (short)Math.Abs(objMessageDisplayCDC.ptEnd.Y - objMessageDisplayCDC.ptStart.Y);
            Point ptObj = new Point();
            ptObj.X = actionDataRangeStruct.width;
            ptObj.Y = actionDataRangeStruct.height;
            SerializationManager.Default.GetConvertedCoordinates(ref ptObj);
            actionDataRangeStruct.width = (short)(ptObj.X + 1);
            actionDataRangeStruct.height = (short)(ptObj.Y + 1);
            SetLayerData(ref objMessageDisplayCDC);
            actionDataRangeStruct.width = (short)(ptObj.X + 1);
            actionDataRangeStruct.height = (short)(ptObj.Y + 1);

            // Rebuilds channelinfoStruct to the list length and resolves each device string into
            // device data. When the list is null the earlier array is kept, with variableStringNo
            // already set to 0.
            if (objMessageDisplayCDC.ChannelInfoStruct != null)
            {
                channelinfoStruct = new CHANNELINFO_STRUCT[objMessageDisplayCDC.ChannelInfoStruct.Count];
                for (int index = 0; index < objMessageDisplayCDC.ChannelInfoStruct.Count; index++)
                {
                    MessageDisplayCDC.CHANNEL_INFO_STRUCT readTableDetails = objMessageDisplayCDC.ChannelInfoStruct[index];
                    channelinfoStruct[index].word = (byte)objMessageDisplayCDC.ChannelInfoStruct[index].iWords;
                    channelinfoStruct[index].arrDummy1 = new byte[3];
                    SerializationManager.Default.GetDeviceInfo(readTableDetails.sDevice, ref channelinfoStruct[index].deviceInfo);
                }
            }

            // The start and end points are converted and written back into the CDC itself. The
            // size therefore has to be taken above, before this, and the act box below is computed
            // from converted points.
            ptObj.X = objMessageDisplayCDC.ptStart.X;
            ptObj.Y = objMessageDisplayCDC.ptStart.Y;
            SerializationManager.Default.GetConvertedCoordinates(ref ptObj);
            objMessageDisplayCDC.ptStart = new Point(ptObj.X, ptObj.Y);
            ptObj.X = objMessageDisplayCDC.ptEnd.X;
            ptObj.Y = objMessageDisplayCDC.ptEnd.Y;
            SerializationManager.Default.GetConvertedCoordinates(ref ptObj);
            objMessageDisplayCDC.ptEnd = new Point(ptObj.X, ptObj.Y);
            Rectangle rectActBox = new Rectangle();
            // rectActBox comes from the converted CDC and is then used for the text point and for
            // the appearance block.
            RepresentationManager.Default.OnGetActBoxRect(
                objMessageDisplayCDC
                , objMessageDisplayCDC
                , ref rectActBox
                , false
                , new Rectangle()
            );

            SetTextPoint(objMessageDisplayCDC, rectActBox);

            // Clearing the message before SetActionDataRangeGeneralStruct makes the appearance
            // pointer count an empty string for text-browser parts.
            if (objMessageDisplayCDC.UseTextBrowser == eCheckState.E_CHECKED)
                sMessage = string.Empty;
            // Must run after the layer counts, the channel count and the message are final,
            // because the pointer is the sum of those block sizes.
            SetActionDataRangeGeneralStruct();
            SetAppearanceDataRangeStruct(rectActBox, objMessageDisplayCDC);
            appearanceDataRangeStruct.speedOfScroll = (byte)objMessageDisplayCDC.ScrollSpeed;

            // Backs up devices last, once channelinfoStruct holds its final entries.
            SetBackupDeviceDataForPartLibrary(partDataCDC);
        }

        /// <summary>
        /// To Set Text Point
        /// </summary>
        /// <param name="objMessageDisplayCDC"></param>
        /// <param name="rectActBox"></param>
        private void SetTextPoint(MessageDisplayCDC objMessageDisplayCDC, Rectangle rectActBox)
        {
            // Measures the text size and hands it, with the act box, to ISetTextPoint, which
            // stores the text position and the two corner points in the action block.
            Size objSize = new Size();
            int fontIndex = Helper.GetFontIndexByFontType(objMessageDisplayCDC.FontType);
            float flXMagnification = 0, flYMagnification = 0;
            Helper.GetMagnification(ref flXMagnification, ref flYMagnification, objMessageDisplayCDC);

            if (eCheckState.E_UNCHECKED == objMessageDisplayCDC.UseTextBrowser)
            {
                string messageToBeDrawn = sMessage;
                // Collapses each doubled backslash in the stored text to one and widens the device
                // placeholders with AddDeviceDisplaySpace before measuring.
                messageToBeDrawn = messageToBeDrawn.Replace("\\\\", "\\");
                messageToBeDrawn = Helper.AddDeviceDisplaySpace(objMessageDisplayCDC.ChannelInfoStruct, messageToBeDrawn);

                // Bitmap font indexes are measured with bitmap metrics, except outline font types,
                // which use WNV4OutlineFont at OutlineFontSize after vertical text is converted.
                // Other indexes use stroke metrics.
                if (Helper.isBitMapFont(fontIndex))
                {
                    // The colors only complete the drawing struct; only the returned size is used.
                    DrawBitmapFontStruct textInformation = new DrawBitmapFontStruct
                    {
                        textToBeDrawn = messageToBeDrawn,
                        fontIndex = fontIndex,
                        fontInfo = PartDataCDC.FontInfo,
                        xMagnification = flXMagnification,
                        yMagnification = flYMagnification,
                        textStyle = objMessageDisplayCDC.TextStyle,
                        textColor = System.Drawing.Color.Black,
                        backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                        shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                        isVertical = objMessageDisplayCDC.VerticalWriting == eCheckState.E_CHECKED
                    };

                    if (Helper.IsOutLineFont(objMessageDisplayCDC.FontType))
                    {
                        if (textInformation.isVertical)
                        {
                            textInformation.textToBeDrawn = Helper.ConvertStringToVertical(textInformation.textToBeDrawn);
                        }

                        objSize = WNV4OutlineFont.GetOutlineTextSize
                            (
                                textInformation.textToBeDrawn
                                , objMessageDisplayCDC.OutlineFontSize
                                , textInformation.fontIndex
                                , objMessageDisplayCDC.VerticalWriting == eCheckState.E_CHECKED
                                , false
                                , objMessageDisplayCDC.LineSpacing
                            );
                    }
                    else
                    {
                        objSize = ((IGetTextSize)objMessageDisplayCDC).GetBitmapTextSize(textInformation);
                    }
                }
                else
                {
                    objSize = ((IGetTextSize)objMessageDisplayCDC).GetStrokeTextSize(messageToBeDrawn);

                }

            }
            else
            {
                // With the text browser on, the size is the largest one the text manager gives for
                // TextID, taking the channel list into account.
                objSize = ((IGetTextSize)objMessageDisplayCDC).GetTextMaxSizeByTextManager
                    (
                        objMessageDisplayCDC.TextID, 1, flXMagnification, flYMagnification,
                        objMessageDisplayCDC.OutlineFontSize, objMessageDisplayCDC.LineSpacing,
                        objMessageDisplayCDC.ChannelInfoStruct, IsPartLibrary
                    );

            }
            ((ISetTextPoint)this).SetXDisplayObjectAllTextPoint(objMessageDisplayCDC, rectActBox, objSize.Width, ref actionDataRangeStruct.xTextPoint, ref actionDataRangeStruct.point1X, ref actionDataRangeStruct.point2X);
            ((ISetTextPoint)this).SetYDisplayObjectAllTextPoint(objMessageDisplayCDC, rectActBox, objSize.Height, ref actionDataRangeStruct.yTextPoint, ref actionDataRangeStruct.point1Y, ref actionDataRangeStruct.point2Y);
        }

        /// <summary>
        /// Calcutions For MessageDisplay and Shape Controllers
        /// </summary>
        /// <param name="data"></param>
        /// <param name="delimiter"></param>
        /// <param name="messageDisplayCDC"></param>
        /// <returns></returns>
        protected int  GetMaxLengthOfTokenForMessageDisplay(string data, char delimiter, MessageDisplayCDC messageDisplayCDC)
        {
            // Returns the display length of the longest token of data split on delimiter. Each
            // backslash-@ device marker counts as its channel's iWords * 2 characters instead of
            // its own two characters.
            string[] objStr;
            string sMaxToken = string.Empty;
            int iMaxLength = 0;
            int iDeviceFlag = 0;
            // Null or empty data gives 0.
            if ((String.IsNullOrEmpty(data)) || (String.IsNullOrEmpty(delimiter.ToString())))
            {
                iMaxLength = 0;
            }
            else
            {
                objStr = data.Split(new char[] { delimiter });
                foreach (string sData in objStr)
                {
                    int count = 0;
                    int iDeviceWordcount = 0;
                    int iLength;
                    if (sData.Contains("@"))
                    {
                        // A marker is an @ whose preceding segment ends in a backslash; the last
                        // segment is skipped because nothing follows it. For "AB\@C" the segments
                        // are "AB\" and "C", so count is 1.
                        string[] arrData = sData.Split(new char[] { '@' });
                        for (int iCount = 0; iCount < arrData.Length - 1; iCount++)
                        {
                            string sData1 = arrData[iCount];
                            if (sData1.Length > 0 && sData1[sData1.Length - 1] == '\\')
                            {
                                count = count + 1;
                            }
                        }
                    }
                    // iDeviceFlag is not reset per token, so markers take channel entries in order
                    // across the whole string. ChannelInfoStruct needs one entry per marker, or
                    // the index goes out of range.
                    for (int iCount = 0; iCount < count; iCount++)
                    {
                        iDeviceWordcount = iDeviceWordcount + messageDisplayCDC.ChannelInfoStruct[iDeviceFlag].iWords * 2;
                        iDeviceFlag++;
                    }
                    // For "AB\@C" with iWords 2: 5 - 2 + 4 = 7. A later token replaces the maximum
                    // only when it is strictly longer, so ties keep the first token.
                    iLength = (sData.Length - (count * 2)) + iDeviceWordcount;
                    if ((string.IsNullOrEmpty(sMaxToken)) || (iMaxLength < iLength))
                    {
                        sMaxToken = sData;
                        iMaxLength = iLength;
                    }
                }
                // With more than one token, a trailing newline or carriage return on the longest
                // token is not counted. For example, text with CR LF line ends split on LF leaves
                // each token ending in CR, which is dropped here.
                if (objStr.Count() > 1)
                {
                    if ((sMaxToken.Length > 0) && ((sMaxToken[sMaxToken.Length - 1] == '\n') || (sMaxToken[sMaxToken.Length - 1] == '\r')))
                    {
                        iMaxLength--;
                    }
                }

            }
            return iMaxLength;
        }

        /// <summary>
        /// 
        /// </summary>
        private void SetActionDataRangeGeneralStruct()
        {
            // Sums headerSize with the sizes of the blocks Write emits after the name and comment
            // and before the appearance block: the 8-byte general block, the 48-byte action block,
            // the layer entries, 12 bytes per channel and the padded message.
            int blockNameBytesCount = messageEncoding.GetByteCount(sMessage);
            // Same rounding as in GetSize.
            blockNameBytesCount += 3 - (blockNameBytesCount % 4) + 1;

            LayerDataCDC.LAYERDATA_STRUCT layerDataCDCStruct = new LayerDataCDC.LAYERDATA_STRUCT();

            actionDataRangeGeneralStruct.appearanceDataRangePointer = (headerRangeStruct.headerSize
                    + Marshal.SizeOf<ACTIONDATARANGE_GENERAL_STRUCT>(actionDataRangeGeneralStruct)
                    + GetActionDataRangeSize()
                    + ((actionDataRangeStruct.offLibraryNo) * Marshal.SizeOf<LayerDataCDC.LAYERDATA_STRUCT>(layerDataCDCStruct))
                    + ((actionDataRangeStruct.onLibraryNo) * Marshal.SizeOf<LayerDataCDC.LAYERDATA_STRUCT>(layerDataCDCStruct))
                    + (actionDataRangeStruct.variableStringNo * 12)
                    + blockNameBytesCount);
        }

        /// <summary>
        /// To Set Layer Data
        /// </summary>
        /// <param name="objmessageDisplayCDC"></param>
        public void SetLayerData(ref MessageDisplayCDC objmessageDisplayCDC)
        {
            // Width and height are inclusive here, so a start of 10 and an end of 109 give 100.
            // Picture and no-image parts are forced to kind bytes 3 or 0; other image types keep
            // the kind bytes already in the struct.
            actionDataRangeStruct.width = (short)(Math.Abs(objmessageDisplayCDC.ptEnd.X - objmessageDisplayCDC.ptStart.X) + 1);
            actionDataRangeStruct.height = (short)(Math.Abs(objmessageDisplayCDC.ptEnd.Y - objmessageDisplayCDC.ptStart.Y) + 1);
            LayerDataCDC objLayerDataCDC = RepresentationManager.Default.OnGetLayerdata(objmessageDisplayCDC);

            // For a picture or no image, the layer counts are forced to 0, so no layer bytes are
            // written.
            if (objmessageDisplayCDC.ImageType == eImageType.E_PICTURE_IMAGE)
            {
                objLayerDataCDC.m_byOffLibraryNo = 0;
                objLayerDataCDC.m_byOnLibraryNo = 0;
                objLayerDataCDC.m_nPartLibraryID = (short)objmessageDisplayCDC.OFFImageID;
                actionDataRangeStruct.kindOFFLibrary = 3;
                actionDataRangeStruct.kindONLibrary = 3;
            }
            else if (objmessageDisplayCDC.ImageType == eImageType.E_NO_IMAGE)
            {
                objLayerDataCDC.m_byOffLibraryNo = 0;
                objLayerDataCDC.m_byOnLibraryNo = 0;
                objLayerDataCDC.m_nPartLibraryID = 0;
                actionDataRangeStruct.kindOFFLibrary = 0;
                actionDataRangeStruct.kindONLibrary = 0;
            }
            // These counts are what WriteLayerData, GetSize and the appearance pointer use, so
            // they must agree with the entries appended below.
            actionDataRangeStruct.offLibraryNo = objLayerDataCDC.m_byOffLibraryNo;
            actionDataRangeStruct.onLibraryNo = objLayerDataCDC.m_byOnLibraryNo;
            actionDataRangeStruct.partsLibraryID = objLayerDataCDC.m_nPartLibraryID;

            // The off and on layers are copied, and they are appended to the existing lists.
            for (int iLibraryIndex = 0; iLibraryIndex < objLayerDataCDC.m_byOffLibraryNo; iLibraryIndex++)
            {
                LayerDataCDC.LAYERDATA_STRUCT objDataStructCdc = objLayerDataCDC.m_OffLayerDataArray[iLibraryIndex];
                m_arrOffLayerData.Add(objDataStructCdc);
            }
            for (int iLibraryIndex = 0; iLibraryIndex < objLayerDataCDC.m_byOnLibraryNo; iLibraryIndex++)
            {
                LayerDataCDC.LAYERDATA_STRUCT objDataStructCdc = objLayerDataCDC.m_OnLayerDataArray[iLibraryIndex];
                m_arrOnLayerData.Add(objDataStructCdc);
            }
            if (objmessageDisplayCDC.ImageType == eImageType.E_PICTURE_IMAGE)
            {
                actionDataRangeStruct.partsLibraryID = (short)objmessageDisplayCDC.OFFImageID;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="partsLinkData"></param>
        /// <param name="a_uiPartsDataPtr"></param>
        public override void SetPartsLinkData(ref PartsLinkData partsLinkData, uint a_uiPartsDataPtr)
        {
            // Fills two link records: the first points at the start of the part data, the second
            // at the header block, reached by adding the base and trigger sizes, the two blocks
            // Write emits first.
            partsLinkData.m_PartsLinkData1Struct.m_byLinkType = 0x10;
            partsLinkData.m_PartsLinkData1Struct.m_byPartID = 2;
            partsLinkData.m_PartsLinkData1Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;
            // a_uiPartsDataPtr is a value parameter, so advancing it leaves the caller's value
            // unchanged.
            a_uiPartsDataPtr += base.GetSize() + (uint)objTriggerConditionManagerSO.GetTriggerObjectSize();
            partsLinkData.m_PartsLinkData2Struct.m_byLinkType = 0x30;
            // Part ID 30 is the value the header's bool constructor stores in partID, and the
            // record takes this part's header partNo.
            partsLinkData.m_PartsLinkData2Struct.m_byPartID = 30;
            partsLinkData.m_PartsLinkData2Struct.m_nPartNo = headerRangeStruct.partNo;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
        }

        /// <summary>
        /// Cloning Message Display
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies fields shallowly, so the struct arrays and the layer lists
            // are shared between the original and the clone.
            return MemberwiseClone();
        }
        #endregion

        /// <summary>
        /// Backs up the devices of a part library object
        /// </summary>
        /// <param name="cdc"></param>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            // Runs only for part library objects that are not on their first save. Devices are
            // backed up from the object, the appearance block and each channel entry, keyed as
            // GetBackupDeviceDataForPartLibrary reads them.
            if (IsPartLibrary && !cdc.IsPartLibFirstSave)
            {
                objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
                objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup(cdc.VisibleConditionData);
                this.SetKeepDeviceForPartLibrary<MessageDisplaySO>(this, cdc.KeepDeviceData);
                this.SetKeepDeviceForPartLibrary<APPEARANCEDATARANGE_STRUCT>(ref appearanceDataRangeStruct, cdc.KeepDeviceData, "");
                // Needs channelinfoStruct to be non-null, as it is after SetData from the
                // component constructor or after Read.
                for (int index = 0; index < channelinfoStruct.Length; index++)
                {
                    this.SetKeepDeviceForPartLibrary<CHANNELINFO_STRUCT>(ref channelinfoStruct[index], cdc.KeepDeviceData, index.ToString());
                }
            }
        }

        /// <summary>
        /// Restores the devices of a part library object
        /// </summary>
        /// <param name="cdc"></param>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            // Restores with the keys SetBackupDeviceDataForPartLibrary used: an empty key for the
            // object and the appearance block, and the index string for each channel entry.
            if (IsPartLibrary)
            {
                this.GetKeepDeviceForPartLibrary<MessageDisplaySO>(this, ref cdc.KeepDeviceData, "");
                cdc.InputConditionData = (ITriggerData)objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
                cdc.VisibleConditionData = (ITriggerData)objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
                this.GetKeepDeviceForPartLibrary<APPEARANCEDATARANGE_STRUCT>(appearanceDataRangeStruct, ref cdc.KeepDeviceData, "");
                for (int index = 0; index < channelinfoStruct.Length; index++)
                {
                    this.GetKeepDeviceForPartLibrary<CHANNELINFO_STRUCT>(channelinfoStruct[index], ref cdc.KeepDeviceData, index.ToString());
                }
            }
        }

        /// <summary>
        /// Header range
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            /// <summary>
            /// Fields follow the 12 bytes of WriteHeaderRangeData; dummy1Array is a reference, so
            /// copies of the struct share it.
            /// </summary>
            public byte headerSize;
            public byte partID;
            public short partNo;
            public int currentMode;
            public byte dummy1;
            public byte[] dummy1Array;

            /// <summary>
            /// The bool parameter only selects this constructor; it sets partID to 30 and allocates
            /// the three padding bytes.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                headerSize = 0;
                partID = 30;
                partNo = 0;
                currentMode = 0;
                dummy1 = 0;
                dummy1Array = new byte[3];
            }

            /// <summary>
            /// Assigning this copies every field, so dummy1Array is shared with the source.
            /// </summary>
            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT headerRangeStruct)
            {
                this = headerRangeStruct;
            }
        }

        /// <summary>
        /// Action data range
        /// </summary>
        public struct ACTIONDATARANGE_STRUCT
        {
            /// <summary>
            /// GetActionDataRangeSize sums the wire length field by field; arrMagnify is written as
            /// two bytes and dummy4 at its own length.
            /// </summary>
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
            public sbyte lineSpace;
            public byte switchLanguage;
            public byte[] dummy4;
            public ushort passwordDisplay;
            public short textID;
            public short width;
            public short height;
            public short partsLibraryID;
            public short arrDummy;
            public byte kindOFFLibrary;
            public byte kindONLibrary;
            public byte offLibraryNo;
            public byte onLibraryNo;

            /// <summary>
            /// Defaults are option 1, fontSize 1, fontType 1, passwordDisplay 65535
            /// (ushort.MaxValue) and kind bytes 1, with everything else 0; arrMagnify gets two
            /// bytes and dummy4 three.
            /// </summary>
            public ACTIONDATARANGE_STRUCT(bool dummy)
            {
                displayMode = 0;
                layerFlg = 0;
                variableStringNo = 0;
                option = 1;
                point1X = 0;
                point1Y = 0;
                point2X = 0;
                point2Y = 0;
                xTextPoint = 0;
                yTextPoint = 0;
                textColor = 0;
                plateColor = 0;
                dummy3 = 0;
                fontSize = 1;
                fontType = 1;
                fontStyle = 0;
                arrMagnify = new byte[2];
                direction = 0;
                alignText = 0;
                rotation = 0;
                lineSpace = 0;
                switchLanguage = 0;
                dummy4 = new byte[3];
                for (int nIndex = 0; nIndex < dummy4.Length; nIndex++)
                {
                    dummy4[nIndex] = 0;
                }
                passwordDisplay = 65535;
                width = 0;
                height = 0;
                textID = 0;
                partsLibraryID = 0;
                arrDummy = 0;
                onLibraryNo = 0;
                kindOFFLibrary = 1;
                kindONLibrary = 1;
                offLibraryNo = 0;
            }

            /// <summary>
            /// Field copy only: arrMagnify and dummy4 are shared with the source.
            /// </summary>
            public ACTIONDATARANGE_STRUCT(ACTIONDATARANGE_STRUCT objActionDataRangStruct)
            {
                this = objActionDataRangStruct;
            }
        }

        /// <summary>
        /// Channel info
        /// </summary>
        public struct CHANNELINFO_STRUCT
        {
            /// <summary>
            /// One channel entry: WriteChannelInfoData writes its device data, its word byte and
            /// the three arrDummy1 bytes.
            /// </summary>
            public DEVICE_STRUCT deviceInfo;
            public byte word;
            public byte[] arrDummy1;

            public CHANNELINFO_STRUCT(bool dummy)
            {
                deviceInfo = new DEVICE_STRUCT();
                word = 0;
                arrDummy1 = new byte[3];
            }

            /// <summary>
            /// This copy gets its own arrDummy1 and a copied DEVICE_STRUCT, so it shares no array
            /// with the source; the source needs a three-byte arrDummy1.
            /// </summary>
            public CHANNELINFO_STRUCT(CHANNELINFO_STRUCT objChanelinfoStruct)
            {
                this = objChanelinfoStruct;
                arrDummy1 = new byte[] { objChanelinfoStruct.arrDummy1[0], objChanelinfoStruct.arrDummy1[1], objChanelinfoStruct.arrDummy1[2] };
                deviceInfo = new DEVICE_STRUCT(objChanelinfoStruct.deviceInfo);
            }
        }

        /// <summary>
        /// Action data range general
        /// </summary>
        protected struct ACTIONDATARANGE_GENERAL_STRUCT
        {
            /// <summary>
            /// Eight bytes on the wire. Only appearanceDataRangePointer is computed; dummy stays 0
            /// unless it is read from data.
            /// </summary>
            public int dummy;
            public int appearanceDataRangePointer;

            public ACTIONDATARANGE_GENERAL_STRUCT(bool dummy)
            {
                this.dummy = 0;
                appearanceDataRangePointer = 0;
            }

            /// <summary>
            /// Plain copy of the two ints.
            /// </summary>
            public ACTIONDATARANGE_GENERAL_STRUCT(ACTIONDATARANGE_GENERAL_STRUCT actionDataRangeGeneralStruct)
            {
                this = actionDataRangeGeneralStruct;
            }
        }
    }
}
#endregion
