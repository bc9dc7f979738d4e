/*
 * Runs a modal dialog where the user picks a top device address, and returns it in CDC form
 * through StoreGroupNameByDevice. The constructor handles the whole lifecycle: it creates and
 * localizes the dialog, wires the controls, fills in the starting address, then blocks in
 * ShowDialog and disposes the dialog. The caller therefore reads the property only after
 * construction returns. Each edit of the address refreshes the range label. OK validates again and
 * only then overwrites the stored address, while Cancel leaves the passed-in value untouched.
 */
using System;
using System.Windows.Forms;
using WindOINV3.Common.Factory;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using TALVINIA.WNV.ExceptionManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindOINV4.TagManager;
using TCE;
using Data.Core;

namespace WindOINV3.DialogEventHandlers
{
    public class StoreGroupNameToDeviceAddressDlgHandler
    {
        /// <summary>
        /// Holds the caller's starting address and, after a successful OK, the converted address; a
        /// cancel leaves it as it was passed in.
        /// </summary>
        string storeGroupNameByDevice = string.Empty;
        bool isOutOfRange;
        StoreGroupNameToDeviceAddressDialog storeGroupNameToDeviceAddressDialog;
        /// <summary>
        /// Events are wired before InitDialogSetting, so any text change it makes reaches the
        /// TextChanged handler. The field is set first because InitDialogSetting reads it. When the
        /// constructor returns, the dialog is already disposed and the result sits in the field.
        /// </summary>
        public StoreGroupNameToDeviceAddressDlgHandler(string storeGroupNameByDevice)
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.StoreGroupNameToDeviceAddressDialog;
            storeGroupNameToDeviceAddressDialog = (StoreGroupNameToDeviceAddressDialog)DialogFactory.Default.CreateDialog();
            storeGroupNameToDeviceAddressDialog.Tag = "TXT=" + XMLResourceManager.Default.GetMLString("WNV_STORE_GROUP_NAME_TO_DEVICE_ADDRESS_50");
            MultiLanguage.Default.UpdateStrings(storeGroupNameToDeviceAddressDialog);
            SubscribeEvents();
            this.storeGroupNameByDevice = storeGroupNameByDevice;
            InitDialogSetting();
            storeGroupNameToDeviceAddressDialog.ShowDialog();
            storeGroupNameToDeviceAddressDialog.Dispose();
        }

        public string StoreGroupNameByDevice
        {
            get { return storeGroupNameByDevice; }
            set { storeGroupNameByDevice = value; }
        }
        void SubscribeEvents()
        {
            storeGroupNameToDeviceAddressDialog.btnOk.Click += new EventHandler(btnOK_Click);
            storeGroupNameToDeviceAddressDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            storeGroupNameToDeviceAddressDialog.txtTopDeviceAddress.TextChanged += new EventHandler(txtTopDeviceAddress_TextChanged);
            storeGroupNameToDeviceAddressDialog.btnTopDeviceAddress.Click += new EventHandler(btnTopDeviceAddress_Click);
        }

