/*
 * Drives the property sheet for the random pulse output block (FBRPULS). The sheet has instruction
 * type, time unit, operation mode and block number in the basic settings, a tag and an invert row
 * for each input, and three parameter rows for ON time maximum, ON time minimum and cycle.
 * SetPropertyDefValuesAndControls fills mapPropertyValue and the drop-down lists from the block.
 * Their list positions are read as the block's stored TimeUnit and OperationMode integers.
 * UpdateFunctionBlockProperties runs block-number, basic-setting, input/output, parameter and
 * invert/input handlers in sequence, and the first false rejects the edit. Operation mode 0 makes
 * the cycle row read-only and clears the cycle operand's allocation number.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FBD.CommonEnumerations;
using FBDDataClasses;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace FBDPropertySheetManager.PropertyClasses.Timers
{
    using Control = System.Windows.Forms.Control;

  /// <summary>
  /// Works on the block as FBRPULS, whose ListOfSecondryOperands holds the parameter operands at
  /// positions 0, 1 and 2; position 2 is the cycle.
  /// </summary>
  class RandomPulseOutputPropertySheet : SpecialFunctionBlockPropertySheet
  {
    public RandomPulseOutputPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
      : base(element, tagManagerProvider, symbolTable)
    {
      noOfEditableOperands = 1;
    }

    public override void SetPropertyCount()
    {
      totalProperties = 20;
    }
    public override void InitPropertySheetGroupDisplayData()
    {
      string strKeyName = String.Empty;
      string strDefaultValue = String.Empty;

      // Categories are stored under 0-based keys (i - 1), so the 0-based input loop in
      // CreateProperties finds each one through TryGetValue.
      for (int i = 1; i <= FunctionBlock.Inputs; i++)
      {
        strKeyName = string.Format("EXECUTION_INPUT_0", i.ToString());
        strDefaultValue = string.Format("EXECUTION_INPUT_0", i.ToString());
        mapCategory.Add(i - 1, XMLResourceManager.Default.GetMLString(strKeyName, strDefaultValue));
      }
    }

    public override void CreateProperties()
    {
      int total = 0;
      AddInstTypeProperty();

      AddProperty("Time Unit", "TIME_UNIT", "Time Unit", typeof(DataTypeDropDownList));
      AddProperty("Operation Mode", "RPULS_OPERATION_MODE", "Operation Mode", typeof(RepeatResultDropDown));

      string uiKeyContoBlockName = XMLResourceManager.Default.GetMLString( "SPULS_TIMER_NUMBER" );

      // The block number takes custom property index 0, and the three parameter rows created below
      // take indices 1, 2 and 3 in that order.
      CreateCustomProperties( uiKeyContoBlockName, BlockNumber, total, categoryBasicSetting );
      total++;

      // Input Input Setting Properties
      string strDisplayGroupName = string.Empty;
      string strKeyName = string.Empty;

      catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_1", "Input Settings");

      // Each input gets an expandable tag-name row with its invert checkbox attached as a child,
      // all placed under the input settings category.
      for (int i = 0; i < FunctionBlock.Inputs; i++)
      {
        mapCategory.TryGetValue(i, out strDisplayGroupName);
        FBDExpandedProperty Input = new FBDExpandedProperty(propertyInfo);

        strKeyName = Input + i.ToString();
        Input.AddParentProperty(AddTagNameAsParentProperty(strKeyName, strDisplayGroupName,
                                                         Input, typeof(TextBoxControl),
                                                         catetgoryDeviceSetting));

        strKeyName = InputInverted + i.ToString();
        Input.AddChildProperty(AddInputInvertProperty(strKeyName, strDisplayGroupName));

      }


      categoryParameters = XMLResourceManager.Default.GetMLString( "PARAMETERS_01", "Parameters" );

      string tagLabelText = XMLResourceManager.Default.GetMLString( "RPULS_MAXIMUM_TIME_LIMIT", "ON Time Maximum" );

      // All three parameter rows share the "TagName_" key prefix and differ only by the running
      // index, so the third (cycle) row is the one addressed as TagName_3.
      CreateCustomProperties( tagLabelText, "TagName_", total, categoryParameters );
      total++;
      tagLabelText = XMLResourceManager.Default.GetMLString( "RPULS_MINIMUM_TIME_LIMIT", "ON Time Minimum" );

      CreateCustomProperties( tagLabelText, "TagName_", total, categoryParameters );
      total++;
      tagLabelText = XMLResourceManager.Default.GetMLString( "RPULS_CYCLE", "Cycle" );

      CreateCustomProperties( tagLabelText, "TagName_", total, categoryParameters );
    }
    public override void SetPropertyDefValuesAndControls()
    {
      SetDefualtValuesOfBasicSettingProperties();
      string tagName = string.Empty;
      string keyName;

      // The tag name shown for an input comes from the symbol table; when none is registered the
      // raw allocation number is shown instead.
      for (int i = 0; i < FunctionBlock.Inputs; i++)
      {
        keyName = Input + i.ToString();

        string allocationNumber = this.GetBlockNumberForInput(i);
        tagName = this.symbolTable.GetTagName(allocationNumber);
        tagName = (tagName == string.Empty) ? allocationNumber : tagName;
        mapPropertyValue[keyName] = tagName;

				keyName = InputInverted + i.ToString();
        mapPropertyValue[ keyName ] = FunctionBlock.InputConnectors[ i ].IsInverted ? true : false;
      }

      mapPropertyValue[OutPut] = this.GetBlockNumberForOutPut(0);
      mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;

      // The ComboBox only collects the display strings. The order 1 s, 100 ms, 10 ms, 1 ms matters
      // because the list is later indexed by the stored TimeUnit integer.
      propertyInfo.ListOfDataTypes.Clear();
      ComboBox cmb = new ComboBox();
      cmb.Items.Add("1 " + XMLResourceManager.Default.GetMLString("SEC_0"));
      cmb.Items.Add("100 " + XMLResourceManager.Default.GetMLString("MS_0"));
      cmb.Items.Add("10 " + XMLResourceManager.Default.GetMLString("MS_0"));
      cmb.Items.Add("1 " + XMLResourceManager.Default.GetMLString("MS_0"));
      foreach (object item in cmb.Items)
      {
        propertyInfo.ListOfDataTypes.Add(item.ToString());
      }

      mapPropertyValue["Time Unit"] = propertyInfo.ListOfDataTypes.First<string>();

      // Index 0 of this list is the pulse text and index 1 the continuous text, matching the
      // OperationMode integer used to index it below.
      propertyInfo.ListOfRepeatResult.Clear();
      ComboBox cmb2 = new ComboBox();
      cmb2.Items.Add( XMLResourceManager.Default.GetMLString( "RPULS_PULSE" ) );
      cmb2.Items.Add( XMLResourceManager.Default.GetMLString( "RPULS_CONTINUOUS" ) );
      foreach (object item in cmb2.Items)
      {
        propertyInfo.ListOfRepeatResult.Add(item.ToString());
      }


      int start = 0;

      FBDDataClasses.FBRPULS curFunctionBlock = (FBRPULS)(FunctionBlock);

      mapPropertyValue["Operation Mode"] = propertyInfo.ListOfRepeatResult[curFunctionBlock.OperationMode];

      mapPropertyValue["Time Unit"] = propertyInfo.ListOfDataTypes[curFunctionBlock.TimeUnit];

      // Each secondary operand n (1-based) gets DeviceAddress_n, TagName_n and Comment_n rows,
      // grouped in mapColControls under n. For example, operand 2 yields the TagName_3 cycle row.
      for (int i = 0; i < curFunctionBlock.ListOfSecondryOperands.Count; i++)
      {
        List<Control> listOfControls = new List<Control>();
        OperandStruct opSt = (OperandStruct)curFunctionBlock.GetOperandStruct(i);
        start++;

        keyName = "DeviceAddress_" + start.ToString();
        string allocationNumber = opSt.AllocationNumber;
        CreateTextBoxControlAndSetPropertyValue(keyName, allocationNumber, listOfControls);
				
        // The tag is looked up by the address just stored under DeviceAddress_n, and the comment
        // is then looked up by the tag name stored under TagName_n.
        tagName = this.symbolTable.GetTagName(mapPropertyValue[keyName].ToString());
        keyName = "TagName_" + start.ToString();

        tagName = (tagName == string.Empty) ? allocationNumber : tagName;
        CreateTextBoxControlAndSetPropertyValue(keyName, tagName, listOfControls);
				
        string comment = this.symbolTable.GetComment(mapPropertyValue[keyName].ToString());
        keyName = "Comment_" + start.ToString();
        CreateTextBoxControlAndSetPropertyValue(keyName, comment, listOfControls);

        mapColControls.Add(start, listOfControls);
      }

      // Both branches request a full refresh. The only difference is whether the cycle row is
      // locked, which in mode 0 also clears the cycle operand's address.
      if (curFunctionBlock.OperationMode == 0)
      {
        this.DisableCycleParameter(true);
        this.CanRefresAllProerties = true;
      }
      else
      {
        this.DisableCycleParameter(false);
        this.CanRefresAllProerties = true;
      }
    }

    public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
    {
      // The current address is marked unused only while the consecutive-address check for the new
      // number runs. It is marked used again whether the check passes or fails, and a failure
      // rejects the edit before any other handler runs.
      if (e.Property.Name.Contains(BlockNumber))
      {
        functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), false);
        if (functionBlock.IsConsecutiveDeviceAddressIsValidForBlock(symbolTable.GetAllocationNumber(e.Value.ToString()))==false)
        {
          functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), true);
          return false;
        }
        functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), true);
      }

      if (UpdateAndValidateOperandStructureForBasicSettings(e) == false)
        return false;

      if (UpdatedAndValidatedInputOutput(e) == false)
        return false;


      if (UpadateParameterData(e) == false)
        return false;

      if (HandlePropertyValueChanged(e) == false)
        return false;

      return true;
    }

    private bool HandlePropertyValueChanged(PropertySpecEventArgs e)
    {
      bool retValue = true;

      string name = e.Property.Name;
      int startIndex = 0;
      // The index is the text after the first underscore; for example, "TagName_2" gives 2, and a
      // name without an underscore or with nothing after it gives 0.
      string[] arr = name.Split('_');
      if (arr.Length > 1)
      {
        if (arr[1] != string.Empty)
          startIndex = Convert.ToInt32(arr[1]);
      }

      if (name.StartsWith(InputInverted))
      {
        SetInputInvertForBlock(startIndex, (bool)e.Value);
		mapPropertyValue[name] = (bool)e.Value;
      }
      else if (name.StartsWith(OutPutInverted))
      {
        SetOutPutInvertForBlock(startIndex, (bool)e.Value);
		mapPropertyValue[name] = (bool)e.Value;
      }
			else if (name.StartsWith(Input))
			{
				// An input entry is rejected with an error if it fails input/output validation or
				// resolves to an analog in/out operand; the map value is then left unchanged.
				EnumOperandTypes operandType = GlobalFunctions.GetOperandType(e.Value.ToString());

				if (!UpdatedAndValidatedInputOutput(e) || operandType == EnumOperandTypes.AnalogInOut)
				{
					HelperFunctions.ShowError(1, e.Value.ToString(), functionBlock.FunctionBlockName);
					return false;
				}
			}

      // Every accepted change, including the invert flags already stored above, ends with e.Value
      // recorded under the property name.
      mapPropertyValue[name] = e.Value;

      return retValue;
    }

    private bool UpadateParameterData(PropertySpecEventArgs e)
    {
      FBDDataClasses.FBRPULS curFunctionBlock = ((FBDDataClasses.FBRPULS)FunctionBlock);

      string name = e.Property.Name;
      int startIndex = 0;
      bool retValue = true;

      // Uses the same suffix parsing as HandlePropertyValueChanged, so TagName_n yields n.
      string[] arr = name.Split('_');
      if (arr.Length > 1)
      {
        if (arr[1] != string.Empty)
          startIndex = Convert.ToInt32(arr[1]);
      }

      EnumDataTypes dataType = EnumDataTypes.NoDataType;
      List<int> validErrorIndex = null;
      switch (e.Property.Name)
      {
        case "TagName_1":
        case "TagName_2":
        case "TagName_3":

          // TagName_n is validated as operand n + 1 and written to secondary operand n - 1. For
          // example, TagName_3 is checked as operand 4 and stored at position 2, the cycle
          // operand. Both the tag and address map entries then take the entered text.
          if (HelperFunctions.ValidateOperands(instructionName, commandID.ToString(),
              dataType, true, e.Value.ToString(),
              startIndex + 1, false, -1, ref validErrorIndex) == false)
          {
            return false;
          }
          curFunctionBlock.SetOperandStructValue(startIndex - 1, e.Value.ToString());
          mapPropertyValue["TagName_" + startIndex.ToString()] = e.Value;
          mapPropertyValue["DeviceAddress_" + startIndex.ToString()] = e.Value;
					isTagSymbol = true;
					UpdateTagNameChangeFlag(startIndex, isTagSymbol);

          break;

        case "Time Unit":
          // The selected text is matched by rebuilding each TimeUnitEnum member's display string;
          // the first match stores that member's integer, and a text that matches none leaves
          // TimeUnit unchanged.
          var item = Enum.GetValues(typeof(TimeUnitEnum));
          foreach (var item1 in item)
          {
            string value =string.Empty;
            switch ((TimeUnitEnum)item1)
            {
              case TimeUnitEnum._1sec:
                value = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                break;
              case TimeUnitEnum._100ms:
                value = "100 " + XMLResourceManager.Default.GetMLString("MS_0");
                break;
              case TimeUnitEnum._10ms:
                value = "10 " + XMLResourceManager.Default.GetMLString("MS_0");
                break;
              case TimeUnitEnum._1ms:
                value = "1 " + XMLResourceManager.Default.GetMLString("MS_0");
                break;
              default:
                value = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                break;
            }
            if (value.Equals(e.Value.ToString()))
            {
              int index = (int)item1;
              curFunctionBlock.TimeUnit = index;
              break;
            }
          }
          break;
          
				case "Operation Mode":
					// The same text-matching approach as Time Unit. A matched mode of 0 locks the
					// cycle row and clears its address, while any other mode unlocks it without
					// restoring an address.
					item = Enum.GetValues(typeof(OperationModeEnumForRPULS));
					foreach ( var item1 in item )
					{
						string value = string.Empty;
						switch ((OperationModeEnumForRPULS)item1)
						{
              case OperationModeEnumForRPULS._OnePulse:
                value = XMLResourceManager.Default.GetMLString( "RPULS_PULSE" );
							  break;
							case OperationModeEnumForRPULS._Continuous:
                value = XMLResourceManager.Default.GetMLString("RPULS_CONTINUOUS");
							  break;
							default:
                value = XMLResourceManager.Default.GetMLString( "RPULS_PULSE" );
							  break;
					   }
						if ( value.Equals( e.Value.ToString() ) )
						{
						int index = Convert.ToInt32( item1, CultureInfo.InvariantCulture );
							curFunctionBlock.OperationMode = index;

						if (curFunctionBlock.OperationMode == 0)
						{
							DisableCycleParameter(true);
							this.CanRefresAllProerties = true;
						}
						else
						{
							DisableCycleParameter(false);
							this.CanRefresAllProerties = true;
						}
							break;
					   }
				   }
			      break;

        default:
          break;
      }
			// After a tag or comment edit on an indexed row, the comment is reconciled with the
			// symbol for the operand's allocation number. A tag change takes the existing symbol's
			// comment, a comment change keeps the typed comment, and any other edit clears it.
			if (currentPropertyName.StartsWith("Comment_") ||currentPropertyName.StartsWith("TagName_"))
			{
				if (startIndex > 0)
				{
					mapPropertyValue[currentPropertyName] = e.Value;
					string comment1 = mapPropertyValue["Comment_" + startIndex.ToString()].ToString();

					isTagSymbol = true;
					string allocNo1 = string.Empty;

					UpdateTagNameChangeFlag(startIndex, isTagSymbol);

					allocNo1 = curFunctionBlock.GetOperandStruct(startIndex - 1).AllocationNumber;

					if (!isTagSymbol)
					{
						tagManager.AddNewSymbol(-1, allocNo1, string.Empty, allocNo1, true, 2, EnumOperandFieldType.DeviceAddressField);

					}

					ISymbol symb = (symbolTable.GetSymbolFromTagName(allocNo1));
					 comment1=(mapPropertyValue["Comment_" + startIndex].ToString());

					if (symb != null && currentPropertyName.StartsWith("TagName_"))
					{
						comment1 = symb.GetComment();
					}
					else if (!currentPropertyName.StartsWith("Comment_"))
					{
						comment1 = string.Empty;
					}
        
				    // A symbol is created or reused only when there is a comment to keep or a
				    // symbol already exists; it is then marked used and given the reconciled
				    // comment.
				    if (!string.IsNullOrEmpty(comment1) || (symb != null))
					{
						ISymbol existingSymb = HelperFunctions.CheckAndAddNewSymbol(symbolTable, allocNo1, allocNo1, comment1);
					
    	    
									if (existingSymb != null)
									{
										existingSymb.GetSymbolId();
										existingSymb.SetIsUsed(true);

										existingSymb.SetComment(comment1);
									}
					}
					mapPropertyValue["Comment_" + startIndex.ToString()] = comment1;

				}
      }
      // The raw edited value is always written back under the property name, after any
      // parameter-specific handling above.
      mapPropertyValue[name] = e.Value;
      return retValue;
    }

    /// <summary>
    /// Passing true makes the TagName_3 cycle row read-only and empties the cycle operand's
    /// allocation number; passing false only makes the row editable again.
    /// </summary>
    private void DisableCycleParameter(bool readOnly)
    {
      SetExpandedPropertyReadOnly(readOnly, false, "TagName_3");

      string cycle = mapPropertyValue["TagName_3"].ToString();

      if (readOnly == true)
      {
        ((FBRPULS)FunctionBlock).ListOfSecondryOperands[2].AllocationNumber = string.Empty;
      }

    }
  }
}
