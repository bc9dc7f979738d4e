/*
 * Dialog states. Each add state is followed by its edit form at the next odd value, e.g.
 * DownloadAdd is 0 and DownloadEdit is 1.
 */
namespace WindOINV3.CDC
{
    /// <summary>
    /// State of TargetIPAddressSettings dailog.
    /// </summary>
    public enum TargetIPAddressSettingsState
    {
        DownloadAdd,
        DownloadEdit,
        TargetIPAddressAdd,
        TargetIPAddressEdit,
        FromEthSettingDialogAdd,
        FromEthSettingDialogEdit,
        FromMonitorSettingDialogAdd,
        FromMonitorSettingDialogEdit,
        TargetIPWithSetting,
        TargetIPWithSettingEdit,
        TargetIPWithoutSetting,
        TargetIPWithoutSettingEdit
    }
}
