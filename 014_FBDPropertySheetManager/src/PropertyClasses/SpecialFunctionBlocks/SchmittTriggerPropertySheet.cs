/*
 * Reuses ComparisonPropertySheet with only three changes: the fixed property count, the
 * editable-operand count and the captions of four inputs. Property creation, default values and
 * edit handling all come from the base class.
 */
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using System;
using System.Windows.Forms;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using FBDPropertySheetManager.Control;

using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    public class SchmittTriggerPropertySheet : ComparisonPropertySheet
    {
        public SchmittTriggerPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }

        public override void SetPropertyCount()
        {
            totalProperties = 21;
        }

        /// <summary>
        /// Captions are keyed by input index 0 to 3, and each lookup passes an English fallback
        /// text for a missing resource.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string category = string.Empty;

            category = XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0", "Execution Input");
            mapCategory.Add(0, category);

            category = XMLResourceManager.Default.GetMLString("COMPARISON_VALUE", "Comparison Value");
            mapCategory.Add(1, category);

            category = XMLResourceManager.Default.GetMLString("ON_THRESHOLD_0", "ON Threshold");
            mapCategory.Add(2, category);

            category = XMLResourceManager.Default.GetMLString("OFF_THRESHOLD_0", "OFF Threshold");
            mapCategory.Add(3, category);

        }
    }
}
