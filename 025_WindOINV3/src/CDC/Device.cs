
/*
 * Declares a four-value device kind enum whose default, NONE, is zero, and a class of four fixed
 * client address strings.
 */
namespace WindOINV3.CDC
{
    public enum DeviceType
    {
        NONE,
        BIT_DEVICE,
        WORD_DEVICE_WITH_BIT,
        WORD_DEVICE
    }

    public static class ClientAddress
    {
        public const string CLIENT_ADDRESS1 = "192.168.0.1";
        public const string CLIENT_ADDRESS2 = "192.168.0.2";
        public const string CLIENT_ADDRESS3 = "192.168.0.3";
        public const string CLIENT_ADDRESS4 = "192.168.0.4";
    }
}
