/*
 * Shows a modal communication error or information dialog with a caption, a reason text, a window
 * title and an icon, and can offer an automatic detection button. InvokeCommunicationMessageDialog
 * fills the controls and shows the form. If an open form named DownloadDialog needs invoking, the
 * method first re-runs itself on that form's thread. The automatic detection button runs a
 * separate detection dialog, keeps its success flag for IsAutodetectionSuccessfull, and then
 * closes this dialog. ChangeDialogSize can enlarge the layout before the dialog is shown, and F1
 * or the title-bar help button opens help for HelpId.
 */
namespace WindLDR.PLCCommunication
{
    using DevComponents.DotNetBar;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;

    public class CommunicationMessageDialog : Form
    {
        private ButtonX btnAutomaticDetection;

        private ButtonX btnOK;
        private IContainer components = null;
        private int helpID;
        /// <summary>
        /// Only the automatic detection click sets this flag, so it stays false when the dialog is
        /// closed another way.
        /// </summary>
        private bool isAutoDetectionSuccessfull;
        private LabelX lblErrorCaption;
        private LabelX lblErrorReason;
        private PictureBox picErrIcon;

        public CommunicationMessageDialog()
        {
            this.InitializeComponent();
            MultiLanguage.Default.UpdateStrings(this);
        }

