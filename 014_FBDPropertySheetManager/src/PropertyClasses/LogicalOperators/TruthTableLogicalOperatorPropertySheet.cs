/*
 * Builds and updates the property grid for a truth-table block: one row per input with an invert
 * flag, an output invert flag and sixteen check boxes, one for each combination of the four
 * inputs. Each check box is stored as a 0 or 1 byte in the block's Binaryparameters, read into the
 * grid when the sheet loads and written back when a box is changed. Every edit first passes the
 * basic-settings validation, then HandlePropertyValueChanged routes it by property-name prefix.
 */
using System;
using System.Windows.Forms;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using FBDPropertySheetManager.PropertyClassess;
using WindLDR.Globals.Functions;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.Globals.Enums;

namespace FBDPropertySheetManager.PropertyClasses.LogicalOperators
{
    /// <summary>
    /// Sheet for truth-table blocks; the parameter methods cast the block to TruthTable.
    /// </summary>
    public class TruthTableLogicalOperatorPropertySheet : FBDPropertySheetBase
    {
        public TruthTableLogicalOperatorPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }
        public override void InitPropertySheetGroupDisplayData()
        {
            string pCat;
            string pLanKey;
            for (int i = 1; i <= FunctionBlock.Inputs; ++i)
            {
                // Input categories are numbered from 1 for display but stored under keys 0 and up,
                // matching the input index used in CreateProperties.
                pCat = string.Format("INPUT_{0}", i.ToString());
                pLanKey = string.Format("Input {0}", i.ToString());
                mapCategory.Add(i - 1, XMLResourceManager.Default.GetMLString(pCat, pLanKey));
            }
        }
        public override void CreateListOfInstructionDropDownItems()
        {
            // TRUTHTABLE is the only entry offered in the instruction drop-down.
            SetDropDownFunctionBlockItems(new FBType[] {FBType.TRUTHTABLE});
        }
        public override void CreateProperties()
        {
            AddInstTypeProperty();
            CreateBasicSettingProperties();
            string pCat = string.Empty;
            string pName = string.Empty;
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_1", "Input Settings");
            for (int i = 0; i < FunctionBlock.Inputs; ++i)
            {
                mapCategory.TryGetValue(i, out pCat);
                FBDExpandedProperty property = new FBDExpandedProperty(propertyInfo);
                pName = Input + i.ToString();
                property.AddParentProperty(AddTagNameAsParentProperty(pName, pCat, property, typeof(TextBoxControl), catetgoryDeviceSetting));
                pName = InputInverted + i.ToString();
                property.AddChildProperty(AddInputInvertProperty(pName, pCat));
            }
            pCat = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");
            AddOutPutInvertProperty(OutPutInverted, pCat, "INVERTED_0", "Inverted", typeof(bool));
            categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_TRUTH", "Parameters (IN4, IN3, IN2, IN1)");
            char chZero = '0';
            // Counts down from 15 so the rows appear from all inputs on to all off.
            for (int intParam = 15; intParam >= 0; intParam--)
            {
                // Each index becomes a 4-bit pattern, matching the IN4 IN3 IN2 IN1 order of the
                // category: 5 gives "0101" and the label "0 1 0 1".
                char[] bits = Convert.ToString(intParam, 2).PadLeft(4, chZero).ToCharArray();
                pName = string.Format("{0} {1} {2} {3}", bits[0].ToString(), bits[1].ToString(), bits[2].ToString(), bits[3].ToString()).ToString();
                // The property name is Parameters plus the decimal index, e.g. Parameters + "5",
                // which HandlePropertyValueChanged parses back.
                AddOutPutInvertProperty(Parameters + intParam.ToString(), categoryParameters, pName, pName, typeof(bool));
            }
        }
        public override void SetPropertyCount()
        {
            // 36 properties in total for this layout.
            totalProperties = 36;
        }
        public override void SetPropertyDefValuesAndControls()
        {
            SetDefualtValuesOfBasicSettingProperties();
            string pName;
            string blockNumber = string.Empty;
            for (int i = 0; i < FunctionBlock.Inputs; ++i)
            {
                pName = Input + i.ToString();
                blockNumber = GetBlockNumberForInput(i);
                mapPropertyValue[pName] = blockNumber;
                pName = InputInverted + i.ToString();
                mapPropertyValue[pName] = FunctionBlock.InputConnectors[i].IsInverted ? true : false;
            }
            mapPropertyValue[OutPutInverted] = functionBlock.OutputConnectors[0].IsInverted ? true : false;
            // Reads all 16 entries of Binaryparameters, so the block must hold at least 16; any
            // nonzero byte shows as checked.
            for (int i = 0; i <= 15; i++)
            {
                mapPropertyValue[Parameters + i.ToString()] = Convert.ToBoolean(((FBDDataClasses.FunctionaBlocks.BasicBlocks.TruthTable)functionBlock).Binaryparameters[i]) ? true : false;
            }
        }
        /// <summary>
        /// Basic-settings validation runs for every edit before the value is applied.
        /// </summary>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
                return false;

            if (!HandlePropertyValueChanged(e))
                return false;

            return true;
        }
        private bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool retVal = true;
            string name = e.Property.Name;
            int index = 0;
            // The index is the text after the first underscore; a name without one keeps index 0.
            string[] strSplit = name.Split('_');
            if (strSplit.Length > 1)
            {
                if (strSplit[1] != string.Empty)
                {
                    index = Convert.ToInt32(strSplit[1]);
                }
            }
            // InputInverted is tested before Input, so a name matching both prefixes is handled as
            // an invert flag.
            if (name.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(index, (bool)e.Value);
                mapPropertyValue[name] = (bool)e.Value;
            }
            else if (name.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(index, (bool)e.Value);
                mapPropertyValue[name] = (bool)e.Value;
            }
            else if (name.StartsWith(Input) || name.StartsWith("Output"))
            {
                if (name.StartsWith(Input))
                {
                    string st = e.Value.ToString();
                    EnumOperandTypes opType = GlobalFunctions.GetOperandType(st);
                    // Constants and values that fail validation raise error 1 and are not stored.
                    if (UpdatedAndValidatedInputOutput(e) && opType != EnumOperandTypes.Constant)
                    {
                        mapPropertyValue[e.Property.Name] = st;
                        retVal = true;
                    }
                    else
                    {
                        WindLDR.DialogManager.HelperFunctions.ShowError(1, st, functionBlock.FunctionBlockName);
                        retVal = false;
                    }

                }
                else
                {
                    mapPropertyValue[name] = e.Value;
                }
            }
            else if (name.StartsWith(Parameters))
            {
                mapPropertyValue[name] = Convert.ToBoolean(e.Value);
                FBDDataClasses.FunctionaBlocks.BasicBlocks.TruthTable funcBlock = (FBDDataClasses.FunctionaBlocks.BasicBlocks.TruthTable)FunctionBlock;
                // The table index is the second underscore-separated part of the name, so
                // Parameters must contain an underscore before the number: "…_5" writes entry 5.
                int nIndex = Convert.ToInt32(name.Split(new string[] { "_" }, StringSplitOptions.RemoveEmptyEntries)[1]);
                // A checked box stores 1 and an unchecked box stores 0.
                funcBlock.Binaryparameters[nIndex] = Convert.ToBoolean(e.Value) ? (byte)1 : (byte)0;
            }
            return retVal;
        }
    }
}
