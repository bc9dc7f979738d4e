/*
 * Describes a pulse-output macro instruction for the ladder compiler. The constructor fixes its
 * coil type. AppendMnemonics turns its four operands and four function settings into a run of
 * mnemonics. The remaining overrides report operand prompts, how many operands each slot spans,
 * and cross-reference data. Every mnemonic it emits is placed at GetStartPosition(0), and only the
 * first carries the instruction symbol, so the list reads as one grouped instruction whose later
 * entries are operand addresses and setting values.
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
    public class FT1APULS : FT1AMacro
    {        
        public const int PULS_PRESET = 0x3;
        public const int PWM_PRESET = 0x3;
        public const int ZRN_PRESET = 0x4;
        public const int RAMP_PRESET = 0x6;
        /// <summary>
        /// coilType is assigned before RetrieveMnemonicSymbolNameInfo runs, so that call sees the
        /// pulse-output type if it depends on the coil type.
        /// </summary>
        public FT1APULS(Point startPosition)
            : base(startPosition)
        {
            coilType = (int)CoilTypes.PulseOutput;
            RetrieveMnemonicSymbolNameInfo();
        }

        #region IMacro Members

        /// <summary>
        /// Output order is fixed: the symbol with operand 0, then operands 1 to 3, then settings 0,
        /// 1, 2 and 3. The pulse-counting entry is sized to zero machine-code bytes and settings 2
        /// and 3 to four; the rest keep the Mnemonic default.
        /// </summary>
        public override void AppendMnemonics(IMnemonicList mnemonicList, string LodInstruction, ISymbolTable symbolTable, Point point)
        {            
            // Opening group
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), this.GetOperand(0).AllocationNumber));

            // Inner Mnemenmonics            
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber));            
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, this.GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, this.GetOperand(3).AllocationNumber));            
                        
            // Operation Mode (1 byte only)
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Operation Mode " + this.GetFunctionSetting(0).ToString()));
            
            // Pulse Counting (1 byte only)
            string pulseCounting = GetFunctionSetting(1).ToString();
            string pulseCountingString = string.Empty;
            // Only a setting whose string form is exactly "0" gives "No"; 1, 2 or any other value
            // gives "Yes".
            if (pulseCounting.Equals("0"))
            {
                pulseCountingString = "Pulse Counting No";
            }
            else
            {
                pulseCountingString = "Pulse Counting Yes";
            }
            Mnemonic pulseCntMenonic = new Mnemonic(GetStartPosition(0), string.Empty, pulseCountingString);            
            pulseCntMenonic.MachineCodeBytes = 0x00;
            mnemonicList.AddMnemonic(pulseCntMenonic);

            // Setting 2 is emitted as its plain string value, not as labelled text like settings 0
            // and 1.
            string scurveTime = GetFunctionSetting(2).ToString();
            
            Mnemonic scurveTimeMenonic = new Mnemonic(GetStartPosition(0), string.Empty, scurveTime );
            scurveTimeMenonic.MachineCodeBytes = 0x04;
            mnemonicList.AddMnemonic(scurveTimeMenonic);

            Mnemonic numPulsesMenonic = new Mnemonic(GetStartPosition(0), string.Empty, GetFunctionSetting(3).ToString());
            numPulsesMenonic.MachineCodeBytes = 0x04;
            mnemonicList.AddMnemonic(numPulsesMenonic);            
        }

        /// <summary>
        /// Slots 1 to 3 are labelled S1, S2 and D1; slot 0 and any index past 3 get an empty
        /// prompt.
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
        /// S1 spans 7 operands, S2 one and D1 three; slot 0 and any unknown index report zero.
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
        /// Clearing the shared crossReferenceInfo before the base call keeps entries from an
        /// earlier call out of the returned object.
        /// </summary>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();

            base.ProcessRungElement(symbolTable);

            return crossReferenceInfo;
        } //end ProcessRungElement

        #endregion

    } //end class PULS
}
