using System.Collections.Generic;
using System.Drawing;

using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// One recorded undo/redo step; which fields are meaningful depends on the constructor used,
    /// and fields that a constructor does not set keep their defaults (null, 0, or -1 for the rung
    /// id).
    /// </summary>
    public class ActionDataItem : IActionDataItem
    {
        #region Protected Data Fields

        UndoRedoActionType action;
        int rungId = -1;
        Point logicalPosition = new Point(0, 0);
        IRungElement rungElement;
        List<IRungElement> rungElementList;
        IRung rung;
        List<IRung> rungArray;
        int rungSize;
        int numberOfElements;
        int numberOfActions;
        int coilTypeCode;

        #endregion Protected Data Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionDataItem"/> class.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="rungId">The rung id.</param>
        /// <param name="logicalPosition">The logical position.</param>
        /// <param name="rungElement">The rung element.</param>
        /// <param name="coilTypeCode">The coil type code.</param>
        /// <param name="rungSize">Size of the rung.</param>
        public ActionDataItem(UndoRedoActionType action, int rungId, Point logicalPosition, IRungElement rungElement, int coilTypeCode, int rungSize)
        {
            this.action = action;
            this.rungId = rungId;
            this.logicalPosition = logicalPosition;
            this.rungElement = rungElement;
            this.coilTypeCode = coilTypeCode;
            // The rung element list, rung, rung array, element count and action count are left at
            // their defaults here.
            this.rungSize = rungSize;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionDataItem"/> class.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="rungId">The rung id.</param>
        /// <param name="logicalPosition">The logical position.</param>
        /// <param name="rungElementList">The rung element list.</param>
        public ActionDataItem(UndoRedoActionType action, int rungId, Point logicalPosition,
                                List<IRungElement>rungElementList)
        {
            this.action = action;
            this.rungId = rungId;
            this.logicalPosition = logicalPosition;
            this.rungElement = null;
            this.rungElementList = rungElementList;
            this.rung = null;
            this.rungArray = null;
            this.rungSize = 0;
            this.numberOfElements = 0;
            this.numberOfActions = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionDataItem"/> class.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="rungId">The rung id.</param>
        /// <param name="logicalPosition">The logical position.</param>
        /// <param name="rung">The rung.</param>
        /// <param name="numberOfAction">The number of action.</param>
        public ActionDataItem(UndoRedoActionType action, int rungId, Point logicalPosition,
                                IRung rung, int numberOfAction)
        {
            this.action = action;
            this.rungId = rungId;
            this.logicalPosition = logicalPosition;
            this.rungElement = null;
            this.rungElementList = null;
            this.rung = rung;
            this.rungArray = null;
            // The rung size is taken from the rung's ladder line count at the time of recording,
            // and is 0 when no rung is given.
            this.rungSize = (rung == null) ? 0 : rung.GetLadderLines();
            this.numberOfElements = 0;
            this.numberOfActions = numberOfAction;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionDataItem"/> class.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="RungId">The rung id.</param>
        /// <param name="logicalPosition">The logical position.</param>
        /// <param name="rungArray">The rung array.</param>
        public ActionDataItem(UndoRedoActionType action, int RungId, Point logicalPosition,
            List<IRung> rungArray)
        {
            this.action = action;
            this.rungId = RungId;
            this.logicalPosition = logicalPosition;
            this.rungElement = null;
            this.rungElementList = null;
            this.rung = null;
            this.rungArray = rungArray;
            this.rungSize = 0;
            this.numberOfElements = 0;
            this.numberOfActions = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionDataItem"/> class.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="RungId">The rung id.</param>
        /// <param name="logicalPosition">The logical position.</param>
        /// <param name="rungSize">Size of the rung.</param>
        public ActionDataItem(UndoRedoActionType action, int RungId, Point logicalPosition,
                            int rungSize)
        {
            // Only the action, rung id, position and size are set; the element and rung references
            // stay null and the coil type code stays 0.
            this.action = action;
            this.rungId = RungId;
            this.logicalPosition = logicalPosition;
            this.numberOfElements = 0;
            this.numberOfActions = 0;
            this.rungSize = rungSize;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="ActionDataItem"/> class.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="RungId">The rung id.</param>
        /// <param name="numberOfElements">The number of elements.</param>
        /// <param name="rungArray">The rung array.</param>
        public ActionDataItem(UndoRedoActionType action, int RungId, int numberOfElements,
                            List<IRung> rungArray)
        {

            // Used for actions on many rungs at once; the position is fixed at the origin and the
            // element references stay null.
            this.action = action;
            this.rungId = RungId;
            this.logicalPosition = new Point(0, 0);
            this.rungSize = 0;
            this.numberOfElements = numberOfElements;
            this.numberOfActions = 0;
            this.rungArray = rungArray;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the type of the undo redo action.
        /// </summary>
        /// <value>
        /// The type of the undo redo action.
        /// </value>
        public UndoRedoActionType UndoRedoActionType
        {
            get
            {
                return action;
            }
        }

        /// <summary>
        /// Gets the rung id.
        /// </summary>
        /// <value>
        /// The rung id.
        /// </value>
        public int RungId
        {
            get
            {
                return this.rungId;
            }
        }

        /// <summary>
        /// Gets the logical position.
        /// </summary>
        /// <value>
        /// The logical position.
        /// </value>
        public Point LogicalPosition
        {
            get
            {
                return this.logicalPosition;
            }
        }

        public IRungElement RungElement
        {
            get
            {
                return this.rungElement;
            }
        }

        public List<IRungElement> RungElementList
        {
            get
            {
                return this.rungElementList;
            }
        }

        public IRung Rung
        {
            get
            {
                return this.rung;
            }
        }

        public int RungSize
        {
            get
            {
                return this.rungSize;
            }
        }

        public int CoilTypeCode
        {
            get
            {
                return this.coilTypeCode;
            }
        }

        public List<IRung> RungArray
        {
            get
            {
                return this.rungArray;
            }
        }

        public int NumberOfElements
        {
            get
            {
                return this.numberOfElements;
            }
        }

        /// <summary>
        /// Holds the count passed as numberOfAction; it is settable so the count can be changed
        /// after the item is recorded.
        /// </summary>
        public int NumberOfUndo
        {
            get
            {
                return this.numberOfActions;
            }
            set
            {
                this.numberOfActions = value;
            }
        }
        #endregion
    }
}
