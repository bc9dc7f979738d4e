/*
 * Builds the property sheet of an adding counter block on top of CounterPropertySheet. The
 * constructor marks one operand as editable, and SetPropertyCount fixes the sheet at 10
 * properties. InitPropertySheetGroupDisplayData names input categories 0 and 1 as Reset Input and
 * Up Clock Input. CreateBlockSpecificProperties adds a single Preset Value row in the parameters
 * category with the "TagName_" prefix and operand number 1.
 */
using FBCommonInterfaces;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDPropertySheetManager.PropertyClasses.Counters
{
    public class AddingCounterPropertySheet : CounterPropertySheet
    {
        public AddingCounterPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable) : base(element, tagManagerProvider, symbolTable)
        {
            // Total Editable operandcount
            noOfEditableOperands = 1;
        }

        /// <summary>
        /// Sets the propertycount.
        /// </summary>
        public override void SetPropertyCount()
        {
            this.totalProperties = 10;
        }
        /// <summary>
        /// Sets the properties that are to be displayed
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            this.mapCategory.Add(0, XMLResourceManager.Default.GetMLString("RESET_INPUT_1", "Reset Input"));
            this.mapCategory.Add(1, XMLResourceManager.Default.GetMLString("CLOCK_INPUT_1", "Up Clock Input"));
        }

        public override void CreateBlockSpecificProperties()
        {
            string strPropertyName = XMLResourceManager.Default.GetMLString("PRESET_VALUE_0", "Preset Value");
            CreateCustomProperties(strPropertyName, "TagName_", 1, this.categoryParameters);
        }

    }
}
