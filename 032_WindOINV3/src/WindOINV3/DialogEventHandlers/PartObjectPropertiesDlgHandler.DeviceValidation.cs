/*
 * Adds the security tab, switches the dialog between a basic and an advanced set of tabs, and
 * validates device addresses, both typed into text boxes and stored in a multi-function button's
 * commands. It also checks numbers against the float32 range and per-data-type limits, maps
 * checkbox states, fills the data-type list, and picks the tab to open when the dialog is launched
 * from the object list or the search results. The methods share the current part (newPartLabelCDC)
 * and the dialog's tabControl1. A failed validation selects a tab, focuses the control at fault
 * and shows a message box. The m_ValidateChild flag is set by the empty-device prompt and read by
 * ValidateAllCommandDevices, so that prompt has to run first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.RepManager;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using WindOINV3.DeviceCommunication;
using WindOINV3.Global;
using WindOINV3.TriggerConditionManager;

using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Windows;
using WindOINV4.TagManager;
using System.Reflection;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Part Object Properties Dialog Handler
    /// </summary>
    public partial class PartObjectPropertiesDlgHandler 
    {
        #region ProtectedMethods
        /// <summary>
        /// Builds the security tab and appends it after the tabs already present. CreateTabPage
        /// fills securityTbItem and securityTbCtrlPanel through its ref parameters, so those fields
        /// only exist once that call returns, and the caption is set after it.
        /// </summary>
        protected void AddSecurityTabToPropertiesDlg()
        {
            securityPropertiesTabPage = new CommonSecurityPropertiesTabPage();
            CreateTabPage(ref securityTbItem, ref securityTbCtrlPanel, securityPropertiesTabPage);
            securityTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_SECURITY_TAB_50");

            partObjectPropertiesDialog.tabControl1.Tabs.Add(securityTbItem);
            // isShowInputColumn is worked out from the current part before InitializeSecurityTab
            // runs, so the initialization sees the value for this part.
            isShowInputColumn = WindOINV4.WNVHelp.WNVHelpFile.IsShowInputColumn(newPartLabelCDC);
            InitializeSecurityTab();
        }

        /// <summary>
        /// Sizes the comment tab page. commentPropertiesTabPage must already exist when this is
        /// called.
        /// </summary>
        protected void SetCommentTabHeight(int tabHeight)
        {
            commentPropertiesTabPage.Height = tabHeight;
        }
        /// <summary>
        /// Save 'Part Name' from UI to CDC
        /// </summary>
        /// <param name="partNameTxtBx">Part Name TextBox</param>
        protected void SavePartName(TextBoxX partNameTxtBx)
        {
            // Copies the text box contents into the part as they are; nothing is trimmed or
            // checked here.
            newPartLabelCDC.PartName = partNameTxtBx.Text;
        }

        /// <summary>
        /// Button "Advanced Basic" Click Handling Method
        /// </summary>
        protected virtual void BtnAdvancedBasic_Click()
        {
            // Toggles the mode. In basic mode the trigger-condition and option tabs are put back;
            // in advanced mode they are taken out and the mode drops to basic. Any mode other than
            // these two leaves the dialog unchanged.
            if( newPartLabelCDC.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                newPartLabelCDC.CurrentMode = eCurrentMode.E_ADVANCED_MODE;                
                //Show hidden tabs
                if (newPartLabelCDC.EntityType != eEntityType.RECTANGLE_COMP)
                {
                    // A rectangle keeps its trigger-condition tab in both modes, so that tab is
                    // only re-inserted for other entity types. The Contains check stops a second
                    // copy being added on repeated clicks.
                    if ( !partObjectPropertiesDialog.tabControl1.Tabs.Contains(triggerConditionTbItem) )
                    {
                        // Insert at 3 needs at least three tabs already in the control, or the
                        // collection rejects the index.
                        partObjectPropertiesDialog.tabControl1.Tabs.Insert(3, triggerConditionTbItem);
                        partObjectPropertiesDialog.tabControl1.Refresh();
                        // A newly inserted tab has to be refreshed and have its localized strings
                        // re-applied before it is shown.
                        MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                    }
                }
               
                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(optionTbItem))
                {
                    // The option tab goes to position 4. For a rectangle no trigger tab was
                    // inserted just before it, so four tabs must already be present.
                    partObjectPropertiesDialog.tabControl1.Tabs.Insert(4, optionTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                    MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                }
            }
            else if( newPartLabelCDC.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                // Going back to basic counts as a visit to the advanced properties.
                IsAdvancedPropVisited = true;
                //If current tab is one of the hidden tab, select Label tab
                if (partObjectPropertiesDialog.tabControl1.SelectedTab == triggerConditionTbItem ||
                    partObjectPropertiesDialog.tabControl1.SelectedTab == optionTbItem)
                {
                    // If the tab now on screen is about to be removed, the selection moves first
                    // to a tab that stays. For a rectangle that is the trigger-condition tab,
                    // which is kept for that type.
                    if( newPartLabelCDC.EntityType == eEntityType.RECTANGLE_COMP )
                    {
                        if (partObjectPropertiesDialog.tabControl1.SelectedTab != triggerConditionTbItem)
                        {
                            partObjectPropertiesDialog.tabControl1.SelectedTab = triggerConditionTbItem;
                        }
                    }
                    else if (newPartLabelCDC.EntityType == eEntityType.MULTI_FUNC_BTN)
                    {
                        // A multi-function button falls back to the tab at index 2, chosen by
                        // position rather than by tab item.
                        partObjectPropertiesDialog.tabControl1.SelectedTabIndex = 2;
                    }
                    else if( newPartLabelCDC.EntityType != eEntityType.E_GROUP )
                    {
                        // Other non-group parts fall back to the registration-text tab, while a
                        // group falls back to the format tab.
                        partObjectPropertiesDialog.tabControl1.SelectedTab = registrationTextTbItem;
                    }
                    else
                    {
                        partObjectPropertiesDialog.tabControl1.SelectedTab = formatTbItem;
                    }
                }

                // The cast below needs newPartLabelCDC to be a PartImageCDC; any other type throws
                // InvalidCastException.
                newPartLabelCDC.CurrentMode = eCurrentMode.E_BASIC_MODE;
                //Hide Basic part Property Tabs
                if( ((PartImageCDC)newPartLabelCDC).ViewMode != eViewMode.ON )
                {
                    IsAdvancedPropVisited = true;                
                }
                // The Count > 1 check keeps at least one tab in the control before any removal.
                if (partObjectPropertiesDialog.tabControl1.Tabs.Count > 1)
                {
                    if (optionTbItem != null)
                    {
                        partObjectPropertiesDialog.tabControl1.Tabs.Remove(optionTbItem);
                        partObjectPropertiesDialog.tabControl1.Refresh();
                    }
                }
                if (newPartLabelCDC.EntityType != eEntityType.RECTANGLE_COMP)
                {
                    if (partObjectPropertiesDialog.tabControl1.Tabs.Count > 1)
                    {
                        // Only non-rectangles lose the trigger-condition tab, matching the rule
                        // used when it is inserted.
                        partObjectPropertiesDialog.tabControl1.Tabs.Remove(triggerConditionTbItem);
                        partObjectPropertiesDialog.tabControl1.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Validate the Selected Device Name For Empty Case and Find Validation Status
        /// </summary>
        /// <param name="txtBox">Selected Device Name TextBox</param>
        /// <param name="isDeviceNameToBeKeptEmpty">IsDeviceNameToBeKeptEmpty</param>
        /// <remarks>Isserting the value - true is returned when user selected 'No' in MessageBox else false </remarks>
        /// <returns>
        /// If isValid is false, ie empty invalidAddress then
        ///     If error message asked, return true and do not change isValid
        ///     if no error message asked, then update isValid = true and return true
        /// else return false
        /// </returns>
        protected bool ValidateSelectedDeviceNameForEmpty(TextBox txtBox, ref bool isDeviceNameToBeKeptEmpty)
        {
            // Returns true only when the enabled box is empty and the user was shown the prompt. A
            // disabled box, a filled box, or an empty box the caller already chose to keep empty
            // all return false.
            bool isValid = false;
            //if target device textbox is disabled, dont validate
            if (txtBox.Enabled == false)
            {
                // A disabled box is skipped and the keep-empty request is cleared, so the next
                // call starts fresh.
                isDeviceNameToBeKeptEmpty = false;
                return isValid;
            }
            if (string.IsNullOrEmpty(txtBox.Text))
            {
                if (isDeviceNameToBeKeptEmpty)
                {
                    // When the caller asked to keep the name empty, no prompt is shown and the
                    // flag is left set.
                    isValid = false;
                }
                else
                {
                    //Select the General tabpage
                    partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                    txtBox.Focus();
                    // Both answers clear the keep-empty flag and return true. Only the answer
                    // decides m_ValidateChild: Yes turns command validation on and No turns it
                    // off, which ValidateAllCommandDevices later reads.
                    if (MessageBox.Show(errMessageDeviceEmpty, dialogTitleString, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) 
                        == DialogResult.Yes)
                    {
                        isDeviceNameToBeKeptEmpty = false;
                        isValid = true;
                        m_ValidateChild = true;
                    }
                    else
                    {
                        isDeviceNameToBeKeptEmpty = false;
                        isValid = true;
                        m_ValidateChild = false;
                    }
                }
            }
            return isValid;
        }

        /// <summary>
        /// Validate the Selected Device Name For Empty Case and Find Validation Status
        /// </summary>
        /// <param name="txtBox">Selected Device Name TextBox</param>
        /// <param name="isDeviceNameToBeKeptEmpty">IsDeviceNameToBeKeptEmpty</param>
        /// <remarks>in this function Validation required only in case of SyncBlink Object in InputTab
        /// in case of Blink value in InputTab there will be only 1 textbox for targetDevice
        /// but in case of sync there will be atleast 2 such textbox
        /// and if destinationDevice is empty then error message is displayed asking to fill it once result is OK
        /// if destinationDevice is Empty it is problem
        /// if sourceDevice is Empty it is not problem and object will blink at origanl color itself</remarks>
        /// <returns>
        /// If isValid is false, ie invalidAddress then
        ///     if invalidAddress is Empty False is returned 
        ///     (even if Yes or No is called on ErrorMessageBox for empty sourceDevice)
        ///     If error message asked, return true and do not change isValid
        ///     if no error message asked, then update isValid = true and return true
        /// else return isValid as it is
        /// </returns>
        protected bool ValidateOtherThanDestinationDeviceNameForEmpty(TextBox txtBox, ref bool isDeviceNameToBeKeptEmpty)
        {
            // Follows the same empty-name pattern for source-type boxes. An enabled empty box
            // shows the invalid-address message and returns true; in every other case it returns
            // false.
            bool isValid = false;
            if (txtBox.Enabled == false)
            {
                isDeviceNameToBeKeptEmpty = false;
                return isValid;
            }
            if (string.IsNullOrEmpty(txtBox.Text))
            {
                if (isDeviceNameToBeKeptEmpty)
                {
                    isValid = false;
                }
                else
                {
                    // The General tab is selected before the box is focused, so the focus lands on
                    // a control that can be seen.
                    partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                    txtBox.Focus();
                    if (MessageBox.Show(errMessageInvalidAddress, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Hand) == DialogResult.Yes)
                    {
                        isDeviceNameToBeKeptEmpty = false;
                        isValid = true;
                        m_ValidateChild = false;
                    }
                    else
                    {
                        isDeviceNameToBeKeptEmpty = false;
                        // The keep-empty flag is cleared once the message has been shown, so the
                        // next call prompts again.
                        isValid = true;
                    }
                }
            }
            return isValid;
        }
        /// <summary>
        /// Validate the Selected Device Name For InValid Case and Get Validation Status
        /// </summary>
        /// <param name="txtBox">TextBox</param>
        /// <param name="deviceTypefilter"></param>
        /// <remarks>if 'ErrorMessage' parameter is given and error occurs, give error messagebox with user passed error message else error messagebox is with default message given at the time of handler class's variable
        ///     initialization stage</remarks>
        /// <returns>Error Validation Status</returns>
        protected bool ValidateSelectedDeviceNameForInvalidCase(TextBox txtBox, string deviceTypefilter, 
            TabItem tabItem = null, string errMessage = null, bool isInternalOnly = false)
        {
            // Validates the text box contents with the TCE address check. isInternalOnly is passed
            // through, and false is always given for the stored-device flag.
            bool isValid = false;
            string invalidAddress = string.Empty;

            if (NV3HelperFunctions.ValidateDeviceAddressInTCE(txtBox.Text, deviceTypefilter, out invalidAddress, false, isInternalOnly))
            {
                // On success the box is overwritten with the address the helper returns through
                // its out parameter, so what the user sees is the form the helper produced.
                txtBox.Text = invalidAddress;
                isValid = true;
            }
            else
            {
                //Select the General tabpage
                tabItem = tabItem == null ? generalTbItem : tabItem;
                partObjectPropertiesDialog.tabControl1.SelectedTab = tabItem;

                // On failure the helper's address is written back only when it is non-empty, so an
                // empty result leaves the user's text in the box.
                if (!string.IsNullOrEmpty(invalidAddress))
                {
                    txtBox.Text = invalidAddress;
                }
                txtBox.Focus();
                // A caller message overrides the default only when it is non-empty; null or ""
                // both fall back to errMessageInvalidAddress.
                errMessage = string.IsNullOrEmpty(errMessage) ? errMessageInvalidAddress : errMessage;
                MessageBox.Show(errMessage, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return isValid;
        }

        /// <summary>
        /// Overload for a name taken from the part's data rather than a text box. The name is first
        /// turned into its display form by GetDisplayDeviceAddressByCDCValues, and then checked
        /// with the caller's isCDCStoreDevice and isInternalOnly.
        /// </summary>
        protected bool ValidateSelectedDeviceNameForInvalidCase(string deviceName, string deviceTypefilter,
            TabItem tabItem = null, string errMessage = null, bool isCDCStoreDevice = false, bool isInternalOnly = false)
        {
            bool isValid = false;
            string invalidAddress = string.Empty;
            string deviceAddressToValidate = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(deviceName, true);
            isValid = NV3HelperFunctions.
                ValidateDeviceAddressInTCE(deviceAddressToValidate, deviceTypefilter, out invalidAddress, isCDCStoreDevice, isInternalOnly);
            // With no text box there is nothing to write back or focus, so a failure only switches
            // the tab and shows the message.
            if (!isValid)
            {
                //Select the General tabpage
                tabItem = tabItem == null ? generalTbItem : tabItem;
                partObjectPropertiesDialog.tabControl1.SelectedTab = tabItem;

                errMessage = string.IsNullOrEmpty(errMessage) ? errMessageInvalidAddress : errMessage;
                MessageBox.Show(errMessage, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return isValid;
        }

        /// <summary>
        /// Checks a raw name with both helper flags false and does no display conversion. A failure
        /// always goes to the General tab with the default message.
        /// </summary>
        protected bool ValidateSelectedDeviceName(string deviceName, string deviceTypefilter)
        {
            bool isValid = false;
            string invalidAddress = string.Empty;

            if (NV3HelperFunctions.
                ValidateDeviceAddressInTCE(deviceName, deviceTypefilter, out invalidAddress, false, false))
            {
                isValid = true;
            }
            else
            {
                //Select the General tabpage
                partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                MessageBox.Show(errMessageInvalidAddress, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return isValid;
        }

        /// <summary>
        /// Validate all the Command Devices
        /// </summary>
        /// <param name="multiFunctionButtonCDC">Multi Function Button CDC</param>
        /// <param name="listView">RefereceSelection ListViewEx</param>
        protected void ValidateAllCommandDevices(MultiFunctionButtonCDC multiFunctionButtonCDC, ListViewEx listView)
        {
            // Runs only when m_ValidateChild is set, for example by a Yes at the empty-device
            // prompt. Commands are checked in list order and the first failure stops the loop, so
            // i ends up holding the index of the failing command.
            int i = -1;
            if (m_ValidateChild)
            {
                for (i = 0; i < multiFunctionButtonCDC.LstCommandType.Count; i++)
                {
                    PartDataCDC currentCommandCDC = multiFunctionButtonCDC.LstCommandType[i];

                    // Only bit-write, word-write and goto-screen commands have devices to check;
                    // any other command type passes.
                    if (currentCommandCDC.EntityType == eEntityType.BITWRITE_COMP)
                    {
                        if (!ValidateBitWriteCommandDevices(currentCommandCDC))
                        {
                            m_ValidateChild = false;
                            break;
                        }
                    }
                    else if (currentCommandCDC.EntityType == eEntityType.WORDWRITE_COMP)
                    {
                        if (!ValidateWordWriteCommandDevices(currentCommandCDC))
                        {
                            m_ValidateChild = false;
                            break;
                        }
                    }
                    else if (currentCommandCDC.EntityType == eEntityType.GOTOSCR_COMP)
                    {
                        if (!ValidateGotoScreenCommandDevices(currentCommandCDC))
                        {
                            m_ValidateChild = false;
                            break;
                        }
                    }
                }

                // m_ValidateChild was true on entry, so false here means a break happened and i is
                // a valid command index. The list view has to list the commands in the same order,
                // because row i is the one that gets selected.
                if (!m_ValidateChild)
                {
                    //Select the General tabpage
                    partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                    listView.Focus();
                    listView.Items[i].Focused = true;
                    listView.Items[i].Selected = true;
                    MessageBox.Show(errMessageInvalidAddress, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        /// <summary>
        /// Validate the GotoScreen Command Devices
        /// </summary>
        /// <param name="commandCDC">Command CDC</param>
        private bool ValidateGotoScreenCommandDevices(PartDataCDC commandCDC)
        {
            // A goto-screen command fails when its checked reference device is invalid. Otherwise,
            // when the X reference is checked, both X and Y must pass "WORD_R_RW".
            bool isValid = true;
            GotoScreenButtonCDC gotoScreenCDC = (GotoScreenButtonCDC)commandCDC;

            // If the reference device is checked and valid, the condition is false and the X/Y
            // check below still runs, so both options can be validated in one call.
            if (gotoScreenCDC.CheckUseRefDevice == eCheckState.E_CHECKED &&
                !NV3HelperFunctions.ValidateDeviceAddress(gotoScreenCDC.SUseRefDevice, "WORD_R_RW", true))
            {
                isValid = false;
            }
            else if (gotoScreenCDC.CheckUseRefDeviceX == eCheckState.E_CHECKED)
            {
                if (!NV3HelperFunctions.ValidateDeviceAddress(gotoScreenCDC.SUseRefDeviceX, "WORD_R_RW", true) ||
                    !NV3HelperFunctions.ValidateDeviceAddress(gotoScreenCDC.SUseRefDeviceY, "WORD_R_RW", true))
                {
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Validate the BitWrite Command Devices
        /// </summary>
        /// <param name="commandCDC">Command CDC</param>
        private bool ValidateBitWriteCommandDevices(PartDataCDC commandCDC)
        {
            // The destination is always checked against "BIT_RW". The source is checked against
            // "BIT_R_RW" only in Copy mode, and only if the destination passed.
            bool isValid = true;
            BitWriteCommandCDC bitWriteCDC = (BitWriteCommandCDC)commandCDC;

            if (!NV3HelperFunctions.ValidateDeviceAddress(bitWriteCDC.SDestinationDevice, 
                "BIT_RW", true))
            {
                isValid = false;
            }
            else if (commandCDC.ActionMode == eActionMode.Copy &&
                !NV3HelperFunctions.ValidateDeviceAddress(bitWriteCDC.SSourceDevice, "BIT_R_RW", true))
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Validate the WordWrite Command Devices
        /// </summary>
        /// <param name="commandCDC">Command CDC</param>
        private bool ValidateWordWriteCommandDevices(PartDataCDC commandCDC)
        {
            // The destination must pass "WORD_RW" before the other devices are looked at. Action
            // modes not listed below check nothing more.
            bool isValid = true;
            WordWriteCommandCDC wordWriteCDC = (WordWriteCommandCDC)commandCDC;

            if (!NV3HelperFunctions.ValidateDeviceAddress(wordWriteCDC.SDestinationDevice, 
                "WORD_RW", true))
            {
                isValid = false;
            }
            else
            {
                // In Copy mode the source data device must be valid, and so must each reference
                // device whose checkbox is checked. One failure is enough to reject the command.
                if (commandCDC.ActionMode == eActionMode.Copy )
                {
                    if (!NV3HelperFunctions.ValidateDeviceAddress(wordWriteCDC.SSourceDataDevice, 
                        "WORD_R_RW", true) ||
                        ((wordWriteCDC.EUseRefDestDevice == eCheckState.E_CHECKED) && 
                        (!NV3HelperFunctions.ValidateDeviceAddress(wordWriteCDC.SUseRefDestDevice, 
                        "WORD_R_RW", true))) ||
                        ((wordWriteCDC.EUseRefDevice == eCheckState.E_CHECKED) && 
                        (!NV3HelperFunctions.ValidateDeviceAddress(wordWriteCDC.SUseRefDevice, 
                        "WORD_R_RW", true))))
                    {
                        isValid = false;
                    }
                }
                else if (commandCDC.ActionMode == eActionMode.E_ADD ||
                        commandCDC.ActionMode == eActionMode.E_SUB ||
                        commandCDC.ActionMode == eActionMode.E_MULTI ||
                        commandCDC.ActionMode == eActionMode.E_DIV ||
                        commandCDC.ActionMode == eActionMode.ROTATE_RIGHT ||
                        commandCDC.ActionMode == eActionMode.ROTATE_LEFT ||
                        commandCDC.ActionMode == eActionMode.SHIFT_RIGHT ||
                        commandCDC.ActionMode == eActionMode.SHIFT_LEFT )
                {
                    // In arithmetic, rotate and shift modes the first source is always checked.
                    // The second source device is checked only when the source data comes from a
                    // device, so a constant second operand skips it.
                    if (!NV3HelperFunctions.ValidateDeviceAddress(wordWriteCDC.SSource1Device, 
                        "WORD_R_RW", true) ||
                        (wordWriteCDC.SourceData == eSourceData.DEVICE &&
                        !NV3HelperFunctions.ValidateDeviceAddress(wordWriteCDC.SSourceDataDevice, 
                        "WORD_R_RW", true)) )
                    {
                        isValid = false;
                    }
                }
            }
            return isValid;
        }
        
        /// <summary>
        /// Maps the three-state checkbox to eCheckState, with Indeterminate becoming
        /// E_INVALID_CHECK. SetCheckedStatusofCheckboxControl below does the reverse mapping.
        /// </summary>
        protected eCheckState GetCheckedStatusofCheckboxControl(CheckBoxX chkControl)
        {
            if (chkControl.CheckState == CheckState.Checked)
                return eCheckState.E_CHECKED;
            else if (chkControl.CheckState == CheckState.Unchecked)
                return eCheckState.E_UNCHECKED;
            else
                return eCheckState.E_INVALID_CHECK;

        }

        protected void SetCheckedStatusofCheckboxControl(CheckBoxX chkControl, eCheckState isChecked)
        {
            // Every value other than E_CHECKED and E_UNCHECKED shows as Indeterminate, so the two
            // methods round-trip all three states.
            if (isChecked == eCheckState.E_CHECKED)
                chkControl.CheckState = CheckState.Checked;
            else if (isChecked == eCheckState.E_UNCHECKED)
                chkControl.CheckState = CheckState.Unchecked;
            else
                chkControl.CheckState = CheckState.Indeterminate;
        }
        #region Font charset 162

        /// <summary>
        /// Sets the text box encoding for a font. The index is first adjusted for the current part
        /// by GetCorrectFontIndex. A null box does nothing.
        /// </summary>
        protected void GetEncoding(WindOINV3.Global.WNVTextBoxControl textBox, int fontindex, bool useTextManager, 
            string charSetString = null)
        {
            if(textBox == null)
            {
                return;
            }            
            int correctFontIndex = WindOINV3.CDC.Helper.GetCorrectFontIndex(
                fontindex, newPartLabelCDC);
            // The on/off text-ID boxes of the registration-text tab are recognized by control
            // Name. For them the character set is read from that tab's label, replacing whatever
            // charSetString the caller passed in.
            if (registrationTextPropertiesTabPage != null &&
                string.Equals(textBox.Name, registrationTextPropertiesTabPage.offTextTextIDTxtBx.Name))
            {
                charSetString = registrationTextPropertiesTabPage.offTextWindowsFontCharacterSetValueLbl.Text;
            }
            else if (registrationTextPropertiesTabPage != null &&
                string.Equals(textBox.Name, registrationTextPropertiesTabPage.onTextTextIDTxtBx.Name))
            {
                charSetString = registrationTextPropertiesTabPage.onTextWindowsFontCharacterSetValueLbl.Text;
            }
            WindOINV3.CDC.Helper.UpdateEncoding(textBox, correctFontIndex, useTextManager, charSetString);
        }
        #endregion
        
        /// <summary>
        /// Is Current Object an Display Object?
        /// </summary>
        /// <returns></returns>
        protected bool IsDisplayObject()
        {
            // Five entity types count as display objects; every other type returns false.
            switch (newPartLabelCDC.EntityType)
            {
                case eEntityType.MESSAGE_COMP:
                case eEntityType.MSG_SWITCHING_DISP:
                case eEntityType.NUMDISP:
                case eEntityType.CALENDAR_COMP:
                case eEntityType.QRCODE_COMP:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Converts provided String to Double Value using the invariant culture.
        /// </summary>
        /// <param name="num"></param>
        /// <param name="isValidString"></param>
        /// <returns></returns>
        protected double ExponentialToDouble(string num, ref bool isValidString)
        {
            // Parses with NumberStyles.Float and the invariant culture, so "1.5E+3" gives 1500. A
            // comma decimal such as "1,5" fails, and so does a thousands separator. Any exception,
            // including one from null input, gives 0 with isValidString set to false.
            double finalValpartLabelCDC = 0;
            try
            {
                isValidString = true;
                 finalValpartLabelCDC = Double.Parse(num, NumberStyles.Float, CultureInfo.InvariantCulture);


            }
            catch (Exception)
            {
                finalValpartLabelCDC = 0;
                isValidString = false;
            }
            return finalValpartLabelCDC;
        }

        protected string DoubleToExponential(double num)
        {
            string numAfterConv = string.Empty;
            try
            {
                // The "e" format yields six fraction digits and at least three exponent digits, so
                // 1234.5 becomes "1.234500e+003". If formatting throws, the result is "".
                numAfterConv = num.ToString("e", CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {

            }
            return numAfterConv;
        }

        /// <summary>
        /// Value Range Must Fit in 32 bit IEEE Floating point Format and must not contain illegal characters
        /// </summary>
        /// <param name="num">Value that has be validated</param>
        /// <returns>true if valid else false</returns>
        protected bool IsValidDataAccToFloat32Range(double num)
        {
            // The four limits are parsed from fixed strings. Their parse flags are discarded when
            // isValid is reset to true just below.
            bool isValid = true;

            double min_negative_exponential = ExponentialToDouble("-3.4000E+38", ref isValid);
            double max_negative_exponential = ExponentialToDouble("-1.1800E-38", ref isValid);
            double min_positive_exponential = ExponentialToDouble("1.1800E-38", ref isValid); 
            double max_positive_exponential = ExponentialToDouble("3.400E+38", ref isValid);

            // for IEEE - 32 bit datatype
            isValid = true;
            // Zero is always accepted. Otherwise the magnitude must lie between 1.18E-38 and
            // 3.4E+38 with either sign, so 1E-40 and -5E+38 are both rejected.
            if(num == 0)
            {
                isValid = true;
            }
            else if(num < 0)
            {
                if (num >= min_negative_exponential &&
                    num <= max_negative_exponential)
                {
                    isValid = true;
                }
                else
                {
                    isValid = false;
                }
            }
            else if (num > 0)
            {
                if (num >= min_positive_exponential &&
                        num <= max_positive_exponential)
                {
                    isValid = true;
                }
                else
                {
                    isValid = false;
                }
            }
            
            return isValid;
        }

        /// <summary>
        /// When isDeviceValid is false the incoming isOtherControlsValid is returned unchanged.
        /// Otherwise the result depends only on the text: "2.5" gives true, while "abc" and "1e39"
        /// give false.
        /// </summary>
        protected bool ValidateTxtBxValueForFloat32Range(TextBoxX txtBx, bool isDeviceValid, bool isOtherControlsValid)
        {
            if (isDeviceValid)
            {
                bool isValidString = false;
                double finalLimit = ExponentialToDouble(txtBx.Text, ref isValidString);
                if (isValidString)
                {
                    if (IsValidDataAccToFloat32Range(finalLimit))
                    {
                        isOtherControlsValid = true;
                    }
                    else
                    {
                        isOtherControlsValid = false;
                    }
                }
                else
                {
                    isOtherControlsValid = isValidString;
                }
            }
            return isOtherControlsValid;
        }

        /// <summary>
        /// Same check as above for a plain string, with no gate and a default of false. "0" gives
        /// true and "" gives false.
        /// </summary>
        protected bool ValidateValueForFloat32Range(string value)
        {
            bool isValidString = false;
            bool isValid = false;

            double finalLimit = ExponentialToDouble(value, ref isValidString);
            if (isValidString)
            {
                if (IsValidDataAccToFloat32Range(finalLimit))
                {
                    isValid = true;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Get Minimum & Maximum limits Based On Data Format Selected
        /// </summary>
        /// <param name="minLimitForValue"></param>
        /// <param name="maxLimitForValue"></param>
        /// <param name="dataType">Data type,if selected</param>
        /// <param name="hexadecimalChkState">value for hexadecimal checkbox checked state</param>
        protected void GetMinMaxAccordingToDataType(ref double minLimitForValue, ref double maxLimitForValue,
            eDataType dataType, eCheckState hexadecimalChkState)
        {
            //Get minLimit and maxLimit based on dataType
            switch (dataType)
            {
                // UINT16, BIN16+ and NONE give 0 to 65535; 0xFFFF is that same value, so the
                // hexadecimal checkbox does not change the range.
                case eDataType.UINT16:
                case eDataType.E_DT_BIN16_PLUS:
                case eDataType.NONE:
                    if (hexadecimalChkState == eCheckState.E_CHECKED)
                    {
                        minLimitForValue = 0;
                        maxLimitForValue = Convert.ToInt64(0xFFFF);
                    }
                    else
                    {
                        minLimitForValue = 0;
                        maxLimitForValue = 65535;
                    }
                    break;
                // Signed 16-bit range, -32768 to 32767.
                case eDataType.INT16:
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    minLimitForValue = -32768;
                    maxLimitForValue = 32767;
                    break;
                case eDataType.UINT32:
                case eDataType.E_DT_BIN32_PLUS:
                    // 4294967295 equals UInt32.MaxValue, so both checkbox states give 0 to
                    // 4294967295.
                    if (hexadecimalChkState == eCheckState.E_CHECKED)
                    {
                        minLimitForValue = 0;
                        maxLimitForValue = 4294967295;
                    }
                    else
                    {
                        minLimitForValue = 0;
                        maxLimitForValue = Convert.ToInt64(UInt32.MaxValue);
                    }
                    break;
                // Signed 32-bit range, -2147483648 to 2147483647.
                case eDataType.INT32:
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    minLimitForValue = -2147483648;
                    maxLimitForValue = 2147483647;
                    break;
                // BCD4 uses -999 to 9999. BCD8 and HEX16 share -9999999 to 99999999.
                case eDataType.E_DT_BCD4:
                    minLimitForValue = -999;
                    maxLimitForValue = 9999;
                    break;
                case eDataType.E_DT_BCD8:
                case eDataType.HEX16:
                    minLimitForValue = -9999999;
                    maxLimitForValue = 99999999;
                    break;
                // Real is limited to plus or minus 3.4E+38, parsed with the invariant culture.
                // Data types not listed leave both ref limits as the caller passed them.
                case eDataType.Real:
                    minLimitForValue = Double.Parse("-3.400E+38", NumberStyles.Float, CultureInfo.InvariantCulture);
                    maxLimitForValue = Double.Parse("3.400E+38", NumberStyles.Float, CultureInfo.InvariantCulture);
                    break;
            }
        }

        /// <summary>
        /// Populate Data Type ComboBox Item collection
        /// </summary>
        /// <param name="dataTypeCmbBx">Data Type ComboBex</param>
        protected void PopulateDataTypeCmbBx(ref ComboBoxEx dataTypeCmbBx)
        {
            // Items are appended without clearing the list, so calling this twice on the same
            // combo box lists each type twice.
            dataTypeCmbBx.Items.Add("UBIN16(W)");
            dataTypeCmbBx.Items.Add("BIN16(I)");
            dataTypeCmbBx.Items.Add("UBIN32(D)");
            dataTypeCmbBx.Items.Add("BIN32(L)");
            dataTypeCmbBx.Items.Add("BCD4(B)");
            dataTypeCmbBx.Items.Add("BCD8(EB)");
            dataTypeCmbBx.Items.Add("Float32(F)");
        }
        
        /// <summary>
        /// This function selects the tab that user has brought in displaying
        /// For example: When user tried to double click on a component in the Page columns, the respective tab is displayed
        /// </summary>
        protected void SetSelectedTab(WindOINV3.Common.IComponent comp)
        {
            // Works out which tab to open from how the dialog was launched. An object-list
            // double-click uses the clicked column, and a search-result double-click uses the page
            // name the search window holds. Any other caller, or an empty name, leaves the current
            // tab selected.
            string selectedTabName = string.Empty;
            string eventName = GetInvokedFromEvent();

            switch (eventName)
            {
                case "ObjectListGridView_CellMouseDoubleClick":
                    selectedTabName = GetPageName(comp);
                    break;

                case "SearchResultGrid_CellMouseDoubleClick":
                    selectedTabName = WindOINV3.Windows.SearchWindowManager.Default.PageName;
                    break;
            }

            if (string.IsNullOrEmpty(selectedTabName))
            {
                return;
            }

            // Tabs are matched by exact, case-sensitive equality between the tab text and the
            // localized page name, and the first match wins. Without a match the selection is
            // unchanged.
            for (int tabNr = 0; tabNr < this.partObjectPropertiesDialog.tabControl1.Tabs.Count; tabNr++)
            {
                //if column name == tabName, set that tab as selected in propertydialog as user has brought it in displaying.
                if (selectedTabName.Equals(this.partObjectPropertiesDialog.tabControl1.Tabs[tabNr].Text))
                {
                    this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.partObjectPropertiesDialog.tabControl1.Tabs[tabNr];
                    break;
                }
            }
        }

        private string GetPageName(WindOINV3.Common.IComponent comp)
        {
            string pageName = string.Empty;
            // Maps the object-list column under the cursor to a localized tab title. Columns
            // without a case, or without a matching component type, return "", which
            // SetSelectedTab treats as nothing to select.
            ObjectListDisplayItem SelectedCol = WindOINV3.Windows.ObjectListManager.Default.SelectedCol;

            switch (SelectedCol)
            {
                case ObjectListDisplayItem.ITEM_NAME:
                    break;

                case ObjectListDisplayItem.ITEM_TYPE:
                    break;

                case ObjectListDisplayItem.Comment:
                    break;

                case ObjectListDisplayItem.DeviceName:
                    if (comp.ComponentType == "BARCHART")
                    {
                        pageName = XMLResourceManager.Default.GetMLString("WNV_BAR_CHART_PROPERTIES_DATA_TITLE_50");
                    }
                    break;

                case ObjectListDisplayItem.OnTextDeviceName1:
                case ObjectListDisplayItem.OnTextDeviceName2:
                case ObjectListDisplayItem.OffTextDeviceName1:
                case ObjectListDisplayItem.OffTextDeviceName2:
                    pageName = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_TRIGGERCONDITION_PAGE_TITLE_50");
                    break;

                case ObjectListDisplayItem.OnTextDisplayString:
                    break;

                case ObjectListDisplayItem.OnTextID:
                    if (comp.ComponentType == "MESSAGESWITCHINGDISPLAY")
                    {
                        pageName = XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCHINGDISPLAY_DATADISPLAY_PROPERTIES_MESSAGETAB_TITLE_50");
                    }
                    else if (comp.ComponentType == "GROUP" && (comp as GroupComponent).SpecialGroupComponentType == "ALARMLOGDISPLAY")
                    {
                        pageName = XMLResourceManager.Default.GetMLString("WNV_ALARMLOGDISPLAY_PROPERTIES_LOG_TITLE_50");
                    }
                    else if (comp.ComponentType == "LINECHART" || comp.ComponentType == "BARCHART") // In case of Linechart and Barchart OnTextID properties are available in LinechartXAxis and BarchartXAxis tab
                    {
                        pageName = XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_LABEL_PAGE_TITLE_50");
                    }
                    else
                    {
                        pageName = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_TITLE_50");
                    }
                    break;

                case ObjectListDisplayItem.LogicOperation:
                    pageName = XMLResourceManager.Default.GetMLString("WNV_SECURITY_TAB_50");
                    break;

                case ObjectListDisplayItem.SourceData:
                    // A source-data column opens the security tab only for component types outside
                    // this list of display-style parts. The listed types get no tab.
                    if (!(comp.ComponentType == "ALARMLISTDISPLAY" || comp.ComponentType == "ALARMLOGDISPLAY" ||
                        comp.ComponentType == "PILOTLAMP" || comp.ComponentType == "MULTISTATELAMP" ||
                        comp.ComponentType == "PICTUREDISPLAY" || comp.ComponentType == "MESSAGEDISPLAY" ||
                        comp.ComponentType == "MESSAGESWITCHINGDISPLAY" || comp.ComponentType == "NUMERICALDISPLAY" ||
                        comp.ComponentType == "CALENDAR" || comp.ComponentType == "BARCHART" ||
                        comp.ComponentType == "LINECHART" || comp.ComponentType == "PIECHART" ||
                        comp.ComponentType == "METER" || comp.ComponentType == "QRCODEDISPLAY"))
                    {
                        pageName = XMLResourceManager.Default.GetMLString("WNV_SECURITY_TAB_50");
                    }                    
                    break;

                case ObjectListDisplayItem.DataType:
                    break;
            }

            return pageName;
        }

        private string GetInvokedFromEvent()
        {
            string invokedFrom = string.Empty;

            // Walks the current call stack from the innermost frame outward. The first method
            // whose name contains one of the two grid handler names decides the result, so a
            // caller further out is never reached. With no match it returns "".
            StackFrame[] sf = new StackTrace().GetFrames();
            string stackFrame = string.Empty;
            foreach (StackFrame frame in sf)
            {
                stackFrame = frame.GetMethod().Name;
                if (stackFrame.Contains("ObjectListGridView_CellMouseDoubleClick"))
                {
                    invokedFrom = "ObjectListGridView_CellMouseDoubleClick";
                    break;
                }
                else if (stackFrame.Contains("SearchResultGrid_CellMouseDoubleClick"))
                {
                    invokedFrom = "SearchResultGrid_CellMouseDoubleClick";
                    break;
                }
            }
            return invokedFrom;
        }

        #endregion

        #region Init View Tab
        /// <summary>
        /// Sets up the view tab in a fixed order: controls and ranges first, then values and
        /// visibility, then event handlers. Because events are subscribed last, the initial
        /// assignments are made before any handler is attached, and the group panel text is set at
        /// the very end.
        /// </summary>
        public virtual void InitViewTab()
        {
            CreateCustomColorPickerControls();
            SetProperRanges();
            SetViewPageInformation();
            ShowHideControls();
            ViewtabpageSubscribeEvents();

            SetGroupPanelText();
        }

        private void SetGroupPanelText()
        {
            // Uses RepresentationManager's display-object test on the part cast to PartImageCDC,
            // not the local IsDisplayObject. Only display objects get the alternative on-panel
            // caption; other parts keep the caption they already have.
            if (RepresentationManager.Default.IsDisplayObject((PartImageCDC)newPartLabelCDC))
            {
                viewPropertiesTabPage.onGroupPanel.Text = XMLResourceManager.Default.GetMLString("WNV_COMMON_ViewTAB_ON_GROUPPANEL_MESSAGEDISPLAY_50");
            }
            // The icon is fixed at 200 by 200, and both the page and the tab control are refreshed
            // so the new size and text are redrawn.
            viewPropertiesTabPage.pBoxIcon.Size = new System.Drawing.Size(200, 200);
            viewPropertiesTabPage.Refresh();
            partObjectPropertiesDialog.tabControl1.Refresh();
        }

        #endregion
    }
}
