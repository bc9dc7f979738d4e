/*
 * Defines const names for the simulator form's screen, custom and batch buttons.
 */
namespace WindOINV4.MonitorManager
{
    public class SimulatorFormButtonName
    {
        public const string BUTTON_SCREENS = "btnScreens";
        public const string BUTTON_CUSTOMER = "btnCustom";
        public const string BUTTON_BATCH = "btnBatch";
    }
}
