/*
 * Wraps an FBSOTU block in a view that overrides no drawing, so every rendering step comes from
 * FunctionalBlockView.
 */
using FBCommonInterfaces;
using FBDDataClasses.Counters;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;
using FBDScreenManager.BasicFunctions;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.ResourceManagement;

namespace FBDScreenManager.BasicFunctions
{
    public class SOTUView : FunctionalBlockView
    {
        public SOTUView(FBSOTU sotu) : base(sotu)
        {
        }
    }
}
