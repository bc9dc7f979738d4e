using System;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;
using System.Drawing;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// CommonClasses.DataClasses.Instructions.LOG10 :
    /// </summary>
    [Serializable()]
    public class LOG10 : Logarithm // As all those will use the exact same implementation of the Logaritm class
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="startPosition"></param>
        public LOG10(Point startPosition)
            : base(startPosition)
        {
            //  <S1>            <D1>
            //LOG10,LOGE
            coilType = (int)CoilTypes.Log10;
            // This runs after coilType is set, so the LOG10 mnemonic is looked up.
            RetrieveMnemonicSymbolNameInfo();
        }
    }

}
