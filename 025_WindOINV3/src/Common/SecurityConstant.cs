namespace WindOINV3.Common
{
    public class SecurityConstant
    {
        /// <summary>
        /// PASSWORD SIZE
        /// </summary>
        public const int PASSWORDSIZE = 16;

        /// <summary>
        /// The displayed password size is one less than PASSWORDSIZE: 15 against 16.
        /// </summary>
        public const int DISPLAY_PASSWORDSIZE = 15;
        /// <summary>
        /// USERNAME SIZE
        /// </summary>
        public const int USER_NAME_SIZE = 16;

        /// <summary>
        /// This limit counts bytes, not characters.
        /// </summary>
        public const int SECURITYGROUPNAME_BYTES = 15;

        /// <summary>
        /// Administrator
        /// </summary>
        public const string ADMINISTRATOR = @"Administrator";
        /// <summary>
        /// Operator
        /// </summary>
        public const string OPERATOR = @"Operator";
        /// <summary>
        /// Reader
        /// </summary>
        public const string READER = @"Reader";
        /// <summary>
        /// User
        /// </summary>
        public const string USER = @"User";

        /// <summary>
        /// The warning comes at 9, below the 16 limit.
        /// </summary>
        public const int USER_LENGTH_WARNING_VALUE = 9;
    }
}
