/*
 * Defines the increment instruction, which takes its behaviour from IncrementDecrement and only
 * sets its coil type before loading the mnemonic symbol information.
 */
using System;
using System.Runtime;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class Increment : IncrementDecrement
    {
        public Increment(Point startPosition)
            : base(startPosition)
        {
            coilType = (int)CoilTypes.Increment;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
