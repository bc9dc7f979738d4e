using WindOINV3.Common.Enums;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// Key codes a key button treats apart (KeyButtonSO): the transfer keys that carry paths and
    /// stations, and the keys whose setting travels in the off data. The values are those the key
    /// command serializer (KeyCommandSO) tests for the same branches.
    /// </summary>
    public static class WindOIN
    {
        public const int KEYCODE_USB_FILETRANSFER_PC_WRITE = 0xFFC0;
        public const int KEYCODE_USB_FILETRANSFER_PLC_WRITE = 0xFFC1;
        public const int KEYCODE_PLC_DEVICE_DATATRANSFER_READ = 0xFFC2;
        public const int KEYCODE_PLC_DEVICE_DATATRANSFER_WRITE = 0xFFC3;
        public const int KEYCODE_PLC_DATATRANSFER_STRING = 0xFFC4;

        public const int KEYCODE_DISP = SerializationConstants.ALT_KEY;
        public const int KEYCODE_SCROLL_WINDOW = SerializationConstants.PAGE_UP_KEY;
        public const int KEYCODE_SCROLL_WINDOW_FREE = SerializationConstants.PAGE_DWN_KEY;
        public const int KEYCODE_SCROLL_COMPONENT = SerializationConstants.FCS_UP_KEY;
        public const int KEYCODE_SCROLL_COMPONENT_FREE = SerializationConstants.FCS_DWN_KEY;
        public const int KEYCODE_SCROLL_THE_DIRECT_INSIDE_COMPONENT = 0xFFB4;
        public const int KEYCODE_SCROLL_THE_DIRECT_INSIDE_COMPONENT_FREE = 0xFFB5;
        public const int KEYCODE_MEDIA_APPLICATION = SerializationConstants.REC_KEY;
        public const int KEYCODE_MEDIA_PLAYER = SerializationConstants.REC_KEY_CHANNEL2;
    }
}
