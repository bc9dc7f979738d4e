using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.Functions;
using DevComponents.DotNetBar;

namespace WINDLDR
{
    public class ModuleConfigurationPanel : PanelEx
    {
        /// <summary>
        /// The PLC type is read only once here, so changing the PLC type later does not change the
        /// buffering of a panel that already exists.
        /// </summary>
        public ModuleConfigurationPanel()
        {
            SetComponentsForHGxG();
        }

        protected void SetComponentsForHGxG()
        {
            // Double buffering is turned on only for HGxG_V PLC types. All other types keep the
            // PanelEx default.
            if (GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType) == false)
                return;

            this.DoubleBuffered = true;
        }

        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current location prevents the panel from
            // scrolling to the active control when the panel loses and regains focus
            return AutoScrollPosition;
        }
    }
}
