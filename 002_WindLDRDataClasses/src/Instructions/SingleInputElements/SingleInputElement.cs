/*
 * Base for single-operand elements. The start-position constructor creates the operand list with
 * one empty operand, and the other constructor hands the given operand to the base. An element
 * adds one mnemonic made from its own symbol and operand 0. Search results are shown as name
 * (symbol) and then the operand, written as a tag name or as an address.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.DataClasses.Instructions.SingleInputElements
{
  /// <summary>
  /// Summary for SingleInputElement
  /// </summary>
  [Serializable]
  public class SingleInputElement : Instruction
  {
    /// <summary>
    /// Constructor
    /// 
    /// </summary>
    /// <param name="startPosition">
    /// Starting point of this element
    /// </param>
    public SingleInputElement(Point startPosition)
      : base(startPosition)
    {
      //add one empty operand
      operandList = new System.Collections.Generic.List<OperandStruct>();
      // Operand 0 must exist, because AppendMnemonic, DisplaySearchResult and the subclasses'
      // reverse methods all read GetOperand(0) without a check.
      operandList.Add(new OperandStruct());
    }

    /// <summary>
    /// Here the operand list is left to the Instruction base constructor.
    /// </summary>
    public SingleInputElement(Point startPosition, OperandStruct firstOperand)
      : base(startPosition,firstOperand)
    {
    }

    public override bool AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
    {      
      OperandStruct opn = GetOperand(0);
      
      // The mnemonic text is this element's own GetMnemonicSymbol, not the caller's string, so a
      // subclass that needs the caller's text overrides this method, as NormallyOpen does.
      mnemonicList.AddMnemonic(new Mnemonic( 
            this.GetStartPosition(0), 
            this.GetMnemonicSymbol(),
            GetOperand(0).AllocationNumber ));
      return true;
    }
    public override bool IsStandAloneCoil()
    {
      return false;
    }
    public override bool IsLODEquivalent()
    {
      return false;
    }

    public override string DisplaySearchResult(ISymbolTable symbolTable)
    {
      string nonHistory = GetSymbolName() + " (" + GetMnemonicSymbol() + "), ";
      string opn1;
      // The tag name is used only when the option allows tag names and operand 0's field type is
      // TagName; in every other case the raw allocation number is shown.
      if (WindLDROptionsData.LadderPreferences.CanShowTagName)
      {
        if (GetOperandFieldType(0) == Globals.Enums.EnumOperandFieldType.TagName)
        {
          opn1 = symbolTable.GetTagName(GetOperand(0).AllocationNumber);
        }
        else
        {
          opn1 = GetOperand(0).AllocationNumber;
        }
      }
      else
      {
        opn1 = GetOperand(0).AllocationNumber;
      }

      return nonHistory + opn1;

    }

    /// <summary>
    /// Gets the reversed opposite rungelement
    /// 
    /// </summary>
    virtual public RungElement GetReverseRungElement()
    {
      // The base has no reverse form and returns null, so callers must handle null before using
      // the result.
      return null;
    }
  }
}
