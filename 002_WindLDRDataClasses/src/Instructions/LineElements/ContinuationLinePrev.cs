/*
 * A horizontal line that differs from HorizontalLine only in its coil type, the mnemonic "Prev",
 * its localized symbol name and the continuation-line help topic it shares with
 * ContinuationLineNext.
 */
using System;
using System.Drawing;

using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Constants;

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
      // The HorizontalLine constructor has already set the plain line type, so this overwrites it
      // before symbol info is retrieved again.
      coilType = (int)CoilTypes.ContinuationLinePrev;
      RetrieveMnemonicSymbolNameInfo();
    }    

    #region OVERRIDES
    public override String GetMnemonicSymbol()
    {
      return "Prev";
    }
    public override String GetSymbolName()
    {
      return XMLResourceManager.Default.GetMLString("CONTINUATION_PREV_LINE", "Continuation Prev Line");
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
