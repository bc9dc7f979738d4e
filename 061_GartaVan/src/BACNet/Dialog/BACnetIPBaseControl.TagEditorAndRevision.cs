/*
 * Backs the BACnet/IP base settings control in two ways: buttons that open a tag editor to pick a
 * device for a text box, and a combo box that switches between the 2012 and 2016 BACnet standards.
 * On a button click, the click handler records the button's name in the buttonName field and reads
 * the current text of the matching box. It asks BACNetManager to convert that text and opens the
 * editor with a device-type filter, then writes back any address the editor returns. On a standard
 * change, the handler resets the 2016-only settings in bacnetIPBaseData when 2012 is chosen, shows
 * or hides the matching controls, and raises ChangeBACNetStandard. cmbBACnetStdPreviousIndex and
 * suppressingcmbBACnetStdEvents carry state between calls of that handler.
 */
#region -using-

using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GartaVan.BACNet.DataClasses;

#endregion

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPBaseControl : UserControl
    {
        #region - イベント定義 -

        /// <summary>
        /// Dialogにてプロトコルリビジョンが変更されたときのイベント
        /// </summary>
        public event ChangeBACNetStandardEventHandler ChangeBACNetStandard;

        /// <summary>
        /// Raises ChangeBACNetStandard with the chosen revision, and does nothing when no handler
        /// is attached.
        /// </summary>
        protected void OnChangeBACNetStandard(PROTOCOLREVISION type)
        {
            if (ChangeBACNetStandard != null)
            {
                ChangeBACNetStandard(type);
            }
        }

        #endregion

        #region - ボタンイベントハンドラ -

        /// <summary>
        /// 各ボタンの押下アクション
        /// </summary>
        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            // Only a ButtonX sender updates buttonName; any other sender leaves the last recorded
            // name in place, so the rest of the method acts for that earlier button.
            if (sender.GetType().Equals(typeof(ButtonX)))
            {
                buttonName = ((ButtonX)sender).Name;
            }
            // GetControlDeviceText has no case for the network number, lifetime and host name
            // buttons, so for those the conversion is given an empty string instead of the box's
            // text.
            string address = BACNetManager.Instance.GetTCEDialogDevice(GetControlDeviceText(buttonName));
            // The address is passed by ref, so the editor's selection comes back in the same
            // variable; a null or empty result is treated as no selection.
            BACNetManager.Instance.ToShowTagEditor(
                this,
                BACNetManager.Instance.TagManagerWLR,
                symbolTableID,
                GetNVDeviceType(buttonName),
                ref address);
            // Each case copies a non-empty result into the box that belongs to the button and
            // focuses that box even when nothing was picked; an unknown name falls to default and
            // changes nothing.
            switch (buttonName)
            {
                case "btnDeviceIDRegist":
                    if (!string.IsNullOrEmpty(address))
                    {
                        textBoxDeviceIDRegist.Text = address;
                    }
                    textBoxDeviceIDRegist.Focus();
                    break;

                case "btnPortNumRegist":
                    if (!string.IsNullOrEmpty(address))
                    {
                        textBoxPortNumRegist.Text = address;
                    }
                    textBoxPortNumRegist.Focus();
                    break;

                case "btnCOVFreq":
                    if (!string.IsNullOrEmpty(address))
                    {
                        textBoxCOVFreq.Text = address;
                    }
                    textBoxCOVFreq.Focus();
                    break;

                case "btnBBMDIPRegist":
                    if (!string.IsNullOrEmpty(address))
                    {
                        textBoxBBMDIPRegist.Text = address;
                    }
                    textBoxBBMDIPRegist.Focus();
                    break;

                case "btnBBMDPortNumRegist":
                    if (!string.IsNullOrEmpty(address))
                    {
                        textBoxBBMDPortNumRegist.Text = address;
                    }
                    textBoxBBMDPortNumRegist.Focus();
                    break;

                case "btnRegistTriggerDevice":
                    if (!string.IsNullOrEmpty(address))
                    {
                        textBoxRegistTriggerDevice.Text = address;
                    }
                    textBoxRegistTriggerDevice.Focus();
                    break;

                case "btnNetowrkNumRegist":
                    if (!string.IsNullOrEmpty(address))
                    {
                        textBoxNetworkNumRegist.Text = address;
                    }
                    textBoxNetworkNumRegist.Focus();
                    break;

                case "btnLifeTimeRegist":
                    if (!string.IsNullOrEmpty(address))
                    {
                        textBoxLifeTimeRegist.Text = address;
                    }
                    textBoxLifeTimeRegist.Focus();
                    break;

                case "btnBBMDHostNameRegist":
                    if (!string.IsNullOrEmpty(address))
                    {
                        textBoxBBMDHostNameRegist.Text = address;
                    }
                    textBoxBBMDHostNameRegist.Focus();
                    break;
                   
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps a button name to the text of its box; any name without a case, including the
        /// network number, lifetime and host name buttons, gives an empty string.
        /// </summary>
        private string GetControlDeviceText(string buttonName)
        {
            string address = string.Empty;
            switch (buttonName)
            {
                case "btnDeviceIDRegist":
                    address = this.textBoxDeviceIDRegist.Text;
                    break;

                case "btnPortNumRegist":
                    address = this.textBoxPortNumRegist.Text;
                    break;

                case "btnCOVFreq":
                    address = this.textBoxCOVFreq.Text;
                    break;

                case "btnBBMDIPRegist":
                    address = this.textBoxBBMDIPRegist.Text;
                    break;

                case "btnBBMDPortNumRegist":
                    address = this.textBoxBBMDPortNumRegist.Text;
                    break;

                case "btnRegistTriggerDevice":
                    address = this.textBoxRegistTriggerDevice.Text;
                    break;
            }

            return address;
        }

        /// <summary>
        /// Chooses the editor's device filter: word devices for the numeric and BBMD settings, bit
        /// devices for the trigger device, and ALL for any other name; control devices are added
        /// only when BACNetManager reports they are included.
        /// </summary>
        private Constants.NVDeviceTypeOfUniversalComProtocol GetNVDeviceType(string buttonName)
        {
            Constants.NVDeviceTypeOfUniversalComProtocol type = Constants.NVDeviceTypeOfUniversalComProtocol.ALL;
            bool isIncludingControlDevice = BACNetManager.Instance.IsIncludingControlDeviceForNV4();

            switch (buttonName)
            {
                case "btnDeviceIDRegist":
                case "btnPortNumRegist":
                case "btnCOVFreq":
                case "btnBBMDIPRegist":
                case "btnBBMDPortNumRegist":
                    type = isIncludingControlDevice
                        ? Constants.NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord
                        : Constants.NVDeviceTypeOfUniversalComProtocol.InternalWord;
                    break;

                case "btnRegistTriggerDevice":
                    type = isIncludingControlDevice
                        ? Constants.NVDeviceTypeOfUniversalComProtocol.InternalAndControlBit
                        : Constants.NVDeviceTypeOfUniversalComProtocol.InternalBit;
                    break;
            }

            return type;
        }

        #endregion

        #region - BACNET STANDARDのイベント -

        /// <summary>
        /// BACNET STANDARDが変更されたときの動作
        /// </summary>
        private void cmbBACnetStd_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The finally block clears the suppression flag on every exit, including the early
            // returns and the cancel path.
            try
            {
                // 初期状態でなく，インデックス状態が以前と一致しているか，イベント抑制中ならば変更がないとみなす
                if ((cmbBACnetStdPreviousIndex != -1 &&
                     cmbBACnetStdPreviousIndex == cmbBACnetStd.SelectedIndex) ||
                    suppressingcmbBACnetStdEvents)
                {
                    // Skips repeat events for an unchanged index and re-entrant events; the first
                    // call, while the previous index is still -1, always runs.
                    return;
                }
                // Setting the flag makes the event raised by the SelectedIndex assignment below
                // return at once instead of running this logic again.
                suppressingcmbBACnetStdEvents = true;

                // Index 0 selects revision PR14; any other index selects PR16.
                if (cmbBACnetStd.SelectedIndex == 0) // ANSI/ASHRAE Standard 135-2012
                {
                    // The confirmation is asked only after an earlier selection exists, so the
                    // first selection clears the 2016-only settings without a prompt.
                    string a = BACNetManager.Instance.GetXMLResource("BACNET_DELETE_ALL_OBJECTS_MESSAGE_8",
                        "When \"ANSI/ASHRAE Standard 135-2012\" is selected, settings only available in \"ANSI/ASHRAE Standard 135-2016\" will be removed. Do you want to continue?");

                    //変更時，取り消し or OK　選択のアラートを出す
                    if (cmbBACnetStdPreviousIndex != -1 &&
                        DialogResult.Yes != MessageBox.Show(a,
                            BACNetManager.Instance.GetMessageBoxTitle(),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        // On cancel the box returns to index 1, whose event is suppressed; the
                        // early return skips clearing and leaves the previous index unchanged.
                        cmbBACnetStd.SelectedIndex = 1;
                        return;
                    }

                    //変更後クリアする設定
                    bacnetIPBaseData.ProtocolRevision = (uint)PROTOCOLREVISION.PR14;

                    // Network number reverts to fixed mode with value 0 and no data register, and
                    // each control is then loaded from the data so the form and data agree.
                    bacnetIPBaseData.NetworkNumberType = (uint)EnumRadioDataType.radio_data_fixed;
                    bacnetIPBaseData.NetworkNumberValue = 0;
                    bacnetIPBaseData.NetworkNumberDataRegister = string.Empty;
                    rdoNetworkNumFixed.Checked = true;
                    intInputNetworkNum.Value = (int)bacnetIPBaseData.NetworkNumberValue;
                    textBoxNetworkNumRegist.Text = bacnetIPBaseData.NetworkNumberDataRegister;

                    // Time synchronization is turned off in the data and the check box.
                    bacnetIPBaseData.EnableTimeSync = false;
                    chkBoxEnableTimeSync.Checked = bacnetIPBaseData.EnableTimeSync;

                    // Lifetime reverts to fixed mode and its device is cleared, but LifetimeForFD
                    // is kept, so the numeric input shows the stored lifetime.
                    bacnetIPBaseData.LifetimeType = (int)EnumRadioDataType.radio_data_fixed;
                    bacnetIPBaseData.LifetimeDevice = string.Empty;
                    rdoLifeTimeFixed.Checked = true;
                    intInputLifeTime.Value = (int)bacnetIPBaseData.LifetimeForFD;
                    textBoxLifeTimeRegist.Text = bacnetIPBaseData.LifetimeDevice;

                    // Hides the 2016-only controls and raises ChangeBACNetStandard with PR14.
                    ChangeControlDependingOnProtocolRevision(PROTOCOLREVISION.PR14);
                    this.Refresh();
                }
                else
                {
                    //プロトコルリビジョンを設定
                    bacnetIPBaseData.ProtocolRevision = (uint)PROTOCOLREVISION.PR16;

                    // Shows the 2016-only controls and raises ChangeBACNetStandard with PR16; no
                    // data is cleared on this path.
                    ChangeControlDependingOnProtocolRevision(PROTOCOLREVISION.PR16);
                }

                // Recorded only when a change has been applied, so later events are compared
                // against the last accepted index.
                cmbBACnetStdPreviousIndex = cmbBACnetStd.SelectedIndex;
            }
            finally
            {
                // Reset here rather than after the assignment so a thrown exception cannot leave
                // every later event suppressed.
                suppressingcmbBACnetStdEvents = false;
            }
        }

        /// <summary>
        /// プロトコルリビジョンの更新内容に合わせて，フォームの表示項目変更
        /// </summary>
        /// <param name="type">プロトコルリビジョン</param>
        private void ChangeControlDependingOnProtocolRevision(PROTOCOLREVISION type)
        {
            bool isVisible;

            // For PR14 the lifetime-fixed and BBMD IP address radios are checked before their
            // alternatives are hidden, so no hidden option stays selected; the password check box
            // text comes from a different resource key for each revision.
            if (type == PROTOCOLREVISION.PR14)
            {
                isVisible = false;
                chkBoxPassword.Text = BACNetManager.Instance.GetXMLResource("BACNET_PASSWORD_0", "");
                rdoLifeTimeFixed.Checked = true;
                rdoBBMDTypeIPAddess.Checked = true;

                rdoBBMDTypeHostName.Visible = false;
            }
            else
            {
                isVisible = true;
                chkBoxPassword.Text = BACNetManager.Instance.GetXMLResource("BACNET_PASSWORD_2", "");
                rdoBBMDTypeHostName.Visible = true;
            }
            // One visibility flag drives every network number, time sync, lifetime and BBMD host
            // name control, so the two revisions always show complementary layouts.
            this.itemContainer17.Visible = isVisible;
            this.groupPanel8.Visible = isVisible; //ネットワーク番号
            this.labelXNetworkNum.Visible = isVisible;
            this.rdoNetworkNumFixed.Visible = isVisible;
            this.rdoNetworkNumRegister.Visible = isVisible;
            this.intInputNetworkNum.Visible = isVisible;
            this.textBoxNetworkNumRegist.Visible = isVisible;
            this.btnNetowrkNumRegist.Visible = isVisible;
            this.chkBoxEnableTimeSync.Visible = isVisible;
            this.rdoLifeTimeFixed.Visible = isVisible;
            this.rdoLifeTimeDevice.Visible = isVisible;
            this.textBoxLifeTimeRegist.Visible = isVisible;
            this.btnLifeTimeRegist.Visible = isVisible;
            this.panel_BBMDHostName.Visible = isVisible;

            // The BBMD group is set to height 103 when the host name panel is shown and 53 when it
            // is hidden.
            if (isVisible) this.groupPanelBBMDIPAddress.Height = 103;
            else this.groupPanelBBMDIPAddress.Height = 53;

            this.Refresh();

            // The event is raised after the layout is updated, on every call, including the first
            // selection.
            OnChangeBACNetStandard(type);
        }

        #endregion
        
        /// <summary>
        /// Disposes the components container only when called with disposing true, then defers to
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
