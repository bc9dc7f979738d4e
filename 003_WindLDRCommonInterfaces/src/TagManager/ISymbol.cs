using System;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces.TagManager
{
    /// <summary>
    /// One device tag, made of a tag name, a comment and an allocation number, together with usage
    /// tracking.
    /// </summary>
    public interface ISymbol
    {
        string GetTagName();

        void SetTagName(string newValue);

        string GetComment();

        void SetComment(string newValue);

        /// <summary>
        /// Sets the tag name and the comment in one call.
        /// </summary>
        void SetSymbol(string tagName, string comment);

        string GetAllocationNumber();

        void SetAllocationNumber(string newValue);

        /// <summary>
        /// Sets the Allocation Number
        /// </summary>
        /// <param name="newValue">AllocationNumber</param>
        /// <param name="isValidationRequired">true if validation is required for the new value sent</param>
        void SetAllocationNumber(string newValue, bool isValidationRequired);

        /// <summary>
        /// When updateSource is true, the new allocation number is also passed back to the source
        /// of the symbol.
        /// </summary>
        void SetAllocationNumber(string allocationNumber, bool isValidationRequired, bool updateSource);

        /// <summary>
        /// To Get the IsUsed flag
        /// </summary>
        /// <returns></returns>
        bool GetIsUsed();

        /// <summary>
        /// To Set the is Used Flag
        /// </summary>
        /// <param name="a_bNewValue"></param>
        void SetIsUsed(bool a_bNewValue);

        /// <summary>
        /// Number of references held by ladder elements.
        /// </summary>
        int SymbolReferenceCount { get; set; }

        void SetSymbolId(int symbolId);

        int GetSymbolId();

        EnumOperandFieldType GetSymbolType();

        void SetSymbolType(EnumOperandFieldType symbolType);

        /// <summary>
        /// Usage count, kept separately from the IsUsed flag.
        /// </summary>
        void SetUsedCount(int count);

        int GetUsedCount();

        /// <summary>
        /// Returns the allocation number in a form that does not depend on the display language.
        /// </summary>
        string GetLanguageIndependentAllocationNumber();

        string GetLanguageIndependentTagName();

        /// <summary>
        /// Raised whenever a property of the symbol changes.
        /// </summary>
        event EventHandler<PropertyChangedEventArgs> SymbolDataChanged;

        /// <summary>
        /// Returns a separate symbol with the same data.
        /// </summary>
        ISymbol Clone();

        SymbolCategory Category { get; set; } 

        bool IsValid { get; set; } 

        string ProgramFileName { get; set; } 

        string TagFileName { get; set; } 

        /// <summary>
        /// Read-only counterpart of GetTagName.
        /// </summary>
        string TagName { get; }
    }
}
