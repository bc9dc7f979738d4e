/*
 * Holds up to five key matrix sets as parallel arrays indexed 0–4, each with an enabled flag,
 * first input, input count, first output, output count and internal relay number.
 * CreateMnemonicList turns every enabled set into six mnemonics. GenerateBinaryCodes then flattens
 * their machine code bytes into BinaryCode, so it must run after the mnemonic list is built. Clone
 * copies the arrays and the byte list but shares the mnemonic list with the original.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using WindLDR.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using XMLResourceManager = WindLDR.Globals.ResourceManagement.XMLResourceManager;
using WindLDR.CommonInterfaces.LadderCompiler;


namespace WindLDR.CommonClasses.DataClasses.PLCs.FunctionAreaSettings
{
    public class KeyMatrixSettings : IKeyMatrixSettings
    {
        #region Public Constants

        /// <summary>
        /// Sizes every array below; each loop and each Array.Copy in Clone relies on that length.
        /// </summary>
        public const int NumberOfKeyMatrixSets = 5;

        #endregion

        #region Private Fields


        private bool[] keySetEnabled = new bool[NumberOfKeyMatrixSets];

        private int[] firstInput = new int[NumberOfKeyMatrixSets];
        private int[] numberOfInputs = new int[NumberOfKeyMatrixSets];

        private int[] firstOutput = new int[NumberOfKeyMatrixSets];
        private int[] numberOfOutputs = new int[NumberOfKeyMatrixSets];

        private int[] internalRelays = new int[NumberOfKeyMatrixSets];

        private List<byte> binaryCode = new List<byte>();
        private IMnemonicList mnemonicList = new WindLDR.DataClasses.MnemonicList();
        private TagManager.TagValidator tagValidator = TagManager.TagValidator.Instance;

        private Globals.ResourceManagement.XMLResourceManager xmlResourceManager =
            Globals.ResourceManagement.XMLResourceManager.Default;

        #endregion

        #region Properties
        /// <summary>
        /// The setters replace the whole array without checking its length. An array shorter than
        /// NumberOfKeyMatrixSets makes the loops and Clone throw.
        /// </summary>
        public bool[] KeySetEnabled
        {
            get { return keySetEnabled; }
            set { keySetEnabled = value; }
        }

        public int[] FirstInput
        {
            get { return firstInput; }
            set { firstInput = value; }
        }

        public int[] NumberOfInputs
        {
            get { return numberOfInputs; }
            set { numberOfInputs = value; }
        }

        public int[] FirstOutput
        {
            get { return firstOutput; }
            set { firstOutput = value; }
        }

        public int[] NumberOfOutputs
        {
            get { return numberOfOutputs; }
            set { numberOfOutputs = value; }
        }

        public int[] InternalRelays
        {
            get { return internalRelays; }
            set { internalRelays = value; }
        }

        /// <summary>
        /// There is no setter; the contents change only when GenerateBinaryCodes clears and refills
        /// the list.
        /// </summary>
        public List<byte> BinaryCode
        {
            get { return binaryCode; }
        }

        public IMnemonicList Mnemonics
        {
            get { return mnemonicList; }
        }
        #endregion

        #region Public Methods


        public IKeyMatrixSettings Clone()
        {
            // Return a Copy Object.
            KeyMatrixSettings keyMatrixSettings = new KeyMatrixSettings();
            // Array.Copy copies element values, so changes to the clone's arrays do not reach the
            // original.
            Array.Copy(this.keySetEnabled, keyMatrixSettings.keySetEnabled, NumberOfKeyMatrixSets);
            Array.Copy(this.firstInput, keyMatrixSettings.firstInput, NumberOfKeyMatrixSets);
            Array.Copy(this.numberOfInputs, keyMatrixSettings.numberOfInputs, NumberOfKeyMatrixSets);

            Array.Copy(this.firstOutput, keyMatrixSettings.firstOutput, NumberOfKeyMatrixSets);
            Array.Copy(this.numberOfOutputs, keyMatrixSettings.numberOfOutputs, NumberOfKeyMatrixSets);

            Array.Copy(this.internalRelays, keyMatrixSettings.internalRelays, NumberOfKeyMatrixSets);

            keyMatrixSettings.binaryCode = new List<byte>(this.binaryCode);
            // This assigns the reference, so both objects use one mnemonic list, and
            // CreateMnemonicList on either one rewrites it for both.
            keyMatrixSettings.mnemonicList = this.mnemonicList;
            keyMatrixSettings.tagValidator = this.tagValidator;
            keyMatrixSettings.xmlResourceManager = this.xmlResourceManager;

            return keyMatrixSettings;
        }

        /// <summary>
        /// Only the enabled flags are checked; a set with nonzero values but a false flag does not
        /// count.
        /// </summary>
        public bool KeyMatrixSettingsExist()
        {
            for (int i = 0; i < NumberOfKeyMatrixSets; i++)
            {
                if (keySetEnabled[i])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only the flags are cleared. The addresses and counts stay in place but are ignored by
        /// CreateMnemonicList and KeyMatrixSettingsExist.
        /// </summary>
        public void DeleteAllSettings()
        {
            for (int i = 0; i < NumberOfKeyMatrixSets; i++)
            {
                keySetEnabled[i] = false;
            }
        }

        public string GetInputRelayOperandString(int i)
        {
            // The number is zero-padded to four digits: 12 gives the prefix plus "0012", and 12345
            // keeps all five digits.
            return xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER") + firstInput[i].ToString("0000");
        }

        public string GetOutputRelayOperandString(int i)
        {
            return xmlResourceManager.GetMLString("IDS_OUTPUT_CHARACTER") + firstOutput[i].ToString("0000");
        }

        public string GetInternalRelayOperandString(int i)
        {
            return xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + InternalRelays[i].ToString("0000");
        }

        /// <summary>
        /// Looks the allocation number up in the table. If it is missing, a Symbol of the given
        /// type is created and added, and its id is read back from the table.
        /// </summary>
        int GetSymbolID(string allocationNumber, ISymbolTable symbolTable, EnumOperandFieldType symbolType)
        {
            ISymbol symbol = null;
            int symbolID = -1;
            symbol = symbolTable.GetSymbolFromAllocationNumber(allocationNumber);
            if (symbol == null)
            {
                symbol = new Symbol(allocationNumber, String.Empty, allocationNumber, true);
                symbol.SetSymbolType(symbolType);
                symbolTable.Add(symbol);
                symbolID = symbolTable.GetSymbol(allocationNumber).GetSymbolId();
            }
            else
            {
                symbolID = symbol.GetSymbolId();
            }
            return symbolID;
        }

        /// <summary>
        /// Clears the list first, so repeated calls replace the mnemonics instead of adding to
        /// them. With no enabled sets, the list stays empty.
        /// </summary>
        public void CreateMnemonicList(ISymbolTable symbolTable)
        {
            this.mnemonicList.ClearMnemonicList();


            // keySetNumber runs one ahead of i, so array index 0 is emitted as KYMTX 1.
            for (int i = 0, keySetNumber = 1; i < NumberOfKeyMatrixSets; i++, keySetNumber++)
            {
                if (keySetEnabled[i])
                {
                    // Mnemonics.

                    // 1. KYMTX.
                    mnemonicList.AddMnemonic(new WindLDR.DataClasses.Mnemonic(new Point(0,0),"KYMTX", keySetNumber.ToString()));

                    // 2. Input Allocation Number.
                    string inputRelayOperand = GetInputRelayOperandString(i);
                    mnemonicList.AddMnemonic(new WindLDR.DataClasses.Mnemonic(new Point(0,0),string.Empty, inputRelayOperand));

                    // 3. Output Allocation Number.
                    string outputRelayOperand = GetOutputRelayOperandString(i);
                    mnemonicList.AddMnemonic(new WindLDR.DataClasses.Mnemonic(new Point(0,0),string.Empty, outputRelayOperand));

                    // 5. Number of Inputs.
                    mnemonicList.AddMnemonic(new WindLDR.DataClasses.Mnemonic(new Point(0,0),string.Empty, numberOfInputs[i].ToString()));

                    // 6. Number of Outputs.
                    mnemonicList.AddMnemonic(new WindLDR.DataClasses.Mnemonic(new Point(0,0),string.Empty, numberOfOutputs[i].ToString()));

                    // 7. Internal Relays.
                    string internalRelayOperand = GetInternalRelayOperandString(i);
                    mnemonicList.AddMnemonic(new WindLDR.DataClasses.Mnemonic(new Point(0,0),string.Empty, internalRelayOperand));
                }
            }
        }

        public void GenerateBinaryCodes()
        {
            // Cleared first, so the bytes always match the current mnemonic list; if the list is
            // empty, BinaryCode stays empty.
            binaryCode.Clear();

            if (this.mnemonicList.GetMnemonicCount() > 0)
            {
                int noOfMnemonic = this.mnemonicList.GetMnemonicCount();
                // Looping thru all the Mnemonics in a Rung.

                for (int i = 0; i < noOfMnemonic; i++)
                {
                    // Process Individual Mnemonic.
                    IMnemonic mnemonic = this.mnemonicList.GetMnemonic(i);

                    // Each mnemonic's bytes are appended in list order, so the byte sequence
                    // follows the order used by CreateMnemonicList.
                    int noOfMachineCodes = (int)mnemonic.MachineCodeBytes;

                    for (int j = 0; j < noOfMachineCodes; j++)
                    {
                        binaryCode.Add(mnemonic.GetMachineCode(j));
                    }
                }
            }
        }
        /// <summary>
        /// A new instance has all sets disabled and every address and count at zero.
        /// </summary>
        public static KeyMatrixSettings Default()
        {
            return new KeyMatrixSettings();
        }

        #endregion
    }
}
