namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// Constants for the project serialization and deserialization.
    /// </summary>
    public static class ProjectSerializationConstants
    {
        /// <summary>
        /// Group name array length (WNV2 max 16) current no limit (MaxByte)
        /// </summary>
        public const int GROUP_NAME_LENGTH = 16;
        /// <summary>
        /// Expansion unit index range dummy 2 array length. (8 * 3 + 4 = 28 should be same as dummy 28 -> host related)
        /// </summary>
        public const int EXPANSION_UNIT_INDEX_RANGE_DUMMY2_LENGTH = 3;
        /// <summary>
        /// Expansion unit index range dummy 3 array length. (8 * 32 = 256 should be same as dummy 256 -> host related)
        /// </summary>
        public const int EXPANSION_UNIT_INDEX_RANGE_DUMMY3_LENGTH = 32;
    }
}
