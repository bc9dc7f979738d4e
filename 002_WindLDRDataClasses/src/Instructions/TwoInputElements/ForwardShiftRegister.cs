/*
 * A shift-register element with three input positions and two bit operands, where operand 1 gives
 * a count written as a decimal or a $-prefixed hex literal. GetNumberOfOcupiedOperands derives
 * that count, and ProcessRungElement passes it to ProcessOperand along with operand 0's address to
 * build the cross-reference data. The monitor type is always unknown, and the output need not be
 * connected.
 */
using System;
using System.Drawing;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Constants;


namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
  /// <summary>
  /// Summary for ForwardShiftRegister
  /// 
  /// Output index position No 2
  /// </summary>
  [Serializable]
  public class ForwardShiftRegister : TwoInputElement
  {
    public ForwardShiftRegister(Point startPosition)
      : base(startPosition)
    {
      coilType = (int)CoilTypes.ShiftRegisterForward;
      RetrieveMnemonicSymbolNameInfo();
    }
    public ForwardShiftRegister(Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand)
      : base(startPosition, firstOperand, secondOperand)
    {
      coilType = (int)CoilTypes.ShiftRegisterForward;
      RetrieveMnemonicSymbolNameInfo();
    }

    public override int GetNoOfInputPositions()
    {
      return 3;
    }

    public override Size GetRungElementSize()
    {
      // The height is the third input row minus the first plus one: rows 0 and 2 give Size(1, 3).
      return new Size(1, GetStartPosition(GetNoOfInputPositions() - 1).Y - GetStartPosition(0).Y + 1);
    }

    public override bool OutputMustBeConnected()
    {
      return false;
    }

    /// <summary>
    /// Get the datatype of the operand specified by the nth operand
    /// 
    /// nth operand : 
    ///   0 = boolean  | ok
    ///   1 = boolean  | edit box
    /// </summary>
    /// <param name="operandIndex">
    /// Index of the operand where 0 = operand 1
    /// </param>
    /// <returns>
    /// The datatype of the operand
    /// </returns>
    public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
    {
      switch (operandIndex)
      {
        case 0:
        case 1:
          {
            return EnumDataTypes.Bit;
          }
      }
      return EnumDataTypes.NoDataType;
    }
    public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
    {
      //-- output operand (r/w)
      int numberOfOccupiedOperand = 0;
      // Only operand 1 carries the count; operand 0 and every other index report 0.
      if (operandIndex ==1)
      {
        string allocNumber;
        int numberElement;
        allocNumber = this.GetOperand(1).AllocationNumber;
        // Operand 1 text that is not classed as numeric leaves the count at 1.
        numberElement = 1;

        if (GlobalFunctions.GetOperandType(allocNumber) == EnumOperandTypes.OPERAND_TYPE_NUMERIC)
        {
          // A leading $ means hexadecimal, so "$10" gives 16 while "10" gives 10.
          numberElement = (allocNumber[0] == '$')
               ? Convert.ToInt32(allocNumber.Substring(1), 16)
               : Convert.ToInt32(allocNumber, 10);          
        }

        numberOfOccupiedOperand = numberElement;
      }
      return numberOfOccupiedOperand;
    }

    public override string GetOperandPrompt(int operandIndex)
    {
      XMLResourceManager xmlResMgr = XMLResourceManager.Default;
      switch (operandIndex)
      {
        // Operand 1 gets a localized preset prompt, and every other index, including ones out of
        // range, gets "R".
        case 1:
          return xmlResMgr.GetMLString("PROMPT_PRESET", "Preset");
        default:
          return "R";
      }
    }
    public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
    {
      // The same crossReferenceInfo instance is cleared and refilled on each call, so a result
      // returned earlier is replaced by this one.
      crossReferenceInfo.Clear();
      string allocNumber;
      int numberOfOccupiedOperand = 0;
      
      allocNumber = this.GetOperand(0).AllocationNumber;
      // The count comes from operand 1 while the address comes from operand 0, so an operand 1 of
      // "$10" passes 16 together with operand 0's address and the bit type.
      numberOfOccupiedOperand = GetNumberOfOcupiedOperands(1, symbolTable);

      
      ProcessOperand(0, numberOfOccupiedOperand, 1, this.GetDataTypeOfEachOperand(0), allocNumber,symbolTable);

      return crossReferenceInfo;
    }

    public override Byte GetMonitorType(int operandIndex, String a_sAllocationNumber)
    {
      return (Byte)MonitorTypes.UnknownUnit;
    }
  }
}
