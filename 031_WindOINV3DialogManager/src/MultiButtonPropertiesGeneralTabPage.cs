/*
 * A user control page; all of its public controls are built by InitializeComponent.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    public partial class MultiButtonPropertiesGeneralTabPage : UserControl
    {
        public MultiButtonPropertiesGeneralTabPage()
        {
            // Until this runs, every public control field is still null.
            InitializeComponent();
        }
    }
}
