/*
 * Defines a modal Global Script dialog built from DotNetBar controls on two tabs. The General tab
 * holds a script ID picker, a read-only name and a read-only multi-line code view. The Trigger
 * Condition tab holds trigger type, device address, a timer value and a write-only-on-change
 * option. The controls are public fields, and the class itself only lays them out and handles help
 * and key routing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    #region Class GlobalScriptDialog

    public class GlobalScriptDialog : Form
    {
        #region Declarations

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// No DialogResult is set on this button; the form uses it as AcceptButton.
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        public DevComponents.DotNetBar.LabelX lblDevice;
        public DevComponents.DotNetBar.LabelX lblTriggerType;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbTriggerType;
        public DevComponents.DotNetBar.TabItem tabTriggerCond;
        public DevComponents.DotNetBar.TabItem tabGeneral;
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        public DevComponents.DotNetBar.LabelX lblScriptId;
        public DevComponents.DotNetBar.LabelX lblScriptName;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxUseGlobalScript;
        public DevComponents.DotNetBar.Controls.TextBoxX txtScriptName;
        /// <summary>
        /// Starts disabled, with the "..." button beside it.
        /// </summary>
        public DevComponents.Editors.IntegerInput intInputScriptId;
        public DevComponents.DotNetBar.ButtonX btnScriptId;
        public DevComponents.DotNetBar.TabControl m_tabControlAlarmLogSetting;
        /// <summary>
        /// Its DialogResult is Cancel, so clicking it closes a modal ShowDialog with that result.
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnDevice;
        /// <summary>
        /// Limited to 0 through 3600000, starting at 1000.
        /// </summary>
        public DevComponents.Editors.IntegerInput ipspinbtnTimer;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDevice;
        /// <summary>
        /// Multi-line and read-only, so script text is only shown here.
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX txtScriptCode;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkWriteOnlyChanged;

        #endregion Declarations

        #region Constructor

        public GlobalScriptDialog()
        {
            InitializeComponent();

            // Routes the title-bar help button to the same helper that F1 calls in ProcessCmdKey.
            this.HelpButtonClicked += new CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// key press event processing
        /// </summary>
        /// <param name="msg">message</param>
        /// <param name="keyData">key data</param>
        /// <returns>true/false</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool retVal = true;

            // F1 returns true without calling the base, so the key is consumed and the helper
            // receives null event args.
            if (keyData == Keys.F1)
            {
                // Displays the HELP dialog.
                WindOINV3.CDC.Helper.HelpBtnClicked(this, null);
            }
            else
            {
                // Moving focus first makes the edited control lose focus before the key goes on to
                // default handling.
                if (keyData == Keys.Enter)
                {
                    // When the pressed key is ENTER, the focus moves to the OK button.
                    btnOK.Focus();
                }
                else if (keyData == Keys.Escape)
                {
                    // When the pressed key is ESC, the focus moves to the Cancel button.
                    btnCancel.Focus();
                }

                retVal = base.ProcessCmdKey(ref msg, keyData);
            }

            return retVal;
        }

        /// <summary>
        /// release using resource
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container holds the two tab items created with it; the base call disposes the
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Events

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.ipspinbtnTimer = new DevComponents.Editors.IntegerInput();
            this.chkWriteOnlyChanged = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDevice = new DevComponents.DotNetBar.LabelX();
            this.lblTriggerType = new DevComponents.DotNetBar.LabelX();
            this.cmbTriggerType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnDevice = new DevComponents.DotNetBar.ButtonX();
            this.tabTriggerCond = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabGeneral = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.txtScriptCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblScriptId = new DevComponents.DotNetBar.LabelX();
            this.lblScriptName = new DevComponents.DotNetBar.LabelX();
            this.chkBoxUseGlobalScript = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtScriptName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.intInputScriptId = new DevComponents.Editors.IntegerInput();
            this.btnScriptId = new DevComponents.DotNetBar.ButtonX();
            this.m_tabControlAlarmLogSetting = new DevComponents.DotNetBar.TabControl();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipspinbtnTimer)).BeginInit();
            this.tabControlPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputScriptId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControlAlarmLogSetting)).BeginInit();
            this.m_tabControlAlarmLogSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(405, 446);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 8;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.ipspinbtnTimer);
            this.tabControlPanel1.Controls.Add(this.chkWriteOnlyChanged);
            this.tabControlPanel1.Controls.Add(this.txtDevice);
            this.tabControlPanel1.Controls.Add(this.lblDevice);
            this.tabControlPanel1.Controls.Add(this.lblTriggerType);
            this.tabControlPanel1.Controls.Add(this.cmbTriggerType);
            this.tabControlPanel1.Controls.Add(this.btnDevice);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(560, 404);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 0;
            this.tabControlPanel1.TabItem = this.tabTriggerCond;
            // 
            // ipspinbtnTimer
            // 
            // 
            // 
            // 
            this.ipspinbtnTimer.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipspinbtnTimer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipspinbtnTimer.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipspinbtnTimer.Location = new System.Drawing.Point(142, 38);
            this.ipspinbtnTimer.MaxValue = 3600000;
            this.ipspinbtnTimer.MinValue = 0;
            this.ipspinbtnTimer.Name = "ipspinbtnTimer";
            this.ipspinbtnTimer.ShowUpDown = true;
            this.ipspinbtnTimer.Size = new System.Drawing.Size(70, 21);
            this.ipspinbtnTimer.TabIndex = 5;
            this.ipspinbtnTimer.Value = 1000;
            // 
            // chkWriteOnlyChanged
            // 
            this.chkWriteOnlyChanged.AutoSize = true;
            // 
            // 
            // 
            this.chkWriteOnlyChanged.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkWriteOnlyChanged.Location = new System.Drawing.Point(8, 64);
            this.chkWriteOnlyChanged.Name = "chkWriteOnlyChanged";
            this.chkWriteOnlyChanged.Size = new System.Drawing.Size(407, 17);
            this.chkWriteOnlyChanged.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkWriteOnlyChanged.TabIndex = 7;
            this.chkWriteOnlyChanged.Tag = "TXT=WNV_GLOBAL_SCRIPT_ONLY_WRITE_CHANGED_CONTROL_DEVICE";
            this.chkWriteOnlyChanged.Text = "Write control devices and external device addresses &only when value changes";
            // 
            // txtDevice
            // 
            // 
            // 
            // 
            this.txtDevice.Border.Class = "TextBoxBorder";
            this.txtDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDevice.Enabled = false;
            this.txtDevice.Location = new System.Drawing.Point(142, 38);
            this.txtDevice.Name = "txtDevice";
            this.txtDevice.Size = new System.Drawing.Size(200, 21);
            this.txtDevice.TabIndex = 4;
            // 
            // lblDevice
            // 
            // 
            // 
            // 
            this.lblDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDevice.Location = new System.Drawing.Point(8, 39);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(128, 19);
            this.lblDevice.TabIndex = 3;
            this.lblDevice.Tag = "TXT=WNV_GLOBAL_SCRIPT_DEVICE_50";
            this.lblDevice.Text = "&Device Address:";
            // 
            // lblTriggerType
            // 
            // 
            // 
            // 
            this.lblTriggerType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTriggerType.Location = new System.Drawing.Point(8, 12);
            this.lblTriggerType.Name = "lblTriggerType";
            this.lblTriggerType.Size = new System.Drawing.Size(128, 19);
            this.lblTriggerType.TabIndex = 1;
            this.lblTriggerType.Tag = "TXT=WNV_GLOBAL_SCRIPT_TRIGGER_TYPE_50";
            this.lblTriggerType.Text = "Trigger Type:";
            // 
            // cmbTriggerType
            // 
            this.cmbTriggerType.DisplayMember = "Text";
            this.cmbTriggerType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTriggerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTriggerType.Enabled = false;
            this.cmbTriggerType.FormattingEnabled = true;
            this.cmbTriggerType.ItemHeight = 15;
            this.cmbTriggerType.Location = new System.Drawing.Point(142, 11);
            this.cmbTriggerType.Name = "cmbTriggerType";
            this.cmbTriggerType.Size = new System.Drawing.Size(121, 21);
            this.cmbTriggerType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbTriggerType.TabIndex = 2;
            // 
            // btnDevice
            // 
            this.btnDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDevice.Enabled = false;
            this.btnDevice.Location = new System.Drawing.Point(341, 38);
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.Size = new System.Drawing.Size(20, 21);
            this.btnDevice.TabIndex = 6;
            this.btnDevice.Text = "...";
            this.btnDevice.ThemeAware = true;
            // 
            // tabTriggerCond
            // 
            this.tabTriggerCond.AttachedControl = this.tabControlPanel1;
            this.tabTriggerCond.Name = "tabTriggerCond";
            this.tabTriggerCond.Text = "Trigger Condition";
            // 
            // tabGeneral
            // 
            this.tabGeneral.AttachedControl = this.tabControlPanel5;
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Text = "General";
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.txtScriptCode);
            this.tabControlPanel5.Controls.Add(this.lblScriptId);
            this.tabControlPanel5.Controls.Add(this.lblScriptName);
            this.tabControlPanel5.Controls.Add(this.chkBoxUseGlobalScript);
            this.tabControlPanel5.Controls.Add(this.txtScriptName);
            this.tabControlPanel5.Controls.Add(this.intInputScriptId);
            this.tabControlPanel5.Controls.Add(this.btnScriptId);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(560, 404);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 0;
            this.tabControlPanel5.TabItem = this.tabGeneral;
            this.tabControlPanel5.Tag = "";
            // 
            // txtScriptCode
            // 
            // 
            // 
            // 
            this.txtScriptCode.Border.Class = "TextBoxBorder";
            this.txtScriptCode.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtScriptCode.Location = new System.Drawing.Point(24, 88);
            this.txtScriptCode.Multiline = true;
            this.txtScriptCode.Name = "txtScriptCode";
            this.txtScriptCode.ReadOnly = true;
            this.txtScriptCode.Size = new System.Drawing.Size(515, 304);
            this.txtScriptCode.TabIndex = 7;
            // 
            // lblScriptId
            // 
            // 
            // 
            // 
            this.lblScriptId.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScriptId.Location = new System.Drawing.Point(24, 35);
            this.lblScriptId.Name = "lblScriptId";
            this.lblScriptId.Size = new System.Drawing.Size(100, 19);
            this.lblScriptId.TabIndex = 2;
            this.lblScriptId.Tag = "TXT=WNV_GLOBAL_SCRIPT_SCRIPT_ID_50";
            this.lblScriptId.Text = "Script ID:";
            // 
            // lblScriptName
            // 
            // 
            // 
            // 
            this.lblScriptName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScriptName.Location = new System.Drawing.Point(24, 62);
            this.lblScriptName.Name = "lblScriptName";
            this.lblScriptName.Size = new System.Drawing.Size(99, 19);
            this.lblScriptName.TabIndex = 5;
            this.lblScriptName.Tag = "TXT=WNV_GLOBAL_SCRIPT_SCRIPT_NAME_50";
            this.lblScriptName.Text = "Script  Name:";
            // 
            // chkBoxUseGlobalScript
            // 
            // 
            // 
            // 
            this.chkBoxUseGlobalScript.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxUseGlobalScript.Location = new System.Drawing.Point(8, 12);
            this.chkBoxUseGlobalScript.Name = "chkBoxUseGlobalScript";
            this.chkBoxUseGlobalScript.Size = new System.Drawing.Size(200, 16);
            this.chkBoxUseGlobalScript.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxUseGlobalScript.TabIndex = 1;
            this.chkBoxUseGlobalScript.Tag = "";
            this.chkBoxUseGlobalScript.Text = "Use Global Script 1";
            // 
            // txtScriptName
            // 
            // 
            // 
            // 
            this.txtScriptName.Border.Class = "TextBoxBorder";
            this.txtScriptName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtScriptName.Location = new System.Drawing.Point(129, 61);
            this.txtScriptName.Name = "txtScriptName";
            this.txtScriptName.ReadOnly = true;
            this.txtScriptName.Size = new System.Drawing.Size(246, 21);
            this.txtScriptName.TabIndex = 6;
            // 
            // intInputScriptId
            // 
            // 
            // 
            // 
            this.intInputScriptId.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputScriptId.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputScriptId.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputScriptId.Enabled = false;
            this.intInputScriptId.Location = new System.Drawing.Point(130, 34);
            this.intInputScriptId.Name = "intInputScriptId";
            this.intInputScriptId.ShowUpDown = true;
            this.intInputScriptId.Size = new System.Drawing.Size(70, 21);
            this.intInputScriptId.TabIndex = 3;
            // 
            // btnScriptId
            // 
            this.btnScriptId.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnScriptId.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnScriptId.Location = new System.Drawing.Point(199, 34);
            this.btnScriptId.Name = "btnScriptId";
            this.btnScriptId.Size = new System.Drawing.Size(20, 21);
            this.btnScriptId.TabIndex = 4;
            this.btnScriptId.Text = "...";
            this.btnScriptId.ThemeAware = true;
            // 
            // m_tabControlAlarmLogSetting
            // 
            this.m_tabControlAlarmLogSetting.CanReorderTabs = false;
            // 
            // 
            // 
            // 
            // 
            // 
            this.m_tabControlAlarmLogSetting.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.m_tabControlAlarmLogSetting.ColorScheme.TabBackground2 = System.Drawing.Color.Empty;
            this.m_tabControlAlarmLogSetting.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.m_tabControlAlarmLogSetting.ColorScheme.TabItemBackground2 = System.Drawing.SystemColors.Control;
            this.m_tabControlAlarmLogSetting.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(235))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(168))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(89))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(141))))), 1F)});
            // 
            // 
            // 
            this.m_tabControlAlarmLogSetting.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.m_tabControlAlarmLogSetting.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.m_tabControlAlarmLogSetting.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.m_tabControlAlarmLogSetting.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
            this.m_tabControlAlarmLogSetting.Controls.Add(this.tabControlPanel1);
            this.m_tabControlAlarmLogSetting.Controls.Add(this.tabControlPanel5);
            this.m_tabControlAlarmLogSetting.Location = new System.Drawing.Point(12, 12);
            this.m_tabControlAlarmLogSetting.Name = "m_tabControlAlarmLogSetting";
            this.m_tabControlAlarmLogSetting.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_tabControlAlarmLogSetting.SelectedTabIndex = 1;
            this.m_tabControlAlarmLogSetting.Size = new System.Drawing.Size(560, 428);
            this.m_tabControlAlarmLogSetting.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Dock;
            this.m_tabControlAlarmLogSetting.TabIndex = 4;
            this.m_tabControlAlarmLogSetting.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.m_tabControlAlarmLogSetting.Tabs.Add(this.tabGeneral);
            this.m_tabControlAlarmLogSetting.Tabs.Add(this.tabTriggerCond);
            this.m_tabControlAlarmLogSetting.Text = "tabControl1";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(491, 446);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // GlobalScriptDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(583, 482);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.m_tabControlAlarmLogSetting);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GlobalScriptDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "";
            this.Text = "Global Script";
            this.tabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipspinbtnTimer)).EndInit();
            this.tabControlPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intInputScriptId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControlAlarmLogSetting)).EndInit();
            this.m_tabControlAlarmLogSetting.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }

    #endregion Class GlobalScriptDialog
}
