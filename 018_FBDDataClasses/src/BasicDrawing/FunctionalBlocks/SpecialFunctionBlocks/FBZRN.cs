/*
 * Holds the settings of a ZRN pulse-output function block and moves them between three forms:
 * typed fields, the string list CommunicationData, and a 10-byte binary record plus a 4-byte
 * header. The settings are operation mode, initial pulse frequency, creep mode and creep pulse
 * frequency. GetFunctionBlockSpecificBinaryData writes the record.
 * ReadFunctionBlockSpecificBinaryData takes the same bytes off the front of a DataBuffer using the
 * private RemoveBytes helper, decodes the fields, and rebuilds the string list through
 * LoadCommunicationData. SetCommunicationData reads the fields back from that list, and the clone
 * method fills a copy's list in the same four-slot order. The remaining overrides name connectors
 * and operands and build comparison rows.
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
    /// Class for ZRN FB
    /// </summary>
    [Serializable]
    public class FBZRN : FBPulseBase
    {
        /// <summary>
        /// creepOperationMode and operationMode each map to one OPT bit in the binary record: 0x02
        /// and 0x01 respectively.
        /// </summary>
        private int creepOperationMode;
        private int operationMode;
        /// <summary>
        /// The index constants match the CommunicationData slots: operation mode 0, initial
        /// frequency 1, creep mode 2, creep frequency 3.
        /// </summary>
        private const int operationModeIndex = 0;
        private const int initialPulsFrequencyIndex = 1;
        private const int creepOperationModeIndex = 2;
        private const int crrepPulseFrequencyIndex = 3;
        /// <summary>
        /// Creep Pulse Frequency
        /// </summary>
        private int creepPulseFrequency = 100;
        /// <summary>
        /// Initial Puls Frequency
        /// </summary>
        private int initialPulseFrequency = 100;

        /// <summary>
        /// In this class, neither controlRegister nor operationStatus goes into the binary record
        /// or into CommunicationData.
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

        public int OperationMode
        {
            get { return operationMode; }
            set { operationMode = value; }
        }

        public int InitialPulseFrequency
        {
            get { return initialPulseFrequency; }
            set { initialPulseFrequency = value; }
        }
        public int CreepOperationMode
        {
            get { return creepOperationMode; }
            set { creepOperationMode = value; }
        }

        public int CreepPulseFrequency
        {
            get { return creepPulseFrequency; }
            set { creepPulseFrequency = value; }
        }

        /// <summary>
        /// Function Block Properties Constructor
        /// </summary>
        public FBZRN(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            // Creates two secondary operands, tags the block as type 33, and lets every input and
            // the first output be inverted; that output's inversion becomes bit 0x80 of the option
            // byte.
            InitSecondryOperandList(2); //We need by default 2 Operand Structures
            BlockType = 33;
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
            // Throws InvalidCastException if newFunctionBlock is not an FBZRN.
            FBZRN block = (FBZRN)newFunctionBlock;

            List<WindLDR.Globals.Structures.OperandStruct> tempList = new List<WindLDR.Globals.Structures.OperandStruct>();
            tempList.AddRange(ListOfSecondryOperands);
            // Copies each secondary operand's allocation number into the same position on the
            // copy.
            for (int i = 0; i < tempList.Count; i++)
            {
                newFunctionBlock.SetOperandStructValue(i, tempList[i].AllocationNumber);
            }

            block.OutputNumber = OutputNumber;

            // Rebuilds the copy's list from this block's current fields in the slot order that
            // SetCommunicationData reads; with the one "-1" padding entry it holds five strings.
            block.CommunicationData = new List<string>();

            block.CommunicationData.Insert(0, operationMode.ToString());

            block.CommunicationData.Insert(1, InitialPulseFrequency.ToString());

            block.CommunicationData.Insert(2, CreepOperationMode.ToString());

            block.CommunicationData.Insert(3, CreepPulseFrequency.ToString());

            //Add extra string at the END - Only to match the number of operands in BuildCommmand
            block.CommunicationData.Add("-1");
            return newFunctionBlock;
        }

        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            // The header is four bytes: block ID, then the option byte, then two bytes of the main
            // operand's allocation value (the low 16 bits on a little-endian machine). In the
            // option byte, 0x80 marks an inverted output and bit 0 marks PULS2, so both together
            // give 0x81.
            byte[] binaryData = new byte[4];
            //FB No
            binaryData[0] = FunctionBlockID;

            //option byte
            byte optionByte = 0;
            bool isOutputNegated = OutputConnectors[0].IsInverted;
            optionByte = isOutputNegated ? (byte)(optionByte | 0x80) : (byte)(optionByte | 0x0);

            //Pulse Output bit
            switch (OutputNumber)
            {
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

            byte[] byOperandBinaryData = BitConverter.GetBytes(WindLDR.Globals.Functions.GlobalFunctions.GetAllocationNumberValue(OperandStructure.AllocationNumber));
            binaryData[2] = byOperandBinaryData[0];
            binaryData[3] = byOperandBinaryData[1];

            return binaryData;
        }

        public override byte[] GetFunctionBlockSpecificBinaryData(params Object[] parameters)
        {
            // Layout with two secondary operands: bytes 0-3 operands, 4 OPT, 5 OPT2 (zero), 6-7
            // initial frequency, 8-9 creep frequency. The six fixed bytes leave room for two
            // operands.
            byte[] baBinaryData = new byte[10];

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

            // Creep mode 1 sets 0x02 and operation mode 1 sets 0x01, while other values leave
            // their bit clear. So creep 1 with mode 0 gives 0x02, and both at 1 give 0x03.
            switch (creepOperationMode)
            {
                case 0:
                    OPT |= 0x00;
                    break;
                case 1:
                    OPT |= 0x02;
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

            // Only two bytes of each 4-byte int are written, which are the low 16 bits on a
            // little-endian machine, so 100 goes out as 0x64, 0x00.
            baTempBinaryData = BitConverter.GetBytes(initialPulseFrequency);
            baBinaryData[index] = baTempBinaryData[0];
            index++;
            baBinaryData[index] = baTempBinaryData[1];
            index++;

            baTempBinaryData = BitConverter.GetBytes(creepPulseFrequency);
            baBinaryData[index] = baTempBinaryData[0];
            index++;
            baBinaryData[index] = baTempBinaryData[1];
            index++;
            return baBinaryData;
        }

        /// <summary>
        /// Called at the end of ReadFunctionBlockSpecificBinaryData. Inserting at 0 to 3 puts the
        /// four settings ahead of any existing entries, and the "-1" padding entry is appended
        /// after them all.
        /// </summary>
        public void LoadCommunicationData()
        {
            CommunicationData.Insert(0, operationMode.ToString());

            CommunicationData.Insert(1, InitialPulseFrequency.ToString());

            CommunicationData.Insert(2, CreepOperationMode.ToString());

            CommunicationData.Insert(3, CreepPulseFrequency.ToString());

            //Add extra string at the END - Only to match the number of operands in BuildCommmand
            CommunicationData.Add("-1");
        }

        /// <summary>
        /// Sets the Communication Data
        /// </summary>
        public override void SetCommunicationData()
        {
            // Reads back the four slots that LoadCommunicationData writes. Fewer than four entries
            // throws ArgumentOutOfRangeException, and a non-numeric string throws FormatException.
            operationMode = Convert.ToInt32(CommunicationData[0]);
            initialPulseFrequency = Convert.ToInt32(CommunicationData[1]);
            creepOperationMode = Convert.ToInt32(CommunicationData[2]);
            creepPulseFrequency = Convert.ToInt32(CommunicationData[3]);
        }

        /// <summary>
        /// To Get Output Number to give in file
        /// </summary>
        /// <param name="optionByte">byte</param>
        /// <returns>optionByte - byte</returns>
        public override byte GetOutputNumber(byte optionByte)
        {
            // PULS2 sets bit 0; PULS1 or any other output number returns optionByte unchanged.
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

        public override void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFileData, ref IFunctionBlock block, ISymbolTable symboltable)
        {
            // Each pass decodes the operand at offset 0 of the array copy, then removes two bytes
            // from both the copy and codeFileData, so the next operand is again at the front.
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

            // After the operands, byte 0 is OPT: bit 0x02 selects PULSE creep mode instead of
            // TIME, and bit 0x01 selects CONTINUOUS instead of SINGAL.
            byte typeOption = codeFileData[0];

            if ((typeOption & 0x02).Equals(0x02))
            {
                creepOperationMode = (int)ZRNCreepMode.PULSE;
            }
            else
            {
                creepOperationMode = (int)ZRNCreepMode.TIME;
            }

            if ((typeOption & 0x01).Equals(0x01))
            {
                this.OperationMode = (int)Mode.CONTINUOUS;
            }
            else
            {
                this.OperationMode = (int)Mode.SINGAL;
            }

            // Drops OPT and the blank OPT2 byte together.
            RemoveBytes(codeFileData, 2);

            //2 bytes Blank - OPT2

            byte[] byCountBuffer = new byte[2];

            byCountBuffer[0] = codeFileData[0];
            byCountBuffer[1] = codeFileData[1];
            // ToInt16 reads signed values, so raw words from 0x8000 upward decode as negative;
            // bytes 0x64, 0x00 give 100 on a little-endian machine.
            initialPulseFrequency = Convert.ToInt32(BitConverter.ToInt16(byCountBuffer, 0));

            RemoveBytes(codeFileData, 2);

            byCountBuffer = new byte[2];
            byCountBuffer[0] = codeFileData[0];
            byCountBuffer[1] = codeFileData[1];
            creepPulseFrequency = Convert.ToInt32(BitConverter.ToInt16(byCountBuffer, 0));

            // With two operands, ten bytes are consumed in total, matching the writer.
            RemoveBytes(codeFileData, 2);

            LoadCommunicationData();
        }

        /// <summary>
        /// Removes count bytes from the front of the buffer one at a time; a count of zero or less
        /// removes nothing.
        /// </summary>
        static private void RemoveBytes(DataBuffer codeFileData, int count)
        {
            for (int i = 0; i < count; i++)
                codeFileData.RemoveAt(0);
        }

        /// <summary>
        /// To Get Name for each Input Connector
        /// </summary>
        /// <param name="index">index - int</param>
        /// <returns>string - Name of the Input Connector</returns>
        public override string GetParameterNameForInputConnector(int index)
        {
            string strParameterName = string.Empty;

            // Connector indices start at 1; index 0 and values above 3 get an empty name.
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
                strParameterName = "DE";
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
                // S1 and D1 name the two operands the constructor creates; other indices give "-".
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
                // S1 counts as 3 occupied operands and D1 as 2; other indices count as 1.
                case 0:
                    return 3;
                case 1:
                    return 2;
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
        /// To Get ToolTip for Connector
        /// </summary>
        /// <param name="connectorNumber">connectorNumber- int</param>
        /// <returns>strConnectorString - string</returns>
        public override string GetConnectortDisplayString(int connectorNumber)
        {

            // Connector numbers outside the three ZRNConnector cases return an empty tooltip.
            switch ((ZRNConnector)connectorNumber)
            {
                case ZRNConnector.EXECUTIONINPUT:
                    return XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
                case ZRNConnector.INITIALIZATIONINPUT:
                    return XMLResourceManager.Default.GetMLString("INITIALIZATION_INPUT_0");
                case ZRNConnector.DECELERATIONINPUT:
                    return XMLResourceManager.Default.GetMLString("DECELERATION_INPUT");
            }
            return "";
        }

        /// <summary>
        /// To Get Data Specific to Function Block
        /// </summary>
        /// <param name="functionBlock">functionBlock - IFunctionBlock</param>
        /// <param name="compareColumnsNames">compareColumnsNames - List of string</param>
        /// <param name="compareData">compareData - List of string</param>
        public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
        {
            string strEnabled = XMLResourceManager.Default.GetMLString("IDS_ENABLED");
            string strDisabled = XMLResourceManager.Default.GetMLString("IDS_DISABLED");
            // Replaces the caller's lists with new ones. Names and values stay paired by position,
            // starting with a header row whose value is empty.
            compareColumnsNames = new List<string>();
            compareData = new List<string>();
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DATA_SETTINGS_01"));
            compareData.Add("");

            // Throws InvalidCastException unless functionBlock is an FBZRN. Both modes are shown
            // as the MODE_0 text followed by the raw number.
            FBZRN objFBZRN = (FBZRN)functionBlock;
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("ZRN_IPM"));
            compareData.Add(XMLResourceManager.Default.GetMLString("MODE_0") + " " + objFBZRN.operationMode.ToString());
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("ZRN_IPF"));
            compareData.Add(objFBZRN.InitialPulseFrequency.ToString());
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("ZRN_COM"));
            compareData.Add(XMLResourceManager.Default.GetMLString("MODE_0") + " " + objFBZRN.CreepOperationMode.ToString());
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("ZRN_CPF"));
            compareData.Add(objFBZRN.CreepPulseFrequency.ToString());
        }
    }
}
