namespace GartaVan.Constants
{
    /// <summary>
    /// Keys of the language resources of the settings dialogs' guide and error messages.
    /// </summary>
    public static class GuideMessage
    {
        public const string INVALID_INPUT_CONTENT_0 = "INVALID_INPUT_CONTENT_0";
        public const string MQTT_ERROR_BLANK_CLIENT_ID_0 = "MQTT_ERROR_BLANK_CLIENT_ID_0";
        public const string MQTT_ERROR_BLANK_ENDPOINT_0 = "MQTT_ERROR_BLANK_ENDPOINT_0";
        public const string MQTT_ERROR_NO_CERTIFICATE_OR_PRIVATE_KEY_0 = "MQTT_ERROR_NO_CERTIFICATE_OR_PRIVATE_KEY_0";
        public const string MQTT_IMPORTED_0 = "MQTT_IMPORTED_0";
        public const string MQTT_NOT_IMPORTED_0 = "MQTT_NOT_IMPORTED_0";
    }

    /// <summary>
    /// Keys of the language resources of the message boxes.
    /// </summary>
    public static class MessageDialogID
    {
        public const string IDS_OPERANDERROR_000 = "IDS_OPERANDERROR_000";
    }
}
