using System;
using System.Collections.Generic;
using System.Drawing;
using CommonClasses.DataClasses;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using Point = System.Drawing.Point;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// This class represents the Program Element within the PLC file
    /// </summary>
    public abstract class Program : ProgramEditor, IProgram, global::CommonInterfaces.IProgramEditor
    {

        #region Constructors
        #region public Program()
        ///----------------------------------------------------------------------
        /// <summary>
        /// This is the constructor of the class Program.
        /// Initialize all member variables
        /// </summary>
        /// <param name= ></param>
        /// <returns>
        /// None.
        /// </returns>
        ///----------------------------------------------------------------------

        protected Program() : base()
        {
            currentRungIndex = 0;
            currentStartPosition = new Point(0, 0);
            documentSize = new Size(0,0);
            Point scrollTemp;
            // The initial document width is 10 rung-element widths with a fixed right rail and 2
            // otherwise; the height starts at 10.
            if (WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
                scrollTemp = new Point((int)WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementWidth() * 10, 10);
            else
                scrollTemp = new Point((int)WindLDROptions.WindLDROptionsData.LadderPreferences.GetRungElementWidth() * 2, 10);
            documentSize = new Size(scrollTemp);
            // The program always starts with one empty rung, which is the current rung, with the
            // cursor at its origin.
            AppendNewRung();
            SetCurrentRung(0);
            SetCurrentStartPostion(new Point(0, 0));
        }
        #endregion
        #endregion

        #region Abstract Members
        /// <summary>
        /// Recalculates the start pixels of all the rungs in the program.
        /// </summary>
        public abstract void RecalculateRungStartPixels();

        /// <summary>
        /// Converts the instructions of the program for a new PLC type.
        /// </summary>
        public abstract bool ConvertInstructions(String programName, Int32 programID, IPlc newPLC, IPlc oldPLC, ISymbolTable symbolTable, Boolean convertOperands);

        /// <summary>
        /// Converts the timer and counter operands of a rung element.
        /// </summary>
        public abstract void ConvertTimerCounterOperands(String programName, Int32 ProgramID, IRungElement rungElement, ISymbolTable symbolTable, Int32 rungIndex, ref Int32 operandsConverted);
        #endregion

        #region Public API

        #region Properties
        #region public int CurrentRungIndex
        ///----------------------------------------------------------------------
        /// <summary>
        /// CurrentRungIndex property to indicate or set the index of the current
        /// rung.
        /// </summary>
        /// <param name= ></param>
        /// <returns>
        /// None.
        /// </returns>
        ///----------------------------------------------------------------------
        public int CurrentRungIndex
        {
            get
            {
                return this.currentRungIndex;
            }
            set
            {
                this.currentRungIndex = value;
            }
        }
        #endregion

        #region public int SavedRungIndex
        ///----------------------------------------------------------------------
        /// <summary>
        /// SavedRungIndex property to indicate or set the index of the saved rung.
        /// </summary>
        /// <param name= ></param>
        /// <returns>
        /// None.
        /// </returns>
        ///----------------------------------------------------------------------
        public int SavedRungIndex
        {
            get
            {
                return this.savedRungIndex;
            }
            set
            {
                this.savedRungIndex = value;
            }
        }
        #endregion

        #region public Point SavedPosition
        ///----------------------------------------------------------------------
        /// <summary>
        /// SavedPosition property to indicate or set the  saved position.
        /// </summary>
        /// <param name= ></param>
        /// <returns>
        /// None.
        /// </returns>
        ///----------------------------------------------------------------------
        public Point SavedPosition
        {
            get
            {
                return this.savedPosition;
            }
            set
            {
                this.savedPosition = value;
            }
        }
        #endregion

        #region public Point CurrentStartPosition
        ///----------------------------------------------------------------------
        /// <summary>
        /// CurrentStartPosition property to indicate or set the start position with
        /// in the rung.
        /// </summary>
        /// <param name= ></param>
        /// <returns>
        /// None.
        /// </returns>
        ///----------------------------------------------------------------------
        public Point CurrentStartPosition
        {
            get
            {
                return this.currentStartPosition;
            }
            set
            {
                this.currentStartPosition = value;
            }
        }
        #endregion

        #region public void SetCurrentStartPostion( Point startPosition )
        ///----------------------------------------------------------------------
        /// <summary>
        /// public void SetCurrentStartPostion method is used to set the logical
        /// position within the current rung element.
        /// </summary>
        /// <param name="startPosition"></param>
        /// <returns>
        /// None.
        /// </returns>
        ///----------------------------------------------------------------------
        public void SetCurrentStartPostion(Point startPosition)
        {
            if (startPosition.X < 0 || startPosition.Y < 0)
            {
                return;
            }

            // A position on a line past the current rung's height is silently ignored, as are
            // negative coordinates, so callers cannot rely on the position changing.
            if (startPosition.Y < this.GetCurrentRung().GetLadderLines())
                this.currentStartPosition = startPosition;
        }
        #endregion

        #region public Point GetCurrentStartPostion(  )
        ///----------------------------------------------------------------------
        /// <summary>
        /// public Point GetCurrentStartPostion() method is used to get the logical
        /// position within the current rung element.
        /// </summary>
        /// <param name=></param>
        /// <returns>
        /// None.
        /// </returns>
        ///----------------------------------------------------------------------
        public Point GetCurrentStartPostion()
        {
            return this.currentStartPosition;
        }
        #endregion

        #region public IRung GetCurrentRung(  )
        ///----------------------------------------------------------------------
        /// <summary>
        /// public Rung GetCurrentRung() method is used to get the current rung element.
        /// </summary>
        /// <param name=></param>
        /// <returns>
        /// returns the current rung element
        /// </returns>
        ///----------------------------------------------------------------------
        public IRung GetCurrentRung()
        {
            return this.rungArray[currentRungIndex];
        }
        #endregion

        #region public virtual Int32 GetStartRungNumber()
        ///----------------------------------------------------------------------
        /// <summary>
        /// This method gets the first rung for the program ladder
        /// </summary>
        /// <returns></returns>
        ///----------------------------------------------------------------------
        public virtual Int32 GetStartRungNumber()
        {
            return 0;
        }
        #endregion

        #region public Rung GetRung( Int32 rungIndex )
        ///----------------------------------------------------------------------
        /// <summary>
        /// public IRung GetRung method is used to get the rung  at the specified
        /// index.
        /// </summary>
        /// <param name="rungIndex">
        /// integer to specify the index
        /// </param>
        /// <returns>
        /// returns the specified rung.
        /// </returns>
        ///----------------------------------------------------------------------
        public IRung GetRung(Int32 rungIndex)
        {
            // A negative index is treated as 0; an index past the end returns null instead of
            // throwing.
            if (rungIndex < 0)
                rungIndex = 0;
            if (rungArray.Count >= 1 && rungIndex < rungArray.Count)
                return rungArray[rungIndex];
            else
                return null;
        }
        #endregion

        #region public Int32 GetRungCount()
        ///----------------------------------------------------------------------
        /// <summary>
        /// public Int32 GetRungCount() method is used to get the rung count for the
        /// Program.
        /// </summary>
        /// <param name=></param>
        /// <returns>
        /// returns the rung count.
        /// </returns>
        ///----------------------------------------------------------------------
        public Int32 GetRungCount()
        {
            return rungArray.Count;
        }

        #endregion

        #region public bool SetCurrentRung( Int32 rungIndex )
        ///----------------------------------------------------------------------
        /// <summary>
        /// public bool SetCurrentRung() method is used to set the current rung.
        /// </summary>
        /// <param name="rungIndex">
        /// integer to specify the index
        /// </param>
        /// <returns>
        /// returns true if successful else false.
        /// </returns>
        ///----------------------------------------------------------------------
        public bool SetCurrentRung(Int32 rungIndex)
        {
            // This never fails. An index past the end is clamped to the last rung, and on an empty
            // program the index becomes 0. Negative indexes are stored as given.
            if (rungArray.Count <= 0)
            {
                currentRungIndex = 0;
                return true;
            }
            else if (rungIndex >= rungArray.Count)
            {
                currentRungIndex = rungArray.Count - 1;
                return true;
            }

            currentRungIndex = rungIndex;
            return true;
        }
        #endregion

        #region public void AddNewRung( IRung rungObject )
        ///----------------------------------------------------------------------
        /// <summary>
        /// public void AddNewRung() method , add the rung to the Program.
        /// </summary>
        /// <param name="rungObject">
        /// int32 which points to the rung object to be added to the Program
        /// </param>
        /// <returns>
        /// None
        /// </returns>
        ///----------------------------------------------------------------------
        public void AddNewRung(
            IRung rungObject)
        {
            //To be backward compatibale with the implemented rung
            rungObject.StartAddress = rungArray.Count + 1;
            rungArray.Add(rungObject);
        }
        #endregion

        ///----------------------------------------------------------------------
        /// <summary> 
        /// public void AddNewRungAt() method , inserts the rung into the Program
        /// at the given index.
        /// </summary>
        /// <param name="index">
        /// index at which the rung is inserted
        /// </param>
        /// <param name="rungObject">
        /// the rung object to be added to the Program
        /// </param>
        /// <returns>
        /// None
        /// </returns>
        ///----------------------------------------------------------------------
        public void AddNewRungAt(
            int index,
            IRung rungObject)
        {
            // Inserting shifts later rungs, so RungIndex and the 1-based StartAddress are
            // rewritten for every rung.
            rungArray.Insert(index, rungObject);

            for (int rungIndex = 0; rungIndex < rungArray.Count; rungIndex++)
            {
                rungArray[rungIndex].RungIndex = rungIndex;
                rungArray[rungIndex].StartAddress = rungIndex + 1;
            }

            RecalculateRungStartPixels();
        }


        #region public void AppendNewRung()
        ///----------------------------------------------------------------------
        /// <summary>
        /// public void AppendNewRung() method , add the rung to the Program.
        /// </summary>
        /// <param name=></param>
        /// <returns>
        /// None
        /// </returns>
        ///----------------------------------------------------------------------
        public void AppendNewRung()
        {
            IRung currentRung = new Rung((Int32)0);

            //To be backward compatibale with the implemented rung
            currentRung.StartAddress = rungArray.Count + 1;

            if (currentRung != null)
            {
                // A new rung takes the fixed rail's column count only when the right power rail is
                // fixed.
                if (WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
                    currentRung.SetLadderColumns(WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo);
            }

            rungArray.Add(currentRung);
            //Recalculate Rung start pixels
            RecalculateRungStartPixels();
        }
        #endregion

        #region public void  InsertNewRung( int rungIndex )
        ///----------------------------------------------------------------------
        /// <summary>
        /// public void InsertNewRung() method , inserts a new rung into the Program.
        /// </summary>
        /// <param name="rungIndex">
        /// index at which the new rung is inserted
        /// </param>
        /// <returns>
        /// None
        /// </returns>
        ///----------------------------------------------------------------------
        public void InsertNewRung(int rungIndex)
        {
            IRung currentRung = new Rung((Int32)0);

            if (currentRung == null)
                return;

            // StartAddress is 1-based. Only the inserted rung and the rungs after it need
            // renumbering, since the earlier ones keep their positions.
            currentRung.StartAddress = rungIndex + 1;
            rungArray.Insert(rungIndex, currentRung);

            //To be backward compatibale with the implemented rung
            for (int i = rungIndex + 1; i < rungArray.Count; i++)
            {
                rungArray[i].StartAddress = i + 1;
            }

            //Recalculate Rung start pixels
            RecalculateRungStartPixels();
        }
        #endregion

        #region public void AddNewRung( IRung rungObject, Int32 rungStartYPostion )
        ///----------------------------------------------------------------------
        /// <summary>
        /// public void AddNewRung() method , add the rung to the Program.
        /// </summary>
        /// <param name="rungObject">
        /// IRung rung object to be added to the Program
        /// </param>
        /// <returns>
        /// None
        /// </returns>
        ///----------------------------------------------------------------------
        public void AddNewRung(
            IRung rungObject,
            Int32 rungStartYPostion)
        {
            //To be backward compatibale with the implemented rung
            rungObject.StartAddress = rungArray.Count + 1;

            rungObject.RungStartPostion = new Point(0, rungStartYPostion);
            rungArray.Add(rungObject);
        }
        #endregion

        #region public void DeleteRung( IRung rungObject )
        ///----------------------------------------------------------------------
        /// <summary>
        /// public void DeleteRung() method , delete the rung to the Program.
        /// </summary>
        /// <param name="rungObject">
        /// IRung rung object to be deleted from the Program
        /// </param>
        /// <returns>
        /// None
        /// </returns>
        ///----------------------------------------------------------------------
        public void DeleteRung(
            IRung rungObject)
        {
            if (rungObject != null)
            {
                rungArray.Remove(rungObject);
                //If i delete th last rung then select the previous rung.
                if (currentRungIndex == rungArray.Count)
                {
                    currentRungIndex = rungArray.Count - 1;
                }

                for (int i = 0; i < rungArray.Count; i++)
                {
                    rungArray[i].StartAddress = i + 1;
                }
            }
        }
        #endregion

        #region public void DeleteRung( Int32 rungIndex )
        ///----------------------------------------------------------------------
        /// <summary>
        /// public void DeleteRung() method , delete the rung to the Program.
        /// </summary>
        /// <param name="rungIndex">
        /// integer with the index of the rung to be deleted from the Program
        /// </param>
        /// <returns>
        /// None
        /// </returns>
        ///----------------------------------------------------------------------
        public void DeleteRung(Int32 rungIndex)
        {
            if (rungIndex >= 0 && rungIndex < rungArray.Count)
            {
                rungArray.RemoveAt(rungIndex);
                //If i delete th last rung then select the previous rung.
                if (currentRungIndex >= rungArray.Count)
                {
                    SetCurrentRung(rungArray.Count - 1);
                }

                for (int i = 0; i < rungArray.Count; i++)
                {
                    rungArray[i].StartAddress = i + 1;
                }
            }
        }
        #endregion

        #region public void DeleteSelectedRungs()
        ///----------------------------------------------------------------------
        /// <summary>
        /// public void DeleteSelectedRungs() method , Deletes all the rungs
        /// between the start and end rung indexes.
        /// </summary>
        /// ///<param name="currentUndoStack">
        /// Current Undo Stack
        /// </param>
        /// <returns>
        /// None
        /// </returns>
        /// ----------------------------------------------------------------------
        public void DeleteSelectedRungs(IStack currentUndoStack)
        {
            // there is no selected rungs
            if (selectedStartRungIndex < 0 || selectedEndRungIndex < 0)
            {
                return;
            }

            // rungs removed, recorded for undo
            List<IRung> rungsToDelete = new List<IRung>();

            // cut
            int maxRungIndex = (selectedEndRungIndex >= selectedStartRungIndex) ? selectedEndRungIndex : selectedStartRungIndex;
            int minRungIndex = (selectedEndRungIndex >= selectedStartRungIndex) ? selectedStartRungIndex : selectedEndRungIndex;
            // Rungs are removed from the highest index down, so the remaining indexes in the range
            // stay valid during the loop.
            for (int index = maxRungIndex; index >= minRungIndex; index--)
            {
                IRung rung = rungArray[index];
                
                // Bookmarks on removed rungs are cleared before the rungs go onto the undo stack.
                rung.DeleteAllBookmarks();               
                rungsToDelete.Add(rung);

                rungArray.RemoveAt(index);
            }

            // Creating action item
            IActionDataItem actionItem = new ActionDataItem(UndoRedoActionType.DeleteSelectedRungsAction, selectedStartRungIndex, GetCurrentStartPostion(), rungsToDelete);
            currentUndoStack.PushItem(actionItem);

            // relocate current rung
            int newProgramCount = rungArray.Count;
            if (this.currentRungIndex >= newProgramCount)
            {
                this.currentRungIndex = newProgramCount - 1;
            }

            // A program always keeps at least one rung, so an empty program gets a fresh blank
            // rung.
            if (newProgramCount < 1)
            {
                AppendNewRung();
                currentRungIndex = 0;
            }
            else
            {
                currentRungIndex = minRungIndex;
            }

            // If the range reached the end of the list, the cursor goes to the rung just before
            // the deleted block.
            if (this.rungArray.Count <= minRungIndex)
            {
                this.currentRungIndex = minRungIndex - 1;
            }

            // recalculate Rung Start Pixels.
            RecalculateRungStartPixels();

            SetCurrentStartPostion(new Point(0, 0));
        }

        #endregion

        #region public List<IRung> RungList
        ///----------------------------------------------------------------------
        /// <summary>
        /// public List&lt;IRung&gt; RungList property is used to get the collection
        /// containing all the rungs in the program
        /// </summary>
        /// <param name=></param>
        /// <returns>
        /// None
        /// </returns>
        ///----------------------------------------------------------------------
        public List<IRung> RungList
        {
            get
            {
                return this.rungArray;
            }
        }
        #endregion

        #region public bool SplitRung()
        ///----------------------------------------------------------------------
        /// <summary>
        /// public void SplitRung() method , Splits the rung into its parent and
        /// child.
        /// </summary>
        /// <param name=></param>
        /// <returns>
        /// None
        /// </returns>
        ///----------------------------------------------------------------------
        public bool SplitRung()
        {
            try
            {
                // Splitting needs a rung taller than one line, a cursor below the first line, and
                // no whole-rung selection.
                if (!IsValidSplitPosition())
                    return false;

                Int32 currentStartPositionY = GetCurrentStartPostion().Y;
                IRung parentRung = GetCurrentRung();
                IRung childRung = new Rung((Int32)0);

                childRung.SetLadderColumns(parentRung.GetLadderColumns());
                // The child takes the lines from the cursor line down. For example, a 6-line rung
                // split at line 2 gives a child of 4 lines, never fewer than 1.
                childRung.SetLadderLines(Math.Max(1, parentRung.GetLadderLines() - currentStartPositionY));

                Int32 count = parentRung.GetRungElementCount();
                for (Int32 i = 0; i < count; i++)
                {
                    IRungElement rungElement = parentRung.GetRungElement(i);

                    // Every element whose first cell is at or below the cursor line moves to the
                    // child rung. For example, with the cursor on line 2, an element on line 5
                    // becomes line 3 of the child.
                    if (rungElement.GetStartPosition(0).Y >= currentStartPositionY)
                    {
                        // Bookmarks are stored separately from ordinary elements, so they are
                        // removed and recreated through the bookmark calls instead of being moved
                        // as elements.
                        if (rungElement.GetCoilType() == BookmarkCoilType)
                            parentRung.DeleteBookmark(rungElement.GetStartPosition(0));
                        else
                            parentRung.DeleteRungElement(rungElement.GetStartPosition(0), rungElement.GetCoilType());

                        rungElement.SetStartPosition(0, new Point(
                            rungElement.GetStartPosition(0).X,
                            rungElement.GetStartPosition(0).Y - currentStartPositionY));

                        if (rungElement.GetCoilType() == BookmarkCoilType)
                            childRung.CreateBookmark(((Bookmark)rungElement).BookmarkIndex, rungElement.GetStartPosition(0));
                        else
                            childRung.AddRungElement(rungElement);

                        // The element was removed from the parent, which shifts later elements
                        // down one slot. The index and count are both decremented so the next
                        // element is not skipped.
                        i--;
                        count--;
                        continue;
                    }
                }

                // The parent is shrunk to its remaining content height, with a minimum of 1 line.
                parentRung.SetLadderLines(Math.Max(1, parentRung.GetRungSize().Height));

                // inserts < rungChild > in the < Program > right after the rung
                AddNewRungAt(GetCurrentRung().RungIndex + 1, childRung);

                SetCurrentRung(childRung.RungIndex);
                // The cursor keeps its column and moves to the top line of the new child rung.
                SetCurrentStartPostion(new Point(GetCurrentStartPostion().X, 0));

                RecalculateRungStartPixels();
                return true;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                return false;
            }
        }
        #endregion

        #region public bool JoinRung()
        ///----------------------------------------------------------------------
        /// <summary>
        /// public void JoinRung() method , Joins Rung 
        /// </summary>
        /// <param name=></param>
        /// <returns>
        /// None
        /// </returns>
        ///----------------------------------------------------------------------
        public bool JoinRung()
        {
            try
            {
                if (!IsValidJoinPosition())
                    return false;

                IRung parentRung = GetCurrentRung();
                IRung childRung = GetRung(parentRung.RungIndex + 1);

                if (parentRung == null || childRung == null)
                    return false;

                Int32 columnCountParent = parentRung.GetLadderColumns();
                Int32 linesCountParent = parentRung.GetLadderLines();
                Int32 columnCountChild = childRung.GetLadderColumns();
                Int32 linesCountChild = childRung.GetLadderLines();

                if (parentRung.GetMnemonicList() != null)
                    parentRung.GetMnemonicList().ClearMnemonicList();

                if (childRung.GetMnemonicList() != null)
                    childRung.GetMnemonicList().ClearMnemonicList();

                // Both rungs are widened to the larger column count before merging, so the child's
                // elements fit the parent's grid.
                if (columnCountParent != columnCountChild)
                {
                    Int32 newColumnCount = Math.Max(columnCountParent, columnCountChild);
                    if (columnCountParent != newColumnCount)
                    {
                        parentRung.SetLadderColumns(newColumnCount);
                        parentRung.IncreaseLadderWidth(newColumnCount, parentRung.GetRightPowerRailPosition());
                    }
                    else
                    {
                        childRung.IncreaseLadderWidth(newColumnCount, childRung.GetRightPowerRailPosition());
                    }
                }

                // Power rails are removed from both rungs before the merge and redrawn once
                // afterwards at the combined height.
                parentRung.DeletePowerRails();
                childRung.DeletePowerRails();

                // Child elements are shifted down by the parent's original line count. For
                // example, with a 3-line parent, child line 0 becomes line 3.
                Int32 positionY = parentRung.GetLadderLines();
                Int32 childRungElementCount = childRung.GetRungElementCount();
                List<IRungElement> childRungElementCollection = childRung.RungElementList;

                for (Int32 i = 0; i < childRungElementCount; i++)
                {
                    // Element 0 is always taken because each pass removes it from the child. The
                    // loop count is fixed beforehand, so it runs once per original element.
                    IRungElement rungElement = childRung.GetRungElement(0);

                    if (rungElement != null)
                    {
                        // remove from rung
                        if (rungElement.GetCoilType() == BookmarkCoilType)
                            childRung.DeleteBookmark(rungElement.GetStartPosition(0));
                        else
                            childRungElementCollection.Remove(rungElement);

                        // moves element position
                        rungElement.SetStartPosition(0, new Point(
                            rungElement.GetStartPosition(0).X,
                            rungElement.GetStartPosition(0).Y + positionY));

                        // reform element to draw lines correctly.
                        rungElement.ReformElement();

                        // add to end of parent rung
                        if (rungElement.GetCoilType() == BookmarkCoilType)
                            parentRung.CreateBookmark(((Bookmark)rungElement).BookmarkIndex, rungElement.GetStartPosition(0));
                        else
                            parentRung.AddRungElement(rungElement);
                    }
                }

                // Delete child rung
                this.DeleteRung(childRung);

                // Add power rails & update ladder size
                Size ladderSize = new Size(parentRung.RungSize.Width, linesCountParent + linesCountChild);
                parentRung.AddPowerRails(ladderSize);
                // The merged height is the sum of the two original heights, regardless of where
                // the moved elements actually ended up.
                parentRung.SetLadderLines(linesCountParent + linesCountChild);
                
                // find rung for cursor
                SetCurrentStartPostion(new Point(GetCurrentStartPostion().X, Math.Max(1, linesCountParent)));

                RecalculateRungStartPixels();
                return true;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                return false;
            }
        }
        #endregion

        #region public bool IsValidSplitPosition()
        ///----------------------------------------------------------------------
        /// <summary>
        ///  public bool IsValidSplitPosition() method , indicates whether the
        ///  split action is valid
        /// </summary>
        /// <param name=></param>
        /// <returns>
        /// True if the split is valid
        /// </returns>
        ///----------------------------------------------------------------------
        public bool IsValidSplitPosition()
        {
            if (GetCurrentRung().GetLadderLines() > 1)
            {
                if (GetCurrentStartPostion().Y > 0 && !GetCurrentRung().IsRungSelected())
                    return true;
            }

            return false;
        }
        #endregion

        #region public bool IsValidJoinPosition()
        ///----------------------------------------------------------------------
        /// <summary>
        ///  public bool IsValidJoinPosition() method , indicates whether the join
        ///  action is valid
        /// </summary>
        /// <param name=></param>
        /// <returns>
        /// True if the join is valid
        /// </returns>
        ///----------------------------------------------------------------------
        public bool IsValidJoinPosition()
        {
            // A join needs a rung after the current one to merge in.
            if (rungArray.Count > 1 && GetCurrentRung().RungIndex < rungArray.Count - 1)
                return true;

            return false;
        }
        #endregion

        #region public UInt32 GetFirstLineNumber()
        ///----------------------------------------------------------------------
        /// <summary>
        /// This method retrieves the line number of the first rung in the program.
        /// </summary>
        /// <param name=></param>
        /// <returns>
        /// UInt32, line number or 0 if no rung is visible.
        /// </returns>
        ///----------------------------------------------------------------------
        public UInt32 GetFirstLineNumber()
        {
            Int32 startRung = this.GetStartRungNumber();

            // go through list of rungs, find first rung that is not commented.
            for (Int32 rungindex = startRung; rungindex < rungArray.Count; rungindex++)
            {
                IRung tempRung = rungArray[rungindex];
                // Commented-out rungs are skipped, so they carry no line numbers here.
                if (!tempRung.IsRungCommented())
                    return tempRung.StartLineNumber;
            }

            // if no rungs are visible return default.
            return 0;
        }
        #endregion

        #region public UInt32 GetLastLineNumber()
        ///----------------------------------------------------------------------
        ///<summary>
        /// This method retrieves the line number of the last rung in the program.
        ///</summary>
        ///<param name=></param>
        ///<returns>
        /// UInt32, line number.
        ///</returns>
        ///----------------------------------------------------------------------
        public UInt32 GetLastLineNumber()
        {
            Int32 startRung = this.GetStartRungNumber();

            // go through list of rungs, find last rung that is not commented.
            for (Int32 rungindex = rungArray.Count - 1; rungindex >= startRung; rungindex--)
            {
                IRung tempRung = rungArray[rungindex];
                if (!tempRung.IsRungCommented())
                    return (UInt32)(0 + tempRung.StartLineNumber + tempRung.GetLadderLines() - 1);
            }

            // if no rungs are visible return default.
            return 0;
        }
        #endregion

        #region public IRung GetRungFromLadderLine( Int32 ladderLineNumber )
        //-----------------------------------------------------------------
        ///<summary>
        ///  Given the ladder line number, returns the rung that contains
        ///  the ladder line
        ///</summary>
        ///<param name="ladderLineNumber">ladder line no </param>
        ///<returns>Rung with the given ladder line</returns>
        //----------------------------------------------------------------- 
        public IRung GetRungFromLadderLine(Int32 ladderLineNumber)
        {
            Int32 startRung = this.GetStartRungNumber();
            for (Int32 rungindex = rungArray.Count - 1; rungindex >= startRung; --rungindex)
            {
                IRung tempRung = rungArray[rungindex];
                // This searches from the last rung backwards for the visible rung whose line span
                // covers the number, and returns null when no visible rung does.
                if (!tempRung.IsRungCommented() && tempRung.StartLineNumber <= ladderLineNumber &&
                    (tempRung.StartLineNumber + tempRung.GetLadderLines() - 1) >= ladderLineNumber)
                    return tempRung;
            }

            return null;
        }
        #endregion

        #region public Int32 GetInstructionCountOnLadderDiagram( Int32 coilType )
        ///----------------------------------------------------------------------
        /// <summary>
        /// public Int32 GetInstructionCountOnLadderDiagram(Int32 coilType) method 
        /// for getting count of particular Instruction in the whole LadderDiagram.
        /// </summary>
        /// <param name="coilType">
        /// Enum coilType decides which instruction count need to be returned.
        /// </param>
        /// <returns>
        /// returns the instruction count for the provided instruction type.
        /// </returns>
        ///----------------------------------------------------------------------
        public Int32 GetInstructionCountOnLadderDiagram(
            Int32 coilType)
        {
            Int32 count = 0;
                      
            foreach (Rung rung in rungArray)
            {
                foreach (RungElement re in rung.RungElementList)
                {
                    if (re.GetCoilType() == coilType)
                        count++;
                }
            }

            return count;
        }
        #endregion

        #region public void UpdateSymbolReferences( Int32 oldSymbolID, Int32 newSymbolID )
        ///----------------------------------------------------------------------
        /// <summary>
        /// Updates the Rung with the new symbol definitions
        /// </summary>
        /// <param name="oldSymbolID">
        /// This is the SymbolID of the item that was changed
        /// </param>
        /// <param name="newSymbolID">
        /// The new symbolID for the item
        /// </param>
        ///----------------------------------------------------------------------
        public void UpdateSymbolReferences(Int32 oldSymbolID, Int32 newSymbolID)
        {
        }
        #endregion

        #region public void AddContinuationLines()
        ///----------------------------------------------------------------------
        /// <summary>
        /// Add the required continuation lines.
        /// </summary>
        /// <param name=></param>
        /// <returns>
        /// None
        /// </returns>
        ///----------------------------------------------------------------------
        public void AddContinuationLines()
        {
            // Continuation lines are only needed when the right power rail is fixed; with a free
            // rail, rungs simply widen.
            if (!WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed)
                return;

            for (int ind = 0; ind < rungArray.Count; ind++)
            {
                IRung rung = (IRung)rungArray[ind];
                Int32 oldHeight = rung.RungSize.Height;
                int RPR = WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo;
                Point currPoint = new Point(0, 0);

                // Only the current rung receives the live cursor position, so the rung can move it
                // along with the wrapped elements. Other rungs get a throwaway origin point.
                if (ind == currentRungIndex)
                {
                    currPoint = currentStartPosition;
                    rung.RungAddContinuationLines(rung.GetRungSize(), RPR, ref currPoint);
                }
                else
                {
                    rung.RungAddContinuationLines(rung.GetRungSize(), RPR, ref currPoint);
                }

                rung.SetLadderColumns(RPR);
                // A rung is never shrunk here. Its line count only stays the same or grows to fit
                // the wrapped content.
                if (rung.GetRungSize().Height < oldHeight)
                    rung.SetLadderLines(oldHeight);
                else
                    rung.SetLadderLines(rung.GetRungSize().Height);

                if (ind == currentRungIndex)
                {
                    // A cursor pushed to or beyond the rail column is reset to the origin instead
                    // of being clamped.
                    if (currPoint.X >= RPR) currPoint = new Point(0, 0);
                    SetCurrentStartPostion(currPoint);
                }
            }
        }
        #endregion

        #region public void RemoveContinuationLines()
        ///----------------------------------------------------------------------
        /// <summary>
        /// Remove the unnecessary continuation lines.
        /// </summary>
        /// <param name=></param>
        /// <returns>
        /// None
        /// </returns>
        ///----------------------------------------------------------------------
        public void RemoveContinuationLines()
        {
            // RPR falls back to 2 when the fixed right power rail option is off; otherwise it
            // becomes the configured column number below.
            Int32 RPR = 2;

            bool isRPRFixed = WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed;

            if (isRPRFixed)
            {
                RPR = WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo;
                // The fixed-rail flag is turned off and every rung refreshes its rail info before
                // continuation lines are removed, so the rungs are reshaped as if the rail were
                // free. The flag and rail info are restored at the end of the method, so any early
                // exit between here and there would leave the global preference switched off.
                WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed = false;
                for (int i = 0; i < rungArray.Count; i++)
                {
                    rungArray[i].SetRPRInfo();
                }
            }

            for (int ind = 0; ind < rungArray.Count; ind++)
            {
                IRung rung = (IRung)rungArray[ind];
                Int32 oldCol = rung.GetLadderColumns();
                Int32 oldHeight = rung.GetLadderLines();
                Point currPoint = new Point(0, 0);

                if (ind == currentRungIndex)
                {
                    currPoint = currentStartPosition;
                    rung.RemoveContinuationLines(RPR, ref currPoint);
                    // After continuation lines are removed the rung may be shorter. A cursor line
                    // beyond the new height is reset to the origin, because SetCurrentStartPostion
                    // would otherwise ignore it and keep a stale position.
                    if (currPoint.Y >= rung.GetLadderLines()) currPoint = new Point(0, 0);
                    this.SetCurrentStartPostion(currPoint);
                    SetCurrentRung(rung.RungIndex);
                }
                else
                {
                    rung.RemoveContinuationLines(RPR, ref currPoint);
                }

                // The extra reshaping and cursor move happen only for rungs whose size actually
                // changed. That rung then becomes the current rung with a one-cell part selection,
                // so the last changed rung wins.
                if (oldCol != rung.GetLadderColumns() || oldHeight != rung.GetLadderLines())
                {
                    rung.RemoveHorizontalLine(RPR, ref currPoint);
                    rung.SetIsRungSelected(false);
                    if (isRPRFixed)
                    {
                        // With a fixed rail, the cursor column is clamped to the last column
                        // before the rail, RPRColumnNo - 1, so it never lands on or past the rail.
                        if (currPoint.X >= rung.GetLadderColumns())
                            currPoint = new Point(WindLDROptions.WindLDROptionsData.LadderPreferences.RPRColumnNo - 1, currPoint.Y);
                    }
                    rung.SetIsRungPartSelected(true, currPoint, currPoint);
                    SetCurrentStartPostion(currPoint);
                    SetCurrentRung(rung.RungIndex);
                }
            }

            if (isRPRFixed)
            {
                // This restores the preference cleared above and refreshes each rung's rail info
                // to match it again.
                WindLDROptions.WindLDROptionsData.LadderPreferences.IsRPRFixed = true;
                for (int i = 0; i < rungArray.Count; i++)
                {
                    rungArray[i].SetRPRInfo();
                }
            }
        }
        #endregion

        #endregion
        #endregion

        #region Rung Selection
        #region public Int32 SelectedStartRungIndex
        public Int32 SelectedStartRungIndex
        {
            get
            {
                return this.selectedStartRungIndex;
            }
            set
            {
                this.selectedStartRungIndex = value;
            }
        }
        #endregion

        #region public Int32 SelectedEndRungIndex
        public Int32 SelectedEndRungIndex
        {
            get
            {
                return this.selectedEndRungIndex;
            }
            set
            {
                this.selectedEndRungIndex = value;
            }
        }
        #endregion

        #region public Boolean IsSelectionRungList
        /// <summary>
        /// A boolean that indicates if the selection is rung wise 
        /// (or some based on some other criteria)
        /// </summary>
        public Boolean IsSelectionRungList
        {
            get
            {
                return isSelectionRungList;
            }
            set
            {
                isSelectionRungList = value;
            }
        }
        #endregion

        public IEnumerable<IRungElement> GetSelectedRungElemets()
        {
            return rungArray[currentRungIndex].GetSelectedRungElements();
        }

        #endregion

        #region Rung Comments
        public Boolean IsRungCommentsNull
        {
            get { return rungComments == null; }
        }

        public void AddRungComment(UInt32 address, String comment)
        {
            if (rungComments == null)
            {
                rungComments = new Dictionary<UInt32, String>();
            }
            // The dictionary is created on first use, so a later comment for the same address
            // replaces the earlier one.
            rungComments[address] = comment;
        }
        public Int32 RungCommentsCount
        {
            get
            {
                if (rungComments != null)
                {
                    return rungComments.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Unknown addresses and a missing dictionary both give an empty string, never null.
        /// </summary>
        public String GetRungComment(UInt32 address)
        {
            String comment = String.Empty;
            if (rungComments != null)
            {
                if (rungComments.TryGetValue(address, out comment))
                {
                    return comment;
                }
            }
            return String.Empty;
        }
        #endregion

        #region Bookmarks
        #region public Boolean BookmarksUpdated
        /// <summary>
        /// A flag that indicates if the bookmarks were updated 
        /// (or inherited from another program)
        /// </summary>
        public Boolean BookmarksUpdated
        {
            get
            {
                return bookmarksUpdated;
            }
            set
            {
                bookmarksUpdated = value;
            }
        }
        #endregion

        #region public int BookmarkCount
        /// <summary>
        /// Indicates the number of bookmarks currently set in the program
        /// </summary>
        public Int32 BookmarkCount
        {
            get
            {
                return bookmarkList.Count;
            }
        }
        #endregion

        #region public List<BookmarkData> GetBookMarkList
        /// <summary>
        /// The collection containing all the bookmarks in the Program
        /// </summary>
        public List<BookmarkData> GetBookMarkList
        {
            get
            {
                return bookmarkList;
            }
        }
        #endregion

        #region public Boolean SetBookmarkData(UInt32 index, string comment, UInt32 rungNumber, UInt32 lineNumber)
        /// <summary>
        /// Sets the bookmark with the given index at the given rung and line.
        /// </summary>
        /// <param name="index">
        /// Bookmark Number (0..255) for ALL
        /// </param>
        /// <param name="comment">
        /// Comment for the Bookmark</param>
        /// <param name="rungNumber">
        /// Rung Number (0..)</param>
        /// <param name="lineNumber">
        /// Line Number (0..)</param>
        /// <returns></returns>
        public Boolean SetBookmarkData(UInt32 index, String comment, UInt32 rungNumber, UInt32 lineNumber)
        {
            // The index < 0 test can never be true for a UInt32. Only the capacity bound applies,
            // which is 256 unless the list has grown.
            if (index < 0 || index >= this.bookmarkList.Capacity)
                return false;

            // One index maps to at most one position, and one position holds at most one bookmark.
            // Both are enforced by deleting the old index and whatever occupies the target
            // position before adding.
            Int32 indexInBookmarkList = FindBookmark(index);
            if (indexInBookmarkList > -1)
            {
                // Bookmark with the index exists
                if (bookmarkList[indexInBookmarkList].RungNumber == rungNumber &&
                    bookmarkList[indexInBookmarkList].LineNumber == lineNumber)
                {
                    bookmarkList[indexInBookmarkList].Comment = comment;
                    return true;
                }
                else
                {
                    // First delete the old index and add the bookmark
                    this.DeleteBookmarkData(index);

                    // Then before that just verify the new position doesnt have a
                    // bookmark and then add
                    this.DeleteBookmarkData(rungNumber, lineNumber);
                    this.AddBookmarkData(index, comment, rungNumber, lineNumber);
                    return true;
                }
            }
            else
            {
                // No Bookmark with the Index exists - So delete any bookmark at that
                // position and create a new bookmark.
                this.DeleteBookmarkData(rungNumber, lineNumber);
                this.AddBookmarkData(index, comment, rungNumber, lineNumber);
                return true;
            }
        }
        #endregion

        #region public void DeleteBookmarkData(UInt32 index)
        /// <summary>
        /// Deletes the bookmark with the supplied bookmark index
        /// </summary>
        /// <param name="index">
        /// Bookmark Number (0..31)</param>
        public void DeleteBookmarkData(UInt32 index)
        {
            Int32 indexInBookmarkList = FindBookmark(index);
            if (indexInBookmarkList == -1)
                return;

            // RungNumber is used directly as an index into the rung list, so bookmark data must be
            // kept in step with rung insertions and deletions. RecalculateBookmarkPositions does
            // that.
            IRung rung = rungArray[(int)bookmarkList[indexInBookmarkList].RungNumber];
            rung.DeleteBookmark(index);
            bookmarkList.RemoveAt(indexInBookmarkList);
            this.bookmarksUpdated = true;
        }
        #endregion

        #region public void DeleteBookmarkData(UInt32 rungNumber, UInt32 lineNumber)
        /// <summary>
        /// Deletes the bookmark, if any at the Rung and Line Numbers
        /// </summary>
        /// <param name="rungNumber">
        /// Rung Number (0..)</param>
        /// <param name="lineNumber">
        /// Line Number (0..)</param>
        public void DeleteBookmarkData(UInt32 rungNumber, UInt32 lineNumber)
        {
            Int32 indexInBookmarkList = FindBookmark(rungNumber, lineNumber);
            if (indexInBookmarkList == -1)
                return;

            IRung rung = rungArray[(int)bookmarkList[indexInBookmarkList].RungNumber];
            rung.DeleteBookmark(bookmarkList[indexInBookmarkList].BookmarkIndex);

            // Remove the bookmark from the collection
            bookmarkList.RemoveAt(indexInBookmarkList);
            this.bookmarksUpdated = true;
        }
        #endregion

        #region public Boolean GetBookmarkStatus(UInt32 index)
        /// <summary>
        /// Gets the status of a bookmark with a given bookmark index
        /// </summary>
        /// <param name="index">
        /// Bookmark Number (0..31)</param>
        /// <returns>
        /// true if the bookmark is in use 
        /// false if the bookmark with the index is not in use or the index is valid</returns>
        public Boolean GetBookmarkStatus(UInt32 index)
        {
            Int32 indexInBookmarkList = FindBookmark(index);
            if (indexInBookmarkList == -1)
                return false;

            return bookmarkList[indexInBookmarkList].IsUsed;
        }
        #endregion

        #region public Boolean SetBookmarkComment(UInt32 index, String comment)
        /// <summary>
        /// Sets the comments for a bookmark with a given index
        /// </summary>
        /// <param name="index">
        /// Bookmark Number (0..31)</param>
        /// <param name="comment">
        /// Comment for the bookmark</param>
        /// <returns>
        /// false if the bookmark with the index is not in use
        /// true if the bookmark was found and the comment was updated with the supplied comment</returns>
        public Boolean SetBookmarkComment(UInt32 index, String comment)
        {
            Int32 indexInBookmarkList = FindBookmark(index);
            if (indexInBookmarkList == -1)
                return false;

            bookmarkList[indexInBookmarkList].Comment = comment;
            return true;
        }
        #endregion

        #region public String GetBookmarkComment(UInt32 index)
        /// <summary>
        /// Gets the comment for the bookmark with the given index
        /// </summary>
        /// <param name="index">
        /// Bookmark Number (0..31)</param>
        /// <returns></returns>
        public String GetBookmarkComment(UInt32 index)
        {
            Int32 indexInBookmarkList = FindBookmark(index);
            // Unlike GetRungComment, an unknown bookmark index gives null here.
            if (indexInBookmarkList == -1)
                return null;

            return bookmarkList[indexInBookmarkList].Comment;
        }
        #endregion

        #region public Int32 GetBookmarkRungNumber(UInt32 index)
        /// <summary>
        /// Gets the rung number corresponding to the bookmark with a given index
        /// or -1 if a bookmark with the supplied index was not found
        /// </summary>
        ///<param name="index"></param>
        public Int32 GetBookmarkRungNumber(UInt32 index)
        {
            Int32 indexInBookmarkList = FindBookmark(index);
            if (indexInBookmarkList == -1)
                return -1;

            return (Int32)bookmarkList[indexInBookmarkList].RungNumber;
        }
        #endregion

        #region public Point GetBookmarkXYPosition(UInt32 index)
        /// <summary>
        /// Gets the XY Position (line number in case the LW preference is set, else (0,0)) 
        /// corresponding to the bookmark with a given index
        /// </summary>
        ///<param name="index"> Bookmark Number (0..31)</param>
        public Point GetBookmarkXYPosition(UInt32 index)
        {
            Int32 indexInBookmarkList = FindBookmark(index);
            if (indexInBookmarkList == -1)
                return new Point();

            return bookmarkList[indexInBookmarkList].XYPosition;
        }
        #endregion

        #region private void AddBookmarkData(UInt32 index, string comment, UInt32 rungNumber, UInt32 lineNumber)
        /// <summary>
        /// Adds a bookmark at the supplied RungNumber and LineNumber, if 
        /// it does not exist over there
        /// </summary>
        /// <param name="index">
        /// Bookmark Number (0..31)</param>
        /// <param name="comment">
        /// Comment for the Bookmark</param>
        /// <param name="rungNumber">
        /// Rung Number (0..)</param>
        /// <param name="lineNumber">
        /// Line Number (0..)</param>
        private void AddBookmarkData(UInt32 index, String comment, UInt32 rungNumber, UInt32 lineNumber)
        {
            // rungNumber must be a valid rung index. An out-of-range value throws before the
            // bookmark is recorded in the list.
            IRung rung = rungArray[(int)rungNumber];
            BookmarkData bookmarkData = new BookmarkData();
            bookmarkData.BookmarkIndex = index;
            bookmarkData.Comment = comment;
            bookmarkData.IsUsed = true;
            bookmarkData.LineNumber = lineNumber;
            bookmarkData.RungNumber = rungNumber;
            bookmarkList.Add(bookmarkData);
            // XYPosition is read after LineNumber is set, so it reflects the position derived from
            // the new line.
            rung.CreateBookmark(index, bookmarkData.XYPosition);
            this.bookmarksUpdated = true;
        }
        #endregion

        #region private Int32 FindBookmark(UInt32 bookmarkIndex)
        private Int32 FindBookmark(UInt32 bookmarkIndex)
        {
            // bookmarkList is created with capacity 256, and that capacity serves as the upper
            // bound for bookmark indexes. List growth would raise the bound, so the list must not
            // grow past its initial capacity.
            if (bookmarkIndex >= bookmarkList.Capacity)
                return -1;

            for (Int32 index = 0; index < bookmarkList.Count; index++)
            {
                if (bookmarkList[index].BookmarkIndex == bookmarkIndex)
                    return index;
            }
            return -1;
        }
        #endregion

        #region private Int32 FindBookmark(UInt32 rungNumber, UInt32 lineNumber)
        private Int32 FindBookmark(UInt32 rungNumber, UInt32 lineNumber)
        {
            for (Int32 index = 0; index < bookmarkList.Count; index++)
            {
                if (bookmarkList[index].RungNumber == rungNumber &&
                    bookmarkList[index].LineNumber == lineNumber)
                    return index;
            }
            return -1;
        }
        #endregion

        /// <summary>
        /// This method updates the line numbers of all the bookmarks
        /// which are changed after a Rung is modified or the PLC is switched
        /// and has different comment / argument positions
        /// </summary>
        protected void RecalculateBookmarkPositions()
        {
            // Update all bookmarks appropriately. This is most sane to guarantee processing partially modified rungs.
            int bookmarkCount = 0;
            for (int rungindex = 0; rungindex < rungArray.Count; rungindex++)
            {
                IRung rung = rungArray[rungindex];

                // Mark as modified...
                rungArray[rungindex].IsModified = true;

                // This test is always true, because IsModified is set just above. Every rung is
                // therefore rescanned.
                if (rung.IsModified)
                {
                    for (Int32 lineNum = 0; lineNum < rung.GetLadderLines(); lineNum++)
                    {
                        // Bookmarks are looked up at column 0 of each ladder line, which is where
                        // AddBookmarkData and SplitRung place them.
                        IRungElement rungElement = rung.FindBookmark(new Point(0, lineNum));
                        if (rungElement != null)
                        {
                            Int32 bookmarkListPosition = this.FindBookmark((rungElement as Bookmark).BookmarkIndex);
                            if (bookmarkListPosition != -1)
                            {
                                bookmarkList[bookmarkListPosition].LineNumber = (UInt32)lineNum;
                                bookmarkList[bookmarkListPosition].RungNumber = (UInt32)rungindex;
                                ++bookmarkCount;
                                // The scan stops early once as many bookmarks have been relocated
                                // as the list holds. In that case the removal pass below is
                                // skipped too.
                                if (bookmarkCount >= bookmarkList.Count)
                                    return;
                            }
                        }
                    }
                }
            }
            // Remove invalid ones...
            for (Int32 bookmarkListPosition = 0; bookmarkListPosition < this.bookmarkList.Count; ++bookmarkListPosition)
            {
                BookmarkData bookmarkData = this.bookmarkList[bookmarkListPosition];
                if (bookmarkData.RungNumber >= rungArray.Count)
                {
                    // Entries are removed in place, so the loop index steps back to revisit the
                    // element that shifted into this slot.
                    bookmarkList.RemoveAt(bookmarkListPosition);
                    bookmarksUpdated = true;
                    --bookmarkListPosition;
                    continue;
                }

                IRung rung = rungArray[(int)bookmarkData.RungNumber];
                IRungElement rungElement = rung.FindBookmark(bookmarkData.BookmarkIndex);
                if (rungElement == null)
                {
                    bookmarkList.RemoveAt(bookmarkListPosition);
                    bookmarksUpdated = true;
                    --bookmarkListPosition;
                    continue;
                }

                // DeleteBookmarkData also clears the bookmark on the rung and removes the list
                // entry, so the index is stepped back the same way as above.
                if (bookmarkData.LineNumber >= rung.GetLadderLines())
                {
                    DeleteBookmarkData(bookmarkData.BookmarkIndex);
                    --bookmarkListPosition;
                }
            }
        }
        #endregion

        #region Free Search Functions
        #region public Boolean FindString(String stringToFind, Search searchParameters, ref Int32 rungId, ref Point logicalPosition)
        ///----------------------------------------------------------------------
        /// <summary>
        /// public Boolean FindString(String stringToFind, Search searchParameters,
        /// ref Int32 rungId, ref Point logicalPosition)
        /// </summary>
        /// <param name="stringToFind">The string to look for</param>
        /// <param name="searchParameters">The search parameters like match case etc</param>
        /// <param name="rungId">The rung id to look in</param>
        /// <param name="logicalPosition">The position on the rung</param>
        /// <returns>true if the string is found in this Rung, else returns false</returns>
        ///----------------------------------------------------------------------
        public Boolean FindString(String stringToFind, Search searchParameters, ISymbolTable symbolTable, ref Int32 rungId, ref Point logicalPosition)
        {
            Int32 originalRungId = rungId;

            if ((searchParameters & Search.StartFromBeginning) == Search.StartFromBeginning)
            {
                rungId = 0;
                logicalPosition = new Point(0, 0);
            }

            if (((searchParameters & Search.Down) == Search.Down) ||
                ((searchParameters & Search.StartFromBeginning) == Search.StartFromBeginning))
            {
                // A negative rungId means "from the start"; the first searchable rung becomes both
                // the start and the original rung.
                if (rungId < 0)
                {
                    rungId = this.GetStartRungNumber();
                    originalRungId = rungId;
                }

                // Searching down, the given position is kept only in the starting rung; every
                // later rung is searched from its origin.
                for (; rungId < rungArray.Count; rungId++)
                {
                    if (originalRungId != rungId)
                        logicalPosition = new Point(0, 0);

                    if (rungArray[rungId].FindString(stringToFind, searchParameters, symbolTable, ref logicalPosition))
                        return true;
                }
            }
            else
            {
                if (rungId >= rungArray.Count)
                    rungId = (Int32)(rungArray.Count - 1);

                // Searching up, a rung other than the starting one is entered from past its end,
                // so the rung searches backwards over all of its cells.
                for (; rungId >= this.GetStartRungNumber(); rungId--)
                {
                    if (originalRungId != rungId)
                    {
                        Point p = new Point();
                        p.X = rungArray[rungId].GetLadderColumns();
                        p.Y = rungArray[rungId].GetLadderLines() + rungId;
                        logicalPosition = p;
                    }

                    if (rungArray[rungId].FindString(stringToFind, searchParameters, symbolTable, ref logicalPosition))
                        return true;
                }
            }

            return false;
        }
        #endregion

        #region public Boolean FindInstruction(String instructionName, Search searchParameters, ref Int32 rungId, ref Point logicalPosition)
        ///----------------------------------------------------------------------
        /// <summary>
        /// public Boolean FindInstruction(String instructionName, Search 
        /// searchParameters, ref Int32 rungId, ref Point logicalPosition)
        /// </summary>
        /// <param name="instructionName">The instruction to look for</param>
        /// <param name="searchParameters">The search parameters like match case etc</param>
        /// <param name="rungId">The rung id to look in</param>
        /// <param name="logicalPosition">The position on the rung</param>
        /// <returns>true if the string is found in this Rung, else returns false</returns>
        ///----------------------------------------------------------------------
        public Boolean FindInstruction(String instructionName, Search searchParameters, ref Int32 rungId, ref Point logicalPosition)
        {
            Int32 originalRungId = rungId;

            if ((searchParameters & Search.StartFromBeginning) == Search.StartFromBeginning)
            {
                rungId = 0;
                logicalPosition = new Point(0, 0);
            }

            if ((searchParameters & Search.Down) == Search.Down ||
                (searchParameters & Search.StartFromBeginning) == Search.StartFromBeginning)
            {
                if (rungId < 0)
                {
                    rungId = this.GetStartRungNumber();
                    originalRungId = rungId;
                }

                for (; rungId < rungArray.Count; rungId++)
                {
                    if (originalRungId != rungId)
                        logicalPosition = new Point(0, 0);

                    if (rungArray[rungId].FindInstruction(instructionName, searchParameters, ref logicalPosition))
                        return true;
                }
            }
            else
            {
                if (rungId >= rungArray.Count)
                    rungId = (Int32)(rungArray.Count - 1);

                Int32 startRung = this.GetStartRungNumber();
                for (; rungId >= startRung; rungId--)
                {
                    // The backward start point for each new rung is below its last line, so the
                    // whole rung is covered.
                    if (originalRungId != rungId)
                        logicalPosition = new Point(0, rungArray[rungId].GetLadderLines() + 2);

                    if (rungArray[rungId].FindInstruction(instructionName, searchParameters, ref logicalPosition))
                        return true;
                }
            }

            return false;
        }
        #endregion

        #region public Boolean FindStringToReplace( AllocationNumber, Search, ref Int32, ref Point, ref Int32 )
        ///------------------------------------------------------------------------
        /// <summary>
        /// public Boolean FindStringToReplace(AllocationNumber, Search, ref Int32, ref Point, ref Int32) 
        /// method used for finding the string to be replaced from the rung.
        /// </summary>
        /// <param name="stringToFind">The string to look for</param>
        /// <param name="searchParameters">The search parameters like match case etc</param>
        /// <param name="rungId">The rung id to look in</param>
        /// <param name="logicalPosition">The position on the rung</param>
        /// <param name="pointToReplace">Used to return the point at which the string was found</param>
        /// <returns>false if the string is not found, else returns logicalPosition at which </returns>
        ///----------------------------------------------------------------------
        public Boolean FindStringToReplace(Boolean isRungList, Int32 startRungIndex, Int32 endRungIndex, String allocationNumber, Search searchParameter, ISymbolTable symbolTable, ref Int32 rungId, ref Point logicalPosition, ref Int32 pointToReplace, Boolean searchForInvert)
        {
            Int32 originalRungId = rungId;

            if ((searchParameter & Search.StartFromBeginning) == Search.StartFromBeginning)
            {
                rungId = 0;
                logicalPosition = new Point(0, 0);
            }

            if (rungId < 0)
            {
                rungId = this.GetStartRungNumber();
                originalRungId = rungId;
            }

            for (; rungId < rungArray.Count; rungId++)
            {
                if (originalRungId != rungId)
                    logicalPosition = new Point(0, 0);

                if (isRungList)
                {
                    // For a rung-list search, rungs outside the range are skipped, but the loop
                    // still walks from rungId.
                    if (rungId < startRungIndex || rungId > endRungIndex)
                        continue;
                }

                IRung curRung = rungArray[rungId];

                Boolean isSearched;
                do
                {
                    // The replace point is committed only when a hit is accepted. Rejected hits
                    // below do not overwrite the caller's value.
                    Int32 tempPointToReplace = pointToReplace;
                    isSearched = curRung.FindStringToReplace(
                        allocationNumber,
                        searchParameter,
                        symbolTable,
                        ref logicalPosition,
                        ref tempPointToReplace,
                        searchForInvert);

                    if (isSearched)
                    {
                        //To search for the whole word, 
                        //if the comparison has to take into acoount the prefix(The whole world character), 
                        //See if the string is within, the Rung element cell.
                        if (((searchParameter & Search.PrefixAsLetter) == Search.PrefixAsLetter) &&
                            !isRungList)
                        {
                            Point upperLeft = curRung.UpperLeft;
                            Point lowerRight = curRung.LowerRight;
                            // With whole-word matching outside a rung list, a hit outside the
                            // rung's UpperLeft–LowerRight box is rejected and the search resumes
                            // one column further on. The do-while loops until an accepted hit or
                            // no hit.
                            if ((logicalPosition.X < upperLeft.X || logicalPosition.X > lowerRight.X) ||
                                (logicalPosition.Y < upperLeft.Y || logicalPosition.Y > lowerRight.Y))
                            {
                                //If the string is not contained within the element, 
                                //get continue searching from point to point,
                                //by incrementing logical position by 1.
                                logicalPosition.X++;
                                continue;
                            }
                        }
                        pointToReplace = tempPointToReplace;
                        return true;
                    }
                }
                while (isSearched);
            }

            return false;
        }
        #endregion
        #endregion

        #region PasteCopedRung

        /// <summary>
        /// This method pastes a rung copied from the clip board.
        /// </summary>
        /// <param name="rungIndex">Rung id where Rung will be pasted.</param>
        /// <param name="rungToPaste">Rung to be pasted.</param>
        public void PasteCopiedRung(Int32 rungIndex, IRung rungToPaste)
        {
            if (rungToPaste == null)
                return;

            for (int element = 0; element < rungToPaste.RungElementList.Count; element++)
            {
                IRungElement rungElement = rungToPaste.GetRungElement(element);
                Int32 opCount = rungElement.GetCommunicationDataItemsInContainer();
                // Only elements that carry communication data are checked. For the listed coil
                // types, the first data item is blanked so the pasted copy does not keep the
                // source's settings.
                if (opCount > 0)
                {
                    // communication instructions lose their communication data
                    switch (rungElement.GetCoilType())
                    {
                        case 1012:
                        case 1013:
                        case 1078:
                        case 1079:
                        case 1137:
                        case 1310:
                            {
                                rungElement.SetCommunicationData(0, String.Empty);
                                continue;
                            }
                    }
                }
            }

            // StartAddress is 1-based, so it is one more than the rung index. Later rungs are
            // renumbered below; RungIndex itself is left to RecalculateRungStartPixels.
            rungToPaste.StartAddress = rungIndex + 1;
            rungArray.Insert(rungIndex, rungToPaste);

            //To be backward compatibale with the implemented rung
            //We should recalculate the rung numbers of the rungs for which we have undone the operation.
            for (int i = rungIndex + 1; i < rungArray.Count; i++)
            {
                rungArray[i].StartAddress = i + 1;
            }

            // remove the bookmarks in rung and bookmark list manager. We are not retaining the bookmark position order.
            rungToPaste.DeleteAllBookmarks();

            //Recalculate Rung start pixels
            this.RecalculateRungStartPixels();
        }
        #endregion

        #region Copy-Paste Operations
        #region public List<IRung> CopySelectedRungs()
        /// <summary>
        /// public CopySelectedRungs() method , Returns a list of rungs between the 
        /// selected start and end rung indices. Checking if the selected rung indexes
        /// are valid.
        /// </summary>
        /// <returns>
        /// The selected rungs, or null if there is no selection
        /// </returns>   
        public List<IRung> CopySelectedRungs()
        {
            //if there is no selected items, return.
            if (selectedStartRungIndex < 0 || selectedEndRungIndex < 0)
            {
                return null;
            }

            return GetSelectedRungs();
        }
        #endregion

        #region protected List<IRung> GetSelectedRungs()
        /// <summary>
        /// This method helps to get the list of rungs 
        /// </summary>
        protected List<IRung> GetSelectedRungs()
        {
            List<IRung> copiedRungList = new List<IRung>();

            if (selectedStartRungIndex < selectedEndRungIndex)
            {
                // Rungs are copied in ascending order whichever end the selection started from,
                // and the range is clipped to the rung count.
                for (Int32 index = selectedStartRungIndex; (index < rungArray.Count && index <= selectedEndRungIndex); index++)
                {
                    IRung currentRung = rungArray[index];
                    copiedRungList.Add(currentRung);
                }
            }
            else
            {
                for (Int32 index = selectedEndRungIndex; (index < rungArray.Count && index <= selectedStartRungIndex); index++)
                {
                    IRung currentRung = rungArray[index];
                    copiedRungList.Add(currentRung);
                }
            }
            return copiedRungList;
        }
        #endregion

        #region protected void CheckSelectedConnection....
        /// <summary>
        /// This method checks the availability of the tags on the target for the 
        /// tags used in the currently being converted instructions. If the tag is
        /// unavailable a warning is produced.
        /// </summary>
        /// <param name="newPLC"></param>
        /// <param name="oldPLC"></param>
        protected void CheckSelectedConnection(IRungElement rungElement, IPlc newPLC, IPlc oldPLC, String programName, Int32 programID, Int32 index)
        {
            Boolean isRequested = false;
            String allocNo = rungElement.GetOperand(0).AllocationNumber;
            // A warning is wanted when the operand's first letter does not fit the target family:
            // anything other than C or S on Classic, or C or S on the RSmax types. An empty
            // allocation number never triggers it.
            if (newPLC.GetPLCType() == EnumPLCTypes.Classic)
            {
                if (allocNo != String.Empty && allocNo[0] != 'C' && allocNo[0] != 'S')
                {
                    isRequested = true;
                }
            }
            else if (newPLC.GetPLCType() == EnumPLCTypes.RSmax ||
                     newPLC.GetPLCType() == EnumPLCTypes.RSmaxLite ||
                     newPLC.GetPLCType() == EnumPLCTypes.RSmaxPro)
            {
                if (allocNo != String.Empty)
                {
                    if (allocNo[0] == 'C' || allocNo[0] == 'S')
                    {
                        isRequested = true;
                    }
                }
            }

            if (isRequested)
            {
                // message send / receive instructions
                if (rungElement.GetCoilType() == 1356 ||
                    rungElement.GetCoilType() == 1355)
                {
                    // Report the conversion warning for this rung element
                    CommonInterfaces.IError iMessage = new Error();

                    iMessage.ProgramID = programID;
                    iMessage.ProgramName = programName;
                    iMessage.SeverityType = Severity.Warning;
                    iMessage.RungIndex = index;
                    iMessage.ErrorPositionOnRung = rungElement.GetStartPosition(0);
                    iMessage.ModuleType = Facility.LadderCompiler;
                    iMessage.ErrorMessage = String.Format(xmlResourceManager.GetMLString("CONVERSION_ERROR_035"), rungElement.GetOperand(0).AllocationNumber);
                    iMessage.RungElementID = rungElement.ID;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(iMessage);
                }
            }
        }
        #endregion
        #endregion

        #region Private and Protected Data Members

        // coil type of the bookmark instruction
        private const Int32 BookmarkCoilType = 1318;

        protected List<IRung> rungArray = new List<IRung>();

        protected Int32 currentRungIndex;
        protected Int32 savedRungIndex ;
        protected Point savedPosition ;
        protected Int32 ladderIndex;
        protected Point currentStartPosition ;
        
        //New member field for pragram class
        protected Int64 programStartAddressByte;

        protected IMnemonicList mnemonicList = new MnemonicList();

        /// <summary>
        /// -1 is the initial selection value, which the negative-index tests used for "no
        /// selection" treat as empty.
        /// </summary>
        protected Int32 selectedStartRungIndex = -1;
        protected Int32 selectedEndRungIndex = -1;

        //ResorceManager which holds all ML strings
        protected XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        protected Boolean isCRDataUpdateRequired = true;

        //Map of  addr to comment
        protected Dictionary<UInt32, String> rungComments;

        //BookmarkData class contains all the data about a
        //bookmark which is set
        protected List<BookmarkData> bookmarkList = new List<BookmarkData>(256);

        //bookmark Feature - can be set to true when PLC switch causes changes
        //       in number of lines a rung has....
        protected Boolean bookmarksUpdated = false;

        protected Boolean isSelectionRungList = false;
        #endregion

        #region PropertyBag Methods

        #region public Int64 ProgramStartAddressByte
        ///----------------------------------------------------------------------
        /// <summary>
        /// Property ProgramStartAddressByte
        /// </summary>
        public Int64 ProgramStartAddressByte
        {
            get
            {
                return this.programStartAddressByte;
            }
            set
            {
                this.programStartAddressByte = value;
            }
        }
        #endregion

        #region MnemonicList

        /// <summary>
        /// Sets and gets the Mnemonic List
        /// </summary>
        public IMnemonicList MnemonicList
        {
            get { return mnemonicList; }
            set { mnemonicList = value; }
        }
        #endregion

        #region public Boolean IsCRDataUpdateRequired
        ///----------------------------------------------------------------------
        /// <summary>
        /// Boolan to indicate whether the Program requires CR5000 data to be updated
        /// from ExtendedTCP
        /// </summary>
        public Boolean IsCRDataUpdateRequired
        {
            get { return this.isCRDataUpdateRequired; }
            set { this.isCRDataUpdateRequired = value; }
        }
        #endregion

        #region public Boolean IsFixNoOfColsCheckChanged
        /// <summary>
        /// A flag that indicates if the FixedNoOfColumns flag
        /// was toggled between the open of this program and
        /// the last save
        /// </summary>
        public Boolean IsFixNoOfColsCheckChanged
        {
            get { return isFixNoOfColsCheckChanged; }
            set { isFixNoOfColsCheckChanged = value; }
        }
        #endregion

        protected Boolean isFixNoOfColsCheckChanged = false;
        #region public void SetRPRInfo()
        /// <summary>
        /// Implemented as per IProgram interface 
        /// </summary>
        public void SetRPRInfo()
        {
            for (int i = 0; i < rungArray.Count; i++)
            {
                rungArray[i].SetRPRInfo();
            }

        }
        #endregion
        #endregion

        #region IEnumerable<IRung> AllRungs
        public IEnumerable<IRung> AllRungs
        {
            get
            {
                foreach (IRung rung in this.rungArray)
                    yield return rung;
            }
        }
        #endregion

        #region IEnumerable<IRung> UncommentedRungs

        public IEnumerable<IRung> UncommentedRungs
        {
            get
            {
                foreach (IRung rung in this.rungArray)
                {
                    // Null entries are skipped here but not in AllRungs.
                    if (rung != null && !rung.IsRungCommented())
                        yield return rung;
                }
            }
        }
        #endregion

    }
}
