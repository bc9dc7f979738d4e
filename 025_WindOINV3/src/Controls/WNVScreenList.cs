namespace WindOINV3.Controls
{
    using System;
    using System.Windows.Forms;
    using WindLDR.Globals.ResourceManagement;
    using WindOINV3.Common;
    using WindOINV3.Common.Enums;
    using WindOINV3.Drawing;
    using WindOINV3.Drawing.Interfaces;

    /// <summary>
    /// The screen list of the work space: one line "number title" for each screen of the project,
    /// kept in step with the editor's screen list while its handlers are added. A screen is
    /// renamed through EditScreen with the same "number title" text.
    /// </summary>
    public class WNVScreenList : UserControl
    {
        public ListView screenListView;

        public bool IsScrenListIntialized;

        public WNVScreenList()
        {
            this.screenListView = new ListView();
            this.screenListView.Dock = DockStyle.Fill;
            this.screenListView.View = View.List;
            this.screenListView.HideSelection = false;
            this.screenListView.Name = "screenListView";
            this.Controls.Add(this.screenListView);
            this.Name = "WNVScreenList";
        }

        /// <summary>
        /// Fills the list with the project's screens and follows later changes.
        /// </summary>
        public void InitialScreenList()
        {
            this.RefreshScreenListView(WNVScreenEntityManager.Default.ScreenList, EventArgs.Empty);
            this.ReleaseEventHandlers();
            this.AddEventHandlers();
            this.IsScrenListIntialized = true;
        }

        /// <summary>
        /// Builds the list again (after the work space settings changed).
        /// </summary>
        public void ResetScreenList()
        {
            this.DisposeScreenList();
            this.InitialScreenList();
        }

        /// <summary>
        /// Empties the list when the project is closed.
        /// </summary>
        public void DisposeScreenList()
        {
            this.ReleaseEventHandlers();
            this.screenListView.Items.Clear();
            this.IsScrenListIntialized = false;
        }

        public void AddEventHandlers()
        {
            WNVScreenEntityManager.Default.ScreenList.ListChanged += this.RefreshScreenListView;
        }

        public void ReleaseEventHandlers()
        {
            WNVScreenEntityManager.Default.ScreenList.ListChanged -= this.RefreshScreenListView;
        }

        /// <summary>
        /// Shows one line for each screen of the editor's screen list.
        /// </summary>
        public void RefreshScreenListView(object sender, EventArgs e)
        {
            this.screenListView.BeginUpdate();
            this.screenListView.Items.Clear();
            foreach (IDrawScreen screen in WNVScreenEntityManager.Default.ScreenList.List)
            {
                ListViewItem item = new ListViewItem(WNVScreenEntityManager.Default.GetScreenItemText(screen.GetComponent()));
                item.Tag = screen;
                this.screenListView.Items.Add(item);
            }
            this.screenListView.EndUpdate();
        }

        /// <summary>
        /// Gives the screen the number and title of the text "number title". A text without a
        /// number, a title over the maximum length, a number out of range or one that another
        /// screen of the same type has is refused with its message, and false is returned. The
        /// password input flag changes nothing here.
        /// </summary>
        public bool EditScreen(DrawScreen screen, string text, bool isPasswordInputScreen)
        {
            string[] parts = text.Trim().Split(new[] { ScreenListConstants.TITLE_SEPERATOR }, 2, StringSplitOptions.None);
            int number;
            string error = null;
            string title = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            if (!int.TryParse(parts[0], out number))
            {
                error = ScreenListConstants.ERROR_CAN_NOT_RECOGNIZE;
            }
            else if (title.Length > ScreenListConstants.TITLE_MAXIMUM_CHARACTERS)
            {
                error = ScreenListConstants.ERROR_MAXIMUM_CHARACTER;
            }
            else if (number < ScreenListConstants.MINIMUM_SCREEN_NUMBER)
            {
                error = ScreenListConstants.ERROR_MINIMUM_SCREEN_NUMBER;
            }
            else if (number > CharacterInputConstants.WNV_MAX_SCREEN_NUMBER)
            {
                error = ScreenListConstants.ERROR_MAXIMUM_SCREEN_NUMBER;
            }
            else
            {
                DrawScreen other = WNVScreenEntityManager.Default.GetScreen(number, screen.GetComponent().Type);
                if (other != null && other != screen)
                {
                    error = ScreenListConstants.ERROR_SCREEN_ALREADY_EXIST;
                }
            }
            if (error != null)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString(error), XMLResourceManager.Default.GetMLString(ScreenListConstants.ERROR_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            WNVScreenEntityManager.Default.UpdateScreenTitle(screen.GetComponent(), number, title);
            return true;
        }
    }
}
