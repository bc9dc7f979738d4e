/*
 * Builds and updates the property grid for an FBDLOG logging block, holding displayed values in
 * mapPropertyValue and writing edits back to the block. SetPropertyDefValuesAndControls fills the
 * input and output rows, the folder name and a single row of address, tag and comment boxes keyed
 * by column 2. On each edit, UpdateFunctionBlockProperties works out the edited row, takes a fresh
 * cloned copy of the secondary operands and runs the basic-settings check, the folder-name check
 * and HandlePropertyValueChanged in that order, stopping at the first false. Operand 1 carries the
 * folder name and operand 2 the data address.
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
    /// Sheet for FBDLOG blocks; every method that reads operands casts FunctionBlock to FBDLOG, so
    /// it must only be built for that block type.
    /// </summary>
    public class FBDDlogPropertySheet : FBDLoggingPropertySheet
    {
        #region Public Constructors
        public FBDDlogPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Loads the grid's starting values from the block, then builds the column-2 controls,
        /// whose values depend on operandStructList having been refreshed first.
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
            // Only output connector 0 is read, so the sheet handles one output.
            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            mapPropertyValue[FBDPropertySheetBase.OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;
            string strbitData = string.Empty;

            FBDLOG objFunctionBlock = null;
            objFunctionBlock = (FBDLOG)FunctionBlock;

            // Refreshes operandStructList with clones of the block's secondary operands; the loop
            // below reads entry 2, so this must run before it.
            SetSecondryOperandStructList();
            mapPropertyValue[varFolderName] = objFunctionBlock.FolderName;
            // Resets the Data Settings entry to empty each time the sheet is loaded.
            MapControlProperties();
            SetDefualtValuesOfBasicSettingProperties();
            // Runs once, with i = 2, so the control names end in _2 and line up with the TagName_
            // properties the base class builds for index 2.
            for (int i = 2; i <= 2; i++)
            {
                List<System.Windows.Forms.Control> lstControls = new List<System.Windows.Forms.Control>();
                pName = "DeviceAddress_" + i.ToString();
                // Operand 2 holds the data address shown in the DeviceAddress_2 box.
                strbitData = operandStructList[2].AllocationNumber;

                CreateTextBoxControlAndSetPropertyValue(pName, strbitData, lstControls);
                // Looks up the symbol-table tag for that address.
                string tagName = symbolTable.GetTagName(mapPropertyValue[pName].ToString());

                pName = "TagName_" + i.ToString();
                // With no tag for the address, the tag box shows the address itself: address
                // "D0010" with tag "" shows "D0010".
                tagName = tagName == string.Empty ? strbitData : tagName;
                CreateTextBoxControlAndSetPropertyValue(pName, tagName, lstControls);

                // The comment is looked up by whatever mapPropertyValue holds for TagName_2 after
                // that box is created, not by the address.
                string strComment = symbolTable.GetComment(mapPropertyValue[pName].ToString());

                pName = "Comment_" + i.ToString();
                CreateTextBoxControlAndSetPropertyValue(pName, strComment, lstControls);

                // Registers the three controls under key 2, the only key
                // CheckDeviceAddressForConstantTypeForDialogOperationStatus acts on.
                mapColControls.Add(i, lstControls);
            }
        }

        /// <summary>
        /// Returns false as soon as one step rejects the edit, so later steps never see a value
        /// that failed an earlier check.
        /// </summary>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            ConfigurationManager.UseLDRFile = false;
            if (e.Property.Name.StartsWith("TagName_") || e.Property.Name.StartsWith("Comment_"))
            {
                string num = string.Empty;
                if (e.Property.Name.StartsWith("TagName_"))
                {
                    // Only one character after the prefix is read: "TagName_2" gives "2", and so
                    // row numbers are single digits.
                    num = e.Property.Name.Substring("TagName_".Length, 1);
                }
                else
                {
                    num = e.Property.Name.Substring("Comment_".Length, 1);
                }
                iindex = Convert.ToInt32(num);
                PropertyNumber=iindex;
            }
            else
            {
                // Any edit outside the tag and comment rows resets both row markers to 0.
                iindex = 0;
                PropertyNumber = iindex;
            }

            // Takes a new cloned copy of the operands before the validators run, so they start
            // from the block's current state and not from values left by an earlier edit.
            SetSecondryOperandStructList();
            // Data Settings edits skip the basic-settings validation.
            if (e.Property.Name != varDataSettings)
            {
                if (!UpdateAndValidateOperandStructureForBasicSettings(e))
                    return false;
            }
            // Called for every edit; it only acts when the property name equals varFolderName and
            // otherwise returns true.
            if (!UpdateAndValidateFolderName(e.Property.Name, e))
                return false;

            if (!HandlePropertyValueChanged(e))
                return false;

            return true;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Applies one edited value to the block and to mapPropertyValue. It returns false only
        /// when an Input value is rejected; failures in the folder and data-settings steps are
        /// shown in a message box and still return true.
        /// </summary>
        private bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool retVal = true;
            string name = e.Property.Name;
            int index = 0;

            FBDLOG objFunctionBlock = null;
            objFunctionBlock = (FBDLOG)FunctionBlock;

            SetSecondryOperandStructList();
            // Basic Settings edits were handled by the caller's validation, so nothing here runs
            // and true is returned.
            if (e.Property.Category != "Basic Settings")
            {
                // The row index is the text after the first underscore: "TagName_2" gives 2, and a
                // name with no underscore keeps 0.
                string[] strSplit = name.Split('_');
                if (strSplit.Length > 1)
                {
                    if (strSplit[1] != string.Empty)
                    {
                        index = Convert.ToInt32(strSplit[1]);
                    }
                }
                // InputInverted is tested before Input, so a name that starts with both prefixes
                // is treated as an invert flag.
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
                        // A constant such as a literal number, or any value that fails
                        // UpdatedAndValidatedInputOutput, raises error 1 and leaves the stored
                        // input unchanged.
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
                        // Output-row values are stored without validation.
                        mapPropertyValue[name] = e.Value;
                    }
                }
                // operandStructList holds clones, so the folder name must also be written back
                // with SetOperandStructValue for operand 1 of the block to change.
                if (e.Property.Name == varFolderName)
                {
                    objFunctionBlock.FolderName = e.Value.ToString();
                    mapPropertyValue[name] = e.Value;
                    operandStructList[1].AllocationNumber = objFunctionBlock.FolderName;
                    ((FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock)objFunctionBlock).SetOperandStructValue(1, operandStructList[1].AllocationNumber.ToString());
                }
                try
                {
                    if (e.Property.Name == varDataSettings)
                    {
                        // Trace: i = 0 copies operand 1 into the folder name; i = 1 copies operand
                        // 2 into TagName_2 and DeviceAddress_2, writes it to the block, refreshes
                        // the row and breaks, so i = 2 never runs.
                        for (int i = 0; i < 3; i++)
                        {
                            if (i == 1)
                            {
                                mapPropertyValue["TagName_" + (i + 1).ToString()] = operandStructList[i + 1].AllocationNumber;
                                mapPropertyValue["DeviceAddress_" + (i + 1).ToString()] = operandStructList[i + 1].AllocationNumber;
                                ((FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock)objFunctionBlock).SetOperandStructValue(2, operandStructList[2].AllocationNumber.ToString());
                                SetBlokNameAndDeviceAddressAndCommentProperty(2, operandStructList[2].AllocationNumber.ToString());
                                // After operand 2 changes, the comment box may need to become
                                // editable.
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
                        // Operand 2 is written back from the clone as it stands before the edited
                        // tag or comment is stored.
                        mapPropertyValue[e.Property.Name] = e.Value;
                        // A tag edit also overwrites DeviceAddress_n with the value
                        // typed in, under the index parsed from the name.
                        if (e.Property.Name.StartsWith("TagName_"))
                            mapPropertyValue["DeviceAddress_" + index.ToString()] = e.Value;
                        // Marks the row's tag as changed so the base class can act on it.
                        isTagSymbol = true;
                        UpdateTagNameChangeFlag(index, isTagSymbol);
                    }
                }
                catch (Exception exc)
                {
                    // Any exception in this block is shown to the user and retVal is left
                    // unchanged.
                    MessageBox.Show(exc.Message);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Makes the Comment_ controls in column 2 editable when operand 2 of the block holds a
        /// non-empty address that is not a constant; it never sets them back to read-only.
        /// </summary>
        public void CheckDeviceAddressForConstantTypeForDialogOperationStatus()
        {
            FBDLOG temFBDLog = (FBDLOG)((FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock)FunctionBlock);
            foreach (KeyValuePair<int, List<System.Windows.Forms.Control>> k in mapColControls)
            {
                foreach (System.Windows.Forms.Control c in k.Value)
                {
                    if (GlobalFunctions.GetOperandType(temFBDLog.GetOperandStruct(2).AllocationNumber.ToString()) != EnumOperandTypes.Constant &&
                        !string.IsNullOrEmpty(temFBDLog.GetOperandStruct(2).AllocationNumber.ToString()) &&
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
