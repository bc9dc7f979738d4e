/*
 * Builds and maintains the property sheet for delay-timer function blocks (TIMU, TIMD, TIMOU,
 * TIMOD and TIMCU), choosing rows and defaults from the block type held in commandID.
 * InitPropertySheetGroupDisplayData fills mapCategory with input labels, and CreateProperties
 * reads them back. CreateListOfInstructionDropDownItems fills propertyInfo.Instrutions, and
 * SetPropertyDefValuesAndControls picks its default "Type" from those entries, so the list must be
 * filled first. Edits come through UpdateFunctionBlockProperties, which runs the block-number
 * check, the base basic-settings check, the parameter update and the generic input/invert update
 * in that order, stopping at the first failure.
 */
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses.Timers.DelayTimers;
using WindLDR.Globals.ResourceManagement;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.CommonInterfaces.TagManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.DialogManager;

namespace FBDPropertySheetManager.PropertyClasses.DelayTimers
{
    /// <summary>
    /// Property sheet shared by all five delay-timer block types; each type-specific difference is
    /// a switch on the FBType cast from commandID.
    /// </summary>
    public class DelayTimerPropertySheet : FBDPropertySheetManager.PropertyClassess.FBDPropertySheetBase
    {
        /// <summary>
        /// Constructor for DelayTimerPropertySheet
        /// </summary>
        /// <param name="element"></param>
        /// <param name="tagManagerProvider"></param>
        /// <param name="symbolTable"></param>
		public DelayTimerPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
			: base(element, tagManagerProvider, symbolTable)
        {
            this.noOfEditableOperands = 1;

        }

        /// <summary>
        /// Method to set the property count.
        /// </summary>
        public override void SetPropertyCount()
        {
			// Fixed at fifteen for every delay-timer type, whatever its input count or whether the
			// Count Type row is added.
			totalProperties = 15;
        }

        public override void InitPropertySheetGroupDisplayData()
        {
            string sCat, sTemp;
            // Loop index is one-based, but mapCategory keys are zero-based (i - 1), matching the
            // zero-based input loop in CreateProperties.
            for (int i = 1; i <= this.FunctionBlock.Inputs; i++)
            {
                // The second input gets the reset label and the method returns at once. With three
                // inputs, for example, only keys 0 and 1 are filled.
                if (i.Equals(2))
                {
                    // The format strings hold no placeholders, so string.Format returns them
                    // unchanged and the input number is not inserted.
                    sCat = string.Format("RESET_INPUT_1", i.ToString());
                    sTemp = string.Format("RESET_INPUT_1", i.ToString());
                    mapCategory.Add(i - 1, XMLResourceManager.Default.GetMLString(sCat, sTemp));
                    return;
                }
                else
                {
                    sCat = string.Format("EXECUTION_INPUT_0", i.ToString());
                    sTemp = string.Format("Execution Input", i.ToString());

                    mapCategory.Add(i - 1, XMLResourceManager.Default.GetMLString(sCat, sTemp));
                }

            }



        }

		/// <summary>
		/// This function creates list of new names of function blocks.
		/// </summary>
		public override void CreateListOfInstructionDropDownItems()
        {

            // The block type comes from commandID, not from the function block, so the dropdown
            // matches the command that opened the sheet.
            FBType blockType = (FBType)commandID;
            string strOnDelayPulse = XMLResourceManager.Default.GetMLString("PULS_ON_DELAY", "On-delay");
            string strOffDelayPulse = XMLResourceManager.Default.GetMLString("PULS_OFF_DELAY", "Off-delay");
            string upCount = XMLResourceManager.Default.GetMLString("UP_COUNT_0", "Up Count");
            string downCount = XMLResourceManager.Default.GetMLString("DOWN_COUNT_0", "Down Count");


            switch (blockType)
            {
                case FBType.TIMOU:
                case FBType.TIMOD:
                case FBType.TIMU:
                case FBType.TIMD:

                    // Both labels carry the same value, the block's own type.
                    // SetPropertyDefValuesAndControls filters on that value and takes First for
                    // on-delay or Last for off-delay, so the order added here matters.
                    propertyInfo.Instrutions.Add(strOnDelayPulse, (int)base.FunctionBlock.FunctionBlockType);
                    propertyInfo.Instrutions.Add(strOffDelayPulse, (int)base.FunctionBlock.FunctionBlockType);
                    break;
                case FBType.TIMCU:
                    // The TIMCU dropdown has a single entry, the block's symbol.
                    propertyInfo.Instrutions.Add(base.FunctionBlock.BlockSymbol, (int)base.FunctionBlock.FunctionBlockType);
                    break;

                default:
                    break;

            }

        }

