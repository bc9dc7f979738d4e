/*
 * Declares an ordered list of mnemonics. It can be filled from ready IMnemonic objects, from a
 * rung element with a LOD instruction string (optionally with a symbol table and restoration
 * value), or from the string alone. Entries are then read by index, counted, removed by range or
 * cleared.
 */
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.CommonInterfaces.LadderCompiler
{
    /// <summary>
    /// List of mnemonics
    /// </summary>
    public interface IMnemonicList
    {
        void AddMnemonic(IMnemonic mnemonic);

        void AddMnemonic(IRungElement rungElement, string LODInstruction);

        void AddMnemonic(string LODInstruction);

        int GetMnemonicCount();

        IMnemonic GetMnemonic(int index);

        long GetTotalBytesOfMachineCode();

        void ClearMnemonicList();

        void AddMnemonic(IRungElement rungElement, string LODInstruction, ISymbolTable symbolTable, int restoration);

        void RemoveMnemonicAtRange(int index, int count);
    }
}                            
