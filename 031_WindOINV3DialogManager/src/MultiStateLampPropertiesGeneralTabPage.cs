/*
 * Builds a WinForms general properties page for a multi-state lamp from DotNetBar controls.
 * InitializeComponent creates and places a part-name box capped at 20 bytes, a panel with
 * radio-style Bit and Value check boxes, and a trigger device address box with a "..." button. The
 * controls are public fields and no handlers are attached here, so the hosting code reads the
 * values and reacts to clicks.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Defines the <see cref="MultiStateLampPropertiesGeneralTabPage" />
    /// </summary>
    public class MultiStateLampPropertiesGeneralTabPage : UserControl
    {
        private IContainer components;

        /// <summary>
        /// Defines the lblPartName
        /// </summary>
        public LabelX lblPartName;

        /// <summary>
        /// Defines the lblTriggerDevice
        /// </summary>
        public LabelX lblTriggerDevice;

        /// <summary>
        /// Defines the btnTriggerDevice
        /// </summary>
        public ButtonX btnTriggerDevice;

        /// <summary>
        /// Defines the txtTriggerDevice
        /// </summary>
        public TextBoxX txtTriggerDevice;

        /// <summary>
        /// Defines the viewSwitchingMethodGroupPanel
        /// </summary>
        public GroupPanel viewSwitchingMethodGroupPanel;

        /// <summary>
        /// Defines the rdoBit
        /// </summary>
        public CheckBoxX rdoBit;

        /// <summary>
        /// Defines the rdoValue
        /// </summary>
        public CheckBoxX rdoValue;

        /// <summary>
        /// Defines the txtPartName
        /// </summary>
        public Global.WNVTextBoxControl txtPartName;

        /// <summary>
        /// Initializes a new instance of the <see cref="MultiStateLampPropertiesGeneralTabPage"/> class.
        /// </summary>
        public MultiStateLampPropertiesGeneralTabPage()
        {
            // Every public control field is assigned here, so they are usable once construction
            // returns.
            InitializeComponent();
        }

        /// <summary>
        /// The Dispose
        /// </summary>
        /// <param name="disposing">The disposing<see cref="bool"/></param>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call always runs so the control's own resources are freed.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// The InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiStateLampPropertiesGeneralTabPage));
            lblPartName = new LabelX();
            txtPartName = new Global.WNVTextBoxControl();
            btnTriggerDevice = new ButtonX();
            txtTriggerDevice = new TextBoxX();
            lblTriggerDevice = new LabelX();
            rdoBit = new CheckBoxX();
            rdoValue = new CheckBoxX();
            viewSwitchingMethodGroupPanel = new GroupPanel();
            viewSwitchingMethodGroupPanel.SuspendLayout();
            SuspendLayout();
            //
            // lblPartName
            //
            // 
            // 
            // 
            this.lblPartName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPartName.Location = new System.Drawing.Point(8, 12);
            this.lblPartName.Name = "lblPartName";
            this.lblPartName.Size = new System.Drawing.Size(81, 19);
            this.lblPartName.TabIndex = 0;
            this.lblPartName.Tag = "TXT=WNV_MULTI_STATE_LAMP_PROPERTIES_GENERAL_PAGE_PART_NAME_50";
            this.lblPartName.Text = "P&art Name:";
            //
            // txtPartName
            //
            // 
            // 
            // 
            this.txtPartName.Border.Class = "TextBoxBorder";
            this.txtPartName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPartName.Location = new System.Drawing.Point(106, 11);
            this.txtPartName.MaxByteLength = ((uint)(20u));
            this.txtPartName.Name = "txtPartName";
            this.txtPartName.Size = new System.Drawing.Size(244, 21);
            this.txtPartName.TabIndex = 1;
            //
            // btnTriggerDevice
            //
            this.btnTriggerDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTriggerDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTriggerDevice.Location = new System.Drawing.Point(352, 99);
            this.btnTriggerDevice.Name = "btnTriggerDevice";
            this.btnTriggerDevice.Size = new System.Drawing.Size(20, 21);
            this.btnTriggerDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTriggerDevice.TabIndex = 7;
            this.btnTriggerDevice.Text = "...";
            this.btnTriggerDevice.ThemeAware = true;
            //
            // txtTriggerDevice
            //
            // 
            // 
            // 
            this.txtTriggerDevice.Border.Class = "TextBoxBorder";
            this.txtTriggerDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTriggerDevice.Location = new System.Drawing.Point(153, 99);
            this.txtTriggerDevice.Name = "txtTriggerDevice";
            this.txtTriggerDevice.Size = new System.Drawing.Size(200, 21);
            this.txtTriggerDevice.TabIndex = 6;
            //
            // lblTriggerDevice
            //
            // 
            // 
            // 
            this.lblTriggerDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTriggerDevice.Location = new System.Drawing.Point(8, 101);
            this.lblTriggerDevice.Name = "lblTriggerDevice";
            this.lblTriggerDevice.Size = new System.Drawing.Size(139, 19);
            this.lblTriggerDevice.TabIndex = 5;
            this.lblTriggerDevice.Tag = "TXT=WNV_MULTI_STATE_LAMP_PROPERTIES_GENERAL_PAGE_TRIGGER_DEVICE_50";
            this.lblTriggerDevice.Text = "&Trigger Device Address";
            //
            // rdoBit
            //
            // 
            // 
            // 
            this.rdoBit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoBit.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoBit.Location = new System.Drawing.Point(16, 6);
            this.rdoBit.Name = "rdoBit";
            this.rdoBit.Size = new System.Drawing.Size(115, 17);
            this.rdoBit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdoBit.TabIndex = 3;
            this.rdoBit.TabStop = false;
            this.rdoBit.Tag = "TXT=WNV_MULTI_STATE_LAMP_PROPERTIES_GENERAL_PAGE_BIT_50";
            this.rdoBit.Text = "&Bit";
            //
            // rdoValue
            //
            // 
            // 
            // 
            this.rdoValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoValue.Location = new System.Drawing.Point(135, 6);
            this.rdoValue.Name = "rdoValue";
            this.rdoValue.Size = new System.Drawing.Size(115, 17);
            this.rdoValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdoValue.TabIndex = 4;
            this.rdoValue.TabStop = false;
            this.rdoValue.Tag = "TXT=WNV_MULTI_STATE_LAMP_PROPERTIES_GENERAL_PAGE_VALUE_50";
            this.rdoValue.Text = "&Value";
            //
            // viewSwitchingMethodGroupPanel
            //
            this.viewSwitchingMethodGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.viewSwitchingMethodGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.rdoValue);
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.rdoBit);
            this.viewSwitchingMethodGroupPanel.DrawTitleBox = false;
            this.viewSwitchingMethodGroupPanel.Location = new System.Drawing.Point(8, 38);
            this.viewSwitchingMethodGroupPanel.Name = "viewSwitchingMethodGroupPanel";
            this.viewSwitchingMethodGroupPanel.Size = new System.Drawing.Size(268, 55);
            // 
            // 
            // 
            this.viewSwitchingMethodGroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.viewSwitchingMethodGroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.viewSwitchingMethodGroupPanel.Style.BackColorGradientAngle = 90;
            this.viewSwitchingMethodGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.viewSwitchingMethodGroupPanel.Style.BorderBottomWidth = 1;
            this.viewSwitchingMethodGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.viewSwitchingMethodGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.viewSwitchingMethodGroupPanel.Style.BorderLeftWidth = 1;
            this.viewSwitchingMethodGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.viewSwitchingMethodGroupPanel.Style.BorderRightWidth = 1;
            this.viewSwitchingMethodGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.viewSwitchingMethodGroupPanel.Style.BorderTopWidth = 1;
            this.viewSwitchingMethodGroupPanel.Style.CornerDiameter = 4;
            this.viewSwitchingMethodGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.viewSwitchingMethodGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.viewSwitchingMethodGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.viewSwitchingMethodGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.viewSwitchingMethodGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodGroupPanel.TabIndex = 2;
            this.viewSwitchingMethodGroupPanel.Tag = "TXT=WNV_MULTI_STATE_LAMP_PROPERTIES_GENERAL_PAGE_ACTION_MODE_50";
            this.viewSwitchingMethodGroupPanel.Text = "Switching Method";
            //
            // MultiStateLampPropertiesGeneralTabPage
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtTriggerDevice);
            Controls.Add(viewSwitchingMethodGroupPanel);
            Controls.Add(btnTriggerDevice);
            Controls.Add(txtPartName);
            Controls.Add(lblPartName);
            Controls.Add(lblTriggerDevice);
            Font = new System.Drawing.Font("Tahoma", 8.25F);
            Name = "MultiStateLampPropertiesGeneralTabPage";
            Size = new System.Drawing.Size(583, 390);
            viewSwitchingMethodGroupPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion Windows フォーム デザイナで生成されたコード
    }
}
