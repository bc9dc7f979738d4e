/*
 * A fixed-size dialog that collects a picture name plus dithering and color-conversion settings,
 * with a From button and a To color picker. Its controls are public, so callers read and preset
 * them directly. InitalDialogByNmfCopy is meant to be called after construction to strip the
 * conversion controls. Help opens from both the title-bar help button and F1.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

namespace WindOINV3.DialogManager
{
	public class PictureNameSettingsDialog : Form
	{
		private System.ComponentModel.IContainer components = null;
		public LabelX lblPictureName;
		public WindOINV3.Global.WNVTextBoxControl txtPictureName;
		public CheckBoxX chkDithering;
		public CheckBoxX chkColorConversion;
		public LabelX lblFrom;
		public LabelX lblTo;
		public ButtonX btnFrom;
		public ButtonX btnOK;
		public ButtonX btnCancel;
		public CustomColorPicker clrpkrTo;
		public PictureBox pBoxIcon;

		public PictureNameSettingsDialog()
		{
			InitializeComponent();
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
		}

        /// <summary>
        /// F1 opens help, and returning true marks the key as handled. Every other key goes to the
        /// base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = true;
            if(keyData == Keys.F1)
            {
                WindOINV3.CDC.Helper.HelpBtnClicked(this, null);
            }
            else
            {
                result = base.ProcessCmdKey(ref msg, keyData);
            }
            return result;
        }


		/// <summary>
		/// Passing false changes nothing and restores nothing. Passing true clears and hides the
		/// conversion controls, shrinks the form by their 95-pixel band and lifts OK and Cancel by
		/// the same amount, so OK moves from y 338 to 243.
		/// </summary>
		public void InitalDialogByNmfCopy(bool isNMFCopy)
		{
			if(isNMFCopy)
			{
				chkDithering.Checked = false;
				chkDithering.Visible = false;
				chkColorConversion.Checked = false;
				chkColorConversion.Visible = false;
				btnFrom.Visible = false;
				clrpkrTo.Visible = false;
				lblFrom.Visible = false;
				lblTo.Visible = false;
				this.Height -= 95;
				btnOK.Location = new System.Drawing.Point(btnOK.Location.X, btnOK.Location.Y - 95);
				btnCancel.Location = new System.Drawing.Point(btnCancel.Location.X, btnCancel.Location.Y - 95);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.pBoxIcon = new System.Windows.Forms.PictureBox();
			this.lblPictureName = new DevComponents.DotNetBar.LabelX();
			this.txtPictureName = new WindOINV3.Global.WNVTextBoxControl();
			this.chkDithering = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkColorConversion = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblFrom = new DevComponents.DotNetBar.LabelX();
			this.lblTo = new DevComponents.DotNetBar.LabelX();
			this.btnFrom = new DevComponents.DotNetBar.ButtonX();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.clrpkrTo = new WindOINV3.DialogManager.CustomColorPicker();
			((System.ComponentModel.ISupportInitialize)(this.pBoxIcon)).BeginInit();
			this.SuspendLayout();
			// pBoxIcon
			this.pBoxIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pBoxIcon.Location = new System.Drawing.Point(43, 12);
			this.pBoxIcon.Name = "pBoxIcon";
			this.pBoxIcon.Size = new System.Drawing.Size(252, 176);
			this.pBoxIcon.TabIndex = 0;
			this.pBoxIcon.TabStop = false;
			// lblPictureName
			this.lblPictureName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblPictureName.Location = new System.Drawing.Point(12, 195);
			this.lblPictureName.Name = "lblPictureName";
			this.lblPictureName.Size = new System.Drawing.Size(115, 19);
			this.lblPictureName.TabIndex = 1;
			this.lblPictureName.Tag = "TXT=WNV_PM_PICTURE_NAME_LABEL_50";
			this.lblPictureName.Text = "&Picture Name:";
			// txtPictureName
			this.txtPictureName.Border.Class = "TextBoxBorder";
			this.txtPictureName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtPictureName.Location = new System.Drawing.Point(130, 194);
			this.txtPictureName.Name = "txtPictureName";
			this.txtPictureName.Size = new System.Drawing.Size(200, 21);
			this.txtPictureName.TabIndex = 2;
			// chkDithering
			this.chkDithering.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkDithering.EnableMnemonicWithAltKeyOnly = true;
			this.chkDithering.Location = new System.Drawing.Point(12, 221);
			this.chkDithering.Name = "chkDithering";
			this.chkDithering.Size = new System.Drawing.Size(145, 16);
			this.chkDithering.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkDithering.TabIndex = 3;
			this.chkDithering.Tag = "TXT=WNV_PM_APPLY_DITHERING_50";
			this.chkDithering.Text = "Apply &Dithering";
			// chkColorConversion
			this.chkColorConversion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkColorConversion.Checked = true;
			this.chkColorConversion.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkColorConversion.CheckValue = "Y";
			this.chkColorConversion.EnableMnemonicWithAltKeyOnly = true;
			this.chkColorConversion.Location = new System.Drawing.Point(12, 243);
			this.chkColorConversion.Name = "chkColorConversion";
			this.chkColorConversion.Size = new System.Drawing.Size(155, 16);
			this.chkColorConversion.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkColorConversion.TabIndex = 4;
			this.chkColorConversion.Tag = "TXT=WNV_PM_COLOR_CONVERSION_50";
			this.chkColorConversion.Text = "Color Con&version";
			// lblFrom
			this.lblFrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblFrom.Location = new System.Drawing.Point(28, 268);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(80, 19);
			this.lblFrom.TabIndex = 5;
			this.lblFrom.Tag = "TXT=WNV_PM_FROM_50";
			this.lblFrom.Text = "&From:";
			// lblTo
			this.lblTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTo.Location = new System.Drawing.Point(28, 297);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(100, 19);
			this.lblTo.TabIndex = 7;
			this.lblTo.Tag = "TXT=WNV_PM_TO_50";
			this.lblTo.Text = "&To:";
			// btnFrom
			this.btnFrom.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnFrom.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnFrom.EnableMnemonicWithAltKeyOnly = true;
			this.btnFrom.Location = new System.Drawing.Point(130, 265);
			this.btnFrom.Name = "btnFrom";
			this.btnFrom.Size = new System.Drawing.Size(110, 24);
			this.btnFrom.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnFrom.TabIndex = 6;
			// btnOK
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnOK.Enabled = true;
			this.btnOK.EnableMnemonicWithAltKeyOnly = true;
			this.btnOK.Location = new System.Drawing.Point(164, 338);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOK.TabIndex = 9;
			this.btnOK.Tag = "TXT=WNV_PM_OK_50";
			this.btnOK.Text = "OK";
			this.btnOK.ThemeAware = true;
			// btnCancel
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.EnableMnemonicWithAltKeyOnly = true;
			this.btnCancel.Location = new System.Drawing.Point(250, 338);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Tag = "TXT=WNV_PM_CANCEL_50";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.ThemeAware = true;
			// clrpkrTo
			this.clrpkrTo.BackColor = System.Drawing.SystemColors.Control;
			this.clrpkrTo.Location = new System.Drawing.Point(130, 295);
			this.clrpkrTo.Name = "clrpkrTo";
			this.clrpkrTo.SelectedColor = System.Drawing.Color.Empty;
			this.clrpkrTo.ShowNoneBtn = false;
			this.clrpkrTo.ShowTMCBtn = false;
			this.clrpkrTo.ShowTransparentBtn = true;
			this.clrpkrTo.Size = new System.Drawing.Size(140, 25);
			this.clrpkrTo.TabIndex = 8;
			this.clrpkrTo.colorPickerButton1.Size = new System.Drawing.Size(135, 24);
			// PictureNameSettingsDialog
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(342, 374);
			this.Controls.Add(this.clrpkrTo);
			this.Controls.Add(this.pBoxIcon);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnFrom);
			this.Controls.Add(this.lblTo);
			this.Controls.Add(this.lblFrom);
			this.Controls.Add(this.chkColorConversion);
			this.Controls.Add(this.chkDithering);
			this.Controls.Add(this.txtPictureName);
			this.Controls.Add(this.lblPictureName);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PictureNameSettingsDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "TXT=WNV_PM_PICTURE_NAME_SETTING_DIALOG_TITLE_50";
			this.Text = "Picture Name Settings";
			((System.ComponentModel.ISupportInitialize)(this.pBoxIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
