using GartaVan.MQTT.Interface;

namespace GartaVan.MQTT.Dialog
{
    /// <summary>
    /// Initialize the mqtt setting
    /// </summary>
    public interface ISettingInitialize
    {
        /// <summary>
        /// Initialize the settings.
        /// </summary>
        /// <param name="mqttSettingsTable"></param>
        void InitializeSettings(IMQTTTable mqttSettingsTable);
    }
}
