/*
 * Base property sheet for special function blocks, which subclasses such as the shift register
 * sheet extend or override. It labels each input "Input n" by index in mapCategory, then builds
 * one expandable group per input holding a block-operand property and an invert property. It adds
 * reset and preset value properties only for TimerFBC. For six listed command types, it offers the
 * block's own name and type as the single drop-down instruction.
 */
using FBD.CommonEnumerations;
using FBCommonInterfaces;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;
using FBDPropertySheetManager.PropertyClassess;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    public class SpecialFunctionBlockPropertySheet : FBDPropertySheetBase
    {
        public SpecialFunctionBlockPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }

        /// <summary>
        /// Keys run from INPUT_1 upward while mapCategory indexes start at 0. For example, index 0
        /// gets the key INPUT_1 with fallback "Input 1".
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            for (int i = 1; i <= FunctionBlock.Inputs; i++)
            {
                string key = string.Format("INPUT_{0}", i.ToString());
                string value = string.Format("Input {0}", i.ToString());

                mapCategory.Add(i - 1, XMLResourceManager.Default.GetMLString(key, value));
            }
        }

        public override void CreateListOfInstructionDropDownItems()
        {
            // Each of the six listed command types adds the block's own name and type. Any other
            // commandID adds nothing to the list.
            switch ((FBD.CommonEnumerations.FBType)commandID)
            {
                case FBType.SpecialFunctions:
                    propertyInfo.Instrutions.Add(FunctionBlock.FunctionBlockName, (int)FunctionBlock.FunctionBlockType);
                    break;

                case FBType.FBC_SpecialFunctions:
                    propertyInfo.Instrutions.Add(FunctionBlock.FunctionBlockName, (int)FunctionBlock.FunctionBlockType);
                    break;

                case FBType.WordShift:
                    propertyInfo.Instrutions.Add(FunctionBlock.FunctionBlockName, (int)FunctionBlock.FunctionBlockType);
                    break;

                case FBType.DataConvert:
                    propertyInfo.Instrutions.Add(FunctionBlock.FunctionBlockName, (int)FunctionBlock.FunctionBlockType);
                    break;

                case FBType.TypeConvert:
                    propertyInfo.Instrutions.Add(FunctionBlock.FunctionBlockName, (int)FunctionBlock.FunctionBlockType);
                    break;

                case FBType.DataSplit:
                    propertyInfo.Instrutions.Add(FunctionBlock.FunctionBlockName, (int)FunctionBlock.FunctionBlockType);
                    break;
            }           
        }

        public override void CreateProperties()
        {
            string instBlockCategory = string.Empty;
            string propertyName = string.Empty;

            CreateBasicSettingProperties();

            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_1", "Input Settings");

            for (int inputPropNumber = 0; inputPropNumber < FunctionBlock.Inputs; inputPropNumber++)
            {
                // If an index has no label, instBlockCategory becomes null.
                mapCategory.TryGetValue(inputPropNumber, out instBlockCategory);                

                ExpandedProperty category = new ExpandedProperty(propertyInfo);
                // The input label serves as both the parent property's name and its category.
                AddParentProperty(instBlockCategory, instBlockCategory, category);

                propertyName = Input + inputPropNumber.ToString();                
                // Property names combine the Input or InputInverted prefix with the 0-based index,
                // matching the keys the subclasses read back.
                category.AddChildProperty(AddInputBlockProperty(propertyName, instBlockCategory));
                                
                propertyName = InputInverted + inputPropNumber.ToString();
                category.AddChildProperty(AddInputInvertProperty(propertyName, instBlockCategory));
            }
            

            // Only TimerFBC blocks get the reset and preset value parameters, shown under a
            // localized "Parameters" category.
            if (FunctionBlock.FunctionBlockType == FBType.TimerFBC)
            {
                instBlockCategory = XMLResourceManager.Default.GetMLString("PARAMETERS_2", "Parameters");
                propertyName = XMLResourceManager.Default.GetMLString("RESET_VALUE_0", "Reset Value");
                AddPropertyToCategory(varResetValue, instBlockCategory, propertyName, typeof(WindLDR.GlobalPropertySheetManager.Controls.TextBoxControl));

                propertyName = XMLResourceManager.Default.GetMLString("PRESET_VALUE_0", "Preset Value");
                AddPropertyToCategory(varPresetValue, instBlockCategory, propertyName, typeof(WindLDR.GlobalPropertySheetManager.Controls.TextBoxControl));
            }            
        }       
    }
}
