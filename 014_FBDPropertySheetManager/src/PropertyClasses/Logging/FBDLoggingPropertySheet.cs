/*
 * Holds what the FBDLOG and FBDTRACE sheets share: the category map, the instruction drop-down,
 * the property layout and the folder-name check. CreateProperties looks up mapCategory keys 1 to
 * 3, which InitPropertySheetGroupDisplayData fills, so the category data must be set up first.
 * operandStructList is shared with the subclasses, which fill it either through
 * SetSecondryOperandStructList or directly from the block. UpdateAndValidateFolderName can rewrite
 * the event value, so the subclasses call it before their own change handling.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDPropertySheetManager.PropertyClassess;


namespace FBDPropertySheetManager.PropertyClasses.Logging
{
    /// <summary>
    /// Base for the logging sheets; the property layout it creates assumes a DLOG or DTrace block.
    /// </summary>
    public class FBDLoggingPropertySheet : FBDPropertySheetBase
    {
        #region Private Member Data
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// The secondary operands of the block, read by index: entry 1 holds the folder name and
        /// entry 2 the data address.
        /// </summary>
        protected List<OperandStruct> operandStructList = new List<OperandStruct>();
        #endregion
        #region Public Constructors
        public FBDLoggingPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Keys 0 and up are the execution inputs; keys 1, 2 and 3 are the Folder Name, Execution
        /// Status and Data Settings categories that CreateProperties reads for i = 1 to 3.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            for (int i = 1; i <= FunctionBlock.Inputs; ++i)
            {
                mapCategory.Add(i - 1, XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0", "Execution Input"));
            }
            mapCategory.Add(1, XMLResourceManager.Default.GetMLString("FBD_LOGGING_FOLDERNAME_0", "Folder Name"));
            mapCategory.Add(2, XMLResourceManager.Default.GetMLString("FBD_LOGGING_EXECUTIONSTATUS_0", "Execution Status"));
            mapCategory.Add(3, XMLResourceManager.Default.GetMLString("FBD_LOGGING_DATASETTINGS_0", "Data Settings"));
        }

        public override void CreateListOfInstructionDropDownItems()
        {
            FBType ftype = (FBType)commandID;
            // The drop-down only ever holds the block's own instruction, so the type cannot be
            // switched from this sheet.
            if (ftype == FBType.DLOG || ftype == FBType.DTrace)
            {
                propertyInfo.Instrutions.Add(FunctionBlock.FunctionBlockName, (int)FunctionBlock.FunctionBlockType);
            }
        }

        public override void SetPropertyCount()
        {
            // Ten properties in total for this layout.
            totalProperties = 10;
        }

        public override void CreateProperties()
        {
            AddInstTypeProperty();
            CreateBasicSettingProperties();
            string pCat = string.Empty;
            string pName = string.Empty;
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
            // One expandable row per input: the input tag as parent and its invert flag as child.
            for (int i = 0; i < FunctionBlock.Inputs; ++i)
            {
                mapCategory.TryGetValue(i, out pCat);
                FBDExpandedProperty property = new FBDExpandedProperty(propertyInfo);
                pName = Input + i.ToString();
                property.AddParentProperty(AddTagNameAsParentProperty(pName, pCat, property, typeof(TextBoxControl), catetgoryDeviceSetting));
                pName = InputInverted + i.ToString();
                property.AddChildProperty(AddInputInvertProperty(pName, pCat));

            }
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("PARAMETERS_2", "Parameters");
            // The parameter rows are only built for DLOG and DTrace blocks.
            if (FunctionBlock.FunctionBlockType == FBType.DLOG || FunctionBlock.FunctionBlockType == FBType.DTrace)
            {
                for (int i = 1; i <= 3; i++)
                {
                    mapCategory.TryGetValue(i, out pCat);
                    FBDExpandedProperty property = new FBDExpandedProperty(propertyInfo);
                    pName = "TagName_" + i.ToString();
                    if (i == 1)
                    {
                        // The localized caption is used as both the property name and the label,
                        // so lookups by this name depend on the current language string.
                        pName = XMLResourceManager.Default.GetMLString("FBD_LOGGING_FOLDERNAME_0", "Folder Name");
                        AddPropertyToCategory(pName, catetgoryDeviceSetting, pName, typeof(TextBoxControl));
                    }
                    else if (i == 2)
                    {
                        // Index 2 builds the TagName_ row that the subclasses fill under column
                        // key 2.
                        CreateCustomProperties(pCat, "TagName_", i, catetgoryDeviceSetting);
                    }
                    else if (i == 3)
                    {
                        pName = XMLResourceManager.Default.GetMLString("FBD_LOGGING_DATASETTINGS_0", "Data Settings");
                        // Data Settings uses a text box with a button rather than a plain text
                        // box.
                        GridProperty prop = AddTagNameAsParentProperty(pName, pCat, property, typeof(FBDPropertySheetManager.Control.FBDTextBoxWithButton), catetgoryDeviceSetting);
                        property.AddParentProperty(prop);
                    }
                }

            }

        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Clears the stored Data Settings value, keyed by the same localized caption used when the
        /// property is created.
        /// </summary>
        public void MapControlProperties()
        {
            mapPropertyValue[XMLResourceManager.Default.GetMLString("FBD_LOGGING_DATASETTINGS_0", "Data Settings")] = string.Empty;
        }
        #endregion
        #region Protected Methods
        /// <summary>
        /// Returns false and shows an error when a folder name is rejected; names other than
        /// varFolderName pass straight through as true.
        /// </summary>
        protected bool UpdateAndValidateFolderName(string foldername, PropertySpecEventArgs e)
        {
            if (foldername == varFolderName)
            {
                string strValue = e.Value.ToString().Trim();
                var xmlResourceManager = XMLResourceManager.Default;

                // An empty or blank name is accepted and clears operand 1 on the block and in
                // operandStructList.
                if (string.IsNullOrEmpty(strValue))
                {
                    functionBlock.GetOperand(1).AllocationNumber = strValue;
                    operandStructList[1].AllocationNumber = strValue;
                    functionBlock.GetOperand(1).EnumOperandFieldType = EnumOperandFieldType.OTHER_FUNCTIONBLOCK_OPERANDS;
                }
                else
                {
                    // A match means the name is bad: any of / \ : * ? " < > | # { } % & ~, two or
                    // more dots in a row, or a leading or trailing dot. For example "a..b" and
                    // ".log" both raise error 22.
                    bool isValid = System.Text.RegularExpressions.Regex.IsMatch(strValue, "[/\\\\:*?\"<>|#{}%&~]|\\.{2,}|\\.$|^\\.");

                    if (isValid)
                    {
                        HelperFunctions.ShowError(22, string.Empty, string.Empty);
                        return false;
                    }
                    // Names longer than 8 bytes after StringToByteArray are rejected.
                    if (GlobalFunctions.StringToByteArray(strValue).Length > 8)
                    {
                        string caption = xmlResourceManager.GetMLString("IDS_ERROR");
                        MessageBox.Show(xmlResourceManager.GetMLString("FOLDER_NAME_RANGE"), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // Every character must be a letter, digit, space or ASCII punctuation in the
                    // ranges !-/, :-@, [-` and {-~; anything else, such as non-ASCII letters, is
                    // rejected.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(strValue, @"^[a-zA-Z0-9 !-/:-@[-`{-~]+$"))
                    {
                        string caption = xmlResourceManager.GetMLString("IDS_ERROR");
                        MessageBox.Show(xmlResourceManager.GetMLString("ALPHA_NUMERIC_ONLY"), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // The trimmed name is put back into the event, so the later handlers store
                    // "Log1" when "  Log1 " was typed.
                    e.Value = strValue;
                }
            }
            return true;
        }
        /// <summary>
        /// Replaces the list with clones of the block's secondary operands, so changes to entries
        /// affect the block only when they are written back through SetOperandStructValue.
        /// </summary>
        protected void SetSecondryOperandStructList()
        {
            operandStructList.Clear();
            foreach (OperandStruct item in functionBlock.ListOfSecondryOperands)
            {
                operandStructList.Add(item.Clone());
            }
        }
        #endregion
    }
}
