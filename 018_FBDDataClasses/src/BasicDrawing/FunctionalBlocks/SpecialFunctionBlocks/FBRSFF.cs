/*
 * Describes a function block with SET and RST inputs and one OUT output, each of which may be
 * inverted. It holds three secondary operands, but its ProcessSecondaryOperandList override does
 * nothing with them. Its binary header packs the block ID, an option byte whose bit 0x80 marks an
 * inverted output, and the output allocation number.
 */
using System;
using System.Text;
using System.Drawing;
using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    [Serializable]
    public class FBRSFF : FunctionBlock
    {
        public FBRSFF(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            displayString = XMLResourceManager.Default.GetMLString("RS_FLIP_fLOP_0");

            OutputConnectors[0].IsInverted = false;
            InitSecondryOperandList(3);

            foreach (IFBConnector connector in InputConnectors)
            {
                connector.IsInversionPossible = true;
            }
            OutputConnectors[0].IsInversionPossible = true;
        }

        /// <summary>
        /// Builds a 4-byte header: block ID, option byte (0x80 when the output is inverted,
        /// otherwise 0), then the output allocation number cast to ushort in BitConverter byte
        /// order; a value of 300 gives 0x2C, 0x01, and values above 65535 are cut to their low 16
        /// bits.
        /// </summary>
        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {

            byte[] loadBlockInfo = new byte[4] { FunctionBlockID, 0, 0, 0 };

            bool isInverted = OutputConnectors[0].IsInverted == true ? true : false;
            byte optionBit = 0;

            if ((isInverted == true ? 1 : 0) == 1)
            {
                optionBit = (byte)(optionBit | 0x80);
            }
            else
            {
                optionBit = (byte)(optionBit | 0x00);
            }

            loadBlockInfo[1] = optionBit;

            byte[] outputAddr = System.BitConverter.GetBytes((ushort)GlobalFunctions.GetAllocationNumberValue(OperandStructure.AllocationNumber));
            loadBlockInfo[2] = outputAddr[0];
            loadBlockInfo[3] = outputAddr[1];
            return loadBlockInfo;
        }

        /// <summary>
        /// SET (parameter 1) is added with false and RST (parameter 2) with true;
        /// ValidateInputConnectorsUnconnectedState uses these entries to decide whether to clear
        /// returnFlag.
        /// </summary>
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            bool returnFlag = true;
            inputInfoList.Add(CreateInputInfoList("SET", 1, false));
            inputInfoList.Add(CreateInputInfoList("RST", 2, true));
            ValidateInputConnectorsUnconnectedState(block, ref returnFlag, inputInfoList);

            return returnFlag;
        }

        /// <summary>
        /// Only index 1 names SET; every other index, including 0, names RST.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            string name = string.Empty;
            switch (index)
            {
                case 1:
                    {
                        name = "SET";
                        break;
                    }
                default:
                    {
                        name = "RST";
                        break;
                    }
            }
            return name;
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }

        #region Override methods

        /// <summary>
        /// The empty body means no secondary-operand processing runs for this block.
        /// </summary>
        public override void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {

        }

        /// <summary>
        /// Display connector numbers start at 0, while GetParameterNameForInputConnector starts at
        /// 1; numbers other than 0 and 1 give an empty string.
        /// </summary>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            string mlString = string.Empty;
            switch (connectorNumber)
            {
                case 0:
                    {
                        mlString = XMLResourceManager.Default.GetMLString("SET_INPUT_0");
                        break;
                    }
                case 1:
                    {
                        mlString = XMLResourceManager.Default.GetMLString("RESET_INPUT_1");
                        break;
                    }
            }
            return mlString;
        }

        public override string GetOutputConnectortDisplayString(int connectorNumber)
        {
            return XMLResourceManager.Default.GetMLString("SET_OUTPUT_1");
        }

        #endregion Override methods

    }
}
