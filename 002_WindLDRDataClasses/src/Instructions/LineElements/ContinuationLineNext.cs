/*
 * A horizontal line that differs from HorizontalLine only in its coil type, the mnemonic "Next",
 * its localized symbol name and the continuation-line help topic it shares with
 * ContinuationLinePrev.
 */
using System;
using System.Drawing;

using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.LineElements
{
  /// <summary>
  /// Summary for ContinuationLineNext
  /// </summary>
  [Serializable]
  public class ContinuationLineNext : HorizontalLine
  {
    public ContinuationLineNext(Point a_ptNewStartPosition)
      : base(a_ptNewStartPosition)
    {
      // The HorizontalLine constructor has already set the plain line type, so this overwrites it
      // before symbol info is retrieved again.
      coilType = (int)CoilTypes.ContinuationLineNext;
      RetrieveMnemonicSymbolNameInfo();
    }    

    #region OVERRIDES
    public override String GetMnemonicSymbol()
    {
      return "Next";
    }
    public override String GetSymbolName()
    {
      return XMLResourceManager.Default.GetMLString("CONTINUATION_NEXT_LINE", "Continuation Next Line");
    }
    public override int HelpID
    {
      get
      {
        return (int)HelpTopicID.ContinuationLine;
      }
    }

    #endregion OVERRIDES

  }
}
