/*
 * Implements the trace block on top of the logging base by adding its own binary write and
 * read-back. Writing goes through GetCommonBinaryData for the header, adds the DTrace
 * instruction-index byte, then appends the logged pairs through ProceessLoggingSetting and copies
 * the shared buffer into the sized array. Reading consumes the same byte layout from the front of
 * the data buffer, in the same order. It rebuilds the folder name, the execution-status operand,
 * the count and one operand plus repeat pair per logged entry.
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
    public class FBDTRACE : FBDLOGGING
    {
        private string strFolderName;

        public FBDTRACE(Point startPos, IFunctionBlockInfo fbInfo) : base(startPos, fbInfo)
        {
            // Lets the first input connector be inverted.
            InputConnectors[0].IsInversionPossible = true;
        }

        public String FolderName
        {
            get
            {
                return strFolderName;
            }
            set
            {
                strFolderName = value;
            }

        }

        public override byte[] GetReserveDataForFunctionBlock()
        {
            return new byte[] { };
        }
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            int jump_size = 0;
            int noOfOperands = 0;
            int secondaryoperandIndex = 1;

            byte[] parameterArray = GetCommonBinaryData(ref jump_size, ref noOfOperands, ref secondaryoperandIndex, parameters);
            // This byte is the fourteenth header byte in the array size and comes right after the
            // operand count.
            binaryData.Add(byte.Parse(GlobalFunctions.GetNumberOfInstructionIndex((int)FBType.DTrace)));

            ProceessLoggingSetting(secondryOperandList, ref jump_size, noOfOperands, ref secondaryoperandIndex);

            binaryData.CopyTo(parameterArray);
            // The total adds 6 bytes to the parameter bytes; for example, 22 parameter bytes give
            // 28.
            binaryCodeTotalCodeBytes = (ushort)(6 + parameterArray.Length);
            return parameterArray;
        }
        /// <summary>
        /// Reads the fields by removing bytes from the front of codeFileData, so each RemoveAt must
        /// match the byte order that GetFunctionBlockSpecificBinaryData wrote.
        /// </summary>
        public override void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFileData, ref IFunctionBlock block, ISymbolTable symbolTable)
        {
            byte[] binaryValue = new byte[8];
            for (int attributeIndex = 0; attributeIndex < 8; attributeIndex++)
            {
                binaryValue[attributeIndex] = codeFileData[0];
                codeFileData.RemoveAt(0);
            }
            int ithCommand = 1;

            // The 8 bytes are decoded as-is, so a short name keeps its trailing NUL characters;
            // GetParameterDataSpecificToFB strips them when comparing.
            block.ListOfSecondryOperands[1].AllocationNumber = Encoding.ASCII.GetString(binaryValue, 0, binaryValue.Length);
            ((FBDTRACE)block).FolderName = block.ListOfSecondryOperands[1].AllocationNumber;

            // Skips the 2 zero bytes written after the folder name.
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);

            var totalBArray = new byte[] { codeFileData[0], codeFileData[1] };
            int totalOp = BitConverter.ToInt16(totalBArray, 0);

            var BinaryCodeGeneratorHelper = new BinaryCodeGenerator(new FT1ABinaryCodeGenerator());
            int bytesRead = 0;
            // Decodes the 2-byte execution-status operand at the buffer front before those 2 bytes
            // are removed just below.
            string operand = BinaryCodeGeneratorHelper.GetMnemonicOperand(codeFileData.GetDataBuffer(), 0, ref bytesRead, 255);

            OperandStruct operandForFolderPath = new OperandStruct();
            operandForFolderPath = AddNewDeviceAddressToSymbolTable(symbolTable, operand);
            ListOfSecondryOperands[2] = operandForFolderPath;

            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            // The count byte is stored as text in slot 3 and parsed back to drive the loop; the
            // next removal skips the instruction-index byte.
            ListOfSecondryOperands[3].AllocationNumber = codeFileData[0].ToString();

            codeFileData.RemoveAt(0);

            int noOflogs = Convert.ToInt32(ListOfSecondryOperands[3].AllocationNumber);

            codeFileData.RemoveAt(0);

            for (int loginIndex = 0; loginIndex < noOflogs; loginIndex++)
            {
                bytesRead = 0;
                // Each entry takes 4 bytes: 2 for the operand, decoded here before removal, then
                // the data-type code and the repeat count.
                operand = BinaryCodeGeneratorHelper.GetMnemonicOperand(codeFileData.GetDataBuffer(), 0, ref bytesRead, 0);

                OperandSetting OperandSetting = new OperandSetting();
                // Registers the logged operand in the symbol table.
                operandForFolderPath = AddNewDeviceAddressToSymbolTable(symbolTable, operand);

                ((OperandStruct)OperandSetting).AllocationNumber = operand;
                for (int index = 0; index < 2; index++)
                {
                    codeFileData.RemoveAt(0);
                }
                OperandSetting.OperandDataType = FBDLOGGING.SetOperandDatatype(codeFileData[0]);
                codeFileData.RemoveAt(0);

                ((OperandStruct)OperandSetting).RepeatFlag = true;
                ((OperandStruct)OperandSetting).EnumOperandFieldType = EnumOperandFieldType.PROGRAMMINGDEVICETAG;
                block.ListOfSecondryOperands.Add(OperandSetting);

                // The repeat entry is typed CONSTANTDATA, so GetCommonBinaryData does not count it
                // as a separate operand.
                operandForFolderPath = new OperandStruct();
                operandForFolderPath.EnumOperandFieldType = EnumOperandFieldType.CONSTANTDATA;
                operandForFolderPath.AllocationNumber = codeFileData[0].ToString();
                block.ListOfSecondryOperands.Add(operandForFolderPath);

                codeFileData.RemoveAt(0);
            }
        }

        /// <summary>
        /// Only connector 1 is named EN; any other index gets an empty string.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            string parameterName = string.Empty;
            if (index == 1)
                parameterName = "EN";

            return parameterName;
        }
    }
}
