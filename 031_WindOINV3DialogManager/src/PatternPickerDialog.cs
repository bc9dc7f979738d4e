/*
 * Builds a tool-window dialog holding only the picker at its top left; AutoSize with GrowAndShrink
 * fits the form to the picker, and help goes to CDC.Helper.
 */
namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Dialog that holds the pattern picker; the pattern handler reads the chosen pattern from
    /// patternPicker1 and closes the dialog.
    /// </summary>
    public class PatternPickerDialog : System.Windows.Forms.Form
    {
        public PatternPicker patternPicker1;

        public PatternPickerDialog()
        {
            InitializeComponent();
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }

        private void InitializeComponent()
        {
            this.patternPicker1 = new PatternPicker();
            this.SuspendLayout();
            this.patternPicker1.Location = new System.Drawing.Point(0, 0);
            this.patternPicker1.Name = "patternPicker1";
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.patternPicker1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PatternPickerDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pattern";
            this.ResumeLayout(false);
        }
    }
}
