/*
 * Hosts four broker-specific settings controls, each inside its own page of a tab control whose
 * tab strip is hidden, and passes each load, save, validate and client-ID request to the control
 * that matches the broker type. Most calls get the broker type from the GetBrokerType delegate,
 * which must be set before they run. SetDataToUI is the exception and uses the type stored in the
 * settings. When the SD memory card checkbox is ticked, the sub-controls are bypassed: the tab
 * control is hidden, the configure button is shown, and listeners are told through
 * CheckChangeSpecifyWithSDMemoryCard. For SparkPlugB, the handlers also edit the device grid of
 * the MQTTDialog three parents up.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;


namespace GartaVan.MQTT.Dialog
{
    public partial class UctrlMQTTBasicSettings : UctrlSettingBase, IUctrlSettingBase
    {
        /// <summary>
        /// Receives the checkbox state: true means broker details come from the SD memory card and
        /// the tab pages are hidden.
        /// </summary>
        public delegate void ChangeCheckEventHandler(bool dispStatus);
        /// <summary>
        /// Raised at the end of every CtrlVisibleChange, which runs on Load and on each checkbox
        /// change. A null value means the call is skipped.
        /// </summary>
        public ChangeCheckEventHandler CheckChangeSpecifyWithSDMemoryCard;

        /// <summary>
        /// Supplies the broker type the user has currently selected. The switch-based methods, and
        /// the click and check handlers, call it without a null check, so it must be assigned
        /// before any of them run.
        /// </summary>
        public Func<DataClasses.MQTTBasicSettings.BrokerTypes> GetBrokerType;

        public UctrlMQTTBasicSettings()
            : base()
        {
            this.InitializeComponent();

            // In the designer only the generated layout is built; the runtime adjustments below
            // are skipped.
            if (this.DesignMode) return;

            // Replaces the 1-pixel padding set in InitializeComponent so each panel fills its tab
            // page edge to edge.
            this.tabControlPanelBasic.Padding = new Padding(0);
            this.tabControlPanelAWS.Padding = new Padding(0);
            this.tabControlPanelAzura.Padding = new Padding(0);
            this.tabControlPanelSparkPlugB.Padding = new Padding(0);

            // Gives the Azure control a callback so the tab control can follow that control's
            // height through AjustHeight.
            this.uctrlAzureIoTHub.AjustParentHeght = this.AjustHeight;
        }


        /// <summary>
        /// Passes the same table to all four sub-controls. It then copies the current GetBrokerType
        /// delegate reference to the Azure control, so GetBrokerType must already be assigned at
        /// this point; a later reassignment does not reach the Azure control.
        /// </summary>
        public override void InitializeSettings(Interface.IMQTTTable mqttTable)
        {
            base.InitializeSettings(mqttTable);

            uctrlBasicSettings.InitializeSettings(mqttTable);
            uctrlAWSIoTCore.InitializeSettings(mqttTable);
            this.uctrlAzureIoTHub.InitializeSettings(mqttTable);
            this.uctrlSparkPlugB.InitializeSettings(mqttTable);

            this.uctrlAzureIoTHub.GetBrokerType = this.GetBrokerType;
        }


        /// <summary>
        /// Chooses the sub-control by the stored settings.BrokerType rather than GetBrokerType, and
        /// fills only that one control. Any other value throws.
        /// </summary>
        public void SetDataToUI()
        {
            DataClasses.MQTTBasicSettings settings = ((DataClasses.MQTTTable)this.mqttTable).BasicSettings;

            this.chkSpecifyWithSDMemoryCard.Checked = settings.SaveLocationOfBrokerDetails;

            switch (settings.BrokerType)
            {
                case DataClasses.MQTTBasicSettings.BrokerTypes.GenericMQTTBroker:
                    {
                        this.uctrlBasicSettings.SetDataToUI();
                    }
                    break;

                case DataClasses.MQTTBasicSettings.BrokerTypes.AWSIoCore:
                    {
                        this.uctrlAWSIoTCore.SetDataToUI();
                    }
                    break;

                // The three Azure variants share one control, which works out the differences
                // itself.
                case DataClasses.MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                case DataClasses.MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:

                case DataClasses.MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    {
                        this.uctrlAzureIoTHub.SetDataToUI();
                    }
                    break;

                case DataClasses.MQTTBasicSettings.BrokerTypes.SparkPlugB:
                    {
                        this.uctrlSparkPlugB.SetDataToUI();
                    }
                    break;

                default:
                    {
                        throw new Exception("Invalid Broker Type.");
                    }
            }
        }


        /// <summary>
        /// When the SD card box is ticked, no sub-control is read; the broker details for the
        /// selected type are cleared instead. The flag is written last in both branches, so it
        /// always matches the checkbox.
        /// </summary>
        public void GetDataFormUI()
        {
            DataClasses.MQTTBasicSettings settings = ((DataClasses.MQTTTable)this.mqttTable).BasicSettings;

            if (this.chkSpecifyWithSDMemoryCard.Checked)
            {
                settings.ClearBrokerDetails(this.GetBrokerType());
            }
            else
            {
                switch (this.GetBrokerType())
                {
                    case DataClasses.MQTTBasicSettings.BrokerTypes.GenericMQTTBroker:
                        {
                            this.uctrlBasicSettings.GetDataFormUI();
                        }
                        break;

                    case DataClasses.MQTTBasicSettings.BrokerTypes.AWSIoCore:
                        {
                            this.uctrlAWSIoTCore.GetDataFormUI();
                        }
                        break;

                    case DataClasses.MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                    case DataClasses.MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:

                    case DataClasses.MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                        {
                            this.uctrlAzureIoTHub.GetDataFormUI();
                        }
                        break;

                    case DataClasses.MQTTBasicSettings.BrokerTypes.SparkPlugB:
                        {
                            this.uctrlSparkPlugB.GetDataFormUI();
                        }
                        break;

                    default:
                        {
                            throw new Exception("Invalid Broker Type.");
                        }
                }
            }

            settings.SaveLocationOfBrokerDetails = this.chkSpecifyWithSDMemoryCard.Checked;
        }


        /// <summary>
        /// Writes into the given mqttData rather than this.mqttTable. In SD card mode only the flag
        /// is written, and no broker-type check is made, so an unknown type throws only when the
        /// box is unticked.
        /// </summary>
        public void GetDeviceFromUI(DataClasses.MQTTTable mqttData)
        {
            DataClasses.MQTTBasicSettings settings = mqttData.BasicSettings;

            if (!this.chkSpecifyWithSDMemoryCard.Checked)
            {
                switch (this.GetBrokerType())
                {
                    case DataClasses.MQTTBasicSettings.BrokerTypes.GenericMQTTBroker:
                        {
                            this.uctrlBasicSettings.GetDeviceFromUI(mqttData);
                        }
                        break;

                    case DataClasses.MQTTBasicSettings.BrokerTypes.AWSIoCore:
                        {
                            this.uctrlAWSIoTCore.GetDeviceFromUI(mqttData);
                        }
                        break;

                    case DataClasses.MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                    case DataClasses.MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:

                    case DataClasses.MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                        {
                            this.uctrlAzureIoTHub.GetDeviceFromUI(mqttData);
                        }
                        break;

                    case DataClasses.MQTTBasicSettings.BrokerTypes.SparkPlugB:
                        {
                            this.uctrlSparkPlugB.GetDeviceFromUI(mqttData);
                        }
                        break;

                    default:
                        {
                            throw new Exception("Invalid Broker Type.");
                        }
                }
            }

            settings.SaveLocationOfBrokerDetails = this.chkSpecifyWithSDMemoryCard.Checked;
        }

        
        /// <summary>
        /// UIの設定項目をチェックします。
        /// </summary>
        /// <returns>設定が正しければtrue</returns>
        public bool ValidateUISettings()
        {
            // SD card mode has no broker fields to check, so validation passes at once.
            if (this.chkSpecifyWithSDMemoryCard.Checked) return true;

            IUctrlSettingBase UctrlSetting = null;
            switch (this.GetBrokerType())
            {
                case DataClasses.MQTTBasicSettings.BrokerTypes.GenericMQTTBroker:
                    {
                        UctrlSetting = this.uctrlBasicSettings;
                    }              
                    break;

                case DataClasses.MQTTBasicSettings.BrokerTypes.AWSIoCore:
                    {
                        UctrlSetting = this.uctrlAWSIoTCore;
                    }
                    break;

                case DataClasses.MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                case DataClasses.MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:

                case DataClasses.MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    {
                        UctrlSetting = this.uctrlAzureIoTHub;
                    }
                    break;

                case DataClasses.MQTTBasicSettings.BrokerTypes.SparkPlugB:
                    {
                        UctrlSetting = this.uctrlSparkPlugB;
                    }
                    break;

                default:
                    {
                        throw new Exception("Invalid Broker Type.");
                    }
            }

            // On failure, the sub-control's FocusError is copied up so the caller can move focus
            // to the field that failed.
            bool nRes = UctrlSetting.ValidateUISettings();
            if (!nRes) this.FocusError = UctrlSetting.FocusError;
            return nRes;
        }


        /// <summary>
        /// 特定のSDMCにMQTT情報の保存ボタンクリック
        /// </summary>        
        private void btnConfigureSDMemoryCard_Click(object sender, EventArgs e)
        {
            // The list is read after the call. For SparkPlugB, its first entry, if there is one,
            // goes into the first cell of the grid's first row.
            List<string> urlList = new List<string>();
            MQTTManager.Instance.ActionShowSDMemoryCard(this.GetBrokerType(), urlList);
            if (this.GetBrokerType() == DataClasses.MQTTBasicSettings.BrokerTypes.SparkPlugB &&
                urlList.Count > 0)
            {
                // Assumes this control sits exactly three parents below an MQTTDialog. Any other
                // nesting makes the cast fail.
                MQTTDialog mqttDialog = (MQTTDialog)this.Parent.Parent.Parent;
                if (mqttDialog.uctrlDeviceAndTagSetting.dgvDeviceAndTagSetting.Rows.Count > 0)
                {
                    mqttDialog.uctrlDeviceAndTagSetting.dgvDeviceAndTagSetting.Rows[0].Cells[0].Value = urlList[0];
                }
            }
        }


        /// <summary>
        /// SDMemoryCardで設定情報の保存チェックボックスイベントハンドラ
        /// </summary>
        private void chkSpecifyWithSDMemoryCard_CheckedChanged(object sender, EventArgs e)
        {
            // Updates visibility and notifies listeners before the SparkPlugB grid is touched.
            this.CtrlVisibleChange();

            if (this.GetBrokerType() == DataClasses.MQTTBasicSettings.BrokerTypes.SparkPlugB)
            {
                MQTTDialog mqttDialog = (MQTTDialog)this.Parent.Parent.Parent;
                if (mqttDialog.uctrlDeviceAndTagSetting.dgvDeviceAndTagSetting.Rows.Count > 0)
                {
                    // Ticking clears the first grid cell. Unticking lets the SparkPlugB control
                    // show its edge node again. Both happen only if the grid has at least one row.
                    if (this.chkSpecifyWithSDMemoryCard.Checked)
                    {
                        mqttDialog.uctrlDeviceAndTagSetting.dgvDeviceAndTagSetting.Rows[0].Cells[0].Value = string.Empty;
                    }
                    else
                    {
                        this.uctrlSparkPlugB.SetDisplayEdgeNode();
                    }
                }
            }
        }


        private void UctrlMQTTBasicSettings_Load(object sender, EventArgs e)
        {
            // Applies the checkbox's initial state to the layout once the control is loaded.
            this.CtrlVisibleChange();
        }



        private void CtrlVisibleChange()
        {
            if (this.chkSpecifyWithSDMemoryCard.Checked)
            {
                this.SuspendLayout();

                this.tabMQTTBasicSettings.Visible = false;
                // Measures the gap from the bottom of the header label to the checkbox, plus 1.
                // With the designer values (label at Y 0 and 18 high, checkbox at Y 28) this gives
                // 28 - (0 + 18) + 1 = 11. That amount becomes bottom padding so some space remains
                // below the checkbox after the auto-sized control shrinks.
                int nMargin = this.chkSpecifyWithSDMemoryCard.Location.Y -
                              (this.lblMQTTBasicSettings.Location.Y + this.lblMQTTBasicSettings.Height) + 1;

                this.Padding = new Padding(0, 0, 0, nMargin);
                this.ResumeLayout();
            }
            else
            {
                this.SuspendLayout();

                this.tabMQTTBasicSettings.Visible = true;
                this.Padding = new Padding(0, 0, 0, 0);
                this.ResumeLayout();
            }

            // The configure button is shown only in SD card mode.
            this.btnConfigureSDMemoryCard.Visible = this.chkSpecifyWithSDMemoryCard.Checked;

            if (this.CheckChangeSpecifyWithSDMemoryCard != null) this.CheckChangeSpecifyWithSDMemoryCard(this.chkSpecifyWithSDMemoryCard.Checked);
        }


        public int GetClientIDSize()
        {
            // In SD card mode the size is 1 whatever the broker type.
            if (this.chkSpecifyWithSDMemoryCard.Checked) return 1;

            // Only the generic, AWS and three Azure types have a case here. Any other type,
            // SparkPlugB included, reaches the exception after the switch.
            switch (this.GetBrokerType())
            {
                case DataClasses.MQTTBasicSettings.BrokerTypes.GenericMQTTBroker:
                    {
                        return this.uctrlBasicSettings.GetClientIDSize();
                    }

                case DataClasses.MQTTBasicSettings.BrokerTypes.AWSIoCore:
                    {
                        return this.uctrlAWSIoTCore.GetClientIDSize();
                    }

                case DataClasses.MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                case DataClasses.MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:

                case DataClasses.MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    {
                        return this.uctrlAzureIoTHub.GetClientIDSize();
                    }
            }
            throw new Exception("Invalid Broker Type.");
        }


        /// <summary>
        /// Leaves only the matching tab item in the tab control and sizes the control to that page.
        /// The tab strip itself is hidden, so the user sees a single page.
        /// </summary>
        public void SwitchSettings()
        {
            switch (this.GetBrokerType())
            {
                case DataClasses.MQTTBasicSettings.BrokerTypes.GenericMQTTBroker:
                    {
                        this.ShowGeneralPurpose();
                    }
                    break;

                case DataClasses.MQTTBasicSettings.BrokerTypes.AWSIoCore:
                    {
                        this.ShowAWSIoTCore();
                    }
                    break;

                case DataClasses.MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                case DataClasses.MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:

                case DataClasses.MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    {
                        this.ShowAzureIoTHub();
                    }
                    break;

                case DataClasses.MQTTBasicSettings.BrokerTypes.SparkPlugB:
                    {
                        this.ShowSparkPlugB();
                    }
                    break;

                default:
                    {
                        throw new Exception("Invalid Broker Type.");
                    }
            }
        }

        private void ShowGeneralPurpose()
        {
            this.tabMQTTBasicSettings.Tabs.Clear();
            this.tabMQTTBasicSettings.Tabs.Add(this.tabItemBasic);
            // Matching the tab control to the sub-control's height lets this auto-sized control
            // grow or shrink with it.
            this.tabMQTTBasicSettings.Height = this.uctrlBasicSettings.Height;
        }


        private void ShowAWSIoTCore()
        {
            this.tabMQTTBasicSettings.Tabs.Clear();
            this.tabMQTTBasicSettings.Tabs.Add(this.tabItemAWS);
            this.tabMQTTBasicSettings.Height = this.uctrlAWSIoTCore.Height;
        }

        public void ShowAzureIoTHub()
        {
            this.tabMQTTBasicSettings.Tabs.Clear();
            this.tabMQTTBasicSettings.Tabs.Add(tabItemAzura);
            // The Azure control switches its own layout before its Height is read, so the height
            // reflects the chosen variant.
            this.uctrlAzureIoTHub.SwitchSettings();
            this.tabMQTTBasicSettings.Height = this.uctrlAzureIoTHub.Height;
        }


        public void ShowSparkPlugB()
        {
            this.tabMQTTBasicSettings.Tabs.Clear();
            this.tabMQTTBasicSettings.Tabs.Add(tabItemSparkPlugB);
            this.tabMQTTBasicSettings.Height = this.uctrlSparkPlugB.Height;
            // Refreshes the SparkPlugB edge node display after the page is shown, the same call
            // used when the SD card box is unticked.
            this.uctrlSparkPlugB.SetDisplayEdgeNode();
        }


        /// <summary>
        /// Called by the Azure control through AjustParentHeght. It resizes only while the Azure
        /// tab is selected, so it cannot overwrite the height set for another broker's page.
        /// </summary>
        private void AjustHeight()
        {
            if (this.tabMQTTBasicSettings.SelectedTab == this.tabItemAzura)
            {
                this.tabMQTTBasicSettings.Height = this.uctrlAzureIoTHub.Height;
            }
        }
    }
}
