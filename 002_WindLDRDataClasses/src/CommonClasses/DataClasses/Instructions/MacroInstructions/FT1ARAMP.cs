/*
 * Describes a ramp macro instruction. The constructor sets the Ramp coil type. AppendMnemonics
 * emits the symbol with operand 0, operands 1 to 3, then seven function settings rendered as text
 * or raw values. The remaining overrides give prompts, operand spans and cross-reference data. The
 * emitted settings depend on each other: the control-direction text is chosen by comparing against
 * the reversible-control text built just before it. Both strings must be changed together.
 */
using System;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.DataClasses;
using WindLDR.CommonInterfaces.LadderCompiler;
using System.Drawing;
using WindLDR;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;

namespace CommonClasses.DataClasses.Instructions.MacroInstructions
{
    [Serializable]
    public class FT1ARAMP : FT1AMacro
    {        
        public const int PULS_PRESET = 0x3;
        public const int PWM_PRESET = 0x3;
        public const int ZRN_PRESET = 0x4;
        public const int RAMP_PRESET = 0x6;
        public FT1ARAMP(Point startPosition)
            : base(startPosition)
        {
            // coilType is set before RetrieveMnemonicSymbolNameInfo so that call sees the Ramp
            // coil type if it depends on it.
            coilType = (int)CoilTypes.Ramp;
            RetrieveMnemonicSymbolNameInfo();
        }

        #region IMacro Members

        /// <summary>
        /// Emission order is symbol plus operand 0, operands 1 to 3, then settings 0, 4, 1, 2, 3, 5
        /// and 6. Setting 4 is sized to zero machine-code bytes and setting 6 to four; the others
        /// keep the default.
        /// </summary>
        public override void AppendMnemonics(IMnemonicList mnemonicList, string LodInstruction, ISymbolTable symbolTable, Point point)
        {
            // Opening group
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), this.GetOperand(0).AllocationNumber));

            // Inner Mnemenmonics

            // Compare (C1)
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber));

            // Compare (C2)
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, this.GetOperand(2).AllocationNumber));

            // OUT (P)
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, this.GetOperand(3).AllocationNumber));            

            // Operation Mode setting:
            string operationMode = string.Empty;

            // Setting 0 has two outcomes: "0" gives mode 0, and any other value, such as 2, also
            // gives mode 1.
            if (this.GetFunctionSetting(0).ToString().Equals("0"))
            {
                operationMode = "Operation Mode 0";
            }
            else
            {
                operationMode = "Operation Mode 1";
            }            
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, operationMode));

            // Reversible Control Setting:
            string reversibleControl = string.Empty;
            // Setting 4 has three outcomes: "0" gives Disable, "1" gives Single, and any other
            // value, such as 2 or 5, gives Dual.
            if (this.GetFunctionSetting(4).ToString().Equals("0"))
            {
                reversibleControl = "Reversible Control Disable";
            }
            else if (this.GetFunctionSetting(4).ToString().Equals("1"))
            {
                reversibleControl = "Reversible Control Single";
            }
            else
            {
                reversibleControl = "Reversible Control Dual";
            }            
            Mnemonic reversibleControlMenonic = new Mnemonic(GetStartPosition(0), string.Empty, reversibleControl);
            reversibleControlMenonic.MachineCodeBytes = 0x00;
            mnemonicList.AddMnemonic(reversibleControlMenonic);

            // Initial Speed 
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetFunctionSetting(1).ToString()));

            // Final Speed 
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetFunctionSetting(2).ToString()));
                        
            // Ramp UP/Ramp DOWN Time 
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetFunctionSetting(3).ToString()));             

            // Control Direction setting            
            string ctrlDirection = string.Empty;
            // The choice rests on the exact text "Reversible Control Disable" set above, not on
            // setting 4 itself. Renaming that text without updating this check would make a
            // disabled ramp print a direction.
            if (reversibleControl == "Reversible Control Disable")
            {
                ctrlDirection = "-";
            }
            else
            {
                // With reversible control enabled, setting 5 equal to "0" gives Forward and any
                // other value gives Reverse. When it is disabled, setting 5 is ignored and "-" is
                // emitted.
                if (this.GetFunctionSetting(5).ToString().Equals("0"))
                {
                    ctrlDirection = "Control Direction Forward";
                }
                else
                {
                    ctrlDirection = "Control Direction Reverse";
                }            
            }
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, ctrlDirection));

            // OUT (DIR)
            // We need to adjust the bytecode for this as RAMP can have 2 versions - with and without DIR
            Mnemonic outMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, this.GetFunctionSetting(6).ToString());
            outMnemonic.MachineCodeBytes = 0x04;
            mnemonicList.AddMnemonic(outMnemonic);                        
        }

        /// <summary>
        /// Only slots 1 to 3 have prompts (S1, S2, D1); all others return an empty string.
        /// </summary>
        public override string GetOperandPrompt(int a_ithOperand)
        {
            switch (a_ithOperand)
            {
                case 1:
                    return ("S1");
                case 2:
                    return ("S2");
                case 3:
                    return ("D1");
                default:
                    return string.Empty;
            }
        } //end GetOperandPrompt

        /// <summary>
        /// RAMP spans more operands than PULS or PWM: 9 for S1, 1 for S2, 4 for D1, and 0 for slot
        /// 0 or unknown indexes.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable symbolTable)
        {
            switch (ithOperand)
            {
                case 0:
                    return 0;
                case 1: // S1
                    return 9;
                case 2: // S2
                    return 1;
                case 3: // D1
                    return 4;
                default:
                    return 0;
            }
        } //end GetNumberOfOcupiedOperands

        /// <summary>
        /// The shared crossReferenceInfo is cleared before the base call, so the returned object
        /// holds only this call's entries.
        /// </summary>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();

            base.ProcessRungElement(symbolTable);

            return crossReferenceInfo;
        } //end ProcessRungElement

        #endregion

    } //end class FT1ARAMP
}
