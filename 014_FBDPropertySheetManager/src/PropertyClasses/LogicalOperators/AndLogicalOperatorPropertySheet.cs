using System.Windows.Forms;
using CommonClasses;
using CommonInterfaces;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using FBD.CommonEnumerations;

namespace FBDPropertySheetManager.PropertyClasses.LogicalOperators
{
    /// <summary>
    /// And Logic Operator property sheet class
    /// </summary>
    public class AndLogicalOperatorPropertySheet : LogicalOperatorPropetySheet
    {
        /// <summary>
        /// Constructor And Logical Operator Class
        /// </summary>
        /// <param name="element">The element</param>
        /// <param name="tagManagerProvider">Tag Manager Provider</param>
        /// <param name="symbolTable">The Symbol Table</param>
        public AndLogicalOperatorPropertySheet(FBCommonInterfaces.IFunctionBlock element,
                         ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            // Only one operand on an AND-type gate sheet can be edited.
            noOfEditableOperands = 1;
        }
    }
}
