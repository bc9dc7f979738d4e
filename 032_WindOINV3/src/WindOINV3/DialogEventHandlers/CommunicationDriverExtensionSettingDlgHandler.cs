/*
 * Shows a modal dialog for editing a host port extension's timeout, port number, processing
 * interval and four client IP addresses, and writes the edited values back into the
 * HostPortExtensionCDC passed to the constructor. The constructor does all the work. Init builds
 * the dialog, wires the handlers, copies the CDC values into the controls, then blocks in
 * ShowDialog until the dialog closes, and finally disposes it. Only the OK button copies values
 * back, through SetHostPortExtenionInformation. Cancel and closing the window leave the CDC as it
 * was.
 */
using DevComponents.Editors;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;

namespace WindOINV3.DialogEventHandlers
{
    public class CommunicationDriverExtensionSettingDlgHandler
    {
        HostPortExtensionCDC hostPortExtensionCDC;
        CommDriverExtensionSettingDialog commDriverExtensionSettingDialog;
        /// <summary>
        /// Construction does not return until the user closes the dialog, because Init ends with
        /// ShowDialog.
        /// </summary>
        public CommunicationDriverExtensionSettingDlgHandler(HostPortExtensionCDC mHostPortExtensionCDC)
        {
            hostPortExtensionCDC = mHostPortExtensionCDC;
            Init();
        }
        /// <summary>
        /// Initialization
        /// </summary>
        private void Init()
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.CommDriverExtensionSettingDialog;
            commDriverExtensionSettingDialog = (CommDriverExtensionSettingDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(commDriverExtensionSettingDialog);
            // Handlers are attached before the controls are filled and before ShowDialog, since
            // ShowDialog does not return until the dialog is closed.
            SubscribeEvents();
            LoadHostPortExtenionInformation();
            commDriverExtensionSettingDialog.ShowDialog();
            // After the constructor returns, the commDriverExtensionSettingDialog field refers to
            // a disposed form.
            commDriverExtensionSettingDialog.Dispose();
        }
        /// <summary>
        /// Load host port extension main data information
        /// </summary>
        public void LoadHostPortExtenionInformation()
        {
            commDriverExtensionSettingDialog.ipHostExtnTimeOut.Value = hostPortExtensionCDC.TimeOut;
            commDriverExtensionSettingDialog.ipHostPortNo.Value = hostPortExtensionCDC.PortNo;
            commDriverExtensionSettingDialog.ipProcessingInterval.Value = hostPortExtensionCDC.ProcessingInterval;
            // Each stored client address goes through Helper.GetAddressFromNetworkbyte to get the
            // byte form the IP control takes; SetHostPortExtenionInformation does the reverse with
            // Helper.FormatAddressToNetworkbyte.
            commDriverExtensionSettingDialog.ipClientAddress1.SetAddressBytes(Helper.GetAddressFromNetworkbyte(hostPortExtensionCDC.ClientAddress1));
            commDriverExtensionSettingDialog.ipClientAddress2.SetAddressBytes(Helper.GetAddressFromNetworkbyte(hostPortExtensionCDC.ClientAddress2));
            commDriverExtensionSettingDialog.ipClientAddress3.SetAddressBytes(Helper.GetAddressFromNetworkbyte(hostPortExtensionCDC.ClientAddress3));
            commDriverExtensionSettingDialog.ipClientAddress4.SetAddressBytes(Helper.GetAddressFromNetworkbyte(hostPortExtensionCDC.ClientAddress4));
        }
        /// <summary>
        /// Set host port extension main data information
        /// </summary>
        public void SetHostPortExtenionInformation()
        {
            hostPortExtensionCDC.TimeOut = commDriverExtensionSettingDialog.ipHostExtnTimeOut.Value;
            hostPortExtensionCDC.PortNo = commDriverExtensionSettingDialog.ipHostPortNo.Value;
            hostPortExtensionCDC.ProcessingInterval = commDriverExtensionSettingDialog.ipProcessingInterval.Value;
            // The string argument is the fallback text written into the control when part of its
            // address is blank, and each control has its own fallback. The ulong result is
            // narrowed to uint.
            hostPortExtensionCDC.ClientAddress1 = (uint)GetClientAddress(commDriverExtensionSettingDialog.ipClientAddress1, "192.168.0.1");
            hostPortExtensionCDC.ClientAddress2 = (uint)GetClientAddress(commDriverExtensionSettingDialog.ipClientAddress2, "192.168.0.2");
            hostPortExtensionCDC.ClientAddress3 = (uint)GetClientAddress(commDriverExtensionSettingDialog.ipClientAddress3, "192.168.0.3");
            hostPortExtensionCDC.ClientAddress4 = (uint)GetClientAddress(commDriverExtensionSettingDialog.ipClientAddress4, "192.168.0.4");
        }
        /// <summary>
        /// Gets Client address from IP Address control
        /// </summary>
        /// <param name="ipClientAddress">IP Address Control instance</param>
        /// <param name="Client_Address"></param>
        /// <returns></returns>
        private ulong GetClientAddress(GartaVan.Controls.IPAddressControlLib.IPAddressControl ipClientAddress, string Client_Address)
        {
            // Any exception while reading or converting, including one thrown by the Helper
            // conversion, is swallowed, and the address becomes 0.
            try
            {
                string[] Address = ipClientAddress.Text.Split('.');
                // The fallback applies only when the text splits into at least four parts and one
                // of the first four is empty. For example, "10..0.5" is replaced by the control's
                // fallback text, which is then converted. Text with fewer than four parts goes to
                // the converter unchanged.
                if (Address.Length > 3)
                {
                    if (Address[0] == "" || Address[1] == "" || Address[2] == "" || Address[3] == "")
                    {
                        ipClientAddress.Text = Client_Address;
                    }
                }
                return Helper.FormatAddressToNetworkbyte(ipClientAddress.Text);
            }
            catch (Exception)
            {
            }
            return 0;
        }

        public void SubscribeEvents()
        {
            commDriverExtensionSettingDialog.btnOk.Click += new EventHandler(btnOk_Click);
            commDriverExtensionSettingDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            // All three numeric inputs share one Leave handler, which refills a field the user
            // left empty.
            commDriverExtensionSettingDialog.ipHostExtnTimeOut.Leave += new EventHandler(NumericUpDown_Leave);
            commDriverExtensionSettingDialog.ipHostPortNo.Leave += new EventHandler(NumericUpDown_Leave);
            commDriverExtensionSettingDialog.ipProcessingInterval.Leave += new EventHandler(NumericUpDown_Leave);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            commDriverExtensionSettingDialog.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                SetHostPortExtenionInformation();
                // If SetHostPortExtenionInformation throws, the exception is logged and these two
                // lines are skipped. The dialog then stays open, and any CDC fields assigned
                // before the failure keep their new values.
                commDriverExtensionSettingDialog.DialogResult = DialogResult.OK;
                commDriverExtensionSettingDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }
        private void NumericUpDown_Leave(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if this handler is attached to any control that
            // is not an IntegerInput.
            IntegerInput ctrl = (IntegerInput)sender;
            this.LeaveInput(ctrl);
        }

        private void LeaveInput(IntegerInput inputControl)
        {
            // An empty field is reset to the control's minimum. Both Value and Text are set, so
            // the shown text matches the value read on OK; with MinValue 1, clearing the port
            // number and tabbing away shows "1".
            if (string.IsNullOrEmpty(inputControl.Text.ToString()))
            {
                inputControl.Value = inputControl.MinValue;
                inputControl.Text = inputControl.MinValue.ToString();
            }
        }
    }
}
