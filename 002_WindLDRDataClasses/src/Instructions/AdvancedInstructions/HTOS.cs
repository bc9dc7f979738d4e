/*
 * Reuses STOH with the two operand slots' settings swapped. The OperandFirstD slot and slot 2
 * trade monitor types, Word and Long data types, and occupied counts of 1 and 3, and the data type
 * slot reports NoDataType instead of Bit. The operand list, prompts, mnemonic layout and edit
 * rules come from STOH unchanged.
 */
using System;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using System.Drawing;
using WindLDR.Globals.Constants;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class HTOS : STOH
    {
        #region General Methods
        public HTOS(Point startPosition)
            : base(startPosition)
        {
            // The STOH constructor has already set its own coil type and looked up symbol info.
            // These two lines overwrite that coil type and repeat the lookup for this class.
            coilType = (int)CoilTypes.HTOS;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override int GetRawMonitorType(int operand, string allocationNumber)
        {
            switch (operand)
            {
                case GlobalConstants.OperandIndexs.OperandFirstD:
                    return MonitorTypes.USDec2Byte;
                case 2:
                    return 16;
                default:
                    return MonitorTypes.Bit;
            }
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case GlobalConstants.OperandIndexs.OperandRelayLadderDataType:
                    return 0;
                case GlobalConstants.OperandIndexs.OperandFirstD:
                    return 3;
                case 2:
                    return 1;
                default:
                    return 0;
            }
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case GlobalConstants.OperandIndexs.OperandRelayLadderDataType:
                    return EnumDataTypes.NoDataType;
                case GlobalConstants.OperandIndexs.OperandFirstD:
                    return EnumDataTypes.Word;
                case 2:
                    return EnumDataTypes.Long;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }

        public override WindLDR.CommonInterfaces.RungManagement.ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();
            // STOH.ProcessRungElement clears the same list again, runs its own base processing and
            // adds the M8003 Bit entry, so the returned information matches what STOH produces.
            base.ProcessRungElement(symbolTable);
            return crossReferenceInfo;
        }
        #endregion
    }
}
