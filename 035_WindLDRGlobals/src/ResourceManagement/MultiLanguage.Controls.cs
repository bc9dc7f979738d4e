using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.Globals.ResourceManagement
{
    public sealed partial class MultiLanguage
    {
        /// <summary>
        /// Translates one control: the items of ribbon bars, bars and tool strips, and the
        /// control's own text when its tag names a display text.
        /// </summary>
        private void UpdateDevControlsText(Control Ctrl)
        {
            if (Ctrl is RibbonBar)
            {
                UpdateRibbonBar((RibbonBar)Ctrl);
            }
            else if (Ctrl is Bar)
            {
                foreach (BaseItem item in ((Bar)Ctrl).Items)
                {
                    UpdateBaseItems(item);
                }
            }
            else if (Ctrl is ToolStrip)
            {
                foreach (ToolStripItem item in ((ToolStrip)Ctrl).Items)
                {
                    UpdateBaseItemsForToolStrip(item);
                }
            }

            if (Ctrl.Tag != null && !(Ctrl is RibbonBar))
            {
                string textKey = GlobalFunctions.GetTextPart(Ctrl.Tag.ToString(), TextPart.DISPLAY_TEXT);
                if (!string.IsNullOrEmpty(textKey))
                {
                    Ctrl.Text = xmlResourceManager.GetMLString(textKey);
                }
            }
        }
    }
}
