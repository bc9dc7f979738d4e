/*
 * Wraps a confirmation dialog made by the shared dialog factory, sets it up through one of four
 * Init variants picked by the constructor, and records the user's choice in the public Result
 * field. Every Init sets the factory's dialog type before CreateDialog, sets Result to None, runs
 * the multi-language string update on the dialog and then wires click handlers through
 * SubscribeEvents. The isMonitor flag decides which controls get handlers: the three radio options
 * in monitor mode, or the YesToAll, No and Cancel buttons otherwise. Callers show the dialog with
 * one of the Show methods and read Result after ShowDialog returns.
 */
using System;
using WindOINV3.DialogManager;
using WindOINV3.Global;
using WNVOI3Dialogs = WindOINV3.Common.Factory.WNVOI3Dialogs;

namespace WindOINV3.PictureManager.Handlers
{
    public class ConfirmationMessageBoxHandler
    {
        #region Public Properties

        private ConformationMessageBox confirmationMessageBox;
        /// <summary>
        /// Only the title constructor sets this, and it does so before Init, because
        /// SubscribeEvents reads it once to choose the handlers; changing it later does not rewire
        /// anything.
        /// </summary>
        private bool isMonitor = false;
        public ConformationMessageBox ConfirmationMessageBox
        {
            get
            {
                return confirmationMessageBox;
            }
            set
            {
                this.confirmationMessageBox = value;
            }
        }
        /// <summary>
        /// Each Init resets this to None, and a handler overwrites it, so a dialog closed through
        /// an unwired path reports None.
        /// </summary>
        public ConfirmationDialogBoxResult Result;

        #endregion Public Properties

        #region Constructor

        /// <summary>
        /// Uses the picture-manager title key for both Tag and Text.
        /// </summary>
        public ConfirmationMessageBoxHandler()
        {
            Init();
        }

        /// <summary>
        /// The flag only selects this overload; Init(bool) applies the paste-confirmation title
        /// whatever its value.
        /// </summary>
        public ConfirmationMessageBoxHandler(bool flag)
        {
            Init(flag);
        }

