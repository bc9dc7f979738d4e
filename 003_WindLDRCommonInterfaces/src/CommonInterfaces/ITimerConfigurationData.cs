/*
 * Timer configuration that adds pulse-out and data-register flags and a read-only parameter tab
 * count.
 */
namespace CommonInterfaces
{

    #region public interface ITimerConfigurationData

    public interface ITimerConfigurationData : IRungElementConfiguration
    {
        bool IsPulseOutChecked { get; set; }
        bool IsDataRegisterCheck { get; set; }
        int NumberOfParameterTabs { get; }
    }
    #endregion
}
