/*
 * Builds and maintains the property sheet for logic-gate function blocks (AND, NAND, OR, NOR, XOR,
 * XNOR, NOT, SOTU, SOTD). InitPropertySheetGroupDisplayData fills mapCategory with one localized
 * caption per input under a zero-based key. CreateProperties reads those captions to group each
 * Input_n tag property with its InputInverted_n child, while NOT and SOTU/SOTD get a single fixed
 * input instead. SetPropertyDefValuesAndControls loads the current connections and inversion flags
 * into mapPropertyValue. UpdateFunctionBlockProperties applies an edit by running the shared
 * basic-settings validation first, then HandlePropertyValueChanged.
 */
using GlobalPropertySheetManager;
using System;
using System.Windows.Forms;
using FBCommonInterfaces;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Structures;
using FBDPropertySheetManager.Control;
using FBDPropertySheetManager.PropertyClassess;
using WindLDR.DialogManager;
using FBD.CommonEnumerations;

namespace FBDPropertySheetManager.PropertyClasses.LogicalOperators
{
    /// <summary>
    /// Logic Operator Property Sheet class
    /// </summary>
    public class LogicalOperatorPropetySheet : FBDPropertySheetBase
    {
        /// <summary>
        /// Constructor Logical Operator Class
        /// </summary>
        /// <param name="element">the element</param>
        /// <param name="tagManagerProvider">the tag manager provider</param>
        /// <param name="symbolTable">the symbol table</param>
        public LogicalOperatorPropetySheet(FBCommonInterfaces.IFunctionBlock element,
            ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            // Runs after the base constructor has finished, so this value replaces whatever the
            // base assigned.
            noOfEditableOperands = 1;
        }

        /// <summary>
        /// Inits the property sheet group display data.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string strInputKey, strValue;
            // Inputs are numbered from 1 for the resource key and caption but stored under key
            // iCount - 1, so a two-input block yields keys 0 and 1 with captions from INPUT_1 and
            // INPUT_2 (fallback "Input 1" and "Input 2"); CreateProperties looks them up with its
            // zero-based loop index.
            for (int iCount = 1; iCount <= FunctionBlock.Inputs; iCount++)
            {
                strInputKey = String.Format("INPUT_{0}", iCount.ToString());
                strValue = String.Format("Input {0}", iCount.ToString());
                mapCategory.Add(iCount - 1, XMLResourceManager.Default.GetMLString(strInputKey, strValue));
            }
        }

