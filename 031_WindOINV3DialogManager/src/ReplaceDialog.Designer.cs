using DevComponents.DotNetBar;
using static WindOINV3.CDC.Helper;
using System.ComponentModel;
using WindOINV3.Global;


namespace WindOINV3.DialogManager
{
    partial class ReplaceDialog
    {
        #region Variables declaration

        public ButtonX btnClose;
        public ButtonX btnReplace;
        public WindOINV3.DialogManager.ReplaceDialog.NoHorizontalScrollListView deviceTargetListView;
        public System.Windows.Forms.ColumnHeader clNO;
        public System.Windows.Forms.ColumnHeader clScreenType;
        public ButtonX btnDeviceSearchRangeRemove;
        public ButtonX btnDeviceSearchRangeAdd;
        public DevComponents.DotNetBar.Controls.ComboBoxEx deviceSearchRangeTargetCmbBx;
        public DevComponents.DotNetBar.Controls.TextBoxX addressTxtBx;
        public ButtonX btnAddress;
        public DevComponents.DotNetBar.Controls.TextBoxX changeToAddressTxtBx;
        public ButtonX btnChangeToAddress;
        public DevComponents.DotNetBar.Controls.TextBoxX startAddressTxtBx;
        public ButtonX btnStartAddress;
        public DevComponents.DotNetBar.Controls.ComboBoxEx findDeviceTypeCmbBx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx findDeviceCmbBx;
        public ButtonItem btnDeviceTab;
        public ButtonItem btnFontTab;
        public TabControl tbcMain;
        public TabControlPanel tabControlPanelDevice;
        public DevComponents.DotNetBar.ItemPanel devicePanel;
        public DevComponents.DotNetBar.LabelX lblPointsToReplace;
        public LabelX lblChangedTo;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX lblFind;
        public DevComponents.DotNetBar.LabelX lblTargetDevice;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        public DevComponents.DotNetBar.LabelX lblReplaceType;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        public DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        public DevComponents.DotNetBar.Controls.GroupPanel gpDeviceAddress;
        public DevComponents.DotNetBar.LabelX lblSetting;
        public DevComponents.DotNetBar.Controls.GroupPanel gpAddressNumber;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        public TabControlPanel tabControlPanelFont;
        public DevComponents.DotNetBar.ItemPanel fontPanel;
        public DevComponents.DotNetBar.LabelX lblSearchRange;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel9;
        private ControlContainerItem controlContainerItem4;
        private DevComponents.DotNetBar.Controls.GroupPanel findGroupPanel;
        public DevComponents.DotNetBar.Controls.ComboBoxEx fontFindCmbBx;
        private ControlContainerItem controlContainerItem6;
        public ButtonX findWindowsBtn;
        public DevComponents.DotNetBar.Controls.ComboBoxEx findStyleCmbBx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx findMagnificationWCmbBx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx findMagnificationHCmbBx;
        public LabelX changeToLbl;
        private DevComponents.DotNetBar.Controls.GroupPanel changeToGroupPanel;
        private System.Windows.Forms.Panel panel2;
        public ButtonX changeWindowsChangeBtn;
        private LabelX changeCharcterSetLbl;
        private LabelX changeWindowsSizeLbl;
        private LabelX changeWindowsStyleLbl;
        private System.Windows.Forms.GroupBox changeSampleGroupBox;
        public DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.GroupPanel fontSearchRangeGroupPanel;
        public WindOINV3.DialogManager.ReplaceDialog.NoHorizontalScrollListView fontTargetListView;
        public System.Windows.Forms.ColumnHeader columnHeader1;
        public System.Windows.Forms.ColumnHeader columnHeader2;
        private LabelX fontSearchRangeTargetLbl;
        public ButtonX fontSearchRangeDeleteBtn;
        public DevComponents.DotNetBar.Controls.ComboBoxEx fontSearchRangeTargetCmbBx;
        public ButtonX fontSearchRangeAddBtn;
        public DevComponents.DotNetBar.Controls.CheckBoxX allObjectsRb;
        public DevComponents.DotNetBar.Controls.CheckBoxX sepcifyObjectsRb;
        public DevComponents.DotNetBar.Controls.CheckBoxX TextCb;
        public DevComponents.DotNetBar.Controls.CheckBoxX bitButtonCb;
        public DevComponents.DotNetBar.Controls.CheckBoxX relativeAddressRb;
        public DevComponents.DotNetBar.Controls.CheckBoxX deviceAddressRb;
        public DevComponents.DotNetBar.Controls.CheckBoxX wordDeviceRb;
        public DevComponents.DotNetBar.Controls.CheckBoxX bitDeviceRb;
        public DevComponents.DotNetBar.Controls.CheckBoxX lampCb;
        public DevComponents.DotNetBar.Controls.CheckBoxX wordButtonCb;
        public DevComponents.DotNetBar.LabelX addressLbl;
        public DevComponents.DotNetBar.LabelX deviceTypeLbl;
        private DevComponents.DotNetBar.LabelX deviceLbl;
        public DevComponents.DotNetBar.LabelX bitLbl;
        public DevComponents.DotNetBar.LabelX pointsToReplaceLbl;
        public WNVNumericUpDownControl pointsToReplaceNumericUpDown;
        public WNVNumericUpDownControl bitNumericUpDown;
        public WNVNumericUpDownControl addressNumericUpDown;
        public DevComponents.DotNetBar.Controls.ComboBoxEx deviceTypeCmbBx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx deviceCmbBx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx changeToDeviceTypeCmbBx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx changeToDeviceCmbBx;
        public WNVNumericUpDownControl changeToBitNumericUpDown;
        public WNVNumericUpDownControl changeToAddressNumericUpDown;
        public WNVNumericUpDownControl relativeValueNumericUpDown;
        public WNVNumericUpDownControl startAddressNumericUpDown;
        public DevComponents.DotNetBar.LabelX changeToBitLbl;
        public DevComponents.DotNetBar.LabelX changeToAddressLbl;
        public DevComponents.DotNetBar.LabelX relativeValueLbl;
        public DevComponents.DotNetBar.LabelX startAddressLbl;
        public DevComponents.DotNetBar.LabelX changrToDeviceTypeLbl;
        private DevComponents.DotNetBar.LabelX changeToDeviceLbl;
        public DevComponents.DotNetBar.LabelX findDeviceTypeLbl;
        private DevComponents.DotNetBar.LabelX findDeviceLbl;
        private DevComponents.DotNetBar.LabelX targetLbl;
        private LabelX findWindowsStyleLbl;
        private LabelX findWindowsSizeLbl;
        private LabelX findWindowsCharSetLbl;
        public LabelX findMagnificationWLbl;
        public LabelX findMagnificationLbl;
        public LabelX findSizeLbl;
        public LabelX findStyleLbl;
        public System.Windows.Forms.Panel partsCbPanel;
        public ButtonX btnEndAddress;
        public WNVNumericUpDownControl endAddressNumericUpDown;
        public LabelX endAddressLbl;
        public DevComponents.DotNetBar.Controls.TextBoxX endAddressTxtBx;

