namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// This class contains constants defined for Sound Settings.
    /// </summary>
    public class SoundSettingsConstants
    {
        //Sound Temporary folder pat. 
        public const string SOUND_TEMPORARY_FOLDER = "SLIB";

        //Max sound count for Sound settings 
        public const int SOUND_SETTINGS_COUNT = 1024;

        //Limit of path length while exporting/importing a file.
        public const int EXPORT_FILE_PATH_MAX_LENGTH = 260;

        //Added for copy, cut and paste operation
        public const string COPY_PASTE_KEY = "SoundSettings";
    }
}
