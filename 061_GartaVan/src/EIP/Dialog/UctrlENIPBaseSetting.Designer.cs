using DevComponents.DotNetBar.Controls;

namespace GartaVan.EIP.Dialog
{
    partial class UctrlENIPBaseSetting
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            checkBox_TurnONAuto = new DevComponents.DotNetBar.Controls.CheckBoxX();
            labelX1 = new DevComponents.DotNetBar.LabelX();
            intInputRefleshUpperLimit = new DevComponents.Editors.IntegerInput();
            labelX5 = new DevComponents.DotNetBar.LabelX();
            labelRemainSize = new DevComponents.DotNetBar.LabelX();
            labelTotalSize = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)intInputRefleshUpperLimit).BeginInit();
            SuspendLayout();
            // 
            // checkBox_TurnONAuto
            // 
            checkBox_TurnONAuto.AutoSize = true;
            // 
            // 
            // 
            checkBox_TurnONAuto.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBox_TurnONAuto.Location = new System.Drawing.Point(10, 9);
            checkBox_TurnONAuto.Name = "checkBox_TurnONAuto";
            checkBox_TurnONAuto.Size = new System.Drawing.Size(297, 17);
            checkBox_TurnONAuto.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            checkBox_TurnONAuto.TabIndex = 0;
            checkBox_TurnONAuto.Tag = "TXT=ETHERNET_IP_TURN_ON_EIP_AUTO_0";
            checkBox_TurnONAuto.Text = "Turn ON EtherNet/IP Communication bit automatically";
            checkBox_TurnONAuto.CheckedChanged += new System.EventHandler(checkBox_TurnONAuto_CheckedChanged);
            // 
            // labelX1
            // 
            labelX1.AutoSize = true;
            labelX1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX1.Location = new System.Drawing.Point(328, 36);
            labelX1.Name = "labelX1";
            labelX1.Size = new System.Drawing.Size(67, 17);
            labelX1.TabIndex = 3;
            labelX1.Tag = "TXT=ETHERNET_IP_SETTING_REFRESH_UPPER_LIMIT_UNIT_0";
            labelX1.Text = "[word/scan]";
            // 
            // intInputRefleshUpperLimit
            // 
            // 
            // 
            // 
            intInputRefleshUpperLimit.BackgroundStyle.Class = "DateTimeInputBackground";
            intInputRefleshUpperLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            intInputRefleshUpperLimit.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            intInputRefleshUpperLimit.Location = new System.Drawing.Point(222, 32);
            intInputRefleshUpperLimit.MaxValue = 512;
            intInputRefleshUpperLimit.MinValue = 0;
            intInputRefleshUpperLimit.Name = "intInputRefleshUpperLimit";
            intInputRefleshUpperLimit.ShowUpDown = true;
            intInputRefleshUpperLimit.Size = new System.Drawing.Size(100, 21);
            intInputRefleshUpperLimit.TabIndex = 2;
            intInputRefleshUpperLimit.Value = 1;
            intInputRefleshUpperLimit.ValueChanged += new System.EventHandler(intInputRefleshUpperLimit_ValueChanged);
            // 
            // labelX5
            // 
            labelX5.AutoSize = true;
            labelX5.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX5.Location = new System.Drawing.Point(11, 36);
            labelX5.Name = "labelX5";
            labelX5.Size = new System.Drawing.Size(104, 17);
            labelX5.TabIndex = 1;
            labelX5.Tag = "TXT=ETHERNET_IP_SETTING_REFRESH_UPPER_LIMIT_0";
            labelX5.Text = "Reflesh upper limit:";
            // 
            // labelRemainSize
            // 
            labelRemainSize.AutoSize = true;
            labelRemainSize.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            labelRemainSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelRemainSize.Location = new System.Drawing.Point(11, 82);
            labelRemainSize.Name = "labelRemainSize";
            labelRemainSize.Size = new System.Drawing.Size(253, 17);
            labelRemainSize.TabIndex = 12;
            labelRemainSize.Tag = "";
            labelRemainSize.Text = "Total size of allocable device address: {0} [word]";
            // 
            // labelTotalSize
            // 
            labelTotalSize.AutoSize = true;
            labelTotalSize.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            labelTotalSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelTotalSize.Location = new System.Drawing.Point(10, 59);
            labelTotalSize.Name = "labelTotalSize";
            labelTotalSize.Size = new System.Drawing.Size(254, 17);
            labelTotalSize.TabIndex = 11;
            labelTotalSize.Tag = "";
            labelTotalSize.Text = "Total size of allocated device address: {0} [word]";
            // 
            // UctrlENIPBaseSetting
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(labelRemainSize);
            Controls.Add(labelTotalSize);
            Controls.Add(labelX1);
            Controls.Add(intInputRefleshUpperLimit);
            Controls.Add(labelX5);
            Controls.Add(checkBox_TurnONAuto);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Name = "UctrlENIPBaseSetting";
            Size = new System.Drawing.Size(480, 226);
            ((System.ComponentModel.ISupportInitialize)intInputRefleshUpperLimit).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private CheckBoxX checkBox_TurnONAuto;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.Editors.IntegerInput intInputRefleshUpperLimit;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelRemainSize;
        private DevComponents.DotNetBar.LabelX labelTotalSize;

    }
}
