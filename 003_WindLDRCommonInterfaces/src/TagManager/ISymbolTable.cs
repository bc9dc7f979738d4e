using System;
using System.Collections.Generic;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;


namespace WindLDR.CommonInterfaces.TagManager
{
    /// <summary>
    /// Holds the symbols of one table, indexed by tag name and by allocation number.
    /// </summary>
    public interface ISymbolTable
    {
        /// <summary>
        /// SymbolTableID
        /// </summary>
        int SymbolTableID { get; set; }

        /// <summary>
        /// Raw bytes of the symbol file.
        /// </summary>
        List<byte> SymbolFile { get; set; }

        /// <summary>
        /// To Check if the Symbol is Existing in the Symbol List
        /// </summary>
        /// <param name="searchString"></param>
        /// <returns></returns>
        ISymbol Find(string searchString);

        /// <summary>
        /// Lookup by tag name only; GetSymbol accepts either a tag name or an allocation number.
        /// </summary>
        ISymbol GetSymbolFromTagName(string tagName);

        /// <summary>
        /// To Add the Symbol
        /// </summary>
        /// <param name="symbol"></param>
        void Add(ISymbol symbol);

        /// <summary>
        /// Checks and Adds the new Allocation number to the Symbol Table
        /// </summary>
        /// <param name="newAllocationNumber"></param>
        /// <returns></returns>
        string CheckAndAdd(string newAllocationNumber);

        /// <summary>
        /// Creates a symbol from its parts, adds it to the table and returns it.
        /// </summary>
        ISymbol Add(string tagName, string comment, string allocationNumber);

        void AddRange(IList<ISymbol> symbols);

        string GetComment(string tagName);
        string GetCommentUsingAllocationNumber(string allocationNumber);

        /// <summary>
        /// Sets the Comment of the selected tag name
        /// </summary>
        /// <param name="tagName">tag name whose comment is to be set</param>
        /// <param name="comment">Comment to be set</param>
        void SetComment(string tagName, string comment);

        /// <summary>
        /// Deletes the symbol from Symbol Table
        /// </summary>
        /// <param name="tagName">String containing tag name</param>
        void Delete(string tagName);

        /// <summary>
        /// Get the Allocation Number of the required symbol
        /// </summary>
        /// <param name="tagName">Symbol tag name</param>
        /// <returns>Corresponding allocation number</returns>
        string GetAllocationNumber(string tagName);
        /// <summary>
        /// Reverse lookup from an allocation number to its tag name.
        /// </summary>
        string GetTagName(string allocationNumber);
        
        /// <summary>
        /// Get the Is Used Flag for the Symbol
        /// </summary>
        /// <param name="tagName">Symbol tag name</param>
        /// <returns>Is Used Flag for the Tag Name</returns>
        bool GetIsUsed(string tagName);

        void SetIsUsed(string tagName, bool isUsed);

        ISymbol GetSymbol(string tagOrAllocationNumber);

        /// <summary>
        /// The int result reports whether the device exists, and the symbol that is found comes
        /// back through the ref parameter.
        /// </summary>
        int IsDeviceExisted(string tagName, Data.Core.Document doc, ref ISymbol symbol);

        ISymbol GetSymbolFromAllocationNumber(string allocationNumber);


        /// <summary>
        /// Renames the tag bound to the given allocation number.
        /// </summary>
        void ChangeTagName( string tagName, string allocationNumber);

        void ChangeTagNameAndComment(string allocationNumber, string tagName, string comment);

        /// <summary>
        /// Compares the content of this table with another table.
        /// </summary>
        bool CompareTo(ISymbolTable otherSymbolTable);

        /// <summary>
        /// isTagValue tells whether the first argument is a tag name or an allocation number, and
        /// the operand field type narrows the match.
        /// </summary>
        ISymbol Find(string tagNameOrAllocationNumber, EnumOperandFieldType operandFieldType, bool isTagValue);

        ISymbol GetSymbolFromTagName(string tagName, EnumOperandFieldType operandFieldType);

        /// <summary>
        /// For Import purpose, Copies the symbol table to the master symbol table
        /// </summary>
        /// <param name="symbolTable"></param>
        bool CopyTo(ISymbolTable symbolTable);

        /// <summary>
        /// Adds a symbol built from a device.
        /// </summary>
        void Add(IDevice device);

        /// <summary>
        /// When isValidationRequired is true, the new symbol is checked before it is added.
        /// </summary>
        void Add(ISymbol newSymbol, bool isValidationRequired);

        event EventHandler<SymbolEventArgs> SymbolDataAdded;

        /// <summary>
        /// Raised when a tag that has no allocation number is deleted.
        /// </summary>
        event EventHandler<SymbolEventArgs> UnallocatedTagDeleted;

        event EventHandler<PropertyChangedEventArgs> SymbolDataUpdated ;

        /// <summary>
        /// Raised when one symbol replaces another.
        /// </summary>
        event EventHandler<SymbolReplaceEventArgs> SymbolDataReplaced ;

        /// <summary>
        /// To Get the Symbol List
        /// </summary>
        /// <returns></returns>
        IList<ISymbol> GetSymbolList();

        /// <summary>
        /// Marks each symbol whose allocation number is not a valid device of the current PLC.
        /// </summary>
        void UpdateInvalidAllocationNumbersForCurrentPLC();

        /// <summary>
        /// Converts an operand to its tag name in a form that does not depend on the display
        /// language.
        /// </summary>
        string GetLanguageIndependentTagName(string operand);

        IList<ISymbol> GetSortedSymbolsOnAllocationNo();

        /// <summary>
        /// The ref flag reports back whether the caller still has to check the device.
        /// </summary>
        ISymbol GetTagNameFromValue(string allocationNumber, Data.Core.Document doc, ref bool isNeedCheckDevice);

        /// <summary>
        /// Empties the tag info kept for the panel editor (NV4) as it was first handed over.
        /// </summary>
        void ClearOriginalTagInfoNV4();

        /// <summary>
        /// Empties the tag info kept for the panel editor (NV4).
        /// </summary>
        void ClearTagInfoNV4();
    }
}
