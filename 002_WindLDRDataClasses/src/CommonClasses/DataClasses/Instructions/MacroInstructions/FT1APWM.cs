/*
 * Describes a pulse-width-modulation macro instruction with the same shape as the other FT1A
 * macros. The constructor sets the PWM coil type. AppendMnemonics emits the symbol with operand 0,
 * operands 1 to 3, then four function settings. The other overrides report prompts, operand spans
 * and cross-reference data. The settings are not emitted in index order: setting 2 (pulse
 * counting) comes first, then settings 0, 1 and 3. Anyone reordering the settings must keep this
 * emitted sequence.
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
    public class FT1APWM : FT1AMacro
    {        
        public const int PULS_PRESET = 0x3;
        public const int PWM_PRESET = 0x3;
        public const int ZRN_PRESET = 0x4;
        public const int RAMP_PRESET = 0x6;
        
        public FT1APWM(Point startPosition)
            : base(startPosition)
        {
            // coilType is set before RetrieveMnemonicSymbolNameInfo so that call sees the PWM coil
            // type if it depends on it.
            coilType = (int)CoilTypes.PulseWidthModulation;
            RetrieveMnemonicSymbolNameInfo();
        }

        #region IMacro Members

        /// <summary>
        /// All seven mnemonics share GetStartPosition(0). Only the last one, the period, is given
        /// an explicit size of four machine-code bytes; the pulse-counting entry keeps the Mnemonic
        /// default, unlike the zero size used in FT1APULS.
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

            // OUT (PWM)
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, this.GetOperand(3).AllocationNumber));             

            // Pulse Counting
            string pulseCounting = GetFunctionSetting(2).ToString();            
            string pulseCountingString = string.Empty;
            // The comparison is on the string form, so only a value printing as "0" gives "No";
            // every other value gives "Yes".
            if (pulseCounting.Equals("0"))
            {
                pulseCountingString = "Pulse Counting No";
            }
            else            
            {
                pulseCountingString = "Pulse Counting Yes";
            }                        
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, pulseCountingString));

            // Duty Ratio top
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetFunctionSetting(0).ToString()));

            // Duty Ratio bottom
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetFunctionSetting(1).ToString()));

            // Period
            Mnemonic periodMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, GetFunctionSetting(3).ToString());
            periodMnemonic.MachineCodeBytes = 0x04;
            mnemonicList.AddMnemonic(periodMnemonic); 
        }

        /// <summary>
        /// Slots 1 to 3 map to S1, S2 and D1; every other index yields an empty prompt.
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
        /// The spans match FT1APULS: 7 for S1, 1 for S2, 3 for D1, and 0 otherwise.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable symbolTable)
        {
            switch (ithOperand)
            {
                case 0:
                    return 0;
                case 1: // S1
                    return 7;
                case 2: // S2
                    return 1;
                case 3: // D1
                    return 3;
                default:
                    return 0;
            }
        } //end GetNumberOfOcupiedOperands

        /// <summary>
        /// crossReferenceInfo is a shared field, so it is cleared first; the same object is
        /// returned after the base call.
        /// </summary>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();

            base.ProcessRungElement(symbolTable);

            return crossReferenceInfo;
        } //end ProcessRungElement

        #endregion

    } //end class FT1APWM
}
