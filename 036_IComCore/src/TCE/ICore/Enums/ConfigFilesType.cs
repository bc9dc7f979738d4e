namespace TCE.ICore.Enums
{
    /// <summary>
    /// The program file types (ProgramFile.Type) by the configuration they come from.
    /// </summary>
    public static class ConfigFilesType
    {
        /// <summary>
        /// An operator panel program.
        /// </summary>
        public const int WNV3Config = 1;

        /// <summary>
        /// A ladder program.
        /// </summary>
        public const int LDwinConfig = 2;
    }
}
