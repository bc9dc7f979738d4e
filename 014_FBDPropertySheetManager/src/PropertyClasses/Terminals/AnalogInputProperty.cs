/*
 * Builds and maintains the property sheet for an analog input block: a block number row in the
 * basic settings and, when shown, MaxVal and MinVal integer rows under the parameters category.
 * Block numbers 2 to 5, when the enhanced FT1A touch analog option is on, get no min/max rows and
 * have both values forced to "0". This happens in the constructor and again whenever a
 * block-number edit moves into or out of that range. UpdateFunctionBlockProperties validates basic
 * settings, applies the edit to the AnalogInput model and then validates the MinVal/MaxVal operand
 * text, stopping at the first failure.
 */
using FBCommonInterfaces;
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals.Functions;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;

using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace FBDPropertySheetManager.PropertyClasses.Terminals
{
  /// <summary>
  /// The block's MinValue and MaxValue are held as strings on the AnalogInput model, and
  /// mapPropertyValue mirrors them for display.
  /// </summary>
  public class AnalogInputProperty : PropertyClassess.FBDPropertySheetBase
  {
      /// <summary>
      /// Decided in the constructor; later block-number edits add or remove the min/max rows, and
      /// restoring the rows sets this flag back to true.
      /// </summary>
      bool showMinMaxValues = true;
      public AnalogInputProperty(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
      : base(element, tagManagerProvider, symbolTable)
      {

      // Block numbers 2 to 5 under the enhanced touch analog option start with both limits zeroed
      // and the min/max rows hidden; every other block keeps whatever limits the model already
      // holds.
      if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected &&
          element.BlockNumber >= 2 && element.BlockNumber <= 5)
        {
          ((FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks.AnalogInput)(this.functionBlock)).MaxValue = 0.ToString();
          ((FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks.AnalogInput)(this.functionBlock)).MinValue = 0.ToString();
          showMinMaxValues = false;
      }
        this.noOfEditableOperands = 1;
    }

    public override void InitPropertySheetGroupDisplayData()
    {
    }
    public override void SetPropertyCount()
    {
        totalProperties = 6;
    }

      public override void CreateListOfInstructionDropDownItems()
      {
        // Only for command ID 15 is the block's own display text added to the instruction
        // drop-down, paired with its function block type as an integer.
        if (commandID == 15)
          {
              propertyInfo.Instrutions.Add(FunctionBlock.FunctionBlockDisplayText, (int)(((IFBEntity)FunctionBlock).FunctionBlockType));
          }
      }
    public override void CreateProperties()
    {
       string blockNumber = XMLResourceManager.Default.GetMLString("ANALOG_INPUT_1");
        // The block number row is created at index 0 in the basic settings category.
        CreateCustomProperties(blockNumber, BlockNumber, 0, categoryBasicSetting);
        string categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_2");

        // When the rows are hidden they are not created at all, so later code must check
        // showMinMaxValues before touching the MinVal or MaxVal keys.
        if (showMinMaxValues)
        { string minValuetext = XMLResourceManager.Default.GetMLString("AI_MINIMUM_VALUE_0");
            string maxValueText = XMLResourceManager.Default.GetMLString("AI_MAXIMUM_VALUE_0");


            AddIntegerValueProperty("MaxVal", categoryParameters, maxValueText);
            AddIntegerValueProperty("MinVal", categoryParameters, minValuetext);
        }
    }

    public override void SetPropertyDefValuesAndControls()
    {
      SetDefualtValuesOfBasicSettingProperties();
      FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks.AnalogInput analogInput = (FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks.AnalogInput)functionBlock;
       // Values are copied only when the rows exist, so no map entries are written for hidden
       // rows.
       if (showMinMaxValues)
       { mapPropertyValue["MinVal"] = analogInput.MinValue;
            mapPropertyValue["MaxVal"] = analogInput.MaxValue;
       }
    }

    /// <summary>
    /// HandlePropertyValueChanged writes into the model before UpadateParametersData validates the
    /// MinVal/MaxVal operand text, and a false from either validator rejects the edit.
    /// </summary>
    public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
    {
      if (UpdateAndValidateOperandStructureForBasicSettings(e) == false)
        return false;

       HandlePropertyValueChanged(e);
       
       if (UpadateParametersData(e) == false)
        return false;

      return true;


    }

    public override void HandlePropertyValueChanged(PropertySpecEventArgs e)
    {
      if (e.Property.Name.StartsWith(BlockNumber))
      {
        int currBlokcNo = GlobalFunctions.GetAllocationNumberValue(e.Value.ToString());

        // Compares the new block number with the old one so that rows are removed or re-added only
        // when the value crosses the 2 to 5 boundary, not on moves within it or within the outside
        // range.
        if (currBlokcNo >= 2 && currBlokcNo <= 5)
        {

                int newBlockNo = GlobalFunctions.GetAllocationNumberValue(e.OldValue.ToString());
          // The variable holds the number from e.OldValue; this branch runs only when the old
          // number was outside 2 to 5.
          if (!(newBlockNo == 2 || newBlockNo == 3 || newBlockNo == 4 || newBlockNo == 5))
        {
          CanRefresAllProerties = true;
          FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks.AnalogInput analogInput = (FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks.AnalogInput)functionBlock;

                    // A full refresh is requested even when the option is off, but the limits are
                    // zeroed and the rows removed only when it is on.
                    if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
                    {
            analogInput.MinValue = "0";
            analogInput.MaxValue = "0";
            RemoveIntegerValueProperty("MinVal");
            RemoveIntegerValueProperty("MaxVal");

                    }

          }
        }
        else
        {
                int prevBlockNo = GlobalFunctions.GetAllocationNumberValue(e.OldValue.ToString());

          // Leaving the 2 to 5 range re-adds the rows in Max-then-Min order, as CreateProperties
          // does, and resets both limits to the model's defaults instead of the zeros set on
          // entry.
          if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected &&
              (prevBlockNo >= 2 && prevBlockNo <= 5))
          {
            string categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_2");
            string minValuetext = XMLResourceManager.Default.GetMLString("AI_MINIMUM_VALUE_0");
            string maxValuetext = XMLResourceManager.Default.GetMLString("AI_MAXIMUM_VALUE_0");


            AddIntegerValueProperty("MaxVal", categoryParameters, maxValuetext);
            AddIntegerValueProperty("MinVal", categoryParameters, minValuetext);
            showMinMaxValues = true;
            CanRefresAllProerties = true;
            FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks.AnalogInput analogInput = (FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks.AnalogInput)functionBlock;
            analogInput.MinValue = analogInput.DefaultMinValue;
            analogInput.MaxValue = analogInput.DefaultMaxValue;
          }
        }
      }

            if (showMinMaxValues && e.Property.Name.StartsWith("MinVal"))
            {
            FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks.AnalogInput analogInput = (FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks.AnalogInput)functionBlock;
            short minVal = 0;
            // An empty entry is written to the model as is, with no range check, and the method
            // returns.
            if (!string.IsNullOrEmpty(e.Value.ToString()))
            {
          // Text that does not parse as a 16-bit signed integer is dropped silently, leaving both
          // the model and the map unchanged.
          if (short.TryParse(e.Value.ToString(), out minVal))
          {
                    // With no stored maximum the top of the short range, 32767, is used; for
                    // example, entering MinVal 100 against a stored MaxVal "50" fails
                    // CheckMinMaxValues(50, 100) and the value is not kept.
                    int maxValue = analogInput.MaxValue != string.Empty ? Convert.ToInt16(analogInput.MaxValue) : 32767;
                    if (CheckMinMaxValues(maxValue, Convert.ToInt16(minVal)))
            {
              mapPropertyValue["MinVal"] = minVal;
              analogInput.MinValue = minVal.ToString();
            }
            else
                        return;
                }
          else
                    return;
            }
            else
            {
          analogInput.MinValue = e.Value.ToString();
                return;
        }

      }
            else if (showMinMaxValues && e.Property.Name.StartsWith("MaxVal"))
            {
            short maxVal = 0;
            FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks.AnalogInput analogInput = (FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks.AnalogInput)functionBlock;
            if (!string.IsNullOrEmpty(e.Value.ToString()))
            {
                if (short.TryParse(e.Value.ToString(), out maxVal))
                {
                    short maxValue = Convert.ToInt16(maxVal);
                    // With no stored minimum, -32768 is used, so any parsed maximum above it
                    // passes.
                    int minValue = analogInput.MinValue != string.Empty ? Convert.ToInt16(analogInput.MinValue) : -32768;
                    if (CheckMinMaxValues(maxValue, minValue))
                    {
                        mapPropertyValue["MaxVal"] = maxVal;
                        analogInput.MaxValue = maxVal.ToString();
                    }
                    else
                        return;
                }
                else
                    return;
                }
                else
                {
                // As with MinVal, an empty maximum is stored without validation.
                analogInput.MaxValue = e.Value.ToString();
            }
        }
    }

        private bool CheckMinMaxValues(int max, int min)
        {
            bool isValid = true;
        // Equal values are rejected as well: min 10 and max 10 show the error dialog and return
        // false.
        if (min >= max)
        {
          string message = XMLResourceManager.Default.GetMLString("MSG_INSTRUCTION_BARGRAPH_ERROR_MESSAGE_0", "Maximum value should be greater than minimum value.");
          string title = XMLResourceManager.Default.GetMLString("IDS_Error", 
                                                                             "Error");

          MessageBox.Show(message, 
                                title, 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Error);
          isValid = false;
        }
            return isValid;
    }
    /// <summary>
    /// Returns true for every property except MinVal and MaxVal while the rows are shown, so it
    /// only gates the min/max edits.
    /// </summary>
    private bool UpadateParametersData(PropertySpecEventArgs e)
    {
      bool retVal = true;

            int prevOperandErrorIndex = -1;
            List<int> validErrorIndex = null;
            // e.Value is replaced by the result of ProcessTagName for every property, before any
            // name check, so later handlers see the processed value.
            e.Value = ProcessTagName(e.Value.ToString());
            if (showMinMaxValues)
            { 
      if (e.Property.Name.StartsWith("MinVal") || e.Property.Name.StartsWith("MaxVal"))
      {

        
          // Both limits are validated as operand index 2 against the block's data type, with -1
          // passed as the previous error index.
          if (HelperFunctions.ValidateOperands(instructionName, commandID.ToString(),
              functionBlock.DataType, true, e.Value.ToString(), 
              2, false, prevOperandErrorIndex, ref validErrorIndex) == false)
          {
            retVal = false;
          }
          else
          {
            retVal = true;
          }
      }
            }
      return retVal;
    }
  }
}
