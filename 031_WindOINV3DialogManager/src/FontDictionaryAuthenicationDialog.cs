/*
 * Defines a fixed-size dialog with an explanatory label, a website button, a code entry box and
 * OK/Cancel buttons. The buttons and text box are public fields with no handlers attached here, so
 * the calling code wires their clicks and reads the entered code. The title-bar help button and F1
 * both go to the shared CDC.Helper.HelpBtnClicked handler.
 */
namespace WindOINV3.DialogManager
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	
	public class FontDictionaryAuthenicationDialog : Form
	{
		private System.ComponentModel.IContainer components = null;
		
		private DevComponents.DotNetBar.LabelX lblAuthentication;
		public DevComponents.DotNetBar.ButtonX btnWebSite;
		public DevComponents.DotNetBar.ButtonX btnCancel;
		public DevComponents.DotNetBar.ButtonX btnOK;
		public DevComponents.DotNetBar.Controls.TextBoxX txtLicense;

        public FontDictionaryAuthenicationDialog()
		{
            InitializeComponent();
            this.HelpButtonClicked += new CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked.Invoke);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool _Result = true;

            // F1 is handled here and returns true, so the base class does not process it again;
            // every other key falls through to default handling.
            if ((keyData == Keys.F1))
            {
                WindOINV3.CDC.Helper.HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                _Result = base.ProcessCmdKey(ref msg, keyData);
            }

            return _Result;
        }
		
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
		
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblAuthentication = new DevComponents.DotNetBar.LabelX();
			this.txtLicense = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.btnWebSite = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			// lblAuthentication
			this.lblAuthentication.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblAuthentication.Location = new System.Drawing.Point(12, 12);
			this.lblAuthentication.Name = "lblAuthentication";
			this.lblAuthentication.Size = new System.Drawing.Size(405, 47);
			this.lblAuthentication.TabIndex = 0;
			this.lblAuthentication.Tag = "TXT=WNV_FONT_DICTONARY_ACCOUNT_LABEL";
			this.lblAuthentication.Text = "License activation is required to use the Kanji dictionary data.\r\nPlease go to th" +
    "e TALVINIA website to obtain an activation code. If you already have the activation " +
    "code, please enter the 8-digit number.";
			this.lblAuthentication.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.lblAuthentication.WordWrap = true;
			// txtLicense
			this.txtLicense.Border.Class = "TextBoxBorder";
			this.txtLicense.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtLicense.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtLicense.Location = new System.Drawing.Point(12, 90);
			this.txtLicense.MaxLength = 4;
			this.txtLicense.Name = "txtLicense";
			this.txtLicense.Size = new System.Drawing.Size(188, 21);
			this.txtLicense.TabIndex = 2;
			this.txtLicense.WatermarkText = "Enter your activation code";
			// btnWebSite
			this.btnWebSite.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnWebSite.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.btnWebSite.Location = new System.Drawing.Point(12, 60);
			this.btnWebSite.Name = "btnWebSite";
			this.btnWebSite.Size = new System.Drawing.Size(167, 24);
			this.btnWebSite.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.btnWebSite.TabIndex = 1;
			this.btnWebSite.Tag = "TXT=WNV_FONT_DICTONARY_ACCOUNT_WEBSITE";
			this.btnWebSite.Text = "&Open TALVINIA website";
			this.btnWebSite.ThemeAware = true;
			// btnCancel
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(337, 117);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.ThemeAware = true;
			// btnOK
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(251, 117);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 3;
			this.btnOK.Tag = "TXT=WNV_OK_50";
			this.btnOK.Text = "OK";
			this.btnOK.ThemeAware = true;
			// FontDictionaryAuthenicationDialog
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(429, 149);
			this.Controls.Add(this.btnWebSite);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtLicense);
			this.Controls.Add(this.lblAuthentication);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FontDictionaryAuthenicationDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "TXT=WNV_FONT_DICTONARY_ACCOUNT_TITLE";
			this.Text = "Kanji dictionary data License Activation";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
