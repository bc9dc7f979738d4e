/*
 * Shows a modal dialog for editing a device address made of up to four parts (file number, element
 * number, sub-element number and a lower/upper bit choice), and writes the result back to the
 * device as one string. Each constructor calls Init, which creates the dialog through the factory,
 * wires the button and focus handlers, and fills the controls from the device's display property
 * and stored part values. Init then blocks in ShowDialog until the dialog closes. OK joins the
 * shown parts with the device's separator characters into AllocationNumberAllenBradleyFormat, and
 * Cancel sets that string to empty.
 */
using System;
using System.Windows.Forms;
using static TCE.Controls.TCEMain;
using TCE.ICore.Interfaces;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.Factory;
using WindOINV3.Global;

namespace WindOINV4.TagManager
{
    public class TCEEditorAddressSettingForAllenBradleyDlgHandler
    {
        /// <summary>
        /// Localized captions for the two bit-choice entries. Field initializers run before either
        /// constructor body, so both are loaded before Init adds them to the list.
        /// </summary>
        string bitDeviceUpperText = XMLResourceManager.Default.GetMLString("WNV_TAG_EDITOR_ADDRESS_SETTING_FOR_ALLEN_BRADLEY_UPPER_50");
        string bitDeviceLowerText = XMLResourceManager.Default.GetMLString("WNV_TAG_EDITOR_ADDRESS_SETTING_FOR_ALLEN_BRADLEY_LOWER_50");
        #region Variables

        /// <summary>
        /// Assigned in Init. By the time a constructor returns, ShowDialog has returned and the
        /// dialog has been closed.
        /// </summary>
        public WindOINV3.DialogManager.TCEEditorAddressSettingForAllenBradleyDialog tceAddressSettingDialog;
        /// <summary>
        /// Supplies the stored part values and receives the built address. When it is null, OK and
        /// Cancel write nothing.
        /// </summary>
        public AllenBradleyDevice allenBradleyDevice = null;
        /// <summary>
        /// Only its DisplayText is used. When it is null, SetDialogInfo shows none of the address
        /// parts.
        /// </summary>
        private IDeviceProperty currentDeviceProperty = null;

        #endregion Variables

        #region Constructor

