namespace WindOINV3.Common.Enums
{
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Constants for convert color setting in favorites
    /// </summary>
    public static class ConvertColorSettingConstants
    {
        /// <summary>
        /// Stored key names, so changing one drops colour settings saved earlier.
        /// </summary>
        public const string CONVERT_COLORS = "CONVERT_COLORS";

        public const string IMPORT_COLORS = "IMPORT_COLORS";
    }
}
