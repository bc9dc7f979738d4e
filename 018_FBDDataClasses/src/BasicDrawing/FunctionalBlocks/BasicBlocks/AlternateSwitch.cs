/*
 * Models an alternate-switch function block with a reset or set operation mode, three input
 * connectors and one output connector, all of which can be inverted.
 * GetBinaryDataForTypeOptionAndBlockNumber packs four bytes: the block ID, an option byte holding
 * output inversion and mode, and the allocation number.
 * ReadBinaryDataForOptionAndBlockNumberFromCodFile reads the same layout back without the ID byte.
 * The other overrides give the base FunctionBlock connector labels, the parameter names TRG, SET
 * and RST, inversion flags and the unconnected-input check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using FBCommonInterfaces;
using FBDDataClasses;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    [Serializable]
    public class AlternateSwitch : FunctionBlock
    {
        #region Fields

        /// <summary>
        /// Holds ResetMode (0) or SetMode (1). It goes into bit 0 of the option byte when encoded
        /// and is read back from the option byte once bit 7 is removed.
        /// </summary>
        private int operationMode;

        #endregion

        /// <summary>
        /// ResetMode
        /// </summary>
        public const int ResetMode = 0;
        /// <summary>
        /// SetMode
        /// </summary>
        public const int SetMode = 1;

        #region Constructor

        public AlternateSwitch(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            operationMode = ResetMode;
            // Initialises the base class's secondary operand list with a count of three before the
            // connectors are configured.
            InitSecondryOperandList((short)3);

            foreach (IFBConnector item in InputConnectors)
            {
                item.IsInversionPossible = true;
            }

            // Only the first output connector is marked invertible, and its IsInverted state is
            // what bit 7 of the option byte records.
            OutputConnectors[0].IsInversionPossible = true;
        }
        #endregion

        /// <summary>
        /// Layout: [0] block ID, [1] option (bit 7 output inverted, bit 0 set mode), [2..3]
        /// allocation number as an unsigned 16-bit value in BitConverter order. Example: inverted
        /// output, SetMode and allocation value 5 on a little-endian host give ID, 0x81, 0x05,
        /// 0x00.
        /// </summary>
        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            //---OBMELIO Convert---
            var returnBytes = new byte[4];
            returnBytes[0] = this.FunctionBlockID;

            var invertedData = OutputConnectors[0].IsInverted ? (byte)1 : (byte)0;
            byte byteOption = 0;
            if (invertedData == 1) byteOption |= 1 << 7;

            byteOption |= 0;
            // Mode values other than 0 and 1 add no bits, so they encode the same as reset.
            switch (OperationMode)
            {
                case 0: // reset
                    byteOption |= 0 << 0;
                    break;

                case 1: // set
                    byteOption |= 1 << 0;
                    break;
            }
            returnBytes[1] = byteOption;

            // The cast to ushort keeps only the low 16 bits of the allocation value.
            byte[] aBlockNumberByte = BitConverter.GetBytes((ushort)GlobalFunctions.GetAllocationNumberValue(OperandStructure.AllocationNumber));
            returnBytes[2] = aBlockNumberByte[0];
            returnBytes[3] = aBlockNumberByte[1];

            return returnBytes;
        }

        public override byte[] GetReserveDataForFunctionBlock()
        {
            // Two zero bytes of reserved data.
            return new byte[2];
        }

        /// <summary>
        /// The array starts at the option byte, so indexes 0, 1 and 2 match bytes 1, 2 and 3
        /// written by GetBinaryDataForTypeOptionAndBlockNumber. IsInverted is only set to true here
        /// and is otherwise left as it was.
        /// </summary>
        public override void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData)
        {
            byte recievedOption = codeFileData[0];

            if ((recievedOption & (1 << 7)) > 0)
            {
                OutputConnectors[0].IsInverted = true;
                // Clears bit 7 in the caller's array so the byte that remains is the mode; 0x81
                // leaves 1, which is SetMode.
                codeFileData[0] = (Byte)(recievedOption ^ (1 << 7));
            }
            // Every bit except bit 7 passes straight into the mode, so a byte of 0x02 would give
            // mode 2.
            operationMode = codeFileData[0];

            Byte[] blockNumberbytesReceived = new Byte[2];
            blockNumberbytesReceived[0] = codeFileData[1];
            blockNumberbytesReceived[1] = codeFileData[2];

            // The block number is read as a signed Int16 in BitConverter order.
            this.BlockNumber = BitConverter.ToInt16(blockNumberbytesReceived, 0);
        }
        /// <summary>
        /// Uses zero-based connector numbers: 0 is execution, 1 is set and 2 is reset. Any other
        /// number gives an empty string.
        /// </summary>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            string ConnectorName = string.Empty;
            if (connectorNumber == 0)
            {
                ConnectorName = XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0", "Execution Input");
            }
            else if (connectorNumber == 1)
            {
                ConnectorName = XMLResourceManager.Default.GetMLString("SET_INPUT_0");
            }
            else if (connectorNumber == 2)
            {
                ConnectorName = XMLResourceManager.Default.GetMLString("RESET_INPUT_1");
            }
            return ConnectorName;
        }

        public override string GetOutputConnectortDisplayString(int connectorNumber)
        {
            string OutputConnectorName = string.Empty;

            // Returns the same label for every output connector number.
            return OutputConnectorName = XMLResourceManager.Default.GetMLString("SET_OUTPUT_1");
        }

        /// <summary>
        /// Returns one entry per output connector, in connector order.
        /// </summary>
        public override List<bool> InvertedComparisonValuesForOutputConnectors()
        {
            List<bool> BooleanList = new List<bool>();

            foreach (IFBConnector item in OutputConnectors)
            {
                BooleanList.Add(item.IsInverted);
            }

            return BooleanList;
        }

        public override List<bool> InvertedComparisonValuesForInputConnectors()
        {
            List<bool> BooleanList = new List<bool>();

            foreach (IFBConnector item in InputConnectors)
            {
                BooleanList.Add(item.IsInverted);
            }

            return BooleanList;
        }

        /// <summary>
        /// GetParameterNameForInputConnector
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string GetParameterNameForInputConnector(int index)
        {
            // Indexes here run from 1 to 3 (TRG, SET, RST), unlike the zero-based numbers in
            // GetConnectortDisplayString. Index 0 or any other value gives an empty string.
            string InputParameterName = string.Empty;

            if (index == 1)
            {
                InputParameterName = "TRG";
            }
            else if (index == 2)
            {
                InputParameterName = "SET";
            }
            else if (index == 3)
            {
                InputParameterName = "RST";
            }

            return InputParameterName;
        }

        /// <summary>
        /// GetParameterNameForOutPutConnector
        /// </summary>
        /// <returns></returns>
        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }

        /// <summary>
        /// Set InputInfo For FuctionBlock.
        /// </summary>
        /// <returns></returns>
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            // Registers the three inputs with the same names and indexes as
            // GetParameterNameForInputConnector, with the third argument false for TRG and true
            // for SET and RST. inputInfoList gains these entries on every call, and
            // ValidateInputConnectorsUnconnectedState may clear isValid through ref.
            bool isValid = true;

            inputInfoList.Add(CreateInputInfoList("TRG", 1, false));
            inputInfoList.Add(CreateInputInfoList("SET", 2, true));
            inputInfoList.Add(CreateInputInfoList("RST", 3, true));

            ValidateInputConnectorsUnconnectedState(block, ref isValid, inputInfoList);

            return isValid;

        }
        /// <summary>
        /// ProcessSecondaryOperandList
        /// </summary>
        /// <param name="symbolTable"></param>
        public override void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {
        }

        #region Properties
        /// <summary>
        /// Exposes the same field the codec reads and writes; values other than 0 and 1 are
        /// accepted.
        /// </summary>
        public int OperationMode
        {
            get
            {
                return this.operationMode;
            }
            set
            {
                this.operationMode = value;
            }
        }

        #endregion
    }
}