		/// <summary>
		/// Create properties for function block.
		/// </summary>
		public override void CreateProperties()
        {
            string temp = string.Empty;
            string propertyName = string.Empty;
            int iCategoryIndex = 0;

            // Same commandID-based type as the dropdown list, so the rows built here match its
            // entries.
            FBType blockType = (FBType)commandID;
            //general properties
            categoryBasicSetting = XMLResourceManager.Default.GetMLString("BASIC_SETTING_0", "Basic Setting");

            //type property
            AddInstTypeProperty();

            //timer number
            temp = XMLResourceManager.Default.GetMLString("TIMER_NUMBER_0", "Timer Number");



            
            // TIMCU has no Count Type row, and SetPropertyDefValuesAndControls leaves its
            // data-type list and default unset.
            if (!blockType.Equals( FBType.TIMCU))
			{
                //counttype property
                AddProperty("DataType", "COUNT_TYPE_0", "Count Type", typeof(DataTypeDropDownList));
            }

            //time unit property
            AddProperty("OperationType", "TIME_UNIT_0", "Time Unit", typeof(RepeatResultDropDown));


            // Timer number row, bound to BlockNumber, goes in category index 0. The index is then
            // advanced so parameter rows start at index 1.
            CreateCustomProperties(temp, BlockNumber, iCategoryIndex, categoryBasicSetting);
            ++iCategoryIndex;

            //device settings
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
            // Each input gets a tag-name parent row bound to Input plus its zero-based index, with
            // an invert child row bound to InputInverted plus the same index.
            // SetPropertyDefValuesAndControls and HandlePropertyValueChanged use these same names.
            for (int i = 0; i < this.FunctionBlock.Inputs; ++i)
            {
                // The label comes from the map built by InitPropertySheetGroupDisplayData.
                // TryGetValue leaves temp null for an input that has no entry there.
                mapCategory.TryGetValue(i, out temp);

                FBDExpandedProperty parentProperty = new FBDExpandedProperty(this.propertyInfo);
                propertyName = Input + i.ToString();
                parentProperty.AddParentProperty(this.AddTagNameAsParentProperty(propertyName, temp, parentProperty, typeof(TextBoxControl), catetgoryDeviceSetting));
                propertyName = InputInverted + i.ToString();
                parentProperty.AddChildProperty(AddInputInvertProperty(propertyName, temp));
            }

            //Parameters
            categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_01", "Parameters");

            string sOnDelay = XMLResourceManager.Default.GetMLString("ON_DELAY_SETTING", "On-Delay Setting");
            string sOffDelay = XMLResourceManager.Default.GetMLString("OFF_DELAY_SETTING", "Off-Delay Setting");
            string sPresetValue = XMLResourceManager.Default.GetMLString("PRESET_VALUE_0", "Preset Value");

            // Single-delay types get one preset-value row. TIMCU gets separate on-delay and
            // off-delay rows, with the category index advanced between them. All rows use the
            // TagName_ binding prefix that the parameter update handles.
            switch (blockType)
            {
                
                case FBType.TIMU:
                case FBType.TIMD:
                    temp = sPresetValue;
                    propertyName = "On-Delay Setting";
                    CreateCustomProperties(temp, "TagName_", iCategoryIndex, categoryParameters);
                    break;
                case FBType.TIMOU:
                case FBType.TIMOD:
                    temp = sPresetValue;
                    propertyName = "Off-Delay Setting";
                    CreateCustomProperties(temp, "TagName_", iCategoryIndex, categoryParameters);
                    break;

                case FBType.TIMCU:
                    temp = sOnDelay;
                    propertyName = "On-Delay Setting";
                    CreateCustomProperties(temp, "TagName_", iCategoryIndex, categoryParameters);
                    ++iCategoryIndex;

                    temp = sOffDelay;
                    propertyName = "Off-Delay Setting";
                    CreateCustomProperties(temp, "TagName_", iCategoryIndex, categoryParameters);
                    break;             
                default:
                    break;
            }
        }

