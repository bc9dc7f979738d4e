/*
 * Converts a bit-write or move-data command part between its editor component and a binary record,
 * in both directions. SetData takes a BitWriteCommandCDC, picks part ID 0x33 for the on/off action
 * modes or 0x34 for move-data, fills the matching structs and draws a serial number from the
 * shared ScreenCountManager. Write and Read stream base data, trigger data, the header and then
 * the layout chosen by that ID, in the same order, and GetSize must sum exactly those pieces.
 * GetData turns the structs back into an editor component, and its ReadTableSO overload registers
 * the devices the command reads and writes.
 */
using System;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// Holds two record layouts in one object, and m_HeaderRangeStruct.m_byPartID decides which set
    /// of fields is live. With 0x33 it uses the ACTIONDATARANGE structs and
    /// m_DestinationDeviceStruct. With 0x34 it uses the move header, the move action range and the
    /// four device structs from the source to the reference destination. Fields of the layout that
    /// is not in use are kept but are not written.
    /// </summary>
    internal class BitWriteCommandSO : PDContact2SO

    {
        #region Data Members
        /// <summary>
        /// Current mode of the 0x33 layout, which is written as a 32-bit int. The 0x34 layout keeps
        /// its mode in m_HeaderRangeForMoveStruct.m_nCurrentMode as a short instead.
        /// </summary>
        int m_iCurrentMode;
        /// <summary>
        /// This field hides the base class's field of the same name, and SetPartsLinkData reads
        /// both of them.
        /// </summary>
        private HEADERRANGE_STRUCT m_HeaderRangeStruct;
        private ACTIONDATARANGE1_STRUCT m_ActionDataRange1Struct;
        private ACTIONDATARANGE2_STRUCT m_ActionDataRange2Struct;
        /// <summary>
        /// Device that the 0x33 on/off command writes to.
        /// </summary>
        private DEVICE_STRUCT m_DestinationDeviceStruct;
        /// <summary>
        /// The four device structs from here to m_ReferenceDeviceDestinationStruct are written in
        /// declaration order by the 0x34 layout.
        /// </summary>
        private DEVICE_STRUCT m_SourceDeviceInformationStruct;
        private DEVICE_STRUCT m_DestinationDeviceInformationStruct;
        private DEVICE_STRUCT m_ReferenceDeviceSourceStruct;
        private DEVICE_STRUCT m_ReferenceDeviceDestinationStruct;
        private HEADERRANGE_FORMOVE_STRUCT m_HeaderRangeForMoveStruct;
        private MOVECOMMANDACTIONDATA_RANGE_STRUCT m_MoveCommandActionDataRangeStruct;
        #endregion Data Members


        #region Constructor and Destructor

        public BitWriteCommandSO(ScreenCountManager screenCountManager) : base()
        {
            // Only the second action range gets a real instance here, so its two-byte array exists
            // before Read writes into it. The header and the other structs stay at their zero
            // defaults until Read fills them.
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            this.m_iCurrentMode = 0;
            this.m_ActionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);
            ScreenCountManager = screenCountManager;
        }

        public BitWriteCommandSO(BitWriteCommandSO objBitWriteCommandSO) : base()
        {
            // Struct assignment copies the value fields. ACTIONDATARANGE2_STRUCT holds an array
            // reference, so both objects end up sharing the same m_byDummy5Array.
            this.m_HeaderRangeStruct = objBitWriteCommandSO.m_HeaderRangeStruct;
            this.m_ActionDataRange1Struct = objBitWriteCommandSO.m_ActionDataRange1Struct;
            this.m_ActionDataRange2Struct = objBitWriteCommandSO.m_ActionDataRange2Struct;
            this.m_DestinationDeviceStruct = objBitWriteCommandSO.m_DestinationDeviceStruct;
            this.m_sPartsName = objBitWriteCommandSO.m_sPartsName;
            this.m_sComment = objBitWriteCommandSO.m_sComment;
            this.m_iCurrentMode = objBitWriteCommandSO.m_iCurrentMode;

            // The switch depends on the part ID copied just above. For 0x33 it repeats assignments
            // already made. For 0x34 it also copies the move-layout structs. For any other ID
            // those structs stay at their zero defaults.
            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case 0x33:
                    this.m_ActionDataRange1Struct = objBitWriteCommandSO.m_ActionDataRange1Struct;
                    this.m_ActionDataRange2Struct = objBitWriteCommandSO.m_ActionDataRange2Struct;
                    this.m_DestinationDeviceStruct = objBitWriteCommandSO.m_DestinationDeviceStruct;
                    break;

                case 0x34:
                    this.m_HeaderRangeForMoveStruct = objBitWriteCommandSO.m_HeaderRangeForMoveStruct;
                    this.m_MoveCommandActionDataRangeStruct = objBitWriteCommandSO.m_MoveCommandActionDataRangeStruct;
                    this.m_SourceDeviceInformationStruct = objBitWriteCommandSO.m_SourceDeviceInformationStruct;
                    this.m_DestinationDeviceInformationStruct = objBitWriteCommandSO.m_DestinationDeviceInformationStruct;
                    this.m_ReferenceDeviceSourceStruct = objBitWriteCommandSO.m_ReferenceDeviceSourceStruct;
                    this.m_ReferenceDeviceDestinationStruct = objBitWriteCommandSO.m_ReferenceDeviceDestinationStruct;
                    break;
                default:
                    break;
            }

            this.m_ptLeftTop = objBitWriteCommandSO.m_ptLeftTop;
            ScreenCountManager = objBitWriteCommandSO.ScreenCountManager;
        }

        /// <summary>
        /// Builds every struct with its defaults before SetData runs, so both layouts start valid
        /// whichever one the action mode selects.
        /// </summary>
        public BitWriteCommandSO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false) : base(component)
        {
            IsPartLibrary = isPartLib;
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            this.m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            this.m_iCurrentMode = 0;
            this.m_ActionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(true);
            this.m_ActionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);
            this.m_HeaderRangeForMoveStruct = new HEADERRANGE_FORMOVE_STRUCT(true);
            this.m_DestinationDeviceStruct = new DEVICE_STRUCT(true);
            this.m_SourceDeviceInformationStruct = new DEVICE_STRUCT(true);
            this.m_DestinationDeviceInformationStruct = new DEVICE_STRUCT(true);
            this.m_ReferenceDeviceSourceStruct = new DEVICE_STRUCT(true);
            this.m_ReferenceDeviceDestinationStruct = new DEVICE_STRUCT(true);
            this.m_HeaderRangeForMoveStruct = new HEADERRANGE_FORMOVE_STRUCT(true);
            this.m_MoveCommandActionDataRangeStruct = new MOVECOMMANDACTIONDATA_RANGE_STRUCT(true);
            // ScreenCountManager has to be assigned before SetData. SetDataAccordingToActionMode
            // increments its serial counters to number this part.
            ScreenCountManager = screenCountManager;
            this.SetData(component);
        }

        #endregion Constructor Destructor		

        #region Member Methods
        /// <summary>
        /// The field order here must match Read and the sums in GetSize exactly. Base data and
        /// trigger data come first, then the 4-byte header, then the layout chosen by the part ID.
        /// An unknown part ID writes only the header.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            base.Write(ref bw);

            this.objTriggerConditionManagerSO.WriteTriggerData(ref bw);

            bw.WriteByte(m_HeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.m_byPartID);
            bw.WriteShort(m_HeaderRangeStruct.m_nPartNo);

            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case 0x33:
                    {
                        // The 0x33 layout writes the mode as an int, while the 0x34 layout below
                        // writes it as a short.
                        bw.WriteInt(this.m_iCurrentMode);
                        bw.WriteString(this.m_sPartsName);
                        bw.WriteString(this.m_sComment);
                        bw.WriteByte(this.m_ActionDataRange1Struct.m_byActionMode);
                        bw.WriteByte(this.m_ActionDataRange1Struct.m_byDummy1);
                        bw.WriteByte(this.m_ActionDataRange1Struct.m_byDummy2);
                        bw.WriteByte(this.m_ActionDataRange1Struct.m_byToggle);
                        bw.WriteInt(this.m_ActionDataRange1Struct.m_iOnData);
                        bw.WriteInt(this.m_ActionDataRange1Struct.m_iOffData);

                        this.WriteDeviceData(ref bw, this.m_DestinationDeviceStruct);
                        bw.WriteByte(this.m_ActionDataRange2Struct.m_byWrite);
                        bw.WriteByte(this.m_ActionDataRange2Struct.m_byDummy4);

                        // Only the first two array entries are written, and this throws if the
                        // array is null, for example when default(ACTIONDATARANGE2_STRUCT) is
                        // used.
                        bw.WriteByte(this.m_ActionDataRange2Struct.m_byDummy5Array[0]);
                        bw.WriteByte(this.m_ActionDataRange2Struct.m_byDummy5Array[1]);
                    }
                    break;

                case 0x34:
                    {
                        // The 0x34 layout puts the mode and revision right after the header, ahead
                        // of the name and comment.
                        bw.WriteShort(this.m_HeaderRangeForMoveStruct.m_nCurrentMode);
                        bw.WriteShort(this.m_HeaderRangeForMoveStruct.m_nRevisionNo);

                        bw.WriteString(this.m_sPartsName);
                        bw.WriteString(this.m_sComment);

                        bw.WriteByte(m_MoveCommandActionDataRangeStruct.m_byActionMode);
                        bw.WriteByte(m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer);
                        bw.WriteByte(m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer);
                        bw.WriteByte(m_MoveCommandActionDataRangeStruct.m_byDummy2);

                        // Writes four device records in a fixed order: source, destination,
                        // reference source, reference destination. Read assigns them back in the
                        // same order.
                        WriteDeviceData(ref bw, m_SourceDeviceInformationStruct);
                        WriteDeviceData(ref bw, m_DestinationDeviceInformationStruct);
                        WriteDeviceData(ref bw, m_ReferenceDeviceSourceStruct);
                        WriteDeviceData(ref bw, m_ReferenceDeviceDestinationStruct);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Mirrors Write step by step. The part ID read from the header picks which layout follows.
        /// An unknown ID leaves every layout field as it was.
        /// </summary>
        public override void Read(ref BinaryReaderEx rw)
        {
            base.Read(ref rw);

            objTriggerConditionManagerSO.ReadTriggerData(ref rw, string.Empty);

            this.m_HeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
            this.m_HeaderRangeStruct.m_byPartID = rw.ReadByte();
            this.m_HeaderRangeStruct.m_nPartNo = rw.ReadShort();

            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case 0x33:
                    {
                        m_iCurrentMode = rw.ReadInt32();
                        // Each string is cleared first and then overwritten by the value read.
                        m_sPartsName = string.Empty;
                        m_sPartsName = rw.ReadString();
                        m_sComment = string.Empty;
                        m_sComment = rw.ReadString();
                        this.m_ActionDataRange1Struct.m_byActionMode = rw.ReadByte();
                        this.m_ActionDataRange1Struct.m_byDummy1 = rw.ReadByte();
                        this.m_ActionDataRange1Struct.m_byDummy2 = rw.ReadByte();
                        this.m_ActionDataRange1Struct.m_byToggle = rw.ReadByte();
                        this.m_ActionDataRange1Struct.m_iOnData = rw.ReadInt32();
                        this.m_ActionDataRange1Struct.m_iOffData = rw.ReadInt32();

                        this.m_DestinationDeviceStruct = this.ReadDeviceData(rw);

                        this.m_ActionDataRange2Struct.m_byWrite = rw.ReadByte();
                        this.m_ActionDataRange2Struct.m_byDummy4 = rw.ReadByte();

                        // Writes into the existing two-byte array, which the constructors create
                        // through ACTIONDATARANGE2_STRUCT(true).
                        this.m_ActionDataRange2Struct.m_byDummy5Array[0] = rw.ReadByte();
                        this.m_ActionDataRange2Struct.m_byDummy5Array[1] = rw.ReadByte();
                    }
                    break;

                case 0x34:
                    {
                        this.m_HeaderRangeForMoveStruct.m_nCurrentMode = rw.ReadShort();
                        this.m_HeaderRangeForMoveStruct.m_nRevisionNo = rw.ReadShort();
                        m_sPartsName = string.Empty;
                        m_sPartsName = rw.ReadString();
                        m_sComment = string.Empty;
                        m_sComment = rw.ReadString();

                        this.m_MoveCommandActionDataRangeStruct.m_byActionMode = rw.ReadByte();
                        this.m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer = rw.ReadByte();
                        this.m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer = rw.ReadByte();
                        this.m_MoveCommandActionDataRangeStruct.m_byDummy2 = rw.ReadByte();

                        this.m_SourceDeviceInformationStruct = this.ReadDeviceData(rw);
                        this.m_DestinationDeviceInformationStruct = this.ReadDeviceData(rw);
                        this.m_ReferenceDeviceSourceStruct = this.ReadDeviceData(rw);
                        this.m_ReferenceDeviceDestinationStruct = this.ReadDeviceData(rw);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds up the same pieces Write emits for the current part ID. Any part ID other than 0x33
        /// or 0x34 gives 0. Example for 0x33: the header is 4 bytes, the int mode is 4 and
        /// ACTIONDATARANGE1_STRUCT is 12 (four bytes plus two ints). These are added to the base
        /// size, the trigger size, the two aligned text lengths and the device struct size.
        /// </summary>
        public override uint GetSize()
        {
            uint iSize = 0;

            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case 0x33:
                    // The literal 4 stands for the four bytes Write emits from ACTIONDATARANGE2:
                    // m_byWrite, m_byDummy4 and the two array bytes.
                    iSize = (uint)(base.GetSize() + this.objTriggerConditionManagerSO.GetTriggerObjectSize()
                        + Marshal.SizeOf(this.m_HeaderRangeStruct) + Marshal.SizeOf(this.m_iCurrentMode)
                        + Helper.Get4nAlignedTextLength(m_sPartsName) + Helper.Get4nAlignedTextLength(m_sComment)
                        + Marshal.SizeOf(this.m_ActionDataRange1Struct) + 4 + Marshal.SizeOf(this.m_DestinationDeviceStruct));
                    break;

                case 0x34:
                    iSize = (uint)(base.GetSize() + this.objTriggerConditionManagerSO.GetTriggerObjectSize()
                        + Marshal.SizeOf(this.m_HeaderRangeStruct) + Marshal.SizeOf(this.m_HeaderRangeForMoveStruct)
                        + Helper.Get4nAlignedTextLength(m_sPartsName) + Helper.Get4nAlignedTextLength(m_sComment)
                        + Marshal.SizeOf(this.m_MoveCommandActionDataRangeStruct) + Marshal.SizeOf(this.m_SourceDeviceInformationStruct)
                        + Marshal.SizeOf(this.m_DestinationDeviceInformationStruct) + Marshal.SizeOf(this.m_ReferenceDeviceSourceStruct)
                        + Marshal.SizeOf(this.m_ReferenceDeviceDestinationStruct));
                    break;
                default:
                    break;
            }

            return iSize;
        }

        /// <summary>
        /// Every call increments the shared BitWriteCommandCounter, so each rebuilt component gets
        /// a new EntityId.
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            ScreenCountManager = screenCountManager;
            ScreenCountManager screenCount = screenCountManager;
            EntityId = ++screenCount.BitWriteCommandCounter;
            PartObjectComponent objBitWriteCommandComponent = new PartObjectComponent(EntityId, "BITCOMMAND");
            PartDataCDC objPartDataCDC = objBitWriteCommandComponent.partDataCDC;
            // This relies on partDataCDC being a BitWriteCommandCDC. If it is not, the as-cast
            // gives null and the layout-specific calls below fail.
            BitWriteCommandCDC objBitWriteCommandCDC = objBitWriteCommandComponent.partDataCDC as BitWriteCommandCDC;
            this.GetBackupDeviceDataForPartLibrary(objPartDataCDC);
            this.GetData(ref objPartDataCDC);

            objPartDataCDC.ptStart = new System.Drawing.Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            // The end point is placed 20 units right of and below the stored left-top point.
            // Example: left-top (100, 40) gives end (120, 60).
            objPartDataCDC.ptEnd = new System.Drawing.Point(m_ptLeftTop.X + 20, m_ptLeftTop.Y + 20);
            objBitWriteCommandComponent.StartPoint = new System.Drawing.Point(objPartDataCDC.ptStart.X, objPartDataCDC.ptStart.Y);
            objBitWriteCommandComponent.EndPoint = new System.Drawing.Point(objPartDataCDC.ptEnd.X, objPartDataCDC.ptEnd.Y);
            objBitWriteCommandComponent.partDataCDC.Comment = m_sComment;
            objBitWriteCommandComponent.partDataCDC.EntityType = eEntityType.E_BITWRITECOMMAND;

            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case 0x33:
                    {
                        this.GetBitCommandData(ref objBitWriteCommandCDC);
                        // Convert.ToInt16 throws OverflowException if m_iCurrentMode is outside
                        // the short range.
                        objBitWriteCommandComponent.partDataCDC.CurrentMode = this.GetCurrentMode(Convert.ToInt16(this.m_iCurrentMode));
                    }
                    break;

                case 0x34:
                    {
                        this.GetMoveCommandData(ref objBitWriteCommandCDC);
                        objBitWriteCommandCDC.CurrentMode = this.GetCurrentMode(this.m_HeaderRangeForMoveStruct.m_nCurrentMode);
                    }
                    break;
                default:
                    break;
            }

            this.objTriggerConditionManagerSO.GetInputTriggerData(objBitWriteCommandComponent.partDataCDC.TriggerConditionCDC, string.Empty);
            return objBitWriteCommandComponent;
        }

        /// <summary>
        /// Registers the devices this command touches in the read and write tables. Only in normal
        /// current mode is the destination registered without the m_byWrite value.
        /// </summary>
        public override void GetData(ReadTableSO readTableSO)
        {
            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case 0x33:
                    {
                        if (this.GetCurrentMode(Convert.ToInt16(this.m_iCurrentMode)) == eCurrentMode.CURRENT_MODE_NORMAL)
                        {
                            this.AddDeviceToReadTable(m_DestinationDeviceStruct, readTableSO, false);
                            this.AddDeviceToWriteTable(m_DestinationDeviceStruct, readTableSO);
                        }
                        else
                        {
                            this.AddDeviceToReadTable(m_DestinationDeviceStruct, readTableSO, false, this.m_ActionDataRange2Struct.m_byWrite);
                            this.AddDeviceToWriteTable(m_DestinationDeviceStruct, readTableSO, this.m_ActionDataRange2Struct.m_byWrite);
                        }
                    }
                    break;

                case 0x34:
                    {
                        this.AddDeviceToReadTable(m_DestinationDeviceInformationStruct, readTableSO, false);
                        this.AddDeviceToWriteTable(m_DestinationDeviceInformationStruct, readTableSO);
                    }
                    break;
                default:
                    break;
            }

            // This is the same combination GetBitCommandData maps to CND_OPERAND_DEVICE_ON:
            // on-data 1, operand-device bit clear and toggle 1. In that case the destination is
            // also added as a read device with the flag set.
            if ((this.m_ActionDataRange1Struct.m_iOnData == 1)
                && (!BitOperations.GetBitAtPosition((ushort)this.m_ActionDataRange1Struct.m_byActionMode, (int)SETBITPOS.OPERAND_DEVICE)
                && (this.m_ActionDataRange1Struct.m_byToggle == 1)))
            {
                this.AddDeviceToReadTable(m_DestinationDeviceStruct, readTableSO, true);
            }

            // This runs for either part ID and passes the source data-transfer value as the last
            // argument.
            this.AddDeviceToReadTable(m_SourceDeviceInformationStruct, readTableSO, true, Convert.ToUInt32(m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer));
            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(readTableSO);
        }

        /// <summary>
        /// Both SetData overloads run the same three steps in the same order. The first takes the
        /// CDC from a PartObjectComponent, and the cast fails if the component is any other type.
        /// </summary>
        public override void SetData(IComponent component)
        {
            PartDataCDC objPartDataCDC = (component as PartObjectComponent).partDataCDC;
            this.SetData(ref objPartDataCDC);
            this.SetDataAccordingToActionMode(objPartDataCDC);
            this.SetBackupDeviceDataForPartLibrary(objPartDataCDC);
        }

        public void SetData(PartDataCDC objPartDataCDC)
        {
            this.SetData(ref objPartDataCDC);
            this.SetDataAccordingToActionMode(objPartDataCDC);
            this.SetBackupDeviceDataForPartLibrary(objPartDataCDC);
        }

        /// <summary>
        /// The header size starts as the 4-byte header plus the aligned name and comment lengths.
        /// It then grows by 4 for the on/off modes (the int mode) or by the move header size for
        /// move-data. Example: aligned lengths of 8 and 4 give 4 + 8 + 4 = 16, then 20 for either
        /// layout.
        /// </summary>
        private void SetDataAccordingToActionMode(PartDataCDC objPartDataCDC)
        {
            this.m_HeaderRangeStruct.m_byHeaderSize = (byte)(Marshal.SizeOf(this.m_HeaderRangeStruct)
                + Helper.Get4nAlignedTextLength(m_sPartsName) + Helper.Get4nAlignedTextLength(m_sComment));
            // This requires a BitWriteCommandCDC. Any other type gives null here, and the switch
            // then throws.
            BitWriteCommandCDC objBitWriteCommandCDC = objPartDataCDC as BitWriteCommandCDC;
            switch (objBitWriteCommandCDC.ActionMode)
            {
                case eActionMode.CND_ON:
                case eActionMode.CND_OFF:
                case eActionMode.CND_OPERAND_DEVICE_ON:
                case eActionMode.CND_OPERAND_DEVICE_OFF:
                    {
                        this.m_HeaderRangeStruct.m_byHeaderSize = (byte)(this.m_HeaderRangeStruct.m_byHeaderSize + 4);
                        this.m_HeaderRangeStruct.m_byPartID = 0x33;
                        this.SetBitCommandData(ref objBitWriteCommandCDC);
                        // GetHashCode turns the CurrentMode enum into the number that Write stores
                        // and that GetCurrentMode maps back.
                        this.m_iCurrentMode = objBitWriteCommandCDC.CurrentMode.GetHashCode();
                    }
                    break;

                case eActionMode.CND_MOVE_DATA:
                    {
                        this.m_HeaderRangeStruct.m_byHeaderSize = (byte)(this.m_HeaderRangeStruct.m_byHeaderSize + Marshal.SizeOf(this.m_HeaderRangeForMoveStruct));
                        this.m_HeaderRangeStruct.m_byPartID = 0x34;
                        this.SetMoveCommandData(ref objBitWriteCommandCDC);
                        this.m_HeaderRangeForMoveStruct.m_nCurrentMode = (short)objBitWriteCommandCDC.CurrentMode.GetHashCode();
                        this.m_HeaderRangeForMoveStruct.m_nRevisionNo = 10;
                    }
                    break;
                default:
                    break;
            }

            // The on/off and move-data parts are numbered from separate counters in
            // ScreenCountManager, and each call takes the next value. If the action mode matched
            // neither case, the part ID kept from before still decides which counter advances.
            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case 0x33:
                    {
                        this.m_HeaderRangeStruct.m_nPartNo = (short)++this.ScreenCountManager.WriteCommandSerialNo;
                    }
                    break;

                case 0x34:
                    {
                        this.m_HeaderRangeStruct.m_nPartNo = (short)++this.ScreenCountManager.MoveCommandSerialNo;
                    }
                    break;
                default:
                    break;
            }

            this.objTriggerConditionManagerSO.SetInputTriggerData(objPartDataCDC.TriggerConditionCDC, string.Empty);
        }

        /// <summary>
        /// Fills two link entries for this part. The first points at the start of the part data and
        /// takes its part number from the base class's header. The second points past the base and
        /// trigger data, where Write puts this class's header, and uses that header's part ID and
        /// number.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, uint a_uiPartsDataPtr)
        {
            if (this.objTriggerConditionManagerSO.m_TriggerData.TriggerType == (byte)SerializerCDC.eTriggerType.IL)
            {
                a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = (byte)SerializerCDC.LinkType.CONDITON_OUTPUT_LINK_IL;
            }
            else
            {
                a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = (byte)SerializerCDC.LinkType.CONDITON_OUTPUT_LINK;
            }

            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = 2;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = base.m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;
            // a_uiPartsDataPtr is a value parameter, so this advance affects only the second
            // entry's pointer and not the caller's variable.
            a_uiPartsDataPtr += (uint)(base.GetSize() + this.objTriggerConditionManagerSO.GetTriggerObjectSize());

            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = 48;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = m_HeaderRangeStruct.m_byPartID;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
        }

        /// <summary>
        /// Always reports CND_MOVE_DATA. The source and destination addresses are resolved from the
        /// device structs, using the "BIT_R_RW" and "BIT_RW" arguments respectively.
        /// </summary>
        private void GetMoveCommandData(ref BitWriteCommandCDC bitWriteCommandCDC)
        {
            bitWriteCommandCDC.SourceDataTransfer = this.m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer;
            bitWriteCommandCDC.ActionMode = eActionMode.CND_MOVE_DATA;
            bitWriteCommandCDC.SSourceDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.m_SourceDeviceInformationStruct, "BIT_R_RW");
            bitWriteCommandCDC.SDestinationDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.m_DestinationDeviceInformationStruct, "BIT_RW");
        }

        /// <summary>
        /// Only the named bits of the move action mode are changed, and all other bits keep their
        /// earlier values. The reference device structs get only their Bit cleared. Their other
        /// fields stay as they were.
        /// </summary>
        private void SetMoveCommandData(ref BitWriteCommandCDC l_pBitWriteCommandCDC)
        {
            BitOperations.SetBitAtPosition(ref this.m_MoveCommandActionDataRangeStruct.m_byActionMode, (int)SETBITPOS.IL_RET_OP_EXEC, false);
            BitOperations.SetBitAtPosition(ref this.m_MoveCommandActionDataRangeStruct.m_byActionMode, (int)SETBITPOS.LD_RET_OP_EXEC, false);
            BitOperations.SetBitAtPosition(ref this.m_MoveCommandActionDataRangeStruct.m_byActionMode, 2, true);
            BitOperations.SetBitAtPosition(ref this.m_MoveCommandActionDataRangeStruct.m_byActionMode, (int)SETBITPOS.BIT_OR_WORD_OR_IL_OR_PROT, true);

            m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer = l_pBitWriteCommandCDC.SourceDataTransfer;
            this.m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer = l_pBitWriteCommandCDC.SourceDataTransfer;

            SerializationManager.Default.GetDeviceInfo(l_pBitWriteCommandCDC.SSourceDevice, ref this.m_SourceDeviceInformationStruct);
            SerializationManager.Default.GetDeviceInfo(l_pBitWriteCommandCDC.SDestinationDevice, ref this.m_DestinationDeviceInformationStruct);
            this.m_ReferenceDeviceSourceStruct.Bit = 0;
            this.m_ReferenceDeviceDestinationStruct.Bit = 0;
            this.m_HeaderRangeForMoveStruct.m_nRevisionNo = 10;
        }

        /// <summary>
        /// Decodes the action mode from on-data, the operand-device bit and toggle. It is the
        /// reverse of SetBitCommandData. Combinations matched by no branch leave ActionMode
        /// unchanged, for example on-data 0 with the operand bit set, or on-data 2.
        /// </summary>
        private void GetBitCommandData(ref BitWriteCommandCDC bitWriteCommandCDC)
        {
            if ((m_ActionDataRange1Struct.m_iOnData == 0)
                && !BitOperations.GetBitAtPosition((ushort)m_ActionDataRange1Struct.m_byActionMode, (int)SETBITPOS.OPERAND_DEVICE))
            {
                bitWriteCommandCDC.ActionMode = eActionMode.CND_OFF;
            }
            else if ((m_ActionDataRange1Struct.m_iOnData == 1)
                && !BitOperations.GetBitAtPosition((ushort)m_ActionDataRange1Struct.m_byActionMode, (int)SETBITPOS.OPERAND_DEVICE)
                && (m_ActionDataRange1Struct.m_byToggle == 0))
            {
                bitWriteCommandCDC.ActionMode = eActionMode.CND_ON;
            }
            else if ((m_ActionDataRange1Struct.m_iOnData == 1)
                && !BitOperations.GetBitAtPosition((ushort)m_ActionDataRange1Struct.m_byActionMode, (int)SETBITPOS.OPERAND_DEVICE) && (m_ActionDataRange1Struct.m_byToggle == 1))
            {
                bitWriteCommandCDC.ActionMode = eActionMode.CND_OPERAND_DEVICE_ON;
            }
            else if ((m_ActionDataRange1Struct.m_iOnData == 1) && BitOperations.GetBitAtPosition((ushort)m_ActionDataRange1Struct.m_byActionMode, (int)SETBITPOS.OPERAND_DEVICE))
            {
                bitWriteCommandCDC.ActionMode = eActionMode.CND_OPERAND_DEVICE_OFF;
            }
            bitWriteCommandCDC.SDestinationDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.m_DestinationDeviceStruct, "BIT_RW");
            bitWriteCommandCDC.Write = this.m_ActionDataRange2Struct.m_byWrite;
        }

        /// <summary>
        /// Sets the SYSTEM_DIGIT, BIT_OR_WORD_OR_IL_OR_PROT and SINGLE_OR_CONVERSION bits for every
        /// mode. The switch then encodes the mode. Example: CND_OPERAND_DEVICE_OFF sets the
        /// operand-device bit and on-data 1, which GetBitCommandData reads back as the same mode.
        /// Modes outside the four cases only get the common bits.
        /// </summary>
        private void SetBitCommandData(ref BitWriteCommandCDC l_pBitWriteCommandCDC)
        {
            BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byActionMode, (int)SETBITPOS.SYSTEM_DIGIT, true);
            BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byActionMode, (int)SETBITPOS.BIT_OR_WORD_OR_IL_OR_PROT, true);

            switch (l_pBitWriteCommandCDC.ActionMode)
            {
                case eActionMode.CND_ON:
                    {
                        BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byActionMode, (int)SETBITPOS.OPERAND_DEVICE, false);
                        m_ActionDataRange1Struct.m_iOnData = 1;
                    }
                    break;

                case eActionMode.CND_OPERAND_DEVICE_ON:
                    {
                        BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byActionMode, (int)SETBITPOS.OPERAND_DEVICE, false);
                        m_ActionDataRange1Struct.m_iOnData = 1;
                        m_ActionDataRange1Struct.m_byToggle = 1;
                    }
                    break;

                case eActionMode.CND_OFF:
                    {
                        BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byActionMode, (int)SETBITPOS.OPERAND_DEVICE, false);
                        m_ActionDataRange1Struct.m_iOnData = 0;
                    }
                    break;

                case eActionMode.CND_OPERAND_DEVICE_OFF:
                    {
                        BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byActionMode, (int)SETBITPOS.OPERAND_DEVICE, true);
                        m_ActionDataRange1Struct.m_iOnData = 1;
                    }
                    break;
                default:
                    break;
            }

            BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byActionMode, (int)SETBITPOS.SINGLE_OR_CONVERSION, true);

            SerializationManager.Default.GetDeviceInfo(l_pBitWriteCommandCDC.SDestinationDevice, ref this.m_DestinationDeviceStruct);
            m_ActionDataRange2Struct.m_byWrite = l_pBitWriteCommandCDC.Write;
        }

        /// <summary>
        /// MemberwiseClone copies all fields, base-class ones included, into a shallow copy. Struct
        /// fields are copied by value, but the m_byDummy5Array array and reference fields such as
        /// ScreenCountManager are shared with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Acts only for part-library parts that are not on their first save. It stores the
        /// input-condition and keep-device backups from the CDC.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary && !cdc.IsPartLibFirstSave)
            {
                objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
                SetKeepDeviceForPartLibrary(this, cdc.KeepDeviceData);
            }
        }

        /// <summary>
        /// For part-library parts it copies the keep-device data and the input-condition backup
        /// into the CDC. Other parts leave the CDC untouched.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary)
            {
                GetKeepDeviceForPartLibrary(this, ref cdc.KeepDeviceData);
                cdc.InputConditionData = (ITriggerData)objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
            }
        }
        #endregion Member Methods

        #region Structures

        /// <summary>
        /// The 4-byte record header: header size, part ID and part number.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte m_byHeaderSize;
            public byte m_byPartID;
            public short m_nPartNo;

            /// <summary>
            /// The bool parameter is unused. It exists only because this C# struct needs a
            /// parameter to have an explicit constructor. All three fields must be assigned before
            /// Marshal.SizeOf(this) can use this.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                this.m_byHeaderSize = 0;
                this.m_byPartID = 0x33;
                this.m_nPartNo = 0;
                // The header size starts as the marshaled size of this struct (byte, byte and
                // short), and SetDataAccordingToActionMode later recomputes it.
                this.m_byHeaderSize = (byte)Marshal.SizeOf(this);
            }
            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT a_HeaderRangeStruct)
            {
                // MemberwiseClone boxes the argument and copies it, which gives the same result as
                // plain struct assignment.
                this = (HEADERRANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        } ;

        public struct HEADERRANGE_FORMOVE_STRUCT
        {
            public short m_nCurrentMode;
            public short m_nRevisionNo;

            /// <summary>
            /// The revision defaults to 10, which is also the value SetMoveCommandData and
            /// SetDataAccordingToActionMode assign.
            /// </summary>
            public HEADERRANGE_FORMOVE_STRUCT(bool dummy)
            {
                this.m_nCurrentMode = 0;
                m_nRevisionNo = 10;
            }

            public HEADERRANGE_FORMOVE_STRUCT(HEADERRANGE_FORMOVE_STRUCT a_HeaderRangeStruct)
            {
                this = (HEADERRANGE_FORMOVE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        } ;

        public struct MOVECOMMANDACTIONDATA_RANGE_STRUCT
        {
            public byte m_byActionMode;
            public byte m_bySourceDataTransfer;
            public byte m_byDestinationDataTransfer;
            public byte m_byDummy2;

            public MOVECOMMANDACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                this.m_byActionMode = 0;
                // Both data-transfer bytes default to 1 rather than 0.
                this.m_bySourceDataTransfer = 1;
                this.m_byDestinationDataTransfer = 1;
                this.m_byDummy2 = 0;
            }

            public MOVECOMMANDACTIONDATA_RANGE_STRUCT(MOVECOMMANDACTIONDATA_RANGE_STRUCT a_MoveCommandActionDataRange)
            {
                this = (MOVECOMMANDACTIONDATA_RANGE_STRUCT)a_MoveCommandActionDataRange.MemberwiseClone();
            }
        }
        ;

        /// <summary>
        /// Marshals to 12 bytes: four bytes then two ints. GetSize depends on this.
        /// </summary>
        public struct ACTIONDATARANGE1_STRUCT
        {
            public byte m_byActionMode;
            public byte m_byDummy1;
            public byte m_byDummy2;
            public byte m_byToggle;
            public int m_iOnData;
            public int m_iOffData;
            public ACTIONDATARANGE1_STRUCT(bool dummy)
            {
                this.m_byActionMode = 0;
                this.m_byDummy1 = 0;
                this.m_byDummy2 = 0;
                this.m_byToggle = 0;
                this.m_iOnData = 0;
                this.m_iOffData = 0;
            }

            public ACTIONDATARANGE1_STRUCT(ACTIONDATARANGE1_STRUCT a_ActionDataRange1Struct)
            {
                this = (ACTIONDATARANGE1_STRUCT)a_ActionDataRange1Struct.MemberwiseClone();
            }
        }
        ;

        /// <summary>
        /// Write and Read handle exactly two bytes of m_byDummy5Array, so the array must hold at
        /// least two entries.
        /// </summary>
        public struct ACTIONDATARANGE2_STRUCT
        {
            public byte m_byWrite;
            public byte m_byDummy4;
            public byte[] m_byDummy5Array;

            public ACTIONDATARANGE2_STRUCT(bool dummy)
            {
                this.m_byWrite = 1;
                this.m_byDummy4 = 0;
                this.m_byDummy5Array = new byte[2];
            }

            /// <summary>
            /// Unlike plain assignment, this copy gives the new struct its own two-element array.
            /// It reads indexes 0 and 1, so a shorter array throws here.
            /// </summary>
            private ACTIONDATARANGE2_STRUCT(ACTIONDATARANGE2_STRUCT a_ActionDataRange2Struct)
            {
                this = (ACTIONDATARANGE2_STRUCT)a_ActionDataRange2Struct.MemberwiseClone();
                this.m_byDummy5Array = new byte[] { a_ActionDataRange2Struct.m_byDummy5Array[0], a_ActionDataRange2Struct.m_byDummy5Array[1] };
            }
        }
        ;

        #endregion
    }
}
