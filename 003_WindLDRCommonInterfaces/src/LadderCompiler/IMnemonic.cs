/*
 * Describes one mnemonic: its command text, operand, grid location and machine-code bytes, which
 * are read and written one byte at a time by index. It also holds a list of register data strings
 * with indexed reads. Rendering its text through either string method takes the symbol table.
 */
using System.Drawing;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces.LadderCompiler
{
    /// <summary>
    /// Entity which definesthe Mnemonic object
    /// </summary>
    public interface IMnemonic
    {
        string MnemonicCommand
        {
            set;
            get;
        }

        string Operand
        {
            set;
            get;
        }

        Point Location
        {
            set;
            get;
        }

        /// <summary>
        /// Held as a short, so the count can be at most 32767.
        /// </summary>
        short MachineCodeBytes
        {
            set;
            get;
        }

        byte RepeatChar
        {
            set;
            get;
        }

       /// <summary>
       /// To check whether this mnemonic will have any instruction near the negative value or not.
       /// </summary>
        bool IsMnemonicVisible
        {
            set;
            get;
        }

        EnumOperandSettingDataType OperandSettingDataType
        {
            get;
            set;
        }

        byte[] SpecialCharacterBytes
        {
            get;
            set;
        }

        /// <summary>
        /// Has no setter, so only the implementation decides its value.
        /// </summary>
        bool IsSpecialCharacter
        {
            get;
        }

        byte GetMachineCode(int a_iIndex);

        void SetMachineCode(int a_iByteNumber, byte a_byValue);

        /// <summary>
        /// Returns the Mnemonics string
        /// </summary>  
        string GetMnemonicString(ISymbolTable a_SymbolTable);

        string GetMnemonicStringWithAllocationNumber(ISymbolTable a_SymbolTable);

        EnumDataTypes GetDataType();

        string GetRegisterData(int index);

        /// <summary>
        /// SetRegisterData takes no index, unlike GetRegisterData, so where the string lands is up
        /// to the implementation; GetRegisterDataCount gives the bound for reads.
        /// </summary>
        void SetRegisterData(string data);

        int GetRegisterDataCount();
    }
}
