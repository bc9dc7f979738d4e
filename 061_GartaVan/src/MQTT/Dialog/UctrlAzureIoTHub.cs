/*
 * Hosts three Azure IoT Hub settings sub-controls (SAS token, X509 and DPS) on a tab control with
 * hidden tabs, and sends each settings operation to the sub-control that matches the broker type.
 * Most operations learn that type from the owner through the GetBrokerType callback. SetDataToUI
 * instead reads it from the table stored by InitializeSettings. SwitchSettings leaves only the
 * matching tab in the strip, sizes the tab control to that sub-control and lets the parent
 * relayout through AjustParentHeght. InitializeSettings must run before SetDataToUI, and
 * GetBrokerType must be assigned before the other dispatch methods run; a broker type outside the
 * three Azure cases throws.
 */
using System;
using System.Windows.Forms;

using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Interface;

namespace GartaVan.MQTT.Dialog
{
    public partial class UctrlAzureIoTHub : UctrlSettingBase, IUctrlSettingBase
    {
        /// <summary>
        /// Optional callback that lets the containing control resize to this control's new height.
        /// It is called on Load and after each tab switch, and a null value skips it.
        /// </summary>
        public Action          AjustParentHeght  = null;
        /// <summary>
        /// Returns the broker type currently chosen in the owner's UI. It is called without a null
        /// check, so it must be set before any method that switches on it.
        /// </summary>
        public Func<MQTTBasicSettings.BrokerTypes> GetBrokerType = null ;
        public UctrlAzureIoTHub()
        {
            InitializeComponent();

            if (DesignMode)
                return;

            // Removes the one-pixel padding the designer gives each tab panel, so the panel it
            // hosts fills the panel edge to edge.
            tabControlPanelSAS .Padding =
            tabControlPanelCERT.Padding =
            tabControlPanelDPS .Padding = new Padding(0);
        }
        
        public override void InitializeSettings(IMQTTTable mqttTable)
        {
            // The same table is then passed to every sub-control, so whichever one is shown later
            // already holds its data.
            base.InitializeSettings(mqttTable);

            uctrlSharedAccessSignatures  .InitializeSettings(mqttTable);
            uctrlX509certificates        .InitializeSettings(mqttTable);
            uctrlDPS                     .InitializeSettings(mqttTable);
        }

        public void SetDataToUI()
        {
            // This switch uses the stored broker type rather than GetBrokerType, so it loads the
            // saved setting into the matching sub-control only.
            switch (((MQTTTable)mqttTable).BasicSettings.BrokerType)
            {
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:
                    uctrlSharedAccessSignatures.SetDataToUI();
                    break;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                    uctrlX509certificates.SetDataToUI();
                    break;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    uctrlDPS.SetDataToUI();
                    break;
                default:
                    throw new Exception("Invalid Broker Type.");
            }
        }

        public void GetDataFormUI()
        {
            // This switch reads from the sub-control for the type selected in the UI, which can
            // differ from the stored type.
            switch (GetBrokerType())
            {
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:
                    uctrlSharedAccessSignatures.GetDataFormUI();
                    break;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                    uctrlX509certificates.GetDataFormUI();
                    break;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    uctrlDPS.GetDataFormUI();
                    break;
                default:
                    throw new Exception("Invalid Broker Type.");
            }
        }

        public void GetDeviceFromUI(MQTTTable mqttData)
        {
            switch (GetBrokerType())
            {
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:
                    uctrlSharedAccessSignatures.GetDeviceFromUI(mqttData);
                    break;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                    uctrlX509certificates      .GetDeviceFromUI(mqttData);
                    break;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    uctrlDPS                   .GetDeviceFromUI(mqttData);
                    break;
                default:
                    throw new Exception("Invalid Broker Type.");
            }
        }
        
        public bool ValidateUISettings()
        {
            // Only the selected sub-control is validated. On failure its FocusError is copied here
            // so the caller can focus the offending field.
            IUctrlSettingBase UctrlSetting;

            switch (GetBrokerType())
            {
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:
                    UctrlSetting = uctrlSharedAccessSignatures;
                    break;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                    UctrlSetting = uctrlX509certificates;
                    break;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    UctrlSetting = uctrlDPS;
                    break;
                default:
                    throw new Exception("Invalid Broker Type.");
            }

            if (UctrlSetting.ValidateUISettings())
                return true;

            FocusError = UctrlSetting.FocusError;
            return false;
        }

        void UctrlAzureIoTHub_Load(object sender, EventArgs e)
        {
            if (AjustParentHeght != null)
                AjustParentHeght();
        }

        public void SwitchSettings()
        {
            switch (GetBrokerType())
            {
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:
                    ShowSharedAccessSignatures();
                    break;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                    ShowX509certificates();
                    break;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    ShowDPS();
                    break;
                default:
                    throw new Exception("Invalid Broker Type.");
            }
        }

        void ShowSharedAccessSignatures()
        {           
            // Clearing the strip and adding one item leaves a single tab. The tab control then
            // takes that sub-control's height, for example 419 for SAS against the designer's 514,
            // before the parent is told to resize.
            this.tabBasicSettingsAzura.Tabs.Clear();
            this.tabBasicSettingsAzura.Tabs.Add(tabItemSAS);

            tabBasicSettingsAzura.Height = uctrlSharedAccessSignatures.Height;

            if (AjustParentHeght != null)
                AjustParentHeght();
        }

        void ShowX509certificates()
        {
            this.tabBasicSettingsAzura.Tabs.Clear();
            this.tabBasicSettingsAzura.Tabs.Add(tabItemX509);

            // With the designer sizes, X509 gives a height of 521.
            tabBasicSettingsAzura.Height = uctrlX509certificates.Height;

            if (AjustParentHeght != null)
                AjustParentHeght();
        }

        void ShowDPS()
        {
            this.tabBasicSettingsAzura.Tabs.Clear();
            this.tabBasicSettingsAzura.Tabs.Add(tabItemDPS);

            // With the designer sizes, DPS gives a height of 670, which is taller than the
            // designer's 514.
            tabBasicSettingsAzura.Height = uctrlDPS.Height;

            if (AjustParentHeght != null)
                AjustParentHeght();
        }

        public int GetClientIDSize()
        {
            // Each case returns the selected sub-control's value directly, so no break is needed.
            switch (GetBrokerType())
            {
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:
                    return uctrlSharedAccessSignatures.GetClientIDSize();
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                    return uctrlX509certificates.GetClientIDSize();
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    return uctrlDPS.GetClientIDSize();
                default:
                    throw new Exception("Invalid Broker Type.");
            }
        }
    }
}