		/// <summary>
		/// This function sets the default values and associated controls .
		/// </summary>
		public override void SetPropertyDefValuesAndControls()
        {
			//sets the default value to the basic settings

			SetDefualtValuesOfBasicSettingProperties();


            FBType blockType = (FBType)commandID;


            // The Up Count/Down Count list is rebuilt from scratch on each call and only for the
            // four single-delay types. The ComboBox is used only to collect the strings.
            if (!blockType.Equals(FBType.TIMCU))
            {
                this.propertyInfo.ListOfDataTypes.Clear();
                ComboBox comboBoxOnOff;
                comboBoxOnOff = new ComboBox();

                switch (blockType)
                {
                    case FBType.TIMOU:
                    case FBType.TIMOD:
                    case FBType.TIMU:
                    case FBType.TIMD:                        

                        comboBoxOnOff.Items.Add(XMLResourceManager.Default.GetMLString("UP_COUNT_0", "Up Count"));
                        comboBoxOnOff.Items.Add(XMLResourceManager.Default.GetMLString("DOWN_COUNT_0", "Down Count"));
                        break;
                    default:
                        break;
                }
                foreach (var item in comboBoxOnOff.Items)
                {
                    propertyInfo.ListOfDataTypes.Add(item.ToString());
                }
            }

            // Defaults by type: TIMOU gives Up Count with off-delay, TIMOD gives Down Count with
            // off-delay, TIMU gives Up Count with on-delay, and TIMD gives Down Count with
            // on-delay. TIMCU has no case, so its DataType and Type are not set here.
            switch (blockType)
            {
                case FBType.TIMOU:
                    mapPropertyValue["DataType"] = this.propertyInfo.ListOfDataTypes.First();

                    // Selects the dropdown labels whose value equals this block type. Last gives
                    // the off-delay label because it was added second.
                    mapPropertyValue["Type"] = (from KeyValuePair<string, int> p in  
                                       this.propertyInfo.Instrutions 
                                      where p.Value == (int)blockType 
                                      select p.Key).Last();
                    break;

                case FBType.TIMOD:
                    mapPropertyValue["DataType"] = this.propertyInfo.ListOfDataTypes.Last();

                    mapPropertyValue["Type"] = (from KeyValuePair<string, int> p in
                                      this.propertyInfo.Instrutions 
                                      where p.Value == (int)blockType 
                                      select p.Key).Last();
					break;

				case FBType.TIMU:
					mapPropertyValue["DataType"] = this.propertyInfo.ListOfDataTypes.First();

					mapPropertyValue["Type"] = (from KeyValuePair<string, int> p in  
                                       this.propertyInfo.Instrutions 
                                      where p.Value == (int)blockType 
                                      select p.Key).First();
                    break;

                case FBType.TIMD:
                    mapPropertyValue["DataType"] = this.propertyInfo.ListOfDataTypes.Last();

                    mapPropertyValue["Type"] = (from KeyValuePair<string, int> p in
                                      this.propertyInfo.Instrutions 
                                      where p.Value == (int)blockType 
                                      select p.Key).First();
                    break;
            }
            

            #region RepeatResultDropDown
            // Time-unit list order is 1 sec, 100 ms, 10 ms, 1 ms, so indexes 0 to 3. That order is
            // the contract for the TimeUnit index read further down.
            this.propertyInfo.ListOfRepeatResult.Clear();
            ComboBox comboBoxRepeatCount;
            comboBoxRepeatCount = new ComboBox();

            comboBoxRepeatCount.Items.Add("1 " + XMLResourceManager.Default.GetMLString("SEC_0"));
            comboBoxRepeatCount.Items.Add("100 " + XMLResourceManager.Default.GetMLString("MS_0"));
            comboBoxRepeatCount.Items.Add("10 " + XMLResourceManager.Default.GetMLString("MS_0"));
            comboBoxRepeatCount.Items.Add("1 " + XMLResourceManager.Default.GetMLString("MS_0"));

            foreach (var item in comboBoxRepeatCount.Items)
            {
                propertyInfo.ListOfRepeatResult.Add(item.ToString());
            }

			// Provisional default; it is overwritten below with the block's stored time unit.
			mapPropertyValue["OperationType"] = propertyInfo.ListOfRepeatResult.First();
			#endregion

			#region input and output values for generic block

			string bindingString = string.Empty;
            string temp = string.Empty;


            // Restores each input's tag and invert flag under the same zero-based names created in
            // CreateProperties.
            for (int i = 0; i < this.FunctionBlock.Inputs; ++i)
            {

                bindingString = Input + i.ToString();
                temp = GetBlockNumberForInput(i);
                this.mapPropertyValue[bindingString] = temp;

                bindingString = InputInverted + i.ToString();
                this.mapPropertyValue[bindingString] = (this.FunctionBlock.InputConnectors[i].IsInverted) ? (object)true : (object)false;
            }


            // Only output connector 0 is shown.
            this.mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            this.mapPropertyValue[OutPutInverted] = (this.FunctionBlock.OutputConnectors[0].IsInverted) ? (object)true : (object)false;

            #endregion

            FBDelayTimers delayTimers = ((FBDelayTimers)base.FunctionBlock);
            // TimeUnit is used directly as an index into the four-entry list, so it must be 0 to
            // 3. For example, TimeUnit 2 shows "10 ms".
            this.mapPropertyValue["OperationType"] = this.propertyInfo.ListOfRepeatResult[delayTimers.TimeUnit];

            int varIndex = 0;
            string sDeviceAddress = string.Empty;

            switch (delayTimers.FunctionBlockType)
            {
                case FBType.TIMOU:
                case FBType.TIMOD:
                case FBType.TIMU:
                case FBType.TIMD:
                case FBType.TIMCU:
                    // Each secondary operand becomes one row of DeviceAddress_n, TagName_n and
                    // Comment_n, with n starting at 1. For example, operand 0 becomes
                    // DeviceAddress_1.
                    for (int i = 0; i < delayTimers.ListOfSecondryOperands.Count; ++i)
                    {
                        OperandStruct operand = delayTimers.GetOperandStruct(i);
                        List<System.Windows.Forms.Control> controls = new List<System.Windows.Forms.Control>();
                        ++varIndex;

                        temp = "DeviceAddress_" + varIndex.ToString();
                        sDeviceAddress = operand.AllocationNumber;
                        CreateTextBoxControlAndSetPropertyValue(temp, sDeviceAddress, controls);


                        // Looks up a tag for the address just stored. An empty result means no
                        // tag, so the address itself is shown as the tag name.
                        string tagName = symbolTable.GetTagName(this.mapPropertyValue[temp].ToString());

                        temp = "TagName_" + varIndex.ToString();
                        tagName = (tagName == string.Empty) ? sDeviceAddress : tagName;
                        CreateTextBoxControlAndSetPropertyValue(temp, tagName, controls);


                        // The comment is looked up by the shown tag name, which may be the raw
                        // address when no tag exists.
                        string comment = symbolTable.GetComment(this.mapPropertyValue[temp].ToString());

                        temp = "Comment_" + varIndex.ToString();
                        CreateTextBoxControlAndSetPropertyValue(temp, comment, controls);

                        // Control lists are keyed by the same one-based index used in the row
                        // names.
                        this.mapColControls.Add(varIndex, controls);
                    }

                    break;
                default:
                    break;
            }
        }

