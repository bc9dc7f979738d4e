using System;

namespace WindOINV3.DialogManager
{
    public class TargetMemCardInfoDialog : System.Windows.Forms.Form
    {
        #region 构造函数

        public TargetMemCardInfoDialog()
        {
            InitializeComponent();

            //Raises帮助按钮点击事件
            this.HelpButtonClicked += WindOINV3.CDC.Helper.HelpBtnClicked;
        }

        protected override Boolean ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            Boolean result = true;

            if (keyData == System.Windows.Forms.Keys.F1)
            {
                WindOINV3.CDC.Helper.HelpBtnClicked(this, null);
            }
            else
            {
                result = base.ProcessCmdKey(ref msg, keyData);
            }

            return result;
        }

        #endregion //构造函数

        #region 变量

        /// <summary>
        /// 必要的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion //变量

        #region 控件变量

        private DevComponents.DotNetBar.LabelX lblStatus;
        private DevComponents.DotNetBar.LabelX lblMemoryCapacity;
        private DevComponents.DotNetBar.LabelX lblUsedSpace;
        private DevComponents.DotNetBar.LabelX lblFreeSpace;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public System.Windows.Forms.Label lblStatusContent;
        public System.Windows.Forms.Label lblMemoryCapacityContent;
        public System.Windows.Forms.Label lblUsedSpaceContent;
        public System.Windows.Forms.Label lblFreeSpaceContent;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;

        #endregion //控件变量

        #region 类实现

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStatus = new DevComponents.DotNetBar.LabelX();
            this.lblMemoryCapacity = new DevComponents.DotNetBar.LabelX();
            this.lblUsedSpace = new DevComponents.DotNetBar.LabelX();
            this.lblFreeSpace = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.lblStatusContent = new System.Windows.Forms.Label();
            this.lblMemoryCapacityContent = new System.Windows.Forms.Label();
            this.lblUsedSpaceContent = new System.Windows.Forms.Label();
            this.lblFreeSpaceContent = new System.Windows.Forms.Label();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            // 
            // 
            // 
            this.lblStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStatus.Location = new System.Drawing.Point(12, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(170, 19);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Tag = "TXT=WNV_TARGET_MEM_CARD_INFO_STATUS_50";
            this.lblStatus.Text = "Status:";
            // 
            // lblMemoryCapacity
            // 
            // 
            // 
            // 
            this.lblMemoryCapacity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMemoryCapacity.Location = new System.Drawing.Point(12, 39);
            this.lblMemoryCapacity.Name = "lblMemoryCapacity";
            this.lblMemoryCapacity.Size = new System.Drawing.Size(170, 19);
            this.lblMemoryCapacity.TabIndex = 2;
            this.lblMemoryCapacity.Tag = "TXT=TXT_TARGET_MEM_CARD_INFO_MEM_CAPACITY_50";
            this.lblMemoryCapacity.Text = "Memory Capacity:";
            // 
            // lblUsedSpace
            // 
            // 
            // 
            // 
            this.lblUsedSpace.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUsedSpace.Location = new System.Drawing.Point(12, 66);
            this.lblUsedSpace.Name = "lblUsedSpace";
            this.lblUsedSpace.Size = new System.Drawing.Size(170, 19);
            this.lblUsedSpace.TabIndex = 4;
            this.lblUsedSpace.Tag = "TXT=WNV_TARGET_MEM_CARD_INFO_USED_SPACE_50";
            this.lblUsedSpace.Text = "Used Space:";
            // 
            // lblFreeSpace
            // 
            // 
            // 
            // 
            this.lblFreeSpace.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFreeSpace.Location = new System.Drawing.Point(12, 93);
            this.lblFreeSpace.Name = "lblFreeSpace";
            this.lblFreeSpace.Size = new System.Drawing.Size(170, 19);
            this.lblFreeSpace.TabIndex = 6;
            this.lblFreeSpace.Tag = "TXT=WNV_TARGET_MEM_CARD_INFO_FREE_SPACE_50";
            this.lblFreeSpace.Text = "Free Space:";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(407, 134);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnOK.TabIndex = 9;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // lblStatusContent
            // 
            this.lblStatusContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatusContent.Location = new System.Drawing.Point(200, 11);
            this.lblStatusContent.Name = "lblStatusContent";
            this.lblStatusContent.Size = new System.Drawing.Size(220, 21);
            this.lblStatusContent.TabIndex = 10;
            // 
            // lblMemoryCapacityContent
            // 
            this.lblMemoryCapacityContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMemoryCapacityContent.Location = new System.Drawing.Point(200, 38);
            this.lblMemoryCapacityContent.Name = "lblMemoryCapacityContent";
            this.lblMemoryCapacityContent.Size = new System.Drawing.Size(220, 21);
            this.lblMemoryCapacityContent.TabIndex = 11;
            // 
            // lblUsedSpaceContent
            // 
            this.lblUsedSpaceContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUsedSpaceContent.Location = new System.Drawing.Point(200, 65);
            this.lblUsedSpaceContent.Name = "lblUsedSpaceContent";
            this.lblUsedSpaceContent.Size = new System.Drawing.Size(220, 21);
            this.lblUsedSpaceContent.TabIndex = 12;
            // 
            // lblFreeSpaceContent
            // 
            this.lblFreeSpaceContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFreeSpaceContent.Location = new System.Drawing.Point(200, 92);
            this.lblFreeSpaceContent.Name = "lblFreeSpaceContent";
            this.lblFreeSpaceContent.Size = new System.Drawing.Size(220, 21);
            this.lblFreeSpaceContent.TabIndex = 13;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(426, 39);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(61, 19);
            this.labelX1.TabIndex = 14;
            this.labelX1.Tag = "TXT=WNV_TARGET_EXTERNAL_MEMORY_DEVICE_INFO_KBYTES_50";
            this.labelX1.Text = "Kbytes";
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(426, 66);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(61, 19);
            this.labelX2.TabIndex = 15;
            this.labelX2.Tag = "TXT=WNV_TARGET_EXTERNAL_MEMORY_DEVICE_INFO_KBYTES_50";
            this.labelX2.Text = "Kbytes";
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(426, 93);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(61, 19);
            this.labelX3.TabIndex = 16;
            this.labelX3.Tag = "TXT=WNV_TARGET_EXTERNAL_MEMORY_DEVICE_INFO_KBYTES_50";
            this.labelX3.Text = "Kbytes";
            // 
            // TargetMemCardInfoDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 170);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.lblFreeSpaceContent);
            this.Controls.Add(this.lblUsedSpaceContent);
            this.Controls.Add(this.lblMemoryCapacityContent);
            this.Controls.Add(this.lblStatusContent);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblFreeSpace);
            this.Controls.Add(this.lblUsedSpace);
            this.Controls.Add(this.lblMemoryCapacity);
            this.Controls.Add(this.lblStatus);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TargetMemCardInfoDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_TARGET_MEM_CARD_INFO_DLG_TITLE_50";
            this.Text = "Target External Memory Device Information";
            this.ResumeLayout(false);

        }

        #endregion //类实现
    }
}
