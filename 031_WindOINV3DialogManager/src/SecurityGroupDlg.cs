/*
 * Lays out a fixed-size, two-tab dialog. The first tab holds two side-by-side grids with Add,
 * Rename and Delete buttons under them, and the second tab holds one file list grid. OK, Cancel
 * and a context menu sit on the form itself. Every control is a public field, so other code
 * attaches the behaviour, and the form wires up only its help button.
 */
namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Security groups and what each may operate, with a second tab for the web page files; the
    /// security group handler fills the grids, adds and removes groups and reads the settings.
    /// </summary>
    public class SecurityGroupDlg : System.Windows.Forms.Form
    {
        public DevComponents.DotNetBar.TabControl tabSecurityGroup;
        public DevComponents.DotNetBar.TabControlPanel tabPanelGroup;
        public DevComponents.DotNetBar.TabControlPanel tabPanelWebPage;
        public DevComponents.DotNetBar.TabItem tabPageGroup;
        public DevComponents.DotNetBar.TabItem tabPageWebPage;
        public DevComponents.DotNetBar.Controls.DataGridViewX dgvSecurityGroup;
        public DevComponents.DotNetBar.Controls.DataGridViewX dgvOperations;
        public DevComponents.DotNetBar.ButtonX btnAddGroup;
        public DevComponents.DotNetBar.ButtonX btnRenameGroup;
        public DevComponents.DotNetBar.ButtonX btnDeleteGroup;
        public DevComponents.DotNetBar.Controls.DataGridViewX dgvFileList;
        public DevComponents.DotNetBar.ContextMenuBar contextMenu;
        /// <summary>
        /// Top entry of the context menu; its two sub-items are the permitted and prohibited
        /// entries, added at the end of InitializeComponent.
        /// </summary>
        public DevComponents.DotNetBar.ButtonItem btnContextMenuOnDgv;
        public DevComponents.DotNetBar.ButtonItem btnPermittedOnGrid;
        public DevComponents.DotNetBar.ButtonItem btnProhibitedOnGrid;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public SecurityGroupDlg()
        {
            InitializeComponent();
            // HelpButton is set to true in InitializeComponent, so the caption help button shows
            // and its click goes to the shared helper.
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }

        /// <summary>
        /// Several controls get Location twice, and the later value wins (the group grid ends at
        /// 8,8, not 12,418). The docked panels ignore their Location and Size. Both tabs are added
        /// before SelectedTabIndex is set to 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabSecurityGroup = new DevComponents.DotNetBar.TabControl();
            this.tabPanelGroup = new DevComponents.DotNetBar.TabControlPanel();
            this.tabPanelWebPage = new DevComponents.DotNetBar.TabControlPanel();
            this.tabPageGroup = new DevComponents.DotNetBar.TabItem();
            this.tabPageWebPage = new DevComponents.DotNetBar.TabItem();
            this.dgvSecurityGroup = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgvOperations = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnAddGroup = new DevComponents.DotNetBar.ButtonX();
            this.btnRenameGroup = new DevComponents.DotNetBar.ButtonX();
            this.btnDeleteGroup = new DevComponents.DotNetBar.ButtonX();
            this.dgvFileList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.contextMenu = new DevComponents.DotNetBar.ContextMenuBar();
            this.btnContextMenuOnDgv = new DevComponents.DotNetBar.ButtonItem();
            this.btnPermittedOnGrid = new DevComponents.DotNetBar.ButtonItem();
            this.btnProhibitedOnGrid = new DevComponents.DotNetBar.ButtonItem();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.tabSecurityGroup.Location = new System.Drawing.Point(12, 12);
            this.tabSecurityGroup.Name = "tabSecurityGroup";
            this.tabSecurityGroup.Size = new System.Drawing.Size(590, 400);
            this.Controls.Add(this.tabSecurityGroup);
            this.tabPanelGroup.Location = new System.Drawing.Point(12, 418);
            this.tabPanelGroup.Name = "tabPanelGroup";
            this.tabPanelGroup.Size = new System.Drawing.Size(590, 376);
            this.tabPanelGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelGroup.TabItem = this.tabPageGroup;
            this.tabSecurityGroup.Controls.Add(this.tabPanelGroup);
            this.tabPanelWebPage.Location = new System.Drawing.Point(12, 418);
            this.tabPanelWebPage.Name = "tabPanelWebPage";
            this.tabPanelWebPage.Size = new System.Drawing.Size(590, 376);
            this.tabPanelWebPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelWebPage.TabItem = this.tabPageWebPage;
            this.tabSecurityGroup.Controls.Add(this.tabPanelWebPage);
            this.tabPageGroup.Name = "tabPageGroup";
            this.tabPageGroup.AttachedControl = this.tabPanelGroup;
            this.tabPageWebPage.Name = "tabPageWebPage";
            this.tabPageWebPage.AttachedControl = this.tabPanelWebPage;
            this.dgvSecurityGroup.Location = new System.Drawing.Point(12, 418);
            this.dgvSecurityGroup.Name = "dgvSecurityGroup";
            this.dgvSecurityGroup.Size = new System.Drawing.Size(200, 300);
            this.dgvSecurityGroup.AllowUserToAddRows = false;
            this.dgvSecurityGroup.AllowUserToDeleteRows = false;
            this.dgvSecurityGroup.RowHeadersVisible = false;
            this.dgvSecurityGroup.Location = new System.Drawing.Point(8, 8);
            this.tabPanelGroup.Controls.Add(this.dgvSecurityGroup);
            this.dgvOperations.Location = new System.Drawing.Point(12, 418);
            this.dgvOperations.Name = "dgvOperations";
            this.dgvOperations.Size = new System.Drawing.Size(360, 300);
            this.dgvOperations.AllowUserToAddRows = false;
            this.dgvOperations.AllowUserToDeleteRows = false;
            this.dgvOperations.RowHeadersVisible = false;
            this.dgvOperations.Location = new System.Drawing.Point(216, 8);
            this.tabPanelGroup.Controls.Add(this.dgvOperations);
            this.btnAddGroup.Location = new System.Drawing.Point(12, 418);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(80, 23);
            this.btnAddGroup.Text = "Add";
            this.btnAddGroup.Location = new System.Drawing.Point(8, 316);
            this.tabPanelGroup.Controls.Add(this.btnAddGroup);
            this.btnRenameGroup.Location = new System.Drawing.Point(12, 418);
            this.btnRenameGroup.Name = "btnRenameGroup";
            this.btnRenameGroup.Size = new System.Drawing.Size(80, 23);
            this.btnRenameGroup.Text = "Rename";
            this.btnRenameGroup.Location = new System.Drawing.Point(96, 316);
            this.tabPanelGroup.Controls.Add(this.btnRenameGroup);
            this.btnDeleteGroup.Location = new System.Drawing.Point(12, 418);
            this.btnDeleteGroup.Name = "btnDeleteGroup";
            this.btnDeleteGroup.Size = new System.Drawing.Size(80, 23);
            this.btnDeleteGroup.Text = "Delete";
            this.btnDeleteGroup.Location = new System.Drawing.Point(184, 316);
            this.tabPanelGroup.Controls.Add(this.btnDeleteGroup);
            this.dgvFileList.Location = new System.Drawing.Point(12, 418);
            this.dgvFileList.Name = "dgvFileList";
            this.dgvFileList.Size = new System.Drawing.Size(570, 350);
            this.dgvFileList.AllowUserToAddRows = false;
            this.dgvFileList.AllowUserToDeleteRows = false;
            this.dgvFileList.RowHeadersVisible = false;
            this.dgvFileList.Location = new System.Drawing.Point(8, 8);
            this.tabPanelWebPage.Controls.Add(this.dgvFileList);
            this.contextMenu.Location = new System.Drawing.Point(12, 418);
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(165, 25);
            this.contextMenu.Stretch = true;
            this.contextMenu.TabStop = false;
            this.Controls.Add(this.contextMenu);
            this.btnContextMenuOnDgv.Name = "btnContextMenuOnDgv";
            this.btnContextMenuOnDgv.AutoExpandOnClick = true;
            this.btnPermittedOnGrid.Name = "btnPermittedOnGrid";
            this.btnPermittedOnGrid.Tag = "TXT=WNV_SECURITY_SETTINGS_CONTEXTMENU_PERMITTED_50";
            this.btnProhibitedOnGrid.Name = "btnProhibitedOnGrid";
            this.btnProhibitedOnGrid.Tag = "TXT=WNV_SECURITY_SETTINGS_CONTEXTMENU_PROHIBITED_50";
            this.btnOK.Location = new System.Drawing.Point(12, 449);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.Controls.Add(this.btnOK);
            this.btnCancel.Location = new System.Drawing.Point(12, 478);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.Controls.Add(this.btnCancel);
            this.contextMenu.Items.Add(this.btnContextMenuOnDgv);
            this.btnContextMenuOnDgv.SubItems.Add(this.btnPermittedOnGrid);
            this.btnContextMenuOnDgv.SubItems.Add(this.btnProhibitedOnGrid);
            this.tabSecurityGroup.Tabs.Add(this.tabPageGroup);
            this.tabSecurityGroup.Tabs.Add(this.tabPageWebPage);
            this.tabSecurityGroup.SelectedTabIndex = 0;
            this.ClientSize = new System.Drawing.Size(620, 519);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Security Settings";
            this.Name = "SecurityGroupDlg";
            this.ResumeLayout(false);
        }
    }
}
