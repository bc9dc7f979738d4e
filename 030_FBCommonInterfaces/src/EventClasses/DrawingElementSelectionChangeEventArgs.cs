namespace FBCommonInterfaces.EventClasses
{
    using System;
    using FBD.CommonEnumerations;

    /// <summary>
    /// This class holds the event arguements used when element selection criteria changes on the drawing area.
    /// </summary>
    public class DrawingElementSelectionChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Handlers receive this instance and the setter is public, so a subscriber can change the
        /// criteria that later subscribers and the raiser read.
        /// </summary>
        private EnumEntitySelectionCriteria selectionCriteria;

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawingElementSelectionChangeEventArgs"/> class.
        /// </summary>
        /// <param name="entitySelectionCriteria">The entity selection criteria.</param>
        public DrawingElementSelectionChangeEventArgs(EnumEntitySelectionCriteria entitySelectionCriteria)
        {
            // The criteria are stored as given; the constructor applies no check or default.
            selectionCriteria = entitySelectionCriteria;
        }

        /// <summary>
        /// Gets or sets the selection criteria.
        /// </summary>
        /// <value>The selection criteria.</value>
        public EnumEntitySelectionCriteria SelectionCriteria
        {
            get { return selectionCriteria; }
            set { selectionCriteria = value; }
        }
    }
}
