using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Password input page of the key browser: the focus up and focus down keys of the password
    /// input screen.
    /// </summary>
    public partial class KeyBrowser_PasswordInput : UserControl
    {
        public KeyBrowser_PasswordInput()
        {
            InitializeComponent();
        }
    }
}
