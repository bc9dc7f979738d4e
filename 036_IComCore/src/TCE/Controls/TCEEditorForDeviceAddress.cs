namespace TCE.Controls
{
    /// <summary>
    /// The device the tag editor dialog opens on: its program file and its address within it.
    /// </summary>
    public static class TCEEditorForDeviceAddress
    {
        public static string ProgramFile { get; set; }

        public static string DeviceAddress { get; set; }

        /// <summary>
        /// Forgets the program file once the dialog has chosen it; the address stays for the
        /// dialog to show.
        /// </summary>
        public static void DeInitialize()
        {
            ProgramFile = string.Empty;
        }
    }
}
