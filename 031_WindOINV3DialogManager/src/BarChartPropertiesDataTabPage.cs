/*
 * Lays out the bar chart data tab: a number input, a settings grid, a hidden text box and Up, Down
 * and Delete buttons in one column. It wires no events; other code drives its public controls.
 */
namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Data tab of the bar chart dialog: the number of bars and their settings grid with buttons
    /// to delete and move rows.
    /// </summary>
    public class BarChartPropertiesDataTabPage : System.Windows.Forms.UserControl
    {
        public DevComponents.DotNetBar.LabelX lblNumber;
        public DevComponents.Editors.IntegerInput intNumber;
        /// <summary>
        /// Users cannot add or delete rows here, so rows change only through code.
        /// </summary>
        public DevComponents.DotNetBar.Controls.DataGridViewX grdSettings;
        public DevComponents.DotNetBar.Controls.TextBoxX textBox1;
        public DevComponents.DotNetBar.ButtonX btnUp;
        public DevComponents.DotNetBar.ButtonX btnDown;
        public DevComponents.DotNetBar.ButtonX btnDelete;

        public BarChartPropertiesDataTabPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblNumber = new DevComponents.DotNetBar.LabelX();
            this.intNumber = new DevComponents.Editors.IntegerInput();
            this.grdSettings = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.textBox1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnUp = new DevComponents.DotNetBar.ButtonX();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.lblNumber.Location = new System.Drawing.Point(12, 12);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(100, 23);
            this.lblNumber.Text = "Number";
            this.Controls.Add(this.lblNumber);
            this.intNumber.Location = new System.Drawing.Point(12, 41);
            this.intNumber.Name = "intNumber";
            this.intNumber.Size = new System.Drawing.Size(80, 23);
            this.Controls.Add(this.intNumber);
            this.grdSettings.Location = new System.Drawing.Point(12, 70);
            this.grdSettings.Name = "grdSettings";
            this.grdSettings.Size = new System.Drawing.Size(420, 260);
            this.grdSettings.AllowUserToAddRows = false;
            this.grdSettings.AllowUserToDeleteRows = false;
            this.grdSettings.RowHeadersVisible = false;
            this.Controls.Add(this.grdSettings);
            this.textBox1.Location = new System.Drawing.Point(12, 336);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(200, 23);
            this.textBox1.Visible = false;
            this.Controls.Add(this.textBox1);
            this.btnUp.Location = new System.Drawing.Point(12, 365);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(80, 23);
            this.btnUp.Text = "Up";
            this.Controls.Add(this.btnUp);
            this.btnDown.Location = new System.Drawing.Point(12, 394);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(80, 23);
            this.btnDown.Text = "Down";
            this.Controls.Add(this.btnDown);
            this.btnDelete.Location = new System.Drawing.Point(12, 423);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 23);
            this.btnDelete.Text = "Delete";
            this.Controls.Add(this.btnDelete);
            this.ClientSize = new System.Drawing.Size(454, 464);
            this.Name = "BarChartPropertiesDataTabPage";
            this.ResumeLayout(false);
        }
    }
}
