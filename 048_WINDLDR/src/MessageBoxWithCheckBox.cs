/*
 * Builds, in code, a dialog that looks like a standard message box: an optional system icon beside
 * wrapped text, a check box, and a row of buttons anchored to the right and chosen from the
 * MessageBoxButtons value. Each button carries its own DialogResult. Once the dialog is done, the
 * caller reads IsEnableDonotShowAgain to learn whether the box was ticked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;

namespace WINDLDR
{
    /// <summary>
    /// A message box with a "Do not show this message again" check box; IsEnableDonotShowAgain
    /// tells whether it was ticked.
    /// </summary>
    public class MessageBoxWithCheckBox : Form
    {
        private readonly CheckBox chkDonotShowAgain = new CheckBox();

        public MessageBoxWithCheckBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // With AutoSize and GrowAndShrink the fixed-border form fits itself to the text and
            // buttons instead of keeping a preset size.
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // The outer panel stacks the message row, the check box and the buttons from top to
            // bottom. The message row flows left to right, so the icon sits before the text.
            FlowLayoutPanel layout = new FlowLayoutPanel() { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(12) };
            FlowLayoutPanel message = new FlowLayoutPanel() { AutoSize = true };
            Icon systemIcon = GetIcon(icon);
            // GetIcon returns null for None and any other unlisted value, and then only the text
            // is shown.
            if (systemIcon != null)
            {
                message.Controls.Add(new PictureBox() { Image = systemIcon.ToBitmap(), Size = systemIcon.Size });
            }
            // A maximum width of 400 with height 0 wraps long text at 400 pixels and lets the
            // label grow in height without limit.
            message.Controls.Add(new Label() { Text = text, AutoSize = true, MaximumSize = new Size(400, 0) });
            layout.Controls.Add(message);

            // The caption is looked up by resource key, with the English text passed as the
            // fallback.
            chkDonotShowAgain.Text = XMLResourceManager.Default.GetMLString("DO_NOT_SHOW_THIS_MESSAGE_AGAIN", "Do not show this message again");
            chkDonotShowAgain.AutoSize = true;
            layout.Controls.Add(chkDonotShowAgain);

            FlowLayoutPanel buttonPanel = new FlowLayoutPanel() { AutoSize = true, Anchor = AnchorStyles.Right };
            foreach (DialogResult result in GetResults(buttons))
            {
                // The caption is the enum name, for example "Yes" or "Cancel".
                Button button = new Button() { Text = result.ToString(), DialogResult = result };
                buttonPanel.Controls.Add(button);
                // The first button becomes AcceptButton (Enter) and the last one stays
                // CancelButton (Esc). For YesNoCancel, Enter picks Yes and Esc picks Cancel. For
                // the single OK button, both keys use the same button.
                if (AcceptButton == null)
                    AcceptButton = button;
                CancelButton = button;
            }
            layout.Controls.Add(buttonPanel);
            Controls.Add(layout);
        }

        public bool IsEnableDonotShowAgain
        {
            get { return chkDonotShowAgain.Checked; }
        }

        /// <summary>
        /// The enum aliases Hand and Stop share Error's value, Exclamation shares Warning's and
        /// Asterisk shares Information's, so those cases get the same icons.
        /// </summary>
        private static Icon GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error;
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Information:
                    return SystemIcons.Information;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the buttons in display order. OK and any value not listed fall back to a single
        /// OK button.
        /// </summary>
        private static DialogResult[] GetResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.RetryCancel:
                    return new[] { DialogResult.Retry, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                default:
                    return new[] { DialogResult.OK };
            }
        }
    }
}
