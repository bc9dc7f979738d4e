/*
 * Refines the inherited refresh instruction with its own coil type, and reports Long for index -2
 * and Word for the data type slot. It replaces cross-reference processing entirely without calling
 * the base version. That processing emits one entry whose address is offset from D8060 by the
 * channel count held in operand 0, typed according to the current PLC type.
 */
using System;
using WindLDR.Globals.Structures;
using System.Drawing;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class FrequencyRefresh : HighSpeedCounterRefresh
    {
        #region General Methods
        public FrequencyRefresh(Point startPosition)
            : base(startPosition)
        {
            coilType = (int)CoilTypes.FRQRF;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            if (operandIndex == -2)
                return EnumDataTypes.Long;
            else if (operandIndex == GlobalConstants.OperandIndexs.OperandRelayLadderDataType)
                return EnumDataTypes.Word;
            return EnumDataTypes.NoDataType;
        }

        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();

            ushort n = 0;
            EnumPLCTypes PLCType = GlobalFunctions.PLCType;

            EnumDataTypes dataType;
            // Only two PLC type families produce an entry, the first typed as Word and the second
            // as Long. Any other type returns the list already emptied above.
            if (GlobalFunctions.IsFC5ABrick(PLCType))
                dataType = EnumDataTypes.Word;
            else if (GlobalFunctions.IsFC5ABook(PLCType))
                dataType = EnumDataTypes.Long;
            else
            {
                return crossReferenceInfo;
            }

            int numOfChannels;

            // TryParse sets numOfChannels to 0 when operand 0's allocation is not an integer.
            int.TryParse(GetOperand(0).AllocationNumber, out numOfChannels);

            MonitorOperand tempLadderMonitorOperand = new MonitorOperand("D8060");

            // The offset grows by two per channel past the first, so 1 channel passes (1 - 1) * 2
            // = 0 and 3 channels pass (3 - 1) * 2 = 4.
            tempLadderMonitorOperand.IncrementOperand((uint)((numOfChannels - 1) * 2));

            ProcessOperand(n, GlobalConstants.OperandIndexs.OperandFirstD, (int)EnumMonitorBlockType.OperandCount, dataType, tempLadderMonitorOperand.OperandString, symbolTable);

            return crossReferenceInfo;
        }
        #endregion
    }
}
