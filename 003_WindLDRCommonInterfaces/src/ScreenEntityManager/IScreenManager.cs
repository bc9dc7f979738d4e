using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces.ScreenEntityManager
{
    /// <summary>
    /// Contract for the screens of every open ladder diagram; almost every member is keyed by a
    /// diagram ID, so an ID must first be registered through one of the Add or Create methods.
    /// </summary>
    public interface IScreenManager
    {
        /// <summary>
        /// Registers a screen for the main ladder and binds it to the given graphics surface and
        /// client area.
        /// </summary>
        void AddMainScreen(int diagramID, Graphics graphicsObject, Rectangle cientRectangle, ILadder ladder);

        /// <summary>
        /// Registers a screen for a subroutine program under the given diagram ID.
        /// </summary>
        void AddProgramScreen(int diagramID ,  Graphics graphicsObject, Rectangle clientRectangle, ISubroutine subroutine);

        /// <summary>
        ///To Create Main Screen with Empty ladder Diagram 
        /// </summary>
        /// <param name="diagramID"></param>
        /// <param name="graphicsObject"></param>
        /// <param name="clientRectangle"></param>
        void CreateMainScreen(int diagramID, Graphics graphicsObject, Rectangle clientRectangle);

        /// <summary>
        /// Re-draws the Screen
        /// </summary>
        void RedrawScreen(int diagramID, Graphics graphicsObject, Rectangle clientRectangle);

        /// <summary>
        /// Updates the new Program Number for the new Subroutine Program
        /// </summary>
        bool UpdateDiagramID(int oldDiagramID, int newDiagramID);

        /// <summary>
        /// To Reprint the Screen used for Printing
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="cropRectangle1"></param>
        /// <param name="clientRectangle"></param>
        void RePrintScreen(Graphics graphicsObject, Rectangle cropRectangle1, Rectangle clientRectangle, int ladderDiagramID, bool printRungNumbers, int PixelAtWhichRungToBePrinted, int rungIndex);

        /// <summary>
        /// Restores the view of the given subroutine onto the supplied graphics surface.
        /// </summary>
        void RestoreView(ISubroutine subroutine, Graphics graphics);

        /// <summary>
        /// Rebuilds every registered screen, while RecreateLadderScreen rebuilds only the one
        /// diagram.
        /// </summary>
        void RecreateAllScreens();
        void RecreateLadderScreen(int diagramID);

        /// <summary>
        /// Moves or resizes the selection toward the mouse point, and the cursor ID and selection
        /// criteria decide how the area grows.
        /// </summary>
        void ChangeSelectionArea(int diagramID, Point mousePoint, int cursorID, int selectionCriteria);

        /// <summary>
        /// Sets the anchor point that later selection changes and paste operations measure from.
        /// </summary>
        void UpdatePivotPoint(int diagramID, Point selectionStartPoint);

        /// <summary>
        /// Draws the line being sketched between the two mouse points, together with its
        /// continuation lines.
        /// </summary>
        void DrawEraseLines(int diagramID, Point startMousePoint, Point endMousePoint);

        /// <summary>
        /// Draws the same line but without continuation lines.
        /// </summary>
        void DrawEraseLinesWithoutContinuationLines(int diagramID, Point startMousePoint, Point endMousePoint);

        /// <summary>
        /// Removes ladder lines lying between the two mouse points.
        /// </summary>
        void EraseLines(int diagramID, Point startMousePoint, Point endMousePoint);

        /// <summary>
        /// Draws the drag preview between the two points; the return value tells whether anything
        /// was drawn.
        /// </summary>
        bool DrawExcursion(int diagramID, Graphics graphics, Point startMousePoint, Point endMousePoint);

        /// <summary>
        /// Draws the erase preview between the two points; the return value tells whether anything
        /// was drawn.
        /// </summary>
        bool DrawRedEraseExcursion(int diagramID, Graphics graphics, Point startMousePoint, Point endMousePoint);

        /// <summary>
        /// The AddRungElement overloads place an element at the start point, with operands given as
        /// a single symbol reference, an operand list plus communication data, an element
        /// configuration, or a data type; isEditCoil marks an edit of an existing element.
        /// </summary>
        void AddRungElement(int diagramID, Point startPoint, int coilType, int symbolRef, bool isEditCoil);

        /// <summary>
        /// Overload that takes an operand list plus communication data.
        /// </summary>
        void AddRungElement(int diagramID, Point startPoint, int coilType, List<OperandStruct> symbolRefSource, string[] commincationData, bool isEditCoil);

        /// <summary>
        /// Overload that takes an operand list plus an element configuration.
        /// </summary>
        void AddRungElement(int diagramID, Point startPoint, int coilType, List<OperandStruct> symbolRefSource, IRungElementConfiguration rungElementConfigurationData, bool isEditCoil);

        /// <summary>
        /// Overload that takes an operand list plus a data type.
        /// </summary>
        void AddRungElement(int diagramID, Point startPoint, int coilType, List<OperandStruct> symbolRefSource, EnumDataTypes dataType, bool isEditCoil);

        /// <summary>
        /// Inserts the Ladder Line
        /// </summary>
        void InsertLadderLine(int diagramID);

        /// <summary>
        /// The Insert methods add at the cursor position, while the Append methods add at the end
        /// of the diagram.
        /// </summary>
        void InsertLadderColumn(int diagramID);

        void InsertRung(int diagramID);

        void AppendLadderLine(int diagramID);

        void AppendLadderColumn(int diagramID);

        void AppendRung(int diagramID);

        /// <summary>
        /// The Delete methods act on the current cursor position or selection of the given diagram.
        /// </summary>
        void DeleteCoil(int diagramID);

        void DeleteLadderLine(int diagramID);

        void DeleteLadderColumn(int diagramID);

        void DeleteRung(int diagramID);

        void DeleteSelection(int diagramID);

        /// <summary>
        /// SplitRung and JoinRung change the rung structure at the cursor.
        /// </summary>
        void SplitRung(int diagramID);

        void JoinRung(int diagramID);

        /// <summary>
        /// To Increment or Decrement the operands of a Rung
        /// </summary>
        /// <param name="diagramID"></param>
        /// <param name="incrementValue"></param>
        /// <param name="currentUndoStack"></param>
        void IncrementDecrementOperands(int diagramID, int incrementValue, IStack currentUndoStack);

        /// <summary>
        /// Switches the element under the cursor to another variant.
        /// </summary>
        void SwitchRungElement(int diagramID);

        
        /// <summary>
        /// Returns the main ladder, as opposed to the subroutine programs.
        /// </summary>
        ILadder GetMainProgram();

        /// <summary>
        /// Returns the program model behind the diagram.
        /// </summary>
        IProgram GetProgram(int diagramID);
        /// <summary>
        /// Replaces the mnemonic list of the diagram with the given program.
        /// </summary>
        void SetMnemonicList(int diagramID, IProgram program);
        /// <summary>
        /// Removes the view registered under this ID.
        /// </summary>
        void DeleteLadderView(int LadderID);
        /// <summary>
        /// The menu button option selects cut, copy or paste; an incremental paste offsets operands
        /// by the increment value.
        /// </summary>
        void PerformCutCopyPaste(int diagramID, int menuButtonOption, bool incrementalPaste, int incrementValue);

        /// <summary>
        /// Copies the current selection; passing true also resets the pivot point used by a later
        /// paste.
        /// </summary>
        void CopySelection(int diagramID, bool updatePivotPoint);

        /// <summary>
        /// Returns false when nothing was pasted.
        /// </summary>
        bool PasteSelection(int diagramID);

        /// <summary>
        /// Tells whether the point lies inside the current selection, which decides between
        /// dragging and starting a new selection.
        /// </summary>
        bool IsInSelectionArea(int diagramID, Point currentMousePosition);

        /// <summary>
        /// To Select Next Rung
        /// </summary>
        /// <param name="diagramID"></param>
        void SelectNextRung(int diagramID);

        /// <summary>
        /// SetModifiedFlag and GetModifiedFlag track changes per diagram, while IsProjectModified
        /// covers the whole project.
        /// </summary>
        void SetModifiedFlag(int diagramID, bool isModified);
        bool GetModifiedFlag(int diagramID);

        /// <summary>
        /// To Check whether the Project is Modified or not
        /// </summary>
        /// <returns></returns>
        bool IsProjectModified();

        void SetEditorMode(int diagramID, EnumEditorMode editorMode);
        /// <summary>
        /// Returns the element under the cursor.
        /// </summary>
        IRungElement GetSelectedRungElement(int diagramID);

        /// <summary>
        /// Returns the client area the diagram was last drawn into.
        /// </summary>
        Rectangle GetClientRectangle(int diagramID);

        /// <summary>
        /// Returns only the elements inside the visible area.
        /// </summary>
        List<IRungElement> GetVisibleRungElementList(int diagramID);

        /// <summary>
        /// To Check for the Resizing Points for Line Selection
        /// </summary>
        /// <returns></returns>
        bool IsOnSelectionFrameArea(int diagramID, Graphics graphics, Rectangle clientRectangle, Point currentMousePosition);

        /// <summary>
        /// Returns the operands of the selected elements.
        /// </summary>
        List<OperandStruct> GetSelectedOperands(int diagramID);

        /// <summary>
        /// Finds the rung whose comment area contains the mouse point.
        /// </summary>
        int GetRungIndexForCommentArea(int diagramID, Rectangle clientRectangle, Point mousePoint);
        /// <summary>
        /// Finds the rung whose separator contains the mouse point.
        /// </summary>
        int GetRungIndexForRungSeperator(int diagramID, Rectangle clientRectangle, Point mousePoint);
        /// <summary>
        /// Repoints every element that uses the old symbol ID to the new one, for example after a
        /// tag has been replaced.
        /// </summary>
        void UpdateSymbolReferences(int diagramID, int oldSymbolID, int newSymbolID);

        /// <summary>
        /// Computes the full size of the diagram, which is used for scrolling and printing.
        /// </summary>
        System.Drawing.Size CalculateLadderDiagramSize(int diagramID);

        /// <summary>
        /// To Delete All the Subroutine Programs & Their Undo-Redo Stack
        /// </summary>
        void DeleteAllSubroutineView();

        void DeleteAllUserDefineMacroView();

        /// <summary>
        /// To Delete All the Programs & Their Undo-Redo Stack
        /// </summary>
        void DeleteAllViews();

        /// <summary>
        /// The keys carry modifier combinations such as Shift to extend the selection;
        /// isEditingMode changes how the cursor moves while editing.
        /// </summary>
        void MoveCursorLeft(int diagramID, Keys keyCombination, bool isEditingMode);

        #region IWindLadderScreenManager Members

        /// <summary>
        /// To Move the Cursor Right
        /// </summary>
        /// <param name="diagramID"></param>
        /// <param name="keyCombination"></param>
        /// <param name="isEditingMode"></param>
        void MoveCursorRight(int diagramID, Keys keyCombination, bool isEditingMode);

        /// <summary>
        /// To Move the Cursor Down (Like Excel)
        /// </summary>
        /// <param name="diagramID"></param>
        /// <param name="keyCombination"></param>
        void MoveCursorDownOneLadderLine(int diagramID, Keys keyCombination);

        /// <summary>
        /// Moves down by one cursor step, whereas MoveCursorDownOneLadderLine moves by a whole
        /// ladder line.
        /// </summary>
        void MoveCursorDown(int diagramID, Keys keyCombination);

        /// <summary>
        /// To Move the Cursor Up (Like Excel)
        /// </summary>
        /// <param name="diagramID"></param>
        /// <param name="keyCombination"></param>
        /// <param name="isEditingMode"></param>
        void MoveCursorUpOneLadderLine(int diagramID, Keys keyCombination, bool isEditingMode);

        /// <summary>
        /// To Move the Cursor to the Next Rung
        /// </summary>
        void MoveCursorToNextRung(int diagramID);

        /// <summary>
        /// To Get the Redo Stack
        /// </summary>
        /// <returns></returns>
        IStack GetRedoStack(int diagramID);

        /// <summary>
        /// Undo the Last Action
        /// </summary>
        /// <param name="diagramID"></param>
        void UndoLastAction(int diagramID);

        /// <summary>
        /// Redo the Last Undone Action
        /// </summary>
        /// <param name="diagramID"></param>
        void RedoLastUndoAction(int diagramID);

        /// <summary>
        /// To Get the Undo Stack
        /// </summary>
        /// <returns></returns>
        IStack GetUndoStack(int diagramID);

        /// <summary>
        /// To Create a New Undo & Redo Stack
        /// </summary>
        /// <param name="diagramID"></param>
        void CreateNewUndoAndRedoStack(int diagramID);

        /// <summary>
        /// To Remove an Existing Undo & Redo Stack (MiniWorkspace)
        /// </summary>
        /// <param name="diagramID"></param>
        void RemoveUndoAndRedoStack(int diagramID);

        /// <summary>
        /// Drops the undo and redo stacks of every diagram.
        /// </summary>
        void ClearUndoRedoStackList();

        /// <summary>
        /// Sets or clears the modified flag on every program in one call.
        /// </summary>
        void SetModifiedFlagForAllPrograms(bool isModified);

        /// <summary>
        /// Callback raised when an element is selected.
        /// </summary>
        DelSelectCoil DelegateSelectCoil { get; set; }
        /// <summary>
        /// Callback used to enable or disable the Undo menu item.
        /// </summary>
        delUpdateScreen DelegateEnableUndoMenuItem { get; set; }

        #endregion
    }

}
