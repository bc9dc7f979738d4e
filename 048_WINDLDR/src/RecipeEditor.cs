/*
 * Edits one recipe block of a ladder project in a form. The constructor stores the block number,
 * ladder and tag provider, builds the designer controls, fills the access-target and action combo
 * boxes and sets localized captions. On load, the handlers are attached and the live block from
 * ladder.GetRecipe fills the block fields. The trigger devices are shown as tag names with their
 * allocation numbers, looked up through symbol table symbolTableID. Last,
 * InitializeChannelSettings and the button-state pass run, and only then does
 * AssignChannelSetingData write each channel row from a deep-cloned copy of the block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;
using GartaVan.Controls.TagControlLib;
using CommonClasses;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DialogManager;
using WindLDR.UserControls;
using WindLDR.Globals.Enums;

namespace WINDLDR
{
  public partial class RecipeEditor : LDRDocument
  {
    private int rowIndex;

    private string strFileName = "RCP0{0}{1}";
    private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
    /// <summary>
    /// Starts at 1 but is always overwritten by the constructor argument before any control is
    /// built.
    /// </summary>
    private int blockNumber = 1;
    private string messageTitle = XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
    public WindLDR.GlobalPropertySheetManager.PropertyClassess.PropertySheetBase.getSymbolReferences GetSymbolRef;
    GridPanel channelSettingGrid;
    ITagProvider tagManager = new TagProvider();
    TagValidator tagValidator = TagValidator.Instance;

    ILadder ladder;
    string controlNamefromInfoWndow = string.Empty;
    List<Int32> BlockNumber;
    IRecipeBlock currentSelectedReceipe;
    DelegateUpdateProjectWindow delUpdateProjectWindow;
    /// <summary>
    /// Set to -1 in the constructor and passed unchanged to every GetSymbolTable call in this
    /// class.
    /// </summary>
    private int symbolTableID;
    private int TagNameIndex;
    private const Int32 TagNameIndexReadTriggerDevice = 1;
    private const Int32 TagNameIndexWriteTriggerDevice = 2;
    private const Int32 TagNameIndexStartDevice = 3;


    public const Int32 MAX_SIZE_OF_BLOCKNAME = 63;
    public const Int32 MAX_SIZE_OF_FILENAME = 40;
    public const Int32 MAX_SIZE_OF_READWRITETRIGGER = 20;

    private IContainer components;
    private DevComponents.DotNetBar.PanelEx panelEx1;
    private DevComponents.DotNetBar.LabelX lblBlockSettings;
    private DevComponents.DotNetBar.LabelX lblReadTrigger;
    private DevComponents.DotNetBar.Controls.ComboBoxEx cmbActionSetting;
    private DevComponents.DotNetBar.LabelX lblActionSetting;
    private DevComponents.DotNetBar.Controls.ComboBoxEx cmbAccessTo;
    private DevComponents.DotNetBar.LabelX lblAccessTo;
    private DevComponents.DotNetBar.Controls.TextBoxX txtBlockName;
    private DevComponents.DotNetBar.LabelX lblBlockName;
    private DevComponents.DotNetBar.Controls.ComboBoxEx cmbBlockNumber;
    private DevComponents.DotNetBar.LabelX lblBlockNumber;
    private DevComponents.DotNetBar.Controls.TextBoxX txtReceipeToPLC;
    private DevComponents.DotNetBar.LabelX lblRecipeToPLC;
    private DevComponents.DotNetBar.ButtonX btnWriteTrigger;
    private DevComponents.DotNetBar.LabelX lblWriteTrigger;
    private DevComponents.DotNetBar.Controls.TextBoxX txtPLCToReceipe;
    private DevComponents.DotNetBar.LabelX lblPLCToRecipe;
    private DevComponents.DotNetBar.ButtonX btnReadTrigger;
    private DevComponents.DotNetBar.LabelX lblChannelSettings;
    private System.Windows.Forms.Label label2;
    private SuperGridControl settingTabGrid;
    private System.Windows.Forms.Label label1;
    private DevComponents.DotNetBar.ButtonX btnExportRecipeFile;
    private DevComponents.DotNetBar.ButtonX btnDuplicteBlock;
    private DevComponents.DotNetBar.ButtonX btnAutoWriteSettings;
    private DevComponents.DotNetBar.Controls.CheckBoxX chkFileName;
    private TagTextBox txtWriteTrigger;
    private TagTextBox txtReadTrigger;

    /// <summary>
    /// The fields are assigned before InitializeComponent, and every call that touches a designer
    /// control comes after it, because those controls are created there.
    /// </summary>
    public RecipeEditor(Int32 blockNumber, ILadder ladder, ITagProvider tagManager)
    {
      this.blockNumber = blockNumber;
      this.tagManager = tagManager;
      this.symbolTableID = -1;
      this.ladder = ladder;
      InitializeComponent();
      txtWriteTrigger.SetCtrlAutoCompListAdd(this);
      txtReadTrigger.SetCtrlAutoCompListAdd(this);
      // Cached so the channel code can reach the rows without going through settingTabGrid each
      // time.
      channelSettingGrid = settingTabGrid.PrimaryGrid;
      FillAccessToComboBox();
      FillActionSettingComboBox();
      // Turns on user painting with double buffering and a full repaint on resize.
      this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
      AssginMultilinguilValues();
      delUpdateProjectWindow = new DelegateUpdateProjectWindow(MainController.Instance.UpdateProjectWindowForFC6ARecipe);
    }

    /// <summary>
    /// Load reads this to fetch the block from the ladder, so any change must be made before the
    /// form loads.
    /// </summary>
    public Int32 BlockEditorNo
    {
      get
      {
        return blockNumber;
      }
      set
      {
        blockNumber = value;
      }
    }

    public string ControlNamefromInfoWndow
    {
      get
      {
        return controlNamefromInfoWndow;
      }
      set
      {
        controlNamefromInfoWndow = value;
      }
    }
    /// <summary>
    /// SubscribeEvent runs first, so setting the name, access target and action below already fires
    /// their TextChanged and SelectedIndexChanged handlers while the form is loading.
    /// </summary>
    private void RecipeEditor_Load(object sender, EventArgs e)
    {
      SubscribeEvent();
      // A deep clone made here feeds only the channel grid. The header fields come from the live
      // block fetched on the next line.
      IRecipeBlock recipeData = ladder.GetRecipe(BlockEditorNo).DeepClone((int)this.BlockEditorNo) as IRecipeBlock;
      currentSelectedReceipe = ladder.GetRecipe(BlockEditorNo);
      FillBlockNumberComboBox(BlockEditorNo);
      Convert.ToInt32(cmbBlockNumber.Items[0]);
      // cmbBlockNumber listens to SelectionChangeCommitted, which fires only on a user choice, so
      // this programmatic selection does not trigger a block switch.
      cmbBlockNumber.SelectedItem = this.BlockEditorNo;
      txtBlockName.Text = currentSelectedReceipe.BlockName;
      // AccessTarget is stored as a number, cast to the enum and mapped to the combo's value.
      cmbAccessTo.SelectedValue = ConvertToComboValueFromAccessTo((WindLDR.DataClasses.RecipeBlock.EnumAccessTarget)currentSelectedReceipe.AccessTarget);
      // The stored action number is used directly as the combo index, so the item order in
      // FillActionSettingComboBox must match those numbers.
      cmbActionSetting.SelectedIndex = currentSelectedReceipe.Action;
      // Trigger devices are turned into tag names for display, and the allocation number is then
      // looked up from that displayed name.
      txtReadTrigger.Text = tagManager.GetSymbolTable(this.symbolTableID).GetTagName(currentSelectedReceipe.ReadTriggerDevice);
      txtWriteTrigger.Text = tagManager.GetSymbolTable(this.symbolTableID).GetTagName(currentSelectedReceipe.WriteTriggerDevice);
      txtPLCToReceipe.Text = tagManager.GetSymbolTable(this.symbolTableID).GetAllocationNumber(txtReadTrigger.Text);
      // The second argument is true only when an allocation number was found. The third argument
      // is true here for the read trigger and false below for the write trigger.
      SetReadWriteTriggerColumn(txtPLCToReceipe.Text, string.IsNullOrEmpty(txtPLCToReceipe.Text) ? false : true , true);
      txtReceipeToPLC.Text = tagManager.GetSymbolTable(this.symbolTableID).GetAllocationNumber(txtWriteTrigger.Text);
      SetReadWriteTriggerColumn(txtReceipeToPLC.Text, string.IsNullOrEmpty(txtReceipeToPLC.Text) ? false : true, false);
      chkFileName.Checked = currentSelectedReceipe.IsFileNameChecked;
      InitializeChannelSettings();
      SetEnableDisableConfigureButtonOnGrid();
      AssignChannelSetingData(recipeData);
    }

    /// <summary>
    /// Each handler is removed before it is added, so running Load again leaves exactly one
    /// subscription per event and no duplicate calls.
    /// </summary>
    private void SubscribeEvent()
    {
      this.cmbActionSetting.SelectedIndexChanged -= new System.EventHandler(this.cmbActionSetting_SelectedIndexChanged);
      this.cmbActionSetting.SelectedIndexChanged += new System.EventHandler(this.cmbActionSetting_SelectedIndexChanged);

      this.cmbAccessTo.SelectedIndexChanged -= new System.EventHandler(this.cmbAccessTo_SelectedIndexChanged);
      this.cmbAccessTo.SelectedIndexChanged += new System.EventHandler(this.cmbAccessTo_SelectedIndexChanged);

      this.cmbBlockNumber.SelectionChangeCommitted -= new System.EventHandler(this.cmbBlockNumber_SelectedIndexChanged);
      this.cmbBlockNumber.SelectionChangeCommitted += new EventHandler(this.cmbBlockNumber_SelectedIndexChanged);

      this.txtBlockName.Leave -= new System.EventHandler(this.txtBlockName_Leave);
      this.txtBlockName.Leave += new System.EventHandler(this.txtBlockName_Leave);

      this.txtBlockName.TextChanged -= new System.EventHandler(this.txtBlockName_TextChanged);
      this.txtBlockName.TextChanged += new EventHandler(this.txtBlockName_TextChanged);

      this.Activated -= new EventHandler(this.RecipeEditor_Activated);
      this.Activated += new EventHandler(this.RecipeEditor_Activated);
    }
    /// <summary>
    /// Captions come from the resource manager by key, so the labels follow the chosen UI language.
    /// </summary>
    private void AssginMultilinguilValues()
    {
      lblBlockNumber.Text = xmlResourceManager.GetMLString("BLOCK_NUMBER_1");
      lblBlockName.Text = xmlResourceManager.GetMLString("BLOCK_NAME_0");
      lblAccessTo.Text = xmlResourceManager.GetMLString("ACCESS_TO_0");
      lblActionSetting.Text = xmlResourceManager.GetMLString("ACTION_0");
      lblReadTrigger.Text = xmlResourceManager.GetMLString("READ_TRIGGER_0");
      lblWriteTrigger.Text = xmlResourceManager.GetMLString("WRITE_TRIGGER_0");
      lblPLCToRecipe.Text = xmlResourceManager.GetMLString("PLC_TO_RECIPE_0");
      lblRecipeToPLC.Text = xmlResourceManager.GetMLString("RECIPE_TO_PLC_0");
      chkFileName.Text = xmlResourceManager.GetMLString("IDS_FILE_NAME");
      btnAutoWriteSettings.Text = xmlResourceManager.GetMLString("AUTO_WRITE_SETTING_0");
      btnDuplicteBlock.Text = xmlResourceManager.GetMLString("DUPLICATE_BLOCK_0");
      btnExportRecipeFile.Text = xmlResourceManager.GetMLString("EXPORT_RECIPE_FILES_1");
      lblBlockSettings.Text = xmlResourceManager.GetMLString("BLOCK_SETTINGS_0");
      lblChannelSettings.Text = xmlResourceManager.GetMLString("CHANNEL_SETTINGS_0");
    }


    /// <summary>
    /// recipeData must be a RecipeBlock, and the grid needs one row for each channel, since row i
    /// is written for channel i without a bounds check.
    /// </summary>
    private void AssignChannelSetingData(IRecipeBlock recipeData)
    {
      for (int i = 0; i < (recipeData as RecipeBlock).ChannelContents.Count; i++)
      {
        RecipeChannel recipeChannel = (recipeData as RecipeBlock).ChannelContents[i] as RecipeChannel;
        // Cell 1 always shows the stored start address, with an empty address shown as a blank
        // cell.
        channelSettingGrid.Rows[i].Cells[1].Value = (recipeChannel.StartDeviceAddr == string.Empty) ? null : recipeChannel.StartDeviceAddr;
        // The address is resolved as a tag. If a symbol matches, its allocation number is
        // normalized and used for validation. Otherwise the processed text is validated as is.
        String strAllocationNumber = HelperFunctions.ProcessTagName(tagManager.GetSymbolTable(symbolTableID), recipeChannel.StartDeviceAddr);
        ISymbol symbol = tagManager.GetSymbolTable(symbolTableID).Find(strAllocationNumber);
        strAllocationNumber = (symbol == null) ? strAllocationNumber : GlobalFunctions.ConvertStringIntoAllocationNumberFormat(symbol.GetAllocationNumber());
        Boolean isvalidAllocationNumber = GlobalFunctions.IsValidAllocationNumber(strAllocationNumber);
        isvalidAllocationNumber = tagValidator.OperandRangeCheck(strAllocationNumber);
        // Cell 3 shows the address only when the operand passes the range check, and is cleared
        // otherwise.
        if (isvalidAllocationNumber)
        {
          channelSettingGrid.Rows[i].Cells[3].Value = (recipeChannel.StartDeviceAddr == string.Empty) ? null : recipeChannel.StartDeviceAddr;
        }
        else
        {
          channelSettingGrid.Rows[i].Cells[3].Value = null;
        }
        // Called before the branch because its result picks the second case below.
        bool valid = CheckIfValidTagName(strAllocationNumber, isvalidAllocationNumber, true);
        // Cells 4 and 5 stay editable, with a white channel-name cell, only when both the range
        // check and the tag-name check pass. Either failure locks them and greys cell 5. For
        // example, an address in range whose tag check fails still shows in cell 3, but its row is
        // locked.
        if (!isvalidAllocationNumber)
        {
          channelSettingGrid.Rows[i].Cells[4].ReadOnly = true;
          channelSettingGrid.Rows[i].Cells[5].ReadOnly = true;
          channelSettingGrid.Rows[i].Cells[5].CellStyles.Default.Background.Color1 = SystemColors.Control;
        }
        else if (!valid)
        {
          channelSettingGrid.Rows[i].Cells[4].ReadOnly = true;
          channelSettingGrid.Rows[i].Cells[5].ReadOnly = true;
          channelSettingGrid.Rows[i].Cells[5].CellStyles.Default.Background.Color1 = SystemColors.Control;
        }
        else
        {
          channelSettingGrid.Rows[i].Cells[4].ReadOnly = false;
          channelSettingGrid.Rows[i].Cells[5].ReadOnly = false; 
          channelSettingGrid.Rows[i].Cells[5].CellStyles.Default.Background.Color1 = Color.White;
        }
        // The channel name and file name are written only when non-empty, so an empty value leaves
        // whatever the cell already held.
        if (!string.IsNullOrEmpty(recipeChannel.ChannelName))
          channelSettingGrid.Rows[i].Cells[5].Value = recipeChannel.ChannelName;
        if (!string.IsNullOrEmpty(recipeChannel.FileName))
          channelSettingGrid.Rows[i].Cells[6].Value = recipeChannel.FileName;
      }
    }
  }
}
