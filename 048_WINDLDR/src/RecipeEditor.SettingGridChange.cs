/*
 * Keeps the selected recipe block's channel settings in step with edits in the channel setting
 * grid. When the address cell in column 1 changes, the text is resolved through the symbol table
 * and range-checked as an analog input. The row is then cleared, marked invalid with its dependent
 * cells locked, or accepted with its name and file name cells unlocked and the address stored.
 * Edits to columns 5 and 6 are copied straight into the channel's name and file name. The edited
 * row's index picks the channel in ChannelContents, so grid rows and channels must stay in the
 * same order.
 */
using System.Drawing;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Primitives;
using DevComponents.DotNetBar.SuperGrid.Style;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals.Functions;

namespace WINDLDR
{
    using TagManager = WindLDR.TagManager;
    using DialogManager = WindLDR.DialogManager;
    using Globals = WindLDR.Globals;
public partial class RecipeEditor
{
private void settingTabGrid_CellValueChanged(object sender, GridCellValueChangedEventArgs e)
  {
  // Only columns 1, 5 and 6 are handled. An edit in any other column leaves the recipe block
  // unchanged.
  if (e.GridCell.ColumnIndex == 1)
    {
    // A null address leaves the row and the model untouched. An empty string instead clears the
    // whole row below.
    if (((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[1].Value == null)
      return;
    else
      {
      bool boolIsValid = false;
      TagManager.TagValidator objTagValidator = TagManager.TagValidator.Instance;
      ISymbolTable symTbl = tagManager.GetSymbolTable(symbolTableID);
      string strTag = ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[1].Value.ToString();

      //Clear all
      if (strTag.Equals(string.Empty))
        {
        ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[3].Value = null;
        ((RecipeBlock)currentSelectedReceipe).ChannelContents[e.GridCell.GridRow.Index].StartDeviceAddr = string.Empty;
        ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[1].Value = null;
        ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[5].ReadOnly = ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[4].ReadOnly = true;
        ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[5].Value = null;
        ((RecipeBlock)currentSelectedReceipe).ChannelContents[e.GridCell.GridRow.Index].ChannelName = string.Empty;
        ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[6].ReadOnly = true;
        ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[6].Value = null;
        ((RecipeBlock)currentSelectedReceipe).ChannelContents[e.GridCell.GridRow.Index].FileName = string.Empty;
        ((VisualStyles<CellVisualStyle>) ((CustomCollection<GridCell>) ((GridRow) ((CustomCollection<GridElement>) channelSettingGrid.Rows)[e.GridCell.GridRow.RowIndex]).Cells)[6].CellStyles).Default.Background.Color1 = SystemColors.Control;
        ((VisualStyles<CellVisualStyle>) ((CustomCollection<GridCell>) ((GridRow) ((CustomCollection<GridElement>) channelSettingGrid.Rows)[e.GridCell.GridRow.RowIndex]).Cells)[5].CellStyles).Default.Background.Color1 = SystemColors.Control;

        // Returning here keeps an empty address out of validation and out of the symbol table.
        return;
        }

      //Check if valid allocation number
      string strChannelName = DialogManager.HelperFunctions.ProcessTagName(symTbl, strTag);
      // If the processed text names a known symbol, its allocation number replaces it. A tag name
      // the user typed is therefore checked and stored as an address, while unknown text stays as
      // processed.
      ISymbol symTag = tagManager.GetSymbolTable(symbolTableID).Find(strChannelName);
      strChannelName = symTag == null ? strChannelName : GlobalFunctions.ConvertStringIntoAllocationNumberFormat(symTag.GetAllocationNumber());
      strTag = strChannelName;
      boolIsValid = GlobalFunctions.IsValidAllocationNumber(strChannelName);
      boolIsValid = objTagValidator.OperandRangeCheck(strChannelName, Globals.Enums.EnumDataTypes.ANALOG_INPUT, 1);
      if (boolIsValid)
        {
        // The tag name check runs only after the range check has passed, so both must hold for the
        // row to be accepted.
        boolIsValid = CheckIfValidTagName(strChannelName, boolIsValid, true);
        }

      // A rejected entry is still kept in the model and shown in the cell, so the user sees what
      // they typed. When processing left nothing, the raw new value is used instead.
      if (!boolIsValid)
        {
        ((RecipeBlock)currentSelectedReceipe).ChannelContents[e.GridCell.GridRow.Index].StartDeviceAddr = string.IsNullOrEmpty(strChannelName) ? e.NewValue.ToString() : strChannelName;
        // A second pass through ProcessTagName decides what is stored. A non-empty result puts the
        // resolved text from before this pass into the model, replacing the value just written.
        strChannelName = DialogManager.HelperFunctions.ProcessTagName(symTbl, strChannelName);
        if (!string.IsNullOrEmpty(strChannelName))
          ((RecipeBlock)currentSelectedReceipe).ChannelContents[e.GridCell.GridRow.Index].StartDeviceAddr = strTag;

        //Start Device Address
        ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[1].Value = (string.IsNullOrEmpty(strChannelName) ? e.NewValue.ToString() : strChannelName);

        //Auto fill
        bool boolIsAutoFillPossible = objTagValidator.OperandRangeCheck(strTag, Globals.Enums.EnumDataTypes.ANALOG_INPUT, 1);
        ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[3].Value = boolIsAutoFillPossible ? strTag : null;
        ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[4].ReadOnly = ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[5].ReadOnly = true;
        ((VisualStyles<CellVisualStyle>) ((CustomCollection<GridCell>) ((GridRow) ((CustomCollection<GridElement>) channelSettingGrid.Rows)[e.GridCell.GridRow.RowIndex]).Cells)[5].CellStyles).Default.Background.Color1 = SystemColors.Control;

        // The file name cell is locked only when the checkbox is set. Otherwise its read-only
        // state is left as it was, but its value is cleared in both cases.
        if (chkFileName.Checked)
          {
          ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[6].ReadOnly = true;
          ((VisualStyles<CellVisualStyle>) ((CustomCollection<GridCell>) ((GridRow) ((CustomCollection<GridElement>) channelSettingGrid.Rows)[e.GridCell.GridRow.RowIndex]).Cells)[6].CellStyles).Default.Background.Color1 = SystemColors.Control;
          }
        ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[6].Value = null;
        // Returning here skips the file name assignment and the symbol table registration below.
        return;
        }
      else
        ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[3].Value = strChannelName;

      //Start Device Address
      ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[1].Value = (tagManager.GetSymbolTable(symbolTableID).GetTagName(strChannelName) == string.Empty ? strChannelName : tagManager.GetSymbolTable(symbolTableID).GetTagName(strChannelName));
      ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[5].ReadOnly = ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[4].ReadOnly = false;
      ((VisualStyles<CellVisualStyle>) ((CustomCollection<GridCell>) ((GridRow) ((CustomCollection<GridElement>) channelSettingGrid.Rows)[e.GridCell.GridRow.RowIndex]).Cells)[5].CellStyles).Default.Background.Color1 = Color.White;
      ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[6].ReadOnly = false;
      ((VisualStyles<CellVisualStyle>) ((CustomCollection<GridCell>) ((GridRow) ((CustomCollection<GridElement>) channelSettingGrid.Rows)[e.GridCell.GridRow.RowIndex]).Cells)[6].CellStyles).Default.Background.Color1 = Color.White;

      // A file name is generated only when the checkbox is clear and the access selection's value
      // is 0, and the cell is then locked. With the checkbox set and value 0, the user types the
      // name. Any other access value locks the cell without a name.
      if (!chkFileName.Checked && (int)((CmbItemSetAccessTo)cmbAccessTo.SelectedItem).ValueItem == 0)
        {
        // The block number is padded to two digits and the row index is formatted as two digits.
        // For example, block 3 and row 7 give the format arguments "03" and "07".
        string strFileName1 = string.Format(this.strFileName, blockNumber.ToString().PadLeft(2, '0'), e.GridCell.GridRow.Index.ToString("00"));
        ((RecipeBlock)currentSelectedReceipe).ChannelContents[e.GridCell.GridRow.Index].FileName = strFileName1;
        ((CustomCollection<GridCell>) ((GridRow) ((CustomCollection<GridElement>) channelSettingGrid.Rows)[e.GridCell.GridRow.Index]).Cells)[6].Value = strFileName1;
        ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[6].ReadOnly = true;
        ((VisualStyles<CellVisualStyle>) ((CustomCollection<GridCell>) ((GridRow) ((CustomCollection<GridElement>) channelSettingGrid.Rows)[e.GridCell.GridRow.RowIndex]).Cells)[6].CellStyles).Default.Background.Color1 = SystemColors.Control;
        }
      else if ((int)((CmbItemSetAccessTo)cmbAccessTo.SelectedItem).ValueItem == 0)
        {
        ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[6].ReadOnly = false;
        ((VisualStyles<CellVisualStyle>) ((CustomCollection<GridCell>) ((GridRow) ((CustomCollection<GridElement>) channelSettingGrid.Rows)[e.GridCell.GridRow.RowIndex]).Cells)[6].CellStyles).Default.Background.Color1 = Color.White;
        }
      else
        {
        ((CustomCollection<GridCell>) e.GridCell.GridRow.Cells)[6].ReadOnly = true;
        ((VisualStyles<CellVisualStyle>) ((CustomCollection<GridCell>) ((GridRow) ((CustomCollection<GridElement>) channelSettingGrid.Rows)[e.GridCell.GridRow.RowIndex]).Cells)[6].CellStyles).Default.Background.Color1 = SystemColors.Control;
        }
      ((RecipeBlock)currentSelectedReceipe).ChannelContents[e.GridCell.GridRow.Index].StartDeviceAddr = strChannelName;
      //Add to symbol table
      if (symTag == null)
        {
        // An address with no symbol is added under the name GetTagName returns for it, with an
        // empty second argument and the address itself.
        tagManager.GetSymbolTable(symbolTableID).Add(tagManager.GetSymbolTable(symbolTableID).GetTagName(strChannelName), string.Empty, strChannelName);
        }
      }
    }
  else if (e.GridCell.ColumnIndex == 5)
    {
    ((RecipeBlock)currentSelectedReceipe).ChannelContents[e.GridCell.GridRow.Index].ChannelName = (e.GridCell.Value == null ? string.Empty : e.GridCell.Value.ToString());
    }
  else if (e.GridCell.ColumnIndex == 6)
    {
    // A null file name cell leaves the stored file name as it was. Only a non-null value is
    // copied.
    if (e.GridCell.Value != null)
      {
      if (!string.IsNullOrEmpty(e.GridCell.Value.ToString()))
        {
        ((RecipeBlock)currentSelectedReceipe).ChannelContents[e.GridCell.GridRow.Index].FileName = (e.GridCell.Value == null ? string.Empty : e.GridCell.Value.ToString());
        }
      else
        {
        // Empty text is normalised to string.Empty in both the cell and the model.
        e.GridCell.Value = string.Empty;
        ((RecipeBlock)currentSelectedReceipe).ChannelContents[e.GridCell.GridRow.Index].FileName = string.Empty;
        }
      }
    }
  }
}
}
