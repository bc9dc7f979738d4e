namespace WindOINV3.Common.KeyBrowserDataClasses
{
    /// <summary>
    /// Key data class definition
    /// </summary>
    public class KeyData
    {
        ///<summary>
        /// KeyCode
        ///</summary>
        public int KeyCode
        {
            get;
            set;
        }
        ///<summary>
        /// KeyLabel
        ///</summary>
        public string KeyLabel
        {
            get;
            set;
        }
        ///<summary>
        /// ShowFlag
        ///</summary>
        public bool ShowFlag
        {
            get;
            set;
        }
        /// <summary>
        /// Constructor with default initialization
        /// </summary>
        public KeyData()
        {
            // ShowFlag starts as true, so a new KeyData is marked to be shown until a caller sets
            // it to false.
            KeyCode = 0;
            KeyLabel = string.Empty;
            ShowFlag = true;
        }

    }
}
