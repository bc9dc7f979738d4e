/*
 * Builds and edits a settings grid for the alarm log display in which each of four columns is one
 * show item (occurrence time, message, recovery time, confirmation time) and the four rows hold
 * its title, width, date format and time format. FillDataSetColumnName creates the columns from
 * the ItamDataGridColumn table, putting in defaults when its first name is null. It then adds the
 * rows, copies ItemDataStruct into lstSettinglistView and calls FillDataOnDataItemGried to write
 * the cell texts. A cell double-click lays the matching editor control (txtgrid, intgrid, cmbgrid
 * or combTime) over the clicked cell and loads it from lstSettinglistView, with
 * flagIsDoubleClickCell held true while the handler runs so that grid refilling is skipped.
 * lstSettinglistView is mostly indexed by fixed positions 0 to 3 in the default item order, while
 * grid cells are located by column name and the grid columns follow the stored order, which need
 * not match that default.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindOINV3.ProjectDB;
using WindLDR.Globals.ResourceManagement;


namespace WindOINV3.DialogEventHandlers
{
    internal partial class AlramLogDisplayDlgHandler : DataDisplayPropertiesDlgHandler
    {
        /// <summary>
        /// For three value input of column width on double click on data grid
        /// </summary>
        /// <param name="dgvitem"></param>
        private void OnInpipWordThirdValue(DataGridView dgvitem)
        {
            // Stores the time format chosen in combTime into the list entry of the column that
            // owns the first selected cell: Occurrence Time goes to entry 0, Message to 1,
            // Recovery Time to 2 and Confirmation Time to 3. GetTimeFormat converts the combo text
            // into the stored value. A column with any other name changes nothing. At least one
            // cell must be selected, because SelectedCells[0] is read before the switch and an
            // empty collection throws.
            switch (dgvitem.SelectedCells[0].OwningColumn.Name)
            {
                ///If selected cell is "Occurance Time"
                case "Occurrence Time":
                    {
                        lstSettinglistView[0].Time = GetTimeFormat(alarmLogTabPage.combTime.Text);
                        break;
                    }
                ////If selected cell is "Message"
                case "Message":
                    {
                        lstSettinglistView[1].Time = GetTimeFormat(alarmLogTabPage.combTime.Text);
                        break;
                    }
                //If selected cell is "Recovery Time"
                case "Recovery Time":
                    {
                        lstSettinglistView[2].Time = GetTimeFormat(alarmLogTabPage.combTime.Text);
                        break;
                    }
                //If selected cell is "Confirmation Time"
                case "Confirmation Time":
                    {
                        lstSettinglistView[3].Time = GetTimeFormat(alarmLogTabPage.combTime.Text);
                        break;
                    }
            }
        }

        /// <summary>
        /// To fill records in the columns OccurrenceTime, Message, Recovery Time and Confirmation Time in component
        /// </summary>
        /// <param name="rowItem"></param>
        /// <param name="value"></param>
        /// <param name="columnName"></param>
        private void FillDataInCell(DataGridViewRow rowItem, object value, string columnName)
        {
            // Writes value into every cell of rowItem whose owning column has exactly the given
            // name, using a case-sensitive ordinal comparison. Matching by name rather than by
            // position lets callers address an item wherever its column sits in the grid. If no
            // column has that name, the row is left unchanged.
            foreach (DataGridViewCell item in rowItem.Cells)
            {
                if (string.Equals(item.OwningColumn.Name, columnName))
                {
                    item.Value = value;
                }
            }
        }

        /// <summary>
        /// To fill records in the columns OccurrenceTime, Message, Recovery Time and Confirmation Time in component
        /// </summary>
        private void FillDataOnDataItemGried()
        {
            // Rewrites the grid cells from lstSettinglistView, one column at a time: row 0
            // receives the title, row 1 the width followed by strFigurUnit, row 2 the date format
            // text and row 3 the time format text. Nothing is written while flagIsDoubleClickCell
            // is true, so a call made during the double-click handler leaves the cells as they
            // are. Rows 0 to 3 must already exist, which is why FillDataSetColumnName adds them
            // before calling this method.
            DataGridView dgvTemp = alarmLogTabPage.dgvShowItemsDetails;
            try
            {
                ///If doubleclickflag is not set
                if (flagIsDoubleClickCell == false)
                {
                    ///Search for the respective columns to populate data
                    foreach (DataGridViewColumn col in dgvTemp.Columns)
                    {
                        // Each grid column is handled by its name; a column whose name matches
                        // none of the four items is skipped.
                        switch (col.Name)
                        {
                            case "Occurrence Time":
                                // With the text browser unchecked, the title stored in the list
                                // entry is shown; otherwise the title is looked up in the message
                                // browser's display text group.
                                if (alramLogDisplayCDC_LocalCopy.UseTextBrowser == eCheckState.E_UNCHECKED)
                                {
                                    FillDataInCell(dgvTemp.Rows[0], lstSettinglistView[0].STitle, "Occurrence Time");
                                }
                                else
                                {
                                    // The spinner value is treated as 1-based, so a value of 5
                                    // fetches message index 4. The lookup uses the spinner value
                                    // as it stands before the TextID assignment further down in
                                    // this case.
                                    FillDataInCell(dgvTemp.Rows[0], WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (alarmLogTabPage.intOccurence.Value - 1)), "Occurrence Time");
                                }
                                // For example, a stored width of 12 is shown as "12", a space and
                                // then strFigurUnit.
                                FillDataInCell(dgvTemp.Rows[1], lstSettinglistView[0].WidthOfColumn.ToString() + " " + this.strFigurUnit, "Occurrence Time");
                                FillDataInCell(dgvTemp.Rows[2], getDateTypeString(lstSettinglistView[0].DateType), "Occurrence Time");
                                FillDataInCell(dgvTemp.Rows[3], getTimeTypeString(lstSettinglistView[0].Time), "Occurrence Time");

                                // The occurrence spinner is then set to the entry's TextID, so
                                // after the refill it shows the stored text ID.
                                alarmLogTabPage.intOccurence.Value = lstSettinglistView[0].TextID;
                                break;

                            case "Message":
                                // The message column fills only its title and width rows; its date
                                // and time rows are not written here.
                                if (alramLogDisplayCDC_LocalCopy.UseTextBrowser != eCheckState.E_UNCHECKED)
                                {
                                    FillDataInCell(dgvTemp.Rows[0], WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (alarmLogTabPage.intMessage.Value - 1)), "Message");
                                }
                                else
                                {
                                    FillDataInCell(dgvTemp.Rows[0], lstSettinglistView[1].STitle, "Message");
                                }
                                FillDataInCell(dgvTemp.Rows[1], lstSettinglistView[1].WidthOfColumn.ToString() + " " + this.strFigurUnit, "Message");

                                // Likewise, the message spinner is set to entry 1's TextID after
                                // its lookup.
                                alarmLogTabPage.intMessage.Value = lstSettinglistView[1].TextID;
                                break;

                            case "Recovery Time":
                                if (alramLogDisplayCDC_LocalCopy.UseTextBrowser == eCheckState.E_UNCHECKED)
                                {
                                    // The recovery title entry is chosen through
                                    // GetColumnIndexAsPerDefaultColumnsSequence, while the width,
                                    // date and time rows of this column read entry 2 directly.
                                    FillDataInCell(dgvTemp.Rows[0], lstSettinglistView[GetColumnIndexAsPerDefaultColumnsSequence("Recovery Time")].STitle, "Recovery Time");
                                }
                                else
                                {
                                    FillDataInCell(dgvTemp.Rows[0], WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (alarmLogTabPage.intRecoveryTime.Value - 1)), "Recovery Time");
                                }

                                FillDataInCell(dgvTemp.Rows[1], lstSettinglistView[2].WidthOfColumn.ToString() + " " + this.strFigurUnit, "Recovery Time");
                                FillDataInCell(dgvTemp.Rows[2], getDateTypeString(lstSettinglistView[2].DateType), "Recovery Time");
                                FillDataInCell(dgvTemp.Rows[3], getTimeTypeString(lstSettinglistView[2].Time), "Recovery Time");

                                alarmLogTabPage.intRecoveryTime.Value = lstSettinglistView[2].TextID;
                                break;

                            case "Confirmation Time":
                                if (alramLogDisplayCDC_LocalCopy.UseTextBrowser == eCheckState.E_UNCHECKED)
                                {
                                    FillDataInCell(dgvTemp.Rows[0], lstSettinglistView[3].STitle, "Confirmation Time");
                                }
                                else
                                {
                                    FillDataInCell(dgvTemp.Rows[0], WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (alarmLogTabPage.intConfirmation.Value - 1)), "Confirmation Time");
                                }
                                FillDataInCell(dgvTemp.Rows[1], lstSettinglistView[3].WidthOfColumn.ToString() + " " + this.strFigurUnit, "Confirmation Time");
                                FillDataInCell(dgvTemp.Rows[2], getDateTypeString(lstSettinglistView[3].DateType), "Confirmation Time");
                                FillDataInCell(dgvTemp.Rows[3], getTimeTypeString(lstSettinglistView[3].Time), "Confirmation Time");

                                alarmLogTabPage.intConfirmation.Value = lstSettinglistView[3].TextID;
                                break;
                        }

                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To fill records in the Column Names of "Occurrence Time","Message","Recovery Time" and "Confirmation Time" in component
        /// </summary>
        private void FillDataSetColumnName()
        {
            // Sets up the grid and then fills it. VirtualMode is switched off so that values
            // assigned to cells are kept by the cells themselves rather than supplied through
            // virtual-mode events. ItamDataGridColumn holds, for each item i, its column name at
            // [i, 0], its width as text at [i, 1] and its header text at [i, 2].
            alarmLogTabPage.dgvShowItemsDetails.VirtualMode = false;

            //Default data should be used, when user changes it from text manager check box.
            if (alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[0, 0] == null)//in case of databasemismatch its value is null
            {

                // When the first name is null, all four items are reset to defaults in the default
                // order, with widths of 100, 80, 100 and 100 and header texts taken from this
                // handler's string fields. Only [0, 0] is tested, so a table with a non-null first
                // name is used as stored.
                alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[0, 0] = "Occurrence Time";
                alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[0, 1] = "100";
                alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[0, 2] = this.stroccrrencetime;

                alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[1, 0] = "Message";
                alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[1, 1] = "80";
                alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[1, 2] = this.strMessage;

                alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[2, 0] = "Recovery Time";
                alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[2, 1] = "100";
                alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[2, 2] = this.strRecoveryTime;

                alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[3, 0] = "Confirmation Time";
                alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[3, 1] = "100";
                alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[3, 2] = this.strConfirmationtime;
            }


            //initialize the datagrid columns as per default values
            for (int i = 0; i < 4; i++)
            {
                // One read-only text column is created per table row, in the table's order, so the
                // grid's column order follows the stored layout and each column is later found by
                // the name set here.
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col = new DataGridViewTextBoxColumn();
                col.Name = alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[i, 0];
                // Convert.ToInt32 parses the stored width text; text that is not a whole number
                // throws FormatException, and a null string gives 0.
                col.Width = Convert.ToInt32(alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[i, 1]);
                col.HeaderText = (alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[i, 2]);
                col.ReadOnly = true;
                // Sorting is disabled so that the four rows keep their fixed meaning of title,
                // width, date and time.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                alarmLogTabPage.dgvShowItemsDetails.Columns.Add(col);
            }


            // The four rows are added only after the columns exist, since DataGridView will not
            // add rows to a grid without columns. The rows are then addressed by index 0 to 3
            // everywhere in this handler.
            alarmLogTabPage.dgvShowItemsDetails.Rows.Add();
            alarmLogTabPage.dgvShowItemsDetails.Rows.Add();
            alarmLogTabPage.dgvShowItemsDetails.Rows.Add();
            alarmLogTabPage.dgvShowItemsDetails.Rows.Add();

            // Row headers label the rows: the title text from strTitle, then localized labels for
            // width, date and time looked up by resource key.
            alarmLogTabPage.dgvShowItemsDetails.Rows[0].HeaderCell.Value = this.strTitle;
            alarmLogTabPage.dgvShowItemsDetails.Rows[1].HeaderCell.Value = XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_SHOWITEM_WIDTH_50");
            alarmLogTabPage.dgvShowItemsDetails.Rows[2].HeaderCell.Value = XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_SHOWITEM_DATE_50");
            alarmLogTabPage.dgvShowItemsDetails.Rows[3].HeaderCell.Value = XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_SHOWITEM_TIME_50");

            alarmLogTabPage.dgvShowItemsDetails.Rows[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            alarmLogTabPage.dgvShowItemsDetails.Rows[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            alarmLogTabPage.dgvShowItemsDetails.Rows[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            alarmLogTabPage.dgvShowItemsDetails.Rows[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            //set the default values to the datagrid component, loaded form interop.
            if (alramLogDisplayCDC_LocalCopy.ItemDataStruct != null && alramLogDisplayCDC_LocalCopy.ItemDataStruct.Count > 0)
            {
                // For i from 0 to 3, the entry read is the one that GetRowIndexInItemStruct finds
                // for that item, so the list is appended in default item order even when the
                // stored order differs. Nothing is added when ItemDataStruct is null or empty.
                for (int i = 0; i < alramLogDisplayCDC_LocalCopy.ItemDataStruct.Count; i++)
                {
                    // For example, if the stored table lists Message first and Occurrence Time
                    // second, i = 0 yields rowIndex 1, so the occurrence item is still appended
                    // first.
                    int rowIndex = GetRowIndexInItemStruct(i);

                    // The ItemData is built from the five stored fields; the two calls below then
                    // write to entry 0 of the list.
                    lstSettinglistView.Add(new ItemData(
                        alramLogDisplayCDC_LocalCopy.ItemDataStruct[rowIndex].sTitle,
                        alramLogDisplayCDC_LocalCopy.ItemDataStruct[rowIndex].widthOfColumn,
                        alramLogDisplayCDC_LocalCopy.ItemDataStruct[rowIndex].dateType,
                        alramLogDisplayCDC_LocalCopy.ItemDataStruct[rowIndex].time,
                        alramLogDisplayCDC_LocalCopy.ItemDataStruct[rowIndex].TextID)
                    );

                    //For Occurrence time the date format gets a default when undefined
                    SetValuesOFOccurnceDateForOIType(alramLogDisplayCDC_LocalCopy.ItemDataStruct[rowIndex].sTitle, alramLogDisplayCDC_LocalCopy.ItemDataStruct[rowIndex].dateType);

                    //For Occurrence time the width depends on the OI type
                    SetValuesOFOccurnceWidthForOIType(alramLogDisplayCDC_LocalCopy.ItemDataStruct[rowIndex].sTitle, alramLogDisplayCDC_LocalCopy.ItemDataStruct[rowIndex].widthOfColumn);

                }
            }
            // Cells are written only after the list is populated, because FillDataOnDataItemGried
            // reads entries 0 to 3.
            FillDataOnDataItemGried();

        }

        /// <summary>
        /// Set tha values in OccurrenceDateFormat dropdown for eOITypes(Insight) 
        /// </summary>
        /// <param name="Title">Column name</param>
        /// <param name="DateType">TimeDate format</param>
        private void SetValuesOFOccurnceDateForOIType(string Title, eDateType DateType)
        {
            // Acts only on the occurrence-time item, recognised by its title matching
            // alramLogDisplayCDC_LocalCopy.stroccrrencetime, and only when its stored date type is
            // UnDefined; list entry 0 then receives E_MMDD. The current OI type is read first and
            // selects the branch. Any other title or date type leaves the list unchanged.
            eOIType oitype = ConfigurationDataBase.Default.GetCurrentOIType();
            if (string.Equals(Title, alramLogDisplayCDC_LocalCopy.stroccrrencetime) && DateType == eDateType.UnDefined)
            {
                if (oitype == eOIType.Insight)
                {
                    lstSettinglistView[0].DateType = eDateType.E_MMDD;
                }
                else
                {
                    lstSettinglistView[0].DateType = eDateType.E_MMDD;
                }
            }
        }

        /// <summary>
        /// Sets eOITypes value if same attributes is declared for more than one oitypes
        /// </summary>
        /// <param name="Title">Column Name</param>
        /// <param name="Width">Column Width</param>
        private void SetValuesOFOccurnceWidthForOIType(string Title, byte Width)
        {
            // Adjusts the width of list entry 0 for the occurrence-time item, which is identified
            // by title in the same way as in the date method, choosing the width by the current OI
            // type.
            eOIType oitype = ConfigurationDataBase.Default.GetCurrentOIType();
            if (string.Equals(Title, alramLogDisplayCDC_LocalCopy.stroccrrencetime) && Width < 0)
            {
                // Insight gets a width of 6, and every other OI type gets 12.
                if (oitype == eOIType.Insight)
                {
                    lstSettinglistView[0].WidthOfColumn = 6;
                }
                else
                {
                    lstSettinglistView[0].WidthOfColumn = 12;
                }
            }
        }
        /// <summary> To get Index in Item Structure
        /// </summary>
        /// <param name="colIndex"></param>
        /// <returns></returns>
        private int GetRowIndexInItemStruct(int colIndex)
        {
            // Finds where the item with default position colIndex sits in ItamDataGridColumn: 0
            // looks for Occurrence Time, 1 for Message, 2 for Recovery Time and 3 for Confirmation
            // Time. It tests the name column [r, 0] of rows 0, 1 and 2 in turn. For example, with
            // stored names Message, Recovery Time, Occurrence Time, Confirmation Time, colIndex 0
            // returns 2. The == operator on strings compares them ordinally.
            int rowindex = 0;
            if (colIndex == 0)
            {
                if (alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[0, 0] == "Occurrence Time")
                {
                    rowindex = 0;
                }
                else if (alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[1, 0] == "Occurrence Time")
                {
                    rowindex = 1;
                }
                else if (alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[2, 0] == "Occurrence Time")
                {
                    rowindex = 2;
                }
                else
                {
                    // Row 3 is returned whenever rows 0 to 2 do not hold the name, without
                    // checking row 3 itself.
                    rowindex = 3;
                }
            }
            else if (colIndex == 1)
            {
                if (alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[0, 0] == "Message")
                {
                    rowindex = 0;
                }
                else if (alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[1, 0] == "Message")
                {
                    rowindex = 1;
                }
                else if (alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[2, 0] == "Message")
                {
                    rowindex = 2;
                }
                else
                {
                    rowindex = 3;
                }
            }
            else if (colIndex == 2)
            {
                if (alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[0, 0] == "Recovery Time")
                {
                    rowindex = 0;
                }
                else if (alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[1, 0] == "Recovery Time")
                {
                    rowindex = 1;
                }
                else if (alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[2, 0] == "Recovery Time")
                {
                    rowindex = 2;
                }
                else
                {
                    rowindex = 3;
                }
            }
            else if (colIndex == 3)
            {
                if (alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[0, 0] == "Confirmation Time")
                {
                    rowindex = 0;
                }
                else if (alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[1, 0] == "Confirmation Time")
                {
                    rowindex = 1;
                }
                else if (alramLogDisplayCDC_LocalCopy.ItamDataGridColumn[2, 0] == "Confirmation Time")
                {
                    rowindex = 2;
                }
                else
                {
                    rowindex = 3;
                }
            }
            // A colIndex outside 0 to 3 returns 0.
            return rowindex;
        }

        /// <summary> To get String of the Date Format
        /// </summary>
        /// <param name="dateType"></param>
        /// <returns></returns>
        private string getDateTypeString(eDateType dateType)
        {
            // Maps a date format to its display text held in this handler's fields. A value not
            // listed, such as UnDefined, yields an empty string, which leaves the date cell blank.
            string dateString = string.Empty;
            switch (dateType)
            {
                case eDateType.E_DDMM:
                    dateString = sortdateDM;
                    break;
                case eDateType.DDMMYYYY:
                    dateString = sortdateDMY;
                    break;
                case eDateType.None:
                    dateString = sortdateNone;
                    break;
                case eDateType.E_MMDD:
                    dateString = sortdateMD;
                    break;
                case eDateType.MMDDYYYY:
                    dateString = sortdateMDY;
                    break;
                case eDateType.YYYYMMDD_Slash:
                    dateString = sortdateYMD;
                    break;
                default:
                    break;
            }
            return dateString;
        }

        /// <summary>To get String of Time Type Format
        /// </summary>
        /// <param name="timeType"></param>
        /// <returns></returns>
        private string getTimeTypeString(eTime timeType)
        {
            // Maps a time format to its display text in the same way; an unlisted value yields an
            // empty string.
            string timeString = string.Empty;
            switch (timeType)
            {
                case eTime.E_TIME_HH_MM: timeString = sortTimeHM;
                    break;
                case eTime.E_TIME_HH_MM_SS: timeString = sortTimeHMS;
                    break;
                case eTime.None: timeString = sorTimeNone;
                    break;
                default:
                    break;
            }
            return timeString;
        }

        /// <summary>to handle the cell double click event
        /// </summary>
        /// <param name="e"></param>
        private void dgvShowItemsDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens an editor over the double-clicked cell, chosen by row: row 0 edits the title,
            // row 1 the width, row 2 the date format and row 3 the time format. Clicks in the row
            // header column have ColumnIndex -1 and are ignored.
            if (e.ColumnIndex > -1)
            {
                // The flag stays true for the whole handler, so that FillDataOnDataItemGried
                // writes nothing if it is reached while the editors are being loaded. It is
                // cleared at the end.
                flagIsDoubleClickCell = true;

                string colName = (alarmLogTabPage.dgvShowItemsDetails.Columns[e.ColumnIndex].Name);
                switch (e.RowIndex)
                {
                    case 0:
                        // The title is editable only when titles are enabled, the column has a
                        // name and the text browser is off; the three time columns also need their
                        // own show option checked.
                        if ((alramLogDisplayCDC_LocalCopy.Title == eCheckState.E_CHECKED) && (!string.IsNullOrEmpty(colName)) && alramLogDisplayCDC_LocalCopy.UseTextBrowser == eCheckState.E_UNCHECKED)
                        {
                            if ((alramLogDisplayCDC_LocalCopy.OccurenceTime == eCheckState.E_CHECKED) && (colName == "Occurrence Time"))
                            {
                                AddControlTitle(e, colName);
                            }
                            else if ((alramLogDisplayCDC_LocalCopy.RecoveryTime == eCheckState.E_CHECKED) && (colName == "Recovery Time"))
                            {
                                AddControlTitle(e, colName);
                            }
                            else if ((alramLogDisplayCDC_LocalCopy.ConfirmationTime == eCheckState.E_CHECKED) && (colName == "Confirmation Time"))
                            {
                                AddControlTitle(e, colName);
                            }
                            else if (colName == "Message")
                            {
                                // The message column has no show option of its own, so its title
                                // editor opens whenever the outer conditions hold.
                                AddControlTitle(e, colName);
                            }

                        }

                        break;
                    // Row 1 opens the width editor under the same per-column conditions as the
                    // title row, but without the title and text browser checks.
                    case 1:
                        if ((alramLogDisplayCDC_LocalCopy.OccurenceTime == eCheckState.E_CHECKED) && (colName == "Occurrence Time"))
                        {
                            AddControlsExceptSeletedCell(e, colName);

                        }
                        else if ((alramLogDisplayCDC_LocalCopy.RecoveryTime == eCheckState.E_CHECKED) && (colName == "Recovery Time"))
                        {
                            AddControlsExceptSeletedCell(e, colName);
                        }
                        else if ((alramLogDisplayCDC_LocalCopy.ConfirmationTime == eCheckState.E_CHECKED) && (colName == "Confirmation Time"))
                        {
                            AddControlsExceptSeletedCell(e, colName);
                        }
                        else if (colName == "Message")
                        {
                            AddControlsExceptSeletedCell(e, colName);
                        }
                        // The width editor is brought forward and focused even when no branch
                        // above placed it, for example for an unchecked time column.
                        alarmLogTabPage.intgrid.BringToFront();
                        alarmLogTabPage.intgrid.Focus();
                        break;

                    case 2:
                        // Row 2 offers no date editor for the message column.
                        if ((alramLogDisplayCDC_LocalCopy.OccurenceTime == eCheckState.E_CHECKED) && (colName == "Occurrence Time"))
                        {
                            AddControl_Cmbgrid(e, colName);
                        }
                        else if ((alramLogDisplayCDC_LocalCopy.RecoveryTime == eCheckState.E_CHECKED) && (colName == "Recovery Time"))
                        {
                            AddControl_Cmbgrid(e, colName);
                        }
                        else if ((alramLogDisplayCDC_LocalCopy.ConfirmationTime == eCheckState.E_CHECKED) && (colName == "Confirmation Time"))
                        {
                            AddControl_Cmbgrid(e, colName);
                        }
                        // As with the width row, the date combo is raised and focused whichever
                        // branch ran.
                        alarmLogTabPage.cmbgrid.BringToFront();
                        alarmLogTabPage.cmbgrid.Focus();
                        break;
                    case 3:
                        // Row 3 opens the time editor for the three time columns only.
                        if ((alramLogDisplayCDC_LocalCopy.OccurenceTime == eCheckState.E_CHECKED) && (colName == "Occurrence Time"))
                        {
                            AddControl_CombTime(e, colName);
                        }
                        else if ((alramLogDisplayCDC_LocalCopy.RecoveryTime == eCheckState.E_CHECKED) && (colName == "Recovery Time"))
                        {
                            AddControl_CombTime(e, colName);
                        }
                        else if ((alramLogDisplayCDC_LocalCopy.ConfirmationTime == eCheckState.E_CHECKED) && (colName == "Confirmation Time"))
                        {
                            AddControl_CombTime(e, colName);
                        }
                        alarmLogTabPage.combTime.BringToFront();
                        alarmLogTabPage.combTime.Focus();
                        break;
                    // A click on the column header row, which has index -1, reaches here and opens
                    // nothing.
                    default: break;
                }

                flagIsDoubleClickCell = false;
            }

        }

        /// <summary>Adds control to cell, to edit columns titles. 
        /// </summary>
        /// <param name="e"></param>
        /// <param name="columName"></param>
        private void AddControlTitle(DataGridViewCellEventArgs e, string columName)
        {
            // Adding txtgrid to the grid's own Controls makes its Location relative to the grid,
            // so the cell display rectangle can be used directly to cover the cell.
            alarmLogTabPage.dgvShowItemsDetails.Controls.Add(alarmLogTabPage.txtgrid);
            // Passing true for cutOverflow limits the rectangle to the visible part of the cell; a
            // cell scrolled out of view gives an empty rectangle.
            alarmLogTabPage.txtgrid.Location = alarmLogTabPage.dgvShowItemsDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
            alarmLogTabPage.txtgrid.Size = alarmLogTabPage.dgvShowItemsDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Size;
            alarmLogTabPage.txtgrid.Visible = true;

            // With the text manager box checked, the editor starts from the original object's
            // stored title; otherwise it starts from the text currently shown in row 0 of the
            // clicked column.
            if (alarmLogTabPage.chkUseTextManeger.Checked)
            {
                SetTitle_OnDoubleClick(columName);
            }
            else
            {
                alarmLogTabPage.txtgrid.Text = alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[e.ColumnIndex].Value.ToString();
            }
            alarmLogTabPage.txtgrid.Focus();


        }

        /// <summary>Adds control for time type. 
        /// </summary>
        /// <param name="e"></param>
        /// <param name="columName"></param>
        private void AddControl_CombTime(DataGridViewCellEventArgs e, string columName)
        {
            // Places the time combo over the clicked cell in the same way, then lets
            // SetTimeData_DoubleClick load it for this column.
            alarmLogTabPage.dgvShowItemsDetails.Controls.Add(alarmLogTabPage.combTime);
            alarmLogTabPage.combTime.Location = alarmLogTabPage.dgvShowItemsDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
            alarmLogTabPage.combTime.Size = alarmLogTabPage.dgvShowItemsDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Size;
            alarmLogTabPage.combTime.Visible = true;

            SetTimeData_DoubleClick(columName);

        }

        /// <summary> Adds control for date type. 
        /// </summary>
        /// <param name="e"></param>
        /// <param name="columName"></param>
        private void AddControl_Cmbgrid(DataGridViewCellEventArgs e, string columName)
        {
            // Places the date combo over the clicked cell; SetDateType_OnDoubleClick then loads it
            // for this column.
            ComboBoxEx cmbgrid = alarmLogTabPage.cmbgrid;
            alarmLogTabPage.dgvShowItemsDetails.Controls.Add(cmbgrid);
            cmbgrid.Location = alarmLogTabPage.dgvShowItemsDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
            cmbgrid.Size = alarmLogTabPage.dgvShowItemsDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Size;
            cmbgrid.Visible = true;


            SetDateType_OnDoubleClick(columName);

        }

        /// <summary>Adds Control for width of column format. 
        /// </summary>
        /// <param name="e"></param>
        /// <param name="columName"></param>

        private void AddControlsExceptSeletedCell(DataGridViewCellEventArgs e, string columName)
        {
            // Places the numeric width editor over the clicked cell and then loads the entry's
            // current width into it.
            Control intGridCon = alarmLogTabPage.intgrid;
            alarmLogTabPage.dgvShowItemsDetails.Controls.Add(alarmLogTabPage.intgrid);
            intGridCon.Location = alarmLogTabPage.dgvShowItemsDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
            intGridCon.Size = alarmLogTabPage.dgvShowItemsDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Size;
            intGridCon.Visible = true;

            SetWidthofColumn_Value_OnDoubleClick(columName);
        }

        /// <summary>Sets datetype of the columns. 
        /// </summary>
        /// <param name="columName"></param>
        private void SetDateType_OnDoubleClick(string columName)
        {
            // Loads all three editors (title, date and time) from the list entry of the named
            // column, converting the stored formats to display text with the two mapping methods.
            // An unknown name loads nothing, but the date combo is still raised and focused.
            switch (columName)
            {
                case "Occurrence Time":
                    // Occurrence Time initialises the date combo with its own initialiser,
                    // Recovery Time and Confirmation Time share the recovery-time one, and Message
                    // calls none. Each initialiser runs before the Text values are assigned.
                    InitDateTypeForOccurrenceTimeCombo();
                    alarmLogTabPage.txtgrid.Text = lstSettinglistView[0].STitle;
                    alarmLogTabPage.cmbgrid.Text = getDateTypeString(lstSettinglistView[0].DateType);
                    alarmLogTabPage.combTime.Text = getTimeTypeString(lstSettinglistView[0].Time);
                    break;
                case "Message":
                    alarmLogTabPage.txtgrid.Text = lstSettinglistView[1].STitle;
                    alarmLogTabPage.cmbgrid.Text = getDateTypeString(lstSettinglistView[1].DateType);
                    alarmLogTabPage.combTime.Text = getTimeTypeString(lstSettinglistView[1].Time);
                    break;
                case "Recovery Time":
                    InitDateTypeForRecoveryTimeCombo();
                    alarmLogTabPage.txtgrid.Text = lstSettinglistView[2].STitle;
                    alarmLogTabPage.cmbgrid.Text = getDateTypeString(lstSettinglistView[2].DateType);
                    alarmLogTabPage.combTime.Text = getTimeTypeString(lstSettinglistView[2].Time);
                    break;
                case "Confirmation Time":
                    InitDateTypeForRecoveryTimeCombo();
                    alarmLogTabPage.txtgrid.Text = lstSettinglistView[3].STitle;
                    alarmLogTabPage.cmbgrid.Text = getDateTypeString(lstSettinglistView[3].DateType);
                    alarmLogTabPage.combTime.Text = getTimeTypeString(lstSettinglistView[3].Time);
                    break;
            }

            alarmLogTabPage.cmbgrid.BringToFront();
            alarmLogTabPage.cmbgrid.Focus();

        }

        /// <summary>Sets width value of the column at double click. 
        /// </summary>
        /// <param name="columName"></param>
        private void SetWidthofColumn_Value_OnDoubleClick(string columName)
        {
            // Loads the numeric editor with the named column's stored width; an unknown name
            // leaves the editor's value as it was.
            switch (columName)
            {
                case "Occurrence Time":
                    alarmLogTabPage.intgrid.Value = lstSettinglistView[0].WidthOfColumn;
                    break;

                case "Message":
                    {
                        // When inpLimitsSet is false, the break leaves the switch at once, so the
                        // message width is not loaded and the editor keeps its previous value.
                        if (inpLimitsSet == false)
                        {

                            break;
                        }
                        alarmLogTabPage.intgrid.Value = lstSettinglistView[1].WidthOfColumn;
                    }
                    break;
                case "Recovery Time":
                    alarmLogTabPage.intgrid.Value = lstSettinglistView[2].WidthOfColumn;
                    break;
                case "Confirmation Time":
                    alarmLogTabPage.intgrid.Value = lstSettinglistView[3].WidthOfColumn;
                    break;
            }
            alarmLogTabPage.intgrid.BringToFront();
            alarmLogTabPage.intgrid.Focus();
        }

        /// <summary>Sets columns titles at time of doubleclick. 
        /// </summary>
        /// <param name="columnName"></param>
        private void SetTitle_OnDoubleClick(string columnName)
        {
            // Loads the title editor from the original object's ItemDataStruct rather than the
            // local copy. It reads positions 0 to 3 directly by column name, without the
            // GetRowIndexInItemStruct mapping used when the list is built. An unknown name leaves
            // the text unchanged.
            switch (columnName)
            {
                case "Occurrence Time":
                    alarmLogTabPage.txtgrid.Text = alramLogDisplay_Original.ItemDataStruct[0].sTitle;
                    break;
                case "Message":
                    alarmLogTabPage.txtgrid.Text = alramLogDisplay_Original.ItemDataStruct[1].sTitle;
                    break;
                case "Recovery Time":
                    alarmLogTabPage.txtgrid.Text = alramLogDisplay_Original.ItemDataStruct[2].sTitle;
                    break;
                case "Confirmation Time":
                    alarmLogTabPage.txtgrid.Text = alramLogDisplay_Original.ItemDataStruct[3].sTitle;
                    break;
            }
            alarmLogTabPage.txtgrid.BringToFront();
            alarmLogTabPage.txtgrid.Focus();

        }

        /// <summary>Sets width value of Confirmation Time column. 
        /// </summary>
        private void SetWidthValue_ConfirmationTime()
        {
            // Derives the confirmation-time width from the selected indexes of the date and time
            // combos, then writes it both to the width row of the Confirmation Time column and to
            // list entry 3. Date index 0 or 1 gives 11, 14 or 5 for time index 0, 1 or 2. For
            // example, date index 1 with time index 1 shows 14 followed by strFigurUnit. The cell
            // is found by column name, so the grid must contain a column named Confirmation Time.
            if (alarmLogTabPage.cmbgrid.SelectedIndex == 0 || alarmLogTabPage.cmbgrid.SelectedIndex == 1)
            {
                if (alarmLogTabPage.combTime.SelectedIndex == 0)
                {
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Confirmation Time"].Value = (11.ToString() + " " + this.strFigurUnit);
                    lstSettinglistView[3].WidthOfColumn = 11;
                }
                else if (alarmLogTabPage.combTime.SelectedIndex == 1)
                {
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Confirmation Time"].Value = (14.ToString() + " " + this.strFigurUnit);
                    lstSettinglistView[3].WidthOfColumn = 14;
                }
                else if (alarmLogTabPage.combTime.SelectedIndex == 2)
                {
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Confirmation Time"].Value = (5.ToString() + " " + this.strFigurUnit);
                    lstSettinglistView[3].WidthOfColumn = 5;
                }
            }
            else
            {
                // Any other date index, including -1 when nothing is selected, gives 5, 8 or 0 for
                // time index 0, 1 or 2, which is 6, 6 and 5 less than the first group. A time
                // index outside 0 to 2 leaves both the cell and the entry unchanged.
                if (alarmLogTabPage.combTime.SelectedIndex == 0)
                {
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Confirmation Time"].Value = (5.ToString() + " " + this.strFigurUnit);
                    lstSettinglistView[3].WidthOfColumn = 5;
                }
                else if (alarmLogTabPage.combTime.SelectedIndex == 1)
                {
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Confirmation Time"].Value = (8.ToString() + " " + this.strFigurUnit);
                    lstSettinglistView[3].WidthOfColumn = 8;
                }
                else if (alarmLogTabPage.combTime.SelectedIndex == 2)
                {
                    alarmLogTabPage.dgvShowItemsDetails.Rows[1].Cells["Confirmation Time"].Value = (0.ToString() + " " + this.strFigurUnit);
                    lstSettinglistView[3].WidthOfColumn = 0;
                }
            }
        }
    }
}
