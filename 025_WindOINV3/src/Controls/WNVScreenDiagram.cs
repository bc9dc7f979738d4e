namespace WindOINV3.Controls
{
    using System;
    using System.Windows.Forms;
    using WindOINV3.Drawing;
    using WindOINV3.Drawing.Interfaces;

    /// <summary>
    /// The screen diagram window of the screen editor: one line "number title" for each screen of
    /// the project, the screen it is shown for (CurrentScreen) selected. It follows the editor's
    /// screen list while its handlers are added, and keeps the list's scroll position when it is
    /// built again.
    /// </summary>
    public class WNVScreenDiagram : UserControl
    {
        public ListView diagramListView;

        private int topItemIndex;

        public WNVScreenDiagram()
        {
            this.diagramListView = new ListView();
            this.diagramListView.Name = "diagramListView";
            this.diagramListView.Dock = DockStyle.Fill;
            this.diagramListView.View = View.List;
            this.diagramListView.HideSelection = false;
            this.diagramListView.MultiSelect = false;
            this.Controls.Add(this.diagramListView);
            this.Name = "WNVScreenDiagram";
        }

        /// <summary>
        /// The screen the diagram is shown for; null until a screen is shown and after the
        /// diagram is disposed.
        /// </summary>
        public DrawScreen CurrentScreen { get; private set; }

        /// <summary>
        /// Shows the diagram for the given screen.
        /// </summary>
        public void ShowScreenDiagram(DrawScreen selectedScreen)
        {
            this.CurrentScreen = selectedScreen;
            this.RefreshDiagram();
        }

        /// <summary>
        /// Builds the lines again from the editor's screen list and selects the current screen.
        /// </summary>
        public void RefreshDiagram()
        {
            if (this.diagramListView.TopItem != null)
            {
                this.topItemIndex = this.diagramListView.TopItem.Index;
            }
            this.diagramListView.BeginUpdate();
            this.diagramListView.Items.Clear();
            foreach (IDrawScreen screen in WNVScreenEntityManager.Default.ScreenList.List)
            {
                ListViewItem item = new ListViewItem(WNVScreenEntityManager.Default.GetScreenItemText(screen.GetComponent()));
                item.Tag = screen;
                item.Selected = screen == this.CurrentScreen;
                this.diagramListView.Items.Add(item);
            }
            this.diagramListView.EndUpdate();
            this.RestoreScrollPosition();
        }

        /// <summary>
        /// Scrolls the list back to the line that was at its top before it was last built.
        /// </summary>
        public void RestoreScrollPosition()
        {
            if (this.topItemIndex < this.diagramListView.Items.Count)
            {
                this.diagramListView.TopItem = this.diagramListView.Items[this.topItemIndex];
            }
        }

        public void AddEventHandlers()
        {
            WNVScreenEntityManager.Default.ScreenList.ListChanged -= this.ScreenListChanged;
            WNVScreenEntityManager.Default.ScreenList.ListChanged += this.ScreenListChanged;
        }

        /// <summary>
        /// Empties the diagram when the project is closed.
        /// </summary>
        public void DisposeScreenDiagram()
        {
            WNVScreenEntityManager.Default.ScreenList.ListChanged -= this.ScreenListChanged;
            this.diagramListView.Items.Clear();
            this.CurrentScreen = null;
            this.topItemIndex = 0;
        }

        private void ScreenListChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.RefreshDiagram();
            }
        }
    }
}
