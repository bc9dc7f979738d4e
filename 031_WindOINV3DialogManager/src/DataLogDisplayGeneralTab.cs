/*
 * Builds a user control that stacks a part-name box, a start date-time box and a special-date box
 * in one column. Each date box has a "..." button below it.
 */
namespace WindOINV3.DialogManager
{
    /// <summary>
    /// General tab of the data log display dialog: part name, the start date and time and the
    /// special date display.
    /// </summary>
    public class DataLogDisplayGeneralTab : System.Windows.Forms.UserControl
    {
        public DevComponents.DotNetBar.LabelX lblPartName;
        public DevComponents.DotNetBar.Controls.TextBoxX txtPartName;
        public DevComponents.DotNetBar.LabelX lblStartDate;
        public DevComponents.DotNetBar.Controls.TextBoxX txtStartDateTime;
        public DevComponents.DotNetBar.ButtonX btnStartDate;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSpecialDate;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDisplaySpecialDate;
        public DevComponents.DotNetBar.ButtonX btnSpecialDate;

        public DataLogDisplayGeneralTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// No click handlers are attached here, so the owner must wire the "..." buttons and the
        /// checkbox.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPartName = new DevComponents.DotNetBar.LabelX();
            this.txtPartName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblStartDate = new DevComponents.DotNetBar.LabelX();
            this.txtStartDateTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnStartDate = new DevComponents.DotNetBar.ButtonX();
            this.chkSpecialDate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtDisplaySpecialDate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSpecialDate = new DevComponents.DotNetBar.ButtonX();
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
            this.lblStartDate.Location = new System.Drawing.Point(12, 70);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(100, 23);
            this.lblStartDate.Text = "Start date";
            this.Controls.Add(this.lblStartDate);
            this.txtStartDateTime.Location = new System.Drawing.Point(12, 99);
            this.txtStartDateTime.Name = "txtStartDateTime";
            this.txtStartDateTime.Size = new System.Drawing.Size(300, 23);
            this.Controls.Add(this.txtStartDateTime);
            this.btnStartDate.Location = new System.Drawing.Point(12, 128);
            this.btnStartDate.Name = "btnStartDate";
            this.btnStartDate.Size = new System.Drawing.Size(40, 23);
            this.btnStartDate.Text = "...";
            this.Controls.Add(this.btnStartDate);
            this.chkSpecialDate.Location = new System.Drawing.Point(12, 157);
            this.chkSpecialDate.Name = "chkSpecialDate";
            this.chkSpecialDate.Size = new System.Drawing.Size(200, 23);
            this.chkSpecialDate.Text = "Special date";
            this.Controls.Add(this.chkSpecialDate);
            this.txtDisplaySpecialDate.Location = new System.Drawing.Point(12, 186);
            this.txtDisplaySpecialDate.Name = "txtDisplaySpecialDate";
            this.txtDisplaySpecialDate.Size = new System.Drawing.Size(300, 23);
            this.Controls.Add(this.txtDisplaySpecialDate);
            this.btnSpecialDate.Location = new System.Drawing.Point(12, 215);
            this.btnSpecialDate.Name = "btnSpecialDate";
            this.btnSpecialDate.Size = new System.Drawing.Size(40, 23);
            this.btnSpecialDate.Text = "...";
            this.Controls.Add(this.btnSpecialDate);
            this.ClientSize = new System.Drawing.Size(454, 256);
            this.Name = "DataLogDisplayGeneralTab";
            this.ResumeLayout(false);
        }
    }
}
