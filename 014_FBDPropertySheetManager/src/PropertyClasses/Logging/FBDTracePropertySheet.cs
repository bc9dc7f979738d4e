/*
 * Builds and updates the property grid for an FBDTRACE block in the same way as the logging sheet
 * for FBDLOG, with operand 1 as the folder name and operand 2 as the data address. Unlike that
 * sheet, it sets operandStructList to the block's ListOfSecondryOperands directly instead of
 * cloning each entry. UpdateFunctionBlockProperties works out the edited row, then runs the
 * basic-settings check, the folder-name check and HandlePropertyValueChanged, stopping at the
 * first false. A tag or comment edit leaves DeviceAddress_n at the stored operand address rather
 * than the typed value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDPropertySheetManager.PropertyClassess;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;

namespace FBDPropertySheetManager.PropertyClasses.Logging
{
    /// <summary>
    /// Sheet for FBDTRACE blocks; every method that reads operands casts FunctionBlock to FBDTRACE.
    /// </summary>
    public class FBDTracePropertySheet : FBDLoggingPropertySheet
    {
        #region Public Constructors
        public FBDTracePropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Fills starting values from the block, then builds the single row of column-2 address,
        /// tag and comment controls.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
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
            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            // Only output connector 0 is read.
            mapPropertyValue[FBDPropertySheetBase.OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;
            string strbitData = string.Empty;

            FBDTRACE objFunctionBlock = null;
            objFunctionBlock = (FBDTRACE)FunctionBlock;

            // Takes the block's operand list as it is, with no clone, before the loop reads entry
            // 2.
            operandStructList = objFunctionBlock.ListOfSecondryOperands;
            mapPropertyValue[varFolderName] = objFunctionBlock.FolderName;
            // Resets the Data Settings entry to empty on each load.
            MapControlProperties();
            SetDefualtValuesOfBasicSettingProperties();
            // Runs only for i = 2, matching the TagName_ row the base class builds at index 2.
            for (int i = 2; i <= 2; i++)
            {
                List<System.Windows.Forms.Control> lstControls = new List<System.Windows.Forms.Control>();
                pName = "DeviceAddress_" + i.ToString();
                // The DeviceAddress_2 box starts from operand 2's address.
                strbitData = operandStructList[2].AllocationNumber;

                CreateTextBoxControlAndSetPropertyValue(pName, strbitData, lstControls);
                string tagName = symbolTable.GetTagName(mapPropertyValue[pName].ToString());

                pName = "TagName_" + i.ToString();
                // When the symbol table has no tag for the address, the tag box shows the address
                // itself.
                tagName = tagName == string.Empty ? strbitData : tagName;
                CreateTextBoxControlAndSetPropertyValue(pName, tagName, lstControls);

                // The comment is found through the TagName_2 value in mapPropertyValue, so a
                // fallback address is looked up as if it were a tag name.
                string strComment = symbolTable.GetComment(mapPropertyValue[pName].ToString());

                pName = "Comment_" + i.ToString();
                CreateTextBoxControlAndSetPropertyValue(pName, strComment, lstControls);

                // Column key 2 is the one
                // CheckDeviceAddressForConstantTypeForDialogOperationStatus checks.
                mapColControls.Add(i, lstControls);
            }
        }

        /// <summary>
        /// The steps run in a fixed order and each can stop the edit by returning false.
        /// </summary>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            ConfigurationManager.UseLDRFile = false;
            if (e.Property.Name.StartsWith("TagName_") || e.Property.Name.StartsWith("Comment_"))
            {
                string num = string.Empty;
                if (e.Property.Name.StartsWith("TagName_"))
                {
                    // Only one character after "TagName_" is parsed, so "TagName_2" gives 2.
                    num = e.Property.Name.Substring("TagName_".Length, 1);
                }
                else
                {
                    num = e.Property.Name.Substring("Comment_".Length, 1);
                }
                iindex = Convert.ToInt32(num);
                PropertyNumber = iindex;
            }
            else
            {
                // Edits outside the tag and comment rows reset the row markers to 0.
                iindex = 0;
                PropertyNumber = iindex;
            }
            // Sets operandStructList to the block's list directly before the validators read it.
            operandStructList = functionBlock.ListOfSecondryOperands;
            // Data Settings edits do not go through basic-settings validation.
            if (e.Property.Name != varDataSettings)
            {
                if (!UpdateAndValidateOperandStructureForBasicSettings(e))
                    return false;
            }
            // Acts only on the folder-name property and may replace e.Value with its trimmed form.
            if (!UpdateAndValidateFolderName(e.Property.Name, e))
                return false;

            if (!HandlePropertyValueChanged(e))
                return false;

            return true;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Applies one edit to the block and to mapPropertyValue. Only a rejected Input value gives
        /// false; errors in the folder or data-settings steps are shown and still return true.
        /// </summary>
        private bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool retVal = true;
            string name = e.Property.Name;
            int index = 0;

            FBDTRACE objFunctionBlock = null;
            objFunctionBlock = (FBDTRACE)FunctionBlock;

            operandStructList = objFunctionBlock.ListOfSecondryOperands;
            // Basic Settings properties are left to the caller's validation, and true is returned.
            if (e.Property.Category != "Basic Settings")
            {
                // The row index comes from the text after the first underscore; with no underscore
                // it stays 0.
                string[] strSplit = name.Split('_');
                if (strSplit.Length > 1)
                {
                    if (strSplit[1] != string.Empty)
                    {
                        index = Convert.ToInt32(strSplit[1]);
                    }
                }
                // The invert prefixes are checked before the plain Input prefix so invert flags
                // never reach input validation.
                if (name.StartsWith(FBDPropertySheetBase.InputInverted))
                {
                    SetInputInvertForBlock(index, (bool)e.Value);
                    mapPropertyValue[name] = (bool)e.Value;
                }
                else if (name.StartsWith(FBDPropertySheetBase.OutPutInverted))
                {
                    SetOutPutInvertForBlock(index, (bool)e.Value);
                    mapPropertyValue[name] = (bool)e.Value;
                }
                else if (name.StartsWith(FBDPropertySheetBase.Input) || name.StartsWith("Output"))
                {
                    if (name.StartsWith(FBDPropertySheetBase.Input))
                    {
                        string st = e.Value.ToString();
                        EnumOperandTypes opType = GlobalFunctions.GetOperandType(st);
                        // Constants and values that fail validation raise error 1 and are not
                        // stored.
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
                        // Output-row values are stored as given.
                        mapPropertyValue[name] = e.Value;
                    }
                }
                if (e.Property.Name == varFolderName)
                {
                    objFunctionBlock.FolderName = e.Value.ToString();
                    mapPropertyValue[name] = e.Value;
                    // The folder name goes into operand 1 of operandStructList and is also written
                    // to the block through SetOperandStructValue.
                    operandStructList[1].AllocationNumber = objFunctionBlock.FolderName;
                    ((FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock)objFunctionBlock).SetOperandStructValue(1, operandStructList[1].AllocationNumber.ToString());
                }
                try
                {
                    if (e.Property.Name == varDataSettings)
                    {
                        // With i = 0 the folder name is taken from operand 1; with i = 1 operand 2
                        // is copied into TagName_2 and DeviceAddress_2, written to the block and
                        // the row refreshed, then the loop breaks before i = 2.
                        for (int i = 0; i < 3; i++)
                        {
                            if (i == 1)
                            {
                                mapPropertyValue["TagName_" + (i + 1).ToString()] = operandStructList[i + 1].AllocationNumber;
                                mapPropertyValue["DeviceAddress_" +
                                                (i + 1).ToString()] = operandStructList[i + 1].AllocationNumber;
                                ((FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock)objFunctionBlock).SetOperandStructValue(2, operandStructList[2].AllocationNumber.ToString());
                                SetBlokNameAndDeviceAddressAndCommentProperty(2, operandStructList[2].AllocationNumber.ToString());
                                // Operand 2 may now hold a usable address, so the comment box's
                                // read-only state is rechecked.
                                CheckDeviceAddressForConstantTypeForDialogOperationStatus();
                                break;
                            }
                            else
                            {
                                objFunctionBlock.FolderName = operandStructList[i + 1].AllocationNumber;
                                mapPropertyValue[varFolderName] = operandStructList[i + 1].AllocationNumber;
                            }
                        }
                    }
                    else if (e.Property.Name.StartsWith("TagName_") || e.Property.Name.StartsWith("Comment_"))
                    {
                        ((FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock)objFunctionBlock).SetOperandStructValue(2, operandStructList[2].AllocationNumber.ToString());
                        // The edited tag or comment text is stored as typed.
                        mapPropertyValue[e.Property.Name] = e.Value;
                        // DeviceAddress_n keeps the stored operand address.
                        mapPropertyValue["DeviceAddress_" + index.ToString()] = operandStructList[index].AllocationNumber;
                        // Flags the row's tag as changed for the base class.
                        isTagSymbol = true;
                        UpdateTagNameChangeFlag(index, isTagSymbol);
                    }
                }
                catch (Exception exc)
                {
                    // Exceptions are reported in a message box and do not change retVal.
                    MessageBox.Show(exc.Message);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Unlocks each Comment_ control in column 2 when operand 2 of the block has a non-empty,
        /// non-constant address; controls are only ever unlocked here.
        /// </summary>
        public void CheckDeviceAddressForConstantTypeForDialogOperationStatus()
        {
            FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.FBDTRACE temFBDTrace = (FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.FBDTRACE)((FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock)FunctionBlock);
            foreach (KeyValuePair<int, List<System.Windows.Forms.Control>> k in mapColControls)
            {
                foreach (System.Windows.Forms.Control c in k.Value)
                {
                    if (GlobalFunctions.GetOperandType(temFBDTrace.GetOperandStruct(2).AllocationNumber.ToString()) != EnumOperandTypes.Constant &&
                        !string.IsNullOrEmpty(temFBDTrace.GetOperandStruct(2).AllocationNumber.ToString()) &&
                        k.Key == 2 && c.Name.Contains("Comment_"))
                    {
                        SetPropertiesReadOnly(false, c.Name);
                    }
                }
            }
        }
        #endregion
    }
}
