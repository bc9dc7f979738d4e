/*
 * Sections that can be printed, from Cover (0) through Screens (20).
 */
namespace WindOINV3.CDC
{
    public enum PrintItems
    {
        Cover,
        ProjectSetting,
        AlarmLogSetting,
        DataLogSetting,
        OperationLogSetting,
        RecipeSetting,
        DataCopySetting,
        PreventiveMaintenanceSettings,
        EmailSetting,
        SNSSetting,
        FileTransfer,   
        FtpServerManager,   
        SoundSettings,
        MultimediaSettings,
        UserAccount,
        SecuritySetting,
        GlobalScript,
        ScriptManager,
        TextManager,
        TagEditor,
        Screens,
        /// <summary>
        /// The uppercase names are separate values, 21 to 30, not aliases, so ALARM is a different
        /// value from AlarmLogSetting.
        /// </summary>
        ALARM,
        DATA,
        DC,
        FTP,
        MULTIMEDIA_SETTING,
        OPERATE,
        PM,
        PRJSET,
        SCREEN_SETTING,
        SOUND_SETTING
    }
}
