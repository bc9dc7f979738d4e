using FBD.CommonEnumerations;
using FBDPropertySheetManager.GridProperties;
using FBDPropertySheetManager.PropertyClassess;
using WindLDR.Globals.ResourceManagement;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.Globals.Functions;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDPropertySheetManager.PropertyClassess
{
    /// <summary>
    /// This class is responsible to display the properties for Terminal Function Blocks. (i.e. Input, Output, SpecialInternalRelays,
    /// DeviceTypeInternalRelay, ShiftRegisterInputTerminal. This class Overrides the virtual functions defined in the base class to achieve its 
    /// functionality.
    /// </summary>
    public class TerminalFunctionBlockProperty : FBDPropertySheetBase
    {
        public TerminalFunctionBlockProperty(IFunctionBlock element, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            // Only the block number is editable here, so one operand is counted for this sheet.
            this.noOfEditableOperands = 1;
        }

        #region public override functions

        /*****************************************************************************************
        * FUNCTION          : InitPropertySheetGroupDisplayData
        * DESCRIPTION       : Overridden Function. Terminal function blocks have no group
        *                     descriptions to add to the Property Sheet.
        * ARGUMENTS         : None
        * RETURNS           : None
        *******************************************************************************************/
        override public void InitPropertySheetGroupDisplayData()
        {
        }
        public override void SetPropertyCount()
        {
            // Four is the count the base class uses to size the sheet for a terminal block; keep
            // it in step with what CreateProperties adds.
            this.totalProperties = 4;
        }

        /*****************************************************************************************
         * FUNCTION          : CreateListOfInstructionDropDownItems()
         * DESCRIPTION       : Creates the List Items in the Instructions Drop down menu in property Sheet.
         * ARGUMENTS         : None
         * RETURNS           : None
         *******************************************************************************************/
        public override void CreateListOfInstructionDropDownItems()
        {
            // Only plain input and output terminals add an entry to the instruction list; special
            // relay, shift register and device type terminals leave the drop-down empty.
            switch ((FBType)commandID)
            {
                case FBType.INPUT:
                case FBType.OUTPUT:
                    {
                        propertyInfo.Instrutions.Add(FunctionBlock.FunctionBlockDisplayText, (int)FunctionBlock.FunctionBlockType);
                    }
                    break;
            }
        }

        /*****************************************************************************************
        * FUNCTION          : CreateProperties.
        * DESCRIPTION       : This function creates the properties of the terminal function block and sets
        *                     the property names, display and category.
        * ARGUMENTS         : None.
        * RETURNS           : None
        *******************************************************************************************/
        public override void CreateProperties()
        {
            string strVal = string.Empty;
            // An unlisted block type leaves the label empty, and the block number property is
            // still created with no display text.
            switch (functionBlock.FunctionBlockType)
            {
                case FBType.INPUT:
                    strVal = XMLResourceManager.Default.GetMLString("INPUT_0");
                    break;
                case FBType.OUTPUT:
                    strVal = XMLResourceManager.Default.GetMLString("OUTPUT_0");
                    break;
                case FBType.SPIR:
                    strVal = XMLResourceManager.Default.GetMLString("SPECIAL_INTERNAL_RELAY_INPUT_TERMINAL");
                    break;
                case FBType.SFRT:
                    strVal = XMLResourceManager.Default.GetMLString("SHIFT_REGISTER_INPUT_TERMINAL");
                    break;
                case FBType.InternalRelay:
                    {
                        strVal = XMLResourceManager.Default.GetMLString("DEVICE_TYPE_INTERNAL_RELAY");
                    }
                    break;
            }

            // Operand index 0 ties this property to the block's own operand structure, which is
            // the one operand this sheet edits.
            CreateCustomProperties(strVal, BlockNumber, 0, this.categoryBasicSetting);
        }

        /*****************************************************************************************
         * FUNCTION          : SetPropertyDefValuesAndControls.
         * DESCRIPTION       : This function sets the default values of the basic setting properties.
         * ARGUMENTS         : None.
         * RETURNS           : None.
         *******************************************************************************************/

        public override void SetPropertyDefValuesAndControls()
        {
            // Terminal blocks have no parameters beyond the basic settings, so only those defaults
            // are set.
            SetDefualtValuesOfBasicSettingProperties();
        }

        /***********************************************************************************
         * FUNCTION          : UpdateFunctionBlockProperties
         * DESCRIPTION       : Called When any of the property is changed in the property window.          
         * ARGUMENTS         : PropertySpecEventArgs
         * RETURNS           : bool
         ***********************************************************************************/
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // A false result rejects the edit in the grid, so the base validation alone decides
            // whether a terminal change is accepted.
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
                return false;

            return true;
        }



        #endregion

        #region Private Functions
        /// <summary>
        /// Gets the allocation number of the function block.
        /// </summary>
        /// <returns>The allocation number.</returns>
        private string GetAllocationNumber()
        {
            string result = string.Empty;
            // This reads the block's own operand, not a connected source, so it is the address of
            // the terminal itself.
            result = FunctionBlock.OperandStructure.AllocationNumber;

            return result;
        }
        #endregion
    }
}
