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
    /// CommonClasses.DataClasses.Instructions.Exponent :
    /// </summary>
    [Serializable()]
    public class Exponent : Logarithm // As all those will use the exact same implementation of the Logaritm class
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="startPosition"></param>
        public Exponent(Point startPosition)
            : base(startPosition)
        {
            //  <S1>            <D1>
            //EXP
            coilType = (int)CoilTypes.EXP;
            // This runs after coilType replaces the value chosen by the base class, so the EXP
            // mnemonic is looked up instead.
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
