using System.Collections.Generic;
using DevComponents.DotNetBar;

namespace WINDLDR
{
    public partial class MainForm
    {
        /// <summary>
        /// The user's choice, by item name, of which status bar entries are shown; read from and
        /// written back to the ini file's StatusBarState section.
        /// </summary>
        private Dictionary<string, bool> statusbarDictionary = new Dictionary<string, bool>();

        /// <summary>
        /// Shows the status bar entry named itemName when it applies to the current program and
        /// the user has not hidden it, and hides it otherwise. An entry without a stored choice
        /// counts as shown.
        /// </summary>
        internal void ConfigureStatusBar(string itemName, bool isApplicable)
        {
            BaseItem item = null;
            if (mainStatusbar.Items.Contains(itemName))
            {
                item = mainStatusbar.Items[itemName];
            }
            else if (zoomContainer.SubItems.Contains(itemName))
            {
                item = zoomContainer.SubItems[itemName];
            }

            if (item == null)
            {
                return;
            }

            bool isShown;
            if (!statusbarDictionary.TryGetValue(itemName, out isShown))
            {
                isShown = true;
            }
            item.Visible = isApplicable && isShown;
        }
    }
}
