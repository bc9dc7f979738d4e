/*
 * Lays out the pie chart general tab as one left-aligned column: four label-and-input pairs, a
 * segment grid and Up, Down and Delete buttons. All controls are public and no handlers are
 * attached here, so code outside reads the values and reacts to clicks.
 */
namespace WindOINV3.DialogManager
{
    /// <summary>
    /// General tab of the pie chart dialog: part name, chart and data type, the number of
    /// segments and their settings grid with buttons to delete and move rows.
    /// </summary>
    public class PieChartPropertiesGeneralTabPage : System.Windows.Forms.UserControl
    {
        public DevComponents.DotNetBar.LabelX lblPartName;
        public WindOINV3.Global.WNVTextBoxControl txtPartName;
        public DevComponents.DotNetBar.LabelX lblChartType;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbChartType;
        public DevComponents.DotNetBar.LabelX lblDataType;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        public DevComponents.DotNetBar.LabelX lblNumber;
        public DevComponents.Editors.IntegerInput intNumber;
        public DevComponents.DotNetBar.Controls.DataGridViewX grdSettings;
        public DevComponents.DotNetBar.ButtonX btnUp;
        public DevComponents.DotNetBar.ButtonX btnDown;
        public DevComponents.DotNetBar.ButtonX btnDelete;

        public PieChartPropertiesGeneralTabPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rows step 29 pixels down from y 12, so the grid placed at 244 with height 200 ends at
        /// 444, and the buttons follow at 450, 479 and 508.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPartName = new DevComponents.DotNetBar.LabelX();
            this.txtPartName = new WindOINV3.Global.WNVTextBoxControl();
            this.lblChartType = new DevComponents.DotNetBar.LabelX();
            this.cmbChartType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblNumber = new DevComponents.DotNetBar.LabelX();
            this.intNumber = new DevComponents.Editors.IntegerInput();
            this.grdSettings = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnUp = new DevComponents.DotNetBar.ButtonX();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.lblPartName.Location = new System.Drawing.Point(12, 12);
            this.lblPartName.Name = "lblPartName";
            this.lblPartName.Size = new System.Drawing.Size(100, 23);
            this.lblPartName.Text = "Part name";
            this.Controls.Add(this.lblPartName);
            this.txtPartName.Location = new System.Drawing.Point(12, 41);
            this.txtPartName.Name = "txtPartName";
            this.txtPartName.Size = new System.Drawing.Size(300, 23);
            this.Controls.Add(this.txtPartName);
            this.lblChartType.Location = new System.Drawing.Point(12, 70);
            this.lblChartType.Name = "lblChartType";
            this.lblChartType.Size = new System.Drawing.Size(100, 23);
            this.lblChartType.Text = "Chart type";
            this.Controls.Add(this.lblChartType);
            this.cmbChartType.Location = new System.Drawing.Point(12, 99);
            this.cmbChartType.Name = "cmbChartType";
            this.cmbChartType.Size = new System.Drawing.Size(200, 23);
            this.cmbChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.cmbChartType);
            this.lblDataType.Location = new System.Drawing.Point(12, 128);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(100, 23);
            this.lblDataType.Text = "Data type";
            this.Controls.Add(this.lblDataType);
            this.cmbDataType.Location = new System.Drawing.Point(12, 157);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(200, 23);
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.cmbDataType);
            this.lblNumber.Location = new System.Drawing.Point(12, 186);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(100, 23);
            this.lblNumber.Text = "Number";
            this.Controls.Add(this.lblNumber);
            this.intNumber.Location = new System.Drawing.Point(12, 215);
            this.intNumber.Name = "intNumber";
            this.intNumber.Size = new System.Drawing.Size(80, 23);
            this.Controls.Add(this.intNumber);
            this.grdSettings.Location = new System.Drawing.Point(12, 244);
            this.grdSettings.Name = "grdSettings";
            this.grdSettings.Size = new System.Drawing.Size(420, 200);
            this.grdSettings.AllowUserToAddRows = false;
            this.grdSettings.AllowUserToDeleteRows = false;
            this.grdSettings.RowHeadersVisible = false;
            this.Controls.Add(this.grdSettings);
            this.btnUp.Location = new System.Drawing.Point(12, 450);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(80, 23);
            this.btnUp.Text = "Up";
            this.Controls.Add(this.btnUp);
            this.btnDown.Location = new System.Drawing.Point(12, 479);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(80, 23);
            this.btnDown.Text = "Down";
            this.Controls.Add(this.btnDown);
            this.btnDelete.Location = new System.Drawing.Point(12, 508);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 23);
            this.btnDelete.Text = "Delete";
            this.Controls.Add(this.btnDelete);
            this.ClientSize = new System.Drawing.Size(454, 549);
            this.Name = "PieChartPropertiesGeneralTabPage";
            this.ResumeLayout(false);
        }
    }
}