        /// <summary>
        /// This constructor sets no device, so SetDialogInfo shows no parts. Pressing OK then
        /// closes the dialog without writing an address.
        /// </summary>
        public TCEEditorAddressSettingForAllenBradleyDlgHandler()
        {
            Init();
        }
        /// <summary>
        /// Both fields must be set before Init runs, because SetDialogInfo reads them while the
        /// dialog is being filled.
        /// </summary>
        public TCEEditorAddressSettingForAllenBradleyDlgHandler(AllenBradleyDevice device, IDeviceProperty deviceProperty)
        {
            allenBradleyDevice = device;
            currentDeviceProperty = deviceProperty;
            Init();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// The order matters. DialogType must be set before CreateDialog so the factory builds this
        /// dialog, and the handlers and initial values must be in place before ShowDialog, which
        /// blocks until a button handler calls Close.
        /// </summary>
        private void Init()
        {
            DialogFactory.Default.DialogType = WindOINV3.Common.Factory.WNVOI3Dialogs.TCEEditorAddressSettingForAllenBradleyDialog;
            tceAddressSettingDialog = DialogFactory.Default.CreateDialog() as WindOINV3.DialogManager.TCEEditorAddressSettingForAllenBradleyDialog;
            MultiLanguage.Default.UpdateStrings(tceAddressSettingDialog);
            SubscribeEvents();
            SetDialogInfo();
            tceAddressSettingDialog.ShowDialog();
        }
        /// <summary>
        /// Each part is handled the same way: if its present flag is set, its label takes the
        /// caption, its control is shown with the range from the display property, and the stored
        /// text is loaded into it. Parts whose flag is clear are left untouched.
        /// </summary>
        private void SetDialogInfo()
        {
            // Reused for all four parts. Each TryParse overwrites it.
            int iValue = 0;
            if (currentDeviceProperty != null && allenBradleyDevice.deviceDisplayProperty != null)
            {
                tceAddressSettingDialog.deviceTypeTextBox.Text = currentDeviceProperty.DisplayText;
                if (allenBradleyDevice.deviceDisplayProperty.m_bIs32BitDevicePresent)
                {
                    tceAddressSettingDialog.bitDeviceLabel.Text = allenBradleyDevice.deviceDisplayProperty.m_s32BitDeviceCaption;
                    tceAddressSettingDialog.bitDeviceLabel.Visible = true;
                    tceAddressSettingDialog.bitDeviceDropDownList.Visible = true;
                    // Lower is added first, so index 0 means lower and 1 means upper.
                    // SetDeviceAddress writes that index, and BitDevice is read back here as the
                    // same index.
                    tceAddressSettingDialog.bitDeviceDropDownList.Items.Add(this.bitDeviceLowerText);
                    tceAddressSettingDialog.bitDeviceDropDownList.Items.Add(this.bitDeviceUpperText);
                    // Defaults to the lower entry, so a missing or unparsable BitDevice still
                    // leaves a selection.
                    tceAddressSettingDialog.bitDeviceDropDownList.SelectedIndex = 0;
                    if (int.TryParse(allenBradleyDevice.BitDevice, out iValue))
                    {
                        // An index outside 0 to 1, such as a stored "5", makes SelectedIndex
                        // throw. The exception is dropped and the lower entry stays selected.
                        try
                        {
                            tceAddressSettingDialog.bitDeviceDropDownList.SelectedIndex = iValue;
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                if (allenBradleyDevice.deviceDisplayProperty.m_bIsSubElementPresent)
                {
                    tceAddressSettingDialog.subElementNumberLabel.Text = allenBradleyDevice.deviceDisplayProperty.m_sSubElementCaption;
                    tceAddressSettingDialog.subElementNumberLabel.Visible = true;
                    tceAddressSettingDialog.subElementNumberNumericUpDown.Visible = true;
                    tceAddressSettingDialog.subElementNumberNumericUpDown.Maximum = allenBradleyDevice.deviceDisplayProperty.m_uiSubElementNoMax;
                    tceAddressSettingDialog.subElementNumberNumericUpDown.Minimum = allenBradleyDevice.deviceDisplayProperty.m_uiSubElementNoMin;
                    // A gradual value of 16 switches the control to hexadecimal display. Its Text,
                    // which SetDeviceAddress copies into the address, is then in hex; for example,
                    // a value of 26 is shown and written as 1A.
                    if (allenBradleyDevice.deviceDisplayProperty.m_eSubElementNoDeviceGradual == 16)
                    {
                        tceAddressSettingDialog.subElementNumberNumericUpDown.Hexadecimal = true;
                      
                    }
                    // int.TryParse reads decimal digits only, so the stored text is taken as
                    // decimal even when the control shows hex. A value outside Minimum to Maximum
                    // makes Value throw, and the control keeps the value it had.
                    if (int.TryParse(allenBradleyDevice.SubElementNumber, out iValue))
                    {
                        try
                        {
                            tceAddressSettingDialog.subElementNumberNumericUpDown.Value =iValue;
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                
                // Same pattern as the sub-element part, using the element caption, range and
                // stored ElementNumber.
                if (allenBradleyDevice.deviceDisplayProperty.m_bIsElementNumberPresent)
                {
                    tceAddressSettingDialog.elementNumberLabel.Text = allenBradleyDevice.deviceDisplayProperty.m_sElementCaption;
                    tceAddressSettingDialog.elementNumberLabel.Visible = true;
                    tceAddressSettingDialog.elementNumberNumericUpDown.Visible = true;
                    tceAddressSettingDialog.elementNumberNumericUpDown.Maximum = allenBradleyDevice.deviceDisplayProperty.m_uiElementNoMax;
                    tceAddressSettingDialog.elementNumberNumericUpDown.Minimum = allenBradleyDevice.deviceDisplayProperty.m_uiElementNoMin;
                    if (allenBradleyDevice.deviceDisplayProperty.m_eElementNoDeviceGradual == 16)
                    {
                        tceAddressSettingDialog.elementNumberNumericUpDown.Hexadecimal = true;
                    }
                    if (int.TryParse(allenBradleyDevice.ElementNumber, out iValue))
                    {
                        try
                        {
                            tceAddressSettingDialog.elementNumberNumericUpDown.Value = iValue;
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                // Same pattern again for the file number, which is the first part of the built
                // address.
                if (allenBradleyDevice.deviceDisplayProperty.m_bIsFileNumberPresent)
                {
                    tceAddressSettingDialog.fileNumberLabel.Text = allenBradleyDevice.deviceDisplayProperty.m_sFileCaption;
                    tceAddressSettingDialog.fileNumberLabel.Visible = true;
                    tceAddressSettingDialog.fileNumberNumericUpDown.Visible = true;
                    tceAddressSettingDialog.fileNumberNumericUpDown.Maximum = allenBradleyDevice.deviceDisplayProperty.m_uiFileNoMax;
                    tceAddressSettingDialog.fileNumberNumericUpDown.Minimum = allenBradleyDevice.deviceDisplayProperty.m_uiFileNoMin;
                    if (allenBradleyDevice.deviceDisplayProperty.m_eFileNoDeviceGradual == 16)
                    {
                        tceAddressSettingDialog.fileNumberNumericUpDown.Hexadecimal = true;
                    }
                    if (int.TryParse(allenBradleyDevice.FileNumber, out iValue))
                    {
                        try
                        {
                            tceAddressSettingDialog.fileNumberNumericUpDown.Value = iValue;
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Blank-field handling is attached only to the three numeric controls. The bit choice is a
        /// drop-down list that SetDialogInfo gives a selection whenever it is shown.
        /// </summary>
        private void SubscribeEvents()
        {
            tceAddressSettingDialog.btnOK.Click += new EventHandler(btnOk_Click);
            tceAddressSettingDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            tceAddressSettingDialog.fileNumberNumericUpDown.LostFocus += new EventHandler(numericUpDown_LostFocus);
            tceAddressSettingDialog.elementNumberNumericUpDown.LostFocus += new EventHandler(numericUpDown_LostFocus);
            tceAddressSettingDialog.subElementNumberNumericUpDown.LostFocus += new EventHandler(numericUpDown_LostFocus);
        }

        /// <summary>
        /// Cancel overwrites the address with an empty string rather than leaving the old one.
        /// Closing with the window's own close box runs neither button handler, so the address
        /// keeps its previous value.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (allenBradleyDevice != null)
            {
                allenBradleyDevice.AllocationNumberAllenBradleyFormat = string.Empty;
            }
            tceAddressSettingDialog.Close();
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Setting focus to OK, This will make Text pending in NumericupDown to reflect
            tceAddressSettingDialog.btnOK.Focus();
            if (allenBradleyDevice != null)
            {
                SetDeviceAddress();
            }
            tceAddressSettingDialog.Close();
        }
        /// <summary>
        /// When a numeric field loses focus with its text deleted, this resets it to Minimum so the
        /// Text later copied into the address is not blank. For example, clearing a field whose
        /// range is 1 to 255 leaves it at 1.
        /// </summary>
        private void numericUpDown_LostFocus(object sender, EventArgs e)
        {
            WNVNumericUpDownControl numericUpDown = sender as WNVNumericUpDownControl;
            if (numericUpDown != null)
            {
                if (string.IsNullOrEmpty(numericUpDown.Text))
                {
                    numericUpDown.Value = numericUpDown.Minimum;
                }
            }
        }

        /// <summary>
        /// Appends the parts in the fixed order file, element, sub-element, bit index. A separator
        /// follows a part only when some later part is present, so the string never ends in a
        /// separator. With file 7 and element 3 shown and the other parts absent, the result is 7,
        /// then m_chSeperator1, then 3.
        /// </summary>
        private void SetDeviceAddress()
        {
            // Cleared first because every part is appended with +=.
            allenBradleyDevice.AllocationNumberAllenBradleyFormat = string.Empty;
            if (allenBradleyDevice.deviceDisplayProperty.m_bIsFileNumberPresent)
            {
                allenBradleyDevice.AllocationNumberAllenBradleyFormat += tceAddressSettingDialog.fileNumberNumericUpDown.Text;
                // Separator 1 goes between the file number and whichever part comes next, even
                // when the element number is absent.
                if (allenBradleyDevice.deviceDisplayProperty.m_bIsElementNumberPresent || allenBradleyDevice.deviceDisplayProperty.m_bIsSubElementPresent || allenBradleyDevice.deviceDisplayProperty.m_bIs32BitDevicePresent)
                {
                    allenBradleyDevice.AllocationNumberAllenBradleyFormat += allenBradleyDevice.deviceDisplayProperty.m_chSeperator1;
                }
            }
            if (allenBradleyDevice.deviceDisplayProperty.m_bIsElementNumberPresent)
            {
                allenBradleyDevice.AllocationNumberAllenBradleyFormat += tceAddressSettingDialog.elementNumberNumericUpDown.Text;
                // Separator 2 follows the element number only when a sub-element or bit part comes
                // after it.
                if (allenBradleyDevice.deviceDisplayProperty.m_bIsSubElementPresent || allenBradleyDevice.deviceDisplayProperty.m_bIs32BitDevicePresent)
                {
                    allenBradleyDevice.AllocationNumberAllenBradleyFormat += allenBradleyDevice.deviceDisplayProperty.m_chSeperator2;
                }
            }
            if (allenBradleyDevice.deviceDisplayProperty.m_bIsSubElementPresent)
            {
                allenBradleyDevice.AllocationNumberAllenBradleyFormat += tceAddressSettingDialog.subElementNumberNumericUpDown.Text;
                // Separator 3 is used only between the sub-element and the bit index.
                if (allenBradleyDevice.deviceDisplayProperty.m_bIs32BitDevicePresent)
                {
                    allenBradleyDevice.AllocationNumberAllenBradleyFormat += allenBradleyDevice.deviceDisplayProperty.m_chSeperator3;
                }
            }
            if (allenBradleyDevice.deviceDisplayProperty.m_bIs32BitDevicePresent)
            {
                // SelectedIndex is an int, so the bit choice is appended as the digit 0 for lower
                // or 1 for upper, not as the list text.
                allenBradleyDevice.AllocationNumberAllenBradleyFormat += tceAddressSettingDialog.bitDeviceDropDownList.SelectedIndex;
            }
        }
        #endregion Methods
    }
}
