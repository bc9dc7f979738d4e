/*
 * Converts an alarm list display part between its editor model and a fixed binary layout, in both
 * directions. The component constructor calls SetData, which fills a set of private range structs
 * from the component's AlarmListDisplayCDC; later steps there use values set by earlier ones, so
 * the order is fixed. Write emits those structs after the base part data, and Read consumes them
 * in the same order, sizing several loops from counts it has already read.
 * GetData(ScreenCountManager) then rebuilds a new AlarmListDisplayComponent from the structs. The
 * size methods and SetActionRangeData compute section lengths and offsets that have to agree with
 * what Write emits, and messageBlockNo sets how many channel records, trigger devices and
 * screen-number groups there are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.RepManager;
using WindOINV3.ProjectDB;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// AlarmListDisplaySO Class
    /// </summary>
    class AlarmListDisplaySO : PDContact1SO
    {
        /// <summary>
        /// Header Range Structure Variable
        /// </summary>
        private HEADERRANGE_STRUCT headerRangeStructure;

        /// <summary>
        /// Action Data Range Structure Variable
        /// </summary>
        private ACTIONDATA_RANGE_STRUCT actionDataRangeStructure;

        /// <summary>
        /// Primary Data Range1 Structure Variable
        /// </summary>
        private PRIMARY_DATA_RANGE1_STRUCT primaryDataRange1Struct;

        /// <summary>
        /// Primary Data Range2 Structure Variable
        /// </summary>
        private PRIMARY_DATA_RANGE2_STRUCT primaryDataRange2Struct;

        /// <summary>
        /// ScreenNo Array
        /// </summary>
        public short[] screenNoArray;

        /// <summary>
        /// AlarmListChannelData Structure Variable
        /// </summary>
        private ALARMLIST_CHANNEL_DATA_STRUCT alarmListChannelDataStructArray;

        /// <summary>
        /// It will consist the alarm channel data of alarm list display
        /// </summary>
        private List<ALARMLIST_CHANNEL_DATA_STRUCT> lstAlarmChannelData = null;

        /// <summary>
        /// Trigger Device member variable
        /// </summary>
        private List<WindLDR.Globals.DEVICE_STRUCT> triggerDeviceArray;

        /// <summary>
        /// Display Data Range Structure Variable
        /// </summary>
        private DISPLAY_DATA_RANGE_STRUCT displayDataRangeStruct;

        /// <summary>
        /// Advance Data Range Structure Variable
        /// </summary>
        private ADVANCE_DATA_RANGE_STRUCT advanceDataRangeStruct;

        /// <summary>
        /// LibScreenGroupData Structure Variable
        /// </summary>
        private LIBSCREENGROUPDATA_STRUCT LibScreenGroupDataStruct;

        /// <summary>
        /// Localized contact labels. SetChannelData sets a channel's NO/NC bit whenever the
        /// channel's text differs from NOON. GetChannelList turns a set bit back into strNC and a
        /// clear bit into NOON, so any text other than NOON comes back as strNC after a round trip.
        /// </summary>
        private string strNC = XMLResourceManager.Default.GetMLString("WNV_ALARM_LISTDISPLAY_PROPERTIES_LIST_NCOFF_50");
        private string NOON = XMLResourceManager.Default.GetMLString("WNV_ALARM_LISTDISPLAY_PROPERTIES_LIST_NOON_50");
        /// <summary>
        /// Localized alarm function labels. A channel counts as enabled only when its text equals
        /// enable exactly, and GetChannelList writes enable or disable back from the bit.
        /// SetChannelData declares a local named enable, so inside that method the field is reached
        /// as this.enable.
        /// </summary>
        private string enable = XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_ENABLE_50");
        private string disable = XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_DISABLE_50");

        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="screenCountManager">ScreenCountManager Object</param>
        public AlarmListDisplaySO(ScreenCountManager screenCountManager)
        {
            // Builds an empty part for the read path. Every range gets its defaults and both
            // channel lists start empty, so ReadChannelData can append to them. screenNoArray
            // stays null until ReadAdvanceData allocates it.
            m_sComment = string.Empty;
            headerRangeStructure = new HEADERRANGE_STRUCT(true);
            actionDataRangeStructure = new ACTIONDATA_RANGE_STRUCT(true);
            primaryDataRange1Struct = new PRIMARY_DATA_RANGE1_STRUCT(true);
            primaryDataRange2Struct = new PRIMARY_DATA_RANGE2_STRUCT(true);
            alarmListChannelDataStructArray = new ALARMLIST_CHANNEL_DATA_STRUCT(true);
            displayDataRangeStruct = new DISPLAY_DATA_RANGE_STRUCT(true);
            advanceDataRangeStruct = new ADVANCE_DATA_RANGE_STRUCT(true);
            // The trigger list is replaced again by ReadChannelData; it starts empty here so that
            // the list is never null before a read.
            triggerDeviceArray = new List<WindLDR.Globals.DEVICE_STRUCT>();
            LibScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);
            lstAlarmChannelData = new List<ALARMLIST_CHANNEL_DATA_STRUCT>();
            // SetHeaderRangeStruct draws serial numbers from this manager. GetData replaces it
            // with the manager passed to that call.
            ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// Parameterized constructor
        /// </summary>
        /// <param name="component">IComponent object</param>
        /// <param name="screenCountManager">ScreenCountManager Object</param>
        /// <param name="isPartLib">Whether the part belongs to a part library</param>
        public AlarmListDisplaySO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false)
            : base(component)
        {
            // IsPartLibrary must be set before SetData runs, because
            // SetBackupDeviceDataForPartLibrary at the end of SetData checks it.
            IsPartLibrary = isPartLib;            
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            // These defaults are the starting point for SetData, which overwrites most fields. Any
            // field it never assigns, such as waitOfScroll, partID or the header revision number,
            // is written with the value set here.
            headerRangeStructure = new HEADERRANGE_STRUCT(true);
            actionDataRangeStructure = new ACTIONDATA_RANGE_STRUCT(true);
            primaryDataRange1Struct = new PRIMARY_DATA_RANGE1_STRUCT(true);
            primaryDataRange2Struct = new PRIMARY_DATA_RANGE2_STRUCT(true);
            alarmListChannelDataStructArray = new ALARMLIST_CHANNEL_DATA_STRUCT(true);
            displayDataRangeStruct = new DISPLAY_DATA_RANGE_STRUCT(true);
            advanceDataRangeStruct = new ADVANCE_DATA_RANGE_STRUCT(true);
            LibScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);
            // lstAlarmChannelData is not created here. SetChannelData allocates it together with a
            // fresh trigger device list, so the two always start the same length.
            triggerDeviceArray = new List<WindLDR.Globals.DEVICE_STRUCT>();
            ScreenCountManager = screenCountManager;
           
            // Fills every range from the editor model. It must stay last, so that all the structs
            // exist before SetData partly overwrites them.
            SetData(component);
        }

        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="objAlarmListDisplaySO">AlarmListDisplaySO object</param>
        public AlarmListDisplaySO(AlarmListDisplaySO objAlarmListDisplaySO)
            : base(objAlarmListDisplaySO)
        {
            // Copies every range through the struct copy constructors. The channel list, trigger
            // devices and screen numbers are rebuilt element by element, so the copy can be
            // changed without touching the source. A null list or array in the source stays null
            // in the copy.
            m_sPartsName = objAlarmListDisplaySO.m_sPartsName;
            m_sComment = objAlarmListDisplaySO.m_sComment;
            headerRangeStructure = new HEADERRANGE_STRUCT(objAlarmListDisplaySO.headerRangeStructure);
            actionDataRangeStructure = new ACTIONDATA_RANGE_STRUCT(objAlarmListDisplaySO.actionDataRangeStructure);
            primaryDataRange1Struct = new PRIMARY_DATA_RANGE1_STRUCT(objAlarmListDisplaySO.primaryDataRange1Struct);
            primaryDataRange2Struct = new PRIMARY_DATA_RANGE2_STRUCT(objAlarmListDisplaySO.primaryDataRange2Struct);
            alarmListChannelDataStructArray = new ALARMLIST_CHANNEL_DATA_STRUCT(objAlarmListDisplaySO.alarmListChannelDataStructArray);
            displayDataRangeStruct = new DISPLAY_DATA_RANGE_STRUCT(objAlarmListDisplaySO.displayDataRangeStruct);
            advanceDataRangeStruct = new ADVANCE_DATA_RANGE_STRUCT(objAlarmListDisplaySO.advanceDataRangeStruct);
            LibScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(objAlarmListDisplaySO.LibScreenGroupDataStruct);
            m_ptLeftTop = objAlarmListDisplaySO.m_ptLeftTop;
            // Each channel record is copied with its own copy constructor rather than by sharing
            // the source list.
            lstAlarmChannelData = objAlarmListDisplaySO.lstAlarmChannelData == null ? null :
                objAlarmListDisplaySO.lstAlarmChannelData.Select(c => new ALARMLIST_CHANNEL_DATA_STRUCT(c)).ToList();
            triggerDeviceArray = objAlarmListDisplaySO.triggerDeviceArray == null ? null :
                objAlarmListDisplaySO.triggerDeviceArray.Select(d => new WindLDR.Globals.DEVICE_STRUCT(d)).ToList();
            screenNoArray = objAlarmListDisplaySO.screenNoArray == null ? null : (short[])objAlarmListDisplaySO.screenNoArray.Clone();
            // The ScreenCountManager is shared, not copied. Serial numbers and counters drawn
            // through either object advance the same counters.
            ScreenCountManager = objAlarmListDisplaySO.ScreenCountManager;

        }

        /// <summary>
        /// Write AlarmListDisplay object data into data file
        /// </summary>
        /// <param name="bw">BinaryWriterEx object</param>
        public override void Write(ref BinaryWriterEx bw)
        {
            // The section order here defines the file layout and must match Read exactly. The
            // order is: base part data, header, the two strings, action pointers, both primary
            // ranges, one channel record per message block, display range, layer colors, then
            // advance data. SetPartsLinkData assumes the base data comes first, and
            // SetActionRangeData assumes this order from the header to the layers.
            base.Write(ref bw);
            WriteHeaderRangeStruct(ref bw);
            bw.WriteString(m_sPartsName);
            // The comment is written right after the parts name. Both strings are counted inside
            // headerSize by SetHeaderRangeStruct.
            bw.WriteString(m_sComment);
            WriteActionDataRangeStruct(ref bw);
            WritePrimaryDataRange1Struct(ref bw);
            WritePrimaryDataRange2Struct(ref bw);
            // Channel records sit between range 2 and the display range. The 16 bytes per message
            // block in SetActionRangeData and GetSize are reserved for them.
            WriteChannelData(ref bw);
            WriteDisplayDataRangeStruct(ref bw);
            WriteLayerData(ref bw);
            WriteAdvanceData(ref bw);
        }

        /// <summary>
        /// Write Layer data into data file
        /// </summary>
        /// <param name="bw">BinaryWriterEx object</param>
        private void WriteLayerData(ref BinaryWriterEx bw)
        {
            // Entry counts come from the display range rather than from the layer lists.
            // m_arrOffLayerData and m_arrOnLayerData must therefore hold at least
            // offLibraryLayerNo and onLibraryLayerNo entries. Each entry is four bytes:
            // foreground, background, filler, pattern.
            int offLayerCount = Convert.ToInt32(displayDataRangeStruct.offLibraryLayerNo);

            for (int offLayerCountTemp = 0; offLayerCountTemp < offLayerCount; offLayerCountTemp++)
            {
                bw.WriteByte(m_arrOffLayerData[offLayerCountTemp].m_byFgColor);
                bw.WriteByte(m_arrOffLayerData[offLayerCountTemp].m_byBgColor);
                bw.WriteByte(m_arrOffLayerData[offLayerCountTemp].m_byDummy);
                bw.WriteByte(m_arrOffLayerData[offLayerCountTemp].m_byPattern);
            }

            // All off layers come first and the on layers follow; ReadLayerData relies on this
            // order.
            int onLayerCount = Convert.ToInt32(displayDataRangeStruct.onLibraryLayerNo);

            for (int onLayerCountTemp = 0; onLayerCountTemp < onLayerCount; onLayerCountTemp++)
            {
                bw.WriteByte(m_arrOnLayerData[onLayerCountTemp].m_byFgColor);
                bw.WriteByte(m_arrOnLayerData[onLayerCountTemp].m_byBgColor);
                bw.WriteByte(m_arrOnLayerData[onLayerCountTemp].m_byDummy);
                bw.WriteByte(m_arrOnLayerData[onLayerCountTemp].m_byPattern);
            }
        }

        /// <summary>
        /// Write display data range structure into data file
        /// </summary>
        /// <param name="bw">BinaryWriterEx object</param>
        private void WriteDisplayDataRangeStruct(ref BinaryWriterEx bw)
        {
            // Writes 12 bytes: width, height and library ID as shorts, then two filler shorts,
            // then the two layer counts. GetDisplayDataRangeStructSize returns the same 12.
            bw.WriteShort(displayDataRangeStruct.width);
            bw.WriteShort(displayDataRangeStruct.height);
            bw.WriteShort(displayDataRangeStruct.partsLibraryID);

            bw.WriteShort(displayDataRangeStruct.dummy1Array[0]);
            bw.WriteShort(displayDataRangeStruct.dummy1Array[1]);
            // The layer counts come last in this range because ReadLayerData needs them right
            // after it.
            bw.WriteByte(displayDataRangeStruct.offLibraryLayerNo);
            bw.WriteByte(displayDataRangeStruct.onLibraryLayerNo);
        }

        /// <summary>
        /// Write PrimaryDataRange1 structure data into data file
        /// </summary>
        /// <param name="bw">BinaryWriterEx object</param>
        private void WritePrimaryDataRange1Struct(ref BinaryWriterEx bw)
        {
            // Writes 36 fixed bytes followed by the reference device. In the outline font branch
            // below, one short takes the place of two magnification bytes, so both paths keep the
            // same length.
            bw.WriteByte(primaryDataRange1Struct.dummy1);

            bw.WriteByte(primaryDataRange1Struct.dummy2);

            bw.WriteByte(primaryDataRange1Struct.dummy3);
            // layerFlg is written here, after the three filler bytes; SetData sets it from the
            // component's layer order.
            bw.WriteByte(primaryDataRange1Struct.layerFlg);

            bw.WriteShort(primaryDataRange1Struct.complexID);

            bw.WriteShort(primaryDataRange1Struct.lineHeightOfList);

            bw.WriteByte(primaryDataRange1Struct.messageBlockNo);

            // Option bit 0 is the line color option and bit 1 the manual line height, as set by
            // SetPrimaryDataRange1StructData.
            bw.WriteByte(primaryDataRange1Struct.option);

            bw.WriteByte(primaryDataRange1Struct.plateColor1);

            bw.WriteByte(primaryDataRange1Struct.lineColor2);

            bw.WriteShort(primaryDataRange1Struct.point1X);

            bw.WriteShort(primaryDataRange1Struct.point1Y);

            bw.WriteShort(primaryDataRange1Struct.point2X);

            bw.WriteShort(primaryDataRange1Struct.point2Y);

            bw.WriteShort(primaryDataRange1Struct.displayPointX);

            bw.WriteShort(primaryDataRange1Struct.displayPointY);
            // This byte is the converted text color, not a flag. The flag for it is written in
            // range 2.
            bw.WriteByte(primaryDataRange1Struct.dispWithSameTextColor);

            bw.WriteByte(primaryDataRange1Struct.plateColor2);
            bw.WriteByte(primaryDataRange1Struct.dummy5);
            bw.WriteByte(primaryDataRange1Struct.sizeByte);

            bw.WriteByte(primaryDataRange1Struct.dummyFont);
            bw.WriteByte(primaryDataRange1Struct.styleByte);

            // The font byte written just above decides which form follows.
            // ReadPrimaryDataRange1Struct reads that byte first and tests it the same way, so the
            // two stay in step.
            if (CDC.Helper.IsOutLineFont(primaryDataRange1Struct.dummyFont))
            {
                bw.WriteShort(m_byOTFontSize);
            }
            else
            {
                bw.WriteByte(primaryDataRange1Struct.heightMagnify);
                bw.WriteByte(primaryDataRange1Struct.widthMagnify);
            }

            bw.WriteByte(primaryDataRange1Struct.direction);

            // dummy5 fills these two positions and one earlier position.
            bw.WriteByte(primaryDataRange1Struct.dummy5);

            bw.WriteByte(primaryDataRange1Struct.dummy5);

            // lineSpace is a signed byte, so negative line spacing survives the round trip.
            bw.WriteSByte(primaryDataRange1Struct.lineSpace);

            // The device block ends this range. Its length comes from WriteDeviceData, while
            // GetPrimaryData1RangeSize counts it as Marshal.SizeOf of the device struct.
            WriteDeviceData(ref bw, primaryDataRange1Struct.referenceDeviceobj);
        }

        /// <summary>
        /// Write PrimaryDataRange2 structure data into data file
        /// </summary>
        /// <param name="bw">BinaryWriterEx object</param>
        private void WritePrimaryDataRange2Struct(ref BinaryWriterEx bw)
        {
            // Eight bytes: the start text ID as a short and six one-byte settings, matching
            // GetPrimaryData2RangeSize.
            bw.WriteShort(primaryDataRange2Struct.startTextID);
            // 0 is one-line view and 1 is any other view type.
            bw.WriteByte(primaryDataRange2Struct.viewType);
            bw.WriteByte(primaryDataRange2Struct.registerOccured);
            bw.WriteByte(primaryDataRange2Struct.sort);
            bw.WriteByte(primaryDataRange2Struct.deviceSettingMethod);
            bw.WriteByte(primaryDataRange2Struct.messageSetting);
            bw.WriteByte(primaryDataRange2Struct.chkdispWithSameTextColor);
        }

        /// <summary>
        /// Writes one record per entry of lstAlarmChannelData: the enable mask, the NO/NC mask,
        /// four filler bytes, then the trigger device at the same index. triggerDeviceArray must
        /// therefore be at least as long as the channel list; SetChannelData and ReadChannelData
        /// build both lists together. A null channel list writes nothing.
        /// </summary>
        private void WriteChannelData(ref BinaryWriterEx bw)
        {
            if (lstAlarmChannelData != null)
            {
                for (int i = 0; i < lstAlarmChannelData.Count; i++)
                {
                    // Bit i of each mask belongs to channel i of the block, as laid out by
                    // SetChannelData.
                    bw.WriteShort(lstAlarmChannelData[i].enable);
                    bw.WriteShort(lstAlarmChannelData[i].noNc);
                    bw.WriteByte(lstAlarmChannelData[i].dummy1); bw.WriteByte(lstAlarmChannelData[i].dummy1);
                    bw.WriteByte(lstAlarmChannelData[i].dummy1); bw.WriteByte(lstAlarmChannelData[i].dummy1);
                    // Channel record i and trigger device i are paired by index. Reordering one
                    // list without the other would attach devices to the wrong block.
                    WriteDeviceData(ref bw, triggerDeviceArray[i]);
                }
            }
        }

        /// <summary>
        /// Read channel data from the data file
        /// </summary>
        /// <param name="br">BinaryReaderEx object</param>
        private void ReadChannelData(ref BinaryReaderEx br)
        {
            // The trigger list is replaced. Channel records are appended to the existing list,
            // which the reading constructor leaves empty.
            triggerDeviceArray = new List<WindLDR.Globals.DEVICE_STRUCT>();
            // The record count comes from messageBlockNo, so ReadPrimaryDataRange1Struct must run
            // first. With the alarm log as message source the count is zero and no records are
            // read.
            for (int i = 0; i < this.primaryDataRange1Struct.messageBlockNo; i++)
            {
                if (lstAlarmChannelData == null)
                {
                    lstAlarmChannelData = new List<ALARMLIST_CHANNEL_DATA_STRUCT>();
                }
                ALARMLIST_CHANNEL_DATA_STRUCT channelData = new ALARMLIST_CHANNEL_DATA_STRUCT();
                // The two masks come first, in the same order WriteChannelData emits them.
                channelData.enable = br.ReadShort();
                channelData.noNc = br.ReadShort();
                // All four filler bytes are read into dummy1 so the stream position matches the
                // writer's four filler bytes; only the last one is kept.
                channelData.dummy1 = br.ReadByte();
                channelData.dummy1 = br.ReadByte();
                channelData.dummy1 = br.ReadByte();
                channelData.dummy1 = br.ReadByte();
                lstAlarmChannelData.Add(channelData);
                // Each record ends with its trigger device, read through ReadDeviceData so its
                // length matches WriteDeviceData.
                WindLDR.Globals.DEVICE_STRUCT deviceStruct = ReadDeviceData(br);
                triggerDeviceArray.Add(deviceStruct);
            }
        }

        /// <summary>
        /// Write ActionData structure data into data file
        /// </summary>
        /// <param name="bw">BinaryWriterEx object</param>
        private void WriteActionDataRangeStruct(ref BinaryWriterEx bw)
        {
            // Four 32-bit values: the two offsets computed by SetActionRangeData, each followed by
            // a zero filler int, 16 bytes in all.
            bw.WriteInt(actionDataRangeStructure.displayDataPtr);
            bw.WriteInt(actionDataRangeStructure.dummy1);
            bw.WriteInt(actionDataRangeStructure.advancedDataPtr);
            bw.WriteInt(actionDataRangeStructure.dummy2);
        }

        /// <summary>
        /// Write Header structure data into data file
        /// </summary>
        /// <param name="bw">BinaryWriterEx object</param>
        private void WriteHeaderRangeStruct(ref BinaryWriterEx bw)
        {
            // The header is eight bytes: size and part ID as bytes, then part number, mode and
            // revision as shorts. The two strings written after it are counted inside headerSize.
            bw.WriteByte(headerRangeStructure.headerSize);
            bw.WriteByte(headerRangeStructure.partID);
            bw.WriteShort(headerRangeStructure.partNo);
            bw.WriteShort(headerRangeStructure.currentMode);
            bw.WriteShort(headerRangeStructure.revisionNo);
        }

        /// <summary>
        /// Read AlarmListDisplay object data from the data file
        /// </summary>
        /// <param name="br">BinaryReaderEx object</param>
        public override void Read(ref BinaryReaderEx br)
        {
            // Read consumes sections in exactly the order Write produced them. Several later steps
            // size their loops from counts read earlier: channel records and screen numbers from
            // messageBlockNo, layers from the display range. The order cannot be changed on one
            // side only.
            base.Read(ref br);
            ReadHeaderRangeStruct(ref br);
            // The strings follow the header and come before the action pointers, as in Write.
            m_sPartsName = br.ReadString();
            m_sComment = br.ReadString();
            ReadActionDataRangeStruct(ref br);
            ReadPrimaryDataRange1Struct(ref br);
            ReadPrimaryDataRange2Struct(ref br);
            ReadChannelData(ref br);
            // The display range has to be read before ReadLayerData, which loops over its two
            // layer counts.
            ReadDisplayDataRangeStruct(ref br);
            ReadLayerData(ref br);
            ReadAdvanceData(ref br);
        }

        /// <summary>
        /// Read Layer data from the data file
        /// </summary>
        /// <param name="br">BinaryReaderEx object</param>
        private void ReadLayerData(ref BinaryReaderEx br)
        {
            // Each layer entry is four bytes. Entries are appended to the base lists and do not
            // replace them.
            for (int offLayerCountTemp = 0; offLayerCountTemp < displayDataRangeStruct.offLibraryLayerNo; offLayerCountTemp++)
            {
                LayerDataCDC.LAYERDATA_STRUCT struct3 = new LayerDataCDC.LAYERDATA_STRUCT();
                struct3.m_byFgColor = br.ReadByte();
                struct3.m_byBgColor = br.ReadByte();
                struct3.m_byDummy = br.ReadByte();
                struct3.m_byPattern = br.ReadByte();
                // GetDisplayDataRange later reads these entries back by index, up to the stored
                // counts.
                m_arrOffLayerData.Add(struct3);
            }

            for (int onLayerCountTemp = 0; onLayerCountTemp < displayDataRangeStruct.onLibraryLayerNo; onLayerCountTemp++)
            {
                LayerDataCDC.LAYERDATA_STRUCT struct4 = new LayerDataCDC.LAYERDATA_STRUCT();
                struct4.m_byFgColor = br.ReadByte();
                struct4.m_byBgColor = br.ReadByte();
                struct4.m_byDummy = br.ReadByte();
                struct4.m_byPattern = br.ReadByte();
                m_arrOnLayerData.Add(struct4);
            }
        }

        /// <summary>
        /// Read display data range structure from the data file
        /// </summary>
        /// <param name="br">BinaryReaderEx object</param>
        private void ReadDisplayDataRangeStruct(ref BinaryReaderEx br)
        {
            // Mirrors WriteDisplayDataRangeStruct field for field. The layer counts read last here
            // drive ReadLayerData.
            displayDataRangeStruct.width = br.ReadShort();
            displayDataRangeStruct.height = br.ReadShort();
            displayDataRangeStruct.partsLibraryID = br.ReadShort();
            displayDataRangeStruct.dummy1Array[0] = br.ReadShort();
            displayDataRangeStruct.dummy1Array[1] = br.ReadShort();
            displayDataRangeStruct.offLibraryLayerNo = br.ReadByte();
            displayDataRangeStruct.onLibraryLayerNo = br.ReadByte();
        }

        /// <summary>
        /// Read PrimaryDataRange2 structure data from the data file
        /// </summary>
        /// <param name="br">BinaryReaderEx object</param>
        private void ReadPrimaryDataRange2Struct(ref BinaryReaderEx br)
        {
            // Mirrors WritePrimaryDataRange2Struct. messageSetting and chkdispWithSameTextColor
            // read here are also used later by GetPrimaryData1Range.
            primaryDataRange2Struct.startTextID = br.ReadShort();
            primaryDataRange2Struct.viewType = br.ReadByte();
            primaryDataRange2Struct.registerOccured = br.ReadByte();
            primaryDataRange2Struct.sort = br.ReadByte();
            primaryDataRange2Struct.deviceSettingMethod = br.ReadByte();
            primaryDataRange2Struct.messageSetting = br.ReadByte();
            primaryDataRange2Struct.chkdispWithSameTextColor = br.ReadByte();
        }

        /// <summary>
        /// Read PrimaryDataRange1 structure data from the data file
        /// </summary>
        /// <param name="br">BinaryReaderEx object</param>
        private void ReadPrimaryDataRange1Struct(ref BinaryReaderEx br)
        {
            // Reads the fields in the writer's order. The filler bytes are kept so that a later
            // Write reproduces them.
            primaryDataRange1Struct.dummy1 = br.ReadByte();
            primaryDataRange1Struct.dummy2 = br.ReadByte();
            primaryDataRange1Struct.dummy3 = br.ReadByte();
            primaryDataRange1Struct.layerFlg = br.ReadByte();
            primaryDataRange1Struct.complexID = br.ReadShort();
            primaryDataRange1Struct.lineHeightOfList = br.ReadShort();
            // messageBlockNo sets the number of channel records and, times 16, the number of
            // screen numbers read later.
            primaryDataRange1Struct.messageBlockNo = br.ReadByte();
            primaryDataRange1Struct.option = br.ReadByte();
            primaryDataRange1Struct.plateColor1 = br.ReadByte();
            primaryDataRange1Struct.lineColor2 = br.ReadByte();
            primaryDataRange1Struct.point1X = br.ReadShort();
            primaryDataRange1Struct.point1Y = br.ReadShort();
            primaryDataRange1Struct.point2X = br.ReadShort();
            primaryDataRange1Struct.point2Y = br.ReadShort();
            primaryDataRange1Struct.displayPointX = br.ReadShort();
            primaryDataRange1Struct.displayPointY = br.ReadShort();
            primaryDataRange1Struct.dispWithSameTextColor = br.ReadByte();
            primaryDataRange1Struct.plateColor2 = br.ReadByte();
            primaryDataRange1Struct.dummy5 = br.ReadByte();
            primaryDataRange1Struct.sizeByte = br.ReadByte();
            primaryDataRange1Struct.dummyFont = br.ReadByte();
            primaryDataRange1Struct.styleByte = br.ReadByte();

            // The font byte was read just above, so this branch picks the same form the writer
            // chose: one short font size for outline fonts, otherwise two magnification bytes.
            if (CDC.Helper.IsOutLineFont(primaryDataRange1Struct.dummyFont))
            {
                // For outline fonts the magnification fields keep their previous values, since
                // nothing is read into them.
                m_byOTFontSize = br.ReadShort();
            }
            else
            {
                primaryDataRange1Struct.heightMagnify = br.ReadByte();
                primaryDataRange1Struct.widthMagnify = br.ReadByte();
            }

            primaryDataRange1Struct.direction = br.ReadByte();
            // Two filler bytes. Both land in dummy5 and replace the filler value read earlier.
            primaryDataRange1Struct.dummy5 = br.ReadByte();
            primaryDataRange1Struct.dummy5 = br.ReadByte();

            // Read as a signed byte to match WriteSByte.
            primaryDataRange1Struct.lineSpace = br.ReadSByte();
            // The reference device ends the range, as in the writer.
            primaryDataRange1Struct.referenceDeviceobj = ReadDeviceData(br);
        }

        /// <summary>
        /// Read ActionData structure data from the data file
        /// </summary>
        /// <param name="br">BinaryReaderEx object</param>
        private void ReadActionDataRangeStruct(ref BinaryReaderEx br)
        {
            // Both offsets are read back as stored; nothing on the read path recomputes or checks
            // them.
            actionDataRangeStructure.displayDataPtr = br.ReadInt32();
            actionDataRangeStructure.dummy1 = br.ReadInt32();
            actionDataRangeStructure.advancedDataPtr = br.ReadInt32();
            actionDataRangeStructure.dummy2 = br.ReadInt32();
        }

        /// <summary>
        /// Read Header structure data from the data file
        /// </summary>
        /// <param name="br">BinaryReaderEx object</param>
        private void ReadHeaderRangeStruct(ref BinaryReaderEx br)
        {
            // Eight bytes mirroring WriteHeaderRangeStruct. The partNo read here is what
            // SetPartsLinkData copies into the second link entry.
            headerRangeStructure.headerSize = br.ReadByte();
            headerRangeStructure.partID = br.ReadByte();
            headerRangeStructure.partNo = br.ReadShort();
            headerRangeStructure.currentMode = br.ReadShort();
            headerRangeStructure.revisionNo = br.ReadShort();
        }

        /// <summary>
        /// Take AlarmListDisplay Object data as parameter and set local variables to this data
        /// </summary>
        /// <param name="component">IComponent object</param>
        private void SetData(IComponent component)
        {
            // Both 'as' casts view the same partDataCDC. If the component is not a
            // PartObjectComponent, or its CDC is not of these types, the result is null and the
            // later steps fail.
            AlarmListDisplayCDC alarmLogDisplayCDC = (component as PartObjectComponent).partDataCDC as AlarmListDisplayCDC;

            PartDataCDC partLabelCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;
            // The base part data is filled first, before SetPrimaryDataRange1StructData converts
            // and rewrites the CDC's start and end points.
            SetData(ref partLabelCDC);
            // Order matters from here on. The header fixes headerSize. The primary range sets
            // messageBlockNo and converts the CDC's points, and the display range then uses the
            // converted points. SetActionRangeData needs headerSize, messageBlockNo and the layer
            // counts, and SetChannelData loops over messageBlockNo.
            SetHeaderRangeStruct(alarmLogDisplayCDC);
            SetPrimaryDataRange1StructData(alarmLogDisplayCDC, partLabelCDC);
            // Set after the primary range fill. 1 means front layer, and GetData maps it back to
            // the layer order.
            primaryDataRange1Struct.layerFlg = (byte)(component.LayerOrder == LayerOrderFrontBack.FRONT_LAYER ? 1 : 0);
            SetPrimaryDataRange2StructData(alarmLogDisplayCDC);
            // Security groups are stored as unsigned shorts. On the read side GetData decodes them
            // with 65535 as the second argument instead of 0.
            advanceDataRangeStruct.passwordDisplay = (ushort)WindOINV3.CDC.Helper.GetSecurityGroup(alarmLogDisplayCDC.DisplaySecurity, 0);
            advanceDataRangeStruct.passwordInput = (ushort)WindOINV3.CDC.Helper.GetSecurityGroup(alarmLogDisplayCDC.InputSecurity, 0);
            SetDisplayDataRange(alarmLogDisplayCDC);
            SetActionRangeData();
            SetAdvanceData(alarmLogDisplayCDC);
            // Must follow SetPrimaryDataRange1StructData, because the number of channel records
            // and trigger devices built equals messageBlockNo.
            SetChannelData(alarmLogDisplayCDC);
            // Runs last, so that part library devices saved in KeepDeviceData replace the devices
            // just taken from the CDC.
            SetBackupDeviceDataForPartLibrary(partLabelCDC);
        }

        /// <summary>
        /// Set PrimaryDataRange2Struct data
        /// </summary>
        /// <param name="AlarmListDisplayCDC">AlarmListDisplayCDC object</param>
        private void SetPrimaryDataRange2StructData(AlarmListDisplayCDC AlarmListDisplayCDC)
        {
            primaryDataRange2Struct.startTextID = AlarmListDisplayCDC.StartTextID;

            // Any view type other than E_ONE_LINE is stored as 1; GetPrimaryData2Range maps 1 back
            // to E_LIST.
            primaryDataRange2Struct.viewType = (byte)(AlarmListDisplayCDC.ViewType != eViewType.E_ONE_LINE ? 1 : 0);
            // These flags are stored as 1 or 0 and decoded again by GetPrimaryData2Range,
            // GetPrimaryData1Range or GetAdvanceData.
            primaryDataRange2Struct.registerOccured = (byte)(AlarmListDisplayCDC.RegisterNo == eCheckState.E_CHECKED ? 1 : 0);
            // Sort codes are 1 ascending, 2 descending by build order and 3 descending by recovery
            // order. Any other order stays 0, which GetPrimaryData2Range reads back as CONAPPTIME.
            primaryDataRange2Struct.sort = (byte)(0);

            if (AlarmListDisplayCDC.SortType == eSortOrder.E_SORT_ASCENDING)
            {
                primaryDataRange2Struct.sort = (byte)1;
            }
            else if (AlarmListDisplayCDC.SortType == eSortOrder.DESCENDING_BUILDORDER)
            {
                primaryDataRange2Struct.sort = (byte)2;
            }
            else if (AlarmListDisplayCDC.SortType == eSortOrder.DESCENDING_RECOVERYORDER)
            {
                primaryDataRange2Struct.sort = (byte)3;
            }

            // Any method other than DIRECT is stored as 1 and read back as INDIRECT.
            primaryDataRange2Struct.deviceSettingMethod = (byte)(AlarmListDisplayCDC.DeviceSettingMethod != eSettingMethod.DIRECT ? 1 : 0);
            // Any setting other than E_USE_ALARM_LOG is stored as 1, which GetPrimaryData1Range
            // reads back as E_NEW_MESSAGE_LIST.
            primaryDataRange2Struct.messageSetting = (byte)(AlarmListDisplayCDC.MessageSetting != eMessageSetting.E_USE_ALARM_LOG ? 1 : 0);
            // This flag decides on read whether dispWithSameTextColor is applied as the text
            // color.
            primaryDataRange2Struct.chkdispWithSameTextColor = (byte)(AlarmListDisplayCDC.DispWithSameTextColor == eCheckState.E_CHECKED ? 1 : 0);
        }


        /// <summary>
        /// Fills the primary range from the editor model: image, font, message block count, option
        /// bits and colors. It then converts the CDC's start and end points in place, takes the
        /// action box rectangle and trims its bottom to a whole number of list lines. The
        /// conversion changes the CDC that SetData passes in under both parameter types, and
        /// SetDisplayDataRange, which runs later, computes width and height from the converted
        /// points.
        /// </summary>
        private void SetPrimaryDataRange1StructData(AlarmListDisplayCDC AlarmListDisplayCDC,
            PartDataCDC partDataCDC)
        {

            // Only the OFF image ID is stored; GetPrimaryData1Range restores it into both the ON
            // and OFF image IDs.
            primaryDataRange1Struct.complexID = (short)AlarmListDisplayCDC.OFFImageID;

            primaryDataRange1Struct.lineHeightOfList = AlarmListDisplayCDC.LineHeightOfList;

            primaryDataRange1Struct.dummyFont = AlarmListDisplayCDC.FontType;

            // Outline fonts keep their size in m_byOTFontSize and leave the magnification bytes at
            // their defaults. Other fonts store the two magnification bytes instead.
            if (CDC.Helper.IsOutLineFont(AlarmListDisplayCDC.FontType))
            {
                m_byOTFontSize = (short)AlarmListDisplayCDC.OutlineFontSize;
            }
            else
            {
                primaryDataRange1Struct.heightMagnify =
                    GetMagnification(AlarmListDisplayCDC.HeightMagnification);
                primaryDataRange1Struct.widthMagnify =
                    GetMagnification(AlarmListDisplayCDC.WidthMagnification);
            }

            // With the alarm log as message source no blocks are stored. No channel records or
            // trigger devices are then written, and no screen numbers are read back for this part.
            if (AlarmListDisplayCDC.MessageSetting == eMessageSetting.E_USE_ALARM_LOG)
            {
                primaryDataRange1Struct.messageBlockNo = (byte)0;
            }
            else
            {
                primaryDataRange1Struct.messageBlockNo = (byte)AlarmListDisplayCDC.MessageBlockNo;
            }

            // Option is cleared first and rebuilt: bit 0 is set when line color is checked, bit 1
            // when line height is manual.
            primaryDataRange1Struct.option = (byte)0;

            if (AlarmListDisplayCDC.LineColor == eCheckState.E_CHECKED)
            {
                BitOperations.SetBitAtPosition(ref primaryDataRange1Struct.option, 0,
                    (AlarmListDisplayCDC.LineColor == eCheckState.E_CHECKED));
            }

            // Bit 1 is written on every call, so the auto setting clears it.
            BitOperations.SetBitAtPosition(ref primaryDataRange1Struct.option, 1,
                    (AlarmListDisplayCDC.AdjustHeightManually == eLineHeight.MANUAL));

            // Colors are converted from RGB to the one-byte OI color value;
            // QueryRGBFromByteColorVal reverses this on read.
            byte byPlateColorValue = 0;
            byPlateColorValue =
                ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(AlarmListDisplayCDC.PlateColor);
            primaryDataRange1Struct.plateColor1 = byPlateColorValue;

            if (AlarmListDisplayCDC.LineColor == eCheckState.E_CHECKED)
            {
                // The line color uses the same conversion as the plate color.
                byPlateColorValue =
                    ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(AlarmListDisplayCDC.ClrlineColor);

                primaryDataRange1Struct.lineColor2 = byPlateColorValue;

            }
            else
            {
                // Without the line color option the line color byte is 0.
                primaryDataRange1Struct.lineColor2 = 0;

            }

            // The text color byte is filled only when the option is checked; otherwise it keeps
            // its earlier value. On read it is applied only when the range 2 flag is 1.
            if (AlarmListDisplayCDC.DispWithSameTextColor == eCheckState.E_CHECKED)
            {
                byPlateColorValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(AlarmListDisplayCDC.ClrTextColor);
                primaryDataRange1Struct.dispWithSameTextColor = byPlateColorValue;
            }


            // The start and end points are converted one at a time through the same Point and
            // written back into the CDC, so after this call the CDC holds converted coordinates.
            Point pt = new Point();
            pt.X = partDataCDC.ptStart.X;
            pt.Y = partDataCDC.ptStart.Y;
            SerializationManager.Default.GetConvertedCoordinates(ref pt);
            partDataCDC.ptStart = pt;
            pt.X = partDataCDC.ptEnd.X;
            pt.Y = partDataCDC.ptEnd.Y;
            SerializationManager.Default.GetConvertedCoordinates(ref pt);
            partDataCDC.ptEnd = pt;

            // The action box rectangle gives the list area: point1 is its top left, point2 its
            // right and bottom before the bottom is trimmed below.
            Rectangle recSize = new Rectangle();
            RepresentationManager.Default.OnGetFlangeActBoxRectForComposite(AlarmListDisplayCDC, ref recSize);
            primaryDataRange1Struct.point1X = (short)recSize.X;
            primaryDataRange1Struct.point1Y = (short)recSize.Y;
            primaryDataRange1Struct.point2X = (short)recSize.Right;
            primaryDataRange1Struct.point2Y = (short)recSize.Bottom;

            // Each list line takes lineHeightOfList plus 2 pixels, with 1 pixel between lines. For
            // example, lineHeightOfList 20 and a rectangle 100 high give 100 / 23 = 4 lines, and
            // point2Y becomes 4*22 + 3 + point1Y - 1 = point1Y + 90. A rectangle shorter than 23
            // pixels still gets one line.
            int nChoiceLineHeightOfList = primaryDataRange1Struct.lineHeightOfList + 2;
            int nChoiceNumbers =
                (int)(recSize.Height /
                      (nChoiceLineHeightOfList + 1));
            {
                nChoiceNumbers = (nChoiceNumbers == 0) ? 1 : nChoiceNumbers;
            }
            // The bottom is recomputed from point1Y, so the rectangle's own bottom only matters
            // through its height.
            primaryDataRange1Struct.point2Y = (short)((nChoiceNumbers * nChoiceLineHeightOfList + nChoiceNumbers - 1) + ((int)primaryDataRange1Struct.point1Y - 1));

            // The text origin sits one pixel inside the rectangle's top left.
            primaryDataRange1Struct.displayPointX =
                (short)(recSize.X +  1);
            primaryDataRange1Struct.displayPointY =
                (short)(recSize.Y + 1);

            // The font style comes from the base text style of the CDC.
            primaryDataRange1Struct.styleByte = GetFontStyle(partDataCDC.TextStyle);

            // Direction bit 1 holds the scroll option and bit 2 the start scroll option; the other
            // bits keep their previous values.
            BitOperations.SetBitAtPosition(ref primaryDataRange1Struct.direction, 1,
                            partDataCDC.Scroll == eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref primaryDataRange1Struct.direction, 2,
                 partDataCDC.StartScroll == eCheckState.E_CHECKED);
            // Converts the destination device into the reference device struct that
            // WritePrimaryDataRange1Struct emits at the end of this range.
            SerializationManager.Default.GetDeviceInfo(AlarmListDisplayCDC.DestinationDevice, ref primaryDataRange1Struct.referenceDeviceobj);
            // plateColor2 holds the same converted plate color as plateColor1.
            byPlateColorValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(AlarmListDisplayCDC.PlateColor);
            primaryDataRange1Struct.plateColor2 = byPlateColorValue;
            primaryDataRange1Struct.styleByte = GetFontStyle(partDataCDC.TextStyle);
            // Cast to a signed byte; spacing outside -128 to 127 wraps.
            primaryDataRange1Struct.lineSpace = (sbyte)partDataCDC.LineSpacing;

        }

        /// <summary>
        /// Set values for action range structure
        /// </summary>
        private void SetActionRangeData()
        {
            // displayDataPtr is the offset of the display range, counted from the start of the
            // header. It adds headerSize (header plus aligned strings), the 16-byte action range,
            // both primary ranges and 16 bytes per message block. For example, headerSize 16 and
            // two blocks give 16 + 16 + primary1 size + 8 + 32. The value is only right after
            // SetHeaderRangeStruct, SetPrimaryDataRange1StructData and SetDisplayDataRange have
            // run.
            actionDataRangeStructure.displayDataPtr =
                headerRangeStructure.headerSize +
                Marshal.SizeOf(actionDataRangeStructure) +
                GetPrimaryData1RangeSize() +
                GetPrimaryData2RangeSize() +
                (16 * primaryDataRange1Struct.messageBlockNo);

            LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
            // advancedDataPtr lies past the 12-byte display range and every off and on layer
            // entry, with each entry sized by Marshal.SizeOf of the layer struct.
            actionDataRangeStructure.advancedDataPtr =
                actionDataRangeStructure.displayDataPtr
                + GetDisplayDataRangeStructSize() +
                Marshal.SizeOf(layerDataStruct) * displayDataRangeStruct.offLibraryLayerNo +
                Marshal.SizeOf(layerDataStruct) * displayDataRangeStruct.onLibraryLayerNo;
        }

        /// <summary>
        /// Set values for advance data
        /// </summary>
        /// <param name="alarmLogDisplayCDC">AlarmListDisplayCDC object</param>
        private void SetAdvanceData(AlarmListDisplayCDC alarmLogDisplayCDC)
        {
            // The time stamp format is always stored as 0.
            advanceDataRangeStruct.dateType = 0;
            // CORDINATE is stored as 1, WINDOW as 2 and anything else as 0; GetAdvanceData maps 0
            // back to FULL.
            advanceDataRangeStruct.refScreenType = (byte)(alarmLogDisplayCDC.RefScreenType == eRefScreenType.CORDINATE ? 1
                : (alarmLogDisplayCDC.RefScreenType == eRefScreenType.WINDOW ? 2 : 0));
            // Any screen number method other than DIRECT is stored as 1.
            advanceDataRangeStruct.screenNoSettingMethod = (byte)(alarmLogDisplayCDC.ScreenNoSettingMethod != eSettingMethod.DIRECT ? 1 : 0);
            // A list view always stores speed 3, whatever the editor holds.
            if (alarmLogDisplayCDC.ViewType == eViewType.E_LIST)
            {
                advanceDataRangeStruct.scrollSpeed = (byte)3;
            }
            else
            {
                // Outside list view the editor's scroll speed is kept, cast to a byte.
                advanceDataRangeStruct.scrollSpeed = (byte)alarmLogDisplayCDC.ScrollSpeed;
            }


            // Screen numbers are copied in list order. When the list is null, screenNoArray keeps
            // its current value; for a part built by the component constructor that value is null,
            // so no screen numbers are written.
            if (alarmLogDisplayCDC.ScreenNoSettingMethodInfoStruct != null)
            {
                screenNoArray = new short[alarmLogDisplayCDC.ScreenNoSettingMethodInfoStruct.Count];
                for (int i = 0; i < alarmLogDisplayCDC.ScreenNoSettingMethodInfoStruct.Count; i++)
                {
                    // Each screen number is cast to a short, so values above 32767 wrap.
                    screenNoArray[i] = (short)alarmLogDisplayCDC.ScreenNoSettingMethodInfoStruct[i].screenNo;
                }
            }

            // Coordinates are kept only for a window reference screen and stored as zero for every
            // other type.
            if (alarmLogDisplayCDC.RefScreenType == eRefScreenType.WINDOW)
            {
                advanceDataRangeStruct.cordinateX = (short)alarmLogDisplayCDC.CordinateX;
                advanceDataRangeStruct.cordinateY = (short)alarmLogDisplayCDC.CordinateY;
            }
            else
            {
                advanceDataRangeStruct.cordinateX = 0;
                advanceDataRangeStruct.cordinateY = 0;
            }
        }



        /// <summary>
        /// write the advanceDataRange structrue
        /// </summary>
        /// <param name="bw"></param>
        private void WriteAdvanceData(ref BinaryWriterEx bw)
        {
            // The fixed part is 16 bytes, matching GetAdvanceDataSize, followed by one short per
            // screen number.
            bw.WriteByte(advanceDataRangeStruct.dateType);

            bw.WriteByte(advanceDataRangeStruct.refScreenType);

            bw.WriteByte(advanceDataRangeStruct.screenNoSettingMethod);

            bw.WriteByte(advanceDataRangeStruct.dummy1);

            // Both security groups are written as unsigned shorts, display first and then input.
            bw.WriteUShort(advanceDataRangeStruct.passwordDisplay);

            bw.WriteUShort(advanceDataRangeStruct.passwordInput);

            bw.WriteByte(advanceDataRangeStruct.scrollSpeed);
            bw.WriteByte(advanceDataRangeStruct.waitOfScroll);


            bw.WriteByte(advanceDataRangeStruct.dummy1Array[0]);

            bw.WriteByte(advanceDataRangeStruct.dummy1Array[1]);

            bw.WriteShort(advanceDataRangeStruct.cordinateX);

            bw.WriteShort(advanceDataRangeStruct.cordinateY);

            if (screenNoArray != null)
            {
                // Each screen number takes two bytes; a null array adds nothing.
                for (int i = 0; i < screenNoArray.Count(); i++)
                {
                    bw.WriteShort(screenNoArray[i]);
                }

            }
        }

        /// <summary>
        /// Get the size of advance data
        /// </summary>
        /// <returns>size in bytes</returns>
        private int GetAdvanceDataSize()
        {
            // The fixed fields sum to 16 bytes: four single bytes (the literal 1 stands for
            // dummy1), two ushorts, four more bytes and two shorts.
            int size = 0;
            size = Marshal.SizeOf(advanceDataRangeStruct.dateType) +
               Marshal.SizeOf(advanceDataRangeStruct.refScreenType) + Marshal.SizeOf(advanceDataRangeStruct.screenNoSettingMethod) + 1 +
                Marshal.SizeOf(advanceDataRangeStruct.passwordDisplay) + Marshal.SizeOf(advanceDataRangeStruct.passwordInput) +
                Marshal.SizeOf(advanceDataRangeStruct.scrollSpeed) + Marshal.SizeOf(advanceDataRangeStruct.waitOfScroll) + Marshal.SizeOf(advanceDataRangeStruct.dummy1Array[0])
                + Marshal.SizeOf(advanceDataRangeStruct.dummy1Array[1]) + Marshal.SizeOf(advanceDataRangeStruct.cordinateX) + Marshal.SizeOf(advanceDataRangeStruct.cordinateY);

            if (screenNoArray != null)
            {
                // Each screen number adds two bytes, so three screen numbers give 16 + 6 = 22.
                size += 2 * screenNoArray.Count();

            }
            return size;
        }

        /// <summary>
        /// Read the advance data
        /// </summary>
        /// <param name="br"> Object of binary read</param>
        private void ReadAdvanceData(ref BinaryReaderEx br)
        {
            // Mirrors WriteAdvanceData for the 16 fixed bytes.
            advanceDataRangeStruct.dateType = br.ReadByte();
            advanceDataRangeStruct.refScreenType = br.ReadByte();
            advanceDataRangeStruct.screenNoSettingMethod = br.ReadByte();
            advanceDataRangeStruct.dummy1 = br.ReadByte();
            advanceDataRangeStruct.passwordDisplay = br.ReadUShort();
            advanceDataRangeStruct.passwordInput = br.ReadUShort();
            advanceDataRangeStruct.scrollSpeed = br.ReadByte();
            advanceDataRangeStruct.waitOfScroll = br.ReadByte();
            advanceDataRangeStruct.dummy1Array[0] = br.ReadByte();
            advanceDataRangeStruct.dummy1Array[1] = br.ReadByte();
            advanceDataRangeStruct.cordinateX = br.ReadShort();
            advanceDataRangeStruct.cordinateY = br.ReadShort();
            // The screen number count comes from messageBlockNo times 16, not from a stored count.
            // Two blocks read 32 shorts (64 bytes); zero blocks give an empty array.
            screenNoArray = new short[primaryDataRange1Struct.messageBlockNo * 16];

            for (int i = 0; i < (primaryDataRange1Struct.messageBlockNo * 16); i++)
            {
                // This is the last read of the part, so it decides where the stream stands for
                // whatever is read next.
                screenNoArray[i] = br.ReadShort();

            }

        }

        /// <summary>
        /// Set the channel data struct
        /// </summary>
        private void SetChannelData(AlarmListDisplayCDC alarmListDisplayCDC)
        {
            // Builds one channel record and one trigger device per message block.
            // AlarmBlockSetting must therefore hold at least messageBlockNo blocks, each with at
            // least 16 channels. Both lists are recreated, which keeps them the same length for
            // WriteChannelData.
            lstAlarmChannelData = new List<ALARMLIST_CHANNEL_DATA_STRUCT>();
            triggerDeviceArray = new List<WindLDR.Globals.DEVICE_STRUCT>();
            short enable = 0;
            short noNC = 0;
            // messageBlockNo has already been set by SetPrimaryDataRange1StructData and is zero
            // when the alarm log is the message source.
            for (int i = 0; i < this.primaryDataRange1Struct.messageBlockNo; i++)
            {
                enable = 0;
                noNC = 0;
                List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> lstAlarmLogChannelData = alarmListDisplayCDC.AlarmBlockSetting[i].objAlarmChannelList;
                {
                    // Channel j maps to bit j of both masks. For example, if only channels 0 and 2
                    // carry the enable text, enable becomes binary 101, which is 5.
                    for (int j = 0; j < 16; j++)
                    {
                        // Compares against the field through this, because the local enable mask
                        // hides it.
                        BitOperations.SetBitAtPosition(ref enable, (j), lstAlarmLogChannelData[j].alarmFunction == this.enable);
                        // A channel's NO/NC bit is set for any text other than NOON.
                        BitOperations.SetBitAtPosition(ref noNC, (j), lstAlarmLogChannelData[j].nonc != NOON);
                    }

                }
                // The filler fields are zeroed; only the two masks and four copies of dummy1 reach
                // the file.
                ALARMLIST_CHANNEL_DATA_STRUCT alarmlistData1 = new ALARMLIST_CHANNEL_DATA_STRUCT();
                alarmlistData1.dummy1 = 0;
                alarmlistData1.dummy2Array = new byte[3];
                alarmlistData1.enable = enable;
                alarmlistData1.noNc = noNC;
                lstAlarmChannelData.Add(alarmlistData1);
                WindLDR.Globals.DEVICE_STRUCT deviceStruct = new WindLDR.Globals.DEVICE_STRUCT();
                // The trigger device is converted at the same index as its channel record.
                SerializationManager.Default.GetDeviceInfo(alarmListDisplayCDC.AlarmBlockSetting[i].triggerDevice, ref deviceStruct);
                triggerDeviceArray.Add(deviceStruct);

            }
        }

        /// <summary>
        /// Rebuilds the editor's alarm block settings after a read, one per message block, and
        /// appends them to the CDC's AlarmBlockSetting list. Each block gets its 16 channel entries
        /// from GetChannelList, its 1-based row number, the trigger device converted to a stored
        /// address string, and the number of enabled channels. It indexes triggerDeviceArray by
        /// block, so ReadChannelData must have filled it.
        /// </summary>
        private void GetChannelData(ref AlarmListDisplayCDC alarmListDisplayCDC)
        {
            for (int i = 0; i < this.primaryDataRange1Struct.messageBlockNo; i++)
            {

                int RegCount = 0;
                List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> lstAlarmLogChannelData =
                 GetChannelList(i + 1, ref RegCount);

                // RegCount has just been set by GetChannelList to the number of enabled channels
                // in this block.
                alarmListDisplayCDC.AlarmBlockSetting.Add(new AlarmListDisplayCDC.ALARMBLOCKSETTINGS(lstAlarmLogChannelData,
                    i + 1, SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(triggerDeviceArray[i], "WORD_R_RW"), RegCount));



            }
        }

        /// <summary>
        /// Create alarm channel list(temporary structure) for class
        /// </summary>
        /// <param name="RowNo">Row No</param>
        /// <param name="RegNoCount">Number of enabled channels</param>
        /// <returns>return alarm channel list(temporary structure)</returns>
        private List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> GetChannelList(int RowNo, ref int RegNoCount)
        {
            // RowNo is 1-based and picks record RowNo - 1. Each of the 16 channels gets a
            // row-channel label, enable or disable text and NO/NC text from its bits, and a text
            // ID counted on from startTextID.
            List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> channelData = new List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>();
            if (lstAlarmChannelData != null)
            {
                RegNoCount = 0;
                // RegNoCount is reset only when the channel list exists; otherwise the returned
                // list is empty and RegNoCount keeps the caller's value.
                short alarmFunction = lstAlarmChannelData[RowNo-1].enable;
                short nonC = lstAlarmChannelData[RowNo - 1].noNc;
                for (int i = 0; i < 16; i++)
                {
                    // Row 2, channel 3 gives the label "2-3".
                    string script = RowNo.ToString() + "-" + i.ToString();
                    // A set enable bit gives the enable label and a clear bit the disable label.
                    string functionType = BitOperations.GetBitAtPosition(alarmFunction, i) == true ? enable : disable;
                    string nonCType = BitOperations.GetBitAtPosition(nonC, i) == true ? strNC : NOON;
                    // Text IDs run 16 per row: with startTextID 1, row 2 channel 3 gets 1 + 16 + 3
                    // = 20.
                    int startTexId = this.primaryDataRange2Struct.startTextID + ((RowNo - 1) * 16) + i;
                    if (BitOperations.GetBitAtPosition(alarmFunction, i) == true)
                    {
                        RegNoCount++;
                    }
                    // The fourth argument is always an empty string here.
                    channelData.Add(new AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT(script, functionType, startTexId, string.Empty, nonCType));

                }
            }


            return channelData;
        }

        /// <summary>
        /// Set the display data range and layer data
        /// </summary>
        private void SetDisplayDataRange(AlarmListDisplayCDC AlarmListDisplayCDC)
        {
            // Width and height are inclusive pixel counts of the CDC's converted points, so X
            // values 10 and 209 give a width of 200. GetDisplayDataRange reverses this with end =
            // start + size - 1.
            displayDataRangeStruct.width = (short)((Math.Abs(AlarmListDisplayCDC.ptEnd.X - AlarmListDisplayCDC.ptStart.X) + 1));
            displayDataRangeStruct.height = (short)((Math.Abs(AlarmListDisplayCDC.ptEnd.Y - AlarmListDisplayCDC.ptStart.Y) + 1));
            LayerDataCDC layerDataCDC = new LayerDataCDC();
            // The representation manager supplies the parts library ID, the two layer counts and
            // the layer colors for this part.
            RepresentationManager.Default.OnGetFlangeLayerdata(AlarmListDisplayCDC, ref layerDataCDC);
            // On read, GetData compares this ID with the one the representation manager reports to
            // decide on an alternate flange.
            displayDataRangeStruct.partsLibraryID = layerDataCDC.m_nPartLibraryID;
            displayDataRangeStruct.offLibraryLayerNo = layerDataCDC.m_byOffLibraryNo;
            displayDataRangeStruct.onLibraryLayerNo = layerDataCDC.m_byOnLibraryNo;

            // Layer entries are appended to the base lists; WriteLayerData later writes as many as
            // the counts stored just above.
            for (int i = 0; i < layerDataCDC.m_byOffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerData = layerDataCDC.m_OffLayerDataArray[i];
                m_arrOffLayerData.Add(layerData);
            }
            for (int i = 0; i < layerDataCDC.m_byOnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerData = layerDataCDC.m_OnLayerDataArray[i];
                m_arrOnLayerData.Add(layerData);
            }

        }

        /// <summary>
        /// Set Header Range Structure
        /// </summary>
        /// <param name="AlarmListDisplayCDC">AlarmListDisplayCDC object</param>
        private void SetHeaderRangeStruct(AlarmListDisplayCDC AlarmListDisplayCDC)
        {
            // Pre-increments the shared serial counter, so each part takes the next number and
            // construction order fixes the part numbers.
            headerRangeStructure.partNo = (short)++ScreenCountManager.AlarmListDisplaySerialNo;
            m_sComment = AlarmListDisplayCDC.Comment;
            // headerSize counts the 8-byte header plus the aligned lengths of both strings. The
            // sum is cast to byte, so a total above 255 wraps. SetActionRangeData starts its
            // offsets from this value.
            headerRangeStructure.headerSize = (byte)(Marshal.SizeOf(headerRangeStructure) + Helper.Get4nAlignedTextLength(m_sPartsName) + Helper.Get4nAlignedTextLength(m_sComment));
            headerRangeStructure.currentMode = GetCurrentMode(AlarmListDisplayCDC.CurrentMode);
        }

        /// <summary>
        /// Take the OI data as the parameter and return the data entry of the AlarmListDisplay Composite
        /// </summary>
        /// <param name="screenCountManager">ScreenCountManager object</param>
        /// <returns>AlarmListDisplay Component</returns>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            // Rebuilds an editor component from the structs filled by Read. Each call takes the
            // next AlarmListDisplayCounter value as the entity ID, so building the same object
            // twice gives two IDs.
            ScreenCountManager = screenCountManager;
            EntityId = ++screenCountManager.AlarmListDisplayCounter;
            AlarmListDisplayComponent alarmlogDispDataCDCComponent = new AlarmListDisplayComponent(EntityId, "ALARMLISTDISPLAY");

            // Layer flag 1 is the front layer; every other value gives the back layer.
            alarmlogDispDataCDCComponent.LayerOrder = primaryDataRange1Struct.layerFlg == 1 ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER;
            alarmlogDispDataCDCComponent.EntityID = EntityId;
            alarmlogDispDataCDCComponent.ComponentType = "ALARMLISTDISPLAY";


            // All three variables refer to the new component's partDataCDC, seen as different
            // types.
            PartLabelCDC partLabelCDC = alarmlogDispDataCDCComponent.partDataCDC as PartLabelCDC;
            PartDataCDC partDataCDC = alarmlogDispDataCDCComponent.partDataCDC;
            AlarmListDisplayCDC alarmLogDisplayCDC = alarmlogDispDataCDCComponent.partDataCDC as AlarmListDisplayCDC;


            // Part library devices are copied out to KeepDeviceData before the base data is
            // filled.
            GetBackupDeviceDataForPartLibrary(partDataCDC);
            GetData(ref partDataCDC);
            // Fixes the image and entity type on every rebuilt CDC; neither is taken from the
            // file.
            alarmLogDisplayCDC.ImageType = eImageType.Flange;
            alarmLogDisplayCDC.EntityType = eEntityType.E_ALARMLISTDISPLAY;
            alarmLogDisplayCDC.Comment = m_sComment;
            partDataCDC.CurrentMode = GetCurrentMode(headerRangeStructure.currentMode);


            // Range 2 is decoded before range 1. GetPrimaryData1Range reads messageSetting and the
            // text color flag from range 2 itself, so it does not depend on this call.
            GetPrimaryData2Range(ref alarmLogDisplayCDC);
            LayerDataCDC layerDataCDC = new LayerDataCDC();
            GetPrimaryData1Range(ref alarmLogDisplayCDC);
            // The layer data the representation manager reports for this CDC is compared with the
            // stored library ID. A different ID marks the part as using an alternate flange with
            // the stored ID.
            RepresentationManager.Default.OnGetFlangeLayerdata(partLabelCDC, ref layerDataCDC);
            if (layerDataCDC.m_nPartLibraryID != displayDataRangeStruct.partsLibraryID)
            {
                alarmLogDisplayCDC.UseAlternateFlange = true;
                alarmLogDisplayCDC.AlternateFlangeID = displayDataRangeStruct.partsLibraryID;
            }

            // Restates values already set by GetPrimaryData1Range, taken from the same struct
            // fields.
            alarmLogDisplayCDC.LineHeightOfList = primaryDataRange1Struct.lineHeightOfList;

            alarmLogDisplayCDC.FontType = primaryDataRange1Struct.dummyFont;

            // The plate color byte is turned back into RGB.
            alarmLogDisplayCDC.PlateColor =
                         ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRange1Struct.plateColor1);
            alarmLogDisplayCDC.HeightMagnification = GetMagnification(primaryDataRange1Struct.heightMagnify);
            alarmLogDisplayCDC.WidthMagnification = GetMagnification(primaryDataRange1Struct.widthMagnify);

            alarmLogDisplayCDC.StartTextID = primaryDataRange2Struct.startTextID;

            // Security groups are decoded from the stored unsigned shorts, with 65535 as the
            // second argument.
            alarmLogDisplayCDC.DisplaySecurity = WindOINV3.CDC.Helper.GetSecurityGroup(
                advanceDataRangeStruct.passwordDisplay, 65535);

            alarmLogDisplayCDC.InputSecurity = WindOINV3.CDC.Helper.GetSecurityGroup(
                advanceDataRangeStruct.passwordInput, 65535);

            alarmLogDisplayCDC.CordinateX = advanceDataRangeStruct.cordinateX;
            alarmLogDisplayCDC.CordinateY = advanceDataRangeStruct.cordinateY;

            // Advance data comes first, then the display extent and layer colors, then the channel
            // blocks.
            GetAdvanceData(ref alarmLogDisplayCDC);

            GetDisplayDataRange(ref partLabelCDC);
            GetChannelData(ref alarmLogDisplayCDC);
            // GetDisplayDataRange has just set the CDC's start and end points, which become the
            // component's bounds.
            alarmlogDispDataCDCComponent.StartPoint = new Point(alarmLogDisplayCDC.ptStart.X, alarmLogDisplayCDC.ptStart.Y);
            alarmlogDispDataCDCComponent.EndPoint = new Point(alarmLogDisplayCDC.ptEnd.X, alarmLogDisplayCDC.ptEnd.Y);
            return alarmlogDispDataCDCComponent;
        }

        /// <summary>
        /// Get Primary Data Range2 values
        /// </summary>
        /// <param name="AlarmListDisplayCDC">AlarmListDisplayCDC object</param>
        private void GetPrimaryData2Range(ref AlarmListDisplayCDC AlarmListDisplayCDC)
        {
            // Inverse of SetPrimaryDataRange2StructData: any sort code outside 1 to 3 becomes
            // CONAPPTIME.
            AlarmListDisplayCDC.RegisterNo = primaryDataRange2Struct.registerOccured == 1 ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            if (primaryDataRange2Struct.sort == 1)
            {
                AlarmListDisplayCDC.SortType = eSortOrder.E_SORT_ASCENDING;
            }
            else if (primaryDataRange2Struct.sort == 2)
            {
                AlarmListDisplayCDC.SortType = eSortOrder.DESCENDING_BUILDORDER;
            }
            else if (primaryDataRange2Struct.sort == 3)
            {
                AlarmListDisplayCDC.SortType = eSortOrder.DESCENDING_RECOVERYORDER;
            }
            else
            {
                AlarmListDisplayCDC.SortType = eSortOrder.CONAPPTIME;
            }
            // Any view type other than 0 becomes E_LIST.
            AlarmListDisplayCDC.ViewType = primaryDataRange2Struct.viewType == 0 ? eViewType.E_ONE_LINE : eViewType.E_LIST;
        }

        /// <summary>
        /// Set Primary Data Range Structure
        /// </summary>
        /// <param name="alarmListDisplayCDC">AlarmListDisplayCDC object</param>
        private void GetPrimaryData1Range(ref AlarmListDisplayCDC alarmListDisplayCDC)
        {
            // The single stored image ID goes to both the ON and the OFF image.
            alarmListDisplayCDC.ONImageID = alarmListDisplayCDC.OFFImageID = (ushort)primaryDataRange1Struct.complexID;
            alarmListDisplayCDC.OFFImageID = (ushort)primaryDataRange1Struct.complexID;
            alarmListDisplayCDC.LineHeightOfList = primaryDataRange1Struct.lineHeightOfList;
            // The message setting flag lives in range 2; 0 means the alarm log is the message
            // source.
            alarmListDisplayCDC.MessageSetting = primaryDataRange2Struct.messageSetting == 0 ? eMessageSetting.E_USE_ALARM_LOG : eMessageSetting.E_NEW_MESSAGE_LIST;
            alarmListDisplayCDC.MessageBlockNo = primaryDataRange1Struct.messageBlockNo;
            // Bit 0 of option is the line color option and bit 1 the manual line height.
            alarmListDisplayCDC.LineColor = (BitOperations.GetBitAtPosition(primaryDataRange1Struct.option, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
            if (BitOperations.GetBitAtPosition(primaryDataRange1Struct.option, 1))
            {
                alarmListDisplayCDC.AdjustHeightManually = eLineHeight.MANUAL;
            }
            else
            {
                alarmListDisplayCDC.AdjustHeightManually = eLineHeight.Auto;
            }

            // The text color is restored only when the range 2 flag is 1; otherwise the CDC keeps
            // its own text color.
            if (primaryDataRange2Struct.chkdispWithSameTextColor == 1)
            {
                alarmListDisplayCDC.ClrTextColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRange1Struct.dispWithSameTextColor);
            }

            alarmListDisplayCDC.LineColor = (BitOperations.GetBitAtPosition(primaryDataRange1Struct.option, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
            if (BitOperations.GetBitAtPosition(primaryDataRange1Struct.option, 1))
            {
                alarmListDisplayCDC.AdjustHeightManually = eLineHeight.MANUAL;
            }
            else
            {
                alarmListDisplayCDC.AdjustHeightManually = eLineHeight.Auto;
            }
            // Plate and line colors are turned back from their one-byte values on every read; with
            // the line color option off the line color byte is 0.
            alarmListDisplayCDC.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRange1Struct.plateColor1);

            alarmListDisplayCDC.ClrlineColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRange1Struct.lineColor2);

            alarmListDisplayCDC.DispWithSameTextColor = (primaryDataRange2Struct.chkdispWithSameTextColor == 1 ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);

            // The style byte is turned back into the text style.
            alarmListDisplayCDC.TextStyle = GetFontStyle(primaryDataRange1Struct.styleByte);

            // The font byte decides whether the outline font size or the two magnifications are
            // restored.
            if (WindOINV3.CDC.Helper.IsOutLineFont(primaryDataRange1Struct.dummyFont))
            {
                alarmListDisplayCDC.OutlineFontSize = m_byOTFontSize;
            }
            else
            {
                alarmListDisplayCDC.HeightMagnification = GetMagnification(primaryDataRange1Struct.heightMagnify);
                alarmListDisplayCDC.WidthMagnification = GetMagnification(primaryDataRange1Struct.widthMagnify);
            }

            // Direction bits 1 and 2 become the scroll and start scroll options.
            alarmListDisplayCDC.Scroll =
                (BitOperations.GetBitAtPosition(primaryDataRange1Struct.direction, 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);

            alarmListDisplayCDC.StartScroll = (BitOperations.GetBitAtPosition(primaryDataRange1Struct.direction, 2) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
            // The reference device is turned back into a stored address string for the destination
            // device.
            alarmListDisplayCDC.DestinationDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(primaryDataRange1Struct.referenceDeviceobj, "WORD_RW");
            alarmListDisplayCDC.LineSpacing = primaryDataRange1Struct.lineSpace;

        }

        /// <summary>
        /// Set the display Data Range
        /// </summary>
        /// <param name="partLabelCDC">Label CDC</param>
        private void GetDisplayDataRange(ref PartLabelCDC partLabelCDC)
        {
            // The part is placed at m_ptLeftTop and spans width by height pixels inclusive, so
            // left 10 and width 200 give an end X of 209.
            partLabelCDC.ptStart = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            partLabelCDC.ptEnd = new Point(m_ptLeftTop.X + displayDataRangeStruct.width - 1, m_ptLeftTop.Y + displayDataRangeStruct.height - 1);
            LayerDataCDC layerDataCDC = new LayerDataCDC();
            layerDataCDC.m_byOffLibraryNo = displayDataRangeStruct.offLibraryLayerNo;
            layerDataCDC.m_byOnLibraryNo = displayDataRangeStruct.onLibraryLayerNo;
            layerDataCDC.m_nPartLibraryID = displayDataRangeStruct.partsLibraryID;

            // Layer colors are copied field by field from the base lists filled by ReadLayerData,
            // and the filler byte is left at its default. These lists must hold at least the
            // stored counts.
            layerDataCDC.m_OffLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for (int i = 0; i < layerDataCDC.m_byOffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT struct1 = new LayerDataCDC.LAYERDATA_STRUCT();
                struct1.m_byBgColor = m_arrOffLayerData[i].m_byBgColor;
                struct1.m_byFgColor = m_arrOffLayerData[i].m_byFgColor;
                struct1.m_byPattern = m_arrOffLayerData[i].m_byPattern;
                layerDataCDC.m_OffLayerDataArray.Add(struct1);
            }
            layerDataCDC.m_OnLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            {
                for (int i = 0; i < layerDataCDC.m_byOnLibraryNo; i++)
                {
                    LayerDataCDC.LAYERDATA_STRUCT struct1 = new LayerDataCDC.LAYERDATA_STRUCT();
                    struct1.m_byBgColor = m_arrOnLayerData[i].m_byBgColor;
                    struct1.m_byFgColor = m_arrOnLayerData[i].m_byFgColor;
                    struct1.m_byPattern = m_arrOnLayerData[i].m_byPattern;
                    layerDataCDC.m_OnLayerDataArray.Add(struct1);
                }
            }
            // The representation manager turns the layer colors back into the label's colors.
            RepresentationManager.Default.OnSetColorsFromFlangeLayerdata(layerDataCDC, ref partLabelCDC);
        }

        /// <summary>
        /// Set Advance Data
        /// </summary>
        /// <param name="alarmListDisplayCDC">AlarmListDisplayCDC object</param>
        private void GetAdvanceData(ref AlarmListDisplayCDC alarmListDisplayCDC)
        {
            // Inverse of SetAdvanceData: 1 is CORDINATE, 2 is WINDOW and anything else is FULL.
            if (advanceDataRangeStruct.refScreenType == 1)
            {
                alarmListDisplayCDC.RefScreenType = eRefScreenType.CORDINATE;
            }
            else if (advanceDataRangeStruct.refScreenType == 2)
            {
                alarmListDisplayCDC.RefScreenType = eRefScreenType.WINDOW;
            }
            else
            {
                alarmListDisplayCDC.RefScreenType = eRefScreenType.FULL;
            }

            // A setting method of 0 is DIRECT and any other value INDIRECT.
            if (advanceDataRangeStruct.screenNoSettingMethod == 0)
            {
                alarmListDisplayCDC.ScreenNoSettingMethod = eSettingMethod.DIRECT;
            }
            else
            {
                alarmListDisplayCDC.ScreenNoSettingMethod = eSettingMethod.INDIRECT;
            }

            // The device setting method is stored in range 2 but decoded here with the other
            // setting methods.
            if (primaryDataRange2Struct.deviceSettingMethod == 0)
            {
                alarmListDisplayCDC.DeviceSettingMethod = eSettingMethod.DIRECT;
            }
            else
            {
                alarmListDisplayCDC.DeviceSettingMethod = eSettingMethod.INDIRECT;
            }

            alarmListDisplayCDC.ScrollSpeed = (byte)advanceDataRangeStruct.scrollSpeed;

            alarmListDisplayCDC.CordinateX = (int)advanceDataRangeStruct.cordinateX;
            alarmListDisplayCDC.CordinateY = (int)advanceDataRangeStruct.cordinateY;

            // Screen numbers become entries numbered from 1 in array order, so after a read there
            // are messageBlockNo * 16 of them.
            if (screenNoArray != null)
            {
                alarmListDisplayCDC.ScreenNoSettingMethodInfoStruct = new List<AlarmListDisplayCDC.ScreenNOSettingMethod>();
                for (int i = 0; i < screenNoArray.Count(); i++)
                {
                    // The screen number is cast from short to uint, so a negative stored value
                    // becomes a large unsigned number.
                    alarmListDisplayCDC.ScreenNoSettingMethodInfoStruct.Add(new AlarmListDisplayCDC.ScreenNOSettingMethod((uint)i + 1, (uint)screenNoArray[i], string.Empty));
                }
            }
        }

        /// <summary>
        /// Set the local variables of PartsLinkData pointer with this variables
        /// </summary>
        /// <param name="partsLinkData">PartsLinkData pointer</param>
        /// <param name="partsDataPtr">Parts Data Pointer</param>
        public override void SetPartsLinkData(ref PartsLinkData partsLinkData, uint partsDataPtr)
        {
            // Fills two link entries with fixed link type and part ID values, both placed at the
            // part's left top. The first points at partsDataPtr, where the base part data starts.
            // The second points past base.GetSize(), where Write places this part's header after
            // base.Write. Changing the write order means changing these pointers.
            partsLinkData.m_PartsLinkData1Struct.m_byLinkType = 16;
            partsLinkData.m_PartsLinkData1Struct.m_byPartID = 2;
            partsLinkData.m_PartsLinkData1Struct.m_nPartNo = headerRangeStruct.partNo;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = partsDataPtr;
            // partsDataPtr is a value parameter, so advancing it here only affects the second
            // entry.
            partsDataPtr = partsDataPtr + base.GetSize();
            partsLinkData.m_PartsLinkData2Struct.m_byLinkType = 48;
            // This part ID 29 is the same value HEADERRANGE_STRUCT sets as its default partID.
            partsLinkData.m_PartsLinkData2Struct.m_byPartID = 29;
            partsLinkData.m_PartsLinkData2Struct.m_nPartNo = headerRangeStructure.partNo;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = partsDataPtr;
        }

        /// <summary>
        /// Fills read table structure by reading data from data file
        /// </summary>
        /// <param name="readTableSO">ReadTableSO object</param>
        public override void GetData(ReadTableSO readTableSO)
        {
            // The reference device is registered for both reading and writing.
            AddDeviceToReadTable(primaryDataRange1Struct.referenceDeviceobj, readTableSO, true, 1, false);
            AddDeviceToWriteTable(primaryDataRange1Struct.referenceDeviceobj, readTableSO, 1);
            // Trigger devices are registered for reading only, one per message block, so
            // triggerDeviceArray must hold messageBlockNo entries.
            for (int i = 0; i < this.primaryDataRange1Struct.messageBlockNo; i++)
            {
                AddDeviceToReadTable(triggerDeviceArray[i], readTableSO, true, 1, false);
            }
        }

        /// <summary>
        /// Applies only to part library parts after their first save. It replaces the object's own
        /// devices, the reference device and each trigger device from KeepDeviceData. Trigger
        /// devices are looked up by their index as a string, the same keys
        /// GetBackupDeviceDataForPartLibrary uses.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary && !cdc.IsPartLibFirstSave)
            {
                SetKeepDeviceForPartLibrary(this, cdc.KeepDeviceData);
                SetKeepDeviceForPartLibrary(ref primaryDataRange1Struct, cdc.KeepDeviceData);
                // Each slot of the trigger list is replaced in place, so the list keeps its length
                // and stays paired with the channel records.
                for (int i = 0; i < triggerDeviceArray.Count(); i++)
                {
                    WindLDR.Globals.DEVICE_STRUCT deviceObj = new WindLDR.Globals.DEVICE_STRUCT();
                    // The value found under the index key replaces the trigger device in that
                    // slot.
                    cdc.KeepDeviceData.TryGetValue(i.ToString(), out deviceObj);
                    triggerDeviceArray[i] = deviceObj;
                }            
            }
        }
        /// <summary>
        /// For part library parts, stores the object's devices, the reference device and each
        /// trigger device into KeepDeviceData. Trigger devices are keyed by their index as a
        /// string: "0", "1" and so on.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary)
            {
                GetKeepDeviceForPartLibrary(this, ref cdc.KeepDeviceData);
                GetKeepDeviceForPartLibrary(primaryDataRange1Struct, ref cdc.KeepDeviceData);
                for (int i = 0; i < triggerDeviceArray.Count(); i++)                
                {
                    // Keys follow list order, so the trigger device for block i is stored under
                    // the string form of i.
                    cdc.KeepDeviceData.Add(i.ToString(), triggerDeviceArray[i]);
                }
            }
        }
        /// <summary>
        /// Header Range Structure
        /// </summary>
        private struct HEADERRANGE_STRUCT
        {
            /// <summary>
            /// Specify size of Header Range Structure
            /// </summary>
            public byte headerSize;

            /// <summary>
            /// Parts ID for this kind of part.
            /// </summary>
            public byte partID;

            /// <summary>
            /// Specify serial part no used for this part
            /// </summary>
            public short partNo;

            /// <summary>
            /// Specify current mode
            /// </summary>
            public short currentMode;

            /// <summary>
            /// Revision No
            /// </summary>
            public short revisionNo;

            /// <summary>
            /// Parameterized constructor
            /// </summary>
            /// <param name="dummy">dummy parameter</param>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                // Default header. SetHeaderRangeStruct replaces partNo, headerSize and
                // currentMode, while partID and revisionNo keep these values on the write path.
                headerSize = 0x00;
                partID = 29;
                partNo = 0x00;
                currentMode = 0x00;
                revisionNo = 0x0a;
            }

            /// <summary>
            /// Copy Constructor for Header Range Structure
            /// </summary>
            /// <param name="headerRangeStruct">HEADERRANGE_STRUCT variable</param>
            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT headerRangeStruct)
            {
                // Boxing through MemberwiseClone and unboxing gives a field-by-field copy.
                this = (HEADERRANGE_STRUCT)headerRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Action Data Range Structure
        /// </summary>
		///  Structure size is 16 bytes.
        private struct ACTIONDATA_RANGE_STRUCT
        {
            /// <summary>
            /// Pointer to display data
            /// </summary>
            public int displayDataPtr;

            /// <summary>
            /// Zero filler after displayDataPtr, part of the 16 bytes counted by Marshal.SizeOf of
            /// this struct.
            /// </summary>
            public int dummy1;

            /// <summary>
            /// Pointer to advanced data range
            /// </summary>
            public int advancedDataPtr;

            /// <summary>
            /// Zero filler after advancedDataPtr.
            /// </summary>
            public int dummy2;

            /// <summary>
            /// Paramerterized Constructor
            /// </summary>
            /// <param name="dummy">dummy parameter</param>
            public ACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                // Both pointers start at zero and are set only by SetActionRangeData or
                // ReadActionDataRangeStruct.
                displayDataPtr = 0x0;
                dummy1 = 0x0;
                advancedDataPtr = 0x0;
                dummy2 = 0x0;
            }

            /// <summary>
            /// Copy Constructor
            /// </summary>
            /// <param name="actionDataRangeStruct">ACTIONDATA_RANGE_STRUCT variable</param>
            public ACTIONDATA_RANGE_STRUCT(ACTIONDATA_RANGE_STRUCT actionDataRangeStruct)
            {
                this = (ACTIONDATA_RANGE_STRUCT)actionDataRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Primary Data Range Structure
        /// </summary>
        private struct PRIMARY_DATA_RANGE1_STRUCT
        {
            /// <summary>
            /// Three filler bytes, read and written unchanged.
            /// </summary>
            public byte dummy1;
            public byte dummy2;
            public byte dummy3;
            /// <summary>
            /// 1 when the part is on the front layer, 0 for the back layer.
            /// </summary>
            public byte layerFlg;

            /// <summary>
            /// Complex ID
            /// </summary>
            public short complexID;

            /// <summary>
            /// Line height of list
            /// </summary>
            public short lineHeightOfList;

            /// <summary>
            /// Message block no
            /// </summary>
            public byte messageBlockNo;

            /// <summary>
            /// Option bits
            ///     0 line color
            ///     1 manually adjusted line height
            /// </summary>
            public byte option;

            /// <summary>
            /// Plate color1
            /// </summary>
            public byte plateColor1;

            /// <summary>
            /// Line color2
            /// </summary>
            public byte lineColor2;

            /// <summary>
            /// Point 1 X
            /// </summary>
            public short point1X;

            /// <summary>
            /// Point 1 Y
            /// </summary>
            public short point1Y;

            /// <summary>
            /// Point 2 X
            /// </summary>
            public short point2X;

            /// <summary>
            /// Point 2 Y
            /// </summary>
            public short point2Y;

            /// <summary>
            /// Display point X
            /// </summary>
            public short displayPointX;

            /// <summary>
            /// Display point Y
            /// </summary>
            public short displayPointY;

            /// <summary>
            /// Holds the OI color byte of the text color, used only when chkdispWithSameTextColor
            /// in range 2 is 1.
            /// </summary>
            public byte dispWithSameTextColor;

            /// <summary>
            /// Plate color2
            /// </summary>
            public byte plateColor2;

            /// <summary>
            /// Filler value written in three positions of the range.
            /// </summary>
            public byte dummy5;

            /// <summary>
            /// Size byte
            /// </summary>
            public byte sizeByte;

            /// <summary>
            /// Font Type
            /// </summary>
            public byte dummyFont;

            /// <summary>
            /// style byte
            /// </summary>
            public byte styleByte;

            /// <summary>
            /// Height Magnify
            /// </summary>
            public byte heightMagnify;

            /// <summary>
            /// Width Magnify
            /// </summary>
            public byte widthMagnify;

            /// <summary>
            /// direction
            /// </summary>
            public byte direction;

            public short dummy8;

            public short dummy9;

            /// <summary>
            /// Line space
            /// </summary>
            public sbyte lineSpace;

            /// <summary>
            /// To store device data
            /// </summary>
            public WindLDR.Globals.DEVICE_STRUCT referenceDeviceobj;

            /// <summary>
            /// Parameterized Constructor
            /// </summary>
            /// <param name="dummy">dummy parameter</param>
            public PRIMARY_DATA_RANGE1_STRUCT(bool dummy)
            {
                // Defaults for a new part; the fields that SetPrimaryDataRange1StructData does not
                // assign are written with these values.
                dummy1 = 0x0;
                dummy2 = 0x0;
                dummy3 = 0x0;
                layerFlg = 0x0;
                complexID = 0x0;
                lineHeightOfList = 0x0;
                messageBlockNo = 0x0;
                option = 0x0;
                plateColor1 = (byte)255;
                lineColor2 = 0x0;
                point1X = 0x0;
                point1Y = 0x0;
                point2X = 0x0;
                point2Y = 0x0;
                displayPointX = 0x0;
                displayPointY = 0x0;
                dispWithSameTextColor = 0x0;
                plateColor2 = (byte)255;
                dummy5 = 0x0;
                sizeByte = 0x01;
                dummyFont = 0x01;
                styleByte = 0x00;
                heightMagnify = 0x01;
                widthMagnify = 0x01;
                direction = 0x0;
                dummy8 = 0x0;
                dummy9 = 0x0;
                lineSpace = (sbyte)0;
                // The reference device starts as a default device until
                // SetPrimaryDataRange1StructData or a read fills it.
                referenceDeviceobj = new WindLDR.Globals.DEVICE_STRUCT();
            }

            /// <summary>
            /// Copy Constructor
            /// </summary>
            /// <param name="primaryDataRange1Struct">PRIMARY_DATA_RANGE1_STRUCT variable</param>
            public PRIMARY_DATA_RANGE1_STRUCT(PRIMARY_DATA_RANGE1_STRUCT primaryDataRange1Struct)
            {
                // After the field copy, the reference device is rebuilt through its own copy
                // constructor.
                this = (PRIMARY_DATA_RANGE1_STRUCT)primaryDataRange1Struct.MemberwiseClone();
                referenceDeviceobj = new WindLDR.Globals.DEVICE_STRUCT(primaryDataRange1Struct.referenceDeviceobj);
            }

        }


        /// <summary>
        /// Primary Data Range Structure
        /// </summary>
        private struct PRIMARY_DATA_RANGE2_STRUCT
        {
            /// <summary>
            /// Start Text ID
            /// </summary>
            public short startTextID;

            /// <summary>
            /// View type
            /// </summary>
            public byte viewType;

            /// <summary>
            /// Register occurred
            /// </summary>
            public byte registerOccured;

            /// <summary>
            /// Sort order
            /// </summary>
            public byte sort;

            /// <summary>
            /// Device setting method
            /// </summary>
            public byte deviceSettingMethod;

            /// <summary>
            /// Message Setting
            /// </summary>
            public byte messageSetting;

            /// <summary>
            /// 1 when the text color option is checked; it decides whether dispWithSameTextColor is
            /// applied on read.
            /// </summary>
            public byte chkdispWithSameTextColor;

            /// <summary>
            /// Parameterized Constructor
            /// </summary>
            /// <param name="dummy">dummy parameter</param>
            public PRIMARY_DATA_RANGE2_STRUCT(bool dummy)
            {
                // A new part starts at text ID 1.
                startTextID = 1;
                viewType = 0;
                registerOccured = 0;
                sort = 0x0;
                // A device setting method of 1 reads back as INDIRECT.
                deviceSettingMethod = 0x1;
                messageSetting = 0;
                chkdispWithSameTextColor = 0x0;
            }


            /// <summary>
            /// Copy Constructor
            /// </summary>
            /// <param name="primaryDataRange2Struct">PRIMARY_DATA_RANGE2_STRUCT variable</param>
            public PRIMARY_DATA_RANGE2_STRUCT(PRIMARY_DATA_RANGE2_STRUCT primaryDataRange2Struct)
            {
                this = (PRIMARY_DATA_RANGE2_STRUCT)primaryDataRange2Struct.MemberwiseClone();
            }

        }

        /// <summary>
        /// One record per message block. enable holds one bit per channel, bit i for channel i, and
        /// noNc has a channel's bit set when its contact text is not NOON. In the file each record
        /// is the two masks followed by four filler bytes taken from dummy1, then the block's
        /// trigger device.
        /// </summary>
        private struct ALARMLIST_CHANNEL_DATA_STRUCT
        {
            /// <summary>
            /// Enable bits of the channels
            /// </summary>
            public short enable;

            /// <summary>
            /// NO/NC bits of the channels
            /// </summary>
            public short noNc;

            /// <summary>
            /// dummy1 byte
            /// </summary>
            public byte dummy1;

            /// <summary>
            /// Dummmy Byte Array
            /// </summary>
            public byte[] dummy2Array;

            /// <summary>
            /// Parameterized Constructor
            /// </summary>
            /// <param name="dummy">dummy parameter</param>
            public ALARMLIST_CHANNEL_DATA_STRUCT(bool dummy)
            {
                // -1 has all 16 bits set, which GetChannelList reads as every channel enabled.
                enable = -1;
                noNc = 0;
                dummy1 = 0x0;
                // A three-byte array for the filler of the record.
                dummy2Array = new byte[3];
            }

            /// <summary>
            /// Copy Constructor
            /// </summary>
            /// <param name="alarmchannelList">ALARMLIST_CHANNEL_DATA_STRUCT variable</param>
            public ALARMLIST_CHANNEL_DATA_STRUCT(ALARMLIST_CHANNEL_DATA_STRUCT alarmchannelList)
            {
                this = (ALARMLIST_CHANNEL_DATA_STRUCT)alarmchannelList.MemberwiseClone();
            }

        }

        /// <summary>
        /// Display Data Range Structure
        /// </summary>
		///Structure size is 12 bytes.
        private struct DISPLAY_DATA_RANGE_STRUCT
        {
            /// <summary>
            /// Inclusive width in pixels, computed as the absolute X difference plus 1.
            /// </summary>
            public short width;

            /// <summary>
            /// Inclusive height in pixels, computed as the absolute Y difference plus 1.
            /// </summary>
            public short height;

            /// <summary>
            /// Two filler shorts, written between the library ID and the layer counts.
            /// </summary>
            public short[] dummy1Array;

            /// <summary>
            /// Off library Image Layer Number
            /// </summary>
            public byte offLibraryLayerNo;

            /// <summary>
            /// On library Image Layer Number
            /// </summary>
            public byte onLibraryLayerNo;

            /// <summary>
            /// Parts Library ID (1 library on this part)
            /// </summary>
            public short partsLibraryID;

            /// <summary>
            /// Parameterized Constructor
            /// </summary>
            /// <param name="dummy">dummy parameter</param>
            public DISPLAY_DATA_RANGE_STRUCT(bool dummy)
            {
                width = 0x0;
                height = 0x0;

                partsLibraryID = 0x0;

                // The array exists so that the writer and reader can index both filler slots.
                dummy1Array = new short[2];



                offLibraryLayerNo = 0x00;
                onLibraryLayerNo = 0x00;
            }

            /// <summary>
            /// Copy Constructor
            /// </summary>
            /// <param name="settingItemDataStruct">DISPLAY_DATA_RANGE_STRUCT variable</param>
            public DISPLAY_DATA_RANGE_STRUCT(DISPLAY_DATA_RANGE_STRUCT settingItemDataStruct)
            {
                // Field-by-field copy through MemberwiseClone.
                this = (DISPLAY_DATA_RANGE_STRUCT)settingItemDataStruct.MemberwiseClone();
            }

        }


        /// <summary>
        /// Advance Data Range Structure
        /// </summary>
		///Structure size is 16 bytes.		
        public struct ADVANCE_DATA_RANGE_STRUCT
        {
            /// <summary>
            /// Time stamp format.
            /// </summary>
            public byte dateType;

            /// <summary>
            /// Ref Screen Type
            /// </summary>
            public byte refScreenType;

            /// <summary>
            /// Screen No Setting method
            /// </summary>
            public byte screenNoSettingMethod;

            /// <summary>
            /// dummy byte
            /// </summary>
            public byte dummy1;

            /// <summary>
            /// Display Security
            /// </summary>
            public ushort passwordDisplay;

            /// <summary>
            /// inputSecurity
            /// </summary>
            public ushort passwordInput;

            /// <summary>
            /// scroll speed
            /// </summary>
            public byte scrollSpeed;

            /// <summary>
            /// Wait of scroll
            /// </summary>
            public byte waitOfScroll;

            /// <summary>
            /// dummy byte Array
            /// </summary>
            public byte[] dummy1Array;

            /// <summary>
            /// cordinate X
            /// </summary>
            public short cordinateX;

            /// <summary>
            /// cordinate Y
            /// </summary>
            public short cordinateY;


            /// <summary>
            /// Parameterized Constructor
            /// </summary>
            /// <param name="dummy">dummy parameter</param>
            public ADVANCE_DATA_RANGE_STRUCT(bool dummy)
            {
                dateType = 0x0;
                refScreenType = 0x0;
                // screenNoSettingMethod 1 reads back as INDIRECT.
                screenNoSettingMethod = 0x01;
                dummy1 = 0x0;
                // Both security fields start at 65535, the same value GetData passes when decoding
                // them.
                passwordDisplay = 65535;
                passwordInput = 65535;
                scrollSpeed = 3;
                // SetAdvanceData never assigns waitOfScroll, so a part built from the editor
                // writes this 2.
                waitOfScroll = 2;
                dummy1Array = new byte[2];
                cordinateX = 0x0;
                cordinateY = 0x0;
            }

            /// <summary>
            /// Copy Constructor
            /// </summary>
            /// <param name="displayDataRangeStruct">ADVANCE_DATA_RANGE_STRUCT variable</param>
            public ADVANCE_DATA_RANGE_STRUCT(ADVANCE_DATA_RANGE_STRUCT displayDataRangeStruct)
            {
                // Field-by-field copy through MemberwiseClone.
                this = (ADVANCE_DATA_RANGE_STRUCT)displayDataRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Get the total size of the part data
        /// </summary>
        /// <returns>size in unsigned int</returns>
        public override uint GetSize()
        {
            // Sums every section Write emits: the base size, the 8-byte header and both aligned
            // strings. It adds the two primary ranges, the display range, the advance data with
            // its screen numbers, 16 bytes per message block, the 16-byte action range and each
            // layer entry. A change to Write or to any section size method has to be reflected
            // here.
            LayerDataCDC.LAYERDATA_STRUCT layDataStr = new LayerDataCDC.LAYERDATA_STRUCT();
            return (base.GetSize() + (uint)Marshal.SizeOf(headerRangeStructure) +
                    (uint)WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsName) + (uint)WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sComment) +
                    (uint)GetPrimaryData1RangeSize() + (uint)GetPrimaryData2RangeSize() + (uint)GetDisplayDataRangeStructSize() + (uint)GetAdvanceDataSize() +
                    (uint)(16 * this.primaryDataRange1Struct.messageBlockNo) + 16 + (uint)Marshal.SizeOf(layDataStr) * displayDataRangeStruct.offLibraryLayerNo +
                    (uint)Marshal.SizeOf(layDataStr) * displayDataRangeStruct.onLibraryLayerNo);
        }

        /// <summary>
        /// Get Primary data1 structure size
        /// </summary>
        /// <returns>size in bytes</returns>
        public int GetPrimaryData1RangeSize()
        {
            try
            {
                // The fixed bytes listed here add up to 36, the same count
                // WritePrimaryDataRange1Struct emits before the device data. The device is counted
                // with Marshal.SizeOf.
                int primaryData1RangeSize = Marshal.SizeOf(primaryDataRange1Struct.lineSpace) +
                        Marshal.SizeOf(primaryDataRange1Struct.dummy5) + Marshal.SizeOf(primaryDataRange1Struct.dummy5) +
                        Marshal.SizeOf(primaryDataRange1Struct.dummy5) +
                        Marshal.SizeOf(primaryDataRange1Struct.complexID) + Marshal.SizeOf(primaryDataRange1Struct.lineHeightOfList) +
                        Marshal.SizeOf(primaryDataRange1Struct.messageBlockNo) + Marshal.SizeOf(primaryDataRange1Struct.option) + Marshal.SizeOf(primaryDataRange1Struct.plateColor1) +
                        Marshal.SizeOf(primaryDataRange1Struct.lineColor2) + Marshal.SizeOf(primaryDataRange1Struct.point1X) + Marshal.SizeOf(primaryDataRange1Struct.point1Y) +
                        Marshal.SizeOf(primaryDataRange1Struct.point2X) + Marshal.SizeOf(primaryDataRange1Struct.point2Y) + Marshal.SizeOf(primaryDataRange1Struct.displayPointX) +
                        Marshal.SizeOf(primaryDataRange1Struct.displayPointY) + Marshal.SizeOf(primaryDataRange2Struct.chkdispWithSameTextColor) + Marshal.SizeOf(primaryDataRange1Struct.plateColor2) +
                        Marshal.SizeOf(primaryDataRange1Struct.dummy2) +
                        Marshal.SizeOf(primaryDataRange1Struct.sizeByte) + Marshal.SizeOf(primaryDataRange1Struct.dummyFont) + Marshal.SizeOf(primaryDataRange1Struct.plateColor2) +
                        Marshal.SizeOf(primaryDataRange1Struct.styleByte) + Marshal.SizeOf(primaryDataRange1Struct.heightMagnify) + Marshal.SizeOf(primaryDataRange1Struct.widthMagnify) +
                        Marshal.SizeOf(primaryDataRange1Struct.direction) + Marshal.SizeOf(primaryDataRange1Struct.dummy5) + Marshal.SizeOf(primaryDataRange1Struct.dummy1)
                        + Marshal.SizeOf(primaryDataRange1Struct.referenceDeviceobj);
                return primaryData1RangeSize;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Get Primary data2 structure size
        /// </summary>
        /// <returns>size in bytes</returns>
        private int GetPrimaryData2RangeSize()
        {
            try
            {
                // Two bytes for the start text ID plus six one-byte fields, 8 in all.
                int primaryData2RangeSize = Marshal.SizeOf(primaryDataRange2Struct.startTextID) + Marshal.SizeOf(primaryDataRange2Struct.viewType) +
                        Marshal.SizeOf(primaryDataRange2Struct.registerOccured) + Marshal.SizeOf(primaryDataRange2Struct.sort) +
                        Marshal.SizeOf(primaryDataRange2Struct.deviceSettingMethod) + Marshal.SizeOf(primaryDataRange2Struct.messageSetting) +
                          Marshal.SizeOf(primaryDataRange2Struct.chkdispWithSameTextColor);
                return primaryData2RangeSize;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Get DisplayDataRangeStruct structure size
        /// </summary>
        /// <returns>size in bytes</returns>
        private int GetDisplayDataRangeStructSize()
        {
            // 2 + 2 + 2 + 1 + 1 + 2 + 2 = 12 bytes, the length WriteDisplayDataRangeStruct writes.
            return Marshal.SizeOf(displayDataRangeStruct.width) + Marshal.SizeOf(displayDataRangeStruct.height) +
                              Marshal.SizeOf(displayDataRangeStruct.partsLibraryID) + Marshal.SizeOf(displayDataRangeStruct.offLibraryLayerNo) +
                              Marshal.SizeOf(displayDataRangeStruct.onLibraryLayerNo) + Marshal.SizeOf(displayDataRangeStruct.dummy1Array[0])
                               + Marshal.SizeOf(displayDataRangeStruct.dummy1Array[1]);
        }
    }
}
