/*
 * Declares the contract for one rung of a ladder diagram: a list of IRungElement items placed on a
 * grid of ladder lines and columns between power rails, together with a rung comment, a mnemonic
 * list, bookmarks and a selection. Editing members locate elements by grid Point, and several take
 * an IStack undo stack or a ref Point that they may move. Search members report a hit through a
 * ref Point. The rung size appears both as the RungSize property and through GetRungSize, while
 * line and column counts and the start pixel are reached only through Get/Set pairs.
 */
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;
using CommonInterfaces;

namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface IRung
    {
        ///Used for displaying purpose
        int StartAdressByte
        {
            get;
            set;
        }

        uint StartLineNumber
        {
            get;
            set;
        }

        string RungComment
        {
            get;
            set;
        }

        /// <summary>
        /// The whole list can be replaced through the setter, not only edited through the add and
        /// delete members below.
        /// </summary>
        List<IRungElement> RungElementList
        {
            get;
            set;
        }

        bool IsModified
        {
            get;
            set;
        }

        int RungIndex
        {
            get;
            set;
        }

        System.Drawing.Size RungSize
        {
            get;
            set;
        }

        int StartAddress
        {
            get;
            set;
        }

        int Attributes
        {
            get;
            set;
        }

        bool IsSelected
        {
            get;
            set;
        }

        Point RungStartPostion
        {
            get;
            set;
        }

        Point UpperLeft
        {
            get;
            set;
        }

        Point LowerRight
        {
            get;
            set;
        }

        int NoOfCommentLines
        {
            get;
            set;
        }

        /// <summary>
        /// Places an element by ladder line and column numbers, unlike most editing members here,
        /// which locate elements by Point.
        /// </summary>
        void SetInstruction(int ladderLine, int column, IRungElement instruction);

        Point GetRightPowerRailPosition();
        /// <summary>
        /// AddRungElement and AddElement share one signature and both report success as a bool, so
        /// callers choose between them by name.
        /// </summary>
        bool AddRungElement(IRungElement rungElementToAdd);
        bool AddElement(IRungElement rungElementToAdd);
        bool DeleteRungElement(Point currentStartPosition, int coilType);
        /// <summary>
        /// The two overloads differ only in whether an IStack undo stack is passed in.
        /// </summary>
        bool DeleteVerticalLineAtPosition(Point position, IStack undoStack);
        bool DeleteVerticalLineAtPosition(Point position);
        bool DeleteNonVerticalLineAtPosition(Point position);
        IRungElement GetNonVerticalLineAt(Point location);
        IRungElement GetNonVerticalLineCovering2(Point position);
        /// <summary>
        /// GetNonVerticalLineCovering and GetNonVerticalLineCovering2 share one signature and
        /// differ only by name.
        /// </summary>
        IRungElement GetNonVerticalLineCovering(Point position);
        void SortRungElements();
        bool IsRungSelected();
        bool IsRungPartSelected();
        void SetIsRungPartSelected(bool newValue, Point upperLeftPosition, Point lowerRightPosition);
        bool IsRungCommented();
        bool IsTimerOutputEquivalent(IRungElement elementToCheck);
        /// <summary>
        /// Both width-changing members take the caller's current position by ref, so the caller's
        /// Point may be changed by the call.
        /// </summary>
        void RemoveContinuationLines(int minimumRungWidth, ref Point current);
        void RungAddContinuationLines(System.Drawing.Size newRungSize, int columns, ref Point current);
        bool IsEmpty();
        IRungElement GetRungElement(int rungElementIndex);
        int GetRungElementCount();
        bool IsConnected(string programName, int programID);
        int GetRightPowerRailIndex();
        IMnemonicList GetMnemonicList();
        void SetMnemonicList(IMnemonicList newMnemonicList);
        bool CheckNoVerticalLine(int line);
        long GetStartPixel();
        void SetStartPixel(long startPixel);
        IRungElement GetVerticalLineAt(Point location);
        /// <summary>
        /// The Find and Trace members return an int, unlike GetVerticalLineAt and
        /// GetNonVerticalLineAt, which return the element itself.
        /// </summary>
        int FindVerticalLineEndingAt(Point location);
        int FindSomethingStartingAt(Point location);
        int FindNonVerticalLineStartingAt(Point location);
        int FindNonVerticalLineEndingAt(Point location);
        int FindVerticalLineStartingAt(Point location);
        int FindHorizontalLinePassingThrough(Point location);
        /// <summary>
        /// Takes an IIndexList, the same type each IRungElement exposes through GetIndexList.
        /// </summary>
        int FindHorizontalLineOnRHS(IIndexList indexList);
        int TraceVerticalLineUpFrom(Point position);
        void CopyAdjListEntryFromTo(int fromIndex, int toIndex);
        int RemoveHorizontalLines();
        /// <summary>
        /// Returns a bool and, like RemoveContinuationLines, may change the caller's Point through
        /// the ref parameter.
        /// </summary>
        bool RemoveHorizontalLine(int minimumRungWidth, ref Point current);
        void ReplaceIndexWithIndexList(IRungElement rungElement, int indexToReplace);
        System.Drawing.Size GetRungSize();
        long GetRungSizeInPixels();
        int GetOffsetToLadderArea();
        int AddLadderLine(Point currentStartPostion);
        void AddLadderColumn(Point currentStartPostion);
        void DeleteCoil(Point currentStartPostion, IStack currentUndoStack);
        void DeleteLadderLine(Point currentStartPostion);
        void DeteteLadderColumn(Point currentStartPostion);
        bool IsDisableParallel(string programName, int programID, IRungElement rungElement);
        bool IsTimerPlacedBetweenVerticalLine(string programName, int programID, IRungElement rungElement);
        bool IsEndEquivalentProper(string programName, int programID, IRungElement rungElement);
        bool IsOutputEquivalentStrict(string programName, int programID, IRungElement rungElement);
        /// <summary>
        /// Takes no arguments, while the IRungElement member of the same name takes a fixed flag, a
        /// column number and a continuous-rung flag.
        /// </summary>
        void SetRPRInfo();
        /// <summary>
        /// AddPowerRails is sized from a rung Size, and DeletePowerRails takes no arguments.
        /// </summary>
        void AddPowerRails(System.Drawing.Size newRungSize);
        void DeletePowerRails();
        void AddConnectingLines(IRung newRungElementList);
        void IncreaseLadderWidth(int columns, System.Drawing.Point rprPosition);
        bool HasMemberOnLeft(IIndexList indexList, int member);
        bool CleanupRung();
        void RelocateElements();
        int GetLadderLines();
        void SetLadderLines(int value);
        int GetLadderColumns();
        void SetLadderColumns(int value);
        int GetNumberOfRungCommentLinesToDisplay();
        int GetNumberOfLadderLinesToDisplay();
        int GetNumberOfMnemonicLinesToDisplay();
        /// <summary>
        /// Checks the rung against a PLC, a symbol table and an integer system version, and reports
        /// the outcome as a bool.
        /// </summary>
        bool CheckPlcSystemVersion(IPlc plc, ISymbolTable symbolTable, int systemVersion);
        /// <summary>
        /// Three ways to read the selection: an enumerable, a list, and a list limited to a given
        /// rectangle.
        /// </summary>
        IEnumerable<IRungElement> GetSelectedRungElements();
        List<IRungElement> GetSelectedRungElementsList();
        List<IRungElement> GetSelectedRungElementsList(Rectangle selectedRungArea);
        void SetIsRungCommented(bool newValue);
        /// <summary>
        /// Each search takes a ref Point through which the found position is reported;
        /// FindStringToReplace also reports through a ref int and takes a flag for inverted
        /// matches.
        /// </summary>
        bool FindString(string stringToFind, WindLDR.Globals.Enums.Search searchParameters, ISymbolTable symbolTable, ref Point logicalPosition);
        bool FindInstruction(string instructionName, WindLDR.Globals.Enums.Search searchParameters, ref Point logicalPosition);
        bool FindStringToReplace(string stringToFind, WindLDR.Globals.Enums.Search searchParameter, ISymbolTable symbolTable, ref Point logicalPosition, ref int pointToReplace, bool searchForInvert);
        /// <summary>
        /// Bookmarks are created with both a uint index and a Point, and can then be found or
        /// deleted by either one.
        /// </summary>
        void CreateBookmark(uint bookmarkIndex, Point xyPosition);
        void DeleteBookmark(uint bookmarkIndex);
        void DeleteBookmark(Point xyPosition);
        void DeleteAllBookmarks();
        IRungElement FindBookmark(uint bookmarkIndex);
        IRungElement FindBookmark(Point xyPosition);
        int GetBookmarkCount();
        void SetIsRungSelected(bool newValue);
        void DeleteSelection(IStack undoStack);
        Rectangle GetSelectedRungArea();
        List<IRungElement> CopySelection();
        List<IRungElement> RetriveSelectedRungElements();
        /// <summary>
        /// Returns a new IRung rather than changing this one.
        /// </summary>
        IRung CreateDeepCopy();
        List<OperandStruct> GetSelectedOperands();
    }
}
