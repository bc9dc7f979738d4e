/*
 * Six command name strings, each formed as "button" plus a command, e.g. GROUP holds
 * "buttonGroup".
 */
namespace WindOINV3.CDC
{
    public static class QATPopularCommandNames
    {
        public const string BRING_TO_FRONT = "buttonBringToFront";
        public const string SEND_TO_BACK = "buttonSendToBack";
        public const string GROUP = "buttonGroup";
        public const string UN_GROUP = "buttonUnGroup";
        public const string ALIGN = "buttonAlign";
        public const string ROTATE = "buttonRotate";
    }

}
