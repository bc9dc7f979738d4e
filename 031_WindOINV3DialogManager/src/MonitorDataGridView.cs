/*
 * Hosts a grid that fills the whole control, with a set of editor controls that start hidden and
 * are placed over it. The grid only enters edit mode through code, and the editors are public
 * fields, so outside code can show, position and read them. ProcessCmdKey ties the two together:
 * when Return is pressed while one of the checked editors is visible, focus goes back to the grid.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using WindOINV3.Global;

namespace WindOINV3.DialogManager
{
    public class MonitorDataGridView : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// It is added to Controls last, so it sits behind every editor in z-order and an editor
        /// shown at a cell's position appears on top of it.
        /// </summary>
        public DevComponents.DotNetBar.Controls.DataGridViewX dataGridView;

        /// <summary>
        /// Several editors share a location, such as (170, 203) and (35, 135), so normally only one
        /// of each pair is shown at a time.
        /// </summary>
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        public NumericUpDown numericUpDownValue;
        public CheckedListBox checkedListBoxValue;
        public CheckedListBox checkedListBoxComment;
        public DevComponents.DotNetBar.ButtonX btnValue;
        public DevComponents.DotNetBar.ButtonX btnDeviceAddress;
        public WNVNumericUpDownControl numericUpDownHexValue;
        public MonitorNumericUpDown monitorNumericUpDown;

        public DevComponents.DotNetBar.Controls.TextBoxX txtDevice;
        public DevComponents.DotNetBar.ButtonX btnDevice;

        public DevComponents.DotNetBar.Controls.TextBoxX txtFloat32;

        /// <summary>
        /// Its range is 1 to 16, with both limits set in InitializeComponent.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDownWordCount;

        public DevComponents.DotNetBar.Controls.TextBoxX txtValueString;

        private bool isShowDevice = false;
        /// <summary>
        /// Hidden keeps the designer from writing this flag into generated code, so it stays false
        /// until code sets it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsShowDevice
        {
            set { isShowDevice = value; }
            get { return isShowDevice; }
        }

        public MonitorDataGridView()
        {
            InitializeComponent();
        }
        // ==========================================================================
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // It starts as true, so Return is reported as handled whether or not an editor is
            // visible, and it never reaches the base handler.
            bool bRet = true;

            if (keyData == Keys.Return)
            {
                if (this.numericUpDownWordCount.Visible
                    || this.txtValueString.Visible
                    || this.cmbDataType.Visible
                    || this.numericUpDownValue.Controls[1].Visible 
                    || this.numericUpDownHexValue.Controls[1].Visible 
                    || this.txtDevice.Visible 
                    || this.txtFloat32.Visible)
                {
                    // Focus moves from the visible editor back to the grid.
                    this.dataGridView.Focus();
                }
            }
            else
            {
                // Every key other than Return gets the normal UserControl handling.
                bRet = base.ProcessCmdKey(ref msg, keyData);
            }
            
            return bRet;
        }
        // ==========================================================================
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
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
            // The base call runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.numericUpDownWordCount = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownValue = new System.Windows.Forms.NumericUpDown();
            this.checkedListBoxValue = new System.Windows.Forms.CheckedListBox();
            this.checkedListBoxComment = new System.Windows.Forms.CheckedListBox();
            this.btnValue = new DevComponents.DotNetBar.ButtonX();
            this.btnDeviceAddress = new DevComponents.DotNetBar.ButtonX();
            this.txtValueString = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDevice = new DevComponents.DotNetBar.ButtonX();
            this.txtFloat32 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.monitorNumericUpDown = new WindOINV3.DialogManager.MonitorNumericUpDown();
            this.numericUpDownHexValue = new WindOINV3.Global.WNVNumericUpDownControl();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWordCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHexValue)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView.EnableHeadersVisualStyles = false;
            this.dataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(553, 290);
            this.dataGridView.TabIndex = 5;
            // 
            // cmbDataType
            // 
            this.cmbDataType.DisplayMember = "Text";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.DropDownWidth = 155;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.IntegralHeight = false;
            this.cmbDataType.ItemHeight = 14;
            this.cmbDataType.Location = new System.Drawing.Point(448, 203);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(182, 20);
            this.cmbDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDataType.TabIndex = 18;
            this.cmbDataType.Visible = false;
            // 
            // numericUpDownWordCount
            // 
            this.numericUpDownWordCount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numericUpDownWordCount.Location = new System.Drawing.Point(170, 203);
            this.numericUpDownWordCount.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDownWordCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownWordCount.Name = "numericUpDownWordCount";
            this.numericUpDownWordCount.Size = new System.Drawing.Size(120, 19);
            this.numericUpDownWordCount.TabIndex = 25;
            this.numericUpDownWordCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownWordCount.Visible = false;
            // 
            // numericUpDownValue
            // 
            this.numericUpDownValue.Location = new System.Drawing.Point(170, 203);
            this.numericUpDownValue.Name = "numericUpDownValue";
            this.numericUpDownValue.Size = new System.Drawing.Size(120, 19);
            this.numericUpDownValue.TabIndex = 17;
            this.numericUpDownValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownValue.Visible = false;
            // 
            // checkedListBoxValue
            // 
            this.checkedListBoxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checkedListBoxValue.CheckOnClick = true;
            this.checkedListBoxValue.FormattingEnabled = true;
            this.checkedListBoxValue.IntegralHeight = false;
            this.checkedListBoxValue.Location = new System.Drawing.Point(252, 94);
            this.checkedListBoxValue.Name = "checkedListBoxValue";
            this.checkedListBoxValue.Size = new System.Drawing.Size(120, 32);
            this.checkedListBoxValue.TabIndex = 16;
            this.checkedListBoxValue.Visible = false;
            // 
            // checkedListBoxComment
            // 
            this.checkedListBoxComment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checkedListBoxComment.CheckOnClick = true;
            this.checkedListBoxComment.FormattingEnabled = true;
            this.checkedListBoxComment.IntegralHeight = false;
            this.checkedListBoxComment.Location = new System.Drawing.Point(252, 94);
            this.checkedListBoxComment.Name = "checkedListBoxComment";
            this.checkedListBoxComment.Size = new System.Drawing.Size(76, 16);
            this.checkedListBoxComment.TabIndex = 14;
            this.checkedListBoxComment.Visible = false;
            // 
            // btnValue
            // 
            this.btnValue.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnValue.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnValue.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnValue.Location = new System.Drawing.Point(266, 69);
            this.btnValue.Name = "btnValue";
            this.btnValue.Size = new System.Drawing.Size(20, 18);
            this.btnValue.TabIndex = 15;
            // 
            // btnDeviceAddress
            // 
            this.btnDeviceAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeviceAddress.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnDeviceAddress.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeviceAddress.Location = new System.Drawing.Point(80, 67);
            this.btnDeviceAddress.Name = "btnDeviceAddress";
            this.btnDeviceAddress.Size = new System.Drawing.Size(20, 18);
            this.btnDeviceAddress.TabIndex = 13;
            // 
            // txtValueString
            // 
            // 
            // 
            // 
            this.txtValueString.Border.Class = "TextBoxBorder";
            this.txtValueString.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtValueString.Location = new System.Drawing.Point(35, 135);
            this.txtValueString.MaxLength = 64;
            this.txtValueString.Multiline = false;
            this.txtValueString.Name = "txtValueString";
            this.txtValueString.Size = new System.Drawing.Size(140, 19);
            this.txtValueString.TabIndex = 26;
            this.txtValueString.Visible = false;
            // 
            // txtDevice
            // 
            // 
            // 
            // 
            this.txtDevice.Border.Class = "TextBoxBorder";
            this.txtDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDevice.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDevice.Location = new System.Drawing.Point(35, 135);
            this.txtDevice.Name = "txtDevice";
            this.txtDevice.Size = new System.Drawing.Size(140, 19);
            this.txtDevice.TabIndex = 21;
            this.txtDevice.Visible = false;
            // 
            // btnDevice
            // 
            this.btnDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDevice.Location = new System.Drawing.Point(180, 135);
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.Size = new System.Drawing.Size(20, 18);
            this.btnDevice.TabIndex = 22;
            this.btnDevice.Text = "...";
            this.btnDevice.Visible = false;
            // 
            // txtFloat32
            // 
            // 
            // 
            // 
            this.txtFloat32.Border.Class = "TextBoxBorder";
            this.txtFloat32.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFloat32.Location = new System.Drawing.Point(216, 161);
            this.txtFloat32.MaxLength = 64;
            this.txtFloat32.Name = "txtFloat32";
            this.txtFloat32.Size = new System.Drawing.Size(120, 19);
            this.txtFloat32.TabIndex = 24;
            this.txtFloat32.Visible = false;
            // 
            // monitorNumericUpDown
            // 
            this.monitorNumericUpDown.Location = new System.Drawing.Point(372, 136);
            this.monitorNumericUpDown.Name = "monitorNumericUpDown";
            this.monitorNumericUpDown.Size = new System.Drawing.Size(146, 19);
            this.monitorNumericUpDown.TabIndex = 20;
            this.monitorNumericUpDown.Visible = false;
            // 
            // numericUpDownHexValue
            // 
            this.numericUpDownHexValue.Hexadecimal = true;
            this.numericUpDownHexValue.Location = new System.Drawing.Point(216, 136);
            this.numericUpDownHexValue.Name = "numericUpDownHexValue";
            this.numericUpDownHexValue.Octal = false;
            this.numericUpDownHexValue.Size = new System.Drawing.Size(120, 19);
            this.numericUpDownHexValue.TabIndex = 19;
            this.numericUpDownHexValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownHexValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDownHexValue.Visible = false;
            // 
            // MonitorDataGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtFloat32);
            this.Controls.Add(this.btnDevice);
            this.Controls.Add(this.txtDevice);
            this.Controls.Add(this.monitorNumericUpDown);
            this.Controls.Add(this.numericUpDownHexValue);
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.numericUpDownWordCount);
            this.Controls.Add(this.numericUpDownValue);
            this.Controls.Add(this.checkedListBoxValue);
            this.Controls.Add(this.checkedListBoxComment);
            this.Controls.Add(this.btnValue);
            this.Controls.Add(this.btnDeviceAddress);
            this.Controls.Add(this.txtValueString);
            this.Controls.Add(this.dataGridView);
            this.Name = "MonitorDataGridView";
            this.Size = new System.Drawing.Size(613, 290);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWordCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHexValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
