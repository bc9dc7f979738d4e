/*
 * Asks for a device list name and, on OK, stores the given monitor set under it in
 * MonitorManagerCDC's shared CSVFileList. Blank or clashing names keep the dialog open with focus
 * on the text box. A rename rebuilds the whole dictionary from its key order, so the other lists
 * keep their positions.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.CDC;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Name of a saved device list of the custom monitor (written from CustomMonitorDialogHandler). A row index below 0 names a new list,
    /// which is added at the end of MonitorManagerCDC's list files; else the list of that row is
    /// renamed in its place and the file under its old name deleted. The caller writes the list
    /// to "NewName.csv" in the folder given and selects SeledtedRowIndex.
    /// </summary>
    public class DeviceListNameSettingDialog : Form
    {
        private IContainer components = null;
        private readonly int rowIndex;
        private readonly Dictionary<string, MonitorCDC> monitorList;
        /// <summary>
        /// Folder prefix is joined directly to the list name and ".csv", so it needs its trailing
        /// separator.
        /// </summary>
        private readonly string csvFilePath;
        public DevComponents.DotNetBar.Controls.TextBoxX txtName;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public DeviceListNameSettingDialog(int rowIndex, Dictionary<string, MonitorCDC> monitorList, string csvFilePath, DataGridView monitorGrid)
        {
            InitializeComponent();
            this.rowIndex = rowIndex;
            this.monitorList = monitorList;
            this.csvFilePath = csvFilePath;
            this.SeledtedRowIndex = rowIndex;
            if (rowIndex >= 0)
            {
                // Looks up the current name by its position in CSVFileList's key order, which the
                // caller's rowIndex has to match.
                this.txtName.Text = MonitorManagerCDC.Instance.CSVFileList.Keys.ElementAt(rowIndex);
            }
        }

        public string NewName { get; private set; }

        public int SeledtedRowIndex { get; private set; }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            string name = this.txtName.Text.Trim();
            List<string> names = MonitorManagerCDC.Instance.CSVFileList.Keys.ToList();
            string oldName = this.rowIndex >= 0 ? names[this.rowIndex] : null;
            // Blank names and the names of other lists are refused, but keeping the old name is
            // allowed. Renaming "A" to "A" passes, while renaming it to an existing "B" does not.
            if (name.Length == 0 || (name != oldName && names.Contains(name)))
            {
                this.txtName.Focus();
                return;
            }

            if (oldName == null)
            {
                MonitorManagerCDC.Instance.CSVFileList.Add(name, this.monitorList);
                // The count is taken before Add, so with three lists the new one gets index 3.
                this.SeledtedRowIndex = names.Count;
            }
            else
            {
                names[this.rowIndex] = name;
                Dictionary<string, Dictionary<string, MonitorCDC>> oldList = MonitorManagerCDC.Instance.CSVFileList;
                // Rebuilds the dictionary from the edited key list so the renamed entry keeps its
                // place. For example, keys A,B,C with B renamed to D give A,D,C, and D takes this
                // dialog's monitor set.
                MonitorManagerCDC.Instance.CSVFileList = names.ToDictionary(key => key, key => key == name ? this.monitorList : oldList[key]);
                // The old file is deleted only when the name changed, since otherwise the caller
                // rewrites that same file.
                if (name != oldName && File.Exists(this.csvFilePath + oldName + ".csv"))
                {
                    File.Delete(this.csvFilePath + oldName + ".csv");
                }
            }
            this.NewName = name;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            //
            // txtName
            //
            this.txtName.Location = new System.Drawing.Point(12, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(250, 21);
            this.txtName.TabIndex = 0;
            //
            // btnOK
            //
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(96, 44);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(182, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // DeviceListNameSettingDialog
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(274, 80);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceListNameSettingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Device List Name";
            this.ResumeLayout(false);
        }
    }
}
