using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.DataClasses.Instructions.BoxElements;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.Instructions.TwoInputElements;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// Serializable, so every field below, including the element and mnemonic lists, takes part
    /// when a rung is serialized; the right-rail preferences are read from the global options at
    /// run time and are not stored here.
    /// </summary>
    [Serializable]
    public class Rung : IRung
    {
        /// <summary>
        /// Every element on the rung, rails and bookmarks included. AddElement puts a left power
        /// rail at index 0 and inserts the rest by the line, then column, of their first input,
        /// which is why most loops start at 1 and why several searches stop at the first element
        /// starting below their target line. Entries added straight to this list (bookmarks, some
        /// fill lines, a right rail created on demand) stay out of that order until
        /// SortRungElements runs.
        /// </summary>
        protected List<IRungElement> rungElementList = null;
        private String rungComment = String.Empty;
        /// <summary>
        /// Set true by both constructors, by AddRungElement, SetIsRungCommented and by failed
        /// checks in CheckPlcSystemVersion; the IsModified property reads and sets it.
        /// </summary>
        private bool isModified = false;
        private int rungIndex = 0;
        protected int startAddress = 0;
        private UInt32 startLineNumber = 1;
        private long startPixel = 0;
        /// <summary>
        /// Stored size of the rung: Width is the column of the right power rail and Height the
        /// number of ladder lines. It differs from GetRungSize, which measures the elements;
        /// SetLadderLines and SetLadderColumns change it and resize the rails, while the RungSize
        /// property replaces it without touching them.
        /// </summary>
        private Size rungSize;
        private int commentLines = 0;
        /// <summary>
        /// Inclusive corner cells of a part selection, stored by IRung.SetIsRungPartSelected; both
        /// are (-1, -1) when no part is selected.
        /// </summary>
        private Point upperLeft;
        private Point lowerRight;
        /// <summary>
        /// Plain flag behind the IsSelected property; IsRungSelected and SetIsRungSelected use bit
        /// 2 of attributes instead, and nothing here keeps the two in step.
        /// </summary>
        private bool isSelected = false;
        protected Point startPosition;
        /// <summary>
        /// Bit field described on the Attributes property. Its setters clear one bit with the masks
        /// 0xFE, 0xFB or 0xF7, which also clear every bit above bit 7.
        /// </summary>
        private int attributes = 0;
        /// <summary>
        /// Running numbers given to the ContinuationLineNext and ContinuationLinePrev markers in
        /// AddContinuationLines. They are only ever incremented there, so folding the same rung
        /// again continues the numbering instead of restarting at 1.
        /// </summary>
        private int continuationLineNext = 0;
        private int continuationLinePrevious = 0;
        private int startAdressByte = 0;
        /// <summary>
        /// Mnemonic list of the rung; SetMnemonicList and Dispose replace the reference, and
        /// GetNumberOfMnemonicLinesToDisplay counts only its visible entries.
        /// </summary>
        private IMnemonicList mnemonicList = null;

        /// <summary>
        /// Builds an empty rung with no power rails at all, unlike the indexed constructor. Its
        /// stored size comes from preferences: RPRColumnNo columns by one line when the right rail
        /// column is fixed, otherwise 2 by 1. CreateDeepCopy uses this constructor because it
        /// copies the rails from the source rung.
        /// </summary>
        public Rung()
        {
            rungElementList = new List<IRungElement>();
            rungIndex = 0;
            startAddress = 0;
            startPixel = 0;
            mnemonicList = new MnemonicList();

            if (Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
                rungSize = new Size(Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo, 1);
            else
                rungSize = new Size(2, 1);
            commentLines = 0;
            upperLeft = new Point(-1, -1);
            lowerRight = new Point(-1, -1);
            isModified = true;
            continuationLineNext = 0;
            continuationLinePrevious = 0;
        }

        /// <summary>
        /// Builds a rung that already holds both rails, placed by AddPowerRails at column
        /// RPRColumnNo when that column is fixed or at column 2 otherwise, one line tall. Temporary
        /// rungs made with it in this class mostly clear the list or call DeletePowerRails first so
        /// that only the elements they collect remain.
        /// </summary>
        public Rung(Int32 rungIndex)
        {
            rungElementList = new List<IRungElement>();
            this.rungIndex = rungIndex;
            startAddress = 0;
            startPixel = 0;
            mnemonicList = new MnemonicList();

            if (Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
            {
                rungSize = new Size(Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo, 1);
                AddPowerRails(new Size(Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo, 1));
            }
            else
            {
                rungSize = new Size(2, 1);
                AddPowerRails(new Size(2, 1));
            }

            commentLines = 0;
            upperLeft = new Point(-1, -1);
            lowerRight = new Point(-1, -1);
            isModified = true;
        }

        void IRung.SetInstruction(int ladderLine, int column, IRungElement instruction)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IMnemonicList GetMnemonicList()
        {
            return mnemonicList;
        }

        public void SetMnemonicList(IMnemonicList newMnemonicList)
        {
            mnemonicList = newMnemonicList;
        }

        /// <summary>
        /// Checks that every element is wired on both sides and posts one error per broken
        /// connection to the current message list. It keeps going after a failure, so a single call
        /// reports all problems and returns false if any was found. Vertical lines need a
        /// connection at their top and bottom unless they sit in the right rail's column; other
        /// elements need a feed at each input not in column 0 and, when OutputMustBeConnected says
        /// so, a continuation from their output.
        /// </summary>
        public bool IsConnected(String programName, Int32 programID)
        {
            // GetRightPowerRailPosition appends a right rail at the stored width when none exists,
            // so running this check can add an element to the list.
            Point rightPowerRail = GetRightPowerRailPosition();
            bool returnValue = true;
            XMLResourceManager resourceMgr = XMLResourceManager.Default;
            // Start at 1, as we will ignore the left power rail.
            for (int rungElementIndex = 1; rungElementIndex < rungElementList.Count; rungElementIndex++)
            {
                IRungElement rungElement = rungElementList[rungElementIndex];
                // Rails and bookmarks carry no connections of their own and are not checked.
                if (rungElement.GetCoilType() == CoilTypes.LeftPowerRail
                    || rungElement.GetCoilType() == CoilTypes.RightPowerRail
                    || rungElement.GetCoilType() == CoilTypes.Bookmark)
                    continue;

                if (rungElement.GetCoilType() == CoilTypes.VerticalLine) // vertical lines
                {
                    // A vertical line in the right rail's column is taken as joined to the rail
                    // and skips both tests below.
                    if (rightPowerRail.X != rungElement.GetStartPosition(0).X) // if no vertical lines are connected to the right power rail
                    {
                        // The top counts as connected when another vertical line runs into it from
                        // above, or when a non-vertical element ends there and another starts
                        // there; see HasTwoElementsAtTop.
                        if (!HasTwoElementsAtTop(rungElement.GetStartPosition(0)))
                        {
                            String errorMessage =
                                resourceMgr.GetMLString("CONVERSION_ERROR_027");

                            String finalErrorMessage = String.Format(
                                errorMessage, rungElement.GetSymbolName());

                            IError error = new MessageHandler.Error();
                            error.ProgramID = programID;
                            error.ProgramName = programName;
                            error.RungIndex = RungIndex;
                            error.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                            error.RungElementID = rungElement.ID;
                            error.ErrorMessage = finalErrorMessage;
                            error.ErrorHelpId = 19;
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                            returnValue = false;
                        }
                        // The bottom counts as connected when any element has an input there or a
                        // non-vertical element ends there; see HasOneElementAtBottom.
                        if (!HasOneElementAtBottom(rungElement.GetEndPosition(0)))
                        {
                            String errorMessage =
                                resourceMgr.GetMLString("CONVERSION_ERROR_026");

                            String finalErrorMessage = String.Format(
                                errorMessage, rungElement.GetSymbolName());

                            IError error = new MessageHandler.Error();
                            error.ProgramID = programID;
                            error.ProgramName = programName;
                            error.RungIndex = RungIndex;
                            error.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                            error.RungElementID = rungElement.ID;
                            error.ErrorMessage = finalErrorMessage;
                            error.ErrorHelpId = 20;
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                            returnValue = false;
                        }
                    }
                }
                else // any other element
                {
                    // Each input position is checked on its own, so a multi-input element such as
                    // a counter can produce several errors. Inputs in column 0 touch the left rail
                    // and need nothing else; elsewhere FindSomethingEndingAt must find an output
                    // ending there or a vertical line running down into that cell.
                    for (int inputIndex = 0; inputIndex < rungElement.GetNoOfInputPositions(); inputIndex++)
                    {
                        if (rungElement.GetStartPosition(inputIndex).X > 0
                            && FindSomethingEndingAt(rungElement.GetStartPosition(inputIndex)) == -1)
                        {
                            String errorMessage =
                                resourceMgr.GetMLString("CONVERSION_ERROR_028");

                            String finalErrorMessage = String.Format(
                                errorMessage, rungElement.GetSymbolName());

                            IError error = new MessageHandler.Error();
                            error.ProgramID = programID;
                            error.ProgramName = programName;
                            error.RungIndex = RungIndex;
                            error.ErrorPositionOnRung = rungElement.GetStartPosition(inputIndex);
                            error.RungElementID = rungElement.ID;
                            error.ErrorMessage = finalErrorMessage;
                            error.ErrorHelpId = 21;
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                            returnValue = false;
                        }
                    }
                    // Only elements that report OutputMustBeConnected and have at least one input
                    // are checked. The output is accepted when it ends in the right rail's column,
                    // when a non-vertical element takes it as an input, or when a vertical line
                    // passes down into that point.
                    if (rungElement.OutputMustBeConnected())
                    {
                        if (rungElement.GetNoOfInputPositions() > 0)
                        {
                            if (rungElement.GetEndPosition(0).X != rightPowerRail.X
                                && FindNonVerticalLineStartingAt(rungElement.GetEndPosition(0)) == -1
                                && FindVerticalLineEndingAt(rungElement.GetEndPosition(0)) == -1)
                            {
                                String errorMessage =
                                    resourceMgr.GetMLString("CONVERSION_ERROR_029");

                                String finalErrorMessage = String.Format(
                                    errorMessage, rungElement.GetSymbolName());

                                IError error = new MessageHandler.Error();
                                error.ProgramID = programID;
                                error.ProgramName = programName;
                                error.RungIndex = RungIndex;
                                error.ErrorPositionOnRung = rungElement.GetEndPosition(0);
                                error.RungElementID = rungElement.ID;
                                error.ErrorMessage = finalErrorMessage;
                                error.ErrorHelpId = 22;
                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                                returnValue = false;
                            }
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the first vertical line whose top is exactly at location, or null. Index 0 is
        /// skipped as the left rail's slot; AddElement never accepts a vertical line in column 0
        /// anyway.
        /// </summary>
        public IRungElement GetVerticalLineAt(Point location)
        {
            for (int i = 1; i < rungElementList.Count; i++)
            {
                IRungElement rungElement = rungElementList[i];
                if (CoilTypes.VerticalLine == rungElement.GetCoilType()
                    && location == rungElement.GetStartPosition(0))
                    return rungElement;
            }
            return null;
        }

        /// <summary>
        /// Returns the first element other than a rail, vertical line or bookmark whose first input
        /// is exactly at location. Cells an element only covers, such as the second column of a
        /// two-column box, do not match; GetNonVerticalLineCovering handles those.
        /// </summary>
        public IRungElement GetNonVerticalLineAt(Point location)
        {
            for (int i = 1; i < rungElementList.Count; i++)
            {
                IRungElement rungElement = rungElementList[i];
                int coilType = rungElement.GetCoilType();
                if (CoilTypes.VerticalLine != coilType
                    && CoilTypes.LeftPowerRail != coilType
                    && CoilTypes.RightPowerRail != coilType
                    && CoilTypes.Bookmark != coilType
                    && location == rungElement.GetStartPosition(0))
                    return rungElement;
            }
            return null;
        }

        /// <summary>
        /// Returns true when line can be cut from the line below it: no vertical line and no
        /// multi-input counter or shift register spans the gap between line and line + 1.
        /// RungAddContinuationLines applies the same test to split a rung into independent bands,
        /// and ClearContinuationLineNext uses this method to find where a wrapped block ends.
        /// </summary>
        public bool CheckNoVerticalLine(int line)
        {

            //check no vertical line
            for (int j = 0; j < rungElementList.Count; j++)
            {
                IRungElement rungElement = rungElementList[j];
                switch (rungElement.GetCoilType())
                {
                    case CoilTypes.VerticalLine:
                        if ((rungElement.GetStartPosition(0).Y <= line && line < rungElement.GetEndPosition(0).Y))
                        {
                            return false;
                        }
                        break;
                    case CoilTypes.CounterAdding:
                    case CoilTypes.ShiftRegisterForward:
                    case CoilTypes.ShiftRegisterReverse:
                    case CoilTypes.CounterDualPulse:
                    case CoilTypes.CounterUpDown:
                    case CoilTypes.CounterAddingDoubleWord:
                    case CoilTypes.CounterDualPulseDoubleWord:
                    case CoilTypes.CounterUpDownDoubleWord:
                        if ((rungElement.GetStartPosition(0).Y <= line
                                && line < rungElement.GetStartPosition(rungElement.GetNoOfInputPositions() - 1).Y))
                        {

                            return false;
                        }
                        break;
                    default:
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the index of a vertical line in location's column that runs down into location,
        /// meaning its top is above location.Y and its bottom at or below it, or -1. For a line
        /// from (3,1) to (3,3), the points (3,2) and (3,3) match but its top (3,1) does not.
        /// </summary>
        public int FindVerticalLineEndingAt(Point location)
        {
            for (int index = 1; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];
                if (CoilTypes.Bookmark == rungElement.GetCoilType())
                    continue;
                // Relies on the list being in line order: once an element starts below the target
                // line no later element can match, so the scan ends.
                if (rungElement.GetStartPosition(0).Y > location.Y) //vertical is the last element on the rung
                    return -1;
                if (CoilTypes.VerticalLine == rungElement.GetCoilType())
                {
                    if (rungElement.GetEndPosition(0).X != location.X)
                        continue;

                    if (location.Y > rungElement.GetStartPosition(0).Y
                        && location.Y <= rungElement.GetEndPosition(0).Y)
                        return index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the index of the first non-bookmark element with any of its inputs at location,
        /// or -1. It checks every input position and has no early exit, so it also works when the
        /// list is out of order; vertical lines are not excluded.
        /// </summary>
        public int FindSomethingStartingAt(Point location)
        {
            for (int index = 1; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];
                if (CoilTypes.Bookmark == rungElement.GetCoilType())
                    continue;
                for (int inputIndex = 0; inputIndex < rungElement.GetNoOfInputPositions(); inputIndex++)
                {
                    if (rungElement.GetStartPosition(inputIndex) == location)
                    {
                        return index;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Same as FindSomethingStartingAt but ignores vertical lines and stops once an element
        /// starts below location's line, so it assumes the sorted order AddElement keeps.
        /// </summary>
        public int FindNonVerticalLineStartingAt(Point location)
        {
            for (int index = 1; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];
                if (CoilTypes.Bookmark == rungElement.GetCoilType())
                    continue;
                if (rungElement.GetStartPosition(0).Y > location.Y) //line is the last element on the rung
                    return -1;

                if (CoilTypes.VerticalLine != rungElement.GetCoilType())
                {
                    for (int inputIndex = 0; inputIndex < rungElement.GetNoOfInputPositions(); inputIndex++) //multi cell units
                    {
                        if (rungElement.GetStartPosition(inputIndex) == location)
                        {
                            return index;
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the index of the first element, other than a vertical line or bookmark, whose
        /// output ends exactly at location, or -1; like the other sorted searches it stops at the
        /// first element starting below location's line.
        /// </summary>
        public int FindNonVerticalLineEndingAt(Point location)
        {

            for (int index = 1; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];
                int rungElementCoilType = rungElement.GetCoilType();

                if (CoilTypes.Bookmark == rungElementCoilType)
                    continue;

                //line is the last element on the rung
                if (rungElement.GetStartPosition(0).Y > location.Y)
                    return -1;

                if (CoilTypes.VerticalLine != rungElementCoilType
                    && rungElement.GetEndPosition(0) == location)
                    return index;
            }

            return -1;
        }

        /// <summary>
        /// Returns the index of a vertical line whose top is exactly at location, or -1, stopping
        /// once an element starts below location's line.
        /// </summary>
        public int FindVerticalLineStartingAt(Point location)
        {
            for (int index = 1; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];
                if (CoilTypes.Bookmark == rungElement.GetCoilType())
                    continue;
                if (CoilTypes.VerticalLine == rungElement.GetCoilType()
                    && rungElement.GetStartPosition(0) == location)
                    return index;
                if (rungElement.GetStartPosition(0).Y > location.Y) //vertical is the last element on the rung
                    return -1;
            }
            return -1;
        }

        /// <summary>
        /// Returns the index of a horizontal line on location's line whose span strictly contains
        /// location.X, so its two ends do not count: a line from column 2 to column 5 passes
        /// through columns 3 and 4 only. Only horizontal lines are tested against the line-order
        /// early exit.
        /// </summary>
        public int FindHorizontalLinePassingThrough(Point location)
        {
            for (int index = 1; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];
                if (CoilTypes.HorizontalLine == rungElement.GetCoilType())
                {
                    if (rungElement.GetStartPosition(0).Y > location.Y)
                        return -1;
                    if (rungElement.GetStartPosition(0).Y == location.Y
                        && rungElement.GetStartPosition(0).X < location.X
                        && location.X < rungElement.GetEndPosition(0).X)
                        return index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Narrows the rung by deleting, from right to left, every column that only horizontal
        /// lines cross, until the right rail's column is no more than minimumRungWidth. For each
        /// deleted column, horizontal lines starting in it are removed, those crossing it from
        /// further left are adjusted, and everything starting to its right, the right rail
        /// included, moves one column left; the caret in current moves with them. Returns true if
        /// any column went, after which the stored width is set to the rail's new column.
        /// </summary>
        public bool RemoveHorizontalLine(int minimumRungWidth, ref Point current)
        {
            int rightPowerRail = GetRightPowerRailPosition().X;
            bool retValue = false;
            // Example: with the rail at column 10 and minimumRungWidth 9, column 9 is tested
            // first; if only horizontal lines cross it, it is removed, the rail moves to 9 and the
            // next pass stops at the width check.
            for (int i = rightPowerRail - 1; i >= 0; i--)
            {
                if (rightPowerRail <= minimumRungWidth)
                    break;

                int rungElementIndex = 0;
                // A column is blocked by any non-horizontal element with start.X <= i < end.X.
                // Vertical lines and the rails start and end in one column, so they never block.
                for (rungElementIndex = 0; rungElementIndex < rungElementList.Count; rungElementIndex++)
                {
                    IRungElement rungElement = rungElementList[rungElementIndex];
                    if (CoilTypes.HorizontalLine != rungElement.GetCoilType()
                        && rungElement.GetStartPosition(0).X <= i
                        && i < rungElement.GetEndPosition(0).X)
                        break;
                }

                if (rungElementIndex == rungElementList.Count) // no logic going through i
                {
                    rungElementIndex = 0;
                    for (; rungElementIndex < rungElementList.Count; rungElementIndex++)
                    {
                        IRungElement rungElement = rungElementList[rungElementIndex];
                        if (CoilTypes.HorizontalLine == rungElement.GetCoilType()
                            && rungElement.GetStartPosition(0).X <= i
                            && i < rungElement.GetEndPosition(0).X)
                        {
                            // A horizontal line starting in the removed column is deleted and the
                            // index stepped back so the element sliding into its slot is not
                            // skipped; one starting further left but crossing it has its start set
                            // to column i.
                            if (rungElement.GetStartPosition(0).X == i)
                            {
                                rungElementList.RemoveAt(rungElementIndex);
                                rungElementIndex--;
                            }
                            else
                            {
                                rungElement.SetStartPosition(0, new Point(i,
                                    rungElement.GetEndPosition(0).Y));
                            }
                        }
                        else if (rungElement.GetStartPosition(0).X > i)
                        {
                            // Everything starting right of the removed column, the right rail
                            // included, shifts one column left.
                            rungElement.SetStartPosition(0, new Point(
                                rungElement.GetStartPosition(0).X - 1,
                                rungElement.GetStartPosition(0).Y));
                        }
                    }
                    // Keeps the caret on the same content when a column to its left disappears.
                    if (i < current.X)
                        current.X -= 1;
                    rightPowerRail -= 1;
                    retValue = true;
                }
            }
            if (retValue)
                SetLadderColumns(rightPowerRail);
            return retValue;
        }

        /// <summary>
        /// Rewrites every element's index list so no entry points to a horizontal line: each such
        /// entry is replaced, in place, by that line's own list, again and again, so chains of
        /// lines collapse onto the elements behind them. The horizontal lines stay in
        /// rungElementList and the method always returns -1.
        /// </summary>
        public int RemoveHorizontalLines()
        {
            for (int rungElementIndex = 0; rungElementIndex < rungElementList.Count; rungElementIndex++)
            {
                IRungElement rungElement = rungElementList[rungElementIndex];
                Int32 indexListIndex;
                while ((indexListIndex = FindHorizontalLineOnRHS(rungElement.GetIndexList())) != -1)
                {
                    ReplaceIndexWithIndexList(rungElement, indexListIndex);
                }
            }
            return -1;
        }

        /// <summary>
        /// Builds a new index list for rungElement in which each occurrence of indexToReplace is
        /// swapped, in place, for the entries of that element's own list, keeping order. Example:
        /// [2, 5, 7] with indexToReplace 5 and element 5 holding [1, 3] becomes [2, 1, 3, 7]. An
        /// indexToReplace of -1 means nothing to replace.
        /// </summary>
        public void ReplaceIndexWithIndexList(IRungElement rungElement, Int32 indexToReplace)
        {
            if (-1 != indexToReplace)
            {
                IndexList tempIndexList = new IndexList();
                IRungElement indexToCopy = rungElementList[indexToReplace];
                for (int index = 0; index < rungElement.GetIndexList().GetIndexCount(); index++)
                {
                    Int32 indexInIndex = rungElement.GetIndexList().GetIndex(index);
                    if (indexInIndex != indexToReplace)
                    {
                        tempIndexList.AddIndex(indexInIndex);
                    }
                    else
                    {
                        for (int i = 0; i < indexToCopy.GetIndexList().GetIndexCount(); i++)
                        {
                            tempIndexList.AddIndex(indexToCopy.GetIndexList().GetIndex(i));
                        }
                    }
                }
                rungElement.SetIndexList(tempIndexList);
            }
        }

        /// <summary>
        /// Returns the first entry of indexList that is a valid index into this rung and points to
        /// a horizontal line, or -1; out-of-range entries are ignored.
        /// </summary>
        public int FindHorizontalLineOnRHS(IIndexList indexList)
        {
            for (int i = 0; i < indexList.GetIndexCount(); i++)
            {
                Int32 j = indexList.GetIndex(i);
                if (j >= 0 && j < rungElementList.Count)
                {
                    IRungElement rungElement = rungElementList[j];
                    if (rungElement.GetCoilType() == CoilTypes.HorizontalLine)
                        return j;
                }
            }
            return -1;
        }

        public int TraceVerticalLineUpFrom(Point positionToCheck)
        {
            int retValue = -1;
            int vertical = 0;

            IRungElement rungElement;

            while ((vertical = FindVerticalLineEndingAt(positionToCheck)) != -1)
            {
                retValue = vertical;
                rungElement = rungElementList[vertical];
                if (rungElement.GetStartPosition(0).Y <= 0)
                    break;

                positionToCheck = rungElement.GetStartPosition(0);
            }
            if (retValue == -1)
                return -1;

            rungElement = rungElementList[retValue];

            //-1 if vertical line is not used by any other element.
            int horizontalLine = FindNonVerticalLineEndingAt(rungElement.GetStartPosition(0));
            return horizontalLine;
        }

        /// <summary>
        /// Appends every entry of the index list of the element at fromIndex to that of the element
        /// at toIndex; entries are not de-duplicated, and -1 on either side or equal indexes do
        /// nothing.
        /// </summary>
        public void CopyAdjListEntryFromTo(int fromIndex, int toIndex)
        {
            if (fromIndex == -1)
                return;
            if (toIndex == -1 || fromIndex == toIndex)
                return;

            IRungElement fromElement = rungElementList[fromIndex];
            IRungElement toElement = rungElementList[toIndex];

            for (int index = 0; index < fromElement.GetIndexList().GetIndexCount(); index++)
            {
                Int32 value = fromElement.GetIndexList().GetIndex(index);
                toElement.GetIndexList().AddIndex(value);
            }
        }

        /// <summary>
        /// Returns the index of the right rail, searching from index 1. When there is none, a rail
        /// is built at the width and height measured by GetRungSize and added; -1 comes back only
        /// if AddElement did not keep it.
        /// </summary>
        public Int32 GetRightPowerRailIndex()
        {
            for (int i = 1; i < rungElementList.Count; i++)
            {
                if (rungElementList[i].GetCoilType() == CoilTypes.RightPowerRail)
                    return i;
            }
            //not found so create a default instance.
            RightPowerRail rightPowerRail = new RightPowerRail(
                new Point(GetRungSize().Width, 0), GetRungSize().Height);
            // AddElement places the new rail by line and column like any element, so it is
            // searched for again rather than assumed to be last.
            AddElement(rightPowerRail);
            for (int i = 1; i < rungElementList.Count; i++)
            {
                if (rungElementList[i].GetCoilType() == CoilTypes.RightPowerRail)
                    return i;
            }
            // This should never be reached.
            return -1;
        }

        public IRungElement GetNonVerticalLineCovering(Point position)
        {
            for (int index = 0; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];

                int coilType = rungElement.GetCoilType();
                if (coilType == CoilTypes.LeftPowerRail
                    || coilType == CoilTypes.RightPowerRail
                    || coilType == CoilTypes.VerticalLine
                    || coilType == CoilTypes.Bookmark)
                    continue;

                // 1st input
                if (position.X == rungElement.GetStartPosition(0).X
                    && rungElement.GetStartPosition(0).Y <= position.Y
                    && position.Y <= rungElement.GetStartPosition(rungElement.GetNoOfInputPositions() - 1).Y)
                    return rungElement;
                if (position.Y == rungElement.GetStartPosition(0).Y
                    && rungElement.GetStartPosition(0).X <= position.X
                    && position.X <= (rungElement.GetStartPosition(0).X
                                    + rungElement.GetRungElementSize().Width - 1))
                    return rungElement;
                if (position.X >= rungElement.GetStartPosition(0).X
                    && position.X <= (rungElement.GetStartPosition(0).X
                                    + rungElement.GetRungElementSize().Width - 1)
                    && position.Y >= rungElement.GetStartPosition(0).Y
                    && position.Y <= (rungElement.GetStartPosition(0).Y
                                    + rungElement.GetRungElementSize().Height - 1))
                    return rungElement;
            }
            return null;
        }

        /// <summary>
        /// True when the list is empty or holds nothing after index 0 but rails and bookmarks; the
        /// element at index 0 itself is not examined.
        /// </summary>
        private bool IsRungEmpty()
        {
            if (GetRungElementCount() <= 0)
                return true;

            for (int index = 1; index < GetRungElementCount(); index++)
            {
                int coilType = rungElementList[index].GetCoilType();
                if (CoilTypes.LeftPowerRail != coilType
                    && CoilTypes.Bookmark != coilType
                    && CoilTypes.RightPowerRail != coilType)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Folds a rung wider than columns into blocks stacked under each other, each as tall as
        /// the original rung, and joins the cut wires with paired ContinuationLineNext and
        /// ContinuationLinePrev markers. Elements are moved in place; in the folding path the power
        /// rails are deleted during the work and rebuilt at column columns at the end.
        /// </summary>
        private void AddContinuationLines(Size newRungSize, int columns, ref Point current)
        {
            // A block needs room for content plus a marker column at each side, so anything under
            // 9 columns is raised to 9.
            int MINIMUM_RUNG_WIDTH = 9;
            if (columns < MINIMUM_RUNG_WIDTH)
                columns = MINIMUM_RUNG_WIDTH;

            // A rung holding only rails, or one already narrower than columns, is just widened to
            // columns; one exactly that wide is left as it is.
            if (IsRungEmpty()) // the rung is empty
            {
                ChangeLadderWidth(columns);
                return;
            }
            if (newRungSize.Width == columns)
                return; // no continuation lines needed
            if (newRungSize.Width < columns)
            {
                ChangeLadderWidth(columns);
                return;
            }

            int i;
            int j;
            List<List<int>> vetStartEnd;

            int indexStart;

            int start;
            int position;

            IRungElement rungElement;

            // Move load-compare instructions off the column just before the RPR
            do
            {
                // Restarts from the first element after every AddLadderColumn, because inserting a
                // column shifts positions and may push another element onto the same column; the
                // do-while ends only when a full pass finds none.
                indexStart = 0;
                for (indexStart = 0; indexStart < rungElementList.Count; indexStart++)
                {
                    rungElement = rungElementList[indexStart];

                    Point startPos = rungElement.GetStartPosition(0);
                    int cellType = rungElement.GetCoilType();

                    // Only elements with coil types 1327 to 1332, as the bounds stand, are
                    // considered for this move.
                    if (cellType < 1327 || cellType > 1332)
                        continue;

                    startPos = rungElement.GetStartPosition(0);
                    position = startPos.X;

                    // start is the element's column inside its block. With columns 10, column 8
                    // stays 8 in the first block; in a rung 20 wide, column 17 gives ((17 - 9) %
                    // 8) + 1 = 1, while column 16 gives 8, which equals columns - 2 and so gets a
                    // column inserted in front of it.
                    if (position < columns - 1)
                    {
                        start = position;
                    }
                    else if (GetRungSize().Width < ((columns - 1) * 2))
                    {
                        start = position - (columns - 1);
                    }
                    else
                    {
                        start = ((position - (columns - 1)) % (columns - 2)) + 1;
                    }

                    // columns - 2 is the last content column of a block, just left of the column
                    // where ContinuationLineNext markers are placed.
                    if (start == columns - 2)
                    {
                        AddLadderColumn(rungElement.GetStartPosition(0));
                        break;
                    }
                }
            }
            while (indexStart != rungElementList.Count);

            newRungSize = GetRungSize();

            // Rails are removed so they are neither wrapped nor counted while columns are packed;
            // AddPowerRails restores them at the end.
            DeletePowerRails();

            // i is the number of blocks and j the total width after splitting: the first two
            // blocks together take 2 * (columns - 1) columns and each further block columns - 2.
            // Example with columns 10 and width 30: 30 - 18 = 12 columns remain, 12 / 8 = 1 with
            // remainder 4, so i = 4 and j = 18 + 2 * 8 = 34.
            if (newRungSize.Width <= ((columns - 1) * 2))
            {
                i = 2; // start on the second block
                j = ((columns - 1) * 2);
            }
            else
            {
                //Number of blocks per column.
                i = 2 + ((newRungSize.Width - ((columns - 1) * 2)) / (columns - 2))
                    + (((newRungSize.Width - ((columns - 1) * 2))
                                % (columns - 2) > 0) ? 1 : 0);
                j = ((columns - 1) * 2) + (i - 2) * (columns - 2);
            }

            //width of rung when all the spliiting is done.
            ChangeLadderWidth(j, new Point(newRungSize.Width, newRungSize.Height));
            // The call above moves right-aligned outputs out to column j, then PackLadderWidth
            // removes whole empty blocks, lowering j and i to match.
            PackLadderWidth(columns, ref j, ref i);
            newRungSize.Width = j;

            // Splits multi-column horizontal lines into one-column pieces so each piece can move
            // to the block that holds its column.
            ExpandHorizontalLines();

            // vetStartEnd holds up to 1024 pairs: [0] is the number of extra lines inserted for a
            // tall element wrapped to a block's right edge, [1] the line it was placed on. The [0]
            // values later offset where ContinuationLinePrev markers go. Pairs are filled from
            // index 0 and indexStart counts them.
            vetStartEnd = new List<List<int>>(1024);
            for (int m = 0; m < 1024; m++)
            {
                vetStartEnd.Add(new List<int>(new int[] { 0, 0 }));
            }

            indexStart = 0;
            Point tmpPos;
            for (int eachElement = rungElementList.Count - 1; eachElement >= 0; eachElement--)
            {
                //New changes in size.
                IRungElement element = rungElementList[eachElement];

                Size rungElementSize = element.GetRungElementSize();

                tmpPos = element.GetStartPosition(0);

                // An element is wrapped when its right edge reaches column columns or beyond: with
                // columns 10, one at column 9 and width 1 moves, one at column 8 stays in the
                // first block.
                if (tmpPos.X + rungElementSize.Width >= columns)
                {
                    //need to change
                    tmpPos = element.GetStartPosition(0);
                    start = tmpPos.X;
                    tmpPos = element.GetStartPosition(0);
                    int tmpStart = tmpPos.Y;
                    tmpPos = element.GetStartPosition(0);
                    int lineStart = tmpPos.Y;

                    int newRungSizeHeight = newRungSize.Height;
                    tmpPos = element.GetStartPosition(0);
                    int xPos = (tmpPos.X + rungElementSize.Width - 1 - (columns - 2))
                        / (columns - 2);

                    tmpPos = element.GetStartPosition(0);
                    tmpStart = lineStart
                        + (newRungSizeHeight
                                * (xPos
                                    + (((tmpPos.X + rungElementSize.Width - 1 - (columns - 2))
                                                % (columns - 2) > 0) ? 1 : 0)));

                    tmpPos = element.GetStartPosition(0);
                    start = ((tmpPos.X - (columns - 1)) % (columns - 2)) + 1;

                    tmpPos = element.GetStartPosition(0);
                    if (tmpPos.X == (j - rungElementSize.Width))
                    {
                        //This is for wide Timer or Counter
                        start = columns - rungElementSize.Width;
                        tmpStart -= newRungSize.Height;
                        if (element.GetRungElementSize().Height > 1)
                        {
                            vetStartEnd[indexStart][0] = rungElementSize.Height - 1;

                            for (int iadd = 0; iadd < vetStartEnd[indexStart][0]; iadd++)
                            {
                                AddLadderLine(new Point(start, tmpStart + 1));
                            }
                        }
                        else
                        {
                            vetStartEnd[indexStart][0] = 0;
                        }
                        vetStartEnd[indexStart][1] = tmpStart;
                        ++indexStart;
                    }
                    else
                    {
                        tmpPos = element.GetStartPosition(0);
                        if ((((tmpPos.X + rungElementSize.Width - 1) % (columns - 2)) == 0))
                        {
                            tmpPos = element.GetStartPosition(0);
                            if (((tmpPos.X + rungElementSize.Width - 1) / (columns - 2)) > 1)
                            {
                                vetStartEnd[indexStart][0] = 0;
                                vetStartEnd[indexStart][1] = tmpStart;
                                ++indexStart;
                            }
                        }
                    }

                    tmpPos = element.GetStartPosition(0);
                    if (tmpPos.X <= current.X && current.X <= element.GetEndPosition(0).X)
                    {
                        tmpPos = element.GetStartPosition(0);
                        if (tmpPos.Y <= current.Y && current.Y <= element.GetEndPosition(0).Y)
                        {
                            current.X = start;
                            current.Y = tmpStart;
                        }
                    }
                    element.SetStartPosition(0, new Point(start, tmpStart));
                }
            }

            SortRungElements();

            try
            {
                vetStartEnd.Sort(0, indexStart, new Sorter());
            }
            catch (Exception exp)
            {
                Console.WriteLine("Exception while sorting: " + exp.Message);
            }
            vetStartEnd[indexStart][0] = 0;

            //Lets add the contineous line here.
            start = 0;
            position = 0;
            IRungElement logicElement;
            for (int y = 0; y < i - 1; y++)
            {
                for (int x = 0; x < newRungSize.Height; x++)
                {
                    Point tempPoint = new Point((columns - 1), y * newRungSize.Height + x);
                    if (FindSomethingEndingAt(tempPoint) != -1)
                    {
                        logicElement = GetNonVerticalLineCovering(
                            new Point(columns - 2, y * newRungSize.Height + x));
                        if (logicElement != null)
                        {
                            if (logicElement.IsTimerEquivalent() == true)
                            {
                                //Jump on to the next line and verify vertical is there or not
                                IRungElement newRungElement
                                    = GetNonVerticalLineAt(new Point(1,
                                            (y + 1) * newRungSize.Height + x + vetStartEnd[start][0]));
                                if (newRungElement == null)
                                    continue;
                            }

                            IRungElement rungElementAutomatic =
                                new ContinuationLineNext(tempPoint);
                            ++continuationLineNext;
                            rungElementAutomatic.PrevContinuationNo
                                = rungElementAutomatic.NextContinuationNo
                                = continuationLineNext;
                            AddElement(rungElementAutomatic);

                            IRungElement rungElementRight
                                = new ContinuationLinePrev(
                                    new Point(0, (y + 1) * newRungSize.Height + x + position));
                            ++continuationLinePrevious;
                            rungElementRight.PrevContinuationNo
                                = rungElementRight.NextContinuationNo
                                = continuationLinePrevious;

                            position += vetStartEnd[start][0];
                            ++start;

                            AddElement(rungElementRight);
                        }
                    }
                }
            }

            SortRungElements();

            for (int index = rungElementList.Count - 1; index >= 0; index--)
            {
                rungElement = rungElementList[index];
                Point othrPoint = rungElement.GetEndPosition(0);
                if (othrPoint.Y > newRungSize.Height)
                {
                    //we need to increase the size of the Rung
                    newRungSize.Height = newRungSize.Height
                        + (rungElement.GetRungElementSize().Height - 1);
                    break;
                }
            }
            AddPowerRails(new Size(columns, newRungSize.Height));
        }

        private void AddRow(Point position)
        {
            int newSize = AddLadderLine(position);
            SetLadderLines(newSize);
        }

        private void RestoreRungElements(IRung duplicateRung)
        {
            rungElementList.Clear();
            foreach (IRungElement rungElement in duplicateRung.RungElementList)
            {
                AddElement(rungElement);
            }
        }

        void IRung.RungAddContinuationLines(Size newRungSize, int columns, ref Point current)
        {
            if (newRungSize.Width <= columns && GetRightPowerRailPosition().X > columns)
            {
                IRungElement rungElement = rungElementList[GetRightPowerRailIndex()];
                rungElement.SetStartPosition(0, new Point(columns, rungElement.GetStartPosition(0).Y));
                rungElement.EndPosition = new Point(columns, rungElement.GetEndPosition(0).Y);
            }

            if (newRungSize.Width == columns)
            {
                Size rungSize = GetRungSize();

                AddPowerRails(rungSize);

                SetLadderColumns(rungSize.Width);
                SetLadderLines(rungSize.Height);

                for (int index = 0; index < rungElementList.Count; index++)
                {
                    int count, needs;

                    IRungElement rungElement = rungElementList[index];

                    int xPosition = rungElement.GetStartPosition(0).X;
                    int yPosition = rungElement.GetStartPosition(0).Y;
                    Size size = rungElement.GetRungElementSize();
                    if (rungElement.ShouldPlaceNextToRPR() && size.Height > 1)
                    {
                        for (int i = 1; i < size.Height; i++)
                        {
                            if (!IsBlankLine2(yPosition + i))
                            {
                                AddRow(new Point(xPosition, yPosition + i));
                                needs = xPosition;

                                for (count = 0; count <= needs; count++)
                                {
                                    IRungElement tempCell = GetVerticalLineAt(new Point(count, yPosition + i - 1));
                                    if (tempCell != null)
                                    {
                                        IRungElement rungElement2 = new VerticalLine(new Point(count, yPosition + i), 1);
                                        AddElement(rungElement2);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (newRungSize.Width < columns)
            {
                AddContinuationLines(newRungSize, columns, ref current);
            }
            else
            {
                int elementsSlid;
                int nextLine;

                MoveOutputToNextRPR();

                IRung duplicateRung = CreateDeepCopy(true);

                rungElementList.Clear();
                rungSize.Height = 0;
                elementsSlid = duplicateRung.GetLadderLines();
                int startLine = 0;

                for (int i = 0; i < elementsSlid; i++)
                {
                    int p = startLine;
                    IRung tempRung = new Rung(0);
                    if (tempRung == null)
                        break;

                    int j;
                    int k = duplicateRung.GetRungElementCount();
                    for (j = 0; j < k; j++)
                    {
                        IRungElement rungElementOriginal = duplicateRung.GetRungElement(j);
                        Point lineOriginal = rungElementOriginal.GetStartPosition(0);
                        bool isOutput = true;

                        switch (rungElementOriginal.GetCoilType())
                        {
                            case CoilTypes.Bookmark:
                                continue;
                            case CoilTypes.VerticalLine:
                                if (lineOriginal.Y <= i
                                    && i < rungElementOriginal.GetEndPosition(0).Y)
                                    isOutput = false;
                                break;
                            case CoilTypes.CounterAdding:
                            case CoilTypes.ShiftRegisterForward:
                            case CoilTypes.ShiftRegisterReverse:
                            case CoilTypes.CounterDualPulse:
                            case CoilTypes.CounterUpDown:
                            case CoilTypes.CounterAddingDoubleWord:
                            case CoilTypes.CounterDualPulseDoubleWord:
                            case CoilTypes.CounterUpDownDoubleWord:
                                if (lineOriginal.Y <= i
                                    && i < rungElementOriginal.GetStartPosition(
                                        rungElementOriginal.GetNoOfInputPositions() - 1).Y)
                                    isOutput = false;
                                break;
                            default:
                                break;
                        }

                        if (!isOutput)
                        {
                            break;
                        }
                    }
                    if (j == k) //check no vertical line
                    {
                        nextLine = i + 1;
                        bool isNotEmpty = false;
                        duplicateRung.SortRungElements();
                        for (int index = duplicateRung.GetRungElementCount() - 1;
                             index >= 0; index--)
                        {
                            IRungElement rungElementOriginal =
                                duplicateRung.GetRungElement(index);
                            Point lineOriginal = rungElementOriginal.GetStartPosition(0);

                            if (lineOriginal.Y >= p && lineOriginal.Y < nextLine)
                            {
                                rungElementOriginal.SetStartPosition(0,
                                                                new Point(lineOriginal.X,
                                                                            lineOriginal.Y - p));
                                tempRung.AddElement(rungElementOriginal);
                                duplicateRung.RungElementList.RemoveAt(index);
                                isNotEmpty = true;
                            }
                        }
                        if (isNotEmpty)
                        {
                            ((Rung)tempRung).AddContinuationLines(tempRung.GetRungSize(),
                                                               columns, ref current);

                            AppendRung(tempRung);
                        }
                        startLine = nextLine;
                    }
                }

                newRungSize.Width = columns;

                int height = Math.Max(1, GetRungSize().Height);
                newRungSize.Height = height;
                SortRungElements();
                rungSize = new Size(0, 0);
                AddPowerRails(newRungSize);
                rungSize = new Size(columns, GetRungSize().Height);

                DeleteBlankLines();

                newRungSize = GetRungSize();
                SetLadderLines(newRungSize.Height);
                SetLadderColumns(newRungSize.Width);
            }
        }

        private void PackLadderWidth(int columns, ref int coils, ref int blocks)
        {
            int start = -1;
            int rungElementIndex;
            for (int position = 0; position < coils; position++)
            {
                for (rungElementIndex = 0; rungElementIndex < rungElementList.Count; rungElementIndex++)
                {
                    IRungElement rungElement = rungElementList[rungElementIndex];
                    if (CoilTypes.HorizontalLine != rungElement.GetCoilType()
                        && rungElement.GetStartPosition(0).X <= position
                        && position < rungElement.GetEndPosition(0).X)
                        break;
                }

                if (rungElementIndex == rungElementList.Count) // no logic going through position
                {
                    if (start < 0)
                        start = position;

                    if ((position - start + 1) == columns - 2)
                    {
                        // remove all horizontal lines in the block
                        for (rungElementIndex = 0; rungElementIndex < rungElementList.Count;
                                    rungElementIndex++)
                        {
                            IRungElement rungElement = rungElementList[rungElementIndex];
                            int coilType = rungElement.GetCoilType();
                            Point startPoint = rungElement.GetStartPosition(0);

                            if (CoilTypes.HorizontalLine == coilType
                                && start <= startPoint.X
                                && rungElement.GetEndPosition(0).X <= position + 1)
                            {
                                rungElementList.RemoveAt(rungElementIndex);
                                rungElementIndex--;
                            }
                            else if (startPoint.X > position)
                            {
                                rungElement.SetStartPosition(0, new Point(startPoint.X - columns + 2,
                                                                            startPoint.Y));
                            }
                            else if (CoilTypes.VerticalLine == coilType
                                        && start <= startPoint.X
                                        && startPoint.X <= position)
                                rungElement.SetStartPosition(0, new Point(start, startPoint.Y));
                        }
                        position = start - 1;
                        start = -1;
                        coils = coils - (columns - 2);
                        blocks = blocks - 1;
                        if (blocks <= 1) //no compression is possible
                            break;
                    }
                }
                else // there is a logic element in the block we are checking
                {
                    start = -1;
                }

            }
        }

        public void ExpandHorizontalLines()
        {
            IRung tempRung = new Rung(rungIndex);
            tempRung.RungElementList.Clear();

            for (int index = 0; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];
                if (CoilTypes.HorizontalLine == rungElement.GetCoilType())
                {
                    int width = rungElement.GetEndPosition(0).X
                                    - rungElement.GetStartPosition(0).X;
                    Point initialPoint = rungElement.GetStartPosition(0);
                    for (int w = 0; w < width; w++)
                    {
                        IRungElement horizontal = new HorizontalLine(new Point(initialPoint.X + w,
                                                                          initialPoint.Y), 1);
                        if (w == 0)
                        {
                            rungElementList.RemoveAt(index);
                            rungElementList.Insert(index, horizontal);
                        }
                        else
                            tempRung.AddElement(horizontal);
                    }
                }
            }
            for (int index = 0; index < tempRung.GetRungElementCount(); index++)
            {
                IRungElement rungElement = tempRung.GetRungElement(index);
                AddElement(rungElement);
            }
        }

        private void AppendRung(IRung rungToAppend)
        {
            int currentRungSizeHeight = GetLadderLines();

            for (int index = rungToAppend.GetRungElementCount() - 1; index >= 0; index--)
            {
                IRungElement rungElement = rungToAppend.GetRungElement(index);

                if (CoilTypes.LeftPowerRail == rungElement.GetCoilType()
                    || CoilTypes.RightPowerRail == rungElement.GetCoilType())
                {
                    rungToAppend.RungElementList.RemoveAt(index);
                    continue;
                }

                rungElement.SetStartPosition(0,
                    new Point(rungElement.GetStartPosition(0).X,
                        rungElement.GetStartPosition(0).Y + currentRungSizeHeight));
                AddElement(rungElement);
            }

            Size rungSize = GetRungSize();
            SetLadderLines(rungSize.Height);
            SetLadderColumns(rungSize.Width);
        }

        void IRung.RemoveContinuationLines(int minimumRungWidth, ref Point current)
        {
            if (!HasContinuationLines() && !ReformRungElements())
            {
                Size rungSize = GetRungSize();

                if (rungSize.Width > GetRightPowerRailPosition().X)
                {
                    AddPowerRails(rungSize);
                    MoveOutputToNextRPR();
                    SortRungElements();

                    SetLadderLines(rungSize.Height);
                    SetLadderColumns(rungSize.Width);

                }
                return;
            }

            if (!CheckNoOfContinuationLines())
                return;

            IRung saveRung = CreateDeepCopy();

            DeletePowerRails();
            SortRungElements();

            while (HasContinuationLines())
            {
                int startLine = -1;
                int endLine = -1;
                int nextLine = -1;
                int linesToShiftUp = 0;
                int diff = 0;

                GetParametersToShift(ref startLine, ref endLine, ref linesToShiftUp, ref diff);

                if (!ClearContinuationLineNext(ref startLine, ref endLine, ref nextLine, ref linesToShiftUp))
                {
                    RestoreRungElements(saveRung);
                    return;
                }

                ShiftRungElementsUnderEndLine(endLine, nextLine, linesToShiftUp, diff, ref current);
            }

            Size newRungSize = GetRungSize();
            if (newRungSize.Width < Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo)
                newRungSize.Width = Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo;

            if (newRungSize.Height == 0)
                newRungSize.Height = 1;

            AddPowerRails(newRungSize);
            MoveOutputToNextRPR();
            SortRungElements();

            SetLadderLines(newRungSize.Height);
            SetLadderColumns(newRungSize.Width);
        }

        public void ShiftRungElementsUnderEndLine(int endLine, int nextLine,
                int linesToShiftUp, int columnsToSlide, ref Point current)
        {

            // Shift all the items which are too low.
            for (int rungElementIndex = 0; rungElementIndex < rungElementList.Count; rungElementIndex++)
            {
                IRungElement rungElement = rungElementList[rungElementIndex];
                int x = rungElement.GetStartPosition(0).X;
                int y = rungElement.GetStartPosition(0).Y;

                if (endLine < y && y < nextLine) // shift up and left
                {
                    if (x <= current.X
                        && current.X <= rungElement.GetEndPosition(0).X
                        && y <= current.Y && current.Y <= rungElement.GetEndPosition(0).Y)
                    {
                        current.X += columnsToSlide;
                        current.Y -= linesToShiftUp;
                    }
                    rungElement.SetStartPosition(0, new Point(x + columnsToSlide,
                                                               y - linesToShiftUp));
                }
                else if (rungElement.GetStartPosition(0).Y >= nextLine) // shift up only
                {
                    if (x <= current.X
                            && current.X <= rungElement.GetEndPosition(0).X
                            && y <= current.Y && current.Y <= rungElement.GetEndPosition(0).Y)
                    {
                        current.Y -= Math.Min(linesToShiftUp, nextLine - endLine - 1);
                    }
                    rungElement.SetStartPosition(0, new Point(x,
                                        y - Math.Min(linesToShiftUp, nextLine - endLine - 1)));
                }
            }
        }

        public bool IsBlankLine(int line)
        {
            for (int column = 0; column < rungElementList.Count; column++)
            {
                if (GetNonVerticalLineCovering(new Point(column, line)) != null)
                    return false;
            }
            return true;
        }

        public bool IsBlankLine2(int line)
        {
            for (int i = 0; i < rungElementList.Count; i++)
            {
                if (GetNonVerticalLineCovering2(new Point(i, line)) != null)
                    return false;
            }
            return true;
        }

        public bool ClearContinuationLineNext(ref int startLine, ref int endLine, ref int nextLine,
                                                ref int linesToShiftUp)
        {
            int retValue = 0;
            int oldEndp = -1;
            int oldNextp = -1;
            int index;
            for (int rungElementIndex = 0; rungElementIndex < rungElementList.Count; rungElementIndex++)
            {

                IRungElement rungElement = rungElementList[rungElementIndex];
                if (1018 == rungElement.GetCoilType())
                {
                    if (startLine <= rungElement.GetStartPosition(0).Y
                        && rungElement.GetStartPosition(0).Y <= endLine)
                    {
                        bool isNextFound = false;
                        for (index = rungElementIndex + 1; index < rungElementList.Count; index ++)
                        {
                            IRungElement rungElementTmp = rungElementList[index];
                            if (1017 == rungElementTmp.GetCoilType())
                            {
                                if (oldNextp > 0)
                                {
                                    // Join the lines together, if there are multiple lines.
                                    int linep = rungElementTmp.GetStartPosition(0).Y - 1;
                                    while ((rungElement.GetStartPosition(0).Y - oldEndp)
                                                != (rungElementTmp.GetStartPosition(0).Y - oldNextp))
                                    {
                                        if ((rungElement.GetStartPosition(0).Y - oldEndp)
                                                > (rungElementTmp.GetStartPosition(0).Y - oldNextp))
                                        {
                                            AddRow(new Point(0, linep + 1));
                                            linep++;
                                        }
                                        else
                                        {
                                            if (linep <= oldNextp)
                                                return false;

                                            if (IsBlankLine(linep))
                                            {
                                                DeleteLadderLine(new Point(0, linep));
                                                linep--;
                                            }
                                            else
                                            {
                                                AddRow(new Point(0, oldEndp + 1));
                                                oldNextp++;
                                                endLine = endLine + 1;
                                                linep++;
                                                linesToShiftUp = linesToShiftUp + 1;
                                            }

                                        }
                                    }
                                }

                                oldNextp = rungElementTmp.GetStartPosition(0).Y;
                                nextLine = rungElementTmp.GetStartPosition(0).Y; // assume that the endPos is valid

                                // Remove the Link elements (pattern matching)
                                for (; rungElementList[rungElementIndex] != rungElement; rungElementIndex++)
                                    ;

                                for (; rungElementList[index] != rungElementTmp; index++)
                                    ;

                                rungElementList.RemoveAt(index);
                                isNextFound = true;
                                break;
                            }
                        }
                        if (!isNextFound)
                            return false;

                        oldEndp = rungElement.GetStartPosition(0).Y;
                        rungElementList.RemoveAt(rungElementIndex--);
                    }
                }
            }
            for (index = nextLine; index < GetLadderLines(); index++)
            {
                if (CheckNoVerticalLine(index))
                    break;
            }
            nextLine = index + 1;
            return (retValue == 0);
        }

        public void GetParametersToShift(ref int startLine, ref int endLine,
                            ref int linesToShiftUp, ref int columnsToSlide)
        {
            int startLineMax = -1;

            for (int rungElementIndex = 0; rungElementIndex < rungElementList.Count; rungElementIndex++)
            {
                IRungElement rungElement = rungElementList[rungElementIndex];
                if (1017 == rungElement.GetCoilType())
                {
                    endLine = rungElement.GetStartPosition(0).Y - 1; // line above ContinNext
                    linesToShiftUp = rungElement.GetStartPosition(0).Y - startLine;
                    columnsToSlide = startLineMax - rungElement.GetStartPosition(0).X - 1;
                    return;
                }
                if (1018 == rungElement.GetCoilType()
                    && startLine == -1)
                {
                    startLine = rungElement.GetStartPosition(0).Y;
                    startLineMax = rungElement.GetStartPosition(0).X;
                }
            }
        }

        public bool CheckNoOfContinuationLines()
        {
            int prevContinuationCount = 0;
            int nextContinuationCount = 0;

            for (int index = 0; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];
                if (1017 == rungElement.GetCoilType())
                {
                    if (prevContinuationCount >= nextContinuationCount)
                        return false;
                    prevContinuationCount++;
                }
                else if (1018 == rungElement.GetCoilType())
                    nextContinuationCount++;
            }
            return (prevContinuationCount == nextContinuationCount);
        }

        public void SortRungElements()
        {
            if (rungElementList.Count <= 0)
                return;
            List<IRungElement> rungElementListTemp = new List<IRungElement>();

            for (int index = 0; index < rungElementList.Count; index++)
            {
                rungElementListTemp.Add(rungElementList[index]);
            }
            rungElementList.Clear();

            do
            {
                int minStartX = 32767;
                int minStartY = 32767;

                int minimumElementIndex = 0;
                for (int index = 0; index < rungElementListTemp.Count; index++)
                {
                    Point startPosition = rungElementListTemp[index].GetStartPosition(0);

                    if (minStartY > startPosition.Y)
                    {
                        minStartX = startPosition.X;
                        minStartY = startPosition.Y;
                        minimumElementIndex = index;
                    }
                    else if (minStartY == startPosition.Y && minStartX > startPosition.X)
                    {
                        minStartX = startPosition.X;
                        minStartY = startPosition.Y;
                        minimumElementIndex = index;
                    }
                }
                AddElement(rungElementListTemp[minimumElementIndex]);
                rungElementListTemp.RemoveAt(minimumElementIndex);

            }
            while (rungElementListTemp.Count > 0);

            rungElementListTemp.Clear();
        }

        public void MoveOutputToNextRPR()
        {
            Point rightPowerRail = GetRightPowerRailPosition();
            for (int index = 0; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];

                Point line = rungElement.GetStartPosition(0);
                Point end = rungElement.GetEndPosition(0);

                if (rungElement.ShouldPlaceNextToRPR() && end.X != rightPowerRail.X)
                {
                    int oldColumnPosition = rightPowerRail.X
                        - rungElement.GetRungElementSize().Width;
                    int lineEnd = line.X;

                    rungElement.SetStartPosition(0,
                            new Point(oldColumnPosition, line.Y));
                    rungElement.EndPosition = new Point(rightPowerRail.X, line.Y);

                    for (int i = lineEnd; i < oldColumnPosition; i++)
                    {
                        IRungElement lineElement = new HorizontalLine(
                                new Point(i, line.Y), 1);
                        AddElement(lineElement);
                    }
                }
            }
        }

        public IRungElement GetNonVerticalLineCovering2(Point position)
        {

            for (int index = 1; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];

                int coilType = rungElement.GetCoilType();

                if (CoilTypes.RightPowerRail == coilType
                    || CoilTypes.VerticalLine == coilType
                    || CoilTypes.Bookmark == coilType)
                    continue;

                // 1st input
                if (position.X == rungElement.GetStartPosition(0).X
                    && rungElement.GetStartPosition(0).Y <= position.Y
                    && position.Y <= rungElement.GetStartPosition(rungElement.GetNoOfInputPositions() - 1).Y)
                {
                    return rungElement;
                }
                if (position.Y == rungElement.GetStartPosition(0).Y
                    && rungElement.GetStartPosition(0).X <= position.X
                    && position.X <= rungElement.GetStartPosition(0).X + rungElement.GetRungElementSize().Width - 1)
                {
                    return rungElement;
                }

            }
            return null;
        }

        public bool DeleteNonVerticalLineAtPosition(Point position)
        {
            for (int index = 1; index < rungElementList.Count; index++)
            {
                switch (rungElementList[index].GetCoilType())
                {
                    case CoilTypes.VerticalLine:
                    case CoilTypes.RightPowerRail:
                    case CoilTypes.Bookmark:
                        continue;
                }
                if (rungElementList[index].GetStartPosition(0) == position)
                {
                    rungElementList.RemoveAt(index);
                    return true;
                }
            }
            return false;
        }

        public bool DeleteVerticalLineAtPosition(Point position, IStack undoStack)
        {
            for (int index = 1; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];
                if (CoilTypes.VerticalLine == rungElement.GetCoilType()
                    && rungElement.GetStartPosition(0) == position)
                {
                    if (undoStack != null)
                    {
                        IActionDataItem currentAction = new ActionDataItem
                            (Globals.Enums.UndoRedoActionType.RungElementDelete,
                            rungIndex, rungElement.StartPosition, rungElement,
                            rungElement.GetCoilType(), 0);

                        undoStack.PushItem(currentAction);
                    }

                    rungElementList.RemoveAt(index);
                    return true;
                }
            }
            return false;
        }

        public bool DeleteVerticalLineAtPosition(Point position)
        {
            for (int index = 1; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];
                if (CoilTypes.VerticalLine == rungElement.GetCoilType()
                    && rungElement.GetStartPosition(0) == position)
                {
                    rungElementList.RemoveAt(index);
                    return true;
                }
            }
            return false;
        }

        public void DeleteBlankLines()
        {
            int numberOfLadderLines = GetRungSize().Height;
            for (int line = numberOfLadderLines; line > 0; line--)
            {
                if (IsBlankLine(line - 1))
                {
                    DeleteLadderLine(new Point(0, line - 1));
                    SetLadderLines(--numberOfLadderLines);
                }
            }
        }

        public void PreAddRungElement(IRungElement rungElement)
        {
            IRungElement tempCell = null;

            if (CoilTypes.VerticalLine == rungElement.GetCoilType())
            {
                tempCell = GetVerticalLineAt(rungElement.GetStartPosition(0));
                if (tempCell != null)
                {
                    //This is a vertical line
                    DeleteVerticalLineAtPosition(rungElement.GetStartPosition(0),
                        null);
                }
            }
            else
            {
                if (rungElement.GetRungElementSize().Width > 1)
                {
                    int newWidth = rungElement.GetRungElementSize().Width;
                    //This path is for the 'Double wide' cell e.g. Timer, Counter etc.

                    for (int i = 0; i < newWidth; i++)
                    {
                        Point point = new Point(
                            rungElement.GetStartPosition(0).X + i,
                            rungElement.GetStartPosition(0).Y);

                        tempCell = GetNonVerticalLineCovering(point);

                        if (tempCell != null)
                        {
                            DeleteNonVerticalLineAtPosition(
                                tempCell.GetStartPosition(0));
                        }

                    }
                }
                else
                {
                    //This path is for a single cell
                    tempCell = GetNonVerticalLineCovering(rungElement.GetStartPosition(0));
                    if (tempCell != null)
                    {
                        DeleteNonVerticalLineAtPosition(tempCell.GetStartPosition(0));
                    }
                }
            }
        }

        public bool AddRungElement(IRungElement rungElementToAdd)
        {
            if (rungElementToAdd == null)
                return false;

            this.isModified = true;

            if (CoilTypes.VerticalLine == rungElementToAdd.GetCoilType()) //vertical line
            {
                if (rungElementToAdd.GetStartPosition(0).X == 0)
                {
                    if ((rungElementToAdd.EndPosition.Y + 1) > GetLadderLines())
                    {
                        SetLadderLines(rungElementToAdd.EndPosition.Y + 1);
                    }
                    return false;
                }
            }

            bool result = AddElement(rungElementToAdd);

            int noOfLines = GetLadderLines();

            if (result)
            {
                if (rungElementToAdd.GetNoOfInputPositions() > 1
                    || rungElementToAdd.GetCoilType() == CoilTypes.VerticalLine)
                {
                    if ((rungElementToAdd.EndPosition.Y
                                + rungElementToAdd.GetRungElementSize().Height) > GetLadderLines())
                    {
                        SetLadderLines(rungElementToAdd.EndPosition.Y
                                        + rungElementToAdd.GetRungElementSize().Height);
                        return result;
                    }
                }
                if (rungElementToAdd.GetStartPosition(0).Y >= GetLadderLines())
                {
                    SetLadderLines(rungElementToAdd.EndPosition.Y + 1);
                }
            }

            return result;
        }

        bool IRung.DeleteRungElement(Point currentStartPosition, Int32 coilType)
        {
            IRungElement rungElement = GetNonVerticalLineCovering(currentStartPosition);
            if (rungElement != null)
            {
                if (coilType == rungElement.GetCoilType())
                {
                    return DeleteNonVerticalLineAtPosition(currentStartPosition);
                }
            }
            if (CoilTypes.VerticalLine == coilType)
            {
                rungElement = GetVerticalLineAt(currentStartPosition);
                if (rungElement != null)
                {
                    return DeleteVerticalLineAtPosition(currentStartPosition, null);
                }
            }
            return false;
        }

        bool IRung.IsEmpty()
        {
            if (rungElementList.Count <= 0)
                return true;

            for (int index = 1; index < rungElementList.Count; index++)
            {
                int coilType = rungElementList[index].GetCoilType();
                if (coilType != CoilTypes.LeftPowerRail
                    && coilType != CoilTypes.RightPowerRail
                    && coilType != CoilTypes.Bookmark)
                    return false;
            }
            return true;
        }

        public IRungElement GetRungElement(int rungElementIndex)
        {
            return rungElementList[rungElementIndex];
        }

        public int GetRungElementCount()
        {
            return rungElementList.Count;
        }

        public int AddLadderLine(Point currentStartPostion)
        {
            int maximumLine = 1;

            List<IRungElement> verticalLinesToAdd = new List<IRungElement>();

            for (int index = 0; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];
                if (rungElement.GetEndPosition(0).Y > maximumLine)
                    maximumLine = rungElement.GetEndPosition(0).Y;

                if (CoilTypes.RightPowerRail == rungElement.GetCoilType()
                    || CoilTypes.LeftPowerRail == rungElement.GetCoilType())
                {
                    rungElement.EndPosition = new Point(rungElement.GetEndPosition(0).X,
                        rungElement.GetEndPosition(0).Y + 1);
                }
                else if (CoilTypes.VerticalLine == rungElement.GetCoilType())
                {
                    if (rungElement.GetEndPosition(0).Y == currentStartPostion.Y)
                    {
                        Point line = new Point(rungElement.GetStartPosition(0).X, currentStartPostion.Y);
                        verticalLinesToAdd.Add(new VerticalLine(line));
                    }
                    else if (rungElement.GetStartPosition(0).Y >= currentStartPostion.Y)
                    {
                        rungElement.SetStartPosition(0, new Point(rungElement.GetStartPosition(0).X,
                                                rungElement.GetStartPosition(0).Y + 1));
                        if (rungElement.GetEndPosition(0).Y > maximumLine)
                            maximumLine = rungElement.GetEndPosition(0).Y;
                    }
                }
                else
                {
                    if (rungElement.GetStartPosition(0).Y >= currentStartPostion.Y)
                    {
                        rungElement.SetStartPosition(0, new Point(rungElement.GetStartPosition(0).X,
                                                rungElement.GetStartPosition(0).Y + 1));
                        if (rungElement.GetEndPosition(0).Y > maximumLine)
                            maximumLine = rungElement.GetEndPosition(0).Y;
                    }
                    else
                    {
                        for (int mult = 1; mult < rungElement.GetNoOfInputPositions(); mult++)
                        {
                            if (rungElement.GetStartPosition(mult).Y >= currentStartPostion.Y)
                            {
                                rungElement.SetStartPosition(mult, new Point(rungElement.GetStartPosition(mult).X,
                                                        rungElement.GetStartPosition(mult).Y + 1));
                                if (rungElement.GetStartPosition(mult).Y > maximumLine)
                                    maximumLine = rungElement.GetStartPosition(mult).Y;
                            }
                        }
                    }
                }
            }

            for (int vertIndex = 0; vertIndex < verticalLinesToAdd.Count; vertIndex++)
            {
                AddElement(verticalLinesToAdd[vertIndex]);
            }
            verticalLinesToAdd.Clear();
            return maximumLine + 1;
        }

        public void AddLadderColumn(Point currentStartPosition)
        {
            List<IRungElement> linesToAdd = new List<IRungElement>();

            for (int index = 1; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];

                if (rungElement.GetCoilType()
                     == CoilTypes.Bookmark)
                    continue;

                // Add the riting vertical block, which is after the input vertical block .
                if (rungElement.GetStartPosition(0).X >= currentStartPosition.X
                    && (rungElement.GetStartPosition(0).X != currentStartPosition.X
                        || (rungElement.GetCoilType() != CoilTypes.VerticalLine)))
                {
                    if (CoilTypes.RightPowerRail == rungElement.GetCoilType())
                    {
                        if (currentStartPosition.X == rungElement.GetStartPosition(0).X)
                        {
                            int previousCheck2 = rungElement.GetStartPosition(0).Y;
                            while (previousCheck2 < rungElement.GetEndPosition(0).Y)
                            {
                                if (-1 != FindNonVerticalLineEndingAt(new Point(
                                        rungElement.GetStartPosition(0).X, previousCheck2)))
                                    linesToAdd.Add(new HorizontalLine(new Point(
                                            rungElement.GetStartPosition(0).X, previousCheck2)));
                                previousCheck2++;
                            }
                        }
                    }
                    else if (rungElement.GetStartPosition(0).X == currentStartPosition.X
                             && CoilTypes.VerticalLine != rungElement.GetCoilType())
                    {
                        for (int ind = 0; ind < rungElement.GetNoOfInputPositions(); ind++)
                        {
                            linesToAdd.Add(new HorizontalLine(rungElement.GetStartPosition(ind)));
                        }
                    }
                    if (rungElement.GetNoOfInputPositions() > 1)
                    {
                        Point endPoint = rungElement.GetEndPosition(0);

                        rungElement.SetStartPosition(0, new Point(
                            rungElement.GetStartPosition(0).X + 1, rungElement.GetStartPosition(0).Y));

                        rungElement.EndPosition = new Point(endPoint.X + 1,
                            endPoint.Y);
                    }
                    else
                    {
                        Point endPoint = rungElement.GetEndPosition(0);

                        rungElement.StartPosition = new Point(
                                   rungElement.GetStartPosition(0).X + 1, rungElement.GetStartPosition(0).Y);

                        rungElement.EndPosition = new Point(endPoint.X + 1, endPoint.Y);
                    }
                }
            }

            for (int horIndex = linesToAdd.Count - 1; horIndex >= 0; horIndex--)
            {
                AddElement(linesToAdd[horIndex]);
            }
            linesToAdd.Clear();
        }

        public void DeleteCoil(Point currentStartPostion, IStack currentUndoStack)
        {
            IRungElement rungElement = GetNonVerticalLineCovering(currentStartPostion);

            if (rungElement == null)
                return;

            if (!DeleteNonVerticalLineAtPosition(rungElement.GetStartPosition(0)))
            {
                DeleteVerticalLineAtPosition(rungElement.GetStartPosition(0),
                    currentUndoStack);
            }
        }

        public void DeleteLadderLine(Point currentStartPostion)
        {
            int maximumLine = 0;
            IRungElement rungElement = rungElementList[0];

            if (CoilTypes.LeftPowerRail == rungElement.GetCoilType())
                maximumLine = Math.Max(1, rungElement.GetEndPosition(0).Y - 1);

            for (int index = rungElementList.Count - 1; index > 0; index--)
            {
                rungElement = rungElementList[index];
                if (CoilTypes.LeftPowerRail != rungElement.GetCoilType()
                    && CoilTypes.RightPowerRail != rungElement.GetCoilType())
                {
                    if (CoilTypes.VerticalLine != rungElement.GetCoilType()
                            || currentStartPostion.Y == 0)
                    {
                        if (rungElement.GetStartPosition(0).Y == currentStartPostion.Y)
                        {
                            rungElementList.RemoveAt(index);
                        }
                    }
                    else if (CoilTypes.VerticalLine == rungElement.GetCoilType())
                    {
                        if (rungElement.GetEndPosition(0).Y == currentStartPostion.Y)
                        {
                            rungElementList.RemoveAt(index);
                        }
                    }
                }
            }
            int maximumLineFound = 0;
            for (int index = 1; index < rungElementList.Count; index++)
            {
                rungElement = rungElementList[index];
                if (CoilTypes.LeftPowerRail == rungElement.GetCoilType()
                        || CoilTypes.RightPowerRail == rungElement.GetCoilType())
                {
                    if (rungElement.GetEndPosition(0).Y > maximumLineFound)
                        maximumLineFound = rungElement.GetEndPosition(0).Y - 2;
                }
                else if (rungElement.GetStartPosition(0).Y
                            >= currentStartPostion.Y)
                {
                    rungElement.SetStartPosition(0,
                        new Point(rungElement.GetStartPosition(0).X,
                            rungElement.GetStartPosition(0).Y - 1));
                }
                else
                {
                    for (int multInput = 1; multInput < rungElement.GetNoOfInputPositions(); multInput++)
                    {
                        if (rungElement.GetStartPosition(multInput).Y >= currentStartPostion.Y)
                        {
                            if (rungElement.GetStartPosition(
                                    multInput).Y > rungElement.GetStartPosition(multInput - 1).Y + 1)
                            {
                                rungElement.SetStartPosition(multInput, new Point(rungElement.GetStartPosition(multInput).X,
                                                rungElement.GetStartPosition(multInput).Y - 1));
                            }
                            if (rungElement.GetStartPosition(multInput).Y > maximumLineFound)
                                maximumLineFound = rungElement.GetStartPosition(multInput).Y;
                        }
                    }
                    if (rungElement.GetEndPosition(0).Y > maximumLineFound)
                        maximumLineFound = rungElement.GetEndPosition(0).Y;
                }
            }
            rungElement = rungElementList[0];

            if (CoilTypes.LeftPowerRail != rungElement.GetCoilType())
                maximumLine = maximumLineFound + 1;

            int rungSize = GetRungSize().Height;

            if (rungSize > maximumLine)
                maximumLine = rungSize;

            SetLadderLines(maximumLine);
        }

        public void DeteteLadderColumn(Point currentStartPostion)
        {
            int t = 0;
            //remove cells covering the column
            for (t = rungElementList.Count - 1; t > 0; --t)
            {
                IRungElement rungElement = rungElementList[t];
                if (rungElement.GetCoilType() == CoilTypes.Bookmark)
                    continue;
                if ((rungElement.GetStartPosition(0).X <= currentStartPostion.X)
                  && (currentStartPostion.X < rungElement.GetEndPosition(0).X))
                {
                    if (CoilTypes.VerticalLine != rungElement.GetCoilType())
                        rungElementList.RemoveAt(t);
                }
            }
            //move from start end+1 to end location-1
            for (t = 0; t < rungElementList.Count; t++)
            {
                IRungElement rungElement = rungElementList[t];
                if (CoilTypes.LeftPowerRail == rungElement.GetCoilType())
                    continue;
                else if (rungElement.GetStartPosition(0).X >= currentStartPostion.X)
                {
                    if (rungElement.GetStartPosition(0).X != currentStartPostion.X
                        || (CoilTypes.VerticalLine != rungElement.GetCoilType()
                                && CoilTypes.Bookmark != rungElement.GetCoilType()))
                    {
                        //go up within the lines positions
                        Point endPoint = rungElement.GetEndPosition(0);

                        rungElement.SetStartPosition(0, new Point(rungElement.GetStartPosition(0).X - 1,
                                            rungElement.GetStartPosition(0).Y));
                        rungElement.EndPosition = new Point(endPoint.X - 1, endPoint.Y);
                    }
                }
            }
            for (t = rungElementList.Count - 1; t > 0; --t)
            {
                IRungElement rungElement = rungElementList[t];
                if (rungElement.GetStartPosition(0).X == 0
                    && CoilTypes.VerticalLine == rungElement.GetCoilType())
                    rungElementList.RemoveAt(t);
            }

            //Delete vertical lines on the left power rail and duplicates in the current column
            for (int index = rungElementList.Count - 1; index > 0; --index)
            {
                IRungElement rungElement = rungElementList[index];
                IRungElement previousRungElement = rungElementList[index - 1];
                if (CoilTypes.VerticalLine == rungElement.GetCoilType())
                {
                    if (rungElement.GetStartPosition(0).X == 0)
                    {
                        rungElementList.RemoveAt(index);
                    }
                    else if (rungElement.GetStartPosition(0).X == currentStartPostion.X)
                    {
                        if (previousRungElement.GetStartPosition(0).X == currentStartPostion.X
                            && CoilTypes.VerticalLine == previousRungElement.GetCoilType())
                        {
                            if (rungElement.GetStartPosition(0).X == previousRungElement.GetStartPosition(0).X)
                                rungElementList.RemoveAt(index);
                        }
                    }
                }
            }
        }

        //a timer or counter can't be connected to a input/output power without a vertical line.
        public bool IsTimerOutputEquivalent(IRungElement elementToCheck)
        {
            for (int index = 0; index < GetRungElementCount(); index++)
            {
                IRungElement rungElement = GetRungElement(index);
                if (CoilTypes.VerticalLine == rungElement.GetCoilType()
                    && elementToCheck.GetEndPosition(0) == rungElement.GetEndPosition(0))
                    return false;

                if (elementToCheck.GetEndPosition(0) == rungElement.GetStartPosition(0))
                {
                    switch (rungElement.GetCoilType())
                    {
                        case CoilTypes.HorizontalLine:
                            return IsTimerOutputEquivalent(rungElement);
                        case CoilTypes.RightPowerRail:
                            return true;
                        default:
                            return false;
                    }
                }
            }
            return true;
        }

        public bool IsDisableParallel(String programName, Int32 programID,
                                            IRungElement elementToCheck)
        {
            if (!CheckForOverlappingCounters(elementToCheck)
                || !CheckForProhibitedCloseCircuitBlocks(elementToCheck))
            {
                XMLResourceManager resourceMgr = XMLResourceManager.Default;
                String errorMessage = resourceMgr.GetMLString("CONVERSION_ERROR_030");

                IError error = new MessageHandler.Error();
                error.ProgramID = programID;
                error.ProgramName = programName;
                error.RungIndex = RungIndex;
                error.ErrorPositionOnRung = elementToCheck.GetStartPosition(0);
                error.RungElementID = elementToCheck.ID;
                error.ErrorHelpId = 823;
                error.ErrorMessage = errorMessage;
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                return true;
            }
            return false;
        }

        private bool CheckForOverlappingCounters(IRungElement elementToCheck)
        {
            bool isValid = true;
            int startY = elementToCheck.StartPosition.Y;
            int height = elementToCheck.GetRungElementSize().Height;
            int rowSize = GetRungElementCount();
            for (int index = 0; index < rowSize; index++)
            {
                IRungElement rungElement = GetRungElement(index);
                if (!(rungElement.Equals(elementToCheck)))
                {
                    int type = rungElement.GetCoilType();
                    switch (type)
                    {
                        case CoilTypes.CounterAdding:
                        case CoilTypes.ShiftRegisterForward:
                        case CoilTypes.ShiftRegisterReverse:
                        case CoilTypes.CounterDualPulse:
                        case CoilTypes.CounterUpDown:
                        case CoilTypes.CounterAddingDoubleWord:
                        case CoilTypes.CounterDualPulseDoubleWord:
                        case CoilTypes.CounterUpDownDoubleWord:

                            int rungElementY = rungElement.StartPosition.Y;
                            int rungElementheight = rungElement.GetRungElementSize().Height;
                            if (startY < rungElementY)
                            {
                                if (rungElementY <= (startY + height - 1))
                                    isValid = false;
                            }
                            else if(startY <= (rungElementY + rungElementheight - 1))
                            {
                                isValid = false;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            return isValid;
        }

        private bool CheckForProhibitedCloseCircuitBlocks(IRungElement elementToCheck)
        {
            bool isValid = true;
            int columns = GetRungElementCount();

            Point startPoint = elementToCheck.EndPosition;
            while (true)
            {
                IRungElement rungElement = FindAboveLine(startPoint);
                if (rungElement != null)
                {
                    isValid = false;
                    break;
                }
                int index = FindNonVerticalLineStartingAt(startPoint);
                if (index == -1)
                    break;
                rungElement = GetRungElement(index);
                startPoint = rungElement.EndPosition;
            }

            if (isValid == true)
            {
                int columns1 = GetLadderColumns();
                int rows = GetLadderLines();
                startPoint = elementToCheck.StartPosition;
                int height = elementToCheck.GetRungElementSize().Height;
                Point testPoint;
                IRungElement rungElement;
                bool isOutput;
                int index;
                int startY;
                for (startY = startPoint.Y + height; startY < rows; startY++)
                {
                    isOutput = false;
                    testPoint = new Point(startPoint.X , startY);
                    for (int i = 0; i < columns; i++)
                    {
                        rungElement = GetRungElement(i);
                        if (rungElement.GetCoilType() == CoilTypes.VerticalLine)
                            continue;

                        if (rungElement.StartPosition.X <= testPoint.X
                            && testPoint.X < (rungElement.StartPosition.X + rungElement.GetRungElementSize().Width)
                            && rungElement.StartPosition.Y <= testPoint.Y
                            && testPoint.Y < (rungElement.StartPosition.Y + rungElement.GetRungElementSize().Height))
                        {
                            testPoint = rungElement.EndPosition;
                            while (isValid && !isOutput)
                            {
                                rungElement = FindAboveLine(testPoint);
                                if (rungElement != null)
                                {
                                    isValid = false;
                                    isOutput = false;
                                    break;
                                }
                                if (testPoint.X >= columns1)
                                {
                                    isOutput = true;
                                    break;
                                }
                                index = FindNonVerticalLineStartingAt(testPoint);
                                if ( index == -1)
                                    break;

                                rungElement = GetRungElement(index);
                                if (rungElement.IsTimerEquivalent() && FindSomethingStartingAt(rungElement.EndPosition) == -1)
                                {
                                    isOutput = true;
                                    break;
                                }
                                testPoint = rungElement.EndPosition;
                            }
                            break;
                        }
                    }
                    if (!isValid || isOutput)
                        break;
                }
            }
            return isValid;
        }

        public bool IsTimerPlacedBetweenVerticalLine(String programName, Int32 programID,
                                                        IRungElement rungElement)
        {
            if (FindCircuitRight(rungElement, rungElement.GetEndPosition(0)))
            {
                XMLResourceManager resourceMgr = XMLResourceManager.Default;
                String errorMessage = resourceMgr.GetMLString("CONVERSION_ERROR_031");
                errorMessage = String.Format(errorMessage, rungElement.GetMnemonicSymbol());
                IError error = new MessageHandler.Error();
                error.ProgramID = programID;
                error.ProgramName = programName;
                error.RungIndex = RungIndex;
                error.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                error.RungElementID = rungElement.ID;
                error.ErrorMessage = errorMessage;
                error.ErrorHelpId = 807;
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                return true;
            }
            return false;
        }

        public bool IsEndEquivalentProper(String programName, Int32 programID, IRungElement rungElement)
        {
            if (!IsTimerOutputEquivalent(rungElement))
            {
                XMLResourceManager resourceMgr = XMLResourceManager.Default;
                String errorMessage = resourceMgr.GetMLString("CONVERSION_ERROR_013");
                errorMessage = String.Format(errorMessage, rungElement.GetMnemonicSymbol());

                IError error = new MessageHandler.Error();
                error.ProgramID = programID;
                error.ProgramName = programName;
                error.RungIndex = RungIndex;
                error.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                error.RungElementID = rungElement.ID;
                error.ErrorMessage = errorMessage;
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                return false;
            }
            if (!IsConnectedLeftDirectly(rungElement))
            {
                XMLResourceManager resourceMgr = XMLResourceManager.Default;
                String errorMessage = resourceMgr.GetMLString("CONVERSION_ERROR_032");
                errorMessage = String.Format(errorMessage, rungElement.GetMnemonicSymbol());

                IError error = new MessageHandler.Error();
                error.ProgramID = programID;
                error.ProgramName = programName;
                error.RungIndex = RungIndex;
                error.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                error.RungElementID = rungElement.ID;
                error.ErrorMessage = errorMessage;
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                return false;
            }
            return true;
        }

        private bool IsConnectedLeftDirectly(IRungElement endElement)
        {
            if (endElement.GetStartPosition(0).X == 0)
                return true;

            for (int index = 0; index < GetRungElementCount(); index++)
            {
                IRungElement rungElement = GetRungElement(index);
                if (CoilTypes.VerticalLine == rungElement.GetCoilType()
                    && endElement.GetStartPosition(0) == rungElement.GetStartPosition(0))
                    return false;

                if (endElement.GetStartPosition(0) == rungElement.GetEndPosition(0))
                {
                    switch (rungElement.GetCoilType())
                    {
                        case CoilTypes.HorizontalLine:
                            return IsConnectedLeftDirectly(rungElement);
                        case CoilTypes.LeftPowerRail:
                            return true;
                        default:
                            return false;
                    }
                }
            }
            return false;
        }

        public bool IsOutputEquivalentStrict(String programName, Int32 programID,
                                                    IRungElement rungElement)
        {
            bool done = false;

            Point startPoint = rungElement.GetEndPosition(0);
            while (!done)
            {
                IRungElement verticalLine = FindAboveLine(startPoint);
                if (verticalLine != null)
                {
                    startPoint = verticalLine.GetStartPosition(0);
                }
                else
                {
                    int index;
                    for (index = 0; index < GetRungElementCount(); index++)
                    {
                        IRungElement curretrungElement = GetRungElement(index);
                        if (CoilTypes.VerticalLine == curretrungElement.GetCoilType())
                            continue;
                        if (startPoint == curretrungElement.GetStartPosition(0)
                            || startPoint == curretrungElement.GetStartPosition(1)
                            || startPoint == curretrungElement.GetStartPosition(2)) // check for each input
                        {
                            if (curretrungElement.IsOutputEquivalent())
                            {
                                done = true;
                                break;
                            }
                            startPoint = curretrungElement.GetEndPosition(0);
                            break;
                        }
                    }
                    if (index >= GetRungElementCount())
                        break;
                }
            }

            if (!done)
            {
                XMLResourceManager resourceMgr = XMLResourceManager.Default;
                String errorMessage = resourceMgr.GetMLString("CONVERSION_ERROR_033");

                IError error = new MessageHandler.Error();
                error.ProgramID = programID;
                error.ProgramName = programName;
                error.RungIndex = RungIndex;
                error.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                error.RungElementID = rungElement.ID;
                error.ErrorMessage = errorMessage;
                error.ErrorHelpId = 824;
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
            }
            return done;
        }

        private bool FindCircuitRight(IRungElement referenceElement, Point position)
        {
            IRungElement rungElement = FindAboveLine(position);
            if (rungElement != null)
            {
                if (FindAbove(referenceElement, rungElement.GetStartPosition(0)))
                    return true;
            }

            rungElement = FindBelowLine(position);
            if (rungElement != null)
            {
                if (FindBelow(referenceElement, rungElement.GetStartPosition(0)))
                    return true;
            }

            for (int index = 0; index < GetRungElementCount(); index++)
            {
                rungElement = GetRungElement(index);
                if (position == rungElement.GetStartPosition(0)
                    && CoilTypes.VerticalLine != rungElement.GetCoilType())
                {
                    return FindCircuitRight(referenceElement, rungElement.GetEndPosition(0));
                }
            }
            return false;
        }

        private IRungElement FindAboveLine(Point position)
        {
            for (int index = 0; index < GetRungElementCount(); index++)
            {
                IRungElement rungElement = GetRungElement(index);
                if (rungElement.GetEndPosition(0) == position
                    && CoilTypes.VerticalLine == rungElement.GetCoilType())
                    return rungElement;
            }
            return null;
        }

        private bool FindAbove(IRungElement referenceElement, Point position)
        {
            IRungElement rungElement = FindLeft(position);
            if (rungElement != null)
            {
                if (FindLeftBelow(referenceElement, rungElement.GetStartPosition(0)))
                    return true;
            }

            rungElement = FindAboveLine(position);
            return (rungElement != null && FindAbove(referenceElement, rungElement.GetStartPosition(0)));
        }

        private IRungElement FindBelowLine(Point position)
        {
            for (int index = 0; index < GetRungElementCount(); index++)
            {
                IRungElement rungElement = GetRungElement(index);
                if (rungElement.GetStartPosition(0) == position
                    && CoilTypes.VerticalLine == rungElement.GetCoilType())
                    return rungElement;
            }
            return null;
        }

        private IRungElement FindLeft(Point position)
        {
            for (int index = 0; index < GetRungElementCount(); index++)
            {
                IRungElement rungElement = GetRungElement(index);
                if (rungElement.GetEndPosition(0) == position
                    && CoilTypes.VerticalLine != rungElement.GetCoilType())
                    return rungElement;
            }
            return null;
        }

        private bool FindLeftAbove(IRungElement referenceElement, Point position)
        {
            IRungElement rungElement = FindAboveLine(position);

            if (rungElement != null)
            {
                if (rungElement.GetStartPosition(0).X < referenceElement.GetEndPosition(0).X)
                {
                    if (rungElement.GetStartPosition(0).Y == referenceElement.GetStartPosition(0).Y)
                        return true;

                    return FindLeftAbove(referenceElement, rungElement.GetStartPosition(0));
                }
            }

            rungElement = FindLeft(position);
            return (rungElement != null && FindLeftAbove(referenceElement, rungElement.GetStartPosition(0)));
        }

        private bool FindBelow(IRungElement a_referenceElement, Point position)
        {
            IRungElement rungElement = FindLeft(position);

            if (rungElement != null)
            {
                if (FindLeftAbove(a_referenceElement, rungElement.GetStartPosition(0)))
                    return true;
            }

            rungElement = FindBelowLine(position);

            return (rungElement != null && FindBelow(a_referenceElement, rungElement.GetEndPosition(0)));
        }

        private bool FindLeftBelow(IRungElement referenceElement, Point position)
        {
            IRungElement rungElement = FindBelowLine(position);

            if (rungElement != null)
            {
                if (rungElement.GetStartPosition(0).X <= referenceElement.GetStartPosition(0).X
                    && DeeperThanReference(referenceElement, position))
                    return true;
            }

            rungElement = FindLeft(position);
            return (rungElement != null && FindLeftBelow(referenceElement, rungElement.GetStartPosition(0)));
        }

        private bool DeeperThanReference(IRungElement referenceElement, Point position)
        {
            IRungElement rungElement = FindBelowLine(position);
            do
            {
                position = rungElement.GetEndPosition(0);
                rungElement = FindBelowLine(position);
            }
            while (rungElement != null);

            return position.Y >= referenceElement.GetEndPosition(0).Y;
        }

        public static IRungElement NewRungElementFromCoilType(int coilType, Point startPoint, ISymbolTable symbolTable)
        {
            IRungElement returnValue = null;
            switch (coilType)
            {
                case CoilTypes.RightPowerRail:
                    if (Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
                    {
                        Size size = new Size(
                            Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo, 1);
                        returnValue = new RightPowerRail(
                            new Point(size.Width, 0), size.Height);
                    }
                    else
                        returnValue = new RightPowerRail(startPoint);
                    break;
                case CoilTypes.LeftPowerRail:
                    returnValue = new LeftPowerRail(startPoint);
                    break;
                case CoilTypes.HorizontalLine:
                    returnValue = new HorizontalLine(startPoint);
                    break;
                case CoilTypes.VerticalLine:
                    returnValue = new VerticalLine(startPoint);
                    break;
                case CoilTypes.NormallyOpen:
                    returnValue = new NormallyOpen(startPoint);
                    break;
                case CoilTypes.NormallyClosed:
                    returnValue = new NormallyClosed(startPoint);
                    break;
                case CoilTypes.Out:
                    returnValue = new Output(startPoint);
                    break;
                case CoilTypes.OutN:
                    returnValue = new OutputNot(startPoint);
                    break;
                case CoilTypes.Set:
                    returnValue = new Set(startPoint);
                    break;
                case CoilTypes.Reset:
                    returnValue = new Reset(startPoint);
                    break;
                case CoilTypes.SotUp:
                    returnValue = new SingleOutputUp(startPoint);
                    break;
                case CoilTypes.SotDown:
                    returnValue = new SingleOutputDown(startPoint);
                    break;
                case CoilTypes.MasterControlReset:
                    returnValue = new MasterControlReset(startPoint);
                    break;
                case CoilTypes.MasterControlSet:
                    returnValue = new MasterControlSet(startPoint);
                    break;
                case CoilTypes.Jump:
                    returnValue = new Jump(startPoint);
                    break;
                case CoilTypes.JumpEnd:
                    returnValue = new JumpEnd(startPoint);
                    break;
                case CoilTypes.End:
                    returnValue = new End(startPoint);
                    break;
                case CoilTypes.Move:
                    returnValue = new Move(startPoint);
                    break;
                case CoilTypes.MoveNot:
                    returnValue = new MoveNot(startPoint);
                    break;
                case 1018:
                    returnValue = new ContinuationLineNext(startPoint);
                    break;
                case 1017:
                    returnValue = new ContinuationLinePrev(startPoint);
                    break;
                case 1019:
                    returnValue = new Timer100MSec(startPoint);
                    break;
                case 1022:
                    returnValue = new Timer1Sec(startPoint);
                    break;
                case 1021:
                    returnValue = new Timer1MSec(startPoint);
                    break;
                case 1020:
                    returnValue = new Timer10MSec(startPoint);
                    break;
                case CoilTypes.CounterAdding:
                    returnValue = new CounterAdding(startPoint);
                    break;
                case CoilTypes.CounterDualPulse:
                    returnValue = new CounterDualPulse(startPoint);
                    break;
                case CoilTypes.CounterUpDown:
                    returnValue = new CounterUpDown(startPoint);
                    break;
                case 1026:
                    returnValue = new CounterEqual(startPoint);
                    break;
                case 1027:
                    returnValue = new CounterGreaterThan(startPoint);
                    break;
                case 1094:
                    returnValue = new TimerEqual(startPoint);
                    break;
                case 1095:
                    returnValue = new TimerGreaterThan(startPoint);
                    break;
                case 1092:
                    returnValue = new DataRegisterEqual(startPoint);
                    break;
                case 1093:
                    returnValue = new DataRegisterGreaterThan(startPoint);
                    break;
                case CoilTypes.ShiftRegisterForward:
                    returnValue = new ForwardShiftRegister(startPoint);
                    break;
                case CoilTypes.ShiftRegisterReverse:
                    returnValue = new ReverseShiftRegister(startPoint);
                    break;
                case 1111:
                    returnValue = new HexToBCD(startPoint);
                    break;
                case 1112:
                    returnValue = new BCDToHex(startPoint);
                    break;
                case 1115:
                    returnValue = new BCDToAscii(startPoint);
                    break;
                case 1116:
                    returnValue = new AsciiToBCD(startPoint);
                    break;
                case 1118:
                    returnValue = new DataCombine(startPoint);
                    break;
                case 1117:
                    returnValue = new DataDivide(startPoint);
                    break;
                case CoilTypes.NDataSet:
                    returnValue = new NDataSet(startPoint);
                    break;
                case 1132:
                    returnValue = new Label(startPoint);
                    break;
                case CoilTypes.LabelJump:
                    returnValue = new LabelJump(startPoint);
                    break;
                case CoilTypes.LabelCall:
                    returnValue = new LabelCall(startPoint);
                    break;
                case CoilTypes.MoveIndirect:
                    returnValue = new IndirectMove(startPoint);
                    break;
                case CoilTypes.MoveIndirectNot:
                    returnValue = new IndirectMoveNot(startPoint);
                    break;
                case CoilTypes.BlockMove:
                    returnValue = new BlockMove(startPoint);
                    break;
                case CoilTypes.NDataRepeatSet:
                    returnValue = new NDataRepeatSet(startPoint);
                    break;
                case 1099:
                    returnValue = new IndirectBitMove(startPoint);
                    break;
                case 1273:
                    returnValue = new IndirectBitMoveMicroSmart(startPoint);
                    break;
                case 1100:
                    returnValue = new IndirectBitMoveNot(startPoint);
                    break;
                case 1274:
                    returnValue = new IndirectBitMoveNotMicroSmart(startPoint);
                    break;
                case CoilTypes.Exchange:
                    returnValue = new Exchange(startPoint);
                    break;
                case CoilTypes.Average:
                    returnValue = new Average(startPoint);
                    break;
                case CoilTypes.Macro:
                    returnValue = new Macro(startPoint);
                    break;
                case CoilTypes.MACRO:
                    returnValue = new Umacro(startPoint);
                    break;
                case CoilTypes.Add:
                    returnValue = new Addition(startPoint);
                    break;
                case CoilTypes.Subtract:
                    returnValue = new Subtraction(startPoint);
                    break;
                case CoilTypes.Multiply:
                    returnValue = new Multiplication(startPoint);
                    break;
                case CoilTypes.Divide:
                    returnValue = new Division(startPoint);
                    break;
                case CoilTypes.CompareEqual:
                    returnValue = new CompareEqual(startPoint);
                    break;
                case CoilTypes.CompareEqualNot:
                    returnValue = new CompareEqualNot(startPoint);
                    break;
                case CoilTypes.CompareLessThan:
                    returnValue = new CompareLessThan(startPoint);
                    break;
                case CoilTypes.CompareGreaterThan:
                    returnValue = new CompareGreaterThan(startPoint);
                    break;
                case CoilTypes.CompareLessThanOrEqual:
                    returnValue = new CompareLessThanOrEqual(startPoint);
                    break;
                case CoilTypes.CompareGreaterThanOrEqual:
                    returnValue = new CompareGreaterThanOrEqual(startPoint);
                    break;
                case CoilTypes.FC5ACompareEqual:
                    returnValue = new FC5ACompareEqual(startPoint);
                    break;
                case CoilTypes.FC5ACompareEqualNot:
                    returnValue = new FC5ACompareEqualNot(startPoint);
                    break;
                case CoilTypes.FC5ACompareLessThan:
                    returnValue = new FC5ACompareLessThan(startPoint);
                    break;
                case CoilTypes.FC5ACompareGreaterThan:
                    returnValue = new FC5ACompareGreaterThan(startPoint);
                    break;
                case CoilTypes.FC5ACompareLessThanOrEqual:
                    returnValue = new FC5ACompareLessThanOrEqual(startPoint);
                    break;
                case CoilTypes.FC5ACompareGreaterThanOrEqual:
                    returnValue = new FC5ACompareGreaterThanOrEqual(startPoint);
                    break;
                case CoilTypes.IntervalCompare:
                    returnValue = new IntervalCompareGreaterThanOrEqual(startPoint);
                    break;
                case CoilTypes.BcdLeftShift:
                    returnValue = new BCDLeftShift(startPoint);
                    break;
                case CoilTypes.RotateLeft:
                    returnValue = new RotateLeft(startPoint);
                    break;
                case CoilTypes.RotateLeftWithCarry:
                    returnValue = new RotateLeftWithCarry(startPoint);
                    break;
                case CoilTypes.RotateRight:
                    returnValue = new RotateRight(startPoint);
                    break;
                case CoilTypes.RotateRightWithCarry:
                    returnValue = new RotateRightWithCarry(startPoint);
                    break;
                case CoilTypes.ShiftLeft:
                    returnValue = new ShiftLeft(startPoint);
                    break;
                case CoilTypes.ShiftRight:
                    returnValue = new ShiftRight(startPoint);
                    break;
                case CoilTypes.AndWord:
                    returnValue = new ANDWord(startPoint);
                    break;
                case CoilTypes.OrWord:
                    returnValue = new ORWord(startPoint);
                    break;
                case CoilTypes.XorWord:
                    returnValue = new XORWord(startPoint);
                    break;
                case CoilTypes.Root:
                    returnValue = new Root(startPoint);
                    break;
                case CoilTypes.LabelReturn:
                    returnValue = new LabelReturn(startPoint);
                    break;
                case CoilTypes.Nop:
                    returnValue = new NoOperation(startPoint);
                    break;
                case CoilTypes.RXD:
                    returnValue = new Receive(startPoint);
                    break;
                case CoilTypes.TXD:
                    returnValue = new Transmit(startPoint);
                    break;
                case CoilTypes.Sum:
                    returnValue = new Sum(startPoint);
                    break;
                case CoilTypes.Fc5aSum:
                    returnValue = new FC5ASum(startPoint);
                    break;
                case CoilTypes.Increment:
                    returnValue = new Increment(startPoint);
                    break;
                case CoilTypes.Decrement:
                    returnValue = new Decrement(startPoint);
                    break;
                case CoilTypes.Negate:
                    returnValue = new Negate(startPoint);
                    break;
                case CoilTypes.CVDT:
                    returnValue = new CVDT(startPoint);
                    ((CVDT)returnValue).SymbolTable = symbolTable;
                    break;
                case CoilTypes.ENCO:
                    returnValue = new Encode(startPoint);
                    break;
                case CoilTypes.DECO:
                    returnValue = new Decode(startPoint);
                    break;
                case CoilTypes.PID:
                    returnValue = new PIDControl(startPoint);
                    break;
                case CoilTypes.PIDEx:
                    returnValue = new PIDControlEx(startPoint);
                    break;
                case CoilTypes.DJNZ:
                    returnValue = new DecrementJumpNonzero(startPoint);
                    break;
                case CoilTypes.CommMacro:
                    returnValue = new CommunicationMacro(startPoint);
                    break;
                case CoilTypes.SIN:
                    returnValue = new Sin(startPoint);
                    break;
                case CoilTypes.COS:
                    returnValue = new Cos(startPoint);
                    break;
                case CoilTypes.TAN:
                    returnValue = new Tan(startPoint);
                    break;
                case CoilTypes.ASIN:
                    returnValue = new ASin(startPoint);
                    break;
                case CoilTypes.ATAN:
                    returnValue = new ATan(startPoint);
                    break;
                case CoilTypes.ACOS:
                    returnValue = new ACos(startPoint);
                    break;
                case CoilTypes.AsciiToHex:
                    returnValue = new AsciiToHex(startPoint);
                    break;
                case CoilTypes.HexToAscii:
                    returnValue = new HexToAscii(startPoint);
                    break;
                case CoilTypes.CVXTY:
                    returnValue = new ConvertXToY(startPoint);
                    break;
                case CoilTypes.CVYTX:
                    returnValue = new ConvertYToX(startPoint);
                    break;
                case CoilTypes.XYFS:
                    returnValue = new XYFormatSet(startPoint);
                    break;

                case CoilTypes.PulseOutput:
                    if (GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.EH_T40
                        || GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.EH1AT40)
                        returnValue = new global::CommonClasses.DataClasses.Instructions.MacroInstructions.FT1APULS(startPoint);
                    else
                        returnValue = new PulseOutput(startPoint);
                    break;
                case CoilTypes.PulseWidthModulation:
                    if (GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.EH_T40
                        || GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.EH1AT40)
                        returnValue = new global::CommonClasses.DataClasses.Instructions.MacroInstructions.FT1APWM(startPoint);
                    else
                        returnValue = new PulseWidthModulation(startPoint);
                    break;
                case CoilTypes.Ramp:
                    if (GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.EH_T40
                        || GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.EH1AT40)
                        returnValue = new global::CommonClasses.DataClasses.Instructions.MacroInstructions.FT1ARAMP(startPoint);
                    else
                        returnValue = new RampPulseOutput(startPoint);
                    break;
                case CoilTypes.ZRN:
                    if (GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.EH_T40
                        || GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.EH1AT40)
                        returnValue = new global::CommonClasses.DataClasses.Instructions.MacroInstructions.FT1AZRN(startPoint);
                    else
                        returnValue = new ZeroReturn(startPoint);
                    break;
                case CoilTypes.WSFT:
                    returnValue = new WordShift(startPoint);
                    break;
                case CoilTypes.FRQRF:
                    returnValue = new FrequencyRefresh(startPoint);
                    break;
                case CoilTypes.HSCRF:
                    returnValue = new HighSpeedCounterRefresh(startPoint);
                    break;
                case CoilTypes.BCNT:
                    returnValue = new BitCount(startPoint);
                    break;
                case CoilTypes.IOREF:
                    returnValue = new IORefresh(startPoint);
                    break;
                case CoilTypes.WeekCompare:
                    returnValue = new WeekCompare(startPoint);
                    break;
                case CoilTypes.WeekTable:
                    returnValue = new WeekTable(startPoint);
                    break;
                case CoilTypes.WeekTimer:
                    returnValue = new WeekTimer(startPoint);
                    break;
                case CoilTypes.Log10:
                    returnValue = new LOG10(startPoint);
                    break;
                case CoilTypes.LogE:
                    returnValue = new LOGE(startPoint);
                    break;
                case CoilTypes.POW:
                    returnValue = new Power(startPoint);
                    break;
                case CoilTypes.DEG:
                    returnValue = new Degree(startPoint);
                    break;
                case CoilTypes.RAD:
                    returnValue = new Radian(startPoint);
                    break;
                case CoilTypes.EXP:
                    returnValue = new Exponent(startPoint);
                    break;
                case CoilTypes.ALT:
                    returnValue = new AlternateOutput(startPoint);
                    break;
                case CoilTypes.DTML:
                    returnValue = new DualTimer1Sec(startPoint);
                    break;
                case CoilTypes.DTIM:
                    returnValue = new DualTimer100MSec(startPoint);
                    break;
                case CoilTypes.DTMH:
                    returnValue = new DualTimer10MSec(startPoint);
                    break;
                case CoilTypes.DTMS:
                    returnValue = new DualTimer1MSec(startPoint);
                    break;
                case CoilTypes.EI:
                    returnValue = new EI(startPoint);
                    break;
                case CoilTypes.DI:
                    returnValue = new DI(startPoint);
                    break;
                case CoilTypes.Display:
                    returnValue = new Display(startPoint);
                    break;
                case CoilTypes.CharacterDisplay:
                    returnValue = new CharacterDisplay(startPoint);
                    break;
                case CoilTypes.DigitalRead:
                    returnValue = new DigitalRead(startPoint);
                    break;
                case CoilTypes.BCDLSMS:
                    returnValue = new BCDLeftShiftMicroSmart(startPoint);
                    break;
                case CoilTypes.FC5ASFTL:
                    returnValue = new ShiftLeftFC5A(startPoint);
                    break;
                case CoilTypes.FC5ASFTR:
                    returnValue = new ShiftRightFC5A(startPoint);
                    break;
                case CoilTypes.PULSST:
                    returnValue = new PULSST(startPoint);
                    break;
                case CoilTypes.PWMST:
                    returnValue = new PWMST(startPoint);
                    break;
                case CoilTypes.RAMPST:
                    returnValue = new RAMPST(startPoint);
                    break;
                case CoilTypes.ZRNST:
                    returnValue = new ZRNST(startPoint);
                    break;
                case CoilTypes.ANST:
                    returnValue = new ANST(startPoint);
                    break;
                case CoilTypes.PIDST:
                    returnValue = new PIDST(startPoint);
                    break;
                case CoilTypes.TTIM:
                    returnValue = new TeachingTimer(startPoint);
                    break;
                case CoilTypes.RUNA:
                    returnValue = new RunAccess(startPoint);
                    break;
                case CoilTypes.STPA:
                    returnValue = new StopAccess(startPoint);
                    break;
                case CoilTypes.COMRF:
                    returnValue = new CommunicationRefresh(startPoint);
                    break;
                case CoilTypes.Bookmark:
                    returnValue = new Bookmark(startPoint);
                    break;
                case CoilTypes.LoadCompareEqual:
                    returnValue = new LoadCompareEqual(startPoint);
                    break;
                case CoilTypes.LoadCompareNotEqual:
                    returnValue = new LoadCompareNotEqual(startPoint);
                    break;
                case CoilTypes.LoadCompareGreaterThan:
                    returnValue = new LoadCompareGreaterThan(startPoint);
                    break;
                case CoilTypes.LoadCompareLessThan:
                    returnValue = new LoadCompareLessThan(startPoint);
                    break;
                case CoilTypes.LoadCompareGreaterThanOrEqual:
                    returnValue = new LoadCompareGreaterThanOrEqual(startPoint);
                    break;
                case CoilTypes.LoadCompareLessThanOrEqual:
                    returnValue = new LoadCompareLessThanOrEqual(startPoint);
                    break;
                case CoilTypes.FC5AFirstInFirstOutFormat:
                    returnValue = new FC5AFirstInFirstOutFormat(startPoint);
                    break;
                case CoilTypes.FC5AFirstInExecution:
                    returnValue = new FC5AFirstInExecution(startPoint);
                    break;
                case CoilTypes.FC5AFirstOutExecution:
                    returnValue = new FC5AFirstOutExecution(startPoint);
                    break;
                case CoilTypes.TCCST:
                    returnValue = new TCCST(startPoint);
                    break;
                case CoilTypes.Swap:
                    returnValue = new Swap(startPoint);
                    break;
                case CoilTypes.Timer1MSecOffDelay:
                    returnValue = new Timer1MSecOffDelay(startPoint);
                    break;
                case CoilTypes.Timer10MSecOffDelay:
                    returnValue = new Timer10MSecOffDelay(startPoint);
                    break;
                case CoilTypes.Timer100MSecOffDelay:
                    returnValue = new Timer100MSecOffDelay(startPoint);
                    break;
                case CoilTypes.Timer1SecOffDelay:
                    returnValue = new Timer1SecOffDelay(startPoint);
                    break;
                case CoilTypes.CounterAddingDoubleWord:
                    returnValue = new CounterAddingDoubleWord(startPoint);
                    break;
                case CoilTypes.CounterDualPulseDoubleWord:
                    returnValue = new CounterDualPulseDoubleWord(startPoint);
                    break;
                case CoilTypes.CounterUpDownDoubleWord:
                    returnValue = new CounterUpDownDoubleWord(startPoint);
                    break;
                case CoilTypes.Hour:
                    returnValue = new Hour(startPoint);
                    break;
                case CoilTypes.NDataSearch:
                    returnValue = new NDataSearch(startPoint);
                    break;
                case CoilTypes.TADD:
                    returnValue = new TADD(startPoint);
                    break;
                case CoilTypes.TSUB:
                    returnValue = new TSUB(startPoint);
                    break;
                case CoilTypes.RNDM:
                    returnValue = new RNDM(startPoint);
                    break;
                case CoilTypes.HTOS:
                    returnValue = new HTOS(startPoint);
                    break;
                case CoilTypes.STOH:
                    returnValue = new STOH(startPoint);
                    break;
                case CoilTypes.PING:
                    returnValue = new PING(startPoint);
                    break;
                case CoilTypes.EMAIL:
                    returnValue = new EMAIL(startPoint);
                    break;
                case CoilTypes.ERXD:
                    returnValue = new EthernetReceive(startPoint);
                    break;
                case CoilTypes.ETXD:
                    returnValue = new EthernetTransmit(startPoint);
                    break;
                case CoilTypes.TRACE:
                case CoilTypes.DLOG:
                    returnValue = new Logging(startPoint, coilType);
                    break;
                case CoilTypes.SCRPT:
                    returnValue = new WindLDR.DataClasses.Instructions.AdvancedInstructions.ScriptInstruction(startPoint);
                    break;
                case CoilTypes.YearlyTimer:
                    returnValue = new YearlyTimer(startPoint);
                    break;
                case CoilTypes.WeeklyTimer:
                    returnValue = new WeeklyTimer(startPoint);
                    break;
                case CoilTypes.ARAMP:
                    returnValue = new ARAMP(startPoint);
                    break;
                case CoilTypes.MSG:
                    returnValue = new MSGInstruction(startPoint);
                    break;
                case CoilTypes.PIDTouch:
                    returnValue = new PIDTouch(startPoint);
                    break;
            }

            if (returnValue != null)
            {
                returnValue.SetRPRInfo(
                    Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed,
                    Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo,
                    Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowContinuousRung);
            }
            return returnValue;
        }

        public static OperandStruct GetNewOperand(
            String operand, ISymbolTable symbolTable, EnumOperandFieldType operandFieldType)
        {
            ISymbol symbol = symbolTable.Find(operand, operandFieldType, false);
            if (symbol == null)
            {
                symbol = new Symbol(operand, String.Empty, operand, true);
                if (GlobalFunctions.IsValidAllocationNumber(operand))
                    symbol.SetSymbolType(EnumOperandFieldType.DEVICE);
                else if (GlobalFunctions.IsNumericValue(operand)
                    || GlobalFunctions.IsWindLDRHexString(operand))
                    symbol.SetSymbolType(EnumOperandFieldType.ConstantType);
                else 
                    symbol.SetSymbolType(operandFieldType);

                symbolTable.Add(symbol);
            }
            return new OperandStruct(symbol.GetSymbolType(), false, symbol.GetAllocationNumber());
        }

        public static OperandStruct GetNewConstantOperand(Int32 constantValue, ISymbolTable symbolTable)
        {

            if (symbolTable == null)
            {
                return null;
            }
            ISymbol symbol = symbolTable.Find(constantValue.ToString());

            if (symbol == null)
            {
                symbol = new Symbol(constantValue.ToString(), String.Empty, constantValue.ToString(), true);
                symbol.SetSymbolType(EnumOperandFieldType.ConstantType);

                symbolTable.Add(symbol);
            }
            return new OperandStruct(symbol.GetSymbolType(), false, symbol.GetAllocationNumber());
        }

        public IEnumerable<IRungElement> GetSelectedRungElements()
        {
            if (IsRungSelected())
            {
                foreach (IRungElement rungElement in rungElementList)
                {
                    yield return rungElement;
                }
            }
            else
            {
                foreach (IRungElement rungElement in rungElementList)
                {
                    Rectangle rect = new Rectangle(
                        rungElement.StartPosition,
                        rungElement.GetRungElementSize());
                    if (rect.Contains(UpperLeft.X, UpperLeft.Y))
                    {
                        yield return rungElement;
                    }
                }
            }
        }

        public List<IRungElement> GetSelectedRungElementsList()
        {
            List<IRungElement> selectedList = new List<IRungElement>();
            if (IsRungSelected())
            {
                foreach (IRungElement rungElement in rungElementList)
                {
                    int coilType = rungElement.GetCoilType();
                    if (coilType != CoilTypes.LeftPowerRail
                        && coilType != CoilTypes.RightPowerRail
                        && coilType != CoilTypes.HorizontalLine
                        && coilType != CoilTypes.VerticalLine
                        && coilType != CoilTypes.Bookmark)
                    {
                        selectedList.Add(rungElement);
                    }
                }
                return selectedList;
            }
            Rectangle RectSelected = new Rectangle(
                UpperLeft.X, UpperLeft.Y, LowerRight.X, LowerRight.Y);

            foreach (IRungElement rungElement in rungElementList)
            {
                Rectangle rect = new Rectangle(
                    rungElement.StartPosition, rungElement.GetRungElementSize());
                int coilType = rungElement.GetCoilType();

                if (coilType != CoilTypes.LeftPowerRail
                    && coilType != CoilTypes.RightPowerRail
                    && coilType != CoilTypes.HorizontalLine
                    && coilType != CoilTypes.VerticalLine
                    && coilType != CoilTypes.Bookmark)
                {
                    if (rect.Contains(RectSelected.X, rect.Y))
                    {
                        selectedList.Add(rungElement);
                    }
                    else if (rect.X >= RectSelected.X 
                        && rect.Y <= (RectSelected.Y + RectSelected.Height))
                    {
                        selectedList.Add(rungElement);
                    }
                }
            }
            return selectedList;
        }

        public List<IRungElement> GetSelectedRungElementsList(Rectangle selectedArea)
        {
            List<IRungElement> selectedList = new List<IRungElement>();
            if (!IsRungSelected())
            {
                for (int i = selectedArea.Y; i < selectedArea.Height + selectedArea.Y; i++)
                {
                    for (int j = selectedArea.X; j < selectedArea.Width + selectedArea.X;)
                    {
                        Point testPoint = new Point(j, i);
                        IRungElement rungElement;
                        if (j != selectedArea.X && j != selectedArea.Width + selectedArea.X)
                        {
                            rungElement = GetVerticalLineAt(testPoint);
                            if (rungElement != null)
                            {
                                selectedList.Add(rungElement);
                            }
                        }
                        rungElement = GetNonVerticalLineCovering(testPoint);
                        if (rungElement == null)
                        {
                            rungElement = new RungElement(testPoint);
                        }
                        if (!selectedList.Contains(rungElement))
                        {
                            selectedList.Add(rungElement);
                        }
                        j += rungElement.GetRungElementSize().Width;
                    }
                }
            }
            return selectedList;
        }

        public void SetIsRungCommented(bool newValue)
        {
            int value = (newValue == true ? 1 : 0);
            attributes = (attributes & 0xFE) | value;
            isModified = true;
        }

        public bool FindString(String stringToFind, Search searchParameters,
                                ISymbolTable symbolTable, ref Point logicalPosition)
        {

            if ((Globals.Enums.Search.RungComment & searchParameters) != Globals.Enums.Search.RungComment
                && (Globals.Enums.Search.SearchDevice & searchParameters)
                        != Globals.Enums.Search.SearchDevice
                && (Globals.Enums.Search.SearchInComments & searchParameters)
                        != Globals.Enums.Search.SearchInComments
                && (Globals.Enums.Search.SearchInstruction & searchParameters)
                        != Globals.Enums.Search.SearchInstruction)
                return false;


            if ((Globals.Enums.Search.RungComment & searchParameters)
                    == Globals.Enums.Search.RungComment)
            {
                if (rungComment.IndexOf(stringToFind) > -1)
                {
                    logicalPosition = new Point(0, 0);
                    return true;
                }
                return false;
            }

            if ((Globals.Enums.Search.CaseSensitive & searchParameters)
                    == Globals.Enums.Search.CaseSensitive
                || (Globals.Enums.Search.WholeWord & searchParameters)
                        == Globals.Enums.Search.WholeWord)
            {

                Point currentPos = logicalPosition;

                for (int index = 0; index < rungElementList.Count; index++)
                {
                    IRungElement rungElement = rungElementList[index];
                    int operandCount = rungElement.GetNoOfOperands();
                    logicalPosition = rungElement.StartPosition;
                    for (int operandIndex = 0; operandIndex < operandCount; operandIndex++)
                    {
                        Point point = rungElement.GetOperandPosition(operandIndex);
                        if ((point.Y >= currentPos.Y || GetLadderLines() != 1)
                            && (point.Y >= currentPos.Y || point.X >= currentPos.X))
                        {
                            if (point.Y >= currentPos.Y
                                || point.X <= currentPos.X
                                || (GetLadderLines() <= 1))
                            {
                                String tagName
                                   = symbolTable.GetTagName(rungElement.GetOperand(operandIndex).AllocationNumber);
                                ISymbol symbol = symbolTable.GetSymbol(tagName)
                                    ?? new Symbol(tagName, string.Empty, rungElement.GetOperand(operandIndex).AllocationNumber, false);
                                if (symbol != null)
                                {
                                    String symbolAllocationNumber = symbol.GetAllocationNumber();
                                    if ((Globals.Enums.Search.SearchDevice & searchParameters)
                                            == Globals.Enums.Search.SearchDevice)
                                    {
                                        bool isPartialMatchSkipped = false;
                                        if ((Globals.Enums.Search.SearchInstruction & searchParameters)
                                                != Globals.Enums.Search.SearchInstruction)
                                        {
                                            if (tagName.IndexOf(stringToFind) > -1
                                                || symbolAllocationNumber.IndexOf(stringToFind) > -1)
                                            {
                                                logicalPosition = point;

                                                if ((logicalPosition.X < currentPos.X
                                                        || logicalPosition.Y < currentPos.Y)
                                                    && (logicalPosition.X >= currentPos.X
                                                        || currentPos.Y >= logicalPosition.Y))
                                                {
                                                    isPartialMatchSkipped = true;
                                                }
                                                else
                                                {
                                                    return true;
                                                }
                                            }
                                        }
                                        if (!isPartialMatchSkipped
                                            && (tagName.Equals(stringToFind)
                                                || symbolAllocationNumber.Equals(stringToFind)))
                                        {
                                            logicalPosition = point;
                                            if ((((logicalPosition.X >= currentPos.X)
                                                                && (logicalPosition.Y >= currentPos.Y))
                                                || ((logicalPosition.X < currentPos.X)
                                                        && (currentPos.Y < logicalPosition.Y))))
                                            {

                                                return true;
                                            }
                                        }
                                    }
                                    String symComment = symbolTable.GetComment(tagName);

                                    if ((Globals.Enums.Search.SearchInComments & searchParameters)
                                            == Globals.Enums.Search.SearchInComments
                                        && symComment.IndexOf(stringToFind) > -1)
                                    {
                                        logicalPosition = point;
                                        if ((logicalPosition.X >= currentPos.X
                                                        && logicalPosition.Y >= currentPos.Y)
                                            || (logicalPosition.X < currentPos.X
                                                    && currentPos.Y < logicalPosition.Y))
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            else
            {

                Point currentPos = logicalPosition;

                for (int index = rungElementList.Count - 1; index >= 0; index--)
                {
                    IRungElement rungElement = rungElementList[index];
                    int operandCount = rungElement.GetNoOfOperands();
                    logicalPosition = rungElement.StartPosition;
                    for (int operandIndex = operandCount - 1; operandIndex >= 0; operandIndex--)
                    {
                        Point point = rungElement.GetOperandPosition(operandIndex);
                        if ((point.Y <= currentPos.Y || GetLadderLines() != 1)
                                && (currentPos.Y != point.Y || point.X <= currentPos.X))
                        {
                            String s1
                               = symbolTable.GetTagName(
                                    rungElement.GetOperand(operandIndex).AllocationNumber);
                            ISymbol s2 = symbolTable.GetSymbol(s1)
                                ?? new Symbol(s1, string.Empty, rungElement.GetOperand(operandIndex).AllocationNumber, false);
                            if (s2 != null)
                            {
                                String symbolAllocationNumber = s2.GetAllocationNumber();
                                if ((Globals.Enums.Search.SearchDevice & searchParameters)
                                        == Globals.Enums.Search.SearchDevice)
                                {
                                    bool isPartialMatchSkipped = false;
                                    if ((Globals.Enums.Search.SearchInstruction & searchParameters)
                                            != Globals.Enums.Search.SearchInstruction)
                                    {
                                        if (s1.IndexOf(stringToFind) > -1
                                            || symbolAllocationNumber.IndexOf(stringToFind) > -1)
                                        {
                                            logicalPosition = point;

                                            if ((logicalPosition.X > currentPos.X
                                                        || logicalPosition.Y > currentPos.Y)
                                                && (logicalPosition.X <= currentPos.X
                                                    || currentPos.Y <= logicalPosition.Y))
                                            {
                                                isPartialMatchSkipped = true;
                                            }
                                            else
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                    if (!isPartialMatchSkipped
                                        && (s1.Equals(stringToFind)
                                            || symbolAllocationNumber.Equals(stringToFind)))
                                    {
                                        logicalPosition = point;
                                        if (((logicalPosition.X <= currentPos.X)
                                                && (logicalPosition.Y <= currentPos.Y))
                                            || ((logicalPosition.X > currentPos.X)
                                                && (currentPos.Y > logicalPosition.Y)))
                                        {
                                            return true;
                                        }
                                    }
                                }
                                String symComment = s2.GetComment();
                                if ((Globals.Enums.Search.SearchInComments & searchParameters)
                                        == Globals.Enums.Search.SearchInComments
                                    && symComment.IndexOf(stringToFind) > -1)
                                {
                                    logicalPosition = point;
                                    if (((logicalPosition.X <= currentPos.X)
                                                && (logicalPosition.Y <= currentPos.Y))
                                        || ((logicalPosition.X > currentPos.X)
                                                && (currentPos.Y > logicalPosition.Y)))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        public bool FindInstruction(String instructionName, Search searchParameters,
                                    ref Point logicalPosition)
        {

            if ((Globals.Enums.Search.CaseSensitive & searchParameters)
                    == Globals.Enums.Search.CaseSensitive
                || (Globals.Enums.Search.WholeWord & searchParameters)
                        == Globals.Enums.Search.WholeWord)
            {

                for (int i = 0; i < rungElementList.Count; i++)
                {
                    IRungElement iRE = rungElementList[i];
                    if (iRE is LineElement || iRE is Bookmark)
                        continue;

                    if (iRE.StartPosition.Y < logicalPosition.Y)
                    {
                        continue;
                    }
                    if ((logicalPosition.Y == iRE.StartPosition.Y)
                        && (iRE.StartPosition.X < logicalPosition.X))
                    {
                        continue;
                    }

                    String tempString = iRE.GetMnemonicSymbol();
                    logicalPosition = iRE.StartPosition;
                    if (tempString.IndexOf(instructionName) > -1)
                        return true;


                }
            }
            else
            {

                for (int i = rungElementList.Count - 1; i >= 0; i--)
                {
                    IRungElement iRE = rungElementList[i];
                    if (iRE is LineElement || iRE is Bookmark)
                        continue;

                    if (iRE.StartPosition.Y > logicalPosition.Y)
                    {
                        continue;
                    }
                    if ((logicalPosition.Y == iRE.StartPosition.Y)
                        && (iRE.StartPosition.X > logicalPosition.X))
                    {
                        continue;
                    }
                    String tempString = iRE.GetMnemonicSymbol();
                    logicalPosition = iRE.StartPosition;
                    if (tempString.IndexOf(instructionName) > -1)
                        return true;
                }
            }

            return false;
        }

        public void CreateBookmark(UInt32 bookmarkIndex, Point xyPosition)
        {
            IRungElement bookmark = new Bookmark(xyPosition);
            ((Bookmark)bookmark).BookmarkIndex = bookmarkIndex;
            if (xyPosition.Y < GetLadderLines())
                rungElementList.Add(bookmark);
        }

        public void DeleteBookmark(UInt32 bookmarkIndex)
        {
            IRungElement bookMarkRef = FindBookmark(bookmarkIndex);
            if (bookMarkRef != null)
                rungElementList.Remove(bookMarkRef);
        }

        public void DeleteBookmark(Point xyPosition)
        {
            IRungElement bookMark = FindBookmark(xyPosition);
            if (bookMark != null)
                rungElementList.Remove(bookMark);
        }

        public void DeleteAllBookmarks()
        {
            for (int index = 1; index < rungElementList.Count; index++)
            {
                if (rungElementList[index].GetCoilType() == CoilTypes.Bookmark)
                {
                    rungElementList.RemoveAt(index);
                    index--;
                }
            }
        }

        public IRungElement FindBookmark(UInt32 bookmarkIndex)
        {
            for (int index = 0; index < rungElementList.Count; index++)
            {
                if (rungElementList[index].GetCoilType() == CoilTypes.Bookmark
                    && ((Bookmark)rungElementList[index]).BookmarkIndex == bookmarkIndex)
                    return rungElementList[index];
            }
            return null;
        }

        public IRungElement FindBookmark(Point xyPosition)
        {
            for (int index = 0; index < rungElementList.Count; index++)
            {
                if (rungElementList[index].GetCoilType() == CoilTypes.Bookmark
                    && rungElementList[index].GetStartPosition(0) == xyPosition)
                    return rungElementList[index];
            }
            return null;
        }

        public Int32 GetBookmarkCount()
        {
            int returnValue = 0;
            for (int index = 0; index < rungElementList.Count; index++)
            {
                if (rungElementList[index].GetCoilType() == CoilTypes.Bookmark)
                    returnValue++;
            }
            return returnValue;
        }

        private bool HasTwoElementsAtTop(Point startPosition)
        {
            if (FindVerticalLineEndingAt(startPosition) != -1)
                return true;
            if (FindNonVerticalLineEndingAt(startPosition) == -1)
                return false;
            if (FindNonVerticalLineStartingAt(startPosition) == -1)
                return false;
            return true;
        }

        private bool HasOneElementAtBottom(Point endPosition)
        {
            if (FindSomethingStartingAt(endPosition) != -1)
                return true;

            if (FindNonVerticalLineEndingAt(endPosition) != -1)
                return true;

            return false;
        }

        private bool HasContinuationLines()
        {
            for (int index = 0; index < rungElementList.Count; index++)
            {
                int coilType = rungElementList[index].GetCoilType();
                if (coilType == CoilTypes.ContinuationLineNext
                    || coilType == CoilTypes.ContinuationLinePrev)
                    return true;
            }
            return false;
        }

        private int FindSomethingEndingAt(Point location)
        {
            for (int index = 1; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];

                if (CoilTypes.Bookmark == rungElement.GetCoilType())
                    continue;

                if (rungElement.GetEndPosition(0) == location)
                    return index;
                if (CoilTypes.VerticalLine == rungElement.GetCoilType())
                {
                    if (rungElement.GetEndPosition(0).X != location.X)
                        continue;

                    if (location.Y > rungElement.GetStartPosition(0).Y
                        && location.Y <= rungElement.GetEndPosition(0).Y)
                        return index;
                }
            }
            return -1;
        }

        private bool ReformRungElements()
        {
            bool retValue = false;
            for (int index = 0; index < rungElementList.Count; index++)
            {
                if (rungElementList[index].ReformElement() == true)
                    retValue = true;
            }
            return retValue;
        }

        public bool AddElement(IRungElement rungElementToAdd)
        {
            if (rungElementToAdd.GetStartPosition(0) == rungElementToAdd.EndPosition)
            {
                return false;
            }
            IRungElement rungElement;

            if (rungElementList.Count == 0)
            {
                rungElementList.Add(rungElementToAdd);
                if (CoilTypes.LeftPowerRail == rungElementToAdd.GetCoilType())
                {
                    if ((rungElementToAdd.GetEndPosition(0).Y) > GetLadderLines())
                    {
                        SetLadderLines(rungElementToAdd.GetEndPosition(0).Y);
                    }
                }
                return true;
            }
            rungElement = null;

            if (CoilTypes.LeftPowerRail == rungElementToAdd.GetCoilType())
            {
                if (CoilTypes.LeftPowerRail == rungElementList[0].GetCoilType())
                {
                    rungElementList.RemoveAt(0);
                }
                rungElementList.Insert(0, rungElementToAdd);
                return true;
            }
            //a vertical line is not allowed on the left power rail
            if (CoilTypes.VerticalLine == rungElementToAdd.GetCoilType()) //vertical line
            {
                if (rungElementToAdd.GetStartPosition(0).X == 0)
                {
                    return false;
                }
            }

            int elements = 0;

            int numberOfInputPositions = rungElementToAdd.GetNoOfInputPositions();

            for (elements = 1; elements < numberOfInputPositions; elements++)
            {
                IRungElement tempRungElement =
                    GetNonVerticalLineCovering2(rungElementToAdd.GetStartPosition(elements));

                if (null != tempRungElement && tempRungElement != rungElementToAdd)
                {
                    Point cellStartPoint = tempRungElement.GetStartPosition(0);
                    DeleteNonVerticalLineAtPosition(cellStartPoint);
                }
            }

            int temp = rungElementList.Count;

            IRungElement tempCell =
                GetNonVerticalLineCovering2(rungElementToAdd.GetStartPosition(0));
            if (null != tempCell && (tempCell.GetStartPosition(0).X != rungElementToAdd.GetStartPosition(0).X))
            {
                return false;
            }
            if (CoilTypes.VerticalLine == rungElementToAdd.GetCoilType())
            {
                tempCell = GetNonVerticalLineCovering(rungElementToAdd.GetStartPosition(0));

                if (null != tempCell && (tempCell.GetStartPosition(0).X
                                            != rungElementToAdd.GetStartPosition(0).X))
                    return false;

                tempCell = GetNonVerticalLineCovering(rungElementToAdd.GetEndPosition(0));

                if (null != tempCell && (tempCell.GetStartPosition(0).X
                                            != rungElementToAdd.EndPosition.X))
                    return false;
            }

            for (elements = rungElementList.Count - 1; elements > 0; elements--)
            {
                rungElement = rungElementList[elements];

                if (CoilTypes.VerticalLine == rungElement.GetCoilType())
                {
                    if (rungElement.GetStartPosition(0).Y
                            != rungElementToAdd.GetStartPosition(0).Y
                        && (rungElement.EndPosition.Y
                                != rungElementToAdd.GetStartPosition(0).Y))
                        continue;

                    if ((rungElement.GetStartPosition(0).X > rungElementToAdd.GetStartPosition(0).X)
                        && (rungElement.GetStartPosition(0).X < rungElementToAdd.EndPosition.X))
                    {
                        rungElementList.RemoveAt(elements);
                    }
                }
                else if (CoilTypes.CounterAdding == rungElement.GetCoilType()
                        || CoilTypes.CounterDualPulse == rungElement.GetCoilType()
                        || CoilTypes.CounterUpDown == rungElement.GetCoilType()
                        || CoilTypes.CounterAddingDoubleWord == rungElement.GetCoilType()
                        || CoilTypes.CounterDualPulseDoubleWord == rungElement.GetCoilType()
                        || CoilTypes.CounterUpDownDoubleWord == rungElement.GetCoilType()
                        || CoilTypes.ShiftRegisterForward == rungElement.GetCoilType()
                        || CoilTypes.ShiftRegisterReverse == rungElement.GetCoilType())
                {
                    if (rungElement.GetStartPosition(0).Y <= rungElementToAdd.GetStartPosition(0).Y
                        && rungElement.GetStartPosition(0).Y
                                + rungElement.GetRungElementSize().Height - 1
                            >= rungElementToAdd.GetStartPosition(0).Y
                        && rungElement.GetStartPosition(0).X
                                >= rungElementToAdd.GetStartPosition(0).X
                        && (rungElement.GetStartPosition(0).X
                            < rungElementToAdd.EndPosition.X))
                        rungElementList.RemoveAt(elements);

                }
                else
                {
                    if ((rungElement.GetStartPosition(0).Y == rungElementToAdd.GetStartPosition(0).Y)
                        && (rungElement.GetStartPosition(0).X > rungElementToAdd.GetStartPosition(0).X)
                        && (rungElement.GetStartPosition(0).X < rungElementToAdd.EndPosition.X)
                        && (rungElement.EndPosition.Y == rungElementToAdd.EndPosition.Y))
                    {
                        rungElementList.RemoveAt(elements);
                    }
                }
            }

            temp = rungElementList.Count;
            for (elements = 1; elements < temp; elements++)
            {
                rungElement = rungElementList[elements];

                if (1318 == rungElement.GetCoilType())
                    continue;

                if (rungElement.GetStartPosition(0).Y > rungElementToAdd.GetStartPosition(0).Y)
                    break;

                if (rungElement.GetStartPosition(0).Y == rungElementToAdd.GetStartPosition(0).Y
                    && rungElement.GetStartPosition(0).X >= rungElementToAdd.GetStartPosition(0).X)
                    break;
            }

            if (elements == temp) //this is end of the list
            {
                rungElementToAdd.SetRPRInfo(
                    Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed,
                    Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo,
                    Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowContinuousRung);
                rungElementList.Add(rungElementToAdd);
                return true;
            }

            if (rungElement.GetStartPosition(0) == rungElementToAdd.GetStartPosition(0)
                && CoilTypes.VerticalLine != rungElementToAdd.GetCoilType())
            {
                //The vertical lines can be added without problem, as we will force the right power
                //rail to the end to the list.
                //hence no adjustment to the element positions is needed.
                if (CoilTypes.VerticalLine == rungElement.GetCoilType()
                    || CoilTypes.RightPowerRail == rungElement.GetCoilType())
                {
                    //added this case to make addition into the list more robust.
                    if (elements == (temp - 1))
                    {
                        /*Condition to check for last coil before power rail path */
                        rungElementList.Add(rungElementToAdd);
                        return true;
                    }

                    rungElement = rungElementList[++elements];
                }
            }

            if (rungElement.GetStartPosition(0) == rungElementToAdd.GetStartPosition(0))
            {
                //This is the insert before case.
                if (CoilTypes.VerticalLine == rungElementToAdd.GetCoilType()
                    && CoilTypes.VerticalLine == rungElement.GetCoilType())
                {
                    if (rungElementToAdd.EndPosition.Y > rungElement.GetStartPosition(0).Y)
                    {
                        rungElementList.RemoveAt(elements);
                        rungElementList.Insert(elements, rungElementToAdd);
                        return true;
                    }
                    return false;
                }
                if (CoilTypes.HorizontalLine == rungElementToAdd.GetCoilType()
                    && CoilTypes.HorizontalLine != rungElement.GetCoilType()
                    && CoilTypes.RightPowerRail != rungElement.GetCoilType())
                {
                    return false;
                }
                if (CoilTypes.Bookmark == rungElementToAdd.GetCoilType())
                {
                    rungElementList.Insert(elements, rungElementToAdd);
                    return true;
                }
                if (CoilTypes.VerticalLine != rungElementToAdd.GetCoilType())
                {
                    rungElementList.RemoveAt(elements);
                    rungElementList.Insert(elements, rungElementToAdd);
                    return true;
                }
            }

            rungElementList.Insert(elements, rungElementToAdd);
            return true;
        }

        private bool PasteElement(IRungElement rungElementToAdd)
        {
            if (rungElementToAdd.GetStartPosition(0) == rungElementToAdd.EndPosition)
            {
                return false;
            }

            if (rungElementList.Count == 0)
            {
                rungElementList.Add(rungElementToAdd);
                if (CoilTypes.LeftPowerRail == rungElementToAdd.GetCoilType())
                {
                    if ((rungElementToAdd.GetEndPosition(0).Y) > GetLadderLines())
                    {
                        SetLadderLines(rungElementToAdd.GetEndPosition(0).Y);
                    }
                }
                return true;
            }
            IRungElement rungElement = new RungElement();

            if (CoilTypes.LeftPowerRail == rungElementToAdd.GetCoilType())
            {
                if (CoilTypes.LeftPowerRail == rungElementList[0].GetCoilType())
                {
                    rungElementList.RemoveAt(0);
                }
                rungElementList.Insert(0, rungElementToAdd);
                return true;
            }
            //a vertical line is not allowed on the left power rail
            if (CoilTypes.VerticalLine == rungElementToAdd.GetCoilType()) //vertical line
            {
                if (rungElementToAdd.GetStartPosition(0).X == 0)
                {
                    return false;
                }
            }

            int elements = 0;

            int numberOfInputPositions = rungElementToAdd.GetNoOfInputPositions();

            for (elements = 1; elements < numberOfInputPositions; elements++)
            {
                IRungElement tempRungElement =
                    GetNonVerticalLineCovering2(rungElementToAdd.GetStartPosition(elements));

                if (null != tempRungElement && tempRungElement != rungElementToAdd)
                {
                    Point cellStartPoint = tempRungElement.GetStartPosition(0);
                    DeleteNonVerticalLineAtPosition(cellStartPoint);
                }
            }

            int temp = rungElementList.Count;

            IRungElement tempCell =
                GetNonVerticalLineCovering2(rungElementToAdd.GetStartPosition(0));
            if (null != tempCell && (tempCell.GetStartPosition(0).X != rungElementToAdd.GetStartPosition(0).X))
            {
                return false;
            }
            if (CoilTypes.VerticalLine == rungElementToAdd.GetCoilType())
            {
                tempCell = GetNonVerticalLineCovering(rungElementToAdd.GetStartPosition(0));

                if (null != tempCell && (tempCell.GetStartPosition(0).X
                                            != rungElementToAdd.GetStartPosition(0).X))
                    return false;

                tempCell = GetNonVerticalLineCovering(rungElementToAdd.GetEndPosition(0));

                if (null != tempCell && (tempCell.GetStartPosition(0).X
                                            != rungElementToAdd.EndPosition.X))
                    return false;
            }

            for (elements = rungElementList.Count - 1; elements > 0; elements--)
            {
                rungElement = rungElementList[elements];

                if (CoilTypes.VerticalLine == rungElement.GetCoilType())
                {
                    if (rungElement.GetStartPosition(0).Y
                            != rungElementToAdd.GetStartPosition(0).Y
                        && (rungElement.EndPosition.Y
                                != rungElementToAdd.GetStartPosition(0).Y))
                        continue;

                    if ((rungElement.GetStartPosition(0).X > rungElementToAdd.GetStartPosition(0).X)
                        && (rungElement.GetStartPosition(0).X < rungElementToAdd.EndPosition.X))
                    {
                        rungElementList.RemoveAt(elements);
                    }
                }
                else if (CoilTypes.CounterAdding == rungElement.GetCoilType()
                        || CoilTypes.CounterDualPulse == rungElement.GetCoilType()
                        || CoilTypes.CounterUpDown == rungElement.GetCoilType()
                        || CoilTypes.CounterAddingDoubleWord == rungElement.GetCoilType()
                        || CoilTypes.CounterDualPulseDoubleWord == rungElement.GetCoilType()
                        || CoilTypes.CounterUpDownDoubleWord == rungElement.GetCoilType()
                        || CoilTypes.ShiftRegisterForward == rungElement.GetCoilType()
                        || CoilTypes.ShiftRegisterReverse == rungElement.GetCoilType())
                {
                    if (rungElement.GetStartPosition(0).Y <= rungElementToAdd.GetStartPosition(0).Y
                        && rungElement.GetStartPosition(0).Y
                                + rungElement.GetRungElementSize().Height - 1
                            >= rungElementToAdd.GetStartPosition(0).Y
                        && rungElement.GetStartPosition(0).X
                                >= rungElementToAdd.GetStartPosition(0).X
                        && (rungElement.GetStartPosition(0).X
                            < rungElementToAdd.EndPosition.X))
                        rungElementList.RemoveAt(elements);
                }
                else
                {
                    if ((rungElement.GetStartPosition(0).Y == rungElementToAdd.GetStartPosition(0).Y)
                        && (rungElement.GetStartPosition(0).X > rungElementToAdd.GetStartPosition(0).X)
                        && (rungElement.GetStartPosition(0).X < rungElementToAdd.EndPosition.X)
                        && (rungElement.EndPosition.Y == rungElementToAdd.EndPosition.Y))
                    {
                        rungElementList.RemoveAt(elements);
                    }
                }
            }

            temp = rungElementList.Count;
            for (elements = 1; elements < temp; elements++)
            {
                rungElement = rungElementList[elements];

                if (1318 == rungElement.GetCoilType())
                    continue;

                if (rungElement.GetStartPosition(0).Y > rungElementToAdd.GetStartPosition(0).Y)
                    break;

                if (rungElement.GetStartPosition(0).Y == rungElementToAdd.GetStartPosition(0).Y
                    && rungElement.GetStartPosition(0).X >= rungElementToAdd.GetStartPosition(0).X)
                    break;
            }

            if (elements == temp) //this is end of the list
            {
                rungElementList.Add(rungElementToAdd);
                return true;
            }

            if (rungElement.GetStartPosition(0) == rungElementToAdd.GetStartPosition(0)
                && CoilTypes.VerticalLine != rungElementToAdd.GetCoilType())
            {
                //The vertical lines can be added without problem, as we will force the right power
                //rail to the end to the list.
                //hence no adjustment to the element positions is needed.
                if (CoilTypes.VerticalLine == rungElement.GetCoilType()
                    || CoilTypes.RightPowerRail == rungElement.GetCoilType())
                {
                    //added this case to make addition into the list more robust.
                    if (elements == (temp - 1))
                    {
                        /*Condition to check for last coil before power rail path */
                        rungElementList.Add(rungElementToAdd);
                        return true;
                    }

                    rungElement = rungElementList[++elements];
                }
            }

            if (rungElement.GetStartPosition(0) == rungElementToAdd.GetStartPosition(0))
            {
                //This is the insert before case.
                if (CoilTypes.VerticalLine == rungElementToAdd.GetCoilType()
                    && CoilTypes.VerticalLine == rungElement.GetCoilType())
                {
                    if (rungElementToAdd.EndPosition.Y > rungElement.GetStartPosition(0).Y)
                    {
                        rungElementList.RemoveAt(elements);
                        rungElementList.Insert(elements, rungElementToAdd);
                        return true;
                    }
                    return false;
                }
                if (CoilTypes.HorizontalLine == rungElementToAdd.GetCoilType()
                    && CoilTypes.HorizontalLine != rungElement.GetCoilType())
                {
                    return false;
                }
                if (CoilTypes.VerticalLine != rungElementToAdd.GetCoilType())
                {
                    rungElementList.RemoveAt(elements);
                    rungElementList.Insert(elements, rungElementToAdd);
                    return true;
                }
            }

            rungElementList.Insert(elements, rungElementToAdd);
            return true;
        }

        public void AddPowerRails(Size newRungSize)
        {
            DeletePowerRails();

            LeftPowerRail leftPowerRail = new LeftPowerRail(new Point(0, 0), newRungSize.Height);
            AddElement(leftPowerRail);

            RightPowerRail rightPowerRail = new RightPowerRail(new Point(newRungSize.Width, 0), newRungSize.Height);
            AddElement(rightPowerRail);

            for (int index = rungElementList.Count - 1; index >= 0; index--)
            {
                IRungElement rungElement = rungElementList[index];
                if (CoilTypes.VerticalLine == rungElement.GetCoilType()
                    && rungElement.StartPosition.X == newRungSize.Width)
                {
                    rungElementList.RemoveAt(index);
                }
            }
        }

        public void DeletePowerRails()
        {
            for (int index = rungElementList.Count - 1; index >= 0; index--)
            {
                int coilType = rungElementList[index].GetCoilType();
                if (CoilTypes.LeftPowerRail == coilType
                        || CoilTypes.RightPowerRail == coilType)
                    rungElementList.RemoveAt(index);
            }
        }

        public Int32 GetLadderLines()
        {
            return rungSize.Height;
        }

        public void SetLadderLines(Int32 value)
        {
            if (value > 0 && value != rungSize.Height)
            {
                rungSize.Height = value;
                Size rungSize2 = new Size(rungSize.Width, rungSize.Height);
                ResizePowerRails(rungSize2);
            }
        }

        public void ResizePowerRails(Size newSize)
        {
            for (int index = 0; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];
                if (CoilTypes.LeftPowerRail == rungElement.GetCoilType())
                    rungElement.EndPosition = new Point(
                            rungElement.GetStartPosition(0).X, newSize.Height);
                else if (CoilTypes.RightPowerRail == rungElement.GetCoilType())
                {
                    rungElement.EndPosition = new Point(
                            rungElement.GetStartPosition(0).X, newSize.Height);
                    if (rungElement.GetStartPosition(0).X != newSize.Width)
                    {
                        ChangeLadderWidth(newSize.Width, rungElement.GetStartPosition(0));
                        return;
                    }
                }
            }
        }

        public void ChangeLadderWidth(int columns, Point RPRPosition)
        {
            if (RPRPosition.X > columns)
                return;

            IRung rung = new Rung(RungIndex);
            rung.RungElementList.Clear();

            for (int index = 0; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];
                if (CoilTypes.RightPowerRail == rungElement.GetCoilType())
                {
                    rungElement.SetStartPosition(0, new Point(columns, rungElement.GetStartPosition(0).Y));
                }
                else if (rungElement.ShouldPlaceNextToRPR())
                {
                    rung.AddElement(new HorizontalLine(rungElement.GetStartPosition(0),
                        columns - rungElement.GetRungElementSize().Width
                        - rungElement.GetStartPosition(0).X));

                    rungElement.SetStartPosition(0, new Point(
                    columns - rungElement.GetRungElementSize().Width, rungElement.GetStartPosition(0).Y));
                }
                //Even though every element doesn't support AlwaysPlaceNextToRPR(true) we 
                //still need this very special check to do bookmarks as RPR=16
                else if (CoilTypes.HorizontalLine == rungElement.GetCoilType())
                {
                    if (rungElement.GetEndPosition(0).X == RPRPosition.X)
                    {
                        int changeIndex = rungElement.GetStartPosition(0).X;
                        int changeIndexLine = rungElement.GetStartPosition(0).Y;
                        int foundIndex;

                        while ((foundIndex = FindNonVerticalLineEndingAt(
                            new Point(changeIndex, changeIndexLine))) != -1)
                        {
                            if (GetRungElement(foundIndex).IsTimerEquivalent())
                            {
                                rung.AddElement(new HorizontalLine(rungElement.GetStartPosition(0),
                                    columns - RPRPosition.X));
                                break;
                            }
                            changeIndex = GetRungElement(foundIndex).GetStartPosition(0).X;
                            changeIndexLine = GetRungElement(foundIndex).GetStartPosition(0).Y;
                        }
                    }
                }
            }

            for (int index = rung.GetRungElementCount() - 1; index >= 0; index--)
            {
                IRungElement rungElement = rung.GetRungElement(index);
                Size size = rungElement.GetRungElementSize();
                if (CoilTypes.HorizontalLine == rungElement.GetCoilType() && size.Width > 1)
                {
                    for (int j = 0; j <= size.Width; j++)
                    {
                        Point startP = rungElement.GetStartPosition(0);
                        IRungElement testElement = new HorizontalLine(new Point(startP.X + j, startP.Y), 1);
                        AddElement(testElement);
                    }
                }
                else
                    AddElement(rungElement);
            }

            SortRungElements();
        }

        private void ChangeLadderWidth(int columns)
        {
            ChangeLadderWidth(columns, GetRightPowerRailPosition());
        }

        public Size GetRungSize()
        {
            Size totalSize = new Size(0, 0);

            for (int index = 0; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];
                Point point = rungElement.GetStartPosition(0);
                Point end = rungElement.GetEndPosition(0);
                Size size = rungElement.GetRungElementSize();

                int coilType = rungElement.GetCoilType();
                if (coilType != CoilTypes.LeftPowerRail
                    && coilType != CoilTypes.RightPowerRail
                    && coilType != CoilTypes.Bookmark)
                {
                    int width = point.X + size.Width;
                    if (CoilTypes.VerticalLine == coilType)
                        width = point.X;

                    if (width > totalSize.Width)
                        totalSize.Width = width;

                    if (CoilTypes.VerticalLine == coilType)
                    {
                        if ((end.Y + 1) > totalSize.Height)
                            totalSize.Height = end.Y + 1;
                    }
                    else if (rungElement.GetNoOfInputPositions() == 1)
                    {
                        if ((point.Y + size.Height) > totalSize.Height)
                            totalSize.Height = point.Y + size.Height;
                    }
                    else
                    {
                        Point point2 = rungElement.GetStartPosition(
                            rungElement.GetNoOfInputPositions() - 1);
                        if ((point2.Y + 1) > totalSize.Height)
                            totalSize.Height = point2.Y + 1;
                    }
                }
            }

            return totalSize;
        }

        public Point GetRightPowerRailPosition()
        {
            for (int index = 0; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];
                if (CoilTypes.RightPowerRail == rungElement.GetCoilType())
                    return rungElement.GetStartPosition(0);
            }

            Point startPoint = new Point(rungSize.Width, 0);
            IRungElement rightPower =
                new RightPowerRail(startPoint, rungSize.Height);
            rungElementList.Add(rightPower);
            return startPoint;
        }

        public long GetStartPixel()
        {
            return startPixel;
        }

        public void SetStartPixel(long newStartPixel)
        {
            startPixel = newStartPixel;
        }

        public Int32 GetNumberOfLadderLinesToDisplay()
        {
            if (false == Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CanDisplayLadderDiagram)
            {
                return 0;
            }
            return this.GetLadderLines();
        }

        public Int32 GetNumberOfRungCommentLinesToDisplay()
        {
            if (false == Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CanDisplayRungComment)
            {
                return 0;
            }
            return commentLines;
        }

        public Int32 GetNumberOfMnemonicLinesToDisplay()
        {
            if (false == Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CanDisplayMnemonics
                || null == mnemonicList)
            {
                return 0;
            }
            int notVisibleCnt = 0;
            for (int i = 0; i < mnemonicList.GetMnemonicCount(); i++)
            {
                if (false == mnemonicList.GetMnemonic(i).IsMnemonicVisible)
                {
                    notVisibleCnt++;
                }
            }
            return mnemonicList.GetMnemonicCount() - notVisibleCnt;
        }

        public Int32 GetCharacterLinesInRung()
        {
            int retValue = (0
                          + this.GetNumberOfRungCommentLinesToDisplay()
                          + (int)((this.GetNumberOfLadderLinesToDisplay())
                              * ((long)Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CommentLinesPerCoil
                                  + Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.GetSymbolLinesPerCoil()
                                  + (long)Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineSeperator)
                            )
                          + this.GetNumberOfMnemonicLinesToDisplay());
            return retValue;
        }

        public long GetRungSizeInPixels()
        {
            return (0L
                  + this.GetNumberOfLadderLinesToDisplay()
                  * Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight
                  + this.GetCharacterLinesInRung()
                  * (int)Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight);
        }

        public Int32 GetOffsetToLadderArea()
        {
            return (int)(this.GetNumberOfRungCommentLinesToDisplay()
                * Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight);
        }

        public Int32 GetLadderColumns()
        {
            return rungSize.Width;
        }

        public void SetLadderColumns(Int32 value)
        {
            if (value > 0 && value != rungSize.Width)
            {
                rungSize.Width = value;
                Size rungSize2 = new Size(rungSize.Width, rungSize.Height);
                ResizePowerRails(rungSize2);
            }
        }

        public bool IsRungSelected()
        {
            return (attributes & 0x04) == 0x04;
        }

        public void SetIsRungSelected(bool newValue)
        {
            byte newValueByte = 0;
            if (newValue == true)
            {
                newValueByte = 0x01;
            }
            attributes = (attributes & 0xFB)
                            | (newValueByte << 2 & 0x04);
        }

        public bool IsRungPartSelected()
        {
            return (attributes & 0x08) == 0x08;
        }

        void IRung.SetIsRungPartSelected(bool newValue,
                                                Point upperLeftPosition,
                                                Point lowerRightPosition)
        {
            byte newValueByte = 0;
            if (newValue == false)
            {
                upperLeft = lowerRight = new Point(-1, -1);
                newValueByte = 0;
            }
            else
            {
                upperLeft = upperLeftPosition;
                lowerRight = lowerRightPosition;
                newValueByte = 0x01;
            }

            attributes = (attributes & 0xF7)
                            | ((newValueByte << 3) & 0x08);
        }

        public List<OperandStruct> GetSelectedOperands()
        {
            if (IsRungPartSelected())
            {
                List<OperandStruct> returnValue = new List<OperandStruct>();
                for (int columnIndex = upperLeft.X; columnIndex <= lowerRight.X; columnIndex++)
                {
                    for (int lineIndex = upperLeft.Y; lineIndex <= lowerRight.Y; lineIndex++)
                    {
                        Point currentPosition = new Point(columnIndex, lineIndex);
                        IRungElement rungElement = GetNonVerticalLineCovering(currentPosition);
                        if (rungElement != null)
                        {
                            if (GlobalFunctions.CheckForSingleColumnMultiOperandInstruction(rungElement.GetCursorType()))
                            {
                                List<OperandStruct> structList =
                                    rungElement.GetSelectedOperandForSingleColumnMultiOperandInstruction(
                                        currentPosition);
                                if (structList != null)
                                {
                                    foreach (OperandStruct operand in structList)
                                    {
                                        returnValue.Add(operand);
                                    }
                                }

                            }
                            else
                            {
                                OperandStruct operand = rungElement.GetSelectedOperand(currentPosition);
                                if (operand != null)
                                {
                                    returnValue.Add(operand);
                                }
                                else
                                {
                                    returnValue.Add(new OperandStruct(
                                                        EnumOperandFieldType.EmptyField, false, String.Empty));
                                }
                            }
                        }
                        else
                        {
                            returnValue.Add(new OperandStruct(
                                                EnumOperandFieldType.EmptyField, false, String.Empty));
                        }
                    }
                }
                return returnValue;
            }
            return null;
        }

        public void SetRPRInfo()
        {
            for (int index = 0; index < rungElementList.Count; index++)
            {
                GetRungElement(index).SetRPRInfo(
                    Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed,
                    Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo,
                    Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CanShowContinuousRung);
            }
        }

        public void AddConnectingLines(IRung newRungElementList)
        {
            int maxExport = GetRungElementCount();
            for (int expIndex = 0; expIndex < maxExport; expIndex++)
            {
                IRungElement currentElement = GetRungElement(expIndex);

                if (currentElement.GetIndexList() != null
                    && currentElement.GetIndexList().GetIndexCount() > 0)
                {
                    IRungElement indexElement
                        = GetRungElement(currentElement.GetIndexList().GetIndex(0));

                    if (indexElement != null)
                    {
                        if (currentElement.GetEndPosition(0).X < indexElement.GetStartPosition(0).X
                            && (indexElement.GetCoilType() != CoilTypes.RightPowerRail
                                || indexElement.GetCoilType() == CoilTypes.Out
                                || indexElement.GetCoilType() == CoilTypes.OutN
                                || indexElement.GetCoilType() == CoilTypes.Set
                                || indexElement.GetCoilType() == CoilTypes.Reset))
                        {
                            for (int startX = currentElement.GetEndPosition(0).X;
                                startX < indexElement.GetStartPosition(0).X; startX++)
                            {
                                try
                                {
                                    newRungElementList.AddElement(new HorizontalLine(
                                                    new Point(startX, currentElement.GetEndPosition(0).Y)));
                                }
                                catch
                                {
                                }
                            }
                        }

                        if (currentElement.GetEndPosition(0).Y > indexElement.GetStartPosition(0).Y)
                        {
                            if (indexElement.GetStartPosition(0).X != 0)
                            {
                                if (currentElement.GetEndPosition(0).X <= indexElement.GetEndPosition(0).X)
                                {
                                    for (int startY = indexElement.GetStartPosition(0).Y; startY < currentElement.GetEndPosition(0).Y; startY++)
                                    {
                                        IRungElement newElement =
                                            new VerticalLine(
                                            new Point(indexElement.GetStartPosition(0).X, startY));
                                        newRungElementList.AddElement(newElement);
                                    }
                                }
                                else
                                {
                                    for (int startX = indexElement.GetEndPosition(0).X;
                                                startX < currentElement.GetStartPosition(0).X; startX++)
                                    {
                                        newRungElementList.AddElement(new HorizontalLine(
                                                        new Point(startX, currentElement.GetEndPosition(0).Y)));
                                    }
                                    for (int startY = indexElement.GetStartPosition(0).Y;
                                                startY < currentElement.GetEndPosition(0).Y; startY++)
                                    {
                                        IRungElement newElement =
                                            new VerticalLine(
                                            new Point(currentElement.GetEndPosition(0).X, startY));
                                        newRungElementList.AddElement(newElement);
                                    }
                                }
                            }
                        }
                        else
                        {
                            int newCount
                                = currentElement.GetIndexList().GetIndexCount() - 1;
                            indexElement = GetRungElement(
                                currentElement.GetIndexList().GetIndex(newCount));

                            if (currentElement.GetEndPosition(0).Y
                                    < indexElement.GetStartPosition(0).Y)
                            {
                                if (indexElement.GetStartPosition(0).X != 0)
                                {
                                    for (int startY = currentElement.GetEndPosition(0).Y;
                                                startY < indexElement.GetStartPosition(0).Y; startY++)
                                    {
                                        IRungElement newElement =
                                            new VerticalLine(
                                            new Point(indexElement.GetStartPosition(0).X, startY));
                                        newRungElementList.AddElement(newElement);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public void IncreaseLadderWidth(int columns, Point rprPosition)
        {
            IRung tempRung = new Rung();

            if (rprPosition.X >= columns)
                return;

            if (rprPosition.X < columns)
            {
                for (int index = GetRungElementCount() - 1; index >= 0; index--)
                {
                    IRungElement rungElement = GetRungElement(index);
                    if (CoilTypes.VerticalLine == rungElement.GetCoilType()
                        && rungElement.GetEndPosition(0).X == rprPosition.X)
                    {
                        rungElementList.RemoveAt(index);
                    }
                }

                for (int index = 0; index < GetRungElementCount(); index++)
                {
                    IRungElement rungElement = GetRungElement(index);

                    if (rungElement.GetEndPosition(0).X == rprPosition.X)
                    {
                        if (CoilTypes.RightPowerRail == rungElement.GetCoilType())
                        {
                            rungElement.SetStartPosition(0,
                                new Point(columns, rungElement.GetStartPosition(0).Y));
                        }
                        else
                        {
                            int greatest = columns
                                            - (rungElement.GetEndPosition(0).X
                                                - rungElement.GetStartPosition(0).X);

                            for (int startRegion = rungElement.GetStartPosition(0).X;
                                 startRegion < greatest; startRegion++)
                            {
                                tempRung.RungElementList.Add(
                                    new HorizontalLine(new Point(startRegion,
                                    rungElement.GetEndPosition(0).Y)));
                            }

                            rungElement.SetStartPosition(0, new Point(greatest,
                                                        rungElement.GetStartPosition(0).Y));
                            rungElement.EndPosition = new Point(columns,
                                                        rungElement.GetStartPosition(0).Y);
                        }
                    }
                }
            }

            for (int index = 0; index < tempRung.GetRungElementCount(); index++)
            {
                AddElement(tempRung.GetRungElement(index));
            }
        }

        public bool HasMemberOnLeft(IIndexList indexList, int member)
        {
            if (null == indexList)
                return false;

            for (int index = 0; index < indexList.GetIndexCount(); index++)
            {
                if (indexList.GetIndex(index) == member)
                    return true;
                if (HasMemberOnLeft(GetRungElement(indexList.GetIndex(index)).GetIndexList(), member))
                    return true;
            }

            return false;
        }

        public bool CleanupRung()
        {
            Point rpr = GetRightPowerRailPosition();
            for (int genel = 0; genel < GetRungElementCount(); genel++)
            {
                IRungElement les = GetRungElement(genel);
                if (les.GetCoilType() != CoilTypes.LeftPowerRail
                    && les.GetCoilType() != CoilTypes.RightPowerRail
                    && les.GetCoilType() != CoilTypes.VerticalLine)
                {
                    les.EndPosition = new Point(
                        les.GetStartPosition(0).X + les.GetRungElementSize().Width,
                        les.GetStartPosition(0).Y);
                }
            }

            for (int index = 0; index < GetRungElementCount(); index++)
            {
                IRungElement rungElement = GetRungElement(index);
                if (CoilTypes.LeftPowerRail == rungElement.GetCoilType()
                    || CoilTypes.RightPowerRail == rungElement.GetCoilType())
                {
                    continue;
                }
                if (rungElement.GetEndPosition(0).X != rpr.X)
                {
                    continue;
                }
                if (CoilTypes.HorizontalLine != rungElement.GetCoilType())
                    continue;
                int elementIndex = index;
                Point startPoint = rungElement.GetStartPosition(0);
                IRung tempRung = new Rung(0);
                tempRung.DeletePowerRails();

                List<int> indexList = new List<int>();
                IRungElement logic = null;
                int temp;
                do
                {
                    logic = GetRungElement(elementIndex);

                    if (CoilTypes.HorizontalLine != logic.GetCoilType())
                        break;

                    tempRung.RungElementList.Add(logic);
                    indexList.Add(elementIndex);
                    startPoint = logic.GetStartPosition(0);
                    temp = FindNonVerticalLineEndingAt(startPoint);
                    elementIndex = temp;
                }
                while (temp != -1);

                indexList.Add(elementIndex);

                if (null == logic)
                {
                    tempRung.RungElementList.Clear();
                    continue;
                }
                if (CoilTypes.HorizontalLine == logic.GetCoilType())
                    continue;
                for (int mini = tempRung.GetRungElementCount() - 1; mini >= 0; mini--)
                {
                    IRungElement tempLogic = tempRung.RungElementList[mini];
                    tempLogic.SetStartPosition(0,
                                    new Point(tempLogic.GetStartPosition(0).X
                                                - logic.GetRungElementSize().Width,
                                              tempLogic.GetStartPosition(0).Y));
                    rungElementList[indexList[mini + 1]] = tempLogic;
                }
                logic.SetStartPosition(0, new Point(rpr.X
                    - logic.GetRungElementSize().Width, logic.GetStartPosition(0).Y));
                rungElementList[index] = logic;
            }
            return true;
        }

        public void RelocateElements()
        {
            Point rung_startPoint = new Point(0, 0);
            Point stEle_startPoint = new Point(0, 0);
            Point rpr = GetRightPowerRailPosition();

            int rungIndex = 0;
            for (; rungIndex < GetRungElementCount(); ++rungIndex)
            {
                if (GetRungElement(rungIndex).ShouldPlaceNextToRPR())
                {
                    rung_startPoint = GetRungElement(rungIndex).GetStartPosition(0);
                    Size rungSize = GetRungElement(rungIndex).GetRungElementSize();

                    if (rung_startPoint.X != rpr.X)
                    {
                        stEle_startPoint.X = rpr.X - rungSize.Width;
                        stEle_startPoint.Y = rung_startPoint.Y;

                        GetRungElement(rungIndex).SetStartPosition(0, stEle_startPoint);

                        if (stEle_startPoint != rung_startPoint)
                        {
                            for (int index = rung_startPoint.X; index < stEle_startPoint.X; ++index)
                            {
                                rungElementList.Add(new HorizontalLine(
                                                    new Point(index, rung_startPoint.Y)));
                            }
                        }
                    }
                }
            }

            SortRungElements();
        }

        public bool CheckPlcSystemVersion(IPlc plc, ISymbolTable symbolTable, Int32 systemVersion)
        {
            bool retValue = true;
            for (int index = 0; index < rungElementList.Count; index++)
            {
                IRungElement rungElement = rungElementList[index];
                String errorMsg = String.Empty;
                if (!plc.IsPlcSystemVersionValid(rungElement, symbolTable, systemVersion,
                        ref errorMsg))
                {
                    String errorMessage = errorMsg;
                    IError error = new MessageHandler.Error();
                    error.RungIndex = RungIndex;
                    error.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                    error.RungElementID = rungElement.ID;
                    error.ErrorMessage = errorMessage;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    retValue = false;
                    isModified = true;
                }
            }
            return retValue;
        }

        public void DeleteSelection(IStack undoStack)
        {
            int upperLeftPosition = upperLeft.X;
            if (upperLeftPosition.Equals(lowerRight.X))
            {
                upperLeftPosition = upperLeft.Y;
                if (upperLeftPosition.Equals(lowerRight.Y))
                {
                    IRungElement rungElement = GetNonVerticalLineCovering(upperLeft);
                    if (null != rungElement)
                    {
                        DeleteNonVerticalLineAtPosition(rungElement.StartPosition);

                        IsModified = true;

                        if (null != undoStack)
                        {
                            IActionDataItem ddcAction =
                                new ActionDataItem(Globals.Enums.UndoRedoActionType.RungElementDelete, RungIndex, upperLeft,
                                                        rungElement, rungElement.GetCoilType()
                                                        , 0);
                            undoStack.PushItem(ddcAction);
                        }
                    }
                    return;
                }
            }
            IRung tDDCRung = CreateDeepCopy();

            if (null != undoStack)
            {
                IActionDataItem tempActionDataItem =
                    new ActionDataItem(Globals.Enums.UndoRedoActionType.BlockRungElementEdit,
                                            RungIndex, UpperLeft, tDDCRung, 0);
                undoStack.PushItem(tempActionDataItem);
            }
            for (int icol = upperLeft.X; icol <= lowerRight.X; icol++)
            {
                for (int jrow = upperLeft.Y; jrow <= lowerRight.Y; jrow++)
                {
                    Point point = new Point(icol, jrow);
                    DeleteCoil(point, undoStack);
                    DeleteVerticalLineAtPosition(point);
                }
            }
        }

        public List<IRungElement> CopySelection()
        {
            return RetriveSelectedRungElements();
        }

        public List<IRungElement> RetriveSelectedRungElements()
        {
            List<IRungElement> selectedList = new List<IRungElement>();
            if (IsRungSelected())
            {
                foreach (IRungElement rungElement in rungElementList)
                {
                    int coilType = rungElement.GetCoilType();
                    if (CoilTypes.LeftPowerRail != coilType
                        && CoilTypes.RightPowerRail != coilType
                        && CoilTypes.Bookmark != coilType)
                    {
                        selectedList.Add(rungElement);
                    }
                }
            }
            else
            {
                Rectangle selectedArea = new Rectangle(upperLeft.X,
                                        upperLeft.Y, lowerRight.X - upperLeft.X + 1,
                                        lowerRight.Y - upperLeft.Y + 1);
                for (int i = selectedArea.Y; i < selectedArea.Height + selectedArea.Y; i++)
                {
                    for (int j = selectedArea.X; j < selectedArea.Width + selectedArea.X;)
                    {
                        Point testPoint = new Point(j, i);
                        IRungElement rungElement;
                        if (j != selectedArea.X && j != selectedArea.Width + selectedArea.X)
                        {
                            rungElement = GetVerticalLineAt(testPoint);
                            if (rungElement != null)
                            {
                                selectedList.Add(rungElement);
                            }
                        }
                        rungElement = GetNonVerticalLineCovering(testPoint);
                        if (rungElement == null)
                        {
                            rungElement = new RungElement(testPoint);
                        }
                        if (!selectedList.Contains(rungElement))
                        {
                            selectedList.Add(rungElement);
                        }
                        j += rungElement.GetRungElementSize().Width;
                    }

                }
            }
            return selectedList;
        }

        public Rectangle GetSelectedRungArea()
        {
            return new Rectangle(upperLeft.X, upperLeft.Y,
                    lowerRight.X - upperLeft.X, lowerRight.Y - upperLeft.Y);
        }

        public bool FindStringToReplace(String stringToFind, Search searchParameter,
                            ISymbolTable symbolTable, ref Point logicalPosition,
                            ref int pointToReplace, bool searchForInvert)
        {
            if ((Globals.Enums.Search.SearchDevice & searchParameter)
                            != Globals.Enums.Search.SearchDevice)
            {
                return false;
            }

            int totalElements = rungElementList.Count;

            String tempAllocationNumber = symbolTable.GetAllocationNumber(stringToFind);

            for (int counter = 0; counter < totalElements; counter++)
            {
                IRungElement iRE = rungElementList[counter];
                if (!searchForInvert || (
                        iRE is NormallyOpen || iRE is NormallyClosed))
                {
                    int operandCount = iRE.GetNoOfOperands();
                    if (operandCount != 0)
                    {
                        if (iRE.StartPosition.Y < logicalPosition.Y)
                        {
                            continue;
                        }
                        if (logicalPosition.Y == iRE.StartPosition.Y)
                        {
                            if (iRE.StartPosition.X < logicalPosition.X)
                            {
                                if (logicalPosition.X >= iRE.EndPosition.X)
                                {
                                    continue;
                                }
                            }
                        }

                        for (int loopVal = 0; loopVal < operandCount; loopVal++)
                        {
                            Globals.Structures.OperandStruct operandStruct = iRE.GetOperand(loopVal);
                            if (EnumOperandFieldType.EmptyField != operandStruct.EnumOperandFieldType
                                && EnumOperandFieldType.ConstantType != operandStruct.EnumOperandFieldType)
                            {
                                if ((Globals.Enums.Search.CaseSensitive & searchParameter)
                                            == Globals.Enums.Search.CaseSensitive)
                                {
                                    if (iRE.StartPosition.X + loopVal < logicalPosition.X)
                                    {
                                        if (iRE.StartPosition.Y <= logicalPosition.Y)
                                        {
                                            continue;
                                        }
                                    }
                                }
                                ISymbol tagSymbol = symbolTable.Find(operandStruct.AllocationNumber);
                                String tagName = tagSymbol.GetTagName();
                                String symAllocationNumber = tagSymbol.GetAllocationNumber();
                                if (String.IsNullOrEmpty(tempAllocationNumber))
                                {
                                    if (tagName.Equals(stringToFind))
                                    {
                                        pointToReplace = 0;
                                        return true;
                                    }
                                }
                                else
                                {
                                    String currentAllocationNumber = tempAllocationNumber;
                                    for (int replaceIndex = 0; replaceIndex < pointToReplace; replaceIndex++)
                                    {
                                        if (symAllocationNumber.Equals(currentAllocationNumber))
                                        {
                                            pointToReplace = replaceIndex;
                                            if (GlobalFunctions.CheckForSingleColumnMultiOperandInstruction(
                                                                        iRE.GetCursorType()))
                                            {
                                                logicalPosition = new Point(iRE.StartPosition.X,
                                                                            iRE.StartPosition.Y);
                                            }
                                            else
                                            {
                                                logicalPosition = new Point(iRE.StartPosition.X + loopVal,
                                                                            iRE.StartPosition.Y);
                                            }
                                            return true;
                                        }
                                        currentAllocationNumber =
                                            GlobalFunctions.IncrementOperand(currentAllocationNumber, 1);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        public IRung CreateDeepCopy()
        {
            return CreateDeepCopy(false);
        }

        public IRung CreateDeepCopy(bool retainElementIdentifiers)
        {
            Rung newRung = new Rung();

            newRung.RungIndex = RungIndex;

            if (null == newRung)
                return null;

            newRung.RungComment = RungComment;
            newRung.StartAddress = startAddress;
            newRung.StartAdressByte = startAdressByte;
            newRung.StartLineNumber = StartLineNumber;
            newRung.SetStartPixel(GetStartPixel());
            newRung.RungSize = rungSize;
            newRung.NoOfCommentLines = commentLines;
            newRung.Attributes = attributes;

            for (int elements = 0; elements < RungElementList.Count; elements++)
            {
                IRungElement rungElement =
                    ((RungElement)RungElementList[elements]).
                                        DeepClone(retainElementIdentifiers);

                if (null != rungElement)
                    newRung.RungElementList.Add(rungElement);
            }

            newRung.SetIsRungCommented(IsRungCommented());
            if (null != GetMnemonicList())
            {
                newRung.mnemonicList = new MnemonicList();
                for (int i = mnemonicList.GetMnemonicCount(), j = 0; j < i; j++)
                {
                    IMnemonic newMnemonic = new Mnemonic();
                    newMnemonic = mnemonicList.GetMnemonic(j);
                    newRung.mnemonicList.AddMnemonic(newMnemonic);
                }
            }

            return newRung;
        }

        public bool IsRungCommented()
        {
            if (0x01 == (attributes & 0x01))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #region BLLRungProperties ----------------------------------------------------

        public Point UpperLeft
        {
            get { return upperLeft; }

            set
            {
                upperLeft = value;
            }
        }

        public Point LowerRight
        {
            get { return lowerRight; }

            set
            {
                lowerRight = value;
            }
        }

        public List<IRungElement> RungElementList
        {
            get
            {
                return rungElementList;
            }
            set
            {
                rungElementList = value;
            }
        }

        ///<summary>
        ///The start address for the present rung on the PLC memory.
        ///</summary>
        public Int32 StartAddress
        {
            get { return startAddress; }
            set { startAddress = value; }
        }

        ///<summary>
        ///The start address for the present rung on the PLC memory in terms of bytes
        ///</summary>
        public Int32 StartAdressByte
        {
            get { return startAdressByte; }
            set { startAdressByte = value; }
        }

        ///<summary>
        ///if the present rung is modified, true need to save rungs in File
        ///</summary>
        public bool IsModified
        {
            get { return isModified; }
            set { isModified = value; }
        }

        ///<summary>
        ///present rung number
        ///</summary>
        public Int32 RungIndex
        {
            get { return rungIndex; }
            set { rungIndex = value; }
        }

        ///<summary>
        ///att1 is used to store few states---
        ///D0-Rung comment, D2-Rung Selected, D3-Part of rung Selected
        ///</summary>
        public Int32 Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }

        ///<summary>
        ///To store the present rung comment.
        ///</summary>
        public String RungComment
        {
            get { return rungComment; }
            set { rungComment = value; }
        }

        ///<summary>
        ///present rung line Number on the total Ladder.
        ///</summary>
        public UInt32 StartLineNumber
        {
            get { return startLineNumber; }
            set { startLineNumber = value; }
        }

        ///<summary>
        ///Number of the comment lines for the present rung.
        ///</summary>
        public Int32 NoOfCommentLines
        {
            get { return commentLines; }
            set { commentLines = value; }
        }

        ///<summary>
        ///Group if rung selected or not
        ///<returns>true if selected </returns>
        ///</summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        ///<summary>
        ///Rung Start Point (X,Y)
        ///<returns>returns Start point </returns>
        ///</summary>
        public Point RungStartPostion
        {
            get { return startPosition; }
            set { startPosition = value; }
        }

        ///<summary>
        ///Rung Width and Height
        ///<returns>returns Rung Width and Height</returns>
        ///</summary>
        public Size RungSize
        {
            get
            {
                return rungSize;
            }
            set
            {
                rungSize = value;
            }
        }

        #endregion BLLRungProperties ----------------------------------------------------

        /// <summary>
        /// Releases the rung's elements and mnemonics before its views are deleted; the ladder may
        /// still hold the rung, which is then empty.
        /// </summary>
        public void Dispose()
        {
            rungElementList.Clear();
            mnemonicList = new MnemonicList();
        }

    }//END CLASS DEFINITION Rung : IRung
}
