/*
 * Turns an ExpandedProperty into its display string for the property grid by choosing operand
 * arguments from the parent property's name and passing them to the value's virtual
 * GetAllocationNumber. Each test is a substring check on ParentProperty.Name, tried in a fixed
 * order, and the first match returns. Some later tests also look at the text of the type
 * descriptor context. Anything else, including a non-string target type or a value that is not an
 * ExpandedProperty, yields an empty string.
 */
using System;
using System.Linq;
using System.ComponentModel;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.GlobalPropertySheetManager.Control.HelperClassess;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;

namespace GlobalPropertySheetManager.Control.HelperClassess
{
    public class FBDExpandedPropertyConverter : ExpandedPropertyConverter
    {

        string currentPropertyName = string.Empty;

        /// <summary>
        /// To convert the property object into string
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Only string conversion of an ExpandedProperty is handled here; the base converter is
            // not called for other cases.
            if (destinationType == typeof(string) && value is ExpandedProperty)
            {
                ExpandedProperty expandedvalue = value as ExpandedProperty;



                // Block numbers are tested first and ask for operand 0, so a name holding both the
                // block-number marker and another marker is treated as a block number.
                if (expandedvalue.ParentProperty != null && expandedvalue.ParentProperty.Name.Contains(PropertySheetConstants.BlockNumber))
                {
                    return expandedvalue.GetAllocationNumber(0,PropertySheetConstants.BlockNumber);
                }

                if (expandedvalue.ParentProperty != null && expandedvalue.ParentProperty.Name.Contains(PropertySheetConstants.TagName))
                {
                    // The operand index comes from GlobalFunctions.GetOperandNumberPropertyName
                    // applied to the full parent name, and the tag-name marker is passed as the
                    // property name.
                    return expandedvalue.GetAllocationNumber(GlobalFunctions.GetOperandNumberPropertyName(expandedvalue.ParentProperty.Name), PropertySheetConstants.TagName);
                }
                // Takes the text after the first space, comma or underscore as the operand number,
                // so "Input_2" gives 2 and is passed on as 3; a missing, empty or non-numeric part
                // falls through to the tests below.
                if (expandedvalue.ParentProperty != null && expandedvalue.ParentProperty.Name.Contains(PropertySheetConstants.Input))
                {
                    short operandNumber;
                    if (short.TryParse(expandedvalue.ParentProperty.Name.ToString().Split(new Char[] { ' ', ',', '_' }).ElementAtOrDefault(1), out operandNumber))
                    {
                        return expandedvalue.GetAllocationNumber(operandNumber + 1, "Input");
                    }
                }

                if (expandedvalue.ParentProperty != null && expandedvalue.ParentProperty.Name.Contains(PropertySheetConstants.TagName) && context.ToString().Contains("Execution Status"))
                {
                    return expandedvalue.GetAllocationNumber(GlobalFunctions.GetOperandNumberPropertyName(expandedvalue.ParentProperty.Name));
                }

                // Reached only for an input name whose number part is missing, empty or non-numeric.
                if (expandedvalue.ParentProperty != null && expandedvalue.ParentProperty.Name.Contains(PropertySheetConstants.Input) && context.ToString().Contains("Reset") && string.IsNullOrEmpty(expandedvalue.ParentProperty.Name.ToString().Split(new Char[] { ' ', ',', '_' }).ElementAtOrDefault(1)))
                {
                    // A fixed operand of 2 is used, and this test also needs the context's text to
                    // contain "Reset".
                    return expandedvalue.GetAllocationNumber(2, "Input");
                }

                // The marker here is the localized Data Settings text from XMLResourceManager,
                // falling back to "Data Settings"; a match asks for operand 3 with an empty
                // property name.
                if (expandedvalue.ParentProperty != null && expandedvalue.ParentProperty.Name.Contains(XMLResourceManager.Default.GetMLString("FBD_LOGGING_DATASETTINGS_0", "Data Settings")))
                {
                    string[] operandRegisterNames = context.ToString().Split(new Char[] { ' ', ',' });

                    return expandedvalue.GetAllocationNumber(3, string.Empty);
                }

            }
            // Any case that matches none of the tests above ends here and gets an empty display
            // value.
            return string.Empty;
        }
    }
}
