/*
 * Lays out the security group dialog: a grid, a context menu bar, and Security Settings, OK and
 * Cancel buttons. It wires only the help button; the other controls are public fields with no
 * handlers attached here.
 */
namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Sets each security group of the chosen parts to permitted or prohibited in a grid with a
    /// right-click menu; the change security group handler adds the columns and rows.
    /// </summary>
    public class ChangeSecurityGroupDialog : System.Windows.Forms.Form
    {
        public DevComponents.DotNetBar.Controls.DataGridViewX dgvSecurityGroup;
        public DevComponents.DotNetBar.ContextMenuBar contextMenu;
        /// <summary>
        /// Drop-down that expands on click; it is contextMenu's only item and holds the Permitted
        /// and Prohibited items as its sub items.
        /// </summary>
        public DevComponents.DotNetBar.ButtonItem btnContextMenuOnDgv;
        public DevComponents.DotNetBar.ButtonItem btnPermittedOnGrid;
        public DevComponents.DotNetBar.ButtonItem btnProhibitedOnGrid;
        public DevComponents.DotNetBar.ButtonX btnOpenSecuritySettings;
        public DevComponents.DotNetBar.ButtonX btnOk;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public ChangeSecurityGroupDialog()
        {
            InitializeComponent();
            // HelpButton is turned on in InitializeComponent; this sends its click to the shared
            // help handler.
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }

        private void InitializeComponent()
        {
            this.dgvSecurityGroup = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.contextMenu = new DevComponents.DotNetBar.ContextMenuBar();
            this.btnContextMenuOnDgv = new DevComponents.DotNetBar.ButtonItem();
            this.btnPermittedOnGrid = new DevComponents.DotNetBar.ButtonItem();
            this.btnProhibitedOnGrid = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpenSecuritySettings = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.dgvSecurityGroup.Location = new System.Drawing.Point(12, 12);
            this.dgvSecurityGroup.Name = "dgvSecurityGroup";
            this.dgvSecurityGroup.Size = new System.Drawing.Size(490, 300);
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
            this.btnOk.Location = new System.Drawing.Point(12, 378);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 23);
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.Controls.Add(this.btnOk);
            this.btnCancel.Location = new System.Drawing.Point(12, 407);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.Controls.Add(this.btnCancel);
            this.contextMenu.Items.Add(this.btnContextMenuOnDgv);
            this.btnContextMenuOnDgv.SubItems.Add(this.btnPermittedOnGrid);
            this.btnContextMenuOnDgv.SubItems.Add(this.btnProhibitedOnGrid);
            this.ClientSize = new System.Drawing.Size(520, 448);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Security Group";
            this.Name = "ChangeSecurityGroupDialog";
            this.ResumeLayout(false);
        }
    }
}
