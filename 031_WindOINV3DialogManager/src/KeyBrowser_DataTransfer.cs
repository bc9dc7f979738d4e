/*
 * User control that only builds its five stacked, public buttons through the designer-generated
 * InitializeComponent.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    public partial class KeyBrowser_DataTransfer : UserControl
    {
        public KeyBrowser_DataTransfer()
        {
            InitializeComponent();
        }
    }
}
