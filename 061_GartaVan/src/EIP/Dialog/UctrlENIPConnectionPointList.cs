/*
 * Shows every connection point of a shared list as one read-only row with its number, direction,
 * instance ID, CIP tag and total size in words. SetData rebuilds all rows from the list that
 * Property stored. A double click raises changeTree with the row's index, so the dialog can open
 * that point's editor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GartaVan.EIP.DataClasses;

namespace GartaVan.EIP.Dialog
{
    /// <summary>
    /// Overview of the connection points. A double click on a row selects that connection point
    /// in the dialog's tree.
    /// </summary>
    public class UctrlENIPConnectionPointList : UserControl
    {
        public delegate void RefreshTreeEventHandler(EtherNetIP_ObjType type, int index, int indexsub);
        public delegate void ChangeTreeEventHandler(EtherNetIP_ObjType type, int index, int indexsub);

        public List<EtherNetIPConnectionPoint> etherNetIPConnectionPointList = null;
        public UctrlENIPConnectionPointList.RefreshTreeEventHandler refreshTree;
        public UctrlENIPConnectionPointList.ChangeTreeEventHandler changeTree;

        private DataGridView dgvList;

        public UctrlENIPConnectionPointList()
        {
            // The grid is read-only and selects full rows; all edits happen in the single-point
            // editor.
            this.dgvList = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            this.dgvList.Columns.Add("Col_No", "No.");
            this.dgvList.Columns.Add("Col_Type", "Type");
            this.dgvList.Columns.Add("Col_InstanceID", "Instance ID");
            this.dgvList.Columns.Add("Col_TagName", "CIP Tag");
            this.dgvList.Columns.Add("Col_Size", "Size [word]");
            this.dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.Controls.Add(this.dgvList);
            this.Name = "UctrlENIPConnectionPointList";
        }

        public void Initialize()
        {
        }

        public void Property(ref List<EtherNetIPConnectionPoint> data)
        {
            this.etherNetIPConnectionPointList = data;
        }

        public void SetData()
        {
            // Rows are rebuilt from scratch, so row i always matches list element i.
            this.dgvList.Rows.Clear();
            for (int i = 0; i < this.etherNetIPConnectionPointList.Count; i++)
            {
                EtherNetIPConnectionPoint point = this.etherNetIPConnectionPointList[i];
                int size = 0;
                // The size column is the sum of all device sizes. For example, devices of 4 and 2
                // words show 6.
                foreach (EtherNetIPDevice device in point.DeviceList)
                {
                    size += device.Size;
                }
                // The tag cell stays empty when TagNameUse is off, even if a TagName is stored.
                this.dgvList.Rows.Add(i + 1, point.Type == 0 ? "IN" : "OUT", point.InstanceNumber, point.TagNameUse ? point.TagName : string.Empty, size);
            }
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the column header has RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;
            // Passes the row index as the list index, with -1 as the sub index.
            this.changeTree?.Invoke(EtherNetIP_ObjType.Tag, e.RowIndex, -1);
        }
    }
}
