/* @file FBHighSpeedCounter.cs 
 * \brief This file contains code related to Functional Block HighSpeedCounter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    /// <summary>
    /// Class which represents "HighSpeedCounter" Functional Block.
    /// </summary>  
    [Serializable()]
    public class HighSpeedCounter : FunctionBlock
    {
        #region Constructor
        /// <summary>
        /// Creates the block with four secondary operand slots; slot 3 holds the counter group
        /// number that the binary writer, the reader and the validation all use.
        /// </summary>
        public HighSpeedCounter(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            this.InitSecondryOperandList(4);
            // Every input and the first output may be drawn inverted; the output inversion state
            // is encoded into byte 1 of the block header.
            this.InputConnectors.ToList().ForEach(c => c.IsInversionPossible = true);
            this.OutputConnectors[0].IsInversionPossible = true;
        }
        #endregion

        #region Overriden Methods
        /// <summary>
        /// Builds the four-byte header: block ID, option byte, then the allocation number as a
        /// little-endian ushort on this platform.
        /// </summary>
        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            byte[] binaryData = new byte[] { this.FunctionBlockID, 0, 0, 0 };
            // Bit 7 of the option byte flags an inverted output, so the byte is 128 when inverted
            // and 0 otherwise.
            binaryData[1] = (byte)((this.OutputConnectors[0].IsInverted ? 1 : 0) == 1 ? 128 : 0);
            // The cast to ushort keeps only the low 16 bits; for example an allocation number of
            // 300 gives bytes 0x2C, 0x01.
            byte[] temp = BitConverter.GetBytes((ushort)GlobalFunctions.GetAllocationNumberValue(this.OperandStructure.AllocationNumber));
            binaryData[2] = temp[0];
            binaryData[3] = temp[1];
            return binaryData;
        }

        /// <summary>
        /// function to return custom 3rd-byte(2nd SecondaryOperandList value id) value 
        /// based upon type of FB, in this case HighSpeedCounter group number.
        /// </summary>
        /// <returns>custom data as byte[]</returns>
        public override byte[] GetReserveDataForFunctionBlock()
        {
            // The group number from slot 3 is written as two bytes, low byte first, so group 5
            // yields { 5, 0 }.
            return BitConverter.GetBytes((ushort)GlobalFunctions.GetAllocationNumberValue(this.GetOperandStruct(3).AllocationNumber));
        }

        /// <summary>
        /// This function will write  Function block Specific Binary Data.
        /// </summary>
        /// <param name="codeFileData">array of byte read from code file.</param>
        /// <param name="block">Instance of Functional Block that will be used 
        /// to debug specific loaded Ladder</param>
        public override void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFileData, ref IFunctionBlock block, ISymbolTable symboltable)
        {
            // Only the first byte is read back, so the group number written low byte first
            // round-trips only while it fits in one byte.
            block.ListOfSecondryOperands[3].AllocationNumber = codeFileData[0].ToString();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Validation covers both the per-model group limits and uniqueness of the group across the
        /// diagram.
        /// </summary>
        public override bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {
            return CheckDuplicatedValues(circuitDiagram);
        }
        private bool CheckDuplicatedValues(ICircuitDiagram circuitDiagram)
        {
            bool result = true;
            // The group support check runs first so its error is recorded even when a duplicate is
            // also found; either failure leaves the result false.
            result = ValidatedNonSupportedGroup(result); 
            // The count includes this block itself, so a value above 1 means another counter
            // shares the same group.
            int duplicatedCount = circuitDiagram.FBPElements.Where(a => a is IFunctionBlock && a.FunctionBlockType == this.FunctionBlockType)
            .Where(b => ((HighSpeedCounter)b.ActiveDrawingEntity).GetOperand(3).AllocationNumber.Equals(this.GetOperand(3).AllocationNumber)).Count();
            if (duplicatedCount > 1)
            {
                string groupStr = " " + XMLResourceManager.Default.GetMLString("IDS_GROUP", "Group") + " " + this.GetOperand(3).AllocationNumber;
                this.errorMessage = string.Format(XMLResourceManager.Default.GetMLString("PULSETYPEFB_LIMIT_EXCEEDED"), FunctionBlockName + groupStr);
                this.AddErrorToErrorMessageHandler(this.errorMessagetype, this.errorMessage, string.Empty);
                this.errorCount++;
                result = false;
            }
            return result;
        }

        private bool ValidatedNonSupportedGroup(bool result)
        {
            // Group limits apply only to FC6A and FT1A display models; other models skip this
            // check.
            if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_C16) || GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
            {
                // Group 5 is rejected only on FC6A, while group 6 is rejected on both model
                // families.
                if ((GetOperand(3).AllocationNumber.Equals("5")) && !GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                {
                    result = AddGroupNotSuppotedErrorForPLC();
                }
                else if ((GetOperand(3).AllocationNumber.Equals("6")))
                {
                    result = AddGroupNotSuppotedErrorForPLC();
                }
            }

            return result;
        }

        /// <summary>
        /// Records the unsupported group error, increments the error count and always returns false
        /// so callers can assign the result directly.
        /// </summary>
        private bool AddGroupNotSuppotedErrorForPLC()
        {
            this.errorMessage = string.Format(XMLResourceManager.Default.GetMLString("HIGH_SPEED_COUNTER_GROUP_IS_NOT_SUPPORTED"), GetOperand(3).AllocationNumber);
            this.AddErrorToErrorMessageHandler(this.errorMessagetype, this.errorMessage, string.Empty);
            this.errorCount++;
            return false;
        }

        /// <summary>
        /// This function returns Name of Parameter for Output Connector.
        /// </summary>
        /// <returns>Parameter value for Output Connector.</returns>
        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }

        /// <summary>
        /// This function returns Name of Parameter for Input Connector.
        /// </summary>
        /// <param name="index">Index of the Connector.</param>
        /// <returns>Parameter value for Input Connector.</returns>
        public override string GetParameterNameForInputConnector(int index)
        {
            string functionBlockConnectorName = string.Empty;
            // Index 1 is GT, 2 is RST and 3 is CLR; any other index yields an empty name.
            if (index == 1)
            {
                functionBlockConnectorName = "GT";
            }
            else if (index == 2)
            {
                functionBlockConnectorName = "RST";
            }
            else if (index == 3)
            {
                functionBlockConnectorName = "CLR";
            }

            return functionBlockConnectorName;
        }


        /// <summary>
        ///  Method to process sensor setting
        /// </summary>
        public override void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {
            // not used for HighSpeedCounter fb
        }
        /// <summary>
        /// This function returns the tool tip information for connectors.
        /// </summary>
        /// <param name="connectorNumber">The connector number</param>
        /// <returns> Returns the * input/output connector*</returns>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            string toolTip = string.Empty;
            // Tooltip numbering is zero-based here while the parameter names above start at 1; any
            // other connector number gives an empty tooltip.
            if (connectorNumber == 0)
            {
                toolTip = XMLResourceManager.Default.GetMLString("GATE_INPUT_0");
            }
            else if (connectorNumber == 1)
            {
                toolTip = XMLResourceManager.Default.GetMLString("RESET_INPUT_2");
            }
            else if(connectorNumber == 2)
            {
                toolTip = XMLResourceManager.Default.GetMLString("CLEAR_INPUT_0");
            }
            return toolTip;
        }

        /// <summary>
        /// This function returns the tool tip information for Output connectors.
        /// </summary>
        /// <param name="connectorNumber">The connector number</param>
        /// <returns> Returns the output information</returns>
        public override string GetOutputConnectortDisplayString(int connectorNumber)
        {
            return XMLResourceManager.Default.GetMLString("SET_OUTPUT_1");
        }

        /// <summary>
        /// This function returns the parameter values for HighSpeedCounter fb to be shown in compare pane.
        /// </summary>
        /// <param name="functionBlock">selected fb</param>
        /// <param name="compareColumnsNames">name of the columns for compare report</param>
        /// <param name="compareData">List containing data</param>
        public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
        {
            compareColumnsNames = new List<string>();
            compareData = new List<string>();
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("GROUP_NUMBER"));

            compareData.Add(functionBlock.ListOfSecondryOperands[3].AllocationNumber);
        }

        /// <summary>
        /// GT is registered with false and RST and CLR with true, which sets how each unconnected
        /// input is treated by the shared check.
        /// </summary>
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            bool result = true;
            // Entries are appended to the inherited list on each call rather than replacing
            // earlier ones.
            inputInfoList.Add(CreateInputInfoList("GT", 1, false));
            inputInfoList.Add(CreateInputInfoList("RST", 2, true));
            inputInfoList.Add(CreateInputInfoList("CLR", 3, true));
            ValidateInputConnectorsUnconnectedState(block, ref result, inputInfoList);
            return result;
        }
        #endregion

    }
}
