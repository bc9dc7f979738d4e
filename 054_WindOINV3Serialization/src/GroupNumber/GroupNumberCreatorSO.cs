using System;

namespace WindOINV3.Serialization.GroupNumber
{
    /// <summary>
    /// Packs screen type, screen number and group ID into one 32-bit group number.
    /// </summary>
    public class GroupNumberCreatorSO
    {
        #region Private Fields
        private int screenNumber;
        private int screenType;
        private int groupID;
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the screen number 
        /// </summary>
        public int ScreenNumber
        {
            get
            { return screenNumber; }
            set
            { screenNumber = value; }
        }

        /// <summary>
        /// Gets or sets the screen type 
        /// </summary>
        public int ScreenType
        {
            get
            { return screenType; }
            set
            { screenType = value; }
        }

        /// <summary>
        /// Gets or sets the Group ID
        /// </summary>
        public int GroupID
        {
            get
            { return groupID; }
            set
            { groupID = value; }
        }
        #endregion

        /// <summary>
        /// Constructor of the Group Number Creator class. 
        /// </summary>
        public GroupNumberCreatorSO()
        {
            screenNumber = 0;
            screenType = 0;
            groupID = 0;
        }

        /// <summary>
        /// Copy Constructor of the Group Number Creator class. 
        /// </summary>
        /// <param name="clone">Reference to GroupNumberCreatorSO</param>
        public GroupNumberCreatorSO(GroupNumberCreatorSO clone)
        {
            screenNumber = clone.screenNumber;
            screenType = clone.screenType;
            groupID = clone.groupID;
        }

        /// <summary>
        /// Generates the 32 bit Group Number from the Screen Number, Screen Type and the Group ID.
        /// </summary>
        public UInt32 GetGroupNumber()
        {
            // Fields are combined with OR and no masking. Screen type takes bits 28-31, screen
            // number bits 16-27 and group ID bits 0-15. Values outside those ranges, or a negative
            // one, overlap other fields. Example: type 2, number 5, ID 3 gives 0x20050003.
            return (UInt32)((screenType << SCREEN_TYPE_DIGIT_POSITION) | (screenNumber << SCREEN_NUMBER_DIGIT_POSITION) | groupID);
        }

        #region Data
        /// <summary>
        /// A 4-bit screen type fits above this shift. A larger value is pushed past bit 31 and
        /// dropped by the int shift.
        /// </summary>
        private const int SCREEN_TYPE_DIGIT_POSITION = 28;
        private const int SCREEN_NUMBER_DIGIT_POSITION = 16;
        #endregion
    }
}
