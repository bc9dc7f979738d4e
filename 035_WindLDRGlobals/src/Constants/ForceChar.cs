/*
 * Single-character codes for forcing inputs (I) and outputs (Q). Each status or setting pair uses
 * one letter: upper case for the word form and lower case for the bit form, as with 'F' and 'f'.
 */
namespace WindLDR.Globals.Constants
{
    public  class ForceChar
    {
        #region Constants
        public const char CHAR_FORCE_I_STATUS_WORD = 'F';
        public const char CHAR_FORCE_I_STATUS_BIT = 'f';
        public const char CHAR_FORCE_I_SETTING_WORD = 'G';
        public const char CHAR_FORCE_I_SETTING_BIT = 'g';
        public const char CHAR_FORCE_Q_STATUS_WORD = 'U';
        public const char CHAR_FORCE_Q_STATUS_BIT = 'u';
        public const char CHAR_FORCE_Q_SETTING_WORD = 'J';
        public const char CHAR_FORCE_Q_SETTING_BIT = 'j';
        #endregion
    }
}
