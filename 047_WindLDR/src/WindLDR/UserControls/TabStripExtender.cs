/*
 * Adds a "+" tab item to a DotNetBar TabStrip; clicking it raises GenerateTab so the host can
 * create a new document, and then the strip is reordered. The TabStrip setter puts "+" on the
 * strip and hooks its events. Those hooks cancel any attempt to select "+", widen it to fit its
 * image, and forward tab changes to tabChangedHander. SynchronizeTabs decides where "+" ends up
 * and keeps it last, which LastDocumentTabIndex relies on for Ctrl+Tab cycling. TabStrip and
 * MdiParent can be set in either order, because whichever is set second links the strip's MdiForm.
 */
namespace WindLDR.UserControls {
    using global::System;
    using global::System.ComponentModel;
    using global::System.Windows.Forms;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;

    /// <summary>
    /// Supost TabItem generator in DevComponents.DotNetBar.TabStrip.
    /// </summary>
    public class TabStripExtender : Component {
        /// <summary>
        /// The single "+" item, owned by components and added to or removed from the strip as
        /// needed.
        /// </summary>
        private DevComponents.DotNetBar.TabItem tabGeneratorItem;

        private DevComponents.DotNetBar.TabStrip internalTabStrip;

        private Form _MdiParent;

        private IContainer components;

        /// <summary>
        /// Stays Empty until an image is assigned through TabGeneratorImage; while it is Empty, the
        /// measure hook leaves the tab width alone.
        /// </summary>
        private System.Drawing.Size newTabSize;

        private System.Drawing.Image newTabImage;

        public TabStripExtender() => this.InitializeComponent();

        /// <summary>
        /// Initialize a TabStripExtender and assign a DevComponents.DotNetBar.TabStrip to it.
        /// </summary>
        /// <param name="tabStripBase">Original TabStrip</param>
        /// <param name="mdiParent">MDI parent form</param>
        public TabStripExtender(DevComponents.DotNetBar.TabStrip tabStripBase, Form mdiParent)
            : this() {
            this.TabStrip = tabStripBase;
            this.MdiParent = mdiParent;
        }

        private void InitializeComponent() {
            this.components = new Container();
            this.tabGeneratorItem = new DevComponents.DotNetBar.TabItem(this.components);

            // tabGenerator
            this.tabGeneratorItem.CloseButtonVisible = false;
            this.tabGeneratorItem.Name = "tabGenerator";

            // Tag is used to identify this tab
            this.tabGeneratorItem.Tag = "+";
            this.tabGeneratorItem.Text = "+";

            this.tabGeneratorItem.Click += this.TabGenerator_Click;
        }

