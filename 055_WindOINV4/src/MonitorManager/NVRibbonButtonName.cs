/*
 * Defines string constants naming the ribbon's online monitor buttons; being const, their values
 * are compiled into every referencing assembly.
 */
namespace WindOINV4.MonitorManager
{
    public class NVRibbonButtonName
    {
        public const string BUTTON_ONLINE_SCREENS = "ButtonOnlineScreens";
        public const string BUTTON_ONLINE_OBJECTLIST = "ButtonOnlineObjectList";
        public const string BUTTON_ONLINE_CUSTOM = "ButtonOnlineCustom";
        public const string BUTTON_ONLINE_BATCH = "ButtonOnlineBatch";
        public const string BUTTON_ONLINE_HOST = "ButtonOnlineHost";
    }
}
