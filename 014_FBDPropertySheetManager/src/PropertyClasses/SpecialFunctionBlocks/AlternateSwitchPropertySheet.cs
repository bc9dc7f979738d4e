/*
 * Builds and updates the property sheet for an AlternateSwitch block. The sheet holds the
 * instruction type property, an Operation Mode drop-down, the basic settings, one tag-name entry
 * with an invert flag for each input, and an output invert flag. InitPropertySheetGroupDisplayData
 * must run before CreateProperties, because the input loop reads its captions from mapCategory by
 * input index. SetPropertyDefValuesAndControls copies the block's state into mapPropertyValue and
 * fills the drop-down list. UpdateFunctionBlockProperties writes grid edits back to the block,
 * first through the base basic-settings check and then through HandlePropertyValueChanged.
 */
using System;
using System.Globalization;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDPropertySheetManager.Control;
using FBDPropertySheetManager.PropertyClasses;
using FBDPropertySheetManager.PropertyClassess;
using WindLDR.ConfigurationManagement;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    internal class AlternateSwitchPropertySheet :SpecialFunctionBlockPropertySheet
    {
        public AlternateSwitchPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }

        public override void InitPropertySheetGroupDisplayData()
        {
            string category = string.Empty;

            category = XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
            // Keys are input indices 0 to 2. An input past those has no entry, so the TryGetValue
            // in CreateProperties leaves its category null.
            mapCategory.Add(0, category);

            category = XMLResourceManager.Default.GetMLString("SET_INPUT_0");
            mapCategory.Add(1, category);

            category = XMLResourceManager.Default.GetMLString("RESET_INPUT_1");
            mapCategory.Add(2, category);
                                          
        }

        public override void CreateProperties()
        {
            AddInstTypeProperty();

            AddProperty("Operation Mode", "OPERATION_MODE", "Operation Mode", typeof(RepeatResultDropDown),new bool[] { });

            CreateBasicSettingProperties();

            string category = string.Empty;
            string IOstring = string.Empty;

            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_1", "Input Settings");
            // Each input becomes one expanded row: the tag-name text box is the parent and its
            // invert check box the child. Both are named by appending the input index to the Input
            // and InputInverted prefixes.
            for (int id = 0; id < FunctionBlock.Inputs; id++)
            {
                mapCategory.TryGetValue(id, out category);
                FBDExpandedProperty repeatTextProperty = new FBDExpandedProperty(propertyInfo);

                IOstring = Input + id.ToString();
                repeatTextProperty.AddParentProperty(AddTagNameAsParentProperty(IOstring, category, repeatTextProperty, typeof(TextBoxControl), catetgoryDeviceSetting, new bool[] { }));

                IOstring = InputInverted + id.ToString();
                repeatTextProperty.AddChildProperty(AddInputInvertProperty(IOstring, category));

            }

            category = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");
            AddOutPutInvertProperty(OutPutInverted, category, "INVERTED_0", "Inverted", typeof(bool));//CR-53214
        }
        public override void SetPropertyCount()
        {
            totalProperties = 13;
        }
        public override void SetPropertyDefValuesAndControls()
        {
            AlternateSwitch alternateSwitch = (AlternateSwitch)FunctionBlock;
            SetDefualtValuesOfBasicSettingProperties();

            string IOstring = string.Empty;
            string allocationNumber = string.Empty;

            //CR-52872 
            propertyInfo.ListOfRepeatResult.Clear();
            //CR-56294
            propertyInfo.ListOfRepeatResult.Add(OperationModeRESET);
            propertyInfo.ListOfRepeatResult.Add(OperationModeSET);
            // The list is rebuilt with RESET at index 0 and SET at index 1, the same numbers
            // HandlePropertyValueChanged stores in OperationMode. OperationMode must therefore be
            // 0 or 1 to index it; for example, a stored 1 shows OperationModeSET.
            mapPropertyValue["Operation Mode"] = propertyInfo.ListOfRepeatResult[alternateSwitch.OperationMode];

            for (int id = 0; id < FunctionBlock.Inputs; id++)
            {
                IOstring = Input + id.ToString();
                allocationNumber = GetBlockNumberForInput(id);
                string tagName = symbolTable.GetTagName(allocationNumber);
                // An empty tag name from the symbol table falls back to the raw allocation number,
                // so an input without a tag shows its address instead.
                tagName = tagName == string.Empty ? allocationNumber : tagName;
                mapPropertyValue[IOstring] = tagName;

                IOstring = InputInverted + id.ToString();
                mapPropertyValue[IOstring] = FunctionBlock.InputConnectors[id].IsInverted ? true : false;

                // The displayed name is also written into operand slot id of the block, keeping
                // the block's operand in step with the grid.
                functionBlock.SetOperandStructValue(id, tagName);
            }

            // The output shows only its allocation number, with no tag-name lookup.
            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;
        }

        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // Basic settings are validated first, and a failure there returns false before any
            // property-specific handling.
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

        private bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool retVal = true;
            AlternateSwitch alternateSwitch = (AlternateSwitch)FunctionBlock;
            string name = e.Property.Name;
            int id = 0;
            // The numeric suffix after the first underscore selects the connector; for example, a
            // name such as "X_2" gives id 2. A name with no underscore, like "Operation Mode",
            // keeps id 0, and a non-numeric suffix makes Convert.ToInt32 throw.
            string[] instArr = name.Split('_');
            if (instArr.Length > 1 && instArr[1] != string.Empty)
            {
                id = Convert.ToInt32(instArr[1]);
            }

            // The inversion prefixes are tested before Input, so a name starting with both goes to
            // the inversion branch.
            if (name.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(id, (bool)e.Value);
            }
            else if (name.StartsWith(OutPutInverted))
            {

                SetOutPutInvertForBlock(id, (bool)e.Value);
            }
            else if (name.StartsWith(Input))
            {
                if (name.StartsWith(Input))
                {
                    string strIOValue = e.Value.ToString();
                    EnumOperandTypes IOType = GlobalFunctions.GetOperandType(strIOValue);
                    // The Status_Clock check only applies once UpdatedAndValidatedInputOutput
                    // succeeds. Either failure shows error 1 with the value and block name and
                    // makes the method return false.
                    if (UpdatedAndValidatedInputOutput(e) && IOType !=EnumOperandTypes.Status_Clock)
                    {
                        mapPropertyValue[e.Property.Name] = strIOValue;
                        functionBlock.SetOperandStructValue(id, e.Value.ToString());
                        retVal = true;
                    }
                    else
                    {
                        HelperFunctions.ShowError(1, strIOValue, functionBlock.FunctionBlockName);
                        retVal = false;
                    }
                }
            }
            //CR-52872
            else if (name.StartsWith("Operation Mode"))
            {
                int convertedSelection = 0;
               // Only an exact match with OperationModeRESET maps to 0; any other text maps to 1,
               // matching the list order built in SetPropertyDefValuesAndControls.
               if (e.Value.ToString().Equals(OperationModeRESET))
                { 
                    convertedSelection = 0;
                }
                //CR-56294
                else
                 {
                    convertedSelection = 1;
                }
                int conversion = Convert.ToInt32(convertedSelection, CultureInfo.InvariantCulture);
                alternateSwitch.OperationMode = conversion;
            }
            // The raw value is stored under the property name on every path, including after an
            // input was rejected; retVal alone reports the outcome.
            mapPropertyValue[name] = e.Value;
            return retVal;
        }
      }
}
