/*
 * A user control whose layout and child controls come from the designer-generated
 * InitializeComponent.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager.UserControls.DataDisplay
{
    public partial class PictureDisplayGeneralTabPage : UserControl
    {
        public PictureDisplayGeneralTabPage()
        {
            // Until this runs, all the public control fields are still null.
            InitializeComponent();
        }
    }
}
