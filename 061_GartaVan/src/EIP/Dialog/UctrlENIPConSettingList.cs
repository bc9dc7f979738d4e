/*
 * Shows connections in a read-only grid, one row per connection, for either one scan entry or
 * every entry when the index is -1. Property must be called before SetData, because SetData reads
 * the scan list and index it stores. Each row keeps the positions of its scan entry and
 * connection, and a double click passes them to changeTree as a Connection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GartaVan.EIP.DataClasses;

namespace GartaVan.EIP.Dialog
{
    /// <summary>
    /// Overview of the connections of one target, or of every target when the index is -1. A
    /// double click on a row selects that connection in the dialog's tree.
    /// </summary>
    public class UctrlENIPConSettingList : UserControl
    {
        public delegate void RefreshTreeEventHandler(EtherNetIP_ObjType type, int index, int indexsub);
        public delegate void ChangeTreeEventHandler(EtherNetIP_ObjType type, int index, int indexsub);

        public List<EtherNetIPScan> etherNetIPScanList = null;
        public UctrlENIPConSettingList.RefreshTreeEventHandler refreshTree;
        public UctrlENIPConSettingList.ChangeTreeEventHandler changeTree;

        /// <summary>
        /// A value of -1 shows every scan entry; any other value shows only the entry at that
        /// position.
        /// </summary>
        int Dat_Index;
        private EtherNetIP_ObjType Objtype;

        private DataGridView dgvList;

        public UctrlENIPConSettingList()
        {
            this.dgvList = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            this.dgvList.Columns.Add("Col_No", "No.");
            this.dgvList.Columns.Add("Col_NodeName", "Node Name");
            this.dgvList.Columns.Add("Col_IPAddress", "IP Address");
            this.dgvList.Columns.Add("Col_Connection", "Connection");
            this.dgvList.Columns.Add("Col_RPIIN", "RPI IN [ms]");
            this.dgvList.Columns.Add("Col_RPIOUT", "RPI OUT [ms]");
            this.dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.Controls.Add(this.dgvList);
            this.Name = "UctrlENIPConSettingList";
        }

        public void Initialize()
        {
        }

        public void Property(EtherNetIP_ObjType type, int index, ref List<EtherNetIPScan> data)
        {
            this.Objtype = type;
            this.Dat_Index = index;
            this.etherNetIPScanList = data;
        }

        public void SetData()
        {
            this.dgvList.Rows.Clear();
            // The "No." column counts across all shown entries from 1, so two entries with 2 and 3
            // connections give rows numbered 1 to 5.
            int no = 1;
            for (int i = 0; i < this.etherNetIPScanList.Count; i++)
            {
                if (this.Dat_Index != -1 && i != this.Dat_Index) continue;

                EtherNetIPScan scan = this.etherNetIPScanList[i];
                for (int j = 0; j < scan.ConList.Count; j++)
                {
                    EtherNetIPConnection con = scan.ConList[j];
                    int row = this.dgvList.Rows.Add(no++, scan.NodeName, scan.IpAddress, con.Name.ToString(), con.RpiIN, con.RpiOUT);
                    // The Tag keeps the scan and connection positions, so a double click doesn't
                    // have to map the running number back to them.
                    this.dgvList.Rows[row].Tag = new Tuple<int, int>(i, j);
                }
            }
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the column header gives a row index of -1, which has no Tag.
            if (e.RowIndex < 0) return;
            var position = (Tuple<int, int>)this.dgvList.Rows[e.RowIndex].Tag;
            // With no handler assigned, the double click does nothing.
            this.changeTree?.Invoke(EtherNetIP_ObjType.Connection, position.Item1, position.Item2);
        }
    }
}
