//***************************************************************************
//                          Class Information
//***************************************************************************
//
//   File Name   : ExpansionModuleDownloadDialog.cs
//
//   Description :
//      This form will be used for selection of IO modules to download project
//
//***************************************************************************
//                     End of File Documentation
//***************************************************************************

#region Namespace Inclusions

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindOINV3.CDC;

#endregion Namespace Inclusions

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// To Show the Expansion Module Download Options
    /// </summary>
    public class ExpansionModuleDownloadDialog : Form
    {
        #region Declarations & Initialization

        /// <summary>
        /// designer components container
        /// </summary>
        private IContainer components;

        /// <summary>
        /// dialog controls
        /// </summary>
        public CheckBoxX chkDigital;
        /// <summary>
        /// Both check boxes start checked with CheckValue "Y", and they are public fields, so code
        /// outside the form can read the choices after the dialog closes.
        /// </summary>
        public CheckBoxX chkAnalog;
        public ButtonX btnCancel;
        /// <summary>
        /// btnOk is the form's AcceptButton, so Enter clicks it. btnCancel is the CancelButton with
        /// DialogResult.Cancel, so Escape closes the dialog with Cancel.
        /// </summary>
        public ButtonX btnOk;

        #endregion Declarations & Initialization

        #region Constructor
        /// <summary>
        /// instantiates a new expansion module download dialog instance
        /// </summary>
        public ExpansionModuleDownloadDialog()
        {
            // Must run first, because it creates the controls the rest of the form uses.
            InitializeComponent();

            // The title-bar help button is enabled by HelpButton = true. The delegate built here
            // binds to the value Helper.HelpBtnClicked holds at construction time.
            HelpButtonClicked += new CancelEventHandler(Helper.HelpBtnClicked.Invoke);
        }

        #endregion Constructor

        /// <summary>
        /// F1 calls the same help delegate with null arguments and returns true, so the key counts
        /// as handled. Every other key goes to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = true;
            if (keyData == Keys.F1)
                Helper.HelpBtnClicked.Invoke(this, null);
            else
                result = base.ProcessCmdKey(ref msg, keyData);
            return result;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Nothing shown assigns components, so it can stay null, and the check keeps Dispose
            // from throwing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Tab order runs 0, 1, 3, 4 through the two check boxes, then OK, then Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkDigital = new CheckBoxX();
            this.chkAnalog = new CheckBoxX();
            this.btnCancel = new ButtonX();
            this.btnOk = new ButtonX();
            this.SuspendLayout();
            // 
            // chkDigital
            // 
            this.chkDigital.BackgroundStyle.CornerType = eCornerType.Square;
            this.chkDigital.Checked = true;
            this.chkDigital.CheckState = CheckState.Checked;
            this.chkDigital.CheckValue = "Y";
            this.chkDigital.Location = new Point(12, 12);
            this.chkDigital.Name = "chkDigital";
            this.chkDigital.Size = new Size(271, 14);
            this.chkDigital.Style = eDotNetBarStyle.StyleManagerControlled;
            this.chkDigital.TabIndex = 0;
            this.chkDigital.Text = "&Digital I/O Modules(Version #.##)";
            // 
            // chkAnalog
            // 
            this.chkAnalog.BackgroundStyle.CornerType = eCornerType.Square;
            this.chkAnalog.Checked = true;
            this.chkAnalog.CheckState = CheckState.Checked;
            this.chkAnalog.CheckValue = "Y";
            this.chkAnalog.Location = new Point(12, 32);
            this.chkAnalog.Name = "chkAnalog";
            this.chkAnalog.Size = new Size(271, 19);
            this.chkAnalog.Style = eDotNetBarStyle.StyleManagerControlled;
            this.chkAnalog.TabIndex = 1;
            this.chkAnalog.Text = "&Analog I/O Modules(Version #.##)";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(279, 57);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 24);
            this.btnCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = AccessibleRole.PushButton;
            this.btnOk.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new Point(193, 57);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(80, 24);
            this.btnOk.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 3;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            // 
            // ExpansionModuleDownloadDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(366, 88);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkAnalog);
            this.Controls.Add(this.chkDigital);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExpansionModuleDownloadDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_EXPANSION_MODULE_DOWNLOAD_DIALOG_TITLE_50";
            this.Text = "Runtime System of Expansion Modules";
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}
