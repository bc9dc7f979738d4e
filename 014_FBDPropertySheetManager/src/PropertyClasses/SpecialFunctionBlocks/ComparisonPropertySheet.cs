/*
 * Builds and maintains the property grid for the CMP, RCMP and STTG comparison function blocks.
 * CreateProperties defines the grid rows: instruction, data type, operator, basic settings, one
 * group per input and output inversion. SetPropertyDefValuesAndControls fills mapPropertyValue and
 * the per-input control lists from the block. UpdateFunctionBlockProperties then validates each
 * edit and writes accepted values back to the block. Properties share mapPropertyValue, keyed by
 * name, and DeviceAddress and Comment names carry the input index after '_'. Input 0 is the
 * execution input and gets only a tag name and an inversion flag, while the CMP and RCMP
 * subclasses supply the per-input category names and the property count.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using FBDPropertySheetManager.Control;
using DevComponents.DotNetBar.Controls;
using WindLDR.TagManager;
using FBDDataClasses.SpecialFunctionBlocks;

using FBCommonInterfaces;
using FBDDataClasses;
using FBD.CommonEnumerations;
#endregion

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
	/// <summary>
	/// This class manages Comparison function block class
	/// </summary>
	public class ComparisonPropertySheet : SpecialFunctionBlockPropertySheet  
	{
		#region Local Variable Declaration

	    /// Description: Property name for selecting datatype also used to updating data type drop down list
		private string dataWord = XMLResourceManager.Default.GetMLString("IDS_Word");
		/// Description: Property name for selecting datatype also used to updating data type drop down list
		private string dataInteger = XMLResourceManager.Default.GetMLString("IDS_Integer");
		/// Description: Property name for selecting datatype also used to updating data type drop down list
		private string dataDouble = XMLResourceManager.Default.GetMLString("IDS_Double");
		/// Description: Property name for selecting datatype also used to updating data type drop down list
		private string dataLong = XMLResourceManager.Default.GetMLString("IDS_Long");
		/// Description: Property name for selecting datatype also used to updating data type drop down list
		private string dataFloat = XMLResourceManager.Default.GetMLString("IDS_Float");
	    
		
		#endregion

		#region Constructor


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="element">IFunctionBlock</param>
		/// <param name="tagManagerProvider">ITagProvider</param>
		/// <param name="symbolTable">ISymbolTable</param>
        public ComparisonPropertySheet(FBCommonInterfaces.IFunctionBlock element, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
			: base(element, tagManagerProvider,symbolTable)
		{
		}
		#endregion

		#region Method Declarations

	    /// <summary>
		/// Method to add data type property     
		/// </summary>
		 public override void AddAndSelectDataTypeItem()
		{
			// Registers the data type drop-down; the list filled below supplies its items, so it
			// is cleared first so that items from an earlier call are not kept.
			base.AddProperty("DataType", "DATA_TYPE_CMPBLOCKS", "Data Type", typeof(DataTypeDropDownList));
			//Add the Data Type.
			propertyInfo.ListOfDataTypes.Clear();
			// Four types are offered in this order; IsValidInputConnectorValues accepts a tag-name
			// operand only for Word and Integer and rejects Double and Long with error 23.
			propertyInfo.ListOfDataTypes.Add(dataWord);
			propertyInfo.ListOfDataTypes.Add(dataInteger);
			propertyInfo.ListOfDataTypes.Add(dataDouble);
			propertyInfo.ListOfDataTypes.Add(dataLong);

		}

		/// <summary>
		/// Method to add operation mode(=,=>,<,...,etc) property   
		/// </summary>
		public void AddAndSelectOperationModeProperty()
		{
			// STTG and RCMP have a fixed comparison, so only FBCMP (CMP) gets an operator choice.
			FBType fbType = (FBType)commandID;
			if (fbType == FBType.STTG || fbType == FBType.RCMP)//There will be no operand type for STTG and RCMP
			{
				return;
			}

			// Because the method returns early for STTG and RCMP, OperationType exists only for
			// the other types, which is what lets HandlePropertyValueChanged cast the block to
			// FBCMP when this property changes.
			base.AddProperty("OperationType", "OPERATOR_0", "Operator", typeof(RepeatResultDropDown));
			//Add the Repeat result mode.
			propertyInfo.ListOfRepeatResult.Clear();
			// The operator strings are stored as listed and later written unchanged into
			// FBCMP.OperatorMode.
			propertyInfo.ListOfRepeatResult.Add("=");
			propertyInfo.ListOfRepeatResult.Add("<>");
			propertyInfo.ListOfRepeatResult.Add("<");
			propertyInfo.ListOfRepeatResult.Add(">");
			propertyInfo.ListOfRepeatResult.Add("<=");
			propertyInfo.ListOfRepeatResult.Add(">=");
		    
		}

	    
		/// <summary>
		/// Method to add comparison function blocks as a dropdown items in instruction property
		/// </summary>
		public override void CreateListOfInstructionDropDownItems()
		{
			// A commandID other than CMP, RCMP or STTG matches no case, so no instruction items
			// are added for it.
			switch((FBType)commandID)
			{
				case FBType.CMP:
					SetDropDownFunctionBlockItems( FBType.CMP );
					break;
				case FBType.RCMP:
					SetDropDownFunctionBlockItems(  FBType.RCMP );
					break;					   
				case FBType.STTG:
					SetDropDownFunctionBlockItems(  FBType.STTG );
					break;
			}
		}
	    
		/// <summary>
		/// Method to create the property information and initialize values to data members
		/// </summary>
		public override void CreateProperties()
		{
			//Instruction.
			base.AddInstTypeProperty();
			//DataType.
			AddAndSelectDataTypeItem();
			//Operation Type
			AddAndSelectOperationModeProperty();
			//Basic settings
			CreateBasicSettingProperties();

			// The category for each input comes from mapCategory, keyed by input index and filled
			// by the subclass's InitPropertySheetGroupDisplayData.
			string pCategory = string.Empty,pName = string.Empty;
			//Input Setting
			catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
			for(int index = 0;index < FunctionBlock.Inputs;index++)
			{
				mapCategory.TryGetValue(index,out pCategory);
				// The execution input gets a plain text box and an inversion flag, with no device
				// address or comment.
				if(index == 0)
				{
					FBDExpandedProperty FBExpandedProperty = new FBDExpandedProperty(propertyInfo);
					pName = Input + index.ToString();
					FBExpandedProperty.AddParentProperty(
						AddTagNameAsParentProperty(pName, pCategory, FBExpandedProperty, typeof(TextBoxControl),catetgoryDeviceSetting));
					pName = InputInverted + index.ToString();
					FBExpandedProperty.AddChildProperty(AddInputInvertProperty(pName,pCategory));		 
				}
				else
				{
					// Every later input gets a text box with a button plus DeviceAddress_n and
					// Comment_n children; the suffix after '_' is what HandlePropertyValueChanged
					// parses back into the input index.
					FBDExpandedProperty FBExpandedProperty = new FBDExpandedProperty(propertyInfo);
					pName = Input + index.ToString();
					FBExpandedProperty.AddParentProperty(
						AddTagNameAsParentProperty(pName, pCategory, FBExpandedProperty, typeof(FBDTextBoxWithButton), catetgoryDeviceSetting));

					pName = "DeviceAddress_" + index.ToString();
					FBExpandedProperty.AddChildProperty(AddDeviceAddressProperty(pName,pCategory));
					pName = "Comment_" + index.ToString();
					FBExpandedProperty.AddChildProperty(AddCommentProperty(pName,pCategory,true));
				}
			}
			pCategory = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");
			AddOutPutInvertProperty(OutPutInverted, pCategory, "INVERTED_0", "Inverted", typeof(bool));
		}
	   
		/// <summary>
		/// this method shows and initializes the properties
		/// </summary>
		public override void SetPropertyDefValuesAndControls()
		{
		   SetDefualtValuesOfBasicSettingProperties();
		 
			// DataType holds the display string, which HandlePropertyValueChanged converts back
			// with GetDataType to detect a change.
			mapPropertyValue["DataType"] = HelperFunctions.SelectDataType(functionBlock.DataType);
			// Only a CMP block carries an operator, so the FBCMP cast is guarded by the block
			// type.
			if(((IFBEntity)functionBlock).FunctionBlockType == FBType.CMP)
			{
				FBCMP fbcmp = (FBCMP)functionBlock;
				mapPropertyValue["OperationType"] = fbcmp.OperatorMode;
			}
		  
			string pName = string.Empty,pAllocationNumber = string.Empty;
			// colNo runs one ahead of index, so input 0's control list is keyed 1, input 1's is
			// keyed 2, and so on.
			int colNo = 0; 
			for(int index = 0;index < FunctionBlock.Inputs;index++)
			{
				List<System.Windows.Forms.Control> collConrols=new List<System.Windows.Forms.Control>();               
				colNo++;
				
				if(index == 0)
				{
					pName = Input + index.ToString();
					// The allocation number comes from GetBlockNumberForInput first and falls back
					// to the operand stored in the block when that is empty.
					pAllocationNumber = GetBlockNumberForInput(index);
					if(pAllocationNumber == string.Empty)
					{
						pAllocationNumber = functionBlock.GetOperandStruct(index).AllocationNumber;
					}

					string pTagName = symbolTable.GetTagName(pAllocationNumber);
					// With no tag in the symbol table the address itself is shown; for input 0 the
					// displayed name is also written into the operand, while later inputs write
					// the raw allocation number.
					pTagName = (pTagName == string.Empty) ? pAllocationNumber : pTagName;

					mapPropertyValue[pName] = pTagName ;
					functionBlock.SetOperandStructValue( index , pTagName);
				
					pName = InputInverted + index.ToString();
					mapPropertyValue[pName] = FunctionBlock.InputConnectors[index].IsInverted ? true : false;
				}
				else
				{
					pName = Input + index.ToString();
					pAllocationNumber = GetBlockNumberForInput(index);
					if(pAllocationNumber == string.Empty)
					{
						pAllocationNumber = functionBlock.GetOperandStruct(index).AllocationNumber;
					}

					// An empty operand counts as a constant, which keeps its comment read-only
					// below.
					EnumOperandTypes enumOperandType = pAllocationNumber != string.Empty ? GlobalFunctions.GetOperandType(pAllocationNumber) : EnumOperandTypes.Constant;

					//TextBoxControl   
					CreateTextBoxControlAndSetPropertyValue(pName, pAllocationNumber, collConrols);
					//tag name
					string pTagName = symbolTable.GetTagName(pAllocationNumber);
					pTagName = (pTagName == string.Empty) ? pAllocationNumber : pTagName;
					mapPropertyValue[pName] = pTagName;
					functionBlock.SetOperandStructValue(index,pAllocationNumber);

					//device address
					pName = "DeviceAddress_" + index.ToString();
					mapPropertyValue[pName] = pAllocationNumber;
					CreateTextBoxControlAndSetPropertyValue(pName, pAllocationNumber, collConrols);
					
					//Comment
					string pComment = symbolTable.GetComment(mapPropertyValue[pName].ToString());
					// The comment just fetched was looked up by the device address, not by the tag
					// name.
					pName = "Comment_" + index.ToString();
					mapPropertyValue[pName] = pComment;
					CreateTextBoxControlAndSetPropertyValue(pName, pComment, collConrols);

					// pName now names Comment_n, so only the comment is locked; it is editable
					// only when the input holds a non-constant device.
					if( pAllocationNumber == string.Empty || enumOperandType == EnumOperandTypes.Constant)
					{
						SetPropertiesReadOnly(true, pName);
					}
					else
					{
						SetPropertiesReadOnly(false, pName);
					}
				}
				mapColControls.Add(colNo,collConrols);
				
			}
			// Only output connector 0's inversion is shown.
			mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;
		 }
	    
	   
		/// <summary>
		/// update the values changed from properties
		/// </summary>
		/// <returns>bool</returns>
		/// <param name="e">PropertySpecEventArgs</param>
		/// <summary>
		/// Method to update the property sheet
		/// </summary>
		/// <param name="e">Event args</param>
		public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
		{
			// Basic settings are validated first; if they fail, the input-specific handling does
			// not run.
			if (!UpdateAndValidateOperandStructureForBasicSettings(e))
			{
				return false;
			}
			if (!HandlePropertyValueChanged(e))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Method to handle the property change
		/// </summary>
		/// <param name="e">Event args</param>
		public bool HandlePropertyValueChanged(PropertySpecEventArgs e)
		{
			string pName = e.Property.Name;
			int pIndex = 0;
			// The index follows '_', e.g. DeviceAddress_2 gives 2; names with no suffix use 0.
			// Only the second piece is read, and a non-numeric one makes Convert.ToInt32 throw.
			string[] split = pName.Split('_');
			if (split.Length > 1 && split[1] != string.Empty)
			{
				pIndex = Convert.ToInt32(split[1]);
			}
			//Update DataType
			if (pName.StartsWith("DataType"))
			{
				// mapPropertyValue is updated only at the end of this method, so it still holds
				// the previous selection here.
				EnumDataTypes oldDataType = HelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
				EnumDataTypes newDataType = HelperFunctions.GetDataType(e.Value.ToString());

				// The new type is set first because IsValidInputConnectorValues checks against
				// functionBlock.DataType; on failure the old type is restored and false is
				// returned before the map is updated, so both stay on the old type.
				functionBlock.DataType = newDataType;
				if (oldDataType != newDataType)
				{
					// Starts at 1 to skip the execution input and ignores empty operands; e.g.
					// switching from Word to Long while an input holds a tag name fails with error
					// 23.
					for (int j = 1; j < functionBlock.ListOfSecondryOperands.Count; j++)
					{
						OperandStruct tempOperandStruct = functionBlock.GetOperandStruct(j);
						if (tempOperandStruct.AllocationNumber != string.Empty)
						{
							if (!IsValidInputConnectorValues(e, tempOperandStruct.AllocationNumber ))
							{
								functionBlock.DataType = oldDataType;
								return false;
							}
						}
					}
				}
			}
			//Inverted
			//InputInversion
			else if (pName.StartsWith(InputInverted))
			{
				// The checks are prefix matches, so a name starting with both InputInverted and
				// Input is handled here because this test comes first.
				SetInputInvertForBlock(pIndex, (bool)e.Value);
			}
			else if (pName.StartsWith("OperationType"))
			{
				// The chosen operator string is stored on the block as is.
				FBCMP fbcmp = (FBCMP) functionBlock;
				fbcmp.OperatorMode = e.Value.ToString();
			}
			else if (pName.StartsWith(OutPutInverted))
			{
				SetOutPutInvertForBlock(pIndex, (bool)e.Value);
			}
				//Input
			else if (pName.StartsWith(Input))
			{
				string pAllocationNumber = e.Value.ToString();
				bool isValidInput = false;
				// The execution input needs a recognised operand type and a passing
				// UpdatedAndValidatedInputOutput; later inputs accept an empty value or one
				// passing IsValidInputConnectorValues.
				if (pIndex == 0)
				{
                    EnumOperandTypes enumOperandType = GlobalFunctions.GetOperandType(pAllocationNumber);
                    if (UpdatedAndValidatedInputOutput(e) && enumOperandType != EnumOperandTypes.Invalid)
					{
						mapPropertyValue[e.Property.Name] = pAllocationNumber;
						isValidInput = true;
					}
					else
					{
						//Invalid operand
						HelperFunctions.ShowError(1,pAllocationNumber, instructionName);
						isValidInput = false;
					}
					
				}
				else if (pAllocationNumber == string.Empty || IsValidInputConnectorValues(e, pAllocationNumber))
				{
					isValidInput = true;
				}

				if (pIndex == 0 && isValidInput)
				{
					FBCommonInterfaces.IFunctionBlock tempFunctionBlock = null;
					EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(pAllocationNumber);
					// A non-empty execution input that is not BLACKBOX and resolves to a timer, a
					// counter, a CT variant or Invalid is checked further with a temporary output
					// block; failing that check rejects it.
					if (pAllocationNumber.Length != 0 && operandType != EnumOperandTypes.BLACKBOX)
					{
						if (operandType == EnumOperandTypes.Invalid ||
							 operandType == EnumOperandTypes.Counter ||
							 operandType == EnumOperandTypes.CT ||
							 operandType == EnumOperandTypes.CTSTATUS ||
							 operandType == EnumOperandTypes.CTAI ||
							 operandType == EnumOperandTypes.Timer)
						{
							// Each operand type picks the matching output block kind, e.g. Counter
							// gives OUTPUTCFB and Invalid gives OUTPUTFB.
							FBType tempFunctionBlockType = FBType.NONE;
							switch(operandType)
							{
								case EnumOperandTypes.Counter:
									tempFunctionBlockType = FBType.OUTPUTCFB;
									break;
								case EnumOperandTypes.CT:
									tempFunctionBlockType = FBType.OUTPUTCTFB;
									break;
								case EnumOperandTypes.CTSTATUS:
									tempFunctionBlockType = FBType.OUTPUTCTSTATUSFB;
									break;
								case EnumOperandTypes.CTAI:
									tempFunctionBlockType = FBType.OUTPUTCTAIFB;
									break;
								case EnumOperandTypes.Timer:
									tempFunctionBlockType = FBType.OUTPUTTFB;
									break;
								case EnumOperandTypes.Invalid:
									tempFunctionBlockType = FBType.OUTPUTFB;
									break;
							}
							tempFunctionBlock = FBProvider.Instance.GetFBFunctionBlock(tempFunctionBlockType, new System.Drawing.Point(0, 0));
							
							// The block number is the allocation number's numeric value, and the
							// operand is validated as operand 1 with no data type.
							tempFunctionBlock.BlockNumber = GlobalFunctions.GetAllocationNumberValue(pAllocationNumber);
							TagOperand tempOperand = new TagOperand();
							tempOperand.AllocationNumber = pAllocationNumber;
							tempOperand.OperandNumber = 1;
							if(	!HelperFunctions.ValidateOperands(tempFunctionBlock.FunctionBlockName, ((int)((IFBEntity)tempFunctionBlock).FunctionBlockType).ToString(),
																   EnumDataTypes.NoDataType, true, tempOperand))
							{
								isValidInput = false;
								tempFunctionBlock = null;
							}
						}
					}
				}
				

				if (isValidInput)
				{
					// A valid value updates the operand and the Input, DeviceAddress and Comment
					// entries together, then returns, so the generic store at the end of the
					// method is skipped.
					functionBlock.SetOperandStructValue(pIndex, pAllocationNumber);

					string pTagName = pAllocationNumber;
					// True when the value is empty or a constant; such inputs get a read-only
					// comment.
					bool enumOperandType = (pAllocationNumber == string.Empty) ? true : (GlobalFunctions.GetOperandType(pAllocationNumber) == EnumOperandTypes.Constant) ? true : false;
					string pDevAddress = GetAllocationNumber(pAllocationNumber);
					// When GetAllocationNumber returns empty, the entered text is used as the
					// device address.
					string pDeviceAddress = (pDevAddress == string.Empty) ? pTagName : pDevAddress ;
					pName = Input + pIndex.ToString();
					mapPropertyValue[pName] = pAllocationNumber;
					pName = "DeviceAddress_" + pIndex.ToString();
					mapPropertyValue[pName] = pDeviceAddress;

					// The comment is looked up by the device address just stored.
					string pStr = symbolTable.GetComment(mapPropertyValue[pName].ToString());
					pName = "Comment_" + pIndex.ToString();
					mapPropertyValue[pName] = pStr;

					if (enumOperandType)
					{
						SetPropertiesReadOnly(true, pName);
					}
					else
					{
						SetPropertiesReadOnly(false, pName);
					}

					return true;
				}
				
				// A rejected input leaves the block and mapPropertyValue unchanged.
				return false;

				
			}
			//Comment
			else if (currentPropertyName.StartsWith("Comment_") && pIndex > 0)
			{
				// This branch tests currentPropertyName rather than pName, and only inputs after
				// the execution input have comments.
				mapPropertyValue[currentPropertyName] = e.Value;
				string pAllocationNumber = mapPropertyValue["Comment_" + pIndex.ToString()].ToString();
				isTagSymbol = true;
				string pComment = string.Empty;
				UpdateTagNameChangeFlag(pIndex, isTagSymbol);
				string pValue = functionBlock.GetOperandStruct(pIndex).AllocationNumber;
				if (!isTagSymbol)
				{
					tagManager.AddNewSymbol(-1, pValue, string.Empty,pValue, true, 2, EnumOperandFieldType.DEVICEADDRESS);

				}
				pComment = mapPropertyValue["Comment_" + pIndex.ToString()].ToString();
				// The comment is attached to the symbol for the operand's allocation number, and
				// that symbol is marked as used.
				ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, pValue, pValue, pComment);
				if (symbol != null)
				{
					symbol.GetSymbolId();
					symbol.SetIsUsed(true);
					symbol.SetComment(pComment);
				}

			}
			// Every branch that has not returned stores the new value under the edited property's
			// name.
			mapPropertyValue[pName] = e.Value;
			return true;
		}

        /// <summary>
        /// Method to check whether wire connection can be made
        /// </summary>
        /// <param name="e">Event args</param>
        public override bool CanCreateWireConnectionBetweenBlocks(PropertySpecEventArgs e)
        {
            string pName = e.Property.Name;
            int pIndex = 0;
            // The index is parsed as in HandlePropertyValueChanged; after the operand lookup the
            // method returns true for any name that parses.
            string[] split = pName.Split('_');
            if (split.Length > 1 && split[1] != string.Empty)
            {
                pIndex = Convert.ToInt32(split[1]);
            }

            EnumOperandTypes tempOperandType = GlobalFunctions.GetOperandType(functionBlock.GetOperandStruct( pIndex ).AllocationNumber);
            
            return true;
        }

        private bool IsValidInputConnectorValues(PropertySpecEventArgs e, string allocationNumber)
        {
            // The result depends on the operand type and the block's current data type; an invalid
            // result shows error 1 unless a more specific error was already shown.
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
            bool isValid = false;
            bool errorShown = false;
            switch (operandType)
            {
               case EnumOperandTypes.DataRegister:
                {
                    // A data register needs a non-negative number and an address range valid for
                    // the data type.
                    if (GlobalFunctions.GetAllocationNumberValue(allocationNumber) >= 0)
                    {
                        if (TagValidator.Instance.ValidatedInputDeviceAddressRange(allocationNumber, functionBlock.DataType))
                        {
                            isValid = true;
                        }
                    }
                    else
                    {
                        isValid = false;
                    }
                    break;
                }
                 
                case EnumOperandTypes.Constant:
                {
                    // Constants return the range check directly, so this method shows no error of
                    // its own for them.
                    return GlobalFunctions.IsValidConstantRange(allocationNumber, functionBlock.DataType);
                }
                  
                case EnumOperandTypes.Timer:
                case EnumOperandTypes.Counter:
                {
                    // Only timer or counter preset and current values are comparable; other timer
                    // or counter sub-types stay invalid and get error 1.
                    EnumOperandTypes timerCounterType = GlobalFunctions.GetTimerCounterType(allocationNumber);
                    if (timerCounterType == EnumOperandTypes.TimerPreset ||
                        timerCounterType == EnumOperandTypes.TimerCurrent ||
                        timerCounterType == EnumOperandTypes.CounterPreset ||
                        timerCounterType == EnumOperandTypes.CounterCurrent)
                    {
                        if (TagValidator.Instance.ValidatedInputDeviceAddressRange(allocationNumber, functionBlock.DataType))
                        {
                            isValid = true;
                        }
                    }

                    break;
                }

                  
                case EnumOperandTypes.Invalid:
                {
                    // An Invalid type is taken as a tag name and, once
                    // UpdatedAndValidatedInputOutput passes, is accepted only for Word and
                    // Integer; any other data type leaves isValid false and ends in error 1.
                    if (UpdatedAndValidatedInputOutput(e))
                    {
                        switch (functionBlock.DataType)
                        {
                            case EnumDataTypes.Word:
                            case EnumDataTypes.Integer:
                                isValid = true;
                                break;
                            case EnumDataTypes.Double:
                            case EnumDataTypes.Long:
                                isValid = false;
                                // errorShown marks that a specific error has already been shown, so the
                                // generic one below is skipped.
                                errorShown = true;
                                HelperFunctions.ShowError(23, allocationNumber,
                                    instructionName);
                                break;
                        }
                    }
                    break;
                }
            }
            if (!isValid && !errorShown)
            {
                HelperFunctions.ShowError(1, allocationNumber,instructionName);
            }
            return isValid;
            
        }
		
		protected bool UpdateAndValidateOperandStructureForInputSettings()
		{
			
			
			// Builds one TagOperand per input from the values in mapPropertyValue and validates
			// them all at once without a data type; operand numbers passed are index + 1.
			TagOperand[] operandAray =new TagOperand[FunctionBlock.Inputs];
			EnumDataTypes dataType =  EnumDataTypes.NoDataType;

			for(int index = 0;index < FunctionBlock.Inputs;index++)
			{

				// The text box only carries the entered text into GetTagOperand and is not added
				// to any form here.
				TextBoxX tempDeviceAddressTextbox = new TextBoxX();

				string pName = Input + index.ToString();
				string pAllocationNumber = mapPropertyValue[pName].ToString();
				tempDeviceAddressTextbox.Text = pAllocationNumber;
				string pDevAddress = GetAllocationNumber(pAllocationNumber);
				// As in HandlePropertyValueChanged, the entered text is used when
				// GetAllocationNumber returns empty.
				string pDeviceAddress = (pDevAddress == string.Empty) ? tempDeviceAddressTextbox.Text : pDevAddress ; 
				TagOperand pTemp = HelperFunctions.GetTagOperand(commandID ,dataType ,symbolTable, index + 1, pDeviceAddress,false,-1,tempDeviceAddressTextbox);
				operandAray[index] = pTemp;
			}

			if(!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(),dataType, operandAray))
			{
				return false;
			}
			return true;
			
		}
		#endregion
		
		#region Properties


	
	    #endregion
	}

	/// <summary>
	/// This class manages CMP function block class
	/// </summary>
	public class CMPPropertySheet : ComparisonPropertySheet  
	{
		#region Constructor


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="element">IFunctionBlock</param>
		/// <param name="tagManagerProvider">ITagProvider</param>
		/// <param name="symbolTable">ISymbolTable</param>
        public CMPPropertySheet(FBCommonInterfaces.IFunctionBlock element, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
			: base(element, tagManagerProvider, symbolTable)
		{
			// One editable operand, the same as RCMPPropertySheet.
			base.noOfEditableOperands = 1;
		}
		#endregion

		/// <summary>
		/// Method to set the count of the properties
		/// </summary>
		public override void SetPropertyCount()
		{
			// CMP has 21 properties against RCMP's 24, since RCMP has one more input group.
			base.totalProperties = 21;
		}

		/// <summary>
		/// Method to initialize Property Sheet Group Display Data
		/// </summary>
		public override void InitPropertySheetGroupDisplayData()
		{
			//Parent
			string pCategory = XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0", "Execution Input");
			// The keys match the input indexes used by CreateProperties: 0 is the execution input,
			// and 1 and 2 are the two compared values.
			mapCategory.Add(0,pCategory);

			pCategory = XMLResourceManager.Default.GetMLString("DATA_TO_COMPARE_1_0", "Comparison Value 1");
			mapCategory.Add(1,pCategory);

			pCategory = XMLResourceManager.Default.GetMLString("DATA_TO_COMPARE_2_0", "Comparison Value 2");
			mapCategory.Add(2,pCategory);
		   
		}
	}
	/// <summary>
	/// This class manages RCMP function block class
	/// </summary>
	public class RCMPPropertySheet : ComparisonPropertySheet  
	{
		#region Constructor


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="element">IFunctionBlock</param>
		/// <param name="tagManagerProvider">ITagProvider</param>
		/// <param name="symbolTable">ISymbolTable</param>
	    public RCMPPropertySheet(FBCommonInterfaces.IFunctionBlock element, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
			: base(element, tagManagerProvider, symbolTable)
		{
			base.noOfEditableOperands = 1;
		}
		#endregion

		/// <summary>
		/// Method to set the count of the properties
		/// </summary>
		public override void SetPropertyCount()
		{
			base.totalProperties = 24;
		}

		/// <summary>
		/// Method to initialize Property Sheet Group Display Data
		/// </summary>
		public override void InitPropertySheetGroupDisplayData()
		{
		    //Parent
			string pCategory = XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0", "Execution Input");
			// RCMP has four input groups: the execution input, the comparison value, and the upper
			// and lower limits, keyed 0 to 3.
			mapCategory.Add(0,pCategory);

			pCategory = XMLResourceManager.Default.GetMLString("COMPARISON_VALUE", "Comparison Value");
			mapCategory.Add(1,pCategory);

			pCategory = XMLResourceManager.Default.GetMLString("UPPER_LIMIT_2", "Upper Limit");
			mapCategory.Add(2,pCategory);

			pCategory = XMLResourceManager.Default.GetMLString("LOWER_LIMIT_2", "Lower Limit");
			mapCategory.Add(3,pCategory);
		   
		}
	}
}
