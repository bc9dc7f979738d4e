/*
 * Sets up the recipe editor controls for one recipe block: the channel grid's headers and per-row
 * edit controls, the access-to, action-setting and block-number combo boxes, and the read and
 * write trigger columns. InitializeChannelSettings loads the grid from the channels of
 * currentSelectedReceipe and stores null for an empty start address.
 * SetEnableDisableConfigureButtonOnGrid later reads that null to lock or unlock each row. When a
 * tag is picked, ShowSymbol sends its name and allocation number either to the trigger text boxes,
 * which also refills a trigger column through SetReadWriteTriggerColumn, or to the grid row held
 * in rowIndex. FillAccessToComboBox binds its list before AdjustingControlsWidth measures it, and
 * the measured width is shared by four controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClasses;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.WindLDROptions;

namespace WINDLDR
{
	public partial class RecipeEditor : LDRDocument
	{
		/// <summary>
		/// Localizes the grid headers, configures the edit controls and handlers for every existing
		/// row, then copies the current block's channels into those rows. Rows must already exist,
		/// because no rows are added here.
		/// </summary>
		private void InitializeChannelSettings()
		{
			this.channelSettingGrid.Columns[0].HeaderText = this.xmlResourceManager.GetMLString("CHANNEL_0", "Channel");
			this.channelSettingGrid.Columns[1].HeaderText = this.xmlResourceManager.GetMLString("TAG_NAME_0", "Tag Name");
			this.channelSettingGrid.Columns[2].HeaderText = string.Empty;
			this.channelSettingGrid.Columns[3].HeaderText = this.xmlResourceManager.GetMLString("DEVICE_ADDRESS", "Device Address");
			this.channelSettingGrid.Columns[4].HeaderText = this.xmlResourceManager.GetMLString("DATA_0", "Data");
			this.channelSettingGrid.Columns[5].HeaderText = this.xmlResourceManager.GetMLString("CHANNEL_NAME_0", "Channel Name");
			this.channelSettingGrid.Columns[6].HeaderText = this.xmlResourceManager.GetMLString("IDS_FILE_NAME", "File Name");
			this.channelSettingGrid.Columns[7].HeaderText = this.xmlResourceManager.GetMLString("READ_TRIGGER_1", "Read Trigger");
			this.channelSettingGrid.Columns[8].HeaderText = this.xmlResourceManager.GetMLString("WRITE_TRIGGER_1", "Write Trigger");
			// Only the German UI centres the File Name header; every other language aligns it to
			// the left.
			if (WindLDROptionsData.Instance.SelectedLanguage == Languages.German.ToString())
			{
				this.channelSettingGrid.Columns[6].HeaderStyles.Default.Alignment = global::DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;
			}
			else
			{
				this.channelSettingGrid.Columns[6].HeaderStyles.Default.Alignment = global::DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleLeft;
			}
			// Handlers are attached with +=, so running this again on the same rows attaches each
			// handler a second time.
			for (int i = 0; i < this.channelSettingGrid.Rows.Count; i++)
			{
				TextBoxBase deviceAddressTextBox = (TextBoxBase)((global::DevComponents.DotNetBar.SuperGrid.GridTextBoxXEditControl)((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[i]).Cells[3].EditControl);
				deviceAddressTextBox.MaxLength = 32767;
				// Turning off ShortcutsEnabled disables the text box's shortcut keys and its
				// context menu, so input must be typed.
				deviceAddressTextBox.ShortcutsEnabled = false;
				((TextBoxBase)((global::DevComponents.DotNetBar.SuperGrid.GridTextBoxXEditControl)((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[i]).Cells[1].EditControl)).MaxLength = 20;
				((global::DevComponents.DotNetBar.SuperGrid.GridButtonXEditControl)((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[i]).Cells[2].EditControl).Click += new global::System.EventHandler(this.gridTagEditorButton_Click);
				// The Configure button in column 4 gets the same localized caption both as the
				// control text and as the cell Value.
				global::DevComponents.DotNetBar.SuperGrid.GridButtonXEditControl gridButtonXEditControl = (global::DevComponents.DotNetBar.SuperGrid.GridButtonXEditControl)((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[i]).Cells[4].EditControl;
				gridButtonXEditControl.Click += new global::System.EventHandler(this.gridConfigureButton_Click);
				gridButtonXEditControl.Text = this.xmlResourceManager.GetMLString("CONFIGURE_0", "Configure");
				((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[i]).Cells[4].Value = this.xmlResourceManager.GetMLString("CONFIGURE_0", "Configure");
				TextBoxBase channelNameTextBox = (TextBoxBase)((global::DevComponents.DotNetBar.SuperGrid.GridTextBoxXEditControl)((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[i]).Cells[5].EditControl);
				channelNameTextBox.MaxLength = 63;
				channelNameTextBox.ShortcutsEnabled = false;
				((global::DevComponents.DotNetBar.SuperGrid.GridTextBoxXEditControl)((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[i]).Cells[6].EditControl).ImeMode = global::System.Windows.Forms.ImeMode.Alpha;
				((global::DevComponents.DotNetBar.SuperGrid.GridTextBoxXEditControl)((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[i]).Cells[6].EditControl).TextChanged += new global::System.EventHandler(this.gridFileNameTextBox_TextChanged);
				((global::DevComponents.DotNetBar.SuperGrid.GridTextBoxXEditControl)((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[i]).Cells[6].EditControl).KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.gridTagNameTextBox_KeyPress);
				// The file name cell takes its length limit from MAX_SIZE_OF_FILENAME, and its
				// ImeModeChanged event goes to the same handler as TextChanged.
				global::DevComponents.DotNetBar.SuperGrid.GridTextBoxXEditControl gridTextBoxXEditControl = (global::DevComponents.DotNetBar.SuperGrid.GridTextBoxXEditControl)((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[i]).Cells[6].EditControl;
				gridTextBoxXEditControl.MaxLength = MAX_SIZE_OF_FILENAME;
				gridTextBoxXEditControl.ShortcutsEnabled = false;
				gridTextBoxXEditControl.ImeMode = global::System.Windows.Forms.ImeMode.Alpha;
				gridTextBoxXEditControl.ImeModeChanged += new global::System.EventHandler(this.gridFileNameTextBox_TextChanged);
			}
			// Row k is addressed by channel index k, so the grid needs at least as many rows as
			// ChannelContents has entries, or the row indexer fails.
			for (int k = 0; k < ((RecipeBlock)this.currentSelectedReceipe).ChannelContents.Count; k++)
			{
				// An empty StartDeviceAddr becomes null in both column 1 and column 3. A null in
				// column 3 is what marks a row as having no device. An empty channel name or file
				// name leaves that cell's current value untouched.
				RecipeChannel recipeChannel = ((RecipeBlock)this.currentSelectedReceipe).ChannelContents[k];
				((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[k]).Cells[1].Value = ((recipeChannel.StartDeviceAddr == string.Empty) ? null : recipeChannel.StartDeviceAddr);
				((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[k]).Cells[3].Value = ((recipeChannel.StartDeviceAddr == string.Empty) ? null : recipeChannel.StartDeviceAddr);
				if (!string.IsNullOrEmpty(recipeChannel.ChannelName))
				{
					((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[k]).Cells[5].Value = recipeChannel.ChannelName;
				}
				if (!string.IsNullOrEmpty(recipeChannel.FileName))
				{
					((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[k]).Cells[6].Value = recipeChannel.FileName;
				}
			}
		}

		/// <summary>
		/// Locks the Configure cell and the channel name cell of each row that has no device
		/// address, and greys the channel name; rows with an address are unlocked and turned white.
		/// </summary>
		private void SetEnableDisableConfigureButtonOnGrid()
		{
			for (int i = 0; i < this.channelSettingGrid.Rows.Count; i++)
			{
				// Only null counts as missing, so a cell holding an empty string is treated as
				// having an address and stays editable.
				if (((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[i]).Cells[3].Value == null)
				{
					((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[i]).Cells[4].ReadOnly = true;
					((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[i]).Cells[5].ReadOnly = true;
					((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[i]).Cells[5].CellStyles.Default.Background.Color1 = global::System.Drawing.SystemColors.Control;
				}
				else
				{
					((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[i]).Cells[4].ReadOnly = false;
					((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[i]).Cells[5].ReadOnly = false;
					((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[i]).Cells[5].CellStyles.Default.Background.Color1 = global::System.Drawing.Color.White;
				}
			}
		}

		/// <summary>
		/// Fills the read trigger column (7) or the write trigger column (8) with one allocation
		/// number per row, derived from allocNumber. An invalid address, or an address that cannot
		/// be advanced, leaves the whole column cleared to null.
		/// </summary>
		private void SetReadWriteTriggerColumn(string allocNumber, bool isValidDeviceAddress, bool isReadTrigger)
		{
			int triggerColumn = 7;
			if (!isReadTrigger)
			{
				triggerColumn = 8;
			}
			if (isValidDeviceAddress)
			{
				string rowAllocNumber = allocNumber;
				string newAllocNumberForIncrementDecrement = string.Empty;
				for (int i = 0; i < this.channelSettingGrid.Rows.Count; i++)
				{
					// Not a bit device and a data register: each row gets a two-digit bit suffix,
					// so row 3 gets allocNumber + ".03". newAllocNumberForIncrementDecrement stays
					// empty on this path, so every row is written.
					if (!GlobalFunctions.IsBitDevice(allocNumber) && GlobalFunctions.IsDataRegister(GlobalFunctions.GetOperandTypeFromAllocationNumber(allocNumber)))
					{
						rowAllocNumber = allocNumber + "." + i.ToString("00");
					}
					else if (i != 0)
					{
						// Other devices: row 0 keeps allocNumber, and each later row is the
						// previous row's number advanced by 1 through tagValidator.
						if (!rowAllocNumber.Equals(newAllocNumberForIncrementDecrement))
						{
							newAllocNumberForIncrementDecrement = rowAllocNumber;
							// The previous number is kept first, so the check below can tell when
							// the increment returned the same value.
							rowAllocNumber = this.tagValidator.GetNewAllocNumberForIncrementDecrement(rowAllocNumber, 1);
						}
						else
						{
							// Repeating an earlier number clears the whole column and stops, so no
							// partial sequence is left.
							for (int j = 0; j < this.channelSettingGrid.Rows.Count; j++)
							{
								((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[j]).Cells[triggerColumn].Value = string.Empty;
								((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[j]).Cells[triggerColumn].Value = null;
							}
							return;
						}
					}
					// When the increment gave back the previous number, the column is cleared
					// instead of showing a duplicate.
					if (!rowAllocNumber.Equals(newAllocNumberForIncrementDecrement))
					{
						((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[i]).Cells[triggerColumn].Value = rowAllocNumber;
					}
					else
					{
						for (int k = 0; k < this.channelSettingGrid.Rows.Count; k++)
						{
							((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[k]).Cells[triggerColumn].Value = string.Empty;
							((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[k]).Cells[triggerColumn].Value = null;
						}
						return;
					}
				}
				return;
			}
			// Invalid address: every row's trigger cell is cleared to null.
			for (int l = 0; l < this.channelSettingGrid.Rows.Count; l++)
			{
				((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[l]).Cells[triggerColumn].Value = string.Empty;
				((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[l]).Cells[triggerColumn].Value = null;
			}
		}

		/// <summary>
		/// Binds the list of storage targets. Cut-down FC6A book or brick types offer only ROM
		/// ranges 1 and 2, and every other type offers four entries starting with the SD memory
		/// card.
		/// </summary>
		private void FillAccessToComboBox()
		{
			List<RecipeEditor.CmbItemSetAccessTo> accessToItems = new List<RecipeEditor.CmbItemSetAccessTo>();
			if (GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType))
			{
				accessToItems.Add(new RecipeEditor.CmbItemSetAccessTo(RecipeEditor.EnumCmbItemAccessTo.InternalMemory_ROMRange1, this.xmlResourceManager.GetMLString("INTERNAL_MEMORY_1", "Internal Memory (ROM-Range 1)")));
				accessToItems.Add(new RecipeEditor.CmbItemSetAccessTo(RecipeEditor.EnumCmbItemAccessTo.InternalMemory_ROMRange2, this.xmlResourceManager.GetMLString("INTERNAL_MEMORY_2", "Internal Memory (ROM-Range 2)")));
			}
			else
			{
				accessToItems.Add(new RecipeEditor.CmbItemSetAccessTo(RecipeEditor.EnumCmbItemAccessTo.SDMemoryCard, this.xmlResourceManager.GetMLString("EXTERNAL_MEMORY_1", "SD memory card")));
				accessToItems.Add(new RecipeEditor.CmbItemSetAccessTo(RecipeEditor.EnumCmbItemAccessTo.InternalMemory_UserProgram, this.xmlResourceManager.GetMLString("INTERNAL_MEMORY_0", "Internal Memory (ROM-User program)")));
				accessToItems.Add(new RecipeEditor.CmbItemSetAccessTo(RecipeEditor.EnumCmbItemAccessTo.InternalMemory_ROMRange1, this.xmlResourceManager.GetMLString("INTERNAL_MEMORY_1", "Internal Memory (ROM-Range 1)")));
				accessToItems.Add(new RecipeEditor.CmbItemSetAccessTo(RecipeEditor.EnumCmbItemAccessTo.InternalMemory_ROMRange2, this.xmlResourceManager.GetMLString("INTERNAL_MEMORY_2", "Internal Memory (ROM-Range 2)")));
			}
			// Value and display members are set before DataSource, so the binding already uses
			// them when the items arrive.
			this.cmbAccessTo.ValueMember = "ValueItem";
			this.cmbAccessTo.DisplayMember = "DispItem";
			this.cmbAccessTo.DataSource = accessToItems;
			// Must run after the binding, because the width is measured from the bound
			// CmbItemSetAccessTo items.
			this.AdjustingControlsWidth();
		}

		private void FillActionSettingComboBox()
		{
			// Clearing first keeps repeated calls from duplicating entries. The three entries are
			// added in the order read/write, read only, write only.
			this.cmbActionSetting.Items.Clear();
			this.cmbActionSetting.Items.Add(this.xmlResourceManager.GetMLString("READ_WRITE_1"));
			this.cmbActionSetting.Items.Add(this.xmlResourceManager.GetMLString("READ_ONLY_0"));
			this.cmbActionSetting.Items.Add(this.xmlResourceManager.GetMLString("WRITE_ONLY_0"));
		}

		/// <summary>
		/// Sizes four controls to the widest access-to caption drawn in that combo's font.
		/// </summary>
		private void AdjustingControlsWidth()
		{
			int controlWidth;
			using (global::System.Drawing.Graphics graphics = this.cmbAccessTo.CreateGraphics())
			{
				float maxTextWidth = 0f;
				foreach (object accessToItem in this.cmbAccessTo.Items)
				{
					RecipeEditor.CmbItemSetAccessTo cmbItemSetAccessTo = (RecipeEditor.CmbItemSetAccessTo)accessToItem;
					maxTextWidth = global::System.Math.Max(maxTextWidth, graphics.MeasureString(cmbItemSetAccessTo.DispItem, this.cmbAccessTo.Font).Width);
				}
				// With a widest caption of 172.6 pixels, the result is (int)172.6 + 30 = 202. An
				// empty list gives 30.
				controlWidth = (int)maxTextWidth + 30;
			}
			this.cmbBlockNumber.Width = controlWidth;
			this.txtBlockName.Width = controlWidth;
			this.cmbAccessTo.Width = controlWidth;
			this.cmbActionSetting.Width = controlWidth;
		}

		/// <summary>
		/// Applies a tag picked in the tag editor to the field chosen by TagNameIndex. A null
		/// symbol changes nothing.
		/// </summary>
		private void ShowSymbol(ISymbol symbol, int symbolID)
		{
			if (symbol == null)
			{
				return;
			}
			// The trigger cases show the tag name and its allocation number, refill the matching
			// grid column as a valid address, and store the address on the recipe. Any unknown
			// index does nothing.
			switch (this.TagNameIndex)
			{
			case TagNameIndexReadTriggerDevice:
				this.txtReadTrigger.Text = symbol.GetTagName();
				this.txtPLCToReceipe.Text = symbol.GetAllocationNumber();
				this.SetReadWriteTriggerColumn(this.txtPLCToReceipe.Text, true, true);
				this.currentSelectedReceipe.ReadTriggerDevice = this.txtPLCToReceipe.Text;
				return;
			case TagNameIndexWriteTriggerDevice:
				this.txtWriteTrigger.Text = symbol.GetTagName();
				this.txtReceipeToPLC.Text = symbol.GetAllocationNumber();
				this.SetReadWriteTriggerColumn(this.txtReceipeToPLC.Text, true, false);
				this.currentSelectedReceipe.WriteTriggerDevice = this.txtReceipeToPLC.Text;
				return;
			// For a start device, rowIndex must already point at the grid row being edited. Column
			// 1 gets the tag name and column 3 gets the allocation number.
			case TagNameIndexStartDevice:
				((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[this.rowIndex]).Cells[1].Value = symbol.GetTagName();
				((global::DevComponents.DotNetBar.SuperGrid.GridRow)this.channelSettingGrid.Rows[this.rowIndex]).Cells[3].Value = symbol.GetAllocationNumber();
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// Lists block numbers 1 to 2 for cut-down FC6A types and 1 to 64 otherwise, removes the
		/// numbers already used by other recipes, and selects BlockEditorNo.
		/// </summary>
		public void FillBlockNumberComboBox(int BlockEditorNo)
		{
			this.cmbBlockNumber.Items.Clear();
			int blockCount;
			if (GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
			{
				blockCount = 2;
			}
			else
			{
				blockCount = 64;
			}
			for (int i = 1; i <= blockCount; i++)
			{
				this.cmbBlockNumber.Items.Add(i);
			}
			// BlockNumber is only rebuilt when recipes exist; with none, it keeps its previous
			// contents.
			if (this.ladder.Recipies.Count > 0)
			{
				this.BlockNumber = new List<int>();
				foreach (IRecipeBlock recipeBlock in this.ladder.Recipies)
				{
					// The block being edited keeps its own number in the list, so it stays
					// selectable.
					if (recipeBlock.BlockNumber != BlockEditorNo)
					{
						this.BlockNumber.Add(BlockEditorNo);
						// FindString matches by prefix, but items are in ascending order, so an
						// exact number is always the first match while it is present. A block
						// number outside 1..blockCount, or one used by two recipes, gives -1 here and
						// RemoveAt throws.
						this.cmbBlockNumber.Items.RemoveAt(this.cmbBlockNumber.FindString(recipeBlock.BlockNumber.ToString()));
					}
				}
			}
			// FindString returns -1 when BlockEditorNo is not listed, and that leaves nothing
			// selected.
			this.cmbBlockNumber.SelectedIndex = this.cmbBlockNumber.FindString(BlockEditorNo.ToString());
		}

		/// <summary>
		/// Returns false only for a grid tag with a valid allocation number whose operand fails the
		/// checks below. In every other case it returns true.
		/// </summary>
		private bool CheckIfValidTagName(string sourceTagName, bool isValidAllocationNumber, bool isGridTagName)
		{
			bool result = true;
			// The prefix must map to e_OPERANDD, e_OPERANDDS, e_OPERANDSC, e_OPERANDSD or
			// e_OPERANDSS.
			if (isGridTagName && isValidAllocationNumber)
			{
				EnumOperandTypes operandTypeFromPrefix = GlobalFunctions.GetOperandTypeFromPrefix(sourceTagName);
				if (operandTypeFromPrefix != EnumOperandTypes.e_OPERANDD && operandTypeFromPrefix != EnumOperandTypes.e_OPERANDDS && operandTypeFromPrefix != EnumOperandTypes.e_OPERANDSC && operandTypeFromPrefix != EnumOperandTypes.e_OPERANDSD && operandTypeFromPrefix != EnumOperandTypes.e_OPERANDSS)
				{
					result = false;
				}
				// Even with an accepted prefix, an operand resolved as e_OPERANDB161 is rejected.
				if (GlobalFunctions.GetOperandType(sourceTagName) == EnumOperandTypes.e_OPERANDB161)
				{
					result = false;
				}
			}
			return result;
		}
	}
}
