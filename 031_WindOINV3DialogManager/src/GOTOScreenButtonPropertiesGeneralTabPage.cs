/*
 * A user control holding goto-screen button settings, whose constructor builds the child controls
 * kept in public fields for outside code to read and set.
 */
using DevComponents.DotNetBar.Controls;
using WindOINV3.ProjectDB;

namespace WindOINV3.DialogManager
{
    public partial class GOTOScreenButtonPropertiesGeneralTabPage : System.Windows.Forms.UserControl
    {
        public GOTOScreenButtonPropertiesGeneralTabPage()
        {
            // The control fields stay null until this call creates them and lays them out.
            InitializeComponent();
        }
    }
}
