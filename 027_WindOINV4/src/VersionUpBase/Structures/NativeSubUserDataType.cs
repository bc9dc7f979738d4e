namespace WindOINV4.VersionUpBase.Structures
{
    /// <summary>
    /// A named sub type and its data type.
    /// </summary>
    public struct NativeSubUserDataType
    {
        /// <summary>
        /// The name of type.
        /// </summary>
        public string TypeName;

        /// <summary>
        /// The data type.
        /// </summary>
        public string DataType;
    }
}
