using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindOINV3.Controls;
using WindOINV3.Global;

namespace WindOINV3.DialogManager
{
    ///<summary>
    /// Summary description for SelectorSwitchPropertiesGeneralTabPage.
    ///</summary>
    public class SelectorSwitchPropertiesGeneralTabPage : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public LabelX lblPartName;
        public LabelX lblSwitchType;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbSwitchType;
        public DevComponents.DotNetBar.Controls.CheckBoxX checkboxAlwaysUpdateStatus;
        public DevComponents.DotNetBar.Controls.GroupPanel grpNotch;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUseTextManager;
        public ExtendedListView lstListOfNotchSettings;
        public ButtonX btnSet;
        public ButtonX btnRemove;
        public ButtonX btnInsert;
        public LabelX lblDefaultPosition;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDefaultPosition;
        public WNVTextBoxControl txtPartName;

        public SelectorSwitchPropertiesGeneralTabPage()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectorSwitchPropertiesGeneralTabPage));
            this.lblPartName = new DevComponents.DotNetBar.LabelX();
            this.lblSwitchType = new DevComponents.DotNetBar.LabelX();
            this.cmbSwitchType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.checkboxAlwaysUpdateStatus = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpNotch = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnRemove = new DevComponents.DotNetBar.ButtonX();
            this.cmbDefaultPosition = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnInsert = new DevComponents.DotNetBar.ButtonX();
            this.btnSet = new DevComponents.DotNetBar.ButtonX();
            this.lblDefaultPosition = new DevComponents.DotNetBar.LabelX();
            this.lstListOfNotchSettings = new WindOINV3.Controls.ExtendedListView(true);
            this.chkUseTextManager = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtPartName = new WNVTextBoxControl();
            this.grpNotch.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPartName
            // 
            // 
            // 
            // 
            this.lblPartName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPartName.BackColor = SystemColors.Control;
            this.lblPartName.Location = new System.Drawing.Point(8, 12);
            this.lblPartName.Name = "lblPartName";
            this.lblPartName.Size = new System.Drawing.Size(95, 19);
            this.lblPartName.TabIndex = 1;
            this.lblPartName.Tag = "TXT=WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
            this.lblPartName.Text = "Part Name:";
            // 
            // lblSwitchType
            // 
            // 
            // 
            // 
            this.lblSwitchType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSwitchType.BackColor = SystemColors.Control;
            this.lblSwitchType.Location = new System.Drawing.Point(8, 39);
            this.lblSwitchType.Name = "lblSwitchType";
            this.lblSwitchType.Size = new System.Drawing.Size(95, 19);
            this.lblSwitchType.TabIndex = 3;
            this.lblSwitchType.Tag = "TXT=WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_SWITCH_TYPE_LABEL_50";
            this.lblSwitchType.Text = "S&witch Type:";
            // 
            // cmbSwitchType
            // 
            this.cmbSwitchType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSwitchType.DisplayMember = "Text";
            this.cmbSwitchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSwitchType.FormattingEnabled = true;
            this.cmbSwitchType.ItemHeight = 15;
            this.cmbSwitchType.Location = new System.Drawing.Point(106, 38);
            this.cmbSwitchType.Name = "cmbSwitchType";
            this.cmbSwitchType.Size = new System.Drawing.Size(172, 21);
            this.cmbSwitchType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbSwitchType.TabIndex = 4;
            // 
            // checkboxAlwaysUpdateStatus
            // 
            // 
            // 
            // 
            this.checkboxAlwaysUpdateStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkboxAlwaysUpdateStatus.Location = new System.Drawing.Point(300, 40);
            this.checkboxAlwaysUpdateStatus.Name = "checkboxAlwaysUpdateStatus";
            this.checkboxAlwaysUpdateStatus.Size = new System.Drawing.Size(190, 16);
            this.checkboxAlwaysUpdateStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkboxAlwaysUpdateStatus.TabIndex = 5;
            this.checkboxAlwaysUpdateStatus.Tag = "TXT=WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_UPDATE_STATUS_CHECKBOX_50";
            this.checkboxAlwaysUpdateStatus.Text = "Always update the status";
            // 
            // grpNotch
            // 
            this.grpNotch.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpNotch.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpNotch.Controls.Add(this.btnRemove);
            this.grpNotch.Controls.Add(this.cmbDefaultPosition);
            this.grpNotch.Controls.Add(this.btnInsert);
            this.grpNotch.Controls.Add(this.btnSet);
            this.grpNotch.Controls.Add(this.lblDefaultPosition);
            this.grpNotch.Controls.Add(this.lstListOfNotchSettings);
            this.grpNotch.Controls.Add(this.chkUseTextManager);
            this.grpNotch.DrawTitleBox = false;
            this.grpNotch.Location = new System.Drawing.Point(8, 65);
            this.grpNotch.Name = "grpNotch";
            this.grpNotch.Size = new System.Drawing.Size(544, 198);
            // 
            // 
            // 
            this.grpNotch.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpNotch.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpNotch.Style.BackColorGradientAngle = 90;
            this.grpNotch.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNotch.Style.BorderBottomWidth = 1;
            this.grpNotch.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.grpNotch.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNotch.Style.BorderLeftWidth = 1;
            this.grpNotch.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNotch.Style.BorderRightWidth = 1;
            this.grpNotch.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNotch.Style.BorderTopWidth = 1;
            this.grpNotch.Style.CornerDiameter = 4;
            this.grpNotch.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpNotch.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpNotch.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpNotch.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpNotch.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpNotch.TabIndex = 6;
            this.grpNotch.Tag = "TXT=WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_NOTCH_GROUPBOX_50";
            this.grpNotch.Text = "Notch";
            // 
            // btnRemove
            // 
            this.btnRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRemove.Location = new System.Drawing.Point(439, 85);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 24);
            this.btnRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRemove.TabIndex = 11;
            this.btnRemove.Tag = "TXT=WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_REMOVE_BUTTON_50";
            this.btnRemove.Text = "Remove";
            this.btnRemove.ThemeAware = true;
            // 
            // cmbDefaultPosition
            // 
            this.cmbDefaultPosition.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDefaultPosition.DisplayMember = "Text";
            this.cmbDefaultPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefaultPosition.FormattingEnabled = true;
            this.cmbDefaultPosition.ItemHeight = 15;
            this.cmbDefaultPosition.Location = new System.Drawing.Point(135, 144);
            this.cmbDefaultPosition.Name = "cmbDefaultPosition";
            this.cmbDefaultPosition.Size = new System.Drawing.Size(221, 21);
            this.cmbDefaultPosition.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDefaultPosition.TabIndex = 13;
            // 
            // btnInsert
            // 
            this.btnInsert.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnInsert.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnInsert.Location = new System.Drawing.Point(439, 55);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(80, 24);
            this.btnInsert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnInsert.TabIndex = 10;
            this.btnInsert.Tag = "TXT=WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_INSERT_BUTTON_50";
            this.btnInsert.Text = "Insert...";
            this.btnInsert.ThemeAware = true;
            // 
            // btnSet
            // 
            this.btnSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSet.Location = new System.Drawing.Point(439, 25);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 24);
            this.btnSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSet.TabIndex = 9;
            this.btnSet.Tag = "TXT=WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_SET_BUTTON_50";
            this.btnSet.Text = "Set...";
            this.btnSet.ThemeAware = true;
            // 
            // lblDefaultPosition
            // 
            // 
            // 
            // 
            this.lblDefaultPosition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDefaultPosition.BackColor = SystemColors.Control;
            this.lblDefaultPosition.Location = new System.Drawing.Point(16, 145);
            this.lblDefaultPosition.Name = "lblDefaultPosition";
            this.lblDefaultPosition.Size = new System.Drawing.Size(115, 19);
            this.lblDefaultPosition.TabIndex = 12;
            this.lblDefaultPosition.Tag = "TXT=WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_DEFAULT_POSITION_LABEL_50";
            this.lblDefaultPosition.Text = "Default Position";
            // 
            // lstListOfNotchSettings
            // 
            // 
            // 
            // 
            this.lstListOfNotchSettings.Border.Class = "ListViewBorder";
            this.lstListOfNotchSettings.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lstListOfNotchSettings.ColumnWidth = null;
            this.lstListOfNotchSettings.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lstListOfNotchSettings.FullRowSelect = true;
            this.lstListOfNotchSettings.HideSelection = false;
            this.lstListOfNotchSettings.IsAcceptsReturn = false;
            this.lstListOfNotchSettings.Location = new System.Drawing.Point(16, 25);
            this.lstListOfNotchSettings.MultiSelect = false;
            this.lstListOfNotchSettings.Name = "lstListOfNotchSettings";
            this.lstListOfNotchSettings.Size = new System.Drawing.Size(417, 113);
            this.lstListOfNotchSettings.TabIndex = 8;
            this.lstListOfNotchSettings.UseCompatibleStateImageBehavior = false;
            this.lstListOfNotchSettings.View = System.Windows.Forms.View.Details;
            // 
            // chkUseTextManager
            // 
            // 
            // 
            // 
            this.chkUseTextManager.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUseTextManager.Location = new System.Drawing.Point(16, 6);
            this.chkUseTextManager.Name = "chkUseTextManager";
            this.chkUseTextManager.Size = new System.Drawing.Size(240, 16);
            this.chkUseTextManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkUseTextManager.TabIndex = 7;
            this.chkUseTextManager.Tag = "TXT=WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_USE_TEXT_MANAGER_CHECKBOX_50";
            this.chkUseTextManager.Text = "&Use Text Manager";
            // 
            // txtPartName
            // 
            // 
            // 
            // 
            this.txtPartName.Border.Class = "TextBoxBorder";
            this.txtPartName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPartName.EnableTextEncoding = false;
            this.txtPartName.Location = new System.Drawing.Point(106, 11);
            this.txtPartName.MaxByteLength = ((uint)(20u));
            this.txtPartName.Name = "txtPartName";
            this.txtPartName.Size = new System.Drawing.Size(249, 21);
            this.txtPartName.TabIndex = 2;
            this.txtPartName.TextEncoding = (System.Text.Encoding)resources.GetObject("txtPartName.TextEncoding");
            // 
            // SelectorSwitchPropertiesGeneralTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtPartName);
            this.Controls.Add(this.grpNotch);
            this.Controls.Add(this.checkboxAlwaysUpdateStatus);
            this.Controls.Add(this.cmbSwitchType);
            this.Controls.Add(this.lblSwitchType);
            this.Controls.Add(this.lblPartName);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "SelectorSwitchPropertiesGeneralTabPage";
            this.Size = new System.Drawing.Size(586, 400);
            this.grpNotch.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
