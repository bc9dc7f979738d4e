/*
 * Converts a word-command screen part between three forms: the binary part-data stream, the
 * editor's WordWriteCommandCDC, and the device read/write tables. One class holds four layouts,
 * and the part id byte in the header picks which one is live: word write, move, arithmetic or
 * logical. Read, Write and GetSize each switch on that id and must agree byte for byte, always
 * after the base contact data and the trigger data. SetData picks the part id from the CDC's
 * action mode and fills the matching structs, and GetData reverses this into a new
 * PartObjectComponent.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindLDR.Globals;
using ScriptManager.ScriptCompiler;
namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// The layout choice lives entirely in the header's part id. The bytes before this part's own
    /// header belong to the base class and the trigger condition manager, which is why every stream
    /// method calls them first.
    /// </summary>
    public class WordWriteCommandSO : PDContact2SO
    {
        /// <summary>
        /// Current mode for the write, arithmetic and logical layouts, stored as a 32-bit int in
        /// the stream. Move parts keep their mode in m_HeaderRangeForMoveStruct instead, so this
        /// field is neither read nor written for them.
        /// </summary>
        int m_iCurrentMode;
        /// <summary>
        /// Four-byte header whose part id selects the layout for every switch in this class. It
        /// hides a base member of the same name: SetPartsLinkData reads the base one through base
        /// for the first link entry and this one for the second.
        /// </summary>
        protected HEADERRANGE_STRUCT m_HeaderRangeStruct;
        /// <summary>
        /// Destination device, used by all four layouts. It is the last device in the write,
        /// arithmetic and logical bodies and the second device in the move body.
        /// </summary>
        DEVICE_STRUCT m_DestinationDeviceStruct;          
        /// <summary>
        /// First source device for the move, arithmetic and logical layouts. The word write layout
        /// has no source and never touches it.
        /// </summary>
        DEVICE_STRUCT m_SourceDeviceStruct; 
        /// <summary>
        /// Word write only: type and action bit byte, display type, key type, a padding byte, then
        /// the on and off values.
        /// </summary>
        WRITECOMMANDACTIONDATARANGE1_STRUCT m_WriteCommandActionDataRange1Struct;
        /// <summary>
        /// Word write only: transfer count plus three padding bytes, written after the destination
        /// device.
        /// </summary>
        WRITECOMMANDACTIONDATARANGE2_STRUCT m_WriteCommandActionDataRange2Struct;
        /// <summary>
        /// Move only: action bits (bit 0 for the reference source, bit 1 for the reference
        /// destination), source and destination transfer counts, and padding. GetData(ReadTableSO)
        /// also consults its action bits for every part id.
        /// </summary>
        protected MOVECOMMANDACTIONDATA_RANGE_STRUCT m_MoveCommandActionDataRangeStruct;                        
        /// <summary>
        /// Arithmetic only. Bit 6 of its first byte decides whether the second operand is a device
        /// or a value.
        /// </summary>
        ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT m_ArithmeticCommandActionDataRangeStruct;
        /// <summary>
        /// Logical only, with the same byte layout and the same bit-6 device flag as the arithmetic
        /// struct.
        /// </summary>
        LOGICALCOMMANDACTIONDATA_RANGE_STRUCT m_LogicalCommandActionDataRangeStruct;
        /// <summary>
        /// Second operand of an arithmetic or logical part. Only one member is serialized at a
        /// time: the device when bit 6 of the action byte is set, otherwise two 32-bit values from
        /// the float or the uint array.
        /// </summary>
        ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION m_ArithOrLogCalCommandValueDeviceUnion;
        /// <summary>
        /// Move reference devices. They are always serialized, but they go into the read table only
        /// when the matching action bit is set.
        /// </summary>
        DEVICE_STRUCT m_ReferenceDeviceSourceStruct;
        DEVICE_STRUCT m_ReferenceDeviceDestinationStruct;
        /// <summary>
        /// Move header holding a 16-bit mode and a revision number. It occupies the 4 bytes where
        /// the other layouts put the 32-bit m_iCurrentMode.
        /// </summary>
        protected HEADERRANGE_FORMOVE_STRUCT m_HeaderRangeForMoveStruct;
        /// <summary>
        /// Builds an empty part from the structs' bool constructors, which allocate the padding and
        /// operand arrays. Read indexes those arrays directly and would throw a
        /// NullReferenceException on default-initialized structs.
        /// </summary>
        public WordWriteCommandSO(ScreenCountManager screenCountManager)
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            m_iCurrentMode = 0;
            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            m_DestinationDeviceStruct = new DEVICE_STRUCT(true);
            m_SourceDeviceStruct = new DEVICE_STRUCT(true);
            m_WriteCommandActionDataRange1Struct = new WRITECOMMANDACTIONDATARANGE1_STRUCT(true);
            m_WriteCommandActionDataRange2Struct = new WRITECOMMANDACTIONDATARANGE2_STRUCT(true);
            m_MoveCommandActionDataRangeStruct = new MOVECOMMANDACTIONDATA_RANGE_STRUCT(true);
            m_ArithmeticCommandActionDataRangeStruct = new ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT(true);
            m_LogicalCommandActionDataRangeStruct = new LOGICALCOMMANDACTIONDATA_RANGE_STRUCT(true);
            m_ArithOrLogCalCommandValueDeviceUnion = new ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(true);
            m_ReferenceDeviceSourceStruct = new DEVICE_STRUCT(true);
            m_ReferenceDeviceDestinationStruct = new DEVICE_STRUCT(true);
            m_HeaderRangeForMoveStruct = new HEADERRANGE_FORMOVE_STRUCT(true);

            // The manager holds the per-kind serial counters that SetData increments, so it has to
            // be set before any SetData call.
            ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// Applies the same defaults as the parameterless constructor, then fills everything from
        /// the component. isPartLib decides whether the part-library backup steps run during
        /// SetData and GetData.
        /// </summary>
        public WordWriteCommandSO(IComponent component, ScreenCountManager screenCountManager,bool isPartLib=false) : base(component)
        {
            IsPartLibrary = isPartLib;
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            m_iCurrentMode = 0;
            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            m_DestinationDeviceStruct = new DEVICE_STRUCT(true);
            m_SourceDeviceStruct = new DEVICE_STRUCT(true);
            m_WriteCommandActionDataRange1Struct = new WRITECOMMANDACTIONDATARANGE1_STRUCT(true);
            m_WriteCommandActionDataRange2Struct = new WRITECOMMANDACTIONDATARANGE2_STRUCT(true);
            m_MoveCommandActionDataRangeStruct = new MOVECOMMANDACTIONDATA_RANGE_STRUCT(true);
            m_ArithmeticCommandActionDataRangeStruct = new ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT(true);
            m_LogicalCommandActionDataRangeStruct = new LOGICALCOMMANDACTIONDATA_RANGE_STRUCT(true);
            m_ArithOrLogCalCommandValueDeviceUnion = new ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(true);
            m_ReferenceDeviceSourceStruct = new DEVICE_STRUCT(true);
            m_ReferenceDeviceDestinationStruct = new DEVICE_STRUCT(true);
            m_HeaderRangeForMoveStruct = new HEADERRANGE_FORMOVE_STRUCT(true);
            // Assigned before SetData because SetDataAccordingToActionMode increments a serial
            // counter on this manager to number the part.
            ScreenCountManager = screenCountManager;
            SetData(component);
        }

        /// <summary>
        /// Copies only the state that the source's part id uses. Fields outside that layout keep
        /// the C# default for their struct type, which means zeroed values and null arrays.
        /// </summary>
        public WordWriteCommandSO(WordWriteCommandSO objWordWriteCommandSO)
        {
            // Copied first because the switch below reads its part id.
            m_HeaderRangeStruct = objWordWriteCommandSO.m_HeaderRangeStruct;

            m_sPartsName = objWordWriteCommandSO.m_sPartsName;
            m_sComment = objWordWriteCommandSO.m_sComment;

            // An unknown part id copies no layout data at all, only the name, comment, position
            // and manager.
            switch (m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)WORDPARTID.PIDWW:
                    m_iCurrentMode = objWordWriteCommandSO.m_iCurrentMode;
                    m_WriteCommandActionDataRange1Struct = objWordWriteCommandSO.m_WriteCommandActionDataRange1Struct;
                    // Struct assignment copies the fields, but the padding array inside this
                    // struct is a reference, so the copy and the source share the same three-byte
                    // array.
                    m_WriteCommandActionDataRange2Struct = objWordWriteCommandSO.m_WriteCommandActionDataRange2Struct;
                    m_DestinationDeviceStruct = objWordWriteCommandSO.m_DestinationDeviceStruct;
                    // The word write layout gets freshly allocated operand arrays and a default
                    // logical struct. These fields end up in the same state as after the main
                    // constructors.
                    m_ArithOrLogCalCommandValueDeviceUnion = new ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(true);
                    m_LogicalCommandActionDataRangeStruct = new LOGICALCOMMANDACTIONDATA_RANGE_STRUCT(true);
                    break;
                case (byte)WORDPARTID.PIDWMC:
                    // Move parts keep their mode in this header, so m_iCurrentMode is not copied
                    // for them.
                    m_HeaderRangeForMoveStruct = objWordWriteCommandSO.m_HeaderRangeForMoveStruct;
                    m_MoveCommandActionDataRangeStruct = objWordWriteCommandSO.m_MoveCommandActionDataRangeStruct;
                    m_SourceDeviceStruct = objWordWriteCommandSO.m_SourceDeviceStruct;
                    m_DestinationDeviceStruct = objWordWriteCommandSO.m_DestinationDeviceStruct;
                    m_ReferenceDeviceSourceStruct = objWordWriteCommandSO.m_ReferenceDeviceSourceStruct;
                    m_ReferenceDeviceDestinationStruct = objWordWriteCommandSO.m_ReferenceDeviceDestinationStruct;
                    break;
                case (byte)WORDPARTID.PIDWAC:
                    m_iCurrentMode = objWordWriteCommandSO.m_iCurrentMode;
                    m_ArithmeticCommandActionDataRangeStruct = objWordWriteCommandSO.m_ArithmeticCommandActionDataRangeStruct;
                    m_SourceDeviceStruct = objWordWriteCommandSO.m_SourceDeviceStruct;
                    // The operand arrays are duplicated, not shared with the source object.
                    m_ArithOrLogCalCommandValueDeviceUnion = new ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(objWordWriteCommandSO.m_ArithOrLogCalCommandValueDeviceUnion);
                    m_DestinationDeviceStruct = objWordWriteCommandSO.m_DestinationDeviceStruct;                    
                    break;
                case (byte)WORDPARTID.PIDWLC:
                    m_iCurrentMode = objWordWriteCommandSO.m_iCurrentMode;
                    m_LogicalCommandActionDataRangeStruct = objWordWriteCommandSO.m_LogicalCommandActionDataRangeStruct;
                    m_SourceDeviceStruct = objWordWriteCommandSO.m_SourceDeviceStruct;
                    m_ArithOrLogCalCommandValueDeviceUnion = new ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(objWordWriteCommandSO.m_ArithOrLogCalCommandValueDeviceUnion);
                    m_DestinationDeviceStruct = objWordWriteCommandSO.m_DestinationDeviceStruct;
                    break;
            }
            // Every part id shares the position and the counter manager. The manager is the same
            // instance, not a copy.
            m_ptLeftTop = objWordWriteCommandSO.m_ptLeftTop;
            ScreenCountManager = objWordWriteCommandSO.ScreenCountManager;
        }

        /// <summary>
        /// Reads in the exact order Write produces: base data, trigger data, the four header bytes,
        /// then the body for the part id just read. An unknown part id stops after the header and
        /// consumes nothing more.
        /// </summary>
        public override void Read(ref BinaryReaderEx rw)
        {
            base.Read(ref rw);
            objTriggerConditionManagerSO.ReadTriggerData(ref rw);

            // The stored header size is taken as it is. The body layout comes only from the part
            // id.
            m_HeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
            m_HeaderRangeStruct.m_byPartID = rw.ReadByte();
            m_HeaderRangeStruct.m_nPartNo = rw.ReadShort();

            switch (m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)WORDPARTID.PIDWW:
                    // Name and comment come before the action fields in every layout, so they are
                    // read before anything that depends on the type bits.
                    m_iCurrentMode = rw.ReadInt32();
                    m_sPartsName = string.Empty;
                    m_sPartsName = rw.ReadString();
                    m_sComment = string.Empty;
                    m_sComment = rw.ReadString();
                    m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType = rw.ReadByte();
                    m_WriteCommandActionDataRange1Struct.m_byDisplayType = rw.ReadByte();
                    m_WriteCommandActionDataRange1Struct.m_byKeyType = rw.ReadByte();
                    m_WriteCommandActionDataRange1Struct.m_byDummy2 = rw.ReadByte();
                   
                    // The type byte has just been read, so the value format can now be chosen.
                    // With bits 0 and 2 set and bit 1 clear the values are floats, and
                    // SetWriteCommandData produces that pattern only for DT_F. For example, 0xCD
                    // (DT_F plus bits 6 and 7) selects floats, while 0xC9 (INT32) has bit 2 clear
                    // and reads uints.
                    bool isbit0 = (BitOperations.GetBitAtPosition((ushort)m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, (byte)0));
                    bool isbit1 = (BitOperations.GetBitAtPosition((ushort)m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, (byte)1));
                    bool isbit2 = (BitOperations.GetBitAtPosition((ushort)m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, (byte)2));

                    if (isbit0 && isbit2 && !(isbit1))
                    {
                        m_WriteCommandActionDataRange1Struct.m_unionOnData.m_fData = rw.ReadSingle();
                        m_WriteCommandActionDataRange1Struct.m_unionOffData.m_fData = rw.ReadSingle();
                    }
                    else
                    {
                        // Both branches consume 8 bytes, so the choice decides only which member
                        // of each value pair is filled, not where the stream continues.
                        m_WriteCommandActionDataRange1Struct.m_unionOnData.m_uiData = (uint)rw.ReadUInt();
                        m_WriteCommandActionDataRange1Struct.m_unionOffData.m_uiData = (uint)rw.ReadUInt();
                    }
                    // The destination device follows the values and is read by the base helper.
                    m_DestinationDeviceStruct = this.ReadDeviceData(rw);
                    // Transfer count in words, then three padding bytes, kept so that Write
                    // reproduces them unchanged.
                    m_WriteCommandActionDataRange2Struct.m_byNoOfTransfer = rw.ReadByte();
                    m_WriteCommandActionDataRange2Struct.m_byArrDummy4[0] = rw.ReadByte();
                    m_WriteCommandActionDataRange2Struct.m_byArrDummy4[1] = rw.ReadByte();
                    m_WriteCommandActionDataRange2Struct.m_byArrDummy4[2] = rw.ReadByte();
                    break;
                case (byte)WORDPARTID.PIDWMC:
                    // Move parts put two shorts here (mode, then revision) instead of the 32-bit
                    // mode the other layouts use. Either way the field takes 4 bytes.
                    m_HeaderRangeForMoveStruct.m_nCurrentMode = (short)rw.ReadShort();
                    m_HeaderRangeForMoveStruct.m_nRevisionNo = (short)rw.ReadShort();
                    m_sPartsName = string.Empty;
                    m_sPartsName = rw.ReadString();
                    m_sComment = string.Empty;
                    m_sComment = rw.ReadString();
                    m_MoveCommandActionDataRangeStruct.m_byActionMode = rw.ReadByte();
                    m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer = rw.ReadByte();
                    m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer = rw.ReadByte();
                    m_MoveCommandActionDataRangeStruct.m_byDummy2 = rw.ReadByte();
                    // Four devices in a fixed order: source, destination, reference source,
                    // reference destination. Write and GetSize follow the same order.
                    m_SourceDeviceStruct = this.ReadDeviceData(rw);
                    m_DestinationDeviceStruct = this.ReadDeviceData(rw);  
                    m_ReferenceDeviceSourceStruct=this.ReadDeviceData(rw);
                    m_ReferenceDeviceDestinationStruct=this.ReadDeviceData(rw);
                    break;                
                case (byte)WORDPARTID.PIDWAC:
                    m_iCurrentMode = rw.ReadInt32();
                    m_sPartsName = string.Empty;
                    m_sPartsName = rw.ReadString();
                    m_sComment = string.Empty;
                    m_sComment = rw.ReadString();
                    m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData = rw.ReadByte();
                    m_ArithmeticCommandActionDataRangeStruct.m_byDummy1 = rw.ReadByte();
                    m_ArithmeticCommandActionDataRangeStruct.m_byOperator = rw.ReadByte();
                    m_ArithmeticCommandActionDataRangeStruct.m_byDisplayType = rw.ReadByte();
                    // The first operand device comes before the second operand in both the
                    // arithmetic and the logical bodies.
                    m_SourceDeviceStruct = this.ReadDeviceData(rw);
                    // With bit 6 set, the second operand is a device and takes the full device
                    // size. Otherwise it is two 32-bit values.
                    if (BitOperations.GetBitAtPosition((ushort)m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6))
                    {
                        m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F = this.ReadDeviceData(rw);
                    }
                    else
                    {
                        isbit0 = (BitOperations.GetBitAtPosition((ushort)m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, (byte)0));
                        isbit1 = (BitOperations.GetBitAtPosition((ushort)m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, (byte)1));
                        isbit2 = (BitOperations.GetBitAtPosition((ushort)m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, (byte)2));
                        bool isbit3 = (BitOperations.GetBitAtPosition((ushort)m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, (byte)3));

                        // Float storage is picked when bit 2 is set and bit 1 is clear, and the
                        // later branches read uints the same way. Every branch reads 8 bytes, so
                        // the destination device below starts at the same offset whichever branch
                        // ran.
                        if (isbit2 && !isbit1)
                        {
                            m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[0]= rw.ReadSingle(); 
                            m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[1]= rw.ReadSingle();
                        }
                        else if (!isbit0 && isbit3)
                        {
                            m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0] = (uint)rw.ReadUInt();
                            m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1] = (uint)rw.ReadUInt();
                        }
                        else
                        {
                            m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0] = (uint)rw.ReadUInt();
                            m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1] = (uint)rw.ReadUInt();
                        }
                    }
                    // The destination is always last in the arithmetic body.
                    m_DestinationDeviceStruct = this.ReadDeviceData(rw);     
                    break;
                case (byte)WORDPARTID.PIDWLC:
                    m_iCurrentMode = rw.ReadInt32();
                    m_sPartsName = string.Empty;
                    m_sPartsName = rw.ReadString();
                    m_sComment = string.Empty;
                    m_sComment = rw.ReadString();
                    m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData = rw.ReadByte();
                    m_LogicalCommandActionDataRangeStruct.m_byDummy1 = rw.ReadByte();
                    m_LogicalCommandActionDataRangeStruct.m_byOperator = rw.ReadByte();
                    m_LogicalCommandActionDataRangeStruct.m_byDisplayType = rw.ReadByte();
                    m_SourceDeviceStruct = this.ReadDeviceData(rw);
                    // The logical layout has no float form, so a value operand is always read as
                    // two uints.
                    if (BitOperations.GetBitAtPosition((ushort)m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6))
                    {
                        m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F = this.ReadDeviceData(rw);
                    }
                    else
                    {
                        m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0] = (uint)rw.ReadUInt();
                        m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1] = (uint)rw.ReadUInt();
                    }
                    m_DestinationDeviceStruct = this.ReadDeviceData(rw);     
                    break;
            }
        }

        /// <summary>
        /// Writes the mirror image of Read. Any field added or reordered here must change Read and
        /// GetSize in the same way, or every later part in the stream is misaligned.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            base.Write(ref bw);
            objTriggerConditionManagerSO.WriteTriggerData(ref bw);

            // The header size byte is written as stored. SetDataAccordingToActionMode computes it
            // when the part is built from a CDC.
            bw.WriteByte(m_HeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.m_byPartID);
            bw.WriteShort(m_HeaderRangeStruct.m_nPartNo);

            switch (m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)WORDPARTID.PIDWW:
                    // The write layout stores its mode as a 32-bit int.
                    bw.WriteInt(m_iCurrentMode);
                    bw.WriteString(m_sPartsName);
                    bw.WriteString(m_sComment);
                    bw.WriteByte(m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType);
                    bw.WriteByte(m_WriteCommandActionDataRange1Struct.m_byDisplayType);
                    bw.WriteByte(m_WriteCommandActionDataRange1Struct.m_byKeyType);
                    bw.WriteByte(m_WriteCommandActionDataRange1Struct.m_byDummy2);

                    bool isbit0 = (BitOperations.GetBitAtPosition((ushort)m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, (byte)0));
                    bool isbit1 = (BitOperations.GetBitAtPosition((ushort)m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, (byte)1));
                    bool isbit2 = (BitOperations.GetBitAtPosition((ushort)m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, (byte)2));
                   
                    // This is the same bit test as Read, so a part written as floats is read back
                    // as floats.
                    if (isbit0 && isbit2 && !(isbit1))
                    {
                        bw.WriteFloat(m_WriteCommandActionDataRange1Struct.m_unionOnData.m_fData);
                        bw.WriteFloat(m_WriteCommandActionDataRange1Struct.m_unionOffData.m_fData);
                    }
                    else
                    {
                        bw.WriteUInt(m_WriteCommandActionDataRange1Struct.m_unionOnData.m_uiData);
                        bw.WriteUInt(m_WriteCommandActionDataRange1Struct.m_unionOffData.m_uiData);
                    }
                    // Destination device, then the transfer count and its three padding bytes. The
                    // padding array must have been allocated by the bool constructor.
                    WriteDeviceData(ref bw, m_DestinationDeviceStruct);
                    bw.WriteByte(m_WriteCommandActionDataRange2Struct.m_byNoOfTransfer);
                    bw.WriteByte(m_WriteCommandActionDataRange2Struct.m_byArrDummy4[0]);
                    bw.WriteByte(m_WriteCommandActionDataRange2Struct.m_byArrDummy4[1]);
                    bw.WriteByte(m_WriteCommandActionDataRange2Struct.m_byArrDummy4[2]);
                    break;
                case (byte)WORDPARTID.PIDWMC:
                    // These two shorts sit where the other layouts write their 32-bit mode.
                    bw.WriteShort(m_HeaderRangeForMoveStruct.m_nCurrentMode);
                    bw.WriteShort(m_HeaderRangeForMoveStruct.m_nRevisionNo);
                    bw.WriteString(m_sPartsName);
                    bw.WriteString(m_sComment);
                    bw.WriteByte(m_MoveCommandActionDataRangeStruct.m_byActionMode);
                    bw.WriteByte(m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer);
                    bw.WriteByte(m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer);
                    bw.WriteByte(m_MoveCommandActionDataRangeStruct.m_byDummy2);

                    // The order must match Read: source, destination, reference source, reference
                    // destination.
                    WriteDeviceData(ref bw, m_SourceDeviceStruct);
                    WriteDeviceData(ref bw, m_DestinationDeviceStruct);    
                    WriteDeviceData(ref bw, m_ReferenceDeviceSourceStruct);
                    WriteDeviceData(ref bw, m_ReferenceDeviceDestinationStruct);
                    break; 
                case (byte)WORDPARTID.PIDWAC:
                    bw.WriteInt(m_iCurrentMode);
                    bw.WriteString(m_sPartsName);
                    bw.WriteString(m_sComment);
                    bw.WriteByte(m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData);
                    bw.WriteByte(m_ArithmeticCommandActionDataRangeStruct.m_byDummy1);
                    bw.WriteByte(m_ArithmeticCommandActionDataRangeStruct.m_byOperator);
                    bw.WriteByte(m_ArithmeticCommandActionDataRangeStruct.m_byDisplayType);

                    WriteDeviceData(ref bw, m_SourceDeviceStruct);
                    // As in Read, bit 6 chooses between a device operand and a value operand.
                    if (BitOperations.GetBitAtPosition((ushort)m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6))
                    {
                        WriteDeviceData(ref bw, m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F);
                    }
                    else
                    {
                        isbit0 = (BitOperations.GetBitAtPosition((ushort)m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, (byte)0));
                        isbit1 = (BitOperations.GetBitAtPosition((ushort)m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, (byte)1));
                        isbit2 = (BitOperations.GetBitAtPosition((ushort)m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, (byte)2));
                        bool isbit3 = (BitOperations.GetBitAtPosition((ushort)m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, (byte)3));                        
                        
                        // SetArithmeticCommandData sets bits 0 and 2 and clears bit 1 only for
                        // DT_F, so DT_F operands go out as floats. Every branch writes two 4-byte
                        // values.
                        if (isbit0 && isbit2 && !isbit1)
                        {
                            bw.WriteFloat(m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[0]);
                            bw.WriteFloat(m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[1]);
                        }
                        else if (!isbit0 && isbit3)
                        {
                            bw.WriteUInt(m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0]);
                            bw.WriteUInt(m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1]);
                        }
                        else
                        {
                            bw.WriteUInt(m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0]);
                            bw.WriteUInt(m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1]);
                        }
                    }
                    WriteDeviceData(ref bw, m_DestinationDeviceStruct);   
                    break;
                case (byte)WORDPARTID.PIDWLC:
                    bw.WriteInt(m_iCurrentMode);
                    bw.WriteString(m_sPartsName);
                    bw.WriteString(m_sComment);
                    bw.WriteByte(m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData);
                    bw.WriteByte(m_LogicalCommandActionDataRangeStruct.m_byDummy1);
                    bw.WriteByte(m_LogicalCommandActionDataRangeStruct.m_byOperator);
                    bw.WriteByte(m_LogicalCommandActionDataRangeStruct.m_byDisplayType);
                    WriteDeviceData(ref bw, m_SourceDeviceStruct);
                    // As in Read, a logical value operand is always two uints.
                    if (BitOperations.GetBitAtPosition((ushort)m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6))
                    {
                        WriteDeviceData(ref bw, m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F);
                    }
                    else
                    {
                        bw.WriteUInt(m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0]);
                        bw.WriteUInt(m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1]);
                    }
                    WriteDeviceData(ref bw, m_DestinationDeviceStruct);
                    break;
            }
        }

        /// <summary>
        /// Computes the byte length that Write will produce for the current part id: base data,
        /// trigger data, the 4-byte header, and the layout body. An unknown part id returns 0.
        /// </summary>
        public override uint GetSize()
        {
            uint iSize = 0;
            switch (m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)WORDPARTID.PIDWW:
                    // Write layout: 4-byte mode, aligned name and comment, 12 bytes for the action
                    // fields and the on/off values (8 + 3 + 1), the destination device, then 4
                    // bytes for the transfer count and padding. Constants are used because
                    // VAL_UNION has two separate fields and would marshal as 8 bytes, not the 4
                    // written per value.
                    iSize = (uint)(base.GetSize() +
                                   objTriggerConditionManagerSO.GetTriggerObjectSize() +
                                   Marshal.SizeOf(m_HeaderRangeStruct) +
                                   Marshal.SizeOf(m_iCurrentMode) +
                                   Helper.Get4nAlignedTextLength(m_sPartsName) +
                                   Helper.Get4nAlignedTextLength(m_sComment) +
                                   8 + 3 + 1 +
                                   Marshal.SizeOf(m_DestinationDeviceStruct) +
                                   4);
                    break;
                case (byte)WORDPARTID.PIDWMC:
                    // Move layout: the two-short move header, the aligned strings, the 4-byte
                    // action struct and the four device structs.
                    iSize = (uint)(base.GetSize() +
                                   objTriggerConditionManagerSO.GetTriggerObjectSize() +
                                   Marshal.SizeOf(m_HeaderRangeStruct) +
                                   Marshal.SizeOf(m_HeaderRangeForMoveStruct) +
                                   Helper.Get4nAlignedTextLength(m_sPartsName) +
                                   Helper.Get4nAlignedTextLength(m_sComment) +
                                   Marshal.SizeOf(m_MoveCommandActionDataRangeStruct) +
                                   Marshal.SizeOf(m_SourceDeviceStruct) +
                                   Marshal.SizeOf(m_DestinationDeviceStruct) +
                                   Marshal.SizeOf(m_ReferenceDeviceSourceStruct)+
                                   Marshal.SizeOf(m_ReferenceDeviceDestinationStruct));
                    break;
                case (byte)WORDPARTID.PIDWAC:
                    // Arithmetic layout: mode, strings, the 4-byte action struct, the first source
                    // device, 8 bytes for the two 32-bit values of the second operand, and the
                    // destination device.
                    iSize = (uint)(base.GetSize() +
                                   objTriggerConditionManagerSO.GetTriggerObjectSize() +
                                   Marshal.SizeOf(m_HeaderRangeStruct) +
                                   Marshal.SizeOf(m_iCurrentMode) +
                                   Helper.Get4nAlignedTextLength(m_sPartsName) +
                                   Helper.Get4nAlignedTextLength(m_sComment) +
                                   Marshal.SizeOf(m_ArithmeticCommandActionDataRangeStruct) +
                                   Marshal.SizeOf(m_SourceDeviceStruct) +
                                   8 +
                                   Marshal.SizeOf(m_DestinationDeviceStruct)
                                   );
                    break;
                case (byte)WORDPARTID.PIDWLC:
                    // The logical layout is sized the same way as the arithmetic one.
                    iSize = (uint)(base.GetSize() +
                                   objTriggerConditionManagerSO.GetTriggerObjectSize() +
                                   Marshal.SizeOf(m_HeaderRangeStruct) +
                                   Marshal.SizeOf(m_iCurrentMode) +
                                   Helper.Get4nAlignedTextLength(m_sPartsName) +
                                   Helper.Get4nAlignedTextLength(m_sComment) +
                                   Marshal.SizeOf(m_LogicalCommandActionDataRangeStruct) +
                                   Marshal.SizeOf(m_SourceDeviceStruct) +
                                   8 +
                                   Marshal.SizeOf(m_DestinationDeviceStruct)
                                   );
                    break;
            }

            return iSize;
        }

        /// <summary>
        /// Pre-increments the shared counter, so entity ids start at 1 and every call issues a new
        /// id, even for the same part. Backup device data is fetched before the CDC is filled.
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            ScreenCountManager = screenCountManager;
            EntityId = ++screenCountManager.WordWriteCommandCounter;           
            PartObjectComponent wordWriteCommandComp = new PartObjectComponent(EntityId,"WORDCOMMAND");
            PartDataCDC objPartDataCDC = wordWriteCommandComp.partDataCDC;
            GetBackupDeviceDataForPartLibrary(objPartDataCDC);
            // Fills the part data that was created together with the component.
            GetDataAccordingToActionMode(ref objPartDataCDC, wordWriteCommandComp);
            return wordWriteCommandComp;
        }

        /// <summary>
        /// Fills the common part data first, then the layout-specific fields, then the trigger data
        /// and the geometry. The part data must be a WordWriteCommandCDC, because the as-cast gives
        /// null otherwise and its later uses throw a NullReferenceException.
        /// </summary>
        private void GetDataAccordingToActionMode(ref PartDataCDC objPartDataCDC, PartObjectComponent wordWriteCommandComp)
        {
            GetData(ref objPartDataCDC);
            WordWriteCommandCDC l_pWordWriteCommandCDC = objPartDataCDC as WordWriteCommandCDC;
            wordWriteCommandComp.partDataCDC.EntityType = eEntityType.E_WORDWRITECOMMAND;
            wordWriteCommandComp.partDataCDC.Comment = m_sComment;

            switch (m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)WORDPARTID.PIDWW:
                    GetWriteCommandData(ref l_pWordWriteCommandCDC);
                    // Convert.ToInt16 throws an OverflowException if the stored mode is outside
                    // the short range.
                    wordWriteCommandComp.partDataCDC.CurrentMode = GetCurrentMode(Convert.ToInt16(m_iCurrentMode));
                    break;

                case (byte)WORDPARTID.PIDWMC:
                    GetMoveCommandData(ref l_pWordWriteCommandCDC);
                    // Move parts take their mode from the move header.
                    wordWriteCommandComp.partDataCDC.CurrentMode = GetCurrentMode(Convert.ToInt16(m_HeaderRangeForMoveStruct.m_nCurrentMode));
                    break;

                case (byte)WORDPARTID.PIDWAC:
                    GetArithmeticCommandData(ref l_pWordWriteCommandCDC);
                    wordWriteCommandComp.partDataCDC.CurrentMode = GetCurrentMode(Convert.ToInt16(m_iCurrentMode));
                    break;

                case (byte)WORDPARTID.PIDWLC:
                    GetLogicalCommandData(ref l_pWordWriteCommandCDC);
                    wordWriteCommandComp.partDataCDC.CurrentMode = GetCurrentMode(Convert.ToInt16(m_iCurrentMode));
                    break;
            }
           
            // Trigger data is copied after the layout fields, into the same CDC.
            objTriggerConditionManagerSO.GetInputTriggerData(wordWriteCommandComp.partDataCDC.TriggerConditionCDC);

            // The part is shown as a fixed 20 by 20 box: a left-top of (100, 50) gives an end
            // point of (120, 70).
            l_pWordWriteCommandCDC.ptStart = new System.Drawing.Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            l_pWordWriteCommandCDC.ptEnd = new System.Drawing.Point(m_ptLeftTop.X+20, m_ptLeftTop.Y+20);
            // The component's start and end points are copies of the CDC's points.
            wordWriteCommandComp.StartPoint = new System.Drawing.Point(l_pWordWriteCommandCDC.ptStart.X, l_pWordWriteCommandCDC.ptStart.Y);
            wordWriteCommandComp.EndPoint = new System.Drawing.Point(l_pWordWriteCommandCDC.ptEnd.X, l_pWordWriteCommandCDC.ptEnd.Y);
            
        }

        /// <summary>
        /// Registers the devices this part reads and writes. First a word count is worked out for
        /// the layout, then the layout's extra devices are added, and last the common destination
        /// and source devices.
        /// </summary>
        public override void GetData(ReadTableSO a_ReadTableSO)
        {
            byte l_byDataTransfer = 0;
            int l_iDataTransferCount = 0;

            switch (m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)WORDPARTID.PIDWW:
                    // Outside QnA mode the stored transfer count is used directly. In QnA mode the
                    // low nibble of the type byte decides: codes 1, 2 or 3 mean one word, anything
                    // else means two. For example, INT16 stores nibble 2 and gives 1, while DT_F
                    // stores 13 and gives 2.
                    if (GetCurrentMode(Convert.ToInt16(m_iCurrentMode)) != eCurrentMode.QnA)
                    {
                        l_iDataTransferCount = m_WriteCommandActionDataRange2Struct.m_byNoOfTransfer;
                    }
                    else
                    {
                        l_byDataTransfer = Convert.ToByte(m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType & 0xF);
                        l_iDataTransferCount = (((l_byDataTransfer == 1) || (l_byDataTransfer == 2) || (l_byDataTransfer == 3)) ? 1 : 2);
                    }                  
                    break;

                case (byte)WORDPARTID.PIDWMC:
                    // In QnA mode a source transfer of 1 means one word and any other value means
                    // two. Outside QnA mode the stored source transfer count is used.
                    if (GetCurrentMode(Convert.ToInt16(m_HeaderRangeForMoveStruct.m_nCurrentMode)) != eCurrentMode.QnA)
                    {
                        l_iDataTransferCount = m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer;
                    }
                    else
                    {
                        l_iDataTransferCount = (m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer == 0x1) ? 1 : 2;
                    }
                    // Reference devices are registered for reading with a count of 1, and only
                    // when their action bit is set.
                    if (BitOperations.GetBitAtPosition(m_MoveCommandActionDataRangeStruct.m_byActionMode, 1))
                    {
                        AddDeviceToReadTable(m_ReferenceDeviceDestinationStruct, a_ReadTableSO, true, 1);
                    }
                    if (BitOperations.GetBitAtPosition(m_MoveCommandActionDataRangeStruct.m_byActionMode, 0))
                    {
                        AddDeviceToReadTable(m_ReferenceDeviceSourceStruct, a_ReadTableSO, true, 1);
                    }
                    break;

                case (byte)WORDPARTID.PIDWAC:
                    // Arithmetic parts always use the nibble rule, whatever the mode. For example,
                    // UINT16 stores nibble 10 and gives 2 words.
                    DEVICE_STRUCT l_RefDeviceStruct = new DEVICE_STRUCT(true);
                    l_byDataTransfer = Convert.ToByte(m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData & 0xF);
                    l_iDataTransferCount = (((l_byDataTransfer == 1) || (l_byDataTransfer == 2) || (l_byDataTransfer == 3)) ? 1 : 2);
                    
                    // 0x40 is bit 6, the device-operand flag. Only the device id, port, bit and
                    // address are copied into a fresh struct, which is then registered for reading
                    // with the computed count.
                    if ((((UInt16)m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData & 0x40)) > 0)
                    {
                        l_RefDeviceStruct.DeviceID = m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.DeviceID;
                        l_RefDeviceStruct.PortNo = m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.PortNo;
                        l_RefDeviceStruct.Bit = m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.Bit;
                        l_RefDeviceStruct.Address = m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.Address;
                        AddDeviceToReadTable(l_RefDeviceStruct, a_ReadTableSO, true, Convert.ToUInt32(l_iDataTransferCount));
                    }
                    break;

                case (byte)WORDPARTID.PIDWLC:
                    // The same rule as the arithmetic case, applied to the logical action byte.
                    DEVICE_STRUCT l_RefSrcDeviceStruct = new DEVICE_STRUCT(true);
                    l_byDataTransfer = Convert.ToByte(m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData & 0xF);
                    l_iDataTransferCount = (((l_byDataTransfer == 1) || (l_byDataTransfer == 2) || (l_byDataTransfer == 3)) ? 1 : 2);
                    
                    if ((((UInt16)m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData & 0x40)) > 0)
                    {
                        l_RefSrcDeviceStruct.DeviceID = m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.DeviceID;
                        l_RefSrcDeviceStruct.PortNo = m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.PortNo;
                        l_RefSrcDeviceStruct.Bit = m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.Bit;
                        l_RefSrcDeviceStruct.Address = m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.Address;
                        AddDeviceToReadTable(l_RefSrcDeviceStruct, a_ReadTableSO, true, Convert.ToUInt32(l_iDataTransferCount));
                    }
                    break;
            }

            // These checks read the move struct's action bits whatever the part id. Only the move
            // paths set those bits, so for the other layouts both the destination (for reading)
            // and the source are registered, unless the object was earlier set up as a move part.
            if (!(BitOperations.GetBitAtPosition(m_MoveCommandActionDataRangeStruct.m_byActionMode, 1)))
            {
                AddDeviceToReadTable(m_DestinationDeviceStruct, a_ReadTableSO, false, Convert.ToUInt32(l_iDataTransferCount));
               
            }
            // The destination is always registered for writing, with the computed count.
            AddDeviceToWriteTable(m_DestinationDeviceStruct, a_ReadTableSO, Convert.ToUInt32(l_iDataTransferCount));
            
            if (!(BitOperations.GetBitAtPosition(m_MoveCommandActionDataRangeStruct.m_byActionMode, 0)))
            {
               AddDeviceToReadTable(m_SourceDeviceStruct, a_ReadTableSO, true, Convert.ToUInt32(l_iDataTransferCount));
            }
            // Trigger devices are added last.
            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(a_ReadTableSO);
        }

        /// <summary>
        /// Fills this object from a component: common part data first, then the layout chosen by
        /// the action mode, then the part-library backup. Unlike SetData(PartDataCDC), it does not
        /// itself assign m_sPartsName, so the header size uses whatever name the object already
        /// holds.
        /// </summary>
        public override void SetData(IComponent component)
        {          
            WordWriteCommandCDC l_pWordWriteCommandCDC = (component as PartObjectComponent).partDataCDC as WordWriteCommandCDC;
            
            PartDataCDC objPartDataCDC = (component as PartObjectComponent).partDataCDC;

            SetData(ref objPartDataCDC);
                        
            SetDataAccordingToActionMode(objPartDataCDC, ref l_pWordWriteCommandCDC);
            
            SetBackupDeviceDataForPartLibrary(objPartDataCDC);
        }

        /// <summary>
        /// Picks the part id from the CDC's action mode and fills that layout, recording the header
        /// size and the mode. It then copies the trigger data and assigns the next serial number
        /// for the chosen kind.
        /// </summary>
        private void SetDataAccordingToActionMode(PartDataCDC objPartDataCDC,ref WordWriteCommandCDC l_pWordWriteCommandCDC)
        {
            // Bits 6 and 7 of the write-command type byte are set on every call, whichever layout
            // is chosen. They lie above the low nibble, so they do not change the data-type code.
            BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 6, true);
            BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 7, true);
           
            // An action mode with no case leaves the part id as it was (PIDWW for a new object)
            // and fills no layout data. A serial number is still issued for that id below.
            switch (l_pWordWriteCommandCDC.ActionMode)
            {
                case eActionMode.E_SET:
                case eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY:
                case eActionMode.BIT_OFF_WORD:
                    // The header size counts the 4-byte header, the 4-byte mode and both
                    // 4n-aligned strings. The result is cast to a byte, so the total has to stay
                    // at or below 255; larger sums wrap in an unchecked context.
                    m_HeaderRangeStruct.m_byHeaderSize = (byte)(Marshal.SizeOf(m_HeaderRangeStruct) + 4 +
                                               Helper.Get4nAlignedTextLength(m_sPartsName) +
                                               Helper.Get4nAlignedTextLength(m_sComment));
                    
                    m_HeaderRangeStruct.m_byPartID = (byte)WORDPARTID.PIDWW;
                    SetWriteCommandData(ref l_pWordWriteCommandCDC);
                    // For an int-based enum, GetHashCode returns the numeric value itself, so this
                    // stores the mode's number.
                    m_iCurrentMode = (l_pWordWriteCommandCDC.CurrentMode).GetHashCode();
                    break;
                case eActionMode.COMPARE:
                    // Move parts count the 4-byte move header in place of the 32-bit mode, so the
                    // total comes out the same size.
                    m_HeaderRangeStruct.m_byHeaderSize = (byte)(Marshal.SizeOf(m_HeaderRangeStruct) + Marshal.SizeOf(m_HeaderRangeForMoveStruct) + 
                                               Helper.Get4nAlignedTextLength(m_sPartsName) +
                                               Helper.Get4nAlignedTextLength(m_sComment));
                    m_HeaderRangeStruct.m_byPartID = (byte)WORDPARTID.PIDWMC;
                    SetMoveCommandData(ref l_pWordWriteCommandCDC);
                    // The number is cast to short to fit the move header.
                    m_HeaderRangeForMoveStruct.m_nCurrentMode = (short)l_pWordWriteCommandCDC.CurrentMode.GetHashCode();
                    break;

                case eActionMode.E_ADD:
                case eActionMode.E_SUB:
                case eActionMode.E_MULTI:
                case eActionMode.E_DIV:
                case eActionMode.E_MOD:
                    m_HeaderRangeStruct.m_byHeaderSize = (byte)(Marshal.SizeOf(m_HeaderRangeStruct) + 4 +                                              
                                               Helper.Get4nAlignedTextLength(m_sPartsName) +
                                               Helper.Get4nAlignedTextLength(m_sComment));
                    m_HeaderRangeStruct.m_byPartID = (byte)WORDPARTID.PIDWAC;
                    SetArithmeticCommandData(ref l_pWordWriteCommandCDC);
                    m_iCurrentMode = (l_pWordWriteCommandCDC.CurrentMode).GetHashCode();
                    break;

                case eActionMode.E_AND:
                case eActionMode.E_OR:
                case eActionMode.E_XOR:
                    m_HeaderRangeStruct.m_byHeaderSize = (byte)(Marshal.SizeOf(m_HeaderRangeStruct) + 4 +
                                               Helper.Get4nAlignedTextLength(m_sPartsName) + 
                                               Helper.Get4nAlignedTextLength(m_sComment));
                    m_HeaderRangeStruct.m_byPartID = (byte)WORDPARTID.PIDWLC;
                    SetLogicalCommandData(ref l_pWordWriteCommandCDC);
                    m_iCurrentMode = (l_pWordWriteCommandCDC.CurrentMode).GetHashCode();
                    break;
            }

            // Trigger input data comes from the common part data, after the layout has been
            // filled.
            objTriggerConditionManagerSO.SetInputTriggerData(objPartDataCDC.TriggerConditionCDC);
            
            // Each part kind has its own counter, pre-incremented, so numbering starts at 1 per
            // kind and every SetData call uses up a number. The cast to short wraps past 32767 in
            // an unchecked context.
            switch (m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)WORDPARTID.PIDWW:
                    m_HeaderRangeStruct.m_nPartNo = (short)++ScreenCountManager.WriteCommandSerialNo;
                    break;

                case (byte)WORDPARTID.PIDWMC:
                    m_HeaderRangeStruct.m_nPartNo = (short)++ScreenCountManager.MoveCommandSerialNo;
                    break;

                case (byte)WORDPARTID.PIDWAC:
                    m_HeaderRangeStruct.m_nPartNo = (short)++ScreenCountManager.ArithematicCalCommandSerialNo;
                    break;

                case (byte)WORDPARTID.PIDWLC:
                    m_HeaderRangeStruct.m_nPartNo = (short)++ScreenCountManager.LogicalCalCommandSerialNo;
                    break;
            }
        }

        /// <summary>
        /// Fills the word write layout. Type bits are only ever set here (bit 1 is the one bit
        /// cleared, and only for DT_F). The low nibble therefore equals the listed code only if it
        /// started at zero, as the constructors leave it.
        /// </summary>
        private void SetWriteCommandData(ref WordWriteCommandCDC l_pWordWriteCommandCDC)
        {
            // Display type 1 means the Hexadecimal option is checked; any other check state stores
            // 0.
            if (eCheckState.E_CHECKED == l_pWordWriteCommandCDC.Hexadecimal)
            {
                m_WriteCommandActionDataRange1Struct.m_byDisplayType = 1;
            }
            else
            {
                m_WriteCommandActionDataRange1Struct.m_byDisplayType = 0;
            }
            // For the momentary (ON/OFF data) and bit off actions, bits 5 and 6 are set. Bit 5 is
            // what GetWriteCommandData reads back as momentary.
            if (eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY == l_pWordWriteCommandCDC.ActionMode || eActionMode.BIT_OFF_WORD == l_pWordWriteCommandCDC.ActionMode)
            {
                BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 5, true);
                BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 6, true);
            }

            // The multiplier turns a value count into a word count: 1 for the one-word codes
            // (nibbles 1 to 3) and 2 for the rest. A data type with no case sets no bits and
            // leaves the multiplier at 0, which gives a transfer count of 0.
            int l_iMulBet = 0;
            switch (l_pWordWriteCommandCDC.DataType)
            {
                case eDataType.INT16:
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 1, true);
                    l_iMulBet = 1;
                    break;
                case eDataType.UINT32:
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 0, true);
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 1, true);
                    l_iMulBet = 1;
                    break;
                case eDataType.UINT16:
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 1, true);
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 3, true);
                    l_iMulBet = 2;
                    break;
                case eDataType.HEX16:
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 0, true);
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 1, true);
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 3, true);
                    l_iMulBet = 2;
                    break;
                case eDataType.E_DT_WORD:
                case eDataType.NONE:
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 0, true);
                    l_iMulBet = 1;
                    break;
                case eDataType.INT32:
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 0, true);
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 3, true);
                    l_iMulBet = 2;
                    break;
                case eDataType.DT_F:
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 0, true);
                    // For DT_F, bit 1 is cleared explicitly, so Read and Write see bits 0 and 2
                    // without bit 1 and use the float slots.
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 1, false);
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 2, true);
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 3, true);
                    l_iMulBet = 2;
                    break;
            }

            // The count of values times the word multiplier is stored in one byte. For example, 5
            // UINT16 values give 10. Convert.ToByte throws above 255.
            m_WriteCommandActionDataRange2Struct.m_byNoOfTransfer = Convert.ToByte(l_pWordWriteCommandCDC.ValueWriter * l_iMulBet);
            // The key type is always stored as 0.
            m_WriteCommandActionDataRange1Struct.m_byKeyType = 0;  
            if (eDataType.DT_F == l_pWordWriteCommandCDC.DataType)
            {
                // The off value is filled only for momentary and bit off actions. For a plain word
                // write it keeps its previous content.
                m_WriteCommandActionDataRange1Struct.m_unionOnData.m_fData = (float)l_pWordWriteCommandCDC.Value;
                if (eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY == l_pWordWriteCommandCDC.ActionMode || eActionMode.BIT_OFF_WORD == l_pWordWriteCommandCDC.ActionMode)
                {
                    m_WriteCommandActionDataRange1Struct.m_unionOffData.m_fData = (float)l_pWordWriteCommandCDC.ValueOffData;
                }
            }
            else
            {
                // Integer types keep the value in the uint member, and the float member stays as
                // it was.
                m_WriteCommandActionDataRange1Struct.m_unionOnData.m_uiData = (uint)l_pWordWriteCommandCDC.Value;
                if (eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY == l_pWordWriteCommandCDC.ActionMode || eActionMode.BIT_OFF_WORD == l_pWordWriteCommandCDC.ActionMode)
                {
                    m_WriteCommandActionDataRange1Struct.m_unionOffData.m_uiData = (uint)l_pWordWriteCommandCDC.ValueOffData;
                }
            }
            // The destination is reset to its defaults before it is filled from the device string.
            m_DestinationDeviceStruct = new DEVICE_STRUCT(true);
            SerializationManager.Default.GetDeviceInfo(l_pWordWriteCommandCDC.SDestinationDevice, ref m_DestinationDeviceStruct);
        }

        /// <summary>
        /// Reverses SetWriteCommandData. It maps the type nibble to a data type and a word divisor,
        /// then restores the display type, action mode, values, destination and value count.
        /// </summary>
        private void GetWriteCommandData(ref WordWriteCommandCDC l_pWordWriteCommandCDC)
        {
            byte l_byDataTransfer = 0;

            // The low nibble is the data-type code. Codes not listed fall back to INT16,
            // counted as one word.
            l_byDataTransfer = (byte)(m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType & 0xF);

            // The divisor is set to 1 or 2 on every path, including the default, so the final
            // division never divides by zero.
            int l_iMulDiv = 0;
            switch (l_byDataTransfer)
            {
                case (int)WORDDATATRANSFER.HEXADECIMAL:
                    l_pWordWriteCommandCDC.DataType = eDataType.INT16;
                    l_iMulDiv = 1;
                    break;
                case (int)WORDDATATRANSFER.BCD:
                    l_pWordWriteCommandCDC.DataType = eDataType.UINT32;
                    l_iMulDiv = 1;
                    break;
                case (int)WORDDATATRANSFER.DOUBLEWORDINHEX:
                    l_pWordWriteCommandCDC.DataType = eDataType.NONE;
                    l_iMulDiv = 1;
                    break;
                // The code FLOAT maps to eDataType.DT_F and REAL maps to eDataType.INT32. The
                // float storage branch is taken for DT_F.
                case (int)WORDDATATRANSFER.FLOAT:
                    l_pWordWriteCommandCDC.DataType = eDataType.DT_F;       
                    l_iMulDiv = 2;  
                    break;
                case (int)WORDDATATRANSFER.REAL:
                    l_pWordWriteCommandCDC.DataType = eDataType.INT32;
                    l_iMulDiv = 2;
                    break;
                case (int)WORDDATATRANSFER.LONG:
                    l_pWordWriteCommandCDC.DataType = eDataType.UINT16;
                    l_iMulDiv = 2;
                    break;
                case (int)WORDDATATRANSFER.LBCD:
                    l_pWordWriteCommandCDC.DataType = eDataType.HEX16;
                    l_iMulDiv = 2;
                    break;
                default:
                    l_pWordWriteCommandCDC.DataType = eDataType.INT16;
                    l_iMulDiv = 1;
                    break;
            }

            // A display byte other than 0 or 1 leaves Hexadecimal unchanged.
            if (1 == m_WriteCommandActionDataRange1Struct.m_byDisplayType)
            {
                l_pWordWriteCommandCDC.Hexadecimal = eCheckState.E_CHECKED;
            }
            else if (m_WriteCommandActionDataRange1Struct.m_byDisplayType == 0)
            {
                l_pWordWriteCommandCDC.Hexadecimal = eCheckState.E_UNCHECKED;
            }
            // Only bit 5 is checked, so a stored bit action always comes back as momentary.
            if (BitOperations.GetBitAtPosition(m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 5))
            {
                l_pWordWriteCommandCDC.ActionMode = eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY;
            }
            else
            {
                l_pWordWriteCommandCDC.ActionMode = eActionMode.E_SET;
            }
            // The float is converted through its invariant string form, so the double gets the
            // short decimal the float prints. For example, 0.1f comes back as 0.1 rather than
            // 0.100000001490116.
            if (eDataType.DT_F == l_pWordWriteCommandCDC.DataType)
            {
                l_pWordWriteCommandCDC.Value = Convert.ToDouble(m_WriteCommandActionDataRange1Struct.m_unionOnData.m_fData.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                if (eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY == l_pWordWriteCommandCDC.ActionMode || eActionMode.BIT_OFF_WORD == l_pWordWriteCommandCDC.ActionMode)
                {
                    l_pWordWriteCommandCDC.ValueOffData = Convert.ToDouble(m_WriteCommandActionDataRange1Struct.m_unionOffData.m_fData.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                }
            }
            else if (eDataType.UINT16 == l_pWordWriteCommandCDC.DataType)
            {
                // UINT16 values are read back as unsigned, so 0xFFFFFFFF becomes 4294967295.
                l_pWordWriteCommandCDC.Value = Convert.ToDouble(m_WriteCommandActionDataRange1Struct.m_unionOnData.m_uiData.ToString(), CultureInfo.InvariantCulture);
                if (eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY == l_pWordWriteCommandCDC.ActionMode || eActionMode.BIT_OFF_WORD == l_pWordWriteCommandCDC.ActionMode)
                {
                    l_pWordWriteCommandCDC.ValueOffData = Convert.ToDouble(m_WriteCommandActionDataRange1Struct.m_unionOffData.m_uiData.ToString(), CultureInfo.InvariantCulture);
                }
            }
            else
            {
                // Other integer types are read as signed 32-bit values before conversion, so
                // 0xFFFFFFFF gives -1.
                l_pWordWriteCommandCDC.Value = Convert.ToDouble(((int)m_WriteCommandActionDataRange1Struct.m_unionOnData.m_uiData).ToString(), CultureInfo.InvariantCulture);
                if (eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY == l_pWordWriteCommandCDC.ActionMode || eActionMode.BIT_OFF_WORD == l_pWordWriteCommandCDC.ActionMode)
                {
                    l_pWordWriteCommandCDC.ValueOffData = Convert.ToDouble(((int)m_WriteCommandActionDataRange1Struct.m_unionOffData.m_uiData).ToString(), CultureInfo.InvariantCulture);
                }
            }

            l_pWordWriteCommandCDC.SDestinationDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(m_DestinationDeviceStruct, "WORD_RW");
            // The value count is the stored word count divided by the multiplier, using integer
            // division. For example, 10 words of UINT16 give 5 values, and an odd count such as 7
            // gives 3.
            l_pWordWriteCommandCDC.ValueWriter = (byte)((m_WriteCommandActionDataRange2Struct.m_byNoOfTransfer) / (l_iMulDiv));
        }

        /// <summary>
        /// Fills the move layout. In QnA mode the data type fixes both transfer counts; otherwise
        /// the counts come from the CDC's transfer and writer values.
        /// </summary>
        private void SetMoveCommandData(ref WordWriteCommandCDC l_pWordWriteCommandCDC)
        {
            if (l_pWordWriteCommandCDC.CurrentMode == eCurrentMode.QnA)
            {
                // Hexadecimal gives counts of 1 and 1, and Long gives 2 and 2. Any other type
                // leaves the counts as they were, which is 1 and 1 after construction.
                if (l_pWordWriteCommandCDC.DataType == eDataType.Hexadecimal)
                {
                    m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer = 1;
                    m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer = 1;
                }
                else if (l_pWordWriteCommandCDC.DataType == eDataType.Long)
                {
                    m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer = 2;
                    m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer = 2;
                }
            }
            else
            {
                // The destination count is transfer times writer, for example 2 × 3 = 6. In an
                // unchecked context the byte cast keeps only the low 8 bits of a larger product.
                m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer = (byte)l_pWordWriteCommandCDC.ValueTransfer;
                m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer = (byte)(l_pWordWriteCommandCDC.ValueTransfer * l_pWordWriteCommandCDC.ValueWriter);
            }

            // The reference bits are set when the box is checked and left as they are when it is
            // unchecked.
            if (l_pWordWriteCommandCDC.EUseRefDestDevice == eCheckState.E_CHECKED)
            {
                BitOperations.SetBitAtPosition(ref m_MoveCommandActionDataRangeStruct.m_byActionMode, 1, true);
            }
            if (l_pWordWriteCommandCDC.EUseRefDevice == eCheckState.E_CHECKED)
            {
                BitOperations.SetBitAtPosition(ref m_MoveCommandActionDataRangeStruct.m_byActionMode, 0, true);
            }
            // Every call clears bit 2 and sets bit 7.
            BitOperations.SetBitAtPosition(ref m_MoveCommandActionDataRangeStruct.m_byActionMode, 2, false);
            BitOperations.SetBitAtPosition(ref m_MoveCommandActionDataRangeStruct.m_byActionMode, 7, true);

            // All four devices are filled in place through ref, in the same order as the stream
            // layout. Unlike on the write path, they are not reset first.
            SerializationManager.Default.GetDeviceInfo(l_pWordWriteCommandCDC.SSourceDataDevice, ref m_SourceDeviceStruct);
            SerializationManager.Default.GetDeviceInfo(l_pWordWriteCommandCDC.SDestinationDevice, ref m_DestinationDeviceStruct);
            SerializationManager.Default.GetDeviceInfo(l_pWordWriteCommandCDC.SUseRefDevice, ref m_ReferenceDeviceSourceStruct);
            SerializationManager.Default.GetDeviceInfo(l_pWordWriteCommandCDC.SUseRefDestDevice, ref m_ReferenceDeviceDestinationStruct);
        }

        /// <summary>
        /// Reverses SetMoveCommandData. For move parts the action mode is always COMPARE and the
        /// source data is always a device.
        /// </summary>
        private void GetMoveCommandData(ref WordWriteCommandCDC l_pWordWriteCommandCDC)
        {
            // The flags are only ever set to checked. An unset bit leaves the CDC's value as it
            // is.
            if (BitOperations.GetBitAtPosition(m_MoveCommandActionDataRangeStruct.m_byActionMode, 0))
            {
                l_pWordWriteCommandCDC.EUseRefDevice = eCheckState.E_CHECKED;
            }
            if (BitOperations.GetBitAtPosition(m_MoveCommandActionDataRangeStruct.m_byActionMode, 1))
            {
                l_pWordWriteCommandCDC.EUseRefDestDevice = eCheckState.E_CHECKED;
            }
            // In QnA mode only the data type is restored, and a destination count other than 1 or
            // 2 leaves it unchanged.
            if (GetCurrentMode(m_HeaderRangeForMoveStruct.m_nCurrentMode) == eCurrentMode.QnA)
            {
                if (0x1 == m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer)
                {
                    l_pWordWriteCommandCDC.DataType = eDataType.Hexadecimal;
                }
                else if (0x2 == m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer)
                {
                    l_pWordWriteCommandCDC.DataType = eDataType.Long;
                }
            }
            else
            {
                l_pWordWriteCommandCDC.ValueTransfer = (byte)(m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer);
                // The writer count is destination divided by source, for example 6 / 2 = 3. A
                // stored source count of 0 makes this integer division throw a
                // DivideByZeroException.
                l_pWordWriteCommandCDC.ValueWriter = (byte)((m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer) / (l_pWordWriteCommandCDC.ValueTransfer));
            }
            l_pWordWriteCommandCDC.ActionMode = eActionMode.COMPARE;   
            // The source and reference devices use the "WORD_R_RW" kind and the destination uses
            // "WORD_RW", as in the other layouts.
            l_pWordWriteCommandCDC.SSourceDataDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(m_SourceDeviceStruct, "WORD_R_RW");
            l_pWordWriteCommandCDC.SDestinationDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(m_DestinationDeviceStruct, "WORD_RW");
            l_pWordWriteCommandCDC.SUseRefDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(m_ReferenceDeviceSourceStruct, "WORD_R_RW");
            l_pWordWriteCommandCDC.SUseRefDestDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(m_ReferenceDeviceDestinationStruct, "WORD_R_RW");
            l_pWordWriteCommandCDC.SourceData = eSourceData.DEVICE;
        }
        /// <summary>
        /// Fills the arithmetic layout: type bits using the same codes as the word write path, the
        /// device flag in bit 6, the operator code, the display type, and the devices and operand.
        /// </summary>
        private void SetArithmeticCommandData(ref WordWriteCommandCDC l_pWordWriteCommandCDC)
        {
            // Bit 7 is set on every call. Bits 0 to 3 are only ever set, apart from bit 1 for
            // DT_F, so they rely on the constructor's zero.
            BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 7, true);
            switch (l_pWordWriteCommandCDC.DataType)
            {
                case eDataType.INT16:
                    BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 1, true);
                    break;
                case eDataType.UINT32:
                    BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 0, true);
                    BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 1, true);
                    break;
                case eDataType.UINT16:
                    BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 1, true);
                    BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 3, true);
                    break;
                case eDataType.HEX16:
                    BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 0, true);
                    BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 1, true);
                    BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 3, true);
                    break;
                case eDataType.E_DT_WORD:
                case eDataType.NONE:
                    BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 0, true);
                    break;
                case eDataType.INT32:
                    BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 0, true);
                    BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 3, true);
                    break;
                case eDataType.DT_F:
                    BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 0, true);
                    BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 1, false);
                    BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 2, true);
                    BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 3, true);
                    break;
            }
            // Bit 6 is set or cleared explicitly, so it always matches the current source-data
            // choice. Read, Write and GetData(ReadTableSO) all branch on it.
            if (eSourceData.DEVICE == l_pWordWriteCommandCDC.SourceData)
            {
                BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6, true);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6, false);
            }     
            // The operators map to 1 to 5 in the order add, subtract, multiply, divide, modulo. An
            // action mode outside these keeps the previous code, which is 1 after construction.
            switch (l_pWordWriteCommandCDC.ActionMode)
            {
                case eActionMode.E_ADD:
                    m_ArithmeticCommandActionDataRangeStruct.m_byOperator = 1;
                    break;
                case eActionMode.E_SUB:
                    m_ArithmeticCommandActionDataRangeStruct.m_byOperator = 2;
                    break;
                case eActionMode.E_MULTI:
                    m_ArithmeticCommandActionDataRangeStruct.m_byOperator = 3;
                    break;
                case eActionMode.E_DIV:
                    m_ArithmeticCommandActionDataRangeStruct.m_byOperator = 4;
                    break;
                case eActionMode.E_MOD:
                    m_ArithmeticCommandActionDataRangeStruct.m_byOperator = 5;
                    break;
            }
            // A check state other than checked or unchecked leaves the display byte as it was.
            if (eCheckState.E_CHECKED == l_pWordWriteCommandCDC.Hexadecimal)
            {
                m_ArithmeticCommandActionDataRangeStruct.m_byDisplayType = (1);
            }
            else if (l_pWordWriteCommandCDC.Hexadecimal == eCheckState.E_UNCHECKED)
            {
                m_ArithmeticCommandActionDataRangeStruct.m_byDisplayType = (0);
            }
            // The first operand device is filled in place.
            SerializationManager.Default.GetDeviceInfo(l_pWordWriteCommandCDC.SSource1Device, ref m_SourceDeviceStruct);
            if (eSourceData.DEVICE == l_pWordWriteCommandCDC.SourceData)
            {
                // A device operand is looked up into a fresh struct and then stored. The value
                // arrays keep their previous contents.
                DEVICE_STRUCT l_DevStruct;
                l_DevStruct = new DEVICE_STRUCT();
                SerializationManager.Default.GetDeviceInfo(l_pWordWriteCommandCDC.SSourceDataDevice, ref l_DevStruct);
                m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F = l_DevStruct;
            }
            else if (eDataType.DT_F == l_pWordWriteCommandCDC.DataType)
            {
                // A DT_F value goes into float slot 0 with slot 1 zeroed. The DT_F type bits make
                // Write emit these slots as floats.
                m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[0] = (float)l_pWordWriteCommandCDC.Value;
                m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[1] = 0;
            }
            else if (eDataType.UINT16 == l_pWordWriteCommandCDC.DataType)
            {
                m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0] = (uint)l_pWordWriteCommandCDC.Value;
                m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1] = 0;
            }
            else
            {
                // Other integer types also go into uint slot 0, and slot 1 is zeroed.
                m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0] = (uint)l_pWordWriteCommandCDC.Value;
                m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1] = 0;
            }
            SerializationManager.Default.GetDeviceInfo(l_pWordWriteCommandCDC.SDestinationDevice, ref m_DestinationDeviceStruct);
        }
        /// <summary>
        /// Reverses SetArithmeticCommandData: type nibble to data type, display type, operator to
        /// action mode, then the devices and the operand.
        /// </summary>
        private void GetArithmeticCommandData(ref WordWriteCommandCDC l_pWordWriteCommandCDC)
        {
            byte l_byDataTransfer = 0;
            l_byDataTransfer = (byte)(m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData & 0xF);

            if (1 == m_ArithmeticCommandActionDataRangeStruct.m_byDisplayType)
            {
                l_pWordWriteCommandCDC.Hexadecimal = eCheckState.E_CHECKED;
            }
            else if (m_ArithmeticCommandActionDataRangeStruct.m_byDisplayType == 0)
            {
                l_pWordWriteCommandCDC.Hexadecimal = eCheckState.E_UNCHECKED;
            }

            // Unlike the logical path, this one maps the FLOAT code back to DT_F.
            switch (l_byDataTransfer)
            {
                case (int)WORDDATATRANSFER.HEXADECIMAL:
                    l_pWordWriteCommandCDC.DataType = eDataType.INT16;
                    break;
                case (int)WORDDATATRANSFER.BCD:
                    l_pWordWriteCommandCDC.DataType = eDataType.UINT32;
                    break;
                case (int)WORDDATATRANSFER.DOUBLEWORDINHEX:
                    l_pWordWriteCommandCDC.DataType = eDataType.NONE;
                    break;
                case (int)WORDDATATRANSFER.FLOAT:
                    l_pWordWriteCommandCDC.DataType = eDataType.DT_F;
                    break;
                case (int)WORDDATATRANSFER.REAL:
                    l_pWordWriteCommandCDC.DataType = eDataType.INT32;
                    break;
                case (int)WORDDATATRANSFER.LONG:
                    l_pWordWriteCommandCDC.DataType = eDataType.UINT16;
                    break;
                case (int)WORDDATATRANSFER.LBCD:
                    l_pWordWriteCommandCDC.DataType = eDataType.HEX16;
                    break;
                default:
                    l_pWordWriteCommandCDC.DataType = eDataType.INT16;
                    break;
            }

            // An operator code with no case leaves the CDC's action mode unchanged.
            switch (m_ArithmeticCommandActionDataRangeStruct.m_byOperator)
            {
                case (int)WORDARITHLOGICALOPERATOR.ADD:
                    l_pWordWriteCommandCDC.ActionMode = eActionMode.E_ADD;
                    break;
                case (int)WORDARITHLOGICALOPERATOR.SUBTRACT:
                    l_pWordWriteCommandCDC.ActionMode = eActionMode.E_SUB;
                    break;
                case (int)WORDARITHLOGICALOPERATOR.MULTIPLY:
                    l_pWordWriteCommandCDC.ActionMode = eActionMode.E_MULTI;
                    break;
                case (int)WORDARITHLOGICALOPERATOR.DIVIDE:
                    l_pWordWriteCommandCDC.ActionMode = eActionMode.E_DIV;
                    break;
                case (int)WORDARITHLOGICALOPERATOR.MODULO:
                    l_pWordWriteCommandCDC.ActionMode = eActionMode.E_MOD;
                    break;
            }
            CRegisteredDeviceCDC l_pCRegDevice = new CRegisteredDeviceCDC();
            l_pCRegDevice.m_dwAddress = (int)m_SourceDeviceStruct.Address;
            l_pCRegDevice.m_nBit = m_SourceDeviceStruct.Bit;
            l_pCRegDevice.m_byDeviceID = m_SourceDeviceStruct.DeviceID;
            l_pCRegDevice.m_byPortNo = m_SourceDeviceStruct.PortNo;
            l_pWordWriteCommandCDC.SSource1Device = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(m_SourceDeviceStruct, "WORD_R_RW");
            // As in Read, bit 6 decides between a device operand and a value operand.
            if ((BitOperations.GetBitAtPosition(m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6)))
            {
                l_pWordWriteCommandCDC.SourceData = eSourceData.DEVICE;
                DEVICE_STRUCT l_DeviceStruct;
                l_DeviceStruct = new DEVICE_STRUCT();

                // Only the bit, device id, port and address are copied into a fresh struct before
                // conversion. Any other device fields take their defaults.
                l_DeviceStruct.Bit = m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.Bit;
                l_DeviceStruct.DeviceID = m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.DeviceID;
                l_DeviceStruct.PortNo = m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.PortNo;
                l_DeviceStruct.Address = m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.Address;

                l_pWordWriteCommandCDC.SSourceDataDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(l_DeviceStruct, "WORD_R_RW");
            }
            else
            {
                l_pWordWriteCommandCDC.SourceData = eSourceData.VALUE;
                if (eDataType.DT_F == l_pWordWriteCommandCDC.DataType)
                {
                    l_pWordWriteCommandCDC.Value = (double)m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[0];
                }
                else if (eDataType.UINT16 == l_pWordWriteCommandCDC.DataType)
                {
                    // UINT16 operands come back unsigned.
                    l_pWordWriteCommandCDC.Value = (double)m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0];
                }
                else  
                {
                    // Non-UINT16 integer operands are reinterpreted as signed, so 0xFFFFFFFF becomes
                    // -1.
                    l_pWordWriteCommandCDC.Value = (double)((int)m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0]);
                }
            }
            l_pWordWriteCommandCDC.SDestinationDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(m_DestinationDeviceStruct, "WORD_RW");
        }

        /// <summary>
        /// Fills the logical layout in the same way as the arithmetic one, with its own operator
        /// codes.
        /// </summary>
        private void SetLogicalCommandData(ref WordWriteCommandCDC l_pWordWriteCommandCDC)
        {
            BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 7, true);
            // The logical command has no DT_F case, so a DT_F data type sets no type bits here.
            switch (l_pWordWriteCommandCDC.DataType)
            {
                case eDataType.INT16:
                    BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 1, true);
                    break;
                case eDataType.UINT32:
                    BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 0, true);
                    BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 1, true);
                    break;
                case eDataType.UINT16:
                    BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 1, true);
                    BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 3, true);
                    break;
                case eDataType.HEX16:
                    BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 0, true);
                    BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 1, true);
                    BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 3, true);
                    break;
                case eDataType.E_DT_WORD:
                case eDataType.NONE:
                    BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 0, true);
                    break;
                case eDataType.INT32:
                    BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 0, true);
                    BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 3, true);
                    break;
            }
            if (eSourceData.DEVICE == l_pWordWriteCommandCDC.SourceData)
            {
                BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6, true);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6, false);
            }    
            // The codes are OR = 1, AND = 2, XOR = 3. GetLogicalCommandData maps them back through
            // WORDARITHLOGICALOPERATOR, so those members must carry the same numbers for a round
            // trip. Any other action mode keeps the previous code, which is 1 after construction.
            switch (l_pWordWriteCommandCDC.ActionMode)
            {
                case eActionMode.E_AND:
                    m_LogicalCommandActionDataRangeStruct.m_byOperator = 2;   
                    break;
                case eActionMode.E_OR:
                    m_LogicalCommandActionDataRangeStruct.m_byOperator = 1;
                    break;
                case eActionMode.E_XOR:
                    m_LogicalCommandActionDataRangeStruct.m_byOperator = 3;
                    break;
            }
            if (eCheckState.E_CHECKED == l_pWordWriteCommandCDC.Hexadecimal)
            {
                m_LogicalCommandActionDataRangeStruct.m_byDisplayType = (1);
            }
            else if (l_pWordWriteCommandCDC.Hexadecimal == eCheckState.E_UNCHECKED)
            {
                m_LogicalCommandActionDataRangeStruct.m_byDisplayType = (0);
            }

            // The first operand device is filled in place before the second operand is chosen.
            SerializationManager.Default.GetDeviceInfo(l_pWordWriteCommandCDC.SSource1Device, ref m_SourceDeviceStruct);
            if (eSourceData.DEVICE == l_pWordWriteCommandCDC.SourceData)
            {
                DEVICE_STRUCT l_DevStruct;
                l_DevStruct = new DEVICE_STRUCT();
                SerializationManager.Default.GetDeviceInfo(l_pWordWriteCommandCDC.SSourceDataDevice, ref l_DevStruct);
                m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F = l_DevStruct;
            }
            else if (eDataType.DT_F == l_pWordWriteCommandCDC.DataType)
            {
                m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[0] = (float)l_pWordWriteCommandCDC.Value;
                m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[1] = 0;
            }
            else if (eDataType.UINT16 == l_pWordWriteCommandCDC.DataType)
            {
                m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0] = (uint)l_pWordWriteCommandCDC.Value;
                m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1] = 0;
            }
            else
            {
                m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0] = (uint)l_pWordWriteCommandCDC.Value;
                m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1] = 0;
            }
            SerializationManager.Default.GetDeviceInfo(l_pWordWriteCommandCDC.SDestinationDevice, ref m_DestinationDeviceStruct);
        }

        /// <summary>
        /// Reverses SetLogicalCommandData: display type, type nibble, operator, then the devices
        /// and the operand.
        /// </summary>
        private void GetLogicalCommandData(ref WordWriteCommandCDC l_pWordWriteCommandCDC)
        {
            if (1 == m_LogicalCommandActionDataRangeStruct.m_byDisplayType)
            {
                l_pWordWriteCommandCDC.Hexadecimal = eCheckState.E_CHECKED;
            }
            else if (m_LogicalCommandActionDataRangeStruct.m_byDisplayType == 0)
            {
                l_pWordWriteCommandCDC.Hexadecimal = eCheckState.E_UNCHECKED;
            }

            byte l_byDataTransfer = 0;
            l_byDataTransfer = (byte)(m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData & 0xF);

            // There is no case for the FLOAT code here, so it falls back to INT16.
            switch (l_byDataTransfer)
            {
                case (int)WORDDATATRANSFER.HEXADECIMAL:
                    l_pWordWriteCommandCDC.DataType = eDataType.INT16;
                    break;
                case (int)WORDDATATRANSFER.BCD:
                    l_pWordWriteCommandCDC.DataType = eDataType.UINT32;
                    break;
                case (int)WORDDATATRANSFER.DOUBLEWORDINHEX:
                    l_pWordWriteCommandCDC.DataType = eDataType.NONE;
                    break;
                case (int)WORDDATATRANSFER.REAL:
                    l_pWordWriteCommandCDC.DataType = eDataType.INT32;
                    break;
                case (int)WORDDATATRANSFER.LONG:
                    l_pWordWriteCommandCDC.DataType = eDataType.UINT16;
                    break;
                case (int)WORDDATATRANSFER.LBCD:
                    l_pWordWriteCommandCDC.DataType = eDataType.HEX16;
                    break;
                default:
                    l_pWordWriteCommandCDC.DataType = eDataType.INT16;
                    break;
            }
            // An unknown operator code leaves the action mode unchanged.
            switch (m_LogicalCommandActionDataRangeStruct.m_byOperator)
            {
                case (int)WORDARITHLOGICALOPERATOR.OR:
                    l_pWordWriteCommandCDC.ActionMode = eActionMode.E_OR;
                    break;
                case (int)WORDARITHLOGICALOPERATOR.AND:
                    l_pWordWriteCommandCDC.ActionMode = eActionMode.E_AND;
                    break;
                case (int)WORDARITHLOGICALOPERATOR.XOR:
                    l_pWordWriteCommandCDC.ActionMode = eActionMode.E_XOR;
                    break;
            }
            l_pWordWriteCommandCDC.SSource1Device = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(m_SourceDeviceStruct, "WORD_R_RW");
            // With bit 6 set a device operand is restored; with it clear a value is restored.
            if ((BitOperations.GetBitAtPosition(m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6)))
            {
                l_pWordWriteCommandCDC.SourceData = eSourceData.DEVICE;
                DEVICE_STRUCT l_DevStruct;
                l_DevStruct = new DEVICE_STRUCT();

                l_DevStruct.Bit = m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.Bit;
                l_DevStruct.DeviceID = m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.DeviceID;
                l_DevStruct.PortNo = m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.PortNo;
                l_DevStruct.Address = m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.Address;

                l_pWordWriteCommandCDC.SSourceDataDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(l_DevStruct, "WORD_R_RW");
            }
            else
            {
                l_pWordWriteCommandCDC.SourceData = eSourceData.VALUE;
                if (eDataType.DT_F == l_pWordWriteCommandCDC.DataType)
                {
                    l_pWordWriteCommandCDC.Value = (double)m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[0];
                }
                else if (eDataType.UINT16 == l_pWordWriteCommandCDC.DataType)
                {
                    l_pWordWriteCommandCDC.Value = (double)m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0];
                }
                else
                {
                    // The cast to ulong keeps the value unsigned, so 0xFFFFFFFF comes back as
                    // 4294967295, unlike the signed reading on the arithmetic path.
                    l_pWordWriteCommandCDC.Value = (double)((ulong)m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0]);
                }
            }
            l_pWordWriteCommandCDC.SDestinationDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(m_DestinationDeviceStruct, "WORD_RW");
        }

        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, uint a_uiPartsDataPtr)
        {
            // The first link entry always uses the contact part id and the base header's part
            // number. The second entry carries this part's own id and number.
            if (1 == objTriggerConditionManagerSO.m_TriggerData.TriggerType)
            {
                a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = 16;
            }
            else
            {
                a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = 16;
            }

            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = WindOINV3.Common.Enums.SerializationConstants.PARTS_LINK_DATA_CONTACT;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = base.m_HeaderRangeStruct.m_nPartNo;
            // Both link entries truncate the position to short.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;

            // The second entry points past the base data and the trigger data to this part's own
            // header, matching Write's order. For example, a pointer of 1000 with a base size of
            // 40 and a trigger size of 12 gives 1052. The parameter is passed by value, so the
            // caller's pointer does not change.
            a_uiPartsDataPtr = a_uiPartsDataPtr + base.GetSize()+(uint)objTriggerConditionManagerSO.GetTriggerObjectSize();

            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = 48;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = m_HeaderRangeStruct.m_byPartID;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
        }
        /// <summary>
        /// Works like SetData(IComponent) but takes the part data directly. It assigns the part
        /// name before the layout is filled, so the header size includes the name's aligned length.
        /// </summary>
        public void SetData(PartDataCDC objPartDataCDC)
        {
            SetData(ref objPartDataCDC);
            m_sPartsName = objPartDataCDC.PartName;
            WordWriteCommandCDC l_pWordWriteCommandCDC = objPartDataCDC as WordWriteCommandCDC;
            SetDataAccordingToActionMode(objPartDataCDC, ref l_pWordWriteCommandCDC);

            SetBackupDeviceDataForPartLibrary(objPartDataCDC);
        }

        /// <summary>
        /// MemberwiseClone is shallow: the arrays inside the structs stay shared with the clone,
        /// whereas the copy constructor duplicates the operand arrays.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
        /// <summary>
        /// Restores input-condition and keep-device data only for part-library parts that are not
        /// on their first save.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary && !cdc.IsPartLibFirstSave)
            {
                objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
                SetKeepDeviceForPartLibrary<WordWriteCommandSO>(this, cdc.KeepDeviceData);
            }
        }

        /// <summary>
        /// For part-library parts, stores keep-device and input-condition data into the CDC. For
        /// other parts the CDC is left untouched.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary)
            {
                GetKeepDeviceForPartLibrary<WordWriteCommandSO>(this,ref cdc.KeepDeviceData, "");
                cdc.InputConditionData = objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
            }
        }

        /// <summary>
        /// Four bytes in the stream: header size, part id, part number.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte m_byHeaderSize;
            public byte m_byPartID;
            public short m_nPartNo;

            /// <summary>
            /// Defaults to the word write id and sets the header size to the struct's own marshaled
            /// size, 4 bytes. SetDataAccordingToActionMode replaces it with the full header size
            /// when the part is built from a CDC.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                m_byHeaderSize = 0;
                m_byPartID = (byte)WORDPARTID.PIDWW;
                m_nPartNo = 0;
                m_byHeaderSize = (byte)Marshal.SizeOf(this);
            }

            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT a_HeaderRangeStruct)
            {
                this = a_HeaderRangeStruct;
            }
        }

        public struct HEADERRANGE_FORMOVE_STRUCT
        {
            public short m_nCurrentMode;
            public short m_nRevisionNo;

            /// <summary>
            /// Defaults to mode 0 and revision number 10. In this class the revision is otherwise
            /// set only by Read and by the copy constructor.
            /// </summary>
            public HEADERRANGE_FORMOVE_STRUCT(bool dummy)
            {
                m_nCurrentMode = 0;
                m_nRevisionNo = 10;
            }

            public HEADERRANGE_FORMOVE_STRUCT(HEADERRANGE_FORMOVE_STRUCT a_HeaderRangeStruct)
            {
                this = a_HeaderRangeStruct;
            }
        }

        /// <summary>
        /// Despite the name, the two fields do not overlap, so setting m_fData leaves m_uiData
        /// unchanged. Only the member chosen by the type bits is serialized, at 4 bytes per value.
        /// </summary>
        public struct VAL_UNION
        {
            public float m_fData;
            public uint m_uiData;

            public VAL_UNION(bool dummy)
            {
                m_fData = 0f;
                m_uiData = 0;
            }

            public VAL_UNION(VAL_UNION a_ValUnion)
            {
                this = a_ValUnion;
            }
        }

        public struct WRITECOMMANDACTIONDATARANGE1_STRUCT
        {
            public byte m_byActionModeOrDataType;
            public byte m_byDisplayType;
            public byte m_byKeyType;
            public byte m_byDummy2;
            public VAL_UNION m_unionOnData;
            public VAL_UNION m_unionOffData;

            /// <summary>
            /// Zeroes every field, so both values start at 0 in each member.
            /// </summary>
            public WRITECOMMANDACTIONDATARANGE1_STRUCT(bool dummy)
            {
                m_byActionModeOrDataType = 0;
                m_byDisplayType = 0;
                m_byKeyType = 0;
                m_byDummy2 = 0;
                m_unionOnData = new VAL_UNION();
                m_unionOffData = new VAL_UNION();
            }

            /// <summary>
            /// Copies field by field. All the fields are value types, so the result is an
            /// independent copy.
            /// </summary>
            public WRITECOMMANDACTIONDATARANGE1_STRUCT(WRITECOMMANDACTIONDATARANGE1_STRUCT a_WriteCommandActionDataRange1Struct)
            {
                m_byActionModeOrDataType = a_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType;
                m_byDisplayType = a_WriteCommandActionDataRange1Struct.m_byDisplayType;
                m_byKeyType = a_WriteCommandActionDataRange1Struct.m_byKeyType;
                m_byDummy2 = a_WriteCommandActionDataRange1Struct.m_byDummy2;
                m_unionOnData = new VAL_UNION(a_WriteCommandActionDataRange1Struct.m_unionOnData);
                m_unionOffData = new VAL_UNION(a_WriteCommandActionDataRange1Struct.m_unionOffData);
            }
        }

        /// <summary>
        /// A transfer count plus a three-byte padding array that Read and Write index directly.
        /// </summary>
        public struct WRITECOMMANDACTIONDATARANGE2_STRUCT
        {
            public byte m_byNoOfTransfer;
            public byte[] m_byArrDummy4;

            /// <summary>
            /// Allocates the padding array, which is null in a default struct.
            /// </summary>
            public WRITECOMMANDACTIONDATARANGE2_STRUCT(bool dummy)
            {
                m_byNoOfTransfer = 0;
                m_byArrDummy4 = new byte[3];
            }

            /// <summary>
            /// Assigns the whole struct, so the new copy shares the padding array with the source.
            /// </summary>
            public WRITECOMMANDACTIONDATARANGE2_STRUCT(WRITECOMMANDACTIONDATARANGE2_STRUCT a_WriteCommandActionDataRange2Struct)
            {
                this = a_WriteCommandActionDataRange2Struct;
            }
        }

        public struct MOVECOMMANDACTIONDATA_RANGE_STRUCT
        {
            public byte m_byActionMode;
            public byte m_bySourceDataTransfer;
            public byte m_byDestinationDataTransfer;
            public byte m_byDummy2;

            /// <summary>
            /// The default transfer counts are 1 and 1. In QnA mode SetMoveCommandData keeps them
            /// for types other than Hexadecimal and Long.
            /// </summary>
            public MOVECOMMANDACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                m_byActionMode = 0;
                m_bySourceDataTransfer = 1;
                m_byDestinationDataTransfer = 1;
                m_byDummy2 = 0;
            }

            public MOVECOMMANDACTIONDATA_RANGE_STRUCT(MOVECOMMANDACTIONDATA_RANGE_STRUCT a_MoveCommandActionDataRange)
            {
                this = a_MoveCommandActionDataRange;
            }
        }

        public struct ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT
        {
            public byte m_byActionMode_DataType_WriteData;
            public byte m_byDummy1;
            public byte m_byOperator;
            public byte m_byDisplayType;

            /// <summary>
            /// The operator defaults to 1, the add code used by SetArithmeticCommandData.
            /// </summary>
            public ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                m_byActionMode_DataType_WriteData = 0;
                m_byDummy1 = 0;
                m_byOperator = 1;
                m_byDisplayType = 0;
            }

            public ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT(ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT a_ArithCommandActionDataRangeStruct)
            {
                this = a_ArithCommandActionDataRangeStruct;
            }
        }

        public struct LOGICALCOMMANDACTIONDATA_RANGE_STRUCT
        {
            public byte m_byActionMode_DataType_WriteData;
            public byte m_byDummy1;
            public byte m_byOperator;
            public byte m_byDisplayType;

            /// <summary>
            /// The operator defaults to 1, the OR code used by SetLogicalCommandData.
            /// </summary>
            public LOGICALCOMMANDACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                m_byActionMode_DataType_WriteData = 0;
                m_byDummy1 = 0;
                m_byOperator = 1;
                m_byDisplayType = 0;
            }

            public LOGICALCOMMANDACTIONDATA_RANGE_STRUCT(LOGICALCOMMANDACTIONDATA_RANGE_STRUCT a_LogicalCommandActionDataRangeStruct)
            {
                this = a_LogicalCommandActionDataRangeStruct;
            }
        }

        /// <summary>
        /// Holds both operand forms at once. Bit 6 of the action byte chooses which one is
        /// serialized, and the type bits choose between the float and the uint array.
        /// </summary>
        public struct ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION
        {
            public float[] m_flArrSource2_Value_2F1;
            public uint[] m_uiArrSource2_Value_2F2;
            public DEVICE_STRUCT m_Source2_Device_2F;

            /// <summary>
            /// Allocates the two-element float and uint arrays, whose slots Read writes directly.
            /// </summary>
            public ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(bool dummy)
            {
                m_flArrSource2_Value_2F1 = new float[2];
                m_uiArrSource2_Value_2F2 = new uint[2];
                m_Source2_Device_2F = new DEVICE_STRUCT();
            }

            /// <summary>
            /// Array.Clone needs both arrays to exist, so the source must come from the bool
            /// constructor or from a copy of one. A default struct has null arrays, and the calls
            /// throw a NullReferenceException.
            /// </summary>
            public ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION a_AritologicalCommandValueDeviceUnion)
            {
                m_flArrSource2_Value_2F1 = (float[])a_AritologicalCommandValueDeviceUnion.m_flArrSource2_Value_2F1.Clone();
                m_uiArrSource2_Value_2F2 = (uint[])a_AritologicalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2.Clone();
                m_Source2_Device_2F = new DEVICE_STRUCT(a_AritologicalCommandValueDeviceUnion.m_Source2_Device_2F);
            }
        }
    }
}
