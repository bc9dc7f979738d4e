/*
 * Holds the outcome of comparing a user program with a PLC program: both program editors and
 * symbol tables, enabled and equal flags for each compared section, and result rows for the FAS
 * and circuit-diagram comparisons. The constructor starts both rows empty and equal, which makes
 * an empty comparison report equality. The mnemonic-list getters cast the stored editors to
 * ILadder, so UserProgram and PLCProgram must be set to ladder editors before those getters or
 * IsMicroSmartOrFT1A are used.
 */
using System.Windows.Forms;
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses
{
    public class CompareResult : ICompareResult
    {
        private ICompareResultRow compareFASResult;
        private IProgramEditor userProgram;
        private IProgramEditor plcProgram;
        private ISymbolTable userSymbolTable;
        private ISymbolTable plcSymbolTable;
        private bool isExDREnabled;
        private bool isCommentEnabled;
        private bool isUserProgramEqual;
        private bool isExDREqual;
        private bool isCommentEqual;
        private bool isCustomHTMLEqual;
        private bool isCustomHTMLEnabled;
        private ICompareResultRow compareCircuitDiagram;

        /// <summary>
        /// Defaults mark the user program as equal and the comment and expansion-data-register
        /// sections as enabled; custom HTML starts disabled, and the other equal flags start false
        /// until a comparison sets them.
        /// </summary>
        public CompareResult()
        {
            compareFASResult = new CompareResultRow();
            compareCircuitDiagram = new CompareResultRow();
            isUserProgramEqual = true;
            isCommentEnabled = true;
            isExDREnabled = true;
        }

        public ICompareResultRow CompareFASResult
        {
            set { compareFASResult = value; }
            get { return compareFASResult; }
        }

        public IProgramEditor UserProgram
        {
            set { userProgram = value; }
            get { return userProgram; }
        }

        public IProgramEditor PLCProgram
        {
            set { plcProgram = value; }
            get { return plcProgram; }
        }

        public IMnemonicList UserMnemonicList
        {
            // A null editor casts to null and then throws NullReferenceException here; an editor
            // that is not an ILadder throws InvalidCastException.
            get { return ((ILadder)userProgram).MnemonicList; }
        }

        public IMnemonicList PLCMnemonicList
        {
            get { return ((ILadder)plcProgram).MnemonicList; }
        }

        public ISymbolTable UserSymbolTable
        {
            set { userSymbolTable = value; }
            get { return userSymbolTable; }
        }

        public ISymbolTable PLCSymbolTable
        {
            set { plcSymbolTable = value; }
            get { return plcSymbolTable; }
        }

        public bool IsExpansionDataRegistersEnabled
        {
            set { isExDREnabled = value; }
            get { return isExDREnabled; }
        }

        public bool IsCommentsEnabled
        {
            set { isCommentEnabled = value; }
            get { return isCommentEnabled; }
        }

        public bool IsCustomHTMLEnabled
        {
            set { isCustomHTMLEnabled = value; }
            get { return isCustomHTMLEnabled; }
        }

        /// <summary>
        /// Read-only, because the row computes its own flag: AddChildNode ANDs in each child's
        /// IsEqual, so one unequal child makes this false.
        /// </summary>
        public bool IsFASEqual
        {
            get { return compareFASResult.IsEqual; }
        }

        public bool IsUserProgramEqual
        {
            set { isUserProgramEqual = value; }
            get { return isUserProgramEqual; }
        }

        public bool IsExpansionDataRegistersEqual
        {
            set { isExDREqual = value; }
            get { return isExDREqual; }
        }

        public bool IsCommentsEqual
        {
            set { isCommentEqual = value; }
            get { return isCommentEqual; }
        }

        public bool IsCustomHTMLEqual
        {
            set { isCustomHTMLEqual = value; }
            get { return isCustomHTMLEqual; }
        }

        public ICompareResultRow CompareCircuitDiagram
        {
            set { compareCircuitDiagram = value; }
            get { return compareCircuitDiagram; }
        }

        public bool IsMicroSmartOrFT1A()
        {
            // Asks the user program's PLC only; PLCProgram is not consulted.
            return userProgram.GetPlc().IsMicroSmartOrFT1A();
        }

        /// <summary>
        /// Scans at most two levels. A circuit row that has children is judged only by those
        /// children, not by its own IsEqual. A row without children is judged by its own flag. For
        /// example, rows [A with children (equal, unequal), B equal] return false at A's second
        /// child. No rows returns true.
        /// </summary>
        public bool IsWindLDRandPLCCircuitEqual()
        {
            foreach (ICompareResultRow circuitRow in CompareCircuitDiagram.ChildRows)
            {
                if (circuitRow.HasChildRows)
                {
                    foreach (ICompareResultRow childRow in circuitRow.ChildRows)
                    {
                        if (!childRow.IsEqual)
                            return false;
                    }
                }
                else
                {
                    if (!circuitRow.IsEqual)
                        return false;
                }
            }

            return true;
        }

    }

}
