/*
 * Windows Forms user control that builds its contents through InitializeComponent on construction.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    public partial class CommonScalePropertiesTabPage : UserControl
    {
        public CommonScalePropertiesTabPage()
        {
            InitializeComponent();
        }
    }
}
