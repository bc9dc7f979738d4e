/*
 * Declares key matrix settings as arrays of input, output and internal relay settings plus an
 * enable flag per key set. From these an implementation builds binary codes and a mnemonic list,
 * with operand strings available per index.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface IKeyMatrixSettings
    {
        /// <summary>
        /// Each array property is read-write, so a caller can replace a whole array at once.
        /// </summary>
        int[] NumberOfInputs { get; set; }

        int[] NumberOfOutputs { get; set; }

        int[] FirstInput { get; set; }

        int[] FirstOutput { get; set; }

        int[] InternalRelays { get; set; }

        bool[] KeySetEnabled { get; set; }

        /// <summary>
        /// BinaryCode and Mnemonics are get-only, so callers read these results but cannot replace
        /// the objects.
        /// </summary>
        List<Byte> BinaryCode { get; }

        IMnemonicList Mnemonics { get; }

        void GenerateBinaryCodes();

        void CreateMnemonicList(ISymbolTable symbolTable);

        string GetInputRelayOperandString(int i);

        string GetInternalRelayOperandString(int i);

        string GetOutputRelayOperandString(int i);

        bool KeyMatrixSettingsExist();

        void DeleteAllSettings();

        IKeyMatrixSettings Clone();
    }
}
