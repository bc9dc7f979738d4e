/*
 * Holds one bookmark's number, comment, in-use flag and its rung and line. The setters limit the
 * number to 0–256 and the comment to 20 characters. XYPosition is not set directly; it follows the
 * line number.
 */
using System;
using System.Drawing;

namespace WindLDR.DataClasses
{
    public class BookmarkData
    {
        #region Declaration Section

        uint bookmarkIndex;
        string comment;
        bool isUsed;
        uint lineNumber;
        uint rungNumber;
        Point xyPosition;

        #endregion

        #region Constructor
        /// <summary>
        /// Default Constructor
        /// </summary>

        public BookmarkData()
        {
            this.comment = string.Empty;
            this.xyPosition = new Point(0, 0);
        }

        #endregion

        #region Methods
        #endregion

        #region Properties

        /// <summary>
        /// Bookmark Index
        /// </summary>
        public uint BookmarkIndex
        {
            get { return this.bookmarkIndex; }
            set
            {
                // Accepts values up to and including 256. Anything larger is stored as 0; for
                // example, 300 becomes 0.
                if (value <= (uint)256u)
                {
                    bookmarkIndex = value;
                }
                else
                {
                    bookmarkIndex = (uint)0u;
                }
            }
        }

        /// <summary>
        /// Comment
        /// </summary>
        public string Comment
        {
            get { return this.comment; }
            set
            {
                // A 25-character comment keeps its first 20 characters. Null is stored as null,
                // replacing the empty string set by the constructor.
                if ((value != null) && (value.Length > 20))
                {
                    this.comment = value.Substring(0, 20);
                }
                else this.comment = value;
            }
        }

        /// <summary>
        /// UsedFlag 
        /// </summary>
        public bool IsUsed
        {
            get { return this.isUsed; }
            set
            {
                isUsed = value;
            }
        }

        /// <summary>
        /// xy Position.
        /// </summary>
        public Point XYPosition
        {
            get { return this.xyPosition; }
        }

        /// <summary>
        /// LineNumber 
        /// </summary>
        public uint LineNumber
        {
            get { return this.lineNumber; }
            set
            {
                lineNumber = value;
                xyPosition = new Point(0, (int)this.lineNumber);
            }
        }

        /// <summary>
        /// RungNumber
        /// </summary>
        public uint RungNumber
        {
            get { return this.rungNumber; }
            set
            {
                rungNumber = value;
            }
        }
        #endregion
    }
}
