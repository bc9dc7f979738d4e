/*
 * Converts a word button between three forms: the editor's WordButtonCDC component, this object's
 * fixed-layout structs, and a binary stream. SetData fills the structs from a component and picks
 * one of four record kinds from the action mode (write, move, arithmetic or logical), storing it
 * as the header part ID. GetData turns the structs back into a component. Read, Write and GetSize
 * all branch on that same part ID and must keep one field order. GetData(ReadTableSO) registers
 * the devices each record kind reads or writes, the multi-function and part-library methods reuse
 * the same per-kind helpers, and ScreenCountManager supplies entity IDs and per-kind part numbers.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindLDR.Globals;
using System.Globalization;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// Word button class
    /// This class responsible for sending/recieving and storing the word button data
    /// </summary>
    public class WordButtonSO : PDButtonSO
    {
        #region Variable Declaration
        /// <summary>
        /// the current mode is saved in this variable
        /// </summary>
        private int m_iCurrentMode;
        /// <summary>
        /// Header range struct variable is declared here
        /// </summary>
        protected HEADERRANGE_STRUCT m_HeaderRangeStruct;
        /// <summary>
        /// Header range for move struct variable is declared here
        /// </summary>
        protected HEADERRANGE_FORMOVE_STRUCT m_HeaderRangeForMoveStruct;
        /// <summary>
        /// Destination device struct variable is declared here
        /// </summary>
        private DEVICE_STRUCT m_DestinationDeviceInformationStruct;
        /// <summary>
        /// Source device struct variable is declared here
        /// </summary>
        private DEVICE_STRUCT m_SourceDeviceInformationStruct;
        /// <summary>
        /// Write command action data range1 struct variable is declared here
        /// </summary>
        private WRITECOMMANDACTIONDATARANGE1_STRUCT m_WriteCommandActionDataRange1Struct;
        /// <summary>
        /// Write command action data range2 struct variable is declared here
        /// </summary>
        private WRITECOMMANDACTIONDATARANGE2_STRUCT m_WriteCommandActionDataRange2Struct;
        /// <summary>
        /// move command action data range struct variable is declared here
        /// </summary>
        protected MOVECOMMANDACTIONDATA_RANGE_STRUCT m_MoveCommandActionDataRangeStruct;
        /// <summary>
        /// Arithmetic command action data range struct variable is declared here
        /// </summary>
        private ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT m_ArithmeticCommandActionDataRangeStruct;
        /// <summary>
        /// Logical command action data range struct variable is declared here
        /// </summary>
        private LOGICALCOMMANDACTIONDATA_RANGE_STRUCT m_LogicalCommandActionDataRangeStruct;
        /// <summary>
        /// Arit or Log cal command value device union struct variable is declared here
        /// </summary>
        private ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION m_ArithOrLogCalCommandValueDeviceUnion;
        /// <summary>
        /// Reference source device struct variable is declared here
        /// </summary>
        private DEVICE_STRUCT m_ReferenceDeviceSourceStruct;
        /// <summary>
        /// Reference destination device struct variable is declared here
        /// </summary>
        private DEVICE_STRUCT m_ReferenceDeviceDestinationStruct;
        #endregion

        /// <summary>
        /// min constructor part is defined here
        /// </summary>
        /// <param name="screenCountManager">passing the screen count manager value</param>
        public WordButtonSO(ScreenCountManager screenCountManager)
        {
            // The base part keeps its own defaults here, and every struct is built with its bool
            // constructor so the arrays inside the structs exist before Read fills them. The
            // arithmetic and logical branches of Read index those arrays without a null check, so
            // an object used for reading needs these constructed values.
            this.m_sPartsName = string.Empty;
            this.m_sComment = string.Empty;
            this.m_iCurrentMode = (int)eCurrentMode.WindowOpen;
            this.m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            this.m_DestinationDeviceInformationStruct = new DEVICE_STRUCT(true);
            this.m_SourceDeviceInformationStruct = new DEVICE_STRUCT(true);
            this.m_WriteCommandActionDataRange1Struct = new WRITECOMMANDACTIONDATARANGE1_STRUCT(true);
            this.m_WriteCommandActionDataRange2Struct = new WRITECOMMANDACTIONDATARANGE2_STRUCT(true);
            this.m_MoveCommandActionDataRangeStruct = new MOVECOMMANDACTIONDATA_RANGE_STRUCT(true);
            this.m_ArithmeticCommandActionDataRangeStruct = new ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT(true);
            this.m_LogicalCommandActionDataRangeStruct = new LOGICALCOMMANDACTIONDATA_RANGE_STRUCT(true);
            this.m_ArithOrLogCalCommandValueDeviceUnion = new ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(true);
            this.m_ReferenceDeviceSourceStruct = new DEVICE_STRUCT(true);
            this.m_ReferenceDeviceDestinationStruct = new DEVICE_STRUCT(true);
            this.m_HeaderRangeForMoveStruct = new HEADERRANGE_FORMOVE_STRUCT(true);
            // The manager must be set before any call that numbers parts, because SetData
            // increments the serial counters on it.
            ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// parameterized constructor part is defined here
        /// </summary>
        /// <param name="component">passing the icomponent param</param>
        /// <param name="screenCountManager">passing the screen count manager value</param>
        /// <param name="isMultiButtonFlag">passing the multibutton status to convert the word button as multi function button</param>
        /// <param name="isPartLib">Passing the status whether this function is calling from part library</param>
        public WordButtonSO(IComponent component, ScreenCountManager screenCountManager, bool isMultiButtonFlag = false, bool isPartLib = false) : base(component)
        {
            // IsPartLibrary and the multi-button flag are set before SetData runs at the end of
            // this constructor. SetData reads the flag to choose which parts name sizes the
            // header, and its backup step reads IsPartLibrary.
            IsPartLibrary = isPartLib;
            SetIsMultiButtonFlag(isMultiButtonFlag);
            this.m_sPartsName = string.Empty;
            this.m_sComment = string.Empty;
            this.m_iCurrentMode = (int)eCurrentMode.WindowOpen;
            this.m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            this.m_DestinationDeviceInformationStruct = new DEVICE_STRUCT(true);
            this.m_SourceDeviceInformationStruct = new DEVICE_STRUCT(true);
            this.m_WriteCommandActionDataRange1Struct = new WRITECOMMANDACTIONDATARANGE1_STRUCT(true);
            this.m_WriteCommandActionDataRange2Struct = new WRITECOMMANDACTIONDATARANGE2_STRUCT(true);
            this.m_MoveCommandActionDataRangeStruct = new MOVECOMMANDACTIONDATA_RANGE_STRUCT(true);
            this.m_ArithmeticCommandActionDataRangeStruct = new ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT(true);
            this.m_LogicalCommandActionDataRangeStruct = new LOGICALCOMMANDACTIONDATA_RANGE_STRUCT(true);
            this.m_ArithOrLogCalCommandValueDeviceUnion = new ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(true);
            this.m_ReferenceDeviceSourceStruct = new DEVICE_STRUCT(true);
            this.m_ReferenceDeviceDestinationStruct = new DEVICE_STRUCT(true);
            this.m_HeaderRangeForMoveStruct = new HEADERRANGE_FORMOVE_STRUCT(true);
            // ScreenCountManager is assigned before SetData, which takes the next serial number
            // from it for the header part number.
            ScreenCountManager = screenCountManager;
            // Set data from the CDC
            SetData(component);
        }

        /// <summary>
        /// copy constructor part is defined here
        /// </summary>
        /// <param name="objWordButtonSO">passing the wordbutton so param</param>
        public WordButtonSO(WordButtonSO objWordButtonSO)
        {
            // Only the fields listed for the part ID are copied, and all others keep their
            // defaults. The source2 union is copied through its copy constructor, so the copy
            // gets its own operand arrays in the arithmetic and logical cases.
            this.m_HeaderRangeStruct = objWordButtonSO.m_HeaderRangeStruct;
            this.m_sPartsName = objWordButtonSO.m_sPartsName;
            this.m_sComment = objWordButtonSO.m_sComment;
            // The whole header was already copied above, so this assignment leaves the part ID
            // unchanged. The switch below uses it to decide which record's fields are carried
            // over.
            this.m_HeaderRangeStruct.m_byPartID = objWordButtonSO.m_HeaderRangeStruct.m_byPartID;
            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)WORDPARTID.PIDWW:
                    this.m_iCurrentMode = objWordButtonSO.m_iCurrentMode;
                    this.z = objWordButtonSO.z;
                    // The range1 struct goes through its copy constructor, which also copies both
                    // ON and OFF value unions.
                    this.m_WriteCommandActionDataRange1Struct = new WRITECOMMANDACTIONDATARANGE1_STRUCT(objWordButtonSO.m_WriteCommandActionDataRange1Struct);
                    this.m_DestinationDeviceInformationStruct = objWordButtonSO.m_DestinationDeviceInformationStruct;
                    // A fresh range2 struct gives the copy its own three-byte padding array, all
                    // zero, and only the transfer count comes from the source.
                    this.m_WriteCommandActionDataRange2Struct = new WRITECOMMANDACTIONDATARANGE2_STRUCT(true);
                    this.m_WriteCommandActionDataRange2Struct.m_byNoOfTransfer = objWordButtonSO.m_WriteCommandActionDataRange2Struct.m_byNoOfTransfer;
                    this.m_ArithOrLogCalCommandValueDeviceUnion = new ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(true);
                    this.m_LogicalCommandActionDataRangeStruct = new LOGICALCOMMANDACTIONDATA_RANGE_STRUCT(true);
                    break;
                case (byte)WORDPARTID.PIDWMC:
                    // A move record copies its move header and range plus all four device structs.
                    // It does not copy m_iCurrentMode, because a move record keeps its mode in
                    // m_HeaderRangeForMoveStruct.
                    this.m_HeaderRangeForMoveStruct = objWordButtonSO.m_HeaderRangeForMoveStruct;
                    this.m_MoveCommandActionDataRangeStruct = objWordButtonSO.m_MoveCommandActionDataRangeStruct;
                    this.m_SourceDeviceInformationStruct = objWordButtonSO.m_SourceDeviceInformationStruct;
                    this.m_DestinationDeviceInformationStruct = objWordButtonSO.m_DestinationDeviceInformationStruct;
                    this.m_ReferenceDeviceSourceStruct = objWordButtonSO.m_ReferenceDeviceSourceStruct;
                    this.m_ReferenceDeviceDestinationStruct = objWordButtonSO.m_ReferenceDeviceDestinationStruct;
                    break;
                case (byte)WORDPARTID.PIDWAC:
                    this.m_iCurrentMode = objWordButtonSO.m_iCurrentMode;
                    this.m_ArithmeticCommandActionDataRangeStruct = objWordButtonSO.m_ArithmeticCommandActionDataRangeStruct;
                    this.m_SourceDeviceInformationStruct = objWordButtonSO.m_SourceDeviceInformationStruct;
                    this.m_ArithOrLogCalCommandValueDeviceUnion = new ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(objWordButtonSO.m_ArithOrLogCalCommandValueDeviceUnion);
                    this.m_DestinationDeviceInformationStruct = objWordButtonSO.m_DestinationDeviceInformationStruct;
                    break;
                case (byte)WORDPARTID.PIDWLC:
                    this.m_iCurrentMode = objWordButtonSO.m_iCurrentMode;
                    this.m_LogicalCommandActionDataRangeStruct = objWordButtonSO.m_LogicalCommandActionDataRangeStruct;
                    this.m_SourceDeviceInformationStruct = objWordButtonSO.m_SourceDeviceInformationStruct;
                    this.m_ArithOrLogCalCommandValueDeviceUnion = new ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(objWordButtonSO.m_ArithOrLogCalCommandValueDeviceUnion);
                    this.m_DestinationDeviceInformationStruct = objWordButtonSO.m_DestinationDeviceInformationStruct;
                    break;
                default:
                    break;
            }
            // Position and count manager are copied for every part ID, including an unknown one
            // that took the default branch and copied nothing else.
            this.m_ptLeftTop = objWordButtonSO.m_ptLeftTop;
            this.ScreenCountManager = objWordButtonSO.ScreenCountManager;
        }

        /// <summary>
        /// Function to Read the word button data from binary format.
        /// </summary>
        /// <param name="rw"> BinaryReaderEx object to read data from binary format. </param>
        public override void Read(ref BinaryReaderEx rw)
        {
            // The base button block comes first, then the four-byte word header, whose part ID
            // selects the record layout that follows. Read always consumes the base block, while
            // Write leaves it out when IsMultiButtonFlag is set.
            base.Read(ref rw);
            this.m_HeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
            this.m_HeaderRangeStruct.m_byPartID = rw.ReadByte();
            this.m_HeaderRangeStruct.m_nPartNo = rw.ReadShort();
            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)WORDPARTID.PIDWW:
                    // Write, arithmetic and logical records begin with a four-byte current mode. A
                    // move record begins with two shorts instead.
                    this.m_iCurrentMode = rw.ReadInt32();
                    // Two strings follow. The first is the parts name, and the second is read and
                    // discarded here, while Write always emits it empty.
                    this.m_sPartsNameForPartsData2 = rw.ReadString();
                    string l_sDummy = string.Empty;
                    l_sDummy = rw.ReadString();
                    this.m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType = rw.ReadByte();
                    this.m_WriteCommandActionDataRange1Struct.m_byDisplayType = rw.ReadByte();
                    this.m_WriteCommandActionDataRange1Struct.m_byKeyType = rw.ReadByte();
                    this.m_WriteCommandActionDataRange1Struct.m_byDummy2 = rw.ReadByte();
                    // The low four bits of this byte carry the data type, packed by
                    // SetWriteCommandData: NONE 1, INT16 2, UINT32 3, INT32 9, UINT16 10, HEX16 11,
                    // DT_F 13. The ON and OFF values are read as floats only when bit 0 and bit 2
                    // are set and bit 1 is clear, which among those codes matches DT_F alone (13
                    // is binary 1101). Every other type reads both values as unsigned integers, so
                    // this test must stay the same as the one in Write.
                    bool l_bCheckBitForFloatData = BitOperations.GetBitAtPosition(this.m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 0);
                    bool l_bCheckBitForDwordData = BitOperations.GetBitAtPosition(this.m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 1);
                    bool l_bCheckBitForDataDestinationUserIn = BitOperations.GetBitAtPosition(this.m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 2);
                    if (l_bCheckBitForFloatData && l_bCheckBitForDataDestinationUserIn && (!l_bCheckBitForDwordData))
                    {
                        this.m_WriteCommandActionDataRange1Struct.m_unionOnData.m_fData = rw.ReadSingle();
                        this.m_WriteCommandActionDataRange1Struct.m_unionOffData.m_fData = rw.ReadSingle();
                    }
                    else
                    {
                        this.m_WriteCommandActionDataRange1Struct.m_unionOnData.m_uiData = rw.ReadUInt();
                        this.m_WriteCommandActionDataRange1Struct.m_unionOffData.m_uiData = rw.ReadUInt();
                    }
                    // ReadDeviceData returns a whole device struct, which replaces the constructor
                    // default.
                    this.m_DestinationDeviceInformationStruct = ReadDeviceData(rw);
                    // The stored count is the editor's value count times the value width set in
                    // SetWriteCommandData. For example, 6 means three UINT16 values.
                    this.m_WriteCommandActionDataRange2Struct.m_byNoOfTransfer = rw.ReadByte();
                    // The three padding bytes are consumed even when the array is null, so the
                    // stream position stays in step with the four bytes Write produces.
                    if (this.m_WriteCommandActionDataRange2Struct.m_byArrDummy4 != null)
                    {
                        this.m_WriteCommandActionDataRange2Struct.m_byArrDummy4[0] = rw.ReadByte();
                        this.m_WriteCommandActionDataRange2Struct.m_byArrDummy4[1] = rw.ReadByte();
                        this.m_WriteCommandActionDataRange2Struct.m_byArrDummy4[2] = rw.ReadByte();
                    }
                    else
                    {
                        rw.ReadByte();
                        rw.ReadByte();
                        rw.ReadByte();
                    }
                    break;
                case (byte)WORDPARTID.PIDWMC:
                    // The move header holds current mode and revision number as shorts. GetData
                    // later passes the mode through GetCurrentMode.
                    this.m_HeaderRangeForMoveStruct.m_nCurrentMode = rw.ReadShort();
                    this.m_HeaderRangeForMoveStruct.m_nRevisionNo = rw.ReadShort();
                    this.m_sPartsNameForPartsData2 = rw.ReadString();
                    string l_sDummyMoveCmd = string.Empty;
                    l_sDummyMoveCmd = rw.ReadString();
                    this.m_MoveCommandActionDataRangeStruct.m_byActionMode = rw.ReadByte();
                    this.m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer = rw.ReadByte();
                    this.m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer = rw.ReadByte();
                    this.m_MoveCommandActionDataRangeStruct.m_byDummy2 = rw.ReadByte();
                    // The four devices are read in a fixed order: source, destination, reference
                    // source, reference destination. Write and the GetDeviceInfo calls in
                    // SetMoveCommandData use the same order.
                    this.m_SourceDeviceInformationStruct = ReadDeviceData(rw);
                    this.m_DestinationDeviceInformationStruct = ReadDeviceData(rw);
                    this.m_ReferenceDeviceSourceStruct = ReadDeviceData(rw);
                    this.m_ReferenceDeviceDestinationStruct = ReadDeviceData(rw);
                    break;
                case (byte)WORDPARTID.PIDWAC:
                    this.m_iCurrentMode = rw.ReadInt32();
                    this.m_sPartsNameForPartsData2 = rw.ReadString();
                    string l_sDummy2 = string.Empty;
                    l_sDummy2 = rw.ReadString();
                    this.m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData = rw.ReadByte();
                    this.m_ArithmeticCommandActionDataRangeStruct.m_byDummy1 = rw.ReadByte();
                    this.m_ArithmeticCommandActionDataRangeStruct.m_byOperator = rw.ReadByte();
                    this.m_ArithmeticCommandActionDataRangeStruct.m_byDisplayType = rw.ReadByte();
                    this.m_SourceDeviceInformationStruct = ReadDeviceData(rw);
                    // Bit 6 of the action byte means the second operand is a device struct. When
                    // it is clear, two four-byte operand values follow.
                    if (BitOperations.GetBitAtPosition(this.m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6))
                    {
                        this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F = ReadDeviceData(rw);
                    }
                    else
                    {
                        bool l_uiFloat = BitOperations.GetBitAtPosition(this.m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 0);
                        bool l_uiDWORD = BitOperations.GetBitAtPosition(this.m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 1);
                        bool l_bCheckBitForFloatDataSourceUserIn = BitOperations.GetBitAtPosition(this.m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 2);
                        bool l_bCheckBitForDwordDataSourceUserIn = BitOperations.GetBitAtPosition(this.m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 3);
                        // Floats are read when bit 2 is set and bit 1 is clear, so DT_F (code 13)
                        // reads floats. UINT16 (code 10) takes the second branch, and codes 1, 2,
                        // 3, 9 and 11 reach the last one. Both unsigned branches read the same
                        // eight bytes into the uint array. The last branch reads nothing at all
                        // when that array is null.
                        if (l_bCheckBitForFloatDataSourceUserIn && !l_uiDWORD)
                        {
                            this.m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[0] = rw.ReadSingle();
                            this.m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[1] = rw.ReadSingle();
                        }
                        else if (!l_uiFloat && l_bCheckBitForDwordDataSourceUserIn)
                        {
                            this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0] = rw.ReadUInt();
                            this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1] = rw.ReadUInt();
                        }
                        else
                            if (this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2 != null)
                        {
                            this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0] = rw.ReadUInt();
                            this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1] = rw.ReadUInt();
                        }
                    }
                    this.m_DestinationDeviceInformationStruct = ReadDeviceData(rw);
                    break;
                case (byte)WORDPARTID.PIDWLC:
                    this.m_iCurrentMode = rw.ReadInt32();
                    this.m_sPartsNameForPartsData2 = rw.ReadString();
                    string l_sDummy3 = string.Empty;
                    l_sDummy3 = rw.ReadString();
                    this.m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData = rw.ReadByte();
                    this.m_LogicalCommandActionDataRangeStruct.m_byDummy1 = rw.ReadByte();
                    this.m_LogicalCommandActionDataRangeStruct.m_byOperator = rw.ReadByte();
                    this.m_LogicalCommandActionDataRangeStruct.m_byDisplayType = rw.ReadByte();
                    this.m_SourceDeviceInformationStruct = ReadDeviceData(rw);
                    // A logical record has no float form for a number operand. The two values are
                    // always read into the uint array.
                    if (BitOperations.GetBitAtPosition(this.m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6))
                    {
                        this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F = ReadDeviceData(rw);
                    }
                    else
                    {
                        this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0] = rw.ReadUInt();
                        this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1] = rw.ReadUInt();
                    }
                    // The destination device closes every arithmetic and logical record, after the
                    // second operand.
                    this.m_DestinationDeviceInformationStruct = ReadDeviceData(rw);
                    break;
                // An unknown part ID reads nothing past the word header, so any bytes that follow
                // stay unread in the stream.
                default:
                    break;
            }                     
        }
        /// <summary>
        /// Function to write the word button data into binary format.
        /// </summary>
        /// <param name="bw">BinaryWriterEx object to write data.</param>
        public override void Write(ref BinaryWriterEx bw)
        {
            // Multi-function buttons are written without the base PD button block. Every other
            // button writes that block first.
            if (!IsMultiButtonFlag)
            {
                base.Write(ref bw);
            }
            // The header fields go out in the order Read takes them: size byte, part ID byte, part
            // number short.
            bw.WriteByte(this.m_HeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(this.m_HeaderRangeStruct.m_byPartID);
            bw.WriteShort(this.m_HeaderRangeStruct.m_nPartNo);
            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)WORDPARTID.PIDWW:
                    bw.WriteInt(this.m_iCurrentMode);
                    bw.WriteString(this.m_sPartsNameForPartsData2);
                    string l_sDummyWriteCmd = string.Empty;
                    // An empty string fills the slot of the second string that Read discards.
                    // GetSize counts this slot with Get4nAlignedTextLength(string.Empty).
                    bw.WriteString(l_sDummyWriteCmd);
                    bw.WriteByte(this.m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType);
                    bw.WriteByte(this.m_WriteCommandActionDataRange1Struct.m_byDisplayType);
                    bw.WriteByte(this.m_WriteCommandActionDataRange1Struct.m_byKeyType);
                    bw.WriteByte(this.m_WriteCommandActionDataRange1Struct.m_byDummy2);
                    bool l_bCheckBitForFloatData = BitOperations.GetBitAtPosition(this.m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 0);
                    bool l_bCheckBitForDwordData = BitOperations.GetBitAtPosition(this.m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 1);
                    bool l_bCheckBitForDataDestinationUserIn = BitOperations.GetBitAtPosition(this.m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 2);
                    // This is the same float test as in Read, so ON and OFF values written as
                    // floats are read back as floats.
                    if (l_bCheckBitForFloatData && l_bCheckBitForDataDestinationUserIn && (!l_bCheckBitForDwordData))
                    {
                        bw.WriteFloat(this.m_WriteCommandActionDataRange1Struct.m_unionOnData.m_fData);
                        bw.WriteFloat(this.m_WriteCommandActionDataRange1Struct.m_unionOffData.m_fData);
                    }
                    else
                    {
                        bw.WriteUInt(this.m_WriteCommandActionDataRange1Struct.m_unionOnData.m_uiData);
                        bw.WriteUInt(this.m_WriteCommandActionDataRange1Struct.m_unionOffData.m_uiData);
                    }
                    WriteDeviceData(ref bw, this.m_DestinationDeviceInformationStruct);
                    bw.WriteByte(this.m_WriteCommandActionDataRange2Struct.m_byNoOfTransfer);
                    // The padding array is indexed without a null check. Both constructors that
                    // take a bool or a WordButtonSO give it three elements.
                    bw.WriteByte(this.m_WriteCommandActionDataRange2Struct.m_byArrDummy4[0]);
                    bw.WriteByte(this.m_WriteCommandActionDataRange2Struct.m_byArrDummy4[1]);
                    bw.WriteByte(this.m_WriteCommandActionDataRange2Struct.m_byArrDummy4[2]);
                    break;
                case (byte)WORDPARTID.PIDWMC:
                    bw.WriteShort(this.m_HeaderRangeForMoveStruct.m_nCurrentMode);
                    bw.WriteShort(this.m_HeaderRangeForMoveStruct.m_nRevisionNo);
                    bw.WriteString(this.m_sPartsNameForPartsData2);
                    string l_sDummyMoveCmd = string.Empty;
                    bw.WriteString(l_sDummyMoveCmd);
                    bw.WriteByte(this.m_MoveCommandActionDataRangeStruct.m_byActionMode);
                    bw.WriteByte(this.m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer);
                    bw.WriteByte(this.m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer);
                    bw.WriteByte(this.m_MoveCommandActionDataRangeStruct.m_byDummy2);
                    // The device order must stay the same as the four ReadDeviceData calls in the
                    // move branch of Read.
                    WriteDeviceData(ref bw, this.m_SourceDeviceInformationStruct);
                    WriteDeviceData(ref bw, this.m_DestinationDeviceInformationStruct);
                    WriteDeviceData(ref bw, this.m_ReferenceDeviceSourceStruct);
                    WriteDeviceData(ref bw, this.m_ReferenceDeviceDestinationStruct);
                    break;
                case (byte)WORDPARTID.PIDWAC:
                    bw.WriteInt(this.m_iCurrentMode);
                    bw.WriteString(this.m_sPartsNameForPartsData2);
                    string l_sDummyArithCmd = string.Empty;
                    bw.WriteString(l_sDummyArithCmd);
                    bw.WriteByte(this.m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData);
                    bw.WriteByte(this.m_ArithmeticCommandActionDataRangeStruct.m_byDummy1);
                    bw.WriteByte(this.m_ArithmeticCommandActionDataRangeStruct.m_byOperator);
                    bw.WriteByte(this.m_ArithmeticCommandActionDataRangeStruct.m_byDisplayType);
                    WriteDeviceData(ref bw, this.m_SourceDeviceInformationStruct);
                    if (BitOperations.GetBitAtPosition(this.m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6))
                    {
                        WriteDeviceData(ref bw, this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F);
                    }
                    else
                    {
                        bool l_bCheckBitForFloatDataSource = BitOperations.GetBitAtPosition(this.m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 0);
                        bool l_bCheckBitForDwordDataSource = BitOperations.GetBitAtPosition(this.m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 1);
                        bool l_bCheckBitForFloatDataSourceUserIn = BitOperations.GetBitAtPosition(this.m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 2);
                        bool l_bCheckBitForDwordDataSourceUserIn = BitOperations.GetBitAtPosition(this.m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 3);
                        // The float test here also needs bit 0, which code 13 has, so DT_F writes
                        // floats. Both unsigned branches write the same two uint values.
                        if (l_bCheckBitForFloatDataSource && l_bCheckBitForFloatDataSourceUserIn && (!l_bCheckBitForDwordDataSource))
                        {
                            bw.WriteFloat(this.m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[0]);
                            bw.WriteFloat(this.m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[1]);
                        }
                        else if (!l_bCheckBitForFloatDataSource && l_bCheckBitForDwordDataSourceUserIn)
                        {
                            bw.WriteUInt(this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0]);
                            bw.WriteUInt(this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1]);
                        }
                        else
                        {
                            bw.WriteUInt(this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0]);
                            bw.WriteUInt(this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1]);
                        }
                    }
                    WriteDeviceData(ref bw, this.m_DestinationDeviceInformationStruct);
                    break;
                case (byte)WORDPARTID.PIDWLC:
                    bw.WriteInt(this.m_iCurrentMode);
                    bw.WriteString(this.m_sPartsNameForPartsData2);
                    string l_sDummyLogCmd = string.Empty;
                    bw.WriteString(l_sDummyLogCmd);
                    bw.WriteByte(this.m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData);
                    bw.WriteByte(this.m_LogicalCommandActionDataRangeStruct.m_byDummy1);
                    bw.WriteByte(this.m_LogicalCommandActionDataRangeStruct.m_byOperator);
                    bw.WriteByte(this.m_LogicalCommandActionDataRangeStruct.m_byDisplayType);
                    WriteDeviceData(ref bw, this.m_SourceDeviceInformationStruct);
                    // Bit 6 again selects a device operand. Otherwise the two uint values are
                    // written, because a logical record has no float operand form.
                    if (BitOperations.GetBitAtPosition(this.m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6))
                    {
                        WriteDeviceData(ref bw, this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F);
                    }
                    else
                    {
                        bw.WriteUInt(this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0]);
                        bw.WriteUInt(this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1]);
                    }
                    WriteDeviceData(ref bw, this.m_DestinationDeviceInformationStruct);
                    break;
                // An unknown part ID writes nothing beyond the header.
                default:
                    break;
            }            
        }

        /// <summary>
        /// Function to Get the size of the wordbutton data.
        /// </summary>
        /// <returns>Return the size of the wordbutton in uint.</returns>
        public override uint GetSize()
        {
            // An unknown part ID leaves the size at zero.
            uint l_uiSize = 0;
            switch (this.m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)WORDPARTID.PIDWW:
                    // A write record counts the base size, the 4-byte header, the 4-byte mode and
                    // both aligned strings. The 12 covers the four action bytes plus the 4-byte ON
                    // and OFF values written in Write. After the destination device, the final 4
                    // covers the transfer count byte and its three padding bytes.
                    l_uiSize = (uint)(base.GetSize() + Marshal.SizeOf(this.m_HeaderRangeStruct) +
                        Marshal.SizeOf(this.m_iCurrentMode) + WindOINV3.CDC.Helper.Get4nAlignedTextLength(this.m_sPartsNameForPartsData2) + WindOINV3.CDC.Helper.Get4nAlignedTextLength(string.Empty) +
                        12 + Marshal.SizeOf(this.m_DestinationDeviceInformationStruct) + 4);
                    break;
                case (byte)WORDPARTID.PIDWMC:
                    // A move record counts the move header's two shorts through Marshal.SizeOf
                    // instead of the int mode. It then adds the four-byte move range and the four
                    // device structs, in the order they are written.
                    l_uiSize = (uint)(base.GetSize() + Marshal.SizeOf(this.m_HeaderRangeStruct)
                         + Marshal.SizeOf(this.m_HeaderRangeForMoveStruct) + WindOINV3.CDC.Helper.Get4nAlignedTextLength(this.m_sPartsNameForPartsData2) + WindOINV3.CDC.Helper.Get4nAlignedTextLength(string.Empty) +
                         Marshal.SizeOf(this.m_MoveCommandActionDataRangeStruct) + Marshal.SizeOf(this.m_SourceDeviceInformationStruct)
                        + Marshal.SizeOf(this.m_DestinationDeviceInformationStruct) + Marshal.SizeOf(this.m_ReferenceDeviceSourceStruct) + Marshal.SizeOf(this.m_ReferenceDeviceDestinationStruct));
                    break;
                case (byte)WORDPARTID.PIDWAC:
                    // The 8 matches the two four-byte operand values. The other terms follow the
                    // arithmetic branch of Write field for field.
                    l_uiSize = (uint)(base.GetSize() + Marshal.SizeOf(this.m_HeaderRangeStruct) +
                        Marshal.SizeOf(this.m_iCurrentMode) + WindOINV3.CDC.Helper.Get4nAlignedTextLength(this.m_sPartsNameForPartsData2) + WindOINV3.CDC.Helper.Get4nAlignedTextLength(string.Empty) +
                        Marshal.SizeOf(this.m_ArithmeticCommandActionDataRangeStruct) + Marshal.SizeOf(this.m_SourceDeviceInformationStruct)
                        + 8 + Marshal.SizeOf(this.m_DestinationDeviceInformationStruct));
                    break;
                case (byte)WORDPARTID.PIDWLC:
                    // A logical record is sized the same way as an arithmetic one, with its own
                    // four-byte range struct in place of the arithmetic one.
                    l_uiSize = (uint)(base.GetSize() + Marshal.SizeOf(this.m_HeaderRangeStruct) +
                        Marshal.SizeOf(this.m_iCurrentMode) + WindOINV3.CDC.Helper.Get4nAlignedTextLength(this.m_sPartsNameForPartsData2) + WindOINV3.CDC.Helper.Get4nAlignedTextLength(string.Empty) +
                        Marshal.SizeOf(this.m_LogicalCommandActionDataRangeStruct) + Marshal.SizeOf(this.m_SourceDeviceInformationStruct)
                        + 8 + Marshal.SizeOf(this.m_DestinationDeviceInformationStruct));
                    break;
                default:
                    break;
            }            
            return l_uiSize;
        }

        /// <summary>
        /// Function to set the header values to the cdc.
        /// </summary>
        /// <param name="screenCountManager"> passing the screen count manager value </param>
        /// <returns>return the cdc value</returns>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            // The manager is stored so that later calls such as SetData take their serial numbers
            // from the same counters.
            this.ScreenCountManager = screenCountManager;

            // create component.
            EntityId = ++screenCountManager.WordButtonCounter;
            PartObjectComponent partObjectComponent = new PartObjectComponent(EntityId, "WORDBUTTON");
            // Both casts refer to the same partDataCDC object, so the base label fields and the
            // word button fields end up on one component.
            PartLabelCDC partDataCDC = partObjectComponent.partDataCDC as PartLabelCDC;
            WordButtonCDC l_pWordButtonCDC = partObjectComponent.partDataCDC as WordButtonCDC;

            //Backup the device if this part is from part library
            GetBackupDeviceDataForPartLibrary(partDataCDC);

            LayerOrderFrontBack l_eLayerOrder;

            // The base GetData fills the common part fields on partDataCDC and returns the layer
            // order that is set on the component below.
            this.GetData(ref partDataCDC, out l_eLayerOrder);

            partObjectComponent.partDataCDC.Comment = m_sComment; //-V3072

            partObjectComponent.partDataCDC.EntityType = eEntityType.E_WORDBUTTON;

            // The part ID decides which helper fills the word fields. A move record takes its mode
            // from the move header, and the other kinds take it from m_iCurrentMode.
            // Convert.ToInt16 throws OverflowException for a stored mode outside the short range.
            switch (m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)WORDPARTID.PIDWW:
                    GetWriteCommandData(ref l_pWordButtonCDC);
                    partObjectComponent.partDataCDC.CurrentMode = GetCurrentMode(Convert.ToInt16(m_iCurrentMode));
                    break;                
                case (byte)WORDPARTID.PIDWMC:
                    GetMoveCommandData(ref l_pWordButtonCDC);
                    partObjectComponent.partDataCDC.CurrentMode = GetCurrentMode(Convert.ToInt16(m_HeaderRangeForMoveStruct.m_nCurrentMode));                    
                    break;
                case (byte)WORDPARTID.PIDWAC:
                    GetArithmeticCommandData(ref l_pWordButtonCDC);
                    partObjectComponent.partDataCDC.CurrentMode = GetCurrentMode(Convert.ToInt16(m_iCurrentMode));
                    break;
                case (byte)WORDPARTID.PIDWLC:
                    GetLogicalCommandData(ref l_pWordButtonCDC);
                    partObjectComponent.partDataCDC.CurrentMode = GetCurrentMode(Convert.ToInt16(m_iCurrentMode));
                    break;
                default:
                    break;
            }
            // Bit 2 of z.m_byActionOrViewMode selects the multi-function action mode, setting when
            // set and operation when clear. The two conditions are complementary, so exactly one
            // branch runs.
            if (BitOperations.GetBitAtPosition(z.m_byActionOrViewMode, 2))
            {
                l_pWordButtonCDC.ActionModeForMultiFunction = eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_SETTINGMODE;
            }
            else if (!BitOperations.GetBitAtPosition(z.m_byActionOrViewMode, 2))
            {
                l_pWordButtonCDC.ActionModeForMultiFunction = eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_OPERATIONMODE;
            }

            // The component rectangle is copied from ptStart and ptEnd after the base GetData has
            // filled them.
            partObjectComponent.StartPoint = new Point(partDataCDC.ptStart.X, partDataCDC.ptStart.Y);
            partObjectComponent.EndPoint = new Point(partDataCDC.ptEnd.X, partDataCDC.ptEnd.Y);
            partObjectComponent.LayerOrder = l_eLayerOrder;

            return partObjectComponent;
        }

        /// <summary>
        /// Function to set the wordbutton data from CDC.
        /// </summary>
        /// <param name="component">IComponent object to get wordbutton component data from CDC.</param>
        public override void SetData(IComponent component)
        {
            // Both casts refer to one component object. The first exposes the word fields and the
            // second the base label fields.
            WordButtonCDC l_pWordButtonCDC = (component as PartObjectComponent).partDataCDC as WordButtonCDC;
            PartLabelCDC partDataCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;

            #region Get data from DB to Serialization object
            // Bits 6 and 7 of the write action byte are set before the record kind is known, so
            // every write record carries them. SetWriteCommandData then only adds its own bits on
            // top.
            BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 6, true);
            BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 7, true);
            // The base SetData runs before the header size below is computed.
            this.SetData(ref partDataCDC, component.LayerOrder);
            int l_iPartsNameLength = 0;
            // A multi-function button sizes its header on m_sPartsName. A plain button sizes it on
            // m_sPartsNameForPartsData2, the name that Read and Write carry.
            if (IsMultiButtonFlag)
            {
                l_iPartsNameLength = WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsName); 
            }
            else
            {
                l_iPartsNameLength = WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2);
            }

            // The header size starts as the 4-byte header plus both aligned strings, and each case
            // below adds its mode field: 4 bytes for the int or the move header's two shorts. The
            // byte cast keeps only the low 8 bits, so in the default unchecked context a total
            // above 255 wraps.
            this.m_HeaderRangeStruct.m_byHeaderSize = (byte)(Marshal.SizeOf(this.m_HeaderRangeStruct) + l_iPartsNameLength + WindOINV3.CDC.Helper.Get4nAlignedTextLength(string.Empty));
            eActionMode l_eActionMode = l_pWordButtonCDC.ActionMode;
            // The editor action mode chooses the record kind. Set and the two multiple set/reset
            // modes give a write record, COMPARE gives a move record, and the arithmetic and
            // logical modes give their own records. Any other mode changes neither part ID nor
            // header size, so a newly constructed part stays at the PIDWW default and is numbered
            // as a write command.
            switch (l_eActionMode)
            {
                case eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_OPERATIONMODE:
                case eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_SETTINGMODE:
                case eActionMode.E_SET:
                    this.m_HeaderRangeStruct.m_byHeaderSize += 4;
                    this.m_HeaderRangeStruct.m_byPartID = (byte)WORDPARTID.PIDWW;
                    this.SetWriteCommandData(ref l_pWordButtonCDC);                    
                    // The mode is stored through GetHashCode of the CDC value, and GetData reads
                    // it back through GetCurrentMode.
                    this.m_iCurrentMode = l_pWordButtonCDC.CurrentMode.GetHashCode();
                    break;
                case eActionMode.COMPARE:
                    this.m_HeaderRangeStruct.m_byHeaderSize += (byte)Marshal.SizeOf(this.m_HeaderRangeForMoveStruct);
                    this.m_HeaderRangeStruct.m_byPartID = (byte)WORDPARTID.PIDWMC;
                    this.SetMoveCommandData(ref l_pWordButtonCDC);
                    this.m_HeaderRangeForMoveStruct.m_nCurrentMode = (short)l_pWordButtonCDC.CurrentMode.GetHashCode();
                    break;
                case eActionMode.WORDARITHJUG:
                case eActionMode.E_ADD:
                case eActionMode.E_SUB:
                case eActionMode.E_MULTI:
                case eActionMode.E_DIV:
                    this.m_HeaderRangeStruct.m_byHeaderSize += 4;
                    this.m_HeaderRangeStruct.m_byPartID = (byte)WORDPARTID.PIDWAC;
                    this.SetArithmeticCommandData(ref l_pWordButtonCDC);
                    this.m_iCurrentMode = l_pWordButtonCDC.CurrentMode.GetHashCode();
                    break;
                case eActionMode.WORDLOGICALNOT:
                case eActionMode.E_AND:
                case eActionMode.E_OR:
                    this.m_HeaderRangeStruct.m_byHeaderSize += 4;
                    this.m_HeaderRangeStruct.m_byPartID = (byte)WORDPARTID.PIDWLC;
                    this.SetLogicalCommandData(ref l_pWordButtonCDC);
                    this.m_iCurrentMode = l_pWordButtonCDC.CurrentMode.GetHashCode();
                    break;
                default:
                    break;
            }

            // Each record kind has its own serial counter, so write, move, arithmetic and logical
            // parts are numbered separately. With a counter at zero the first part of a kind gets
            // 1, and the short cast wraps a count above 32767 in the default unchecked context.
            switch (m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)WORDPARTID.PIDWW:
                    this.m_HeaderRangeStruct.m_nPartNo = (short)++ScreenCountManager.WriteCommandSerialNo;
                    break;
                case (byte)WORDPARTID.PIDWMC:
                    this.m_HeaderRangeStruct.m_nPartNo = (short)++ScreenCountManager.MoveCommandSerialNo;
                    break;
                case (byte)WORDPARTID.PIDWAC:
                    this.m_HeaderRangeStruct.m_nPartNo = (short)++ScreenCountManager.ArithematicCalCommandSerialNo;
                    break;
                case (byte)WORDPARTID.PIDWLC:
                    this.m_HeaderRangeStruct.m_nPartNo = (short)++ScreenCountManager.LogicalCalCommandSerialNo;
                    break;
                default:
                    break;
            }

            //Backup the device if this part is from part library
            SetBackupDeviceDataForPartLibrary(partDataCDC);
            #endregion
        }
        #region write command
        /// <summary>
        /// Function to set the write command data from CDC.
        /// </summary>
        /// <param name="l_pWordButtonCDC">WordButtonCDC object to get write command data from CDC.</param>
        private void SetWriteCommandData(ref WordButtonCDC l_pWordButtonCDC)
        {
            // This is the width of one value in words and scales the transfer count below. It
            // stays 0 for a data type the switch does not list, which makes the stored count 0.
            int l_iValueTransfer = 0;

            // Display type 1 means hexadecimal and 0 decimal. GetWriteCommandData maps these bytes
            // back to the Hexadecimal check state.
            if (eCheckState.E_CHECKED == l_pWordButtonCDC.Hexadecimal)
            {
                this.m_WriteCommandActionDataRange1Struct.m_byDisplayType = 1;
            }
            else
            {
                this.m_WriteCommandActionDataRange1Struct.m_byDisplayType = 0;
            }

            // Bit 5 marks a multiple set/reset button. GetWriteCommandData tests it to tell these
            // two modes apart from E_SET.
            if (l_pWordButtonCDC.ActionMode == eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_OPERATIONMODE ||
                l_pWordButtonCDC.ActionMode == eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_SETTINGMODE)
            {
                BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 5, true);
                BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 6, true);
            }

            // Bit 2 of z.m_byActionOrViewMode records which multiple set/reset mode was chosen,
            // set meaning setting mode. E_SET leaves the bit as it was.
            if (l_pWordButtonCDC.ActionMode == eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_OPERATIONMODE)
            {
                BitOperations.SetBitAtPosition(ref z.m_byActionOrViewMode, 2, false);
            }
            else if (l_pWordButtonCDC.ActionMode == eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_SETTINGMODE)
            {
                BitOperations.SetBitAtPosition(ref z.m_byActionOrViewMode, 2, true);
            }

            // The cases only set bits, and DT_F is the only one that clears any. The codes
            // therefore come out as INT16 2, UINT32 3, UINT16 10, HEX16 11, NONE and E_DT_WORD 1,
            // INT32 9 only when the low nibble starts at zero, as in a new object. E_DT_WORD
            // shares code 1 with NONE and reads back as NONE.
            switch (l_pWordButtonCDC.DataType)
            {
                case eDataType.INT16:
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 1, true);
                    l_iValueTransfer = 1;
                    break;
                case eDataType.UINT32:
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 0, true);
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 1, true);
                    l_iValueTransfer = 1;
                    break;
                case eDataType.UINT16:
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 1, true);
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 3, true);
                    l_iValueTransfer = 2;
                    break;
                case eDataType.HEX16:
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 0, true);
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 1, true);
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 3, true);
                    l_iValueTransfer = 2;
                    break;
                case eDataType.E_DT_WORD:
                case eDataType.NONE:
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 0, true);
                    l_iValueTransfer = 1;
                    break;
                case eDataType.INT32:
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 0, true);
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 3, true);
                    l_iValueTransfer = 2;
                    break;
                // Bit 1 is cleared explicitly so that DT_F always ends up as code 13 (bits 0, 2
                // and 3). That is the only pattern Read and Write decode as floats.
                case eDataType.DT_F:
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 0, true);
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 1, false);
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 2, true);
                    BitOperations.SetBitAtPosition(ref m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 3, true);
                    l_iValueTransfer = 2;
                    break;
                default:
                    break;

            }
            // The stored transfer count is the editor's value count times the width of one value:
            // 1 for word-sized types and 2 for bit, float and the other two-word types. For
            // example, ValueWriter 3 with UINT16 gives 6, and GetWriteCommandData divides by 2 to
            // return 3. Convert.ToByte throws OverflowException when the product is above 255 or
            // negative.
            m_WriteCommandActionDataRange2Struct.m_byNoOfTransfer = Convert.ToByte(l_pWordButtonCDC.ValueWriter * l_iValueTransfer);
            // Key type is always written as zero for a word button.
            this.m_WriteCommandActionDataRange1Struct.m_byKeyType = 0;

            // The ON value is always set, but the OFF value only in the two multiple set/reset
            // modes. An E_SET button keeps whatever OFF value the struct already held, which is
            // zero in a new object.
            if (l_pWordButtonCDC.DataType == eDataType.DT_F)
            {
                // The float cast rounds the editor's double to single precision before it is
                // stored.
                this.m_WriteCommandActionDataRange1Struct.m_unionOnData.m_fData = (float)l_pWordButtonCDC.Value;
                if (l_pWordButtonCDC.ActionMode == eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_OPERATIONMODE ||
                    l_pWordButtonCDC.ActionMode == eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_SETTINGMODE)
                {
                    this.m_WriteCommandActionDataRange1Struct.m_unionOffData.m_fData = (float)l_pWordButtonCDC.ValueOffData;
                }
            }
            else
            {
                this.m_WriteCommandActionDataRange1Struct.m_unionOnData.m_uiData = (uint)l_pWordButtonCDC.Value;

                if (l_pWordButtonCDC.ActionMode == eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_OPERATIONMODE ||
                    l_pWordButtonCDC.ActionMode == eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_SETTINGMODE)
                {
                    this.m_WriteCommandActionDataRange1Struct.m_unionOffData.m_uiData = (uint)l_pWordButtonCDC.ValueOffData;
                }
            }

            // The destination struct is reset to its defaults before GetDeviceInfo fills it by
            // reference from the device address.
            this.m_DestinationDeviceInformationStruct = new DEVICE_STRUCT(true);
            SerializationManager.Default.GetDeviceInfo(l_pWordButtonCDC.SDestinationDevice, ref this.m_DestinationDeviceInformationStruct);
        }

        /// <summary>
        /// Function to get the write command data to CDC.
        /// </summary>
        /// <param name="pWordButtonCDC">WordButtonCDC object to set write command data to CDC.</param>
        private void GetWriteCommandData(ref WordButtonCDC pWordButtonCDC)
        {
            // The width per value for this type. Dividing the stored transfer count by it gives
            // back the editor's value count.
            int l_iMulticandData1 = 0;
            byte l_iActionModeOrDataType = 0;
            // Only the low nibble selects the data type. Bits 5 to 7 carry the action-mode flags,
            // so they are masked off here. An unknown code falls back to INT16 with a width of 1.
            l_iActionModeOrDataType = (byte)(m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType & 0xF);
            switch (l_iActionModeOrDataType)
            {
                case 1:
                    pWordButtonCDC.DataType = eDataType.NONE;
                    l_iMulticandData1 = 1;
                    break;
                case 2:
                    pWordButtonCDC.DataType = eDataType.INT16;
                    l_iMulticandData1 = 1;
                    break;
                case 3:
                    pWordButtonCDC.DataType = eDataType.UINT32;
                    l_iMulticandData1 = 1;
                    break;
                case 9:
                    pWordButtonCDC.DataType = eDataType.INT32;
                    l_iMulticandData1 = 2;
                    break;
                case 10:
                    pWordButtonCDC.DataType = eDataType.UINT16;
                    l_iMulticandData1 = 2;
                    break;
                case 11:
                    pWordButtonCDC.DataType = eDataType.HEX16;
                    l_iMulticandData1 = 2;
                    break;
                case 13:
                    pWordButtonCDC.DataType = eDataType.DT_F;
                    l_iMulticandData1 = 2;
                    break;
                default:
                    pWordButtonCDC.DataType = eDataType.INT16;
                    l_iMulticandData1 = 1;
                    break;
            }

            // Only display bytes equal to E_CHECKED or E_UNCHECKED change the Hexadecimal state.
            // Any other byte leaves the state as the component already had it.
            if ((int)eCheckState.E_CHECKED == this.m_WriteCommandActionDataRange1Struct.m_byDisplayType)
            {
                pWordButtonCDC.Hexadecimal = eCheckState.E_CHECKED;
            }
            else if (this.m_WriteCommandActionDataRange1Struct.m_byDisplayType == (int)eCheckState.E_UNCHECKED)
            {
                pWordButtonCDC.Hexadecimal = eCheckState.E_UNCHECKED;
            }

            // When bit 5 is set, bit 2 of z.m_byActionOrViewMode picks setting mode over operation
            // mode. When bit 5 is clear the button is a plain E_SET button.
            if (BitOperations.GetBitAtPosition(this.m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType, 5))
            {
                if (!BitOperations.GetBitAtPosition(z.m_byActionOrViewMode, 2))
                {
                    pWordButtonCDC.ActionMode = eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_OPERATIONMODE;
                }
                else
                {
                    pWordButtonCDC.ActionMode = eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_SETTINGMODE;
                }
            }
            else
            {
                pWordButtonCDC.ActionMode = eActionMode.E_SET;
            }

            if (pWordButtonCDC.DataType == eDataType.DT_F)
            {
                // The float goes through an invariant-culture string instead of a direct cast. As
                // a result 0.1f comes back as 0.1, not as 0.100000001490116, the double exactly
                // equal to that float.
                pWordButtonCDC.Value = Convert.ToDouble(this.m_WriteCommandActionDataRange1Struct.m_unionOnData.m_fData.ToString(System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);

                if (pWordButtonCDC.ActionMode == eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_OPERATIONMODE ||
                    pWordButtonCDC.ActionMode == eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_SETTINGMODE)
                {
                    pWordButtonCDC.ValueOffData = Convert.ToDouble(this.m_WriteCommandActionDataRange1Struct.m_unionOffData.m_fData.ToString(System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            else if (pWordButtonCDC.DataType == eDataType.UINT16)
            {
                // UINT16 values are read as unsigned, so a stored 65535 stays 65535.
                pWordButtonCDC.Value = Convert.ToDouble(this.m_WriteCommandActionDataRange1Struct.m_unionOnData.m_uiData.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                if (pWordButtonCDC.ActionMode == eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_OPERATIONMODE ||
                    pWordButtonCDC.ActionMode == eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_SETTINGMODE)
                {
                    pWordButtonCDC.ValueOffData = Convert.ToDouble(this.m_WriteCommandActionDataRange1Struct.m_unionOffData.m_uiData.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            else
            {
                // Non-UINT16 integer types are reinterpreted as signed before conversion, so a stored
                // 0xFFFFFFFF becomes -1. UINT16 keeps the unsigned reading.
                pWordButtonCDC.Value = Convert.ToDouble(((int)this.m_WriteCommandActionDataRange1Struct.m_unionOnData.m_uiData).ToString(), System.Globalization.CultureInfo.InvariantCulture);
                if (pWordButtonCDC.ActionMode == eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_OPERATIONMODE ||
                    pWordButtonCDC.ActionMode == eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_SETTINGMODE)
                {
                    pWordButtonCDC.ValueOffData = Convert.ToDouble(((int)this.m_WriteCommandActionDataRange1Struct.m_unionOffData.m_uiData).ToString(), System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            // The destination device struct is converted back into the component's device address
            // string.
            pWordButtonCDC.SDestinationDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.m_DestinationDeviceInformationStruct, "WORD_RW");
            // Integer division gives back the value count: a stored count of 6 with width 2 gives
            // 3. The divisor is never zero, because every branch of the switch above sets 1 or 2.
            pWordButtonCDC.ValueWriter = (byte)(m_WriteCommandActionDataRange2Struct.m_byNoOfTransfer / l_iMulticandData1);
        }
        #endregion
        #region move command
        /// <summary>
        /// Function to set the move command data from CDC.
        /// </summary>
        /// <param name="l_pWordButtonCDC">WordButtonCDC object to get move command data from CDC.</param>
        private void SetMoveCommandData(ref WordButtonCDC l_pWordButtonCDC)
        {
            // In window-open mode only the type decides the counts: word gives 1 for source and
            // destination, and bit gives 2. Any other type keeps the counts already in the struct,
            // 1 and 1 after the bool constructor.
            if (l_pWordButtonCDC.CurrentMode == eCurrentMode.WindowOpen)
            {
                if (l_pWordButtonCDC.DataType == eDataType.E_DT_WORD)
                {
                    this.m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer = this.m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer = 1;
                }
                else
                    if (eDataType.E_DT_BIT == l_pWordButtonCDC.DataType)
                {
                    this.m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer = this.m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer = 2;
                }
            }
            else
            {
                // Otherwise the source count is ValueTransfer and the destination count is
                // ValueTransfer times ValueWriter. ValueTransfer 4 and ValueWriter 3 give 4 and
                // 12, and GetMoveCommandData divides 12 by 4 to get 3 back. The byte casts keep
                // only the low 8 bits of larger values.
                this.m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer = (byte)l_pWordButtonCDC.ValueTransfer;
                this.m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer = (byte)(l_pWordButtonCDC.ValueTransfer * l_pWordButtonCDC.ValueWriter);
            }

            // Bit 1 marks a reference destination device and bit 0 a reference source device.
            // Unchecked states do not clear these bits, so they only match the component when the
            // byte starts at zero.
            if (eCheckState.E_CHECKED == l_pWordButtonCDC.EUseRefDestDevice)
            {
                BitOperations.SetBitAtPosition(ref m_MoveCommandActionDataRangeStruct.m_byActionMode, 1, true);
            }

            if (eCheckState.E_CHECKED == l_pWordButtonCDC.EUseRefDevice)
            {
                BitOperations.SetBitAtPosition(ref m_MoveCommandActionDataRangeStruct.m_byActionMode, 0, true);
            }

            // Every move record gets bit 2 cleared and bit 7 set, whatever the component holds.
            BitOperations.SetBitAtPosition(ref m_MoveCommandActionDataRangeStruct.m_byActionMode, 2, false);
            BitOperations.SetBitAtPosition(ref m_MoveCommandActionDataRangeStruct.m_byActionMode, 7, true);

            // The four devices are filled in the order Read and Write use for them: source,
            // destination, reference source, reference destination.
            SerializationManager.Default.GetDeviceInfo(l_pWordButtonCDC.SSourceDataDevice, ref this.m_SourceDeviceInformationStruct);
            SerializationManager.Default.GetDeviceInfo(l_pWordButtonCDC.SDestinationDevice, ref this.m_DestinationDeviceInformationStruct);
            SerializationManager.Default.GetDeviceInfo(l_pWordButtonCDC.SUseRefDevice, ref this.m_ReferenceDeviceSourceStruct);
            SerializationManager.Default.GetDeviceInfo(l_pWordButtonCDC.SUseRefDestDevice, ref this.m_ReferenceDeviceDestinationStruct);
        }

        /// <summary>
        /// Function to get the move command data to CDC.
        /// </summary>
        /// <param name="l_pWordButtonCDC">WordButtonCDC object to set move command data to CDC.</param>
        private void GetMoveCommandData(ref WordButtonCDC l_pWordButtonCDC)
        {
            // A clear bit leaves the component's check state untouched instead of setting it to
            // unchecked.
            if (BitOperations.GetBitAtPosition((ushort)this.m_MoveCommandActionDataRangeStruct.m_byActionMode, 0))
            {
                l_pWordButtonCDC.EUseRefDevice = eCheckState.E_CHECKED;
            }
            if (BitOperations.GetBitAtPosition(this.m_MoveCommandActionDataRangeStruct.m_byActionMode, 1))
            {
                l_pWordButtonCDC.EUseRefDestDevice = eCheckState.E_CHECKED;
            }

            // In window-open mode a destination count of 1 maps to word and 2 to bit. Other counts
            // leave DataType as it was.
            if (this.GetCurrentMode(this.m_HeaderRangeForMoveStruct.m_nCurrentMode) == eCurrentMode.WindowOpen)
            {
                if (1 == this.m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer)
                {
                    l_pWordButtonCDC.DataType = eDataType.E_DT_WORD;
                }
                else
                    if (2 == this.m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer)
                {
                    l_pWordButtonCDC.DataType = eDataType.E_DT_BIT;
                }
            }
            else
            {
                // ValueWriter is recovered by dividing the destination count by the source count,
                // for example 12 by 4 gives 3. A stored source count of zero makes this division
                // throw DivideByZeroException.
                l_pWordButtonCDC.ValueTransfer = this.m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer;
                l_pWordButtonCDC.ValueWriter = (byte)(this.m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer / l_pWordButtonCDC.ValueTransfer);
            }

            // Every move record comes back as a COMPARE button whose source data comes from a
            // device.
            l_pWordButtonCDC.ActionMode = eActionMode.COMPARE;

            l_pWordButtonCDC.SSourceDataDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.m_SourceDeviceInformationStruct, "WORD_R_RW");
            l_pWordButtonCDC.SDestinationDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.m_DestinationDeviceInformationStruct, "WORD_RW");
            l_pWordButtonCDC.SUseRefDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.m_ReferenceDeviceSourceStruct, "WORD_R_RW");
            l_pWordButtonCDC.SUseRefDestDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.m_ReferenceDeviceDestinationStruct, "WORD_R_RW");
            l_pWordButtonCDC.SourceData = eSourceData.DEVICE;
        }
        #endregion
        #region arith command
        /// <summary>
        /// Function to set the arithmetic command data from CDC.
        /// </summary>
        /// <param name="l_pWordButtonCDC">WordButtonCDC object to get arithmetic command data from CDC.</param>
        private void SetArithmeticCommandData(ref WordButtonCDC l_pWordButtonCDC)
        {
            // Bit 7 is always set for arithmetic records, and the low nibble uses the same type
            // codes as the write command: NONE 1, INT16 2, UINT32 3, INT32 9, UINT16 10, HEX16 11,
            // DT_F 13.
            BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 7, true);
            // As in the write command, bits are only added, so the type codes hold only when the
            // low nibble starts at zero. E_DT_WORD shares code 1 with NONE.
            switch (l_pWordButtonCDC.DataType)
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
                default:
                    break;

            }

            // Bit 6 records whether the second operand is a device (set) or a number (clear).
            // Read, Write and GetData(ReadTableSO) all test this bit.
            if (eSourceData.DEVICE == l_pWordButtonCDC.SourceData)
            {
                BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6, true);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6, false);
            }


            // Operator codes: WORDARITHJUG 1, E_ADD 2, E_SUB 3, E_MULTI 4, E_DIV 5. Any other
            // action mode keeps the stored operator, which is 1 after the bool constructor.
            switch (l_pWordButtonCDC.ActionMode)
            {
                case eActionMode.WORDARITHJUG:
                    this.m_ArithmeticCommandActionDataRangeStruct.m_byOperator = 1;
                    break;
                case eActionMode.E_ADD:
                    this.m_ArithmeticCommandActionDataRangeStruct.m_byOperator = 2;
                    break;
                case eActionMode.E_SUB:
                    this.m_ArithmeticCommandActionDataRangeStruct.m_byOperator = 3;
                    break;
                case eActionMode.E_MULTI:
                    this.m_ArithmeticCommandActionDataRangeStruct.m_byOperator = 4;
                    break;
                case eActionMode.E_DIV:
                    this.m_ArithmeticCommandActionDataRangeStruct.m_byOperator = 5;
                    break;
            }

            // A Hexadecimal state other than checked or unchecked leaves the display type
            // unchanged.
            if (eCheckState.E_CHECKED == l_pWordButtonCDC.Hexadecimal)
            {
                this.m_ArithmeticCommandActionDataRangeStruct.m_byDisplayType = 1;
            }
            else
                if (l_pWordButtonCDC.Hexadecimal == eCheckState.E_UNCHECKED)
            {
                this.m_ArithmeticCommandActionDataRangeStruct.m_byDisplayType = 0;
            }

            // The first operand device is filled first, then the second operand, then the
            // destination, the same order as in the serialized record.
            SerializationManager.Default.GetDeviceInfo(l_pWordButtonCDC.SSource1Device, ref this.m_SourceDeviceInformationStruct);
            if (eSourceData.DEVICE == l_pWordButtonCDC.SourceData)
            {
                // A parameterless DEVICE_STRUCT is filled and then stored in the union, replacing
                // any second-operand device that was there.
                DEVICE_STRUCT l_SourceDevice = new DEVICE_STRUCT();
                SerializationManager.Default.GetDeviceInfo(l_pWordButtonCDC.SSourceDataDevice, ref l_SourceDevice);
                this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F = l_SourceDevice;
            }
            else
            {
                // A number operand fills element 0 of the float or the uint array and sets element
                // 1 to zero. Both arrays must exist, as the bool and copy constructors of the
                // union provide.
                if (l_pWordButtonCDC.DataType == eDataType.DT_F)
                {
                    this.m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[0] = (float)l_pWordButtonCDC.Value;
                    this.m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[1] = 0;
                }
                else
                {
                    this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0] = (uint)l_pWordButtonCDC.Value;
                    this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1] = 0;
                }
            }

            SerializationManager.Default.GetDeviceInfo(l_pWordButtonCDC.SDestinationDevice, ref this.m_DestinationDeviceInformationStruct);
        }

        /// <summary>
        /// Function to get the arithmetic command data to CDC.
        /// </summary>
        /// <param name="l_pWordButtonCDC">WordButtonCDC object to set arithmetic command data to CDC.</param>
        private void GetArithmeticCommandData(ref WordButtonCDC l_pWordButtonCDC)
        {
            byte l_iActionMode_DataType_WriteData = 0;
            // The low nibble is the data type code. Bits 6 and 7 lie above it and are tested
            // separately.
            l_iActionMode_DataType_WriteData = (byte)(m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData & 0xF);

            // Display type 1 gives hexadecimal and 0 decimal. Any other byte leaves the
            // Hexadecimal state unchanged.
            if (1 == m_ArithmeticCommandActionDataRangeStruct.m_byDisplayType)
            {
                l_pWordButtonCDC.Hexadecimal = eCheckState.E_CHECKED;
            }
            else
                if (m_ArithmeticCommandActionDataRangeStruct.m_byDisplayType == 0)
            {
                l_pWordButtonCDC.Hexadecimal = eCheckState.E_UNCHECKED;
            }

            // An unknown type code falls back to INT16, as in the write command.
            switch (l_iActionMode_DataType_WriteData)
            {
                case 1:
                    l_pWordButtonCDC.DataType = eDataType.NONE;
                    break;
                case 2:
                    l_pWordButtonCDC.DataType = eDataType.INT16;
                    break;
                case 3:
                    l_pWordButtonCDC.DataType = eDataType.UINT32;
                    break;
                case 9:
                    l_pWordButtonCDC.DataType = eDataType.INT32;
                    break;
                case 10:
                    l_pWordButtonCDC.DataType = eDataType.UINT16;
                    break;
                case 11:
                    l_pWordButtonCDC.DataType = eDataType.HEX16;
                    break;
                case 13:
                    l_pWordButtonCDC.DataType = eDataType.DT_F;
                    break;
                default:
                    l_pWordButtonCDC.DataType = eDataType.INT16;
                    break;
            }

            // Operator codes map back to action modes in the order SetArithmeticCommandData
            // assigns them. An unknown code leaves ActionMode unchanged.
            switch (this.m_ArithmeticCommandActionDataRangeStruct.m_byOperator)
            {
                case 1:
                    l_pWordButtonCDC.ActionMode = eActionMode.WORDARITHJUG;
                    break;
                case 2:
                    l_pWordButtonCDC.ActionMode = eActionMode.E_ADD;
                    break;
                case 3:
                    l_pWordButtonCDC.ActionMode = eActionMode.E_SUB;
                    break;
                case 4:
                    l_pWordButtonCDC.ActionMode = eActionMode.E_MULTI;
                    break;
                case 5:
                    l_pWordButtonCDC.ActionMode = eActionMode.E_DIV;
                    break;
            }

            ScriptManager.ScriptCompiler.CRegisteredDeviceCDC l_pScreenCommandDeviceinfo = new ScriptManager.ScriptCompiler.CRegisteredDeviceCDC();
            l_pScreenCommandDeviceinfo.m_dwAddress = (int)this.m_SourceDeviceInformationStruct.Address;
            l_pScreenCommandDeviceinfo.m_nBit = this.m_SourceDeviceInformationStruct.Bit;
            l_pScreenCommandDeviceinfo.m_byDeviceID = this.m_SourceDeviceInformationStruct.DeviceID;
            l_pScreenCommandDeviceinfo.m_byPortNo = this.m_SourceDeviceInformationStruct.PortNo;

            // The first operand device is converted back into its address string for the
            // component.
            l_pWordButtonCDC.SSource1Device = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.m_SourceDeviceInformationStruct, "WORD_R_RW");
            // When bit 6 is set, the second operand is a device, copied field by field into a
            // fresh struct before conversion. When it is clear, the operand is a number taken from
            // element 0 of the float array for DT_F or of the uint array otherwise.
            if (BitOperations.GetBitAtPosition(m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6))
            {
                l_pWordButtonCDC.SourceData = eSourceData.DEVICE;
                DEVICE_STRUCT l_SourceDevice = new DEVICE_STRUCT();
                l_SourceDevice.Bit = this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.Bit;
                l_SourceDevice.DeviceID = this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.DeviceID;
                l_SourceDevice.PortNo = this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.PortNo;
                l_SourceDevice.Address = this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.Address;

                l_pWordButtonCDC.SSourceDataDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(l_SourceDevice, "WORD_R_RW");
            }
            else
            {
                l_pWordButtonCDC.SourceData = eSourceData.NUMBER;
                // The null checks leave Value as the component had it when the array is missing.
                if (l_pWordButtonCDC.DataType == eDataType.DT_F)
                {
                    if (this.m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1 != null)
                    {
                        l_pWordButtonCDC.Value = this.m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[0];
                    }
                }
                else if (l_pWordButtonCDC.DataType == eDataType.UINT16)
                {
                    if (this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2 != null)
                    {
                        // UINT16 operands keep their unsigned value, so 65535 stays 65535.
                        l_pWordButtonCDC.Value = this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0];
                    }
                }
                else
                {
                    if (this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2 != null)
                    {
                        // The unsigned operand is reinterpreted as signed for non-UINT16 integer
                        // types, so 0xFFFFFFFF reads back as -1.
                        l_pWordButtonCDC.Value = (int)this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0];
                    }
                }
            }

            // The destination device is converted back last, as in the other helpers.
            l_pWordButtonCDC.SDestinationDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.m_DestinationDeviceInformationStruct, "WORD_RW");
        }
        #endregion
        #region logical command
        /// <summary>
        /// Function to set the logical command data from CDC.
        /// </summary>
        /// <param name="l_pWordButtonCDC">WordButtonCDC object to get logical command data from CDC.</param>
        private void SetLogicalCommandData(ref WordButtonCDC l_pWordButtonCDC)
        {
            // Bit 7 is always set for logical records, as for arithmetic ones.
            BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 7, true);
            // DT_F is not handled here, so a DT_F logical button leaves only bit 7 in the
            // low-nibble data, and its type reads back as INT16.
            switch (l_pWordButtonCDC.DataType)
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
                // E_DT_WORD and NONE share code 1, which reads back as NONE.
                case eDataType.E_DT_WORD:
                case eDataType.NONE:
                    BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 0, true);
                    break;
                case eDataType.INT32:
                    BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 0, true);
                    BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 3, true);
                    break;
                default:
                    break;

            }

            // Bit 6 marks a device as the second operand, and a clear bit marks a number, as in
            // the arithmetic record.
            if (eSourceData.DEVICE == l_pWordButtonCDC.SourceData)
            {
                BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6, true);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6, false);
            }

            // Logical operator codes are E_OR 1, E_AND 2 and WORDLOGICALNOT 3. Another action mode
            // keeps the stored operator, 1 after the bool constructor, which reads back as E_OR.
            switch (l_pWordButtonCDC.ActionMode)
            {
                case eActionMode.E_AND:
                    this.m_LogicalCommandActionDataRangeStruct.m_byOperator = 2;
                    break;
                case eActionMode.E_OR:
                    this.m_LogicalCommandActionDataRangeStruct.m_byOperator = 1;
                    break;
                case eActionMode.WORDLOGICALNOT:
                    this.m_LogicalCommandActionDataRangeStruct.m_byOperator = 3;
                    break;
            }

            if (eCheckState.E_CHECKED == l_pWordButtonCDC.Hexadecimal)
            {
                this.m_LogicalCommandActionDataRangeStruct.m_byDisplayType = 1;
            }
            else
                if (l_pWordButtonCDC.Hexadecimal == eCheckState.E_UNCHECKED)
            {
                this.m_LogicalCommandActionDataRangeStruct.m_byDisplayType = 0;
            }

            // The first operand device, then the second operand, then the destination, in record
            // order.
            SerializationManager.Default.GetDeviceInfo(l_pWordButtonCDC.SSource1Device, ref this.m_SourceDeviceInformationStruct);

            if (eSourceData.DEVICE == l_pWordButtonCDC.SourceData)
            {
                DEVICE_STRUCT l_SourceDevice = new DEVICE_STRUCT();
                SerializationManager.Default.GetDeviceInfo(l_pWordButtonCDC.SSourceDataDevice, ref l_SourceDevice);
                this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F = l_SourceDevice;
            }
            else
            {
                // A number operand fills element 0 of the array chosen by data type and sets
                // element 1 to zero.
                if (l_pWordButtonCDC.DataType == eDataType.DT_F)
                {
                    this.m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[0] = (float)l_pWordButtonCDC.Value;
                    this.m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[1] = 0;
                }
                else
                {
                    this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0] = (uint)l_pWordButtonCDC.Value;
                    this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[1] = 0;
                }
            }

            SerializationManager.Default.GetDeviceInfo(l_pWordButtonCDC.SDestinationDevice, ref this.m_DestinationDeviceInformationStruct);
        }

        /// <summary>
        /// Function to get the logical command data to CDC.
        /// </summary>
        /// <param name="l_pWordButtonCDC">WordButtonCDC object to set logical command data to CDC.</param>
        private void GetLogicalCommandData(ref WordButtonCDC l_pWordButtonCDC)
        {
            // Display type 1 gives hexadecimal and 0 decimal. Other bytes leave the Hexadecimal
            // state as it was.
            if (1 == this.m_LogicalCommandActionDataRangeStruct.m_byDisplayType)
            {
                l_pWordButtonCDC.Hexadecimal = eCheckState.E_CHECKED;
            }
            else
                if (this.m_LogicalCommandActionDataRangeStruct.m_byDisplayType == 0)
            {
                l_pWordButtonCDC.Hexadecimal = eCheckState.E_UNCHECKED;
            }

            byte l_iActionMode_DataType_WriteData = 0;
            l_iActionMode_DataType_WriteData = (byte)(m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData & 0xF);
            // There is no DT_F case here. Code 13, like any other unknown code, falls back to
            // INT16.
            switch (l_iActionMode_DataType_WriteData)
            {
                case 1:
                    l_pWordButtonCDC.DataType = eDataType.NONE;
                    break;
                case 2:
                    l_pWordButtonCDC.DataType = eDataType.INT16;
                    break;
                case 3:
                    l_pWordButtonCDC.DataType = eDataType.UINT32;
                    break;
                case 9:
                    l_pWordButtonCDC.DataType = eDataType.INT32;
                    break;
                case 10:
                    l_pWordButtonCDC.DataType = eDataType.UINT16;
                    break;
                case 11:
                    l_pWordButtonCDC.DataType = eDataType.HEX16;
                    break;
                default:
                    l_pWordButtonCDC.DataType = eDataType.INT16;
                    break;
            }

            // Operator codes map back using the logical order: 1 is OR, 2 is AND, 3 is NOT. An
            // unknown code leaves ActionMode unchanged.
            switch (this.m_LogicalCommandActionDataRangeStruct.m_byOperator)
            {
                case 1:
                    l_pWordButtonCDC.ActionMode = eActionMode.E_OR;
                    break;
                case 2:
                    l_pWordButtonCDC.ActionMode = eActionMode.E_AND;
                    break;
                case 3:
                    l_pWordButtonCDC.ActionMode = eActionMode.WORDLOGICALNOT;
                    break;
            }

            l_pWordButtonCDC.SSource1Device = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.m_SourceDeviceInformationStruct, "WORD_R_RW");
            // Bit 6 selects a device or a number for the second operand. Unlike the arithmetic
            // form, a non-float number is passed on unsigned, so 0xFFFFFFFF becomes 4294967295.
            if (BitOperations.GetBitAtPosition(m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData, 6))
            {
                l_pWordButtonCDC.SourceData = eSourceData.DEVICE;
                DEVICE_STRUCT l_SourceDevice = new DEVICE_STRUCT();
                l_SourceDevice.Bit = this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.Bit;
                l_SourceDevice.DeviceID = this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.DeviceID;
                l_SourceDevice.PortNo = this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.PortNo;
                l_SourceDevice.Address = this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F.Address;
                l_pWordButtonCDC.SSourceDataDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(l_SourceDevice, "WORD_R_RW");
            }
            else
            {
                l_pWordButtonCDC.SourceData = eSourceData.NUMBER;
                if (l_pWordButtonCDC.DataType == eDataType.DT_F)
                {
                    l_pWordButtonCDC.Value = this.m_ArithOrLogCalCommandValueDeviceUnion.m_flArrSource2_Value_2F1[0];
                }
                else
                {
                    l_pWordButtonCDC.Value = this.m_ArithOrLogCalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2[0];
                }
            }
            // The destination device is converted back into its address string.
            l_pWordButtonCDC.SDestinationDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.m_DestinationDeviceInformationStruct, "WORD_RW");
        }
        #endregion

        /// <summary>
        /// Function to Set the Parts link data.
        /// </summary>
        /// <param name="a_pPartsLinkData">Referencing the PartsLinkData Struct."></param>
        /// <param name="a_uiPartsDataPtr">UInt a_uiPartsDataPtrparam to get UInt a_uiPartsDataPtrdata.</param>
        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, uint a_uiPartsDataPtr)
        {
            #region Set From PD Button
            // Two link entries describe this button. The first, with link type 16 and
            // PARTS_LINK_DATA_BUTTON, points at the base PD button block, and the second points at
            // the word record that follows it.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = 16;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = WindOINV3.Common.Enums.SerializationConstants.PARTS_LINK_DATA_BUTTON;
            // base.m_HeaderRangeStruct names the base class member that the field of the same name
            // declared here hides. The first entry therefore carries the base part number, and the
            // second carries this record's part number.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = base.m_HeaderRangeStruct.m_nPartNo;
            // The short casts keep only the low 16 bits of the coordinates.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;
            // The pointer is moved past the base block so that the second entry points at the word
            // header. A pointer of 1000 with a base size of 40 gives 1040. The parameter is passed
            // by value, so the caller's pointer does not change.
            a_uiPartsDataPtr += base.GetSize();

            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = WindOINV3.Common.Enums.SerializationConstants.PARTS_DATA_LINK_TYPE2;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = this.m_HeaderRangeStruct.m_byPartID;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = this.m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
            #endregion
        }

       
        /// <summary>
        /// We defined attributes for the Word Button
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            /// <summary>
            /// Header Size is defined here
            /// </summary>
            public byte m_byHeaderSize;
            /// <summary>
            /// Part ID is defined here
            /// </summary>
            public byte m_byPartID;
            /// <summary>
            /// Part No is defined  here
            /// </summary>
            public short m_nPartNo;

            /// <summary>
            /// default constructor is defined here
            /// </summary>
            /// <param name="dummy">boolean dummy variable</param>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                // All fields are assigned first because a struct constructor cannot use this until
                // every field is set, and only then can Marshal.SizeOf(this) run. The size, 4
                // bytes for two bytes and a short, is the starting header size, and the part ID
                // defaults to PIDWW.
                this.m_byHeaderSize = 0;
                this.m_byPartID = (byte)WORDPARTID.PIDWW;
                this.m_nPartNo = 0;
                this.m_byHeaderSize = (byte)Marshal.SizeOf(this);
            }
            /// <summary>
            /// copy constructor is defined here
            /// </summary>
            /// <param name="a_HeaderRangeStruct">pass the header range param</param>
            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT a_HeaderRangeStruct)
            {
                // MemberwiseClone boxes the struct and returns a shallow copy, which for these
                // value fields equals a plain assignment.
                this = (HEADERRANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        }
        /// <summary>
        /// Header range for move struct is defined here
        /// </summary>
        public struct HEADERRANGE_FORMOVE_STRUCT
        {
            /// <summary>
            /// Current mode for move is defined here
            /// </summary>
            public short m_nCurrentMode;
            /// <summary>
            /// revision number for move is defined here
            /// </summary>
            public short m_nRevisionNo;

            /// <summary>
            /// default constructor is defined here
            /// </summary>
            /// <param name="dummy">boolean dummy variable</param>
            public HEADERRANGE_FORMOVE_STRUCT(bool dummy)
            {
                // The defaults are window-open mode and revision 10. Read replaces both values,
                // and SetData replaces only the mode.
                this.m_nCurrentMode = (short)eCurrentMode.WindowOpen;
                this.m_nRevisionNo = 10;
            }
            /// <summary>
            /// copy constructor is defined here
            /// </summary>
            /// <param name="a_HeaderRangeStruct">pass the header range param</param>
            public HEADERRANGE_FORMOVE_STRUCT(HEADERRANGE_FORMOVE_STRUCT a_HeaderRangeStruct)
            {
                this = (HEADERRANGE_FORMOVE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        }
        /// <summary>
        /// VAL union struct is defined here
        /// </summary>
        public struct VAL_UNION
        {
            /// <summary>
            /// float data is defined here
            /// </summary>
            public float m_fData;
            /// <summary>
            /// ui data is defined here
            /// </summary>
            public uint m_uiData;
            /// <summary>
            /// default constructor is defined here
            /// </summary>
            public VAL_UNION(bool dummy)
            {
                // The two fields are separate members, so setting one leaves the other unchanged.
                // Read and Write choose which one to serialize from the data type bits.
                this.m_fData = 0.0f;
                this.m_uiData = 0;
            }
            /// <summary>
            /// copy constructor is defined here
            /// </summary>
            /// <param name="a_ValUnion">pass the header range param</param>
            public VAL_UNION(VAL_UNION a_ValUnion)
            {
                this = (VAL_UNION)a_ValUnion.MemberwiseClone();
            }
        }
        /// <summary>
        /// write command action data enum struct is defined here
        /// </summary>
        public struct WRITECOMMANDACTIONDATARANGE1_STRUCT
        {
            #region Variable declaration
            /// <summary>
            /// action mode or data type is defined here
            /// </summary>
            public byte m_byActionModeOrDataType;
            /// <summary>
            /// display type is defined here
            /// </summary>
            public byte m_byDisplayType;
            /// <summary>
            /// key type is defined here
            /// </summary>
            public byte m_byKeyType;
            /// <summary>
            /// dummy2 is defined here
            /// </summary>
            public byte m_byDummy2;
            /// <summary>
            /// ON data is defined here
            /// </summary>
            public VAL_UNION m_unionOnData;
            /// <summary>
            /// OFF data ids defined here
            /// </summary>
            public VAL_UNION m_unionOffData;
            #endregion

            /// <summary>
            /// default constructor is defined here
            /// </summary>
            /// <param name="dummy">boolean dummy variable</param>
            public WRITECOMMANDACTIONDATARANGE1_STRUCT(bool dummy)
            {
                // All four bytes start at zero, which the bit setting in SetData and
                // SetWriteCommandData relies on. Both value unions start with both fields at zero.
                this.m_byActionModeOrDataType = 0;
                this.m_byDisplayType = 0;
                this.m_byKeyType = 0;
                this.m_byDummy2 = 0;
                this.m_unionOnData = new VAL_UNION();
                this.m_unionOffData = new VAL_UNION();
            }
            /// <summary>
            /// copy constructor is defined here
            /// </summary>
            /// <param name="a_WriteCommandActionDataRange1Struct">pass the header range param</param>
            public WRITECOMMANDACTIONDATARANGE1_STRUCT(WRITECOMMANDACTIONDATARANGE1_STRUCT a_WriteCommandActionDataRange1Struct)
            {
                this.m_byActionModeOrDataType = a_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType; /** Condition - GlobalMacro.cs have these Macros changed*/
                this.m_byDisplayType = a_WriteCommandActionDataRange1Struct.m_byDisplayType;
                this.m_byKeyType = a_WriteCommandActionDataRange1Struct.m_byKeyType;
                this.m_byDummy2 = a_WriteCommandActionDataRange1Struct.m_byDummy2;
                this.m_unionOnData = new VAL_UNION(a_WriteCommandActionDataRange1Struct.m_unionOnData);
                this.m_unionOffData = new VAL_UNION(a_WriteCommandActionDataRange1Struct.m_unionOffData);
            }
        }
        /// <summary>
        /// write command action data enum struct 2 is defined here
        /// </summary>
        public struct WRITECOMMANDACTIONDATARANGE2_STRUCT
        {
            #region Variable declaration
            /// <summary>
            /// no of transfer is defined here
            /// </summary>
            public byte m_byNoOfTransfer;
            /// <summary>
            /// dummy 4th array variable is defined here
            /// </summary>
            public byte[] m_byArrDummy4;
            #endregion

            /// <summary>
            /// default constructor is defined here
            /// </summary>
            /// <param name="dummy">boolean dummy variable</param>
            public WRITECOMMANDACTIONDATARANGE2_STRUCT(bool dummy)
            {
                // Three zero padding bytes. Write indexes all three, so the array must exist
                // before writing.
                this.m_byNoOfTransfer = 0;
                this.m_byArrDummy4 = new byte[3];
            }
            /// <summary>
            /// copy constructor is defined here
            /// </summary>
            /// <param name="a_WriteCommandActionDataRange2Struct">pass the header range param</param>
            public WRITECOMMANDACTIONDATARANGE2_STRUCT(WRITECOMMANDACTIONDATARANGE2_STRUCT a_WriteCommandActionDataRange2Struct)
            {
                // MemberwiseClone is shallow, so the copy shares the same m_byArrDummy4 array with
                // its source.
                this = (WRITECOMMANDACTIONDATARANGE2_STRUCT)a_WriteCommandActionDataRange2Struct.MemberwiseClone();
            }
        }
        /// <summary>
        /// move command action data range struct is defined here
        /// </summary>
        public struct MOVECOMMANDACTIONDATA_RANGE_STRUCT
        {
            #region Variable declaration
            /// <summary>
            /// action mode is defined here
            /// </summary>
            public byte m_byActionMode;
            /// <summary>
            /// source data transfer is defined here
            /// </summary>
            public byte m_bySourceDataTransfer;
            /// <summary>
            /// destination data transfer is defined here
            /// </summary>
            public byte m_byDestinationDataTransfer;
            /// <summary>
            /// dummy2 is defined here
            /// </summary>
            public byte m_byDummy2;
            #endregion

            /// <summary>
            /// default constructor is defined here
            /// </summary>
            /// <param name="dummy">boolean dummy variable</param>
            public MOVECOMMANDACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                // Source and destination counts default to 1. SetMoveCommandData keeps them in
                // window-open mode for types other than word and bit, and GetMoveCommandData reads
                // a destination count of 1 as word.
                this.m_byActionMode = 0;
                this.m_bySourceDataTransfer = 1;
                this.m_byDestinationDataTransfer = 1;
                this.m_byDummy2 = 0;
            }
            /// <summary>
            /// copy constructor is defined here
            /// </summary>
            /// <param name="a_MoveCommandActionDataRange">pass the header range param</param>
            public MOVECOMMANDACTIONDATA_RANGE_STRUCT(MOVECOMMANDACTIONDATA_RANGE_STRUCT a_MoveCommandActionDataRange)
            {
                this = (MOVECOMMANDACTIONDATA_RANGE_STRUCT)a_MoveCommandActionDataRange.MemberwiseClone();
            }
        }
       
        /// <summary>
        /// Arithmetic command action data range struct is defined here
        /// </summary>
        public struct ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT
        {
            #region Variable declaration
            /// <summary>
            /// action mode data type write data is defined here
            /// </summary>
            public byte m_byActionMode_DataType_WriteData;
            /// <summary>
            /// dummy1 is defined here
            /// </summary>
            public byte m_byDummy1;
            /// <summary>
            /// operator is defined here
            /// </summary>
            public byte m_byOperator;
            /// <summary>
            /// displaytype is defined here
            /// </summary>
            public byte m_byDisplayType;
            #endregion

            /// <summary>
            /// default constructor is defined here
            /// </summary>
            /// <param name="dummy">boolean dummy variable</param>
            public ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                // The operator defaults to 1, which GetArithmeticCommandData reads as
                // WORDARITHJUG.
                this.m_byActionMode_DataType_WriteData = 0;
                this.m_byDummy1 = 0;
                this.m_byOperator = 1;
                this.m_byDisplayType = 0;
            }
            /// <summary>
            /// copy constructor is defined here
            /// </summary>
            /// <param name="a_ArithCommandActionDataRangeStruct">pass the header range param</param>
            public ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT(ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT a_ArithCommandActionDataRangeStruct)
            {
                this = (ARITHMETICCOMMANDACTIONDATA_RANGE_STRUCT)a_ArithCommandActionDataRangeStruct.MemberwiseClone();
            }
        }
        /// <summary>
        /// Logical command action data range struct is defined here
        /// </summary>
        public struct LOGICALCOMMANDACTIONDATA_RANGE_STRUCT
        {
            #region Variable declaration
            /// <summary>
            /// action mode data type writedata is defined here
            /// </summary>
            public byte m_byActionMode_DataType_WriteData;
            /// <summary>
            /// ummy 1 is defined here
            /// </summary>
            public byte m_byDummy1;
            /// <summary>
            /// operator is defined here
            /// </summary>
            public byte m_byOperator;
            /// <summary>
            /// display type is defined here
            /// </summary>
            public byte m_byDisplayType;
            #endregion

            /// <summary>
            /// default constructor is defined here
            /// </summary>
            /// <param name="dummy">boolean dummy variable</param>
            public LOGICALCOMMANDACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                // The operator defaults to 1, which GetLogicalCommandData reads as E_OR.
                this.m_byActionMode_DataType_WriteData = 0;
                this.m_byDummy1 = 0;
                this.m_byOperator = 1;
                this.m_byDisplayType = 0;
            }
            /// <summary>
            /// copy constructor is defined here
            /// </summary>
            /// <param name="a_LogicalCommandActionDataRangeStruct">pass the header range param</param>
            public LOGICALCOMMANDACTIONDATA_RANGE_STRUCT(LOGICALCOMMANDACTIONDATA_RANGE_STRUCT a_LogicalCommandActionDataRangeStruct)
            {
                this = (LOGICALCOMMANDACTIONDATA_RANGE_STRUCT)a_LogicalCommandActionDataRangeStruct.MemberwiseClone();
            }
        }
        /// <summary>
        /// Arit or Log cal command value device union struct is defined here
        /// </summary>
        public struct ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION
        {
            #region Variable declaration
            /// <summary>
            /// float source2 value 2f1 array is declared here
            /// </summary>
            public float[] m_flArrSource2_Value_2F1;
            /// <summary>
            /// UI source2 value 2f2 array is declared here
            /// </summary>
            public uint[] m_uiArrSource2_Value_2F2;
            /// <summary>
            /// Source2 device 2ds is declared here
            /// </summary>
            public DEVICE_STRUCT m_Source2_Device_2F; 
            #endregion

            /// <summary>
            /// default constructor is defined here
            /// </summary>
            /// <param name="dummy">boolean dummy variable</param>
            public ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(bool dummy)
            {
                // Both two-element arrays exist from the start, because Read and the Set helpers
                // index them directly. The device starts as a parameterless DEVICE_STRUCT.
                this.m_flArrSource2_Value_2F1 = new float[2];
                this.m_uiArrSource2_Value_2F2 = new uint[2];
                this.m_Source2_Device_2F = new DEVICE_STRUCT();
            }
            /// <summary>
            /// copy constructor is defined here
            /// </summary>
            /// <param name="a_AritologicalCommandValueDeviceUnion">pass the header range param</param>
            public ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION(ARITHORLOGCALCOMMANDVALUE_DEVICE_UNION a_AritologicalCommandValueDeviceUnion)
            {
                // The arrays are cloned so that the copy owns its own operand values. Clone on a
                // null array throws NullReferenceException, as it would for a default-initialised
                // union.
                this.m_flArrSource2_Value_2F1 = (float[])a_AritologicalCommandValueDeviceUnion.m_flArrSource2_Value_2F1.Clone();
                this.m_uiArrSource2_Value_2F2 = (uint[])a_AritologicalCommandValueDeviceUnion.m_uiArrSource2_Value_2F2.Clone();
                this.m_Source2_Device_2F = new DEVICE_STRUCT(a_AritologicalCommandValueDeviceUnion.m_Source2_Device_2F);
            }
                        
        }

        /// <summary>
        /// Function to Set The Word button data based on layerorder
        /// </summary>
        /// <param name="component">passing the icomponent param</param>
        public void SetDataForMultiFunctionButton(IComponent component)
        {
            // A component that is not a PartObjectComponent makes the member access throw
            // NullReferenceException. Otherwise its partDataCDC goes to the ref overload as a
            // PartLabelCDC.
            PartLabelCDC partDataCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;
            SetDataForMultiFunctionButton(ref partDataCDC);
        }
        #region Get Reserve area data
        /// <summary>
        /// Function ot read the reserve device infromation
        /// </summary>
        /// <param name="readTableSO"></param>
        /// <return type> void </return type>
        public override void GetData(ReadTableSO readTableSO)
        {
            //for reserve area
            byte l_iActionModeOrDataType = 0;
            // Words per device access, passed to AddDeviceToReadTable and AddDeviceToWriteTable.
            // It stays 0 for an unknown part ID.
            uint l_pMulticandData = 0;
            // The multiplier is the number of words read or written per value. In window-open mode
            // it is 1 for the NONE, INT16 and UINT32 codes (1, 2, 3) and 2 otherwise. In other
            // modes it is the stored transfer count.
            switch (m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)WORDPARTID.PIDWW:
                    // In window-open mode a NONE, INT16 or UINT32 code (1, 2, 3) gives 1 and any
                    // other code gives 2, so INT32 (9) gives 2. In other modes the stored transfer
                    // count is used directly, for example 6 for three UINT16 values.
                    if (GetCurrentMode(Convert.ToInt16(m_iCurrentMode)) == eCurrentMode.WindowOpen)
                    {
                        l_iActionModeOrDataType = (byte)(m_WriteCommandActionDataRange1Struct.m_byActionModeOrDataType & 0xF);
                        l_pMulticandData = (uint)((l_iActionModeOrDataType == 1 || l_iActionModeOrDataType == 2 || l_iActionModeOrDataType == 3) ? 1 : 2);
                    }
                    else
                    {
                        l_pMulticandData = this.m_WriteCommandActionDataRange2Struct.m_byNoOfTransfer;
                    }
                    break;
                case (byte)WORDPARTID.PIDWMC:
                    // For a move record, window-open mode gives 1 for a source count of 1 and 2
                    // for any other count. Other modes use the destination count.
                    if (GetCurrentMode(this.m_HeaderRangeForMoveStruct.m_nCurrentMode) == eCurrentMode.WindowOpen)
                    {
                        l_pMulticandData = (uint)(this.m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer == 1 ? 1 : 2);
                    }
                    else
                    {
                        l_pMulticandData = this.m_MoveCommandActionDataRangeStruct.m_byDestinationDataTransfer;
                    }
                    // Each reference device is read only when its bit is set. The plain source
                    // device is read only when there is no reference source, and its size is the
                    // source count.
                    if (BitOperations.GetBitAtPosition(this.m_MoveCommandActionDataRangeStruct.m_byActionMode, 1))
                    {
                        AddDeviceToReadTable(this.m_ReferenceDeviceDestinationStruct, readTableSO, true);
                    }
                    if (BitOperations.GetBitAtPosition(this.m_MoveCommandActionDataRangeStruct.m_byActionMode, 0))
                    {
                        AddDeviceToReadTable(this.m_ReferenceDeviceSourceStruct, readTableSO, true);
                    }
                    if (!BitOperations.GetBitAtPosition(this.m_MoveCommandActionDataRangeStruct.m_byActionMode, 0))
                    {
                        AddDeviceToReadTable(this.m_SourceDeviceInformationStruct, readTableSO, true, m_MoveCommandActionDataRangeStruct.m_bySourceDataTransfer);
                    }
                    break;
                case (byte)WORDPARTID.PIDWAC:
                    l_iActionModeOrDataType = (byte)(m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData & 0xF);
                    l_pMulticandData = (uint)((l_iActionModeOrDataType == 1 || l_iActionModeOrDataType == 2 || l_iActionModeOrDataType == 3) ? 1 : 2);
                    // 0x40 is bit 6, the same device-operand flag that Read and Write test. A
                    // number operand adds no device.
                    if ((m_ArithmeticCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData & 0x40) != 0)
                    {
                        AddDeviceToReadTable(this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F, readTableSO, true, l_pMulticandData);
                    }
                    break;
                case (byte)WORDPARTID.PIDWLC:
                    l_iActionModeOrDataType = (byte)(m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData & 0xF);
                    l_pMulticandData = (uint)((l_iActionModeOrDataType == 1 || l_iActionModeOrDataType == 2 || l_iActionModeOrDataType == 3) ? 1 : 2);
                    if ((m_LogicalCommandActionDataRangeStruct.m_byActionMode_DataType_WriteData & 0x40) != 0)
                    {
                        AddDeviceToReadTable(this.m_ArithOrLogCalCommandValueDeviceUnion.m_Source2_Device_2F, readTableSO, true, l_pMulticandData);
                    }
                    break;
            }
            //Destination data
            if (!BitOperations.GetBitAtPosition(this.m_MoveCommandActionDataRangeStruct.m_byActionMode, 1))
            {
                AddDeviceToReadTable(this.m_DestinationDeviceInformationStruct, readTableSO, false, l_pMulticandData);
            }
            // The destination is always added to the write table with the same word count.
            AddDeviceToWriteTable(this.m_DestinationDeviceInformationStruct, readTableSO, l_pMulticandData);

            // Bit 4 of z.m_byActionOrViewMode adds m_ReferenceDeviceStruct to the read table.
            if (BitOperations.GetBitAtPosition(this.z.m_byActionOrViewMode, 4))
            {
                AddDeviceToReadTable(this.m_ReferenceDeviceStruct, readTableSO, true);
            }

            // A move record added its source device above, so only the other record kinds add it
            // here, sized by the multiplier.
            if (m_HeaderRangeStruct.m_byPartID != (byte)WORDPARTID.PIDWMC)
            {
                AddDeviceToReadTable(this.m_SourceDeviceInformationStruct, readTableSO, true, l_pMulticandData);
            }
            // Devices of the trigger and visibility conditions are added last.
            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(readTableSO);
            objTriggerConditionManagerSO.SetVisibleTriggerDeviceDataForReadTable(readTableSO);
        }
        #endregion


        /// <summary>
        ///  Function to set the header values to the cdc  based on multifunctionbuttons.
        /// </summary>
        /// <param name="screenCountManager"> passing the screen count manager value </param>
        /// <returns>return the cdc value</returns>
        public IComponent GetDataForMultiFunctionButton(ScreenCountManager screenCountManager )
        {
            // The manager is stored so that later numbering uses the same counters. Entity IDs
            // here come from WordWriteCommandCounter, not from WordButtonCounter as in GetData.
            this.ScreenCountManager = screenCountManager;

            // create component.
            EntityId = ++screenCountManager.WordWriteCommandCounter;
            PartObjectComponent partObjectComponent = new PartObjectComponent(EntityId, "WORDBUTTON");
            PartLabelCDC partDataCDC = partObjectComponent.partDataCDC as PartLabelCDC;
            WordButtonCDC pWordButtonCDC = partObjectComponent.partDataCDC as WordButtonCDC;            

            //Backup the device if this part is from part library
            GetBackupDeviceDataForPartLibrary(partDataCDC);

            // The multi-function base routine replaces the base GetData. No comment is copied and
            // no layer order is returned, so the layer below is taken from z.layerFlg.
            GetDataForMultiFunctionButton(ref partDataCDC);

            partObjectComponent.partDataCDC.EntityType = eEntityType.E_WORDBUTTON;

            switch (m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)WORDPARTID.PIDWW:
                    GetWriteCommandData(ref pWordButtonCDC);
                    partObjectComponent.partDataCDC.CurrentMode = GetCurrentMode(Convert.ToInt16(m_iCurrentMode));
                    break;
                case (byte)WORDPARTID.PIDWMC:
                    GetMoveCommandData(ref pWordButtonCDC);
                    partObjectComponent.partDataCDC.CurrentMode = GetCurrentMode(this.m_HeaderRangeForMoveStruct.m_nCurrentMode);
                    break;
                case (byte)WORDPARTID.PIDWAC:
                    GetArithmeticCommandData(ref pWordButtonCDC);
                    partObjectComponent.partDataCDC.CurrentMode = GetCurrentMode(Convert.ToInt16(m_iCurrentMode));
                    break;
                case (byte)WORDPARTID.PIDWLC:
                    GetLogicalCommandData(ref pWordButtonCDC);
                    partObjectComponent.partDataCDC.CurrentMode = GetCurrentMode(Convert.ToInt16(m_iCurrentMode));
                    break;
                default:
                    break;
            }
            if (BitOperations.GetBitAtPosition(z.m_byActionOrViewMode, 2))
            {
                pWordButtonCDC.ActionModeForMultiFunction = eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_SETTINGMODE;
            }
            else if (!BitOperations.GetBitAtPosition(z.m_byActionOrViewMode, 2))
            {
                pWordButtonCDC.ActionModeForMultiFunction = eActionMode.SETDATA_MULTIPLESETMULTIPLERESET_OPERATIONMODE;
            }
            partObjectComponent.StartPoint = new Point(partDataCDC.ptStart.X, partDataCDC.ptStart.Y);
            partObjectComponent.EndPoint = new Point(partDataCDC.ptEnd.X, partDataCDC.ptEnd.Y);
            // layerFlg 1 gives the front layer, and any other value gives the back layer.
            partObjectComponent.LayerOrder = (this.z.layerFlg == 1) ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER;

            return partObjectComponent;
        }

        /// <summary>
        /// Functiom to Set the word button Name for multifunction button
        /// </summary>
        /// <param name="component"></param>
        public void SetNameForMultiFunctionButton(IComponent component)
        {
            var comp = (component as PartObjectComponent).partDataCDC;
            PartLabelCDC partDataCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;
            // Forwards the component's partDataCDC as a PartLabelCDC to the ref overload, which
            // sets the name.
            SetNameForMultiFunctionButton(ref partDataCDC);
        }

        /// <summary>
        /// This function is used to back up the device data for part library parts.
        /// </summary>
        /// <param name="cdc"></param>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            //If this part is from part library, then need to maintain backup for Device
            if (IsPartLibrary)
            {
                // The backup is written only for part library parts that are not on their first
                // save. In every other case the CDC backup stays as it is.
                if (!cdc.IsPartLibFirstSave)
                {
                    // Input and visible condition data and the keep devices are backed up. SetData
                    // calls this last, after every device struct has been filled.
                    objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
                    objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup(cdc.VisibleConditionData);
                    SetKeepDeviceForPartLibrary<WordButtonSO>(this, cdc.KeepDeviceData);
                }
            }
        }

        /// <summary>
        /// This function is used to get back up the device data for part library parts.
        /// </summary>
        /// <param name="cdc"></param>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            //If this part is from part library, then need to get backup for Device
            if (IsPartLibrary)
            {
                // Restores the keep devices into this object and copies the condition backups onto
                // the CDC. GetData calls this before the base fields and the word fields are
                // filled.
                GetKeepDeviceForPartLibrary<WordButtonSO>(this, ref cdc.KeepDeviceData, "");
                cdc.InputConditionData = (ITriggerData)objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
                cdc.VisibleConditionData = (ITriggerData)objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
            }
        }

    }
}
