using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    public partial class DataLogIndividualSettingsDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        public DevComponents.DotNetBar.LabelX ldlDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioDisable;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioEnable;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxDevice;

        public DevComponents.DotNetBar.Controls.CheckBoxX radioEventWord;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioEventBit;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioFixedPeriod;
        public DevComponents.DotNetBar.LabelX lblTime;
        public DevComponents.DotNetBar.LabelX lblReportDevice2;
        public DevComponents.Editors.IntegerInput intInputTimeSec;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxReportDevice2;
        public DevComponents.DotNetBar.ButtonX btnReportDevice2;
        public DevComponents.DotNetBar.Controls.TextBoxX txtClearLogData;
        public DevComponents.DotNetBar.ButtonX btnClearLogData;
        public DevComponents.DotNetBar.LabelX lblThreshold2;
        public DevComponents.Editors.IntegerInput intInputThreshold2;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxMonitorSpaceUsed;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxReportWhenSpaceUsed;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxMonitorSpaceUsed;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxReportDevice1;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxClearLogData;
        public FlowLayoutPanel flowLayoutPanelClearLogData;
        public DevComponents.DotNetBar.TabControl m_tabControlDataLogSetting;
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        public DevComponents.DotNetBar.ButtonX btnMonitorSpaceUsed;
        public DevComponents.DotNetBar.LabelX lblReportDevice1;
        public DevComponents.DotNetBar.ButtonX btnReportDevice1;
        public DevComponents.DotNetBar.LabelX lblThreshold1;
        public DevComponents.Editors.IntegerInput intInputThreshold1;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxMonitorNoOfStoredData;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxReportWhenNoOFData;
        public DevComponents.DotNetBar.Controls.GroupPanel grpPanelSamplingMethod;
        public DevComponents.DotNetBar.LabelX lblSec;
        public DevComponents.DotNetBar.ButtonX btnDevice;
        
        public DevComponents.DotNetBar.Controls.GroupPanel grpPanelLogFunction;

        public DevComponents.DotNetBar.ButtonX btnMonitorNoOfStoredData;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxMonitorNoOfStoredData;
        public DevComponents.DotNetBar.TabItem tbItemGeneral;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        public DevComponents.DotNetBar.TabItem tbItemMemoryCardOutput;


        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxRealTimeAddDeviceData;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxRealTimeFileNameDevice;
        public DevComponents.DotNetBar.ButtonX btnRealTimeFileNameDevice;
        public DevComponents.DotNetBar.LabelX lblRealTimeFilename;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxAddDeviceData;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxFileNameDevice;
        public DevComponents.DotNetBar.ButtonX btnFileNameDevice;

        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxRealTime;
        public DevComponents.DotNetBar.LabelX lblBatchFileName;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxBatch;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxTriggerDevice;
        public DevComponents.DotNetBar.ButtonX btnTriggerDevice;
        public DevComponents.DotNetBar.LabelX lblTriggerDevice;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        public DevComponents.DotNetBar.TabItem tbItemData;


        public DevComponents.DotNetBar.ButtonX btnAdd;
        public DevComponents.DotNetBar.ButtonX btnEdit;
        public DevComponents.DotNetBar.ButtonX btnDelete;
        public DevComponents.DotNetBar.ButtonX btnUp;
        public DevComponents.DotNetBar.ButtonX btnDown;
        public DevComponents.DotNetBar.LabelX labelX15;

        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxUseTextManager;

        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        public DevComponents.DotNetBar.TabItem tbItemOptions;
        public DevComponents.DotNetBar.Controls.GroupPanel grpPanelTargetData;
        public DevComponents.Editors.IntegerInput intInputStartNo;
        public DevComponents.DotNetBar.ButtonX btnStartNo;

        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxStartNo;
        public DevComponents.DotNetBar.ButtonX btnEndNo;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxEndNo;
        public DevComponents.DotNetBar.LabelX lblEndNo;
        public DevComponents.DotNetBar.LabelX lbl1;
        public DevComponents.DotNetBar.LabelX lblStartNo;
        public DevComponents.Editors.IntegerInput intInputEndNo;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioDevice_TargetData;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioValue_TargetData;
        public DevComponents.DotNetBar.LabelX lblDataNo;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxValueOfDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxSamplingTime;
        public DevComponents.DotNetBar.Controls.GroupPanel grpPnaelStoredOrderOfData;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioOldestToNewest;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioNewestToOldest;
        public DevComponents.DotNetBar.Controls.GroupPanel grpPanelNumberOfData;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxDevice_NumberOfData;
        public DevComponents.DotNetBar.ButtonX btnDevice_NumberOfData;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioValue;
        public DevComponents.Editors.IntegerInput intInputValue;
        public DevComponents.DotNetBar.Controls.GroupPanel grpPanelStartingPoint;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxSpecifyByValue;
        public DevComponents.DotNetBar.ButtonX btnSpecifyByValue;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioSpecifyByValue;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioOldestData;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioNewestData;
        public DevComponents.DotNetBar.LabelX lblDestinationDevice;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxDestinationDevice;
        public DevComponents.DotNetBar.ButtonX btnDestinationDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxCopyDataLogData;
        public DevComponents.DotNetBar.Controls.GroupPanel grpPanelTriggerCondition;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxDevice_TriggerCondition;
        public DevComponents.DotNetBar.ButtonX btnDevice_TriggerCondition;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioDevice_TriggerCondition;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioAlways;
        public Controls.ExtendedListView listViewSettings;
        public DevComponents.Editors.IntegerInput nudTextId;
        public Global.WNVTextBoxControl txtText;

        public Global.WNVTextBoxControl txtBatchFileName;
        public DevComponents.DotNetBar.LabelX lblCSVFileExtensionBatch;
        public DevComponents.DotNetBar.ButtonX btnSpecifyFileNameByValueOfDeviceBatch;
        public DevComponents.DotNetBar.Controls.TextBoxX txtSpecifyFileNameByValueOfDeviceBatch;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSpecifyFileNameByValueOfDeviceBatch;
        public DevComponents.Editors.IntegerInput intInputCheckMaximumOfFileNumberBatch;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkMaximumOfFileNumberBatch;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbAddTimeStampBatch;
        public DevComponents.DotNetBar.LabelX lblAddTimeStampBatch;
        public DevComponents.DotNetBar.LabelX lblCSVFileExtensionRealTime;
        public Global.WNVTextBoxControl txtRealTimeFileName;
        public DevComponents.DotNetBar.ButtonX btnSpecifyFileNameByValueOfDeviceRealTime;
        public DevComponents.DotNetBar.Controls.TextBoxX txtSpecifyFileNameByValueOfDeviceRealTime;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSpecifyFileNameByValueOfDeviceRealTime;
        public DevComponents.Editors.IntegerInput intInputCheckMaximumOfFileNumberRealTime;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkMaximumOfFileNumberRealTime;
        public DevComponents.DotNetBar.Controls.TextBoxX txtRealTimeOutput;
        public DevComponents.DotNetBar.ButtonX btnRealTimeOutput;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkRealTimeOutput;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbAddTimeStampRealTime;
        public DevComponents.DotNetBar.LabelX lblAddTimeStampRealTime;

        public DevComponents.DotNetBar.LabelX lblDataSizeTwo;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cbDataSizeTwo;

        public Global.WNVTextBoxControl txtChannelName;
        public DevComponents.DotNetBar.LabelX lblChannelName;
        public DevComponents.DotNetBar.LabelX lblDataSettings;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxTitleReadonly;
        public DevComponents.Editors.IntegerInput intInputTextID;
        public DevComponents.DotNetBar.ButtonX btnTextManager;
        public Global.WNVTextBoxControl txtBoxTitle;

        public DevComponents.DotNetBar.Controls.CheckBoxX chkSamplingTime;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkLable;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkHeader;
        public System.Windows.Forms.Label lblOutputItemsLine;
        public DevComponents.DotNetBar.LabelX lblOutputItems;
        public DevComponents.DotNetBar.LabelX lblTitle;
        public DevComponents.DotNetBar.LabelX lblTextID;
        public System.Windows.Forms.Label lblDataSettingsLine;
        public DevComponents.DotNetBar.Controls.DataGridViewX dataSettingsDataGridView;
        public DevComponents.DotNetBar.LabelX lblTotalWords;
        public DataGridViewTextBoxColumn colNo;
        public DataGridViewTextBoxColumn colTextID;
        public DataGridViewTextBoxColumn colTextReadonly;
        public DataGridViewTextBoxColumn colLabel;
        public DataGridViewTextBoxColumn colTopDeviceAddress;
        public DataGridViewTextBoxColumn colDataType;
        public DataGridViewTextBoxColumn colWords;
        public DataGridViewTextBoxColumn colOutputSample;
        public DevComponents.DotNetBar.LabelX lblChannelNumber;
        public DevComponents.DotNetBar.LabelX lblChannelNoGeneral;
        public DevComponents.DotNetBar.LabelX lblChannelNumber_;
        public Global.WNVTextBoxControl txtReadingStatus;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxReadingStatus;

        public DevComponents.DotNetBar.ButtonX btnReadingStatus;
        public DevComponents.DotNetBar.LabelX lblLineChartFileName;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkLineChartData;

        #region DML No.42

        public DevComponents.DotNetBar.Controls.TextBoxX txtStoreFilePathOfCsvFileForRealTime;
        public DevComponents.DotNetBar.ButtonX btnStoreFilePathOfCsvFileForRealTime;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkStoreFilePathOfCsvFileForRealTime;
        public DevComponents.DotNetBar.Controls.TextBoxX txtStoreFilePathOfCsvFileForBatch;
        public DevComponents.DotNetBar.ButtonX btnStoreFilePathOfCsvFileForBatch;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkStoreFilePathOfCsvFileForBatch;

        #endregion DML No.42
        
        
        public DevComponents.DotNetBar.Controls.CheckBoxX chkWebpage;
        
        #region DML No.74

        public System.Windows.Forms.Panel pnlOutPutItems;
        public DevComponents.DotNetBar.LabelX lblStoreFilePathOfCsvFileForBatch;
        public DevComponents.DotNetBar.LabelX lblStoreFilePathOfCsvFileForRealTime;

        #endregion DML No.74

        public DataLogIndividualSettingsDialog()
        {
            this.InitializeComponent();
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(CDC.Helper.HelpBtnClicked);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = true;
            if (keyData == Keys.F1)
            {
                CDC.Helper.HelpBtnClicked(this, null);
            }
            else
            {
                if (keyData == Keys.Return)
                {
                    if (txtText.Visible)
                    {
                        this.txtText.Visible = false;
                        return result;
                    }

                    if (nudTextId.Visible)
                    {
                        this.nudTextId.Visible = false;
                        return result;
                    }
                }
                result = base.ProcessCmdKey(ref msg, keyData);
            }
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
