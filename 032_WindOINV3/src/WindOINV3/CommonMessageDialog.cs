/*
 * Builds a fixed-size dialog in code from an icon, the message, the check box and its buttons.
 * Each button only sets DialogResult. OnFormClosed reads the check box after the form has closed,
 * so the setting is written once per close, whichever button was used.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindOINV3.ProjectDB;

namespace WindOINV3
{
    /// <summary>
    /// Message box with a "do not show this message again" check box. The three strings name the
    /// INI file, section and key of the setting that keeps it hidden: 0 shows the message, and the
    /// box writes 1 there when it is closed with the check box ticked.
    /// </summary>
    public class CommonMessageDialog : Form
    {
        public enum ButtonType
        {
            OK,
            YesNo
        }

        /// <summary>
        /// OnFormClosed reads only indexes 0, 1 and 2, so the list must hold at least three entries
        /// whenever the box is closed with the check box ticked.
        /// </summary>
        private readonly List<string> section;
        private readonly CheckBoxX chkText = new CheckBoxX();

        public CommonMessageDialog(ButtonType buttonType, MessageBoxIcon icon, List<string> section, string message)
        {
            this.section = section;
            this.Text = "WindO/I-NV4";
            this.Font = new Font("Tahoma", 8.25F);
            this.ClientSize = new Size(447, 104);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = this.MinimizeBox = this.ShowIcon = this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;

            PictureBox picture = new PictureBox { Location = new Point(8, 8), Size = new Size(32, 32), Image = GetIcon(icon) };
            Label text = new Label { Location = new Point(50, 8), Size = new Size(390, 59), Text = message };
            this.chkText.Location = new Point(12, 76);
            this.chkText.Size = new Size(250, 21);
            this.chkText.Text = "Do not show this message again.";
            this.chkText.Tag = "TXT=WNV_SIMULATOR_NOT_SHOW_AGAIN_50";
            this.Controls.AddRange(new Control[] { picture, text, this.chkText });

            // Any value other than YesNo gives the single OK button.
            if (buttonType == ButtonType.YesNo)
            {
                // Yes sits at X 274 and No at 360, each 80 wide, which leaves a 6-pixel gap. No
                // ends at 440, inside the 447-wide client area, and OK takes the same slot when it
                // is alone.
                this.Controls.Add(NewButton("Yes", "TXT=WNV_YES_50", DialogResult.Yes, 274));
                this.Controls.Add(NewButton("No", "TXT=WNV_NO_50", DialogResult.No, 360));
            }
            else
            {
                this.Controls.Add(NewButton("OK", "TXT=WNV_OK_50", DialogResult.OK, 360));
            }
        }

        private ButtonX NewButton(string text, string tag, DialogResult result, int x)
        {
            ButtonX button = new ButtonX { Text = text, Tag = tag, Location = new Point(x, 74), Size = new Size(80, 24) };
            // Setting DialogResult on a form shown with ShowDialog closes it, so no Close call is
            // needed.
            button.Click += (sender, e) => this.DialogResult = result;
            return button;
        }

        private static Image GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning.ToBitmap();
                case MessageBoxIcon.Error:
                    return SystemIcons.Error.ToBitmap();
                case MessageBoxIcon.Question:
                    return SystemIcons.Question.ToBitmap();
                // Hand and Stop share Error's value and Exclamation shares Warning's, so they get
                // those icons. None, Asterisk and Information fall through to here.
                default:
                    return SystemIcons.Information.ToBitmap();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (this.chkText.Checked)
            {
                ConfigurationDataBase.Default.SetValueForIniFile(this.section[0], this.section[1], this.section[2], 1);
            }
            // Runs after the setting is written, so FormClosed handlers already see the stored 1.
            base.OnFormClosed(e);
        }
    }
}
