/*
 * Declares the contract for the editing and display view of a whole ladder program, identified by
 * DiagramID. It turns mouse points and key presses into rung edits, selection changes and cursor
 * moves, draws and prints onto a Graphics object, and hands copied content through an
 * IClipboardDataObject. Most edits take the current IStack undo stack. IRungView offers the same
 * kinds of operations at rung level, with an extra ref Point for the selection position.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using CommonInterfaces;

namespace WindLDR.CommonInterfaces.ScreenEntityManager
{
    /// <summary>
    /// The view implements IComparable of itself, so views can be ordered, for example in a sorted
    /// list.
    /// </summary>
    public interface IProgramView : System.IComparable<IProgramView>
    {
        int DiagramID { get; set; }

        /// <summary>
        /// The four AddRungElement overloads differ in what describes the new element: a single int
        /// symbol reference, an operand list with a data type, an operand list with communication
        /// strings, or an operand list with a configuration object.
        /// </summary>
        void AddRungElement(
            System.Drawing.Point startMousePoint,
            int coilType,
            int symbolRef,
            bool isEditCoil,
            IStack currentUndoStack
        );

        void AddRungElement
            (
            Point startPoint,
            int coilType,
            List<OperandStruct> symbolRefSource,
            EnumDataTypes dataType,
            bool isEditCoil,
            IStack currentUndoStack);

        void AddRungElement
            (
            Point startPoint,
            int coilType,
            List<OperandStruct> symbolRefSource,
            string[] communicationData,
            bool isEditCoil,
            IStack currentUndoStack);

        void AddRungElement
            (
            Point startPoint,
            int coilType,
            List<OperandStruct> symbolRefSource,
            IRungElementConfiguration rungElementConfigurationData,
            bool isEditCoil,
            IStack currentUndoStack);


        void ChangeSelectionArea(Point mousePoint, int cursorID, int selectionCriteria);
        void UpdatePivotPoint(Point selectionStartPoint);

        void DrawEraseLines(Point startMousePoint, Point endMousePoint, IStack currentUndoStack);
        void DrawEraseLinesWithoutContinuationLines(Point startMousePoint, Point endMousePoint, IStack currentUndoStack);
        void EraseLines(Point startMousePoint, Point endMousePoint, IStack currentUndoStack);

        /// <summary>
        /// Draw takes the target Graphics object and the client rectangle to paint into.
        /// </summary>
        void Draw(
            System.Drawing.Graphics graphicsObject,
            System.Drawing.Rectangle clientRectangle
        );

        /// <summary>
        /// Print takes a crop rectangle and the client rectangle, a flag for printing rung numbers,
        /// the pixel at which to start the rung, and the rung index.
        /// </summary>
        void Print(
            System.Drawing.Graphics graphicsObject,
            System.Drawing.Rectangle cropRectangle1,
            System.Drawing.Rectangle clientRectangle,
            bool printRungNumbers,
            int PixelAtWhichRungToBePrinted,
            int rungIndex
        );

        IProgram GetProgram();
        void SetMnemonicList(IProgram program);

        System.Drawing.Rectangle ClientRectangle
        {
            get;
        }

        /// <summary>
        /// Left, right and up moves take an isEditingMode flag, while MoveCursorDownOneLadderLine
        /// and MoveCursorDown take only the keys and the undo stack.
        /// </summary>
        void MoveCursorLeft(
            Keys keyCombination,
            bool isEditingMode,
            IStack currentUndoStack
        );

        void MoveCursorRight(
            Keys keyCombination,
            bool isEditingMode,
            IStack currentUndoStack
        );

        void MoveCursorDownOneLadderLine(
            Keys keyCombination,
            IStack currentUndoStack
        );

        void MoveCursorUpOneLadderLine
            (
            Keys keyCombination,
            bool isEditingMode,
            IStack currentUndoStack
            );

        void MoveCursorToNextRung(
            IStack currentUndoStack
        );

        void MoveCursorDown(
            Keys keyCombination,
            IStack currentUndoStack
        );

        void SelectNextRung();

        /// <summary>
        /// Among the insert, append and delete commands, only AppendLadderLine, DeleteCoil and
        /// DeleteRung take an undo stack.
        /// </summary>
        void InsertLadderLine();
        void InsertLadderColumn();
        void InsertRung();
        void AppendLadderLine(IStack currentUndoStack);
        void AppendLadderColumn();
        void AppendRung();
        void DeleteCoil(IStack currentUndoStack);
        void DeleteLadderLine();
        void DeleteLadderColumn();
        void DeleteRung(IStack currentUndoStack);

        /// <summary>
        /// Both excursion members draw on the supplied Graphics between two mouse points and report
        /// their result as a bool.
        /// </summary>
        bool DrawExcursion
            (
            Graphics graphics,
            Point startMousePoint,
            Point endMousePoint,
            IStack currentUndoStack
            );

        bool DrawRedEraseExcursion
            (
            Graphics graphics,
            Point startMousePoint,
            Point endMousePoint,
            IStack currentUndoStack
            );

        void SetEditorMode(EnumEditorMode editorMode);

        IRungElement GetSelectedRungElement();
        void DeleteSelection(IStack currentUndoStack);

        bool IsInSelectionArea(Point currentMousePosition);
        void SplitRung();
        void JoinRung();
        void ClearSelection();
        /// <summary>
        /// The copied content is placed into the clipboard object that the caller passes in.
        /// </summary>
        void CopySelection(IStack currentUndoStack, IClipboardDataObject clipboardDataObject);
        /// <summary>
        /// PasteRung takes a rung index increment value along with the rung to paste.
        /// </summary>
        void PasteRung(IRung rungToPaste, int rungIndexIncrementValue);
        void PasteRungElement(Point pastePosition, IRungElement rungElementToPaste, bool isEditCoil, IStack currentUndoStack, string[] communicationData, int maxColumnLength);
        bool IsOnSelectionFrameArea(Graphics graphics, Rectangle clientRectangle, Point currentMousePosition);
        bool IsModified { get; set; }
        List<OperandStruct> GetSelectedOperands();
        void IncrementDecrementOperands(int incrementValue, IStack currentUndoStack);

        /// <summary>
        /// Both lookups map a mouse point in the given client rectangle to a rung index, one over
        /// the comment area and one over the rung separator.
        /// </summary>
        int GetRungIndexForCommentArea(Rectangle clientRectangle, Point mousePoint);

        int GetRungIndexForRungSeperator(Rectangle clientRectangle, Point mousePoint);

        void SwitchRungElement(IStack currentUndoStack);

        /// <summary>
        /// Swaps references from an old symbol ID to a new one.
        /// </summary>
        void UpdateSymbolReferences(int oldSymbolID, int newSymbolID);

        System.Drawing.Size CalculateLadderDiagramSize();
    }
}
