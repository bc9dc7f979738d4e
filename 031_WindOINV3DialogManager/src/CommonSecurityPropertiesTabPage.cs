/*
 * Lays out a security tab as a user control: a grid with no row headers that users cannot add or
 * delete rows in, a context menu bar whose one drop-down item holds the permitted and prohibited
 * entries, and a button below. All six controls are public fields, so other code fills and wires
 * them.
 */
namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Security tab shared by the part property dialogs: each security group permitted or
    /// prohibited in a grid with a right-click menu, and a button to the security settings.
    /// </summary>
    public class CommonSecurityPropertiesTabPage : System.Windows.Forms.UserControl
    {
        public DevComponents.DotNetBar.Controls.DataGridViewX dgvSecurityGroup;
        public DevComponents.DotNetBar.ContextMenuBar contextMenu;
        public DevComponents.DotNetBar.ButtonItem btnContextMenuOnDgv;
        public DevComponents.DotNetBar.ButtonItem btnPermittedOnGrid;
        public DevComponents.DotNetBar.ButtonItem btnProhibitedOnGrid;
        public DevComponents.DotNetBar.ButtonX btnOpenSecuritySettings;

        public CommonSecurityPropertiesTabPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The two menu entries get only a Name and a TXT= Tag here, with no Text.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvSecurityGroup = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.contextMenu = new DevComponents.DotNetBar.ContextMenuBar();
            this.btnContextMenuOnDgv = new DevComponents.DotNetBar.ButtonItem();
            this.btnPermittedOnGrid = new DevComponents.DotNetBar.ButtonItem();
            this.btnProhibitedOnGrid = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpenSecuritySettings = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.dgvSecurityGroup.Location = new System.Drawing.Point(12, 12);
            this.dgvSecurityGroup.Name = "dgvSecurityGroup";
            this.dgvSecurityGroup.Size = new System.Drawing.Size(420, 300);
            this.dgvSecurityGroup.AllowUserToAddRows = false;
            this.dgvSecurityGroup.AllowUserToDeleteRows = false;
            this.dgvSecurityGroup.RowHeadersVisible = false;
            this.Controls.Add(this.dgvSecurityGroup);
            this.contextMenu.Location = new System.Drawing.Point(12, 318);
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
            this.btnOpenSecuritySettings.Location = new System.Drawing.Point(12, 349);
            this.btnOpenSecuritySettings.Name = "btnOpenSecuritySettings";
            this.btnOpenSecuritySettings.Size = new System.Drawing.Size(160, 23);
            this.btnOpenSecuritySettings.Text = "Security Settings...";
            this.Controls.Add(this.btnOpenSecuritySettings);
            this.contextMenu.Items.Add(this.btnContextMenuOnDgv);
            this.btnContextMenuOnDgv.SubItems.Add(this.btnPermittedOnGrid);
            this.btnContextMenuOnDgv.SubItems.Add(this.btnProhibitedOnGrid);
            this.ClientSize = new System.Drawing.Size(454, 390);
            this.Name = "CommonSecurityPropertiesTabPage";
            this.ResumeLayout(false);
        }
    }
}
