using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;
using System.Drawing;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// CommonClasses.DataClasses.Instructions.RunAccess :
    /// </summary>
    [Serializable()]
    public class RunAccess : IntelligentModule    // SIR-9362
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RunAccess(Point startPosition) : base(startPosition)
        {
            // SIR-9362
            coilType = (int)CoilTypes.RUNA;

            // This repeats the BIT type the base constructor already set.
            dataType = Globals.Enums.EnumDataTypes.Bit;
            // This must run after coilType is set, because the mnemonic symbol is looked up from
            // the coil type.
            RetrieveMnemonicSymbolNameInfo();
        }

        // SIR-9362 Begins
        /// <summary>
        /// If the RunAccess instruction falls under the intelligent module category, then retrieve the HelpID for it
        /// Otherwise, retrieve the HelpID of the appropriate instruciton set
        /// </summary>
        public override int HelpID
        {
            get
            {
                // The read form has a help topic of its own; the write form uses the inherited
                // help ID.
                if (instructionType == EnumInstructionType.Read)
                {
                    return 1517;
                }
                return helpID;
            }
        }
        // SIR-9362 Ends
    }
}
