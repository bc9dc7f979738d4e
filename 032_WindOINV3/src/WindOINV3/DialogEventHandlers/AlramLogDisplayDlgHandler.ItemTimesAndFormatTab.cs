/*
 * Backs the alarm log display properties dialog: editing of the Log tab's date, time and text ID
 * settings, and the Format tab's event wiring. Two shared combo boxes float over cells of the
 * details grid: cmbgrid holds date formats and combTime holds time formats. When combTime loses
 * focus, both are hidden and the current column's width is rebuilt from their selected indexes.
 * That width goes into both grid row 1 and the matching lstSettinglistView entry, where entries 0
 * to 3 are Occurrence Time, Message, Recovery Time and Confirmation Time. Format tab handlers copy
 * control values into the CDC objects and recompute line height through CalculateHeight.
 */
using System;
using System.Text;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindLDR.Globals.ResourceManagement;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// This class handles alarm log display dialog box event.
    /// </summary>
    partial class AlramLogDisplayDlgHandler : DataDisplayPropertiesDlgHandler
    {
        #region " Width Spin control Handle Event"

        /// <summary>
        /// Setting the Recovery Time Width range according to the Data format.
        /// </summary>
        private void SetWidthRange_RecoveryTime()
        {
            // Indexes 0 and 1 are M/D and D/M, the order set by InitDateTypeForRecoveryTimeCombo.
            // Index 2 (None) and an empty selection (-1) both take the else branch. For example,
            // date D/M (1) with time HH/MM/SS (1) gives 15.
            if (alarmLogTabPage.cmbgrid.SelectedIndex == 0 || alarmLogTabPage.cmbgrid.SelectedIndex == 1)
            {
                // combTime indexes follow InitTimeTypeCombo: 0 HH/MM, 1 HH/MM/SS, 2 None. With no
                // selection (-1) no branch runs, so the cell and the stored width keep their old
                // values.
                if (alarmLogTabPage.combTime.SelectedIndex == 0)
                {
                    // Row 1 of the details grid is the width row. It shows the number followed by
                    // strFigurUnit, while entry 2 keeps the bare integer. Every branch sets both
                    // so they stay in step.
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Recovery Time"].Value = 12.ToString() + " " + strFigurUnit;
                    lstSettinglistView[2].WidthOfColumn = 12;
                }
                else if (alarmLogTabPage.combTime.SelectedIndex == 1)
                {
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Recovery Time"].Value = 15.ToString() + " " + strFigurUnit;
                    lstSettinglistView[2].WidthOfColumn = 15;
                }
                else if (alarmLogTabPage.combTime.SelectedIndex == 2)
                {
                    // With a date, choosing no time still leaves a width of 6 for the date part
                    // alone.
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Recovery Time"].Value = 6.ToString() + " " + strFigurUnit;
                    lstSettinglistView[2].WidthOfColumn = 6;
                }
            }
            else
            {
                if (alarmLogTabPage.combTime.SelectedIndex == 0)
                {
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Recovery Time"].Value = 6.ToString() + " " + strFigurUnit;
                    lstSettinglistView[2].WidthOfColumn = 6;
                }
                else if (alarmLogTabPage.combTime.SelectedIndex == 1)
                {
                    // HH/MM/SS with no date is 9 wide, in both the grid cell and the stored width.
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Recovery Time"].Value = 9.ToString() + " " + strFigurUnit;
                    lstSettinglistView[2].WidthOfColumn = 9;
                }
                else if (alarmLogTabPage.combTime.SelectedIndex == 2)
                {
                    // With neither a date nor a time, the width falls to 0.
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Recovery Time"].Value = 0.ToString() + " " + strFigurUnit;
                    lstSettinglistView[2].WidthOfColumn = 0;
                }
            }
        }

        /// <summary>
        /// Setting the occurence Time Width range according to the Data format.
        /// </summary>
        private void SetWidthRange_Occurrence()
        {
            // Indexes 0 to 2 are the long dates Y/M/D, M/D/Y and D/M/Y, in the order set by
            // InitDateTypeForOccurrenceTimeCombo. Indexes 3 and 4 are M/D and D/M, and anything
            // else means no date. For example, M/D/Y (1) with HH/MM (0) gives 15, and M/D/Y with
            // HH/MM/SS gives 18.
            if (alarmLogTabPage.cmbgrid.SelectedIndex == 0 || alarmLogTabPage.cmbgrid.SelectedIndex == 1 || alarmLogTabPage.cmbgrid.SelectedIndex == 2)
            {

                if (alarmLogTabPage.combTime.SelectedIndex == 0)
                {
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Occurrence Time"].Value = 15.ToString() + " " + strFigurUnit;
                    // Entry 0 of lstSettinglistView holds the Occurrence Time column settings.
                    lstSettinglistView[0].WidthOfColumn = 15;
                }
                else if (alarmLogTabPage.combTime.SelectedIndex == 1)
                {
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Occurrence Time"].Value = 18.ToString() + " " + strFigurUnit;
                    lstSettinglistView[0].WidthOfColumn = 18;
                }
                else if (alarmLogTabPage.combTime.SelectedIndex == 2)
                {
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Occurrence Time"].Value = 9.ToString() + " " + strFigurUnit;
                    lstSettinglistView[0].WidthOfColumn = 9;
                }
            }
            else if (alarmLogTabPage.cmbgrid.SelectedIndex == 3 || alarmLogTabPage.cmbgrid.SelectedIndex == 4)
            {
                // Short dates give 12, 15 and 6, the same widths as the Recovery Time date branch.
                // So an occurrence column with a short date is as wide as a recovery column.
                if (alarmLogTabPage.combTime.SelectedIndex == 0)
                {
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Occurrence Time"].Value = 12.ToString() + " " + strFigurUnit;
                    lstSettinglistView[0].WidthOfColumn = 12;
                }
                else if (alarmLogTabPage.combTime.SelectedIndex == 1)
                {
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Occurrence Time"].Value = 15.ToString() + " " + strFigurUnit;
                    lstSettinglistView[0].WidthOfColumn = 15;
                }
                else if (alarmLogTabPage.combTime.SelectedIndex == 2)
                {
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Occurrence Time"].Value = 6.ToString() + " " + strFigurUnit;
                    lstSettinglistView[0].WidthOfColumn = 6;
                }
            }
            else
            {
                // Covers index 5 (None) and no selection. Only the time counts, so the widths are
                // 6, 9 and 0, matching the recovery branch that has no date.
                if (alarmLogTabPage.combTime.SelectedIndex == 0)
                {
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Occurrence Time"].Value = 6.ToString() + " " + strFigurUnit;
                    lstSettinglistView[0].WidthOfColumn = 6;
                }
                else if (alarmLogTabPage.combTime.SelectedIndex == 1)
                {
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Occurrence Time"].Value = 9.ToString() + " " + strFigurUnit;
                    lstSettinglistView[0].WidthOfColumn = 9;
                }
                else if (alarmLogTabPage.combTime.SelectedIndex == 2)
                {
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Occurrence Time"].Value = 0.ToString() + " " + strFigurUnit;
                    lstSettinglistView[0].WidthOfColumn = 0;
                }
            }


        }

        #endregion

        /// <summary>
        /// Setting the TimeFormat ComboBox's Text according to Selected Column of DataGridView.
        /// </summary>
        /// <param name="columnName">Selected DataGridView Column Name.</param>
        private void SetTimeData_DoubleClick(string columnName)
        {
            // Refills combTime before any Text is assigned, so the string set below can match one
            // of its three items. The Confirmation Time case relies on this first call alone.
            InitTimeTypeCombo();

            switch (columnName)
            {
                case "Occurrence Time":
                    InitTimeTypeCombo();
                    // The entry's stored Time is turned into the combo's display string, so the
                    // combo opens showing the current setting for this column.
                    alarmLogTabPage.combTime.Text = getTimeTypeString(lstSettinglistView[0].Time);
                    break;

                case "Message":
                    InitTimeTypeCombo();
                    // Message also gets its time text set from entry 1, even though it is not a
                    // time column.
                    alarmLogTabPage.combTime.Text = getTimeTypeString(lstSettinglistView[1].Time);
                    break;

                case "Recovery Time":
                    InitTimeTypeCombo();
                    alarmLogTabPage.combTime.Text = getTimeTypeString(lstSettinglistView[2].Time);
                    break;

                case "Confirmation Time":
                    alarmLogTabPage.combTime.Text = getTimeTypeString(lstSettinglistView[3].Time);
                    break;
            }

            // The combo is brought in front of the grid and given keyboard focus, so the user can
            // pick a value directly.
            alarmLogTabPage.combTime.BringToFront();
            alarmLogTabPage.combTime.Focus();

        }

        /// <summary>
        /// Set the Log Tab Page Information on Log Dialog.
        /// </summary>
        private void SetLogDilogInfoOnLoad()
        {
            // Copies the five Log tab flags from the local CDC copy into their check boxes when
            // the dialog loads.
            SetCheckedStatusofCheckboxControl(alarmLogTabPage.chkUseTextManeger, alramLogDisplayCDC_LocalCopy.UseTextBrowser);
            SetCheckedStatusofCheckboxControl(alarmLogTabPage.chkTitle, alramLogDisplayCDC_LocalCopy.Title);
            SetCheckedStatusofCheckboxControl(alarmLogTabPage.chkOccurrenceTime, alramLogDisplayCDC_LocalCopy.OccurenceTime);
            SetCheckedStatusofCheckboxControl(alarmLogTabPage.chkRecoveryTime, alramLogDisplayCDC_LocalCopy.RecoveryTime);
            SetCheckedStatusofCheckboxControl(alarmLogTabPage.chkConfirmationTime, alramLogDisplayCDC_LocalCopy.ConfirmationTime);
        }


        /// <summary>
        /// Initial the theDate Combo– on Timing Start (before 
        /// item name detail selection) on the Log tabpage of 
        /// Alarm Log Display Properties dialog box. The DateFormat 
        /// options will be 
        /// a) Y/M/D 
        /// b) M/D/Y
        /// c) D/M/Y
        /// d) M/D
        /// e) D/M
        /// f) None
        /// </summary>
        private void InitDateTypeForOccurrenceTimeCombo()
        {
            // Clearing first keeps repeated calls from adding duplicate items. The add order fixes
            // the indexes SetWidthRange_Occurrence tests: 0 to 2 are long dates, 3 and 4 are short
            // dates, 5 is None.
            alarmLogTabPage.cmbgrid.Items.Clear();
            alarmLogTabPage.cmbgrid.Items.Add(sortdateYMD);
            alarmLogTabPage.cmbgrid.Items.Add(sortdateMDY);
            alarmLogTabPage.cmbgrid.Items.Add(sortdateDMY);
            alarmLogTabPage.cmbgrid.Items.Add(sortdateMD);
            alarmLogTabPage.cmbgrid.Items.Add(sortdateDM);
            alarmLogTabPage.cmbgrid.Items.Add(sortdateNone);
        }

        /// <summary>
        /// Initial the theDate ComboBox for Recovery Time DateTpye – on 
        /// Timing Start (before item name detail selection) on the Log 
        /// tabpage of Alarm Log Display Properties dialog box. The 
        /// DateFormat options will be 
        /// a) M/D 
        /// b) D/M
        /// c) None
        /// </summary>
        private void InitDateTypeForRecoveryTimeCombo()
        {
            // This fills the same cmbgrid as the occurrence initializer, but with only three
            // items: 0 M/D, 1 D/M, 2 None. Width calculations read cmbgrid by index, so the right
            // initializer must run before a width is computed for a column.
            alarmLogTabPage.cmbgrid.Items.Clear();
            alarmLogTabPage.cmbgrid.Items.Add(sortdateMD);
            alarmLogTabPage.cmbgrid.Items.Add(sortdateDM);
            alarmLogTabPage.cmbgrid.Items.Add(sortdateNone);
        }

        /// <summary>
        /// Hides the Date combo and Time combo which are displayed over 
        /// the grid cell of the Data list when the User leaves focus, 
        /// and sets the width of the current time column according 
        /// to the selected date and time formats.
        /// </summary>
        private void combTime_Leave(object sender, EventArgs e)
        {
            // Both floating editors are hidden and sent behind the grid, so they no longer cover
            // the cell.
            alarmLogTabPage.combTime.Visible = false;
            alarmLogTabPage.combTime.SendToBack();

            alarmLogTabPage.cmbgrid.Visible = false;
            alarmLogTabPage.cmbgrid.SendToBack();
            // The grid's current cell decides which width routine runs. A Message cell matches no
            // case, so its width is left as it was.
            string str = alarmLogTabPage.dgvShowItemsDetails.CurrentCell.OwningColumn.Name.ToString();
            switch (str)
            {
                case "Occurrence Time":
                    SetWidthRange_Occurrence();
                    break;
                case "Recovery Time":
                    SetWidthRange_RecoveryTime();
                    break;
                case "Confirmation Time":
                    // Confirmation Time widths are handled by SetWidthValue_ConfirmationTime,
                    // which is not part of this set of width methods.
                    SetWidthValue_ConfirmationTime();
                    break;
            }

        }

        /// <summary>
        /// Set the comboTime’s item 
        /// (1) HH/MM 
        /// (2) HH/MM/SS 
        /// (3) None
        /// </summary>
        private void InitTimeTypeCombo()
        {
            // The add order fixes indexes 0 HH/MM, 1 HH/MM/SS and 2 None, which both width
            // routines test by number.
            alarmLogTabPage.combTime.Items.Clear();
            alarmLogTabPage.combTime.Items.Add(sortTimeHM);
            alarmLogTabPage.combTime.Items.Add(sortTimeHMS);
            alarmLogTabPage.combTime.Items.Add(sorTimeNone);
        }

        /// <summary>
        /// Call when inputWordForm Lost Focus
        /// Hide text box Control
        /// </summary>
        private void OnInpipWord_LostFocus(object sender, EventArgs e)
        {
            // Hides the integer and text editors that are overlaid on grid cells when that editor
            // loses focus.
            alarmLogTabPage.intgrid.Visible = false;
            alarmLogTabPage.intgrid.SendToBack();

            alarmLogTabPage.txtgrid.Visible = false;
            alarmLogTabPage.txtgrid.SendToBack();

        }

        /// <summary>
        /// This function used to set Time Format
        /// hh:mm=0 hh:mm:ss=1 none=2
        /// </summary>
        protected eTime GetTimeFormat(string timeFormat)
        {
            // HH:MM is the default, so a string matching none of the three items returns
            // E_TIME_HH_MM. These are separate if statements rather than else-if, so the last
            // match wins.
            eTime timeFormatNo = eTime.E_TIME_HH_MM;

            if (timeFormat == this.sortTimeHM)
            {
                timeFormatNo = eTime.E_TIME_HH_MM;
            }
            if (timeFormat == this.sortTimeHMS)
            {
                timeFormatNo = eTime.E_TIME_HH_MM_SS;
            }
            if (timeFormat == this.sorTimeNone)
            {
                timeFormatNo = eTime.None;
            }

            return timeFormatNo;

        }

        /// <summary>
        /// This function used to set Date Format
        /// Y/M/D=0,M/D/Y=1,D/M/Y=2,M/D=3,D/M=4,None=5
        /// </summary>
        protected eDateType GetDateFormat(string dateFormat)
        {
            // An unmatched string, such as empty combo text, returns E_DDMM (D/M) rather than
            // None.
            eDateType DataFormatNo = eDateType.E_DDMM;

            if (dateFormat == this.sortdateYMD)
            {
                DataFormatNo = eDateType.E_YYMMDD;
            }
            else if (dateFormat == this.sortdateMDY)
            {
                DataFormatNo = eDateType.E_MMDDYY;
            }
            else if (dateFormat == this.sortdateDMY)
            {
                DataFormatNo = eDateType.E_DDMMYY;
            }
            else if (dateFormat == this.sortdateMD)
            {
                DataFormatNo = eDateType.E_MMDD;
            }
            else if (dateFormat == this.sortdateDM)
            {
                DataFormatNo = eDateType.E_DDMM;
            }
            else if (dateFormat == this.sortdateNone)
            {
                DataFormatNo = eDateType.None;
            }

            return DataFormatNo;

        }

        /// <summary>
        /// Event handler for dataGridView's Scroll which is called 
        /// when the user  Scroll dataGridView.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void dgvShowItemsDetails_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling moves cells out from under the floating editors, so all four are hidden.
            // Unlike combTime_Leave, no width is recalculated here and the controls are not sent
            // back.
            alarmLogTabPage.txtgrid.Visible = false;
            alarmLogTabPage.cmbgrid.Visible = false;
            alarmLogTabPage.combTime.Visible = false;
            alarmLogTabPage.intgrid.Visible = false;
        }

        /// <summary>
        /// Shared ValueChanged handler for the four text ID spin boxes. The sender's Name picks the
        /// entry index: 0 occurrence, 1 message, 2 recovery, 3 confirmation.
        /// </summary>
        private void integerText_ValueChanged(object sender, EventArgs e)
        {
            DevComponents.Editors.IntegerInput obj = sender as DevComponents.Editors.IntegerInput;
            if (obj.Name == alarmLogTabPage.intOccurence.Name) // For OccurenceTime
            {
                // OnTextID_Changed runs before the new TextID is stored on the entry. The typed
                // text and the numeric value are passed separately.
                this.OnTextID_Changed(obj.Text, obj.Value, 0);

                lstSettinglistView[0].TextID = alarmLogTabPage.intOccurence.Value;
            }
            else if (obj.Name == alarmLogTabPage.intMessage.Name) // For Message
            {
                this.OnTextID_Changed(obj.Text, obj.Value, 1);

                lstSettinglistView[1].TextID = alarmLogTabPage.intMessage.Value;
            }
            else if (obj.Name == alarmLogTabPage.intRecoveryTime.Name) // For Recovery Time
            {
                this.OnTextID_Changed(obj.Text, obj.Value, 2);

                lstSettinglistView[2].TextID = alarmLogTabPage.intRecoveryTime.Value;
            }
            else if (obj.Name == alarmLogTabPage.intConfirmation.Name) // For Confirmation Time
            {
                this.OnTextID_Changed(obj.Text, obj.Value, 3);
                lstSettinglistView[3].TextID = alarmLogTabPage.intConfirmation.Value;
            }

            // The grid is refilled after every change, even when the sender matched none of the
            // four names.
            FillDataOnDataItemGried();

        }

        /// <summary>
        /// Does nothing unless the text manager check box is checked. Text that is neither empty
        /// nor "0" sets ONTextID on newPartLabelCDC. Convert.ToUInt64 throws OverflowException for
        /// a negative value.
        /// </summary>
        private void OnTextID_Changed(string textidText, int textidValue, int rowindex)
        {
            if (alarmLogTabPage.chkUseTextManeger.Checked)
            {
                if (!String.IsNullOrEmpty(textidText) && textidText != "0")
                {
                    newPartLabelCDC.ONTextID = Convert.ToUInt64(textidValue);
                }
                else
                {
                    // An empty or "0" text ID clears the title of that row's entry instead.
                    lstSettinglistView[rowindex].STitle = String.Empty;
                }
            }
        }

        /// <summary>
        /// Change control locations on Dialog
        /// </summary>
        private void ChangeLocationOfControlsOnDialog()
        {
            // Only sets the Tag of four Format tab labels to text resource keys of the TXT= form.
            // No control position is changed here.
            formatPropertiesTabPage.lblStyle.Tag = "TXT=WNV_ALRAMLOGDISPLAY_FORMAT_PROPERTIES_DIALOG_STYLE_50";
            formatPropertiesTabPage.lblFont.Tag = "TXT=WNV_ALRAMLOGDISPLAY_FORMATL_PROPERTIES_DIALOG_FONT_50";
            formatPropertiesTabPage.lblMagnification.Tag = "TXT=WNV_ALRAMLOGDISPLAY_FORMATL_PROPERTIES_DIALOG_MAGNIFICATION_50";
            formatPropertiesTabPage.lblMagnificationH.Tag = "TXT=WNV_ALRAMLOGDISPLAY_FORMATL_PROPERTIES_DIALOG_MAGNIFICATIONH_50";
        }
        #region Format Tab Events
        /// <summary>
        /// Public wiring of all Format tab handlers. Each call adds another set of subscriptions,
        /// so handlers run once per call made.
        /// </summary>
        public void FormatTabpage_SubscribeEvents()
        {
            this.formatPropertiesTabPage.clrTitle.SelectedColorChanged += new EventHandler(this.clrTitle_SelectedColorChanged);
            this.formatPropertiesTabPage.rbSetWithNoOfLine.CheckedChanged += new EventHandler(this.rbSetWithNoOfLine_CheckedChanged);

            this.formatPropertiesTabPage.numNoOfLine.ValueChanged += new EventHandler(this.numNoOfLine_ValueChanged);
            this.formatPropertiesTabPage.magnificationHcmbBx.SelectedIndexChanged += new EventHandler(this.magnificationCmbBx_SelectedIndexChanged);
            this.formatPropertiesTabPage.StyleCmdEx.SelectedIndexChanged += new EventHandler(this.styleCmbBx_SelectedIndexChanged);
            this.formatPropertiesTabPage.magnificationWcmbBx.SelectedIndexChanged += new EventHandler(this.magnificationCmbBx_SelectedIndexChanged);
            this.formatPropertiesTabPage.magnificationHcmbBx.SelectedIndexChanged += new EventHandler(this.magnificationCmbBx_SelectedIndexChanged);
            this.formatPropertiesTabPage.FontCmbBx.SelectedIndexChanged += new EventHandler(this.FontCmbBx_SelectedIndexChanged);

            this.formatPropertiesTabPage.numHightDots.Leave += new EventHandler(this.numHightDots_Leave);
            this.formatPropertiesTabPage.numNoOfLine.Leave += new EventHandler(this.numNoOfLine_Leave);

            this.formatPropertiesTabPage.SizeIntegerInput.ValueChanged += new EventHandler(this.SizeOrLineSpacing_ValueChanged);
            this.formatPropertiesTabPage.integerLineSpacing.ValueChanged += new EventHandler(this.SizeOrLineSpacing_ValueChanged);

            this.formatPropertiesTabPage.dgViewAlarmLevel.CellPainting += new DataGridViewCellPaintingEventHandler(DgViewAlarmLevel_CellPainting);
            this.formatPropertiesTabPage.dgViewAlarmLevel.CellDoubleClick += new DataGridViewCellEventHandler(this.DgViewAlarmLevel_CellDoubleClick);
            this.formatPropertiesTabPage.dgViewAlarmLevel.SelectionChanged+=new EventHandler(DgViewAlarmLevel_SelectionChanged);
            this.formatPropertiesTabPage.btnEdit.Click += new EventHandler(BtnEdit_Click);

            
            for (int levelCount = 0; levelCount < 8; levelCount++)
            {
                int[] ctrls = new int[] { 2, 3, 5, 6, 8, 9 };

                // strLevelCount runs from "1" to "8", one per alarm level, and is joined into the
                // picker names looked up below.
                for (int loopCount = 0; loopCount < 8; loopCount++)
                {
                    CustomColorPicker ctrl = null;
                    string strLevelCount;
                    int iMenu;
                    iMenu = loopCount + 1;
                    strLevelCount = iMenu.ToString();

                    // The codes 2, 3, 5, 6, 8 and 9 pick the six picker suffixes. For example,
                    // level "3" with code 5 gives "clrLevel3RecTxt".
                    for (int ctrlCount = 0; ctrlCount < ctrls.Length; ctrlCount++)
                    {
                        iMenu = ctrls[ctrlCount];

                        switch (iMenu)
                        {
                             
                             case 2:
                                ctrl = GetColorPicker("clrLevel" + strLevelCount + "OccTxt");
                                break;
                             case 3:
                                ctrl = GetColorPicker("clrLevel" + strLevelCount + "OccBg");
                                break;
                             case 5:
                                ctrl = GetColorPicker("clrLevel" + strLevelCount + "RecTxt");
                                break;
                             case 6:
                                ctrl = GetColorPicker("clrLevel" + strLevelCount + "RecBg");
                                break;
                             case 8:
                                ctrl = GetColorPicker("clrLevel" + strLevelCount + "ConTxt");
                                break;
                             case 9:
                                ctrl = GetColorPicker("clrLevel" + strLevelCount + "ConBg");
                                break;
                        }
                        // Each level picker gets a GotFocus handler on its inner button and a
                        // MouseWheel handler on itself.
                        ctrl.colorPickerButton1.GotFocus += new EventHandler(ColorPicker_GotFocus);
                        ctrl.MouseWheel += new MouseEventHandler(ColorPicker_MouseWheel);
                    }
                    
                }
            }

            // The title and first-row pickers get only the mouse wheel handler, not the GotFocus
            // handler.
            this.formatPropertiesTabPage.clrTitle.MouseWheel += new MouseEventHandler(ColorPicker_MouseWheel);
            this.formatPropertiesTabPage.clrFirstText.MouseWheel += new MouseEventHandler(ColorPicker_MouseWheel);
            this.formatPropertiesTabPage.clrFirstBack.MouseWheel += new MouseEventHandler(ColorPicker_MouseWheel);

        }

        /// <summary>
        /// Leaving the line count box empty restores a value of 1.
        /// </summary>
        private void numNoOfLine_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.formatPropertiesTabPage.numNoOfLine.Text))
            {
                this.formatPropertiesTabPage.numNoOfLine.Value = 1;
            }
        }

        /// <summary>
        /// Leaving the height in dots empty restores a value of 8.
        /// </summary>
        private void numHightDots_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.formatPropertiesTabPage.numHightDots.Text))
            {
                this.formatPropertiesTabPage.numHightDots.Value = 8;
            }
        }
        /// <summary>
        /// This function handle Title color changed event of Title control’s colorPicker control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void clrTitle_SelectedColorChanged(object sender, EventArgs e)
        {
            // The title color is written to both the local copy and newPartLabelCDC, so the two
            // objects agree.
            this.alramLogDisplayCDC_LocalCopy.TitleTextColor = this.formatPropertiesTabPage.clrTitle.SelectedColor;
            ((AlarmLogDisplayCDC)this.newPartLabelCDC).TitleTextColor = this.formatPropertiesTabPage.clrTitle.SelectedColor;
        }

        /// <summary>
        /// Handle NoOfLine Value Change Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numNoOfLine_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from the height recalculation are logged as developer errors instead
                // of escaping the event.
                this.CalculateHeight();
            }
            catch(Exception e1)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e1.Message, e1.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// this function handle fontCmdEx Selected index changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FontCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ((AlarmLogDisplayCDC)this.newPartLabelCDC).FontIndex = this.formatPropertiesTabPage.FontCmbBx.SelectedIndex;
                ((AlarmLogDisplayCDC)this.newPartLabelCDC).FontType = Helper.GetAlarmLogDisplayFontTypeByFontIndex(((AlarmLogDisplayCDC)this.newPartLabelCDC).FontIndex);
                // The title editor's encoding follows the selected font index, so its byte limit
                // depends on that font's language encoding.
                alarmLogTabPage.txtgrid.TextEncoding = System.Text.Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(formatPropertiesTabPage.FontCmbBx.SelectedIndex));

                if (!alarmLogTabPage.chkUseTextManeger.Checked)
                {
                    // Titles are stored as text only when the text manager is off. The helper
                    // takes all four by ref; when it returns true, the possibly changed strings
                    // are written back to the entries and to header row 0.
                    string[] strValue = new string[] { lstSettinglistView[0].STitle, lstSettinglistView[1].STitle, lstSettinglistView[2].STitle, lstSettinglistView[3].STitle };
                    if (Helper.LimitTextBoxMaxByteLength(ref strValue, alarmLogTabPage.txtgrid.TextEncoding, alarmLogTabPage.txtgrid.MaxByteLength, XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_GENERAL_PROPERTIES_DIALOG_TITLE_50")))
                    {
                        lstSettinglistView[0].STitle = strValue[0];
                        lstSettinglistView[1].STitle = strValue[1];
                        lstSettinglistView[2].STitle = strValue[2];
                        lstSettinglistView[3].STitle = strValue[3];

                        alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells["Occurrence Time"].Value = lstSettinglistView[0].STitle;
                        alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells["Message"].Value = lstSettinglistView[1].STitle;
                        alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells["Recovery Time"].Value = lstSettinglistView[2].STitle;
                        alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells["Confirmation Time"].Value = lstSettinglistView[3].STitle;
                    }
                }

                // Height is recalculated last, after the font index and font type have been
                // stored.
                this.CalculateHeight();
            }
            catch(Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }
        /// <summary>
        /// this function handle magnificationWCmbBx & magnificationHCmbBx Selected index changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void magnificationCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Height is recalculated before the new magnification is written to
                // newPartLabelCDC. The sender is then identified by a case-insensitive name
                // comparison.
                this.CalculateHeight();

                if (this.formatPropertiesTabPage != null)
                {
                    ComboBoxEx obj = sender as ComboBoxEx;
                    if (string.Equals(obj.Name.ToLowerInvariant(), this.formatPropertiesTabPage.magnificationWcmbBx.Name.ToLowerInvariant()))
                    {
                        ((AlarmLogDisplayCDC)this.newPartLabelCDC).WidthMagnification = this.GetMagnification(obj);

                    }
                    else if (string.Equals(obj.Name.ToLowerInvariant(), this.formatPropertiesTabPage.magnificationHcmbBx.Name.ToLowerInvariant()))
                    {
                        ((AlarmLogDisplayCDC)this.newPartLabelCDC).HeightMagnification = this.GetMagnification(obj);
                    }
                }
            }
            catch(Exception e1)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e1.Message, e1.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Checked means automatic height from the number of lines, followed by a recalculation.
        /// Unchecked switches to manual height and resets the line count to 1. Either way,
        /// visibility is then updated.
        /// </summary>
        private void rbSetWithNoOfLine_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.formatPropertiesTabPage.rbSetWithNoOfLine.Checked)
                {
                    this.alramLogDisplayCDC_LocalCopy.AdjustHeightManually = eLineHeight.Auto;
                    this.CalculateHeight();

                }
                else
                {
                    this.alramLogDisplayCDC_LocalCopy.AdjustHeightManually = eLineHeight.Manually;
                    this.formatPropertiesTabPage.numNoOfLine.Value = 1;
                }
                this.SetLineSpacingValuesVisibility();
            }
            catch (Exception e1)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e1.Message, e1.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Auto shows the line count controls and hides the height in dots. Manually does the
        /// reverse. Only the dots box also changes its Enabled state.
        /// </summary>
        private void SetLineSpacingValuesVisibility()
        {
            if (this.alramLogDisplayCDC_LocalCopy.AdjustHeightManually == eLineHeight.Auto)
            {
                formatPropertiesTabPage.numHightDots.Enabled = false;
                formatPropertiesTabPage.numHightDots.Visible = false;
                formatPropertiesTabPage.lblNoOfLine.Visible = true;
                formatPropertiesTabPage.numNoOfLine.Visible = true;
                formatPropertiesTabPage.lblMagnifiH.Visible = true;
            }
            else
            {
                formatPropertiesTabPage.numHightDots.Enabled = true;
                formatPropertiesTabPage.numHightDots.Visible = true;
                formatPropertiesTabPage.lblNoOfLine.Visible = false;
                formatPropertiesTabPage.numNoOfLine.Visible = false;
                formatPropertiesTabPage.lblMagnifiH.Visible = false;
            }
        }


        /// <summary>
        /// Reads line count, line spacing and size from the Format tab and passes them to the
        /// overload, which fills height and rotationHeight by ref.
        /// </summary>
        private void CalculateHeight()
        {
            int height = 0;
            short rotationHeight = 0;

            // The spin values are cast to short to match the overload's parameters.
            short noOfLine = (short)this.formatPropertiesTabPage.numNoOfLine.Value;
            short lineSpacing = (short)this.formatPropertiesTabPage.integerLineSpacing.Value;

            this.CalculateHeight(noOfLine, ref height, ref rotationHeight, this.formatPropertiesTabPage.SizeIntegerInput.Value, lineSpacing);

            // height becomes the upper limit of the line count. The minimum is 1, except when
            // height is 0; then the range is 0 to 0.
            this.formatPropertiesTabPage.numNoOfLine.MaxValue = height;
            this.formatPropertiesTabPage.numNoOfLine.MinValue = (height == 0) ? 0 : 1;

            // Only in Auto mode is the computed rotationHeight shown. The line count label then
            // mirrors the dots value as text.
            if (this.alramLogDisplayCDC_LocalCopy.AdjustHeightManually == eLineHeight.Auto)
            {
                this.formatPropertiesTabPage.numHightDots.Value = rotationHeight;
                this.formatPropertiesTabPage.lblNoOfLine.Text=this.formatPropertiesTabPage.numHightDots.Value.ToString();
            }
        }


        #endregion
    }
}
