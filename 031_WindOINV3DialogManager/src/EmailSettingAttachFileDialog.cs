/*
 * Builds a fixed-size dialog for choosing e-mail attachments: a screenshot, plus alarm, data and
 * operation log files, each with its own options. Only the four top-level checkboxes and the two
 * buttons start enabled. This class attaches no handlers that enable the rest, and it exposes
 * every control except the two panels as a public field. Both F1 and the title-bar help button
 * call the shared help invoker.
 */
namespace WindOINV3.DialogManager
{
    using System;
    using System.Windows.Forms;
    using WindOINV3.Global;
    
    public class EmailSettingAttachFileDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.LabelX lblSelectAttachedFile;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkScreenshot;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkFileOfAlarmLog;
        public DevComponents.DotNetBar.LabelX lblOutputFormat;
        /// <summary>
        /// Styled as radio buttons and hosted in pnlOutputFormat, apart from the block-range pair.
        /// radioOutputChannel starts checked.
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX radioOutputChannel;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioOutputMessage;
        public DevComponents.DotNetBar.LabelX lblRangeOfBlocks;
        /// <summary>
        /// Shares pnlRangeBlocks with radioSpecifyBlockNumber and txtSpecifyBlockNumber, and starts
        /// checked.
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX radioAll;
        public DevComponents.DotNetBar.Controls.CheckBoxX radioSpecifyBlockNumber;
        public DevComponents.DotNetBar.LabelX lblCommOfSpecifyBlockNum;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkAlarmSpecifyTime;
        /// <summary>
        /// Hour inputs range 0–23 and start at 23. Minute inputs start at 59, with a minimum of 0
        /// for the alarm log but 1 for the data and operation logs.
        /// </summary>
        public DevComponents.Editors.IntegerInput intInputAlarmHours;
        public DevComponents.Editors.IntegerInput intInputAlarmMinutes;
        public DevComponents.DotNetBar.LabelX lblAlarmHours;
        public DevComponents.DotNetBar.LabelX lblAlarmMinutes;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkAlarmSpecifyMaximumItems;
        /// <summary>
        /// Item-count inputs range 1–1024 and start at 1024.
        /// </summary>
        public DevComponents.Editors.IntegerInput intInputAlarmItems;
        public DevComponents.DotNetBar.LabelX lblAlarmItems;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkFileOfDataLog;
        public DevComponents.DotNetBar.LabelX lblChannelNumber;
        public WindOINV3.Global.WNVTextBoxControl txtChannelNumber;
        public DevComponents.DotNetBar.LabelX lblCommOfChannelNumber;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkDataSpecifyTime;
        public DevComponents.Editors.IntegerInput intInputDataHours;
        public DevComponents.Editors.IntegerInput intInputDataMinutes;
        public DevComponents.DotNetBar.LabelX lblDataHours;
        public DevComponents.DotNetBar.LabelX lblDataMinutes;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkDataSpecifyMaximumItems;
        public DevComponents.Editors.IntegerInput intInputDataItems;
        public DevComponents.DotNetBar.LabelX lblDataItems;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkFileOfOperationLog;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkOperationSpecifyTime;
        public DevComponents.Editors.IntegerInput intInputOperationHours;
        public DevComponents.Editors.IntegerInput intInputOperationMinutes;
        public DevComponents.DotNetBar.LabelX lblOperationHours;
        public DevComponents.DotNetBar.LabelX lblOperationMinutes;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkOperationSpecifyMaximumItems;
        public DevComponents.Editors.IntegerInput intInputOperationItems;
        public DevComponents.DotNetBar.LabelX lblOperationItems;
        public System.Windows.Forms.Label lblLine1;
        public System.Windows.Forms.Label lblLine2;
        public System.Windows.Forms.Label lblLine3;
        public WindOINV3.Global.WNVTextBoxControl txtSpecifyBlockNumber;
        private System.Windows.Forms.Panel pnlOutputFormat;
        private System.Windows.Forms.Panel pnlRangeBlocks;
        
