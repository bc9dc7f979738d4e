/*
 * A two-input comparison that counts as LOD-equivalent but cannot be ANDed and need not have its
 * output connected. It adds the base TwoInputElement mnemonic and then, when the caller passes AND
 * or OR, a second ANDLOD or ORLOD mnemonic at the same position. Operand 0 is prompted as "D" and
 * operand 1 with a localized comparison prompt.
 */
using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;


namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
  /// <summary>
  /// Summary for DataRegisterEqual
  /// </summary>
  [Serializable]
  public class DataRegisterEqual : TwoInputElement
  {
    #region CONSTRUCTOR
    public DataRegisterEqual(Point startPosition)
      : base(startPosition)
    {
      coilType = (int)CoilTypes.DataRegisterEqual;
      RetrieveMnemonicSymbolNameInfo();
    }
    public DataRegisterEqual(Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand)
      : base(startPosition, firstOperand, secondOperand)
    {
      coilType = (int)CoilTypes.DataRegisterEqual;
      RetrieveMnemonicSymbolNameInfo();
    }
    #endregion CONSTRUCTOR

    public override bool IsLODEquivalent()
    {
      return true;
    }
    public override bool IsANDable()
    {
      return false;
    }
    public override bool OutputMustBeConnected()
    {
      return false;
    }

    public override bool AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
    {
      // A false result from the base stops here, so no combining mnemonic is added after it.
      if (!base.AppendMnemonic(mnemonicList, LODInstruction))
        return false;
      // The match is exact and case-sensitive: "AND" adds "ANDLOD", "OR" adds "ORLOD", and any
      // other text such as "LOD" adds nothing more.
      if (LODInstruction.Equals("AND") || LODInstruction.Equals("OR"))
      {
        string lodInstruction = LODInstruction + "LOD";
        mnemonicList.AddMnemonic(new Mnemonic(
                 this.GetStartPosition(0), lodInstruction));
      }
      return true;
    }
    #region OVERRIDES

    public override string GetOperandPrompt(int operandIndex)
    {
      XMLResourceManager xmlResMgr = XMLResourceManager.Default;
      switch (operandIndex)
      {
        case 0:
          return "D";
        case 1:
          return xmlResMgr.GetMLString("PROMPT_COMPARISON", "Preset");
        default:
          // Indexes other than 0 and 1 get an empty prompt.
          return string.Empty;
      }
    }

    public override bool IsTimerEquivalent()
    {
      return false;
    }


    #endregion OVERRIDES
  }
}
