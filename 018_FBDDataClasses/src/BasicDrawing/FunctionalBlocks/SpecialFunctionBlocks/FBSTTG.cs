/*
 * Describes a comparison function block built on ComparisonFB, with EN, DATA, ON and OFF inputs,
 * the Double data type and four secondary operands. On the input side only connector 0 may be
 * inverted, while the output may be inverted too. It adds no reserved bytes to the binary data.
 * Input data types are labelled as bit, as integer for analog inputs, or as word.
 */
using System;
using System.Drawing;
using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.DataClasses.PLCs;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.ResourceManagement;
using UICommonClasses = WindLDR.Globals;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    [Serializable]
    public class FBSTTG : FBDDataClasses.SpecialFunctionBlocks.ComparisonFB
    {
        public FBSTTG(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            dataType = EnumDataTypes.Double;
            InitSecondryOperandList(4);
            foreach (IFBConnector connector in InputConnectors)
            {
                // Inversion is allowed only where ConnectorNumber is 0; every other input
                // connector is set to not invertible.
                connector.IsInversionPossible = connector.ConnectorNumber == 0;
            }
            OutputConnectors[0].IsInversionPossible = true;
        }

        public override string OperandSymBol
        {
            get
            {
                return "B";
            }
        }

        /// <summary>
        /// Returns an empty array, so the block contributes no reserved bytes.
        /// </summary>
        public override byte[] GetReserveDataForFunctionBlock()
        {
            return new byte[0];
        }

        /// <summary>
        /// EN is added with false; DATA, ON and OFF are added with true.
        /// </summary>
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            bool returnFlag = true;
            inputInfoList.Add(CreateInputInfoList("EN", 1, false));
            inputInfoList.Add(CreateInputInfoList("DATA", 2, true));
            inputInfoList.Add(CreateInputInfoList("ON", 3, true));
            inputInfoList.Add(CreateInputInfoList("OFF", 4, true));
            ValidateInputConnectorsUnconnectedState(block, ref returnFlag, inputInfoList);

            return returnFlag;
        }

        /// <summary>
        /// Indexes 1 to 3 give EN, DATA and ON; every other index, including 0, gives OFF.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            string name = string.Empty;
            switch (index)
            {
                case 1:
                    {
                        name = "EN";
                        break;
                    }
                case 2:
                    {
                        name = "DATA";
                        break;
                    }
                case 3:
                    {
                        name = "ON";
                        break;
                    }
                default:
                    {
                        name = "OFF";
                        break;
                    }
            }
            return name;
        }

        /// <summary>
        /// Bit operand types report bit, and an operand type whose enum name is AnalogInput reports
        /// integer. Every other type reports the Modbus word string. The analog test compares the
        /// enum's text, so it depends on that exact member name.
        /// </summary>
        public override string SetDataTypeOfInputConnector(WindLDR.Globals.Enums.EnumOperandTypes operandType,ICrossReferenceData data)
        {

            if (IsBitTypeOperand(operandType))
            {
                return XMLResourceManager.Default.GetMLString("IDS_BIT");
            }
            else if (operandType.ToString().Equals("AnalogInput"))
            {
                return XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");
            }


            return XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
        }

        /// <summary>
        /// Operand 0 has no name ("-"), while operands 1 to 3 take the same names as input
        /// parameters 2 to 4.
        /// </summary>
        public override string GetParameterNameForSecondaryOperands(int index)
        {
            switch (index)
            {
                case 1:
                    {
                        return "DATA";
                    }
                case 2:
                    {
                        return "ON";
                    }
                case 3:
                    {
                        return "OFF";
                    }

                default:
                    {
                        return "-";
                    }
            }
        }

        /// <summary>
        /// Numbers start at 0 here, so connector 1 is the comparison value that
        /// GetParameterNameForInputConnector calls DATA at index 2; other numbers give an empty
        /// string.
        /// </summary>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            string mlString = string.Empty;
            switch (connectorNumber)
            {
                case 0:
                    {
                        mlString = XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
                        break;
                    }
                case 1:
                    {
                        mlString = XMLResourceManager.Default.GetMLString("COMPARISON_VALUE");
                        break;
                    }
                case 2:
                    {
                        mlString = XMLResourceManager.Default.GetMLString("ON_THRESHOLD_0");
                        break;
                    }
                case 3:
                    {
                        mlString = XMLResourceManager.Default.GetMLString("OFF_THRESHOLD_0");
                        break;
                    }

            }
            return mlString;
        }
    }
}
