/*
 * Constructing the user control builds its state-count input, settings list, buttons, image box
 * and copy checkbox.
 */
namespace WindOINV3.DialogManager
{
    public partial class MultiStateLampPropertiesStateTabPage : System.Windows.Forms.UserControl
    {
        public MultiStateLampPropertiesStateTabPage()
        {
            // Every public child-control field stays null until this call creates it.
            InitializeComponent();
        }
    }
}
