/*
 * Connects the General and Log tab controls of the alarm log display properties dialog to
 * alramLogDisplayCDC_LocalCopy, the working copy of the settings. Each control handler writes its
 * new state into that copy, and SetGernalTabInfo goes the other way, loading the copy into the
 * General tab controls. On the Log tab, the time-column and title checkboxes grey out cells of the
 * dgvShowItemsDetails preview grid. The text manager checkbox switches the grid's header row
 * between text looked up by text ID and plain titles held in lstSettinglistView, and also shows or
 * hides the text ID inputs and changes the font and color controls. The isInitializedDialog and
 * firstTime flags are shared state that decide where header titles are read from, so the order in
 * which they are set and cleared matters.
 */
using DevComponents.DotNetBar;
using DevComponents.Editors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindOINV3.FontManager;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Alarm Log Display Property Handler
    /// </summary>
    partial class AlramLogDisplayDlgHandler : DataDisplayPropertiesDlgHandler
    {
        #region 2.	Log tab

        /// <summary>
        /// Log Setting button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogSetting_Click(object sender, EventArgs e)
        {
            // DialogResult is read straight after the handler is constructed, with no show call
            // here, and SetRefreanceScreenName runs only when that result is anything other than
            // OK.
            AlarmLogSettingDlgHandler alarmlogsettingDlgHandler = new AlarmLogSettingDlgHandler(WNVManager.Default.alarmlogSettingsCDC);
            if (DialogResult.OK != alarmlogsettingDlgHandler.AlarmLogSettingDlg.DialogResult)
            {
                SetRefreanceScreenName();
            }
        }

        #endregion
        
        #region General Tab Event
        /// <summary>
        /// Value will update on changes..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startLineIntegerInput_ValueChanged(object sender, EventArgs e)
        {
            // A start line of exactly 1 enables the first-alarm-to-first-line checkbox, and any
            // other value disables it. Disabling it does not clear its checked state or
            // DisplayFirstAlarmToFirstLine.
            if (alarmLogDisplaynPropertiesGeneralTabPage.startLineIntegerInput.Value == 1)
            {
                alarmLogDisplaynPropertiesGeneralTabPage.chkDisplayFirstAlramtoFristList.Enabled = true;
            }
            else
            {
                alarmLogDisplaynPropertiesGeneralTabPage.chkDisplayFirstAlramtoFristList.Enabled = false;
            }
            // The value is stored whatever the enable result above, so the copy always follows the
            // input. The cast narrows it to short, so the input's range has to fit a short.
            alramLogDisplayCDC_LocalCopy.StartLineNo = (short)alarmLogDisplaynPropertiesGeneralTabPage.startLineIntegerInput.Value;
        }

        /// <summary>
        /// value will change according to selected Index
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sortCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetSortTypeCmbBxCDC();
        }

        /// <summary>
        /// Checkcondition according to selected Index
        /// </summary>
        private void SetSortTypeCmbBxCDC()
        {
            // Maps the combo index to a sort order: 0 is occurrence, 1 is recovery and 2 is
            // confirmation. With no selection (index -1) or any other index, the default branch
            // falls back to occurrence. This mapping must stay in step with SetSortTypeCmbBx,
            // which does the reverse.
            switch (alarmLogDisplaynPropertiesGeneralTabPage.sortCmbBx.SelectedIndex)
            {
                case 0:
                    {
                        alramLogDisplayCDC_LocalCopy.SortType = eSortOrder.DESC_OCCURRENCE;
                        break;
                    }
                case 1:
                    {
                        alramLogDisplayCDC_LocalCopy.SortType = eSortOrder.DESC_RECOVERY;
                        break;
                    }
                case 2:
                    {
                        alramLogDisplayCDC_LocalCopy.SortType = eSortOrder.DESC_CONFIRMATION;
                        break;
                    }
                default:
                    {
                        alramLogDisplayCDC_LocalCopy.SortType = eSortOrder.DESC_OCCURRENCE;
                        break;
                    }

            }
        }
        /// <summary>
        /// Initialize Default Value while click on Gernal Tab
        /// </summary>
        private void SetSortTypeCmbBx()
        {
            // This is the reverse of SetSortTypeCmbBxCDC. A SortType other than the three listed
            // leaves SelectedIndex unchanged. If sortCmbBx_SelectedIndexChanged is attached,
            // setting the index raises it, and the same sort type is written back because the two
            // mappings round-trip, for example DESC_RECOVERY to 1 and back to DESC_RECOVERY.
            switch (alramLogDisplayCDC_LocalCopy.SortType)
            {
                case eSortOrder.DESC_OCCURRENCE:
                    {
                        alarmLogDisplaynPropertiesGeneralTabPage.sortCmbBx.SelectedIndex = 0;
                        break;
                    }
                case eSortOrder.DESC_RECOVERY:
                    {
                        alarmLogDisplaynPropertiesGeneralTabPage.sortCmbBx.SelectedIndex = 1;
                        break;
                    }
                case eSortOrder.DESC_CONFIRMATION:
                    {
                        alarmLogDisplaynPropertiesGeneralTabPage.sortCmbBx.SelectedIndex = 2;
                        break;
                    }
            }
        }

     

        /// <summary>
        /// Select Display Screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkDisplayRefrencesScreen_CheckedChanged(object sender, EventArgs e)
        {
            // Each checkbox handler here copies only its own box's state, as an eCheckState from
            // GetCheckedStatusofCheckboxControl, into the matching flag. No handler touches any
            // other setting.
            alramLogDisplayCDC_LocalCopy.DisplayReferenceScreen = GetCheckedStatusofCheckboxControl(alarmLogDisplaynPropertiesGeneralTabPage.chkDisplayRefrencesScreen);
        }

        /// <summary>
        /// Update Value based on Selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkNotRecoveredConfirmedAlram_CheckedChanged(object sender, EventArgs e)
        {
            // The four recovered/confirmed combinations are independent flags, so any mix of them,
            // including none, can be stored.
            alramLogDisplayCDC_LocalCopy.NotRecoveredAndConfirmedAlarm = GetCheckedStatusofCheckboxControl(alarmLogDisplaynPropertiesGeneralTabPage.chkNotRecoveredConfirmedAlram);
        }

        
        /// <summary>
        /// Update Value based on Selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkNotRecoveredUnconfirmedAlram_CheckedChanged(object sender, EventArgs e)
        {
            alramLogDisplayCDC_LocalCopy.NotRecoveredAndUnconfirmedAlarm = GetCheckedStatusofCheckboxControl(alarmLogDisplaynPropertiesGeneralTabPage.chkNotRecoveredUnconfirmedAlram);
        }

       
        /// <summary>
        /// Actions according to Selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkDisplayFocusOnList_CheckedChanged(object sender, EventArgs e)
        {
            alramLogDisplayCDC_LocalCopy.DisplayFocusOnTheList = GetCheckedStatusofCheckboxControl(alarmLogDisplaynPropertiesGeneralTabPage.chkDisplayFocusOnList);
        }

        /// <summary>
        /// Update Value based on Selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkRecoveredConfirmedAlram_CheckedChanged(object sender, EventArgs e)
        {
            alramLogDisplayCDC_LocalCopy.RecoveredAndConfirmedAlarm = GetCheckedStatusofCheckboxControl(alarmLogDisplaynPropertiesGeneralTabPage.chkRecoveredConfirmedAlram);
        }

        /// <summary>
        /// Update Value based on Selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkRecoveredUnconfirmedAlram_CheckedChanged(object sender, EventArgs e)
        {
            alramLogDisplayCDC_LocalCopy.RecoveredAndUnConfirmedAlarm = GetCheckedStatusofCheckboxControl(alarmLogDisplaynPropertiesGeneralTabPage.chkRecoveredUnconfirmedAlram);
        }

       
        /// <summary>
        /// Actions according to Selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkDisplayFirstAlramtoFristList_CheckedChanged(object sender, EventArgs e)
        {
            alramLogDisplayCDC_LocalCopy.DisplayFirstAlarmToFirstLine = GetCheckedStatusofCheckboxControl(alarmLogDisplaynPropertiesGeneralTabPage.chkDisplayFirstAlramtoFristList);
        }


      
        /// <summary>
        /// SetGernalTabInfo detaches this handler while it loads the checkbox, so the load does not
        /// write OperateAlarmOnTheListDirectly back through it.
        /// </summary>
        private void chkOparateFirstAlram_CheckedChanged(object sender, EventArgs e)
        {
            alramLogDisplayCDC_LocalCopy.OperateAlarmOnTheListDirectly = GetCheckedStatusofCheckboxControl(alarmLogDisplaynPropertiesGeneralTabPage.chkOparateFirstAlram);
        }

        /// <summary>
        /// Enables the first alarm colour panel according to the check state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkChangeColorOffFirstAlarm_CheckedChanged(object sender, EventArgs e)
        {
            // The state is read from the format tab's checkbox, and the first-alarm panel is
            // enabled only when the result is E_CHECKED. Any exception is logged to the shared
            // error log and not rethrown. In that case the copy may already hold the new value
            // while the panel's enabled state is left as it was.
            try
            {
                alramLogDisplayCDC_LocalCopy.ChangeColorOfFirstAlarm = GetCheckedStatusofCheckboxControl(formatPropertiesTabPage.chkChangeColorOffFirstAlarm);

                if (alramLogDisplayCDC_LocalCopy.ChangeColorOfFirstAlarm == eCheckState.E_CHECKED)
                {
                    formatPropertiesTabPage.pnlFirstAlarm.Enabled = true;
                }
                else
                {
                    formatPropertiesTabPage.pnlFirstAlarm.Enabled = false;
                }
            }
            catch (Exception exc)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(exc.Message, exc.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

    

    /// <summary>
    /// Set setting..
    /// </summary>
    private void SetGernalTabInfo()
        {
            // Copies the local settings into the General tab controls: first the start line, then
            // the sort combo, then the focus combo, then each checkbox. If the ValueChanged
            // handler is attached, assigning the start line raises it, and that updates the enable
            // state of the first-alarm checkbox before the checkbox's own state is loaded.
            alarmLogDisplaynPropertiesGeneralTabPage.startLineIntegerInput.Value = alramLogDisplayCDC_LocalCopy.StartLineNo;
            SetSortTypeCmbBx();

            // Index 0 means REVERSE, and every other focus type shows as index 1.
            alarmLogDisplaynPropertiesGeneralTabPage.cmbFocus.SelectedIndex = ((alramLogDisplayCDC_LocalCopy.FocusType == FocusType.REVERSE) ? 0 : 1);

            // These checkboxes are set while their CheckedChanged handlers may still be attached.
            // Any handler raised here writes the value just loaded back into the copy, which
            // leaves the copy unchanged.
            SetCheckedStatusofCheckboxControl(alarmLogDisplaynPropertiesGeneralTabPage.chkDisplayFocusOnList, alramLogDisplayCDC_LocalCopy.DisplayFocusOnTheList);
            SetCheckedStatusofCheckboxControl(alarmLogDisplaynPropertiesGeneralTabPage.chkDisplayRefrencesScreen, alramLogDisplayCDC_LocalCopy.DisplayReferenceScreen);
            SetCheckedStatusofCheckboxControl(alarmLogDisplaynPropertiesGeneralTabPage.chkNotRecoveredConfirmedAlram, alramLogDisplayCDC_LocalCopy.NotRecoveredAndConfirmedAlarm);
            SetCheckedStatusofCheckboxControl(alarmLogDisplaynPropertiesGeneralTabPage.chkNotRecoveredUnconfirmedAlram, alramLogDisplayCDC_LocalCopy.NotRecoveredAndUnconfirmedAlarm);
            SetCheckedStatusofCheckboxControl(alarmLogDisplaynPropertiesGeneralTabPage.chkRecoveredUnconfirmedAlram, alramLogDisplayCDC_LocalCopy.RecoveredAndUnConfirmedAlarm);
            SetCheckedStatusofCheckboxControl(alarmLogDisplaynPropertiesGeneralTabPage.chkRecoveredConfirmedAlram, alramLogDisplayCDC_LocalCopy.RecoveredAndConfirmedAlarm);
            SetCheckedStatusofCheckboxControl(alarmLogDisplaynPropertiesGeneralTabPage.chkDisplayFirstAlramtoFristList, alramLogDisplayCDC_LocalCopy.DisplayFirstAlarmToFirstLine);

            // Only this handler is detached around the load and reattached straight afterwards, so
            // the programmatic set does not run it, while later user clicks are still recorded.
            alarmLogDisplaynPropertiesGeneralTabPage.chkOparateFirstAlram.CheckedChanged -= new System.EventHandler(this.chkOparateFirstAlram_CheckedChanged);
            SetCheckedStatusofCheckboxControl(alarmLogDisplaynPropertiesGeneralTabPage.chkOparateFirstAlram, alramLogDisplayCDC_LocalCopy.OperateAlarmOnTheListDirectly);
            alarmLogDisplaynPropertiesGeneralTabPage.chkOparateFirstAlram.CheckedChanged += new System.EventHandler(this.chkOparateFirstAlram_CheckedChanged);

        }
        #endregion

        #region Log Tab Event
        /// <summary>
        /// After the flag changes, the whole preview grid is recoloured rather than just the
        /// confirmation column, because the title row also depends on the Title flag.
        /// </summary>
        private void chkConfirmationTime_CheckedChanged(object sender, EventArgs e)
        {
            alramLogDisplayCDC_LocalCopy.ConfirmationTime = GetCheckedStatusofCheckboxControl(alarmLogTabPage.chkConfirmationTime);
            SetItemDataGridColor();
        }


        /// <summary>
        /// set the Data Gride View color
        /// </summary>
        /// <param name="rowNo"></param>
        /// <param name="colNo"></param>
        /// <param name="color"></param>
        void setCellForeColor(int rowNo, int colNo, Color color)
        {
            // rowNo and colNo must lie inside the grid's rows and columns, or the indexers throw
            // ArgumentOutOfRangeException.
            alarmLogTabPage.dgvShowItemsDetails.Rows[rowNo].Cells[colNo].Style.ForeColor = color;
        }
        /// <summary>
        /// Set the Data Gride View Color
        /// </summary>
        private void SetItemDataGridColor()
        {
      
            // This needs at least four rows and four columns in the preview grid and four entries
            // in ItamDataGridColumn. For each column i, the name in ItamDataGridColumn[i,0] picks
            // a colour from GetColumnWiseForeColor. Rows 1 to 3 take that colour. Row 0, the title
            // row, takes it only when Title is checked and is light gray otherwise. For example,
            // with Title checked and RecoveryTime unchecked, the "Recovery Time" column is light
            // gray in all four rows and "Message" is black.
            for (int i = 0; i < 4; i++)
            {
                // Getting column name
                string strColumnName = alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[i, 0];
                int coulmnNo = i;
                Color foreColor = GetColumnWiseForeColor(strColumnName);
                // Column check here
                for (int j = 0; j <= 3; j++)
                {
                    if (j == 0)     // Check for title check
                    {
                        if (alramLogDisplayCDC_LocalCopy.Title == eCheckState.E_CHECKED)
                            setCellForeColor(j, coulmnNo, foreColor);
                        else
                            setCellForeColor(j, coulmnNo, Color.LightGray);
                    }
                    else // Set color
                    {
                        setCellForeColor(j, coulmnNo, foreColor);
                    }
                }
            }
        }

        /// <summary>
        /// Update Fore color on the base of column name
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        private Color GetColumnWiseForeColor(string ColumnName)
        {
            // Only the three exact, case-sensitive time column names can turn gray. Any other
            // name, such as "Message", always returns black.
            Color columnWisecolor = Color.Black;

            switch(ColumnName)
            {
                case "Occurrence Time":
                    if(alramLogDisplayCDC_LocalCopy.OccurenceTime == eCheckState.E_UNCHECKED)
                    {
                        columnWisecolor = Color.LightGray;
                    }
                    break;

                case "Recovery Time":
                        if (alramLogDisplayCDC_LocalCopy.RecoveryTime == eCheckState.E_UNCHECKED)
                        {
                            columnWisecolor = Color.LightGray;
                        }
                        break;

                case "Confirmation Time":
                        if (alramLogDisplayCDC_LocalCopy.ConfirmationTime == eCheckState.E_UNCHECKED)
                        {
                            columnWisecolor = Color.LightGray;
                        }
                        break;
            }

            return columnWisecolor;

        }
        /// <summary>
        /// Set table cell Forecolor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Only the title row's look changes, so SetTitleColor is called rather than a full
            // repaint of every row.
            alramLogDisplayCDC_LocalCopy.Title = GetCheckedStatusofCheckboxControl(alarmLogTabPage.chkTitle);         
            SetTitleColor();
        }

        /// <summary>
        /// When Title is unchecked, row 0 is greyed directly in cells 0 to 3 and rows 1 to 3 keep
        /// their colours. When it is checked, the full recompute gives row 0 its column colours
        /// again, so the title of an unchecked time column stays gray.
        /// </summary>
        private void SetTitleColor()
        {
            if (alramLogDisplayCDC_LocalCopy.Title != eCheckState.E_CHECKED)
            {
                alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[0].Style.ForeColor = Color.LightGray;
                alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[1].Style.ForeColor = Color.LightGray;
                alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[2].Style.ForeColor = Color.LightGray;
                alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[3].Style.ForeColor = Color.LightGray;
            }
            else
            {
                SetItemDataGridColor();
            }
        }

        private void chkOccurrenceTime_CheckedChanged(object sender, EventArgs e)
        {
            alramLogDisplayCDC_LocalCopy.OccurenceTime = GetCheckedStatusofCheckboxControl(alarmLogTabPage.chkOccurrenceTime);
            SetItemDataGridColor();
        }

        private void chkRecoveryTime_CheckedChanged(object sender, EventArgs e)
        {
            alramLogDisplayCDC_LocalCopy.RecoveryTime = GetCheckedStatusofCheckboxControl(alarmLogTabPage.chkRecoveryTime);
            SetItemDataGridColor();
        }
        private void chkUseTextManeger_CheckedChanged(object sender, EventArgs e)
        {
            // Both flags are cleared before the refresh. With isInitializedDialog false,
            // SetTextManegerValue skips saving the current header text into lstSettinglistView.
            // With firstTime false, the unchecked branch takes titles from lstSettinglistView
            // rather than from the original ItemDataStruct. The calls then update visibility,
            // header text, the font combo and the TMC color buttons, in that order.
            isInitializedDialog = false;
            firstTime = false;
            alramLogDisplayCDC_LocalCopy.UseTextBrowser = GetCheckedStatusofCheckboxControl(alarmLogTabPage.chkUseTextManeger);
            VisibleTitelBoxControl();

            SetTextManegerValue();
            setFontTitleVisibility();
            setTMCButtonVisibility();
        }

        private void setTMCButtonVisibility()
        {
            // The TMC buttons on the title and first-text pickers are shown only while the text
            // manager checkbox is ticked. When it is cleared, any picker still holding a TMC color
            // is reset to its default. Only the title reset calls clrTitle_SelectedColorChanged by
            // hand, so that change is passed on the same way a user pick would be. The first-text
            // reset calls no handler here.
            bool useTMCColor = alarmLogTabPage.chkUseTextManeger.Checked;
            this.formatPropertiesTabPage.clrTitle.ShowTMCBtn = useTMCColor;             
            this.formatPropertiesTabPage.clrFirstText.ShowTMCBtn = useTMCColor;
            if (!useTMCColor)
            {
                if (formatPropertiesTabPage.clrTitle.IsTMCColor())
                {
                    formatPropertiesTabPage.clrTitle.SelectedColor = setDefaultColor(AlarmLogDisplayColorPicker.Title);
                    clrTitle_SelectedColorChanged(new object(), new EventArgs());
                }


                if (formatPropertiesTabPage.clrFirstText.IsTMCColor())
                {
                    formatPropertiesTabPage.clrFirstText.SelectedColor = setDefaultColor(AlarmLogDisplayColorPicker.FirstText);
                }
            }
            SetTextColorTMCBtn(useTMCColor);
        }
        private Color setDefaultColor(AlarmLogDisplayColorPicker colorPicker)
        {
            Color defaultcolor = Color.Black;

            // The current OI type decides which default table is used, one for color types and one
            // for monochrome types. A picker value not listed in either table keeps Color.Black.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
            {
                defaultcolor = SetDefaultColorValuesForColorOI(colorPicker);
            }                                                                                                                       
            else
            {
                defaultcolor = SetDefaultColorValuesForMonochromeOI(colorPicker);
            }

            return defaultcolor;
        }

        private Color SetDefaultColorValuesForColorOI(AlarmLogDisplayColorPicker colorPicker)
        {
            Color defaultColor = Color.Black;

            switch (colorPicker)
            {
                case AlarmLogDisplayColorPicker.Title:
                     defaultColor = Color.Black;
                    break;
                case AlarmLogDisplayColorPicker.FirstText:
                    // With HexNumber, int.Parse reads an eight-digit hex string whose top bit is
                    // set as a negative two's-complement int instead of overflowing.
                    // Color.FromArgb(int) then reads that int as AARRGGBB.
                    defaultColor = Color.FromArgb(int.Parse("FF000000", System.Globalization.NumberStyles.HexNumber));
                    break;
                case AlarmLogDisplayColorPicker.UnConservedAlarm:
                    defaultColor = Color.FromArgb(int.Parse("FF000000", System.Globalization.NumberStyles.HexNumber));
                    break;
            }

            return defaultColor;
        }

        private Color SetDefaultColorValuesForMonochromeOI(AlarmLogDisplayColorPicker colorPicker)
        {
            Color defaultColor = Color.Black;

            switch (colorPicker)
            {
                case AlarmLogDisplayColorPicker.Title:
                    defaultColor = Color.Black;
                    break;
                case AlarmLogDisplayColorPicker.FirstText:
                    defaultColor = Color.FromArgb(int.Parse("FF000000", System.Globalization.NumberStyles.HexNumber));
                    break;
                case AlarmLogDisplayColorPicker.UnConservedAlarm:
                    defaultColor = Color.FromArgb(int.Parse("FF000000", System.Globalization.NumberStyles.HexNumber));
                    break;
            }

            return defaultColor;
        }


        private void setFontTitleVisibility()
        {           
            // While the text manager is in use the font combo is disabled, so the font can only be
            // chosen when plain titles are used.
            if(alramLogDisplayCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED)                                                              
                formatPropertiesTabPage.FontCmbBx.Enabled = false;                                                                              
            else
                formatPropertiesTabPage.FontCmbBx.Enabled = true;
        }
        /// <summary>
        /// Set Value of Text Manegaer
        /// </summary>
        private void SetTextManegerValue()
        {
            // In the checked branch, when isInitializedDialog is set, the header row's current
            // texts are first saved as STitle into lstSettinglistView entries 0 to 3 by cell
            // position, so that titles typed by the user survive a later switch back. Each header
            // cell then gets the message browser text for the TextID of the list entry that
            // GetColumnIndexAsPerDefaultColumnsSequence returns for that column's name. A null
            // cell Value makes ToString throw.
            if (alramLogDisplayCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED)
            {
                // Updating the data source on the base of data grid view coloums.
                if (isInitializedDialog)
                {
                    lstSettinglistView[0].STitle = alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[0].Value.ToString();
                    lstSettinglistView[1].STitle = alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[1].Value.ToString();
                    lstSettinglistView[2].STitle = alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[2].Value.ToString();
                    lstSettinglistView[3].STitle = alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[3].Value.ToString();
                }
                // The lookup uses the message browser's DisplayTextGroupIndex, so the header shows
                // text from whichever group that property selects.
                alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[0].Value = CDC.Helper.GetTextByTextIDForDisplay(WNVManager.Default.MessageBrowserCDC, lstSettinglistView[GetColumnIndexAsPerDefaultColumnsSequence(alarmLogTabPage.dgvShowItemsDetails.Columns[0].Name)].TextID, WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex);
                alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[1].Value = CDC.Helper.GetTextByTextIDForDisplay(WNVManager.Default.MessageBrowserCDC, lstSettinglistView[GetColumnIndexAsPerDefaultColumnsSequence(alarmLogTabPage.dgvShowItemsDetails.Columns[1].Name)].TextID, WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex);
                alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[2].Value = CDC.Helper.GetTextByTextIDForDisplay(WNVManager.Default.MessageBrowserCDC, lstSettinglistView[GetColumnIndexAsPerDefaultColumnsSequence(alarmLogTabPage.dgvShowItemsDetails.Columns[2].Name)].TextID, WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex);
                alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[3].Value = CDC.Helper.GetTextByTextIDForDisplay(WNVManager.Default.MessageBrowserCDC, lstSettinglistView[GetColumnIndexAsPerDefaultColumnsSequence(alarmLogTabPage.dgvShowItemsDetails.Columns[3].Name)].TextID, WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex);
            }
            else
            {
                // On the first pass, the titles come from the original settings' ItemDataStruct by
                // cell position, and firstTime is then cleared so that later switches read
                // lstSettinglistView. After that, each header cell is addressed by its column name
                // and filled with the STitle of the list entry for that same name. The result
                // therefore depends only on names, and the DisplayIndex sort only sets the order
                // in which the cells are assigned.
                if (firstTime)
                {
                    alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[0].Value = alramLogDisplay_Original.ItemDataStruct[0].sTitle;
                    alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[1].Value = alramLogDisplay_Original.ItemDataStruct[1].sTitle;
                    alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[2].Value = alramLogDisplay_Original.ItemDataStruct[2].sTitle;
                    alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[3].Value = alramLogDisplay_Original.ItemDataStruct[3].sTitle;
                    firstTime = false;
                }
                else
                {
                    List<DataGridViewColumn> TempColumnList = new List<DataGridViewColumn>();
                    foreach (DataGridViewColumn gridColumn in alarmLogTabPage.dgvShowItemsDetails.Columns)
                    {
                        TempColumnList.Add(gridColumn);
                    }
                    List<DataGridViewColumn> SortedColumnList = TempColumnList.OrderBy(a => a.DisplayIndex).ToList();
                    alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[SortedColumnList[0].Name].Value = lstSettinglistView[GetColumnIndexAsPerDefaultColumnsSequence(SortedColumnList[0].Name)].STitle;
                    alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[SortedColumnList[1].Name].Value = lstSettinglistView[GetColumnIndexAsPerDefaultColumnsSequence(SortedColumnList[1].Name)].STitle;
                    alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[SortedColumnList[2].Name].Value = lstSettinglistView[GetColumnIndexAsPerDefaultColumnsSequence(SortedColumnList[2].Name)].STitle;
                    alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[SortedColumnList[3].Name].Value = lstSettinglistView[GetColumnIndexAsPerDefaultColumnsSequence(SortedColumnList[3].Name)].STitle;
                    // EndEdit commits any edit still pending in the grid, so the new titles are
                    // not overwritten by a cell that is still being edited.
                    alarmLogTabPage.dgvShowItemsDetails.EndEdit();
                }

                // The font handler is called directly, with the font combo as sender, so the font
                // is applied again now that the combo is enabled and the headers hold plain text.
                // This happens only in the unchecked branch.
                FontCmbBx_SelectedIndexChanged(formatPropertiesTabPage.FontCmbBx, new EventArgs());
            }
        }

        /// <summary>
        /// Set Display; Visibility base on User Information..
        /// </summary>
        private void VisibleTitelBoxControl()
        {
            // All twelve controls (four text ID inputs, four text ID buttons and four labels) are
            // shown only while UseTextBrowser is E_CHECKED and are hidden for any other state.
            bool bstatus;
            if (alramLogDisplayCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED)
            {
                bstatus = true;
            }
            else
            {
                bstatus = false;
            }

            alarmLogTabPage.intOccurence.Visible = bstatus;

            alarmLogTabPage.intMessage.Visible = bstatus;
            alarmLogTabPage.intConfirmation.Visible = bstatus;
            alarmLogTabPage.intRecoveryTime.Visible = bstatus;

            alarmLogTabPage.btnTextId1.Visible = bstatus;
            alarmLogTabPage.btnTextId2.Visible = bstatus;
            alarmLogTabPage.btnTextId3.Visible = bstatus;
            alarmLogTabPage.btnTextId4.Visible = bstatus;

          
            alarmLogTabPage.lblOccurenceTime.Visible = bstatus;
            alarmLogTabPage.lblMessage.Visible = bstatus;
            alarmLogTabPage.lblRecoveryTime.Visible = bstatus;
            alarmLogTabPage.lblConfirmationTime.Visible = bstatus;

        }
       
        /// <summary>
        /// Event handler for Text ID button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTextID_Click(object sender, EventArgs e)
        {
            // The sender is matched to a button by its Name. Button 1 is occurrence, 2 is message,
            // 3 is recovery time and 4 is confirmation. A sender that is not a ButtonX gives null
            // and then throws on Name. A ButtonX that matches none of the four does nothing.
            ButtonX textid = sender as ButtonX;
            
            if (textid.Name == alarmLogTabPage.btnTextId1.Name)
            {
                SetSelectedTextID(alarmLogTabPage.intOccurence, alarmLogTabPage.intOccurence.Value);
                UpdateTextOnTextIDChanged(alarmLogTabPage.intOccurence.Value);
            }
            else if (textid.Name == alarmLogTabPage.btnTextId2.Name)
            {
                SetSelectedTextID(alarmLogTabPage.intMessage, alarmLogTabPage.intMessage.Value);
                UpdateTextOnTextIDChanged(alarmLogTabPage.intMessage.Value);
            }
            else if (textid.Name == alarmLogTabPage.btnTextId3.Name)
            {
                SetSelectedTextID(alarmLogTabPage.intRecoveryTime, alarmLogTabPage.intRecoveryTime.Value);
                UpdateTextOnTextIDChanged(alarmLogTabPage.intRecoveryTime.Value);
            }
            else if (textid.Name == alarmLogTabPage.btnTextId4.Name)
            {
                SetSelectedTextID(alarmLogTabPage.intConfirmation, alarmLogTabPage.intConfirmation.Value);
                UpdateTextOnTextIDChanged(alarmLogTabPage.intConfirmation.Value);
            }
        }
        /// <summary>
        /// update text id changes
        /// </summary>
        /// <param name="selectedTextID"></param>
        private void UpdateTextOnTextIDChanged(int selectedTextID)
        {                      
            // The preview grid is refilled every time, whether or not the text ID changed or the
            // browser was cancelled.
            FillDataOnDataItemGried();
        }
        /// <summary>
        /// Get Selected Text ID
        /// </summary>
        /// <param name="intInput"></param>
        /// <param name="selectedTextID"></param>
        private void SetSelectedTextID(IntegerInput intInput, int selectedTextID)
        {
            // The text browser opens at the current ID. Only an OK result copies the browser's
            // SelectedTextID into the input. A cancel leaves the input, and any ValueChanged it
            // would raise, untouched.
            TextBrowserDialogHandler messageBrowser = new TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC, selectedTextID);
            if (DialogResult.OK == messageBrowser.TextManagerDlg.DialogResult)
            {
                intInput.Value = WNVManager.Default.MessageBrowserCDC.SelectedTextID;
            }
        }
        /// <summary>
        /// Select Cells
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnInpipWord_ValueChanged(object sender, EventArgs e)
        {
            // The edit is routed by the row of the first selected cell: row 0 holds the title, 1
            // the width, 2 the date format and 3 is passed to OnInpipWordThirdValue. Rows other
            // than these skip straight to the refill. With rows but no selected cell,
            // SelectedCells[0] throws.
            if (alarmLogTabPage.dgvShowItemsDetails.RowCount > 0)
            {
                switch (alarmLogTabPage.dgvShowItemsDetails.SelectedCells[0].RowIndex)
                {
                    case 0:
                        {
                            OnInpipWordZeroValue(alarmLogTabPage.dgvShowItemsDetails);
                            break;
                        }
                    case 1:
                        {
                            OnInpipWordFirstValue(alarmLogTabPage.dgvShowItemsDetails);
                            break;
                        }
                    case 2:
                        {
                            OnInpipWordSecondValue(alarmLogTabPage.dgvShowItemsDetails);
                            break;
                        }
                    case 3:
                        {
                            OnInpipWordThirdValue(alarmLogTabPage.dgvShowItemsDetails);
                            break;
                        }
                }
                FillDataOnDataItemGried();
            }

        }

        /// <summary>
        /// Update Screen Control
        /// </summary>
        private void OnInpipWordZeroValue(DataGridView dgvitem)
        {
            // Column names are matched exactly, and each maps to a fixed list index whatever its
            // display position: 0 is occurrence, 1 is message, 2 is recovery and 3 is
            // confirmation. The typed title is stored only while the text manager is off, because
            // otherwise the header text comes from text IDs.
            if (dgvitem.SelectedCells[0].OwningColumn.Name == "Occurrence Time")
            {
                if (alramLogDisplayCDC_LocalCopy.UseTextBrowser == eCheckState.E_UNCHECKED)
                {
                    // Updating the data source on the base of data grid view coloums.
                    lstSettinglistView[0].STitle = alarmLogTabPage.txtgrid.Text;
                }
            }
            else if (dgvitem.SelectedCells[0].OwningColumn.Name == "Message")
            {
                if (alramLogDisplayCDC_LocalCopy.UseTextBrowser == eCheckState.E_UNCHECKED)
                {
                    // Updating the data source on the base of data grid view coloums.
                    lstSettinglistView[1].STitle = alarmLogTabPage.txtgrid.Text;
                }

            }
            else if (dgvitem.SelectedCells[0].OwningColumn.Name == "Recovery Time")
            {
                if (alramLogDisplayCDC_LocalCopy.UseTextBrowser == eCheckState.E_UNCHECKED)
                {
                    // Updating the data source on the base of data grid view coloums.
                    lstSettinglistView[2].STitle = alarmLogTabPage.txtgrid.Text;
                }
            }
            else if (dgvitem.SelectedCells[0].OwningColumn.Name == "Confirmation Time")
            {
                if (alramLogDisplayCDC_LocalCopy.UseTextBrowser == eCheckState.E_UNCHECKED)
                {
                    // Updating the data source on the base of data grid view coloums.
                    lstSettinglistView[3].STitle = alarmLogTabPage.txtgrid.Text;
                }
            }
        }
        /// <summary>
        /// Update Width for the Datagrid column
        /// </summary>
        private void OnInpipWordFirstValue(DataGridView dgvitem)
        {
            // Convert.ToByte throws OverflowException for a value outside 0 to 255, so a width of
            // 300 throws here instead of being stored. The message column's width is stored only
            // while inpLimitsSet is true.
            if (dgvitem.SelectedCells[0].OwningColumn.Name == "Occurrence Time")
            {
                lstSettinglistView[0].WidthOfColumn = System.Convert.ToByte(alarmLogTabPage.intgrid.Value);
            }
            else if (dgvitem.SelectedCells[0].OwningColumn.Name == "Message")
            {
                if (inpLimitsSet)
                {
                    lstSettinglistView[1].WidthOfColumn = System.Convert.ToByte(alarmLogTabPage.intgrid.Value);
                }
            }
            else if (dgvitem.SelectedCells[0].OwningColumn.Name == "Recovery Time")
            {
                lstSettinglistView[2].WidthOfColumn = System.Convert.ToByte(alarmLogTabPage.intgrid.Value);
            }
            else if (dgvitem.SelectedCells[0].OwningColumn.Name == "Confirmation Time")
            {
                lstSettinglistView[3].WidthOfColumn = System.Convert.ToByte(alarmLogTabPage.intgrid.Value);
            }
        }
        /// <summary>
        /// update Date formate for the datagrid column -  Index value not match with current formate
        /// </summary>
        private void OnInpipWordSecondValue(DataGridView dgvitem)
        {
            // An empty or null combo text leaves every date type unchanged. Otherwise
            // GetDateFormat converts the displayed text for the selected column, using the same
            // fixed list indices as above.
            if (!string.IsNullOrEmpty(alarmLogTabPage.cmbgrid.Text))
            {
                if (dgvitem.SelectedCells[0].OwningColumn.Name == "Occurrence Time")
                {
                    lstSettinglistView[0].DateType = GetDateFormat(alarmLogTabPage.cmbgrid.Text);
                }
                else if (dgvitem.SelectedCells[0].OwningColumn.Name == "Message")
                {
                    lstSettinglistView[1].DateType = GetDateFormat(alarmLogTabPage.cmbgrid.Text);
                }
                else if (dgvitem.SelectedCells[0].OwningColumn.Name == "Recovery Time")
                {
                    lstSettinglistView[2].DateType = GetDateFormat(alarmLogTabPage.cmbgrid.Text);
                }
                else if (dgvitem.SelectedCells[0].OwningColumn.Name == "Confirmation Time")
                {
                    lstSettinglistView[3].DateType = GetDateFormat(alarmLogTabPage.cmbgrid.Text);
                }
            }
        }

        #endregion
    }
}
