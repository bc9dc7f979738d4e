/*
 * Serializes a word command part in one of four binary layouts: word write, move, arithmetic or
 * logical, picked by the part ID byte in its header. WriteData, ReadData and GetSize all branch on
 * that same byte, so each layout is defined three times and the three must stay in step. Each
 * layout starts with the base object data, then the trigger data, then the 4-byte header, then the
 * fields of that branch. Flag bits in the action byte decide whether constants are floats or
 * unsigned integers, and whether a second source is a device or a constant pair. After reading,
 * ReadData calls the UpdateData hook.
 */
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindLDR.Globals;
using WORDPARTID = WindOINV3.Serialization.WORDPARTID;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Holds the fields of all four command layouts at once, but only the group that matches
    /// m_HeaderRangeStruct.m_byPartID is written or read; the other groups keep whatever values
    /// they last had.
    /// </summary>
    public class WordWriteCommandSOBase : PDContact2SOBase
    {
        #region Element

        /// <summary>
        /// Leading header of the part data: its size, the part ID that chooses the layout, and the
        /// part number. WriteData emits it as byte, byte, short, which is 4 bytes.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public byte m_byHeaderSize;

            public byte m_byPartID;

            /// <summary>
            /// Part number, passed with the part ID to the base SetPartsLinkData overload.
            /// </summary>
            public short m_nPartNo;

            /// <summary>
            /// The dummy argument only lets the struct have a constructor that fills in the
            /// defaults. The part ID defaults to PIDWW, so a new object uses the word write layout.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                // Zeroed first because the struct constructor must assign every field before
                // `this` can be passed to Marshal.SizeOf.
                this.m_byHeaderSize = 0;
                this.m_byPartID = (byte)WORDPARTID.PIDWW;
                this.m_nPartNo = 0;
                // Stores the header's own marshalled size: byte, byte and short add up to 4 bytes,
                // matching what WriteData emits. GetSize measures the same struct type.
                this.m_byHeaderSize = (byte)Marshal.SizeOf(this);
            }
        }

        /// <summary>
        /// Extra header used only by the move layout. It is written as two shorts, 4 bytes, in
        /// place of the int mode that the other layouts write.
        /// </summary>
        public struct HEADERRANGE_FORMOVE_STRUCT
        {
            public short m_nCurrentMode;
            public short m_nRevisionNo;
            public HEADERRANGE_FORMOVE_STRUCT(bool dummy)
            {
                m_nCurrentMode = 0;
                // The revision number starts at 10 and is written and read unchanged by this
                // class.
                m_nRevisionNo = 10;
            }
        }

        /// <summary>
        /// Action data of the word write layout. It is serialized as four single bytes plus one
        /// 4-byte value each for on and off, 12 bytes in total; that is why GetSize uses the
        /// literal 12.
        /// </summary>
        public struct WRITECOMMANDACTIONDATARANGE1_STRUCT
        {
            /// <summary>
            /// Flag byte. Bits 0 and 2 set with bit 1 clear make the on/off values floats; any
            /// other combination makes them unsigned integers. For example, bits 0, 1 and 2 all set
            /// selects uints.
            /// </summary>
            public byte m_byActionModeOrDataType;

            public byte m_byDisplayType;

            public byte m_byKeyType;

            public byte m_byDummy2;

            /// <summary>
            /// Only the member picked by the flag bits is written or read. VAL_UNION is an ordinary
            /// struct, not an overlay, so the other member keeps its old value.
            /// </summary>
            public VAL_UNION m_unionOnData;

            public VAL_UNION m_unionOffData;

            /// <summary>
            /// Starts with both values zeroed in both members.
            /// </summary>
            public WRITECOMMANDACTIONDATARANGE1_STRUCT(bool dummy)
            {
                this.m_byActionModeOrDataType = 0;
                this.m_byDisplayType = 0;
                this.m_byKeyType = 0;
                this.m_byDummy2 = 0;
                this.m_unionOnData = default(VAL_UNION);
                this.m_unionOffData = default(VAL_UNION);
            }
        }

        /// <summary>
        /// Trailing data of the word write layout: one transfer count byte and three padding bytes,
        /// 4 bytes on the wire. GetSize counts it with the literal 4.
        /// </summary>
        public struct WRITECOMMANDACTIONDATARANGE2_STRUCT
        {
            public byte m_byNoOfTransfer;

            /// <summary>
            /// Must be allocated with exactly three elements: WriteData and ReadData index [0] to
            /// [2] directly. A default(struct) copy would leave this null, and ReadData would then
            /// throw.
            /// </summary>
            public byte[] m_byArrDummy4;

            public WRITECOMMANDACTIONDATARANGE2_STRUCT(bool dummy)
            {
                this.m_byNoOfTransfer = 0;
                this.m_byArrDummy4 = new byte[3];
            }
        }

        /// <summary>
        /// Action data of the move layout, four bytes written in field order. The two transfer
        /// bytes start at 1 and the rest at 0.
        /// </summary>
        public struct MOVECOMMANDACTIONDATA_RANGE_STRUCT
        {
            public byte m_byActionMode;

            public byte m_bySourceDataTransfer;

            public byte m_byDestinationDataTransfer;

            public byte m_byDummy2;

            public MOVECOMMANDACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                this.m_byActionMode = 0;
                this.m_bySourceDataTransfer = 1;
                this.m_byDestinationDataTransfer = 1;
                this.m_byDummy2 = 0;
            }
        }

        /// <summary>
        /// Action data of the arithmetic layout. Bit 6 of the first byte chooses a second source
        /// device over a constant pair. When bit 6 is clear, bits 0 and 2 set with bit 1 clear make
        /// that constant pair floats. The operator starts at 1.
        /// </summary>
        public struct ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT
        {
            public byte m_byActionMode_DataType_WriteData;

            public byte m_byDummy1;

            public byte m_byOperator;

            public byte m_byDisplayType;

            public ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                this.m_byActionMode_DataType_WriteData = 0;
                this.m_byDummy1 = 0;
                this.m_byOperator = 1;
                this.m_byDisplayType = 0;
            }
        }

        /// <summary>
        /// Same 4-byte shape as the arithmetic struct, but for the logical layout. Here bit 6 is
        /// the only flag checked, and a constant pair is always read and written as unsigned
        /// integers.
        /// </summary>
        public struct LOGICALCOMMANDACTIONDATA_RANGE_STRUCT
        {
            public byte m_byActionMode_DataType_WriteData;

            public byte m_byDummy1;

            public byte m_byOperator;

            public byte m_byDisplayType;

            public LOGICALCOMMANDACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                this.m_byActionMode_DataType_WriteData = 0;
                this.m_byDummy1 = 0;
                this.m_byOperator = 1;
                this.m_byDisplayType = 0;
            }
        }

        /// <summary>
        /// Second operand shared by the arithmetic and logical layouts. Despite the name, these are
        /// separate fields: the float pair, the uint pair or the device is serialized depending on
        /// the action byte. Only the uint pair is used by the logical layout.
        /// </summary>
        public struct ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION
        {
            public float[] m_flArrSource2_Value_2F1;

            public uint[] m_uiArrSource2_Value_2F2;

            public DEVICE_STRUCT m_Source2_Device_2F;

            /// <summary>
            /// Allocates both two-element arrays. ReadData assigns into them by index, so they must
            /// exist before the first read.
            /// </summary>
            public ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(bool dummy)
            {
                this.m_flArrSource2_Value_2F1 = new float[2];
                this.m_uiArrSource2_Value_2F2 = new uint[2];
                this.m_Source2_Device_2F = default(DEVICE_STRUCT);
            }
        }

        /// <summary>
        /// Holds an on or off value as either float or uint. Both fields exist side by side, and
        /// only the one selected by the flag bits is serialized.
        /// </summary>
        public struct VAL_UNION
        {
            public float m_fData;

            public uint m_uiData;
        }
        #endregion

        #region Members
        /// <summary>
        /// Mode written as a 4-byte int by the word write, arithmetic and logical layouts. Move
        /// parts carry their mode in m_HeaderRangeForMoveStruct instead, so ReadData leaves this
        /// field alone for them.
        /// </summary>
        protected int m_iCurrentMode;
        /// <summary>
        /// Its m_byPartID drives the switch in WriteData, ReadData and GetSize. ReadData overwrites
        /// it before branching, so the stored layout decides which fields are loaded.
        /// </summary>
        protected HEADERRANGE_STRUCT m_HeaderRangeStruct;
        /// <summary>
        /// Destination device, serialized last in the word write, arithmetic and logical layouts,
        /// and second among the four devices in the move layout.
        /// </summary>
        protected DEVICE_STRUCT m_DestinationDeviceStruct;
        /// <summary>
        /// First source device for the move, arithmetic and logical layouts. The word write layout
        /// does not serialize it.
        /// </summary>
        protected DEVICE_STRUCT m_SourceDeviceStruct;
        //Word only
        protected WRITECOMMANDACTIONDATARANGE1_STRUCT m_WriteCommandActionDataRange1Struct;
        protected WRITECOMMANDACTIONDATARANGE2_STRUCT m_WriteCommandActionDataRange2Struct;
        //Move only
        protected MOVECOMMANDACTIONDATA_RANGE_STRUCT m_MoveCommandActionDataRangeStruct;
        //Arthimetic
        protected ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT m_ArithmeticCommandActionDataRangeStruct;
        //Logical
        protected LOGICALCOMMANDACTIONDATA_RANGE_STRUCT m_LogicalCommandActionDataRangeStruct;
        //Arthimetic or Logical
        protected ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION m_ArithOrLogCalCommandValueDeviceUnion;
        /// <summary>
        /// The two reference devices are written only by the move layout, after the source and
        /// destination devices.
        /// </summary>
        protected DEVICE_STRUCT m_ReferenceDeviceSourceStruct;
        protected DEVICE_STRUCT m_ReferenceDeviceDestinationStruct;
        /// <summary>
        /// Used only by the move layout, in place of m_iCurrentMode.
        /// </summary>
        protected HEADERRANGE_FORMOVE_STRUCT m_HeaderRangeForMoveStruct;
        #endregion

        #region Properties

        /// <summary>
        /// True only when m_iCurrentMode is exactly 1; 0 and every other value count as not
        /// advanced.
        /// </summary>
        public bool IsAdvanceMode
        {
            get { return this.m_iCurrentMode == 1; }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Builds every layout's structs through their dummy-argument constructors, so the arrays
        /// are allocated and the header holds its size and the PIDWW part ID. The object starts in
        /// the word write layout with mode 0 and empty name and comment.
        /// </summary>
        public WordWriteCommandSOBase()
        {
            this.m_sPartsName = string.Empty;
            this.m_sComment = string.Empty;
            this.m_iCurrentMode = 0;
            this.m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            this.m_DestinationDeviceStruct = new DEVICE_STRUCT(true);
            this.m_SourceDeviceStruct = new DEVICE_STRUCT(true);
            this.m_WriteCommandActionDataRange1Struct = new WRITECOMMANDACTIONDATARANGE1_STRUCT(true);
            this.m_WriteCommandActionDataRange2Struct = new WRITECOMMANDACTIONDATARANGE2_STRUCT(true);
            this.m_MoveCommandActionDataRangeStruct = new MOVECOMMANDACTIONDATA_RANGE_STRUCT(true);
            this.m_ArithmeticCommandActionDataRangeStruct = new ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT(true);
            this.m_LogicalCommandActionDataRangeStruct = new LOGICALCOMMANDACTIONDATA_RANGE_STRUCT(true);
            this.m_ArithOrLogCalCommandValueDeviceUnion = new ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(true);
            this.m_ReferenceDeviceSourceStruct = new DEVICE_STRUCT(true);
            this.m_ReferenceDeviceDestinationStruct = new DEVICE_STRUCT(true);
            this.m_HeaderRangeForMoveStruct = new HEADERRANGE_FORMOVE_STRUCT(true);
        }
        #endregion

        #region Implementation of SO Virtual Methods
        /// <summary>
        /// The field order here is the wire format, and ReadData must consume it in exactly the
        /// same order. Any field added to a branch also has to be added to the matching ReadData
        /// branch and to GetSize.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);
            // Trigger data comes right after the base data and before the header; ReadData reads
            // it at the same point.
            this.WriteTriggerData(ref bw);
            bw.WriteByte(this.m_HeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(this.m_HeaderRangeStruct.m_byPartID);
            bw.WriteShort(this.m_HeaderRangeStruct.m_nPartNo);
            // Cast to WORDPARTID to pick the layout. An unknown ID falls through to default, so
            // only the base data, the trigger data and the header are written.
            switch ((WORDPARTID)m_HeaderRangeStruct.m_byPartID)
            {
                #region WordCommand
                case WORDPARTID.PIDWW:
                    {
                        bw.WriteInt(this.m_iCurrentMode);
                        bw.WriteString(this.m_sPartsName);
                        bw.WriteString(this.m_sComment);
                        bw.WriteByte(this.m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType);
                        bw.WriteByte(this.m_WriteCommandActionDataRange1Struct.m_byDisplayType);
                        bw.WriteByte(this.m_WriteCommandActionDataRange1Struct.m_byKeyType);
                        bw.WriteByte(this.m_WriteCommandActionDataRange1Struct.m_byDummy2);
                        // Float when bits 0 and 2 are set and bit 1 is clear, otherwise uint.
                        // ReadData repeats the same test on the byte it has just read, so both
                        // sides agree on the width and type of the next 8 bytes.
                        if (BitOperations.GetBitAtPosition(m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 0) &&
                            BitOperations.GetBitAtPosition(m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 2) &&
                            (!BitOperations.GetBitAtPosition(m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 1)))
                        {
                            bw.WriteFloat(this.m_WriteCommandActionDataRange1Struct.m_unionOnData.m_fData);
                            bw.WriteFloat(this.m_WriteCommandActionDataRange1Struct.m_unionOffData.m_fData);
                        }
                        else
                        {
                            bw.WriteUInt(this.m_WriteCommandActionDataRange1Struct.m_unionOnData.m_uiData);
                            bw.WriteUInt(this.m_WriteCommandActionDataRange1Struct.m_unionOffData.m_uiData);
                        }
                        // The destination device sits between the on/off values and the transfer
                        // count. Moving it would shift every later byte.
                        this.WriteDeviceData(ref bw, this.m_DestinationDeviceStruct);
                        bw.WriteByte(this.m_WriteCommandActionDataRange2Struct.m_byNoOfTransfer);
                        bw.WriteByte(this.m_WriteCommandActionDataRange2Struct.m_byArrDummy4[0]);
                        bw.WriteByte(this.m_WriteCommandActionDataRange2Struct.m_byArrDummy4[1]);
                        bw.WriteByte(this.m_WriteCommandActionDataRange2Struct.m_byArrDummy4[2]);
                        break;
                    }
                #endregion
                #region MoveCommand
                // The move layout writes two shorts from the move header instead of the int mode,
                // and no value union. It ends with four devices: source, destination, reference
                // source and reference destination.
                case WORDPARTID.PIDWMC:
                    {
                        bw.WriteShort(this.m_HeaderRangeForMoveStruct.m_nCurrentMode);
                        bw.WriteShort(this.m_HeaderRangeForMoveStruct.m_nRevisionNo);
                        bw.WriteString(this.m_sPartsName);
                        bw.WriteString(this.m_sComment);
                        bw.WriteByte(this.m_MoveCommandActionDataRangeStruct.m_byActionMode);
                        bw.WriteByte(this.m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer);
                        bw.WriteByte(this.m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer);
                        bw.WriteByte(this.m_MoveCommandActionDataRangeStruct.m_byDummy2);
                        this.WriteDeviceData(ref bw, this.m_SourceDeviceStruct);
                        this.WriteDeviceData(ref bw, this.m_DestinationDeviceStruct);
                        this.WriteDeviceData(ref bw, this.m_ReferenceDeviceSourceStruct);
                        this.WriteDeviceData(ref bw, this.m_ReferenceDeviceDestinationStruct);
                        break;
                    }
                #endregion
                #region ArithCommand
                // Arithmetic layout: mode, name, comment, 4 action bytes, the source device, then
                // the second operand, then the destination device.
                case WORDPARTID.PIDWAC:
                    {
                        bw.WriteInt(this.m_iCurrentMode);
                        bw.WriteString(this.m_sPartsName);
                        bw.WriteString(this.m_sComment);
                        bw.WriteByte(this.m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData);
                        bw.WriteByte(this.m_ArithmeticCommandActionDataRangeStruct.m_byDummy1);
                        bw.WriteByte(this.m_ArithmeticCommandActionDataRangeStruct.m_byOperator);
                        bw.WriteByte(this.m_ArithmeticCommandActionDataRangeStruct.m_byDisplayType);
                        this.WriteDeviceData(ref bw, this.m_SourceDeviceStruct);
                        // With bit 6 set, the second operand is a whole device record; otherwise
                        // it is a pair of 4-byte constants.
                        if (BitOperations.GetBitAtPosition(m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6))
                            this.WriteDeviceData(ref bw, this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F);
                        else
                        {
                            // Uses the same float test as the word write branch: bits 0 and 2 set
                            // and bit 1 clear write the float pair, anything else writes the uint
                            // pair.
                            if (BitOperations.GetBitAtPosition(m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 0) &&
                                BitOperations.GetBitAtPosition(m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 2) &&
                                (!BitOperations.GetBitAtPosition(m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 1)))
                            {
                                bw.WriteFloat(this.m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[0]);
                                bw.WriteFloat(this.m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[1]);
                            }
                            else
                            {
                                bw.WriteUInt(this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0]);
                                bw.WriteUInt(this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1]);
                            }
                        }
                        this.WriteDeviceData(ref bw, this.m_DestinationDeviceStruct);
                        break;
                    }
                #endregion
                #region LogiCommand
                // The logical layout mirrors the arithmetic one, except that there is no float
                // choice for the constant pair.
                case WORDPARTID.PIDWLC:
                    {
                        bw.WriteInt(m_iCurrentMode);
                        bw.WriteString(this.m_sPartsName);
                        bw.WriteString(this.m_sComment);
                        bw.WriteByte(this.m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData);
                        bw.WriteByte(this.m_LogicalCommandActionDataRangeStruct.m_byDummy1);
                        bw.WriteByte(this.m_LogicalCommandActionDataRangeStruct.m_byOperator);
                        bw.WriteByte(this.m_LogicalCommandActionDataRangeStruct.m_byDisplayType);
                        this.WriteDeviceData(ref bw, this.m_SourceDeviceStruct);
                        if (BitOperations.GetBitAtPosition(m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6))
                        {
                            #region Source2
                            this.WriteDeviceData(ref bw, this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F);
                            #endregion
                        }
                        else
                        {
                            #region ConstValue
                            // Constants are always written as unsigned integers in this layout,
                            // whatever bits 0 to 2 hold.
                            bw.WriteUInt(this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0]);
                            bw.WriteUInt(this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1]);
                            #endregion
                        }
                        this.WriteDeviceData(ref bw, this.m_DestinationDeviceStruct);
                        break;
                    }
                #endregion
                default:
                    break;
            }
        }

        /// <summary>
        /// Reads back exactly what WriteData wrote for the part ID found in the stream. Fields of
        /// the layouts not chosen are left untouched, and UpdateData runs after every branch,
        /// including the default one.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);
            this.ReadTriggerData(ref rw);
            this.m_HeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
            // The part ID read here replaces the constructor's PIDWW default and selects the
            // branch below.
            this.m_HeaderRangeStruct.m_byPartID = (byte)rw.ReadByte();
            this.m_HeaderRangeStruct.m_nPartNo = rw.ReadShort();
            switch ((WORDPARTID)m_HeaderRangeStruct.m_byPartID)
            {
                #region WordCommand
                case WORDPARTID.PIDWW:
                    {
                        this.m_iCurrentMode = rw.ReadInt32();
                        this.m_sPartsName = string.Empty;
                        this.m_sPartsName = rw.ReadString();
                        this.m_sComment = string.Empty;
                        this.m_sComment = rw.ReadString();
                        this.m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType = rw.ReadByte();
                        this.m_WriteCommandActionDataRange1Struct.m_byDisplayType = rw.ReadByte();
                        this.m_WriteCommandActionDataRange1Struct.m_byKeyType = rw.ReadByte();
                        this.m_WriteCommandActionDataRange1Struct.m_byDummy2 = rw.ReadByte();
                        // The flag byte was read just above, so this test sees the stored value
                        // before deciding whether the next 8 bytes are two floats or two uints.
                        if (BitOperations.GetBitAtPosition(m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 0) &&
                            BitOperations.GetBitAtPosition(m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 2) &&
                            (!BitOperations.GetBitAtPosition(m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 1)))
                        {
                            this.m_WriteCommandActionDataRange1Struct.m_unionOnData.m_fData = rw.ReadSingle();
                            this.m_WriteCommandActionDataRange1Struct.m_unionOffData.m_fData = rw.ReadSingle();
                        }
                        else
                        {
                            this.m_WriteCommandActionDataRange1Struct.m_unionOnData.m_uiData = rw.ReadUInt();
                            this.m_WriteCommandActionDataRange1Struct.m_unionOffData.m_uiData = rw.ReadUInt();
                        }
                        // ReadDeviceData returns a new record, which replaces the whole
                        // destination struct.
                        this.m_DestinationDeviceStruct = ReadDeviceData(rw);
                        this.m_WriteCommandActionDataRange2Struct.m_byNoOfTransfer = rw.ReadByte();
                        // Writes into the array allocated by the constructor; the array itself is
                        // not replaced.
                        this.m_WriteCommandActionDataRange2Struct.m_byArrDummy4[0] = rw.ReadByte();
                        this.m_WriteCommandActionDataRange2Struct.m_byArrDummy4[1] = rw.ReadByte();
                        this.m_WriteCommandActionDataRange2Struct.m_byArrDummy4[2] = rw.ReadByte();
                        break;
                    }
                #endregion
                #region MoveCommand
                case WORDPARTID.PIDWMC:
                    {
                        // For move parts the mode goes into the move header; m_iCurrentMode keeps
                        // its previous value.
                        this.m_HeaderRangeForMoveStruct.m_nCurrentMode = rw.ReadShort();
                        this.m_HeaderRangeForMoveStruct.m_nRevisionNo = rw.ReadShort();
                        this.m_sPartsName = string.Empty;
                        this.m_sPartsName = rw.ReadString();
                        this.m_sComment = string.Empty;
                        this.m_sComment = rw.ReadString();
                        this.m_MoveCommandActionDataRangeStruct.m_byActionMode = rw.ReadByte();
                        this.m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer = rw.ReadByte();
                        this.m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer = rw.ReadByte();
                        this.m_MoveCommandActionDataRangeStruct.m_byDummy2 = rw.ReadByte();
                        this.m_SourceDeviceStruct = ReadDeviceData(rw);
                        this.m_DestinationDeviceStruct = ReadDeviceData(rw);
                        this.m_ReferenceDeviceSourceStruct = ReadDeviceData(rw);
                        this.m_ReferenceDeviceDestinationStruct = ReadDeviceData(rw);
                        break;
                    }
                #endregion
                #region ArithCommand
                case WORDPARTID.PIDWAC:
                    {
                        this.m_iCurrentMode = rw.ReadInt32();
                        this.m_sPartsName = string.Empty;
                        this.m_sPartsName = rw.ReadString();
                        this.m_sComment = string.Empty;
                        this.m_sComment = rw.ReadString();
                        this.m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData = rw.ReadByte();
                        this.m_ArithmeticCommandActionDataRangeStruct.m_byDummy1 = rw.ReadByte();
                        this.m_ArithmeticCommandActionDataRangeStruct.m_byOperator = rw.ReadByte();
                        this.m_ArithmeticCommandActionDataRangeStruct.m_byDisplayType = rw.ReadByte();
                        this.m_SourceDeviceStruct = ReadDeviceData(rw);
                        // Same bit-6 choice as in WriteData. The branch not taken leaves its part
                        // of m_ArithOrLogCalCommandValueDeviceUnion as it was.
                        if (BitOperations.GetBitAtPosition(m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6))
                            this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F = ReadDeviceData(rw);
                        else
                        {
                            if (BitOperations.GetBitAtPosition(m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 0) &&
                                BitOperations.GetBitAtPosition(m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 2) &&
                                (!BitOperations.GetBitAtPosition(m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 1)))
                            {
                                this.m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[0] = rw.ReadSingle();
                                this.m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[1] = rw.ReadSingle();
                            }
                            else
                            {
                                this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0] = rw.ReadUInt();
                                this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1] = rw.ReadUInt();
                            }
                        }
                        this.m_DestinationDeviceStruct = ReadDeviceData(rw);
                        break;
                    }
                #endregion
                #region LogiCommand
                case WORDPARTID.PIDWLC:
                    {
                        this.m_iCurrentMode = rw.ReadInt32();
                        this.m_sPartsName = string.Empty;
                        this.m_sPartsName = rw.ReadString();
                        this.m_sComment = string.Empty;
                        this.m_sComment = rw.ReadString();
                        this.m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData = rw.ReadByte();
                        this.m_LogicalCommandActionDataRangeStruct.m_byDummy1 = rw.ReadByte();
                        this.m_LogicalCommandActionDataRangeStruct.m_byOperator = rw.ReadByte();
                        this.m_LogicalCommandActionDataRangeStruct.m_byDisplayType = rw.ReadByte();
                        this.m_SourceDeviceStruct = ReadDeviceData(rw);
                        if (BitOperations.GetBitAtPosition(m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6))
                        {
                            #region Source2
                            this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F = ReadDeviceData(rw);
                            #endregion
                        }
                        else
                        {
                            #region ConstValue
                            // Always read as uints for the logical layout, matching WriteData.
                            this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0] = rw.ReadUInt();
                            this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1] = rw.ReadUInt();
                            #endregion
                        }
                        this.m_DestinationDeviceStruct = ReadDeviceData(rw);
                        break;
                    }
                #endregion
                default:
                    break;
            }
            // Runs after all fields are loaded, so an override sees the complete state.
            UpdateData();
        }


        /// <summary>
        /// Post-read hook that does nothing here; derived classes can override it to rebuild state
        /// from the loaded fields.
        /// </summary>
        protected virtual void UpdateData()
        {
            
        }
        /// <summary>
        /// Returns the byte count that WriteData produces for the current part ID. For any other ID
        /// the switch leaves size at 0.
        /// </summary>
        public override uint GetSize()
        {
            uint size = 0;
            switch ((WORDPARTID)this.m_HeaderRangeStruct.m_byPartID)
            {

                case WORDPARTID.PIDWW:
                    {
                        // Names and comments are counted with Helper.Get4nAlignedTextLength. The
                        // mode is counted as an int, 4 bytes, matching WriteInt.
                        size = (uint)(
                        base.GetSize() +
                        this.GetTriggerObjectSize() +
                        Marshal.SizeOf(typeof(HEADERRANGE_STRUCT)) +
                        Marshal.SizeOf(typeof(int)) +//m_iCurrentMode
                        Helper.Get4nAlignedTextLength(this.m_sPartsName, null) +
                        Helper.Get4nAlignedTextLength(this.m_sComment, null) +
                        12 +//WRITECOMMANDACTIONDATARANGE1_STRUCT
                        Marshal.SizeOf(typeof(DEVICE_STRUCT)) +
                        4//WRITECOMMANDACTIONDATARANGE2_STRUCT
                        );
                        break;
                    }

                case WORDPARTID.PIDWMC:
                    {
                        // The move header counts as 4 bytes for two shorts, and the move action
                        // struct as its four bytes. Four device records follow, matching the four
                        // WriteDeviceData calls.
                        size = (uint)(
                        base.GetSize() +
                        this.GetTriggerObjectSize() +
                        Marshal.SizeOf(typeof(HEADERRANGE_STRUCT)) +
                        Marshal.SizeOf(typeof(HEADERRANGE_FORMOVE_STRUCT)) +//m_HeaderRangeForMoveStruct
                        Helper.Get4nAlignedTextLength(this.m_sPartsName, null) +
                        Helper.Get4nAlignedTextLength(this.m_sComment, null) +
                        Marshal.SizeOf(typeof(MOVECOMMANDACTIONDATA_RANGE_STRUCT)) +//MOVECOMMANDACTIONDATA_RANGE_STRUCT
                        (4 * Marshal.SizeOf(typeof(DEVICE_STRUCT)))
                        );
                        break;
                    }

                case WORDPARTID.PIDWAC:
                    {
                        // The source device, the second operand and the destination device are
                        // counted in WriteData's order.
                        size = (uint)(
                        base.GetSize() +
                        this.GetTriggerObjectSize() +
                        Marshal.SizeOf(typeof(HEADERRANGE_STRUCT)) +
                        Marshal.SizeOf(typeof(int)) +//m_iCurrentMode
                        Helper.Get4nAlignedTextLength(this.m_sPartsName, null) +
                        Helper.Get4nAlignedTextLength(this.m_sComment, null) +
                        Marshal.SizeOf(typeof(ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT)) +
                        Marshal.SizeOf(typeof(DEVICE_STRUCT)) +
                        8 +
                        Marshal.SizeOf(typeof(DEVICE_STRUCT))
                        );
                        break;
                    }

                case WORDPARTID.PIDWLC:
                    {
                        size = (uint)(
                        base.GetSize() +
                        this.GetTriggerObjectSize() +
                        Marshal.SizeOf(typeof(HEADERRANGE_STRUCT)) +
                        Marshal.SizeOf(typeof(int)) +//m_iCurrentMode
                        Helper.Get4nAlignedTextLength(this.m_sPartsName, null) +
                        Helper.Get4nAlignedTextLength(this.m_sComment, null) +
                        Marshal.SizeOf(typeof(LOGICALCOMMANDACTIONDATA_RANGE_STRUCT)) +
                        Marshal.SizeOf(typeof(DEVICE_STRUCT)) +
                        8 +
                        Marshal.SizeOf(typeof(DEVICE_STRUCT))
                        );
                        break;
                    }


                default:
                    {

                        break;

                    }

            }
            return size;
        }

        /// <summary>
        /// Entity type string returned for every part of this class, whatever its part ID.
        /// </summary>
        public override string GetEntityType()
        {
            return "WORDCOMMAND";
        }

        /// <summary>
        /// Passes the header's part ID and part number, plus false, to the five-argument base
        /// overload, so the link data follows whichever layout was last set or read.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, this.m_HeaderRangeStruct.m_byPartID, this.m_HeaderRangeStruct.m_nPartNo, false);
        }


        #endregion
    }
}