        public EmailSettingAttachFileDialog()
        {
            this.InitializeComponent();
            // HelpButton is set true in InitializeComponent, so the title bar shows a help button,
            // and its click goes to the same invoker as F1.
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked.Invoke);
        }
        
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            bool ReturnValue = true;
            string sItemName = this.ActiveControl.Name;
            
            // F1 is handled here and returns true, so the key stops at this form. Every other key
            // follows the base processing.
            if ((keyData == System.Windows.Forms.Keys.F1))
            {
                WindOINV3.CDC.Helper.HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                ReturnValue = base.ProcessCmdKey(ref msg, keyData);
            }
            return ReturnValue;
        }
        
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// BeginInit and SuspendLayout come before the property settings, and EndInit and
        /// ResumeLayout after. This lets the integer inputs and the layout apply their settings
        /// once, at the end. btnCancel carries DialogResult.Cancel and is the CancelButton, so Esc
        /// closes the dialog. btnOK is the AcceptButton but sets no DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailSettingAttachFileDialog));
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.lblSelectAttachedFile = new DevComponents.DotNetBar.LabelX();
            this.chkScreenshot = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkFileOfAlarmLog = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblOutputFormat = new DevComponents.DotNetBar.LabelX();
            this.radioOutputChannel = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioOutputMessage = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblRangeOfBlocks = new DevComponents.DotNetBar.LabelX();
            this.radioAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioSpecifyBlockNumber = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblCommOfSpecifyBlockNum = new DevComponents.DotNetBar.LabelX();
            this.chkAlarmSpecifyTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.intInputAlarmHours = new DevComponents.Editors.IntegerInput();
            this.intInputAlarmMinutes = new DevComponents.Editors.IntegerInput();
            this.lblAlarmHours = new DevComponents.DotNetBar.LabelX();
            this.lblAlarmMinutes = new DevComponents.DotNetBar.LabelX();
            this.chkAlarmSpecifyMaximumItems = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.intInputAlarmItems = new DevComponents.Editors.IntegerInput();
            this.lblAlarmItems = new DevComponents.DotNetBar.LabelX();
            this.chkFileOfDataLog = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblChannelNumber = new DevComponents.DotNetBar.LabelX();
            this.txtChannelNumber = new WindOINV3.Global.WNVTextBoxControl();
            this.lblCommOfChannelNumber = new DevComponents.DotNetBar.LabelX();
            this.chkDataSpecifyTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.intInputDataHours = new DevComponents.Editors.IntegerInput();
            this.intInputDataMinutes = new DevComponents.Editors.IntegerInput();
            this.lblDataHours = new DevComponents.DotNetBar.LabelX();
            this.lblDataMinutes = new DevComponents.DotNetBar.LabelX();
            this.chkDataSpecifyMaximumItems = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.intInputDataItems = new DevComponents.Editors.IntegerInput();
            this.lblDataItems = new DevComponents.DotNetBar.LabelX();
            this.chkFileOfOperationLog = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkOperationSpecifyTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.intInputOperationHours = new DevComponents.Editors.IntegerInput();
            this.intInputOperationMinutes = new DevComponents.Editors.IntegerInput();
            this.lblOperationHours = new DevComponents.DotNetBar.LabelX();
            this.lblOperationMinutes = new DevComponents.DotNetBar.LabelX();
            this.chkOperationSpecifyMaximumItems = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.intInputOperationItems = new DevComponents.Editors.IntegerInput();
            this.lblOperationItems = new DevComponents.DotNetBar.LabelX();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.txtSpecifyBlockNumber = new WindOINV3.Global.WNVTextBoxControl();
            this.pnlOutputFormat = new System.Windows.Forms.Panel();
            this.pnlRangeBlocks = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.intInputAlarmHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputAlarmMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputAlarmItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputDataHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputDataMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputDataItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputOperationHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputOperationMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputOperationItems)).BeginInit();
            this.pnlOutputFormat.SuspendLayout();
            this.pnlRangeBlocks.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(462, 511);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 42;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(548, 511);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 43;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // lblSelectAttachedFile
            // 
            this.lblSelectAttachedFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSelectAttachedFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSelectAttachedFile.Location = new System.Drawing.Point(12, 12);
            this.lblSelectAttachedFile.Name = "lblSelectAttachedFile";
            this.lblSelectAttachedFile.Size = new System.Drawing.Size(230, 19);
            this.lblSelectAttachedFile.TabIndex = 0;
            this.lblSelectAttachedFile.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_SELECT_ATTACHFILE_50";
            this.lblSelectAttachedFile.Text = "Select attached file.";
            // 
            // chkScreenshot
            // 
            this.chkScreenshot.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkScreenshot.Location = new System.Drawing.Point(12, 37);
            this.chkScreenshot.Name = "chkScreenshot";
            this.chkScreenshot.Size = new System.Drawing.Size(120, 16);
            this.chkScreenshot.TabIndex = 1;
            this.chkScreenshot.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_SCREENSHOT_50";
            this.chkScreenshot.Text = "Screenshot";
            // 
            // chkFileOfAlarmLog
            // 
            this.chkFileOfAlarmLog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFileOfAlarmLog.Location = new System.Drawing.Point(12, 59);
            this.chkFileOfAlarmLog.Name = "chkFileOfAlarmLog";
            this.chkFileOfAlarmLog.Size = new System.Drawing.Size(150, 16);
            this.chkFileOfAlarmLog.TabIndex = 2;
            this.chkFileOfAlarmLog.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_ALARMLOG_FILE_50";
            this.chkFileOfAlarmLog.Text = "File of Alarm Log";
            // 
            // lblOutputFormat
            // 
            this.lblOutputFormat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOutputFormat.Enabled = false;
            this.lblOutputFormat.Location = new System.Drawing.Point(28, 81);
            this.lblOutputFormat.Name = "lblOutputFormat";
            this.lblOutputFormat.Size = new System.Drawing.Size(85, 19);
            this.lblOutputFormat.TabIndex = 3;
            this.lblOutputFormat.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_OUTPUT_FORMAT_50";
            this.lblOutputFormat.Text = "Output Format";
            // 
            // radioOutputChannel
            // 
            this.radioOutputChannel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioOutputChannel.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioOutputChannel.Checked = true;
            this.radioOutputChannel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radioOutputChannel.CheckValue = "Y";
            this.radioOutputChannel.Enabled = false;
            this.radioOutputChannel.Location = new System.Drawing.Point(16, 1);
            this.radioOutputChannel.Name = "radioOutputChannel";
            this.radioOutputChannel.Size = new System.Drawing.Size(530, 17);
            this.radioOutputChannel.TabIndex = 5;
            this.radioOutputChannel.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_OUTPUT_FORMAT_CHANNEL_50";
            this.radioOutputChannel.Text = "Output Channel Number, Message, Occurrence Time, Recovery Time and Confirmaton Ti" +
                "me";
            // 
            // radioOutputMessage
            // 
            this.radioOutputMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioOutputMessage.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioOutputMessage.Enabled = false;
            this.radioOutputMessage.Location = new System.Drawing.Point(16, 24);
            this.radioOutputMessage.Name = "radioOutputMessage";
            this.radioOutputMessage.Size = new System.Drawing.Size(335, 17);
            this.radioOutputMessage.TabIndex = 6;
            this.radioOutputMessage.TabStop = false;
            this.radioOutputMessage.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_OUTPUT_FORMAT_MESSAGE_50";
            this.radioOutputMessage.Text = "Output Channel Number, Message, State and Time";
            // 
            // lblRangeOfBlocks
            // 
            this.lblRangeOfBlocks.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRangeOfBlocks.Enabled = false;
            this.lblRangeOfBlocks.Location = new System.Drawing.Point(28, 152);
            this.lblRangeOfBlocks.Name = "lblRangeOfBlocks";
            this.lblRangeOfBlocks.Size = new System.Drawing.Size(100, 19);
            this.lblRangeOfBlocks.TabIndex = 7;
            this.lblRangeOfBlocks.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_BLOCK_RANGE_50";
            this.lblRangeOfBlocks.Text = "Range of Blocks";
            // 
            // radioAll
            // 
            this.radioAll.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioAll.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioAll.Checked = true;
            this.radioAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radioAll.CheckValue = "Y";
            this.radioAll.Enabled = false;
            this.radioAll.Location = new System.Drawing.Point(16, 1);
            this.radioAll.Name = "radioAll";
            this.radioAll.Size = new System.Drawing.Size(80, 17);
            this.radioAll.TabIndex = 9;
            this.radioAll.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_BLOCK_RANGE_ALL_50";
            this.radioAll.Text = "All:";
            // 
            // radioSpecifyBlockNumber
            // 
            this.radioSpecifyBlockNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioSpecifyBlockNumber.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioSpecifyBlockNumber.Enabled = false;
            this.radioSpecifyBlockNumber.Location = new System.Drawing.Point(16, 26);
            this.radioSpecifyBlockNumber.Name = "radioSpecifyBlockNumber";
            this.radioSpecifyBlockNumber.Size = new System.Drawing.Size(162, 17);
            this.radioSpecifyBlockNumber.TabIndex = 10;
            this.radioSpecifyBlockNumber.TabStop = false;
            this.radioSpecifyBlockNumber.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_BLOCK_RANGE_BLOCKNUMBER_50";
            this.radioSpecifyBlockNumber.Text = "Specify block number:";
            // 
            // lblCommOfSpecifyBlockNum
            // 
            this.lblCommOfSpecifyBlockNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCommOfSpecifyBlockNum.Enabled = false;
            this.lblCommOfSpecifyBlockNum.Location = new System.Drawing.Point(44, 227);
            this.lblCommOfSpecifyBlockNum.Name = "lblCommOfSpecifyBlockNum";
            this.lblCommOfSpecifyBlockNum.Size = new System.Drawing.Size(565, 19);
            this.lblCommOfSpecifyBlockNum.TabIndex = 12;
            this.lblCommOfSpecifyBlockNum.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_COMMENT_ALARM_50";
            this.lblCommOfSpecifyBlockNum.Text = "Specify block number by delimiting with comma like 1,3,6 or range of blocks like 5" +
                "-8.";
            // 
            // chkAlarmSpecifyTime
            // 
            this.chkAlarmSpecifyTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAlarmSpecifyTime.Enabled = false;
            this.chkAlarmSpecifyTime.Location = new System.Drawing.Point(28, 254);
            this.chkAlarmSpecifyTime.Name = "chkAlarmSpecifyTime";
            this.chkAlarmSpecifyTime.Size = new System.Drawing.Size(224, 16);
            this.chkAlarmSpecifyTime.TabIndex = 13;
            this.chkAlarmSpecifyTime.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_SPECIFY_TIME_50";
            this.chkAlarmSpecifyTime.Text = "Specify a period of time:              From";
            // 
            // intInputAlarmHours
            // 
            this.intInputAlarmHours.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputAlarmHours.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputAlarmHours.Enabled = false;
            this.intInputAlarmHours.Location = new System.Drawing.Point(255, 252);
            this.intInputAlarmHours.MaxValue = 23;
            this.intInputAlarmHours.MinValue = 0;
            this.intInputAlarmHours.Name = "intInputAlarmHours";
            this.intInputAlarmHours.ShowUpDown = true;
            this.intInputAlarmHours.Size = new System.Drawing.Size(70, 21);
            this.intInputAlarmHours.TabIndex = 14;
            this.intInputAlarmHours.Value = 23;
            // 
            // intInputAlarmMinutes
            // 
            this.intInputAlarmMinutes.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputAlarmMinutes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputAlarmMinutes.Enabled = false;
            this.intInputAlarmMinutes.Location = new System.Drawing.Point(390, 252);
            this.intInputAlarmMinutes.MaxValue = 59;
            this.intInputAlarmMinutes.MinValue = 0;
            this.intInputAlarmMinutes.Name = "intInputAlarmMinutes";
            this.intInputAlarmMinutes.ShowUpDown = true;
            this.intInputAlarmMinutes.Size = new System.Drawing.Size(70, 21);
            this.intInputAlarmMinutes.TabIndex = 16;
            this.intInputAlarmMinutes.Value = 59;
            // 
            // lblAlarmHours
            // 
            this.lblAlarmHours.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAlarmHours.Enabled = false;
            this.lblAlarmHours.Location = new System.Drawing.Point(335, 253);
            this.lblAlarmHours.Name = "lblAlarmHours";
            this.lblAlarmHours.Size = new System.Drawing.Size(40, 19);
            this.lblAlarmHours.TabIndex = 15;
            this.lblAlarmHours.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_HOUR_50";
            this.lblAlarmHours.Text = "hours";
            // 
            // lblAlarmMinutes
            // 
            this.lblAlarmMinutes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAlarmMinutes.Enabled = false;
            this.lblAlarmMinutes.Location = new System.Drawing.Point(470, 253);
            this.lblAlarmMinutes.Name = "lblAlarmMinutes";
            this.lblAlarmMinutes.Size = new System.Drawing.Size(160, 19);
            this.lblAlarmMinutes.TabIndex = 17;
            this.lblAlarmMinutes.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_MINUTE_50";
            this.lblAlarmMinutes.Text = "minutes ago";
            // 
            // chkAlarmSpecifyMaximumItems
            // 
            this.chkAlarmSpecifyMaximumItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAlarmSpecifyMaximumItems.Enabled = false;
            this.chkAlarmSpecifyMaximumItems.Location = new System.Drawing.Point(28, 281);
            this.chkAlarmSpecifyMaximumItems.Name = "chkAlarmSpecifyMaximumItems";
            this.chkAlarmSpecifyMaximumItems.Size = new System.Drawing.Size(225, 16);
            this.chkAlarmSpecifyMaximumItems.TabIndex = 18;
            this.chkAlarmSpecifyMaximumItems.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_SPECIFY_ITMES_50";
            this.chkAlarmSpecifyMaximumItems.Text = "Specify the maximum number of items:";
            // 
            // intInputAlarmItems
            // 
            this.intInputAlarmItems.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputAlarmItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputAlarmItems.Enabled = false;
            this.intInputAlarmItems.Location = new System.Drawing.Point(255, 279);
            this.intInputAlarmItems.MaxValue = 1024;
            this.intInputAlarmItems.MinValue = 1;
            this.intInputAlarmItems.Name = "intInputAlarmItems";
            this.intInputAlarmItems.ShowUpDown = true;
            this.intInputAlarmItems.Size = new System.Drawing.Size(70, 21);
            this.intInputAlarmItems.TabIndex = 19;
            this.intInputAlarmItems.Value = 1024;
            // 
            // lblAlarmItems
            // 
            this.lblAlarmItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAlarmItems.Enabled = false;
            this.lblAlarmItems.Location = new System.Drawing.Point(335, 280);
            this.lblAlarmItems.Name = "lblAlarmItems";
            this.lblAlarmItems.Size = new System.Drawing.Size(44, 19);
            this.lblAlarmItems.TabIndex = 20;
            this.lblAlarmItems.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_ITEMS_50";
            this.lblAlarmItems.Text = "Items";
            // 
            // chkFileOfDataLog
            // 
            this.chkFileOfDataLog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFileOfDataLog.Location = new System.Drawing.Point(12, 306);
            this.chkFileOfDataLog.Name = "chkFileOfDataLog";
            this.chkFileOfDataLog.Size = new System.Drawing.Size(150, 16);
            this.chkFileOfDataLog.TabIndex = 21;
            this.chkFileOfDataLog.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_DATALOG_FILE_50";
            this.chkFileOfDataLog.Text = "File of Data Log";
            // 
            // lblChannelNumber
            // 
            this.lblChannelNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblChannelNumber.Enabled = false;
            this.lblChannelNumber.Location = new System.Drawing.Point(28, 329);
            this.lblChannelNumber.Name = "lblChannelNumber";
            this.lblChannelNumber.Size = new System.Drawing.Size(100, 19);
            this.lblChannelNumber.TabIndex = 22;
            this.lblChannelNumber.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_CHANNEL_NUMBER_50";
            this.lblChannelNumber.Text = "Channel Number:";
            // 
            // txtChannelNumber
            // 
            this.txtChannelNumber.Border.Class = "TextBoxBorder";
            this.txtChannelNumber.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtChannelNumber.Enabled = false;
            this.txtChannelNumber.EnableTextEncoding = false;
            this.txtChannelNumber.Location = new System.Drawing.Point(134, 328);
            this.txtChannelNumber.MaxByteLength = ((uint)(0u));
            this.txtChannelNumber.Name = "txtChannelNumber";
            this.txtChannelNumber.Size = new System.Drawing.Size(191, 21);
            this.txtChannelNumber.TabIndex = 23;
            this.txtChannelNumber.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtChannelNumber.TextEncoding")));
            // 
            // lblCommOfChannelNumber
            // 
            this.lblCommOfChannelNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCommOfChannelNumber.Enabled = false;
            this.lblCommOfChannelNumber.Location = new System.Drawing.Point(28, 355);
            this.lblCommOfChannelNumber.Name = "lblCommOfChannelNumber";
            this.lblCommOfChannelNumber.Size = new System.Drawing.Size(546, 19);
            this.lblCommOfChannelNumber.TabIndex = 24;
            this.lblCommOfChannelNumber.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_COMMENT_DATA_50";
            this.lblCommOfChannelNumber.Text = "Specify channel number by delimiting with comma like 1,3,6 or range of channels l" +
                "ike 5-8.";
            // 
            // chkDataSpecifyTime
            // 
            this.chkDataSpecifyTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDataSpecifyTime.Enabled = false;
            this.chkDataSpecifyTime.Location = new System.Drawing.Point(28, 382);
            this.chkDataSpecifyTime.Name = "chkDataSpecifyTime";
            this.chkDataSpecifyTime.Size = new System.Drawing.Size(224, 16);
            this.chkDataSpecifyTime.TabIndex = 25;
            this.chkDataSpecifyTime.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_SPECIFY_TIME_50";
            this.chkDataSpecifyTime.Text = "Specify a period of time:              From";
            // 
            // intInputDataHours
            // 
            this.intInputDataHours.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputDataHours.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputDataHours.Enabled = false;
            this.intInputDataHours.Location = new System.Drawing.Point(255, 380);
            this.intInputDataHours.MaxValue = 23;
            this.intInputDataHours.MinValue = 0;
            this.intInputDataHours.Name = "intInputDataHours";
            this.intInputDataHours.ShowUpDown = true;
            this.intInputDataHours.Size = new System.Drawing.Size(70, 21);
            this.intInputDataHours.TabIndex = 26;
            this.intInputDataHours.Value = 23;
            // 
            // intInputDataMinutes
            // 
            this.intInputDataMinutes.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputDataMinutes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputDataMinutes.Enabled = false;
            this.intInputDataMinutes.Location = new System.Drawing.Point(390, 380);
            this.intInputDataMinutes.MaxValue = 59;
            this.intInputDataMinutes.MinValue = 1;
            this.intInputDataMinutes.Name = "intInputDataMinutes";
            this.intInputDataMinutes.ShowUpDown = true;
            this.intInputDataMinutes.Size = new System.Drawing.Size(70, 21);
            this.intInputDataMinutes.TabIndex = 28;
            this.intInputDataMinutes.Value = 59;
            // 
            // lblDataHours
            // 
            this.lblDataHours.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataHours.Enabled = false;
            this.lblDataHours.Location = new System.Drawing.Point(335, 381);
            this.lblDataHours.Name = "lblDataHours";
            this.lblDataHours.Size = new System.Drawing.Size(40, 19);
            this.lblDataHours.TabIndex = 27;
            this.lblDataHours.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_HOUR_50";
            this.lblDataHours.Text = "hours";
            // 
            // lblDataMinutes
            // 
            this.lblDataMinutes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataMinutes.Enabled = false;
            this.lblDataMinutes.Location = new System.Drawing.Point(470, 381);
            this.lblDataMinutes.Name = "lblDataMinutes";
            this.lblDataMinutes.Size = new System.Drawing.Size(160, 19);
            this.lblDataMinutes.TabIndex = 29;
            this.lblDataMinutes.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_MINUTE_50";
            this.lblDataMinutes.Text = "minutes ago";
            // 
            // chkDataSpecifyMaximumItems
            // 
            this.chkDataSpecifyMaximumItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDataSpecifyMaximumItems.Enabled = false;
            this.chkDataSpecifyMaximumItems.Location = new System.Drawing.Point(28, 409);
            this.chkDataSpecifyMaximumItems.Name = "chkDataSpecifyMaximumItems";
            this.chkDataSpecifyMaximumItems.Size = new System.Drawing.Size(225, 16);
            this.chkDataSpecifyMaximumItems.TabIndex = 30;
            this.chkDataSpecifyMaximumItems.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_SPECIFY_ITMES_50";
            this.chkDataSpecifyMaximumItems.Text = "Specify the maximum number of items:";
            // 
            // intInputDataItems
            // 
            this.intInputDataItems.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputDataItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputDataItems.Enabled = false;
            this.intInputDataItems.Location = new System.Drawing.Point(255, 407);
            this.intInputDataItems.MaxValue = 1024;
            this.intInputDataItems.MinValue = 1;
            this.intInputDataItems.Name = "intInputDataItems";
            this.intInputDataItems.ShowUpDown = true;
            this.intInputDataItems.Size = new System.Drawing.Size(70, 21);
            this.intInputDataItems.TabIndex = 31;
            this.intInputDataItems.Value = 1024;
            // 
            // lblDataItems
            // 
            this.lblDataItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataItems.Enabled = false;
            this.lblDataItems.Location = new System.Drawing.Point(335, 408);
            this.lblDataItems.Name = "lblDataItems";
            this.lblDataItems.Size = new System.Drawing.Size(40, 19);
            this.lblDataItems.TabIndex = 32;
            this.lblDataItems.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_ITEMS_50";
            this.lblDataItems.Text = "Items";
            // 
            // chkFileOfOperationLog
            // 
            this.chkFileOfOperationLog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFileOfOperationLog.Location = new System.Drawing.Point(12, 434);
            this.chkFileOfOperationLog.Name = "chkFileOfOperationLog";
            this.chkFileOfOperationLog.Size = new System.Drawing.Size(150, 16);
            this.chkFileOfOperationLog.TabIndex = 33;
            this.chkFileOfOperationLog.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_OPERATION_FILE_50";
            this.chkFileOfOperationLog.Text = "File of Operation Log";
            // 
            // chkOperationSpecifyTime
            // 
            this.chkOperationSpecifyTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOperationSpecifyTime.Enabled = false;
            this.chkOperationSpecifyTime.Location = new System.Drawing.Point(28, 458);
            this.chkOperationSpecifyTime.Name = "chkOperationSpecifyTime";
            this.chkOperationSpecifyTime.Size = new System.Drawing.Size(224, 16);
            this.chkOperationSpecifyTime.TabIndex = 34;
            this.chkOperationSpecifyTime.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_SPECIFY_TIME_50";
            this.chkOperationSpecifyTime.Text = "Specify a period of time:              From";
            // 
            // intInputOperationHours
            // 
            this.intInputOperationHours.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputOperationHours.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputOperationHours.Enabled = false;
            this.intInputOperationHours.Location = new System.Drawing.Point(255, 456);
            this.intInputOperationHours.MaxValue = 23;
            this.intInputOperationHours.MinValue = 0;
            this.intInputOperationHours.Name = "intInputOperationHours";
            this.intInputOperationHours.ShowUpDown = true;
            this.intInputOperationHours.Size = new System.Drawing.Size(70, 21);
            this.intInputOperationHours.TabIndex = 35;
            this.intInputOperationHours.Value = 23;
            // 
            // intInputOperationMinutes
            // 
            this.intInputOperationMinutes.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputOperationMinutes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputOperationMinutes.Enabled = false;
            this.intInputOperationMinutes.Location = new System.Drawing.Point(390, 456);
            this.intInputOperationMinutes.MaxValue = 59;
            this.intInputOperationMinutes.MinValue = 1;
            this.intInputOperationMinutes.Name = "intInputOperationMinutes";
            this.intInputOperationMinutes.ShowUpDown = true;
            this.intInputOperationMinutes.Size = new System.Drawing.Size(70, 21);
            this.intInputOperationMinutes.TabIndex = 37;
            this.intInputOperationMinutes.Value = 59;
            // 
            // lblOperationHours
            // 
            this.lblOperationHours.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOperationHours.Enabled = false;
            this.lblOperationHours.Location = new System.Drawing.Point(335, 457);
            this.lblOperationHours.Name = "lblOperationHours";
            this.lblOperationHours.Size = new System.Drawing.Size(40, 19);
            this.lblOperationHours.TabIndex = 36;
            this.lblOperationHours.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_HOUR_50";
            this.lblOperationHours.Text = "hours";
            // 
            // lblOperationMinutes
            // 
            this.lblOperationMinutes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOperationMinutes.Enabled = false;
            this.lblOperationMinutes.Location = new System.Drawing.Point(470, 457);
            this.lblOperationMinutes.Name = "lblOperationMinutes";
            this.lblOperationMinutes.Size = new System.Drawing.Size(160, 19);
            this.lblOperationMinutes.TabIndex = 38;
            this.lblOperationMinutes.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_MINUTE_50";
            this.lblOperationMinutes.Text = "minutes ago";
            // 
            // chkOperationSpecifyMaximumItems
            // 
            this.chkOperationSpecifyMaximumItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOperationSpecifyMaximumItems.Enabled = false;
            this.chkOperationSpecifyMaximumItems.Location = new System.Drawing.Point(28, 485);
            this.chkOperationSpecifyMaximumItems.Name = "chkOperationSpecifyMaximumItems";
            this.chkOperationSpecifyMaximumItems.Size = new System.Drawing.Size(225, 16);
            this.chkOperationSpecifyMaximumItems.TabIndex = 39;
            this.chkOperationSpecifyMaximumItems.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_SPECIFY_ITMES_50";
            this.chkOperationSpecifyMaximumItems.Text = "Specify the maximum number of items:";
            // 
            // intInputOperationItems
            // 
            this.intInputOperationItems.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputOperationItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputOperationItems.Enabled = false;
            this.intInputOperationItems.Location = new System.Drawing.Point(255, 483);
            this.intInputOperationItems.MaxValue = 1024;
            this.intInputOperationItems.MinValue = 1;
            this.intInputOperationItems.Name = "intInputOperationItems";
            this.intInputOperationItems.ShowUpDown = true;
            this.intInputOperationItems.Size = new System.Drawing.Size(70, 21);
            this.intInputOperationItems.TabIndex = 40;
            this.intInputOperationItems.Value = 1024;
            // 
            // lblOperationItems
            // 
            this.lblOperationItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOperationItems.Enabled = false;
            this.lblOperationItems.Location = new System.Drawing.Point(335, 484);
            this.lblOperationItems.Name = "lblOperationItems";
            this.lblOperationItems.Size = new System.Drawing.Size(40, 19);
            this.lblOperationItems.TabIndex = 41;
            this.lblOperationItems.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_ITEMS_50";
            this.lblOperationItems.Text = "Items";
            // 
            // lblLine1
            // 
            this.lblLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(163, 67);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(456, 1);
            this.lblLine1.TabIndex = 0;
            this.lblLine1.Text = "Line1";
            // 
            // lblLine2
            // 
            this.lblLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine2.Location = new System.Drawing.Point(163, 314);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(456, 1);
            this.lblLine2.TabIndex = 0;
            this.lblLine2.Text = "Line2";
            // 
            // lblLine3
            // 
            this.lblLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLine3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine3.Location = new System.Drawing.Point(163, 442);
            this.lblLine3.Name = "lblLine3";
            this.lblLine3.Size = new System.Drawing.Size(456, 1);
            this.lblLine3.TabIndex = 0;
            this.lblLine3.Text = "Line3";
            // 
            // txtSpecifyBlockNumber
            // 
            this.txtSpecifyBlockNumber.Border.Class = "TextBoxBorder";
            this.txtSpecifyBlockNumber.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSpecifyBlockNumber.Enabled = false;
            this.txtSpecifyBlockNumber.EnableTextEncoding = false;
            this.txtSpecifyBlockNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSpecifyBlockNumber.Location = new System.Drawing.Point(184, 24);
            this.txtSpecifyBlockNumber.MaxByteLength = ((uint)(0u));
            this.txtSpecifyBlockNumber.Name = "txtSpecifyBlockNumber";
            this.txtSpecifyBlockNumber.Size = new System.Drawing.Size(200, 21);
            this.txtSpecifyBlockNumber.TabIndex = 11;
            this.txtSpecifyBlockNumber.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtSpecifyBlockNumber.TextEncoding")));
            // 
            // pnlOutputFormat
            // 
            this.pnlOutputFormat.Controls.Add(this.radioOutputChannel);
            this.pnlOutputFormat.Controls.Add(this.radioOutputMessage);
            this.pnlOutputFormat.Location = new System.Drawing.Point(28, 105);
            this.pnlOutputFormat.Name = "pnlOutputFormat";
            this.pnlOutputFormat.Size = new System.Drawing.Size(591, 46);
            this.pnlOutputFormat.TabIndex = 4;
            // 
            // pnlRangeBlocks
            // 
            this.pnlRangeBlocks.Controls.Add(this.radioAll);
            this.pnlRangeBlocks.Controls.Add(this.radioSpecifyBlockNumber);
            this.pnlRangeBlocks.Controls.Add(this.txtSpecifyBlockNumber);
            this.pnlRangeBlocks.Location = new System.Drawing.Point(28, 176);
            this.pnlRangeBlocks.Name = "pnlRangeBlocks";
            this.pnlRangeBlocks.Size = new System.Drawing.Size(591, 46);
            this.pnlRangeBlocks.TabIndex = 8;
            // 
            // EmailSettingAttachFileDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(640, 547);
            this.Controls.Add(this.pnlRangeBlocks);
            this.Controls.Add(this.pnlOutputFormat);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblSelectAttachedFile);
            this.Controls.Add(this.chkScreenshot);
            this.Controls.Add(this.chkFileOfAlarmLog);
            this.Controls.Add(this.lblOutputFormat);
            this.Controls.Add(this.lblRangeOfBlocks);
            this.Controls.Add(this.lblCommOfSpecifyBlockNum);
            this.Controls.Add(this.chkAlarmSpecifyTime);
            this.Controls.Add(this.intInputAlarmHours);
            this.Controls.Add(this.intInputAlarmMinutes);
            this.Controls.Add(this.lblAlarmHours);
            this.Controls.Add(this.lblAlarmMinutes);
            this.Controls.Add(this.chkAlarmSpecifyMaximumItems);
            this.Controls.Add(this.intInputAlarmItems);
            this.Controls.Add(this.lblAlarmItems);
            this.Controls.Add(this.chkFileOfDataLog);
            this.Controls.Add(this.lblChannelNumber);
            this.Controls.Add(this.txtChannelNumber);
            this.Controls.Add(this.lblCommOfChannelNumber);
            this.Controls.Add(this.chkDataSpecifyTime);
            this.Controls.Add(this.intInputDataHours);
            this.Controls.Add(this.intInputDataMinutes);
            this.Controls.Add(this.lblDataHours);
            this.Controls.Add(this.lblDataMinutes);
            this.Controls.Add(this.chkDataSpecifyMaximumItems);
            this.Controls.Add(this.intInputDataItems);
            this.Controls.Add(this.lblDataItems);
            this.Controls.Add(this.chkFileOfOperationLog);
            this.Controls.Add(this.chkOperationSpecifyTime);
            this.Controls.Add(this.intInputOperationHours);
            this.Controls.Add(this.intInputOperationMinutes);
            this.Controls.Add(this.lblOperationHours);
            this.Controls.Add(this.lblOperationMinutes);
            this.Controls.Add(this.chkOperationSpecifyMaximumItems);
            this.Controls.Add(this.intInputOperationItems);
            this.Controls.Add(this.lblOperationItems);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblLine3);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmailSettingAttachFileDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_EMAILSETTING_ATTACHFILE_DIALOG_50";
            this.Text = "Attach Files";
            ((System.ComponentModel.ISupportInitialize)(this.intInputAlarmHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputAlarmMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputAlarmItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputDataHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputDataMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputDataItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputOperationHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputOperationMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputOperationItems)).EndInit();
            this.pnlOutputFormat.ResumeLayout(false);
            this.pnlRangeBlocks.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