        public System.Windows.Forms.Panel findPanel;
        public System.Windows.Forms.Panel findWindowsPanel;
        public WNVNumericUpDownControl findSizeNumericUpDown;
        public DevComponents.DotNetBar.LabelX findMagnificationHLbl;
        public DevComponents.DotNetBar.LabelX findWindowsStyleValLbl;
        public DevComponents.DotNetBar.LabelX findWindowsFontLbl;
        public DevComponents.DotNetBar.LabelX findWindowsSizeValLbl;
        public DevComponents.DotNetBar.LabelX findWindowsCharSetValLbl;
        public DevComponents.DotNetBar.LabelX changeWindowsStyleValLbl;
        public DevComponents.DotNetBar.LabelX changeWindowsSizeValLbl;
        public DevComponents.DotNetBar.LabelX changeWindowsFontLbl;
        public DevComponents.DotNetBar.LabelX changeCharcterSetValLbl;
        public System.Windows.Forms.Panel findSamplePanel;
        public System.Windows.Forms.Panel changeSamplePanel;
        public System.Windows.Forms.GroupBox findSampleGroupBox;
        public System.Windows.Forms.ColumnHeader columnHeader4;

        public DevComponents.DotNetBar.Controls.CheckBoxX printButtonCb;
        public DevComponents.DotNetBar.Controls.CheckBoxX keyButtonCb;
        public DevComponents.DotNetBar.Controls.CheckBoxX multiButtonCb;
        public DevComponents.DotNetBar.Controls.CheckBoxX gotoScreenCb;
        public DevComponents.DotNetBar.Controls.CheckBoxX multiLampCb;

        public DevComponents.DotNetBar.TabItem tabFont;

        public DevComponents.DotNetBar.TabItem tabDevice;

        private System.Windows.Forms.Panel buttonPanel;
        public System.Windows.Forms.Panel mainPanel;
        public ItemPanel chartTypes;
        public DevComponents.DotNetBar.Controls.CheckBoxX numbericalInputCb;
        public DevComponents.DotNetBar.Controls.CheckBoxX numericalDisplayCb;
        public LabelX lblFontFind;
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ReplaceDialog()
        {
            InitializeComponent();
            HelpButtonClicked += new System.ComponentModel.CancelEventHandler(HelpBtnClicked.Invoke);
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            bool enableKey = true;

            if (keyData == System.Windows.Forms.Keys.F1)
            {
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                enableKey = base.ProcessCmdKey(ref msg, keyData);
            }

            return enableKey;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
