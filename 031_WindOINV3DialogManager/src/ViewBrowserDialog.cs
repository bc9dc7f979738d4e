/*
 * Lays out a fixed form with help enabled: a drop-down-only style list, ON and OFF radio buttons,
 * an image list view and the OK button, stacked top to bottom as public fields.
 */
namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Picks an appearance style and its on or off image; the view browser handler fills the
    /// style list and the image list and reads the choice when OK is clicked.
    /// </summary>
    public class ViewBrowserDialog : System.Windows.Forms.Form
    {
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbAppearenceStyle;
        /// <summary>
        /// Both radio buttons are added straight to the form, so they share one container and
        /// checking one clears the other.
        /// </summary>
        public System.Windows.Forms.RadioButton rbtnOn;
        public System.Windows.Forms.RadioButton rbtnOff;
        public DevComponents.DotNetBar.Controls.ListViewEx OnOrOffImageListView;
        /// <summary>
        /// It sets no Text of its own; its Tag carries a TXT= key instead.
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnOK;

        public ViewBrowserDialog()
        {
            InitializeComponent();
            // The title-bar help button goes to the shared help handler in WindOINV3.CDC.Helper.
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }

        private void InitializeComponent()
        {
            this.cmbAppearenceStyle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.rbtnOn = new System.Windows.Forms.RadioButton();
            this.rbtnOff = new System.Windows.Forms.RadioButton();
            this.OnOrOffImageListView = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.cmbAppearenceStyle.Location = new System.Drawing.Point(12, 12);
            this.cmbAppearenceStyle.Name = "cmbAppearenceStyle";
            this.cmbAppearenceStyle.Size = new System.Drawing.Size(200, 23);
            this.cmbAppearenceStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.cmbAppearenceStyle);
            this.rbtnOn.Location = new System.Drawing.Point(12, 41);
            this.rbtnOn.Name = "rbtnOn";
            this.rbtnOn.Size = new System.Drawing.Size(80, 23);
            this.rbtnOn.Text = "ON";
            this.Controls.Add(this.rbtnOn);
            this.rbtnOff.Location = new System.Drawing.Point(12, 70);
            this.rbtnOff.Name = "rbtnOff";
            this.rbtnOff.Size = new System.Drawing.Size(80, 23);
            this.rbtnOff.Text = "OFF";
            this.Controls.Add(this.rbtnOff);
            this.OnOrOffImageListView.Location = new System.Drawing.Point(12, 99);
            this.OnOrOffImageListView.Name = "OnOrOffImageListView";
            this.OnOrOffImageListView.Size = new System.Drawing.Size(400, 260);
            this.Controls.Add(this.OnOrOffImageListView);
            this.btnOK.Location = new System.Drawing.Point(12, 365);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.Controls.Add(this.btnOK);
            this.ClientSize = new System.Drawing.Size(440, 406);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "View Browser";
            this.Name = "ViewBrowserDialog";
            this.ResumeLayout(false);
        }
    }
}
