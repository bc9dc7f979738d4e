/*
 * Handles the project settings dialog's events for several areas. These are restoring default
 * communication settings for the selected interface row, cancelling the dialog, the backlight,
 * sound and device-option check boxes, and importing or exporting the start-up logo picture. The
 * handlers share state held by the partial class. This includes the working settings object, the
 * per-port local interface objects and their "selected" flags, and the temporary logo bitmap and
 * its open file stream. The import, export, cancel and restore steps all act on that same bitmap,
 * stream and temporary logo folder. Most handlers catch every exception and only write it to the
 * error log, so a failure leaves the dialog in whatever state it had reached.
 */
namespace WindOINV3.DialogEventHandlers
{
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.ResourceManagement;
    using WindOINV3.CDC;
    using WindOINV3.Common.CDC;
    using WindOINV3.Common.CommonInterface;
    using WindOINV3.Common.MultiOIType;
    using WindOINV3.DialogManager;
    using WindOINV3.ProjectDB;

    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        /// <summary>
        /// Resets the selected interface row to its defaults. The steps are to work out the
        /// effective interface type, mark that serial port's settings as selected, and map the
        /// protocol combo text back to a protocol value. Then each serial setting's default is
        /// applied and its combo is updated. Ethernet and USB Wi-Fi defaults follow when the row is
        /// of that kind.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            try
            {
                // With no row selected, row 0 is used, so the button always acts on some row as
                // long as the interface list is not empty.
                int selectedRowIndex = 0;
                if ((projectSettingDialog.lstInterfaceCofigList.SelectedItems.Count > 0) &&
                    (projectSettingDialog.lstInterfaceCofigList.SelectedItems[0] != null))
                {
                    selectedRowIndex = Convert.ToInt32(projectSettingDialog.lstInterfaceCofigList.SelectedItems[0].Index);
                }

                eCommunicationInterfaceType currentInterface = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;
                // For this actor the row's own interface type is used as it is. For any other
                // actor it comes from the local object of the matching serial slot, as shown
                // below.
                if (projectSettingCDC.eActor == WindOINV3.CDC.eActor.WNEI3)
                {
                    currentInterface = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedRowIndex].CommunicationInterfaceType;
                }
                else
                {
                    // The three checks are independent. A row that is not serial 1, 2 or 3 leaves
                    // currentInterface as INVALID, so no serial flag block below runs, and the
                    // serial default calls receive the INVALID type.
                    if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedRowIndex].CommunicationInterfaceType == WindOINV3.CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1)
                    {
                        currentInterface = objLocalInterfaceCOM1.InterfaceType;
                    }
                    if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedRowIndex].CommunicationInterfaceType == WindOINV3.CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2)
                    {
                        currentInterface = objLocalInterfaceCOM2.InterfaceType;
                    }
                    if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedRowIndex].CommunicationInterfaceType == WindOINV3.CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3)
                    {
                        currentInterface = objLocalInterfaceCOM3.InterfaceType;
                    }
                }
                // Raising every per-setting flag for the port marks all of its serial settings at
                // once, so the default values written below are seen as chosen for that port.
                if (currentInterface == WindOINV3.CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1)
                {
                    IsSerial1CommSelected = true;
                    IsSerial1CommSelectedforBaudRate = true;
                    IsSerial1CommSelectedforBitRate = true;
                    IsSerial1CommSelectedforFlowControl = true;
                    IsSerial1CommSelectedforParity = true;
                    IsSerial1CommSelectedforPort = true;
                    IsSerial1CommSelectedforStopBit = true;
                }
                if (currentInterface == WindOINV3.CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2)
                {
                    IsSerial2CommSelected = true;
                    IsSerial2CommSelectedforBaudRate = true;
                    IsSerial2CommSelectedforBitRate = true;
                    IsSerial2CommSelectedforFlowControl = true;
                    IsSerial2CommSelectedforParity = true;
                    IsSerial2CommSelectedforPort = true;
                    IsSerial2CommSelectedforStopBit = true;
                }
                if (currentInterface == WindOINV3.CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3)
                {
                    IsSerial3CommSelected = true;
                    IsSerial3CommSelectedforBaudRate = true;
                    IsSerial3CommSelectedforBitRate = true;
                    IsSerial3CommSelectedforFlowControl = true;
                    IsSerial3CommSelectedforParity = true;
                    IsSerial3CommSelectedforPort = true;
                    IsSerial3CommSelectedforStopBit = true;
                }

                #region "Selecting Protocol"
                // The combo holds localized display text, so the protocol is recovered by
                // comparing it with each resource string. The checks do not stop at the first hit,
                // so the last matching string wins. Text that matches none of them leaves
                // E_PROTOCOL_NA.
                string selectedProtocol = Convert.ToString(projectSettingDialog.cmbProtocol.SelectedItem);
                eSelectableProtocol newprotocol = eSelectableProtocol.E_PROTOCOL_NA;

                if (selectedProtocol == XMLResourceManager.Default.GetMLString("WNV_NA_50"))
                {
                    newprotocol = eSelectableProtocol.E_PROTOCOL_NA;
                }

                if (selectedProtocol == XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_1_50"))
                {
                    newprotocol = eSelectableProtocol.CDC1;
                }

                if (selectedProtocol == XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_2_50"))
                {
                    newprotocol = eSelectableProtocol.CDC2;
                }

                if (selectedProtocol == XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_3_50"))
                {
                    newprotocol = eSelectableProtocol.CDC3;
                }

                if (selectedProtocol == XMLResourceManager.Default.GetMLString("WNV_EXTERNAL_DEVICE_COMMUNICATION_4_50"))
                {
                    newprotocol = eSelectableProtocol.CDC4;
                }

                if (selectedProtocol == XMLResourceManager.Default.GetMLString("WNV_OILINKMASTER_50"))
                {
                    newprotocol = eSelectableProtocol.E_PROTOCOL_OI_LINK_MASTER;
                }

                if (selectedProtocol == XMLResourceManager.Default.GetMLString("WNV_OILINKSLAVE_50"))
                {
                    newprotocol = eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE;
                }

                if (selectedProtocol == XMLResourceManager.Default.GetMLString("WNV_PRINTER_50"))
                {
                    newprotocol = eSelectableProtocol.E_PROTOCOL_PRINTER;
                }

                if (selectedProtocol == XMLResourceManager.Default.GetMLString("WNV_USERCOMM1_50"))
                {
                    newprotocol = eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1;
                }

                if (selectedProtocol == XMLResourceManager.Default.GetMLString("WNV_USERCOMM2_50"))
                {
                    newprotocol = eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2;
                }

                if (selectedProtocol == XMLResourceManager.Default.GetMLString("WNV_USERCOMM3_50"))
                {
                    newprotocol = eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_3;
                }

                if (selectedProtocol == XMLResourceManager.Default.GetMLString("WNV_SUBHOSTCOMM_50"))
                {
                    newprotocol = eSelectableProtocol.SubHostComm;
                }
                #endregion

                #region Setting default serial values
                // Each pair follows the same order: the SetDefault call runs first for this
                // interface, row and protocol, then the Get call supplies the value placed in the
                // combo box. For example, the baud rate enum is cast to int because the combo
                // items are integers, while parity, flow control and serial interface use their
                // display strings.
                SetDefaultBaudRate(currentInterface, projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedRowIndex], newprotocol);
                eBaudRate temprate = GetBaudRate(currentInterface, selectedRowIndex);
                projectSettingDialog.cmbBaudRate.SelectedItem = (Int32)temprate;

                SetDefaultBitRate(currentInterface, projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedRowIndex], newprotocol);
                eBitRate dataBit = GetBitRate(currentInterface, selectedRowIndex);
                projectSettingDialog.cmbDataBits.SelectedItem = (int)dataBit;

                SetDefaultStopBit(currentInterface, projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedRowIndex], newprotocol);
                eStopBit currentStopBit = GetStopBit(currentInterface, selectedRowIndex);
                projectSettingDialog.cmbStopBit.SelectedItem = (int)currentStopBit;

                SetDefaultParityBit(currentInterface, projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedRowIndex], newprotocol);
                String currentParityBit = WindOINV3.CDC.Helper.GetStringForParity(GetParityBit(currentInterface, selectedRowIndex));
                projectSettingDialog.cmbParityBit.SelectedItem = currentParityBit;

                SetDefaultFlowControl(currentInterface, projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedRowIndex], newprotocol);
                String currentFlowControl = WindOINV3.CDC.Helper.GetStringForFlowControl(GetFlowControl(currentInterface, selectedRowIndex));
                projectSettingDialog.cmbFlowControl.SelectedItem = currentFlowControl;

                // Unlike the other SetDefault calls, this one takes the protocol before the row
                // object.
                SetDefaultSerialInterface(currentInterface, newprotocol, projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedRowIndex]);
                String currentSerInterface = WindOINV3.CDC.Helper.GetStringForSerialInterface(GetSerialInterface(currentInterface, selectedRowIndex));
                projectSettingDialog.cmbSerialInterface.SelectedItem = currentSerInterface;
                #endregion

                // The Ethernet and USB checks use the row's own interface type, not
                // currentInterface, so they still run for actors whose serial mapping gave
                // INVALID.
                if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedRowIndex].CommunicationInterfaceType == WindOINV3.CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET)
                {
                    SetDefaultEthernetControls(projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedRowIndex].CommunicationInterfaceType,
                        projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedRowIndex], newprotocol);
                }
                // USB and USB1 each have their own Wi-Fi control. A control is reset only when
                // that port's local protocol is currently USBWifi.
                if ((projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedRowIndex].CommunicationInterfaceType == WindOINV3.CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_USB) &&
                    (objLocalInterfaceUSB.Protocol == eSelectableProtocol.USBWifi))
                {
                    SetUSBWifiDefaultSetting(projectSettingDialog.wifiControlForUSBA);
                }
                else if ((projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[selectedRowIndex].CommunicationInterfaceType == WindOINV3.CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_USB1) &&
                    (objLocalInterfaceUSB1.Protocol == eSelectableProtocol.USBWifi))
                {
                    SetUSBWifiDefaultSetting(projectSettingDialog.wifiControlForUSBB);
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged. Settings already applied before the failure stay
                // in place.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Discards work done while the dialog was open, then closes it. Because Close is inside
        /// the try, an exception in the clean-up leaves the dialog open.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                List<ParameterInfo> ethernetParamInfoList = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo;
                for (int i = 0; i < ethernetParamInfoList.Count; i++)
                {
                    // Only tag file paths that contain a directory separator are deleted, and only
                    // if the file exists. Entries holding a bare file name are left as they are.
                    if (!string.IsNullOrEmpty(ethernetParamInfoList[i].ABTagFilePath) && ethernetParamInfoList[i].ABTagFilePath.Contains(Path.DirectorySeparatorChar))
                    {
                        if (File.Exists(ethernetParamInfoList[i].ABTagFilePath))
                        {
                            File.Delete(ethernetParamInfoList[i].ABTagFilePath);
                        }
                    }
                }
                // Start-picture data is rolled back only for operator interface types that show a
                // start logo.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsStartLogoVisible())
                {
                    RestoreStartPictureData();
                }
                projectSettingDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Drops any picture imported during this session. The temporary logo folder is deleted,
        /// with all its contents, only when the project did not use a start picture originally. If
        /// it did, the folder and its logo file are kept.
        /// </summary>
        private void RestoreStartPictureData()
        {
            String startPictureFolderPath = WindOINV3.CDC.Helper.GetStartLogoFolderPath(WNVManager.Default.TemporaryFolderPath);
            // The held bitmap and its stream are released before any folder delete, so that no
            // open handle remains on a file inside it.
            if (tempStartPicBitmap != null)
            {
                ReleaseStartPicResource();
            }
            if (!useStartPic_org)
            {
                if (Directory.Exists(startPictureFolderPath))
                {
                    Directory.Delete(startPictureFolderPath, true);
                }
            }
        }

        #region CheckBox CheckChanged events
        // Autooff Checkbox 
        public void chkAutoOFF_CheckedChanged(object sender, EventArgs e)
        {
            // Light-on-screen-change state is refreshed first, so it follows the new state of this
            // box together with the half-brightness box.
            SetChkLightOnScrChangeState();
            if (projectSettingDialog.chkAutoOFF.Checked)
            {
                ToggleControls(sender, true);
                projectSettingDialog.ipTime.MinValue = 1;
                projectSettingDialog.ipTime.Value = 10;
            }
            else
            {
                // deactivate text box
                ToggleControls(sender, false);
                // MinValue is lowered to 0 before Value is set to 0, so the new value is never
                // below the current minimum. When the box is checked, the minimum is raised to 1
                // first and the time is reset to 10.
                projectSettingDialog.ipTime.MinValue = 0;
                projectSettingDialog.ipTime.Value = 0;
            }
        }

        //Half brightness Checkbox 
        public void chkHavleBrightness_CheckedChanged(object sender, EventArgs e)
        {
            // Works like the auto-off box: checking enables the time input with minimum 1 and
            // value 3, and unchecking sets the minimum, then the value, to 0.
            SetChkLightOnScrChangeState();
            projectSettingDialog.ipTime2.Enabled = projectSettingDialog.chkHavleBrightness.Checked;
            projectSettingDialog.lblTime2.Enabled = projectSettingDialog.chkHavleBrightness.Checked;
            if (projectSettingDialog.chkHavleBrightness.Checked)
            {
                projectSettingDialog.ipTime2.MinValue = 1;
                projectSettingDialog.ipTime2.Value = 3;
            }
            else
            {
                projectSettingDialog.ipTime2.MinValue = 0;
                projectSettingDialog.ipTime2.Value = 0;
            }
        }

        /// <summary>
        /// The option stays usable while either the auto-off box or the half-brightness box is
        /// checked. When both are cleared, it is disabled and also unchecked, so no stale check is
        /// kept.
        /// </summary>
        private void SetChkLightOnScrChangeState()
        {
            if ((projectSettingDialog.chkHavleBrightness.Checked) || (projectSettingDialog.chkAutoOFF.Checked))
            {
                projectSettingDialog.chkLightOnScrChange.Enabled = true;
            }
            else
            {
                projectSettingDialog.chkLightOnScrChange.Enabled = false;
                projectSettingDialog.chkLightOnScrChange.Checked = false;
            }
        }

        /// <summary>
        /// Unchecking touch sound disables its two dependent check boxes and also clears them. The
        /// sound controls are then re-evaluated in both cases.
        /// </summary>
        private void chkTouchSound_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //If Sound checkbox is checked then set control enable
                if (projectSettingDialog.chkTouchSound.Checked)
                {
                    ToggleControls(sender, true);
                }
                else
                {
                    ToggleControls(sender, false);
                    projectSettingDialog.chkControlByDevice.Checked = false;
                    projectSettingDialog.chkTouchSoundForMech.Checked = false;
                }
                EnableDisableSoundControls();
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion


        /// <summary>
        /// An input left empty would have no usable value, so on leaving the field it falls back to
        /// the control's minimum.
        /// </summary>
        private void ipSoundID_Leave(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(projectSettingDialog.ipSoundID.Text))
                {
                    projectSettingDialog.ipSoundID.Value = projectSettingDialog.ipSoundID.MinValue;
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void rdbSoundType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableSoundControls();
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The handler is built with the current sound ID. No show call is made here: the dialog
        /// result is read right after construction, and only OK copies the chosen ID back into the
        /// input.
        /// </summary>
        private void btnSoundID_Click(object sender, EventArgs e)
        {
            try
            {
                SoundSettingsDlgHandler soundSettingsDlgHandler = new SoundSettingsDlgHandler(projectSettingDialog.ipSoundID.Value);
                if (soundSettingsDlgHandler.SoundSettingsDialog.DialogResult == DialogResult.OK)
                {
                    projectSettingDialog.ipSoundID.Value = soundSettingsDlgHandler.SoundID;
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #region Startup Logo Picture Settings

        /// <summary>
        /// Every state change clears the picture name. Checking enables import and the name box but
        /// not export, which is enabled only after a successful import. Unchecking disables all
        /// three.
        /// </summary>
        private void ChkLogoPicture_StateChanged(object sender, EventArgs e)
        {
            try
            {
                projectSettingDialog.txtLogoPicture.Text = string.Empty;
                if (projectSettingDialog.chkLogoPicture.CheckState == CheckState.Checked)
                {
                    projectSettingDialog.btnStartPicImport.Enabled = true;
                    projectSettingDialog.txtLogoPicture.Enabled = true;
                }
                else
                {
                    projectSettingDialog.btnStartPicImport.Enabled = false;
                    projectSettingDialog.btnStartPicExport.Enabled = false;
                    projectSettingDialog.txtLogoPicture.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Loops on the file dialog until a picture passes both checks or the user cancels. A
        /// cancel on the first prompt keeps any picture imported earlier, because nothing is
        /// released before the dialog returns OK.
        /// </summary>
        private void BtnLogoPictureImport_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.InitialDirectory = string.Empty;
                openFileDialog.FileName = string.Empty;
                openFileDialog.Multiselect = false;
                openFileDialog.Filter = XMLResourceManager.Default.GetMLString("WNV_BMP_FILES_50");

                // The base screen size is read once and used both for the resolution check and for
                // placing the logo.
                Size screenSize = WindOINV3.ProjectDB.ConfigurationDataBase.Default.ScreeenData.QueryBaseScreenSizeIgnoreInstallation();
                bool imageSelected = false;
                do
                {
                    if (openFileDialog.ShowDialog() != DialogResult.OK)
                    {
                        break;
                    }
                    // The bitmap and stream from an earlier pick are freed before a new file is
                    // opened, so only one picture is held at a time.
                    ReleaseStartPicResource();
                    // The file is opened read-only and shared for reading, writing and deleting,
                    // so holding the stream does not lock the file against other users.
                    this.tempStartPicStream = File.Open(openFileDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete);
                    // A bitmap built from a stream needs that stream to stay open for the bitmap's
                    // lifetime, which is why both are kept in fields and released together.
                    this.tempStartPicBitmap = new Bitmap(this.tempStartPicStream);
                    // A picture larger than the screen in either dimension is rejected. For
                    // example, a 800x600 image on a 800x480 screen fails on height, and the
                    // message shows "800*480". The picture is then released and the dialog is
                    // shown again.
                    if ((tempStartPicBitmap.Height > screenSize.Height) || (tempStartPicBitmap.Width > screenSize.Width))
                    {
                        String screenResolution = screenSize.Width.ToString() + "*" + screenSize.Height.ToString();
                        MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("WNV_PICTURE_OUTOF_RESOLUTION_50"), screenResolution), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ReleaseStartPicResource();
                    }
                    else
                    {
                        FileInfo picFileInfo = new FileInfo(openFileDialog.FileName);
                        // A limit of 0 means there is no size limit. Otherwise the file length in
                        // bytes is compared with it: with a limit of 1000000, a 1200000-byte file
                        // is rejected and the dialog reopens.
                        if (CurrentOITypeHelper.Instance.CurrentOIType.MaxStartLogoPictureSize() != 0 && picFileInfo.Length > CurrentOITypeHelper.Instance.CurrentOIType.MaxStartLogoPictureSize())
                        {
                            MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("WNV_PICTURE_OUTOF_SIZE_50"), GetSizeInStringFormat((ulong)CurrentOITypeHelper.Instance.CurrentOIType.MaxStartLogoPictureSize())), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ReleaseStartPicResource();
                        }
                        else
                        {
                            imageSelected = true;
                        }
                    }
                } while (imageSelected != true);

                // Only a picture that passed both checks updates the dialog. The previous name is
                // kept in oldPicName, and the name box shows only the file name, not its path.
                if (imageSelected == true)
                {
                    oldPicName = projectSettingDialog.txtLogoPicture.Text;
                    projectSettingDialog.txtLogoPicture.Text = Path.GetFileName(openFileDialog.FileName);
                    CalculateStartLogoPosition(screenSize, tempStartPicBitmap);
                    projectSettingDialog.btnStartPicExport.Enabled = true;
                    // This flag tells export to write the in-memory bitmap rather than copy the
                    // stored logo file.
                    logoPictureChanged = true;
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Does nothing when no picture name is shown. Otherwise it writes the current logo to the
        /// path the user chooses.
        /// </summary>
        private void BtnLogoPictureExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(projectSettingDialog.txtLogoPicture.Text))
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = XMLResourceManager.Default.GetMLString("WNV_BMP_FILES_50");
                    saveFileDialog.RestoreDirectory = true;
                    saveFileDialog.FileName = projectSettingDialog.txtLogoPicture.Text;
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string toBeSavedFileName = saveFileDialog.FileName;
                        string srcFilePath = CDC.Helper.GetStartLogoFolderPath(WNVManager.Default.TemporaryFolderPath);
                        // A picture imported in this session is re-encoded from memory as BMP.
                        // Without an import, the stored logo.bmp is copied and any existing file
                        // at the target is overwritten.
                        if (logoPictureChanged)
                        {
                            if (tempStartPicBitmap != null)
                            {
                                tempStartPicBitmap.Save(toBeSavedFileName, ImageFormat.Bmp);
                            }
                        }
                        else
                        {
                            // The file name is appended by plain concatenation, so the folder path
                            // returned above must already end with a separator.
                            srcFilePath += "logo.bmp";
                            File.Copy(srcFilePath, toBeSavedFileName, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region Checkboxes State Change

        /// <summary>
        /// Unchecking disables the dependent controls, clears the device text and unchecks the
        /// sub-option, so no stale setting survives.
        /// </summary>
        public void chkUseSystemArea_CheckedChanged(object sender, EventArgs e)
        {
            if (projectSettingDialog.chkUseSystemArea.Checked)
            {
                ToggleControls(sender, true);
            }
            else
            {
                ToggleControls(sender, false);
                projectSettingDialog.txtUseSysAreaDevice.Clear();
                projectSettingDialog.chkUseSysArea3_4.Checked = false;
            }
        }

        public void chkWriteValueFixPeriod_CheckedChanged(object sender, EventArgs e)
        {
            if (projectSettingDialog.chkWriteValueFixPeriod.Checked)
            {
                ToggleControls(sender, true);
            }
            else
            {
                // ToggleControls sets the period input to 1 whatever the state, so it must run
                // before the reset to 0 here. Otherwise the disabled input would keep the value 1.
                ToggleControls(sender, false);
                projectSettingDialog.txtFixPeriodDevice.Clear();
                projectSettingDialog.ipTime3.Value = 0;
            }
        }

        /// <summary>
        /// Unchecking disables the device controls and clears the device text.
        /// </summary>
        public void chkDisableSwitch_CheckedChanged(object sender, EventArgs e)
        {
            if (projectSettingDialog.chkDisableSwitch.Checked)
            {
                ToggleControls(sender, true);
            }
            else
            {
                ToggleControls(sender, false);
                projectSettingDialog.txtDisableDevice.Clear();
            }
        }

        /// <summary>
        /// Chooses the controls to switch by the sender's Name. The sender must be this check-box
        /// type, or the cast throws. A name that is not listed changes nothing.
        /// </summary>
        private void ToggleControls(object sender, bool isEnabled)
        {
            if ((((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Name.ToString() == "chkAutoOFF"))
            {
                projectSettingDialog.lblTime.Enabled = isEnabled;
                projectSettingDialog.ipTime.Enabled = isEnabled;
            }
            if ((((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Name.ToString() == "chkTouchSound"))
            {
                projectSettingDialog.chkControlByDevice.Enabled = isEnabled;
                projectSettingDialog.chkTouchSoundForMech.Enabled = isEnabled;
            }
            if ((((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Name.ToString() == "chkControlByDevice"))
            {
                projectSettingDialog.txtControlByDevice.Enabled = isEnabled;
                projectSettingDialog.btnDevice1.Enabled = isEnabled;
            }
            if ((((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Name.ToString() == "chkUseSystemArea"))
            {
                projectSettingDialog.chkClearKeypadBit.Enabled = isEnabled;
                projectSettingDialog.lblDevice2.Enabled = isEnabled;
                projectSettingDialog.txtUseSysAreaDevice.Enabled = isEnabled;
                projectSettingDialog.chkUseSysArea3_4.Enabled = isEnabled;
                projectSettingDialog.btnDevice2.Enabled = isEnabled;
            }
            if ((((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Name.ToString() == "chkWriteValueFixPeriod"))
            {
                projectSettingDialog.lblDevice3.Enabled = isEnabled;
                projectSettingDialog.txtFixPeriodDevice.Enabled = isEnabled;
                projectSettingDialog.btnDevice3.Enabled = isEnabled;
                projectSettingDialog.ipTime3.Enabled = isEnabled;
                projectSettingDialog.lblTime3.Enabled = isEnabled;
                // This runs for enable and disable alike. The uncheck handler then overrides it
                // with 0.
                projectSettingDialog.ipTime3.Value = 1;
            }
            if ((((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Name.ToString() == "chkDisableSwitch"))
            {
                projectSettingDialog.lblDevice4.Enabled = isEnabled;
                projectSettingDialog.txtDisableDevice.Enabled = isEnabled;
                projectSettingDialog.btnDevice4.Enabled = isEnabled;
            }
        }
        #endregion


        //Update data
        public void SetCommunicationDriverInfo()
        {
            // Normalizes each working driver entry before the list is stored.
            for (int i = 0; i < tempCommunicationDriverCDCList.Count; i++)
            {
                // An entry with no protocol is replaced by a fresh default object. That new object
                // still goes through the monitor and continue-communication checks below, using
                // its default values.
                if (String.IsNullOrEmpty(tempCommunicationDriverCDCList[i].Protocol))
                {
                    tempCommunicationDriverCDCList[i] = new CommunicationDriverCDC();
                }
                else if (ConfigurationDataBase.Default.OItypeData.QueryDriverDevDispFormat(tempCommunicationDriverCDCList[i].Protocol))
                {
                    // An entry whose protocol supports this display format, but whose address
                    // format is still unset, defaults to Symbol. An entry that already has a
                    // format keeps it.
                    if (tempCommunicationDriverCDCList[i].DeviceAddressFormat == WindOINV3.CDC.eDeviceAddressFormat.Invalid)
                    {
                        tempCommunicationDriverCDCList[i].DeviceAddressFormat = WindOINV3.CDC.eDeviceAddressFormat.Symbol;
                    }
                }
                //When Monitor Connection status is disable
                if (tempCommunicationDriverCDCList[i].MonitorConnectStatusCheck == eCheckState.E_UNCHECKED)
                {
                    tempCommunicationDriverCDCList[i].MonitorConnectStatusDevice = string.Empty;
                }
                //When continue communication Enable
                if (tempCommunicationDriverCDCList[i].ContinueCommunicationCheck == eCheckState.E_CHECKED)
                {
                    // The all-device monitor is registered as a symbol whenever
                    // continue-communication is checked. The top device is registered as well only
                    // when per-station monitoring is also checked.
                    WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(tempCommunicationDriverCDCList[i].MonitorAllDevice);
                    if (tempCommunicationDriverCDCList[i].MonitorEachStationCheck == eCheckState.E_CHECKED)
                    {
                        WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(tempCommunicationDriverCDCList[i].TopDevice);
                    }
                }
            }
            // The list is assigned by reference, so the settings object and the working list share
            // one list from here on.
            projectSettingCDC.LstCommunicationDriver = tempCommunicationDriverCDCList;
        }
    }
}
