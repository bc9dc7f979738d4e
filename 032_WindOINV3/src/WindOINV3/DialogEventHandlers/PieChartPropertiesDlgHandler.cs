/*
 * Runs a modal properties dialog for a pie or bar chart part, edits a cloned copy of the part's
 * chart data, and writes that copy back to the part only when OK passes validation. The
 * constructor clones the data and calls Init, which builds the General, View and option tabs,
 * wires the event handlers, loads the copy into the controls and then blocks in ShowDialog until
 * the dialog closes. A settings grid shows up to ten channel rows, each backed by the entry at the
 * same index in PieChartDataList; the grid handlers keep that list and the grid in step. The OK
 * handler validates the mode change and the grid, copies geometry onto the part and replaces the
 * part's data with the edited copy; Cancel closes without touching the part.
 */
#region

using Data.Core;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Data.DataObjects;
using WindOINV3.DialogManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV4.TagManager;
using WindOINV3.Data.DataObjects.ShapeComponents;
#endregion

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Handler for the pie chart properties dialog, built on the shared chart handler, which
    /// supplies the dialog, the colour and pattern pickers, tab helpers and the message strings
    /// used here.
    /// </summary>
    internal class PieChartPropertiesDlgHandler : ChartPropertiesDlgHandler
    {
        #region Member Variables

        #region General Tab Variables

        private PieChartPropertiesGeneralTabPage pieChartPropertiesGeneralTabPage;
        private PartObjectComponent selectedComponent;
        private TabControlPanel generalTbCtrlPanel;

        #endregion

        /// <summary>
        /// Working clone of the part's chart data; every edit in the dialog goes here, and it
        /// becomes the part's data only on a successful OK.
        /// </summary>
        private PieChartCDC pieChartCDC_LocalCopy;
        /// <summary>
        /// The part's own chart data object, read only to compare its mode with the copy's mode
        /// when OK is pressed.
        /// </summary>
        private PieChartCDC pieChartCDC_Original;
        private ISymbolTable symbolTable;
        private short selectedRowOnDoubleClick;
        /// <summary>
        /// Result of the last ValidateGridData run; OK commits only when this is true.
        /// </summary>
        private bool isGridDataValid;
        /// <summary>
        /// Multiplier for the grid height in AddDefaultRows, applied to the height of the first
        /// row.
        /// </summary>
        private int totalRows = 11;
        #endregion

        public PieChartPropertiesDlgHandler()
        {
            Init();
        }

        /// <summary>
        /// Takes the part to edit, keeps its entity ID and layer order, and prepares two clones
        /// before building and showing the dialog.
        /// </summary>
        public PieChartPropertiesDlgHandler(IComponent component)
        {
            selectedComponent = (PartObjectComponent)component;
            entityID = selectedComponent.EntityID;
            layerOrderFrontBack = selectedComponent.LayerOrder;
            pieChartCDC_LocalCopy = selectedComponent.partDataCDC as PieChartCDC;
            // Edits go to a clone, so closing with Cancel leaves the part's own data object
            // unchanged.
            pieChartCDC_LocalCopy = (PieChartCDC)pieChartCDC_LocalCopy.Clone();
            pieChartCDC_Original = selectedComponent.partDataCDC as PieChartCDC;
          
            // A second, separate clone keeps the state from before editing, so the image settings
            // can later be compared with the edited state.
            initialPartLabelCDC = (PartLabelCDC)pieChartCDC_LocalCopy.Clone();
            // newPartLabelCDC is the same object as the working copy, so mode changes made through
            // it are seen by SetCurrentModeOnUI and the OK handler.
            newPartLabelCDC = pieChartCDC_LocalCopy;
            newPartLabelCDC.EntityType = eEntityType.E_PIECHART;
            tempPatternPicker.SelectedComponent = selectedComponent.ComponentType;
            Init();
        }

        /// <summary>
        /// Init Method : Called from Constructor
        /// </summary>
        private void Init()
        {
            // Cleared first so the flag is true after the dialog closes only if OK committed the
            // changes.
            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;
            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_PIE_CHART_PROPERTIES_DLG_TITLE_50");

            symbolTable = WNVManager.Default.NV3SymbolTable;

            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = dialogTitleString;
            pieChartPropertiesGeneralTabPage = new PieChartPropertiesGeneralTabPage();
            pieChartPropertiesGeneralTabPage.txtPartName.MaxByteLength = 20;
            CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, pieChartPropertiesGeneralTabPage);
            generalTbItem.Text = generalTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);
            // The channel count spinner allows 0 to 10, matching the ten entries that
            // SetDefaultCDCGraphData pads the data list to.
            pieChartPropertiesGeneralTabPage.intNumber.MaxValue = 10;
            pieChartPropertiesGeneralTabPage.intNumber.MinValue = 0;
            pieChartPropertiesGeneralTabPage.intNumber.Value = 0;

            viewPropertiesTabPage = new CommonViewPropertiesTabPage();
            CreateTabPage(ref viewTbItem, ref viewTbCtrlPanel, viewPropertiesTabPage);
            viewTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_TITLE_50");
            partObjectPropertiesDialog.tabControl1.Tabs.Add(viewTbItem);

            viewPropertiesTabPage.offPatternPicker.SelectedComponent = selectedComponent.ComponentType;
            InitViewTab();

            // The flange data is shown or hidden only when the view tab is set to neither picture
            // nor none.
            if (!viewPropertiesTabPage.rdoPicture.Checked && !viewPropertiesTabPage.rdoNone.Checked)
            {
                ShowHideFlangeControlData();
            }

            AddOptionTab();

            partObjectPropertiesDialog.tabControl1.Refresh();
            // The base class works on the grid through tempDataGridView, so it is pointed at the
            // settings grid before any grid handler can run.
            tempDataGridView = pieChartPropertiesGeneralTabPage.grdSettings;
            // Handlers are wired before SetDialogInfo loads values, so loading the chart type and
            // the channel count runs their change handlers, which fill the grid rows and write the
            // chart type back.
            SubscribeEvents();
            SetDialogInfo();
            IsAdvancedPropVisited = false;
            // Dialog size follows the tab pages: tab control is view page height plus 50, dialog
            // width is general page width plus 60, dialog height is tab control height plus 100.
            partObjectPropertiesDialog.tabControl1.Height = viewPropertiesTabPage.Height + 50;
            partObjectPropertiesDialog.Width = pieChartPropertiesGeneralTabPage.Width + 60;
            partObjectPropertiesDialog.Height = partObjectPropertiesDialog.tabControl1.Height + 100;
            SetSelectedTab(selectedComponent);
            // Blocks until the dialog closes, so the constructor returns only after OK or Cancel
            // has been handled.
            partObjectPropertiesDialog.ShowDialog();
        }

        /// <summary>
        /// To Subscribe The Events for the Controls
        /// </summary>
        private void SubscribeEvents()
        {
            pieChartPropertiesGeneralTabPage.intNumber.ValueChanged += IntNumber_ValueChanged;
            pieChartPropertiesGeneralTabPage.grdSettings.CellDoubleClick += GrdSettings_CellDoubleClick;
            pieChartPropertiesGeneralTabPage.grdSettings.RowLeave += grdSettings_RowLeave;
            partObjectPropertiesDialog.btnAdvancedBasic.Click += BtnAdvancedBasic_Click;
            pieChartPropertiesGeneralTabPage.cmbChartType.SelectedIndexChanged += cmbChartType_SelectedIndexChanged;
            ColorPatternPickerSubscribeEvents();
            partObjectPropertiesDialog.btnOk.Click += btnOk_Click;
            pieChartPropertiesGeneralTabPage.txtPartName.TextChanged += txtPartName_TextChanged;
            pieChartPropertiesGeneralTabPage.btnDelete.Click += btnDelete_Click;
            pieChartPropertiesGeneralTabPage.btnUp.Click += btnUp_Click;
            pieChartPropertiesGeneralTabPage.btnDown.Click += btnDown_Click;
            partObjectPropertiesDialog.btnCancel.Click += btnCancel_Click;
            pieChartPropertiesGeneralTabPage.grdSettings.Scroll += grdSettings_Scroll;
            pieChartPropertiesGeneralTabPage.grdSettings.GotFocus += grdSettings_GotFocus;
            pieChartPropertiesGeneralTabPage.grdSettings.SelectionChanged += grdSettings_SelectedIndexChanged;
            pieChartPropertiesGeneralTabPage.grdSettings.ColumnWidthChanged += grdSettings_ColumnWidthChanged;
            pieChartPropertiesGeneralTabPage.intNumber.LostFocus += IntNumber_LostFocus;
        }

        /// <summary>
        /// An empty spinner box on leaving is reset to the minimum, 0, so the count never stays
        /// blank.
        /// </summary>
        private void IntNumber_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (pieChartPropertiesGeneralTabPage.intNumber.Text == string.Empty)
                {
                    pieChartPropertiesGeneralTabPage.intNumber.Value = pieChartPropertiesGeneralTabPage.intNumber.MinValue;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Resizes the grid to the new channel count: rows are added at the end when the count
        /// grows and removed from the end when it shrinks.
        /// </summary>
        private void IntNumber_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Selection changes are detached while rows are added or removed so the button
                // state is updated once at the end, not for every row.
                pieChartPropertiesGeneralTabPage.grdSettings.SelectionChanged -= grdSettings_SelectedIndexChanged;
                int oldValue = pieChartPropertiesGeneralTabPage.grdSettings.Rows.Count;
                int increasedValue = pieChartPropertiesGeneralTabPage.intNumber.Value;
                // Commits any pending cell edit before rows change.
                pieChartPropertiesGeneralTabPage.grdSettings.EndEdit();
                // The data list is padded to ten entries first, so SetRowDataToGrid can read an
                // entry for any row the grid may show.
                SetDefaultCDCGraphData();
                // Removed rows leave their list entries in place, so going from 5 to 2 and back to
                // 5 shows the old data of rows 3 to 5 again.
                if (increasedValue > oldValue)
                    AddDefaultRows(pieChartPropertiesGeneralTabPage.grdSettings, increasedValue);
                else
                {
                    // For example, 5 rows down to 2 gives 3 removals, each taking the current last
                    // row.
                    long DeleteRows = oldValue - increasedValue;
                    for (int i = 0; i < DeleteRows; i++)
                    {
                        int delteindex = pieChartPropertiesGeneralTabPage.grdSettings.Rows.Count - 1;
                        pieChartPropertiesGeneralTabPage.grdSettings.Rows.RemoveAt(delteindex);
                    }
                }
                pieChartPropertiesGeneralTabPage.grdSettings.Refresh();
                EnableDisableDeleteBtn();
                EnableDisableUpBtn();
                EnableDisableDownBtn();
                pieChartPropertiesGeneralTabPage.grdSettings.SelectionChanged += grdSettings_SelectedIndexChanged;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Pads PieChartDataList with new blank entries until it holds ten; for example a list of 4
        /// gets 6 entries added, and a list of 10 or more gets none because the loop count is zero
        /// or negative.
        /// </summary>
        private void SetDefaultCDCGraphData()
        {
            int oldValue = 10;

            oldValue = oldValue - pieChartCDC_LocalCopy.PieChartDataList.Count;
            for (int i = 0; i < oldValue; i++)
            {
                PIECHARTDATA_STRUCT pieChartData = new PIECHARTDATA_STRUCT();
                pieChartCDC_LocalCopy.PieChartDataList.Add(pieChartData);
            }
        }

        /// <summary>
        /// To Handle Brosering For Files
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void btnBrowse_Click(object sender, EventArgs e)
        {
            // After a browse the flange data controls are shown or hidden again to match the new
            // view settings.
            base.btnBrowse_Click(sender, e);
            ShowHideFlangeControlData();

        }

        /// <summary>
        /// When a column is resized, every row's pattern image is drawn again from the row's stored
        /// pattern, and the pattern picker button image is sized to the Pattern column width minus
        /// 20.
        /// </summary>
        private void grdSettings_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            for (int rowIndex = 0; rowIndex < pieChartPropertiesGeneralTabPage.grdSettings.RowCount; rowIndex++)
            {
                // The picker is loaded with this row's pattern before the base method paints the
                // cell; the base version is called so the data list is not written during a
                // redraw.
                tempPatternPicker.SelectedPattern = pieChartCDC_LocalCopy.PieChartDataList[rowIndex].Pattern;
                base.SetSelectedPatternToGrid(pieChartPropertiesGeneralTabPage.grdSettings, rowIndex, pieChartPropertiesGeneralTabPage.grdSettings.Rows[rowIndex].Cells["Pattern"].ColumnIndex);

                int iWidth = pieChartPropertiesGeneralTabPage.grdSettings.Columns["Pattern"].Width;
                tempPatternPicker.btnPattern.ImageFixedSize = new Size(iWidth - 20, tempPatternPicker.btnPattern.ImageFixedSize.Height);
            }
        }

        private void grdSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableDeleteBtn();
                EnableDisableUpBtn();
                EnableDisableDownBtn();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// When the grid gains focus with a current cell but no selected row, the current row is
        /// selected so Delete, Up and Down have a row to act on and their state reflects it.
        /// </summary>
        private void grdSettings_GotFocus(object sender, EventArgs e)
        {
            int iRowIndex = 0;
            if (pieChartPropertiesGeneralTabPage.grdSettings.CurrentCell != null)
            {
                iRowIndex = pieChartPropertiesGeneralTabPage.grdSettings.CurrentCell.RowIndex;
                if (pieChartPropertiesGeneralTabPage.grdSettings.SelectedRows.Count == 0)
                    pieChartPropertiesGeneralTabPage.grdSettings.Rows[iRowIndex].Selected = true;
            }
            EnableDisableDeleteBtn();
            EnableDisableUpBtn();
            EnableDisableDownBtn();
        }

        /// <summary>
        /// Scrolling hides the floating colour and pattern pickers.
        /// </summary>
        private void grdSettings_Scroll(object sender, ScrollEventArgs e)
        {
            tempCustomColorPicker.Visible = false;
            tempPatternPicker.Visible = false;
        }

        /// <summary>
        /// Closes without writing the working copy back, so the part keeps its data.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            partObjectPropertiesDialog.Close();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            AdjustRowForUpAndDown(false);
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            AdjustRowForUpAndDown(true);
        }

        /// <summary>
        /// / AdjustRowForUpAndDown
        /// </summary>
        /// <param name="isUp"></param>
        private void AdjustRowForUpAndDown(bool isUp)
        {
            // Swaps the selected row's data entry with its neighbour above or below, redraws both
            // rows and moves the selection with the data.
            int srcRowIndex = 0;
            int destRowIndex = 0;

            if (pieChartPropertiesGeneralTabPage.grdSettings.CurrentCell != null)
            {
                if (pieChartPropertiesGeneralTabPage.grdSettings.SelectedRows.Count != 0)
                {
                    srcRowIndex = pieChartPropertiesGeneralTabPage.grdSettings.SelectedRows[0].Cells[0].RowIndex;
                    destRowIndex = isUp ? srcRowIndex - 1 : srcRowIndex + 1;

                    // Up needs a row above index 0; Down stops at index 9, the last slot of the
                    // ten-entry list. On screen, EnableDisableDownBtn also disables Down on the
                    // last visible row, which keeps destRowIndex inside the grid.
                    if ((!isUp && srcRowIndex < 9) || (isUp && srcRowIndex > 0))
                    {
                        PIECHARTDATA_STRUCT pieChartStruct;
                        pieChartStruct = pieChartCDC_LocalCopy.PieChartDataList[srcRowIndex];
                        pieChartCDC_LocalCopy.PieChartDataList[srcRowIndex] = pieChartCDC_LocalCopy.PieChartDataList[destRowIndex];
                        pieChartCDC_LocalCopy.PieChartDataList[destRowIndex] = pieChartStruct;
                        SetRowDataToGrid(pieChartPropertiesGeneralTabPage.grdSettings, srcRowIndex);
                        SetRowDataToGrid(pieChartPropertiesGeneralTabPage.grdSettings, destRowIndex);
                        // Selecting the destination row keeps the moved channel selected, so
                        // repeated presses keep moving it.
                        pieChartPropertiesGeneralTabPage.grdSettings.Rows[destRowIndex].Selected = true;
                    }
                }
            }
            EnableDisableUpBtn();
            EnableDisableDownBtn();
        }

        /// <summary>
        /// Delete clears the selected channel rather than removing its row: the entry is replaced
        /// with a new blank one and the row is redrawn, keeping the row count.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int iIndex = 0;
            if (pieChartPropertiesGeneralTabPage.grdSettings.CurrentCell != null)
            {
                if (pieChartPropertiesGeneralTabPage.grdSettings.SelectedRows.Count != 0)
                {
                    iIndex = pieChartPropertiesGeneralTabPage.grdSettings.SelectedRows[0].Cells[0].RowIndex;
                    pieChartCDC_LocalCopy.PieChartDataList[iIndex] = new PIECHARTDATA_STRUCT();
                    SetRowDataToGrid(pieChartPropertiesGeneralTabPage.grdSettings, iIndex);
                }
            }

            // Refreshes Delete for the redrawn row; if the blank entry has no device, the row
            // shows sUnregisterd and Delete is disabled.
            EnableDisableDeleteBtn();
        }

        /// <summary>
        /// TO Handle The Textchanged Event For the Textbox Name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPartName_TextChanged(object sender, EventArgs e)
        {
            SavePartName(pieChartPropertiesGeneralTabPage.txtPartName);
        }

        /// <summary>
        /// Ok Button Click To Valudate From the UI and set it in the component
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                bool isValidSettings = true;
                // The mode check runs if the user has gone back from advanced to basic during this
                // session, or if the part was saved in advanced mode and the copy is now basic.
                if (IsAdvancedPropVisited || (pieChartCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE && pieChartCDC_Original.CurrentMode == eCurrentMode.E_ADVANCED_MODE))
                {
                    isValidSettings = ValidationsForAdvancedAndBasicMode();
                }

                if (isValidSettings)
                {
                    // The data type is read from its combo box only at OK; the chart type is
                    // already written when its selection changes.
                    SetSelectedDataType();
                    // Sets isGridDataValid, showing a message and selecting the first row that
                    // fails.
                    ValidateGridData();
                    // Trims the list to the channel count, so the padding added for the grid is
                    // not stored.
                    DeleteUnusedPieCharCDCList();
                    ValidateViewTab();
                    UpdateOptionTabDataInCDC();
                    UpdateCommentTabDataInCDC();


                    // The part's position comes from the copy's start and end points; for example
                    // start (10,20) and end (110,80) give width 100 and height 60.
                    selectedComponent.StartPoint = new Point(pieChartCDC_LocalCopy.ptStart.X, pieChartCDC_LocalCopy.ptStart.Y);
                    selectedComponent.EndPoint = new Point(pieChartCDC_LocalCopy.ptEnd.X, pieChartCDC_LocalCopy.ptEnd.Y);
                    selectedComponent.Width = pieChartCDC_LocalCopy.ptEnd.X - pieChartCDC_LocalCopy.ptStart.X;
                    selectedComponent.Height = pieChartCDC_LocalCopy.ptEnd.Y - pieChartCDC_LocalCopy.ptStart.Y;
                    selectedComponent.LayerOrder = layerOrderFrontBack;

                    // Changes are committed and the dialog closed only when the grid is valid and
                    // the base class child validation passed; otherwise the dialog stays open for
                    // correction.
                    if (isGridDataValid && m_ValidateChild)
                    {
                        WNVScreenEntityManager.Default.SetImageProperties(initialPartLabelCDC, newPartLabelCDC);
                        WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);

                        AddDevicesToSymbolTable();
                        // From here the part holds the edited copy, so later steps that read the
                        // part's data see the new values.
                        selectedComponent.partDataCDC = pieChartCDC_LocalCopy;
                        if (newPartLabelCDC.ImageType == eImageType.BMP)
                        {
                            UpdatePartList();
                        }
                        UpdateSecurityTabDataInComponent(selectedComponent.partDataCDC, IsShowInputColumn);
                        // Set after everything else is written, telling the caller that OK
                        // committed the changes.
                        selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;
                        partObjectPropertiesDialog.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Registers every channel's reference device with the symbol table, skipping channels with
        /// no device.
        /// </summary>
        private void AddDevicesToSymbolTable()
        {
            for (int i = 0; i < pieChartCDC_LocalCopy.PieChartDataList.Count; i++)
            {
                if (!string.IsNullOrEmpty(pieChartCDC_LocalCopy.PieChartDataList[i].ReferenceDevice))
                {
                    WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(pieChartCDC_LocalCopy.PieChartDataList[i].ReferenceDevice);
                }
            }


        }

        /// <summary>
        /// Checks only the first intNumber rows; a count of zero instead asks a Yes/No question
        /// where Yes accepts a chart with no channels and No blocks the OK.
        /// </summary>
        private void ValidateGridData()
        {
            isGridDataValid = true;
            if (pieChartPropertiesGeneralTabPage.intNumber.Value != 0)
            {
                for (int iRowIndex = 0; iRowIndex < pieChartPropertiesGeneralTabPage.intNumber.Value; iRowIndex++)
                {
                    // A row passes when its device cell is neither the unregistered text nor empty
                    // and the address is valid for the "WORD_R_RW" filter, the same filter the
                    // device picker uses.
                    if (!pieChartPropertiesGeneralTabPage.grdSettings.Rows[iRowIndex].Cells["Device"].Value.Equals(sUnregisterd) && !string.IsNullOrEmpty(pieChartPropertiesGeneralTabPage.grdSettings.Rows[iRowIndex].Cells["Device"].Value.ToString()))
                    {
                        if (!NV3HelperFunctions.ValidateDeviceAddress(pieChartPropertiesGeneralTabPage.grdSettings.Rows[iRowIndex].Cells["Device"].Value.ToString(), "WORD_R_RW"))
                        {
                            // Brings the General tab forward and selects the failing row so the
                            // message points at it.
                            partObjectPropertiesDialog.tabControl1.SelectedTab = generalTbItem;
                            pieChartPropertiesGeneralTabPage.grdSettings.Rows[iRowIndex].Selected = true;
                            MessageBox.Show(errMessageInvalidAddress, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            isGridDataValid = false;
                            return;
                        }
                    }
                    else
                    {
                        // A channel with no device blocks OK; the row is selected once the message
                        // is dismissed.
                        if (MessageBox.Show(errorEmptyDevice, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                            pieChartPropertiesGeneralTabPage.grdSettings.Rows[iRowIndex].Selected = true;
                        isGridDataValid = false;
                        return;
                    }
                }
            }
            else
            {
                if (MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PIE_CHART_VALIDATION_ERROR_MESSAGE_50"), dialogTitleString, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    isGridDataValid = false;
                return;
            }
        }

        /// <summary>
        /// Removes entries from the end until the list holds intNumber entries; for example 10
        /// entries with a count of 4 removes indices 9 down to 4, leaving 0 to 3.
        /// </summary>
        private void DeleteUnusedPieCharCDCList()
        {
            int index = pieChartCDC_LocalCopy.PieChartDataList.Count;
            int numberOflist = pieChartPropertiesGeneralTabPage.intNumber.Value;
            if (index > numberOflist)
            {
                for (int j = index; j > numberOflist; j--)
                {
                    pieChartCDC_LocalCopy.PieChartDataList.RemoveAt(j - 1);
                }
            }
        }

        /// <summary>
        /// Maps the chart type combo index to the copy's chart type and the matching style string
        /// on the representation manager; the order must match InitChartTypeComboBox and
        /// loadChartTypeInformation.
        /// </summary>
        private void SetSelectedChartType()
        {
            switch (pieChartPropertiesGeneralTabPage.cmbChartType.SelectedIndex)
            {
                case 0:
                    pieChartCDC_LocalCopy.PieChartType = ePieChartType.Horizontal;
                    WindOINV3.RepManager.RepresentationManager.Default.PStyleString = "HORIZONTAL";
                    break;

                case 1:
                    pieChartCDC_LocalCopy.PieChartType = ePieChartType.Vertical;
                    WindOINV3.RepManager.RepresentationManager.Default.PStyleString = "VERTICAL";
                    break;

                case 2:
                    pieChartCDC_LocalCopy.PieChartType = ePieChartType.Pie;
                    WindOINV3.RepManager.RepresentationManager.Default.PStyleString = "PIE";
                    break;

                // No selection or an unknown index falls back to horizontal.
                default:
                    pieChartCDC_LocalCopy.PieChartType = ePieChartType.Horizontal;
                    WindOINV3.RepManager.RepresentationManager.Default.PStyleString = "HORIZONTAL";
                    break;
            }
        }

        /// <summary>
        /// Maps the data type combo index to the copy's data type in the order the items are added
        /// in InitDataTypeComboBox; with no case for -1, the data type is left unchanged when
        /// nothing is selected.
        /// </summary>
        private void SetSelectedDataType()
        {
            switch (pieChartPropertiesGeneralTabPage.cmbDataType.SelectedIndex)
            {
                case 0:
                    {
                        pieChartCDC_LocalCopy.DataType = eDataType.E_DT_BIN16_PLUS;
                        break;
                    }
                case 1:
                    {
                        pieChartCDC_LocalCopy.DataType = eDataType.E_DT_BIN32_PLUS;
                        break;
                    }
                case 2:
                    {
                        pieChartCDC_LocalCopy.DataType = eDataType.E_DT_FLOAT32;
                        break;
                    }

                case 3:
                    {
                        pieChartCDC_LocalCopy.DataType = eDataType.E_DT_BCD4;
                        break;
                    }
                case 4:
                    {
                        pieChartCDC_LocalCopy.DataType = eDataType.E_DT_BCD8;
                        break;
                    }
            }
        }

        /// <summary>
        /// To Handle the Datatype and Chart Type Events Methods
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chart type is stored first, then the default image and the view tab
            // representation are rebuilt from the updated copy.
            SetSelectedChartType();
            WindOINV3.RepManager.RepresentationManager.Default.SetDefaultStandardImageId(pieChartCDC_LocalCopy);
            WindOINV3.RepManager.RepresentationManager.Default.SetupRepresentationForCommonViewPropertyPage(pieChartCDC_LocalCopy, eModel.NONE);
        }

        /// <summary>
        /// TO Handle The Advanced Properties button Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void BtnAdvancedBasic_Click(object sender, EventArgs e)
        {
            // Toggles between basic and advanced mode, adding or removing the option tab to match,
            // then updates the button caption.
            if (newPartLabelCDC.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                newPartLabelCDC.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(optionTbItem))
                {
                    // The option tab goes at position 2, after General and View, and only if it is
                    // not already there; strings are then re-applied so the added tab shows
                    // translated text.
                    partObjectPropertiesDialog.tabControl1.Tabs.Insert(2, optionTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();

                    MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                }
            }
            else if (newPartLabelCDC.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                // Recording the switch back to basic makes OK ask whether to reset the advanced
                // settings.
                IsAdvancedPropVisited = true;
                newPartLabelCDC.CurrentMode = eCurrentMode.E_BASIC_MODE;
                if (partObjectPropertiesDialog.tabControl1.Tabs.Count > 1)
                {
                    if (optionTbItem != null)
                    {
                        partObjectPropertiesDialog.tabControl1.Tabs.Remove(optionTbItem);
                        partObjectPropertiesDialog.tabControl1.Refresh();
                    }
                }
            }
            SetCurrentModeOnUI();
        }

        private void grdSettings_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Commits the cell being edited when the user leaves a row.
            pieChartPropertiesGeneralTabPage.grdSettings.EndEdit();
        }

        private void GrdSettings_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the header row or header column have index -1 and are ignored.
                if (e.ColumnIndex > -1)
                {
                    if (e.RowIndex > -1)
                    {
                        selectedRowOnDoubleClick = (short)e.RowIndex;
                        DataGridViewCell cell = pieChartPropertiesGeneralTabPage.grdSettings.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        OnGridDoubleClick(pieChartPropertiesGeneralTabPage.grdSettings, e.ColumnIndex, e.RowIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

        }

        /// <summary>
        /// Loads the working copy into the General tab controls; the order matters because the
        /// change handlers are already attached.
        /// </summary>
        private void SetDialogInfo()
        {
            MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
            pieChartPropertiesGeneralTabPage.txtPartName.Text = pieChartCDC_LocalCopy.PartName;
            // A mode of -1 is treated as unset and becomes basic.
            if ((int)pieChartCDC_LocalCopy.CurrentMode == -1)
            {
                pieChartCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
            }
            SetCurrentModeOnUI();
            // The combo boxes are filled before their stored values are selected; an unknown data
            // type leaves the index 0 that InitDataTypeComboBox selects.
            InitChartTypeComboBox();
            InitDataTypeComboBox();
            loadDataTypeInformation();
            loadChartTypeInformation();

            // Columns must exist before the channel count is set, because setting it adds rows
            // through IntNumber_ValueChanged.
            if (pieChartPropertiesGeneralTabPage.grdSettings.ColumnCount == 0)
            {
                CreateSettingsGridview(pieChartPropertiesGeneralTabPage.grdSettings);
            }
            // Setting the stored count runs IntNumber_ValueChanged when the value differs from the
            // current one, which pads the list and creates the rows.
            pieChartPropertiesGeneralTabPage.intNumber.Value = pieChartCDC_LocalCopy.PieChartDataList.Count;
            pieChartPropertiesGeneralTabPage.grdSettings.ScrollBars = ScrollBars.None;
            EnableDisableDeleteBtn();
            EnableDisableUpBtn();
            EnableDisableDownBtn();
        }

        private void loadChartTypeInformation()
        {
            // Reverse of SetSelectedChartType: the stored chart type selects the combo index, with
            // horizontal for unknown values, and the selection change writes the type back.
            switch (pieChartCDC_LocalCopy.PieChartType)
            {
                case ePieChartType.Horizontal:
                    pieChartPropertiesGeneralTabPage.cmbChartType.SelectedIndex = 0;
                    break;

                case ePieChartType.Vertical:
                    pieChartPropertiesGeneralTabPage.cmbChartType.SelectedIndex = 1;
                    break;

                case ePieChartType.Pie:
                    pieChartPropertiesGeneralTabPage.cmbChartType.SelectedIndex = 2;
                    break;

                default:
                    pieChartPropertiesGeneralTabPage.cmbChartType.SelectedIndex = 0;
                    break;
            }
        }

        private void loadDataTypeInformation()
        {
            // Reverse of SetSelectedDataType; an unmatched data type leaves the current selection.
            switch (pieChartCDC_LocalCopy.DataType)
            {
                case eDataType.E_DT_BIN16_PLUS:
                    {
                        pieChartPropertiesGeneralTabPage.cmbDataType.SelectedIndex = 0;
                        break;
                    }
                case eDataType.E_DT_BIN32_PLUS:
                    {
                        pieChartPropertiesGeneralTabPage.cmbDataType.SelectedIndex = 1;
                        break;
                    }
                case eDataType.E_DT_FLOAT32:
                    {
                        pieChartPropertiesGeneralTabPage.cmbDataType.SelectedIndex = 2;
                        break;
                    }
                case eDataType.E_DT_BCD4:
                    {
                        pieChartPropertiesGeneralTabPage.cmbDataType.SelectedIndex = 3;
                        break;
                    }
                case eDataType.E_DT_BCD8:
                    {
                        pieChartPropertiesGeneralTabPage.cmbDataType.SelectedIndex = 4;
                        break;
                    }
            }
        }

        private void SetCurrentModeOnUI()
        {
            // The button shows the mode the user can switch to: advanced text in basic mode, basic
            // text in advanced mode.
            if (pieChartCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
            }
            else if (pieChartCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
            }
        }

        private void CreateSettingsGridview(DataGridView dgvSettings)
        {
            // Adds the five columns once; their names No, Device, FgColor, BgColor and Pattern are
            // the keys every other grid method uses.
            dgvSettings.CellBorderStyle = DataGridViewCellBorderStyle.None;
            if (dgvSettings.ColumnCount == 0)
            {
                dgvSettings.Columns.Add(CreateSettingsGridviewColumn("No", XMLResourceManager.Default.GetMLString("WNV_PIE_CHART_COLUMN_NAME_NO_50"), 70, new DataGridViewTextBoxColumn()));
                dgvSettings.Columns.Add(CreateSettingsGridviewColumn("Device", XMLResourceManager.Default.GetMLString("WNV_PIE_CHART_COLUMN_NAME_DEVICE_50"), 160, new DataGridViewTextBoxColumn()));
                dgvSettings.Columns.Add(CreateSettingsGridviewColumn("FgColor", XMLResourceManager.Default.GetMLString("WNV_PIE_CHART_COLUMN_NAME_FGCOLOR_50"), 100, new DataGridViewTextBoxColumn()));
                dgvSettings.Columns.Add(CreateSettingsGridviewColumn("BgColor", XMLResourceManager.Default.GetMLString("WNV_PIE_CHART_COLUMN_NAME_BGCOLOR_50"), 100, new DataGridViewTextBoxColumn()));
                // Pattern is an image column because it shows a drawn bitmap of the pattern.
                dgvSettings.Columns.Add(CreateSettingsGridviewColumn("Pattern", XMLResourceManager.Default.GetMLString("WNV_PIE_CHART_COLUMN_NAME_PATTERN_50"), 90, new DataGridViewImageColumn()));
            }
        }

        private void InitChartTypeComboBox()
        {
            pieChartPropertiesGeneralTabPage.cmbChartType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PIE_CHART_HORIZONTAL_BAR_50"));
            pieChartPropertiesGeneralTabPage.cmbChartType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PIE_CHART_VERTICAL_BAR_50"));
            pieChartPropertiesGeneralTabPage.cmbChartType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PIE_CHART_PIE_50"));
        }

        private void InitDataTypeComboBox()
        {
            // Item order must match the index cases in SetSelectedDataType and
            // loadDataTypeInformation; index 0 is selected if nothing is.
            pieChartPropertiesGeneralTabPage.cmbDataType.Items.Add("UBIN16(W)");
            pieChartPropertiesGeneralTabPage.cmbDataType.Items.Add("UBIN32(D)");
            pieChartPropertiesGeneralTabPage.cmbDataType.Items.Add("Float32(F)");
            pieChartPropertiesGeneralTabPage.cmbDataType.Items.Add("BCD4(B)");
            pieChartPropertiesGeneralTabPage.cmbDataType.Items.Add("BCD8(EB)");
            if (pieChartPropertiesGeneralTabPage.cmbDataType.SelectedIndex == -1) pieChartPropertiesGeneralTabPage.cmbDataType.SelectedIndex = 0;
        }

        private void AddDefaultRows(DataGridView dgvSettings, int noOfRows)
        {
            // Adds rows from the current row count up to noOfRows and fills each from the data
            // list; for example 3 rows and a target of 5 add rows 3 and 4.
            for (int j = dgvSettings.Rows.Count; j < noOfRows; j++)
            {
                dgvSettings.Rows.Add();
                SetRowDataToGrid(dgvSettings, j);
            }
            // Grid height is the first row's height times totalRows; this needs at least one row,
            // which holds because the method is called only when the count grows.
            dgvSettings.Height = dgvSettings.Rows[0].Height * totalRows;
            // The first cell becomes current but row 0 is deselected, so the row buttons stay
            // disabled until the user picks a row.
            dgvSettings.CurrentCell = dgvSettings.Rows[0].Cells[0];
            dgvSettings.Rows[0].Selected = false;
        }

        private void SetRowDataToGrid(DataGridView dgvSettings, int rowIndex)
        {

            // Row labels count from 1; row 0 shows "Ch1".
            dgvSettings.Rows[rowIndex].Cells["No"].Value = "Ch" + (rowIndex + 1).ToString();
            // A channel with no reference device shows the unregistered text, which the validation
            // and Delete button treat as empty.
            if (pieChartCDC_LocalCopy.PieChartDataList[rowIndex].ReferenceDevice.Equals(string.Empty))
            {
                dgvSettings.Rows[rowIndex].Cells["Device"].Value = sUnregisterd;
            }
            else
            {
                dgvSettings.Rows[rowIndex].Cells["Device"].Value = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pieChartCDC_LocalCopy.PieChartDataList[rowIndex].ReferenceDevice, true);
            }

            // Each colour is loaded into the shared colour picker and painted with the base
            // method, which paints the cell without writing into the data list.
            tempCustomColorPicker.SelectedColor = pieChartCDC_LocalCopy.PieChartDataList[rowIndex].ClrFgColor;
            base.SetSelectedColorToGrid(dgvSettings, rowIndex, dgvSettings.Rows[rowIndex].Cells["FgColor"].ColumnIndex);
            tempCustomColorPicker.SelectedColor = pieChartCDC_LocalCopy.PieChartDataList[rowIndex].ClrBgColor;
            base.SetSelectedColorToGrid(dgvSettings, rowIndex, dgvSettings.Rows[rowIndex].Cells["BgColor"].ColumnIndex);
            // With no pattern, a bitmap 3 pixels smaller than the cell is filled using the E_NONE
            // brush in black and white; the brush, path and graphics are released and the bitmap
            // is kept by the cell.
            if (pieChartCDC_LocalCopy.PieChartDataList[rowIndex].Pattern == ePattern.E_NONE)
            {
                Bitmap image = new Bitmap(dgvSettings.Rows[rowIndex].Cells["Pattern"].Size.Width - 3, dgvSettings.Rows[rowIndex].Cells["Pattern"].Size.Height - 3);
                Rectangle rect = new Rectangle(0, 0, dgvSettings.Rows[rowIndex].Cells["Pattern"].Size.Width, dgvSettings.Rows[rowIndex].Cells["Pattern"].Size.Height);
                Graphics graph = Graphics.FromImage(image);
                System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
                graphicsPath.AddRectangle(rect);
                Brush brush = Helper.GetBrushAccordingToColor(Color.Black, Color.White, ePattern.E_NONE, rect, graphicsPath);
                graph.FillRectangle(brush, rect);
                brush.Dispose();
                graphicsPath.Dispose();
                graph.Dispose();
                dgvSettings.Rows[rowIndex].Cells["Pattern"].Value = image;

            }
            else
            {
                // For a set pattern, the picker image is sized to the Pattern column width minus
                // 20 before the pattern is painted with the base method.
                tempPatternPicker.btnPattern.ImageFixedSize = new Size(dgvSettings.Columns["Pattern"].Width - 20, tempPatternPicker.btnPattern.ImageFixedSize.Height);
                tempPatternPicker.SetSelectedPattern = pieChartCDC_LocalCopy.PieChartDataList[rowIndex].Pattern;
                base.SetSelectedPatternToGrid(dgvSettings, rowIndex, dgvSettings.Rows[rowIndex].Cells["Pattern"].ColumnIndex);
            }

        }

        /// <summary>
        /// Grid Double Click Event to Invoke CustomColorPicker, TCE and Pattern Picker
        /// </summary>
        private void OnGridDoubleClick(DataGridView dgvSettings, int ColumnIndex, int RowIndex)
        {
            // Dispatches a double click by the column's name; the No column does nothing.
            string strSelectedColumnName = dgvSettings.Columns[ColumnIndex].Name;
            switch (strSelectedColumnName)
            {
                case "No":
                    break;
                case "Device":
                    string selectedVariable = string.Empty;

                    string selectedText = pieChartPropertiesGeneralTabPage.grdSettings.Rows[RowIndex].Cells["Device"].Value.ToString();
                    // The unregistered text is cleared so the device picker opens empty instead of
                    // on that text.
                    if (sUnregisterd.Equals(selectedText))
                        selectedText = string.Empty;
                    
                    selectedText = NV3HelperFunctions.ShowTCEDialogForAll(selectedText, "WORD_R_RW", false, false);
                    // An empty result leaves the row unchanged; otherwise the cell gets the
                    // display form and the list gets the form produced by
                    // GetDeviceAddressForCDCValues.
                    if (!string.IsNullOrEmpty(selectedText))
                    {
                        pieChartPropertiesGeneralTabPage.grdSettings.Rows[RowIndex].Cells["Device"].Value = selectedText;
                        SetReferenceDeviceToCDC(RowIndex, NV3HelperFunctions.GetDeviceAddressForCDCValues(selectedText, null));
                    }
                    break;
                case "FgColor":
                    SetColorToCell(dgvSettings, RowIndex, ColumnIndex);
                    break;
                case "BgColor":
                    SetColorToCell(dgvSettings, RowIndex, ColumnIndex);
                    break;
                case "Pattern":
                    SetPatternToCell(dgvSettings, RowIndex, ColumnIndex);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Paints the cell with the base method, then stores the picker's selected pattern in the
        /// row's data entry.
        /// </summary>
        protected override void SetSelectedPatternToGrid(DataGridView dgvSettings, int RowIndex, int ColumnIndex)
        {
            base.SetSelectedPatternToGrid(dgvSettings, RowIndex, ColumnIndex);
            pieChartCDC_LocalCopy.PieChartDataList[RowIndex].Pattern = tempPatternPicker.SelectedPattern;
        }
        /// <summary>
        /// Stores a device on the row's entry, ignoring empty names, then refreshes the Delete
        /// button.
        /// </summary>
        private void SetReferenceDeviceToCDC(int rowIndex, string deviceName)
        {
            if (!string.IsNullOrEmpty(deviceName))
            {
                pieChartCDC_LocalCopy.PieChartDataList[rowIndex].ReferenceDevice = deviceName;
            }
            EnableDisableDeleteBtn();
        }
        /// <summary>
        /// Paints the cell with the base method, then stores the picker's colour as foreground or
        /// background depending on the cell's column name; other columns are ignored.
        /// </summary>
        protected override void SetSelectedColorToGrid(DataGridView dgvSettings, int RowIndex, int ColumnIndex)
        {
            base.SetSelectedColorToGrid(dgvSettings, RowIndex, ColumnIndex);
            Color cellColorValue = new Color();
            cellColorValue = tempCustomColorPicker.SelectedColor;

            string cellColorName = dgvSettings.Rows[RowIndex].Cells[ColumnIndex].OwningColumn.Name;
            switch (cellColorName)
            {
                case "FgColor":
                    pieChartCDC_LocalCopy.PieChartDataList[RowIndex].ClrFgColor = cellColorValue;
                    break;
                case "BgColor":
                    pieChartCDC_LocalCopy.PieChartDataList[RowIndex].ClrBgColor = cellColorValue;
                    break;
            }
        }
        /// <summary>
        /// Loads the row's stored pattern into the picker before the base method runs, so the
        /// picker starts on the current value.
        /// </summary>
        protected override void SetPatternToCell(DataGridView dgvSettings, int rowIndex, int colIndex)
        {
            tempPatternPicker.SelectedPattern = pieChartCDC_LocalCopy.PieChartDataList[rowIndex].Pattern;
            base.SetPatternToCell(dgvSettings, rowIndex, colIndex);
        }

        /// <summary>
        /// Delete is enabled only when there is a current cell, a selected row, and that row's
        /// device is not the unregistered text.
        /// </summary>
        private void EnableDisableDeleteBtn()
        {
            if (pieChartPropertiesGeneralTabPage.grdSettings.CurrentCell != null)
            {
                if (pieChartPropertiesGeneralTabPage.grdSettings.SelectedRows.Count != 0)
                {
                    int index = pieChartPropertiesGeneralTabPage.grdSettings.SelectedRows[0].Cells[0].RowIndex;
                    if (!pieChartPropertiesGeneralTabPage.grdSettings.SelectedRows[0].Cells["Device"].Value.Equals(sUnregisterd))
                    {
                        pieChartPropertiesGeneralTabPage.btnDelete.Enabled = true;
                    }
                    else
                    {
                        pieChartPropertiesGeneralTabPage.btnDelete.Enabled = false;
                    }
                }
                else
                {
                    pieChartPropertiesGeneralTabPage.btnDelete.Enabled = false;
                }
            }
            else
            {
                pieChartPropertiesGeneralTabPage.btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Up is enabled for any selected row except the first.
        /// </summary>
        private void EnableDisableUpBtn()
        {
            if (pieChartPropertiesGeneralTabPage.grdSettings.CurrentCell != null)
            {
                if (pieChartPropertiesGeneralTabPage.grdSettings.SelectedRows.Count != 0)
                {
                    var index = pieChartPropertiesGeneralTabPage.grdSettings.SelectedRows[0].Cells[0].RowIndex;
                    if (index != 0)
                    {
                        pieChartPropertiesGeneralTabPage.btnUp.Enabled = true;
                    }
                    else
                    {
                        pieChartPropertiesGeneralTabPage.btnUp.Enabled = false;
                    }
                }
                else
                {
                    pieChartPropertiesGeneralTabPage.btnUp.Enabled = false;
                }
            }
            else
            {
                pieChartPropertiesGeneralTabPage.btnUp.Enabled = false;
            }
        }

        /// <summary>
        /// Down is enabled unless the selected row is the last of intNumber rows; for example with
        /// 4 channels, row index 3 disables it.
        /// </summary>
        private void EnableDisableDownBtn()
        {
            if (pieChartPropertiesGeneralTabPage.grdSettings.CurrentCell != null)
            {
                if (pieChartPropertiesGeneralTabPage.grdSettings.SelectedRows.Count != 0)
                {
                    var index = pieChartPropertiesGeneralTabPage.grdSettings.SelectedRows[0].Cells[0].RowIndex;
                    if (index + 1 != pieChartPropertiesGeneralTabPage.intNumber.Value)
                    {
                        pieChartPropertiesGeneralTabPage.btnDown.Enabled = true;
                    }
                    else
                    {
                        pieChartPropertiesGeneralTabPage.btnDown.Enabled = false;
                    }
                }
                else
                {
                    pieChartPropertiesGeneralTabPage.btnDown.Enabled = false;
                }
            }
            else
            {
                pieChartPropertiesGeneralTabPage.btnDown.Enabled = false;
            }
        }

        /// <summary>
        /// Only basic mode needs confirmation: OK resets the option tab settings and clears the
        /// visited flag, Cancel blocks the save. Advanced mode always returns true.
        /// </summary>
        private bool ValidationsForAdvancedAndBasicMode()
        {
            bool isValidSettings = true;
            if (pieChartCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                if (MessageBox.Show(errMessageAdvancedModeReturnToDefault, dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    isValidSettings = true;
                    ResetOptionTabSettings();
                    IsAdvancedPropVisited = false;
                }
                else
                {
                    isValidSettings = false;
                }
            }
            return isValidSettings;
        }
    }
}
