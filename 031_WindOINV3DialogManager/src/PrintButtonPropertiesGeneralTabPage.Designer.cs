using WindOINV3.Global;
using WindOINV3.Common;
namespace WindOINV3.DialogManager
{
    public class PrintButtonPropertiesGeneralTabPage : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DevComponents.DotNetBar.ButtonX offTextBtn;
        public DevComponents.DotNetBar.ButtonX onTextBtn;
        public DevComponents.DotNetBar.ButtonX viewSwitchingMethodDeviceBtn;
        public DevComponents.DotNetBar.Controls.TextBoxX viewSwitchingMethodDeviceTxtBx;
        public DevComponents.DotNetBar.Controls.CheckBoxX viewSwitchingMethodNoImageRb;
        public DevComponents.DotNetBar.Controls.CheckBoxX viewSwitchingMethodDeviceRb;
        public DevComponents.DotNetBar.Controls.CheckBoxX viewSwitchingMethodButtonRb;
        public DevComponents.DotNetBar.Controls.GroupPanel viewSwitchingMethodGroupPanel;
        public DevComponents.DotNetBar.Controls.CheckBoxX printTimeStampChkBx;
        public DevComponents.DotNetBar.LabelX partNameLbl;
        public WNVTextBoxControl partNameTxtBx;

        public DevComponents.DotNetBar.LabelX outPutlbx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx outPutCombox;
        public DevComponents.DotNetBar.LabelX actionModelbx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx actionModecmb;

        public PrintButtonPropertiesGeneralTabPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintButtonPropertiesGeneralTabPage));
            this.partNameLbl = new DevComponents.DotNetBar.LabelX();
            this.partNameTxtBx = new WNVTextBoxControl();
            this.offTextBtn = new DevComponents.DotNetBar.ButtonX();
            this.onTextBtn = new DevComponents.DotNetBar.ButtonX();
            this.viewSwitchingMethodGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.viewSwitchingMethodDeviceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.viewSwitchingMethodDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.viewSwitchingMethodNoImageRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.viewSwitchingMethodDeviceRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.viewSwitchingMethodButtonRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.printTimeStampChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.outPutlbx = new DevComponents.DotNetBar.LabelX();
            this.outPutCombox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.actionModelbx = new DevComponents.DotNetBar.LabelX();
            this.actionModecmb = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.viewSwitchingMethodGroupPanel.SuspendLayout();
            this.SuspendLayout();
            // partNameLbl
            this.partNameLbl.BackColor = System.Drawing.SystemColors.Control;
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameLbl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.partNameLbl.Location = new System.Drawing.Point(8, 12);
            this.partNameLbl.Name = "partNameLbl";
            this.partNameLbl.Size = new System.Drawing.Size(123, 19);
            this.partNameLbl.TabIndex = 1;
            this.partNameLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
            this.partNameLbl.Text = "&Part Name:";
            // partNameTxtBx
            this.partNameTxtBx.Border.Class = "TextBoxBorder";
            this.partNameTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameTxtBx.EnableTextEncoding = false;
            this.partNameTxtBx.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.partNameTxtBx.Location = new System.Drawing.Point(106, 11);
            this.partNameTxtBx.MaxByteLength = ((uint)(20u));
            this.partNameTxtBx.Name = "partNameTxtBx";
            this.partNameTxtBx.Size = new System.Drawing.Size(249, 21);
            this.partNameTxtBx.TabIndex = 2;
            this.partNameTxtBx.TextEncoding = ((System.Text.Encoding)(resources.GetObject("partNameTxtBx.TextEncoding")));
            // offTextBtn
            this.offTextBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.offTextBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.offTextBtn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.offTextBtn.Location = new System.Drawing.Point(357, 9);
            this.offTextBtn.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.offTextBtn.Name = "offTextBtn";
            this.offTextBtn.Size = new System.Drawing.Size(100, 24);
            this.offTextBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.offTextBtn.TabIndex = 3;
            this.offTextBtn.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_OFF_TEXT_50";
            this.offTextBtn.Text = ">> O&FF Text";
            this.offTextBtn.ThemeAware = true;
            // onTextBtn
            this.onTextBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.onTextBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.onTextBtn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.onTextBtn.Location = new System.Drawing.Point(457, 9);
            this.onTextBtn.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.onTextBtn.Name = "onTextBtn";
            this.onTextBtn.Size = new System.Drawing.Size(100, 24);
            this.onTextBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.onTextBtn.TabIndex = 4;
            this.onTextBtn.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_ON_TEXT_50";
            this.onTextBtn.Text = ">> O&N Text";
            this.onTextBtn.ThemeAware = true;
            // viewSwitchingMethodGroupPanel
            this.viewSwitchingMethodGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.viewSwitchingMethodGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodDeviceTxtBx);
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodDeviceBtn);
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodNoImageRb);
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodDeviceRb);
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodButtonRb);
            this.viewSwitchingMethodGroupPanel.DrawTitleBox = false;
            this.viewSwitchingMethodGroupPanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.viewSwitchingMethodGroupPanel.Location = new System.Drawing.Point(8, 92);
            this.viewSwitchingMethodGroupPanel.Name = "viewSwitchingMethodGroupPanel";
            this.viewSwitchingMethodGroupPanel.Size = new System.Drawing.Size(396, 109);
            this.viewSwitchingMethodGroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.viewSwitchingMethodGroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.viewSwitchingMethodGroupPanel.Style.BackColorGradientAngle = 90;
            this.viewSwitchingMethodGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.viewSwitchingMethodGroupPanel.Style.BorderBottomWidth = 1;
            this.viewSwitchingMethodGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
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
            this.viewSwitchingMethodGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodGroupPanel.TabIndex = 10;
            this.viewSwitchingMethodGroupPanel.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_50";
            this.viewSwitchingMethodGroupPanel.Text = "View Switching Method";
            // viewSwitchingMethodDeviceTxtBx
            this.viewSwitchingMethodDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.viewSwitchingMethodDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodDeviceTxtBx.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.viewSwitchingMethodDeviceTxtBx.Location = new System.Drawing.Point(162, 27);
            this.viewSwitchingMethodDeviceTxtBx.Name = "viewSwitchingMethodDeviceTxtBx";
            this.viewSwitchingMethodDeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.viewSwitchingMethodDeviceTxtBx.TabIndex = 13;
            // viewSwitchingMethodDeviceBtn
            this.viewSwitchingMethodDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.viewSwitchingMethodDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.viewSwitchingMethodDeviceBtn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.viewSwitchingMethodDeviceBtn.Location = new System.Drawing.Point(361, 27);
            this.viewSwitchingMethodDeviceBtn.Name = "viewSwitchingMethodDeviceBtn";
            this.viewSwitchingMethodDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.viewSwitchingMethodDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodDeviceBtn.TabIndex = 14;
            this.viewSwitchingMethodDeviceBtn.Text = "...";
            this.viewSwitchingMethodDeviceBtn.ThemeAware = true;
            // viewSwitchingMethodNoImageRb
            this.viewSwitchingMethodNoImageRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodNoImageRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.viewSwitchingMethodNoImageRb.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.viewSwitchingMethodNoImageRb.Location = new System.Drawing.Point(16, 54);
            this.viewSwitchingMethodNoImageRb.Name = "viewSwitchingMethodNoImageRb";
            this.viewSwitchingMethodNoImageRb.Size = new System.Drawing.Size(120, 17);
            this.viewSwitchingMethodNoImageRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodNoImageRb.TabIndex = 15;
            this.viewSwitchingMethodNoImageRb.TabStop = false;
            this.viewSwitchingMethodNoImageRb.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_NO_IMAGE_50";
            this.viewSwitchingMethodNoImageRb.Text = "&No Image";
            // viewSwitchingMethodDeviceRb
            this.viewSwitchingMethodDeviceRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodDeviceRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.viewSwitchingMethodDeviceRb.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.viewSwitchingMethodDeviceRb.Location = new System.Drawing.Point(16, 29);
            this.viewSwitchingMethodDeviceRb.Name = "viewSwitchingMethodDeviceRb";
            this.viewSwitchingMethodDeviceRb.Size = new System.Drawing.Size(130, 17);
            this.viewSwitchingMethodDeviceRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodDeviceRb.TabIndex = 12;
            this.viewSwitchingMethodDeviceRb.TabStop = false;
            this.viewSwitchingMethodDeviceRb.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_DEVICE_50";
            this.viewSwitchingMethodDeviceRb.Text = "De&vice Address";
            // viewSwitchingMethodButtonRb
            this.viewSwitchingMethodButtonRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodButtonRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.viewSwitchingMethodButtonRb.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.viewSwitchingMethodButtonRb.Location = new System.Drawing.Point(16, 6);
            this.viewSwitchingMethodButtonRb.Name = "viewSwitchingMethodButtonRb";
            this.viewSwitchingMethodButtonRb.Size = new System.Drawing.Size(130, 17);
            this.viewSwitchingMethodButtonRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodButtonRb.TabIndex = 11;
            this.viewSwitchingMethodButtonRb.TabStop = false;
            this.viewSwitchingMethodButtonRb.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_BUTTON_50";
            this.viewSwitchingMethodButtonRb.Text = "&Button";
            // printTimeStampChkBx
            this.printTimeStampChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.printTimeStampChkBx.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.printTimeStampChkBx.Location = new System.Drawing.Point(284, 39);
            this.printTimeStampChkBx.Name = "printTimeStampChkBx";
            this.printTimeStampChkBx.Size = new System.Drawing.Size(220, 16);
            this.printTimeStampChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.printTimeStampChkBx.TabIndex = 7;
            this.printTimeStampChkBx.Tag = "TXT=WNV_PRINT_BUTTON_PROPERTIES_GENERAL_PRINT_TIME_STAMP_50";
            this.printTimeStampChkBx.Text = "Print Time &Stamp";
            // outPutlbx
            this.outPutlbx.BackColor = System.Drawing.SystemColors.Control;
            this.outPutlbx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.outPutlbx.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.outPutlbx.Location = new System.Drawing.Point(8, 38);
            this.outPutlbx.Name = "outPutlbx";
            this.outPutlbx.Size = new System.Drawing.Size(123, 19);
            this.outPutlbx.TabIndex = 5;
            this.outPutlbx.Tag = "TXT=WNV_PRINT_BUTTON_PROPERTIES_GENERAL_OUTPUT_TO_50";
            this.outPutlbx.Text = "&Output to";
            // outPutCombox
            this.outPutCombox.DisplayMember = "Text";
            this.outPutCombox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.outPutCombox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outPutCombox.FormattingEnabled = true;
            this.outPutCombox.ItemHeight = 15;
            this.outPutCombox.Location = new System.Drawing.Point(106, 38);
            this.outPutCombox.Name = "outPutCombox";
            this.outPutCombox.Size = new System.Drawing.Size(172, 21);
            this.outPutCombox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.outPutCombox.TabIndex = 6;
            this.outPutCombox.Tag = "TXT=WNV_PRINT_OUTPUTCOMBOBOX_EXTERNAL_MEMERY_DEVICE_50";
            this.outPutCombox.Text = "External Memory Device";
            // actionModelbx
            this.actionModelbx.BackColor = System.Drawing.SystemColors.Control;
            this.actionModelbx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.actionModelbx.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.actionModelbx.Location = new System.Drawing.Point(8, 65);
            this.actionModelbx.Name = "actionModelbx";
            this.actionModelbx.Size = new System.Drawing.Size(123, 19);
            this.actionModelbx.TabIndex = 8;
            this.actionModelbx.Tag = "TXT=WNV_PRINT_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_50";
            this.actionModelbx.Text = "&Action Mode:";
            // actionModecmb
            this.actionModecmb.DisplayMember = "Text";
            this.actionModecmb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.actionModecmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.actionModecmb.FormattingEnabled = true;
            this.actionModecmb.ItemHeight = 15;
            this.actionModecmb.Location = new System.Drawing.Point(106, 65);
            this.actionModecmb.Name = "actionModecmb";
            this.actionModecmb.Size = new System.Drawing.Size(172, 21);
            this.actionModecmb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.actionModecmb.TabIndex = 9;
            this.actionModecmb.Tag = "TXT=WNV_PRINT_ACTIONCOMBOBOX_START_PRINTER_50";
            this.actionModecmb.Text = "Print Screen";
            // PrintButtonPropertiesGeneralTabPage
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.actionModecmb);
            this.Controls.Add(this.actionModelbx);
            this.Controls.Add(this.outPutCombox);
            this.Controls.Add(this.outPutlbx);
            this.Controls.Add(this.onTextBtn);
            this.Controls.Add(this.offTextBtn);
            this.Controls.Add(this.partNameTxtBx);
            this.Controls.Add(this.partNameLbl);
            this.Controls.Add(this.viewSwitchingMethodGroupPanel);
            this.Controls.Add(this.printTimeStampChkBx);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "PrintButtonPropertiesGeneralTabPage";
            this.Size = new System.Drawing.Size(570, 384);
            this.viewSwitchingMethodGroupPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
