using DevComponents.DotNetBar;

namespace WINDLDR
{
    public partial class MainForm
    {
        private RibbonBar RibClipboard
        {
            get { return userCB.ribClipboard; }
        }

        private ButtonItem ButtonPasteMain
        {
            get { return userCB.btnPasteMain; }
        }

        private ButtonItem ButtonPaste
        {
            get { return userCB.btnPaste; }
        }

        private ButtonItem ButtonIncrementalPaste
        {
            get { return userCB.btnIncrementalPaste; }
        }

        /// <summary>
        /// Enables the split and join rung buttons as the current rung position allows.
        /// </summary>
        internal void SetSplitJoinRungState(bool isEnabledSplit, bool isEnabledJoin)
        {
            ButtonSplitRung.Enabled = isEnabledSplit;
            ButtonJoinRung.Enabled = isEnabledJoin;
        }

        /// <summary>
        /// The number of columns can be typed only while the ladder preferences fix it.
        /// </summary>
        internal void SetNoOfColumnControlState(bool isEnabled)
        {
            this.IntInputNoOfColumns.Enabled = isEnabled;
        }

        /// <summary>
        /// Enables or disables the arrange buttons (FBD: more than one item selected).
        /// </summary>
        internal void EnableDisableArrange(bool isEnabled)
        {
            ButtonAllignLeft.Enabled = isEnabled;
            ButtonAlignCenter.Enabled = isEnabled;
            ButtonAllignRight.Enabled = isEnabled;
            ButtonAlignVertical.Enabled = isEnabled;
            ButtonAlignTop.Enabled = isEnabled;
            ButtonAlignMiddle.Enabled = isEnabled;
            ButtonAllignHorizontal.Enabled = isEnabled;
            ButtonAllignBottom.Enabled = isEnabled;
        }

        private void EnableDisableButton(BaseItem button, bool isEnabled)
        {
            button.Enabled = isEnabled;
        }

        private void EnableDisableBaseItemControls(BaseItem baseItem, bool isEnabled)
        {
            baseItem.Enabled = isEnabled;
        }

        /// <summary>
        /// Shows or hides a ribbon item; its enabled state changes only when one is given.
        /// </summary>
        private void DisplayHideBaseItemControls(BaseItem baseItem, bool isVisible, bool? isEnabled)
        {
            baseItem.Visible = isVisible;
            if (isEnabled.HasValue)
            {
                baseItem.Enabled = isEnabled.Value;
            }
        }
    }
}
