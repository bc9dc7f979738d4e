/*
 * A user control whose constructor builds its public colour, margin, logo, position and size
 * editors and a preview picture box.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3.DialogManager
{
    public partial class QRCodeDisplayPropertiesViewTabPage : UserControl
    {
        public QRCodeDisplayPropertiesViewTabPage()
        {
            InitializeComponent();
        }
    }
}
