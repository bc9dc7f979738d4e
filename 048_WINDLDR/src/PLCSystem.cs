namespace WINDLDR
{
    /// <summary>
    /// What a PLC reports of its system: the size of the main program it holds, which
    /// MainController.isDownloadMatch compares with the program to download.
    /// </summary>
    public class PLCSystem
    {
        public int ExistingMainProgramSize { get; set; }
    }
}
