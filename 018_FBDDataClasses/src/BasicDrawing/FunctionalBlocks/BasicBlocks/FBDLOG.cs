/* @file FBDLOG.cs 
 * \brief This file contains code related to Functional Block DLOG.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    /// <summary>
    /// Class which represents "Log" Functional Block.
    /// </summary>
    [Serializable()]
    public class FBDLOG : FBDLOGGING
    {
        /// <summary>
        /// Folder Name
        /// </summary>
        private string strFolderName;

        #region Constructor
        /// <summary>
        /// Only the first input, EN, can be inverted.
        /// </summary>
        public FBDLOG(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            this.InputConnectors[0].IsInversionPossible = true;
        }

        #endregion Constructor

        public string FolderName
        {
            get { return this.strFolderName; }

            set { this.strFolderName = value; }
        }

        /// <summary>
        /// function to return custom 3rd-byte(2nd SecondaryOperandList value id) value 
        /// based upon type of FB.
        /// </summary>
        /// <returns>custom data as byte[]</returns>
        public override byte[] GetReserveDataForFunctionBlock()
        {
            // This block writes no reserve bytes.
            return new byte[] { };
        }

        /// <summary>
        /// This function will write  Function block Specific Binary Data.
        /// </summary>
        /// <param name="parameters">count object type and contains</param>
        /// <returns>byte array of the data that correspond to the parameters.</returns>
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            int intCount = 0;
            int secondryOperandListIndex = 0;
            int listOfSecondryOperandsIndex = (int)BinaryDataIndicator.BinaryOne;

            // The shared helper fills the common part and moves the counters and indexes that the
            // logging settings step continues from.
            byte[] functionBlockBinaryData = this.GetCommonBinaryData(ref intCount, ref secondryOperandListIndex, ref listOfSecondryOperandsIndex, parameters);

            //// SystemInformation - Start
            FBDLOGGING.binaryData.Add(byte.Parse(GlobalFunctions.GetNumberOfInstructionIndex(1302)));
            // The instruction index byte must be added before the logging settings so the reader
            // finds them in this order.
            this.ProceessLoggingSetting(this.secondryOperandList, ref intCount, secondryOperandListIndex, ref listOfSecondryOperandsIndex);
            //// SystemInformation - End

            FBDLOGGING.binaryData.CopyTo(functionBlockBinaryData);
            //// Binary code length.
            base.binaryCodeTotalCodeBytes = (ushort)((int)BinaryDataIndicator.Six + functionBlockBinaryData.Length);
            return functionBlockBinaryData;
        }


        /// <summary>
        /// This function will write  Function block Specific Binary Data.
        /// </summary>
        /// <param name="codeFileData">array of byte read from code file.</param>
        /// <param name="block">Instance of Functional Block that will be used 
        /// to debug specific loaded Ladder</param>
        public override void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFileData, ref IFunctionBlock block, ISymbolTable symboltable)
        {
            // The folder name is a fixed 8-byte ASCII field, and each byte is consumed from the
            // front of the buffer.
            byte[] folderName = new byte[8];
            for (int index = 0; index < 8; index++)
            {
                folderName[index] = codeFileData[0];
                codeFileData.RemoveAt(0);
            }
            int secondryOperandListIndex = 1;
            block.ListOfSecondryOperands[secondryOperandListIndex].AllocationNumber = Encoding.ASCII.GetString(folderName, 0, folderName.Length);
            ((FBDLOG)block).FolderName = block.ListOfSecondryOperands[secondryOperandListIndex].AllocationNumber;
            // Skips two bytes that follow the folder name before the parameter count.
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            // Check for No of Parameters i.e No of Variable and No of Constants.
            int totalNoOfParameters = BitConverter.ToInt16(new byte[] { codeFileData[0], codeFileData[1] }, 0);
            BinaryCodeGenerator binaryCode = new BinaryCodeGenerator(new FT1ABinaryCodeGenerator());
            int operandLength = 0;
            // The CLK operand is decoded in place and its bytes are not removed here.
            string operand = binaryCode.GetMnemonicOperand(codeFileData.GetDataBuffer(), (int)BinaryDataIndicator.BinaryZero, ref operandLength, (int)BinaryDataIndicator.BinaryTwoHundredFiftyFive);

            // CLK operand create only to the Global OperandStructure displayed under operand box
            // should not be inserted into the SymbolTable and ListOfOperands but will be 
            // added to the ListOfSecondryOperands.
            OperandStruct globalOperand = new OperandStruct();
            globalOperand = this.AddNewDeviceAddressToSymbolTable(symboltable, operand);
            // Slot 2 holds the CLK operand for display only.
            ListOfSecondryOperands[2] = globalOperand;
            
            //// Remove 2 null Value.
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);

            //// Grouping operand (n)
            ListOfSecondryOperands[3].AllocationNumber = codeFileData[0].ToString();
            codeFileData.RemoveAt(0);
            // Convert the Group value for Verification.
            int groupValue = System.Convert.ToInt32(this.ListOfSecondryOperands[3].AllocationNumber);

            // Skips the byte after the group count.
            codeFileData.RemoveAt(0);

            // Each group consumes an operand, two skipped bytes, a data type byte and a repeat
            // value byte, and appends a head entry and a repeat entry.
            for (int index = 0; index < groupValue; index++)
            {
                int intCount = 0;
                operand = binaryCode.GetMnemonicOperand(codeFileData.GetDataBuffer(), (int)BinaryDataIndicator.BinaryZero, ref intCount, 0);
                OperandSetting tempObj = new OperandSetting();
                globalOperand = this.AddNewDeviceAddressToSymbolTable(symboltable, operand);
                tempObj.AllocationNumber = operand;
                for (int index1 = 0; index1 < 2; index1++)
                {
                    codeFileData.RemoveAt(0);
                }
                tempObj.OperandDataType = SetOperandDatatype(codeFileData[0]);
                codeFileData.RemoveAt(0);
                tempObj.RepeatFlag = true;
                tempObj.EnumOperandFieldType = EnumOperandFieldType.RepeateHead;
                block.ListOfSecondryOperands.Add(tempObj);

                globalOperand = new OperandStruct();
                globalOperand.EnumOperandFieldType = EnumOperandFieldType.RepeatCountType;
                globalOperand.AllocationNumber = codeFileData[0].ToString();
                block.ListOfSecondryOperands.Add(globalOperand);
                codeFileData.RemoveAt(0);
            }
        }
        #region Overriden Methods
        /// <summary>
        /// This function returns Name of Parameter for Input Connector.
        /// </summary>
        /// <param name="index">Index of the Connector.</param>
        /// <returns>Parameter value for Input Connector.</returns>
        public override string GetParameterNameForInputConnector(int index)
        {
            string functionBlockConnectorName = string.Empty;
            // Only index 1 has a name; every other index yields an empty string.
            if (index == 1)
            {
                functionBlockConnectorName = "EN";
            }

            return functionBlockConnectorName;
        }
        #endregion
    }
}
