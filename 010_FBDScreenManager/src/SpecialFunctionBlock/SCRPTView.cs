/*
 * View for a script block: the constructor hands the FBSCRIPT block to FunctionalBlockView and
 * nothing else is overridden.
 */
using System.Drawing.Printing;
using System.Windows.Forms;

using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using FBD.CommonEnumerations;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals;
using static WindLDR.Globals.Objects.GlobalObjects;

namespace FBDScreenManager.SpecialFunctionBlock
{
    public class SCRPTView : FunctionalBlockView
    {
        public SCRPTView(FBSCRIPT Hsc) : base(Hsc)
        {

        }
    }
}
