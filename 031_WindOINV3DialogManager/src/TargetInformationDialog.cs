/*
 * Defines a dialog that shows read-only details in three groups: the target runtime (product
 * series, system and OS versions, free space in bytes), the project on the target, and the opened
 * project. Its text boxes and four detail buttons are public and left empty or unhandled here, so
 * outside code can fill and wire them. F1 and the title-bar help button both go to the same shared
 * help delegate. Return and Escape move focus to OK before normal key handling runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace WindOINV3.DialogManager
{
	/// <summary>
	/// Summary description for TargetInformationDialog.
	/// </summary>
	public class TargetInformationDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Interface

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		/// <summary>
		/// OK is both AcceptButton and CancelButton and carries DialogResult.Cancel, so Enter,
		/// Escape and a click all close the dialog with Cancel.
		/// </summary>
		public DevComponents.DotNetBar.ButtonX btnOk;
		public DevComponents.DotNetBar.ButtonX btnExpansionModuleInfo;
		public DevComponents.DotNetBar.ButtonX btnTargetExtMemInformation;
		public DevComponents.DotNetBar.ButtonX btnTargetFontInformation;
		private DevComponents.DotNetBar.LabelX labelX3;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.LabelX labelX6;
		private DevComponents.DotNetBar.LabelX labelX5;
		private DevComponents.DotNetBar.LabelX labelX4;
		public DevComponents.DotNetBar.Controls.TextBoxX txtMemorySpace;
		public DevComponents.DotNetBar.Controls.TextBoxX txtRuntimeVersion;
		public DevComponents.DotNetBar.Controls.TextBoxX txtOIType;
		public DevComponents.DotNetBar.Controls.TextBoxX txtProjectVersion;
		public DevComponents.DotNetBar.Controls.TextBoxX txtModifiedDate;
		public DevComponents.DotNetBar.Controls.TextBoxX txtProjectName;
		public DevComponents.DotNetBar.LabelX lblOSVersion;
		public DevComponents.DotNetBar.Controls.TextBoxX txtOSVersion;
		private DevComponents.DotNetBar.LabelX labelX7;
		private DevComponents.DotNetBar.LabelX labelX12;
		private DevComponents.DotNetBar.LabelX labelX11;
		private DevComponents.DotNetBar.LabelX labelX10;
		public DevComponents.DotNetBar.Controls.TextBoxX txtOpenVersionNumber;
		public DevComponents.DotNetBar.Controls.TextBoxX txtOpenModifiedDate;
		public DevComponents.DotNetBar.Controls.TextBoxX txtOpenProjectName;
		public DevComponents.DotNetBar.ButtonX btnCommunicationDriverInfo;
		#endregion
		//============================================================================
		//==                           CONSTRUCTOR                                  ==
		//============================================================================
		public TargetInformationDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The title-bar help button exists because HelpButton is true and the box buttons are
			// off; clicking it calls the same delegate as F1.
			this.HelpButtonClicked += new CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked.Invoke);
		}

		/// <summary>
		/// Returning true stops further handling of a key, so F1 is consumed here and never reaches
		/// the base form.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
		{
			bool retval = true;

			// The help delegate gets null event args here, unlike the HelpButtonClicked path,
			// which passes real CancelEventArgs.
			if (keyData == Keys.F1)
			{
				// ShortCut 키처리
				WindOINV3.CDC.Helper.HelpBtnClicked.Invoke(this, null);

			}
			else
			{
				// 기본 Cmd키처리가 일어나도록 한다.
				if (keyData == Keys.Return)
				{
					// Return 키처리
					btnOk.Focus();
				}
				else if (keyData == Keys.Escape)
				{
					// ESC 키처리
					btnOk.Focus();
				}
				// The base call still runs for Return and Escape, so AcceptButton and CancelButton
				// handling follows the focus change.
				retval = base.ProcessCmdKey(ref msg, keyData);
			}
			return retval;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are freed only on an explicit Dispose, not when called from a
			// finalizer.
			if(disposing)
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtOSVersion = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblOSVersion = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.btnExpansionModuleInfo = new DevComponents.DotNetBar.ButtonX();
            this.btnTargetExtMemInformation = new DevComponents.DotNetBar.ButtonX();
            this.btnTargetFontInformation = new DevComponents.DotNetBar.ButtonX();
            this.txtMemorySpace = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtRuntimeVersion = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtOIType = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCommunicationDriverInfo = new DevComponents.DotNetBar.ButtonX();
            this.txtProjectVersion = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtModifiedDate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtProjectName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtOpenVersionNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtOpenModifiedDate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtOpenProjectName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtOSVersion);
            this.groupBox1.Controls.Add(this.lblOSVersion);
            this.groupBox1.Controls.Add(this.labelX7);
            this.groupBox1.Controls.Add(this.btnExpansionModuleInfo);
            this.groupBox1.Controls.Add(this.btnTargetExtMemInformation);
            this.groupBox1.Controls.Add(this.btnTargetFontInformation);
            this.groupBox1.Controls.Add(this.txtMemorySpace);
            this.groupBox1.Controls.Add(this.txtRuntimeVersion);
            this.groupBox1.Controls.Add(this.txtOIType);
            this.groupBox1.Controls.Add(this.labelX3);
            this.groupBox1.Controls.Add(this.labelX2);
            this.groupBox1.Controls.Add(this.labelX1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(476, 219);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "TXT=WNV_TARGET_RUNTIME_INFO_50";
            this.groupBox1.Text = "Target Runtime Information";
            // 
            // txtOSVersion
            // 
            this.txtOSVersion.Border.Class = "TextBoxBorder";
            this.txtOSVersion.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOSVersion.Location = new System.Drawing.Point(183, 71);
            this.txtOSVersion.Name = "txtOSVersion";
            this.txtOSVersion.ReadOnly = true;
            this.txtOSVersion.Size = new System.Drawing.Size(250, 21);
            this.txtOSVersion.TabIndex = 9;
            // 
            // lblOSVersion
            // 
            this.lblOSVersion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOSVersion.Location = new System.Drawing.Point(16, 72);
            this.lblOSVersion.Name = "lblOSVersion";
            this.lblOSVersion.Size = new System.Drawing.Size(161, 19);
            this.lblOSVersion.TabIndex = 2;
            this.lblOSVersion.Tag = "TXT=WNV_OS_VERSION_50";
            this.lblOSVersion.Text = "OS Version:";
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(439, 97);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(33, 19);
            this.labelX7.TabIndex = 11;
            this.labelX7.Tag = "TXT=WNV_MEMORY_SPACE_UNIT_50";
            this.labelX7.Text = "byte";
            // 
            // btnExpansionModuleInfo
            // 
            this.btnExpansionModuleInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExpansionModuleInfo.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnExpansionModuleInfo.Location = new System.Drawing.Point(16, 185);
            this.btnExpansionModuleInfo.Name = "btnExpansionModuleInfo";
            this.btnExpansionModuleInfo.Size = new System.Drawing.Size(240, 24);
            this.btnExpansionModuleInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExpansionModuleInfo.TabIndex = 6;
            this.btnExpansionModuleInfo.Tag = "TXT=WNV_EXPANSION_MODULE_INFO_BUTTON_50";
            this.btnExpansionModuleInfo.Text = "Expansion &module information";
            this.btnExpansionModuleInfo.ThemeAware = true;
            // 
            // btnTargetExtMemInformation
            // 
            this.btnTargetExtMemInformation.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTargetExtMemInformation.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnTargetExtMemInformation.Location = new System.Drawing.Point(16, 155);
            this.btnTargetExtMemInformation.Name = "btnTargetExtMemInformation";
            this.btnTargetExtMemInformation.Size = new System.Drawing.Size(240, 24);
            this.btnTargetExtMemInformation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTargetExtMemInformation.TabIndex = 5;
            this.btnTargetExtMemInformation.Tag = "TXT=WNV_TARGET_EXT_MEM_INFO_50";
            this.btnTargetExtMemInformation.Text = "&External Memory Device Information";
            this.btnTargetExtMemInformation.ThemeAware = true;
            // 
            // btnTargetFontInformation
            // 
            this.btnTargetFontInformation.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTargetFontInformation.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnTargetFontInformation.Location = new System.Drawing.Point(16, 125);
            this.btnTargetFontInformation.Name = "btnTargetFontInformation";
            this.btnTargetFontInformation.Size = new System.Drawing.Size(240, 24);
            this.btnTargetFontInformation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTargetFontInformation.TabIndex = 4;
            this.btnTargetFontInformation.Tag = "TXT=WNV_TARGET_FONT_INFORMATION_50";
            this.btnTargetFontInformation.Text = "&Font/Kanji Dictionary Data Information";
            this.btnTargetFontInformation.ThemeAware = true;
            // 
            // txtMemorySpace
            // 
            this.txtMemorySpace.Border.Class = "TextBoxBorder";
            this.txtMemorySpace.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMemorySpace.Location = new System.Drawing.Point(183, 98);
            this.txtMemorySpace.Name = "txtMemorySpace";
            this.txtMemorySpace.ReadOnly = true;
            this.txtMemorySpace.Size = new System.Drawing.Size(250, 21);
            this.txtMemorySpace.TabIndex = 10;
            // 
            // txtRuntimeVersion
            // 
            this.txtRuntimeVersion.Border.Class = "TextBoxBorder";
            this.txtRuntimeVersion.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRuntimeVersion.Location = new System.Drawing.Point(183, 44);
            this.txtRuntimeVersion.Name = "txtRuntimeVersion";
            this.txtRuntimeVersion.ReadOnly = true;
            this.txtRuntimeVersion.Size = new System.Drawing.Size(250, 21);
            this.txtRuntimeVersion.TabIndex = 8;
            // 
            // txtOIType
            // 
            this.txtOIType.Border.Class = "TextBoxBorder";
            this.txtOIType.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOIType.Location = new System.Drawing.Point(183, 17);
            this.txtOIType.Name = "txtOIType";
            this.txtOIType.ReadOnly = true;
            this.txtOIType.Size = new System.Drawing.Size(250, 21);
            this.txtOIType.TabIndex = 7;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(16, 99);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(140, 19);
            this.labelX3.TabIndex = 3;
            this.labelX3.Tag = "TXT=WNV_MEMORY_SPACE_50";
            this.labelX3.Text = "Free Space:";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(16, 45);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(161, 19);
            this.labelX2.TabIndex = 1;
            this.labelX2.Tag = "TXT=WNV_RUNTIME_VERSION_50";
            this.labelX2.Text = "System Version:";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(16, 18);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(140, 19);
            this.labelX1.TabIndex = 0;
            this.labelX1.Tag = "TXT=WNV_OITYPE_50";
            this.labelX1.Text = "Product Series:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnCommunicationDriverInfo);
            this.groupBox2.Controls.Add(this.txtProjectVersion);
            this.groupBox2.Controls.Add(this.txtModifiedDate);
            this.groupBox2.Controls.Add(this.txtProjectName);
            this.groupBox2.Controls.Add(this.labelX6);
            this.groupBox2.Controls.Add(this.labelX5);
            this.groupBox2.Controls.Add(this.labelX4);
            this.groupBox2.Location = new System.Drawing.Point(12, 237);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(476, 128);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "TXT=WNV_TARGET_PROJECT_INFO_50";
            this.groupBox2.Text = "Operator Interface Project Information";
            // 
            // btnCommunicationDriverInfo
            // 
            this.btnCommunicationDriverInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCommunicationDriverInfo.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCommunicationDriverInfo.Location = new System.Drawing.Point(16, 98);
            this.btnCommunicationDriverInfo.Name = "btnCommunicationDriverInfo";
            this.btnCommunicationDriverInfo.Size = new System.Drawing.Size(240, 24);
            this.btnCommunicationDriverInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCommunicationDriverInfo.TabIndex = 6;
            this.btnCommunicationDriverInfo.Tag = "TXT=WNV_COMMUNICATION_DRIVER_INFO_50";
            this.btnCommunicationDriverInfo.Text = "&Communation Driver Information";
            this.btnCommunicationDriverInfo.ThemeAware = true;
            // 
            // txtProjectVersion
            // 
            this.txtProjectVersion.Border.Class = "TextBoxBorder";
            this.txtProjectVersion.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtProjectVersion.Location = new System.Drawing.Point(183, 71);
            this.txtProjectVersion.Name = "txtProjectVersion";
            this.txtProjectVersion.ReadOnly = true;
            this.txtProjectVersion.Size = new System.Drawing.Size(250, 21);
            this.txtProjectVersion.TabIndex = 5;
            // 
            // txtModifiedDate
            // 
            this.txtModifiedDate.Border.Class = "TextBoxBorder";
            this.txtModifiedDate.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtModifiedDate.Location = new System.Drawing.Point(183, 44);
            this.txtModifiedDate.Name = "txtModifiedDate";
            this.txtModifiedDate.ReadOnly = true;
            this.txtModifiedDate.Size = new System.Drawing.Size(250, 21);
            this.txtModifiedDate.TabIndex = 4;
            // 
            // txtProjectName
            // 
            this.txtProjectName.Border.Class = "TextBoxBorder";
            this.txtProjectName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtProjectName.Location = new System.Drawing.Point(183, 17);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.ReadOnly = true;
            this.txtProjectName.Size = new System.Drawing.Size(250, 21);
            this.txtProjectName.TabIndex = 3;
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(16, 72);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(140, 19);
            this.labelX6.TabIndex = 2;
            this.labelX6.Tag = "TXT=WNV_PROJECT_VERSION_50";
            this.labelX6.Text = "WindO/I-NV4 Version:";
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(16, 45);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(140, 19);
            this.labelX5.TabIndex = 1;
            this.labelX5.Tag = "TXT=WNV_MODIFIED_DATE_50";
            this.labelX5.Text = "Modified Date:";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(16, 18);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(140, 19);
            this.labelX4.TabIndex = 0;
            this.labelX4.Tag = "TXT=WNV_PROJECT_NAME_50";
            this.labelX4.Text = "Project Name:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtOpenVersionNumber);
            this.groupBox3.Controls.Add(this.txtOpenModifiedDate);
            this.groupBox3.Controls.Add(this.txtOpenProjectName);
            this.groupBox3.Controls.Add(this.labelX12);
            this.groupBox3.Controls.Add(this.labelX11);
            this.groupBox3.Controls.Add(this.labelX10);
            this.groupBox3.Location = new System.Drawing.Point(12, 371);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(476, 101);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "TXT=WNV_OPENED_PROJECT_INFO_50";
            this.groupBox3.Text = "Opened Project Information";
            // 
            // txtOpenVersionNumber
            // 
            this.txtOpenVersionNumber.Border.Class = "TextBoxBorder";
            this.txtOpenVersionNumber.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOpenVersionNumber.Location = new System.Drawing.Point(183, 71);
            this.txtOpenVersionNumber.Name = "txtOpenVersionNumber";
            this.txtOpenVersionNumber.ReadOnly = true;
            this.txtOpenVersionNumber.Size = new System.Drawing.Size(250, 21);
            this.txtOpenVersionNumber.TabIndex = 5;
            // 
            // txtOpenModifiedDate
            // 
            this.txtOpenModifiedDate.Border.Class = "TextBoxBorder";
            this.txtOpenModifiedDate.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOpenModifiedDate.Location = new System.Drawing.Point(183, 44);
            this.txtOpenModifiedDate.Name = "txtOpenModifiedDate";
            this.txtOpenModifiedDate.ReadOnly = true;
            this.txtOpenModifiedDate.Size = new System.Drawing.Size(250, 21);
            this.txtOpenModifiedDate.TabIndex = 4;
            // 
            // txtOpenProjectName
            // 
            this.txtOpenProjectName.Border.Class = "TextBoxBorder";
            this.txtOpenProjectName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOpenProjectName.Location = new System.Drawing.Point(183, 17);
            this.txtOpenProjectName.Name = "txtOpenProjectName";
            this.txtOpenProjectName.ReadOnly = true;
            this.txtOpenProjectName.Size = new System.Drawing.Size(250, 21);
            this.txtOpenProjectName.TabIndex = 3;
            // 
            // labelX12
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(16, 72);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(140, 19);
            this.labelX12.TabIndex = 2;
            this.labelX12.Tag = "TXT=WNV_PROJECT_VERSION_50";
            this.labelX12.Text = "WindO/I-NV4 Version:";
            // 
            // labelX11
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(16, 45);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(140, 19);
            this.labelX11.TabIndex = 1;
            this.labelX11.Tag = "TXT=WNV_OPEN_MODIFIED_DATE_50";
            this.labelX11.Text = "Modified Date:";
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(16, 18);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(140, 19);
            this.labelX10.TabIndex = 0;
            this.labelX10.Tag = "TXT=WNV_OPEN_PROJECT_NAME_50";
            this.labelX10.Text = "Project Name:";
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Location = new System.Drawing.Point(408, 478);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 3;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            // 
            // TargetInformationDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(501, 509);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TargetInformationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_TARGET_INFORMATION_50";
            this.Text = "Target Information";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
