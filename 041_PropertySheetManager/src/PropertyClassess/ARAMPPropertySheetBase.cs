/*
 * Builds and applies a property sheet for a ladder instruction with one output channel and up to
 * five operands grouped under the S1, S2, S3, D1 and D2 categories.
 * InitPropertySheetGroupDisplayData fills mapCategory, and CreateProperties adds a tag name,
 * device address and comment property for each operand index that has a category.
 * SetPropertyDefValuesAndControls fills mapPropertyValue from the rung element and stores each
 * index's text boxes in mapColControls. UpdateAddRungElement reads those boxes back by index,
 * validates them, registers symbols and writes allocation numbers into both the rung element and
 * symbolRefSource, so the controls must exist before it runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using PropertySheetManager.Control;
using WindLDR.CommonInterfaces;
using CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.Interfaces;
using WindLDR.TagManager;

namespace PropertySheetManager.PropertyClassess
{
  public class ARAMPPropertySheetBase : LDRPropertySheetBase, IPropertySheet
  {
    private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

    public ARAMPPropertySheetBase(
      IRungElement element,
      ITagProvider tagManagerProvider,
      ISymbolTable symbolTable,
      ILadder ladder)
      : base(element, tagManagerProvider, symbolTable, ladder, 0)
    {
      // Operand 0 holds the output channel and is edited through the Output dropdown; only the
      // rest become tag rows, so six operands give five editable rows matching the five
      // categories.
      int noOfOperands = this.RungElement.GetNoOfOperands();
      this.noOfEditableOperands = noOfOperands - 1;
    }

    public override void InitPropertySheetGroupDisplayData()
    {
      // Keys are operand row indexes; CreateProperties skips any index with no entry here, so no
      // rows are built for it.
      this.mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
      this.mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
      this.mapCategory.Add(2, XMLResourceManager.Default.GetMLString("S3_0", "S3"));
      this.mapCategory.Add(3, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
      this.mapCategory.Add(4, XMLResourceManager.Default.GetMLString("D2_0", "D2"));
    }

    public override void CreateListOfInstructionDropDownItems()
    {
      // Only type id 1306 is passed, so the instruction dropdown is filtered by that single id.
      int[] validOperandTypeIds = new int[1]{ 1306 };
      this.SetDropDownInstructionItems(validOperandTypeIds);
    }

    public override void SetPropertyCount() => this.totalProperties = 18;

    public override void CreateProperties()
    {
      this.SetCategoryDisplayOrder(2, new List<string>()
            {
                this.categoryBasicSetting,
                this.catetgoryDeviceSetting
            });
      this.AddInstTypeProperty();
      this.AddProperty("Output", "OUTPUT_0", "Output", typeof (DataTypeDropDownList), new bool[2]
      {
        false,
        true
      });
      // The first character of each entry is the channel number: UpdateAddRungElement parses it
      // back, and SetPropertyDefValuesAndControls picks an entry by channel minus one.
      this.propertyInfo.ListOfDataTypes = new List<string>()
            {
                "1 (Q0014)",
                "2 (Q0015)"
            };
      this.AddProperty("OperationType", "CONTROLREGSETTING_01", "Control Register Settings", typeof (LDRTextBoxWithButton), new bool[2] { false, true });
      for (int index = 0; index < this.noOfEditableOperands; ++index)
      {
        string categoryName = string.Empty;
        this.mapCategory.TryGetValue(index, out categoryName);
        if (!string.IsNullOrEmpty(categoryName))
        {
          // Property names carry the row index, for example TagName_0 and Comment_0, because later
          // lookups rebuild the same names from the index.
          LDRExpandedProperty propertyInfo = new LDRExpandedProperty(this.propertyInfo);
          string tagNamePropertyName = "TagName_" + index.ToString();
          GridProperty _property1 = this.AddTagNameAsParentProperty(tagNamePropertyName, categoryName, (object) propertyInfo, typeof (LDRTextBoxWithButton), this.catetgoryDeviceSetting, Array.Empty<bool>());
          propertyInfo.AddParentProperty(_property1);
          GridProperty _property2 = this.AddDeviceAddressProperty("DeviceAddress_" + index.ToString(), categoryName);
          propertyInfo.AddChildProperty(_property2);
          GridProperty _property3 = this.AddCommentProperty("Comment_" + index.ToString(), categoryName);
          propertyInfo.AddChildProperty(_property3);
        }
      }
    }

    public override void SetPropertyDefValuesAndControls()
    {
      string deviceAddressPrefix = "DeviceAddress_";
      string operandAddress = string.Empty;
      for (int index = 0; index < this.noOfEditableOperands; ++index)
        this.mapPropertyValue[(object) "OperationType"] = (object) string.Empty;
      this.mapPropertyValue[(object) "Output"] = (object) string.Empty;
      // The allocation number of operand 0 selects the entry, for example "2" gives index 1 and "2
      // (Q0015)"; a value outside 1 to 2 throws.
      this.mapPropertyValue[(object) "Output"] = (object) this.propertyInfo.ListOfDataTypes[Convert.ToInt32(GlobalFunctions.GetAllocationNumberFromOperand(this.RungElement.GetOperand(0))) - 1];
      for (int index = 0; index < this.noOfEditableOperands; ++index)
      {
        List<System.Windows.Forms.Control> controlList = new List<System.Windows.Forms.Control>();
        string _propertyName1 = deviceAddressPrefix + index.ToString();
        operandAddress = this.RungElement.GetOperand(index + 1).AllocationNumber;
        // An address longer than one character that starts with U is shown as a blank device
        // address.
        if (operandAddress.Length > 1 && operandAddress.Substring(0, 1).Equals("U"))
          operandAddress = string.Empty;
        this.CreateTextBoxControlAndSetPropertyValue(_propertyName1, operandAddress, controlList);
        string tagName = this.SymbolTable.GetTagName(this.RungElement.GetOperand(index + 1).AllocationNumber);
        ISymbolTable symbolTable = this.symbolTable;
        string _propertyName2 = "TagName_" + index.ToString();
        // With no tag registered for the address, the address itself is shown as the tag name.
        if (tagName == string.Empty)
          tagName = operandAddress;
        this.CreateTextBoxControlAndSetPropertyValue(_propertyName2, tagName, controlList);
        // The comment is looked up with the tag name value as stored in mapPropertyValue, not with
        // the raw operand address.
        string comment = symbolTable.GetComment(this.mapPropertyValue[(object) _propertyName2].ToString());
        string _propertyName3 = "Comment_" + index.ToString();
        this.CreateTextBoxControlAndSetPropertyValue(_propertyName3, comment, controlList);
        // UpdateAddRungElement finds these boxes through GetControlForName using the same row
        // index.
        this.mapColControls.Add(index, controlList);
      }
    }

    /// <summary>
    /// Returns the flag that UpdateAddRungElement sets after copying a symbol's comment into a
    /// repeated tag row.
    /// </summary>
    public override bool CanRefreshPropertySheetForComment() => this.canUpdatePropertySheetForComment;

    public override bool UpdateAddRungElement(int propertyNumber)
    {
      try
      {
        // The PLC check runs before any operand or configuration is changed, so a rejected
        // instruction leaves the element untouched.
        if (!HelperFunctions.IsInstructionValidForPLC(this.commandID))
        {
          string message = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
          string caption = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
          int num = (int) MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return false;
        }
        EnumDataTypes enumDataTypes = EnumDataTypes.NoDataType;
        this.symbolRefSource = this.rungElement.GetOperandList();
        // The first character of the selected text is the channel, for example "2 (Q0015)" gives
        // 2; it is written to operand 0 and to its symbolRefSource copy.
        int outputChannel = Convert.ToInt32(this.mapPropertyValue[(object) "Output"].ToString().Substring(0, 1));
        this.rungElement.GetOperand(0).AllocationNumber = outputChannel.ToString();
        this.symbolRefSource[0].AllocationNumber = outputChannel.ToString();
        // A default configuration is created when none exists, so the cast below always has an
        // object to work on.
        if (this.rungElement.RungElementConfiguration == null)
          this.rungElement.RungElementConfiguration = (IRungElementConfiguration) new ARAMPConfiguration();
        ARAMPConfiguration elementConfiguration = (ARAMPConfiguration) this.rungElement.RungElementConfiguration;
        // With channel 2 selected and ReversibleControl at 2, reversible control is reset to 0 and
        // every ramp table entry's control direction is set to 0.
        if (elementConfiguration.ReversibleControl == 2 && outputChannel == 2)
        {
          elementConfiguration.ReversibleControl = 0;
          foreach (KeyValuePair<int, RampTableSetting> keyValuePair in elementConfiguration.GetRampTableSettingList())
          {
            if (keyValuePair.Value.ControlDirection != 0)
              keyValuePair.Value.ControlDirection = 0;
          }
        }
        // Collects the tag names of rows already processed, so later rows can spot a repeated tag.
        List<string> stringList = new List<string>(this.noOfEditableOperands);
        int editedCommentIndex = -1;
        // The edited row index is taken from the property name, for example Comment_3 gives 3; -1
        // means no comment was being edited.
        if (this.currentPropertyName.Contains("Comment_"))
          editedCommentIndex = int.Parse(this.currentPropertyName.Substring("Comment_".Length));
        for (int index = 0; index < this.noOfEditableOperands; ++index)
        {
          TextBoxX tagNameBox = (TextBoxX) this.GetControlForName(index, "TagName_" + index.ToString());
          TextBoxX deviceAddressBox = (TextBoxX) this.GetControlForName(index, "DeviceAddress_" + index.ToString());
          TextBoxX commentBox = (TextBoxX) this.GetControlForName(index, "Comment_" + index.ToString());
          // The comment text is captured before txtTagNameTextChanged and written back after it,
          // so the typed comment is kept whatever that call does to the box.
          string commentText = commentBox.Text;
          this.txtTagNameTextChanged(index);
          commentBox.Text = commentText;
          // An empty tag name clears the operand's allocation number in both the element and
          // symbolRefSource, and that row skips all validation.
          if (string.IsNullOrEmpty(tagNameBox.Text))
          {
            this.rungElement.GetOperand(index + 1).AllocationNumber = tagNameBox.Text;
            this.symbolRefSource[index + 1].AllocationNumber = tagNameBox.Text;
          }
          else if (string.IsNullOrEmpty(tagNameBox.Text) && index == 2)
          {
            this.rungElement.GetOperand(index + 1).AllocationNumber = tagNameBox.Text;
            this.symbolRefSource[index + 1].AllocationNumber = tagNameBox.Text;
          }
          else
          {
            // When a comment was edited and this tag name appeared in an earlier row, rows after
            // the edited one take the symbol's stored comment, so repeated tags show the same
            // text.
            if (editedCommentIndex != -1 && stringList.Contains(tagNameBox.Text))
            {
              if (index > editedCommentIndex)
                commentBox.Text = commentText = this.symbolTable.GetSymbolFromTagName(tagNameBox.Text).GetComment();
              this.canUpdatePropertySheetForComment = true;
            }
            stringList.Add(tagNameBox.Text);
            // An unregistered tag name stops the whole update and returns false.
            if (!HelperFunctions.CheckforUnregisteredTags(this.symbolTable, new TextBox[1]
            {
              (TextBox) tagNameBox
            }))
              return false;
            HelperFunctions.FormatConstantValue(this.isTagSymbol, (TextBox) tagNameBox, (TextBox) deviceAddressBox, enumDataTypes);
            string allocationNumber = deviceAddressBox.Text;
            TagOperand tagOperand = HelperFunctions.GetTagOperand(this.commandID, enumDataTypes, this.symbolTable, index + 1, allocationNumber, false, -1, (TextBox) tagNameBox);
            // For the first row only, a D address must have room for the ramp table of 2 + 6 ×
            // steps words, for example 4 steps need 26 words from that address.
            if (allocationNumber.StartsWith("D") && index == 0)
            {
              int noOfSteps = elementConfiguration.NoOfSteps;
              uint rampTableWordCount = (uint) (2 + 6 * noOfSteps);
              if (!TagValidator.Instance.OperandRangeCheck(allocationNumber, EnumDataTypes.NoDataType, rampTableWordCount))
              {
                HelperFunctions.ShowError(3, tagNameBox.Text, string.Empty);
                return false;
              }
            }
            if (!HelperFunctions.ValidateOperands(this.instructionName, this.commandID.ToString(), enumDataTypes, new TagOperand[1]
            {
              tagOperand
            }))
              return false;
            // Operand number 5, when given as a direct address, must also pass
            // CheckForLeastDigitAllocationForD2; otherwise the tag box is focused and selected for
            // correction.
            if (tagOperand.OperandNumber.Equals(5) && GlobalFunctions.IsValidAllocationNumber(tagNameBox.Text) && !this.CheckForLeastDigitAllocationForD2(tagOperand))
            {
              HelperFunctions.ShowError(16, string.Empty, string.Empty);
              ((System.Windows.Forms.Control) tagNameBox).Focus();
              tagNameBox.SelectAll();
              return false;
            }
            // With no device address, the allocation is resolved from the symbol table using the
            // trimmed tag name.
            if (allocationNumber.Equals(string.Empty))
              allocationNumber = this.symbolTable.GetAllocationNumber(tagNameBox.Text.Trim());
            // When isTagSymbol is false the entry goes through the tag manager; otherwise the
            // symbol is checked or added, marked as used and given the saved comment.
            if (!this.isTagSymbol)
            {
              this.tagManager.AddNewSymbol(-1, tagNameBox.Text, string.Empty, allocationNumber, true, (byte) 2, EnumOperandFieldType.PROGRAM);
            }
            else
            {
              ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(this.symbolTable, tagNameBox.Text, allocationNumber, commentBox.Text);
              if (symbol != null)
              {
                symbol.GetSymbolId();
                symbol.SetIsUsed(true);
                symbol.SetComment(commentText);
              }
            }
            // The resolved allocation is written to the operand only when GetSymbolRef is set.
            if (this.GetSymbolRef != null)
            {
              this.rungElement.GetOperand(index + 1).AllocationNumber = allocationNumber;
              this.symbolRefSource[index + 1].AllocationNumber = allocationNumber;
            }
          }
        }
        // Runs only after every row has passed, passing the updated operands and configuration on
        // together.
        this.GetSymbolRefConfigurationInstruction(this.symbolRefSource, this.commandID, this.rungElement.RungElementConfiguration);
      }
      catch (Exception ex)
      {
        // Errors are shown and false is returned; a failure part-way through can still leave
        // earlier operands already updated.
        int num = (int) MessageBox.Show(ex.Message);
        return false;
      }
      return true;
    }

    /// <summary>
    /// For a binary operand the allocation value must be a multiple of 10, for example 120 passes
    /// and 125 fails; any other operand type always passes.
    /// </summary>
    private bool CheckForLeastDigitAllocationForD2(TagOperand destinationTag)
    {
      int remainder;
      bool isValid = true;
      if (GlobalFunctions.GetOperandType(destinationTag.AllocationNumber) == EnumOperandTypes.BINARY)
      {
        Math.DivRem(GlobalFunctions.GetAllocationNumberValue(destinationTag.AllocationNumber), 10, out remainder);
        if (remainder != 0)
          isValid = false;
      }
      return isValid;
    }

    /// <summary>
    /// Always false, so this sheet never offers a repeat count property.
    /// </summary>
    public bool CanAddRepeatCountProperty() => false;
  }
}
