/*
 * Provides a modal dialog for editing MQTT connection settings: it loads a settings table into
 * five panels, lets the user pick a cloud service and, for the Azure IoT Hub choice, a connection
 * method, and on OK validates the panels and writes them back into the table. The cloud service
 * combo, the Azure radio buttons and the Azure method combo together form the broker type, which
 * GetBrokerType derives and SetBrokerType applies. Every change to them runs through
 * SwitchMQTTSettings, which shows or hides the navigation buttons and relabels the basic panels.
 * The list uctrlSettings holds the panels that are loaded, validated and saved, and SetValidTab
 * trims it to the panels that fit the chosen broker. The panels get GetBrokerType as a delegate,
 * so they read the dialog's live selection rather than a copy of it.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GartaVan.Constants;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Interface;
using GartaVan.MQTT.Serialization;

namespace GartaVan.MQTT.Dialog
{
    public class MQTTDialog : Form
    {
        /// <summary>
        /// Win32 message that turns redrawing of a window off (wParam 0) or back on (wParam 1).
        /// BeginUpdate and EndUpdate send it.
        /// </summary>
        const int WM_SETREDRAW = 0x000B;
        /// <summary>
        /// Opaque object passed through to the manager calls for the time zone lookup and the
        /// project validation, and never inspected here.
        /// </summary>
        private object mqttEditingFas = null;
        /// <summary>
        /// Table being edited. Import replaces it with a new instance, so callers must read the
        /// result through GetMQTTTable after the dialog closes, not keep the reference they passed
        /// in.
        /// </summary>
        protected IMQTTTable mqttSettingsTable;
        /// <summary>
        /// Designer height of uctrlDevices, captured in the constructor so checkChangeSpecifyWithSD
        /// can restore it when the stretched layout is turned off.
        /// </summary>
        protected int uctrlDevicesHeight;
        /// <summary>
        /// Broker type recorded at the end of the last SwitchMQTTSettings run. The cloud service
        /// handler compares it with the new type to detect a move into or out of SparkPlugB.
        /// </summary>
        protected MQTTBasicSettings.BrokerTypes preBrokerType;
        /// <summary>
        /// Panels that take part in loading, validation and saving, in that list order. Validation
        /// stops at the first failing panel in this order.
        /// </summary>
        protected List<IUctrlSettingBase> uctrlSettings = new List<IUctrlSettingBase>();
        /// <summary>
        /// Native SendMessage, used only to send WM_SETREDRAW to a panel's window handle.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(HandleRef hWnd, int msg, IntPtr wParam, IntPtr lParam);

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.TabControl tabMQTTSettings;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelBasic;
        private DevComponents.DotNetBar.TabItem tabItemBasic;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelPublish;
        private DevComponents.DotNetBar.TabItem tabItemPublish;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelSubscribe;
        private UctrlSubscribe uctrlSubscribe;
        private DevComponents.DotNetBar.TabItem tabItemSubscribe;
        private DevComponents.DotNetBar.ItemPanel panelButton;
        private DevComponents.DotNetBar.ButtonItem btnMQTTSettings;
        private DevComponents.DotNetBar.ButtonItem btnPublish;
        private DevComponents.DotNetBar.ButtonItem btnSubscribe;
        private UctrlPublish uctrlPublish;
        private DevComponents.DotNetBar.ButtonX btnImportProject;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEnableMQTT;
        private DevComponents.DotNetBar.PanelEx panelSpace;
        private DevComponents.DotNetBar.PanelEx panelCloudService;
        private DevComponents.DotNetBar.LabelX lblCloudServiceName;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbCloudServiceName;
        private DevComponents.DotNetBar.PanelEx panelMQTTConnectionMethod;
        public UctrlMQTTBasicSettings uctrlMQTTBasicSettings;
        public UctrlDevices uctrlDevices;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbConnectDirectlyToIoTHub;
        private System.Windows.Forms.RadioButton rdbConnectDirectlyToIoTHub;
        private System.Windows.Forms.RadioButton rdbConnectToIoTHubViaDPS;
        private DevComponents.DotNetBar.LabelX lblDevices;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelDeviceAndTagSetting;
        private DevComponents.DotNetBar.TabItem tabItemDeviceAndTagSetting;
        public UctrlDeviceAndTagSetting uctrlDeviceAndTagSetting;
        private DevComponents.DotNetBar.ButtonItem btnDeviceAndTagSetting;

        /// <summary>
        /// Call order matters here. The table must be assigned before InitializeUISettings hands it
        /// to the panels. The combo items must exist before anything calls GetBrokerType, and
        /// SetDataToUI runs last so that it sees the delegates, items and time zones already in
        /// place.
        /// </summary>
        public MQTTDialog(IMQTTTable mqttSettingsTable, bool enableMQTT, object editingFas)
        {
            InitializeComponent();

            // In the designer the form is only built, and no manager calls or data loading take
            // place.
            if (DesignMode)
            {
                return;
            }

            this.mqttSettingsTable = mqttSettingsTable;

            // Change form text by using multi-lingual
            MQTTManager.Instance.ActionUpdateFormString(this);

            // Both panels get their client ID size from the basic settings panel through a
            // delegate, so they use its current value whenever they ask.
            this.uctrlPublish.GetClientIDSize = this.uctrlMQTTBasicSettings.GetClientIDSize;
            this.uctrlSubscribe.GetClientIDSize = this.uctrlMQTTBasicSettings.GetClientIDSize;
            // When the basic settings panel reports a change in its SD-card option, the dialog
            // resizes uctrlDevices through checkChangeSpecifyWithSD.
            this.uctrlMQTTBasicSettings.CheckChangeSpecifyWithSDMemoryCard +=
                new UctrlMQTTBasicSettings.ChangeCheckEventHandler(this.checkChangeSpecifyWithSD);

            this.uctrlMQTTBasicSettings.GetBrokerType = this.GetBrokerType;
            this.uctrlPublish.GetBrokerType = this.GetBrokerType;
            this.uctrlSubscribe.GetBrokerType = this.GetBrokerType;
            this.uctrlDevices.GetBrokerType = this.GetBrokerType;
            // Must be read after InitializeComponent and before any resize, so that it holds the
            // designer height.
            this.uctrlDevicesHeight = this.uctrlDevices.Height;

            this.InitializeUISettings();
            // GetBrokerType and SetBrokerType compare against these same localized strings, so the
            // item text added here is what maps the selection to an enum value. A key added here
            // needs matching branches in both methods.
            this.cmbCloudServiceName.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_GENERAL_PURPOSE_0"));
            this.cmbCloudServiceName.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_AWS_IOT_CORE_0"));
            this.cmbCloudServiceName.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_AZURE_IOT_HUB_0"));
            this.cmbCloudServiceName.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_0"));
            this.cmbCloudServiceName.Text = MQTTManager.Instance.FuncGetMLString("MQTT_GENERAL_PURPOSE_0");
            this.cmbConnectDirectlyToIoTHub.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_USE_SAS_0"));
            this.cmbConnectDirectlyToIoTHub.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_USE_X509_0"));
            this.cmbConnectDirectlyToIoTHub.Text = MQTTManager.Instance.FuncGetMLString("MQTT_USE_SAS_0");

            // A false value here leaves the panels disabled through CtrlVisibleChange, and OK then
            // closes without touching the table.
            this.chkEnableMQTT.Checked = enableMQTT;

            mqttEditingFas = editingFas;
            // The same common time zone goes to the Publish panel and the Device & Tag panel.
            uctrlPublish.CommonTimeZone = MQTTManager.Instance.FuncGetCommonTimeZone(mqttEditingFas);
            uctrlDeviceAndTagSetting.CommonTimeZone = MQTTManager.Instance.FuncGetCommonTimeZone(mqttEditingFas);

            this.SetDataToUI();
        }

        #region Events
        /// <summary>
        /// Sets DialogResult to OK and closes when MQTT is disabled or when everything passes. On
        /// any validation failure it returns with the dialog still open, after moving to the
        /// failing panel's page.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            bool isSpB = this.GetBrokerType() == MQTTBasicSettings.BrokerTypes.SparkPlugB;
            // Must run before validation so that only the panels that fit the current broker are
            // validated and saved. For SparkPlugB the list becomes [Basic, Devices, DeviceAndTag];
            // switching back gives [Basic, Devices, Publish, Subscribe].
            this.SetValidTab(isSpB);

            if (this.chkEnableMQTT.Checked == true)
            {
                bool countinueProcess = true;
                // UI Validation
                foreach (var uctrl in uctrlSettings)
                {
                    // Action error focus
                    if (uctrl.ValidateUISettings() == false)
                    {
                        // Each panel lives on a different page, so the page that holds the panel
                        // is shown before FocusError is called. The final else covers the Device &
                        // Tag panel, the only other panel that can be in the list.
                        if (uctrl is UctrlMQTTBasicSettings || uctrl is UctrlDevices)
                        {
                            btnMQTTSettings_Click(null, null);
                        }
                        else if (uctrl is UctrlPublish)
                        {
                            btnPublish_Click(null, null);
                        }
                        else if (uctrl is UctrlSubscribe)
                        {
                            btnSubscribe_Click(null, null);
                        }
                        else
                        {
                            btnDeviceAndTagSetting_Click(null, null);
                        }
                        uctrl.FocusError();
                        countinueProcess = false;
                        break;
                    }
                }

                // Check MQTT with Node.
                if (countinueProcess)
                {
                    // The manager receives the current panel list and broker type together in one
                    // object array for the project-level check.
                    var param = new object[] { uctrlSettings, this.GetBrokerType() };
                    countinueProcess = MQTTManager.Instance.FuncValidateMQTTInNV4Project(param, mqttEditingFas);
                }

                if (!countinueProcess)
                {
                    return;
                }

                // The table is emptied and then refilled only from the panels now in the list. The
                // broker type is written after the clear and before the panels copy their values.
                mqttSettingsTable.Clear();
                (mqttSettingsTable as MQTTTable).BasicSettings.BrokerType = this.GetBrokerType();

                foreach (var uctrl in uctrlSettings)
                {
                    uctrl.GetDataFormUI();
                }

            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        // Help
        private void MQTTSettingsDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            MQTTManager.Instance.ActionHelpButtonClicked(this, WLRMQTTHelpID.MQTTSetting);
        }
        /// <summary>
        /// F1 opens the same help topic as the title bar help button, and returning true marks the
        /// key as handled so it goes no further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                this.MQTTSettingsDialog_HelpButtonClicked(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Button
        /// <summary>
        /// The tab strip is hidden (TabsVisible is false), so these four handlers are the only way
        /// to change pages. Each one selects its page and checks only its own navigation button.
        /// btnOK_Click and cmbCloudServiceName_SelectedIndexChanged call them directly with null
        /// arguments.
        /// </summary>
        private void btnMQTTSettings_Click(object sender, EventArgs e)
        {
            tabMQTTSettings.SelectedTab = this.tabItemBasic;
            btnMQTTSettings.Checked = true;
            btnPublish.Checked = false;
            btnSubscribe.Checked = false;
            btnDeviceAndTagSetting.Checked = false;
        }

        private void btnPublish_Click(object sender, EventArgs e)
        {
            tabMQTTSettings.SelectedTab = this.tabItemPublish;
            btnPublish.Checked = true;
            btnMQTTSettings.Checked = false;
            btnSubscribe.Checked = false;
            btnDeviceAndTagSetting.Checked = false;
        }

        private void btnSubscribe_Click(object sender, EventArgs e)
        {
            tabMQTTSettings.SelectedTab = this.tabItemSubscribe;
            btnSubscribe.Checked = true;
            btnPublish.Checked = false;
            btnMQTTSettings.Checked = false;
            btnDeviceAndTagSetting.Checked = false;
        }

        private void btnDeviceAndTagSetting_Click(object sender, EventArgs e)
        {
            tabMQTTSettings.SelectedTab = this.tabItemDeviceAndTagSetting;
            btnDeviceAndTagSetting.Checked = true;
            btnMQTTSettings.Checked = false;
            btnPublish.Checked = false;
            btnSubscribe.Checked = false;
        }
        #endregion

        /// <summary>
        /// Load and the checkbox both call this, so the enabled state also matches when the
        /// checkbox is set before the form is shown.
        /// </summary>
        private void chkEnableMQTT_CheckedChanged(object sender, EventArgs e)
        {
            CtrlVisibleChange();
        }

        private void MQTTDialog_Load(object sender, EventArgs e)
        {
            CtrlVisibleChange();
        }

        /// <summary>
        /// The manager is given a reader that parses the chosen file into a table, and an apply
        /// callback that installs it. The callback replaces the table, selects its broker type,
        /// reloads every panel and turns MQTT on. Any exception from either step shows a generic
        /// error message instead of propagating.
        /// </summary>
        private void btnImportProject_Click(object sender, EventArgs e)
        {
            try
            {
                MQTTManager.Instance.ActionImportMQTTSettings(
                    (fileStream) =>
                    {
                        var reader = new MQTTSettingsSerializer();
                        return reader.ReadMQTTSettingsTable(fileStream);
                    },
                    (table) =>
                    {
                        this.mqttSettingsTable = table;

                        // Setting the broker type before the panels reload lets the layout switch
                        // first, so the panels fill controls that match the imported broker.
                        this.SetBrokerType((this.mqttSettingsTable as MQTTTable).BasicSettings.BrokerType);
                        // Every panel reloads, including any that SetValidTab left out of the list.
                        var allSettings = new List<IUctrlSettingBase> { this.uctrlMQTTBasicSettings, this.uctrlDevices, this.uctrlPublish, this.uctrlSubscribe, this.uctrlDeviceAndTagSetting };
                        allSettings.ForEach(uctrl => { uctrl.InitializeSettings(mqttSettingsTable); });
                        allSettings.ForEach(uctrl => { uctrl.SetDataToUI(); });
                        this.chkEnableMQTT.Checked = true;
                    });
            }
            catch (Exception)
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString("UNKNOWN_ERROR_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on every change of the cloud service selection, including selections made by
        /// SetBrokerType.
        /// </summary>
        private void cmbCloudServiceName_SelectedIndexChanged(object sender, EventArgs e)
        {
            var currenBroker = this.GetBrokerType();
            // A move into or out of SparkPlugB hides the page of the current navigation button,
            // Publish/Subscribe or Device & Tag, so the view falls back to the basic settings
            // page. Moves between non-SparkPlugB types keep the current page.
            if (this.preBrokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB && (currenBroker != MQTTBasicSettings.BrokerTypes.SparkPlugB) ||
                (this.preBrokerType != MQTTBasicSettings.BrokerTypes.SparkPlugB && currenBroker == MQTTBasicSettings.BrokerTypes.SparkPlugB))
            {
                btnMQTTSettings_Click(sender, e);
            }

            // For SparkPlugB, column 3 of the first Device & Tag row is refreshed from the devices
            // panel's connection text after it passes through the manager's tag-name processing.
            // An empty grid is left alone.
            if (currenBroker == MQTTBasicSettings.BrokerTypes.SparkPlugB &&
                this.uctrlDeviceAndTagSetting.dgvDeviceAndTagSetting.Rows.Count > 0)
            {
                this.uctrlDeviceAndTagSetting.dgvDeviceAndTagSetting.Rows[0].Cells[3].Value =
                    MQTTManager.Instance.FuncProcessTagName(this.uctrlDevices.txtConnectionControl.Text);
            }

            this.SwitchMQTTSettings();
        }

        private void cmbConnectDirectlyToIoTHub_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SwitchMQTTSettings();
        }

        /// <summary>
        /// The Azure method combo is only usable while the direct connection radio is checked.
        /// Checking the DPS radio clears this one, which raises this handler, so no separate
        /// handler is needed for DPS.
        /// </summary>
        private void rdbConnectDirectlyToIoTHub_CheckedChanged(object sender, EventArgs e)
        {
            this.cmbConnectDirectlyToIoTHub.Enabled = this.rdbConnectDirectlyToIoTHub.Checked;
            this.SwitchMQTTSettings();
        }

        /// <summary>
        /// Reading control.Handle creates the window if it does not exist yet. Every call must be
        /// paired with EndUpdate, or the control stays frozen on screen.
        /// </summary>
        public static void BeginUpdate(Control control)
        {
            SendMessage(new HandleRef(control, control.Handle), WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
        }

        public static void EndUpdate(Control control)
        {
            // Redraw is turned back on, but the window does not repaint by itself, so Refresh
            // forces the repaint.
            SendMessage(new HandleRef(control, control.Handle), WM_SETREDRAW, (IntPtr)1, IntPtr.Zero);
            control.Refresh();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the table after import or OK. When MQTT was disabled at OK, the table was not
        /// rewritten.
        /// </summary>
        public IMQTTTable GetMQTTTable()
        {
            return mqttSettingsTable;
        }

        public bool IsEnableMQTT()
        {
            return this.chkEnableMQTT.Checked;
        }

        /// <summary>
        /// Despite the name, this only enables or disables the controls, and they stay visible. The
        /// checkbox and the navigation buttons stay usable, so pages can still be browsed while
        /// MQTT is off.
        /// </summary>
        private void CtrlVisibleChange()
        {
            bool boVisible = chkEnableMQTT.Checked;

            panelMQTTConnectionMethod.Enabled = boVisible;
            lblCloudServiceName.Enabled = boVisible;
            cmbCloudServiceName.Enabled = boVisible;
            uctrlSubscribe.Enabled = boVisible;
            uctrlPublish.Enabled = boVisible;
            uctrlDevices.Enabled = boVisible;
            uctrlMQTTBasicSettings.Enabled = boVisible;
            uctrlDeviceAndTagSetting.Enabled = boVisible;
        }

        /// <summary>
        /// When dispStatus is true, uctrlDevices is stretched over the rest of the basic page. With
        /// a page height of 600, basic settings at 300 and the Azure panel visible at 118, the
        /// height is 600 − 302 − 118 = 180. When dispStatus is false, the designer height is
        /// restored.
        /// </summary>
        private void checkChangeSpecifyWithSD(bool dispStatus)
        {
            if (dispStatus)
            {
                this.uctrlDevices.Height = this.tabControlPanelBasic.Height - (uctrlMQTTBasicSettings.Height + 2) - (this.panelMQTTConnectionMethod.Visible ? this.panelMQTTConnectionMethod.Height : 0);
            }
            else
            {
                this.uctrlDevices.Height = this.uctrlDevicesHeight;
            }
        }

        /// <summary>
        /// All five panels are listed and given the table here, even though SetValidTab later drops
        /// the ones that do not fit the broker. The constructor's first SetDataToUI therefore fills
        /// every panel.
        /// </summary>
        protected void InitializeUISettings()
        {
            uctrlSettings.Add(this.uctrlMQTTBasicSettings);
            uctrlSettings.Add(this.uctrlDevices);
            uctrlSettings.Add(this.uctrlPublish);
            uctrlSettings.Add(this.uctrlSubscribe);
            uctrlSettings.Add(this.uctrlDeviceAndTagSetting);

            uctrlSettings.ForEach(uctrl => { uctrl.InitializeSettings(mqttSettingsTable); });
        }

        private void SetDataToUI()
        {
            // The broker type is applied before the panels fill in, so the layout already matches
            // the stored type.
            this.SetBrokerType((this.mqttSettingsTable as MQTTTable).BasicSettings.BrokerType);
            uctrlSettings.ForEach(uctrl => { uctrl.SetDataToUI(); });
        }

        /// <summary>
        /// Rebuilds the basic page for the current broker. Defaults are set first (Publish and
        /// Subscribe shown, Device &amp; Tag hidden, generic labels), then the switch overrides
        /// them per type. Redrawing of the basic page is suspended for the whole run, and the
        /// finally block turns it back on even when an unknown broker type throws.
        /// </summary>
        private void SwitchMQTTSettings()
        {
            try
            {
                BeginUpdate(this.tabControlPanelBasic);
                this.btnPublish.Visible = true;
                this.btnSubscribe.Visible = true;
                this.btnDeviceAndTagSetting.Visible = false;
                this.btnMQTTSettings.Text = MQTTManager.Instance.FuncGetMLString("MQTT_MQTT_SETINGS_0");
                this.uctrlMQTTBasicSettings.lblMQTTBasicSettings.Text = MQTTManager.Instance.FuncGetMLString("MQTT_MQTT_BASIC_SETTINGS_0");
                this.uctrlDevices.lblDevices.Text = MQTTManager.Instance.FuncGetMLString("MQTT_DEVICES_0");
                switch (this.GetBrokerType())
                {
                    case MQTTBasicSettings.BrokerTypes.GenericMQTTBroker:
                        this.panelMQTTConnectionMethod.Visible = false;
                        break;
                    case MQTTBasicSettings.BrokerTypes.AWSIoCore:
                        this.panelMQTTConnectionMethod.Visible = false;
                        break;
                    case MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                    case MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:
                    case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                        this.panelMQTTConnectionMethod.Visible = true;
                        break;
                    case MQTTBasicSettings.BrokerTypes.SparkPlugB:
                        this.panelMQTTConnectionMethod.Visible = false;
                        this.btnDeviceAndTagSetting.Visible = true;
                        this.btnPublish.Visible = false;
                        this.btnSubscribe.Visible = false;
                        this.btnMQTTSettings.Text = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_SETTINGS_0");
                        this.uctrlMQTTBasicSettings.lblMQTTBasicSettings.Text = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_BASIC_SETTINGS_0");
                        this.uctrlDevices.lblDevices.Text = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_EDGE_NODE_DEVICE_0");
                        break;
                    default:
                        throw new Exception("Invalid Broker Type.");
                }

                // Recorded only after the switch succeeds, so an exception leaves the previous
                // value in place.
                this.preBrokerType = GetBrokerType();
                // Redraw panel settings
                this.panelButton.Refresh();
                this.tabControlPanelBasic.Refresh();

                this.uctrlMQTTBasicSettings.SwitchSettings();
                // SparkPlugB has no Publish or Subscribe page, so their topics are not refreshed
                // for it.
                if (this.GetBrokerType() != MQTTBasicSettings.BrokerTypes.SparkPlugB)
                {
                    uctrlPublish.UpdateTopic();
                    uctrlSubscribe.UpdateTopic();
                }

                uctrlDevices.UpdateDeviceRange();
                // The page is scrolled back to the top, because the panel heights above may have
                // changed.
                this.tabControlPanelBasic.AutoScrollPosition = new Point(0, 0);
            }
            finally
            {
                EndUpdate(this.tabControlPanelBasic);
            }

        }

        /// <summary>
        /// Maps the visible selection to a broker type by comparing the selected item text with the
        /// localized strings. Azure splits three ways: direct connection with the SAS item gives
        /// AzureIoTHubSASToken, direct connection with any other item gives AzureIoTHubX509, and
        /// the DPS radio gives AzureIoTHubDPS. A selection that matches no string falls back to
        /// GenericMQTTBroker.
        /// </summary>
        private MQTTBasicSettings.BrokerTypes GetBrokerType()
        {
            if (this.cmbCloudServiceName.SelectedItem.ToString() == MQTTManager.Instance.FuncGetMLString("MQTT_GENERAL_PURPOSE_0"))
            {
                return MQTTBasicSettings.BrokerTypes.GenericMQTTBroker;
            }

            if (this.cmbCloudServiceName.SelectedItem.ToString() == MQTTManager.Instance.FuncGetMLString("MQTT_AWS_IOT_CORE_0"))
            {
                return MQTTBasicSettings.BrokerTypes.AWSIoCore;
            }

            if (this.cmbCloudServiceName.SelectedItem.ToString() == MQTTManager.Instance.FuncGetMLString("MQTT_AZURE_IOT_HUB_0"))
            {
                if (this.rdbConnectDirectlyToIoTHub.Checked == true)
                {
                    if (this.cmbConnectDirectlyToIoTHub.SelectedItem.ToString() == MQTTManager.Instance.FuncGetMLString("MQTT_USE_SAS_0"))
                    {
                        return MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken;
                    }
                    else
                    {
                        return MQTTBasicSettings.BrokerTypes.AzureIoTHubX509;
                    }
                }
                else
                {
                    return MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS;
                }
            }

            if (this.cmbCloudServiceName.SelectedItem.ToString() == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_0"))
            {
                return MQTTBasicSettings.BrokerTypes.SparkPlugB;
            }

            return MQTTBasicSettings.BrokerTypes.GenericMQTTBroker;
        }

        /// <summary>
        /// Inverse of GetBrokerType. For DPS only the radio is set, and the Azure method combo
        /// keeps its previous item. Each assignment that changes a selection raises the handler
        /// wired in InitializeComponent, so the layout is rebuilt through SwitchMQTTSettings as a
        /// side effect.
        /// </summary>
        private void SetBrokerType(MQTTBasicSettings.BrokerTypes brokerType)
        {
            if (brokerType == MQTTBasicSettings.BrokerTypes.GenericMQTTBroker)
            {
                this.cmbCloudServiceName.SelectedItem = MQTTManager.Instance.FuncGetMLString("MQTT_GENERAL_PURPOSE_0");
            }
            else if (MQTTBasicSettings.BrokerTypes.AWSIoCore == brokerType)
            {
                this.cmbCloudServiceName.SelectedItem = MQTTManager.Instance.FuncGetMLString("MQTT_AWS_IOT_CORE_0");
            }
            else if (MQTTBasicSettings.BrokerTypes.SparkPlugB == brokerType)
            {
                this.cmbCloudServiceName.SelectedItem = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_0");
            }
            else
            {
                this.cmbCloudServiceName.SelectedItem = MQTTManager.Instance.FuncGetMLString("MQTT_AZURE_IOT_HUB_0");

                if (MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken == brokerType)
                {
                    this.rdbConnectDirectlyToIoTHub.Checked = true;
                    this.cmbConnectDirectlyToIoTHub.SelectedItem = MQTTManager.Instance.FuncGetMLString("MQTT_USE_SAS_0");
                }
                else if (MQTTBasicSettings.BrokerTypes.AzureIoTHubX509 == brokerType)
                {
                    this.rdbConnectDirectlyToIoTHub.Checked = true;
                    this.cmbConnectDirectlyToIoTHub.SelectedItem = MQTTManager.Instance.FuncGetMLString("MQTT_USE_X509_0");
                }
                else
                {
                    this.rdbConnectToIoTHubViaDPS.Checked = true;
                }
            }
        }

        /// <summary>
        /// Adjusts uctrlSettings in place for the broker family and only adds a panel that is
        /// missing, so repeated calls never duplicate an entry. Re-added panels go to the end of
        /// the list, which changes which failing panel is reported first.
        /// </summary>
        private void SetValidTab(bool isSparkPlugB)
        {
            if (isSparkPlugB)
            {
                if (this.uctrlSettings.Contains(this.uctrlPublish))
                {
                    this.uctrlSettings.Remove(this.uctrlPublish);
                }

                if (this.uctrlSettings.Contains(this.uctrlSubscribe))
                {
                    this.uctrlSettings.Remove(this.uctrlSubscribe);
                }

                if (!this.uctrlSettings.Contains(this.uctrlDeviceAndTagSetting))
                {
                    this.uctrlSettings.Add(this.uctrlDeviceAndTagSetting);
                }
            }
            else
            {
                if (this.uctrlSettings.Contains(this.uctrlDeviceAndTagSetting))
                {
                    this.uctrlSettings.Remove(this.uctrlDeviceAndTagSetting);
                }

                if (!this.uctrlSettings.Contains(this.uctrlPublish))
                {
                    this.uctrlSettings.Add(this.uctrlPublish);
                }

                if (!this.uctrlSettings.Contains(this.uctrlSubscribe))
                {
                    this.uctrlSettings.Add(this.uctrlSubscribe);
                }
            }
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Releases the designer-owned components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The tab strip is hidden, so the navigation buttons on the left switch
        /// the pages. The basic page stacks the Azure method panel, basic settings and devices at
        /// the top, with a filler panel below. OK and Cancel are the form's accept and cancel
        /// buttons, and Cancel closes the dialog with DialogResult.Cancel without any handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.tabMQTTSettings = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanelBasic = new DevComponents.DotNetBar.TabControlPanel();
            this.uctrlDevices = new UctrlDevices();
            this.uctrlMQTTBasicSettings = new UctrlMQTTBasicSettings();
            this.panelMQTTConnectionMethod = new DevComponents.DotNetBar.PanelEx();
            this.cmbConnectDirectlyToIoTHub = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.rdbConnectDirectlyToIoTHub = new System.Windows.Forms.RadioButton();
            this.rdbConnectToIoTHubViaDPS = new System.Windows.Forms.RadioButton();
            this.lblDevices = new DevComponents.DotNetBar.LabelX();
            this.panelSpace = new DevComponents.DotNetBar.PanelEx();
            this.tabItemBasic = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelPublish = new DevComponents.DotNetBar.TabControlPanel();
            this.uctrlPublish = new UctrlPublish();
            this.tabItemPublish = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelSubscribe = new DevComponents.DotNetBar.TabControlPanel();
            this.uctrlSubscribe = new UctrlSubscribe();
            this.tabItemSubscribe = new DevComponents.DotNetBar.TabItem(this.components);
            this.chkEnableMQTT = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelButton = new DevComponents.DotNetBar.ItemPanel();
            this.btnMQTTSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnPublish = new DevComponents.DotNetBar.ButtonItem();
            this.btnSubscribe = new DevComponents.DotNetBar.ButtonItem();
            this.btnImportProject = new DevComponents.DotNetBar.ButtonX();
            this.panelCloudService = new DevComponents.DotNetBar.PanelEx();
            this.cmbCloudServiceName = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblCloudServiceName = new DevComponents.DotNetBar.LabelX();
            this.tabControlPanelDeviceAndTagSetting = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemDeviceAndTagSetting = new DevComponents.DotNetBar.TabItem(this.components);
            this.uctrlDeviceAndTagSetting = new UctrlDeviceAndTagSetting();
            this.btnDeviceAndTagSetting = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.tabMQTTSettings)).BeginInit();
            this.tabMQTTSettings.SuspendLayout();
            this.tabControlPanelBasic.SuspendLayout();
            this.panelMQTTConnectionMethod.SuspendLayout();
            this.tabControlPanelPublish.SuspendLayout();
            this.tabControlPanelSubscribe.SuspendLayout();
            this.panelCloudService.SuspendLayout();
            this.tabControlPanelDeviceAndTagSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(977, 572);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(1073, 572);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            // 
            // tabMQTTSettings
            // 
            this.tabMQTTSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMQTTSettings.CanReorderTabs = true;
            this.tabMQTTSettings.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            this.tabMQTTSettings.ColorScheme.TabBackground2 = System.Drawing.SystemColors.Control;
            this.tabMQTTSettings.ColorScheme.TabBorder = System.Drawing.SystemColors.Control;
            this.tabMQTTSettings.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
            this.tabMQTTSettings.ColorScheme.TabItemBackground2 = System.Drawing.SystemColors.Control;
            this.tabMQTTSettings.ColorScheme.TabItemBorder = System.Drawing.SystemColors.ControlDark;
            this.tabMQTTSettings.ColorScheme.TabItemBorderDark = System.Drawing.SystemColors.ControlDark;
            this.tabMQTTSettings.ColorScheme.TabItemBorderLight = System.Drawing.SystemColors.ControlDark;
            this.tabMQTTSettings.ColorScheme.TabItemHotBackground = System.Drawing.SystemColors.Control;
            this.tabMQTTSettings.ColorScheme.TabItemHotBackground2 = System.Drawing.SystemColors.Control;
            this.tabMQTTSettings.ColorScheme.TabItemHotBorder = System.Drawing.SystemColors.ControlDark;
            this.tabMQTTSettings.ColorScheme.TabItemHotBorderDark = System.Drawing.SystemColors.ControlDark;
            this.tabMQTTSettings.ColorScheme.TabItemHotBorderLight = System.Drawing.SystemColors.ControlDark;
            this.tabMQTTSettings.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
            this.tabMQTTSettings.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
            this.tabMQTTSettings.ColorScheme.TabItemSelectedBorder = System.Drawing.SystemColors.ControlDarkDark;
            this.tabMQTTSettings.ColorScheme.TabItemSelectedBorderDark = System.Drawing.SystemColors.ControlDarkDark;
            this.tabMQTTSettings.ColorScheme.TabItemSelectedBorderLight = System.Drawing.SystemColors.ControlDarkDark;
            this.tabMQTTSettings.ColorScheme.TabItemSeparator = System.Drawing.SystemColors.ControlDark;
            this.tabMQTTSettings.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
            this.tabMQTTSettings.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
            this.tabMQTTSettings.ColorScheme.TabPanelBorder = System.Drawing.SystemColors.ControlDark;
            this.tabMQTTSettings.Controls.Add(this.tabControlPanelBasic);
            this.tabMQTTSettings.Controls.Add(this.tabControlPanelPublish);
            this.tabMQTTSettings.Controls.Add(this.tabControlPanelSubscribe);
            this.tabMQTTSettings.Controls.Add(this.tabControlPanelDeviceAndTagSetting);
            this.tabMQTTSettings.Location = new System.Drawing.Point(215, 100);
            this.tabMQTTSettings.Name = "tabMQTTSettings";
            this.tabMQTTSettings.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabMQTTSettings.SelectedTabIndex = 0;
            this.tabMQTTSettings.Size = new System.Drawing.Size(933, 466);
            this.tabMQTTSettings.Style = DevComponents.DotNetBar.eTabStripStyle.SimulatedTheme;
            this.tabMQTTSettings.TabIndex = 2;
            this.tabMQTTSettings.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabMQTTSettings.Tabs.Add(this.tabItemBasic);
            this.tabMQTTSettings.Tabs.Add(this.tabItemPublish);
            this.tabMQTTSettings.Tabs.Add(this.tabItemSubscribe);
            this.tabMQTTSettings.Tabs.Add(this.tabItemDeviceAndTagSetting);
            this.tabMQTTSettings.TabStop = false;
            this.tabMQTTSettings.TabsVisible = false;
            // 
            // tabControlPanelBasic
            // 
            this.tabControlPanelBasic.AutoScroll = true;
            this.tabControlPanelBasic.Controls.Add(this.uctrlDevices);
            this.tabControlPanelBasic.Controls.Add(this.uctrlMQTTBasicSettings);
            this.tabControlPanelBasic.Controls.Add(this.panelMQTTConnectionMethod);
            this.tabControlPanelBasic.Controls.Add(this.panelSpace);
            this.tabControlPanelBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelBasic.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanelBasic.Name = "tabControlPanelBasic";
            this.tabControlPanelBasic.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelBasic.Size = new System.Drawing.Size(933, 442);
            this.tabControlPanelBasic.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelBasic.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelBasic.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelBasic.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanelBasic.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelBasic.Style.GradientAngle = 90;
            this.tabControlPanelBasic.TabIndex = 0;
            this.tabControlPanelBasic.TabItem = this.tabItemBasic;
            // 
            // uctrlDevices
            // 
            this.uctrlDevices.BackColor = System.Drawing.Color.White;
            this.uctrlDevices.Dock = System.Windows.Forms.DockStyle.Top;
            this.uctrlDevices.FocusError = null;
            this.uctrlDevices.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlDevices.Location = new System.Drawing.Point(1, 836);
            this.uctrlDevices.Name = "uctrlDevices";
            this.uctrlDevices.Size = new System.Drawing.Size(914, 118);
            this.uctrlDevices.TabIndex = 7;
            // 
            // uctrlMQTTBasicSettings
            // 
            this.uctrlMQTTBasicSettings.AutoSize = true;
            this.uctrlMQTTBasicSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctrlMQTTBasicSettings.BackColor = System.Drawing.Color.White;
            this.uctrlMQTTBasicSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.uctrlMQTTBasicSettings.FocusError = null;
            this.uctrlMQTTBasicSettings.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlMQTTBasicSettings.Location = new System.Drawing.Point(1, 119);
            this.uctrlMQTTBasicSettings.Name = "uctrlMQTTBasicSettings";
            this.uctrlMQTTBasicSettings.Size = new System.Drawing.Size(914, 717);
            this.uctrlMQTTBasicSettings.TabIndex = 3;
            // 
            // panelMQTTConnectionMethod
            // 
            this.panelMQTTConnectionMethod.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelMQTTConnectionMethod.Controls.Add(this.cmbConnectDirectlyToIoTHub);
            this.panelMQTTConnectionMethod.Controls.Add(this.rdbConnectDirectlyToIoTHub);
            this.panelMQTTConnectionMethod.Controls.Add(this.rdbConnectToIoTHubViaDPS);
            this.panelMQTTConnectionMethod.Controls.Add(this.lblDevices);
            this.panelMQTTConnectionMethod.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMQTTConnectionMethod.Location = new System.Drawing.Point(1, 1);
            this.panelMQTTConnectionMethod.Name = "panelMQTTConnectionMethod";
            this.panelMQTTConnectionMethod.Size = new System.Drawing.Size(914, 118);
            this.panelMQTTConnectionMethod.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelMQTTConnectionMethod.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelMQTTConnectionMethod.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelMQTTConnectionMethod.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelMQTTConnectionMethod.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelMQTTConnectionMethod.Style.GradientAngle = 90;
            this.panelMQTTConnectionMethod.TabIndex = 1;
            // 
            // cmbConnectDirectlyToIoTHub
            // 
            this.cmbConnectDirectlyToIoTHub.DisplayMember = "Text";
            this.cmbConnectDirectlyToIoTHub.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbConnectDirectlyToIoTHub.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnectDirectlyToIoTHub.FormattingEnabled = true;
            this.cmbConnectDirectlyToIoTHub.ItemHeight = 15;
            this.cmbConnectDirectlyToIoTHub.Location = new System.Drawing.Point(277, 37);
            this.cmbConnectDirectlyToIoTHub.Name = "cmbConnectDirectlyToIoTHub";
            this.cmbConnectDirectlyToIoTHub.Size = new System.Drawing.Size(287, 21);
            this.cmbConnectDirectlyToIoTHub.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbConnectDirectlyToIoTHub.TabIndex = 2;
            this.cmbConnectDirectlyToIoTHub.SelectedIndexChanged += new System.EventHandler(this.cmbConnectDirectlyToIoTHub_SelectedIndexChanged);
            // 
            // rdbConnectDirectlyToIoTHub
            // 
            this.rdbConnectDirectlyToIoTHub.AutoSize = true;
            this.rdbConnectDirectlyToIoTHub.Checked = true;
            this.rdbConnectDirectlyToIoTHub.Location = new System.Drawing.Point(22, 35);
            this.rdbConnectDirectlyToIoTHub.Name = "rdbConnectDirectlyToIoTHub";
            this.rdbConnectDirectlyToIoTHub.Size = new System.Drawing.Size(161, 17);
            this.rdbConnectDirectlyToIoTHub.TabIndex = 1;
            this.rdbConnectDirectlyToIoTHub.TabStop = true;
            this.rdbConnectDirectlyToIoTHub.Tag = "TXT=MQTT_CONNECT_DIRECTLY_TO_IOT_HUB_0;";
            this.rdbConnectDirectlyToIoTHub.Text = "Connect directly to IoT Hub:";
            this.rdbConnectDirectlyToIoTHub.UseVisualStyleBackColor = true;
            this.rdbConnectDirectlyToIoTHub.CheckedChanged += new System.EventHandler(this.rdbConnectDirectlyToIoTHub_CheckedChanged);
            // 
            // rdbConnectToIoTHubViaDPS
            // 
            this.rdbConnectToIoTHubViaDPS.AutoSize = true;
            this.rdbConnectToIoTHubViaDPS.Location = new System.Drawing.Point(22, 72);
            this.rdbConnectToIoTHubViaDPS.Name = "rdbConnectToIoTHubViaDPS";
            this.rdbConnectToIoTHubViaDPS.Size = new System.Drawing.Size(158, 17);
            this.rdbConnectToIoTHubViaDPS.TabIndex = 3;
            this.rdbConnectToIoTHubViaDPS.Tag = "TXT=MQTT_CONNECT_TO_IOT_HUB_VIA_DPS_0;";
            this.rdbConnectToIoTHubViaDPS.Text = "Connect to IoT Hub via DPS";
            this.rdbConnectToIoTHubViaDPS.UseVisualStyleBackColor = true;
            // 
            // lblDevices
            // 
            this.lblDevices.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblDevices.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDevices.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDevices.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDevices.Location = new System.Drawing.Point(0, 0);
            this.lblDevices.Name = "lblDevices";
            this.lblDevices.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblDevices.Size = new System.Drawing.Size(914, 18);
            this.lblDevices.TabIndex = 0;
            this.lblDevices.Tag = "TXT=MQTT_MQTT_CONNECTION_METHOD_0;";
            this.lblDevices.Text = "MQTT Connection Method";
            // 
            // panelSpace
            // 
            this.panelSpace.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSpace.Location = new System.Drawing.Point(1, 1);
            this.panelSpace.Name = "panelSpace";
            this.panelSpace.Size = new System.Drawing.Size(914, 953);
            this.panelSpace.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelSpace.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelSpace.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelSpace.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelSpace.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelSpace.Style.GradientAngle = 90;
            this.panelSpace.TabIndex = 4;
            // 
            // tabItemBasic
            // 
            this.tabItemBasic.AttachedControl = this.tabControlPanelBasic;
            this.tabItemBasic.Name = "tabItemBasic";
            this.tabItemBasic.Text = "Basic";
            // 
            // tabControlPanelPublish
            // 
            this.tabControlPanelPublish.Controls.Add(this.uctrlPublish);
            this.tabControlPanelPublish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelPublish.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanelPublish.Name = "tabControlPanelPublish";
            this.tabControlPanelPublish.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelPublish.Size = new System.Drawing.Size(933, 442);
            this.tabControlPanelPublish.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelPublish.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelPublish.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelPublish.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanelPublish.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelPublish.Style.GradientAngle = 90;
            this.tabControlPanelPublish.TabIndex = 4;
            this.tabControlPanelPublish.TabItem = this.tabItemPublish;
            // 
            // uctrlPublish
            // 
            this.uctrlPublish.BackColor = System.Drawing.Color.White;
            this.uctrlPublish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctrlPublish.FocusError = null;
            this.uctrlPublish.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlPublish.Location = new System.Drawing.Point(1, 1);
            this.uctrlPublish.Name = "uctrlPublish";
            this.uctrlPublish.Size = new System.Drawing.Size(931, 440);
            this.uctrlPublish.TabIndex = 1;
            // 
            // tabItemPublish
            // 
            this.tabItemPublish.AttachedControl = this.tabControlPanelPublish;
            this.tabItemPublish.Name = "tabItemPublish";
            this.tabItemPublish.Text = "Publish";
            // 
            // tabControlPanelSubscribe
            // 
            this.tabControlPanelSubscribe.Controls.Add(this.uctrlSubscribe);
            this.tabControlPanelSubscribe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelSubscribe.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanelSubscribe.Name = "tabControlPanelSubscribe";
            this.tabControlPanelSubscribe.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelSubscribe.Size = new System.Drawing.Size(933, 442);
            this.tabControlPanelSubscribe.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelSubscribe.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelSubscribe.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelSubscribe.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanelSubscribe.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelSubscribe.Style.GradientAngle = 90;
            this.tabControlPanelSubscribe.TabIndex = 5;
            this.tabControlPanelSubscribe.TabItem = this.tabItemSubscribe;
            // 
            // uctrlSubscribe
            // 
            this.uctrlSubscribe.BackColor = System.Drawing.Color.White;
            this.uctrlSubscribe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctrlSubscribe.FocusError = null;
            this.uctrlSubscribe.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlSubscribe.Location = new System.Drawing.Point(1, 1);
            this.uctrlSubscribe.Name = "uctrlSubscribe";
            this.uctrlSubscribe.Size = new System.Drawing.Size(931, 440);
            this.uctrlSubscribe.TabIndex = 1;
            // 
            // tabItemSubscribe
            // 
            this.tabItemSubscribe.AttachedControl = this.tabControlPanelSubscribe;
            this.tabItemSubscribe.Name = "tabItemSubscribe";
            this.tabItemSubscribe.Text = "Subscribe";
            // 
            // chkEnableMQTT
            // 
            this.chkEnableMQTT.AutoSize = true;
            this.chkEnableMQTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEnableMQTT.Location = new System.Drawing.Point(20, 15);
            this.chkEnableMQTT.Name = "chkEnableMQTT";
            this.chkEnableMQTT.Size = new System.Drawing.Size(93, 17);
            this.chkEnableMQTT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkEnableMQTT.TabIndex = 0;
            this.chkEnableMQTT.Tag = "TXT=MQTT_ENABLE_MQTT_0;";
            this.chkEnableMQTT.Text = "Enable MQTT";
            this.chkEnableMQTT.CheckedChanged += new System.EventHandler(this.chkEnableMQTT_CheckedChanged);
            // 
            // panelButton
            // 
            this.panelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelButton.BackgroundStyle.Class = "ItemPanel";
            this.panelButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelButton.ContainerControlProcessDialogKey = true;
            this.panelButton.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnMQTTSettings,
            this.btnPublish,
            this.btnSubscribe,
            this.btnDeviceAndTagSetting});
            this.panelButton.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.panelButton.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.panelButton.Location = new System.Drawing.Point(12, 100);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(197, 467);
            this.panelButton.TabIndex = 1;
            this.panelButton.Text = "itemPanel1";
            // 
            // btnMQTTSettings
            // 
            this.btnMQTTSettings.Checked = true;
            this.btnMQTTSettings.Name = "btnMQTTSettings";
            this.btnMQTTSettings.Tag = "TXT=MQTT_MQTT_SETINGS_0;";
            this.btnMQTTSettings.Text = "MQTT Settings";
            this.btnMQTTSettings.Click += new System.EventHandler(this.btnMQTTSettings_Click);
            // 
            // btnPublish
            // 
            this.btnPublish.Name = "btnPublish";
            this.btnPublish.Tag = "TXT=MQTT_PUBLISH_0;";
            this.btnPublish.Text = "Publish";
            this.btnPublish.Click += new System.EventHandler(this.btnPublish_Click);
            // 
            // btnSubscribe
            // 
            this.btnSubscribe.Name = "btnSubscribe";
            this.btnSubscribe.Tag = "TXT=MQTT_SUBSCRIBE_0;";
            this.btnSubscribe.Text = "Subscribe";
            this.btnSubscribe.Click += new System.EventHandler(this.btnSubscribe_Click);
            // 
            // btnImportProject
            // 
            this.btnImportProject.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImportProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportProject.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnImportProject.Location = new System.Drawing.Point(12, 573);
            this.btnImportProject.Name = "btnImportProject";
            this.btnImportProject.Size = new System.Drawing.Size(145, 23);
            this.btnImportProject.TabIndex = 3;
            this.btnImportProject.Tag = "TXT=MQTT_IMPORT_PROJECT_0;";
            this.btnImportProject.Text = "&Import project";
            this.btnImportProject.Click += new System.EventHandler(this.btnImportProject_Click);
            // 
            // panelCloudService
            // 
            this.panelCloudService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCloudService.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelCloudService.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelCloudService.Controls.Add(this.cmbCloudServiceName);
            this.panelCloudService.Controls.Add(this.lblCloudServiceName);
            this.panelCloudService.Controls.Add(this.chkEnableMQTT);
            this.panelCloudService.Location = new System.Drawing.Point(12, 13);
            this.panelCloudService.Name = "panelCloudService";
            this.panelCloudService.Size = new System.Drawing.Size(1135, 81);
            this.panelCloudService.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelCloudService.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelCloudService.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelCloudService.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelCloudService.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelCloudService.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelCloudService.Style.GradientAngle = 90;
            this.panelCloudService.TabIndex = 0;
            // 
            // cmbCloudServiceName
            // 
            this.cmbCloudServiceName.DisplayMember = "Text";
            this.cmbCloudServiceName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCloudServiceName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCloudServiceName.FormattingEnabled = true;
            this.cmbCloudServiceName.ItemHeight = 15;
            this.cmbCloudServiceName.Location = new System.Drawing.Point(242, 43);
            this.cmbCloudServiceName.Name = "cmbCloudServiceName";
            this.cmbCloudServiceName.Size = new System.Drawing.Size(225, 21);
            this.cmbCloudServiceName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbCloudServiceName.TabIndex = 2;
            this.cmbCloudServiceName.SelectedIndexChanged += new System.EventHandler(this.cmbCloudServiceName_SelectedIndexChanged);
            // 
            // lblCloudServiceName
            // 
            this.lblCloudServiceName.AutoSize = true;
            this.lblCloudServiceName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCloudServiceName.Location = new System.Drawing.Point(67, 45);
            this.lblCloudServiceName.Name = "lblCloudServiceName";
            this.lblCloudServiceName.Size = new System.Drawing.Size(110, 17);
            this.lblCloudServiceName.TabIndex = 1;
            this.lblCloudServiceName.Tag = "TXT=MQTT_CLOUD_SERVICE_NAME_0;";
            this.lblCloudServiceName.Text = "Cloud Service Name:";
            // 
            // btnDeviceAndTagSetting
            // 
            this.btnDeviceAndTagSetting.Name = "btnDeviceAndTagSetting";
            this.btnDeviceAndTagSetting.Tag = "TXT=MQTT_SPARKPLUGB_DEVICE_TAG_SETTING_0;";
            this.btnDeviceAndTagSetting.Text = "Device & Tag Settings";
            this.btnDeviceAndTagSetting.Click += new System.EventHandler(this.btnDeviceAndTagSetting_Click);
            // 
            // tabControlPanelDeviceAndTagSetting
            // 
            this.tabControlPanelDeviceAndTagSetting.Controls.Add(this.uctrlDeviceAndTagSetting);
            this.tabControlPanelDeviceAndTagSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelDeviceAndTagSetting.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanelDeviceAndTagSetting.Name = "tabControlPanelDeviceAndTagSetting";
            this.tabControlPanelDeviceAndTagSetting.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelDeviceAndTagSetting.Size = new System.Drawing.Size(933, 442);
            this.tabControlPanelDeviceAndTagSetting.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelDeviceAndTagSetting.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelDeviceAndTagSetting.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelDeviceAndTagSetting.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanelDeviceAndTagSetting.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelDeviceAndTagSetting.Style.GradientAngle = 90;
            this.tabControlPanelDeviceAndTagSetting.TabIndex = 4;
            this.tabControlPanelDeviceAndTagSetting.TabItem = this.tabItemDeviceAndTagSetting;
            // 
            // uctrlDeviceAndTagSetting
            // 
            this.uctrlDeviceAndTagSetting.BackColor = System.Drawing.Color.White;
            this.uctrlDeviceAndTagSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.uctrlDeviceAndTagSetting.FocusError = null;
            this.uctrlDeviceAndTagSetting.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlDeviceAndTagSetting.Location = new System.Drawing.Point(1, 1);
            this.uctrlDeviceAndTagSetting.Name = "uctrlDeviceAndTagSetting";
            this.uctrlDeviceAndTagSetting.Size = new System.Drawing.Size(931, 640);
            this.uctrlDeviceAndTagSetting.TabIndex = 1;
            // 
            // tabItemDeviceAndTagSetting
            // 
            this.tabItemDeviceAndTagSetting.AttachedControl = this.tabControlPanelDeviceAndTagSetting;
            this.tabItemDeviceAndTagSetting.Name = "tabItemDeviceAndTagSetting";
            this.tabItemDeviceAndTagSetting.Text = "DeviceAndTagSetting";
            // 
            // MQTTDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1160, 605);
            this.Controls.Add(this.panelCloudService);
            this.Controls.Add(this.btnImportProject);
            this.Controls.Add(this.panelButton);
            this.Controls.Add(this.tabMQTTSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1176, 644);
            this.Name = "MQTTDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=MQTT_MQTT_SETINGS_0;";
            this.Text = "MQTT Settings";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.MQTTSettingsDialog_HelpButtonClicked);
            this.Load += new System.EventHandler(this.MQTTDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabMQTTSettings)).EndInit();
            this.tabMQTTSettings.ResumeLayout(false);
            this.tabControlPanelBasic.ResumeLayout(false);
            this.tabControlPanelBasic.PerformLayout();
            this.panelMQTTConnectionMethod.ResumeLayout(false);
            this.panelMQTTConnectionMethod.PerformLayout();
            this.tabControlPanelPublish.ResumeLayout(false);
            this.tabControlPanelSubscribe.ResumeLayout(false);
            this.tabControlPanelDeviceAndTagSetting.ResumeLayout(false);
            this.tabControlPanelDeviceAndTagSetting.PerformLayout();
            this.panelCloudService.ResumeLayout(false);
            this.panelCloudService.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
