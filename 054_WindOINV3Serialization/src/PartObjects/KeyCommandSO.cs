/*
 * Converts a key-command part between its editor data object (KeyCommandCDC) and a fixed binary
 * layout. SetData fills the header and action-range structs and the two path strings from the CDC,
 * and GetData turns them back into a new component. Write emits the parts in a set order: base
 * data, trigger data, header, name, comment, range 1, device data, range 2, range 3, optional
 * range 4, optional paths. Read follows the same order. GetSize and GetVariableActionDataRangeSize
 * add up those same sections. Which optional sections appear depends on the stored key code
 * (m_iOnData), the interface number and the nonzero length fields in range 3, so all four methods
 * must test the same conditions.
 */
using System.Text;
using System.Drawing;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Serialization.PartObjects;
using WindOINV3.Serialization.GroupNumber;
using WindLDR.Globals;
using System.Xml.Linq;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// Adds the key-command header and action ranges on top of the data handled by PDContact2SO,
    /// which is always read and written first.
    /// </summary>
    public class KeyCommandSO : PDContact2SO
    {
        /// <summary>
        /// Holds the header size, part ID, part number and mode. It is 8 bytes on the wire (byte,
        /// byte, short, int).
        /// </summary>
        private KeyCommandSO.HEADERRANGE_STRUCT m_HeaderRangeStruct;

        /// <summary>
        /// m_iOnData holds the key code and selects which optional sections exist. m_iOffData holds
        /// a sub-code whose meaning depends on that key code.
        /// </summary>
        private KeyCommandSO.ACTIONDATARANGE1_STRUCT m_ActionDataRange1Struct;

        private KeyCommandSO.ACTIONDATARANGE2_STRUCT m_ActionDataRange2Struct;

        /// <summary>
        /// For most key codes the source and destination fields hold the encoded byte lengths of
        /// the path strings. For line-chart group key codes they hold the two 16-bit halves of the
        /// group number.
        /// </summary>
        private KeyCommandSO.ACTIONDATARANGE3_STRUCT m_ActionDataRange3Struct;

        /// <summary>
        /// Serialized only when the key code is 65474 or 65475 and the interface number is 3.
        /// </summary>
        private KeyCommandSO.ACTIONDATARANGE4_STRUCT m_ActionDataRange4Struct;

        /// <summary>
        /// SetData zeroes this, and Write emits it through WriteDeviceData between range 1 and
        /// range 2.
        /// </summary>
        private WindLDR.Globals.DEVICE_STRUCT m_DeviceInformationStruct;

        /// <summary>
        /// Holds a path. For key code 65475 on interface 3 with ethernetDestination 1, it carries
        /// the source IP address instead.
        /// </summary>
        private string m_sSourcePath;

        /// <summary>
        /// Holds a path. For key code 65474 on interface 3 with ethernetDestination 1, it carries
        /// the destination IP address instead.
        /// </summary>
        private string m_sDestinationPath;

        private int m_iCurrentMode;

        /// <summary>
        /// Only the component constructor assigns this. SetData calls GetGroupNumber on it for
        /// line-chart group key codes.
        /// </summary>
        private GroupNumberCreatorSO groupNumberSO;
        public GroupNumberCreatorSO GroupNumberSO
        {
            get => groupNumberSO;
            set
            {
                groupNumberSO = value;
            }
        }

        /// <summary>
        /// Starts every range at its constructor defaults, leaves the device struct at its default
        /// value, and converts no component. Read later assigns all serialized fields, including
        /// the device struct.
        /// </summary>
        public KeyCommandSO(ScreenCountManager screenCountManager)
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            m_sSourcePath = string.Empty;
            m_sDestinationPath = string.Empty;
            m_iCurrentMode = 0;
            m_HeaderRangeStruct = new KeyCommandSO.HEADERRANGE_STRUCT(true);
            m_ActionDataRange1Struct = new KeyCommandSO.ACTIONDATARANGE1_STRUCT(true);
            m_ActionDataRange2Struct = new KeyCommandSO.ACTIONDATARANGE2_STRUCT(true);
            m_ActionDataRange3Struct = new KeyCommandSO.ACTIONDATARANGE3_STRUCT(true);
            m_ActionDataRange4Struct = new KeyCommandSO.ACTIONDATARANGE4_STRUCT(true);
            this.ScreenCountManager = screenCountManager;
        }
        /// <summary>
        /// The structs must be initialised before SetData runs, because SetData writes single
        /// fields into them. The group number creator is passed to a new GroupNumberCreatorSO, so
        /// this part keeps its own instance.
        /// </summary>
        public KeyCommandSO(IComponent component, ScreenCountManager screenCountManager, GroupNumberCreatorSO groupNumberCreatorSO) : base(component)
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            m_sSourcePath = string.Empty;
            m_sDestinationPath = string.Empty;
            m_iCurrentMode = 0;
            m_HeaderRangeStruct = new KeyCommandSO.HEADERRANGE_STRUCT(true);
            m_ActionDataRange1Struct = new KeyCommandSO.ACTIONDATARANGE1_STRUCT(true);
            m_ActionDataRange2Struct = new KeyCommandSO.ACTIONDATARANGE2_STRUCT(true);
            m_ActionDataRange3Struct = new KeyCommandSO.ACTIONDATARANGE3_STRUCT(true);
            m_ActionDataRange4Struct = new KeyCommandSO.ACTIONDATARANGE4_STRUCT(true);
            m_DeviceInformationStruct = new WindLDR.Globals.DEVICE_STRUCT(true);
            this.ScreenCountManager = screenCountManager;
            this.groupNumberSO = new GroupNumberCreatorSO(groupNumberCreatorSO);
            this.SetData(component);
        }
        /// <summary>
        /// Struct fields are copied by value. The two-byte array inside range 2 is a reference, so
        /// it stays shared with the source object.
        /// </summary>
        public KeyCommandSO(KeyCommandSO objKeyCommandSO)
        {
            this.m_HeaderRangeStruct = objKeyCommandSO.m_HeaderRangeStruct;
            this.m_ActionDataRange1Struct = objKeyCommandSO.m_ActionDataRange1Struct;
            this.m_ActionDataRange2Struct = objKeyCommandSO.m_ActionDataRange2Struct;
            this.m_ActionDataRange3Struct = objKeyCommandSO.m_ActionDataRange3Struct;
            this.m_ActionDataRange4Struct = objKeyCommandSO.m_ActionDataRange4Struct;
            this.m_sPartsName = objKeyCommandSO.m_sPartsName;
            this.m_sComment = objKeyCommandSO.m_sComment;
            this.m_sSourcePath = objKeyCommandSO.m_sSourcePath;
            this.m_sDestinationPath = objKeyCommandSO.m_sDestinationPath;
            this.m_DeviceInformationStruct = objKeyCommandSO.m_DeviceInformationStruct;
            this.m_ptLeftTop = objKeyCommandSO.m_ptLeftTop;
            this.ScreenCountManager = objKeyCommandSO.ScreenCountManager;
        }

        /// <summary>
        /// Adds up the same sections Write emits. Header 8, range 1 12 and device data come from
        /// Marshal.SizeOf. Name and comment are counted as 4-byte-aligned text. The constant 4
        /// matches the four single bytes Write emits for range 2. The variable tail comes from
        /// GetVariableActionDataRangeSize.
        /// </summary>
        public override uint GetSize()
        {
            return (uint)((long)(ulong)base.GetSize() + this.objTriggerConditionManagerSO.GetTriggerObjectSize() + (long)Marshal.SizeOf<KeyCommandSO.HEADERRANGE_STRUCT>(this.m_HeaderRangeStruct) + (long)Helper.Get4nAlignedTextLength(this.m_sPartsName, (Encoding)null) + (long)Helper.Get4nAlignedTextLength(this.m_sComment, (Encoding)null) + (long)Marshal.SizeOf<KeyCommandSO.ACTIONDATARANGE1_STRUCT>(this.m_ActionDataRange1Struct) + (long)Marshal.SizeOf<WindLDR.Globals.DEVICE_STRUCT>(this.m_DeviceInformationStruct) + 4L + (long)(ulong)this.GetVariableActionDataRangeSize());
        }

        /// <summary>
        /// Counts range 3 (8 bytes) plus the sections that Write and ReadActionDataRange34 add
        /// conditionally. Example: key 65474 on interface 3 with both length fields zero gives 8 +
        /// 4 = 12. Key 65472 with only a source path gives 8 + the aligned length of that path.
        /// </summary>
        protected virtual uint GetVariableActionDataRangeSize()
        {
            uint variableRangeSize = 0;
            variableRangeSize += (uint)Marshal.SizeOf<KeyCommandSO.ACTIONDATARANGE3_STRUCT>(this.m_ActionDataRange3Struct);
            // Line-chart group buttons reuse the length fields for the group number, so no path
            // strings are counted for them even when those fields are nonzero.
            if (!Helper.IsLineChartGroupKeyButton(m_ActionDataRange1Struct.m_iOnData))
            {
                if (this.m_ActionDataRange3Struct.m_iSrc_byte != (short)0)
                    variableRangeSize += (uint)Helper.Get4nAlignedTextLength(this.m_sSourcePath, (Encoding)null);
                if (this.m_ActionDataRange3Struct.m_iDst_byte != (short)0)
                    variableRangeSize += (uint)Helper.Get4nAlignedTextLength(this.m_sDestinationPath, (Encoding)null);
            }
            // Same condition Write and ReadActionDataRange34 use for the 4-byte range 4.
            if (this.m_ActionDataRange1Struct.m_iOnData == 65474 || this.m_ActionDataRange1Struct.m_iOnData == 65475)
            {
                if (m_ActionDataRange3Struct.m_iInterface_no == 3)
                    variableRangeSize += (uint)Marshal.SizeOf<KeyCommandSO.ACTIONDATARANGE4_STRUCT>(this.m_ActionDataRange4Struct);
            }

            return variableRangeSize;
        }

        /// <summary>
        /// Passes the trigger's device data into the read table and touches no key-command field.
        /// </summary>
        public void GetData(ReadTableSO a_ReadTableSO)
        {
            this.objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(a_ReadTableSO);
        }

        /// <summary>
        /// Assigns the next key-button number as EntityId, builds a key-command component, lets the
        /// base class fill the shared part data, and then maps the stored ranges back to CDC
        /// properties.
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            this.ScreenCountManager = screenCountManager;
            ScreenCountManager objScreenCountManager = screenCountManager;
            int newEntityId;
            // The counter is incremented before use, so a counter of 0 gives this part EntityId 1
            // and the counter is left at 1.
            screenCountManager.KeyButtonCounter = newEntityId = objScreenCountManager.KeyButtonCounter + 1;
            this.EntityId = newEntityId;
            PartObjectComponent partObjectComponent = new PartObjectComponent(this.EntityId, "KEYCOMMAND");
            PartDataCDC partDataCdc = partObjectComponent.partDataCDC;
            KeyCommandCDC keyCommandCdc = partObjectComponent.partDataCDC as KeyCommandCDC;
            // Restores part-library backup data into the CDC; it does nothing unless IsPartLibrary
            // is set.
            this.GetBackupDeviceDataForPartLibrary(partDataCdc);
            this.GetData(ref partDataCdc);
            keyCommandCdc.EntityType = eEntityType.E_KEYCOMMAND;
            keyCommandCdc.Comment = this.m_sComment;
            keyCommandCdc.CurrentMode = this.GetCurrentMode((short)this.m_HeaderRangeStruct.m_iCurrentMode);
            keyCommandCdc.KeyCode = this.m_ActionDataRange1Struct.m_iOnData;
            // Unpacks m_iOffData into the CDC property that the key code uses for it.
            this.SetSubKeyCode(ref keyCommandCdc, this.m_ActionDataRange1Struct.m_iOffData);
            keyCommandCdc.KeyButtonLanguageType = Helper.GetKeyButtonLanguageType(this.m_ActionDataRange2Struct.m_byLanguageSet);
            this.objTriggerConditionManagerSO.GetInputTriggerData(keyCommandCdc.TriggerConditionCDC);
            keyCommandCdc.InterfaceNo = this.m_ActionDataRange3Struct.m_iInterface_no;
            keyCommandCdc.DownloadProjectParameter = this.m_ActionDataRange3Struct.DownloadProjectParameter;
            keyCommandCdc.SourcePath = this.m_sSourcePath;
            keyCommandCdc.DestinationPath = this.m_sDestinationPath;
            // Reverses SetData for key 65475. The station number goes to the source-side fields.
            // On interface 3, ethernetDestination 0 means the station-number option was chosen. A
            // value of 1 means m_sSourcePath held an IP address, so it moves to SrcIPAddress and
            // SourcePath is cleared.
            if (65475 == keyCommandCdc.KeyCode)
            {
                if (keyCommandCdc.InterfaceNo == 3)
                {
                    keyCommandCdc.srcStationNoDeviceIDVisible = this.m_ActionDataRange3Struct.m_byStation_no;
                    keyCommandCdc.SrcStationNoOrIPaddrChecked = m_ActionDataRange4Struct.ethernetDestination == 0;
                    keyCommandCdc.SrcPortNo = m_ActionDataRange4Struct.plcPort;
                    if (m_ActionDataRange4Struct.ethernetDestination == 1)
                    {
                        keyCommandCdc.SrcIPAddress = m_sSourcePath;
                        keyCommandCdc.SourcePath = "";
                    }
                }
                else
                    keyCommandCdc.srcStationNoSlaveNoVisible = this.m_ActionDataRange3Struct.m_byStation_no;
            }
            else if (65474 == keyCommandCdc.KeyCode)
            {
                // Destination-side mirror for key 65474. When ethernetDestination is 1,
                // m_sDestinationPath holds the IP address and DestinationPath is cleared.
                if (keyCommandCdc.InterfaceNo == 3)
                {
                    keyCommandCdc.destStationNoDeviceIDVisible = this.m_ActionDataRange3Struct.m_byStation_no;
                    keyCommandCdc.DestStationNoOrIPaddrChecked = m_ActionDataRange4Struct.ethernetDestination == 0;
                    keyCommandCdc.DestPortNo = m_ActionDataRange4Struct.plcPort;
                    if (m_ActionDataRange4Struct.ethernetDestination == 1)
                    {
                        keyCommandCdc.DestIPAddress = m_sDestinationPath;
                        keyCommandCdc.DestinationPath = "";
                    }
                }
                else
                    keyCommandCdc.destStationNoSlaveNoVisible = this.m_ActionDataRange3Struct.m_byStation_no;
            }
            else if (65472 == keyCommandCdc.KeyCode)
                keyCommandCdc.destStationNoSlaveNoVisible = this.m_ActionDataRange3Struct.m_byStation_no;
            // The component box is always 20 by 20 from the stored left-top point. For example,
            // (100, 50) gives an end point of (120, 70).
            partObjectComponent.StartPoint = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            partObjectComponent.EndPoint = new Point(this.m_ptLeftTop.X + 20, this.m_ptLeftTop.Y + 20);
            return (IComponent)partObjectComponent;
        }

        /// <summary>
        /// Inverse of GetSubKeyCode for the codes that carry a sub-code. For 65050, 1 gives false
        /// and any other value gives true, so the stored 0 maps back to true. Other key codes,
        /// including 65051, leave the CDC unchanged.
        /// </summary>
        public void SetSubKeyCode(ref KeyCommandCDC tmpKeyCmdCDC, int subKeyCodeValue)
        {
            switch (tmpKeyCmdCDC.KeyCode)
            {
                case 65417:
                    tmpKeyCmdCDC.PopupScreenNo = subKeyCodeValue;
                    break;
                case 65458:
                case 65459:
                case 65522:
                case 65523:
                    tmpKeyCmdCDC.ScrollSizeNo = subKeyCodeValue;
                    break;
                case 65050:
                    tmpKeyCmdCDC.IsMovieAndVideoSettings = subKeyCodeValue != 1;
                    break;
            }
        }

        /// <summary>
        /// The base SetData runs first. After that, each call takes a new part number, rebuilds the
        /// header and range fields, and sets the paths from the CDC according to the key code.
        /// </summary>
        public void SetData(PartDataCDC objPartDataCDC)
        {
            this.SetData(ref objPartDataCDC);
            KeyCommandCDC keyCommandCdc = objPartDataCDC as KeyCommandCDC;
            // Pre-increments the shared serial number, so a counter of 0 gives part number 1. The
            // value is cast to short.
            this.m_HeaderRangeStruct.m_nPartNo = (short)++this.ScreenCountManager.WriteCommandSerialNo;
            // Header size is 8 plus the aligned name and comment lengths, stored in one byte.
            // Totals above 255 wrap when cast.
            this.m_HeaderRangeStruct.m_byHeaderSize = (byte)((long)Marshal.SizeOf<KeyCommandSO.HEADERRANGE_STRUCT>(this.m_HeaderRangeStruct) + (long)Helper.Get4nAlignedTextLength(this.m_sPartsName, (Encoding)null) + (long)Helper.Get4nAlignedTextLength(this.m_sComment, (Encoding)null));
            this.m_HeaderRangeStruct.m_iCurrentMode = this.GetCurrentMode(keyCommandCdc.CurrentMode);
            // The byte is cleared first so bits from an earlier SetData call do not remain before
            // bits 1, 6 and 7 are set.
            this.m_ActionDataRange1Struct.m_byActionModeOrDataType = (byte)0;
            BitOperations.SetBitAtPosition(ref this.m_ActionDataRange1Struct.m_byActionModeOrDataType, 1, true);
            BitOperations.SetBitAtPosition(ref this.m_ActionDataRange1Struct.m_byActionModeOrDataType, 6, true);
            BitOperations.SetBitAtPosition(ref this.m_ActionDataRange1Struct.m_byActionModeOrDataType, 7, true);
            this.m_ActionDataRange1Struct.m_byKeyType = (byte)1;
            this.m_ActionDataRange1Struct.m_iOnData = keyCommandCdc.KeyCode;
            this.m_ActionDataRange1Struct.m_iOffData = this.GetSubKeyCode(keyCommandCdc);
            this.m_ActionDataRange2Struct.m_byLanguageSet = Helper.GetKeyButtonLanguageType(keyCommandCdc.KeyButtonLanguageType);
            // Key commands carry no device. The chained assignment sets both DeviceID and PortNo
            // to 0.
            this.m_DeviceInformationStruct.DeviceID = this.m_DeviceInformationStruct.PortNo = (byte)0;
            this.m_DeviceInformationStruct.Bit = 0;
            this.m_DeviceInformationStruct.Address = 0U;
            this.objTriggerConditionManagerSO.SetInputTriggerData(objPartDataCDC.TriggerConditionCDC, "");
            // Only these five key codes set paths here. Any other code keeps m_sSourcePath and
            // m_sDestinationPath as they were, which is empty after construction.
            if (keyCommandCdc.KeyCode == 65472 || 65473 == keyCommandCdc.KeyCode || 65474 == keyCommandCdc.KeyCode || 65475 == keyCommandCdc.KeyCode || 65476 == keyCommandCdc.KeyCode)
            {
                if (65472 == keyCommandCdc.KeyCode || 65474 == keyCommandCdc.KeyCode)
                {
                    // For 65472 and 65474 the source path comes from SourcePath. When 65474 uses
                    // interface 3 and the station-number option is unchecked, the destination slot
                    // carries DestIPAddress. The station number comes from the DeviceID field on
                    // interface 3, otherwise from the slave-number field. GetData reads these back
                    // the same way.
                    this.m_sSourcePath = keyCommandCdc.SourcePath;
                    if (65474 == keyCommandCdc.KeyCode && keyCommandCdc.InterfaceNo == 3 && !keyCommandCdc.DestStationNoOrIPaddrChecked)
                        this.m_sDestinationPath = keyCommandCdc.DestIPAddress;
                    if (65474 == keyCommandCdc.KeyCode && keyCommandCdc.InterfaceNo == 3)
                        this.m_ActionDataRange3Struct.m_byStation_no = keyCommandCdc.destStationNoDeviceIDVisible;
                    else
                        this.m_ActionDataRange3Struct.m_byStation_no = keyCommandCdc.destStationNoSlaveNoVisible;
                }
                else if (65475 == keyCommandCdc.KeyCode)
                {
                    // Mirror of the branch above for 65475, with the source slot carrying
                    // SrcIPAddress when the station-number option is unchecked.
                    this.m_sDestinationPath = keyCommandCdc.DestinationPath;
                    if (65475 == keyCommandCdc.KeyCode && keyCommandCdc.InterfaceNo == 3 && !keyCommandCdc.SrcStationNoOrIPaddrChecked)
                        this.m_sSourcePath = keyCommandCdc.SrcIPAddress;
                    if (keyCommandCdc.InterfaceNo == 3)
                        this.m_ActionDataRange3Struct.m_byStation_no = keyCommandCdc.srcStationNoDeviceIDVisible;
                    else
                        this.m_ActionDataRange3Struct.m_byStation_no = keyCommandCdc.srcStationNoSlaveNoVisible;
                }
                else if (65476 == keyCommandCdc.KeyCode)
                {
                    this.m_sSourcePath = keyCommandCdc.SourcePath;
                    this.m_sDestinationPath = keyCommandCdc.DestinationPath;
                }
                else if (65473 == keyCommandCdc.KeyCode)
                    this.m_sDestinationPath = keyCommandCdc.DestinationPath;

                // Interface number and range 4 are set only for 65474 and 65475. Example: 65474 on
                // interface 3, station option unchecked, DestPortNo 502 gives ethernetDestination
                // 1 and plcPort 502. With the option checked, it gives ethernetDestination 0 and
                // plcPort 0.
                if (65475 == keyCommandCdc.KeyCode || 65474 == keyCommandCdc.KeyCode)
                {
                    this.m_ActionDataRange3Struct.m_iInterface_no = (short)keyCommandCdc.InterfaceNo;
                    this.m_ActionDataRange4Struct.userWebPageFlag = (byte)(keyCommandCdc.BTransferUserWebPage ? 1 : 0);
                    if (65475 == keyCommandCdc.KeyCode && keyCommandCdc.InterfaceNo == 3)
                    {
                        this.m_ActionDataRange4Struct.ethernetDestination = (byte)(keyCommandCdc.SrcStationNoOrIPaddrChecked ? 0 : 1);
                        this.m_ActionDataRange4Struct.plcPort = keyCommandCdc.SrcStationNoOrIPaddrChecked ? (short)0 : keyCommandCdc.SrcPortNo;
                    }
                    else if (65474 == keyCommandCdc.KeyCode && keyCommandCdc.InterfaceNo == 3)
                    {
                        this.m_ActionDataRange4Struct.ethernetDestination = (byte)(keyCommandCdc.DestStationNoOrIPaddrChecked ? 0 : 1);
                        this.m_ActionDataRange4Struct.plcPort = keyCommandCdc.DestStationNoOrIPaddrChecked ? (short)0 : keyCommandCdc.DestPortNo;
                    }
                }
            }

            // Splits the group number across the two length fields: low 16 bits into source, high
            // 16 bits into destination. Example: 0x00030005 gives m_iSrc_byte 5 and m_iDst_byte 3.
            // Halves of 0x8000 or more become negative shorts but keep their bits.
            if (Helper.IsLineChartGroupKeyButton(keyCommandCdc.KeyCode))
            {
                uint groupNumber = groupNumberSO.GetGroupNumber();
                this.m_ActionDataRange3Struct.m_iSrc_byte = (short)(groupNumber & 65535u);
                this.m_ActionDataRange3Struct.m_iDst_byte = (short)(groupNumber >> 16);
            }
            else
            {
                // An empty path leaves its length field unchanged, 0 after construction, so Write,
                // Read and GetSize skip that string.
                if (m_sSourcePath != string.Empty)
                    this.m_ActionDataRange3Struct.m_iSrc_byte = (short)Helper.Get4nAlignedTextLength(this.m_sSourcePath, (Encoding)null);
                if (m_sDestinationPath != string.Empty)
                    this.m_ActionDataRange3Struct.m_iDst_byte = (short)Helper.Get4nAlignedTextLength(this.m_sDestinationPath, (Encoding)null);
            }

            this.m_ActionDataRange3Struct.DownloadProjectParameter = keyCommandCdc.DownloadProjectParameter;
            // Stores the part-library backup last, after all ranges are filled.
            this.SetBackupDeviceDataForPartLibrary(objPartDataCDC);
        }

        /// <summary>
        /// Packs the CDC setting that belongs to the key code into one integer for m_iOffData. Key
        /// codes without a sub-code give 0.
        /// </summary>
        public int GetSubKeyCode(KeyCommandCDC tmpKeyCmdCDC)
        {
            int subKeyCode;
            switch (tmpKeyCmdCDC.KeyCode)
            {
                case 65051:
                    subKeyCode = 1;
                    break;
                case 65050:
                    // On an OI type where IsDualChannelAndAVIMovie is true, 1 is always stored
                    // regardless of IsMovieAndVideoSettings.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie())
                        subKeyCode = 1;
                    else if (tmpKeyCmdCDC.IsMovieAndVideoSettings)
                        subKeyCode = 0;
                    else
                        subKeyCode = 1;
                    break;
                case 65417:
                    subKeyCode = tmpKeyCmdCDC.PopupScreenNo;
                    break;
                case 65458:
                case 65459:
                case 65522:
                case 65523:
                    subKeyCode = tmpKeyCmdCDC.ScrollSizeNo;
                    break;
                default:
                    subKeyCode = 0;
                    break;
            }
            return subKeyCode;
        }

        /// <summary>
        /// Fills two link entries. The first points at the base-part data at a_uiPartsDataPtr. The
        /// second points past the base data and trigger data, where Write begins this class's
        /// header.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, uint a_uiPartsDataPtr)
        {
            // Trigger type 5 selects link type 17. Every other trigger type gives 16.
            if (this.objTriggerConditionManagerSO.m_TriggerData.TriggerType == (uint)5)
                a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = (byte)17;
            else
                a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = (byte)16;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = (byte)2;
            // base. reads the base class's own header, not the private header of the same name
            // declared here.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = base.m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;
            // Only the local copy of the pointer moves. Example: pointer 1000, base size 40,
            // trigger size 12 gives a second entry pointer of 1052.
            a_uiPartsDataPtr += (uint)((long)(ulong)base.GetSize() + this.objTriggerConditionManagerSO.GetTriggerObjectSize());
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = (byte)48;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = this.m_HeaderRangeStruct.m_byPartID;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = this.m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
        }

        /// <summary>
        /// The byte order here is the contract for Read, ReadActionDataRange34, GetSize and the
        /// pointer offset in SetPartsLinkData.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            base.Write(ref bw);
            this.objTriggerConditionManagerSO.WriteTriggerData(ref bw);
            // The header goes out as 8 bytes, matching Marshal.SizeOf of the header struct.
            bw.WriteByte(this.m_HeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(this.m_HeaderRangeStruct.m_byPartID);
            bw.WriteShort(this.m_HeaderRangeStruct.m_nPartNo);
            bw.WriteInt(this.m_HeaderRangeStruct.m_iCurrentMode);
            bw.WriteString(this.m_sPartsName);
            bw.WriteString(this.m_sComment);
            bw.WriteByte(this.m_ActionDataRange1Struct.m_byActionModeOrDataType);
            bw.WriteByte(this.m_ActionDataRange1Struct.m_byDummy1);
            bw.WriteByte(this.m_ActionDataRange1Struct.m_byKeyType);
            bw.WriteByte(this.m_ActionDataRange1Struct.m_byDummy2);
            bw.WriteInt(this.m_ActionDataRange1Struct.m_iOnData);
            bw.WriteInt(this.m_ActionDataRange1Struct.m_iOffData);
            this.WriteDeviceData(ref bw, this.m_DeviceInformationStruct);
            // These four single bytes are the fixed 4 that GetSize counts for range 2.
            bw.WriteByte(this.m_ActionDataRange2Struct.m_byDummy3);
            bw.WriteByte(this.m_ActionDataRange2Struct.m_byLanguageSet);
            bw.WriteByte(this.m_ActionDataRange2Struct.m_byDummy4Array[0]);
            bw.WriteByte(this.m_ActionDataRange2Struct.m_byDummy4Array[1]);
            bw.WriteShort(this.m_ActionDataRange3Struct.m_iSrc_byte);
            bw.WriteShort(this.m_ActionDataRange3Struct.m_iDst_byte);
            bw.WriteShort(this.m_ActionDataRange3Struct.m_iInterface_no);

            bw.WriteByte(this.m_ActionDataRange3Struct.m_byStation_no);
            bw.WriteByte(this.m_ActionDataRange3Struct.DownloadProjectParameter);

            // Tests the stored m_iOnData, not the CDC, so the same condition can be checked when
            // reading.
            if ((this.m_ActionDataRange1Struct.m_iOnData == 65474 || this.m_ActionDataRange1Struct.m_iOnData == 65475) && this.m_ActionDataRange3Struct.m_iInterface_no == 3)
            {
                bw.WriteByte(this.m_ActionDataRange4Struct.ethernetDestination);
                bw.WriteByte(this.m_ActionDataRange4Struct.userWebPageFlag);
                bw.WriteShort(this.m_ActionDataRange4Struct.plcPort);
            }
            
            // Paths come after range 4 and only when their length field is nonzero. For line-chart
            // group keys those fields hold the group number, so no strings are written.
            if (!Helper.IsLineChartGroupKeyButton(m_ActionDataRange1Struct.m_iOnData))
            {
                if (this.m_ActionDataRange3Struct.m_iSrc_byte != (short)0)
                    bw.WriteString(this.m_sSourcePath);
                if (this.m_ActionDataRange3Struct.m_iDst_byte != (short)0)
                    bw.WriteString(this.m_sDestinationPath);
            }
        }

        /// <summary>
        /// Reads in exactly the order Write emits. Each step depends on the bytes consumed by the
        /// one before.
        /// </summary>
        public override void Read(ref BinaryReaderEx rw)
        {
            base.Read(ref rw);
            this.objTriggerConditionManagerSO.ReadTriggerData(ref rw);
            this.m_HeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
            this.m_HeaderRangeStruct.m_byPartID = rw.ReadByte();
            this.m_HeaderRangeStruct.m_nPartNo = rw.ReadShort();
            this.m_HeaderRangeStruct.m_iCurrentMode = rw.ReadInt32();
            this.m_sPartsName = rw.ReadString();
            this.m_sComment = rw.ReadString();
            this.m_ActionDataRange1Struct.m_byActionModeOrDataType = rw.ReadByte();
            this.m_ActionDataRange1Struct.m_byDummy1 = rw.ReadByte();
            this.m_ActionDataRange1Struct.m_byKeyType = rw.ReadByte();
            this.m_ActionDataRange1Struct.m_byDummy2 = rw.ReadByte();
            this.m_ActionDataRange1Struct.m_iOnData = rw.ReadInt32();
            this.m_ActionDataRange1Struct.m_iOffData = rw.ReadInt32();
            // Replaces the whole device struct with the value read from the stream.
            this.m_DeviceInformationStruct = this.ReadDeviceData(rw);
            this.m_ActionDataRange2Struct.m_byDummy3 = rw.ReadByte();
            this.m_ActionDataRange2Struct.m_byLanguageSet = rw.ReadByte();
            // Needs the two-byte array from the range 2 constructor. Both constructors that take
            // no source object create it.
            this.m_ActionDataRange2Struct.m_byDummy4Array[0] = rw.ReadByte();
            this.m_ActionDataRange2Struct.m_byDummy4Array[1] = rw.ReadByte();
            // m_iOnData must already be read at this point, because the tail uses it to decide
            // which optional sections exist.
            ReadActionDataRange34(rw);
        }

        /// <summary>
        /// Reads range 3, then range 4 and the paths under the same conditions Write uses. Fields
        /// of a section that is skipped keep their earlier values.
        /// </summary>
        protected virtual void ReadActionDataRange34(BinaryReaderEx br)
        {
            this.m_ActionDataRange3Struct.m_iSrc_byte = br.ReadShort();
            this.m_ActionDataRange3Struct.m_iDst_byte = br.ReadShort();
            this.m_ActionDataRange3Struct.m_iInterface_no = br.ReadShort();

            this.m_ActionDataRange3Struct.m_byStation_no = br.ReadByte();
            this.m_ActionDataRange3Struct.DownloadProjectParameter = br.ReadByte();

            if ((this.m_ActionDataRange1Struct.m_iOnData == 65474 || this.m_ActionDataRange1Struct.m_iOnData == 65475) && this.m_ActionDataRange3Struct.m_iInterface_no == 3)
            {
                this.m_ActionDataRange4Struct.ethernetDestination = br.ReadByte();
                this.m_ActionDataRange4Struct.userWebPageFlag = br.ReadByte();
                this.m_ActionDataRange4Struct.plcPort = br.ReadShort();
            }

            if (!Helper.IsLineChartGroupKeyButton(m_ActionDataRange1Struct.m_iOnData))
            {
                if (this.m_ActionDataRange3Struct.m_iSrc_byte != (short)0)
                    this.m_sSourcePath = br.ReadString();
                if (this.m_ActionDataRange3Struct.m_iDst_byte != (short)0)
                    this.m_sDestinationPath = br.ReadString();
            }
        }

        /// <summary>
        /// Saves trigger and keep-device data for the part library, except on the library's first
        /// save.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary && !cdc.IsPartLibFirstSave)
            {
                objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
                SetKeepDeviceForPartLibrary<KeyCommandSO>(this, cdc.KeepDeviceData);
            }
        }

        /// <summary>
        /// Puts the saved keep-device and input-condition data back into the CDC for part-library
        /// parts.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary)
            {
                GetKeepDeviceForPartLibrary<KeyCommandSO>(this, ref cdc.KeepDeviceData);
                cdc.InputConditionData = (ITriggerData)objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
            }
        }

        /// <summary>
        /// Four fields of 1, 1, 2 and 4 bytes give Marshal.SizeOf 8 with no padding.
        /// </summary>
        private struct HEADERRANGE_STRUCT
        {
            public byte m_byHeaderSize;
            public byte m_byPartID;
            public short m_nPartNo;
            public int m_iCurrentMode;

            public HEADERRANGE_STRUCT(bool dummy)
            {
                this.m_byHeaderSize = (byte)0;
                // Default part ID read back by Write and SetPartsLinkData; SetData never changes
                // it.
                this.m_byPartID = (byte)51;
                this.m_nPartNo = (short)0;
                this.m_iCurrentMode = 0;
                // Runs after every field is set, because a struct constructor cannot use this
                // until it is fully assigned. The result 8 is later increased by SetData.
                this.m_byHeaderSize = (byte)Marshal.SizeOf<KeyCommandSO.HEADERRANGE_STRUCT>(this);
            }

            public HEADERRANGE_STRUCT(KeyCommandSO.HEADERRANGE_STRUCT a_HeaderRangeStruct)
            {
                // MemberwiseClone boxes the struct and returns a copy, so this equals a plain
                // assignment.
                this = (KeyCommandSO.HEADERRANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Twelve bytes on the wire: four single bytes, then the two ints.
        /// </summary>
        private struct ACTIONDATARANGE1_STRUCT
        {
            public byte m_byActionModeOrDataType;
            public byte m_byDummy1;
            public byte m_byKeyType;
            public byte m_byDummy2;
            public int m_iOnData;
            public int m_iOffData;

            public ACTIONDATARANGE1_STRUCT(bool dummy)
            {
                this.m_byActionModeOrDataType = (byte)0;
                this.m_byDummy1 = (byte)0;
                this.m_byKeyType = (byte)0;
                this.m_byDummy2 = (byte)0;
                this.m_iOnData = 0;
                this.m_iOffData = 0;
            }

            public ACTIONDATARANGE1_STRUCT(KeyCommandSO.ACTIONDATARANGE1_STRUCT a_ActionDataRange1Struct)
            {
                this = (KeyCommandSO.ACTIONDATARANGE1_STRUCT)a_ActionDataRange1Struct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Holds an array field, so GetSize counts this range as a fixed 4 bytes instead of using
        /// Marshal.SizeOf.
        /// </summary>
        private struct ACTIONDATARANGE2_STRUCT
        {
            public byte m_byDummy3;
            public byte m_byLanguageSet;
            public byte[] m_byDummy4Array;

            public ACTIONDATARANGE2_STRUCT(bool dummy)
            {
                // Dummy3 starts at 1 rather than 0, and that value is written unless Read replaces
                // it.
                this.m_byDummy3 = (byte)1;
                this.m_byLanguageSet = (byte)0;
                this.m_byDummy4Array = new byte[2];
            }

            /// <summary>
            /// Unlike plain assignment, this gives the copy its own two-byte array.
            /// </summary>
            private ACTIONDATARANGE2_STRUCT(KeyCommandSO.ACTIONDATARANGE2_STRUCT a_ActionDataRange2Struct)
            {
                this = (KeyCommandSO.ACTIONDATARANGE2_STRUCT)a_ActionDataRange2Struct.MemberwiseClone();
                this.m_byDummy4Array = new byte[2]
                {
          a_ActionDataRange2Struct.m_byDummy4Array[0],
          a_ActionDataRange2Struct.m_byDummy4Array[1]
                };
            }
        }

        /// <summary>
        /// Eight bytes on the wire: three shorts, then two bytes.
        /// </summary>
        public struct ACTIONDATARANGE3_STRUCT
        {
            public short m_iSrc_byte;
            public short m_iDst_byte;
            public short m_iInterface_no;
            public byte m_byStation_no;
            public byte DownloadProjectParameter;
            public ACTIONDATARANGE3_STRUCT(bool dummy)
            {
                this.m_iSrc_byte = (short)0;
                this.m_iDst_byte = (short)0;
                this.m_iInterface_no = (short)0;

                this.m_byStation_no = (byte)0;
                this.DownloadProjectParameter = (byte)0;
            }

            private ACTIONDATARANGE3_STRUCT(KeyCommandSO.ACTIONDATARANGE3_STRUCT a_ActionDataRange3Struct)
            {
                this = (KeyCommandSO.ACTIONDATARANGE3_STRUCT)a_ActionDataRange3Struct.MemberwiseClone();
            }
        }
        /// <summary>
        /// Four bytes on the wire, present only for keys 65474 and 65475 on interface 3.
        /// </summary>
        public struct ACTIONDATARANGE4_STRUCT
        {
            public byte ethernetDestination;
            public byte userWebPageFlag;
            public short plcPort;
            public ACTIONDATARANGE4_STRUCT(bool dummy)
            {
                this.ethernetDestination = (byte)0;
                this.userWebPageFlag = (byte)0;
                this.plcPort = (short)0;
            }

            private ACTIONDATARANGE4_STRUCT(KeyCommandSO.ACTIONDATARANGE4_STRUCT a_ActionDataRange4Struct)
            {
                this = (KeyCommandSO.ACTIONDATARANGE4_STRUCT)a_ActionDataRange4Struct.MemberwiseClone();
            }
        }
    }
}
