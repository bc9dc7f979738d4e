/*
 * Builds the configuration and binary encoding shared by the logging function blocks, and is the
 * base class for the trace block in this document. Secondary operands follow a fixed layout: slot
 * 1 holds the folder name, slot 2 the execution-status operand and slot 3 a further device tag,
 * and from slot 4 on come pairs of a logged operand and its repeat count. Code generation starts
 * in GetCommonBinaryData, which resets the static binaryData buffer and writes the header;
 * ProceessLoggingSetting then appends one record per pair, and the caller copies the buffer into
 * the array that GetCommonBinaryData sized. Validation, display names and comparison output all
 * read the same slot layout.
 */
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    [Serializable]
    public class FBDLOGGING : FunctionBlock
    {
        /// <summary>
        /// Replaces the base operand list with exactly four slots: an empty slot 0, an empty
        /// folder-name string in slot 1, and two empty device tags in slots 2 and 3; logged operand
        /// pairs are appended after these.
        /// </summary>
        public FBDLOGGING(Point startPos, IFunctionBlockInfo fbInfo) : base(startPos, fbInfo)
        {
            secondryOperandList.Clear();

            secondryOperandList.Add(new OperandStruct());
            secondryOperandList.Add(new OperandStruct(EnumOperandFieldType.CONSTANTDATASTRING, false, ""));
            secondryOperandList.Add(new OperandStruct(EnumOperandFieldType.PROGRAMMINGDEVICETAG, false, ""));
            secondryOperandList.Add(new OperandStruct(EnumOperandFieldType.PROGRAMMINGDEVICETAG, false, ""));
        }

        /// <summary>
        /// Walks the operand list from index in steps of two, treating each step as one (operand,
        /// repeat count) pair, and appends a 4-byte record for each: 2 allocation bytes, a
        /// data-type code and the repeat byte. Because index is passed by ref, the caller sees
        /// where the walk stopped. Each pair needs its second entry to exist and hold a byte-sized
        /// number, or Convert.ToByte throws. If the list has no entries at or after index, 4 zero
        /// bytes are written instead, which matches the one operand that GetCommonBinaryData
        /// reserves when it counts none.
        /// </summary>
        protected virtual void ProceessLoggingSetting(List<OperandStruct> operandSetting, ref int jump_size, int noOfOperands, ref int index)
        {
            bool checkEmptyLogging = true;
            int noOfIteration = index;
            while (index < operandSetting.Count)
            {
                checkEmptyLogging = false;
                OperandStruct log_Entry = GetOperand(index);
                string opNo = log_Entry.AllocationNumber;
                EnumOperandSettingDataType opDataType = ((OperandSetting)log_Entry).OperandDataType;
                byte opDataTypeCode = 0, repeatForWord = 0;
                // The substring check on the allocation text picks the timer/counter argument
                // passed to ProcessAllocationNumber: 5 for CP or TP, 4 for CC or TC, and 0
                // otherwise. Only the CP/TP branch adds the returned length to jump_size.
                if (opNo.Contains("CP") || opNo.Contains("TP"))
                {
                    jump_size = jump_size + ProcessAllocationNumber(log_Entry, index, 0, 5, 0, ref jump_size);
                }
                else if (opNo.Contains("CC") || opNo.Contains("TC"))
                {
                    ProcessAllocationNumber(log_Entry, index, 0, 4, 0, ref jump_size);
                }
                else
                {
                    ProcessAllocationNumber(log_Entry, index, 0, 0, 0, ref jump_size); //AllocationNo
                }
                index++;
                log_Entry = GetOperand(index);
                repeatForWord = (byte)Convert.ToByte(log_Entry.AllocationNumber);  //RepeatForWord
                // Data types not listed here leave the code at 0, so an unmapped type is written
                // as a 0 byte.
                switch (opDataType)
                {
                    case EnumOperandSettingDataType.BINB:
                        opDataTypeCode = (byte)EnumDataTypes.BINB;
                        break;
                    case EnumOperandSettingDataType.HEXD:
                        opDataTypeCode = (byte)EnumDataTypes.HEXD;
                        break;
                    case EnumOperandSettingDataType.DECW:
                        opDataTypeCode = (byte)EnumDataTypes.DECW;
                        break;
                    case EnumOperandSettingDataType.DECD:
                        opDataTypeCode = (byte)EnumDataTypes.DECD;
                        break;
                    case EnumOperandSettingDataType.DECL:
                        opDataTypeCode = (byte)EnumDataTypes.DECL;
                        break;
                    case EnumOperandSettingDataType.DECF:
                        opDataTypeCode = (byte)EnumDataTypes.DECF;
                        break;
                    case EnumOperandSettingDataType.DECI:
                        opDataTypeCode = (byte)EnumDataTypes.DECI;
                        break;
                    case EnumOperandSettingDataType.HEXW:
                        opDataTypeCode = (byte)EnumDataTypes.HEXW;
                        break;
                }
                index++;
                binaryData.Add(opDataTypeCode);
                binaryData.Add(repeatForWord);
                noOfIteration++;
            }

            if (checkEmptyLogging)
            {
                for (int index1 = 0; index1 < 4; index1++)
                {
                    binaryData.Add((byte)0);
                }
            }
        }

        /// <summary>
        /// Encodes the operand's allocation number through BinaryCodeGeneratorHelper into a 6-byte
        /// scratch buffer, then always appends exactly 2 bytes to binaryData. Every operand
        /// therefore takes 2 bytes in the record size math. Only the first bytes_to_jump encoded
        /// bytes are copied into the 2-byte buffer. It returns the encoder's length for a non-empty
        /// allocation, and 2 for an empty one, which is written as two zero bytes.
        /// </summary>
        protected virtual int ProcessAllocationNumber(OperandStruct operandStruct, int ithCommand, int ithOperand, int timcnt_type, int dataType, ref int jump_size)
        {
            BinaryCodeGeneratorHelper BinaryCodeGeneratorHelper = new BinaryCodeGeneratorHelper();

            byte[] allocationNumberBytes = new byte[6];
            byte[] trimmedAllocationBytes = new byte[2];

            string allocationNumber = operandStruct.AllocationNumber;

            int bytes_to_jump = BinaryCodeGeneratorHelper.GetOperandObmelioCode(ref allocationNumberBytes, (EnumDataTypes)dataType, timcnt_type, GlobalFunctions.GetOperandType(allocationNumber), allocationNumber);

            if (!String.IsNullOrEmpty(operandStruct.AllocationNumber))
            {
                for (int index = 0; index < bytes_to_jump; index++)
                {
                    trimmedAllocationBytes[index] = allocationNumberBytes[index];
                }
                binaryData.AddRange(trimmedAllocationBytes);
                return bytes_to_jump;
            }

            binaryData.AddRange(trimmedAllocationBytes);
            return 2;
        }

        /// <summary>
        /// Appends the folder name to the shared binaryData as ASCII, padded with zero bytes up to
        /// 8. For example, "LOG" gives 3 name bytes followed by 5 zeros, and an empty or null name
        /// gives 8 zeros. The returned value is the passed jump_size plus 8; binaryparameters and
        /// commandIndex are not read.
        /// </summary>
        protected static int ProccessFolderNameForLogging(byte[] binaryparameters, int commandIndex, int jump_size, String foldername)
        {
            List<byte> AllocationNumberInBytes = new List<byte>(8);

            if (!String.IsNullOrEmpty(foldername))
            {
                AllocationNumberInBytes.AddRange(Encoding.ASCII.GetBytes(foldername));
            }
            else
            {
                AllocationNumberInBytes.AddRange(new byte[8]);
            }
            binaryData.AddRange(AllocationNumberInBytes);
            for (int index = 8 - AllocationNumberInBytes.Count; index > 0; --index)
            {
                binaryData.Add(0);
            }
            jump_size += 8;
            return jump_size;
        }

        /// <summary>
        /// Starts a new encoding by replacing the shared binaryData. It then writes the header: 8
        /// folder-name bytes, 2 zero bytes, 2 bytes for the slot-2 operand and 1 operand-count
        /// byte. That is 13 bytes, and the trace block adds an instruction byte to make the 14
        /// counted in the array size. returnCount enters as the folder-name slot (1) and leaves at
        /// 4, the first logged pair, ready for ProceessLoggingSetting.
        /// </summary>
        public byte[] GetCommonBinaryData(ref int jump_size, ref int noOfOperands, ref int returnCount, params object[] parameters)
        {
            String opForFolderName = string.Empty;

            binaryData = new List<byte>();

            opForFolderName = secondryOperandList[1].AllocationNumber;

            int opCount = secondryOperandList.Count;
            // Counts the entries from slot 4 on, skipping those typed as function-block tags or
            // constant data. The repeat-count entries built when reading back are CONSTANTDATA, so
            // each pair counts once there. The index > 3 test always holds inside this loop.
            for (int index = 4; index < opCount; index++)
            {
                if (index > 3)
                {
                    if (secondryOperandList[index].EnumOperandFieldType != EnumOperandFieldType.FUNCTIONBLOCKTAG && secondryOperandList[index].EnumOperandFieldType != EnumOperandFieldType.CONSTANTDATA)
                    {
                        noOfOperands++;
                    }
                }
            }
            // A zero count is raised to 1 so that the array also has room for the 4 zero bytes
            // ProceessLoggingSetting writes when there are no pairs.
            if (noOfOperands == 0)
            {
                noOfOperands = 1;
            }
            // The array has 14 header bytes plus 4 per logged operand; for example, two logged
            // operands give 14 + 8 = 22 bytes. Only its size is set here, and the bytes are filled
            // later from binaryData.
            byte[] parameterArray = new byte[14 + (noOfOperands * 4)];

            ProccessFolderNameForLogging(parameterArray, returnCount, jump_size, opForFolderName);

            returnCount++;

            binaryData.AddRange(new byte[2]);

            OperandStruct opiedNumber = secondryOperandList[returnCount];

            ProcessAllocationNumber(opiedNumber, returnCount, 1, 4, 0, ref jump_size);
            returnCount = returnCount + 2;

            binaryData.Add(Convert.ToByte(noOfOperands));

            return parameterArray;
        }

        /// <summary>
        /// Registers the EN input in inputInfoList and has the base validation set drowError
        /// according to whether the connectors are connected.
        /// </summary>
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            bool drowError = true;

            inputInfoList.Add(CreateInputInfoList("EN", 1, false));

            ValidateInputConnectorsUnconnectedState(block, ref drowError, inputInfoList);

            return drowError;
        }

        /// <summary>
        /// Maps a data-type code byte read from the binary file back to the operand display type.
        /// This is the inverse of the switch in ProceessLoggingSetting, and any unknown code
        /// becomes EmptyField.
        /// </summary>
        protected static EnumOperandSettingDataType SetOperandDatatype(int codeIndex)
        {
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

            switch ((EnumDataTypes)codeIndex)
            {
                case EnumDataTypes.BINB:
                    return EnumOperandSettingDataType.BINB;
                case EnumDataTypes.HEXD:
                    return EnumOperandSettingDataType.HEXD;
                case EnumDataTypes.DECW:
                    return EnumOperandSettingDataType.DECW;
                case EnumDataTypes.DECD:
                    return EnumOperandSettingDataType.DECD;
                case EnumDataTypes.DECL:
                    return EnumOperandSettingDataType.DECL;
                case EnumDataTypes.HEXW:
                    return EnumOperandSettingDataType.HEXW;
                case EnumDataTypes.DECI:
                    return EnumOperandSettingDataType.DECI;
                case EnumDataTypes.DECF:
                    return EnumOperandSettingDataType.DECF;
                default:
                    return EnumOperandSettingDataType.EmptyField;
            }
        }

        /// <summary>
        /// Makes sure the operand text exists in the symbol table, then builds an operand from the
        /// symbol's type and allocation number, so that code read back refers to table entries.
        /// </summary>
        protected OperandStruct AddNewDeviceAddressToSymbolTable(ISymbolTable symbolTable, String operand)
        {
            symbolTable.CheckAndAdd(operand);
            ISymbol symbol = symbolTable.GetSymbol(operand);

            return new OperandStruct(symbol.GetSymbolType(), false, symbol.GetAllocationNumber());
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }

        /// <summary>
        /// Resolves the slot-2 operand as a single Word. Then, for each pair from slot 4, it
        /// resolves the logged operand with its own data type and a length taken from the repeat
        /// entry that follows it. The loop variable is advanced once inside the body and once by
        /// the for statement, so each pass covers one pair.
        /// </summary>
        public override void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {
            int index = 2;
            string allocation = GetOperand(index).AllocationNumber;

            ProcessOperand(index, 1, 1, EnumDataTypes.Word, allocation, symbolTable);
            for (int operandIndex = 4; operandIndex < secondryOperandList.Count; operandIndex++)
            {
                int repeatForIndex = operandIndex;
                allocation = GetOperand(operandIndex).AllocationNumber;
                EnumDataTypes dataType = GetDataTypeOfEachOperand(operandIndex);
                operandIndex++;
                byte repeatFor = Convert.ToByte(GetOperand(operandIndex).AllocationNumber);
                ProcessOperand(repeatForIndex, 1, repeatFor, dataType, allocation, symbolTable);
            }
        }

        /// <summary>
        /// Slots below 4 are always Word. For logged operands the type is derived from the display
        /// type; for example, DECW and HEXW map to Integer. Indexes past the list end, and display
        /// types that are not listed, return the sentinel value -1.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            EnumDataTypes dataType = (EnumDataTypes)(-1);
            if (operandIndex < 4)
            {
                dataType = EnumDataTypes.Word;
            }
            else if (operandIndex < secondryOperandList.Count)
            {
                switch (((OperandSetting)GetOperand(operandIndex)).OperandDataType)
                {
                    case EnumOperandSettingDataType.BINB:
                    case EnumOperandSettingDataType.DECF:
                        dataType = EnumDataTypes.Word;
                        break;
                    case EnumOperandSettingDataType.HEXD:
                        dataType = EnumDataTypes.Byte;
                        break;
                    case EnumOperandSettingDataType.DECW:
                    case EnumOperandSettingDataType.HEXW:
                        dataType = EnumDataTypes.Integer;
                        break;
                    case EnumOperandSettingDataType.DECD:
                        dataType = EnumDataTypes.Word;
                        break;
                    case EnumOperandSettingDataType.DECL:
                        dataType = EnumDataTypes.Long;
                        break;
                    case EnumOperandSettingDataType.DECI:
                        dataType = EnumDataTypes.DECI;
                        break;
                }
            }
            return dataType;
        }

        /// <summary>
        /// Fixed slots report D1, and logged slots are named by pair. For example, index 6 gives (6
        /// - 4) / 2 = 1, so LOG2, and index 7 is also LOG2, because the operand and its repeat
        /// entry share a name.
        /// </summary>
        public override string GetParameterNameForSecondaryOperands(int operandIndex)
        {
            string parameterName = string.Empty;
            if (operandIndex < 4)
            {
                parameterName = "D1";
            }
            else
            {
                var i = ((operandIndex - 4) / 2);
                parameterName = "LOG" + (i + 1);
            }
            return parameterName;
        }

        /// <summary>
        /// errorCount persists on the block, so any error still counted from an earlier check also
        /// makes this return false, not only those found by IsFBParameterDataValid.
        /// </summary>
        public override bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {
            bool validateParameter = true;

            validateParameter = IsFBParameterDataValid();

            if (errorCount > 0)
            {
                validateParameter = false;
            }

            return validateParameter;
        }

        /// <summary>
        /// Checks each slot from 1 on, adding a localized error and raising errorCount for each
        /// problem. It reports an empty string or constant field as a missing folder name (slot 3
        /// is exempt), an empty or "0" logged entry for DLOG/DTrace blocks, and an empty
        /// execution-status operand in slot 2. Fewer than 5 slots means no logging pair exists,
        /// which is reported separately. In Simulation mode the count is restored afterwards, but
        /// the false result is kept and stored in IsValidParameterInSimulation.
        /// </summary>
        private bool IsFBParameterDataValid()
        {
            int previousErrorCount;
            bool validateParameter = true;
            previousErrorCount = errorCount;
            OperandStruct operandStruct;

            int numberOfSecondryOperands = ListOfSecondryOperands.Count;
            if (numberOfSecondryOperands > 0)
            {
                for (int index = 1; index < numberOfSecondryOperands; index++)
                {
                    operandStruct = ListOfSecondryOperands[index];
                    if (operandStruct.EnumOperandFieldType == EnumOperandFieldType.CONSTANTDATASTRING || (operandStruct.EnumOperandFieldType == EnumOperandFieldType.CONSTANTDATA && (FunctionBlockType == FBType.DLOG || FunctionBlockType == FBType.DTrace)))
                    {
                        if (String.IsNullOrEmpty(operandStruct.AllocationNumber) && index != 3)
                        {
                            propertyName = operandStruct.EnumOperandFieldType.ToString();
                            propertyName = xmlResourceManager.GetMLString("FBD_LOGGING_FOLDERNAME_0", "Folder Name");
                            errorMessage = string.Format(xmlResourceManager.GetMLString("PARAMETER_NOT_CONFIGURED_ERROR_0"), propertyName);
                            AddErrorToErrorMessageHandler(errorMessagetype, "", errorMessage);
                            errorCount++;
                            validateParameter = false;
                        }
                    }
                    else
                    {
                        if (FunctionBlockType == FBType.DLOG || FunctionBlockType == FBType.DTrace)
                        {
                            // Index 4 is the first logged operand and is checked by this test;
                            // from 5 on, constant repeat counts hit the first branch instead.
                            if (index >= 4)
                            {

                                if (string.IsNullOrEmpty(operandStruct.AllocationNumber) || operandStruct.AllocationNumber.Equals("0"))
                                {
                                    if (FunctionBlockType == FBType.DLOG)
                                    {
                                        errorMessage = string.Format(xmlResourceManager.GetMLString("LoggingSettingValidationError_DLOG"), propertyName);
                                    }
                                    else
                                    {
                                        errorMessage = string.Format(xmlResourceManager.GetMLString("LoggingSettingValidationError_Trace"), propertyName);
                                    }
                                    AddErrorToErrorMessageHandler(errorMessagetype, "", errorMessage);
                                    errorCount++;
                                    validateParameter = false;

                                }
                            }
                        }
                        if (index == 2)
                        {
                            if (string.IsNullOrEmpty(operandStruct.AllocationNumber))
                            {
                                propertyName = XMLResourceManager.Default.GetMLString("FBD_LOGGING_EXECUTIONSTATUS_0", "Execution Status");
                                errorMessage = string.Format(xmlResourceManager.GetMLString("PARAMETER_NOT_CONFIGURED_ERROR_0"), propertyName);
                                AddErrorToErrorMessageHandler(errorMessagetype, "", errorMessage);
                                errorCount++;
                                validateParameter = false;
                            }
                        }

                    }
                }
            }
            // Five slots is the minimum that holds the four fixed slots plus at least the first
            // logged operand.
            if (numberOfSecondryOperands < 5)
            {
                propertyName = "";
                if (FunctionBlockType == FBType.DLOG)
                {
                    errorMessage = xmlResourceManager.GetMLString("LoggingSettingValidationError_DLOG");
                }
                else
                {
                    errorMessage = xmlResourceManager.GetMLString("LoggingSettingValidationError_Trace");
                }
                AddErrorToErrorMessageHandler(errorMessagetype, "", errorMessage);
                errorCount++;
                validateParameter = false;

            }
            if (errorCount > 0)
            {

                validateParameter = false;

                if (errorCount > 0 && GlobalFunctions.EditorMode == EnumEditorMode.Simulation)
                {
                    errorCount = previousErrorCount;
                }
            }

            IsValidParameterInSimulation = validateParameter;

            return validateParameter;
        }

        /// <summary>
        /// Fills the new block with a fresh list. OperandSetting entries are added through a cast
        /// with no Clone call, while other entries are rebuilt from their field type, repeat flag
        /// and allocation number and then cloned.
        /// </summary>
        public override IFunctionBlock DeepCloneParameterAndAddtionalProperties(IFunctionBlock newFunctionBlock)
        {
            List<OperandStruct> oprandStruct = new List<OperandStruct>();

            newFunctionBlock.ListOfSecondryOperands = new List<OperandStruct>();
            foreach (OperandStruct operand in ListOfSecondryOperands)
            {
                if (operand is OperandSetting)
                {
                    OperandSetting opSetting = (OperandSetting)operand;
                    newFunctionBlock.ListOfSecondryOperands.Add((OperandStruct)opSetting);
                }
                else
                {
                    newFunctionBlock.ListOfSecondryOperands.Add(new OperandStruct(operand.EnumOperandFieldType, operand.RepeatFlag, operand.AllocationNumber).Clone());
                }
            }
            return newFunctionBlock;
        }

        public override string GetConnectortDisplayString(int connectorNumber)
        {
            return XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
        }
        /// <summary>
        /// Produces parallel column-name and value lists for comparing blocks. It writes the folder
        /// name, the execution status and the number of settings, then one group per logged pair.
        /// </summary>
        public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
        {
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
            string enableDisableEnabled = xmlResourceManager.GetMLString("IDS_ENABLED");
            string enableDisableDisabled = xmlResourceManager.GetMLString("IDS_DISABLED");

            compareColumnsNames = new List<string>();
            compareData = new List<string>();
            List<OperandStruct> srcBlockOperand = functionBlock.ListOfSecondryOperands;


            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("FBD_LOGGING_FOLDERNAME_0"));
            // The folder name read from binary is padded to 8 bytes with NUL characters, so these
            // are stripped before comparing.
            compareData.Add((functionBlock.ListOfSecondryOperands[1].AllocationNumber).Replace("\0", string.Empty).Trim());

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("FBD_LOGGING_EXECUTIONSTATUS_0"));
            compareData.Add((functionBlock.ListOfSecondryOperands[2].AllocationNumber));

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("NOOFSETTINGS_1"));
            // Two slots per setting after the four fixed ones; for example, 8 operands give (8 -
            // 4) / 2 = 2 settings.
            compareData.Add(((functionBlock.ListOfSecondryOperands.Count - 4) / 2).ToString());
            if (srcBlockOperand.Count > 4)
            {
                int index = 4; int j = 1;
                // i is incremented twice per pass, by the for statement and by i++ below, and
                // index steps by 2. One pass therefore emits one Data j group for each operand and
                // repeat pair.
                for (int i = 0; i < srcBlockOperand.Count - 4; i++)
                {
                    compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DATA_0") + " " + j.ToString());
                    compareData.Add("");
                    var opData = srcBlockOperand[index];
                    string operandNo = opData.AllocationNumber;
                    compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("OPERAND_0"));
                    compareData.Add(operandNo);

                    // The cast assumes each logged slot holds an OperandSetting, as
                    // ReadFunctionBlockSpecificBinaryData creates.
                    EnumOperandSettingDataType datatype = ((OperandSetting)opData).OperandDataType;
                    compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DISPLAY_TYPE"));
                    compareData.Add(GlobalFunctions.GetOperandDataTypeDisplay(datatype).ToString());
                    compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("REPEAT_0"));
                    compareData.Add(srcBlockOperand[(index + 1)].AllocationNumber);

                    index = index + 2;
                    i++;
                    j++;
                }

            }

        }
        /// <summary>
        /// The buffer is static, so it is shared by every logging block; GetCommonBinaryData
        /// replaces it, and one block's encoding must finish before another starts.
        /// </summary>
        protected static List<byte> binaryData = new List<byte>();
    }
}
