/*
 * Fills a drop-down with the ready drives, lets the user type a folder on the chosen drive, and on
 * OK builds SelectedPath and creates that folder before closing with OK. The constructor decides
 * whether OK can be pressed. SelectedPath is set only in btnOK_Click, so it is still empty if the
 * dialog is closed without pressing OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3.DialogManager
{
	/// <summary>
	/// Asks for the drive and folder of the external memory device that the picture manager
	/// writes the checked pictures to; after OK, SelectedPath holds the folder (made when it
	/// does not exist yet), or the drive itself when no folder is typed.
	/// </summary>
	public class ExportPicturesToMemoryCardDriveDialog : Form
	{
		private System.ComponentModel.IContainer components = null;
		public LabelX lblSelectDrive;
		public LabelX lblDrive;
		public System.Windows.Forms.ComboBox cmbDrivers;
		public LabelX lblFolder;
		public TextBoxX txtMemoryCardFolder;
		public ButtonX btnOK;
		public ButtonX btnCancel;

		public ExportPicturesToMemoryCardDriveDialog()
		{
			InitializeComponent();
			// Only drives that report IsReady are listed.
			foreach (DriveInfo drive in DriveInfo.GetDrives())
			{
				if (drive.IsReady)
				{
					this.cmbDrivers.Items.Add(drive.Name);
				}
			}
			if (this.cmbDrivers.Items.Count > 0)
			{
				this.cmbDrivers.SelectedIndex = 0;
			}
			// With no ready drive OK stays disabled, so btnOK_Click always has a selected item to
			// read.
			this.btnOK.Enabled = this.cmbDrivers.Items.Count > 0;
			this.btnOK.Click += new EventHandler(btnOK_Click);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
		}

		/// <summary>
		/// The folder the pictures are written to.
		/// </summary>
		public string SelectedPath { get; private set; } = string.Empty;

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Spaces are cut first and outer slashes next, so ' \pics\ ' becomes 'pics', and
			// combining it with drive 'E:\' gives 'E:\pics'. A blank entry uses the drive root
			// itself.
			string folder = this.txtMemoryCardFolder.Text.Trim().Trim('\\', '/');
			this.SelectedPath = folder.Length == 0 ? this.cmbDrivers.SelectedItem.ToString()
				: Path.Combine(this.cmbDrivers.SelectedItem.ToString(), folder);
			try
			{
				// Creating a folder that already exists does nothing. If creation fails, the
				// message is shown and the dialog stays open without a result.
				Directory.CreateDirectory(this.SelectedPath);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			bool result = true;
			// F1 is consumed here and never reaches the base handler.
			if (keyData == Keys.F1)
			{
				WindOINV3.CDC.Helper.HelpBtnClicked(this, null);
			}
			else
			{
				result = base.ProcessCmdKey(ref msg, keyData);
			}
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblSelectDrive = new DevComponents.DotNetBar.LabelX();
			this.lblDrive = new DevComponents.DotNetBar.LabelX();
			this.cmbDrivers = new System.Windows.Forms.ComboBox();
			this.lblFolder = new DevComponents.DotNetBar.LabelX();
			this.txtMemoryCardFolder = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			// lblSelectDrive
			this.lblSelectDrive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblSelectDrive.Location = new System.Drawing.Point(12, 12);
			this.lblSelectDrive.Name = "lblSelectDrive";
			this.lblSelectDrive.Size = new System.Drawing.Size(416, 19);
			this.lblSelectDrive.TabIndex = 0;
			this.lblSelectDrive.Tag = "TXT=WNV_MEMORYCARD_DRIVE_50";
			this.lblSelectDrive.Text = "Please select drive.";
			// lblDrive
			this.lblDrive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblDrive.Location = new System.Drawing.Point(12, 38);
			this.lblDrive.Name = "lblDrive";
			this.lblDrive.Size = new System.Drawing.Size(82, 19);
			this.lblDrive.TabIndex = 1;
			this.lblDrive.Tag = "TXT=WNV_DRIVE_50";
			this.lblDrive.Text = "&Drive:";
			// cmbDrivers
			this.cmbDrivers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDrivers.Location = new System.Drawing.Point(209, 37);
			this.cmbDrivers.Name = "cmbDrivers";
			this.cmbDrivers.Size = new System.Drawing.Size(200, 21);
			this.cmbDrivers.TabIndex = 2;
			// lblFolder
			this.lblFolder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblFolder.Location = new System.Drawing.Point(12, 65);
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.Size = new System.Drawing.Size(177, 19);
			this.lblFolder.TabIndex = 3;
			this.lblFolder.Tag = "TXT=WNV_MEMORY_CARD_FOLDER_50";
			this.lblFolder.Text = "External Memory Device Folder:";
			// txtMemoryCardFolder
			this.txtMemoryCardFolder.Border.Class = "TextBoxBorder";
			this.txtMemoryCardFolder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtMemoryCardFolder.Location = new System.Drawing.Point(209, 64);
			this.txtMemoryCardFolder.Name = "txtMemoryCardFolder";
			this.txtMemoryCardFolder.Size = new System.Drawing.Size(200, 21);
			this.txtMemoryCardFolder.TabIndex = 4;
			// btnOK
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnOK.Location = new System.Drawing.Point(262, 100);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOK.TabIndex = 5;
			this.btnOK.Tag = "TXT=WNV_OK_50";
			this.btnOK.Text = "OK";
			// btnCancel
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(348, 100);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
			this.btnCancel.Text = "Cancel";
			// ExportPicturesToMemoryCardDriveDialog
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(440, 136);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtMemoryCardFolder);
			this.Controls.Add(this.lblFolder);
			this.Controls.Add(this.cmbDrivers);
			this.Controls.Add(this.lblDrive);
			this.Controls.Add(this.lblSelectDrive);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportPicturesToMemoryCardDriveDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "TXT=WNV_RECIPE_MEMORY_CARD_50";
			this.Text = "Select Drive";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
