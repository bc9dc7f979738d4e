using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Keypad page of the key browser. Each key is a button named "btn" and the key's index in
    /// KeyBrowserKeyCodes, whose Tag names the key's text resource. Character keys sit on the
    /// half-width or the hiragana panel, which the key browser handler shows one at a time; the
    /// keys that do not depend on the language (KeyBrowserResources.KeypadLangIndependentBtns)
    /// sit on the page below both panels.
    /// </summary>
    public partial class KeyBrowser_Keypad : UserControl
    {
        public KeyBrowser_Keypad()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds one key to a panel (15 small keys a row) or, for the page itself, to the rows of
        /// wide keys below the panels.
        /// </summary>
        private ButtonX CreateKey(Control parent, string name, string resourceKey, int position)
        {
            ButtonX key = new ButtonX();
            bool onPanel = parent != this;
            key.AccessibleRole = AccessibleRole.PushButton;
            key.ColorTable = onPanel ? eButtonColor.BlueWithBackground : eButtonColor.OrangeWithBackground;
            key.Location = onPanel ? new Point(5 + 32 * (position % 15), 5 + 29 * (position / 15))
                : new Point(5 + 80 * (position % 6), 448 + 36 * (position / 6));
            key.Name = name;
            key.Size = onPanel ? new Size(30, 27) : new Size(78, 30);
            key.Style = eDotNetBarStyle.StyleManagerControlled;
            key.TabIndex = position;
            key.Tag = "TXT=" + resourceKey;
            key.Text = resourceKey;
            key.ThemeAware = true;
            parent.Controls.Add(key);
            return key;
        }
    }
}
