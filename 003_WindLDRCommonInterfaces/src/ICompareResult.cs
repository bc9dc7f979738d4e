/*
 * Holds the result of comparing a user program with a PLC program. It keeps both editors, mnemonic
 * lists and symbol tables, and flags for whether expansion data registers, comments and custom
 * HTML are included. It also holds equality flags for each of these areas and compare rows for FAS
 * and the circuit diagram. ICompareResultRow forms a tree: a row names an item, carries the ladder
 * and PLC values as strings with an equality flag, and can hold child rows.
 */
using System.Collections.Generic;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.CommonInterfaces
{
    #region public interface ICompareResult

    public interface ICompareResult
    {

        ICompareResultRow CompareFASResult { get; set; }
        global::CommonInterfaces.IProgramEditor UserProgram { get; set; }
        global::CommonInterfaces.IProgramEditor PLCProgram { get; set; }
        LadderCompiler.IMnemonicList UserMnemonicList { get; }
        LadderCompiler.IMnemonicList PLCMnemonicList { get; }
        ISymbolTable UserSymbolTable { get; set; }
        ISymbolTable PLCSymbolTable { get; set; }

        bool IsExpansionDataRegistersEnabled { get; set; }
        bool IsCommentsEnabled { get; set; }

        /// <summary>
        /// Read-only, unlike the other equality flags, which are all settable.
        /// </summary>
        bool IsFASEqual { get; }

        bool IsUserProgramEqual { get; set; }

        bool IsExpansionDataRegistersEqual { get; set; }
        bool IsCommentsEqual { get; set; }

        bool IsCustomHTMLEqual { get; set; }
        bool IsCustomHTMLEnabled { get; set; }

        ICompareResultRow CompareCircuitDiagram { get; set; }

        bool IsMicroSmartOrFT1A();

        bool IsWindLDRandPLCCircuitEqual();
    }

    #endregion

    #region public interface ICompareResultRow

    public interface ICompareResultRow
    {
        string Name { get; set; }
        string LadderValue { get; set; }
        string PLCValue { get; set; }
        bool IsEqual { get; set; }
        bool HasChildRows { get; set; }
        List<ICompareResultRow> ChildRows { get; set; }

        void AddChildNode(ICompareResultRow childNode);
        /// <summary>
        /// Declared alongside AddChildNode so that a parent row can ask its children whether they
        /// differ.
        /// </summary>
        bool IsChildHasDifferentValues();
    }

    #endregion
}
