namespace WindOINV3.CDC
{
    /// <summary>
    /// Programming type Ladder or FBD.
    /// </summary>
    public static class ProgrammingType
    {
        /// <summary>
        /// This value is lower case, while the LADDER and FBD values are not.
        /// </summary>
        public const string PROGRAMMING_TYPE = "programming_type"; 

        public const string LADDER = "Ladder";

        public const string FBD = "FBD";
    }
}
