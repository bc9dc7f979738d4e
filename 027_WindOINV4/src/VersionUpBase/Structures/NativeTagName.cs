namespace WindOINV4.VersionUpBase.Structures
{
    /// <summary>
    /// A tag name and its data type.
    /// </summary>
    public struct NativeTagName
    {
        /// <summary>
        /// The name of the tag.
        /// </summary>
        public string TagName;

        /// <summary>
        /// The data type of the tag.
        /// </summary>
        public string DataType;
    }
}
