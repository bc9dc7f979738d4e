/*
 * User control whose constructor builds a panel with state-count, width, height and font inputs,
 * an image box and a remove button.
 */
using System.Resources;
using System.Windows.Forms;

using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using DevComponents.Editors;

namespace WindOINV3.DialogManager
{
    public partial class MultiLampDefaultPreferences : UserControl
    {
        public MultiLampDefaultPreferences()
        {
            // The panel's controls exist only after this call creates and positions them.
            InitializeComponent();
        }
    }
}
