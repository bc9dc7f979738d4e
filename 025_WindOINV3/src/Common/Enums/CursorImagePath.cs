namespace WindOINV3.Common.Enums
{
    /// <summary>
    ///  Strings of cursor image paths
    /// </summary>
    public class CursorImagePath
    {
        /// <summary>
        /// The paths start with a backslash so they can be appended to a base folder path, which
        /// must not end with its own separator.
        /// </summary>
        public const string Copy = @"\ConfigurationData\Images\copy.cur";
        public const string Carry = @"\ConfigurationData\Images\carry.cur";
        public const string Reshape = @"\ConfigurationData\Images\reshape.cur";
    }
}
