/*
 * Builds a fixed panel of picture-import options on a FileDialogControlBase host. The constructor
 * lays the controls out once, and callers read and set them directly through the public fields.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

namespace WindOINV3.DialogManager
{
	/// <summary>
	/// The picture import's options, shown with the open file dialog: dithering, and the colour
	/// conversion from the colour of the From button to the colour of the To picker.
	/// </summary>
	public class CustomOpenFileDialog : FileDialogControlBase
	{
		private System.ComponentModel.IContainer components = null;
		public CheckBoxX chkApplyDithering;
		public CheckBoxX chkColorConversion;
		public LabelX lblFrom;
		public LabelX lblTo;
		public ButtonX btnFrom;
		public CustomColorPicker clrpkrTo;

		public CustomOpenFileDialog()
		{
			InitializeComponent();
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

		/// <summary>
		/// Colour conversion starts checked while dithering starts clear. The To picker starts with
		/// an empty colour and offers a transparent choice but no none button.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkApplyDithering = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkColorConversion = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblFrom = new DevComponents.DotNetBar.LabelX();
			this.lblTo = new DevComponents.DotNetBar.LabelX();
			this.btnFrom = new DevComponents.DotNetBar.ButtonX();
			this.clrpkrTo = new WindOINV3.DialogManager.CustomColorPicker();
			this.SuspendLayout();
			// chkApplyDithering
			this.chkApplyDithering.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkApplyDithering.EnableMnemonicWithAltKeyOnly = true;
			this.chkApplyDithering.Location = new System.Drawing.Point(12, 8);
			this.chkApplyDithering.Name = "chkApplyDithering";
			this.chkApplyDithering.Size = new System.Drawing.Size(145, 16);
			this.chkApplyDithering.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkApplyDithering.TabIndex = 0;
			this.chkApplyDithering.Text = "Apply &Dithering";
			// chkColorConversion
			this.chkColorConversion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkColorConversion.Checked = true;
			this.chkColorConversion.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkColorConversion.CheckValue = "Y";
			this.chkColorConversion.EnableMnemonicWithAltKeyOnly = true;
			this.chkColorConversion.Location = new System.Drawing.Point(12, 30);
			this.chkColorConversion.Name = "chkColorConversion";
			this.chkColorConversion.Size = new System.Drawing.Size(155, 16);
			this.chkColorConversion.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkColorConversion.TabIndex = 1;
			this.chkColorConversion.Text = "Color Con&version";
			// lblFrom
			this.lblFrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblFrom.Location = new System.Drawing.Point(28, 55);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(80, 19);
			this.lblFrom.TabIndex = 2;
			this.lblFrom.Text = "&From:";
			// btnFrom
			this.btnFrom.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnFrom.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnFrom.EnableMnemonicWithAltKeyOnly = true;
			this.btnFrom.Location = new System.Drawing.Point(130, 52);
			this.btnFrom.Name = "btnFrom";
			this.btnFrom.Size = new System.Drawing.Size(110, 24);
			this.btnFrom.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnFrom.TabIndex = 3;
			// lblTo
			this.lblTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTo.Location = new System.Drawing.Point(28, 84);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(100, 19);
			this.lblTo.TabIndex = 4;
			this.lblTo.Text = "&To:";
			// clrpkrTo
			this.clrpkrTo.BackColor = System.Drawing.SystemColors.Control;
			this.clrpkrTo.Location = new System.Drawing.Point(130, 82);
			this.clrpkrTo.Name = "clrpkrTo";
			this.clrpkrTo.SelectedColor = System.Drawing.Color.Empty;
			this.clrpkrTo.ShowNoneBtn = false;
			this.clrpkrTo.ShowTMCBtn = false;
			this.clrpkrTo.ShowTransparentBtn = true;
			this.clrpkrTo.Size = new System.Drawing.Size(140, 25);
			this.clrpkrTo.TabIndex = 5;
			this.clrpkrTo.colorPickerButton1.Size = new System.Drawing.Size(135, 24);
			// CustomOpenFileDialog
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.clrpkrTo);
			this.Controls.Add(this.lblTo);
			this.Controls.Add(this.btnFrom);
			this.Controls.Add(this.lblFrom);
			this.Controls.Add(this.chkColorConversion);
			this.Controls.Add(this.chkApplyDithering);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "CustomOpenFileDialog";
			this.Size = new System.Drawing.Size(342, 116);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
