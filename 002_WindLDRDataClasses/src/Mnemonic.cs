/*
 * Represents one instruction line: its command text, operand, repeat character and position, plus
 * a fixed machine-code buffer with a separate byte count, extra register strings and optional
 * special-character bytes. The constructors differ only in which of these fields they fill. Each
 * one zeroes the buffer and sets the byte count to 2, except the data-type overload, which sets 4.
 * Text output comes from two formatters, one resolving the operand to a tag name and one using the
 * raw operand. GetDataType infers a numeric type from a suffix in the command.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses
{
    [Serializable]
    public class Mnemonic : IMnemonic 
    {
        /// <summary>
        /// The buffer is always this size, so SetMachineCode and GetMachineCode indexes outside 0
        /// to 31 throw IndexOutOfRangeException.
        /// </summary>
        private const int MAX_MACHINE_CODE_BYTES = 32;
        private string mnemonicCommand;
        private string operand = string.Empty;
        private char repeatCharacter;
        private Point location;
        /// <summary>
        /// This count is kept apart from the buffer: writing bytes through SetMachineCode does not
        /// change it, and the buffer length does not limit it.
        /// </summary>
        private short machineCodeBytes;
        private EnumOperandSettingDataType dataype = EnumOperandSettingDataType.BOTH;
        private byte[] machineCode = new byte[MAX_MACHINE_CODE_BYTES];
        private List<string> exRegisterData;

        private bool isMnemonicVisible = true;
        private bool isSpecialCharacter;
        /// <summary>
        /// The setter replaces this array wholesale, and isSpecialCharacter stays false until that
        /// setter runs.
        /// </summary>
        private byte[] specialCharacterBytes = new byte[200];

        public Mnemonic()
        {
            location = new Point(0, 0);
            mnemonicCommand = string.Empty;
            repeatCharacter = ' ';
            for (int i = 0; i < MAX_MACHINE_CODE_BYTES; i++)
            {
                machineCode[i] = 0;
            }
            machineCodeBytes = 2; // Default Value
            this.exRegisterData = new List<string>();
        }

        public Mnemonic(Point mnemonicLocation, string mnemonicCommand)
        {
            this.location = mnemonicLocation;
            this.mnemonicCommand = mnemonicCommand;
            repeatCharacter = ' ';
            for (int i = 0; i < MAX_MACHINE_CODE_BYTES; i++)
            {
                machineCode[i] = 0;
            }
            machineCodeBytes = 2; // Default Value
            this.exRegisterData = new List<string>();
        }

        public Mnemonic(Point mnemonicLocation, string mnemonicCommand, string operand)
        {
            location = mnemonicLocation;
            this.mnemonicCommand = mnemonicCommand;
            this.operand = operand;
            this.repeatCharacter = ' ';

            for (int i = 0; i < MAX_MACHINE_CODE_BYTES; i++)
            {
                machineCode[i] = 0;
            }
            machineCodeBytes = 2; // Default Value
            this.exRegisterData = new List<string>();
        }

        public Mnemonic(Point mnemonicLocation, string mnemonicCommand, string operand, EnumOperandSettingDataType dataType)
        {
            location = mnemonicLocation;
            this.mnemonicCommand = mnemonicCommand;
            this.operand = operand;
            this.dataype = dataType;
            repeatCharacter = ' ';
            for (int i = 0; i < MAX_MACHINE_CODE_BYTES; i++)
            {
                machineCode[i] = 0;
            }
            // Only this overload starts with 4 machine-code bytes instead of 2.
            machineCodeBytes = 4; // Default Value
            this.exRegisterData = new List<string>();
        }


        public Mnemonic(Point location, string mnemonicCommand, string operand, char repeatChar)
        {
            this.location = location;
            this.mnemonicCommand = mnemonicCommand;
            this.operand = operand;
            this.repeatCharacter = repeatChar;
            for (int i = 0; i < MAX_MACHINE_CODE_BYTES; i++)
            {
                machineCode[i] = 0;
            }
            this.machineCodeBytes = 2; // Default Value
            this.exRegisterData = new List<string>();
        }
        #region IMnemonic Members

        /// <summary>
        /// Location, MnemonicCommand and Operand are explicit interface members, so they are
        /// reachable only through an IMnemonic reference.
        /// </summary>
        Point IMnemonic.Location
        {
            get { return location; }
            set { location = value; }
        }

        string IMnemonic.MnemonicCommand
        {
            get { return mnemonicCommand; }
            set { mnemonicCommand = value; }
        }

        string IMnemonic.Operand
        {
            get { return operand; }
            set { operand = value; }
        }

        public short MachineCodeBytes
        {
            get { return machineCodeBytes; }
            set { machineCodeBytes = value; }
        }

        #endregion
        /// <summary>
        /// The getter keeps only the char's low 8 bits. The setter maps the byte back to a char
        /// from 0 to 255, so for example 65 gives 'A'.
        /// </summary>
        public byte RepeatChar
        {
            get { return (byte)this.repeatCharacter; }
            set { this.repeatCharacter = Convert.ToChar(value); }
        }

        public void SetMachineCode(int byteNumber, byte byValue)
        {
            machineCode[byteNumber] = byValue;
        }

        public byte GetMachineCode(int index)
        {
            return machineCode[index];
        }

        /// <summary>
        /// Builds the display line: a command, or six spaces if there is none, then a space and the
        /// operand padded to 15 characters, then the repeat character. The command is not padded
        /// when an operand exists. For example, "LOD" with untagged operand "I0000" gives "LOD", a
        /// space, "I0000" plus ten spaces, then the repeat character.
        /// </summary>
        public string GetMnemonicString(ISymbolTable symbolTable)
        {
            string returnString = string.Empty;
            string opr = string.Empty;

            if (string.IsNullOrEmpty(this.mnemonicCommand))
                returnString += returnString.PadRight(6, ' ');
            else
            {
                opr = mnemonicCommand;
                returnString = opr;
            }

            // With no operand, the text is padded to 6 characters and symbolTable is never used,
            // so it matters only when an operand is present.
            if (string.IsNullOrEmpty(this.operand))
                returnString = returnString.PadRight(6, ' ');
            else
            {
                // Falls back to the raw operand when the symbol table returns null or an empty
                // string for it.
                opr = symbolTable.GetTagName(this.operand);
                if (string.IsNullOrEmpty(opr))
                    opr = this.operand;
                opr = opr.PadRight(15, ' ');

                returnString = returnString + " " + opr;
            }

            // A NUL repeat character is shown as a space, so the line always ends with exactly one
            // character here.
            opr = this.repeatCharacter == System.Convert.ToChar(0) ? ' '.ToString() : this.repeatCharacter.ToString();
            returnString += opr;

            return returnString;
        }

        /// <summary>
        /// Suffixes are tested in the order W, I, D, L, F and the first match wins, so "MOV(D)"
        /// gives Double. An empty command or one with no known suffix falls through to Word.
        /// </summary>
        public EnumDataTypes GetDataType()
        {
            if (this.mnemonicCommand.Length > 0)
            {

                if (this.mnemonicCommand.Contains("(W)"))
                {
                    return EnumDataTypes.Word;
                }
                else if (this.mnemonicCommand.Contains("(I)"))
                {
                    return EnumDataTypes.Integer;
                }
                else if (this.mnemonicCommand.Contains("(D)"))
                {
                    return EnumDataTypes.Double;
                }
                else if (this.mnemonicCommand.Contains("(L)"))
                {
                    return EnumDataTypes.Long;
                }
                else if (this.mnemonicCommand.Contains("(F)"))
                {
                    return EnumDataTypes.Float;
                }
            }
            return EnumDataTypes.Word;
        }

        /// <summary>
        /// Unlike GetMnemonicString, this ignores symbolTable, always pads the command to 6 and the
        /// operand to 15, and puts no space between them. "LOD" with "I0000" becomes "LOD   I0000"
        /// plus ten spaces and the repeat character, 22 characters in all.
        /// </summary>
        public string GetMnemonicStringWithAllocationNumber(ISymbolTable symbolTable)
        {
            string returnString = string.Empty;
            string mneCommand = this.mnemonicCommand.PadRight(6, ' ');

            string opr = string.Empty;

            opr = this.operand.PadRight(15, ' ');
            
            string rptChar = this.repeatCharacter == System.Convert.ToChar(0) ? ' '.ToString() : this.repeatCharacter.ToString();

            returnString = mneCommand + opr + rptChar;

            return returnString;
        }

        /// <summary>
        /// Indexes at or past Count return an empty string instead of throwing.
        /// </summary>
        public string GetRegisterData(int index)
        {
            if (this.exRegisterData != null && this.exRegisterData.Count > index)
                return exRegisterData[index];

            return string.Empty;
        }

        /// <summary>
        /// Entries are appended in call order, duplicates included, and that order fixes the index
        /// GetRegisterData uses.
        /// </summary>
        public void SetRegisterData(string data)
        {
            this.exRegisterData.Add(data);
        }

        public int GetRegisterDataCount()
        {
            if (this.exRegisterData != null)
                return this.exRegisterData.Count;
            return 0;
        }

        public bool IsMnemonicVisible
        {
            get { return this.isMnemonicVisible; }
            set { this.isMnemonicVisible = value; }
        }

        public EnumOperandSettingDataType OperandSettingDataType
        {
            get
            {
                return dataype;
            }
            set
            {
                dataype = value;
            }
        }

        /// <summary>
        /// Any assignment, even of null, sets IsSpecialCharacter permanently; nothing here clears
        /// it again.
        /// </summary>
        public byte[] SpecialCharacterBytes
        {
            get
            {
                return this.specialCharacterBytes;
            }
            set
            {
                this.isSpecialCharacter = true;
                this.specialCharacterBytes = value;
            }
        }

        public bool IsSpecialCharacter
        {
            get
            {
                return isSpecialCharacter;
            }
        }

    }


}
