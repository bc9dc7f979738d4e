using System;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.CommonInterfaces.LadderCompiler
{
    public delegate void delegateUpdateStatusBar(String message);

    /// <summary>
    /// Interface for LadderCompiler
    /// </summary>
    public interface ILadderCompiler
    {
        /// <summary>
        /// Ladder To Mnemonic Conversion.
        /// </summary>
        /// <param name="a_Ladder">Ladder Object containg rungs in list.</param>
        /// <param name="a_SymbolTable">Symbol Table required so that the memory supplied to CPU has same index in Windpack.</param>
        /// <param name="shouldCompileNumberInstructions">whether the number instructions should be compiled</param>
        /// <returns>true if successfully completed</returns>
        bool ConvertLadderToMnemonics(ILadder a_Ladder, ISymbolTable a_SymbolTable, bool shouldCompileNumberInstructions);

        /// <summary>
        /// The reverse of ConvertLadderToMnemonics; the same symbol table must be used so the
        /// indexes match.
        /// </summary>
        bool ConvertMnemonicToLadder(ILadder ladder, ISymbolTable symbolTable);

        /// <summary>
        /// Called with progress text during conversion; it may be left unset.
        /// </summary>
        delegateUpdateStatusBar DelegateUpdateStatusBar
        {
            set;
            get;
        }

        /// <summary>
        /// When set, comments are kept in the conversion output.
        /// </summary>
        bool IsConvertWithComment
        {
            set;
            get;
        }
    }
}
