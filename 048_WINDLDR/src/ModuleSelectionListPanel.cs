using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WINDLDR
{
    /// <summary>
    /// Keeps its scroll position on focus changes like ModuleConfigurationPanel, but never turns on
    /// double buffering.
    /// </summary>
    public class ModuleSelectionListPanel : PanelEx
    {
        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current location prevents the panel from
            // scrolling to the active control when the panel loses and regains focus
            return AutoScrollPosition;
        }
    }
}
