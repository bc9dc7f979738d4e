/*
 * Builds the property sheet of an up/down counter block on top of CounterPropertySheet. One
 * operand is editable, and the sheet is sized at 20 properties. Input categories 0 to 2 are named
 * Preset Input, Clock Input and Up/Down Selection Input. Three parameter rows are added through
 * the shared CreateCustomProperties helper.
 */
using FBCommonInterfaces;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDPropertySheetManager.PropertyClasses.Counters
{
    public class UpDownCounterPropertySheet : CounterPropertySheet
    {
        public UpDownCounterPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable) : base(element, tagManagerProvider, symbolTable)
        {
            // Total Editable operandcount
            noOfEditableOperands = 1;
        }

        /// <summary>
        /// Sets the propertycount.
        /// </summary>
        public override void SetPropertyCount()
        {
            this.totalProperties = 20;
        }
        /// <summary>
        /// Sets the properties that are to be displayed
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            this.mapCategory.Add(0, XMLResourceManager.Default.GetMLString("PRESET_INPUT_CUD", "Preset Input"));
            this.mapCategory.Add(1, XMLResourceManager.Default.GetMLString("CLOCK_INPUT_0", "Clock Input"));
            this.mapCategory.Add(2, XMLResourceManager.Default.GetMLString("UP_DOWN_SELECTION_INPUT_0", "Up/Down Selection Input"));
        }
        public override void CreateBlockSpecificProperties()
        {
            string strPropertyName = XMLResourceManager.Default.GetMLString("INITIAL_VALUE_0", "Initial Value");
            // Initial Value, ON Threshold and OFF Threshold receive operand numbers 1, 2 and 3 in
            // that order. All three use the "TagName_" prefix and go in the parameters category.
            CreateCustomProperties(strPropertyName, "TagName_", 1, this.categoryParameters);
            strPropertyName = XMLResourceManager.Default.GetMLString("ON_THRESHOLD_0", "ON Threshold");
            CreateCustomProperties(strPropertyName, "TagName_", 2, this.categoryParameters);
            strPropertyName = XMLResourceManager.Default.GetMLString("OFF_THRESHOLD_0", "OFF Threshold");
            CreateCustomProperties(strPropertyName, "TagName_", 3, this.categoryParameters);
        }

    }
}
