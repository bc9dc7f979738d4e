/*
 * Builds a fixed form with a two-tab strip for screen list and object list, a multi-select item
 * list, Add and Delete buttons, a multi-select display list with Up and Down, a drop-down-only
 * zoom list, and OK and Cancel. The lists and buttons are added to the form itself rather than to
 * either tab panel, so switching tabs leaves them where they are.
 */
namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Chooses which screen list or object list items the workspace shows and in what order, and
    /// its zoom; the workspace handler fills both lists and the zoom list and reads them on OK.
    /// </summary>
    public class WorkspaceSetup : System.Windows.Forms.Form
    {
        public DevComponents.DotNetBar.TabControl tabScreenProperties;
        public DevComponents.DotNetBar.TabControlPanel tabPanelScreenList;
        public DevComponents.DotNetBar.TabControlPanel tabPanelObjectList;
        public DevComponents.DotNetBar.TabItem tabScreenList;
        public DevComponents.DotNetBar.TabItem tabObjectList;
        /// <summary>
        /// MultiExtended selection lets Shift and Ctrl pick several items, so one Add can move more
        /// than one.
        /// </summary>
        public System.Windows.Forms.ListBox lstListItems;
        public DevComponents.DotNetBar.ButtonX btnAdd;
        public DevComponents.DotNetBar.ButtonX btnDelete;
        /// <summary>
        /// It is also MultiExtended, so Delete, Up and Down can act on a multi-item selection.
        /// </summary>
        public System.Windows.Forms.ListBox lstDisplayItem;
        public DevComponents.DotNetBar.ButtonX btnUp;
        public DevComponents.DotNetBar.ButtonX btnDown;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbZoom;
        public DevComponents.DotNetBar.ButtonX btnOk;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public WorkspaceSetup()
        {
            InitializeComponent();
            // The title-bar help button goes to the shared help handler.
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }

        private void InitializeComponent()
        {
            this.tabScreenProperties = new DevComponents.DotNetBar.TabControl();
            this.tabPanelScreenList = new DevComponents.DotNetBar.TabControlPanel();
            this.tabPanelObjectList = new DevComponents.DotNetBar.TabControlPanel();
            this.tabScreenList = new DevComponents.DotNetBar.TabItem();
            this.tabObjectList = new DevComponents.DotNetBar.TabItem();
            this.lstListItems = new System.Windows.Forms.ListBox();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.lstDisplayItem = new System.Windows.Forms.ListBox();
            this.btnUp = new DevComponents.DotNetBar.ButtonX();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.cmbZoom = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.tabScreenProperties.Location = new System.Drawing.Point(12, 12);
            this.tabScreenProperties.Name = "tabScreenProperties";
            this.tabScreenProperties.Size = new System.Drawing.Size(490, 30);
            this.Controls.Add(this.tabScreenProperties);
            this.tabPanelScreenList.Location = new System.Drawing.Point(12, 48);
            this.tabPanelScreenList.Name = "tabPanelScreenList";
            this.tabPanelScreenList.Size = new System.Drawing.Size(490, 6);
            this.tabPanelScreenList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelScreenList.TabItem = this.tabScreenList;
            this.tabScreenProperties.Controls.Add(this.tabPanelScreenList);
            this.tabPanelObjectList.Location = new System.Drawing.Point(12, 48);
            this.tabPanelObjectList.Name = "tabPanelObjectList";
            this.tabPanelObjectList.Size = new System.Drawing.Size(490, 6);
            this.tabPanelObjectList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelObjectList.TabItem = this.tabObjectList;
            this.tabScreenProperties.Controls.Add(this.tabPanelObjectList);
            this.tabScreenList.Name = "tabScreenList";
            this.tabScreenList.AttachedControl = this.tabPanelScreenList;
            this.tabObjectList.Name = "tabObjectList";
            this.tabObjectList.AttachedControl = this.tabPanelObjectList;
            this.lstListItems.Location = new System.Drawing.Point(12, 48);
            this.lstListItems.Name = "lstListItems";
            this.lstListItems.Size = new System.Drawing.Size(200, 200);
            this.lstListItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.Controls.Add(this.lstListItems);
            this.btnAdd.Location = new System.Drawing.Point(12, 254);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 23);
            this.btnAdd.Text = "Add >>";
            this.Controls.Add(this.btnAdd);
            this.btnDelete.Location = new System.Drawing.Point(12, 283);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 23);
            this.btnDelete.Text = "<< Delete";
            this.Controls.Add(this.btnDelete);
            this.lstDisplayItem.Location = new System.Drawing.Point(12, 312);
            this.lstDisplayItem.Name = "lstDisplayItem";
            this.lstDisplayItem.Size = new System.Drawing.Size(200, 200);
            this.lstDisplayItem.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.Controls.Add(this.lstDisplayItem);
            this.btnUp.Location = new System.Drawing.Point(12, 518);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(80, 23);
            this.btnUp.Text = "Up";
            this.Controls.Add(this.btnUp);
            this.btnDown.Location = new System.Drawing.Point(12, 547);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(80, 23);
            this.btnDown.Text = "Down";
            this.Controls.Add(this.btnDown);
            this.cmbZoom.Location = new System.Drawing.Point(12, 576);
            this.cmbZoom.Name = "cmbZoom";
            this.cmbZoom.Size = new System.Drawing.Size(120, 23);
            this.cmbZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.cmbZoom);
            this.btnOk.Location = new System.Drawing.Point(12, 605);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 23);
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.Controls.Add(this.btnOk);
            this.btnCancel.Location = new System.Drawing.Point(12, 634);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.Controls.Add(this.btnCancel);
            this.tabScreenProperties.Tabs.Add(this.tabScreenList);
            this.tabScreenProperties.Tabs.Add(this.tabObjectList);
            this.tabScreenProperties.SelectedTabIndex = 0;
            this.ClientSize = new System.Drawing.Size(520, 675);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Workspace";
            this.Name = "WorkspaceSetup";
            this.ResumeLayout(false);
        }
    }
}
