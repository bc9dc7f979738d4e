using System.Drawing;

namespace FBCommonInterfaces
{
    /// <summary>
    /// Interface for holding the Text object.
    /// </summary>
    public interface ITextObject
    {
        /// <summary>
        /// Gets or sets the length of the text.
        /// </summary>
        /// <value>The length of the text.</value>
        int TextLength
        {
            // This is kept apart from Text and is passed separately to GetTextObject, so callers
            // must keep it consistent with the text.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        string Text
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the screen ID.
        /// </summary>
        /// <value>The screen ID.</value>
        int ScreenID
        {
            // The screen ID ties the note to one editor view, like the integer diagram IDs used by
            // the screen manager.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location.</value>
        Point Location
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value>The width.</value>
        int Width
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>The height.</value>
        int Height
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is text selected.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is text selected; otherwise, <c>false</c>.
        /// </value>
        bool IsTextSelected
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the text object ID.
        /// </summary>
        /// <value>The text object ID.</value>
        int TextObjectID
        {
            // The ID is assigned by the diagram; CompareTo is the way to test whether two
            // instances have equal content.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the text object rectangle.
        /// </summary>
        /// <value>The text object rectangle.</value>
        Rectangle TextObjectRect
        {
            // This property can disagree with Location, Width and Height unless the implementer
            // keeps them in step.
            get;
            set;
        }

        /// <summary>
        /// Method to Deep Clone the ITextObject.
        /// </summary>
        /// <returns>ITextObject</returns>
        ITextObject DeepClone();
        /// <summary>
        /// To compare the instances of the ITextObject.
        /// </summary>
        /// <param name="otherTextObject">The other text object.</param>
        /// <returns></returns>
        bool CompareTo(ITextObject otherTextObject);
    }
}
