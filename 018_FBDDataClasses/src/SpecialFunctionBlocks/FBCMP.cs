using System;
using System.Collections.Generic;
using System.Drawing;
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using CommontInterfaces = CommonInterfaces;
using GlobalFunctions = WindLDR.Globals.Functions.GlobalFunctions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;

namespace FBDDataClasses.SpecialFunctionBlocks
{
    /// <summary>
    /// The class the stores the basic information of binary compare function block.
    /// drawing and obmelio code generation is used
    /// </summary>
     [Serializable]
    public class FBCMP : ComparisonFB
    {
        private String operatorMode;              
        
        public FBCMP(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            dataType = EnumDataTypes.Integer;
            // This replaces the four slots set up by the base constructor with three: slot 0 and
            // DAT1/DAT2.
            this.InitSecondryOperandList(3);                      
            operatorMode = "=";                       
            foreach (IFBConnector connector in InputConnectors)
            {
                // Only connector 0 can be inverted; the data inputs never can.
                connector.IsInversionPossible = (connector.ConnectorNumber == 0);
            }
            OutputConnectors[0].IsInversionPossible = true;                        
        }

        public String OperatorMode
        {
            get { return operatorMode; }
            set { operatorMode = value; }
        }

        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            // The operator goes in the top three bits of byte 3, the high byte of the block
            // offset, which leaves the offset ten bits. An operator string not listed leaves those
            // bits at 0.
            byte[] obmelio = base.GetBinaryDataForTypeOptionAndBlockNumber();
                  
            //| 0xE0 | - BINARY CODE for OPTION FIELD 4 [comparison operator]
            if (operatorMode == "=")
            {
                obmelio[3] |= 0x20; //'='            
            }
            else if (operatorMode == "<>")
            {
                obmelio[3] |= 0x40; //'<>'            
            }
            else if (operatorMode == "<")
            {
                obmelio[3] |= 0x60; //'<'
            }
            else if (operatorMode == ">")
            {
                obmelio[3] |= 0x80; //'>'
            }
            else if (operatorMode == "<=")
            {
                obmelio[3] |= 0xA0; //'<='
            }
            else if (operatorMode == ">=")
            {
                obmelio[3] |= 0xC0; //'>='            
            }
            return obmelio;
        }

        public override void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData)
        {
            base.ReadBinaryDataForOptionAndBlockNumberFromCodFile(codeFileData); 
                               
            //| 0xE0 | - BINARY CODE for OPTION FIELD 4 [comparison operator]
            byte[] typeOption = new byte[1];
            // The read side uses byte 2, one below the writer's byte 3, because its input starts
            // at the option byte. This runs after the base class, which leaves byte 2 unchanged.
            typeOption[0] = codeFileData[2];
            typeOption[0] = (byte)((uint)typeOption[0] & 0xE0);

            // A code of 0, 0xE0 or any other unlisted value keeps the current operator.
            if (typeOption[0] == 0x20)
            {
                operatorMode = "=";
            }
            else if (typeOption[0] == 0x40)
            {
                operatorMode = "<>";
            }
            else if (typeOption[0] == 0x60)
            {
                operatorMode = "<";
            }
            else if (typeOption[0] == 0x80)
            {
                operatorMode = ">";
            }
            else if (typeOption[0] == 0xA0)
            {
                operatorMode = "<=";
            }
            else if (typeOption[0] == 0xC0)
            {
                operatorMode = ">=";
            }                        

        }

        /// <summary>
        /// checks if the all the mandatory input terminals are connected
        /// </summary>
        /// <param name="block">the functiona block whose mandatory input terminals are validated</param>
        /// <returns>  true - if all mandatory input terminals are connected
        ///           false - if atleast one mandatory input terminal is not connected  
        /// </returns>
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            bool isSucessfull = true;          
            // Entries are added on every call, and this method does not clear inputInfoList.
            inputInfoList.Add(CreateInputInfoList("EN", 1, false));
            inputInfoList.Add(CreateInputInfoList("DAT1", 2, true));
            inputInfoList.Add(CreateInputInfoList("DAT2", 3, true));
            ValidateInputConnectorsUnconnectedState(block, ref isSucessfull, inputInfoList);
            return isSucessfull;
        }


        /// <summary>
        /// returns the parameter name of the input connector
        /// </summary>
        /// <param name="index"></param>
        /// <returns>The returns the name of input connector which is
        /// obtained based on the index given as parameter the connector index
        /// </returns>
        public override string GetParameterNameForInputConnector(int index)
        {
            string displayString = string.Empty;
            // Index 1 is EN, 2 is DAT1, and every other index, including 0, is reported as DAT2.
            if (index == 1)
            {
                displayString = "EN";
            }
            else if (index == 2)
            {
                displayString = "DAT1";
            }
            else
            {
                displayString = "DAT2";
            }

            return displayString;
        }

        /// <summary>
        /// The method invoked to set the data types of the input connector of the FB
        /// </summary>
        /// <param name="operandType">The type of operand connected to FB's input connector</param>
        /// <param name="data"></param>
        /// <returns>returns the display string to refer the resource file</returns>
        public override string SetDataTypeOfInputConnector(EnumOperandTypes operandType, ICrossReferenceData data)
        {
            if (IsBitTypeOperand(operandType))
            {
                return XMLResourceManager.Default.GetMLString("IDS_BIT");
            }
            else if (operandType.ToString().Equals("AnalogInput"))
            {
                return XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");
            }
            else
            {
                return XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
            }            
        }

        public override string GetParameterNameForSecondaryOperands(int index)
        {
            switch (index)
            {
                case 1:
                    return "DAT1";
                case 2:
                    return "DAT2";

            }
            return "-";
        }

        /// <summary>
        /// returns the displayname of connector
        /// </summary>
        /// <param name="connectorNumber">the connector number based on which the displayname corresponding to parameter is retrieved</param>
        /// <returns>string containing parameter corresponding to connectorNumber</returns>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            switch (connectorNumber)
            {
                // Original resource key : "EXECUTION_INPUT_0"
                case 0:
                    return XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
                // Original resource key : "DATA_TO_COMPARE_1_0"
                case 1:
                    return XMLResourceManager.Default.GetMLString("DATA_TO_COMPARE_1_0");
                // Original resource key : "DATA_TO_COMPARE_2_0"
                case 2:
                    return XMLResourceManager.Default.GetMLString("DATA_TO_COMPARE_2_0");                
                default:
                    return "";
            }
            
        }

        /// <summary>
        /// This methood overrides the base method for binary compare function block in order to get data for
        /// COMPARISON OPERATORS and related ToolTip Text 
        /// </summary>
        /// <param name="functionBlock"></param>
        /// <param name="compareColumnsNames"></param>
        /// <param name="compareData"></param>
        public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
        {
            compareColumnsNames = new List<string>();
            compareData = new List<string>();

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("COMPARISONOPERATOR_1"));
            // This throws if functionBlock is not an FBCMP.
            compareData.Add(((FBCMP)functionBlock).operatorMode.ToString());
        }        
    }
}
