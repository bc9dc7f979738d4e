using System;
using System.Drawing;

using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses.Instructions.LineElements
{
  /// <summary>
  /// Summary for ContinuationLinePrev
  /// </summary>
  [Serializable]
  public class ContinuationLinePrev : HorizontalLine
  {
    public ContinuationLinePrev(Point a_ptNewStartPosition)
      : base(a_ptNewStartPosition)
    {
      coilType = (int)CONSTANT.RUNG_ELEMENT_CONTINUATION_LINE_PREV;
      RetrieveMnemonicSymbolNameInfo();
    }    

    #region OVERRIDES
    public override String GetMnemonicSymbol()
    {
      // Fixed mnemonic for this element, overriding the "HL" from HorizontalLine.
      return "Prev";
    }
    public override String GetSymbolName()
    {
      // Localized name, with the English text used when the resource key is missing.
      return XMLResourceManager.Default.GetMLString("CONTINUATION_PREV_LINE", "Continuation Prev Line");
    }
    public override int HelpID
    {
      get
      {
        return (int)CONSTANT.CHM_LADDER_CONT_LINE_PREV_INSTRUCTION;
      }
    }

    #endregion OVERRIDES
  }
}
