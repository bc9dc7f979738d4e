using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FBD.CommonEnumerations;
using System.Drawing.Drawing2D;

namespace FBCommonInterfaces
{
    /// <summary>
    /// Interface having methods specific to Text Object
    /// </summary>
    public interface ITextObjectView
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is text object selected.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is text object selected; otherwise, <c>false</c>.
        /// </value>
        bool IsTextObjectSelected { get; set; }

        /// <summary>
        /// Gets or sets the selected text object.
        /// </summary>
        /// <value>The selected text object.</value>
        ITextObject SelectedTextObject
        {
            // This is the single object being edited; SelectedtextObjectList holds the whole
            // multiple selection.
            get;
            set;
        }

        /// <summary>
        /// Areas the hatched text rectangle.
        /// </summary>
        /// <param name="currentPosition">The current position.</param>
        void IsTextOjectRectangleSelected(Point currentPosition);

        /// <summary>
        /// Draws the text object rectangle.
        /// </summary>
        /// <param name="Location">The location.</param>
        /// <param name="g">The Graphics object.</param>
        /// <param name="canShowSelected">if set to <c>true</c> [can show selected].</param>
        void DrawTextObjectRectangle(Point Location, Graphics g, params bool[] canShowSelected);

        /// <summary>
        /// Changes the mouse cursor for text object.
        /// </summary>
        /// <param name="mousePointer">The mouse pointer.</param>
        /// <returns>The cursor object.</returns>
        Cursor ChangeMouseCursor(Point mousePointer);

        /// <summary>
        /// Resizes the hatched and selection rectangle.
        /// </summary>
        /// <param name="mouseDownPoint">The mouse down point.</param>
        /// <param name="mousePointer">The mouse pointer.</param>
        /// <param name="rect">The rect.</param>
        void RedrawTextObjectRectangle(Point mouseDownPoint, Point mousePointer, Rectangle rect);

        /// <summary>
        /// Gets the used cursor list.
        /// </summary>
        /// <value>The used cursor list.</value>
        List<Cursor> UsedCursorList
        {
            // These are the cursors this view hands out from ChangeMouseCursor, kept so they can
            // be reused or disposed together.
            get;
        }

        /// <summary>
        /// Gets the selected thumb.
        /// </summary>
        /// <param name="p">The point.</param>
        /// <returns>The selected thumb.</returns>
        SizableRectThumbs GetSelectedThumb(Point p, params bool[] canSelectThumb);

        /// <summary>
        /// Gets the selected text object list.
        /// </summary>
        /// <value>The selected text object list.</value>
        List<ITextObject> SelectedtextObjectList
        {
            // This list is read-only; selection is changed through UnselectAllTextObject and the
            // hit-test methods.
            get;
        }

        /// <summary>
        /// Unselects all text object.
        /// </summary>
        void UnselectAllTextObject();
    }
}
