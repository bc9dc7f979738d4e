/*
 * A fixed-size dialog that lays out five trigger-condition panels. Each panel has Value and Device
 * radio-style check boxes, a numeric input, a device text box with a "..." browse button, and a
 * Not check box. Panels 1, 2 and 4 also hold an operator combo box. The fields are public and the
 * class wires up no handlers for them, so callers fill the controls, react to their events and
 * read them back after the dialog closes. Both F1 and the title-bar help button go to the same
 * shared help delegate. Only Cancel carries a DialogResult, so closing on OK is left to whatever
 * handles btnOk.Click.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindOINV3.Common;
using WindOINV3.Global;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Represents the Trigger conditions dialog
    /// </summary>
    public class TriggerConditionSettingsDialogue : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Contains the first Trigger condition's Value or Device source device instance
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX txtDisplayDevice_1;

        /// <summary>
        /// Contains the first Trigger condition's Value or Device source device instance browsing button
        /// </summary>
        public ButtonX btnDisplayDevice_1;

        /// <summary>
        /// Contains the first Trigger condition's Value check box
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rbValue_1;

        /// <summary>
        /// Contains the first Trigger condition's Value input
        /// </summary>
        public WNVNumericUpDownControl numInput_1;

        /// <summary>
        /// Contains the first Trigger condition's operator type
        /// </summary>
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbOperatorType_1;

        /// <summary>
        /// Contains the first Trigger condition's negation 
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX chkNot_1;

        /// <summary>
        /// Contains the second Trigger condition's negation 
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX chkNot_2;

        /// <summary>
        /// Contains the second Trigger condition's operator type
        /// </summary>
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbOperatorType_2;

        /// <summary>
        /// Contains the second Trigger condition's Value or Device source device instance
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX txtDisplayDevice_2;

        /// <summary>
        /// Contains the second Trigger condition's Value or Device source device instance browsing button
        /// </summary>
        public ButtonX btnDisplayDevice_2;

        /// <summary>
        /// Contains the second Trigger condition's Device check box
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rbDevice_2;

        /// <summary>
        /// Contains the second Trigger condition's Value check box
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rbValue_2;

        /// <summary>
        /// Contains the second Trigger condition's Value input
        /// </summary>
        public WNVNumericUpDownControl numInput_2;

        /// <summary>
        /// Contains the third Trigger condition's negation 
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX chkNot_3;

        /// <summary>
        /// Contains the third Trigger condition's operator type
        /// </summary>
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbOperatorType_3;

        /// <summary>
        /// Contains the third Trigger condition's Value or Device source device instance
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX txtDisplayDevice_3;

        /// <summary>
        /// Contains the third Trigger condition's Value or Device source device instance browsing button
        /// </summary>
        public ButtonX btnDisplayDevice_3;

        /// <summary>
        /// Contains the third Trigger condition's Device check box
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rbDevice_3;

        /// <summary>
        /// Contains the third Trigger condition's Value check box
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rbValue_3;

        /// <summary>
        /// Contains the third Trigger condition's Value input
        /// </summary>
        public WNVNumericUpDownControl numInput_3;

        /// <summary>
        /// Contains the fourth Trigger condition's negation 
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX chkNot_4;

        /// <summary>
        /// Contains the fourth Trigger condition's operator type 
        /// </summary>
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbOperatorType_4;

        /// <summary>
        /// Contains the fourth Trigger condition's Value or Device source device instance
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX txtDisplayDevice_4;

        /// <summary>
        /// Contains the fourth Trigger condition's Value or Device source device instance browsing button
        /// </summary>
        public ButtonX btnDisplayDevice_4;

        /// <summary>
        /// Contains the fourth Trigger condition's Device check box
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rbDevice_4;

        /// <summary>
        /// Contains the fourth Trigger condition's Value check box
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rbValue_4;

        /// <summary>
        /// Contains the fourth Trigger condition's Value input
        /// </summary>
        public WNVNumericUpDownControl numInput_4;

        /// <summary>
        /// Contains the fifth Trigger condition's negation
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX chkNot_5;

        /// <summary>
        /// Contains the fifth Trigger condition's Value or Device source device instance
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX txtDisplayDevice_5;

        /// <summary>
        /// Contains the fifth Trigger condition's Value or Device source device instance browsing button
        /// </summary>
        public ButtonX btnDisplayDevice_5;

        /// <summary>
        /// Contains the fifth Trigger condition's Device check box
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rbDevice_5;

        /// <summary>
        /// Contains the fifth Trigger condition's Value check box
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rbValue_5;

        /// <summary>
        /// Contains the fifth Trigger condition's Value input
        /// </summary>
        public WNVNumericUpDownControl numInput_5;

        /// <summary>
        /// Contains the first Trigger condition's Device check box
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rbDevice_1;
        /// <summary>
        /// These panels group each condition's controls, so child locations such as (0, 23) are
        /// relative to their panel. Panels 1, 2 and 3 form the top row at y 12, and panels 4 and 5
        /// sit below at y 92. Panels 3 and 5 are narrower (226 instead of 324) because they hold no
        /// operator combo box.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;

        /// <summary>
        /// Contains the cancel button
        /// </summary>
        public ButtonX btnCancel;

        /// <summary>
        /// Contains the ok button
        /// </summary>
        public ButtonX btnOk;

        /// <summary>
        /// Initializes a new instance of the <see cref="TriggerConditionSettingsDialogue"/> class.
        /// </summary>
        public TriggerConditionSettingsDialogue()
        {
            // Every public control is created here, so a caller can read or set the fields only
            // after the constructor returns; before that they are null.
            InitializeComponent();
            // The title-bar help button is shown only because the designer sets HelpButton and
            // turns off both the Minimize and Maximize boxes. Clicking it and pressing F1 both end
            // up in the same delegate.
            HelpButtonClicked += CDC.Helper.HelpBtnClicked.Invoke;
        }

        /// <summary>
        /// Shows the help on F1 and passes all other keys on.
        /// </summary>
        /// <param name="msg">Windows Message</param>
        /// <param name="keyData">Key Data</param>
        /// <returns>Process Key</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // This starts as true, so the F1 branch reports the key as handled and it is not
            // passed any further.
            bool processKey = true;

            // This compares the whole key value, so F1 with a modifier such as Shift+F1 does not
            // match and goes to the base class instead.
            if (Keys.F1 == keyData)
            {
                // The sender is this form and the event args are null, unlike the title-bar path,
                // which supplies real event args. The delegate must therefore cope with null args.
                CDC.Helper.HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                // Every other key goes to the standard WinForms handling, and its result tells the
                // caller whether the key was consumed.
                processKey = base.ProcessCmdKey(ref msg, keyData);
            }
            // Returning true stops further processing of the message, and returning false lets the
            // key reach the focused control.
            return processKey;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent as shown never assigns components, so this branch runs only if
            // something else sets it. The null check keeps Dispose from throwing when it stays
            // unset.
            if (disposing && (components != null))
            {
                // This releases only the items registered in the container; the child controls are
                // disposed separately through the base call.
                components.Dispose();
            }
            // This always runs, whether disposing is true or false, so the base Form still tears
            // down its handle and child controls when the container is absent.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtDisplayDevice_1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDisplayDevice_1 = new DevComponents.DotNetBar.ButtonX();
            this.rbDevice_1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbValue_1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.numInput_1 = new WNVNumericUpDownControl();
            this.cmbOperatorType_1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkNot_1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkNot_2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbOperatorType_2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtDisplayDevice_2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDisplayDevice_2 = new DevComponents.DotNetBar.ButtonX();
            this.rbDevice_2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbValue_2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.numInput_2 = new WNVNumericUpDownControl();
            this.chkNot_3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbOperatorType_3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtDisplayDevice_3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDisplayDevice_3 = new DevComponents.DotNetBar.ButtonX();
            this.rbDevice_3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbValue_3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.numInput_3 = new WNVNumericUpDownControl();
            this.chkNot_4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbOperatorType_4 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtDisplayDevice_4 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDisplayDevice_4 = new DevComponents.DotNetBar.ButtonX();
            this.rbDevice_4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbValue_4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.numInput_4 = new WNVNumericUpDownControl();
            this.chkNot_5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtDisplayDevice_5 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDisplayDevice_5 = new DevComponents.DotNetBar.ButtonX();
            this.rbDevice_5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbValue_5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.numInput_5 = new WNVNumericUpDownControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.numInput_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInput_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInput_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInput_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInput_5)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDisplayDevice_1
            // 
            // 
            // 
            // 
            this.txtDisplayDevice_1.Border.Class = "TextBoxBorder";
            this.txtDisplayDevice_1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDisplayDevice_1.Location = new System.Drawing.Point(0, 23);
            this.txtDisplayDevice_1.Name = "txtDisplayDevice_1";
            this.txtDisplayDevice_1.Size = new System.Drawing.Size(200, 21);
            this.txtDisplayDevice_1.TabIndex = 8;
            // 
            // btnDisplayDevice_1
            // 
            this.btnDisplayDevice_1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDisplayDevice_1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDisplayDevice_1.Location = new System.Drawing.Point(199, 23);
            this.btnDisplayDevice_1.Name = "btnDisplayDevice_1";
            this.btnDisplayDevice_1.Size = new System.Drawing.Size(20, 21);
            this.btnDisplayDevice_1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDisplayDevice_1.TabIndex = 9;
            this.btnDisplayDevice_1.Text = "...";
            this.btnDisplayDevice_1.ThemeAware = true;
            // 
            // rbDevice_1
            // 
            this.rbDevice_1.AutoSize = true;
            // 
            // 
            // 
            this.rbDevice_1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDevice_1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbDevice_1.Location = new System.Drawing.Point(100, 0);
            this.rbDevice_1.Name = "rbDevice_1";
            this.rbDevice_1.Size = new System.Drawing.Size(59, 17);
            this.rbDevice_1.TabIndex = 6;
            this.rbDevice_1.TabStop = false;
            this.rbDevice_1.Tag = "TXT=WNV_TRIGGER_CONDITION_SETTINGS_DEVICE_1_50";
            this.rbDevice_1.Text = "Device";
            // 
            // rbValue_1
            // 
            this.rbValue_1.AutoSize = true;
            // 
            // 
            // 
            this.rbValue_1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbValue_1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbValue_1.Location = new System.Drawing.Point(0, 0);
            this.rbValue_1.Name = "rbValue_1";
            this.rbValue_1.Size = new System.Drawing.Size(54, 17);
            this.rbValue_1.TabIndex = 5;
            this.rbValue_1.TabStop = false;
            this.rbValue_1.Tag = "TXT=WNV_TRIGGER_CONDITION_SETTINGS_VALUE_1_50";
            this.rbValue_1.Text = "Value";
            // 
            // numInput_1
            // 
            this.numInput_1.Location = new System.Drawing.Point(0, 23);
            this.numInput_1.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numInput_1.Name = "numInput_1";
            this.numInput_1.Octal = false;
            this.numInput_1.Size = new System.Drawing.Size(120, 21);
            this.numInput_1.TabIndex = 7;
            this.numInput_1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbOperatorType_1
            // 
            this.cmbOperatorType_1.DisplayMember = "Text";
            this.cmbOperatorType_1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOperatorType_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperatorType_1.FormattingEnabled = true;
            this.cmbOperatorType_1.ItemHeight = 15;
            this.cmbOperatorType_1.Location = new System.Drawing.Point(229, 23);
            this.cmbOperatorType_1.Name = "cmbOperatorType_1";
            this.cmbOperatorType_1.Size = new System.Drawing.Size(90, 21);
            this.cmbOperatorType_1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbOperatorType_1.TabIndex = 10;
            this.cmbOperatorType_1.IntegralHeight = false;
            // 
            // chkNot_1
            // 
            // 
            // 
            // 
            this.chkNot_1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkNot_1.Location = new System.Drawing.Point(0, 50);
            this.chkNot_1.Name = "chkNot_1";
            this.chkNot_1.Size = new System.Drawing.Size(70, 16);
            this.chkNot_1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkNot_1.TabIndex = 11;
            this.chkNot_1.Tag = "TXT=WNV_TRIGGER_CONDITION_SETTINGS_NOT_1_50";
            this.chkNot_1.Text = "Not";
            // 
            // chkNot_2
            // 
            // 
            // 
            // 
            this.chkNot_2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkNot_2.Location = new System.Drawing.Point(0, 50);
            this.chkNot_2.Name = "chkNot_2";
            this.chkNot_2.Size = new System.Drawing.Size(70, 16);
            this.chkNot_2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkNot_2.TabIndex = 18;
            this.chkNot_2.Tag = "TXT=WNV_TRIGGER_CONDITION_SETTINGS_NOT_2_50";
            this.chkNot_2.Text = "Not";
            // 
            // cmbOperatorType_2
            // 
            this.cmbOperatorType_2.DisplayMember = "Text";
            this.cmbOperatorType_2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOperatorType_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperatorType_2.FormattingEnabled = true;
            this.cmbOperatorType_2.ItemHeight = 15;
            this.cmbOperatorType_2.Location = new System.Drawing.Point(229, 23);
            this.cmbOperatorType_2.Name = "cmbOperatorType_2";
            this.cmbOperatorType_2.Size = new System.Drawing.Size(90, 21);
            this.cmbOperatorType_2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbOperatorType_2.TabIndex = 17;
            this.cmbOperatorType_2.IntegralHeight = false;
            // 
            // txtDisplayDevice_2
            // 
            // 
            // 
            // 
            this.txtDisplayDevice_2.Border.Class = "TextBoxBorder";
            this.txtDisplayDevice_2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDisplayDevice_2.Location = new System.Drawing.Point(0, 23);
            this.txtDisplayDevice_2.Name = "txtDisplayDevice_2";
            this.txtDisplayDevice_2.Size = new System.Drawing.Size(200, 21);
            this.txtDisplayDevice_2.TabIndex = 15;
            // 
            // btnDisplayDevice_2
            // 
            this.btnDisplayDevice_2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDisplayDevice_2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDisplayDevice_2.Location = new System.Drawing.Point(199, 23);
            this.btnDisplayDevice_2.Name = "btnDisplayDevice_2";
            this.btnDisplayDevice_2.Size = new System.Drawing.Size(20, 21);
            this.btnDisplayDevice_2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDisplayDevice_2.TabIndex = 16;
            this.btnDisplayDevice_2.Text = "...";
            this.btnDisplayDevice_2.ThemeAware = true;
            // 
            // rbDevice_2
            // 
            this.rbDevice_2.AutoSize = true;
            // 
            // 
            // 
            this.rbDevice_2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDevice_2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbDevice_2.Location = new System.Drawing.Point(100, 0);
            this.rbDevice_2.Name = "rbDevice_2";
            this.rbDevice_2.Size = new System.Drawing.Size(59, 17);
            this.rbDevice_2.TabIndex = 13;
            this.rbDevice_2.TabStop = false;
            this.rbDevice_2.Tag = "TXT=WNV_TRIGGER_CONDITION_SETTINGS_DEVICE_2_50";
            this.rbDevice_2.Text = "Device";
            // 
            // rbValue_2
            // 
            this.rbValue_2.AutoSize = true;
            // 
            // 
            // 
            this.rbValue_2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbValue_2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbValue_2.Location = new System.Drawing.Point(0, 0);
            this.rbValue_2.Name = "rbValue_2";
            this.rbValue_2.Size = new System.Drawing.Size(54, 17);
            this.rbValue_2.TabIndex = 12;
            this.rbValue_2.TabStop = false;
            this.rbValue_2.Tag = "TXT=WNV_TRIGGER_CONDITION_SETTINGS_VALUE_2_50";
            this.rbValue_2.Text = "Value";
            // 
            // numInput_2
            // 
            this.numInput_2.Location = new System.Drawing.Point(0, 23);
            this.numInput_2.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numInput_2.Name = "numInput_2";
            this.numInput_2.Octal = false;
            this.numInput_2.Size = new System.Drawing.Size(120, 21);
            this.numInput_2.TabIndex = 14;
            this.numInput_2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkNot_3
            // 
            // 
            // 
            // 
            this.chkNot_3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkNot_3.Location = new System.Drawing.Point(0, 50);
            this.chkNot_3.Name = "chkNot_3";
            this.chkNot_3.Size = new System.Drawing.Size(70, 16);
            this.chkNot_3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkNot_3.TabIndex = 25;
            this.chkNot_3.Tag = "TXT=WNV_TRIGGER_CONDITION_SETTINGS_NOT_3_50";
            this.chkNot_3.Text = "Not";
            // 
            // cmbOperatorType_3
            // 
            this.cmbOperatorType_3.DisplayMember = "Text";
            this.cmbOperatorType_3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOperatorType_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperatorType_3.FormattingEnabled = true;
            this.cmbOperatorType_3.ItemHeight = 15;
            this.cmbOperatorType_3.Location = new System.Drawing.Point(241, 115);
            this.cmbOperatorType_3.Name = "cmbOperatorType_3";
            this.cmbOperatorType_3.Size = new System.Drawing.Size(90, 21);
            this.cmbOperatorType_3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbOperatorType_3.TabIndex = 24;
            this.cmbOperatorType_3.IntegralHeight = false;
            // 
            // txtDisplayDevice_3
            // 
            // 
            // 
            // 
            this.txtDisplayDevice_3.Border.Class = "TextBoxBorder";
            this.txtDisplayDevice_3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDisplayDevice_3.Location = new System.Drawing.Point(0, 23);
            this.txtDisplayDevice_3.Name = "txtDisplayDevice_3";
            this.txtDisplayDevice_3.Size = new System.Drawing.Size(200, 21);
            this.txtDisplayDevice_3.TabIndex = 22;
            // 
            // btnDisplayDevice_3
            // 
            this.btnDisplayDevice_3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDisplayDevice_3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDisplayDevice_3.Location = new System.Drawing.Point(199, 23);
            this.btnDisplayDevice_3.Name = "btnDisplayDevice_3";
            this.btnDisplayDevice_3.Size = new System.Drawing.Size(20, 21);
            this.btnDisplayDevice_3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDisplayDevice_3.TabIndex = 23;
            this.btnDisplayDevice_3.Text = "...";
            this.btnDisplayDevice_3.ThemeAware = true;
            // 
            // rbDevice_3
            // 
            this.rbDevice_3.AutoSize = true;
            // 
            // 
            // 
            this.rbDevice_3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDevice_3.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbDevice_3.Location = new System.Drawing.Point(100, 0);
            this.rbDevice_3.Name = "rbDevice_3";
            this.rbDevice_3.Size = new System.Drawing.Size(59, 17);
            this.rbDevice_3.TabIndex = 20;
            this.rbDevice_3.TabStop = false;
            this.rbDevice_3.Tag = "TXT=WNV_TRIGGER_CONDITION_SETTINGS_DEVICE_3_50";
            this.rbDevice_3.Text = "Device";
            // 
            // rbValue_3
            // 
            this.rbValue_3.AutoSize = true;
            // 
            // 
            // 
            this.rbValue_3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbValue_3.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbValue_3.Location = new System.Drawing.Point(0, 0);
            this.rbValue_3.Name = "rbValue_3";
            this.rbValue_3.Size = new System.Drawing.Size(54, 17);
            this.rbValue_3.TabIndex = 19;
            this.rbValue_3.TabStop = false;
            this.rbValue_3.Tag = "TXT=WNV_TRIGGER_CONDITION_SETTINGS_VALUE_3_50";
            this.rbValue_3.Text = "Value";
            // 
            // numInput_3
            // 
            this.numInput_3.Location = new System.Drawing.Point(0, 23);
            this.numInput_3.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numInput_3.Name = "numInput_3";
            this.numInput_3.Octal = false;
            this.numInput_3.Size = new System.Drawing.Size(120, 21);
            this.numInput_3.TabIndex = 21;
            this.numInput_3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkNot_4
            // 
            // 
            // 
            // 
            this.chkNot_4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkNot_4.Location = new System.Drawing.Point(0, 50);
            this.chkNot_4.Name = "chkNot_4";
            this.chkNot_4.Size = new System.Drawing.Size(70, 16);
            this.chkNot_4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkNot_4.TabIndex = 32;
            this.chkNot_4.Tag = "TXT=WNV_TRIGGER_CONDITION_SETTINGS_NOT_4_50";
            this.chkNot_4.Text = "Not";
            // 
            // cmbOperatorType_4
            // 
            this.cmbOperatorType_4.DisplayMember = "Text";
            this.cmbOperatorType_4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOperatorType_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperatorType_4.FormattingEnabled = true;
            this.cmbOperatorType_4.ItemHeight = 15;
            this.cmbOperatorType_4.Location = new System.Drawing.Point(229, 23);
            this.cmbOperatorType_4.Name = "cmbOperatorType_4";
            this.cmbOperatorType_4.Size = new System.Drawing.Size(90, 21);
            this.cmbOperatorType_4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbOperatorType_4.TabIndex = 31;
            this.cmbOperatorType_4.IntegralHeight = false;
            // 
            // txtDisplayDevice_4
            // 
            // 
            // 
            // 
            this.txtDisplayDevice_4.Border.Class = "TextBoxBorder";
            this.txtDisplayDevice_4.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDisplayDevice_4.Location = new System.Drawing.Point(0, 23);
            this.txtDisplayDevice_4.Name = "txtDisplayDevice_4";
            this.txtDisplayDevice_4.Size = new System.Drawing.Size(200, 21);
            this.txtDisplayDevice_4.TabIndex = 29;
            // 
            // btnDisplayDevice_4
            // 
            this.btnDisplayDevice_4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDisplayDevice_4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDisplayDevice_4.Location = new System.Drawing.Point(199, 23);
            this.btnDisplayDevice_4.Name = "btnDisplayDevice_4";
            this.btnDisplayDevice_4.Size = new System.Drawing.Size(20, 21);
            this.btnDisplayDevice_4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDisplayDevice_4.TabIndex = 30;
            this.btnDisplayDevice_4.Text = "...";
            this.btnDisplayDevice_4.ThemeAware = true;
            // 
            // rbDevice_4
            // 
            this.rbDevice_4.AutoSize = true;
            // 
            // 
            // 
            this.rbDevice_4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDevice_4.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbDevice_4.Location = new System.Drawing.Point(100, 0);
            this.rbDevice_4.Name = "rbDevice_4";
            this.rbDevice_4.Size = new System.Drawing.Size(59, 17);
            this.rbDevice_4.TabIndex = 27;
            this.rbDevice_4.TabStop = false;
            this.rbDevice_4.Tag = "TXT=WNV_TRIGGER_CONDITION_SETTINGS_DEVICE_4_50";
            this.rbDevice_4.Text = "Device";
            // 
            // rbValue_4
            // 
            this.rbValue_4.AutoSize = true;
            // 
            // 
            // 
            this.rbValue_4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbValue_4.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbValue_4.Location = new System.Drawing.Point(0, 0);
            this.rbValue_4.Name = "rbValue_4";
            this.rbValue_4.Size = new System.Drawing.Size(54, 17);
            this.rbValue_4.TabIndex = 26;
            this.rbValue_4.TabStop = false;
            this.rbValue_4.Tag = "TXT=WNV_TRIGGER_CONDITION_SETTINGS_VALUE_4_50";
            this.rbValue_4.Text = "Value";
            // 
            // numInput_4
            // 
            this.numInput_4.Location = new System.Drawing.Point(0, 23);
            this.numInput_4.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numInput_4.Name = "numInput_4";
            this.numInput_4.Octal = false;
            this.numInput_4.Size = new System.Drawing.Size(120, 21);
            this.numInput_4.TabIndex = 28;
            this.numInput_4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkNot_5
            // 
            // 
            // 
            // 
            this.chkNot_5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkNot_5.Location = new System.Drawing.Point(0, 50);
            this.chkNot_5.Name = "chkNot_5";
            this.chkNot_5.Size = new System.Drawing.Size(70, 16);
            this.chkNot_5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkNot_5.TabIndex = 39;
            this.chkNot_5.Tag = "TXT=WNV_TRIGGER_CONDITION_SETTINGS_NOT_5_50";
            this.chkNot_5.Text = "Not";
            // 
            // txtDisplayDevice_5
            // 
            // 
            // 
            // 
            this.txtDisplayDevice_5.Border.Class = "TextBoxBorder";
            this.txtDisplayDevice_5.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDisplayDevice_5.Location = new System.Drawing.Point(0, 23);
            this.txtDisplayDevice_5.Name = "txtDisplayDevice_5";
            this.txtDisplayDevice_5.Size = new System.Drawing.Size(200, 21);
            this.txtDisplayDevice_5.TabIndex = 36;
            // 
            // btnDisplayDevice_5
            // 
            this.btnDisplayDevice_5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDisplayDevice_5.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDisplayDevice_5.Location = new System.Drawing.Point(199, 23);
            this.btnDisplayDevice_5.Name = "btnDisplayDevice_5";
            this.btnDisplayDevice_5.Size = new System.Drawing.Size(20, 21);
            this.btnDisplayDevice_5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDisplayDevice_5.TabIndex = 37;
            this.btnDisplayDevice_5.Text = "...";
            this.btnDisplayDevice_5.ThemeAware = true;
            // 
            // rbDevice_5
            // 
            this.rbDevice_5.AutoSize = true;
            // 
            // 
            // 
            this.rbDevice_5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDevice_5.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbDevice_5.Location = new System.Drawing.Point(100, 0);
            this.rbDevice_5.Name = "rbDevice_5";
            this.rbDevice_5.Size = new System.Drawing.Size(59, 17);
            this.rbDevice_5.TabIndex = 34;
            this.rbDevice_5.TabStop = false;
            this.rbDevice_5.Tag = "TXT=WNV_TRIGGER_CONDITION_SETTINGS_DEVICE_5_50";
            this.rbDevice_5.Text = "Device";
            // 
            // rbValue_5
            // 
            this.rbValue_5.AutoSize = true;
            // 
            // 
            // 
            this.rbValue_5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbValue_5.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbValue_5.Location = new System.Drawing.Point(0, 0);
            this.rbValue_5.Name = "rbValue_5";
            this.rbValue_5.Size = new System.Drawing.Size(54, 17);
            this.rbValue_5.TabIndex = 33;
            this.rbValue_5.TabStop = false;
            this.rbValue_5.Tag = "TXT=WNV_TRIGGER_CONDITION_SETTINGS_VALUE_5_50";
            this.rbValue_5.Text = "Value";
            // 
            // numInput_5
            // 
            this.numInput_5.Location = new System.Drawing.Point(0, 23);
            this.numInput_5.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numInput_5.Name = "numInput_5";
            this.numInput_5.Octal = false;
            this.numInput_5.Size = new System.Drawing.Size(120, 21);
            this.numInput_5.TabIndex = 35;
            this.numInput_5.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbDevice_1);
            this.panel1.Controls.Add(this.numInput_1);
            this.panel1.Controls.Add(this.rbValue_1);
            this.panel1.Controls.Add(this.btnDisplayDevice_1);
            this.panel1.Controls.Add(this.txtDisplayDevice_1);
            this.panel1.Controls.Add(this.cmbOperatorType_1);
            this.panel1.Controls.Add(this.chkNot_1);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(324, 74);
            this.panel1.TabIndex = 40;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbValue_2);
            this.panel2.Controls.Add(this.numInput_2);
            this.panel2.Controls.Add(this.rbDevice_2);
            this.panel2.Controls.Add(this.btnDisplayDevice_2);
            this.panel2.Controls.Add(this.txtDisplayDevice_2);
            this.panel2.Controls.Add(this.cmbOperatorType_2);
            this.panel2.Controls.Add(this.chkNot_2);
            this.panel2.Location = new System.Drawing.Point(339, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(324, 74);
            this.panel2.TabIndex = 41;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rbValue_3);
            this.panel3.Controls.Add(this.numInput_3);
            this.panel3.Controls.Add(this.rbDevice_3);
            this.panel3.Controls.Add(this.btnDisplayDevice_3);
            this.panel3.Controls.Add(this.txtDisplayDevice_3);
            this.panel3.Controls.Add(this.chkNot_3);
            this.panel3.Location = new System.Drawing.Point(666, 12);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(226, 74);
            this.panel3.TabIndex = 42;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rbValue_4);
            this.panel4.Controls.Add(this.numInput_4);
            this.panel4.Controls.Add(this.rbDevice_4);
            this.panel4.Controls.Add(this.btnDisplayDevice_4);
            this.panel4.Controls.Add(this.txtDisplayDevice_4);
            this.panel4.Controls.Add(this.cmbOperatorType_4);
            this.panel4.Controls.Add(this.chkNot_4);
            this.panel4.Location = new System.Drawing.Point(339, 92);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(324, 74);
            this.panel4.TabIndex = 43;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rbValue_5);
            this.panel5.Controls.Add(this.numInput_5);
            this.panel5.Controls.Add(this.rbDevice_5);
            this.panel5.Controls.Add(this.btnDisplayDevice_5);
            this.panel5.Controls.Add(this.txtDisplayDevice_5);
            this.panel5.Controls.Add(this.chkNot_5);
            this.panel5.Location = new System.Drawing.Point(666, 92);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(226, 74);
            this.panel5.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(805, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.SubItemsExpandWidth = 15;
            this.btnCancel.TabIndex = 44;
            this.btnCancel.Tag = "TXT=WNV_CANCEL";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(719, 172);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 45;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            // 
            // TriggerConditionSettingsDialogue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.AcceptButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(895, 205);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmbOperatorType_3);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(911, 243);
            this.Name = "TriggerConditionSettingsDialogue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Trigger Condition Settings";
            ((System.ComponentModel.ISupportInitialize)(this.numInput_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInput_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInput_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInput_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInput_5)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
