/*
 * Reads one part record into header, action, three primary, advanced and display range structures
 * and writes the same fields back in the same order. The record round-trips unchanged apart from
 * what callers set: pointers, layer order and current mode. Calls must run ReadData, then GetSize,
 * then WriteData. GetSize recomputes the advanced and display data pointers from the column list,
 * and WriteData writes whatever pointers are stored. One title font byte chooses between a 2-byte
 * outline font size and two magnification bytes at the same position, both when reading and when
 * writing. The off and on layer counts at the end of the display range decide how many trailing
 * layer entries are read, written and counted in GetSize.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.Base.PartObjects.DataDisplays
{
    /// <summary>
    /// Data log display (part 0x22 of 1.14 files), read and written unchanged by the converter.
    /// The record is the one the panel editor's DataLogDisplaySO writes: header, name, comment,
    /// action data, primary ranges 1 to 3, advanced data with one entry per column, display range
    /// and the off and on layer entries.
    /// </summary>
    public class DataLogDisplaySOBase : PDContact1SOBase
    {
        #region "Structure"
        /// <summary>
        /// Fixed 8 bytes on disk. headerSize is kept as read and is the offset GetSize starts the
        /// pointers from. partNo is what SetPartsLinkData passes for the link.
        /// </summary>
        protected struct HEADER_RANGE_STRUCT
        {
            public byte headerSize;
            public byte partID;
            public short partNo;
            public short currentMode;
            public short revisionNo;
        }

        /// <summary>
        /// Four 4-byte ints, 16 bytes. GetSize recomputes the two pointers, and the dummies pass
        /// through unchanged.
        /// </summary>
        protected struct ACTION_DATA_RANGE_STRUCT
        {
            public int displayDataPtr;
            public int dummy1;
            public int advancedDataPtr;
            public int dummy2;
        }

        /// <summary>
        /// 28 bytes on disk. layerFlg holds the front/back layer order that GetLayerOrder and
        /// UpdateLayerOrder go through. dummy1Array must hold two bytes before ReadData indexes it.
        /// </summary>
        protected struct PRIMARY_DATA_RANGE1_STRUCT
        {
            public byte dummy1;
            public byte dummy2;
            public byte dummy3;
            public byte layerFlg;
            public short complexID;
            public short option;
            public short lineHeightOfLabel;
            public short lineHeightOfData;
            public byte titleTextColor1;
            public byte dataTextColor;
            public byte labelAlign;
            public byte dataAlign;
            public byte plateColor;
            public byte lineColor;
            public byte[] dummy1Array;
            public short point1X;
            public short point1Y;
            public short point2X;
            public short point2Y;
        }

        /// <summary>
        /// 16 bytes on disk for either font kind. For an outline title font the two magnify fields
        /// are neither read nor written, because m_byOTFontSize takes their two bytes; they then
        /// keep whatever values they already held.
        /// </summary>
        protected struct PRIMARY_DATA_RANGE2_STRUCT
        {
            public short displayPointX;
            public short displayPointY;
            public byte titleTextColor2;
            public byte plateColor2;
            public byte dummy8;
            public byte fontSize;
            public byte titleFont;
            public byte fontStyle;
            public byte heightMagnify;
            public byte widthMagnify;
            public byte dummy9;
            public byte alignText;
            public byte rotation;
            public sbyte lineSpace;
        }

        /// <summary>
        /// 12 fixed bytes plus two device records, which GetSize counts with Marshal.SizeOf of the
        /// device struct. That size must equal what ReadDeviceData consumes. dummy2 must hold two
        /// bytes before ReadData indexes it.
        /// </summary>
        protected struct PRIMARY_DATA_RANGE3_STRUCT
        {
            public ushort checkCondition;
            public byte channelNo;
            public byte sortType;
            public DEVICE_STRUCT speciDateDevice;
            public DEVICE_STRUCT dateDevice;
            public byte showItems;
            public byte date1;
            public byte[] dummy2;
            public ushort passwordDisplay;
            public ushort passwordInput;
        }

        /// <summary>
        /// One 4-byte advanced data entry per column, read and written as two shorts.
        /// </summary>
        protected struct SETTING_ITEM_DATA_STRUCT
        {
            public short columnWidth;
            public short hide;
        }

        /// <summary>
        /// 12 bytes on disk. Width and height set the component boundary, and the two layer counts
        /// say how many layer entries follow this range.
        /// </summary>
        protected struct DISPLAY_DATA_RANGE_STRUCT
        {
            public short width;
            public short height;
            public short partsLibraryID;
            public short[] dummy1Array;
            public byte offLibraryLayerNo;
            public byte onLibraryLayerNo;
        }
        #endregion

        #region "Variables"
        protected HEADER_RANGE_STRUCT headerRangeStructure;
        protected ACTION_DATA_RANGE_STRUCT actionDataRangeStructure;
        protected PRIMARY_DATA_RANGE1_STRUCT primaryDataRange1Struct;
        protected PRIMARY_DATA_RANGE2_STRUCT primaryDataRange2Struct;
        protected PRIMARY_DATA_RANGE3_STRUCT primaryDataRange3Struct;
        // Advanced data: the column count and sampling width, then one entry per column.
        protected short dataCount;
        /// <summary>
        /// Passes through unchanged. On disk it sits between dataCount and the first column entry.
        /// </summary>
        protected short samplingWidth;
        /// <summary>
        /// Column entries in file order. WriteData writes dataCount from its own field but one
        /// entry per list item, and GetSize counts the list. When columns are added or removed,
        /// dataCount has to stay equal to Count, or the record will not read back.
        /// </summary>
        protected List<SETTING_ITEM_DATA_STRUCT> dataStructList;
        protected DISPLAY_DATA_RANGE_STRUCT displayDataRangeStruct;
        #endregion

        /// <summary>
        /// Allocates the fixed-size arrays that ReadData and WriteData index directly, so a fresh
        /// instance does not throw on its first read. It also gives the device fields and the
        /// column list starting values before any read.
        /// </summary>
        public DataLogDisplaySOBase() : base()
        {
            m_sComment = string.Empty;
            primaryDataRange1Struct.dummy1Array = new byte[2];
            primaryDataRange3Struct.dummy2 = new byte[2];
            primaryDataRange3Struct.speciDateDevice = new DEVICE_STRUCT(true);
            primaryDataRange3Struct.dateDevice = new DEVICE_STRUCT(true);
            dataStructList = new List<SETTING_ITEM_DATA_STRUCT>();
            displayDataRangeStruct.dummy1Array = new short[2];
        }

        #region "Read and Write Methods"
        /// <summary>
        /// Consumes the base data first, then this part's fields strictly in file order, each
        /// starting where the previous one ends. Any change here needs the same change in WriteData
        /// and, where a size changes, in GetSize.
        /// </summary>
        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br);

            headerRangeStructure.headerSize = br.ReadByte();
            headerRangeStructure.partID = br.ReadByte();
            headerRangeStructure.partNo = br.ReadShort();
            headerRangeStructure.currentMode = br.ReadShort();
            headerRangeStructure.revisionNo = br.ReadShort();
            // Name and comment follow the 8 header bytes directly.
            m_sPartsName = br.ReadString();
            m_sComment = br.ReadString();

            actionDataRangeStructure.displayDataPtr = br.ReadInt32();
            actionDataRangeStructure.dummy1 = br.ReadInt32();
            actionDataRangeStructure.advancedDataPtr = br.ReadInt32();
            actionDataRangeStructure.dummy2 = br.ReadInt32();

            primaryDataRange1Struct.dummy1 = br.ReadByte();
            primaryDataRange1Struct.dummy2 = br.ReadByte();
            primaryDataRange1Struct.dummy3 = br.ReadByte();
            primaryDataRange1Struct.layerFlg = br.ReadByte();
            primaryDataRange1Struct.complexID = br.ReadShort();
            primaryDataRange1Struct.option = br.ReadShort();
            primaryDataRange1Struct.lineHeightOfLabel = br.ReadShort();
            primaryDataRange1Struct.lineHeightOfData = br.ReadShort();
            primaryDataRange1Struct.titleTextColor1 = br.ReadByte();
            primaryDataRange1Struct.dataTextColor = br.ReadByte();
            primaryDataRange1Struct.labelAlign = br.ReadByte();
            primaryDataRange1Struct.dataAlign = br.ReadByte();
            primaryDataRange1Struct.plateColor = br.ReadByte();
            primaryDataRange1Struct.lineColor = br.ReadByte();
            primaryDataRange1Struct.dummy1Array[0] = br.ReadByte();
            primaryDataRange1Struct.dummy1Array[1] = br.ReadByte();
            primaryDataRange1Struct.point1X = br.ReadShort();
            primaryDataRange1Struct.point1Y = br.ReadShort();
            primaryDataRange1Struct.point2X = br.ReadShort();
            primaryDataRange1Struct.point2Y = br.ReadShort();

            primaryDataRange2Struct.displayPointX = br.ReadShort();
            primaryDataRange2Struct.displayPointY = br.ReadShort();
            primaryDataRange2Struct.titleTextColor2 = br.ReadByte();
            primaryDataRange2Struct.plateColor2 = br.ReadByte();
            primaryDataRange2Struct.dummy8 = br.ReadByte();
            primaryDataRange2Struct.fontSize = br.ReadByte();
            primaryDataRange2Struct.titleFont = br.ReadByte();
            primaryDataRange2Struct.fontStyle = br.ReadByte();
            // An outline font keeps a 2-byte size where a bitmap font keeps its magnifications.
            if (Helper.IsOutLineFont(primaryDataRange2Struct.titleFont))
            {
                // This short takes the place of both magnification bytes, so range 2 stays 16
                // bytes long.
                m_byOTFontSize = br.ReadShort();
            }
            else
            {
                primaryDataRange2Struct.heightMagnify = br.ReadByte();
                primaryDataRange2Struct.widthMagnify = br.ReadByte();
            }
            primaryDataRange2Struct.dummy9 = br.ReadByte();
            primaryDataRange2Struct.alignText = br.ReadByte();
            primaryDataRange2Struct.rotation = br.ReadByte();
            primaryDataRange2Struct.lineSpace = br.ReadSByte();

            primaryDataRange3Struct.checkCondition = br.ReadUShort();
            primaryDataRange3Struct.channelNo = br.ReadByte();
            primaryDataRange3Struct.sortType = br.ReadByte();
            // Both device records go through the shared ReadDeviceData, in the same order
            // WriteData writes them.
            primaryDataRange3Struct.speciDateDevice = ReadDeviceData(br);
            primaryDataRange3Struct.dateDevice = ReadDeviceData(br);
            primaryDataRange3Struct.showItems = br.ReadByte();
            primaryDataRange3Struct.date1 = br.ReadByte();
            primaryDataRange3Struct.dummy2[0] = br.ReadByte();
            primaryDataRange3Struct.dummy2[1] = br.ReadByte();
            primaryDataRange3Struct.passwordDisplay = br.ReadUShort();
            primaryDataRange3Struct.passwordInput = br.ReadUShort();

            // The column count decides how many 4-byte entries follow the sampling width. A zero
            // or negative count reads none.
            dataCount = br.ReadShort();
            samplingWidth = br.ReadShort();
            // Clearing first keeps a second ReadData on the same instance from appending to the
            // columns of the first.
            dataStructList.Clear();
            for (int i = 0; i < dataCount; i++)
            {
                SETTING_ITEM_DATA_STRUCT settingItem;
                settingItem.columnWidth = br.ReadShort();
                settingItem.hide = br.ReadShort();
                dataStructList.Add(settingItem);
            }

            displayDataRangeStruct.width = br.ReadShort();
            displayDataRangeStruct.height = br.ReadShort();
            displayDataRangeStruct.partsLibraryID = br.ReadShort();
            displayDataRangeStruct.dummy1Array[0] = br.ReadShort();
            displayDataRangeStruct.dummy1Array[1] = br.ReadShort();
            displayDataRangeStruct.offLibraryLayerNo = br.ReadByte();
            displayDataRangeStruct.onLibraryLayerNo = br.ReadByte();

            // The layer counts just read tell ReadLayerData how many off and on entries follow.
            // GetSize multiplies the same two counts by the layer struct size.
            ReadLayerData(ref br, displayDataRangeStruct.offLibraryLayerNo, displayDataRangeStruct.onLibraryLayerNo);
        }

        /// <summary>
        /// Writes the base data, then every field in the order ReadData consumed them. The pointers
        /// written are the ones last stored, so GetSize has to run first whenever the column count
        /// has changed.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);

            // Field order must match ReadData and GetSize.
            bw.WriteByte(headerRangeStructure.headerSize);
            bw.WriteByte(headerRangeStructure.partID);
            bw.WriteShort(headerRangeStructure.partNo);
            bw.WriteShort(headerRangeStructure.currentMode);
            bw.WriteShort(headerRangeStructure.revisionNo);
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);

            bw.WriteInt(actionDataRangeStructure.displayDataPtr);
            bw.WriteInt(actionDataRangeStructure.dummy1);
            bw.WriteInt(actionDataRangeStructure.advancedDataPtr);
            bw.WriteInt(actionDataRangeStructure.dummy2);

            bw.WriteByte(primaryDataRange1Struct.dummy1);
            bw.WriteByte(primaryDataRange1Struct.dummy2);
            bw.WriteByte(primaryDataRange1Struct.dummy3);
            bw.WriteByte(primaryDataRange1Struct.layerFlg);
            bw.WriteShort(primaryDataRange1Struct.complexID);
            bw.WriteShort(primaryDataRange1Struct.option);
            bw.WriteShort(primaryDataRange1Struct.lineHeightOfLabel);
            bw.WriteShort(primaryDataRange1Struct.lineHeightOfData);
            bw.WriteByte(primaryDataRange1Struct.titleTextColor1);
            bw.WriteByte(primaryDataRange1Struct.dataTextColor);
            bw.WriteByte(primaryDataRange1Struct.labelAlign);
            bw.WriteByte(primaryDataRange1Struct.dataAlign);
            bw.WriteByte(primaryDataRange1Struct.plateColor);
            bw.WriteByte(primaryDataRange1Struct.lineColor);
            bw.WriteByte(primaryDataRange1Struct.dummy1Array[0]);
            bw.WriteByte(primaryDataRange1Struct.dummy1Array[1]);
            bw.WriteShort(primaryDataRange1Struct.point1X);
            bw.WriteShort(primaryDataRange1Struct.point1Y);
            bw.WriteShort(primaryDataRange1Struct.point2X);
            bw.WriteShort(primaryDataRange1Struct.point2Y);

            bw.WriteShort(primaryDataRange2Struct.displayPointX);
            bw.WriteShort(primaryDataRange2Struct.displayPointY);
            bw.WriteByte(primaryDataRange2Struct.titleTextColor2);
            bw.WriteByte(primaryDataRange2Struct.plateColor2);
            bw.WriteByte(primaryDataRange2Struct.dummy8);
            bw.WriteByte(primaryDataRange2Struct.fontSize);
            bw.WriteByte(primaryDataRange2Struct.titleFont);
            bw.WriteByte(primaryDataRange2Struct.fontStyle);
            // Applies the same test as ReadData to the stored title font, so the written layout
            // matches what ReadData will expect.
            if (Helper.IsOutLineFont(primaryDataRange2Struct.titleFont))
            {
                bw.WriteShort(m_byOTFontSize);
            }
            else
            {
                bw.WriteByte(primaryDataRange2Struct.heightMagnify);
                bw.WriteByte(primaryDataRange2Struct.widthMagnify);
            }
            bw.WriteByte(primaryDataRange2Struct.dummy9);
            bw.WriteByte(primaryDataRange2Struct.alignText);
            bw.WriteByte(primaryDataRange2Struct.rotation);
            bw.WriteSByte(primaryDataRange2Struct.lineSpace);

            bw.WriteUShort(primaryDataRange3Struct.checkCondition);
            bw.WriteByte(primaryDataRange3Struct.channelNo);
            bw.WriteByte(primaryDataRange3Struct.sortType);
            WriteDeviceData(ref bw, primaryDataRange3Struct.speciDateDevice);
            WriteDeviceData(ref bw, primaryDataRange3Struct.dateDevice);
            bw.WriteByte(primaryDataRange3Struct.showItems);
            bw.WriteByte(primaryDataRange3Struct.date1);
            bw.WriteByte(primaryDataRange3Struct.dummy2[0]);
            bw.WriteByte(primaryDataRange3Struct.dummy2[1]);
            bw.WriteUShort(primaryDataRange3Struct.passwordDisplay);
            bw.WriteUShort(primaryDataRange3Struct.passwordInput);

            // dataCount comes from its field, but the entries that follow come from the list.
            bw.WriteShort(dataCount);
            bw.WriteShort(samplingWidth);
            foreach (SETTING_ITEM_DATA_STRUCT settingItem in dataStructList)
            {
                bw.WriteShort(settingItem.columnWidth);
                bw.WriteShort(settingItem.hide);
            }

            bw.WriteShort(displayDataRangeStruct.width);
            bw.WriteShort(displayDataRangeStruct.height);
            bw.WriteShort(displayDataRangeStruct.partsLibraryID);
            bw.WriteShort(displayDataRangeStruct.dummy1Array[0]);
            bw.WriteShort(displayDataRangeStruct.dummy1Array[1]);
            bw.WriteByte(displayDataRangeStruct.offLibraryLayerNo);
            bw.WriteByte(displayDataRangeStruct.onLibraryLayerNo);

            // Writes layer entries for the same off and on counts just written, which keeps the
            // record readable by ReadData.
            WriteLayerData(ref bw, displayDataRangeStruct.offLibraryLayerNo, displayDataRangeStruct.onLibraryLayerNo);
        }
        #endregion

        #region "Size Methods"
        /// <summary>
        /// Bytes WriteData emits; the advanced and display pointers are set from the same sizes.
        /// </summary>
        public override uint GetSize()
        {
            // Range 1: 4 bytes, 4 shorts, 6 bytes, 2 dummies, 4 points = 28; range 2: 2 shorts and
            // 8 bytes = 16 (an outline size takes the two magnification bytes); range 3: 4 + two
            // devices + 4 + 4; display range: 3 shorts, 2 dummy shorts, 2 layer counts = 12.
            int primaryRange1Size = 28;
            int primaryRange2Size = 16;
            int primaryRange3Size = 12 + 2 * Marshal.SizeOf(primaryDataRange3Struct.speciDateDevice);
            // These are the 8 fixed header bytes. Name and comment are added separately by their
            // aligned lengths.
            int headerSize = 8;
            int actionSize = 16;
            int displayRangeSize = 12;
            // Count and sampling width take 4 bytes, then 4 per column: 3 columns give 4 + 3 * 4 =
            // 16.
            int advancedSize = 4 + dataStructList.Count * 4;
            // Size of one layer entry, multiplied below by each of the two layer counts.
            int layerSize = Marshal.SizeOf(new LayerDataCDC.LAYERDATA_STRUCT());

            // The pointer starts from the header size byte as read, not from the constant 8, and
            // adds the action and three primary ranges. With headerSize 40 and a device struct of
            // D bytes it is 40 + 16 + 28 + 16 + (12 + 2D) = 112 + 2D.
            actionDataRangeStructure.advancedDataPtr = headerRangeStructure.headerSize + actionSize + primaryRange1Size + primaryRange2Size + primaryRange3Size;
            // The display range follows the advanced data directly: with 3 columns it is 112 + 2D
            // + 16 = 128 + 2D. This assignment makes GetSize change state that WriteData depends
            // on.
            actionDataRangeStructure.displayDataPtr = actionDataRangeStructure.advancedDataPtr + advancedSize;

            // The total is the base size plus every block WriteData emits. Name and comment count
            // by their 4-byte-aligned lengths, and the layer entries by the off and on counts.
            return (uint)(base.GetSize()
                + headerSize
                + Helper.Get4nAlignedTextLength(m_sPartsName)
                + Helper.Get4nAlignedTextLength(m_sComment)
                + actionSize
                + primaryRange1Size
                + primaryRange2Size
                + primaryRange3Size
                + advancedSize
                + displayRangeSize
                + layerSize * displayDataRangeStruct.offLibraryLayerNo
                + layerSize * displayDataRangeStruct.onLibraryLayerNo);
        }
        #endregion

        #region "Method"
        public override string GetEntityType()
        {
            return "DATALOGDISPLAY";
        }

        public override void UpdateComponentBoundary()
        {
            componentBoundary.StartPoint = new System.Drawing.Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            // The end point is inclusive, hence the -1: a part at X 10 with width 100 spans X 10
            // to 109.
            componentBoundary.EndPoint = new System.Drawing.Point(m_ptLeftTop.X + displayDataRangeStruct.width - 1, m_ptLeftTop.Y + displayDataRangeStruct.height - 1);
        }

        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            // The enum is stored as its byte value in range 1, so the new order is written with
            // the record.
            primaryDataRange1Struct.layerFlg = (byte)layer;
        }

        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            return (LayerOrderFrontBackBase)primaryDataRange1Struct.layerFlg;
        }

        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            // Hands part ID 0x22 and the header's part number to the shared link setup in the
            // base.
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 0x22, headerRangeStructure.partNo);
        }

        public override void SetCurrentMode(short currentMode)
        {
            // Only the header copy changes here. It reaches the file on the next WriteData.
            headerRangeStructure.currentMode = currentMode;
        }
        #endregion
    }
}
