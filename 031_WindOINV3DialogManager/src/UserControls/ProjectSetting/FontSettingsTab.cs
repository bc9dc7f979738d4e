/*
 * Font settings tab with optional-font checkboxes and byte-size labels, all created and placed by
 * InitializeComponent.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager.UserControls.ProjectSetting
{
    public partial class FontSettingsTab : UserControl
    {
        public FontSettingsTab()
        {
            InitializeComponent();
        }
    }
}
