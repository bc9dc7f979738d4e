using DevComponents.DotNetBar;

namespace WindOINV3.DialogManager
{
	partial class CommonCommentPropertiesTabPage
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public DevComponents.DotNetBar.LabelX lblBitButtonCommentDescription;
		public Global.WNVTextBoxControl txtCommentDescription;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonCommentPropertiesTabPage));
			this.lblBitButtonCommentDescription = new DevComponents.DotNetBar.LabelX();
			this.txtCommentDescription = new Global.WNVTextBoxControl();
			this.SuspendLayout();
			// 
			// lblBitButtonCommentDescription
			// 
			this.lblBitButtonCommentDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblBitButtonCommentDescription.Location = new System.Drawing.Point(8, 12);
			this.lblBitButtonCommentDescription.Name = "lblBitButtonCommentDescription";
			this.lblBitButtonCommentDescription.Size = new System.Drawing.Size(107, 19);
			this.lblBitButtonCommentDescription.TabIndex = 15;
			this.lblBitButtonCommentDescription.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_COMMENT_DESC_50";
			this.lblBitButtonCommentDescription.Text = "&Description:";
			// 
			// txtCommentDescription
			// 
			this.txtCommentDescription.AcceptsReturn = true;
            this.txtCommentDescription.Border.Class = "TextBoxBorder";
            this.txtCommentDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtCommentDescription.EnableTextEncoding = false;
			this.txtCommentDescription.Location = new System.Drawing.Point(8, 37);
			this.txtCommentDescription.MaxByteLength = ((uint)(80u));
			this.txtCommentDescription.MaxLength = 80;
			this.txtCommentDescription.Multiline = true;
			this.txtCommentDescription.Name = "txtCommentDescription";
			this.txtCommentDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtCommentDescription.Size = new System.Drawing.Size(523, 87);
			this.txtCommentDescription.TabIndex = 16;
			this.txtCommentDescription.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtCommentDescription.TextEncoding")));
			// 
			// CommonCommentPropertiesTabPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtCommentDescription);
			this.Controls.Add(this.lblBitButtonCommentDescription);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "CommonCommentPropertiesTabPage";
			this.Size = new System.Drawing.Size(543, 359);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