        /// <summary>
        /// Converts the typed text to CDC form on every edit and recomputes the range label;
        /// exceptions are only logged, so a partial entry cannot break typing.
        /// </summary>
        void txtTopDeviceAddress_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetTopDeviceAddressRange(NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(storeGroupNameToDeviceAddressDialog.txtTopDeviceAddress.Text, "WORD_RW", false, false));
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception),null);
            }
        }

        /// <summary>
        /// Writes the label as "(top - end)". For a valid word address, end is the string
        /// IncrementDeviceAddress returns for 151, or the localized out-of-range text when that
        /// call sets isOverflow. If validation fails, the label shows the default range text
        /// instead.
        /// </summary>
        void SetTopDeviceAddressRange(string topDeviceAddress)
        {
            Document address = null;
            string staticSize = string.Empty;
            bool isOverflow = false;
            if (NV3HelperFunctions.ValidateDeviceAddress(topDeviceAddress, "WORD_RW", out address, true, true))
            {
                staticSize = TCEManager.Instance.IncrementDeviceAddress(topDeviceAddress, 151, ref isOverflow, 0, false);
                if (isOverflow == true)
                {
                    storeGroupNameToDeviceAddressDialog.lblTopDeviceAddressRange.Text = string.Format("({0} - {1})", topDeviceAddress, XMLResourceManager.Default.GetMLString("WNV_COMMON_OUT_OF_RANGE_50"));
                }
                else
                {
                    storeGroupNameToDeviceAddressDialog.lblTopDeviceAddressRange.Text = string.Format("({0} - {1})", topDeviceAddress, staticSize);
                }
            }
            else
            {
                storeGroupNameToDeviceAddressDialog.lblTopDeviceAddressRange.Text = CommonSettings.DEFAULT_DEVICE_ADDRESS_RANGE;
            }
        }

        /// <summary>
        /// Closes without writing storeGroupNameByDevice, which is how a cancel keeps the caller's
        /// original value.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.storeGroupNameToDeviceAddressDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception),null);
            }
        }


        /// <summary>
        /// Opens the shared address picker bound to the top-address box with the WORD_RW filter;
        /// any text it writes there runs through the TextChanged path.
        /// </summary>
        private void btnTopDeviceAddress_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForInternal(storeGroupNameToDeviceAddressDialog.txtTopDeviceAddress, "WORD_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception),null);
            }
        }

        /// <summary>
        /// Validates the raw text. On success it stores the converted address and closes. On
        /// failure, IsVaildDeviceAddress has already shown its error, and focus returns to the box
        /// with the dialog still open.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsVaildDeviceAddress(storeGroupNameToDeviceAddressDialog.txtTopDeviceAddress.Text, "WORD_RW"))
                {
                    storeGroupNameByDevice = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(storeGroupNameToDeviceAddressDialog.txtTopDeviceAddress.Text, "WORD_RW", false, false);
                    storeGroupNameToDeviceAddressDialog.Close();
                    return;
                }
                else
                {
                    storeGroupNameToDeviceAddressDialog.txtTopDeviceAddress.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception),null);
            }
        }

        /// <summary>
        /// Keeps only the first failing reason, in order: empty text, failed validation after
        /// conversion, then overflow when incrementing by 151. deviceTypeFilter steers only the
        /// conversion, while validation and the range check use WORD_RW. A non-empty message both
        /// makes the result false and is shown in an error box.
        /// </summary>
        bool IsVaildDeviceAddress(string topDeviceAddress, string deviceTypeFilter)
        {
            Document address = null;
            bool isOverflow = false;
            bool isValid = true;
            string message = string.Empty;
            if (string.IsNullOrEmpty(topDeviceAddress))
            {
                message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_50");
            }
            else
            {
                string newTopDeviceAddress = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(topDeviceAddress, deviceTypeFilter, false, false);
                if (!NV3HelperFunctions.ValidateDeviceAddress(newTopDeviceAddress, "WORD_RW", out address, true, true))
                {
                    message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_IS_INVALID_50");
                }
                else
                {
                    TCEManager.Instance.IncrementDeviceAddress(newTopDeviceAddress, 151, ref isOverflow, 0, false);
                    if (isOverflow == true)
                    {
                        message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_ADDRESS_IS_OUT_OF_RANGE_50");
                    }
                }
            }
            if (!string.IsNullOrEmpty(message))
            {
                isValid = false;
                MessageBox.Show(message, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return isValid;
        }

        /// <summary>
        /// With a starting address, it goes into the text box; without one, the range label is
        /// still computed from the box's current text.
        /// </summary>
        void InitDialogSetting()
        {
            if (!string.IsNullOrEmpty(storeGroupNameByDevice))
            {
                NV3HelperFunctions.UpdateTextBoxValues(this.storeGroupNameToDeviceAddressDialog.txtTopDeviceAddress, this.storeGroupNameByDevice);
            }
            else
            {
                SetTopDeviceAddressRange(storeGroupNameToDeviceAddressDialog.txtTopDeviceAddress.Text);
            }
        }
    }
}