        private void SubscribeEvents() {
            if (!this.DesignMode) {
                this.internalTabStrip.SelectedTabChanging += this.TabStrip_SelectedTabChanging;
                this.internalTabStrip.MeasureTabItem += this.internalTabStrip_MeasureTabItem;
                // Forwards every tab change to tabChangedHander, if anyone has subscribed.
                this.internalTabStrip.SelectedTabChanged += (sender, e) => this.tabChangedHander?.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Tests whether the item is in the Tabs collection, not its Visible flag. It is false when
        /// no strip is assigned.
        /// </summary>
        private bool IsTabGenVisible => this.internalTabStrip != null && this.internalTabStrip.Tabs.Contains(this.tabGeneratorItem);

        private void AddTabGenerator() {
            if (!this.DesignMode && !this.IsTabGenVisible) {
                // An image set earlier through TabGeneratorImage is kept; newTabImage is applied
                // only when the item has none.
                if (this.tabGeneratorItem.Image == null) {
                    this.tabGeneratorItem.Image = this.newTabImage;
                }

                // Appended at the end, which is where LastDocumentTabIndex expects "+" to be.
                this.internalTabStrip.Tabs.Add(this.tabGeneratorItem);
            }
        }

        private void RemoveTagGenerator() {
            if (!this.DesignMode && this.IsTabGenVisible) {
                this.internalTabStrip.Tabs.Remove(this.tabGeneratorItem);
            }
        }

        private void RearrangeTabs() {
            if (this.DesignMode) {
                return;
            }

            if (this.internalTabStrip is null) {
                return;
            }

            // Removing and re-adding moves "+" behind any tabs added since. It comes back only for
            // the LadderDiagram program type; otherwise it stays off the strip.
            this.RemoveTagGenerator();
            if (GlobalFunctions.ProgramType == FT1AProgramType.LadderDiagram) {
                this.internalTabStrip.Tabs.Add(this.tabGeneratorItem);
            }

            this.internalTabStrip.Refresh();
        }

        /// <summary>
        /// pClient is in the strip's client coordinates. Returns the first visible tab whose
        /// display rectangle contains the point, which may be "+", or null when there is no strip
        /// or the point is outside it.
        /// </summary>
        internal DevComponents.DotNetBar.TabItem TabItemFromPoint(System.Drawing.Point pClient) {
            if (this.internalTabStrip is null || !this.internalTabStrip.ClientRectangle.Contains(pClient)) {
                return null;
            }

            foreach (DevComponents.DotNetBar.TabItem item in this.internalTabStrip.Tabs) {
                if (item.Visible && item.DisplayRectangle.Contains(pClient)) {
                    return item;
                }
            }

            return null;
        }

        private void TabStrip_SelectedTabChanging(object sender, DevComponents.DotNetBar.TabStripTabChangingEventArgs e) {
            if (e.NewTab != null && e.NewTab.Equals(this.tabGeneratorItem)) {
                // Cancelling keeps the current document tab selected; clicking "+" runs
                // TabGenerator_Click instead.
                e.Cancel = true;
            }
        }

        private void internalTabStrip_MeasureTabItem(object sender, DevComponents.DotNetBar.MeasureTabItemEventArgs e) {
            if (e.TabItem != null && e.TabItem.Equals(this.tabGeneratorItem) && !this.newTabSize.IsEmpty) {
                // Only the width is overridden; the height stays as measured by the strip.
                e.Size.Width = this.newTabSize.Width;
            }
        }

        private void TabGenerator_Click(object sender, EventArgs e) {
            // With no GenerateTab subscriber, the click does nothing, not even SynchronizeTabs.
            // The generator item is passed as the sender.
            if (this.GenerateTab != null) {
                this.GenerateTab(this.tabGeneratorItem, new EventArgs());

                this.SynchronizeTabs();
            }
        }

        /// <summary>
        /// Developer should subscribe this to invoke share tab content generator in the MDI parent form.
        /// </summary>
        public event EventHandler GenerateTab;

        /// <summary>Raised when another tab of the strip is selected.</summary>
        public event EventHandler tabChangedHander;

        /// <summary>
        /// Set DevComponents.DotNetBar.TabStrip for tab generating.
        /// </summary>
        public DevComponents.DotNetBar.TabStrip TabStrip {
            get => this.internalTabStrip;

            set {
                if (value is null) {
                    // Removes "+" from the old strip before internalTabStrip is cleared, because
                    // IsTabGenVisible reads the field.
                    this.RemoveTagGenerator();
                    if (this.internalTabStrip != null) {
                        this.internalTabStrip.SelectedTabChanging -= this.TabStrip_SelectedTabChanging;
                        this.internalTabStrip.MeasureTabItem -= this.internalTabStrip_MeasureTabItem;
                    }

                    this.internalTabStrip = value;
                    return;
                }

                this.internalTabStrip = value;

                if (!this.DesignMode) {
                    this.AddTabGenerator();
                    // Subscription runs on every non-null assignment.
                    this.SubscribeEvents();
                }

                // Links the MDI form here when MdiParent was set first.
                if (this._MdiParent != null) {
                    this.internalTabStrip.MdiForm = this._MdiParent;
                }
            }
        }

        /// <summary>
        /// To get or set the MDI parent form.
        /// </summary>
        public Form MdiParent {
            get => this._MdiParent;

            set {
                this._MdiParent = value;
                // A null parent leaves the strip's MdiForm as it was.
                if (this._MdiParent != null && this.internalTabStrip != null) {
                    this.internalTabStrip.MdiForm = this._MdiParent;
                }
            }
        }

        /// <summary>
        /// Set tabItem generator image
        /// </summary>
        public System.Drawing.Image TabGeneratorImage {
            get => this.newTabImage;

            set {
                this.newTabImage = value;
                if (this.tabGeneratorItem != null) {
                    this.tabGeneratorItem.Image = this.newTabImage;
                    // The width is the image width plus 8; for example, a 16×16 image gives a
                    // 24-pixel-wide "+" tab. A null image gives Empty, which turns the width
                    // override off.
                    this.newTabSize = this.newTabImage?.Size ?? System.Drawing.Size.Empty;
                    if (this.newTabImage != null) {
                        this.newTabSize.Width += 8;
                    }
                }
            }
        }

        /// <summary>
        /// Hides or show tabItem generator tab
        /// </summary>
        public bool VisibleTabGeneratorItem {
            // Write-only. Hiding keeps the item in Tabs, so IsTabGenVisible stays true and
            // LastDocumentTabIndex still skips it.
            set => this.tabGeneratorItem.Visible = value;
        }

        private enum NavigateDirection {
            None,

            Forward,

            Backward,
        }

        /// <summary>
        /// Intercept the event from KeyDown so DevComponents tabStrip can process tab shortcut
        /// </summary>
        /// <param name="keyData">The key that pressed</param>
        /// <returns>Input this to KeyDown/KeyUp event handler's parameter</returns>
        public bool HandleKeyboardTabChange(Keys keyData) {
            // Returns true when Ctrl+Tab or Ctrl+Shift+Tab moved the selection, so the caller can
            // mark the key handled, and false for any other key. The navigation paths require a
            // TabStrip to be assigned.
            var navigateDirection = NavigateDirection.None;

            if (this.IsKeyPressed(keyData, Keys.Control) && this.IsKeyPressed(keyData, Keys.Tab)) {
                if (this.IsKeyPressed(keyData, Keys.Shift)) {
                    navigateDirection = NavigateDirection.Backward;
                }
                else {
                    navigateDirection = NavigateDirection.Forward;
                }
            }

            switch (navigateDirection) {
                case NavigateDirection.Forward:
                    // LastDocumentTabIndex skips the "+" tab, kept last, when it is present.
                    // With three documents plus "+", forward from index 2 wraps to 0.
                    if (this.internalTabStrip.SelectedTabIndex == this.LastDocumentTabIndex) {
                        this.internalTabStrip.SelectedTabIndex = 0;
                    }
                    else {
                        this.internalTabStrip.SelectedTabIndex += 1;
                    }

                    return true;
                case NavigateDirection.Backward:
                    if (this.internalTabStrip.SelectedTabIndex == 0) {
                        // Backward from the first tab wraps to the last document tab; with three
                        // documents plus "+", index 0 goes to 2.
                        this.internalTabStrip.SelectedTabIndex = this.LastDocumentTabIndex;
                    }
                    else {
                        this.internalTabStrip.SelectedTabIndex -= 1;
                    }

                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True when every bit of requiredKey is set in keyData; for example, Control|Shift|Tab
        /// contains Control.
        /// </summary>
        private bool IsKeyPressed(Keys keyData, Keys requiredKey) => (keyData & requiredKey) == requiredKey;

        /// <summary>
        /// Without "+" on the strip, three tabs give index 2; with "+" among four tabs, the result
        /// is also 2.
        /// </summary>
        private int LastDocumentTabIndex => this.internalTabStrip.Tabs.Count - (this.IsTabGenVisible ? 2 : 1);

        /// <summary>
        /// Rearrange TabItems of DevComponents.DotNetBar.TabStrip for MDI form operation, calling after MDI parent form register or
        /// deleting one.
        /// </summary>
        public void SynchronizeTabs() {
            // The child-count step adds or removes "+", but RearrangeTabs then has the final say.
            // "+" ends up last for the LadderDiagram program type and off the strip for any other
            // type. Without an MdiParent, only that rearrangement runs.
            if (this._MdiParent != null) {
                if (this._MdiParent.MdiChildren.Length == 0) {
                    this.RemoveTagGenerator();
                }
                else {
                    this.AddTabGenerator();
                }
            }

            if (this.internalTabStrip != null) {
                this.RearrangeTabs();
                this.internalTabStrip.Refresh();
            }
        }
    }
}
