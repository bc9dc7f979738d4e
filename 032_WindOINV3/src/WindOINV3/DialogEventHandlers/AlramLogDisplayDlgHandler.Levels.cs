/*
 * Drives the alarm-level grid on the format tab of the alarm log display properties dialog: eight
 * rows, one per alarm level, whose color cells are covered by color picker controls and whose
 * blink cells hold the FlashY or FlashN text. InitColorPickerAndFlash loads the grid and pickers
 * from alramLogDisplayCDC_LocalCopy, and TabControl1_SelectedTabChanged moves the pickers over
 * their cells the first time the format tab is shown. BtnEdit_Click merges the selected rows into
 * one level object, opens the level edit handler, and writes back only the properties that all
 * selected rows shared. Other handlers keep the Edit button, row selection and blink toggling in
 * step with user input, draw a two-line grouped header using the shared topOfDg, leftOfDg,
 * heightOfDg and widthOfDg fields, and switch the size controls. Each event handler catches any
 * exception and records it in the error log as a developer error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindLDR.Globals.ResourceManagement;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.Drawing;
using DevComponents.DotNetBar;

namespace WindOINV3.DialogEventHandlers
{
    internal partial class AlramLogDisplayDlgHandler : DataDisplayPropertiesDlgHandler
    {
        #region - Alarm Log Display
        /// <summary>
        /// Copies the eight level settings from the local CDC copy into the grid: the show checkbox
        /// in column 1, the six color pickers, and FlashY/FlashN text in blink columns 4, 7 and 10.
        /// The grid needs at least eight rows and LevelColorLst at least eight entries, or indexing
        /// throws.
        /// </summary>
        private void InitColorPickerAndFlash()
        {
            // Read once and passed only to the text-color pickers; background pickers always
            // receive false here.
            bool useTextMngr = alarmLogTabPage.chkUseTextManeger.Checked;

            // Row index i is level i + 1, so rows 0 to 7 cover levels 1 to 8.
            for (int i = 0; i < 8; i++)
            {
                formatPropertiesTabPage.dgViewAlarmLevel.Rows[i].Cells[1].Value = (alramLogDisplayCDC_LocalCopy.LevelColorLst[i].ShowLevel == eCheckState.E_CHECKED) ? true : false;
                CustomColorPicker clrPickerRef = null;
                // The level number becomes part of the picker name; for example, row 2 gives "3",
                // which looks up "clrLevel3OccTxt".
                string tempStr = (i + 1).ToString();
                // Columns come in three groups of text picker, background picker and blink cell:
                // 2–4 occurred, 5–7 recovered, 8–10 confirmed. Any column past 10 matches no case
                // and is left alone.
                for (int j = 2; j < formatPropertiesTabPage.dgViewAlarmLevel.ColumnCount; j++)
                {
                    switch (j)
                    {
                        case 2:
                            clrPickerRef = GetColorPicker("clrLevel" + tempStr + "OccTxt");
                            // Text pickers get the text manager checkbox state as the second
                            // argument and false as the third; background pickers below get false
                            // and true.
                            SetLevelColorInfo(ref clrPickerRef, useTextMngr, false, alramLogDisplayCDC_LocalCopy.LevelColorLst[i].OccTextColor);
                            break;
                        case 3:
                            clrPickerRef = GetColorPicker("clrLevel" + tempStr + "OccBg");
                            SetLevelColorInfo(ref clrPickerRef, false, true, alramLogDisplayCDC_LocalCopy.LevelColorLst[i].OccBackGroundColor);
                            // A background color whose Name is "0" is shown through the picker's
                            // none button rather than as a selected color. BtnEdit_Click applies
                            // the same test when it writes colors back.
                            if (alramLogDisplayCDC_LocalCopy.LevelColorLst[i].OccBackGroundColor.Name == "0")
                                clrPickerRef.NoneBtnFunction();
                            break;
                        case 4:
                            // The blink cell shows FlashY only when the stored value is
                            // AlarmFlash.On; any other value shows FlashN.
                            formatPropertiesTabPage.dgViewAlarmLevel.Rows[i].Cells[j].Value = (alramLogDisplayCDC_LocalCopy.LevelColorLst[i].OccBlink == AlarmFlash.On) ? FlashY : FlashN;
                            break;
                        case 5:
                            clrPickerRef = GetColorPicker("clrLevel" + tempStr + "RecTxt");
                            SetLevelColorInfo(ref clrPickerRef, useTextMngr, false, alramLogDisplayCDC_LocalCopy.LevelColorLst[i].RecTextColor);
                            break;
                        case 6:
                            clrPickerRef = GetColorPicker("clrLevel" + tempStr + "RecBg");
                            SetLevelColorInfo(ref clrPickerRef, false, true, alramLogDisplayCDC_LocalCopy.LevelColorLst[i].RecBackGroundColor);
                            if (alramLogDisplayCDC_LocalCopy.LevelColorLst[i].RecBackGroundColor.Name == "0")
                                clrPickerRef.NoneBtnFunction();
                            break;
                        case 7:
                            formatPropertiesTabPage.dgViewAlarmLevel.Rows[i].Cells[j].Value = (alramLogDisplayCDC_LocalCopy.LevelColorLst[i].RecBlink == AlarmFlash.On) ? FlashY : FlashN;
                            break;
                        case 8:
                            clrPickerRef = GetColorPicker("clrLevel" + tempStr + "ConTxt");
                            SetLevelColorInfo(ref clrPickerRef, useTextMngr, false, alramLogDisplayCDC_LocalCopy.LevelColorLst[i].ConTextColor);
                            break;
                        case 9:
                            clrPickerRef = GetColorPicker("clrLevel" + tempStr + "ConBg");
                            SetLevelColorInfo(ref clrPickerRef, false, true, alramLogDisplayCDC_LocalCopy.LevelColorLst[i].ConBackGroundColor);
                            if (alramLogDisplayCDC_LocalCopy.LevelColorLst[i].ConBackGroundColor.Name == "0")
                                clrPickerRef.NoneBtnFunction();
                            break;
                        case 10:
                            formatPropertiesTabPage.dgViewAlarmLevel.Rows[i].Cells[j].Value = (alramLogDisplayCDC_LocalCopy.LevelColorLst[i].ConBlink == AlarmFlash.On) ? FlashY : FlashN;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// On the first switch to tab index 3, places each of the 48 color pickers (8 rows by 6
        /// columns) at the top-left corner of its grid cell. Clearing firstTimeGotoFormat means
        /// later tab switches never move them again.
        /// </summary>
        private void TabControl1_SelectedTabChanged(object sender, EventArgs e)
        {
            try
            {
                if (firstTimeGotoFormat && partObjectPropertiesDialog.tabControl1.SelectedTabIndex == 3)
                {
                    firstTimeGotoFormat = false;
                    // Only the picker columns need placing. Column 1 and the blink columns 4, 7
                    // and 10 are ordinary grid cells.
                    int[] itemsNeedPosition = new int[] { 2, 3, 5, 6, 8, 9 };
                    for(int i=0;i<8;++i)
                    {
                        CustomColorPicker cpSelected = null;
                        string tempStr = "";
                        tempStr = (i + 1).ToString();
                        for (int j = 0; j < itemsNeedPosition.Length; ++j)
                        {
                            // GetCellDisplayRectangle returns a rectangle relative to the grid and
                            // an empty one for cells that are not displayed. Placement therefore
                            // waits until the format tab is actually selected.
                            Point position = formatPropertiesTabPage.dgViewAlarmLevel.GetCellDisplayRectangle(itemsNeedPosition[j], i, false).Location;
                            switch (itemsNeedPosition[j])
                            {
                                case 2:
                                    cpSelected = GetColorPicker("clrLevel" + tempStr + "OccTxt");
                                    break;
                                case 3:
                                    cpSelected = GetColorPicker("clrLevel" + tempStr + "OccBg");
                                    break;
                                case 5:
                                    cpSelected = GetColorPicker("clrLevel" + tempStr + "RecTxt");
                                    break;
                                case 6:
                                    cpSelected = GetColorPicker("clrLevel" + tempStr + "RecBg");
                                    break;
                                case 8:
                                    cpSelected = GetColorPicker("clrLevel" + tempStr + "ConTxt");
                                    break;
                                case 9:
                                    cpSelected = GetColorPicker("clrLevel" + tempStr + "ConBg");
                                    break;
                            }
                            // Adding the grid's own Location turns the cell position into
                            // coordinates of the grid's parent, so a picker that shares that
                            // parent lands exactly over the cell.
                            cpSelected.Location = new Point(formatPropertiesTabPage.dgViewAlarmLevel.Location.X + position.X, formatPropertiesTabPage.dgViewAlarmLevel.Location.Y + position.Y);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }
        /// <summary>
        /// Enables the Edit button while at least one row is selected. BtnEdit_Click relies on
        /// this, because it reads SelectedRows[0].
        /// </summary>
        public void DgViewAlarmLevel_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (formatPropertiesTabPage.dgViewAlarmLevel.SelectedRows.Count == 0)
                    formatPropertiesTabPage.btnEdit.Enabled = false;
                else
                    formatPropertiesTabPage.btnEdit.Enabled = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Edits one or more selected levels together. It builds a reference level from the first
        /// selected row and marks, for each of ten properties, whether every other selected row
        /// agrees with it. It then hands both to the level edit handler and applies the returned
        /// values only to properties marked as shared.
        /// </summary>
        public void BtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                #region -Initial values
                AlarmLogDisplayLevelCDC alarmLogDisplayLevelCDC = new AlarmLogDisplayLevelCDC();
                List<int> selectedLevel = new List<int>();
                List<bool> isSameLstOfCDCExceptSelectedLevel = new List<bool>();
                bool isSameLevelShowLevelOfCDCExceptSelectedLevel = true;
                bool isSameLevelOccTxtOfCDCExceptSelectedLevel = true;
                bool isSameLevelOccBackGroundOfCDCExceptSelectedLevel = true;
                bool isSameLevelOccBlinkOfCDCExceptSelectedLevel = true;
                bool isSameLevelRecTxtOfCDCExceptSelectedLevel = true;
                bool isSameLevelRecBackGroundOfCDCExceptSelectedLevel = true;
                bool isSameLevelRecBlinkOfCDCExceptSelectedLevel = true;
                bool isSameLevelConTxtOfCDCExceptSelectedLevel = true;
                bool isSameLevelConBackGroundOfCDCExceptSelectedLevel = true;
                bool isSameLevelConBlinkOfCDCExceptSelectedLevel = true;
                #endregion

                #region -Collect Selected level cdcs
                // Collects 1-based level numbers in ascending order; for example, selected row
                // indexes 4 and 1 give the list [2, 5].
                formatPropertiesTabPage.dgViewAlarmLevel.SelectedRows.Cast<DataGridViewRow>().ToList().ForEach(row => { selectedLevel.Add(row.Index + 1); });
                selectedLevel.Sort();

                // SelectedRows[0] is the first entry of the grid's selection collection, which is
                // not necessarily the lowest row. With nothing selected, this throws and the click
                // is only logged.
                int selectedRowIndex = formatPropertiesTabPage.dgViewAlarmLevel.SelectedRows[0].Index;
                SetSingleLevelCDC(alarmLogDisplayLevelCDC, selectedRowIndex);
                #endregion

                #region -Check IsSame
                CustomColorPicker colorpickerTemp = new CustomColorPicker();
                // Each flag starts true and is cleared the first time another selected row differs
                // from the reference, and it never becomes true again. For example, if rows 1 and
                // 3 share an occurred text color but have different recovered backgrounds, only
                // the recovered background flag ends false.
                if (formatPropertiesTabPage.dgViewAlarmLevel.SelectedRows.Count > 1)
                {
                    for (int i = 1; i < formatPropertiesTabPage.dgViewAlarmLevel.SelectedRows.Count; ++i)
                    {
                        // Show state comes from the checkbox cell in column 1, converted with
                        // Convert.ToBoolean.
                        eCheckState tempEcheckstate = Convert.ToBoolean(formatPropertiesTabPage.dgViewAlarmLevel.SelectedRows[i].Cells[1].Value) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                        isSameLevelShowLevelOfCDCExceptSelectedLevel = (tempEcheckstate != alarmLogDisplayLevelCDC.ShowLevel) ? false : isSameLevelShowLevelOfCDCExceptSelectedLevel;

                        AlarmFlash tempFlash = new AlarmFlash();
                        string tempStr = (formatPropertiesTabPage.dgViewAlarmLevel.SelectedRows[i].Index + 1).ToString();
                        colorpickerTemp = GetColorPicker("clrLevel" + tempStr + "OccTxt");
                        // Colors are compared using the pickers' live SelectedColor, not the local
                        // CDC copy. System.Drawing.Color inequality also checks known-color state,
                        // so a named color and an equal ARGB value count as different.
                        isSameLevelOccTxtOfCDCExceptSelectedLevel = (colorpickerTemp.SelectedColor != alarmLogDisplayLevelCDC.OccTextColor) ? false : isSameLevelOccTxtOfCDCExceptSelectedLevel;
                        colorpickerTemp = GetColorPicker("clrLevel" + tempStr + "OccBg");
                        isSameLevelOccBackGroundOfCDCExceptSelectedLevel = (colorpickerTemp.SelectedColor != alarmLogDisplayLevelCDC.OccBackGroundColor) ? false : isSameLevelOccBackGroundOfCDCExceptSelectedLevel;
                        // Blink is read from the cell text; anything other than FlashY counts as
                        // AlarmFlash.OFF.
                        tempFlash = (((string)formatPropertiesTabPage.dgViewAlarmLevel.SelectedRows[i].Cells[4].Value == FlashY) ? AlarmFlash.On : AlarmFlash.OFF);
                        isSameLevelOccBlinkOfCDCExceptSelectedLevel = (tempFlash != alarmLogDisplayLevelCDC.OccBlink) ? false : isSameLevelOccBlinkOfCDCExceptSelectedLevel;

                        colorpickerTemp = GetColorPicker("clrLevel" + tempStr + "RecTxt");
                        isSameLevelRecTxtOfCDCExceptSelectedLevel = (colorpickerTemp.SelectedColor != alarmLogDisplayLevelCDC.RecTextColor) ? false : isSameLevelRecTxtOfCDCExceptSelectedLevel;
                        colorpickerTemp = GetColorPicker("clrLevel" + tempStr + "RecBg");
                        isSameLevelRecBackGroundOfCDCExceptSelectedLevel = (colorpickerTemp.SelectedColor != alarmLogDisplayLevelCDC.RecBackGroundColor) ? false : isSameLevelRecBackGroundOfCDCExceptSelectedLevel;
                        tempFlash = (((string)formatPropertiesTabPage.dgViewAlarmLevel.SelectedRows[i].Cells[7].Value == FlashY) ? AlarmFlash.On : AlarmFlash.OFF);
                        isSameLevelRecBlinkOfCDCExceptSelectedLevel = (tempFlash != alarmLogDisplayLevelCDC.RecBlink) ? false : isSameLevelRecBlinkOfCDCExceptSelectedLevel;

                        colorpickerTemp = GetColorPicker("clrLevel" + tempStr + "ConTxt");
                        isSameLevelConTxtOfCDCExceptSelectedLevel = (colorpickerTemp.SelectedColor != alarmLogDisplayLevelCDC.ConTextColor) ? false : isSameLevelConTxtOfCDCExceptSelectedLevel;
                        colorpickerTemp = GetColorPicker("clrLevel" + tempStr + "ConBg");
                        isSameLevelConBackGroundOfCDCExceptSelectedLevel = (colorpickerTemp.SelectedColor != alarmLogDisplayLevelCDC.ConBackGroundColor) ? false : isSameLevelConBackGroundOfCDCExceptSelectedLevel;
                        tempFlash = (((string)formatPropertiesTabPage.dgViewAlarmLevel.SelectedRows[i].Cells[10].Value == FlashY) ? AlarmFlash.On : AlarmFlash.OFF);
                        isSameLevelConBlinkOfCDCExceptSelectedLevel = (tempFlash != alarmLogDisplayLevelCDC.ConBlink) ? false : isSameLevelConBlinkOfCDCExceptSelectedLevel;
                    }
                }
                // The order is fixed: index 0 is show level, 1–3 are occurred text, background and
                // blink, 4–6 are the same for recovered, and 7–9 for confirmed. The update loop
                // below reads the flags by these positions.
                isSameLstOfCDCExceptSelectedLevel.Add(isSameLevelShowLevelOfCDCExceptSelectedLevel);
                isSameLstOfCDCExceptSelectedLevel.Add(isSameLevelOccTxtOfCDCExceptSelectedLevel);
                isSameLstOfCDCExceptSelectedLevel.Add(isSameLevelOccBackGroundOfCDCExceptSelectedLevel);
                isSameLstOfCDCExceptSelectedLevel.Add(isSameLevelOccBlinkOfCDCExceptSelectedLevel);
                isSameLstOfCDCExceptSelectedLevel.Add(isSameLevelRecTxtOfCDCExceptSelectedLevel);
                isSameLstOfCDCExceptSelectedLevel.Add(isSameLevelRecBackGroundOfCDCExceptSelectedLevel);
                isSameLstOfCDCExceptSelectedLevel.Add(isSameLevelRecBlinkOfCDCExceptSelectedLevel);
                isSameLstOfCDCExceptSelectedLevel.Add(isSameLevelConTxtOfCDCExceptSelectedLevel);
                isSameLstOfCDCExceptSelectedLevel.Add(isSameLevelConBackGroundOfCDCExceptSelectedLevel);
                isSameLstOfCDCExceptSelectedLevel.Add(isSameLevelConBlinkOfCDCExceptSelectedLevel);
                #endregion

                #region -Construct property dialog
                // Passes the current values of the three integer inputs on the alarm log tab,
                // keyed by item, to the edit handler.
                Dictionary<AlarmLogDisplayItemForTMC, int> propertiesItemInfo = new Dictionary<AlarmLogDisplayItemForTMC, int>();
                propertiesItemInfo.Add(AlarmLogDisplayItemForTMC.Occurrence_TMC, alarmLogTabPage.intOccurence.Value);
                propertiesItemInfo.Add(AlarmLogDisplayItemForTMC.Recovery_TMC, alarmLogTabPage.intRecoveryTime.Value);
                propertiesItemInfo.Add(AlarmLogDisplayItemForTMC.Confirmation, alarmLogTabPage.intConfirmation.Value);

                // The handler receives the reference level, the sorted level numbers, the
                // shared-value flags, the plate color and the text browser state. Its
                // AlarmLevelCDC_Original and IsSameLst_Original then replace both local values.
                AlarmLogDisplayLevelEditDlgHandler AlarmLogDisplayLevelEditDlgHandler = new AlarmLogDisplayLevelEditDlgHandler(alarmLogDisplayLevelCDC, selectedLevel, isSameLstOfCDCExceptSelectedLevel, alramLogDisplayCDC_LocalCopy.PlateColor, (alramLogDisplayCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED) ? true : false, propertiesItemInfo);
                alarmLogDisplayLevelCDC = AlarmLogDisplayLevelEditDlgHandler.AlarmLevelCDC_Original;
                isSameLstOfCDCExceptSelectedLevel = AlarmLogDisplayLevelEditDlgHandler.IsSameLst_Original;
                #endregion

                #region -Update property after change by user
                // For every selected row, only properties whose flag is true are overwritten. A
                // property that was mixed across rows keeps each row's own value unless the edit
                // handler returned its flag as true.
                for (int i = 0; i < formatPropertiesTabPage.dgViewAlarmLevel.SelectedRows.Count; ++i)
                {
                    string tempStr = (formatPropertiesTabPage.dgViewAlarmLevel.SelectedRows[i].Index + 1).ToString();
                    if (isSameLstOfCDCExceptSelectedLevel[0])
                        formatPropertiesTabPage.dgViewAlarmLevel.SelectedRows[i].Cells[1].Value = (alarmLogDisplayLevelCDC.ShowLevel == eCheckState.E_CHECKED) ? true : false;
                    if (isSameLstOfCDCExceptSelectedLevel[1])
                        GetColorPicker("clrLevel" + tempStr + "OccTxt").SelectedColor = alarmLogDisplayLevelCDC.OccTextColor;
                    if (isSameLstOfCDCExceptSelectedLevel[2])
                    {
                        // A returned background whose Name is "0" is applied through the picker's
                        // none button instead of as a selected color, the same rule
                        // InitColorPickerAndFlash uses.
                        if (alarmLogDisplayLevelCDC.OccBackGroundColor.Name == "0")
                            GetColorPicker("clrLevel" + tempStr + "OccBg").NoneBtnFunction();
                        else
                            GetColorPicker("clrLevel" + tempStr + "OccBg").SelectedColor = alarmLogDisplayLevelCDC.OccBackGroundColor;
                    }
                    // The blink cell gets FlashY when the returned value equals
                    // AlarmFlash.AlarmFlash_Y and FlashN otherwise.
                    if (isSameLstOfCDCExceptSelectedLevel[3])
                        formatPropertiesTabPage.dgViewAlarmLevel.SelectedRows[i].Cells[4].Value = (alarmLogDisplayLevelCDC.OccBlink == AlarmFlash.AlarmFlash_Y) ? FlashY : FlashN;

                    if (isSameLstOfCDCExceptSelectedLevel[4])
                        GetColorPicker("clrLevel" + tempStr + "RecTxt").SelectedColor = alarmLogDisplayLevelCDC.RecTextColor;
                    if (isSameLstOfCDCExceptSelectedLevel[5])
                    {
                        if (alarmLogDisplayLevelCDC.RecBackGroundColor.Name == "0")
                            GetColorPicker("clrLevel" + tempStr + "RecBg").NoneBtnFunction();
                        else
                            GetColorPicker("clrLevel" + tempStr + "RecBg").SelectedColor = alarmLogDisplayLevelCDC.RecBackGroundColor;
                    }
                    if (isSameLstOfCDCExceptSelectedLevel[6])
                        formatPropertiesTabPage.dgViewAlarmLevel.SelectedRows[i].Cells[7].Value = (alarmLogDisplayLevelCDC.RecBlink == AlarmFlash.AlarmFlash_Y) ? FlashY : FlashN;

                    if (isSameLstOfCDCExceptSelectedLevel[7])
                        GetColorPicker("clrLevel" + tempStr + "ConTxt").SelectedColor = alarmLogDisplayLevelCDC.ConTextColor;
                    if (isSameLstOfCDCExceptSelectedLevel[8])
                    {
                        if (alarmLogDisplayLevelCDC.ConBackGroundColor.Name == "0")
                            GetColorPicker("clrLevel" + tempStr + "ConBg").NoneBtnFunction();
                        else
                            GetColorPicker("clrLevel" + tempStr + "ConBg").SelectedColor = alarmLogDisplayLevelCDC.ConBackGroundColor;
                    }
                    if (isSameLstOfCDCExceptSelectedLevel[9])
                        formatPropertiesTabPage.dgViewAlarmLevel.SelectedRows[i].Cells[10].Value = (alarmLogDisplayLevelCDC.ConBlink == AlarmFlash.AlarmFlash_Y) ? FlashY : FlashN;
                }
                #endregion
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// When a picker's button gains focus, selects the grid row of that picker's level, so the
        /// Edit button and BtnEdit_Click act on the level being touched.
        /// </summary>
        private void ColorPicker_GotFocus(object sender, EventArgs e)
        {
            try
            {
                formatPropertiesTabPage.dgViewAlarmLevel.ClearSelection();
                // The sender must be a ColorPickerButton whose Parent is a CustomColorPicker; any
                // other sender fails the cast and is logged.
                CustomColorPicker ccpTemp = (CustomColorPicker)((ColorPickerButton)sender).Parent;
                for (int i = 0; i < 8; ++i)
                {
                    // The first level number found in the picker's name selects the row; for
                    // example, "clrLevel3ConBg" contains "3", so row 2 is selected.
                    if (ccpTemp.Name.Contains((i + 1).ToString()))
                    {
                        formatPropertiesTabPage.dgViewAlarmLevel.Rows[i].Selected = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Marks mouse wheel events on a picker as handled, so the control's default wheel
        /// processing does not run.
        /// </summary>
        public void ColorPicker_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // A MouseEventArgs that is not a HandledMouseEventArgs makes this cast throw, and
                // the event is only logged.
                HandledMouseEventArgs hme = (HandledMouseEventArgs)e;
                if (hme != null)
                    hme.Handled = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Double-clicking a blink cell (column 4, 7 or 10) toggles its text between FlashY and
        /// FlashN. Any other text is left unchanged.
        /// </summary>
        public void DgViewAlarmLevel_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 4 || e.ColumnIndex == 7 || e.ColumnIndex == 10)
                {
                    // A double-click on the header row (RowIndex -1) or on a cell with a null
                    // Value throws here and is only logged.
                    string currentValue = formatPropertiesTabPage.dgViewAlarmLevel.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    if (currentValue == FlashY)
                        formatPropertiesTabPage.dgViewAlarmLevel.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = FlashN;
                    else if (currentValue == FlashN)
                        formatPropertiesTabPage.dgViewAlarmLevel.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = FlashY;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Replaces the default header painting for columns 2–10 with a two-line header. The top
        /// half shows one title across each three-column group; the bottom half shows text color,
        /// background color and blink titles under the individual columns.
        /// </summary>
        public void DgViewAlarmLevel_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Both lists are rebuilt on every paint call. Each group spans three columns
                // starting at 2, 5 and 8, and subtitles are picked by a column's offset within its
                // group.
                List<TopHeader> topHeaderLst = new List<TopHeader>();
                topHeaderLst.Add(new TopHeader(2, 3, XMLResourceManager.Default.GetMLString("WNV_COMMON_FORMATTAB_OCCURREDCOLOR_CELL_50")));
                topHeaderLst.Add(new TopHeader(5, 3, XMLResourceManager.Default.GetMLString("WNV_COMMON_FORMATTAB_RECOVEREDCOLOR_CELL_50")));
                topHeaderLst.Add(new TopHeader(8, 3, XMLResourceManager.Default.GetMLString("WNV_COMMON_FORMATTAB_CONFIRMEDCOLOR_CELL_50")));

                List<string> subColumnTitleLst = new List<string>();
                subColumnTitleLst.Add(XMLResourceManager.Default.GetMLString("WNV_COMMON_FORMATTAB_TEXTCOLOR_GROUPTITLE_50"));
                subColumnTitleLst.Add(XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_BACKGROUNDCOLOR_50"));
                subColumnTitleLst.Add(XMLResourceManager.Default.GetMLString("WNV_DRAWING_TEXT_PROPERTIES_LBL_ANIMATION_BLINK_50"));

                DataGridView senderGrid = (DataGridView)sender;
                int width = 0;

                // Only the column header row, index -1, is custom painted; data cells keep default
                // painting.
                if (e.RowIndex == -1)
                {
                    foreach (TopHeader thIndexTitle in topHeaderLst)
                    {
                        if (e.ColumnIndex >= thIndexTitle.HeaderIndex && e.ColumnIndex < (thIndexTitle.HeaderIndex + thIndexTitle.Span))
                        {
                            // The group's bounds are stored in fields when its first column
                            // paints, and the group's later columns reuse them. This relies on the
                            // first column painting earlier in the same pass; otherwise bounds
                            // from an earlier paint are used.
                            if (e.ColumnIndex == thIndexTitle.HeaderIndex)
                            {
                                topOfDg = e.CellBounds.Top;
                                leftOfDg = e.CellBounds.Left;
                                heightOfDg = e.CellBounds.Height;
                            }
                            width = 0;
                            // The group width is the sum of its column widths; for example, widths
                            // 60, 60 and 40 give 160.
                            for (int i = (int)thIndexTitle.HeaderIndex; i < (int)thIndexTitle.Span + thIndexTitle.HeaderIndex; ++i)
                            {
                                width += senderGrid.Columns[i].Width;
                            }

                            // Every column in a group erases and redraws the whole group area, so
                            // it does not matter which cell paints last.
                            Rectangle rectClear = new Rectangle(leftOfDg, topOfDg, width, e.CellBounds.Height);
                            using (Brush gridBrush = new SolidBrush(e.CellStyle.BackColor))
                            {
                                e.Graphics.FillRectangle(gridBrush, rectClear);
                            }
                            using (Pen gridLinePen = new Pen(senderGrid.GridColor))
                            using (Brush textBrush = new SolidBrush(e.CellStyle.ForeColor))
                            {
                                // Draws three horizontal lines: the top edge, the divider between
                                // title and subtitles, and the bottom edge one pixel inside the
                                // cell height.
                                e.Graphics.DrawLine(gridLinePen, leftOfDg, topOfDg, leftOfDg + width, topOfDg);
                                e.Graphics.DrawLine(gridLinePen, leftOfDg, topOfDg + heightOfDg / 2, leftOfDg + width, topOfDg + heightOfDg / 2);
                                e.Graphics.DrawLine(gridLinePen, leftOfDg, topOfDg + heightOfDg - 1, leftOfDg + width, topOfDg + heightOfDg - 1);

                                widthOfDg = 0;
                                // Draws the group's left border one pixel left of its first
                                // column.
                                e.Graphics.DrawLine(gridLinePen, leftOfDg - 1, topOfDg, leftOfDg - 1, topOfDg + heightOfDg);

                                int vLineIndex = 0;
                                // Vertical dividers run only through the lower half, at the
                                // accumulated column widths; some listed columns contribute one
                                // pixel less than their width.
                                for (int i = (int)thIndexTitle.HeaderIndex; i < (int)thIndexTitle.Span + thIndexTitle.HeaderIndex; ++i)
                                {
                                    DataGridViewColumn column = senderGrid.Columns[i];
                                    if (i == 1 || i == 2 || i == 4 || i == 5 || i == 7 || i == 8)
                                        widthOfDg += (column.Width - 1);
                                    else
                                        widthOfDg += column.Width;
                                    e.Graphics.DrawLine(gridLinePen, leftOfDg + widthOfDg, topOfDg + heightOfDg / 2, leftOfDg + widthOfDg, topOfDg + heightOfDg);
                                }

                                SizeF colorStrWidth = e.Graphics.MeasureString(thIndexTitle.Title, e.CellStyle.Font);
                                // Centers the title in the top half. With width 160, a
                                // 60-pixel-wide string, heightOfDg 40 and a 14-pixel string
                                // height, it starts 50 pixels in and 3 pixels down.
                                float leftTitleStr = (width - colorStrWidth.Width) / 2;
                                float topTitleStr = (heightOfDg / 2 - colorStrWidth.Height) / 2;

                                if (thIndexTitle.Title != string.Empty)
                                {
                                    e.Graphics.DrawString(thIndexTitle.Title, e.CellStyle.Font, textBrush, leftOfDg + leftTitleStr, topOfDg + topTitleStr, StringFormat.GenericDefault);
                                }

                                vLineIndex = 0;
                                widthOfDg = 0;
                                // Each subtitle is centered within its own column in the lower
                                // half, with vLineIndex holding that column's offset from the
                                // group's left edge.
                                for (int i = (int)thIndexTitle.HeaderIndex; i < (int)thIndexTitle.Span + thIndexTitle.HeaderIndex; ++i)
                                {
                                    string strTitleTemp = subColumnTitleLst[i - (int)thIndexTitle.HeaderIndex];

                                    widthOfDg = senderGrid.Columns[i].Width;

                                    colorStrWidth = e.Graphics.MeasureString(strTitleTemp, e.CellStyle.Font);
                                    leftTitleStr = (widthOfDg - colorStrWidth.Width) / 2;
                                    topTitleStr = (heightOfDg / 2 - colorStrWidth.Height) / 2;

                                    if (strTitleTemp != string.Empty)
                                    {
                                        e.Graphics.DrawString(strTitleTemp, e.CellStyle.Font, textBrush, leftOfDg + vLineIndex + leftTitleStr, topOfDg + heightOfDg / 2 + topTitleStr, StringFormat.GenericDefault);
                                    }
                                    vLineIndex += senderGrid.Columns[i].Width;
                                }
                            }
                            // Setting Handled suppresses default painting for each header cell
                            // inside a group, so only the custom drawing remains.
                            e.Handled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Recomputes the display height through CalculateHeight whenever the size or line spacing
        /// input changes.
        /// </summary>
        public void SizeOrLineSpacing_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                CalculateHeight();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// With isShow true, hides the style and magnification controls and shows the line spacing
        /// and size inputs; with false, does the reverse. Every call resets the size input's
        /// maximum to 512.
        /// </summary>
        public void ShowHideMagnificationStyleSize(bool isShow)
        {
            formatPropertiesTabPage.lblStyle.Visible = !isShow;
            formatPropertiesTabPage.StyleCmdEx.Visible = !isShow;
            formatPropertiesTabPage.lblMagnification.Visible = !isShow;
            formatPropertiesTabPage.lblMagnificationH.Visible = !isShow;
            formatPropertiesTabPage.magnificationWcmbBx.Visible = !isShow;
            formatPropertiesTabPage.magnificationHcmbBx.Visible = !isShow;

            formatPropertiesTabPage.lblLineSpacing.Visible = isShow;
            formatPropertiesTabPage.integerLineSpacing.Visible = isShow;

            formatPropertiesTabPage.labelSizeForNumUpDown.Visible = isShow;
            // The size label and input are moved onto the positions of the magnification label and
            // width combo box, so they fill the space those hidden controls leave.
            formatPropertiesTabPage.labelSizeForNumUpDown.Location = formatPropertiesTabPage.lblMagnification.Location;
            formatPropertiesTabPage.SizeIntegerInput.Visible = isShow;
            formatPropertiesTabPage.SizeIntegerInput.Location = formatPropertiesTabPage.magnificationWcmbBx.Location;
            formatPropertiesTabPage.SizeIntegerInput.MaxValue = 512;
        }

        /// <summary>
        /// Holds one column's settings: column width, date type, time, title and text id, all set
        /// through the constructor or the plain properties.
        /// </summary>
        public class ItemData
        {

            /// <summary>
            /// Stored as a byte, so a column width is limited to 0–255.
            /// </summary>
            private byte widthOfColumn;
            private eDateType dateType;
            private eTime time;
            private string sTitle;
            private int tTextid;

            public byte WidthOfColumn
            {
                get
                {
                    return widthOfColumn;
                }
                set
                {
                    widthOfColumn = value;
                }
            }

            public eDateType DateType
            {
                get
                {
                    return dateType;
                }
                set
                {
                    dateType = value;
                }
            }
            public eTime Time
            {
                get
                {
                    return time;
                }
                set
                {
                    time = value;
                }
            }
            public string STitle
            {
                get
                {
                    return sTitle;
                }
                set
                {
                    sTitle = value;
                }
            }
            public int TextID
            {
                get
                {
                    return tTextid;
                }
                set
                {
                    tTextid = value;
                }
            }

            public ItemData(string title, byte width, eDateType date, eTime timegr, int textid)
            {
                this.widthOfColumn = width;
                this.dateType = date;
                this.time = timegr;
                this.sTitle = title;
                this.tTextid = textid;

            }
        }


        #endregion
    }
    /// <summary>
    /// Describes one grouped header: Span columns starting at column HeaderIndex, with Title drawn
    /// across them by DgViewAlarmLevel_CellPainting.
    /// </summary>
    public struct TopHeader
    {
        public int HeaderIndex;
        public int Span;
        public string Title;
        public TopHeader(int index, int span, string title)
        {
            this.HeaderIndex = index;
            this.Span = span;
            this.Title = title;
        }
    }
}
