using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Common.Multilang
{
    public partial class ResourceManager
    {
        /// <summary>
        /// Translates the items of a DotNetBar bar: a bar of buttons is a tool bar, whose buttons
        /// get text, icon and tooltip; the items of any other bar are menu items. Text and check
        /// box items get their watermark and text.
        /// </summary>
        private void UpdateBarControl(Control Ctrl)
        {
            Bar bar = Ctrl as Bar;
            if (bar == null)
            {
                return;
            }

            bool isToolBar = IsTypeofContainedControl(bar, typeof(ButtonItem));
            foreach (BaseItem item in bar.Items)
            {
                if (item is TextBoxItem)
                {
                    UpdateTextBoxItem((TextBoxItem)item);
                }
                else if (item is CheckBoxItem)
                {
                    UpdateCheckBoxItem((CheckBoxItem)item);
                }
                else if (isToolBar && item is ButtonItem)
                {
                    UpdateToolBar((ButtonItem)item);
                }
                else
                {
                    UpdateMenuBar(item);
                }
            }
        }
    }
}
