/*
 * Text settings page with shared font controls plus separate OFF and ON panels.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    public partial class CommonRegistrationTextPropertiesTabPage : UserControl
    {
        public CommonRegistrationTextPropertiesTabPage()
        {
            // Creates the public control fields, which stay null until this runs.
            InitializeComponent();
        }
    }
}
