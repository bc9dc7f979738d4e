/*
 * Holds the settings of a ramp pulse-output function block and moves them between three forms:
 * typed fields set through properties, the string list CommunicationData, and an 18-byte binary
 * record plus a 4-byte header. GetFunctionBlockSpecificBinaryData writes the record. With two
 * secondary operands, ReadFunctionBlockSpecificBinaryData takes those 18 bytes off the front of a
 * DataBuffer, decodes the fields, then calls LoadCommunicationData so the string list matches
 * them. SetCommunicationData goes the other way, reading the fields back from the list, and the
 * clone method fills a copy's list in the same seven-slot order. The remaining overrides supply
 * connector and operand names, operand sizes and types, and rows for a settings comparison.
 */
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using FBDValidation;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using System.Security.Cryptography;
using WindLDR.CommonInterfaces.TagManager;

using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals;
namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    /// <summary>
    /// Class for RAMP Function Block
    /// </summary>
    [Serializable]
    public class FBRAMP : FBPulseBase
    {
        /// <summary>
        /// Operands Index
        /// </summary>
        private const int operationModeIndex = 0;
        /// <summary>
        /// Together with operationModeIndex at 0, these constants match the CommunicationData slots
        /// that LoadCommunicationData and SetCommunicationData use: steady frequency 1, initial
        /// frequency 2, change time 3, reversible control 4, direction 5, preset 6.
        /// </summary>
        private const int steadyPulseFrequencyIndex = 1;
        private const int initialPulseFrequencyIndex = 2;
        private const int frequencyChangeTimeIndex = 3;
        private const int reversibleControlEnableIndex = 4;
        private const int controlDirectionIndex = 5;
        private const int presetValueIndex = 6;

        /// <summary>
        /// Operation Mode
        /// </summary>
        private int operationMode;

        /// <summary>
        /// Steady Pulse Frequency
        /// </summary>
        private int steadyPulseFrequency = 100;

        /// <summary>
        /// Initial Pulse Frequency
        /// </summary>
        private int initialPulseFrequency = 100;

        /// <summary>
        /// Frequency change time
        /// </summary>
        private int frequencyChangeTime = 100;

        /// <summary>
        /// Reversible Control Enable
        /// </summary>
        private int reversibleControlEnable;

        /// <summary>
        /// Control Direction
        /// </summary>
        private bool controlDirection;

        /// <summary>
        /// Preset value
        /// </summary>
        private int presetValue = 100000000;

        /// <summary>
        /// In this class, neither controlRegister nor operationStatus is written to the binary
        /// record or to CommunicationData; both start as a boxed int zero.
        /// </summary>
        private object controlRegister = 0;

        private object operationStatus = 0;

        /// <summary>
        /// Gets and sets Control Register
        /// </summary>
        public object ControlRegister
        {
            get { return controlRegister; }
            set { controlRegister = value; }
        }

        /// <summary>
        /// Gets and sets Operation Status
        /// </summary>
        public object OperationStatus
        {
            get { return operationStatus; }
            set { operationStatus = value; }
        }

        /// <summary>
        /// Sets and gets Operation Mode
        /// </summary>
        public int OperationMode
        {
            get { return operationMode; }
            set { operationMode = value; }
        }
        public int SteadyPulseFrequency
        {
            get { return steadyPulseFrequency; }
            set { steadyPulseFrequency = value; }
        }
        public int InitialPulseFrequency
        {
            get { return initialPulseFrequency; }
            set { initialPulseFrequency = value; }
        }
        public int FrequencyChangeTime
        {
            get { return frequencyChangeTime; }
            set { frequencyChangeTime = value; }
        }
        public int ReversibleControlEnable
        {
            get { return reversibleControlEnable; }
            set { reversibleControlEnable = value; }
        }
        public bool ControlDirection
        {
            get { return controlDirection; }
            set { controlDirection = value; }
        }
        public int PresetValue
        {
            get { return presetValue; }
            set { presetValue = value; }
        }

        /// <summary>
        /// Creates two secondary operands, tags the block as type 34, and lets every input
        /// connector and the first output connector be inverted; that output's inversion later
        /// becomes bit 0x80 of the option byte.
        /// </summary>
        public FBRAMP(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            InitSecondryOperandList(2); //We need by default 2 Operand Structures
            BlockType = 34;
            foreach (IFBConnector ifbConnector in InputConnectors)
            {
                ifbConnector.IsInversionPossible = true;
            }
            OutputConnectors[0].IsInversionPossible = true;
        }

        /// <summary>
        /// To copy the function block
        /// </summary>
        /// <param name="newFunctionBlock">New Function Block</param>
        /// <returns>Function Block</returns>
        public override IFunctionBlock DeepCloneParameterAndAddtionalProperties(IFunctionBlock newFunctionBlock)
        {
            // The cast throws InvalidCastException if newFunctionBlock is not an FBRAMP.
            FBRAMP block = (FBRAMP)newFunctionBlock;
            List<WindLDR.Globals.Structures.OperandStruct> tempList = new List<WindLDR.Globals.Structures.OperandStruct>();
            tempList.AddRange(ListOfSecondryOperands);
            // Copies each secondary operand's allocation number into the copy by position, so
            // index i here becomes index i there.
            for (int i = 0; i < tempList.Count; i++)
            {
                newFunctionBlock.SetOperandStructValue(i, tempList[i].AllocationNumber);
            }

            block.OutputNumber = OutputNumber;

            // A new list is built from this block's current field values in the seven-slot order
            // that SetCommunicationData reads; direction is stored as "1" or "0" because
            // SetCommunicationData compares slot 5 with "1".
            block.CommunicationData = new List<string>();

            block.CommunicationData.Insert(0, operationMode.ToString());

            block.CommunicationData.Insert(1, steadyPulseFrequency.ToString());

            block.CommunicationData.Insert(2, initialPulseFrequency.ToString());

            block.CommunicationData.Insert(3, FrequencyChangeTime.ToString());

            block.CommunicationData.Insert(4, ReversibleControlEnable.ToString());

            block.CommunicationData.Insert(5, controlDirection ? "1" : "0");

            block.CommunicationData.Insert(6, PresetValue.ToString());

            //Add extra string at the END - Only to match the number of operands in BuildCommmand
            block.CommunicationData.Add("-1");
            // With the two "-1" padding entries, the copy's list holds nine strings.
            block.CommunicationData.Add("-1");
            return newFunctionBlock;
        }

        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            // The header is four bytes: block ID, option byte, then two bytes of the main
            // operand's allocation value.
            byte[] binaryData = new byte[4];
            //FB No
            binaryData[0] = FunctionBlockID;

            //option byte
            byte optionByte = 0;
            bool isOutputNegated = OutputConnectors[0].IsInverted;
            // Bit 0x80 of the option byte marks an inverted first output.
            optionByte = isOutputNegated ? (byte)(optionByte | 0x80) : (byte)(optionByte | 0x0);

            //Pulse Output bit
            switch (OutputNumber)
            {
                // Bit 0 selects the pulse output: it is set for PULS2 and left clear for PULS1 and
                // any other number, so an inverted output on PULS2 gives 0x81.
                case (int)OutputNumberEnum.PULS1:
                    {
                        optionByte = (byte)(optionByte | 0x0);
                    }
                    break;
                case (int)OutputNumberEnum.PULS2:
                    {
                        optionByte = (byte)(optionByte | 0x1);
                    }
                    break;
                default:
                    {
                        optionByte = (byte)(optionByte | 0x0);
                    }
                    break;
            }
            binaryData[1] = optionByte;

            // BitConverter returns bytes in machine order, so on a little-endian machine the two
            // bytes kept are the low 16 bits of the allocation value, low byte first.
            byte[] byOperandBinaryData = BitConverter.GetBytes(WindLDR.Globals.Functions.GlobalFunctions.GetAllocationNumberValue(OperandStructure.AllocationNumber));
            binaryData[2] = byOperandBinaryData[0];
            binaryData[3] = byOperandBinaryData[1];

            return binaryData;
        }


        public override byte[] GetFunctionBlockSpecificBinaryData(params Object[] parameters)
        {
            // Layout with two secondary operands: bytes 0-3 operands, 4 OPT, 5 OPT2 (zero), 6-7
            // steady frequency, 8-9 initial frequency, 10-11 change time, 12-13 blank, 14-17
            // preset value. The 14 fixed bytes leave room for two operands.
            byte[] baBinaryData = new byte[18];

            byte[] baTempBinaryData = null;
            int index = 0;

            //Command Execution
            for (int i = 0; i < ListOfSecondryOperands.Count; i++)
            {
                baTempBinaryData = new byte[2];

                UInt32 _operandType = (UInt32)WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(this.GetOperandStruct(i).AllocationNumber);
                // ProcessAllocationNumber encodes each operand into two bytes, which are copied in
                // operand order.
                ProcessAllocationNumber(GetOperandStruct(i), 0, -1, ref baTempBinaryData);
                baBinaryData[index] = baTempBinaryData[0];
                index++;
                baBinaryData[index] = baTempBinaryData[1];
                index++;
            }

            byte OPT = 0;

            // OPT bit 0x04 or 0x08 encodes reversible control value 1 or 2, and bit 0x01 encodes
            // operation mode 1; any other value leaves its bits clear. For example, reversible 2
            // with mode 1 gives 0x09.
            switch (reversibleControlEnable)
            {
                case 1:
                    OPT |= 0x04;
                    break;
                case 2:
                    OPT |= 0x08;
                    break;
                default:
                    OPT |= 0x00;
                    break;
            }

            switch (operationMode)
            {
                case 0:
                    OPT |= 0x00;
                    break;
                case 1:
                    OPT |= 0x01;
                    break;
                default:
                    OPT |= 0x00;
                    break;
            }

            baBinaryData[index] = OPT;
            index++;

            //Blank- OPT2
            baBinaryData[index] = 0;
            index++;

            // Only the first two bytes of each 4-byte int are written, so on a little-endian
            // machine the frequencies and change time keep only their low 16 bits; 100 goes out as
            // 0x64, 0x00.
            baTempBinaryData = BitConverter.GetBytes(steadyPulseFrequency);
            baBinaryData[index] = baTempBinaryData[0];
            index++;
            baBinaryData[index] = baTempBinaryData[1];
            index++;

            baTempBinaryData = BitConverter.GetBytes(initialPulseFrequency);
            baBinaryData[index] = baTempBinaryData[0];
            index++;
            baBinaryData[index] = baTempBinaryData[1];
            index++;

            baTempBinaryData = BitConverter.GetBytes(frequencyChangeTime);
            baBinaryData[index] = baTempBinaryData[0];
            index++;
            baBinaryData[index] = baTempBinaryData[1];
            index++;
            // for UA20 Hardware Version OPT4 and OPT5 is Blank

            byte[] buffer2 = new byte[2];
            // Writes the two zero bytes of the blank OPT4 and OPT5 slots.
            foreach (var b in buffer2)
            {
                baBinaryData[index] = b;
                index++;
            }

            byte[] baPresetValue = BitConverter.GetBytes(presetValue);

            byte[] baPresetValueConv = new byte[baPresetValue.Length];

            // When IsEndianUpperWord is false, the two 16-bit halves are swapped. On a
            // little-endian machine the default 100000000 (0x05F5E100) gives bytes 00 E1 F5 05,
            // which are written as F5 05 00 E1.
            if (GlobalFunctions.IsEndianUpperWord)
            {
                baPresetValueConv = baPresetValue;
            }
            else
            {
                baPresetValueConv[0] = baPresetValue[2];
                baPresetValueConv[1] = baPresetValue[3];
                baPresetValueConv[2] = baPresetValue[0];
                baPresetValueConv[3] = baPresetValue[1];
            }

            // The loop variable shadows the presetValue field and holds one byte at a time.
            foreach (byte presetValue in baPresetValueConv)
            {
                baBinaryData[index] = presetValue;
                index++;
            }

            return baBinaryData;
        }

        /// <summary>
        /// Called at the end of ReadFunctionBlockSpecificBinaryData once the fields are decoded.
        /// Inserting at 0 to 6 puts the seven settings ahead of any entries the list already holds,
        /// while the two "-1" padding entries are appended after all of them.
        /// </summary>
        public void LoadCommunicationData()
        {
            CommunicationData.Insert(0, operationMode.ToString());

            CommunicationData.Insert(1, steadyPulseFrequency.ToString());

            CommunicationData.Insert(2, initialPulseFrequency.ToString());

            CommunicationData.Insert(3, FrequencyChangeTime.ToString());

            CommunicationData.Insert(4, ReversibleControlEnable.ToString());

            CommunicationData.Insert(5, controlDirection ? "1" : "0");

            CommunicationData.Insert(6, PresetValue.ToString());

            //Add extra string at the END - Only to match the number of operands in BuildCommmand
            CommunicationData.Add("-1");
            CommunicationData.Add("-1");
        }

        /// <summary>
        /// Sets the Communication Data
        /// </summary>
        public override void SetCommunicationData()
        {
            // Reads back the seven slots that LoadCommunicationData writes. The list needs at
            // least seven entries, a non-numeric string makes Convert.ToInt32 throw
            // FormatException, and any slot 5 value other than "1" gives a false direction.
            operationMode = Convert.ToInt32(CommunicationData[0]);
            steadyPulseFrequency = Convert.ToInt32(CommunicationData[1]);
            initialPulseFrequency = Convert.ToInt32(CommunicationData[2]);
            frequencyChangeTime = Convert.ToInt32(CommunicationData[3]);
            reversibleControlEnable = Convert.ToInt32(CommunicationData[4]);
            if (CommunicationData[5].Equals("1"))
            {
                controlDirection = true;
            }
            else
            {
                controlDirection = false;
            }
            presetValue = Convert.ToInt32(CommunicationData[6]);
        }

        /// <summary>
        /// To Get Output Number to give in file
        /// </summary>
        /// <param name="optionByte">byte</param>
        /// <returns>optionByte - byte</returns>
        public override byte GetOutputNumber(byte optionByte)
        {
            // Uses the same bit rule as the header's option byte: PULS2 sets bit 0, and PULS1 or
            // any other output number returns optionByte unchanged.
            switch ((OutputNumberEnum)OutputNumber)
            {
                case OutputNumberEnum.PULS1:
                    {
                        optionByte = (byte)(optionByte | 0x0);
                    }
                    break;
                case OutputNumberEnum.PULS2:
                    {
                        optionByte = (byte)(optionByte | 0x1);
                    }
                    break;
            }

            return optionByte;
        }

        /// <summary>
        /// To Read Function BLock Specific Binary Data
        /// </summary>
        /// <param name="codeFileData">codeFileData DataBuffer</param>
        /// <param name="block">IFunctionBlock block</param>
        /// <param name="symboltable">ISymbolTable symboltable</param>
        public override void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFileData, ref IFunctionBlock block, ISymbolTable symboltable)
        {
            // Works on an array copy of the buffer. Each pass removes two bytes from both the copy
            // and codeFileData, so every operand is decoded from offset 0 and the two stay
            // aligned.
            byte[] binaryData = new byte[codeFileData.Size];
            Array.Copy(codeFileData.GetDataBuffer(), binaryData, binaryData.Length);
            for (int i = 0; i < ListOfSecondryOperands.Count; i++)
            {
                int dxStart = 0;
                string dataType = GetOperandFromBinaryData(binaryData, ref dxStart);
                SetOperandStructValue(i, dataType);
                AddNewDeviceAddressToSymbolTable(symboltable, dataType);
                List<byte> lstBinaryData = binaryData.ToList();

                for (int j = 0; j < 2; j++)
                {
                    codeFileData.RemoveAt(0);
                    lstBinaryData.RemoveAt(0);
                }
                binaryData = lstBinaryData.ToArray();
            }

            // After the operands, byte 0 is OPT. Bit 0x04 is tested before 0x08, so a byte with
            // both bits set reads as HALF.
            byte typeOption = codeFileData[0];

            if ((typeOption & 0x04).Equals(0x04))
            {
                ReversibleControlEnable = (int)IsReversibleControlEnable.HALF;
            }
            else if ((typeOption & 0x08).Equals(0x08))
            {
                ReversibleControlEnable = (int)IsReversibleControlEnable.FULL;
            }
            else
            {
                ReversibleControlEnable = (int)IsReversibleControlEnable.DISABLE;
            }

            if ((typeOption & 0x01).Equals(0x01))
            {
                this.OperationMode = (int)Mode.CONTINUOUS;
            }
            else
            {
                this.OperationMode = (int)Mode.SINGAL;
            }

            // Drops OPT and the blank OPT2 byte.
            RemoveBytes(codeFileData, 2);

            //Blank - OPT2

            byte[] byCountBuffer = new byte[2];

            byCountBuffer[0] = codeFileData[0];
            byCountBuffer[1] = codeFileData[1];
            // BitConverter.ToInt16 reads signed values, so raw words from 0x8000 upward come back
            // negative; bytes 0x10, 0x27 give 10000 on a little-endian machine.
            steadyPulseFrequency = Convert.ToInt32(BitConverter.ToInt16(byCountBuffer, 0));

            byCountBuffer = new byte[2];
            byCountBuffer[0] = codeFileData[2];
            byCountBuffer[1] = codeFileData[3];
            initialPulseFrequency = Convert.ToInt32(BitConverter.ToInt16(byCountBuffer, 0));

            RemoveBytes(codeFileData, 4);

            byCountBuffer = new byte[2];
            byCountBuffer[0] = codeFileData[0];
            byCountBuffer[1] = codeFileData[1];
            frequencyChangeTime = Convert.ToInt32(BitConverter.ToInt16(byCountBuffer, 0));
            // Drops the change time and the two blank OPT4/OPT5 bytes, leaving the four preset
            // bytes at the front.
            RemoveBytes(codeFileData, 4);
            byte[] bytes = new byte[4];

            // Undoes the word swap made by GetFunctionBlockSpecificBinaryData, so F5 05 00 E1
            // becomes 00 E1 F5 05 and reads back as 100000000 on a little-endian machine.
            if (!GlobalFunctions.IsEndianUpperWord)
            {
                bytes[0] = codeFileData[2];

                bytes[1] = codeFileData[3];
                bytes[2] = codeFileData[0];
                bytes[3] = codeFileData[1];
            }
            else
            {
                bytes[0] = codeFileData[0];
                bytes[1] = codeFileData[1];
                bytes[2] = codeFileData[2];
                bytes[3] = codeFileData[3];
            }
            presetValue = BitConverter.ToInt32(bytes, 0);
            // Direction is not decoded from the record, so slot 5 reflects the current
            // controlDirection field. The final RemoveBytes brings the total taken to 18 bytes
            // with two operands, matching the writer.
            LoadCommunicationData();
            RemoveBytes(codeFileData, 4);
        }

        /// <summary>
        /// To Get Name for each Input Connector
        /// </summary>
        /// <param name="index">index - int</param>
        /// <returns>string - Name of the Input Connector</returns>
        public override string GetParameterNameForInputConnector(int index)
        {
            string strParameterName = string.Empty;

            // Connector indices start at 1 here; index 0 and anything above 3 get an empty name.
            if (index == 1)
            {
                strParameterName = "EN";
            }
            else if (index == 2)
            {
                strParameterName = "INI";
            }
            else if (index == 3)
            {
                strParameterName = "DIR";
            }

            return strParameterName;
        }

        /// <summary>
        /// To Get Name for Secondary Operands
        /// </summary>
        /// <param name="index">index - int</param>
        /// <returns>string - Name of the Secondary Operand</returns>
        public override string GetParameterNameForSecondaryOperands(int index)
        {
            switch ((int)index)
            {
                // S1 and D1 name the two operands the constructor creates; any other index gives
                // "-".
                case 0:
                    return "S1";
                case 1:
                    return "D1";
            }
            return "-";
        }

        /// <summary>
        /// To Get number of occupied operands
        /// </summary>
        /// <param name="operandIndex">operandIndex - int</param>
        /// <returns>int - number of occupied operands</returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex)
        {
            switch ((int)operandIndex)
            {
                // S1 counts as 9 occupied operands and D1 as 4; any other index counts as 1.
                case 0:
                    return 9;
                case 1:
                    return 4;
            }
            return 1;
        }

        /// <summary>
        /// To Get Data Type of Each Operand
        /// </summary>
        /// <param name="operandIndex">operandIndex - int</param>
        /// <returns>EnumDataTypes - DataType</returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch ((int)operandIndex)
            {
                // S1 is Word and D1 is Double; other indices have NoDataType.
                case 0:
                    return EnumDataTypes.Word;
                case 1:
                    return EnumDataTypes.Double;
            }
            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// To Get Data Specific to Function Block
        /// </summary>
        /// <param name="functionBlock">functionBlock - IFunctionBlock</param>
        /// <param name="compareColumnsNames">compareColumnsNames - List of string</param>
        /// <param name="compareData">compareData - List of string</param>
        public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
        {
            // Replaces whatever lists the caller passed with new ones. Each column name has its
            // value at the same position, starting with a header row whose value is empty.
            string strEnabled = XMLResourceManager.Default.GetMLString("IDS_ENABLED");
            string strDisabled = XMLResourceManager.Default.GetMLString("IDS_DISABLED");
            compareColumnsNames = new List<string>();
            compareData = new List<string>();

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DATA_SETTINGS_01"));
            compareData.Add("");
            // The cast throws InvalidCastException unless functionBlock is an FBRAMP; values are
            // read from that block, not from this one.
            FBRAMP objFBRAMP = (FBRAMP)functionBlock;

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("OPERATION_MODE"));
            // The mode is shown as the MODE_0 text followed by the raw number.
            compareData.Add(XMLResourceManager.Default.GetMLString("MODE_0") + " " + objFBRAMP.operationMode.ToString());
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("RAMP_SPF"));
            compareData.Add(objFBRAMP.steadyPulseFrequency.ToString());
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("RAMP_IPF"));
            compareData.Add(objFBRAMP.InitialPulseFrequency.ToString());
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("RAMP_FCR"));
            compareData.Add(objFBRAMP.FrequencyChangeTime.ToString());
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("RAMP_RCE"));
            // Reversible value 0 and any unknown value both show the REVERSIBLE0 text.
            switch (objFBRAMP.reversibleControlEnable)
            {
                case 0:
                    default:
                        compareData.Add(XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE0"));
                        break;
                    case 1:
                        compareData.Add(XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE1"));
                        break;
                    case 2:
                        compareData.Add(XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE2"));
                        break;
            }
                
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("PULSE_PRE_VALUE"));
            // Convert.ToBoolean on an int is false only for 0, so the preset shows as "-" when
            // reversible control is 0; a value of 1 or 2 shows the number.
            compareData.Add(Convert.ToBoolean(objFBRAMP.reversibleControlEnable) == false ? "-" :
                                objFBRAMP.PresetValue.ToString());
        }
    }
}
