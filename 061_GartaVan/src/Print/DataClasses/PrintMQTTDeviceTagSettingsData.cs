/*
 * Holds two strings and a list of PrintMQTTDeviceTagSettingItemData records for the MQTT device
 * tag settings section. The constructor sets both strings to empty and creates an empty list, so
 * items can be added at once.
 */
using System.Collections.Generic;

namespace GartaVan.Print.DataClasses
{
    public class PrintMQTTDeviceTagSettingsData
    {
        private string deviceTagSettingsLabel;
        private string useAliasLabel;

        public string DeviceTagSettingsLabel
        {
            get { return deviceTagSettingsLabel; }
            set { deviceTagSettingsLabel = value; }
        }

        public string UseAliasLabel
        {
            get { return useAliasLabel; }
            set { useAliasLabel = value; }
        }

        private List<PrintMQTTDeviceTagSettingItemData> lstPrintMQTTDeviceTagSettingItemData;

        public List<PrintMQTTDeviceTagSettingItemData> LstPrintMQTTDeviceTagSettingItemData
        {
            get { return lstPrintMQTTDeviceTagSettingItemData; }
            // The setter stores the caller's list object itself, so changes made later through
            // either reference are seen by both.
            set { lstPrintMQTTDeviceTagSettingItemData = value; }
        }
        public PrintMQTTDeviceTagSettingsData()
        {
            deviceTagSettingsLabel = string.Empty;
            useAliasLabel = string.Empty;

            lstPrintMQTTDeviceTagSettingItemData = new List<PrintMQTTDeviceTagSettingItemData>();
        }
    }
}
