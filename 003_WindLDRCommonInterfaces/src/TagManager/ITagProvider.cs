using WindLDR.Globals.Enums;


namespace WindLDR.CommonInterfaces.TagManager
{
    /// <summary>
    /// Registry of symbol tables keyed by table ID, with operations on single symbols.
    /// </summary>
    public interface ITagProvider
    {
        /// <summary>
        /// Adds symbol table list
        /// </summary>
        /// <param name="symbolTable"></param>
        void AddSymbolTable(ISymbolTable symbolTable);

        /// <summary>
        /// To get symbol table for the symbol table ID
        /// </summary>
        /// <param name="symbolTableID"></param>
        /// <returns></returns>
        ISymbolTable GetSymbolTable(int symbolTableID);

        /// <summary>
        /// Add symbol
        /// </summary>
        /// <param name="symbolTableID"></param>
        /// <param name="symbol"></param>
        void AddSymbol(int symbolTableID, ISymbol symbol);

        /// <summary>
        /// Add new symbol
        /// </summary>
        /// <param name="symbolTableID"></param>
        /// <param name="tagName"></param>
        /// <param name="comment"></param>
        /// <param name="allocationNumber"></param>
        /// <param name="isUsed"></param>
        /// <param name="sortType"></param>
        int AddNewSymbol(int symbolTableID, string tagName, string comment, string allocationNumber, bool isUsed, byte sortType, EnumOperandFieldType operandFieldType);

        /// <summary>
        /// Sets IsUsed flag for a given symbol
        /// </summary>
        /// <param name="symbolTableID"></param>
        /// <param name="tagName"></param>
        /// <param name="isUsed"></param>
        void SetSymbolIsUsed(int symbolTableID, string tagName, bool isUsed);

        /// <summary>
        /// Gets symbol id
        /// </summary>
        /// <param name="symbolTableID"></param>
        /// <param name="tagName"></param>
        /// <returns></returns>
        int GetSymbolID(int symbolTableID, string tagName);

        /// <summary>
        /// Removes the whole table registered under the ID.
        /// </summary>
        void DeleteSymbolTable(int symbolTableID);

        /// <summary>
        /// Deletes the named symbol from the table.
        /// </summary>
        void DeleteSymbol(int symbolTableID, string tagName);

        /// <summary>
        /// Sets the comment of the named symbol.
        /// </summary>
        void SetComment(int symbolTableID, string tagName, string comment);

        /// <summary>
        /// Raised when the tag editor's current cell is to move to another cell.
        /// </summary>
        event System.EventHandler<TagEventArgs> ChangeCurrentCell;
    }
}
