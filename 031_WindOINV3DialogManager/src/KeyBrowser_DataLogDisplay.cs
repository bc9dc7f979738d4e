/*
 * A user control whose constructor only builds nine themed buttons.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    public partial class KeyBrowser_DataLogDisplay : UserControl
    {
        public KeyBrowser_DataLogDisplay()
        {
            InitializeComponent();
        }
    }
}
