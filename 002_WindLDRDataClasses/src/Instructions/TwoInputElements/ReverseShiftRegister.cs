using System;
using System.Drawing;
using System.Linq;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// This  class models a Two Input Bit Associated Function Block of type Reverse Shift Register which
    /// derives from Two Input Element class.
    /// </summary>
    [Serializable]
    public class ReverseShiftRegister : TwoInputElement
    {
        #region Constructor
        //---------------------------------------------------------------------------------
        /// <summary>
        /// Constructor provides the position of the Reverse Shift Register.
        /// </summary>
        /// <param name="startPosition"></param>
        public ReverseShiftRegister(Point startPosition)
            : base(startPosition)
        {
            coilType = (ushort)CoilTypes.ShiftRegisterReverse;
            this.RetrieveMnemonicSymbolNameInfo();  // i don't know why it's not in the parent
        }

        //---------------------------------------------------------------------------------
        /// <summary>
        /// Constructor provides the position and the operand of the Reverse Shift Register.
        /// </summary>
        /// <param name="startPosition"></param>
        /// <param name="operandStruct"></param>
        public ReverseShiftRegister(Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand)
            : base(startPosition, firstOperand, secondOperand)
        {
            coilType = (ushort)CoilTypes.ShiftRegisterReverse;
            this.RetrieveMnemonicSymbolNameInfo();  // i don't know why it's not in the parent
        }
        #endregion

        #region CrossReference Methods

        //---------------------------------------------------------------------------------
        /// <summary>
        /// Represents the number of Input positions of the Reverse Shift Register.
        /// </summary>
        /// <returns></returns>
        public override int GetNoOfInputPositions()
        {
            // The block spans three rows, one more than the two-input elements, so sizing and
            // layout reach the third start position.
            return 3;
        }

		public override Size GetRungElementSize()
		{
			// Height is the row span from operand 0 to the last input position plus one; with rows
			// 4 and 6 that gives 1 x 3.
			return new Size(1, GetStartPosition(GetNoOfInputPositions() - 1).Y - GetStartPosition(0).Y + 1);
		}

        //---------------------------------------------------------------------------------
        /// <summary>
        /// Represents whether an output is connected after this element or not.
        /// </summary>
        /// <returns> Returns false since all Bit Shift register and its instructions are output equivalent.</returns>
        public override bool OutputMustBeConnected()
        {
            // Returning false lets the register end a rung with no output coil after it.
            return false;
        }

        //---------------------------------------------------------------------------------
        /// <summary>
        /// Processes the data required for the Cross Reference.
        /// </summary>
        /// <param name="symbolTable"></param>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            // Clearing first keeps data from an earlier pass out of the result, since the same
            // collection is filled again on every call.
            crossReferenceInfo.Clear();
            string address = GetOperand(0).AllocationNumber;
            const int defaultReadWrite = 1;
            // Only operand 0 is recorded, but its width comes from the preset (operand 1), so the
            // register address covers as many words as the preset asks for.
            ProcessOperand(0, GetNumberOfOcupiedOperands(1, symbolTable), defaultReadWrite, GetDataTypeOfEachOperand(1), address, symbolTable);
            return crossReferenceInfo;
        }

        //---------------------------------------------------------------------------------
        /// <summary>
        /// Provides the prompt for the operands.
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            XMLResourceManager rm = XMLResourceManager.Default;
            switch (operandIndex)
            {
                case 1:
                    return rm.GetMLString("PROMPT_PRESET", "Preset");
                case 0:
                default:
                    // Operand 0 and any out-of-range index share this prefix; the preset is the
                    // only operand with a localised prompt.
                    return "R";		// The allocation number will be prefixed with this in Operand Tag 'Allocation Number' tool-tip.
            }
        }
        #endregion

        #region Override Methods

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // Only the preset yields a width; operand 0 and every other index occupy nothing by
            // this count.
            if (operandIndex == 1)
            {
                string allocationNumber = GetOperand(1).AllocationNumber;

                int numberOfOccupiedWords = 1;
                // A non-UD preset always counts as one word; a UD preset is read as the word count
                // itself.
                if (GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.UD)
                {
                    // A leading '$' marks the constant as hexadecimal, so "$10" gives 16 words and
                    // "10" gives 10.
                    if (allocationNumber[0] == '$')
                        numberOfOccupiedWords = System.Convert.ToInt32(allocationNumber.Substring(1), 16);
                    else
                        numberOfOccupiedWords = System.Convert.ToInt32(allocationNumber, 10);
                }

                return numberOfOccupiedWords;
            }
            else return 0;
        }
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // Both operands report the same wide type, unlike the bit types the base class gives.
            if (operandIndex == 0)
                return EnumDataTypes.DINTWORDFLOAT;
            else if (operandIndex == 1)
                return EnumDataTypes.DINTWORDFLOAT;

            return base.GetDataTypeOfEachOperand(operandIndex);
        }

        public override byte GetMonitorType(int operandIndex, string allocationNumber)
        {
            // Every operand is monitored as an unsigned word, whatever the index or address.
            return MonitorTypes.USDec2Byte;
        }
        #endregion Override Methods

    }
}