        public DialogResult InvokeCommunicationMessageDialog(string errorCaption, string errorReason, string errorTitle, bool autoDetectionVisible, int bitmapId, int helpId)
        {
            try
            {
                // The download dialog may be running communication on a worker thread, so the
                // dialog has to be shown on that form's UI thread.
                Form form = Application.OpenForms["DownloadDialog"];
                if ((form != null) && form.InvokeRequired)
                {
                    ShowProgressMessage method = new ShowProgressMessage(this.InvokeCommunicationMessageDialog);
                    // Invoke is synchronous, so this call waits until the marshalled call on the
                    // same instance has shown and closed the dialog.
                    form.Invoke(method, new object[] { errorCaption, errorReason, errorTitle, autoDetectionVisible, bitmapId, helpId });
                    // The marshalled call's ShowDialog leaves its result on this form, so
                    // returning DialogResult here gives the caller that same answer.
                    return this.DialogResult;
                }
                if (form != null)
                {
                    // Owning the dialog by the download dialog keeps it above that form while it
                    // is modal.
                    base.Owner = form;
                }
                Assembly assembly = Assembly.GetAssembly(base.GetType());
                // Empty strings clear the label instead of keeping the designer placeholder
                // "Label".
                if (errorCaption.Length != 0)
                {
                    this.lblErrorCaption.Text = errorCaption;
                }
                else
                {
                    this.lblErrorCaption.Text = string.Empty;
                }
                if (errorReason.Length != 0)
                {
                    this.lblErrorReason.Text = errorReason;
                }
                else
                {
                    this.lblErrorReason.Text = string.Empty;
                }
                if (errorTitle.Length != 0)
                {
                    this.Text = errorTitle;
                }
                else
                {
                    this.Text = string.Empty;
                }
                this.btnAutomaticDetection.Visible = autoDetectionVisible;
                this.btnAutomaticDetection.Enabled = autoDetectionVisible;
                // When detection is offered, the OK button is relabelled with the localized Cancel
                // text, so the user chooses between detecting and giving up.
                if (autoDetectionVisible)
                {
                    this.btnOK.Text = XMLResourceManager.Default.GetMLString(PlcCommunicationResourceId.IDS_CANCEL.ToString());
                }
                string iconName = "Error3D-32bits-32.png";
                // A bitmapId of 3 selects the information icon; any other value, for example 1,
                // keeps the error icon.
                if (bitmapId == 3)
                {
                    iconName = "Information3D-32bits-32.png";
                }
                // The resource name is the fixed prefix plus the file name, for example
                // "PLCCommunication.Resources.Error3D-32bits-32.png".
                Stream manifestResourceStream = assembly.GetManifestResourceStream("PLCCommunication.Resources." + iconName);
                this.picErrIcon.Image = new Bitmap(manifestResourceStream);
                this.btnOK.Focus();
                return this.ShowDialog();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void btnAutomaticDetection_Click(object sender, EventArgs e)
        {
            CommunicationAutoDetection communicationAutoDetection = new CommunicationAutoDetection();
            // The detection dialog is modal, so the success flag below is read only after it has
            // closed.
            communicationAutoDetection.ShowDialog();
            this.isAutoDetectionSuccessfull = communicationAutoDetection.IsAutodetectionSuccessfull;
            if (this.isAutoDetectionSuccessfull && (GlobalFunctions.RefreshCommunicationSettings != null))
            {
                // The settings are refreshed only when detection succeeded and a refresh callback
                // has been set.
                GlobalFunctions.RefreshCommunicationSettings();
            }
            // DialogResult is not set here, so closing a modal form gives Cancel to the caller of
            // ShowDialog.
            base.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        public void ChangeDialogSize(PlcCommunicationResourceId errorMessageId)
        {
            // Only this one message ID changes the layout; every other ID leaves the dialog as
            // designed.
            if (errorMessageId == PlcCommunicationResourceId.IDS_NGCodeFc5aCpuPortError)
            {
                int widthIncrease = 120;
                int heightIncrease = 100;
                // The reason label grows by 120 by 100, so a longer text fits. The OK button moves
                // by the same amounts and stays at the bottom right.
                this.lblErrorReason.Size = new Size(this.lblErrorReason.Size.Width + widthIncrease, this.lblErrorReason.Size.Height + heightIncrease);
                this.btnOK.Location = new Point(this.btnOK.Location.X + widthIncrease, this.btnOK.Location.Y + heightIncrease);
                // The detection button moves only down, so it stays on the left edge.
                this.btnAutomaticDetection.Location = new Point(this.btnAutomaticDetection.Location.X, this.btnAutomaticDetection.Location.Y + heightIncrease);
                // The default client area of 391 by 192 becomes 511 by 292.
                base.ClientSize = new Size(base.ClientSize.Width + widthIncrease, base.ClientSize.Height + heightIncrease);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void CommunicationMessageDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // The help topic comes from the HelpId property, which the caller must set before help
            // is asked for.
            GlobalFunctions.ShowHelp(this, HelpFileType.General, this.HelpId);
        }

        private void InitializeComponent()
        {
            this.picErrIcon = new PictureBox();
            this.lblErrorCaption = new LabelX();
            this.lblErrorReason = new LabelX();
            this.btnOK = new ButtonX();
            this.btnAutomaticDetection = new ButtonX();
            ((System.ComponentModel.ISupportInitialize)this.picErrIcon).BeginInit();
            base.SuspendLayout();
            this.picErrIcon.Location = new Point(13, 13);
            this.picErrIcon.Name = "picErrIcon";
            this.picErrIcon.Size = new Size(0x3f, 0x44);
            this.picErrIcon.TabIndex = 0;
            this.picErrIcon.TabStop = false;
            this.lblErrorCaption.BackColor = Color.Transparent;
            this.lblErrorCaption.Location = new Point(0x67, 13);
            this.lblErrorCaption.Name = "lblErrorCaption";
            this.lblErrorCaption.Size = new Size(0x114, 20);
            this.lblErrorCaption.TabIndex = 8;
            this.lblErrorCaption.Tag = "";
            this.lblErrorCaption.Text = "Label";
            this.lblErrorReason.BackColor = Color.Transparent;
            this.lblErrorReason.Location = new Point(0x67, 0x37);
            this.lblErrorReason.Name = "lblErrorReason";
            this.lblErrorReason.Size = new Size(0x114, 0x53);
            this.lblErrorReason.TabIndex = 9;
            this.lblErrorReason.Tag = "";
            this.lblErrorReason.Text = "Label";
            this.lblErrorReason.TextLineAlignment = StringAlignment.Near;
            this.lblErrorReason.WordWrap = true;
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = DialogResult.Cancel;
            this.btnOK.Location = new Point(0x12b, 0x9d);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 0x18);
            this.btnOK.TabIndex = 0x11;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnAutomaticDetection.AccessibleRole = AccessibleRole.PushButton;
            this.btnAutomaticDetection.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnAutomaticDetection.Location = new Point(13, 0x9d);
            this.btnAutomaticDetection.Name = "btnAutomaticDetection";
            this.btnAutomaticDetection.Size = new Size(0xaf, 0x18);
            this.btnAutomaticDetection.TabIndex = 0x12;
            this.btnAutomaticDetection.Tag = "TXT=AUTOMATIC_DETECTION_0;";
            this.btnAutomaticDetection.Text = "&Automatic Detection";
            this.btnAutomaticDetection.ThemeAware = true;
            this.btnAutomaticDetection.Click += new EventHandler(this.btnAutomaticDetection_Click);
            base.AcceptButton = this.btnOK;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnOK;
            base.ClientSize = new Size(0x187, 0xc0);
            base.Controls.Add(this.btnAutomaticDetection);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.lblErrorReason);
            base.Controls.Add(this.lblErrorCaption);
            base.Controls.Add(this.picErrIcon);
            base.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.HelpButton = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "CommunicationMessageDialog";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.HelpButtonClicked += new CancelEventHandler(this.CommunicationMessageDialog_HelpButtonClicked);
            ((System.ComponentModel.ISupportInitialize)this.picErrIcon).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Uses a standard message box with the hand icon and does not use this form's controls.
        /// </summary>
        public void ShowCommunicationError(string message)
        {
            MessageBox.Show(message, "WINDLDR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                this.CommunicationMessageDialog_HelpButtonClicked(null, null);
                // Returning true marks F1 as handled, so it is not passed on to other controls.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public int HelpId
        {
            get
            {
                return this.helpID;
            }
            set
            {
                this.helpID = value;
            }
        }

        public bool IsAutodetectionSuccessfull
        {
            get
            {
                return this.isAutoDetectionSuccessfull;
            }
        }

        /// <summary>
        /// Matches the signature of InvokeCommunicationMessageDialog, so that method can be
        /// marshalled onto the download dialog's thread.
        /// </summary>
        private delegate DialogResult ShowProgressMessage(string errorCaption, string errorReason, string errorTitle, bool autoDetectionVisible, int bitmapId, int helpId);
    }
}
