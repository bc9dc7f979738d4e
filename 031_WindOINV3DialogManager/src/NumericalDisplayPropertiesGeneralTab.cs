/*
 * A user control whose constructor builds and lays out its designer-defined settings controls.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    public partial class NumericalDisplayPropertiesGeneralTab : UserControl
    {
        public NumericalDisplayPropertiesGeneralTab()
        {
            // Until this runs, every public control field is still null.
            InitializeComponent();
        }
    }
}
