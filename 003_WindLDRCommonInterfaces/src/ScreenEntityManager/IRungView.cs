/*
 * Declares the contract for the view of a single rung inside a program view. It draws and prints
 * into a rectangle of the client area, adds, deletes and pastes elements at logical points, and
 * edits ladder lines and columns. Unlike IProgramView, its add and paste members return a bool and
 * take the current selection position by ref, so the caller's cursor Point can be moved by the
 * call. The editor mode can be written through SetEditorMode or read and written through the
 * EditorMode property.
 */
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using CommonInterfaces;

namespace WindLDR.CommonInterfaces.ScreenEntityManager
{
    public interface IRungView
    {
        /// <summary>
        /// Draw takes a separate draw rectangle and client rectangle, and Print adds an x position,
        /// a rung-number flag and a start pixel.
        /// </summary>
        void Draw(
            System.Drawing.Graphics graphicsObject,
            System.Drawing.Rectangle drawRectangle,
            System.Drawing.Rectangle clientRectangle
        );

        void Print(
            System.Drawing.Graphics graphicsObject,
            System.Drawing.Rectangle drawRectangle,
            System.Drawing.Rectangle clientRectangle,
            int xPos,
            bool printRungNumbers,
            int startPixel
        );

        /// <summary>
        /// Both line members work between two logical points and report success as a bool.
        /// </summary>
        bool DrawEraseLines(System.Drawing.Point logicalStartDrawPosition,
                            System.Drawing.Point logicalEndDrawPosition);

        bool EraseLines(System.Drawing.Point logicalStartDrawPosition,
                                    System.Drawing.Point logicalEndDrawPosition);

        /// <summary>
        /// The four AddRungElement overloads match those of IProgramView but add a ref Point for
        /// the current selection position and return a bool.
        /// </summary>
        bool AddRungElement(System.Drawing.Point logicalPosition,
                            int coilType,
                            int symbolRef,
                            ref System.Drawing.Point currentSelPosition,
                            bool isEditCoil,
                            IStack currentUndoStack);


        bool AddRungElement
            (
            System.Drawing.Point startPoint,
            int a_coilType,
            List<OperandStruct> symbolRefSource,
            EnumDataTypes dataType,
            ref System.Drawing.Point currentSelPosition,
            bool isEditCoil,
            IStack currentUndoStack
            );

        bool AddRungElement
            (
            System.Drawing.Point startPoint,
            int coilType,
            List<OperandStruct> symbolRefSource,
            string[] communicationData,
            ref System.Drawing.Point currentSelPosition,
            bool isEditCoil,
            IStack currentUndoStack
            );

        bool AddRungElement
            (
            System.Drawing.Point startPoint,
            int coilType,
            List<OperandStruct> symbolRefSource,
            IRungElementConfiguration rungElementConfigurationData,
            ref System.Drawing.Point currentSelPosition,
            bool isEditCoil,
            IStack currentUndoStack
            );

        /// <summary>
        /// Deletion works by position and coil type, and records the change on the given undo
        /// stack.
        /// </summary>
        bool DeleteRungElement(System.Drawing.Point currentStartPosition, int coilType, IStack currentUndoStack);

        void AddLadderLine(System.Drawing.Point currentStartPostion);
        void AddLadderColumn(System.Drawing.Point currentStartPostion);
        void DeleteCoil(System.Drawing.Point currentStartPostion, IStack currentUndoStack);
        void DeleteLadderLine(System.Drawing.Point currentStartPostion);
        void DeleteLadderColumn(System.Drawing.Point currentStartPostion);
        void SetEditorMode(EnumEditorMode editorMode);
        IRungElement GetSelectedRungElement(System.Drawing.Point currentStartPostion);
        void DeleteSelection(IStack currentUndoStack);
        Rectangle GetSelectedRungArea();
        List<IRungElement> CopySelection();

        /// <summary>
        /// Returns a bool and may move the caller's start position through the ref parameter;
        /// maxColumnLength is passed through from IProgramView.PasteRungElement.
        /// </summary>
        bool PasteRungElement
            (
            Point pastePosition,
            IRungElement rungElementToPaste,
            ref Point currentStartPosition,
            bool isEditCoil,
            IStack currentUndoStack,
            string[] communicationData,
            int maxColumnLength
            );

        /// <summary>
        /// Works out the selection rectangle on screen from the Graphics object and client
        /// rectangle that are passed in.
        /// </summary>
        Rectangle GetScreenSelectionRectangle(Graphics graphics, Rectangle clientRectangle);
        List<OperandStruct> GetSelectedOperands();
        void IncrementDecrementOperands(int incrementValue, IStack currentUndoStack);

        int GetRungIndexForCommentArea(Rectangle clientRectangle, Point mousePoint);

        int GetRungIndexForRungSeperator(Rectangle clientRectangle, Point mousePoint);
        /// <summary>
        /// A read-write property for the same mode that SetEditorMode sets.
        /// </summary>
        EnumEditorMode EditorMode { get; set; }
    }
}