        /// <summary>
        /// Creates the list of instruction drop down items.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            // commandID holds the block type; types that can be swapped for one another share one
            // drop-down list, and CombineValueForInstrutions maps each shown name to its FBType
            // value. A type not listed in the switch adds nothing.
            FBType blockType = (FBType)commandID;
            switch (blockType)
            {
                case FBType.AND:
                case FBType.NAND:
                case FBType.OR:
                case FBType.NOR:
                    SetDropDownFunctionBlockItems(new FBD.CommonEnumerations.FBType[]{FBD.CommonEnumerations.FBType.AND , FBD.CommonEnumerations.FBType.NAND,
                                                                     FBD.CommonEnumerations.FBType.OR , FBD.CommonEnumerations.FBType.NOR});

                    propertyInfo.CombineValueForInstrutions.Add("AND", (int)FBType.AND);
                    propertyInfo.CombineValueForInstrutions.Add("NAND", (int)FBType.NAND);
                    propertyInfo.CombineValueForInstrutions.Add("OR", (int)FBType.OR);
                    propertyInfo.CombineValueForInstrutions.Add("NOR", (int)FBType.NOR);
                    break;

                case FBType.XOR:
                case FBType.XNOR:
                    SetDropDownFunctionBlockItems(new FBD.CommonEnumerations.FBType[]{FBD.CommonEnumerations.FBType.XOR ,FBD.CommonEnumerations.FBType.XNOR});
                    propertyInfo.CombineValueForInstrutions.Add("XOR", (int)FBType.XOR);
                    propertyInfo.CombineValueForInstrutions.Add("XNOR", (int)FBType.XNOR);
                    break;

                // NOT has no alternative, so only the drop-down item is set and no name-to-type
                // entry is added.
                case FBType.NOT:
                    SetDropDownFunctionBlockItems(new FBD.CommonEnumerations.FBType[]{FBD.CommonEnumerations.FBType.NOT});
                    break;

                case FBType.SOTU:
                case FBType.SOTD:
                    SetDropDownFunctionBlockItems(new FBD.CommonEnumerations.FBType[]{FBD.CommonEnumerations.FBType.SOTU , FBD.CommonEnumerations.FBType.SOTD});
                    propertyInfo.CombineValueForInstrutions.Add("SOTU", (int)FBType.SOTU);
                    propertyInfo.CombineValueForInstrutions.Add("SOTD", (int)FBType.SOTD);
                    break;
            }
        }

        /// <summary>
        /// Creates the properties.
        /// </summary>
        public override void CreateProperties()
        {
            AddInstTypeProperty();
            CreateBasicSettingProperties();
            string strNextCategory = string.Empty;
            string strNextParentProperty = string.Empty;

            // catetgoryDeviceSetting must be set before any of the input branches below run,
            // because each passes it as the category of its tag property.
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_1", "Input Settings");
            // NOT gets a single input without an inversion option, SOTU and SOTD get a single
            // input with one, and every other type gets a tag property plus an inversion child for
            // each input.
            if (((IFBEntity)FunctionBlock).FunctionBlockType == FBType.NOT)
            {
                CreateInputSettingsForNOT();
            }
            else if (((IFBEntity)FunctionBlock).FunctionBlockType == FBType.SOTU || ((IFBEntity)FunctionBlock).FunctionBlockType == FBType.SOTD)
            {
                CreateInputSettingsForSOTD();
            }
            else
            {
                //Adding Input's Input Inverted operand controls
                for (int iCount = 0; iCount < FunctionBlock.Inputs; iCount++)
                {
                    // The caption comes from the zero-based key stored by
                    // InitPropertySheetGroupDisplayData, so that method must have run before this
                    // one.
                    mapCategory.TryGetValue(iCount, out strNextCategory);
                    FBDExpandedProperty parentProperties =
                        new FBDExpandedProperty(propertyInfo);

                    strNextParentProperty = PropertySheetConstants.Input + iCount.ToString();
                    parentProperties.AddParentProperty(AddTagNameAsParentProperty(strNextParentProperty,
                        strNextCategory, parentProperties, typeof(TextBoxControl),
                        catetgoryDeviceSetting, new bool[] {}));

                    strNextParentProperty = PropertySheetConstants.InputInverted + iCount.ToString();
                    // The inversion property is attached as a child of the input's tag property,
                    // so both sit under the same per-input caption.
                    parentProperties.AddChildProperty(AddInputInvertProperty(strNextParentProperty,
                                                       strNextCategory));
                }
            }
        }

        /// <summary>
        /// Creates the input settings for not
        /// </summary>
        private void CreateInputSettingsForNOT()
        {
            string strNextParentProperty = string.Empty;
            // Uses the fixed INPUT_0 caption and the literal name Input_0 instead of mapCategory,
            // because this path builds exactly one input; no InputInverted_0 property is created.
            string strNextCategory = XMLResourceManager.Default.GetMLString(@"INPUT_0");

            FBDExpandedProperty parentProperties =
                new FBDExpandedProperty(propertyInfo);

            strNextParentProperty = "Input_0";
            parentProperties.AddParentProperty(AddTagNameAsParentProperty(strNextParentProperty,
                strNextCategory, parentProperties, typeof(TextBoxControl),
                catetgoryDeviceSetting, new bool[] { }));
        }

        /// <summary>
        /// Creates the input settings for sotd
        /// </summary>
        private void CreateInputSettingsForSOTD()
        {
            string strNextParentProperty = string.Empty;
            // Same single input as the NOT path, plus an InputInverted_0 child so that input can
            // be inverted.
            string strNextCategory = XMLResourceManager.Default.GetMLString(@"INPUT_0");

            FBDExpandedProperty parentProperties =
                new FBDExpandedProperty(propertyInfo);

            strNextParentProperty = "Input_0";
            parentProperties.AddParentProperty(AddTagNameAsParentProperty(strNextParentProperty,
                strNextCategory, parentProperties, typeof(TextBoxControl),
                catetgoryDeviceSetting, new bool[] { }));

            strNextParentProperty = "InputInverted_0";
            parentProperties.AddChildProperty(AddInputInvertProperty(strNextParentProperty,
                                                strNextCategory));
        }

        /// <summary>
        /// Sets the property count.
        /// </summary>
        public override void SetPropertyCount()
        {
            // The count is fixed at 10 whatever the number of inputs.
            totalProperties = 10;
        }

        /// <summary>
        /// Sets the property def values and controls.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            // Basic settings get their defaults first; then each input's connection and inversion
            // flag are copied from the block into mapPropertyValue under the same names
            // CreateProperties used.
            SetDefualtValuesOfBasicSettingProperties();

            string strKey;
            string allocationNum = string.Empty;

            for (int iCount = 0; iCount < FunctionBlock.Inputs; iCount++)
            {
                //Input_
                strKey = PropertySheetConstants.Input + iCount.ToString();
                allocationNum = GetBlockNumberForInput(iCount);
                mapPropertyValue[strKey] = allocationNum;

                //InputInverted_
                strKey = PropertySheetConstants.InputInverted + iCount.ToString();
                // InputConnectors is indexed with the same counter, so it must hold at least
                // Inputs entries; the flag is written for every input even when no inversion
                // property was created, as on the NOT path.
                mapPropertyValue[strKey] = FunctionBlock.InputConnectors[iCount].IsInverted ? true : false;
            }

            // Only output 0 is loaded, under the single OutPut key.
            mapPropertyValue[PropertySheetConstants.OutPut] = GetBlockNumberForOutPut(0);
        }

        /// <summary>
        /// Updates the function block properties.
        /// </summary>
        /// <param name="e">The <see cref="WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs"/> instance containing the event data.</param>
        /// <returns>true or false</returns>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // Basic-setting validation runs first; on failure the edit is rejected before any
            // input or inversion handling.
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }

            // A false result here means the edited input operand was refused and its error already
            // shown.
            if (!HandlePropertyValueChanged(e))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles the property value changed.
        /// </summary>
        /// <param name="e">The <see cref="WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs"/> instance containing the event data.</param>
        /// <returns>true or false</returns>
        private bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            // Starts true, so an edit to any property that is not an input operand reports
            // success.
            bool isPageRefreshReqd = true;
            string strPropName = e.Property.Name;
            int index = 0;
            // The number after the first underscore is the index: "InputInverted_2" splits to
            // ["InputInverted", "2"], giving 2, while a name with no underscore or nothing after
            // it leaves 0; a non-numeric second part makes Convert.ToInt32 throw FormatException.
            string[] propNameSplit = strPropName.Split(new Char[] { '_' });
            if ((propNameSplit.Length > 1) && (propNameSplit[1] != string.Empty))
            {
                index = Convert.ToInt32(propNameSplit[1]);
            }
            if (strPropName.StartsWith(PropertySheetConstants.InputInverted))
            {
                SetInputInvertForBlock(index, Convert.ToBoolean(e.Value));
                // Unlike Convert.ToBoolean above, this cast needs e.Value to hold a bool,
                // otherwise InvalidCastException is thrown.
                mapPropertyValue[strPropName] = (bool)e.Value;
            }//end of if (strPropName.StartsWith(PropertySheetConstants.InputInverted).
            else if (strPropName.StartsWith(PropertySheetConstants.OutPutInverted))
            {
                SetOutPutInvertForBlock(index, Convert.ToBoolean(e.Value));
                mapPropertyValue[strPropName] = (bool)e.Value;
            }
            // Only Input_ names are operands: InputInverted_ names do not start with Input_.
            if (strPropName.StartsWith(PropertySheetConstants.Input))
            {
                string opStructInput = e.Value.ToString();
                EnumOperandTypes operandType = GlobalFunctions.GetOperandType(opStructInput);
                // With &&, UpdatedAndValidatedInputOutput runs first and the image test applies
                // only to an operand it accepted, so an image operand is refused even when that
                // call succeeds.
                if (UpdatedAndValidatedInputOutput(e) && operandType != EnumOperandTypes.Image)
                {
                    mapPropertyValue[e.Property.Name] = opStructInput;
                    isPageRefreshReqd = true;
                }
                else
                {
                    // The error names the refused text and the block; returning false makes
                    // UpdateFunctionBlockProperties reject the edit.
                    HelperFunctions.ShowError((int)FBDError.FBD_VALIDATION_INVALID_OPERAND,
                        opStructInput, functionBlock.FunctionBlockName);
                    isPageRefreshReqd = false;
                }
            }
            return isPageRefreshReqd;
        }
    }
}