        /// <summary>
        /// Swaps the dialog's picture for the exclamation image; ShowConformationWarningDialog
        /// calls it just before showing the dialog.
        /// </summary>
        public void SetExclamationToIcon()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindOINV3.DialogManager.ConformationMessageBox));
            this.confirmationMessageBox.pictureBox1.Image = global::WindOINV3.DialogManager.Properties.Resources.Exclamation3D_32bits_48;
        }
        /// <summary>
        /// With isNoButtonShown false the No button is hidden and the other buttons shift over to
        /// fill its slot; see Init(string, bool).
        /// </summary>
        public ConfirmationMessageBoxHandler(string dialogTitle, bool isMonitor = false, bool isNoButtonShown = true)
        {
            this.isMonitor = isMonitor;
            Init(dialogTitle, isNoButtonShown);
        }

        public ConfirmationMessageBoxHandler(bool isOnlyYesCancel, System.Windows.Forms.Form parent)
        {
            Init(isOnlyYesCancel, parent);
        }

        private void Init(string dialogTitle, bool isNoButtonShown = true)
        {
            // The factory is a shared default instance, so its DialogType must be set right before
            // CreateDialog, or the cast on the next line could fail.
            Common.Factory.DialogFactory.Default.DialogType = WNVOI3Dialogs.ConformationMessageBox;
            confirmationMessageBox = (ConformationMessageBox)Common.Factory.DialogFactory.Default.CreateDialog();
            confirmationMessageBox.ShowIcon = false;
            // Text and Tag are both set before UpdateStrings runs on the dialog, so that call sees
            // the new title.
            confirmationMessageBox.Tag = "TXT=" + dialogTitle;
            confirmationMessageBox.Text = dialogTitle;
            Result = ConfirmationDialogBoxResult.None;
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(confirmationMessageBox);
            SubscribeEvents();
            // When No is hidden, Yes takes YesToAll's position and YesToAll takes No's, closing
            // the gap. No is disabled as well as hidden, so its handler cannot run.
            if (!isNoButtonShown)
            {
                ConfirmationMessageBox.btnYes.Location = this.ConfirmationMessageBox.btnYesToAll.Location;
                ConfirmationMessageBox.btnYesToAll.Location = ConfirmationMessageBox.btnNo.Location;
                ConfirmationMessageBox.btnNo.Enabled = false;
                ConfirmationMessageBox.btnNo.Visible = false;
            }
        }

        private void Init()
        {
            Common.Factory.DialogFactory.Default.DialogType = WNVOI3Dialogs.ConformationMessageBox;
            confirmationMessageBox = (ConformationMessageBox)Common.Factory.DialogFactory.Default.CreateDialog();
            confirmationMessageBox.ShowIcon = false;
            confirmationMessageBox.Tag = "TXT=WNV_PM_TITLE_50";
            confirmationMessageBox.Text = "WNV_PM_TITLE_50";
            Result = ConfirmationDialogBoxResult.None;
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(confirmationMessageBox);
            SubscribeEvents();
        }

        private void Init(bool flag)
        {
            string displayText = string.Empty;
            Common.Factory.DialogFactory.Default.DialogType = WNVOI3Dialogs.ConformationMessageBox;
            confirmationMessageBox = (ConformationMessageBox)Common.Factory.DialogFactory.Default.CreateDialog();
            confirmationMessageBox.ShowIcon = false;
            confirmationMessageBox.Tag = "TXT=WNV_PASTE_CONFIRMATION_50";
            confirmationMessageBox.Text = "WNV_PASTE_CONFIRMATION_50";
            Result = ConfirmationDialogBoxResult.None;
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(confirmationMessageBox);
            SubscribeEvents();
        }

        /// <summary>
        /// Owner is set to the given parent. The Tag holds the custom-monitor key while Text starts
        /// as a literal caption.
        /// </summary>
        private void Init(bool isOnlyYesCancel, System.Windows.Forms.Form parent)
        {
            string displayText = string.Empty;
            Common.Factory.DialogFactory.Default.DialogType = WNVOI3Dialogs.ConformationMessageBox;
            ConfirmationMessageBox = (ConformationMessageBox)Common.Factory.DialogFactory.Default.CreateDialog();
            ConfirmationMessageBox.ShowIcon = false;
            ConfirmationMessageBox.Owner = parent;
            ConfirmationMessageBox.Tag = "TXT=WNV_CUSTOM_MONITOR_DIALOG_50";
            ConfirmationMessageBox.Text = "Custom Monitor";
            Result = ConfirmationDialogBoxResult.None;
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this.ConfirmationMessageBox);
            SubscribeEvents();
            // Yes-and-Cancel-only mode disables YesToAll and No; the else branch enables them
            // explicitly.
            if (isOnlyYesCancel)
            {
                this.ConfirmationMessageBox.btnYesToAll.Enabled = false;
                this.ConfirmationMessageBox.btnNo.Enabled = false;
            }
            else
            {
                this.ConfirmationMessageBox.btnYesToAll.Enabled = true;
                this.ConfirmationMessageBox.btnNo.Enabled = true;
            }
        } 
        #endregion Constructor

        #region Event Subscription

        /// <summary>
        /// Each Init already calls this once, so a further call attaches every handler a second
        /// time and each click would run it twice.
        /// </summary>
        public void SubscribeEvents()
        {
            confirmationMessageBox.btnYes.Click += btnYes_Click;
            // In monitor mode only Yes and the radios are wired. Yes just closes the dialog, and
            // Result comes from whichever radio is checked.
            if (isMonitor)
            {
                confirmationMessageBox.rdDisconnectDevice.CheckedChanged += rdMonitor_CheckedChanged;
                confirmationMessageBox.rdChangeMode.CheckedChanged += rdMonitor_CheckedChanged;
                confirmationMessageBox.rdStopMonitor.CheckedChanged += rdMonitor_CheckedChanged;
            }
            else
            {
                confirmationMessageBox.btnYesToAll.Click += btnYesToAll_Click;
                confirmationMessageBox.btnNo.Click += btnNo_Click;
                confirmationMessageBox.btnCancel.Click += btnCancel_Click;
            }
        }

        /// <summary>
        /// All three radios share this handler. It reads their states in order and falls back to
        /// StopMonitor. Moving the selection from Disconnect to ChangeMode fires it twice, once for
        /// the uncheck and once for the check, and both calls set ChangeMode from the current
        /// state.
        /// </summary>
        private void rdMonitor_CheckedChanged(object sender, EventArgs e)
        {
            if (confirmationMessageBox.rdDisconnectDevice.Checked)
            {
                Result = ConfirmationDialogBoxResult.Disconnect;
            }
            else if (confirmationMessageBox.rdChangeMode.Checked)
            {
                Result = ConfirmationDialogBoxResult.ChangeMode;
            }
            else
            {
                Result = ConfirmationDialogBoxResult.StopMonitor;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Result = ConfirmationDialogBoxResult.Cancel;
            confirmationMessageBox.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            Result = ConfirmationDialogBoxResult.No;
            confirmationMessageBox.Close();
        }

        private void btnYesToAll_Click(object sender, EventArgs e)
        {
            Result = ConfirmationDialogBoxResult.YesToAll;
            confirmationMessageBox.Close();
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            // In monitor mode Result keeps the value that the radio handler set.
            if (!isMonitor)
            {
                Result = ConfirmationDialogBoxResult.Yes;
            }
            confirmationMessageBox.Close();
        }

        #endregion Event Subscription

        #region Public Methods

        /// <summary>
        /// ShowDialog is modal and blocks until a handler closes the form, so Result is final when
        /// this returns.
        /// </summary>
        public void ShowConformationDialog(System.Windows.Forms.Form owner, string msg)
        {
            confirmationMessageBox.lblMessage.Text = msg;
            confirmationMessageBox.ShowDialog(owner);
        }
        public void ShowConformationWarningDialog(System.Windows.Forms.Form owner, string msg)
        {
            SetExclamationToIcon();
            ShowConformationDialog(owner, msg);
        }

        public void ShowConformationDialog(string msg)
        {
            confirmationMessageBox.lblMessage.Text = msg;
            confirmationMessageBox.ShowDialog();
        }

        /// <summary>
        /// Sets the title, message and help button, then grows the layout if the wrapped message is
        /// taller than the label.
        /// </summary>
        public void ShowConformationDialog(string title, string msg, bool helpButton)
        {
            confirmationMessageBox.Text = title;
            confirmationMessageBox.lblMessage.Text = msg;
            confirmationMessageBox.HelpButton = helpButton;

            // A Graphics from a zero handle measures against the screen. It is disposed only after
            // the modal dialog returns.
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(System.IntPtr.Zero);

            System.Drawing.SizeF size = graphics.MeasureString(msg, confirmationMessageBox.lblMessage.Font,
                confirmationMessageBox.lblMessage.Width);
            // The message is measured wrapped at the label's width. Example: a label 40 tall and a
            // measured height of 73.6 give (int)73.6 - 40 + 10 = 43, so the label and form each
            // grow by 43 and every button moves down 43.
            if (size.Height > confirmationMessageBox.lblMessage.Height)
            {
                int height = (int)size.Height - confirmationMessageBox.lblMessage.Height + 10;
                confirmationMessageBox.lblMessage.Height += height;
                confirmationMessageBox.Height += height;
                confirmationMessageBox.btnYes.Top += height;
                confirmationMessageBox.btnYesToAll.Top += height;
                confirmationMessageBox.btnNo.Top += height;
                confirmationMessageBox.btnCancel.Top += height; 
            }
            confirmationMessageBox.ShowDialog();
            graphics.Dispose();
        }
        /// <summary>
        /// Lays the dialog out as a single-OK prompt with three stacked radio options at x = 20,
        /// spaced 25 pixels apart. The later ClientSize of 384x220 is the one in effect when the
        /// dialog shows.
        /// </summary>
        public void ShowConformationDialogForMonitor(string message)
        {
            confirmationMessageBox.ClientSize = new System.Drawing.Size(400, 170);
            confirmationMessageBox.lblMessage.Size = new System.Drawing.Size(295, 80);

            confirmationMessageBox.rdDisconnectDevice.Location = new System.Drawing.Point(20, 100);
            confirmationMessageBox.rdChangeMode.Location = new System.Drawing.Point(20, 125);
            confirmationMessageBox.rdStopMonitor.Location = new System.Drawing.Point(20, 150);
            confirmationMessageBox.lblMessage.Text = message;

            confirmationMessageBox.pictureBox1.Image = global::WindOINV3.DialogManager.Properties.Resources.Exclamation3D_32bits_48;
            confirmationMessageBox.ClientSize = new System.Drawing.Size(384, 220);
            // Checking this raises CheckedChanged if it was unchecked. With the monitor handlers
            // wired, Result becomes Disconnect before the dialog appears, so pressing OK without
            // touching the radios still returns Disconnect.
            confirmationMessageBox.rdDisconnectDevice.Checked = true;
            confirmationMessageBox.rdDisconnectDevice.Visible = true;
            confirmationMessageBox.rdChangeMode.Visible = true;
            confirmationMessageBox.rdStopMonitor.Visible = true;
            // The other buttons are hidden, leaving Yes, relabelled OK at (160, 180), as the only
            // button.
            confirmationMessageBox.btnYesToAll.Visible = false;
            confirmationMessageBox.btnNo.Visible = false;
            confirmationMessageBox.btnCancel.Visible = false;
            confirmationMessageBox.btnYes.Location = new System.Drawing.Point(160, 180);
            confirmationMessageBox.Tag = "WNV_OK_50";
            confirmationMessageBox.btnYes.Text = "OK";
            confirmationMessageBox.TopMost = true;
            // With no control box there is no title-bar close button, so OK is the visible way to
            // dismiss the TopMost dialog.
            confirmationMessageBox.ControlBox = false;
            confirmationMessageBox.ShowDialog();
        }
        #endregion Public Methods

    }
}
