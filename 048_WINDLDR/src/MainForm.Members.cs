namespace WINDLDR
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using CommunicationManager.TCE;

    using WindLDR.Globals.Constants;

    using WindOINV3;

    using Timer = System.Timers.Timer;

    /// <summary>
    /// Fields the other pieces of the main form read and set, and the handlers of the document
    /// area and the application menu that the designer wires up.
    /// </summary>
    public partial class MainForm
    {
        private const int WM_SETREDRAW = 0x000B;

        /// <summary>Runs the upload progress dialog off the UI thread.</summary>
        public delegate void delSetUploadCloseCallback();

        /// <summary>Runs the download progress dialog off the UI thread.</summary>
        public delegate void delegateDownload();

        /// <summary>Brings the end of an upload back to the UI thread.</summary>
        private delegate void delCloseUploadCFCardData(IAsyncResult result);

        /// <summary>Brings GetGraphics to the UI thread, which owns the window handle.</summary>
        private delegate Graphics GetGraphicsInvokeCallback();

        /// <summary>Polls the associated simulator while an association simulation runs.</summary>
        private Timer associationTimer;

        /// <summary>True while the tag information timer is to run its request.</summary>
        private bool execGetTagInfoTimer;

        /// <summary>True while ShowMainForm brings the window up; the tag timer waits meanwhile.</summary>
        private bool showMainFormFlg;

        private WCFCommunicator wcfCommunicator;

        /// <summary>The panel editor's manager the main form saves and closes projects through.</summary>
        private WNVManager wnvManager
        {
            get { return WNVManager.Default; }
        }

        /// <summary>The link to the configuration tool; null when it did not start this program.</summary>
        public WCFCommunicator WCFIComCommunicator
        {
            get { return wcfCommunicator; }
            set { wcfCommunicator = value; }
        }

        /// <summary>The link to the panel editor of the older generation; null when it did not start this program.</summary>
        public NV2Communicator NV2IComCommunicator { get; set; }

        private const int WM_MOUSEWHEEL = 0x020A;

        /// <summary>Passes the wheel with Ctrl held to the form's zoom handler, whatever window is under the pointer.</summary>
        private MouseWheelFilter mouseWheelFilter;

        /// <summary>The controller type whose instructions the toolbox lists as recently used.</summary>
        public string RecentlyUsedPLC
        {
            get { return recentlyUsedPLC; }
        }

        /// <summary>
        /// Started by the configuration tool, the ribbon is usable only once the link to it
        /// (WCFIComCommunicator) stands.
        /// </summary>
        private void InitMainFormForWCF()
        {
            if (this.Invoker == WindLDR.Globals.Enums.TALVINIAApplications.WindPRO)
            {
                this.ribbonMain.Enabled = this.WCFIComCommunicator != null;
            }
        }

        /// <summary>Started by the panel editor of the older generation: opens the link to it.</summary>
        private void InitCommuncationForNV2()
        {
            MainController.Instance.InitNV2CommunicationManager();
        }

        /// <summary>Makes Ctrl+wheel zoom the ladder wherever the pointer is (MainForm_MouseWheel).</summary>
        private void SetHookForMouseWheel()
        {
            if (this.mouseWheelFilter == null)
            {
                this.mouseWheelFilter = new MouseWheelFilter(this);
                Application.AddMessageFilter(this.mouseWheelFilter);
            }
        }

        private class MouseWheelFilter : IMessageFilter
        {
            private readonly MainForm form;

            public MouseWheelFilter(MainForm form)
            {
                this.form = form;
            }

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != WM_MOUSEWHEEL || Control.ModifierKeys != Keys.Control || !form.ContainsFocus)
                {
                    return false;
                }

                int delta = (short)((m.WParam.ToInt64() >> 16) & 0xFFFF);
                Point position = form.PointToClient(Control.MousePosition);
                form.MainForm_MouseWheel(form, new MouseEventArgs(MouseButtons.None, 0, position.X, position.Y, delta));
                return true;
            }
        }

        /// <summary>The ribbon and the tab strip follow whether any document is open.</summary>
        private void MdiClientControlAddRemove(object sender, ControlEventArgs e)
        {
            EnableDisableControlForCloseAll(mdiClient1.Controls.Count != 0);
        }

        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            if (GetActiveDocument() is LadderEditorPage)
            {
                ToolBarService.SetRungInfo();
            }
        }

        private void tabStripExtender1_TabChanged(object sender, EventArgs e)
        {
            if (GetActiveDocument() is LadderEditorPage)
            {
                ToolBarService.SetRungInfo();
            }
        }

        // Nothing of the form follows the focus of the property grid or the docking of a bar.
        private void propertyWindow_OnGotFocusPropertyGrid(object sender, EventArgs e)
        {
        }

        private void propertyWindow_OnLossFocusPropertyGrid(object sender, EventArgs e)
        {
        }

        private void mainBarManager_BarDock(object sender, EventArgs e)
        {
        }

        private void mainBarManager_ItemAdded(object sender, EventArgs e)
        {
        }

        /// <summary>The "+" tab of the ladder editor adds a subroutine.</summary>
        private void tabStripExtender1_GenerateTab(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.NewSubroutine);
        }

        // The open, save-as and listings popups cover the recent-files area of the application
        // menu, as the print popup does.
        private void btnOpen_ExpandChange(object sender, EventArgs e)
        {
            if (this.btnOpen.Expanded)
            {
                this.itemContainerOpen.MinimumSize = new Size((this.menuFileMRU.DisplayRectangle.Width) - 5, (this.menuFileMRU.DisplayRectangle.Height) - 5);
                this.btnOpen.PopupLocation = this.menuFileMRU.DisplayRectangle.Location;
            }
        }

        private void btnSaveAs_ExpandChange(object sender, EventArgs e)
        {
            if (this.btnSaveAs.Expanded)
            {
                this.itemContainerSaveAs.MinimumSize = new Size((this.menuFileMRU.DisplayRectangle.Width) - 5, (this.menuFileMRU.DisplayRectangle.Height) - 5);
                this.btnSaveAs.PopupLocation = this.menuFileMRU.DisplayRectangle.Location;
            }
        }

        private void btnListings_ExpandChange(object sender, EventArgs e)
        {
            if (this.btnListings.Expanded)
            {
                this.itemContainerListing.MinimumSize = new Size((this.menuFileMRU.DisplayRectangle.Width) - 5, (this.menuFileMRU.DisplayRectangle.Height) - 5);
                this.btnListings.PopupLocation = this.menuFileMRU.DisplayRectangle.Location;
            }
        }
    }
}
