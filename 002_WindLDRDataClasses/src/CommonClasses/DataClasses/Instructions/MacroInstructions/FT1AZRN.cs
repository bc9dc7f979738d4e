/*
 * Describes a zero-return macro instruction. Unlike the other FT1A macros, it has five operands,
 * from 0 to 4, and four function settings. The constructor sets the ZRN coil type. AppendMnemonics
 * emits the symbol with operand 0, operands 1 to 4, then settings 0, 2, 1 and 3. The prompt and
 * span overrides cover four labelled slots, S1, S2, S3 and D1. ProcessRungElement returns freshly
 * cleared cross-reference data filled by the base class.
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
    public class FT1AZRN : FT1AMacro
    {        
        public const int PULS_PRESET = 0x3;
        public const int PWM_PRESET = 0x3;
        public const int ZRN_PRESET = 0x4;
        public const int RAMP_PRESET = 0x6;

        public FT1AZRN(Point startPosition)
            : base(startPosition)
        {
            // coilType is set before RetrieveMnemonicSymbolNameInfo so that call sees the ZRN coil
            // type if it depends on it.
            coilType = (int)CoilTypes.ZRN;
            RetrieveMnemonicSymbolNameInfo();
        }

        #region IMacro Members

        /// <summary>
        /// Nine mnemonics are emitted, all at GetStartPosition(0). Only the creep-mode entry gets
        /// an explicit size, zero machine-code bytes; the rest keep the Mnemonic default.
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

            // OUT (PULS)
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, this.GetOperand(3).AllocationNumber));

            // OUT (DIR)
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, this.GetOperand(4).AllocationNumber));

            // Initial Operation 0/1
            string initOperation = "Initial operation mode 0";
            // The text defaults to mode 0 and changes only when the setting prints exactly "1"; 0,
            // 2 or any other value stays at mode 0.
            if (this.GetFunctionSetting(0).ToString().Equals("1"))
            {
                initOperation = "Initial operation mode 1";
            }
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, initOperation));

            // Creep Mode Selection
            string creepOperation = "Creep operation mode 0";
            // Setting 2 follows the same rule: only "1" selects creep mode 1, and every other
            // value leaves mode 0.
            if (this.GetFunctionSetting(2).ToString().Equals("1"))
            {
                creepOperation = "Creep operation mode 1";
            }
            Mnemonic creepModeMenonic = new Mnemonic(GetStartPosition(0), string.Empty, creepOperation);
            creepModeMenonic.MachineCodeBytes = 0x00;
            mnemonicList.AddMnemonic(creepModeMenonic);

            // Initial Speed 
            Mnemonic intSpeedMenonic = new Mnemonic(GetStartPosition(0), string.Empty, GetFunctionSetting(1).ToString());            
            mnemonicList.AddMnemonic(intSpeedMenonic);

            // Creep Time speed 
            Mnemonic creepSpeedMenonic = new Mnemonic(GetStartPosition(0), string.Empty, GetFunctionSetting(3).ToString());            
            mnemonicList.AddMnemonic(creepSpeedMenonic);            
        }

        /// <summary>
        /// This macro has a third source operand, so slot 3 is S3 and D1 moves to slot 4; slot 0
        /// and indexes above 4 return an empty prompt.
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
                    return ("S3");
                case 4:
                    return ("D1");
                default:
                    return string.Empty;
            }
        } //end GetOperandPrompt

        /// <summary>
        /// Spans are 3 for S1, 1 each for S2 and S3, 2 for D1, and 0 for slot 0 or any other index.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable symbolTable)
        {
            switch (ithOperand)
            {
                case 0:
                    return 0;
                case 1: // S1
                    return 3;
                case 2: // S2
                    return 1;
                case 3: // S3
                    return 1;
                case 4: // D1
                    return 2;
                default:
                    return 0;
            }
        } //end GetNumberOfOcupiedOperands

        /// <summary>
        /// Clearing the shared crossReferenceInfo first keeps earlier results out of the object
        /// returned after the base call.
        /// </summary>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();

            base.ProcessRungElement(symbolTable);

            return crossReferenceInfo;
        } //end ProcessRungElement

        #endregion

    } //end class FT1AZRN
}
