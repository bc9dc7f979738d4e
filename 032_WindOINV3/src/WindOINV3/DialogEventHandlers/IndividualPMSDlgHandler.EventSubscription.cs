/*
 * Populates the individual PMS dialog's operating-count controls from one or more selected
 * preventive maintenance rows, attaches the dialog's control events to their handlers, and drives
 * the Alt+T keyboard shortcut across the threshold levels. Each GetOC helper compares every pair
 * of selected rows and returns a "mixed" result (Indeterminate, -1 or an empty string) as soon as
 * two rows disagree, otherwise the value taken from the first selected row. Keyboard navigation
 * rests on two fields shared by the handlers: control_Enter sets AltTFlag and levelFlag as focus
 * moves, and IndividualPMSDialog_KeyDown reads them to decide where Alt+T goes.
 * ckhOCLevel3_CheckedChanged also sets AltTFlag. SubscribeEvents has to run before the user
 * interacts with the dialog, or none of these handlers fire.
 */
using System;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV4.TagManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.Collections.Generic;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Individual PMS dialog handler.
    /// </summary>
    public partial class IndividualPMSDlgHandler
    {
        #region Event Subscription / Unsubscription

        /// <summary>
        /// Method to set the state of checkbox
        /// </summary>
        private CheckState GetOCCheckForReportThersholdCheckBoxState(List<int> listSelectedRowindexes)
        {
            // Compares each pair (i, j) with i < j, so n selected rows cost n*(n-1)/2 comparisons.
            // With one row both loops are skipped and row 0 decides the result. With an empty list
            // the loops are also skipped, but the later read of index 0 throws, so callers must
            // pass at least one index.
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCReportOnThresholdValuee !=
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].eOCReportOnThresholdValuee)
                    {
                        // One differing pair is enough. For example, rows 4, 7 and 9 holding
                        // checked, checked and unchecked pass the (4,7) test and fail at (4,9), so
                        // the box shows the third, indeterminate state.
                        return CheckState.Indeterminate;
                    }
                }
            }

            // Reached only when all selected rows agree, so the first row stands for all of them.
            // Any stored value other than E_CHECKED maps to Unchecked.
            if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].eOCReportOnThresholdValuee ==
                WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                return CheckState.Checked;
            }
            else
            {
                return CheckState.Unchecked;
            }
        }
        /// <summary>
        /// Method for setting the data type index.
        /// </summary>
        private int GetOCDataTypeIndex(List<int> listSelectedRowindexes)
        {
            // Uses the same pairwise scan as the check-box helpers, so it needs a non-empty list
            // for the same reason.
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    if (!preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCDataTypee.Equals(
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].eOCDataTypee))
                    {
                        // -1 means no single data type, which also matches the SelectedIndex value
                        // of a combo box with no selection. ckhOCLevel3_CheckedChanged treats
                        // SelectedIndex -1 by leaving the level 3 numeric input disabled.
                        return -1;
                    }
                }
            }
            // The return value is used as a combo index: 0 for E_DT_WORD and 1 for any other data
            // type. The level 3 handler below maps these same indexes to their numeric maximums.
            if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].eOCDataTypee == eDataType.E_DT_WORD)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Method for setting the state of the checkbox based on the measure operating count setting.
        /// </summary>
        private CheckState GetOCMeasureOperationCountCheckBoxState(List<int> listSelectedRowindexes)
        {
            // Same pairwise agreement scan, applied to the measure-operating-count flag of the
            // selected rows.
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].eOCMeasureOperatingCounte != preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].eOCMeasureOperatingCounte)
                    {
                        return CheckState.Indeterminate;
                    }
                }
            }

            // Only E_CHECKED becomes Checked; every other agreed value shows as Unchecked.
            if (preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].eOCMeasureOperatingCounte == eCheckState.E_CHECKED)
            {
                return CheckState.Checked;
            }
            else
            {
                return CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Method for setting the text in Operating Measure count device address Text Box.
        /// </summary>
        private string GetOCMeasureOperationCountText(List<int> listSelectedRowindexes)
        {
            // Equals is called on row i's string, so the device string of each row compared on the
            // left must be non-null. The comparison is ordinal and case-sensitive, so device
            // strings that differ only in case count as different.
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    if (!preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].stringOCCountDataStoringDevice.Equals(
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].stringOCCountDataStoringDevice))
                    {
                        // An empty string leaves the device text box blank when the selected rows
                        // name different count storage devices.
                        return string.Empty;
                    }
                }
            }

            // When all rows agree, the first row's raw device string is passed through
            // getDeviceString for display rather than shown as stored.
            return this.getDeviceString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].stringOCCountDataStoringDevice);
        }

        /// <summary>
        /// Method for setting the text in Monitoring device  Text Box.
        /// </summary>
        private string GetOCMonitoringDeviceText(List<int> listSelectedRowindexes)
        {
            // Same agreement scan as the count-device text, here over the monitoring device of
            // each selected row.
            for (int i = 0; i < listSelectedRowindexes.Count - 1; i++)
            {
                for (int j = i + 1; j < listSelectedRowindexes.Count; j++)
                {
                    if (!preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[i]].StringMonitoringDevice.Equals(
                        preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[j]].StringMonitoringDevice))
                    {
                        return string.Empty;
                    }
                }
            }

            // Mixed selections fall through to the early empty-string return above, so this line
            // runs only when every selected row has the same monitoring device.
            return this.getDeviceString(preventiveMaintananceCDC.PreventiveMaintananceArray[listSelectedRowindexes[0]].StringMonitoringDevice);
        }

        /// <summary>
        /// Method for subscribing events
        /// </summary>
        private void SubscribeEvents()
        {
            // Each += adds another delegate, so calling this method twice would make every handler
            // run twice per event. It is meant to run once per dialog instance.
            IndividualPMSDialog.btnMonitorDevice.Click += this.btnMonitorDevice_Click;
            IndividualPMSDialog.btnOK.Click += this.btnOK_Click;
            IndividualPMSDialog.btnMeasureOperationTime.Click += this.btnMeasureOperationTime_Click;
            IndividualPMSDialog.btnOTThersholdLV1.Click += btnOTThersholdLV1_Click;
            IndividualPMSDialog.btnOTThersholdLV2.Click += btnOTThersholdLV2_Click;
            IndividualPMSDialog.btnOTThersholdLV3.Click += btnOTThersholdLV3_Click;
            IndividualPMSDialog.chkMeasureOpTime.CheckedChanged += this.chkMeasureOpTime_CheckedChanged;
            IndividualPMSDialog.chkCheckForReportThershold.CheckedChanged += this.chkCheckForReportThershold_CheckedChanged;
            IndividualPMSDialog.radioDevice.CheckedChanged += this.radioDevice_CheckedChanged;
            IndividualPMSDialog.radioValue.CheckedChanged += this.radioValue_CheckedChanged;
            IndividualPMSDialog.ckhLevel2.CheckedChanged += this.ckhLevel2_CheckedChanged;
            IndividualPMSDialog.chkLevel3.CheckedChanged += this.chkLevel3_CheckedChanged;
            IndividualPMSDialog.btnValueOTReportDevice1.Click += this.btnValueOTReportDevice1_Click;
            IndividualPMSDialog.btnValueOTReportDevice2.Click += this.btnValueOTReportDevice2_Click;
            IndividualPMSDialog.btnValueOTReportDevice3.Click += this.btnValueOTReportDevice3_Click;
            IndividualPMSDialog.cmbDataType.SelectedIndexChanged += this.cmbDataType_SelectedIndexChanged;
            IndividualPMSDialog.chkMeasureOCTime.CheckedChanged += this.chkMeasureOCTime_CheckedChanged;
            IndividualPMSDialog.chkOCCheckForReportThershold.CheckedChanged += this.chkOCCheckForReportThershold_CheckedChanged;
            IndividualPMSDialog.radioOCValue.CheckedChanged += this.radioOCValue_CheckedChanged;
            IndividualPMSDialog.radioOCDevice.CheckedChanged += this.radioOCDevice_CheckedChanged;
            IndividualPMSDialog.btnOCThersholdLV1.Click += btnOCThersholdLV1_Click;
            IndividualPMSDialog.btnOCThersholdLV2.Click += btnOCThersholdLV2_Click;
            IndividualPMSDialog.btnOCThersholdLV3.Click += btnOCThersholdLV3_Click;
            IndividualPMSDialog.btnValueOCReportDevice1.Click += this.btnValueOCReportDevice1_Click;
            IndividualPMSDialog.btnValueOcReportDevice2.Click += this.btnValueOcReportDevice2_Click;
            IndividualPMSDialog.btnValueOCReportDevice3.Click += this.btnValueOCReportDevice3_Click;
            IndividualPMSDialog.ckhOCLevel2.CheckedChanged += this.ckhOCLevel2_CheckedChanged;
            IndividualPMSDialog.cmbOCDataType.SelectedIndexChanged += this.cmbOCDataType_SelectedIndexChanged;
            IndividualPMSDialog.btnMeasureOperationCount.Click += this.btnMeasureOperationCount_Click;
            IndividualPMSDialog.ipNumberOfItem.ValueChanged += this.ipNumberOfItem_ValueChanged;
            IndividualPMSDialog.ckhOCLevel3.CheckedChanged += this.ckhOCLevel3_CheckedChanged;
            // The dialog-level KeyDown is where Alt+T is handled. It depends on the Enter
            // subscriptions below to know which threshold level currently has focus.
            this.IndividualPMSDialog.KeyDown += this.IndividualPMSDialog_KeyDown;
            // Every focusable control on both threshold tabs reports focus to the single
            // control_Enter handler, which sorts them into level 1, level 2 or "elsewhere".
            this.IndividualPMSDialog.cmbDataType.Enter += this.control_Enter;
            this.IndividualPMSDialog.cmbOCDataType.Enter += this.control_Enter;
            this.IndividualPMSDialog.ipNumberOfItem.Enter += this.control_Enter;
            this.IndividualPMSDialog.txtMonitorDevice.Enter += this.control_Enter;
            this.IndividualPMSDialog.btnMonitorDevice.Enter += this.control_Enter;
            this.IndividualPMSDialog.chkMeasureOpTime.Enter += this.control_Enter;
            this.IndividualPMSDialog.chkMeasureOCTime.Enter += this.control_Enter;
            this.IndividualPMSDialog.txtMeasureOperationTime.Enter += this.control_Enter;
            this.IndividualPMSDialog.txtMeasureOperationCount.Enter += this.control_Enter;
            this.IndividualPMSDialog.btnMeasureOperationTime.Enter += this.control_Enter;
            this.IndividualPMSDialog.btnMeasureOperationCount.Enter += this.control_Enter;
            this.IndividualPMSDialog.chkCheckForReportThershold.Enter += this.control_Enter;
            this.IndividualPMSDialog.chkOCCheckForReportThershold.Enter += this.control_Enter;
            this.IndividualPMSDialog.radioValue.Enter += this.control_Enter;
            this.IndividualPMSDialog.radioDevice.Enter += this.control_Enter;
            this.IndividualPMSDialog.radioOCValue.Enter += this.control_Enter;
            this.IndividualPMSDialog.radioOCDevice.Enter += this.control_Enter;
            this.IndividualPMSDialog.txtOCReportDevice1.Enter += this.control_Enter;
            this.IndividualPMSDialog.txtOCReportDevice2.Enter += this.control_Enter;
            this.IndividualPMSDialog.txtOCReportDevice3.Enter += this.control_Enter;
            this.IndividualPMSDialog.txtReportDevice1.Enter += this.control_Enter;
            this.IndividualPMSDialog.txtReportDevice2.Enter += this.control_Enter;
            this.IndividualPMSDialog.txtReportDevice3.Enter += this.control_Enter;
            this.IndividualPMSDialog.btnValueOCReportDevice1.Enter += this.control_Enter;
            this.IndividualPMSDialog.btnValueOcReportDevice2.Enter += this.control_Enter;
            this.IndividualPMSDialog.btnValueOCReportDevice3.Enter += this.control_Enter;
            this.IndividualPMSDialog.btnValueOTReportDevice1.Enter += this.control_Enter;
            this.IndividualPMSDialog.btnValueOTReportDevice2.Enter += this.control_Enter;
            this.IndividualPMSDialog.btnValueOTReportDevice3.Enter += this.control_Enter;
            this.IndividualPMSDialog.txtOCThersholdLV1.Enter += this.control_Enter;
            this.IndividualPMSDialog.txtOCThersholdLV2.Enter += this.control_Enter;
            this.IndividualPMSDialog.txtOCThersholdLV3.Enter += this.control_Enter;
            this.IndividualPMSDialog.txtOTThersholdLV1.Enter += this.control_Enter;
            this.IndividualPMSDialog.txtOTThersholdLV2.Enter += this.control_Enter;
            this.IndividualPMSDialog.txtOTThersholdLV3.Enter += this.control_Enter;
            this.IndividualPMSDialog.btnOCThersholdLV1.Enter += this.control_Enter;
            this.IndividualPMSDialog.btnOCThersholdLV2.Enter += this.control_Enter;
            this.IndividualPMSDialog.btnOCThersholdLV3.Enter += this.control_Enter;
            this.IndividualPMSDialog.btnOTThersholdLV1.Enter += this.control_Enter;
            this.IndividualPMSDialog.btnOTThersholdLV2.Enter += this.control_Enter;
            this.IndividualPMSDialog.btnOTThersholdLV3.Enter += this.control_Enter;
            this.IndividualPMSDialog.ipOCThersholdLV1.Enter += this.control_Enter;
            this.IndividualPMSDialog.ipOCThersholdLV2.Enter += this.control_Enter;
            this.IndividualPMSDialog.ipOCThersholdLV3.Enter += this.control_Enter;
            this.IndividualPMSDialog.ipOTThersholdLV1.Enter += this.control_Enter;
            this.IndividualPMSDialog.ipOTThersholdLV2.Enter += this.control_Enter;
            this.IndividualPMSDialog.ipOTThersholdLV3.Enter += this.control_Enter;
            this.IndividualPMSDialog.ckhLevel2.Enter += this.control_Enter;
            this.IndividualPMSDialog.ckhOCLevel2.Enter += this.control_Enter;
            this.IndividualPMSDialog.chkLevel3.Enter += this.control_Enter;
            this.IndividualPMSDialog.ckhOCLevel3.Enter += this.control_Enter;
            // Both data-type combos also get DropDownClosed and KeyDown handlers, in addition to
            // the SelectedIndexChanged handlers attached above.
            this.IndividualPMSDialog.cmbDataType.DropDownClosed += this.cmbDataType_DropDownClosed;
            this.IndividualPMSDialog.cmbDataType.KeyDown += this.cmbDataType_KeyDown;
            this.IndividualPMSDialog.cmbOCDataType.DropDownClosed += this.cmbOCDataType_DropDownClosed;
            this.IndividualPMSDialog.cmbOCDataType.KeyDown += this.cmbOCDataType_KeyDown;
            // All six threshold numeric inputs, level 1 to 3 on both the OT and OC tabs, share one
            // TextChanged handler.
            this.IndividualPMSDialog.ipOTThersholdLV1.TextChanged += this.NumericUpDown_TextChanged;
            this.IndividualPMSDialog.ipOTThersholdLV2.TextChanged += this.NumericUpDown_TextChanged;
            this.IndividualPMSDialog.ipOTThersholdLV3.TextChanged += this.NumericUpDown_TextChanged;
            this.IndividualPMSDialog.ipOCThersholdLV1.TextChanged += this.NumericUpDown_TextChanged;
            this.IndividualPMSDialog.ipOCThersholdLV2.TextChanged += this.NumericUpDown_TextChanged;
            this.IndividualPMSDialog.ipOCThersholdLV3.TextChanged += this.NumericUpDown_TextChanged;
        }

        /// <summary>
        /// Method to track the threshold level of the control that receives focus.
        /// </summary>
        private void control_Enter(object sender, EventArgs e)
        {
            // Controls outside the level 1 and level 2 rows, including every level 3 control, only
            // raise AltTFlag and leave levelFlag at whatever level was entered last. With AltTFlag
            // set, the next Alt+T jumps back to the level 1 threshold input.
            if (sender == IndividualPMSDialog.cmbDataType || sender == IndividualPMSDialog.cmbOCDataType || sender == IndividualPMSDialog.ipNumberOfItem || sender == IndividualPMSDialog.txtMonitorDevice || sender == IndividualPMSDialog.btnMonitorDevice || sender == IndividualPMSDialog.chkMeasureOpTime || sender == IndividualPMSDialog.chkMeasureOCTime || sender == IndividualPMSDialog.txtMeasureOperationTime || sender == IndividualPMSDialog.txtMeasureOperationCount || sender == IndividualPMSDialog.btnMeasureOperationTime || sender == IndividualPMSDialog.btnMeasureOperationCount || sender == IndividualPMSDialog.chkCheckForReportThershold || sender == IndividualPMSDialog.chkOCCheckForReportThershold || sender == IndividualPMSDialog.radioValue || sender == IndividualPMSDialog.radioDevice || sender == IndividualPMSDialog.radioOCValue || sender == IndividualPMSDialog.radioOCDevice || sender == IndividualPMSDialog.txtOCReportDevice3 || sender == IndividualPMSDialog.txtReportDevice3 || sender == IndividualPMSDialog.btnValueOCReportDevice3 || sender == IndividualPMSDialog.btnValueOTReportDevice3 || sender == IndividualPMSDialog.ipOTThersholdLV3 || sender == IndividualPMSDialog.ipOCThersholdLV3 || sender == IndividualPMSDialog.chkLevel3 || sender == IndividualPMSDialog.ckhOCLevel3 || sender == IndividualPMSDialog.txtOCThersholdLV3 || sender == IndividualPMSDialog.txtOTThersholdLV3 || sender == IndividualPMSDialog.btnOCThersholdLV3 || sender == IndividualPMSDialog.btnOTThersholdLV3)
            {
                this.AltTFlag = true;
            }
            else if (sender == IndividualPMSDialog.txtOCReportDevice1 || sender == IndividualPMSDialog.txtReportDevice1 || sender == IndividualPMSDialog.txtOCThersholdLV1 || sender == IndividualPMSDialog.txtOTThersholdLV1 || sender == IndividualPMSDialog.btnOCThersholdLV1 || sender == IndividualPMSDialog.btnOTThersholdLV1 || sender == IndividualPMSDialog.ipOCThersholdLV1 || sender == IndividualPMSDialog.ipOTThersholdLV1)
            {
                // Entering any level 1 control on either tab records level 1 and clears AltTFlag,
                // so Alt+T will next toggle the level 2 check box.
                levelFlag = 1;
                AltTFlag = false;
            }
            else if (sender == IndividualPMSDialog.txtOCReportDevice2 || sender == IndividualPMSDialog.txtReportDevice2 || sender == IndividualPMSDialog.txtOCThersholdLV2 || sender == IndividualPMSDialog.txtOTThersholdLV2 || sender == IndividualPMSDialog.btnOCThersholdLV2 || sender == IndividualPMSDialog.btnOTThersholdLV2 || sender == IndividualPMSDialog.ipOCThersholdLV2 || sender == IndividualPMSDialog.ipOTThersholdLV2 || sender == IndividualPMSDialog.ckhLevel2 || sender == IndividualPMSDialog.ckhOCLevel2)
            {
                // The level 2 check boxes count as level 2, so after Alt+T focuses one of them,
                // the next Alt+T moves on to level 3.
                levelFlag = 2;
                AltTFlag = false;
            }
        }

        /// <summary>
        /// Handles Alt+T to move focus to the threshold controls and toggle the next level checkbox.
        /// </summary>
        private void IndividualPMSDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData must equal exactly Alt+T. Adding Shift or Ctrl gives a different KeyData,
            // and the key is then ignored here.
            if (e.KeyData == (Keys.T | Keys.Alt))
            {
                // This first branch takes priority over levelFlag. When focus is outside the level
                // 1 and 2 rows, Alt+T always starts at level 1.
                if (AltTFlag)
                {
                    // Tab index 0 uses the OT controls; any other tab index uses the OC controls.
                    if (IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex == 0)
                    {
                        // The level 1 target depends on the threshold mode: the numeric input when
                        // the value radio button is selected, the device text box otherwise.
                        if (IndividualPMSDialog.radioValue.Checked)
                        {
                            IndividualPMSDialog.ipOTThersholdLV1.Focus();
                        }
                        else
                        {
                            IndividualPMSDialog.txtOTThersholdLV1.Focus();
                        }
                    }
                    else
                    {
                        if (IndividualPMSDialog.radioOCValue.Checked)
                        {
                            IndividualPMSDialog.ipOCThersholdLV1.Focus();
                        }
                        else
                        {
                            IndividualPMSDialog.txtOCThersholdLV1.Focus();
                        }
                    }
                    // SuppressKeyPress stops the T from also reaching the newly focused control as
                    // typed text.
                    e.SuppressKeyPress = true;
                    // Focusing the level 1 control normally raises its Enter event, which sets
                    // levelFlag to 1. Clearing AltTFlag here makes sure the next Alt+T takes the
                    // levelFlag path.
                    AltTFlag = false;
                }
                else if (levelFlag == 1)
                {
                    // At level 1, Alt+T focuses the level 2 check box and flips it. Its Enter
                    // handler then moves levelFlag to 2.
                    if (IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex == 0)
                    {
                        IndividualPMSDialog.ckhLevel2.Focus();
                        // An indeterminate box counts as set here, so an indeterminate box (left
                        // by a mixed multi-row selection) is cleared rather than checked. The
                        // check box raises its own CheckedChanged when its state changes.
                        if (IndividualPMSDialog.ckhLevel2.Checked || IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Indeterminate || IndividualPMSDialog.ckhLevel2.CheckState == CheckState.Checked)
                            IndividualPMSDialog.ckhLevel2.Checked = false;
                        else
                            IndividualPMSDialog.ckhLevel2.Checked = true;
                    }
                    else
                    {
                        IndividualPMSDialog.ckhOCLevel2.Focus();
                        if (IndividualPMSDialog.ckhOCLevel2.Checked || IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Indeterminate || IndividualPMSDialog.ckhOCLevel2.CheckState == CheckState.Checked)
                            IndividualPMSDialog.ckhOCLevel2.Checked = false;
                        else
                            IndividualPMSDialog.ckhOCLevel2.Checked = true;
                    }
                    // No AltTFlag change is needed on this path; control_Enter has already cleared
                    // it for level 1 and level 2 controls.
                    e.SuppressKeyPress = true;
                }
                else if (levelFlag == 2)
                {
                    if (IndividualPMSDialog.tabThersholdTabControl.SelectedTabIndex == 0)
                    {
                        // Level 3 can be toggled only when level 2 is checked. Otherwise Alt+T
                        // wraps back to the level 1 input for the current mode.
                        if (IndividualPMSDialog.ckhLevel2.Checked)
                        {
                            IndividualPMSDialog.chkLevel3.Focus();
                            if (IndividualPMSDialog.chkLevel3.Checked || IndividualPMSDialog.chkLevel3.CheckState == CheckState.Indeterminate || IndividualPMSDialog.chkLevel3.CheckState == CheckState.Checked)
                                IndividualPMSDialog.chkLevel3.Checked = false;
                            else
                                IndividualPMSDialog.chkLevel3.Checked = true;
                        }
                        else if (IndividualPMSDialog.radioValue.Checked)
                        {
                            // If neither mode radio button is selected, neither branch runs and
                            // focus stays where it is, although the key is still suppressed.
                            IndividualPMSDialog.ipOTThersholdLV1.Focus();
                        }
                        else if (IndividualPMSDialog.radioDevice.Checked)
                        {
                            IndividualPMSDialog.txtOTThersholdLV1.Focus();
                        }
                    }
                    else
                    {
                        if (IndividualPMSDialog.ckhOCLevel2.Checked)
                        {
                            IndividualPMSDialog.ckhOCLevel3.Focus();
                            if (IndividualPMSDialog.ckhOCLevel3.Checked || IndividualPMSDialog.ckhOCLevel3.CheckState == CheckState.Indeterminate || IndividualPMSDialog.ckhOCLevel3.CheckState == CheckState.Checked)
                                IndividualPMSDialog.ckhOCLevel3.Checked = false;
                            else
                                IndividualPMSDialog.ckhOCLevel3.Checked = true;
                        }
                        else if (IndividualPMSDialog.radioOCValue.Checked)
                        {
                            IndividualPMSDialog.ipOCThersholdLV1.Focus();
                        }
                        else if (IndividualPMSDialog.radioOCDevice.Checked)
                        {
                            IndividualPMSDialog.txtOCThersholdLV1.Focus();
                        }
                    }
                    // Suppresses the key on every level 2 path, including the one where no control
                    // takes focus.
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Enables or clears the OC level 3 threshold and report-device controls to match the level
        /// 3 check box and the OC threshold mode. Every path ends by raising AltTFlag, so after
        /// level 3 is toggled, the next Alt+T returns to level 1. The branches are tested in order,
        /// and the third one covers a checked box with neither mode radio button selected.
        /// </summary>
        private void ckhOCLevel3_CheckedChanged(object sender, EventArgs e)
        {
            // Device mode enables the level 3 device text box and its browse button but does not
            // change the numeric input's state or range.
            if (IndividualPMSDialog.ckhOCLevel3.Checked && IndividualPMSDialog.radioOCDevice.Checked)
            {
                IndividualPMSDialog.txtOCThersholdLV3.Enabled = true;
                IndividualPMSDialog.btnOCThersholdLV3.Enabled = true;
                IndividualPMSDialog.lblOCReportDevice3.Enabled = true;
                IndividualPMSDialog.txtOCReportDevice3.Enabled = true;
                IndividualPMSDialog.btnValueOCReportDevice3.Enabled = true;
            }
            else if (IndividualPMSDialog.ckhOCLevel3.Checked && IndividualPMSDialog.radioOCValue.Checked)
            {
                // In value mode the numeric input is usable only once an OC data type is chosen,
                // since the range below depends on it.
                if (IndividualPMSDialog.cmbOCDataType.SelectedIndex != -1)
                {
                    IndividualPMSDialog.ipOCThersholdLV3.Enabled = true;
                }
                else
                {
                    IndividualPMSDialog.ipOCThersholdLV3.Enabled = false;
                }
                // A checked level uses a lower bound of 1. The unchecked branch lowers it to 0
                // again.
                IndividualPMSDialog.ipOCThersholdLV3.Minimum = 1;
                // Index 0 is the word type (see GetOCDataTypeIndex), capped at 65535, the largest
                // 16-bit unsigned value. Index 1 is capped at 4294967295, the largest 32-bit
                // unsigned value. With no selection (-1), the previous Maximum is kept.
                if (IndividualPMSDialog.cmbOCDataType.SelectedIndex == 0)
                {
                    IndividualPMSDialog.ipOCThersholdLV3.Maximum = 65535;
                }
                if (IndividualPMSDialog.cmbOCDataType.SelectedIndex == 1)
                {
                    IndividualPMSDialog.ipOCThersholdLV3.Maximum = 4294967295;
                }
                IndividualPMSDialog.lblOCReportDevice3.Enabled = true;
                IndividualPMSDialog.txtOCReportDevice3.Enabled = true;
                IndividualPMSDialog.btnValueOCReportDevice3.Enabled = true;
            }
            else if (IndividualPMSDialog.ckhOCLevel3.Checked && !IndividualPMSDialog.radioOCValue.Checked && !IndividualPMSDialog.radioOCDevice.Checked)
            {
                // Neither mode is selected, so both threshold entry controls stay disabled, but
                // the report-device controls for level 3 are still enabled.
                IndividualPMSDialog.ipOCThersholdLV3.Minimum = 1;
                IndividualPMSDialog.txtOCThersholdLV3.Enabled = false;
                IndividualPMSDialog.btnOCThersholdLV3.Enabled = false;
                IndividualPMSDialog.lblOCReportDevice3.Enabled = true;
                IndividualPMSDialog.txtOCReportDevice3.Enabled = true;
                IndividualPMSDialog.btnValueOCReportDevice3.Enabled = true;

            }
            else if (!IndividualPMSDialog.ckhOCLevel3.Checked)
            {
                // Unchecking level 3 both disables and empties its controls, so no stale level 3
                // threshold or report device remains on screen.
                IndividualPMSDialog.txtOCThersholdLV3.Enabled = false;
                IndividualPMSDialog.txtOCThersholdLV3.Text = string.Empty;
                IndividualPMSDialog.btnOCThersholdLV3.Enabled = false;
                IndividualPMSDialog.ipOCThersholdLV3.Enabled = false;
                // Minimum is lowered to 0 first so that the following Value of 0 is not below the
                // minimum of 1 set by the checked branches.
                IndividualPMSDialog.ipOCThersholdLV3.Minimum = 0;
                IndividualPMSDialog.ipOCThersholdLV3.Value = 0;
                IndividualPMSDialog.lblOCReportDevice3.Enabled = false;
                IndividualPMSDialog.txtOCReportDevice3.Text = string.Empty;
                IndividualPMSDialog.txtOCReportDevice3.Enabled = false;
                IndividualPMSDialog.btnValueOCReportDevice3.Enabled = false;

            }
            // Set after every branch, so the next Alt+T starts again at level 1 rather than at the
            // remembered levelFlag.
            AltTFlag = true;
        }
        /// <summary>
        /// Button Event Handler for BtnMeasureOperationCount button
        /// </summary>
        private void btnMeasureOperationCount_Click(object sender, EventArgs e)
        {
            // Errors from the device dialog are caught and logged here, so they do not escape the
            // Click event and the dialog stays open.
            try
            {
                NV3HelperFunctions.ShowTCEDialogForLKR(IndividualPMSDialog.txtMeasureOperationCount);
            }
            catch (Exception exp)
            {
                // The log entry carries the exception's message and stack trace, tagged with the
                // Exception error type.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Value changed event of number of item control
        /// </summary>
        private void ipNumberOfItem_ValueChanged(object sender, EventArgs e)
        {
            // The sender is cast to IntegerInput, so this handler only works for that control
            // type. Its value is a 1-based item number.
            int numberOfItems = ((DevComponents.Editors.IntegerInput)sender).Value;
            // Converts the 1-based item number to an array index. For example, a value of 3 loads
            // element 2. The value must be at least 1 and no more than the array length, or the
            // index is out of range.
            this.individualPMSCDC = new IndividualPMSCDC(this.preventiveMaintananceCDC.PreventiveMaintananceArray[numberOfItems - 1]);
            SetMultiFlag(true);
            // The monitor device text is read from the newly built individualPMSCDC, so the
            // assignment above must come first.
            this.IndividualPMSDialog.txtMonitorDevice.Text = getDeviceString(this.individualPMSCDC.StringMonitoringDevice);
            CreateTabControl();
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// blank all the textboxes
        /// </summary>
        private void BlankOCThresholdDeviceControls()
        {
            // Clears only the three OC threshold device text boxes; the OC numeric inputs and all
            // OT controls keep their values.
            IndividualPMSDialog.txtOCThersholdLV1.Text = string.Empty;
            IndividualPMSDialog.txtOCThersholdLV2.Text = string.Empty;
            IndividualPMSDialog.txtOCThersholdLV3.Text = string.Empty;
        }
        #endregion
    }
}
