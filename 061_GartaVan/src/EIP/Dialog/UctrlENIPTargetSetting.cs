/*
 * Edits one entry of a shared list of EtherNet/IP scan targets, picked by index, and writes each
 * edit straight back into that entry. Property must run before SetData and before any change
 * handler fires, because every handler reads etherNetIPScanList[Dat_Index]. SetData fills the
 * controls from the entry and looks up its EDS data for display. Changes to the use flag, node
 * name and IP address then call refreshTree so the owner can redraw. The icon bitmap belongs to
 * this control and is disposed when it is reloaded and when the control is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using GartaVan.EIP.DataClasses;
using WLRNV4CommonLibraries.EDS;

namespace GartaVan.EIP.Dialog
{
    public partial class UctrlENIPTargetSetting : UserControl
    {
        /// <summary>
        /// Every call in this control passes -1 as indexsub, along with the stored object type and
        /// entry index.
        /// </summary>
        public delegate void RefreshTreeEventHandler(EtherNetIP_ObjType type, int index, int indexsub);

        /// <summary>
        /// This is the caller's list itself, not a copy, so edits made here show up in the caller's
        /// data at once.
        /// </summary>
        public List<EtherNetIPScan> etherNetIPScanList = null;
        public UctrlENIPTargetSetting.RefreshTreeEventHandler refreshTree;

        /// <summary>
        /// Index of the edited entry, set by Property. It must be valid for etherNetIPScanList
        /// whenever a handler runs.
        /// </summary>
        int Dat_Index;

        private EtherNetIP_ObjType Objtype;

        public void Initialize()
        {
        }

        public UctrlENIPTargetSetting()
        {
            InitializeComponent();

            if (this.DesignMode)
            {
                return;
            }

            // Frees the icon bitmap built in SetData when the control goes away.
            this.Disposed += new EventHandler(UctrlENIPTargetSetting_Disposed);
        }

        void UctrlENIPTargetSetting_Disposed(object sender, EventArgs e)
        {
            if (this.pictureBoxEDSIcon.BackgroundImage != null)
            {
                this.pictureBoxEDSIcon.BackgroundImage.Dispose();
                this.pictureBoxEDSIcon.BackgroundImage = null;
            }
        }

        /// <summary>
        /// Stores the list reference and the index only. Nothing is shown until SetData is called.
        /// </summary>
        public void Property(EtherNetIP_ObjType type, int index, ref List<EtherNetIPScan> data)
        {
            this.Objtype = type;
            this.Dat_Index = index;
            this.etherNetIPScanList = data;
        }

        #region public function
        public void SetData()
        {
            // The item order must match the numeric values of EtherNetIP_CompatibilityCheck,
            // because the selected index and the enum are cast into each other below and in the
            // combo handler.
            this.comboBoxCompCheck.Items.Clear();
            this.comboBoxCompCheck.Items.Add(EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_DISABLE_0", "Disable"));
            this.comboBoxCompCheck.Items.Add(EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_COMPATI_0", "Compatible"));
            this.comboBoxCompCheck.Items.Add(EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_EXACT_0", "Exact match"));

            // Any nonzero stored value shows as checked. The checkbox handler writes back only 0
            // or 1.
            if (this.etherNetIPScanList[this.Dat_Index].UseTarget == 0)
            {
                this.checkBox_UseTarget.Checked = false;
            }
            else
            {
                this.checkBox_UseTarget.Checked = true;
            }

            // Setting these controls can raise their change handlers. Those handlers write the
            // same values back into the entry, and some of them call refreshTree.
            this.textBoxNodeName.Text = this.etherNetIPScanList[this.Dat_Index].NodeName;
            this.ipAddrInputNode.Text = this.etherNetIPScanList[this.Dat_Index].IpAddress;
            this.comboBoxCompCheck.SelectedIndex = (int)this.etherNetIPScanList[this.Dat_Index].CompatibleCheck;
            this.integerInput_VendorID.Value = this.etherNetIPScanList[this.Dat_Index].EleckeyVendorID;
            this.integerInput_DeviceType.Value = this.etherNetIPScanList[this.Dat_Index].EleckeyDeviceType;
            this.integerInput_ProductCode.Value = this.etherNetIPScanList[this.Dat_Index].EleckeyProductCode;
            this.integerInput_Major.Value = this.etherNetIPScanList[this.Dat_Index].EleckeyMajorRevision;
            this.integerInput_Minor.Value = this.etherNetIPScanList[this.Dat_Index].EleckeyMinorRevision;

            // The old bitmap is released before the lookup, so repeated calls do not pile up
            // images, and an entry with no EDS data is left with no icon.
            if (this.pictureBoxEDSIcon.BackgroundImage != null)
            {
                this.pictureBoxEDSIcon.BackgroundImage.Dispose();
                this.pictureBoxEDSIcon.BackgroundImage = null;
            }

            // When no project-registered EDS data matches the entry's file name, the EDS panel is
            // hidden.
            var ret = EDSDataManager.Instance.GetEDSData(this.etherNetIPScanList[this.Dat_Index].EDSFileName, EnumEDSImportType.ProjectRegistered);
            if (ret != null)
            {
                this.groupPanelEDS.Visible = true;
                this.textBoxVendorName.Text = ret.VendName;
                this.textBoxProductName.Text = ret.ProdName;
                this.textBoxEDSFileRev.Text = ret.Revision;
                if (ret.IconContents != null)
                {
                    // The decoded image is copied into a new Bitmap so that it outlives the stream
                    // and the temporary image, which GDI+ would otherwise need to keep open.
                    using (MemoryStream ms = new MemoryStream(ret.IconContents, 0, ret.IconContents.Length))
                    using (Image img = Image.FromStream(ms, true))
                        this.pictureBoxEDSIcon.BackgroundImage = new Bitmap(img);
                }
            }
            else
            {
                this.groupPanelEDS.Visible = false;
            }
        }

        /// <summary>
        /// Error values other than these two leave focus unchanged.
        /// </summary>
        public void ErrorFocusChange(EtherNetIP_ErrCtrl errCtrlName)
        {
            if (errCtrlName == EtherNetIP_ErrCtrl.NodeName)
            {
                this.textBoxNodeName.Focus();
            }
            else if (errCtrlName == EtherNetIP_ErrCtrl.IPAddress)
            {
                this.ipAddrInputNode.Focus();
            }
        }
        #endregion

        /// <summary>
        /// Stores the new mode, then enables the electronic key inputs for every mode except
        /// CHECK_DISABLE.
        /// </summary>
        private void comboBoxCompCheck_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.etherNetIPScanList[this.Dat_Index].CompatibleCheck = (EtherNetIP_CompatibilityCheck)this.comboBoxCompCheck.SelectedIndex;
            bool compatible = true;
            if ((EtherNetIP_CompatibilityCheck)this.comboBoxCompCheck.SelectedIndex == EtherNetIP_CompatibilityCheck.CHECK_DISABLE)
            {
                compatible = false;
            }
            this.label_VendorID.Enabled = compatible;
            this.label_DeviceType.Enabled = compatible;
            this.label_ProductCode.Enabled = compatible;
            this.label_Revision.Enabled = compatible;
            this.label_RevisionPeriod.Enabled = compatible;
            this.integerInput_VendorID.Enabled = compatible;
            this.integerInput_DeviceType.Enabled = compatible;
            this.integerInput_ProductCode.Enabled = compatible;
            this.integerInput_Major.Enabled = compatible;
            this.integerInput_Minor.Enabled = compatible;
        }

        private void integerInput_VendorID_ValueChanged(object sender, EventArgs e)
        {
            // The designer limits these inputs so that each cast fits: vendor, device type and
            // product code to 0..65535, major to 0..127 and minor to 0..255.
            this.etherNetIPScanList[this.Dat_Index].EleckeyVendorID = (UInt16)this.integerInput_VendorID.Value;
        }

        private void integerInput_DeviceType_ValueChanged(object sender, EventArgs e)
        {
            this.etherNetIPScanList[this.Dat_Index].EleckeyDeviceType = (UInt16)this.integerInput_DeviceType.Value;
        }

        private void integerInput_ProductCode_ValueChanged(object sender, EventArgs e)
        {
            this.etherNetIPScanList[this.Dat_Index].EleckeyProductCode = (UInt16)this.integerInput_ProductCode.Value;
        }

        private void integerInput_Major_ValueChanged(object sender, EventArgs e)
        {
            this.etherNetIPScanList[this.Dat_Index].EleckeyMajorRevision = (byte)this.integerInput_Major.Value;
        }

        private void integerInput_Minor_ValueChanged(object sender, EventArgs e)
        {
            this.etherNetIPScanList[this.Dat_Index].EleckeyMinorRevision = (byte)this.integerInput_Minor.Value;
        }

        private void checkBox_UseTarget_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_UseTarget.Checked == false)
            {
                etherNetIPScanList[Dat_Index].UseTarget = 0;
            }
            else
            {
                etherNetIPScanList[Dat_Index].UseTarget = 1;
            }
            if (this.refreshTree != null)
            {
                this.refreshTree(Objtype, Dat_Index, -1);
            }
        }

        /// <summary>
        /// Limits the name by its UTF-8 byte count, not its character count, using MaxLength (30)
        /// as the byte limit.
        /// </summary>
        private void textBoxNodeName_TextChanged(object sender, EventArgs e)
        {
            string InTextValue = this.textBoxNodeName.Text;
            string charMsg = string.Empty;
            string charMsgTemp = string.Empty;

            // Grows a prefix one character at a time. The first prefix over the limit cuts the
            // text back to the previous prefix. For example, eleven 3-byte characters reach 33
            // bytes on the eleventh, so the text becomes the first ten (30 bytes).
            for (int index = 0; index < InTextValue.Length; index++)
            {
                charMsg = charMsg + InTextValue[index];

                if (charMsg != "" && (short)System.Text.Encoding.UTF8.GetBytes(charMsg).Count() > this.textBoxNodeName.MaxLength)
                {
                    // Assigning Text raises this handler again with the shortened text. That
                    // nested call stores the name and refreshes the tree, so returning here skips
                    // nothing.
                    this.textBoxNodeName.Text = charMsgTemp;
                    return;
                }
                charMsgTemp = charMsg;
            }

            this.etherNetIPScanList[this.Dat_Index].NodeName = this.textBoxNodeName.Text;

            if (this.refreshTree != null)
            {
                this.refreshTree(Objtype, Dat_Index, -1);
            }
        }

        private void ipAddrInputNode_Leave(object sender, EventArgs e)
        {
            // Reads the parsed address bytes and writes them back, so the text stored below is
            // rebuilt from the bytes rather than taken as typed.
            Byte[] addr = this.ipAddrInputNode.GetAddressBytes();
            this.ipAddrInputNode.SetAddressBytes(addr);
            this.etherNetIPScanList[this.Dat_Index].IpAddress = this.ipAddrInputNode.Text;

            if (this.refreshTree != null)
            {
                this.refreshTree(Objtype, Dat_Index, -1);
            }
        }
    }
}
