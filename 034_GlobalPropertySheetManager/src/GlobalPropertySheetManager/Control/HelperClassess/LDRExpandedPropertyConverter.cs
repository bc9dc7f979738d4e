/*
 * Converts an ExpandedProperty to its grid display string by testing ParentProperty.Name for
 * substrings in order and handing operand arguments to the value's GetAllocationNumber. The first
 * matching test returns, and any other input gives an empty string.
 */
using System;
using System.Linq;
using System.ComponentModel;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.GlobalPropertySheetManager.Control.HelperClassess;
using WindLDR.Globals.Functions;

namespace GlobalPropertySheetManager.Control.HelperClassess
{
    public class LDRExpandedPropertyConverter : ExpandedPropertyConverter
    {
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
            if (destinationType == typeof(string) && value is ExpandedProperty)
            {
                ExpandedProperty expandedvalue = value as ExpandedProperty;
                // Tag names are tested before the later checks and use the one-argument overload,
                // with the operand index parsed from the full name.
                if (expandedvalue.ParentProperty != null && expandedvalue.ParentProperty.Name.Contains(PropertySheetConstants.TagName))
                {
                    return expandedvalue.GetAllocationNumber(GlobalFunctions.GetOperandNumberPropertyName(expandedvalue.ParentProperty.Name));
                }

                if (expandedvalue.ParentProperty != null && expandedvalue.ParentProperty.Name.Contains("Digits"))
                {
                    return expandedvalue.GetAllocationNumber(0, "Digits");
                }

                // Point entries pass the whole parent name as the property name, so a parent named
                // "Point_1" is passed unchanged along with its parsed operand index.
                if (expandedvalue.ParentProperty != null && expandedvalue.ParentProperty.Name.Contains("Point_"))
                {
                    return expandedvalue.GetAllocationNumber(GlobalFunctions.GetOperandNumberPropertyName(expandedvalue.ParentProperty.Name), expandedvalue.ParentProperty.Name);
                }

            }
            return string.Empty;
        }
    }

}
