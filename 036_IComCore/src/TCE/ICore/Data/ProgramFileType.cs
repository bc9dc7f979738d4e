namespace TCE.ICore.Data
{
    /// <summary>
    /// Program file types (ProgramFile.Type).
    /// </summary>
    public enum ProgramFileType
    {
        /// <summary>
        /// The ladder program of a project.
        /// </summary>
        LadderProgram = Enums.ConfigFilesType.LDwinConfig
    }
}
