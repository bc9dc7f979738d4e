/*
 * Builds the address search window. A read-only, full-row-select grid binds its four columns to
 * the IPAddress, OBMELIOAddress, TypeNumber and TargetPortNumber properties of its rows. A hidden
 * progress ring sits over the grid, with Re-search, Select and Close buttons below. Apart from
 * help, the form wires no buttons itself.
 */
namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Lists the controllers that the network search found (address, hardware address, type and
    /// port, in that column order) while a ring turns during the search; the IP address search
    /// handler fills it and registers the selected rows.
    /// </summary>
    public class IPAddressSearchDialog : System.Windows.Forms.Form
    {
        public DevComponents.DotNetBar.Controls.DataGridViewX lstIPAddressSearching;
        public System.Windows.Forms.DataGridViewTextBoxColumn colIPAddress;
        public System.Windows.Forms.DataGridViewTextBoxColumn colOBMELIOAddress;
        public System.Windows.Forms.DataGridViewTextBoxColumn colTypeNumber;
        public System.Windows.Forms.DataGridViewTextBoxColumn colTargetPortNumber;
        public DevComponents.DotNetBar.Controls.CircularProgress circularProgress;
        public DevComponents.DotNetBar.ButtonX btnResearch;
        public DevComponents.DotNetBar.ButtonX btnSelect;
        public DevComponents.DotNetBar.ButtonX btnClose;

        public IPAddressSearchDialog()
        {
            InitializeComponent();
            // HelpButton is switched on in InitializeComponent, and its clicks go to the static
            // CDC.Helper.HelpBtnClicked handler.
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }

        /// <summary>
        /// The ring is added before the grid, so it is drawn on top of it, and it is centred on the
        /// grid: 212 + 120/2 = 272 = 12 + 520/2, and 72 + 60 = 132 = 12 + 240/2.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstIPAddressSearching = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colIPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOBMELIOAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTypeNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTargetPortNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.circularProgress = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.btnResearch = new DevComponents.DotNetBar.ButtonX();
            this.btnSelect = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.colIPAddress.DataPropertyName = "IPAddress";
            this.colIPAddress.Name = "colIPAddress";
            this.colIPAddress.Width = 130;
            this.colOBMELIOAddress.DataPropertyName = "OBMELIOAddress";
            this.colOBMELIOAddress.Name = "colOBMELIOAddress";
            this.colOBMELIOAddress.Width = 140;
            this.colTypeNumber.DataPropertyName = "TypeNumber";
            this.colTypeNumber.Name = "colTypeNumber";
            this.colTypeNumber.Width = 140;
            this.colTargetPortNumber.DataPropertyName = "TargetPortNumber";
            this.colTargetPortNumber.Name = "colTargetPortNumber";
            this.colTargetPortNumber.Width = 90;
            this.lstIPAddressSearching.AllowUserToAddRows = false;
            this.lstIPAddressSearching.AllowUserToDeleteRows = false;
            this.lstIPAddressSearching.ReadOnly = true;
            this.lstIPAddressSearching.RowHeadersVisible = false;
            this.lstIPAddressSearching.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstIPAddressSearching.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.colIPAddress, this.colOBMELIOAddress, this.colTypeNumber, this.colTargetPortNumber});
            this.lstIPAddressSearching.Location = new System.Drawing.Point(12, 12);
            this.lstIPAddressSearching.Name = "lstIPAddressSearching";
            this.lstIPAddressSearching.Size = new System.Drawing.Size(520, 240);
            this.Controls.Add(this.circularProgress);
            this.Controls.Add(this.lstIPAddressSearching);
            this.circularProgress.Location = new System.Drawing.Point(212, 72);
            this.circularProgress.Name = "circularProgress";
            this.circularProgress.Size = new System.Drawing.Size(120, 120);
            this.circularProgress.Maximum = 100;
            this.circularProgress.Visible = false;
            this.btnResearch.Location = new System.Drawing.Point(12, 262);
            this.btnResearch.Name = "btnResearch";
            this.btnResearch.Size = new System.Drawing.Size(90, 23);
            this.btnResearch.Text = "Re-search";
            this.Controls.Add(this.btnResearch);
            this.btnSelect.Location = new System.Drawing.Point(346, 262);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(90, 23);
            this.btnSelect.Text = "Select";
            this.Controls.Add(this.btnSelect);
            this.btnClose.Location = new System.Drawing.Point(442, 262);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 23);
            this.btnClose.Text = "Close";
            this.Controls.Add(this.btnClose);
            this.ClientSize = new System.Drawing.Size(544, 297);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IP Address Search";
            this.Name = "IPAddressSearchDialog";
            this.ResumeLayout(false);
        }
    }
}
