/*
 * A normally-open contact with one bit operand. When compiled it adds one mnemonic built from the
 * caller's instruction text and the operand's allocation number. It counts as LOD-equivalent and
 * needs its output connected, and it picks a monitor type from the first letter of the address.
 * Its reverse is a NormallyClosed contact with the same start position and operand.
 */
using System;

using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;


namespace WindLDR.DataClasses.Instructions.SingleInputElements
{
  /// <summary>
  /// Summary for NormallyOpen
  /// </summary>
  [Serializable]
  public class NormallyOpen : SingleInputElement
  {
    #region CONSTRUCTOR
    public NormallyOpen(Point startPosition)
      : base(startPosition)
    {
      coilType = (int)CoilTypes.NormallyOpen;
      RetrieveMnemonicSymbolNameInfo();
    }

    public NormallyOpen(Point startPosition, OperandStruct firstOperand)
      : base(startPosition, firstOperand)
    {
      coilType = (int)CoilTypes.NormallyOpen;
      RetrieveMnemonicSymbolNameInfo();
    }
    #endregion CONSTRUCTOR

    #region OVERRIDEN METHODS

    public override bool AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
    {
      // Without instruction text nothing is added and false is returned; null is tested first, so
      // Length is never read on a null string.
      if (LODInstruction == null || LODInstruction.Length == 0)
      {
        return false;
      }
      else
      {
        // Unlike SingleInputElement, which uses its own symbol, the mnemonic text comes from the
        // caller, for example the AND or OR forms that DataRegisterEqual also checks for.
        mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), LODInstruction,
             this.GetOperand(0).AllocationNumber));
      }

      return true;
    }
    public override bool IsLODEquivalent()
    {
      return true;
    }
    public override int GetRawMonitorType(int ithOperand, string allocationNumber)
    {
      // An address starting with T or C gets the timer/counter output type, for example "T0", any
      // other non-empty address gets the bit type, and an empty one gets the unknown type; the
      // address must not be null.
      if (allocationNumber.Length > 0)
      {
        if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
          return (Byte)MonitorTypes.TimCntOutput;
        else
          return (Byte)MonitorTypes.Bit;
      }

      return (Byte)MonitorTypes.UnknownUnit;
    }

    /// <summary>
    /// Get the datatype of the operand specified by the nth operand
    /// 
    /// nth operand : 
    ///   0 = boolean
    /// </summary>
    /// <param name="ithOperand">
    /// Index of the operand where 0 = operand 1
    /// </param>
    /// <returns>
    /// The datatype of the operand
    /// </returns>
    public override EnumDataTypes GetDataTypeOfEachOperand(int ithOperand)
    {
      switch (ithOperand)
      {
        case 0:
          {
            return EnumDataTypes.Bit;
          }
      }

      return EnumDataTypes.NoDataType;
    }

    public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable symbolTable)
    {
      // Only operand 0 occupies a slot, and it occupies exactly one; any other index gives 0.
      if (ithOperand == 0)
        return 1;
      else
        return 0;
    }


    public override bool OutputMustBeConnected()
    {
      return true;
    }

    public override RungElement GetReverseRungElement()
    {
      // The constructor starts NormallyClosed with one empty operand, which SetOperand then
      // replaces with this element's operand 0, so reversing twice yields a NormallyOpen again.
      NormallyClosed elementOpp = new NormallyClosed(this.StartPosition);
      elementOpp.SetOperand(0, this.GetOperand(0));
      return elementOpp;
    }
    #endregion OVERRIDEN METHODS
  }
}
