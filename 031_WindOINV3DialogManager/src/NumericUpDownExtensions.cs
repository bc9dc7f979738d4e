using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// SetLostFocusAction for a plain NumericUpDown (the word count box of MonitorDataGridView,
    /// which the screen monitor sets up as it sets up the DotNetBar spin boxes).
    /// </summary>
    public static class NumericUpDownExtensions
    {
        /// <summary>
        /// Commits the text typed into the box when it loses the focus, as the spin boxes' own
        /// SetLostFocusAction does.
        /// </summary>
        public static void SetLostFocusAction(this NumericUpDown numericUpDown)
        {
            numericUpDown.LostFocus += (sender, e) =>
            {
                // Reading Value parses the typed text into the value and shows it again.
                decimal value = numericUpDown.Value;
            };
        }
    }
}
