namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// Maximum length of a comment description
    /// </summary>
    public class CommentTab
    {
        /// <summary>
        /// Descriptions longer than 80 characters do not fit.
        /// </summary>
        public const int DESCRIPTIONLENGTH = 80;
    }
}
