namespace WindOINV3.DialogManager
{
    public partial class MultiStateLampPropertiesStateTabPage
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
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
            this.lblNumberOfStates = new DevComponents.DotNetBar.LabelX();
            this.ipNumberOfStates = new DevComponents.Editors.IntegerInput();
            this.grpPanelSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnInsert = new DevComponents.DotNetBar.ButtonX();
            this.listViewSettings = new WindOINV3.Controls.ExtendedListView(true);
            this.grpPanelImage = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.picBoxImage = new System.Windows.Forms.PictureBox();
            this.chkCopyToNextState = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnSet = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.ipNumberOfStates)).BeginInit();
            this.grpPanelSettings.SuspendLayout();
            this.grpPanelImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNumberOfStates 
            // 
            this.lblNumberOfStates.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNumberOfStates.Location = new System.Drawing.Point(8, 12);
            this.lblNumberOfStates.Name = "lblNumberOfStates";
            this.lblNumberOfStates.Size = new System.Drawing.Size(118, 19);
            this.lblNumberOfStates.TabIndex = 0;
            this.lblNumberOfStates.Tag = "TXT=WNV_MULTISTATE_LAMP_PROPERTIES_STATE_NUMBER_OF_STATES_50";
            this.lblNumberOfStates.Text = "Number of States:";
            // 
            // ipNumberOfStates 
            // 
            this.ipNumberOfStates.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipNumberOfStates.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipNumberOfStates.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipNumberOfStates.Location = new System.Drawing.Point(129, 11);
            this.ipNumberOfStates.Name = "ipNumberOfStates";
            this.ipNumberOfStates.ShowUpDown = true;
            this.ipNumberOfStates.Size = new System.Drawing.Size(80, 21);
            this.ipNumberOfStates.TabIndex = 1;
            // 
            // grpPanelSettings 
            // 
            this.grpPanelSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPanelSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPanelSettings.Controls.Add(this.btnRemove);
            this.grpPanelSettings.Controls.Add(this.btnInsert);
            this.grpPanelSettings.Controls.Add(this.listViewSettings);
            this.grpPanelSettings.Controls.Add(this.grpPanelImage);
            this.grpPanelSettings.Controls.Add(this.chkCopyToNextState);
            this.grpPanelSettings.Controls.Add(this.btnSet);
            this.grpPanelSettings.DrawTitleBox = false;
            this.grpPanelSettings.Location = new System.Drawing.Point(12, 38);
            this.grpPanelSettings.Name = "grpPanelSettings";
            this.grpPanelSettings.Size = new System.Drawing.Size(568, 338);
            this.grpPanelSettings.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelSettings.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPanelSettings.Style.BackColorGradientAngle = 90;
            this.grpPanelSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelSettings.Style.BorderBottomWidth = 1;
            this.grpPanelSettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPanelSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelSettings.Style.BorderLeftWidth = 1;
            this.grpPanelSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelSettings.Style.BorderRightWidth = 1;
            this.grpPanelSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelSettings.Style.BorderTopWidth = 1;
            this.grpPanelSettings.Style.CornerDiameter = 4;
            this.grpPanelSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPanelSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPanelSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPanelSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelSettings.TabIndex = 2;
            this.grpPanelSettings.Tag = "TXT=WNV_MULTISTATE_LAMP_PROPERTIES_STATE_SETTINGS_50";
            this.grpPanelSettings.Text = "Settings";
            // 
            // btnRemove 
            // 
            this.btnRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRemove.Location = new System.Drawing.Point(467, 146);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 24);
            this.btnRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRemove.TabIndex = 6;
            this.btnRemove.Tag = "TXT=WNV_MULTISTATE_LAMP_PROPERTIES_STATE_REMOVE_50";
            this.btnRemove.Text = "Remove";
            this.btnRemove.ThemeAware = true;
            // 
            // btnInsert 
            // 
            this.btnInsert.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnInsert.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnInsert.Location = new System.Drawing.Point(381, 146);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(80, 24);
            this.btnInsert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnInsert.TabIndex = 5;
            this.btnInsert.Tag = "TXT=WNV_MULTISTATE_LAMP_PROPERTIES_STATE_INSERT_50";
            this.btnInsert.Text = "Insert...";
            this.btnInsert.ThemeAware = true;
            // 
            // listViewSettings 
            // 
            this.listViewSettings.Border.Class = "ListViewBorder";
            this.listViewSettings.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewSettings.ColumnWidth = new int[] {
        60};
            this.listViewSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewSettings.FullRowSelect = true;
            this.listViewSettings.IsAcceptsReturn = false;
            this.listViewSettings.Location = new System.Drawing.Point(16, 6);
            this.listViewSettings.MultiSelect = false;
            this.listViewSettings.Name = "listViewSettings";
            this.listViewSettings.Size = new System.Drawing.Size(531, 134);
            this.listViewSettings.TabIndex = 3;
            this.listViewSettings.UseCompatibleStateImageBehavior = false;
            this.listViewSettings.View = System.Windows.Forms.View.Details;
            // 
            // grpPanelImage 
            // 
            this.grpPanelImage.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPanelImage.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPanelImage.Controls.Add(this.picBoxImage);
            this.grpPanelImage.DrawTitleBox = false;
            this.grpPanelImage.Location = new System.Drawing.Point(16, 146);
            this.grpPanelImage.Name = "grpPanelImage";
            this.grpPanelImage.Size = new System.Drawing.Size(205, 157);
            this.grpPanelImage.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPanelImage.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPanelImage.Style.BackColorGradientAngle = 90;
            this.grpPanelImage.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelImage.Style.BorderBottomWidth = 1;
            this.grpPanelImage.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPanelImage.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelImage.Style.BorderLeftWidth = 1;
            this.grpPanelImage.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelImage.Style.BorderRightWidth = 1;
            this.grpPanelImage.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPanelImage.Style.BorderTopWidth = 1;
            this.grpPanelImage.Style.CornerDiameter = 4;
            this.grpPanelImage.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPanelImage.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPanelImage.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPanelImage.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelImage.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPanelImage.TabIndex = 8;
            this.grpPanelImage.Tag = "TXT=WNV_MULTISTATE_LAMP_PROPERTIES_STATE_IMAGE_50";
            this.grpPanelImage.Text = "Image";
            // 
            // picBoxImage 
            // 
            this.picBoxImage.Location = new System.Drawing.Point(3, 3);
            this.picBoxImage.Name = "picBoxImage";
            this.picBoxImage.Size = new System.Drawing.Size(193, 127);
            this.picBoxImage.TabIndex = 20;
            this.picBoxImage.TabStop = false;
            // 
            // chkCopyToNextState 
            // 
            this.chkCopyToNextState.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCopyToNextState.Location = new System.Drawing.Point(295, 278);
            this.chkCopyToNextState.Name = "chkCopyToNextState";
            this.chkCopyToNextState.Size = new System.Drawing.Size(217, 16);
            this.chkCopyToNextState.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkCopyToNextState.TabIndex = 7;
            this.chkCopyToNextState.Tag = "TXT=WNV_MULTISTATE_LAMP_PROPERTIES_STATE_COPY_TO_NEXT_STATE_50";
            this.chkCopyToNextState.Text = "&Copy to next State";
            // 
            // btnSet 
            // 
            this.btnSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSet.Location = new System.Drawing.Point(295, 146);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 24);
            this.btnSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSet.TabIndex = 4;
            this.btnSet.Tag = "TXT=WNV_MULTISTATE_LAMP_PROPERTIES_STATE_SET_50";
            this.btnSet.Text = "Set...";
            this.btnSet.ThemeAware = true;
            // 
            // MultiStateLampPropertiesStateTabPage 
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpPanelSettings);
            this.Controls.Add(this.ipNumberOfStates);
            this.Controls.Add(this.lblNumberOfStates);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "MultiStateLampPropertiesStateTabPage";
            this.Size = new System.Drawing.Size(592, 386);
            ((System.ComponentModel.ISupportInitialize)(this.ipNumberOfStates)).EndInit();
            this.grpPanelSettings.ResumeLayout(false);
            this.grpPanelImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public DevComponents.DotNetBar.LabelX lblNumberOfStates;
        public DevComponents.Editors.IntegerInput ipNumberOfStates;
        public DevComponents.DotNetBar.Controls.GroupPanel grpPanelSettings;
        public DevComponents.DotNetBar.ButtonX btnSet;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkCopyToNextState;
        public WindOINV3.Controls.ExtendedListView listViewSettings;
        public DevComponents.DotNetBar.Controls.GroupPanel grpPanelImage;
        public DevComponents.DotNetBar.ButtonX btnRemove;
        public DevComponents.DotNetBar.ButtonX btnInsert;
        public System.Windows.Forms.PictureBox picBoxImage;
    }
}
