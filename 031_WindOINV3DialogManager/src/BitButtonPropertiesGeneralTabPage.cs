/*
 * User control whose constructor builds the designer-defined input controls, most of them exposed
 * as public fields.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    public partial class BitButtonPropertiesGeneralTabPage : UserControl
    {
        public BitButtonPropertiesGeneralTabPage()
        {
            InitializeComponent();
        }
    }
}
