/*
 * Names for simulator INI sections and keys. The _KEY values differ from their constant names,
 * e.g. SCREEN_SIZE_KEY holds "ZOOM".
 */
namespace WindOINV3.CDC
{
    public static class SimulatorINIConstants
    {
        public const string DEVICE_SAVING = "DEVICE_SAVING";

        public const string SAVE_DEVICE_KEY = "SAVE_DEVICE";

        public const string SCREEN_SIZE = "SCREEN_SIZE";

        public const string SCREEN_SIZE_KEY = "ZOOM";

        public const string MESSAGE_CHECKBOX = "MESSAGE_CHECKBOX";

        public const string OPERATIONS_WITCH_DESCRIPTION = "OperationSwitchDescription";

        public const int HG1P_NOT_SHOW_MESSAGE = 0x01;
    }
}