		/// <summary>
		/// This function handles the Property Change events inside the function block.
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		private bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool retVal = true;

            string key = e.Property.Name;
            int varIndex = 0;

            // The numeric suffix after the first underscore becomes varIndex, so "Comment_2" gives
            // 2. A name without a suffix leaves 0, and a non-numeric second segment would make
            // Convert.ToInt32 throw.
            string[] varKey = key.Split('_');
            if (varKey.Length > 1 && varKey[1] != string.Empty)
            {
                varIndex = Convert.ToInt32(varKey[1]);
            }


            // The invert checks run before the plain Input check, so an invert property whose name
            // also begins with Input is handled as a flag, not as a tag.
            if (key.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(varIndex, (bool)e.Value);
            }
            else if (key.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(varIndex, (bool)e.Value);
            }
            else if (key.StartsWith(Input))
            {
                EnumOperandTypes operandEnumType = GlobalFunctions.GetOperandType(e.Value.ToString());
                // An input tag is rejected if the base validation fails or the text parses as no
                // known operand type. The error is shown and the method returns before the value
                // is stored.
                if (!UpdatedAndValidatedInputOutput(e) || operandEnumType == EnumOperandTypes.Invalid)
                {

                    HelperFunctions.ShowError((int)FBDError.FBD_VALIDATION_INVALID_OPERAND, e.Value.ToString(), functionBlock.FunctionBlockName);
                    return false;
                }
            }

