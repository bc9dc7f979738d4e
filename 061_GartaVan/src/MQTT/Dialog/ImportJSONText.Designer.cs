namespace GartaVan.MQTT.Dialog
{
    partial class ImportJSONText
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>Required method for Designer support.</summary>
        private void InitializeComponent()
        {
            this.txtJSON = new JSONTextBoxX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnInsertData = new DevComponents.DotNetBar.ButtonX();
            this.btnFileOpen = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // txtJSON
            // 
            this.txtJSON.AcceptsReturn = true;
            this.txtJSON.Border.Class = "TextBoxBorder";
            this.txtJSON.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtJSON.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtJSON.Location = new System.Drawing.Point(13, 14);
            this.txtJSON.MaxLength = 100000;
            this.txtJSON.Multiline = true;
            this.txtJSON.Name = "txtJSON";
            this.txtJSON.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtJSON.Size = new System.Drawing.Size(483, 548);
            this.txtJSON.TabIndex = 0;
            this.txtJSON.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            this.txtJSON.TextChanged += new System.EventHandler(this.txtJSON_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(420, 568);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(339, 568);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 2;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnInsertData
            // 
            this.btnInsertData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnInsertData.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnInsertData.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnInsertData.Location = new System.Drawing.Point(12, 568);
            this.btnInsertData.Name = "btnInsertData";
            this.btnInsertData.Size = new System.Drawing.Size(155, 25);
            this.btnInsertData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnInsertData.TabIndex = 1;
            this.btnInsertData.Tag = "TXT=MQTT_DATA_DEVICE_INSERT;";
            this.btnInsertData.Text = "&Insert Data (Device)";
            this.btnInsertData.Click += new System.EventHandler(this.btnInsertData_Click);
            // 
            // btnFileOpen
            // 
            this.btnFileOpen.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFileOpen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnFileOpen.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnFileOpen.Location = new System.Drawing.Point(178, 568);
            this.btnFileOpen.Name = "btnFileOpen";
            this.btnFileOpen.Size = new System.Drawing.Size(100, 25);
            this.btnFileOpen.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFileOpen.TabIndex = 4;
            this.btnFileOpen.Tag = "TXT=MQTT_OPEN_FILE_0;";
            this.btnFileOpen.Text = "Open &File";
            this.btnFileOpen.Click += new System.EventHandler(this.btnFileOpen_Click);
            // 
            // ImportJSONText
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(508, 605);
            this.Controls.Add(this.btnFileOpen);
            this.Controls.Add(this.btnInsertData);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtJSON);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportJSONText";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=MQTT_IMPORT_JSON_TEXT_0;";
            this.Text = "Import JSON Text";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ImportJSONText_HelpButtonClicked);
            this.Load += new System.EventHandler(this.ImportJSONText_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private JSONTextBoxX txtJSON;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnInsertData;
        private DevComponents.DotNetBar.ButtonX btnFileOpen;
    }
}
