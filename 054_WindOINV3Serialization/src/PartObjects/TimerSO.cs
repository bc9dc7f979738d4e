/*
 * Converts a timer part between its editor form, a PartObjectComponent carrying a TimerCDC, and a
 * binary record built from two fixed structs, a part name, a comment and a reference device.
 * SetData copies the component's timer address, preset mode, unit and value into the structs and
 * numbers the part from ScreenCountManager, while GetData runs the other way and builds a new
 * component. Read and Write stream the same fields in one fixed order after the base part and
 * trigger data. GetSize and SetPartsLinkData rely on that order to compute lengths and offsets,
 * and the trigger condition manager is called at each of these steps.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using WindOINV3.Data.DataObjects;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.HelperClasses;
using WindLDR.Globals;

namespace WindOINV3.Serialization.PartObjects
{
    #region TimerSO New class
    /// <summary>
    /// Holds one timer record; its header and action structs mirror the field order that Write
    /// produces.
    /// </summary>
    class TimerSO : PDContact2SO
    {
        /// <summary>
        /// Header block, 8 bytes under the default sequential layout (1+1+2+4); m_byHeaderSize
        /// counts these 8 plus the aligned name and comment lengths.
        /// </summary>
        public struct HEADER_RANGE_STRUCT
        {
            public byte m_byHeaderSize;
            public byte m_byPartID;
            public short m_nPartNo;
            public int m_iCurrentMode;

            /// <summary>
            /// The bool argument is ignored and only allows a parameterized struct constructor; it
            /// sets part ID 58 and mode 1, which the empty TimerSO constructor never applies.
            /// </summary>
            public HEADER_RANGE_STRUCT(bool dummy)
            {
                m_byHeaderSize = 0;
                m_byPartID = 58;
                m_nPartNo = 0;
                m_iCurrentMode = 1;
            }

            public HEADER_RANGE_STRUCT(HEADER_RANGE_STRUCT a_HeaderRangeStruct)
            {
                // MemberwiseClone boxes the argument, and the cast unboxes a field-by-field copy
                // into this.
                this = (HEADER_RANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Action block, 8 bytes (2+1+1+2+2); m_nDummy1 is carried through Read and Write but is
        /// never set from or copied to the CDC.
        /// </summary>
        public struct ACTION_DATA_RANGE_STRUCT
        {
            public short m_nTimerAddress;
            public byte m_byTimerMode;
            public byte m_byTimerUnits;
            public short m_nSettingValue;
            public short m_nDummy1;

            public ACTION_DATA_RANGE_STRUCT(bool dummy)
            {
                m_nTimerAddress = 0;
                m_byTimerMode = 0;
                m_byTimerUnits = 0;
                m_nSettingValue = 0;
                m_nDummy1 = 0;
            }

            public ACTION_DATA_RANGE_STRUCT(ACTION_DATA_RANGE_STRUCT a_ActionDataRangeStruct)
            {
                this = (ACTION_DATA_RANGE_STRUCT)a_ActionDataRangeStruct.MemberwiseClone();
            }
        }

        HEADER_RANGE_STRUCT m_HeaderRangeStruct;
        ACTION_DATA_RANGE_STRUCT m_ActionDataRangeStruct;

        #region Read/Write Data 
        /// <summary>
        /// Resolved from the CDC's SReferenceDevice in SetData and turned back into a store address
        /// with the WORD_R_RW tag in GetData.
        /// </summary>
        DEVICE_STRUCT m_ReferenceDeviceStruct;
        #endregion

        /// <summary>
        /// Creates an empty timer object
        /// </summary>
        /// <param name="screenCountManager"></param>
        public TimerSO(ScreenCountManager screenCountManager)
        {
            // Used before Read: the header and action structs stay at their zero defaults, so part
            // ID and mode are 0 rather than 58 and 1 until the stream fills them.
            ScreenCountManager = screenCountManager;
            m_ReferenceDeviceStruct = new DEVICE_STRUCT(true);
            m_sComment = string.Empty;
        }

        /// <summary>
        /// Creates the serialization object from a component
        /// </summary>
        /// <param name="component"></param>
        /// <param name="screenCountManager"></param>
        /// <param name="isPartLib"></param>
        public TimerSO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false)
            : base(component)
        {
            IsPartLibrary = isPartLib;
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;

            // Defaults are needed here because SetData below overwrites only the part number,
            // header size and the four action fields, leaving part ID, mode and m_nDummy1 as set
            // here.
            m_HeaderRangeStruct = new HEADER_RANGE_STRUCT(true);
            m_ActionDataRangeStruct = new ACTION_DATA_RANGE_STRUCT(true);

            #region Read/Write Data and Device Info Initialization
            m_ReferenceDeviceStruct = new DEVICE_STRUCT(true);
            #endregion

            // Must be assigned before SetData, which increments its TimerSerialNo.
            ScreenCountManager = screenCountManager;
            SetData(component);
        }

        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            ScreenCountManager = screenCountManager;
            // Pre-increment: a counter at 0 yields entity ID 1, and every call advances it.
            EntityId = ++ScreenCountManager.TimerCounter;
            PartObjectComponent timer = new PartObjectComponent(EntityId, "TIMER");

            PartDataCDC partDataCDC = timer.partDataCDC;
            // Same object as partDataCDC, viewed as TimerCDC; it is null if the component's CDC is
            // another type, and the assignments below would then throw.
            TimerCDC timerCDC = timer.partDataCDC as TimerCDC;

            // Runs before GetData(ref partDataCDC) fills the CDC, and only acts for part-library
            // objects.
            GetBackupDeviceDataForPartLibrary(partDataCDC);

            GetData(ref partDataCDC);
            partDataCDC.ptStart = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);

            // The timer is given a fixed 20 by 20 size: a left-top of (100, 50) gives an end of
            // (120, 70).
            partDataCDC.ptEnd = new Point(m_ptLeftTop.X + 20, m_ptLeftTop.Y + 20);
            timer.StartPoint = new Point(partDataCDC.ptStart.X, partDataCDC.ptStart.Y);
            timer.EndPoint = new Point(partDataCDC.ptEnd.X, partDataCDC.ptEnd.Y);

            timer.partDataCDC.Comment = m_sComment;
            partDataCDC.EntityType = eEntityType.E_TIMER;

            timerCDC.TimerAddress = m_ActionDataRangeStruct.m_nTimerAddress;
            timerCDC.TimerPresetValueMode = this.GetTimerMode(m_ActionDataRangeStruct.m_byTimerMode);
            timerCDC.TimerPresetValueUnit = this.GetTimerUnit(m_ActionDataRangeStruct.m_byTimerUnits);
            // The cast reinterprets the stored short, so -25536 comes back as 40000, undoing the
            // cast in SetData.
            timerCDC.PresetValue = (ushort)m_ActionDataRangeStruct.m_nSettingValue;

            timerCDC.SReferenceDevice = SerializationManager.Default
                                       .GetCDCStoreDeviceAddressForDeviceStruct(m_ReferenceDeviceStruct,
                                       "WORD_R_RW");

            // Trigger data is written into the component's own TriggerConditionCDC.
            objTriggerConditionManagerSO.GetInputTriggerData(timer.partDataCDC.TriggerConditionCDC);

            return timer;
        }

        public override void SetData(IComponent component)
        {
            // The component must be a PartObjectComponent whose partDataCDC is a TimerCDC;
            // otherwise the as casts yield null and the first member access throws.
            TimerCDC timerCDC = ((component as PartObjectComponent).partDataCDC as TimerCDC);
            PartDataCDC partDataCDC = (component as PartObjectComponent).partDataCDC;

            SetData(ref partDataCDC);

            // Pre-increment gives each SetData call the next serial number: a counter at 4 yields
            // part number 5.
            this.m_HeaderRangeStruct.m_nPartNo = (short)++ScreenCountManager.TimerSerialNo;
            this.m_sComment = timerCDC.Comment;
            
            // The comment is assigned first because its aligned length is part of this sum;
            // m_sPartsName is used as it stands after SetData(ref partDataCDC).
            this.m_HeaderRangeStruct.m_byHeaderSize = (byte)(Marshal.SizeOf(m_HeaderRangeStruct)
                                                  + Helper.Get4nAlignedTextLength(m_sPartsName)
                                                  + Helper.Get4nAlignedTextLength(m_sComment));

            this.m_ActionDataRangeStruct.m_nTimerAddress = timerCDC.TimerAddress;
            // Decimal becomes 0 and Hexadecimal 1, and any other mode becomes 0.
            this.m_ActionDataRangeStruct.m_byTimerMode = this.GetTimerMode(timerCDC.TimerPresetValueMode);
            this.m_ActionDataRangeStruct.m_byTimerUnits = this.GetTimerUnit(timerCDC.TimerPresetValueUnit);
            // The ushort is reinterpreted: PresetValue 40000 is stored as -25536, and GetData
            // casts it back.
            this.m_ActionDataRangeStruct.m_nSettingValue = (short)timerCDC.PresetValue;

            #region Read/Write Data and Device Info
            SerializationManager.Default.GetDeviceInfo(timerCDC.SReferenceDevice, ref m_ReferenceDeviceStruct);
            #endregion

            // Copies the CDC's trigger condition into the manager so Write and GetSize see it.
            objTriggerConditionManagerSO.SetInputTriggerData(partDataCDC.TriggerConditionCDC);

            // Runs last, after the manager has been loaded from the CDC.
            SetBackupDeviceDataForPartLibrary(partDataCDC);
        }

        public override void Read(ref BinaryReaderEx rw)
        {
            // This order must match Write exactly: base part, trigger data, header fields, name,
            // comment, action fields, device.
            base.Read(ref rw);
            objTriggerConditionManagerSO.ReadTriggerData(ref rw);

            // Header size and part ID come from the stream as stored and are not recomputed, so a
            // read object keeps whatever was written.
            m_HeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
            m_HeaderRangeStruct.m_byPartID     = rw.ReadByte();
            m_HeaderRangeStruct.m_nPartNo      = rw.ReadShort();
            m_HeaderRangeStruct.m_iCurrentMode = rw.ReadInt32();
            m_sPartsName = rw.ReadString();
            m_sComment = rw.ReadString();
            
            m_ActionDataRangeStruct.m_nTimerAddress   = rw.ReadShort();
            m_ActionDataRangeStruct.m_byTimerMode     = rw.ReadByte();
            m_ActionDataRangeStruct.m_byTimerUnits    = rw.ReadByte();
            m_ActionDataRangeStruct.m_nSettingValue   = rw.ReadShort();
            m_ActionDataRangeStruct.m_nDummy1         = rw.ReadShort();

            #region Read / Write Data and Device Info
            // The device struct is the last item in the record, after the action block.
            m_ReferenceDeviceStruct = ReadDeviceData(rw);
            #endregion        
        }

        public override void Write(ref BinaryWriterEx bw)
        {
            // Any change to this sequence must be made in Read, GetSize and SetPartsLinkData as
            // well.
            base.Write(ref bw);
            objTriggerConditionManagerSO.WriteTriggerData(ref bw);

            bw.WriteByte(m_HeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.m_byPartID);
            bw.WriteShort(m_HeaderRangeStruct.m_nPartNo);
            bw.WriteInt(m_HeaderRangeStruct.m_iCurrentMode);
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);
            
            bw.WriteShort(m_ActionDataRangeStruct.m_nTimerAddress);
            bw.WriteByte(m_ActionDataRangeStruct.m_byTimerMode);
            bw.WriteByte(m_ActionDataRangeStruct.m_byTimerUnits);
            bw.WriteShort(m_ActionDataRangeStruct.m_nSettingValue);
            bw.WriteShort(m_ActionDataRangeStruct.m_nDummy1);

            #region Write Read / Write Data and Device Info
            WriteDeviceData(ref bw, m_ReferenceDeviceStruct);
            #endregion           
        }

        public override uint GetSize()
        {
            // Adds the same pieces Write emits, in the same order, with the name and comment
            // counted through Helper.Get4nAlignedTextLength as in the header size.
            return (base.GetSize() +
                   (uint)objTriggerConditionManagerSO.GetTriggerObjectSize()
                   + (uint)Marshal.SizeOf(m_HeaderRangeStruct)
                   + (uint)Helper.Get4nAlignedTextLength(m_sPartsName)
                   + (uint)Helper.Get4nAlignedTextLength(m_sComment)
                   + (uint)Marshal.SizeOf(m_ActionDataRangeStruct)
                   + (uint)Marshal.SizeOf(m_ReferenceDeviceStruct));
        }

        public override void GetData(ReadTableSO a_ReadTableSO)
        {
            // Registers the reference device, then every trigger device, with the read table.
            AddDeviceToReadTable(m_ReferenceDeviceStruct, a_ReadTableSO, true, 1);
            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(a_ReadTableSO);
        }

        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData,uint a_uiPartsDataPtr)
        {
            // The first link entry describes the base part and points at the start of this record.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = 0x10;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = 2;
            // base.m_HeaderRangeStruct is the base class's header, distinct from this class's
            // field of the same name, which hides it.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = base.m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;
            // a_uiPartsDataPtr is a value parameter, so this advance only affects the second
            // entry. It skips the base part and trigger data to land on this class's header block,
            // where Write begins it; a start of 1000 with base size 40 and trigger size 24 gives
            // 1064.
            a_uiPartsDataPtr += base.GetSize() + (uint)objTriggerConditionManagerSO.GetTriggerObjectSize(); 

            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = 0x30;
            // Part ID 58 matches the default set in HEADER_RANGE_STRUCT(bool).
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = 58;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
        }

        /// <summary>
        /// Decimal maps to 0 and Hexadecimal to 1; any other enum value keeps the initial 0.
        /// </summary>
        byte GetTimerMode(eTimerPresetValueMode a_eTimerPresetValueMode)
        {
            byte timerPresetValueMode = 0;

            switch (a_eTimerPresetValueMode)
            {
                case eTimerPresetValueMode.Decimal:
                    timerPresetValueMode = 0;
                    break;
                case eTimerPresetValueMode.Hexadecimal:
                    timerPresetValueMode = 1;
                    break;
            }

            return timerPresetValueMode;
        }

        /// <summary>
        /// Inverse of the overload above; any byte other than 0 or 1 reads back as Decimal, so a
        /// stored 2 becomes 0 on the next SetData.
        /// </summary>
        eTimerPresetValueMode GetTimerMode(byte a_byTimerPresetValueMode)
        {
            eTimerPresetValueMode timerPresetValueMode = eTimerPresetValueMode.Decimal;

            switch (a_byTimerPresetValueMode)
            {
                case 0:
                    timerPresetValueMode = eTimerPresetValueMode.Decimal;
                    break;
                case 1:
                    timerPresetValueMode = eTimerPresetValueMode.Hexadecimal;
                    break;
                default:
                    timerPresetValueMode = eTimerPresetValueMode.Decimal;
                    break;
            }

            return timerPresetValueMode;
        }

        /// <summary>
        /// ms maps to 0 and s to 1; any other unit keeps the initial 0.
        /// </summary>
        byte GetTimerUnit(eTimerPresetValueUnit a_eTimerPresetValueUnit)
        {
            byte timerPresetValueUnit = 0;

            switch (a_eTimerPresetValueUnit)
            {
                case eTimerPresetValueUnit.ms:
                    timerPresetValueUnit = 0;
                    break;
                case eTimerPresetValueUnit.s:
                    timerPresetValueUnit = 1;
                    break;
            }

            return timerPresetValueUnit;
        }

        /// <summary>
        /// Inverse of the overload above; any byte other than 0 or 1 reads back as ms.
        /// </summary>
        eTimerPresetValueUnit GetTimerUnit(byte a_byTimerPresetValueUnit)
        {
            eTimerPresetValueUnit timerPresetValueUnit = eTimerPresetValueUnit.ms;

            switch (a_byTimerPresetValueUnit)
            {
                case 0:
                    timerPresetValueUnit = eTimerPresetValueUnit.ms;
                    break;
                case 1:
                    timerPresetValueUnit = eTimerPresetValueUnit.s;
                    break;
                default:
                    timerPresetValueUnit = eTimerPresetValueUnit.ms;
                    break;
            }

            return timerPresetValueUnit;
        }

        public object Clone()
        {
            // Shallow copy: the structs are copied by value, while reference-type fields are
            // shared between the original and the clone.
            return MemberwiseClone();
        }

        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            // Runs only for part-library objects that are not on their first save, passing the
            // CDC's input-condition and keep-device data on for backup.
            if(IsPartLibrary && !cdc.IsPartLibFirstSave)
            {
                // Input Condition
                objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
                SetKeepDeviceForPartLibrary(this, cdc.KeepDeviceData);
            }
        }

        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary)
            {
                 // Counterpart used by GetData: keep-device data is written into
                 // cdc.KeepDeviceData by ref, and cdc.InputConditionData is replaced with the
                 // manager's backed-up data.
                 GetKeepDeviceForPartLibrary(this, ref cdc.KeepDeviceData);
                // Input Condition
                cdc.InputConditionData = (ITriggerData)objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
            }
        }
    }
    #endregion

}
