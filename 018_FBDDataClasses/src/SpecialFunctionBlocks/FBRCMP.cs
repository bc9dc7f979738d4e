/*
 * Describes a block with an enable input and data, upper limit and lower limit inputs. Only the
 * enable connector and the output may be inverted. IsInputTerminalConnected registers the four
 * terminals and leaves the check to ValidateInputConnectorsUnconnectedState. The other members map
 * indexes to parameter names and localised labels.
 */
using System;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBCommonInterfaces;
using System.Drawing;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.ResourceManagement;

namespace FBDDataClasses.SpecialFunctionBlocks
{
    [Serializable]
    public class FBRCMP : ComparisonFB
    {
        public FBRCMP(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            dataType = EnumDataTypes.Word;
            // Four secondary operands. GetParameterNameForSecondaryOperands names them "-" for
            // index 0, then DATA, UL and LL.
            InitSecondryOperandList(4);
            //intially the block has no inversion
            foreach (IFBConnector connector in InputConnectors)
            {
                // Only connector 0 may be inverted. Every other input connector is explicitly set
                // to not invertible.
                if (connector.ConnectorNumber == 0)
                {
                    connector.IsInversionPossible = true;
                }
                else
                {
                    connector.IsInversionPossible = false;
                }
            }
            OutputConnectors[0].IsInversionPossible = true;
        }

        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            bool isValid = true;

            #region Enable terminal

            // Terminal numbers follow the parameter indexes: EN 1, DATA 2, UL 3, LL 4, though LL
            // is added before UL. Only EN passes false as the third argument.
            inputInfoList.Add(CreateInputInfoList("EN", 1, false));

            #endregion

            #region Data

            inputInfoList.Add(CreateInputInfoList("DATA", 2, true));

            #endregion

            #region Lower limit

            inputInfoList.Add(CreateInputInfoList("LL", 4, true));

            #endregion

            #region Upper limit

            inputInfoList.Add(CreateInputInfoList("UL", 3, true));
            #endregion

            ValidateInputConnectorsUnconnectedState(block, ref isValid, inputInfoList);

            return isValid;
        }

        /// <summary>
        /// Index 4, and any other index not matched above including 0, maps to LL.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            string parameterName = string.Empty;
            if (index == 1)
            {
                parameterName = "EN";
            }
            else if (index == 2)
            {
                parameterName = "DATA";
            }
            else if (index == 3)
            {
                parameterName = "UL";
            }
            else
            {
                parameterName = "LL";
            }
            return parameterName;
        }

        /// <summary>
        /// Bit operands show the bit type, analog inputs the integer type (matched by the enum
        /// value's name), and every other operand the word type. The data argument is not read.
        /// </summary>
        public override string SetDataTypeOfInputConnector(EnumOperandTypes operandType, ICrossReferenceData data)
        {
            if (IsBitTypeOperand(operandType))
                return XMLResourceManager.Default.GetMLString("IDS_BIT");
            if (operandType.ToString().Equals("AnalogInput"))
                return XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");
            return XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
        }

        public override string GetParameterNameForSecondaryOperands(int index)
        {
            switch (index)
            {
                case 1:
                    return "DATA";
                case 2:
                    return "UL";
                case 3:
                    return "LL";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Connector numbers start at 0 here, while parameter indexes start at 1. 0 is the
        /// execution input, then the comparison value, upper limit and lower limit. Any other
        /// number gives an empty string.
        /// </summary>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            switch (connectorNumber)
            {
                case 0:                
                    return XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
                    case 1:
                    return XMLResourceManager.Default.GetMLString("COMPARISON_VALUE");
                    case 2:
                    return XMLResourceManager.Default.GetMLString("UPPER_LIMIT_2");
                    case 3:
                    return XMLResourceManager.Default.GetMLString("LOWER_LIMIT_2");
                    default:
                    return "";
            }
        }
    }
}
