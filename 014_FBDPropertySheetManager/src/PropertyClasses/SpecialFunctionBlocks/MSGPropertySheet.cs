/*
 * Builds and maintains the property grid for a message function block: input connector rows with
 * inversion, an output inversion row, a Priority drop-down of 0 to 49, an Acknowledgement flag and
 * a Data Settings row. InitPropertySheetGroupDisplayData fills mapCategory with one label per
 * input, and CreateProperties reads those labels by connector number, so they need to be in place
 * before the rows are built. SetPropertyDefValuesAndControls loads mapPropertyValue from the
 * block's connectors, from its second secondary operand (the priority) and from its
 * Acknowledgement flag. UpdateFunctionBlockProperties runs the basic-setting validation and then
 * HandlePropertyValueChanged, which dispatches on the property name and writes each accepted value
 * into mapPropertyValue and into the FBMSG block or its MSGParameters configuration.
 */
using CommonInterfaces;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDPropertySheetManager.Control;
using FBDPropertySheetManager.PropertyClasses;
using FBDPropertySheetManager.PropertyClassess;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using static FBDPropertySheetManager.PropertyClassess.FBDPropertySheetBase;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
    {
        /// <summary>
        /// class MSGPropertySheet gives the properties of function block MSG in the property sheet.
        /// </summary>
        class MSGPropertySheet : SpecialFunctionBlockPropertySheet
        {

            #region globle variable declaration

            /// <summary>
            /// variable to store minimum priority of the messages that should be sent
            /// </summary>
            private const int priorityMin = 0;

            /// <summary>
            /// variable to store maximum priority of the messages that should be sent
            /// </summary>
            private const int priorityMax = 49;

            #endregion globle variable declaration

            /// <summary>
            /// Parameterised constructor to initializes intance of the MSGPropertySheet class
            /// </summary>
            /// <param name="element"></param>
            /// <param name="tagManagerProvider"></param>
            /// <param name="symbolTable"></param>
            public MSGPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
            {
                noOfEditableOperands = 1;
            }

            /// <summary>
            /// overrided method to set the total number of properties for Message instructions
            /// </summary>
            public override void SetPropertyCount()
            {
                totalProperties = 10;
            }

            /// <summary>
            /// Overrided method to create the property objects for function block MSG
            /// </summary>
            public override void CreateProperties()
            {
                //Add Instruction Type Tag Name Property
                AddInstTypeProperty();
                CreateBasicSettingProperties();
                string category = string.Empty;
                string propertyName = string.Empty;
                // Every input row below is grouped under this Input Settings parent category.
                catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");

                //Add input opearnd and inverted property
                for (int inputCounter = 0; inputCounter < FunctionBlock.Inputs; inputCounter++)
                {
                    FBDExpandedProperty fbdExpandablePropertyObj1 = new FBDExpandedProperty(propertyInfo);
                    // The category is keyed by the zero-based connector number; if the key is
                    // missing, TryGetValue leaves category at its default value.
                    mapCategory.TryGetValue(inputCounter, out category);
                    // The connector number is appended to the Input prefix, so the first input's
                    // row is named Input followed by "0".
                    propertyName = Input + inputCounter.ToString();
                    fbdExpandablePropertyObj1.AddParentProperty(AddTagNameAsParentProperty(propertyName, category,
                            fbdExpandablePropertyObj1, typeof(TextBoxControl), catetgoryDeviceSetting));

                    //Add input inverted property
                    propertyName = InputInverted + inputCounter.ToString();
                    // The inversion row is added as a child of the input's tag-name row, so it
                    // expands beneath it.
                    fbdExpandablePropertyObj1.AddChildProperty(AddInputInvertProperty(propertyName, category));
                }

                // This expandable object is kept until the end of the method, where it becomes the
                // parent of the Data Settings row.
                FBDExpandedProperty fbdExpandablePropertyObj = new FBDExpandedProperty(propertyInfo);

                /// Add "Output Settings" title property
                category = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");

                //Inverted property
                AddOutPutInvertProperty(OutPutInverted, category, "INVERTED_0", "Inverted", typeof(bool));

                // categoryBasicSetting is pointed at the Parameters category, so the Priority and
                // Acknowledgement rows that pass it are grouped under Parameters.
                categoryBasicSetting = categoryParameters;
                AddProperty("Priority", "PRIORITY_1", "Priority", typeof(DataTypeDropDownList), new bool[] { false, true });
                List<string> lstPriority = new List<string>();
                // Produces the strings "0" through priorityMax inclusive, 50 entries in all, which
                // become the items of the Priority drop-down.
                for (int index = 0; index <= priorityMax; index++)
                {
                    lstPriority.Add(index.ToString());
                }
                propertyInfo.ListOfDataTypes = lstPriority;

                // The Acknowledgement row is built with the output-invert helper to get a boolean
                // row; its name "Acknowledgement" is the key that HandlePropertyValueChanged
                // matches later.
                AddOutPutInvertProperty("Acknowledgement", categoryBasicSetting, "ACKNOWLEDGMENT_1", "Inverted", typeof(bool));

                // The same localized text serves as both the property name and the display
                // category of the Data Settings row.
                propertyName = XMLResourceManager.Default.GetMLString("FBD_LOGGING_DATASETTINGS_0", "Data Settings");

                GridProperty tagGridProperty = AddTagNameAsParentProperty(propertyName, propertyName,
                                                    fbdExpandablePropertyObj, typeof(FBDTextBoxWithButton), categoryParameters);

                fbdExpandablePropertyObj.AddParentProperty(tagGridProperty);
            }

            /// <summary>
            /// Overrided method to Set properties name, default value and contol type for function block MSG 
            /// property sheet
            /// </summary>
            public override void SetPropertyDefValuesAndControls()
            {

                SetDefualtValuesOfBasicSettingProperties();
                string propertyName;
                string allocationNumber = string.Empty;
                // Collects the parameter-row controls: the priority combo box and the checkbox
                // created for Acknowledgement.
                List<System.Windows.Forms.Control> ctrList = new List<System.Windows.Forms.Control>();
                //Input opearnd,tagname and inverted properties 
                for (int inputCounter = 0; inputCounter < FunctionBlock.Inputs; inputCounter++)
                {
                    propertyName = Input + inputCounter.ToString();
                    allocationNumber = GetBlockNumberForInput(inputCounter);
                    // The input's value is the allocation number of whatever feeds that connector,
                    // as returned by GetBlockNumberForInput.
                    mapPropertyValue[propertyName] = allocationNumber;
                    propertyName = InputInverted + inputCounter.ToString();
                    mapPropertyValue[propertyName] = FunctionBlock.InputConnectors[inputCounter].IsInverted ? true : false;
                }

                //Curretly the functionblock is having only one output
                mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;

                FBMSG currentFB = (FBMSG)functionBlock;
                ComboBox dropDown = new ComboBox();
                // Items are the integers 0 to 49 in order, so Items[value] is the item holding
                // that same priority number.
                for (int index = 0; index <= priorityMax; index++)
                {
                    dropDown.Items.Add(index);
                }
                int value = 0;
                // The priority lives in secondary operand 1; an empty operand list or an empty
                // allocation number leaves it at 0, and Convert.ToInt32 throws on text that is not
                // a number.
                if (functionBlock.ListOfSecondryOperands.Count != 0)
                {
                    if (string.IsNullOrEmpty((functionBlock.ListOfSecondryOperands[1]).AllocationNumber))
                        value = 0;
                    else
                    value = Convert.ToInt32((functionBlock.ListOfSecondryOperands[1]).AllocationNumber);
                }

                if (dropDown.Items.Count >= value)
                {
                    // Example: a stored priority of "12" gives value 12 and item 12, which is
                    // saved as the string "12".
                    mapPropertyValue["Priority"] = dropDown.Items[value].ToString();
                }
                else
                {
                    mapPropertyValue["Priority"] = "0";
                }
                ctrList.Add(dropDown);

                // The checkbox starts from the block's own Acknowledgement value.
                CreateCheckBoxkControlAndSetPropertyValue("Acknowledgement", currentFB.Acknowledgement, ctrList);
            }

            /// <summary>
            /// Overrided method to Update the properties for MSG function block.
            /// </summary>
            /// <param name="e">parameter of type PropertySpecEventArgs</param>
            /// <returns></returns>
            public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
            {
                // This flag is cleared on every MSG update, whatever property changed.
                WindLDR.ConfigurationManagement.ConfigurationManager.UseLDRFile = false;
                // Basic-setting validation runs first; if it fails, the handler is not reached and
                // none of its changes to the block or the map are made.
                if (!UpdateAndValidateOperandStructureForBasicSettings(e))
                {
                    return false;
                }

                if (!(HandlePropertyValueChanged(e)))
                {
                    return false;
                }
                return true;
            }

        /// <summary>
        /// This method will handle the property value change of the MSG FB property grid and will
        /// inform the property grid view with the changes
        /// </summary>
        /// <param name="e"></param>
        private bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
           // Stays true unless input validation or priority validation fails; every other branch
           // accepts the value.
           bool returnValue = true;

           string propertyName = e.Property.Name;
           int index = 0;

           FBMSG currentFB = (FBMSG)FunctionBlock;

           // The text after the first underscore is read as the connector index; a name without an
           // underscore leaves the index at 0.
           string[] splitName = propertyName.Split('_');
           if (splitName.Length > 1 && splitName[1] != string.Empty)
           {
               index = Convert.ToInt32(splitName[1]);
           }

           // The inverted checks come first, so a name that matches both an inverted prefix and
           // the plain Input or "Output" prefix is handled as an inversion change.
           if (propertyName.StartsWith(InputInverted))
           {
               SetInputInvertForBlock(index, (bool)e.Value);
               mapPropertyValue[propertyName] = (bool)e.Value;
           }
           else if (propertyName.StartsWith(OutPutInverted))
           {
               SetOutPutInvertForBlock(index, (bool)e.Value);
               mapPropertyValue[propertyName] = (bool)e.Value;
           }
           else if (propertyName.StartsWith(Input) || propertyName.StartsWith("Output"))
           {

               if (propertyName.StartsWith(Input))
               {
                   string allocationNumber = e.Value.ToString();
                   //Validate the operand.
                   EnumOperandTypes tempOperandType = GlobalFunctions.GetOperandType(allocationNumber);

                   // UpdatedAndValidatedInputOutput is evaluated before the constant check, so it
                   // runs even when the operand is a constant; the value is accepted only if it
                   // passes and is not a constant.
                   if (UpdatedAndValidatedInputOutput(e) &&
                       tempOperandType != EnumOperandTypes.Constant)
                   {
                       mapPropertyValue[e.Property.Name] = allocationNumber;
                       returnValue = true;
                   }



                   else
                   {

                       // Error 1 is reported with the rejected operand and the block's name.
                       HelperFunctions.ShowError(1, allocationNumber, functionBlock.FunctionBlockName);
                       returnValue = false;
                   }
               }
               else
               {
                   // Output values are stored in the map without any operand validation.
                   mapPropertyValue[propertyName] = e.Value;
               }

           }
           else if (propertyName.StartsWith("Acknowledgement"))
           {

               // The acknowledgement is written to the map, to the block and to its MSGParameters
               // configuration, so all three hold the same value.
               mapPropertyValue[propertyName] = Convert.ToBoolean(e.Value);
               currentFB.Acknowledgement = Convert.ToBoolean(e.Value);
               ((MSGParameters)functionBlock.IElementConfiguration).Acknowledgement = Convert.ToBoolean(e.Value);

           }
           else if (propertyName.StartsWith("Priority"))
           {

               int errornum = -1;
               List<int> outputList = null;
               // On success the priority goes into the map and into secondary operand 1, the same
               // slot that SetPropertyDefValuesAndControls reads it from.
               bool validationResult = HelperFunctions.ValidateOperands(instructionName, commandID.ToString(),
                                          functionBlock.DataType, true, e.Value.ToString(), 8, false, errornum, ref outputList);
               if (validationResult)
               {
                   mapPropertyValue[propertyName] = e.Value;
                   currentFB.SetOperandStructValue(1, e.Value.ToString());
                   returnValue = true;
               }
               else
               {
                   returnValue = false;
               }
           }
           // This section runs after whichever branch matched above and only acts when the name
           // equals varDataSettings; an exception here is shown in a message box and does not
           // change the returned result.
           try
           {
               if (e.Property.Name == varDataSettings)
               {
                       IRungElementConfiguration varConfiguration = functionBlock.GetFBElementConfiguration();
                       // With no existing configuration, a new MSGParameters is created and
                       // nothing is copied into the map or the block.
                       if (varConfiguration == null)
                       {
                           varConfiguration = new MSGParameters();
                       }
                       else
                       {
                           // The Acknowledgement of a deep clone of the configuration is copied
                           // back onto the live configuration, the map and the block.
                           varConfiguration = varConfiguration.DeepClone();
                           ((MSGParameters)functionBlock.IElementConfiguration).
                               Acknowledgement = ((MSGParameters)varConfiguration).Acknowledgement;
                           mapPropertyValue["Acknowledgement"] =((MSGParameters)functionBlock.IElementConfiguration).Acknowledgement;
                           currentFB.Acknowledgement = (bool)mapPropertyValue["Acknowledgement"];

                       }

                   // Only the pass with i equal to 1 does any work: it re-reads the priority from
                   // secondary operand 1 into the map and writes the same value back to the block.
                   for (int i = 0; i < 3; i++)
                   {
                       if (i == 1)
                       {
                           mapPropertyValue["Priority"] = functionBlock.ListOfSecondryOperands[1].AllocationNumber;
                           currentFB.SetOperandStructValue(1, functionBlock.ListOfSecondryOperands[1].AllocationNumber);
                       }

                   }
               }
           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
           }

           return returnValue;
       }

        /// <summary>
        /// Method to set the display information of the property sheet grid
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
            {
                // Adds one category per input, every one with the Execution Input label; input 1
                // is stored under key 0, matching the zero-based inputCounter used in
                // CreateProperties.
                for (int index = 1; index <= FunctionBlock.Inputs; index++)
                {
                    mapCategory.Add(index - 1,
                        XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0", "Execution Input"));
                }
            }
        }
    }
