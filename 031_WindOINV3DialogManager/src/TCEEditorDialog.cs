/*
 * Builds a resizable dialog whose editor container is anchored on all four sides, so it grows with
 * the form. The check box stays at the bottom left and OK and Cancel at the bottom right. The
 * controls are public fields, and no events are wired here.
 */
using TCE.Controls;

namespace WindOINV3.DialogManager
{
	/// <summary>
	/// The tag editor dialog of the screen editor (TCEEditorDlgHandler opens it through the
	/// DialogFactory): the tag editor's header and device list over an address list switch and
	/// the OK and Cancel buttons.
	/// </summary>
	public class TCEEditorDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.TCEEditor = new TCEEditorContainer();
			this.cbDisplayAddressList = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.btnOk = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			// 
			// TCEEditor
			// 
			this.TCEEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.TCEEditor.Location = new System.Drawing.Point(9, 8);
			this.TCEEditor.Name = "TCEEditor";
			this.TCEEditor.Size = new System.Drawing.Size(566, 400);
			this.TCEEditor.TabIndex = 0;
			// 
			// cbDisplayAddressList
			// 
			this.cbDisplayAddressList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbDisplayAddressList.Location = new System.Drawing.Point(9, 420);
			this.cbDisplayAddressList.Name = "cbDisplayAddressList";
			this.cbDisplayAddressList.Size = new System.Drawing.Size(200, 20);
			this.cbDisplayAddressList.TabIndex = 1;
			this.cbDisplayAddressList.Text = "Display Address List";
			// 
			// btnOk
			// 
			this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnOk.Location = new System.Drawing.Point(409, 418);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(80, 24);
			this.btnOk.TabIndex = 2;
			this.btnOk.Tag = "TXT=WNV_OK_50";
			this.btnOk.Text = "OK";
			this.btnOk.ThemeAware = true;
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnCancel.Location = new System.Drawing.Point(495, 418);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.ThemeAware = true;
			// 
			// TCEEditorDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(584, 452);
			this.Controls.Add(this.TCEEditor);
			this.Controls.Add(this.cbDisplayAddressList);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TCEEditorDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "TXT=WNV_TAG_EDITOR_50";
			this.Text = "Tag Editor";
			this.ResumeLayout(false);

		}

		#region Control Declarations

		public TCEEditorContainer TCEEditor;
		public DevComponents.DotNetBar.Controls.CheckBoxX cbDisplayAddressList;
		public DevComponents.DotNetBar.ButtonX btnOk;
		public DevComponents.DotNetBar.ButtonX btnCancel;

		#endregion

		#region Constructors

		public TCEEditorDialog()
		{
			InitializeComponent();
		}

		#endregion
	}
}
