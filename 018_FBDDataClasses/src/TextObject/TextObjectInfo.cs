/*
 * Holds a free text note placed on a circuit diagram: its text, position, size, selection state
 * and ID. The constructor that takes a location puts a default 150 by 100 rectangle there. Given a
 * diagram, it also takes an ID one above the highest ID already used on that diagram. DeepClone
 * builds a new instance through the parameterless constructor and property setters. CompareTo
 * checks ID, text, length, screen, location and size, but not the rectangle or selection state.
 */
using System;
using System.Linq;
using FBCommonInterfaces;
using System.Drawing;


namespace FBDDataClasses.TextObject
{
    [Serializable]
    public class TextObjectInfo : ITextObject
    {
        private int textLength;
        private string text;
        private int screenID;
        private Point startPosition;
        private int width;
        private int height;
        private bool isTextObjectSelected;
        private Rectangle textRect;
        private int textId;
        public TextObjectInfo(Point location,params ICircuitDiagram[] circuit)
        {
            this.Location = location;
            height = 100;
            width = 150;
            textRect = new Rectangle(location.X, location.Y, width, height);
            // Only the first diagram argument is used. With no diagram or a null one, the ID stays
            // 0.
            if (circuit.Count() > 0 && circuit[0] != null)
            {
                GenerateID(circuit[0]);
            }

        }

        private void GenerateID(ICircuitDiagram circuit)
        {
            // For example, existing IDs 1, 4 and 2 give 5, and an empty diagram gives 1. IDs below
            // the maximum are never reused.
            if (circuit.TextObjectElements.Count() > 0)
            {
                int maxId = circuit.TextObjectElements.Max<ITextObject>(textObject => textObject.TextObjectID);
                textId = maxId + 1;
            }
            else
            {
                textId = 1;
            }
        }
        
        /// <summary>
        /// Leaves every field at its default value. DeepClone relies on this and then sets the
        /// values through properties.
        /// </summary>
        public TextObjectInfo()
        { 
        
        }
        #region ITextObject Members

        public int TextLength
        {
            get { return textLength; }
            set { textLength = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public int ScreenID
        {
            get { return screenID; }
            set { screenID = value; }
        }

        public Point Location
        {
            get { return startPosition; }
            set { startPosition = value; }
        }

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        public bool IsTextSelected
        {
            get { return isTextObjectSelected; }
            set { isTextObjectSelected = value; }
        }
      

        public int TextObjectID
        {
            get
            {
                return textId;
            }
            set
            {
                textId = value;
            }
        }

      

        public ITextObject DeepClone()
        {
            TextObjectInfo textObjectInfo = new TextObjectInfo
            {
                TextLength = this.TextLength,
                TextObjectRect = new Rectangle(this.TextObjectRect.X, this.TextObjectRect.Y, this.TextObjectRect.Width, this.TextObjectRect.Height),
                Width = this.Width,
                Height = this.Height,
                IsTextSelected = this.IsTextSelected,
                Location=new Point(this.Location.X,this.Location.Y),
                Text=this.Text,
                TextObjectID = this.TextObjectID,
            };
            return textObjectInfo;
        }

        #endregion
        #region ITextObject Members

        /// <summary>
        /// The rectangle and Location are stored separately. Changing one, or calling the Move
        /// methods, does not change the other.
        /// </summary>
        public Rectangle TextObjectRect
        {
            get
            {
                return this.textRect;
            }
            set
            {
                this.textRect = value;
            }
        }

        #endregion
        #region ITextObject Members


        /// <summary>
        /// Sets X to displacement.X rather than adding it, and deselects the object. Y and the
        /// rectangle stay unchanged.
        /// </summary>
        public void MoveToLeftAndRight(Point displacement)
        {
            this.startPosition.X = displacement.X;
            this.IsTextSelected = false;
        }

        /// <summary>
        /// Sets Y to displacement.Y rather than adding it, and deselects the object. X and the
        /// rectangle stay unchanged.
        /// </summary>
        public void MoveToTopAndBottom(Point displacement)
        {
            this.startPosition.Y = displacement.Y;
            this.IsTextSelected = false;
        }

        /// <summary>
        /// Two objects count as equal when ID, text length, text, screen, location, width and
        /// height all match. Text is compared by value, and the rectangle and selection state are
        /// ignored.
        /// </summary>
        public bool CompareTo(ITextObject otherTextObject)
        {
            bool isEqual = true;
            if (this.textId != otherTextObject.TextObjectID || this.textLength != otherTextObject.TextLength ||
                this.text != otherTextObject.Text || this.screenID != otherTextObject.ScreenID ||
                this.Location != otherTextObject.Location || this.width != otherTextObject.Width ||
                this.height!=otherTextObject.Height)
            {
                isEqual = false;
            }
            return isEqual;
        }

        #endregion

       
    }
}
