/*
 * Declares one ladder program as an ordered list of rungs for an editor to work on. Rungs can be
 * added, inserted, deleted, split, joined, copied and pasted, and the program tracks the current
 * rung and a selected range for searching. It also keeps rung comments keyed by address, numbered
 * bookmarks, the mnemonic list and the program's start address. Saved positions let the editor
 * return to an earlier place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using CommonInterfaces;
using global::WindLDR.CommonInterfaces.LadderCompiler;
using global::WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface IProgram : IProgramEditor
    {
        int CurrentRungIndex { get; set; }

        /// <summary>
        /// The property is get-only but returns a mutable List, so callers can change rungs through
        /// the list itself as well as through the methods below.
        /// </summary>
        List<IRung> RungList { get; }

        IRung GetRung(int index);

        int GetRungCount();

        void AddNewRung(IRung rung);

        void AddNewRungAt(int index, IRung rung);

        void AppendNewRung();

        void DeleteRung(IRung rung);

        void DeleteRung(int rungIndex);

        void DeleteSelectedRungs(IStack currentUndoStack);

        /// <summary>
        /// Overload of AddNewRung that also takes a start Y position for the new rung.
        /// </summary>
        void AddNewRung(IRung rungObject, int startYPostion);

        void SetCurrentStartPostion(Point position);

        Point GetCurrentStartPostion();

        void InsertNewRung(int rungIndex);

        int GetInstructionCountOnLadderDiagram(int coilType);
        void SetRPRInfo();
        /// <summary>
        /// SplitRung and JoinRung return bool, and IsValidSplitPosition and IsValidJoinPosition let
        /// a caller test a position first.
        /// </summary>
        bool SplitRung();

        bool JoinRung();

        bool IsValidSplitPosition();

        bool IsValidJoinPosition();

        int GetStartRungNumber();

        uint GetFirstLineNumber();

        uint GetLastLineNumber();

        IRung GetRungFromLadderLine(int ladderLineNumber);

        void UpdateSymbolReferences(int oldSymbolID, int newSymbolID);

        /// <summary>
        /// The selection is a start and end rung index plus a flag telling whether it is a rung
        /// list.
        /// </summary>
        int SelectedStartRungIndex { get; set; }

        int SelectedEndRungIndex { get; set; }

        bool IsSelectionRungList { get; set; }

        IEnumerable<IRungElement> GetSelectedRungElemets();

        bool FindString(string stringToFind, Search searchParameters, ISymbolTable symbolTable, ref int rungID, ref Point logicalPosition);

        bool FindInstruction(string instructionName, Search searchParameters, ref int rungID, ref Point logicalPosition);

        bool FindStringToReplace(bool isRungList, int startRungIndex, int endRungIndex, string allocationNumber, Search searchParameter,
           ISymbolTable symbolTable, ref int rungID, ref Point logicalPosition, ref int pointToReplace, bool searchForInvert);
        List<IRung> CopySelectedRungs();

        void PasteCopiedRung(int rungIndex, IRung rungToPaste);

        bool IsRungCommentsNull { get; }

        /// <summary>
        /// Rung comments are keyed by a uint address, the same kind of address GetRungComment and
        /// ILadder.DeleteCommentFromRungCommentArray take.
        /// </summary>
        void AddRungComment(uint address, string comment);

        int RungCommentsCount { get; }

        string GetRungComment(UInt32 address);

        /// <summary>
        /// Bookmarks are identified by a uint index; one can be deleted either by that index or by
        /// its rung and line number.
        /// </summary>
        bool SetBookmarkData(uint index, string comment, uint rungNumber, uint lineNumber);

        void DeleteBookmarkData(uint index);

        void DeleteBookmarkData(uint rungNumber, uint lineNumber);

        bool GetBookmarkStatus(uint index);

        bool SetBookmarkComment(uint index, string comment);

        string GetBookmarkComment(uint index);

        int GetBookmarkRungNumber(uint index);

        Point GetBookmarkXYPosition(uint index);

        bool BookmarksUpdated { get; set; }

        int BookmarkCount { get; }

        void AddContinuationLines();

        void RemoveContinuationLines();

        void RecalculateRungStartPixels();

        bool ConvertInstructions(string programName, int ProgramID, IPlc newPLC, IPlc oldPLC, ISymbolTable symbolTable, bool convertOperands);

        void ConvertTimerCounterOperands(string programName, int ProgramID, IRungElement rungElement, ISymbolTable symbolTable, int rungIndex, ref int operandsConverted);
        
        IMnemonicList MnemonicList { get; set; }

        /// <summary>
        /// Start address of the program as a long byte value.
        /// </summary>
        long ProgramStartAddressByte { get; set; }

        bool IsCRDataUpdateRequired { get; set; }

        /// <summary>
        /// SavedRungIndex and SavedPosition hold a place separately from CurrentRungIndex and
        /// CurrentStartPosition.
        /// </summary>
        int SavedRungIndex { get; set; }

        Point SavedPosition { get; set; }

        Point CurrentStartPosition { get; set; }

        IEnumerable<IRung> AllRungs { get; }

        IEnumerable<IRung> UncommentedRungs { get; }
    }
}
