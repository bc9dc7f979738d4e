/*
 * Intercepts paste messages and, when the clipboard text would push the content past MaxLength,
 * asks the user whether to continue before pasting.
 */
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;

namespace GartaVan.MQTT.Dialog
{
    internal class JSONTextBoxX : TextBoxX
    {
        #region Constants

        private const int WM_PASTE = 0x0302;

        #endregion Constants

        #region Methods

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PASTE && Clipboard.ContainsText())
            {
                string content = Clipboard.GetText();

                // Pasted text replaces the selection. For example, MaxLength 10, Text 8, paste 5
                // and selection 2 gives 11, which triggers the warning.
                if (this.MaxLength < this.Text.Length + content.Length - this.SelectionLength)
                {
                    if (MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_WARNING_CHARACTER_LIMIT_0"), MQTTManager.Instance.FuncGetMLString("IDS_WINDLDR"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        // Cancel drops the message so nothing is pasted; OK falls through to the
                        // base handler.
                        return;
                    }
                }
            }

            base.WndProc(ref m);
        }

        #endregion Methods
    }
}
