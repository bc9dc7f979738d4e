namespace WindOINV3.DialogManager.UserControls.DataDisplay
{
    /// <summary>
    /// データ記録タブページ
    /// </summary>
    public class DataLogDisplayPropertiesLogTabPage : System.Windows.Forms.UserControl
    {
        #region データフィールド

        /// <summary>
        /// 部品コレクション
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.DataGridView dataDisplayGridView;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkLabel;
        public DevComponents.DotNetBar.LabelX lblDate;
        public DevComponents.DotNetBar.LabelX lblTime;
        public DevComponents.DotNetBar.ButtonX btnDataLogSetting;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSampling;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDate;
        public DevComponents.DotNetBar.LabelX lblChannelNo;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbTime;
        public WindOINV3.Global.WNVTextBoxControl txtChannelName;
        public DevComponents.Editors.IntegerInput numChannelNo;
        public DevComponents.DotNetBar.LabelX lbDisplayItems;
        public DevComponents.DotNetBar.LabelX lbDisplayOrder;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbOldToNew;
        public DevComponents.DotNetBar.Controls.CheckBoxX rbNewtoOlder;
        public System.Windows.Forms.Label lblLine2;
        public DevComponents.DotNetBar.LabelX lblsamplingLabel;
        public DevComponents.DotNetBar.LabelX lbDisplayData;
        public System.Windows.Forms.Label label1;
        public WindOINV3.Global.WNVTextBoxControl txtSamplingLabel;
        public DevComponents.DotNetBar.ButtonX btnDefault;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataLogDisplayPropertiesLogTabPage()
        {
            // デザイナによる初期化
            this.InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 破棄する
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナのサポートに必要なメソッドです。
        /// このメソッドの内容を、コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataLogDisplayPropertiesLogTabPage));
            this.dataDisplayGridView = new System.Windows.Forms.DataGridView();
            this.chkLabel = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblDate = new DevComponents.DotNetBar.LabelX();
            this.lblTime = new DevComponents.DotNetBar.LabelX();
            this.btnDataLogSetting = new DevComponents.DotNetBar.ButtonX();
            this.chkSampling = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbDate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblChannelNo = new DevComponents.DotNetBar.LabelX();
            this.cmbTime = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.numChannelNo = new DevComponents.Editors.IntegerInput();
            this.lbDisplayItems = new DevComponents.DotNetBar.LabelX();
            this.lbDisplayOrder = new DevComponents.DotNetBar.LabelX();
            this.rbOldToNew = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbNewtoOlder = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblsamplingLabel = new DevComponents.DotNetBar.LabelX();
            this.lbDisplayData = new DevComponents.DotNetBar.LabelX();
            this.txtSamplingLabel = new WindOINV3.Global.WNVTextBoxControl();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDefault = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dataDisplayGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numChannelNo)).BeginInit();
            this.SuspendLayout();
            // 
            // dataDisplayGridView
            // 
            this.dataDisplayGridView.AllowUserToAddRows = false;
            this.dataDisplayGridView.AllowUserToDeleteRows = false;
            this.dataDisplayGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataDisplayGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataDisplayGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataDisplayGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataDisplayGridView.Location = new System.Drawing.Point(8, 211);
            this.dataDisplayGridView.MultiSelect = false;
            this.dataDisplayGridView.Name = "dataDisplayGridView";
            this.dataDisplayGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataDisplayGridView.RowTemplate.Height = 23;
            this.dataDisplayGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataDisplayGridView.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.dataDisplayGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataDisplayGridView.Size = new System.Drawing.Size(668, 112);
            this.dataDisplayGridView.TabIndex = 19;
            // 
            // chkLabel
            // 
            this.chkLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkLabel.Location = new System.Drawing.Point(24, 89);
            this.chkLabel.Name = "chkLabel";
            this.chkLabel.Size = new System.Drawing.Size(158, 16);
            this.chkLabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkLabel.TabIndex = 9;
            this.chkLabel.Tag = "TXT=WNV_DATALOGDISPLAY_DISPLAY_DISPLAY_ITEM_LABEL_ROW";
            this.chkLabel.Text = "&Label Row:";
            // 
            // lblDate
            // 
            this.lblDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(222, 136);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(50, 19);
            this.lblDate.TabIndex = 13;
            this.lblDate.Tag = "TXT=WNV_DATALOGDISPLAY_DISPLAY_DISPLAY_ITEM_SAMPLING_DATE";
            this.lblDate.Text = "&Date:";
            // 
            // lblTime
            // 
            this.lblTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.Location = new System.Drawing.Point(222, 163);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(50, 19);
            this.lblTime.TabIndex = 15;
            this.lblTime.Tag = "TXT=WNV_DATALOGDISPLAY_DISPLAY_DISPLAY_ITEM_SAMPLING_TIME";
            this.lblTime.Text = "Tim&e:";
            // 
            // btnDataLogSetting
            // 
            this.btnDataLogSetting.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDataLogSetting.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDataLogSetting.Location = new System.Drawing.Point(273, 9);
            this.btnDataLogSetting.Name = "btnDataLogSetting";
            this.btnDataLogSetting.Size = new System.Drawing.Size(140, 24);
            this.btnDataLogSetting.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDataLogSetting.TabIndex = 3;
            this.btnDataLogSetting.Tag = "TXT=WNV_DATALOGDISPLAY_BTN_DATA_LOG";
            this.btnDataLogSetting.Text = "Data Log Settin&gs...";
            this.btnDataLogSetting.ThemeAware = true;
            // 
            // chkSampling
            // 
            this.chkSampling.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSampling.Location = new System.Drawing.Point(24, 111);
            this.chkSampling.Name = "chkSampling";
            this.chkSampling.Size = new System.Drawing.Size(158, 16);
            this.chkSampling.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSampling.TabIndex = 10;
            this.chkSampling.Tag = "TXT=WNV_DATALOGDISPLAY_DISPLAY_DISPLAY_ITEM_SAMPLING_CHECKBOX";
            this.chkSampling.Text = "&Sampling Time:";
            // 
            // cmbDate
            // 
            this.cmbDate.DisplayMember = "Text";
            this.cmbDate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDate.FormattingEnabled = true;
            this.cmbDate.ItemHeight = 15;
            this.cmbDate.Location = new System.Drawing.Point(273, 135);
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Size = new System.Drawing.Size(143, 21);
            this.cmbDate.TabIndex = 14;
            // 
            // lblChannelNo
            // 
            this.lblChannelNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblChannelNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChannelNo.Location = new System.Drawing.Point(8, 12);
            this.lblChannelNo.Name = "lblChannelNo";
            this.lblChannelNo.Size = new System.Drawing.Size(110, 19);
            this.lblChannelNo.TabIndex = 1;
            this.lblChannelNo.Tag = "TXT=WNV_DATALOGDISPLAY_CHANNEL_NUMBER";
            this.lblChannelNo.Text = "&Channel Number:";
            // 
            // cmbTime
            // 
            this.cmbTime.DisplayMember = "Text";
            this.cmbTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTime.FormattingEnabled = true;
            this.cmbTime.ItemHeight = 15;
            this.cmbTime.Location = new System.Drawing.Point(273, 162);
            this.cmbTime.Name = "cmbTime";
            this.cmbTime.Size = new System.Drawing.Size(143, 21);
            this.cmbTime.TabIndex = 16;
            // 
            // numChannelNo
            // 
            this.numChannelNo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numChannelNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numChannelNo.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numChannelNo.Location = new System.Drawing.Point(145, 11);
            this.numChannelNo.MaxValue = 20;
            this.numChannelNo.MinValue = 1;
            this.numChannelNo.Name = "numChannelNo";
            this.numChannelNo.ShowUpDown = true;
            this.numChannelNo.Size = new System.Drawing.Size(63, 21);
            this.numChannelNo.TabIndex = 2;
            this.numChannelNo.Value = 1;
            // 
            // lbDisplayItems
            // 
            this.lbDisplayItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbDisplayItems.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDisplayItems.Location = new System.Drawing.Point(8, 64);
            this.lbDisplayItems.Name = "lbDisplayItems";
            this.lbDisplayItems.Size = new System.Drawing.Size(120, 19);
            this.lbDisplayItems.TabIndex = 7;
            this.lbDisplayItems.Tag = "TXT=WNV_DATALOGDISPLAY_DISPLAY_DISPLAY_ITEM";
            this.lbDisplayItems.Text = "Display Items";
            // 
            // lbDisplayOrder
            // 
            this.lbDisplayOrder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbDisplayOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDisplayOrder.Location = new System.Drawing.Point(8, 39);
            this.lbDisplayOrder.Name = "lbDisplayOrder";
            this.lbDisplayOrder.Size = new System.Drawing.Size(110, 19);
            this.lbDisplayOrder.TabIndex = 4;
            this.lbDisplayOrder.Tag = "TXT=WNV_DATALOGDISPLAY_DISPLAY_ORDER";
            this.lbDisplayOrder.Text = "Display Order:";
            // 
            // rbOldToNew
            // 
            this.rbOldToNew.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbOldToNew.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbOldToNew.Location = new System.Drawing.Point(145, 40);
            this.rbOldToNew.Name = "rbOldToNew";
            this.rbOldToNew.Size = new System.Drawing.Size(110, 17);
            this.rbOldToNew.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbOldToNew.TabIndex = 5;
            this.rbOldToNew.TabStop = false;
            this.rbOldToNew.Tag = "TXT=WNV_DATALOGDISPLAY_DISPLAY_ORDER_OLD";
            this.rbOldToNew.Text = "&Older to Newer";
            // 
            // rbNewtoOlder
            // 
            this.rbNewtoOlder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbNewtoOlder.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbNewtoOlder.Location = new System.Drawing.Point(273, 40);
            this.rbNewtoOlder.Name = "rbNewtoOlder";
            this.rbNewtoOlder.Size = new System.Drawing.Size(110, 17);
            this.rbNewtoOlder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbNewtoOlder.TabIndex = 6;
            this.rbNewtoOlder.TabStop = false;
            this.rbNewtoOlder.Tag = "TXT=WNV_DATALOGDISPLAY_DISPLAY_ORDER_NEW";
            this.rbNewtoOlder.Text = "Ne&wer to Older";
            // 
            // lblLine2
            // 
            this.lblLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine2.Location = new System.Drawing.Point(99, 73);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(578, 1);
            this.lblLine2.TabIndex = 8;
            this.lblLine2.Text = "Line2";
            // 
            // lblsamplingLabel
            // 
            this.lblsamplingLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsamplingLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblsamplingLabel.Location = new System.Drawing.Point(222, 110);
            this.lblsamplingLabel.Name = "lblsamplingLabel";
            this.lblsamplingLabel.Size = new System.Drawing.Size(110, 19);
            this.lblsamplingLabel.TabIndex = 11;
            this.lblsamplingLabel.Tag = "TXT=WNV_DATALOGDISPLAY_DISPLAY_DISPLAY_ITEM_SAMPLING_LABEL";
            this.lblsamplingLabel.Text = "Label:";
            // 
            // lbDisplayData
            // 
            this.lbDisplayData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDisplayData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbDisplayData.Location = new System.Drawing.Point(8, 189);
            this.lbDisplayData.Name = "lbDisplayData";
            this.lbDisplayData.Size = new System.Drawing.Size(120, 19);
            this.lbDisplayData.TabIndex = 17;
            this.lbDisplayData.Tag = "TXT=WNV_DATALOGDISPLAY_DISPLAY_DISPLAY_DISPLAY_DATA";
            this.lbDisplayData.Text = "Display Data";
            // 
            // txtSamplingLabel
            // 
            this.txtSamplingLabel.Border.Class = "TextBoxBorder";
            this.txtSamplingLabel.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSamplingLabel.Enabled = false;
            this.txtSamplingLabel.EnableTextEncoding = false;
            this.txtSamplingLabel.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSamplingLabel.Location = new System.Drawing.Point(273, 109);
            this.txtSamplingLabel.MaxByteLength = ((uint)(0u));
            this.txtSamplingLabel.MultilineWithoutEnter = false;
            this.txtSamplingLabel.Name = "txtSamplingLabel";
            this.txtSamplingLabel.Size = new System.Drawing.Size(200, 21);
            this.txtSamplingLabel.TabIndex = 12;
            this.txtSamplingLabel.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtSamplingLabel.TextEncoding")));
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(99, 198);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(578, 1);
            this.label1.TabIndex = 18;
            this.label1.Text = "Line2";
            // 
            // btnDefault
            // 
            this.btnDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDefault.Location = new System.Drawing.Point(8, 330);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(80, 24);
            this.btnDefault.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDefault.TabIndex = 20;
            this.btnDefault.Tag = "TXT=WNV_DATALOGDISPLAY_DISPLAY_DISPLAY_DEFAULT";
            this.btnDefault.Text = "De&fault";
            this.btnDefault.ThemeAware = true;
            // 
            // DataLogDisplayPropertiesLogTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbDisplayData);
            this.Controls.Add(this.txtSamplingLabel);
            this.Controls.Add(this.lblsamplingLabel);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.rbNewtoOlder);
            this.Controls.Add(this.rbOldToNew);
            this.Controls.Add(this.lbDisplayOrder);
            this.Controls.Add(this.lbDisplayItems);
            this.Controls.Add(this.numChannelNo);
            this.Controls.Add(this.lblChannelNo);
            this.Controls.Add(this.cmbTime);
            this.Controls.Add(this.cmbDate);
            this.Controls.Add(this.chkSampling);
            this.Controls.Add(this.btnDataLogSetting);
            this.Controls.Add(this.chkLabel);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dataDisplayGridView);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "DataLogDisplayPropertiesLogTabPage";
            this.Size = new System.Drawing.Size(679, 363);
            ((System.ComponentModel.ISupportInitialize)(this.dataDisplayGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numChannelNo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
