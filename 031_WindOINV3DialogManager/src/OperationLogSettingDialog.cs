/*
 * Adds the operation log controls to the inherited data log dialog by stacking them in one
 * auto-sized panel on tabControlPanel5. The constructor builds every control and groups the event
 * check boxes and the trigger controls through AddToGroup. No events are attached here, so the
 * code that shows the dialog reads and sets the public fields.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// The data log settings dialog with the operation log's own controls added to its general
    /// tab: enabling the log, the events that are logged, the trigger condition, clearing the log
    /// data, the data labels and the number of stored data device.
    /// </summary>
    public class OperationLogSettingDialog : DataLogIndividualSettingsDialog
    {
        public CheckBoxX chkEnableOpLogSetting;
        public GroupBox grpTargetEvents;
        public CheckBoxX chkPowerOn;
        public CheckBoxX chkSwitchtoBaseScr;
        public CheckBoxX chkPressButtons;
        public CheckBoxX chkWriteDatatoDevice;
        public CheckBoxX chkChangeUsers;
        public CheckBoxX chkOpModes;
        public GroupBox grpTriggerCondition;
        public RadioButton rdoTriggerAlways;
        public RadioButton rdoTriggerDevice;
        public TextBoxX txtTriggerDevice;
        public ButtonX btnTriggerConditionDevice;
        public CheckBoxX chkClearLogData;
        public ButtonX btnEditDataLabels;
        public TextBoxX txtNoOfStoredDevice;
        public ButtonX btnNoOfStoredData;

        public OperationLogSettingDialog()
        {
            // This runs once the base constructor has finished, so the inherited tabControlPanel5
            // must already exist; if it were null, adding the panel would throw
            // NullReferenceException.
            InitializeOperationLogComponent();
        }

        private void InitializeOperationLogComponent()
        {
            this.chkEnableOpLogSetting = new CheckBoxX();
            this.grpTargetEvents = new GroupBox();
            this.chkPowerOn = new CheckBoxX();
            this.chkSwitchtoBaseScr = new CheckBoxX();
            this.chkPressButtons = new CheckBoxX();
            this.chkWriteDatatoDevice = new CheckBoxX();
            this.chkChangeUsers = new CheckBoxX();
            this.chkOpModes = new CheckBoxX();
            this.grpTriggerCondition = new GroupBox();
            this.rdoTriggerAlways = new RadioButton();
            this.rdoTriggerDevice = new RadioButton();
            this.txtTriggerDevice = new TextBoxX();
            this.btnTriggerConditionDevice = new ButtonX();
            this.chkClearLogData = new CheckBoxX();
            this.btnEditDataLabels = new ButtonX();
            this.txtNoOfStoredDevice = new TextBoxX();
            this.btnNoOfStoredData = new ButtonX();
            FlowLayoutPanel panel = new FlowLayoutPanel();
            this.SuspendLayout();
            // The panel is docked to the bottom, grows and shrinks with its contents and flows top
            // to bottom without wrapping, so each control lands under the one before it and the
            // panel is as tall as the whole stack.
            panel.Dock = DockStyle.Bottom;
            panel.AutoSize = true;
            panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel.FlowDirection = FlowDirection.TopDown;
            panel.WrapContents = false;
            this.chkEnableOpLogSetting.Text = "Enable operation log";
            this.chkEnableOpLogSetting.Width = 300;
            panel.Controls.Add(this.chkEnableOpLogSetting);
            this.grpTargetEvents.Text = "Target events";
            this.grpTargetEvents.Size = new System.Drawing.Size(420, 110);
            // There are two columns at x 8 and 210, with rows 28 px apart. AddToGroup widens each
            // check box to 190 px, so the left column ends at 198, before the right column starts,
            // and the right column ends at 400, inside the 420 px group.
            AddToGroup(this.grpTargetEvents, this.chkPowerOn, "Power on", 8, 18);
            AddToGroup(this.grpTargetEvents, this.chkSwitchtoBaseScr, "Switch to base screen", 210, 18);
            AddToGroup(this.grpTargetEvents, this.chkPressButtons, "Press buttons", 8, 46);
            AddToGroup(this.grpTargetEvents, this.chkWriteDatatoDevice, "Write data to device", 210, 46);
            AddToGroup(this.grpTargetEvents, this.chkChangeUsers, "Change users", 8, 74);
            AddToGroup(this.grpTargetEvents, this.chkOpModes, "Operation modes", 210, 74);
            panel.Controls.Add(this.grpTargetEvents);
            this.grpTriggerCondition.Text = "Trigger condition";
            this.grpTriggerCondition.Size = new System.Drawing.Size(420, 80);
            // Both radio buttons sit in grpTriggerCondition, so Windows Forms clears one when the
            // other is checked.
            AddToGroup(this.grpTriggerCondition, this.rdoTriggerAlways, "Always", 8, 18);
            AddToGroup(this.grpTriggerCondition, this.rdoTriggerDevice, "Device", 8, 46);
            // This must follow AddToGroup, which sets radio buttons to 190 px; at 190 px the
            // button would reach x 198 and cover the text box that starts at 110.
            this.rdoTriggerDevice.Width = 100;
            AddToGroup(this.grpTriggerCondition, this.txtTriggerDevice, string.Empty, 110, 46);
            this.txtTriggerDevice.Width = 250;
            // The text box spans x 110 to 360 and the button 366 to 406, both inside the 420 px
            // group.
            AddToGroup(this.grpTriggerCondition, this.btnTriggerConditionDevice, "...", 366, 46);
            this.btnTriggerConditionDevice.Width = 40;
            panel.Controls.Add(this.grpTriggerCondition);
            this.chkClearLogData.Text = "Clear log data";
            this.chkClearLogData.Width = 300;
            panel.Controls.Add(this.chkClearLogData);
            this.btnEditDataLabels.Text = "Data labels...";
            this.btnEditDataLabels.Width = 120;
            panel.Controls.Add(this.btnEditDataLabels);
            this.txtNoOfStoredDevice.Width = 300;
            panel.Controls.Add(this.txtNoOfStoredDevice);
            this.btnNoOfStoredData.Text = "...";
            this.btnNoOfStoredData.Width = 40;
            panel.Controls.Add(this.btnNoOfStoredData);
            this.tabControlPanel5.Controls.Add(panel);
            // The stacked panel can be taller than the tab, and scroll bars let the lower controls
            // be reached.
            this.tabControlPanel5.AutoScroll = true;
            this.Name = "OperationLogSettingDialog";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Places a control at a position relative to the group and sets its caption; an empty
        /// caption clears a text box. Only check boxes and radio buttons get the fixed 190 px
        /// width, so callers set any other width afterwards.
        /// </summary>
        private static void AddToGroup(GroupBox group, Control control, string text, int x, int y)
        {
            control.Text = text;
            control.Location = new System.Drawing.Point(x, y);
            if (control is CheckBoxX || control is RadioButton)
            {
                control.Width = 190;
            }
            group.Controls.Add(control);
        }
    }
}
