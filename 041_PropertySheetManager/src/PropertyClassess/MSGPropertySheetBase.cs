/*
 * Builds and applies the property sheet for an MSG instruction, which has a priority chosen from 0
 * to 49 and an acknowledgement flag. CreateProperties defines the grid rows.
 * SetPropertyDefValuesAndControls fills them from operand 1's allocation number and from the
 * element's MSGParameters, and UpdateAddRungElement writes the edited values back. The priority is
 * kept in two places: as operand 1's allocation number, and as a constant operand in the symbol
 * reference list passed on through GetSymbolRefConfigurationInstruction. The acknowledgement lives
 * only in the MSGParameters configuration, which is created on the first update when the element
 * has none.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.Interfaces;
using WindLDR.DialogManager;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// MSG instruction property sheet
    /// </summary>
    public class MSGPropertySheetBase : LDRPropertySheetBase, IPropertySheet
    {
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// Inclusive priority range. Both loops below run from priorityMin to priorityMax, giving
        /// 50 entries, "0" to "49". The same bounds decide whether a stored priority is accepted on
        /// load, and priorityMin is also passed to the base constructor.
        /// </summary>
        const int priorityMin = 0;
        const int priorityMax = 49;

        /// <summary>
        /// Initializes MSGPropertySheetBase.
        /// </summary>
        /// <param name="element">Rung element</param>
        /// <param name="tagManagerProvider">tagmanager</param>
        /// <param name="symbolTable">symboltable</param>
        /// <param name="ladder">Ladder Instance</param>
        public MSGPropertySheetBase(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, ILadder ladder)
            : base(element, tagManagerProvider, symbolTable, ladder, priorityMin)
        {
        }

        /// <summary>
        /// creates list of Drop Down Items to select from.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            // Offers a single instruction code in the instruction drop-down, so this sheet cannot
            // switch the element to another instruction.
            SetDropDownInstructionItems(new int[] { 1307 });
        }

        /// <summary>
        /// Creates Grid Properties
        /// </summary>
        public override void CreateProperties()
        {
            SetCategoryDisplayOrder(2, new List<string> { categoryBasicSetting, catetgoryDeviceSetting });
       
            AddInstTypeProperty();

            AddProperty("DataSettings", "DATA_SETTINGS_01", "Data Settings", typeof(Control.LDRTextBoxWithButton),
                    false, false, false, false, false, true);

            // The priority choices are supplied afterwards through propertyInfo.ListOfDataTypes,
            // as the strings "0" to "49".
            AddProperty("Priority", "PRIORITY_1", "Priority", typeof(DataTypeDropDownList), false, false, false, false, false, true);
            var priorityList = new List<string>();
            for (int index = priorityMin; index <= priorityMax; index++)
            {
                priorityList.Add(index.ToString());
            }
            propertyInfo.ListOfDataTypes = priorityList;

            // Acknowledgement is a boolean row added explicitly under the device-setting category.
            propertyInfo.Properties.Add(AddProperty("Acknowledgement", typeof(bool), catetgoryDeviceSetting, "ACKNOWLEDGMENT_1", false, false, false, false, false));
        }

        /// <summary>
        /// Setting Default values and adding controls.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            List<System.Windows.Forms.Control> listval = new List<System.Windows.Forms.Control>();

            // Falls back to a default MSGParameters when the element has no configuration yet, so
            // the acknowledgement box still gets a value; the element itself is not changed here.
            MSGParameters mSGParameters = null;
            if (rungElement.RungElementConfiguration != null)
            {
                mSGParameters = (MSGParameters)rungElement.RungElementConfiguration;
            }
            else
            {
                mSGParameters = new MSGParameters();
            }

            // DataSettings always starts empty; nothing is read from the configuration for it.
            mapPropertyValue.Add("DataSettings", string.Empty);

            // The combo is never shown. It only serves as a 0-49 lookup that bound-checks the
            // stored priority and turns it back into text.
            ComboBox combo = new ComboBox();
            for (int index = priorityMin; index <= priorityMax; index++)
            {
                combo.Items.Add(index);
            }

            // Operand 1's allocation number holds the priority. int.Parse throws if it is not a
            // plain integer, so a non-numeric value fails here instead of falling back to "0".
            int selectedItem = int.Parse(WindLDR.Globals.Functions.GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(1)));

            // Example: a stored "12" selects Items[12] and gives "12"; "-1" or "50" lies outside
            // the 50 items, so the priority resets to "0".
            if (selectedItem >= 0 && combo.Items.Count > selectedItem)
            {
                mapPropertyValue["Priority"] = combo.Items[selectedItem].ToString();
            }
            else
            {
                mapPropertyValue["Priority"] = "0";
            }

            CreateCheckBoxkControlAndSetPropertyValue("Acknowledgement", mSGParameters.Acknowledgement, listval);
        }

        public override void SetPropertyCount()
        {
            // A fixed count that does not depend on how many rows CreateProperties adds.
            totalProperties = 8;
        }

        public override bool UpdateAddRungElement(int propertyNumber)
        {
            try
            {
                // The PLC check comes first, so nothing in the element or the symbol table is
                // touched when the instruction is rejected.
                if (!HelperFunctions.IsInstructionValidForPLC(commandID))
                {
                    string messageText = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string messageHeaderText = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(messageText, messageHeaderText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Convert.ToInt32 throws on non-numeric text; the catch below turns that into a
                // message and a false return.
                int priority = Convert.ToInt32(mapPropertyValue["Priority"].ToString());

                // Registers the priority as a symbol whose name and allocation number are both the
                // priority text, and marks it used when one is returned.
                ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, priority.ToString(), priority.ToString(), string.Empty);
                if (symbol != null)
                {
                    symbol.SetIsUsed(true);
                }

                // Stores the priority on operand 1, the same place SetPropertyDefValuesAndControls
                // reads it from on the next load.
                rungElement.GetOperand(1).AllocationNumber = priority.ToString();

                // Creates the configuration lazily, so the acknowledgement below always has
                // somewhere to go.
                if (rungElement.RungElementConfiguration == null)
                {
                    rungElement.RungElementConfiguration = new MSGParameters();
                }

                ((MSGParameters)rungElement.RungElementConfiguration).Acknowledgement = Convert.ToBoolean(mapPropertyValue["Acknowledgement"]);

                // Rebuilds the reference list from scratch each time: the empty operand entries
                // for this command come first, then the priority as a constant. The whole list is
                // then handed on together with the element's configuration.
                symbolRefSource.Clear();

                HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, commandID);
                OperandStruct priorityIndex = new OperandStruct();
                priorityIndex.EnumOperandFieldType = EnumOperandFieldType.Constant;
                priorityIndex.AllocationNumber = priority.ToString();
                symbolRefSource.Add(priorityIndex);

                GetSymbolRefConfigurationInstruction.Invoke(symbolRefSource, commandID, RungElement.RungElementConfiguration);
            }
            catch(Exception e)
            {
                // Errors are shown to the user and the method returns false, so the
                // caller does not treat the update as accepted.
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
            return true;
        }

        public bool CanAddRepeatCountProperty()
        {
            // Always false, so this sheet offers no repeat count.
            return false;
        }
    }
}
