/*
 * Lays out a printer settings page for choosing screens, object-list content and screen-image
 * options. Alt+V raises OnPressAltV only when focus sits on chkInvert or a control after it in tab
 * order; any other key gets default handling.
 */
using System;
using System.Windows.Forms;

namespace WindOINV3.DialogManager.UserControls.PrinterPages
{
    public partial class PrinterScreenSettingPage : UserControl
    {
        public event EventHandler OnPressAltV;

        public PrinterScreenSettingPage()
        {
            InitializeComponent();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Alt | Keys.V:
                    // Only direct children are checked, so with chkShowDevice (tab 39) focused the
                    // event fires, but with cmbState (tab 35) focused it does not.
                    int index = chkInvert.TabIndex;
                    foreach (Control control in Controls) {
                        if (control.Focused && control.TabIndex >= index)
                        {
                            OnPressAltV(this, null);
                            // Returning true consumes the keystroke here.
                            return true;
                        }
                    }

                    return base.ProcessCmdKey(ref msg, keyData);
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
        }
    }
}
