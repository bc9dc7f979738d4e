/*
 * Displays and edits two basic EtherNet/IP settings stored in a shared EtherNetIPDataBase object,
 * alongside two small data holders for a tree selection and an error entry. Property must be
 * called before SetData or any edit, because every handler reads that stored reference. SetData
 * fills the controls from the object and builds the two size labels. After that, the check box and
 * the integer input write each change straight back into the same object.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using GartaVan.EIP.DataClasses;

namespace GartaVan.EIP.Dialog
{
    public class EtherNetIP_TreeInfo
    {
        public EtherNetIP_ObjType objectType { set; get; }
        public int dataNo { set; get; }
        public int dataSubNo { set; get; }
    }

    //ERR情報格納用クラス
    public class ListViewErrorInfoENIP
    {
        /// <summary>
        /// When no device index is passed, Device_Index stays at -1.
        /// </summary>
        public ListViewErrorInfoENIP(EtherNetIP_ObjType type, int index, int subindex, EtherNetIP_ErrCtrl errCtrl, int device_index = -1)
        {
            Data_Type = type;
            Data_Index = index;
            Data_SubIndex = subindex;
            ErrCtrl = errCtrl;
            Device_Index = device_index;
        }

        public EtherNetIP_ObjType Data_Type { get; set; }
        public int Data_Index { get; set; }
        public int Data_SubIndex { get; set; }
        public EtherNetIP_ErrCtrl ErrCtrl { get; set; }
        public int Device_Index { get; set; }
    }

    //--　Ethernet/IP通信の基本設定を行う画面
    public partial class UctrlENIPBaseSetting : System.Windows.Forms.UserControl
    {
        public delegate void RefreshTreeEventHandler(EtherNetIP_ObjType type, int index, int indexsub);
        public RefreshTreeEventHandler refreshTree = null;

        private EtherNetIPDataBase etherNetIPDataBase = null;

        //**********Initializer
        public void Initialize() { }

        public UctrlENIPBaseSetting()
        {
            InitializeComponent();
            if (this.DesignMode) return;

            // The hook is optional. It receives the two labels and the input box, and design mode
            // skips it.
            if (EtherNetIPManager.Instance.ActFormInitDiferent != null)
            {
                EtherNetIPManager.Instance.ActFormInitDiferent(this, new object[] { labelX5, labelX1, intInputRefleshUpperLimit });
            }
        }

        public void Property(ref EtherNetIPDataBase data)
        {
            etherNetIPDataBase = data;
        }

        public void SetData(uint deviceallocatedsize, List<EtherNetIPDevice> controlDeviceList)
        {
            // Zero means off and any other value means on. If this changes the check state,
            // CheckedChanged fires and writes back 0 or 1, so a stored 2 can become 1.
            if (etherNetIPDataBase.AutoConnect == 0)
            {
                checkBox_TurnONAuto.Checked = false;
            }
            else
            {
                checkBox_TurnONAuto.Checked = true;
            }

            intInputRefleshUpperLimit.Value = etherNetIPDataBase.RefleshUpperLimit;

            string totalstr = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_TOTAL_SIZE_1", "Total size of allocated device address: {0} [word]");
            string remainstr = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_REMAINING_SIZE_1", "Total size of allocable device address: {0} [word]");
            string artext1 = string.Empty;
            string artext2 = string.Empty;

            // The manager fills artext1 and artext2, which start empty, and they are appended to
            // the two labels below.
            EtherNetIPManager.Instance.ActCheckControlDeviceUsedCount(controlDeviceList, ref artext1, ref artext2);

            labelTotalSize.Text = string.Format(totalstr, deviceallocatedsize) + artext1;
            // The long literal forces signed arithmetic so an oversized allocation shows as
            // negative: 3000 allocated gives -112, not a wrapped uint value.
            labelRemainSize.Text = string.Format(remainstr, 2888L - deviceallocatedsize) + artext2;
        }

        //**********SubControlsの操作時のEventHandler
        #region Event Controls
        private void intInputRefleshUpperLimit_ValueChanged(object sender, EventArgs e)
        {
            etherNetIPDataBase.RefleshUpperLimit = intInputRefleshUpperLimit.Value;
        }

        private void checkBox_TurnONAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBox_TurnONAuto.Checked)
            {
                etherNetIPDataBase.AutoConnect = 0;
            }
            else
            {
                etherNetIPDataBase.AutoConnect = 1;
            }
        }
        #endregion Event Controls
    }
}
