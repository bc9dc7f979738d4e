namespace WINDLDR
{
    /// <summary>
    /// What the import command takes from another project (MainController.ShowOpenFileDialogForImportProgram).
    /// </summary>
    public enum ImportProgramTypes
    {
        ImportMainProgram,
        ImportSubroutine,
        ImportUserMacro,
        ImportEntirePrograms,
        ImportProgram,
        ImportProgramWCXAndDownload,
        ExportWCX
    }
}
