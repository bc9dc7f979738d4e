/*
 * Defines an instruction that keeps the base constructor's operands and all base query behavior,
 * changing only the coil type and then refreshing its mnemonic symbol information.
 */
using System;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class EnableInterrupt : AdvancedInstruction
    {

        #region General Methods
        public EnableInterrupt(Point startPosition)
            : base(startPosition)
        {
            coilType = (int)CoilTypes.EI;
            RetrieveMnemonicSymbolNameInfo();
        }
        #endregion
    }
}