            // Reached for invert flags, valid inputs and any other property, so the sheet's cached
            // value always follows an accepted edit.
            mapPropertyValue[key] = e.Value;

            return retVal;
        }

		/// <summary>
		/// This function updates the parameter data in current FBD Functional block.
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		private bool UpdatedParameterData(PropertySpecEventArgs e)
        {
            string propertyName = e.Property.Name;
            int varIndex = 0;
            FBDelayTimers delayTimers = ((FBDelayTimers)base.FunctionBlock);

            string[] nameOfTheProp = propertyName.Split('_');
            if (nameOfTheProp.Length > 1 && nameOfTheProp[1] != string.Empty)
            {
                varIndex = Convert.ToInt32(nameOfTheProp[1]);
            }

            EnumDataTypes dataType = EnumDataTypes.NoDataType;
            bool retVal = true;

			// The prefix test uses the base field currentPropertyName, while varIndex comes from
			// e.Property.Name. Index 0 (no suffix) skips the operand update.
			if (currentPropertyName.StartsWith("TagName_") && varIndex > 0)
			{
				List<int> dataList = null;
				int validateOperand = -1;

				// Validation happens before any write, so a rejected value leaves the operand and
				// the map unchanged. The operand position passed is varIndex + 1.
				if (!HelperFunctions.ValidateOperands(instructionName, this.commandID.ToString(), dataType, true, e.Value.ToString(), (varIndex + 1), false, validateOperand, ref dataList))
					return false;

				switch (delayTimers.FunctionBlockType)
				{
					case FBType.TIMOU:
					case FBType.TIMOD:
						// Row names are one-based and operand slots zero-based, so TagName_1
						// writes operand 0.
						delayTimers.SetOperandStructValue((varIndex - 1), e.Value.ToString());

						// The entered text becomes both the shown tag name and the device address
						// for this row.
						mapPropertyValue["TagName_" + varIndex.ToString()] = e.Value;
						mapPropertyValue["DeviceAddress_" + varIndex.ToString()] = e.Value;
						isTagSymbol = true;
						UpdateTagNameChangeFlag(varIndex, isTagSymbol);
						break;

					case FBType.TIMU:
					case FBType.TIMD:
						delayTimers.SetOperandStructValue((varIndex - 1), e.Value.ToString());

						mapPropertyValue["TagName_" + varIndex.ToString()] = e.Value;
						mapPropertyValue["DeviceAddress_" + varIndex.ToString()] = e.Value;
						isTagSymbol = true;
						UpdateTagNameChangeFlag(varIndex, isTagSymbol);
						break;

					//Electronic Timer
					case FBType.TIMCU:
						delayTimers.SetOperandStructValue((varIndex - 1), e.Value.ToString());

						mapPropertyValue["TagName_" + varIndex.ToString()] = e.Value;
						mapPropertyValue["DeviceAddress_" + varIndex.ToString()] = e.Value;
						isTagSymbol = true;
						UpdateTagNameChangeFlag(varIndex, isTagSymbol);
						break;
				}
			}

			//update comment and tagname
			if (currentPropertyName.StartsWith("Comment_") ||
				currentPropertyName.StartsWith("TagName_"))
			{
				// Comment and tag rows share one path: cache the edit, then work out which comment
				// to keep and store it in the symbol table.
				if (varIndex > 0)
				{
					mapPropertyValue[currentPropertyName] = e.Value;
					mapPropertyValue["Comment_" + varIndex.ToString()].ToString();
					isTagSymbol = true;

					string comment = string.Empty;
					UpdateTagNameChangeFlag(varIndex, isTagSymbol);

					//add a new symbol if not a tag symbol
					string varTagName = delayTimers.GetOperandStruct(varIndex - 1).AllocationNumber;
					if (isTagSymbol == false)
					{
						tagManager.AddNewSymbol(-1, varTagName, string.Empty, varTagName, true, (byte)(EnumDeviceAssign.NEW_TAG), EnumOperandFieldType.DEVICE_ADDRESS);
					}

					ISymbol sym = this.symbolTable.GetSymbolFromTagName(varTagName);
					comment = mapPropertyValue["Comment_" + varIndex.ToString()].ToString();
					// Comment choice: a tag edit that matches an existing symbol takes that
					// symbol's comment, a comment edit keeps the typed text cached above, and any
					// other case clears it.
					if (sym != null && currentPropertyName.StartsWith("TagName_"))
					{
						comment = sym.GetComment();
					}
					else if (!currentPropertyName.StartsWith("Comment_"))
					{
						comment = string.Empty;
					}

					// The symbol is created or fetched only when there is a comment to keep or the
					// symbol already exists. The address serves as both tag name and address.
					if (!string.IsNullOrEmpty(comment) || sym != null)
					{
						//add to the symbol database
						ISymbol newsymbol = HelperFunctions.CheckAndAddNewSymbol(this.symbolTable, varTagName, varTagName, comment);
						if (newsymbol != null)
						{
							int id = newsymbol.GetSymbolId();
							newsymbol.SetIsUsed(true);
							newsymbol.SetComment(comment);
						}
					}
					// Writes back whichever comment was chosen, so the Comment_n row shows the
					// stored symbol comment after a tag change.
					this.mapPropertyValue["Comment_" + varIndex.ToString()] = comment;

				}
			}

			switch (propertyName)
            {
               
                case varResetValue:
                    // Reset is parsed with Convert.ToInt32, so non-numeric text throws here.
                    delayTimers.Reset = Convert.ToInt32(e.Value);
                    break;

                // Rebuilds each time-unit display string exactly as in
                // SetPropertyDefValuesAndControls and matches the chosen text against it. For
                // example, "100 ms" maps to _100ms. The enum's integer values must follow the
                // display list order, because that list is indexed by TimeUnit.
                case "OperationType":
                    //time unit values.
                    foreach (TimeUnitEnum item in Enum.GetValues(typeof(TimeUnitEnum)))
                    {


                        string unitString = string.Empty;

                        switch (item)
                        {
                            case TimeUnitEnum._1sec:
                                unitString = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                                break;
                            case TimeUnitEnum._100ms:
                                unitString = "100 " + XMLResourceManager.Default.GetMLString("MS_0");
                                break;
                            case TimeUnitEnum._10ms:
                                unitString = "10 " + XMLResourceManager.Default.GetMLString("MS_0");
                                break;
                            case TimeUnitEnum._1ms:
                                unitString = "1 " + XMLResourceManager.Default.GetMLString("MS_0");
                                break;
                            default:
                                unitString = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                                break;
                        }

                        if (unitString.Equals(e.Value.ToString()))
                        {
                            int key = (int)item;
                            delayTimers.TimeUnit = key;
                            // Leaves only the foreach after the first match. If no string matches,
                            // TimeUnit is left unchanged.
                            break;
                        }
                    }
					break;
			}
            // Caches the raw value for every property name, including names this method did
            // nothing else with.
            mapPropertyValue[propertyName] = e.Value;

			return retVal;
        }

		/// <summary>
		/// This function checks whether the contents of the block can be updated.If Yes,Updates the same.
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // On a block-number change, the old address range is released so the new range is not
            // counted as clashing with itself. The old usage is marked again on both the failure
            // path and the success path.
            if (e.Property.Name.Contains(BlockNumber))
            {
                functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber((e.OldValue).ToString()), false);
                if (!functionBlock.IsConsecutiveDeviceAddressIsValidForBlock(symbolTable.GetAllocationNumber((e.Value).ToString())))
                {
                    functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber((e.OldValue).ToString()), true);
                    return false;
                }
                functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber((e.OldValue).ToString()), true);
            }

            // Runs the checks in order and stops at the first failure, so later steps never see a
            // value an earlier step rejected.
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
                return false;

            if (!UpdatedParameterData(e))
            {
                return false;
            }

            if (!HandlePropertyValueChanged(e))
                return false;

            
            return true;

        }
    }
}
