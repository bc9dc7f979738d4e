namespace WINDLDR
{
    /// <summary>
    /// Command IDs the project window hands to MainController.ExcuteFileMenuCommand, each the
    /// case that command runs there: 10005 new subroutine, 10007 import subroutine, 10037 import
    /// program, 10027 new user-defined macro, 10028 import it, 10029 delete all of them.
    /// </summary>
    public static class FileMenuCommandID
    {
        public const int NewSubprogram = 10005;
        public const int ImportDataSubroutine = 10007;
        public const int ImportCSVSubProgram = 10007;
        public const int ImportCSVProgram = 10037;
        public const int NewUserDefinedMacro = 10027;
        public const int ImportDataUserDefinedMacro = 10028;
        public const int AllDeleteUserDefinedMacro = 10029;
    }

    /// <summary>
    /// Help topic IDs of the main help file. The help files are not part of the source, so the
    /// IDs are numbered in order.
    /// </summary>
    public enum XCL_Help_en_file_main
    {
        File = 1,
        TextManager
    }

    /// <summary>
    /// Help topic IDs of the system help file, numbered in order as XCL_Help_en_file_main.
    /// </summary>
    public enum XCL_Help_en_file_sys
    {
        CustomMonitor = 1,
        BookmarkFunction,
        OperandData,
        SubroutineOperation,
        PRG_User_defind_marco
    }
}
