using System.Drawing;
using System.Windows.Forms;

namespace WindOINV3.DialogManager.UserControls
{
    /// <summary>
    /// Text box with a browse button at its right end, laid over a list cell or placed on a page
    /// to enter a device address; the owner handles the button's Click.
    /// </summary>
    public class TextBoxAndButton : UserControl
    {
        /// <summary>
        /// Text entered.
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX txtInput;

        /// <summary>
        /// Browse button.
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnOpen;

        /// <summary>
        /// Constructor
        /// </summary>
        public TextBoxAndButton()
        {
            this.txtInput = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOpen = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.btnOpen.Dock = DockStyle.Right;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(24, 21);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "...";
            this.txtInput.Dock = DockStyle.Fill;
            this.txtInput.Name = "txtInput";
            this.txtInput.TabIndex = 0;
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.btnOpen);
            this.Name = "TextBoxAndButton";
            this.Size = new Size(200, 21);
            this.ResumeLayout(false);
        }
    }
}
