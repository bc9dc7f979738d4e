using System;
using System.Drawing;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// UMACRO: the call of a user-defined macro. Slot 0 holds the instruction itself and slot 1
    /// the macro number; the macro's arguments follow from slot 2, as many as the macro has.
    /// </summary>
    [Serializable]
    public class Umacro : AdvancedInstruction
    {
        public Umacro(Point startPosition) : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = CoilTypes.MACRO;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
