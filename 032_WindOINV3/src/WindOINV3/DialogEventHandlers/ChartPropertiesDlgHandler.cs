/*
 * Serves as the shared base for chart property dialogs. It builds the Label and Scale tabs and
 * shows a colour picker or a pattern picker over a data-grid cell. Picker events write the chosen
 * colour or pattern into the current cell of tempDataGridView, so that field must point at the
 * grid the picker was placed on. Scale-tab state lives in tempXScalePageStruct and
 * tempYScalePageStruct: checkbox handlers store the new state in those structs, then call the
 * EnableDisable methods, which read the structs to enable, disable or reset dependent controls. A
 * derived handler sets the Show flags before ShowHideScaleTabCtrls runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.DialogManager;
using DevComponents.DotNetBar;
using WindOINV3.CDC;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using System.Drawing;
using WindOINV3.Drawing;
using DrawRect = System.Drawing.Rectangle;
using WindOINV3.ProjectDB;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3.DialogEventHandlers
{
    public class ChartPropertiesDlgHandler : PartObjectPropertiesDlgHandler
    {
        /// <summary>
        /// The three temp controls are created once in the constructor and reused for every cell
        /// edit. SetColorToCell and SetPatternToCell make the pickers children of whichever grid
        /// they are given.
        /// </summary>
        protected PatternPicker tempPatternPicker;
        protected CustomColorPicker tempCustomColorPicker;
        /// <summary>
        /// Must refer to the same grid a picker is shown on, because the picker change handlers
        /// read this grid's CurrentCell to decide which cell to update.
        /// </summary>
        protected DataGridView tempDataGridView;
        private System.Drawing.Drawing2D.GraphicsPath grpPath = new System.Drawing.Drawing2D.GraphicsPath();
        /// <summary>
        /// These visibility flags are read by ShowHideScaleTabCtrls and by the floating-point and
        /// font-type methods. They start as false, so a derived handler must set the ones it needs
        /// before the scale tab is shown.
        /// </summary>
        private bool showXAxisGrpBx;
        private bool showYAxisGrpBx;
        private bool showXShowTicksGrpBx;
        private bool showYShowTicksGrpBx;
        private bool showXShowTickNumGrpBx;
        private bool showYShowTickNumGrpBx;
        private bool showXShowGridGrpBx;
        private bool showYShowGridGrpBx;
        private bool showXFloatingPtCtrls;
        private bool showYFloatingPtCtrls;
        private bool ShowXFontCtrls;
        private bool ShowYFontCtrls;
        /// <summary>
        /// Only EnableDisableControlsOnXShowTicks compares this value: for a histogram, turning
        /// ticks off also disables and unchecks the X show-grid checkbox.
        /// </summary>
        private eLineChartType chartTypeForLineChart;
        protected string dataTabTitleString = XMLResourceManager.Default.GetMLString("WNV_BAR_CHART_PROPERTIES_DATA_TITLE_50");
        protected string sUnregisterd = XMLResourceManager.Default.GetMLString("WNV_MESSAGEDISPLAY_PROPERTIES_GENERAL_UNREGISTERED_DEVICE_50");
        /// <summary>
        /// These two strings are both combo-box items and the keys that GetGridType compares the
        /// combo text against, so the same strings must be used when filling and when reading the
        /// grid-type combo.
        /// </summary>
        protected string gridStyleScale = XMLResourceManager.Default.GetMLString("WNV_METER_PROPERTIES_SCALE_TITLE_50");
        protected string gridStyleDataOver = XMLResourceManager.Default.GetMLString("WNV_DATADISPLAY_PROPERTIES_DATA_OVER_PAGE_TITLE_50");
        /// <summary>
        /// Working copies of the X and Y scale settings. Handlers write control values into them,
        /// and the enable/disable logic reads the structs rather than the controls.
        /// </summary>
        protected XScalePageStruct tempXScalePageStruct = new XScalePageStruct();
        protected YScalePageStruct tempYScalePageStruct = new YScalePageStruct();
        protected DevComponents.DotNetBar.TabItem dataTbItem;

        protected bool ShowXAxisGrpBx
        {
            get { return showXAxisGrpBx; }
            set { showXAxisGrpBx = value; }
        }

        protected bool ShowYAxisGrpBx
        {
            get { return showYAxisGrpBx; }
            set { showYAxisGrpBx = value; }
        }

        protected bool ShowXShowTicksGrpBx
        {
            get { return showXShowTicksGrpBx; }
            set { showXShowTicksGrpBx = value; }
        }

        protected bool ShowYShowTicksGrpBx
        {
            get { return showYShowTicksGrpBx; }
            set { showYShowTicksGrpBx = value; }
        }

        protected bool ShowXShowTickNumGrpBx
        {
            get { return showXShowTickNumGrpBx; }
            set { showXShowTickNumGrpBx = value; }
        }

        protected bool ShowYShowTickNumGrpBx
        {
            get { return showYShowTickNumGrpBx; }
            set { showYShowTickNumGrpBx = value; }
        }

        protected bool ShowXShowGridGrpBx
        {
            get { return showXShowGridGrpBx; }
            set { showXShowGridGrpBx = value; }
        }

        protected bool ShowYShowGridGrpBx
        {
            get { return showYShowGridGrpBx; }
            set { showYShowGridGrpBx = value; }
        }

        protected bool ShowXFloatingPtCtrls
        {
            get { return showXFloatingPtCtrls; }
            set { showXFloatingPtCtrls = value; }
        }

        protected bool ShowYFloatingPtCtrls
        {
            get { return showYFloatingPtCtrls; }
            set { showYFloatingPtCtrls = value; }
        }

        /// <summary>
        /// ShowXFontCtrls1 and ShowYFontCtrls1 wrap the fields ShowXFontCtrls and ShowYFontCtrls,
        /// which the scale methods read directly.
        /// </summary>
        protected bool ShowXFontCtrls1
        {
            get { return ShowXFontCtrls; }
            set { ShowXFontCtrls = value; }
        }

        protected bool ShowYFontCtrls1
        {
            get { return ShowYFontCtrls; }
            set { ShowYFontCtrls = value; }
        }

        protected eLineChartType ChartTypeForLineChart
        {
            get { return chartTypeForLineChart; }
            set { chartTypeForLineChart = value; }
        }

        /// <summary>
        /// Only creates the reusable controls. Picker events are not attached until
        /// ColorPatternPickerSubscribeEvents is called, and each call to that method attaches the
        /// handlers again.
        /// </summary>
        public ChartPropertiesDlgHandler()
        {
            tempPatternPicker = new PatternPicker();
            tempCustomColorPicker = new CustomColorPicker();
            tempDataGridView = new DataGridView();
        }

        /// <summary>
        /// Method to subscribe events for custom Color picker and Pattern picker.
        /// </summary>
        protected virtual void ColorPatternPickerSubscribeEvents()
        {
            // Both Leave handlers hide their picker and send it behind the grid, so a picker
            // disappears once focus moves away from it.
            this.tempCustomColorPicker.Leave += new EventHandler(customColorPicker_Leave);
            this.tempCustomColorPicker.SelectedColorChanged += new EventHandler(customColorPicker_SelectedColorChanged);
            this.tempPatternPicker.SelectedPatternChanged += new EventHandler(TempPatternPicker_SelectedPatternChanged);
            this.tempPatternPicker.Leave += new EventHandler(tempPatternPicker_Leave);
        }

        private void customColorPicker_Leave(object sender, EventArgs e)
        {
            tempCustomColorPicker.Visible = false;
            tempCustomColorPicker.SendToBack();
        }

        private void customColorPicker_SelectedColorChanged(object sender, EventArgs e)
        {
            int rowIndex;
            int colIndex = 0;
            // The target is the grid's current cell, not the spot where the picker was placed, so
            // the current cell must still be the clicked cell when the colour changes.
            rowIndex = tempDataGridView.CurrentCell.RowIndex;
            colIndex = tempDataGridView.CurrentCell.ColumnIndex;
            this.SetSelectedColorToGrid(this.tempDataGridView, rowIndex, colIndex);
        }

        private void TempPatternPicker_SelectedPatternChanged(object sender, EventArgs e)
        {
            // Any exception is written to the error log instead of escaping the event, for example
            // a null CurrentCell when the grid has no current cell.
            try
            {
                int rowIndex;
                int colIndex = 0;
                rowIndex = tempDataGridView.CurrentCell.RowIndex;
                colIndex = tempDataGridView.CurrentCell.ColumnIndex;
                this.SetSelectedPatternToGrid(this.tempDataGridView, rowIndex, colIndex);
            }
            catch (Exception exQ)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                   new ErrorLog(exQ.Message, exQ.StackTrace, ErrorType.Exception),
                   null);
            }
        }

        private void tempPatternPicker_Leave(object sender, EventArgs e)
        {
            tempPatternPicker.Visible = false;
            tempPatternPicker.SendToBack();
        }

        /// <summary>
        /// method to create columns for data grid view with respective names
        /// </summary>
        /// <param name="name">setting name</param>
        /// <param name="headerText">header text</param>
        /// <param name="width">column width</param>
        /// <param name="dgvColumn">DataGridView column object</param>
        /// <returns>DataGridViewColumn</returns>
        protected DataGridViewColumn CreateSettingsGridviewColumn(string name, string headerText, int width, DataGridViewColumn dgvColumn)
        {
            // Every column made here is read-only and not sortable. The caller supplies the column
            // instance, so the cell type comes from the caller, and the same object is returned.
            dgvColumn.Name = name;
            dgvColumn.HeaderText = headerText;
            dgvColumn.ReadOnly = true;
            dgvColumn.Width = width;
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable; ;
            return dgvColumn;
        }


        /// <summary>
        /// method to set selected color object to selected row cell in grid
        /// </summary>
        /// <param name="dgvSettings">grid name</param>
        /// <param name="RowIndex">row index</param>
        /// <param name="ColumnIndex">column index</param>
        protected virtual void SetSelectedColorToGrid(DataGridView dgvSettings, int RowIndex, int ColumnIndex)
        {

            // The cell shows the colour as its background and holds the picker's trimmed colour
            // number as its value. Its fore colour comes from the OI type data for the selected
            // RGB value.
            Color selectedColorObject = tempCustomColorPicker.SelectedColor;
            dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Style.BackColor = tempCustomColorPicker.SelectedColor;
            dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Value = tempCustomColorPicker.ColorNo.Trim();
            dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Style.ForeColor = ConfigurationDataBase.Default.OItypeData.QueryLabelColorFromRGB(selectedColorObject);
        }

        /// <summary>
        /// method to set selected pattern object to selected row cell in grid.
        /// </summary>
        /// <param name="dgvSettings">grid name</param>
        /// <param name="RowIndex">row index</param>
        /// <param name="ColumnIndex">column index</param>
        protected virtual void SetSelectedPatternToGrid(DataGridView dgvSettings, int RowIndex, int ColumnIndex)
        {
            // The pattern is drawn 3 pixels smaller than the cell in each direction, on a canvas
            // of the full cell size. For an 80 x 20 cell the pattern area is 77 x 17.
            Size size = new Size(dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Size.Width,
                dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Size.Height
                );
            Size imageSize = new Size(size.Width - 3, size.Height - 3);
            dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Value = WindOINV3.CDC.Helper.GetPattenImageBySize(imageSize, size, tempPatternPicker.SetSelectedPattern);
        }

        /// <summary>
        /// method to set custom color picker to selected cell in grid
        /// </summary>
        /// <param name="dgvSettings"></param>
        /// <param name="rowIndex">row index</param>
        /// <param name="colIndex">column index</param>
        protected void SetColorToCell(DataGridView dgvSettings, int rowIndex, int colIndex)
        {
            // cPicker and tempCustomColorPicker are the same object. Adding it to the grid's
            // Controls makes it a child of the grid, so the cell display rectangle's location is
            // in the grid's coordinates. The argument true clips that rectangle to the visible
            // part of the cell.
            CustomColorPicker cPicker = tempCustomColorPicker;
            tempCustomColorPicker.Visible = true;
            dgvSettings.Controls.Add(tempCustomColorPicker);
            cPicker.Location = dgvSettings.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
            // The picker starts on the colour already painted as the cell background, so reopening
            // it shows the current choice.
            cPicker.SelectedColor = dgvSettings.Rows[rowIndex].Cells[colIndex].Style.BackColor;
            cPicker.Width = dgvSettings.Rows[rowIndex].Cells[colIndex].Size.Width;
            cPicker.Visible = true;
            cPicker.BringToFront();
            // The picker takes focus so that its Leave event, which hides it, fires when the user
            // moves elsewhere.
            cPicker.Focus();

        }

        /// <summary>
        /// method to set pattern picker  to selected cell in grid
        /// </summary>
        /// <param name="dgvSettings"></param>
        /// <param name="rowIndex">row index</param>
        /// <param name="colIndex">column index</param>
        protected virtual void SetPatternToCell(DataGridView dgvSettings, int rowIndex, int colIndex)
        {
            // pPicker and tempPatternPicker are the same object, so each width is set twice. The
            // picker and its button match the column width, and the preview area is 20 pixels
            // narrower than the picker. A 100-pixel column gives an 80-pixel-wide area and a
            // bitmap 3 pixels shorter than the picker height.
            PatternPicker pPicker = tempPatternPicker;
            tempPatternPicker.Width = dgvSettings.Columns[colIndex].Width;
            tempPatternPicker.btnPattern.Width = dgvSettings.Columns[colIndex].Width;
            pPicker.Width = dgvSettings.Columns[colIndex].Width;
            pPicker.btnPattern.Width = dgvSettings.Columns[colIndex].Width;
            pPicker.BringToFront();
            pPicker.Focus();
            pPicker.ImageRangeSize = new Size(tempPatternPicker.Width - 20, tempPatternPicker.Height);
            System.Drawing.Bitmap tempImage = WindOINV3.CDC.Helper.GetPattenImageBySize(new Size(pPicker.ImageRangeSize.Width, pPicker.ImageRangeSize.Height - 3), pPicker.ImageRangeSize, tempPatternPicker.SelectedPattern);
            pPicker.btnPattern.Image = tempImage;
            pPicker.btnPattern.ImageFixedSize = new Size(tempImage.Width, tempImage.Height);
            // Location is set after Controls.Add, so it is measured from the grid and puts the
            // picker at the top-left of the visible part of the cell.
            dgvSettings.Controls.Add(tempPatternPicker);
            pPicker.Location = dgvSettings.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
            pPicker.Visible = true;
        }

        #region label tab

        /// <summary>
        /// These label-tab fields stay null until AddLabelTab runs for a line or bar chart.
        /// </summary>
        protected DevComponents.DotNetBar.TabItem labelTbItem;
        protected DevComponents.DotNetBar.TabControlPanel labelTbCtrlPanel;
        protected CommonLabelPropertiesTabPage labelPropertiesTabPage;

        /// <summary>
        /// Only line and bar charts get the Label tab, and their X and Y axis texts are limited to
        /// 40 bytes. In create mode the tab item is built, added and removed again, so
        /// labelPropertiesTabPage and labelTbItem are still assigned although the tab is not shown.
        /// For other entity types labelPropertiesTabPage stays null, so
        /// CheckUncheckEnableDisableUseTextManager needs a line or bar chart.
        /// </summary>
        protected void AddLabelTab()
        {
            if (newPartLabelCDC.EntityType == eEntityType.E_LINECHART || newPartLabelCDC.EntityType == eEntityType.E_BARCHART)
            {
                labelPropertiesTabPage = new CommonLabelPropertiesTabPage();
                this.labelPropertiesTabPage.txtTextXAxis.MaxByteLength = 40u;
                this.labelPropertiesTabPage.txtTextYAxis.MaxByteLength = 40u;
                CreateTabPage(ref labelTbItem, ref labelTbCtrlPanel, labelPropertiesTabPage);
                labelTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_LABEL_PAGE_TITLE_50");
                partObjectPropertiesDialog.tabControl1.Tabs.Add(labelTbItem);
                if (newPartLabelCDC.CurrentMode == eCurrentMode.EX_CREATE)
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Remove(labelTbItem);
                }
            }
        }

        #endregion

        #region UI methods

        /// <summary>
        /// Replaces the combo's items with eight font-set names in a fixed order, so any code that
        /// maps the selected index to a font set depends on this order.
        /// </summary>
        protected void SetItemsOfFontCombo(DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx)
        {
            comboBoxEx.Items.Clear();
            comboBoxEx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PROJECT_DETAILS_FONTEUROPEAN_50"));
            comboBoxEx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONTJAPANESE_50"));
            comboBoxEx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONTCHINESE_50"));
            comboBoxEx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONTTAIWANESE_50"));
            comboBoxEx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONTKOREAN_50"));
            comboBoxEx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONTCENTRALEUROPEAN_50"));
            comboBoxEx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONTBALTIC_50"));
            comboBoxEx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PROJECT_DETAILS_FONTCYRILLIC_50"));
        }

        /// <summary>
        /// The Use Text Manager box is unchecked whenever isChecked is false and checked only when
        /// isChecked and enable are both true. When isChecked is true but enable is false, its
        /// check state is left as it is. Its Enabled state always follows enable.
        /// </summary>
        protected void CheckUncheckEnableDisableUseTextManager(bool enable, bool isChecked)
        {
            //check-uncheck
            if ((!isChecked && enable) || (!isChecked && !enable))
            {
                labelPropertiesTabPage.chkUseTextManager.Checked = false;
            }
            else if (isChecked && enable)
            {
                labelPropertiesTabPage.chkUseTextManager.Checked = true;
            }

            labelPropertiesTabPage.chkUseTextManager.Enabled = enable;

        }

        /// <summary>
        /// Moves the OK, Cancel, Advanced/Basic and Preview buttons 70 pixels right and sets their
        /// top to 10 pixels below the tab control's height. It then moves the view tab's coordinate
        /// and size labels and inputs 30 pixels right. The offsets add to the current positions, so
        /// each call shifts the controls again; it belongs after the tab control has its final
        /// height.
        /// </summary>
        protected void SetDialogButtonsLocation()
        {
            partObjectPropertiesDialog.btnOk.Location = new Point(partObjectPropertiesDialog.btnOk.Location.X + 70,
                partObjectPropertiesDialog.tabControl1.Height + 10);

            partObjectPropertiesDialog.btnCancel.Location = new Point(partObjectPropertiesDialog.btnCancel.Location.X + 70,
                partObjectPropertiesDialog.tabControl1.Height + 10);

            partObjectPropertiesDialog.btnAdvancedBasic.Location = new Point
                (partObjectPropertiesDialog.btnAdvancedBasic.Location.X + 70,
                 partObjectPropertiesDialog.tabControl1.Height + 10);

            partObjectPropertiesDialog.btnPreview.Location = new Point
                (partObjectPropertiesDialog.btnPreview.Location.X + 70,
                 partObjectPropertiesDialog.tabControl1.Height + 10);
            viewPropertiesTabPage.lblCoordinates.Location = new Point(viewPropertiesTabPage.lblCoordinates.Location.X + 30,
               viewPropertiesTabPage.lblCoordinates.Location.Y);
            viewPropertiesTabPage.lblCordinateY.Location = new Point(viewPropertiesTabPage.lblCordinateY.Location.X + 30,
                viewPropertiesTabPage.lblCordinateY.Location.Y);
            viewPropertiesTabPage.lblSize.Location = new Point(viewPropertiesTabPage.lblSize.Location.X + 30,
                viewPropertiesTabPage.lblSize.Location.Y);
            viewPropertiesTabPage.lblSizeH.Location = new Point(viewPropertiesTabPage.lblSizeH.Location.X + 30,
                viewPropertiesTabPage.lblSizeH.Location.Y);
            // 
            // ipCordX
            //
            viewPropertiesTabPage.ipCordX.Location = new Point(viewPropertiesTabPage.ipCordX.Location.X + 30,
                viewPropertiesTabPage.ipCordX.Location.Y);
            //
            // ipCordY
            //
            viewPropertiesTabPage.ipCordY.Location = new Point(viewPropertiesTabPage.ipCordY.Location.X + 30,
                 viewPropertiesTabPage.ipCordY.Location.Y);
            //
            // ipSizeH
            //
            viewPropertiesTabPage.ipSizeH.Location = new Point(viewPropertiesTabPage.ipSizeH.Location.X + 30,
                 viewPropertiesTabPage.ipSizeH.Location.Y);
            //
            // ipSizeW
            //
            viewPropertiesTabPage.ipSizeW.Location = new Point(viewPropertiesTabPage.ipSizeW.Location.X + 30,
                 viewPropertiesTabPage.ipSizeW.Location.Y);

        }

        /// <summary>
        /// Text IDs count from one while the message browser index counts from zero, so ID 5 shows
        /// the string at index 4 of the display text group. An empty box or the text "0" means no
        /// text and clears the text box.
        /// </summary>
        protected void DisplayTextAccordingToFontRespectiveToTextID(IntegerInput integerInput, TextBoxX textBoxX)
        {
            if (string.IsNullOrEmpty(integerInput.Text) == false && integerInput.Text != "0")
            {
                textBoxX.Text = string.Empty;
                textBoxX.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(
                               WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, integerInput.Value - 1);
            }
            else
            {
                textBoxX.Text = string.Empty;
            }
        }

        #endregion

        #region scale Tab
        /// <summary>
        /// Builds a new scale page on every call. For scatter charts the X axis group box is
        /// removed, the show-ticks checkbox and group box are added directly to the page, and the
        /// page is resized to 600 x 400. The cast to PartImageCDC throws unless newPartLabelCDC is
        /// of that type, and tip images get a disabled page. As with the label tab, create mode
        /// adds the tab and then removes it.
        /// </summary>
        protected void AddScaleTab()
        {
            this.scaleTabPage = new CommonScalePropertiesTabPage();
            if (newPartLabelCDC.EntityType == eEntityType.EE_SCATTER_CHART_PART)
            {
                this.scaleTabPage.Controls.Remove(this.scaleTabPage.xGrpBxXAxis);
                this.scaleTabPage.Controls.Add(this.scaleTabPage.xChkOnShowTicks);
                this.scaleTabPage.Controls.Add(this.scaleTabPage.xGrpBxShowTicks);
                this.scaleTabPage.Height = 400;
                this.scaleTabPage.Width = 600;
            }
            this.CreateTabPage(ref scaleTbItem, ref scaleTbCtrlPanel, scaleTabPage);
            this.scaleTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_METER_PROPERTIES_SCALE_TITLE_50");
            this.partObjectPropertiesDialog.tabControl1.Tabs.Add(scaleTbItem);
            if (((WindOINV3.CDC.PartImageCDC)(newPartLabelCDC)).ImageType == eImageType.EX_TIP_IMAGE)
            {
                scaleTabPage.Enabled = false;
            }

            if (this.newPartLabelCDC.CurrentMode == eCurrentMode.EX_CREATE)
            {
                this.partObjectPropertiesDialog.tabControl1.Tabs.Remove(scaleTbItem);
            }
        }

        protected void ShowHideScaleTabCtrls()
        {
            // Outline-font support decides which font controls appear. Without it the style and
            // magnification controls are shown; with it only the size input is shown. Each also
            // needs the axis's font flag, and each show-grid checkbox follows the same flag as its
            // group box.
            bool isOutlineFontSupported = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
            scaleTabPage.xGrpBxXAxis.Visible = ShowXAxisGrpBx;
            scaleTabPage.yGrpBxYAxis.Visible = ShowYAxisGrpBx;
            scaleTabPage.xGrpBxShowTickNumbers.Visible = ShowXShowTickNumGrpBx;
            scaleTabPage.yGrpBxShowTickNumbers.Visible = ShowYShowTickNumGrpBx;
            scaleTabPage.xGrpBxShowGrid.Visible = ShowXShowGridGrpBx;
            scaleTabPage.yGrpBxShowGrid.Visible = ShowYShowGridGrpBx;
            scaleTabPage.xChkOnShowGrid.Visible = ShowXShowGridGrpBx;
            scaleTabPage.yChkOnShowGrid.Visible = ShowYShowGridGrpBx;
            scaleTabPage.xFontLbl.Visible = ShowXFontCtrls;
            scaleTabPage.xFontCmbBx.Visible = ShowXFontCtrls;
            scaleTabPage.xStyleLbl.Visible = ShowXFontCtrls && !isOutlineFontSupported;
            scaleTabPage.xStyleCmbBx.Visible = ShowXFontCtrls && !isOutlineFontSupported;
            scaleTabPage.xMagnificationWLbl.Visible = ShowXFontCtrls && !isOutlineFontSupported;
            scaleTabPage.xMagnificationWCmbBx.Visible = ShowXFontCtrls && !isOutlineFontSupported;
            scaleTabPage.xMagnificationHLbl.Visible = ShowXFontCtrls && !isOutlineFontSupported;
            scaleTabPage.xMagnificationHCmbBx.Visible = ShowXFontCtrls && !isOutlineFontSupported;
            scaleTabPage.xSizeIntInpt.Visible = ShowXFontCtrls && isOutlineFontSupported;
            scaleTabPage.xSizeLbl.Visible = ShowXFontCtrls && isOutlineFontSupported;
            scaleTabPage.yFontLbl.Visible = ShowYFontCtrls;
            scaleTabPage.yFontCmbBx.Visible = ShowYFontCtrls;
            scaleTabPage.yStyleLbl.Visible = ShowYFontCtrls && !isOutlineFontSupported;
            scaleTabPage.yStyleCmbBx.Visible = ShowYFontCtrls && !isOutlineFontSupported;
            scaleTabPage.yMagnificationWLbl.Visible = ShowYFontCtrls && !isOutlineFontSupported;
            scaleTabPage.yMagnificationWCmbBx.Visible = ShowYFontCtrls && !isOutlineFontSupported;
            scaleTabPage.yMagnificationHLbl.Visible = ShowYFontCtrls && !isOutlineFontSupported;
            scaleTabPage.yMagnificationHCmbBx.Visible = ShowYFontCtrls && !isOutlineFontSupported;
            scaleTabPage.ySizeIntInpt.Visible = ShowYFontCtrls && isOutlineFontSupported;
            scaleTabPage.ySizeLbl.Visible = ShowYFontCtrls && isOutlineFontSupported;
            // The floating-point and font-type passes run last, so their visibility settings
            // override the ones above. For example, a stroke font type makes the size input
            // visible even without outline fonts.
            ShowHideXFloatingPtCtrls();
            ShowHideYFloatingPtCtrls();
            EnableDisableOnXFontTypeChange();
            EnableDisableOnYFontTypeChange();
        }

        /// <summary>
        /// Stores the checkbox state in the struct first, because EnableDisableOnXShowTickNumbers
        /// reads the struct and not the checkbox.
        /// </summary>
        protected void xChkOnShowTickNo_CheckedChanged(object sender, EventArgs e)
        {
            tempXScalePageStruct.ShowTickNumberCheck =
              this.GetCheckedStatusofCheckboxControl(scaleTabPage.xChkOnShowTickNo);
            EnableDisableOnXShowTickNumbers();
        }

        /// <summary>
        /// With tick numbers on, the digit, colour and font controls are enabled, style only when
        /// the first font entry is selected and size only with outline fonts; floating-point
        /// visibility is then rechecked. Otherwise the controls are disabled and reset in both
        /// struct and controls: black colour, floating point checked, 6 digits, 3 floating digits,
        /// and fonts reset by ResetXFontCtrls. Only E_CHECKED counts as on, so dimmed-checked takes
        /// the off branch.
        /// </summary>
        protected void EnableDisableOnXShowTickNumbers()
        {
            if (tempXScalePageStruct.ShowTickNumberCheck == eCheckState.E_CHECKED)
            {
                scaleTabPage.xLblDigits.Enabled = true;
                scaleTabPage.xIntInptDigits.Enabled = true;
                scaleTabPage.xShowTickNumColorPicker.Enabled = true;
                scaleTabPage.xLblTicksNumColor.Enabled = true;
                scaleTabPage.xFontLbl.Enabled = true;
                scaleTabPage.xFontCmbBx.Enabled = true;
                if (this.scaleTabPage.xFontCmbBx.SelectedIndex == 0)
                {
                    scaleTabPage.xStyleLbl.Enabled = true;
                    scaleTabPage.xStyleCmbBx.Enabled = true;
                }
                scaleTabPage.xMagnificationWLbl.Enabled = true;
                scaleTabPage.xMagnificationWCmbBx.Enabled = true;
                scaleTabPage.xMagnificationHLbl.Enabled = true;
                scaleTabPage.xMagnificationHCmbBx.Enabled = true;
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    scaleTabPage.xSizeLbl.Enabled = true;
                    scaleTabPage.xSizeIntInpt.Enabled = true;
                }
                ShowHideXFloatingPtCtrls();
            }
            else
            {
                scaleTabPage.xLblDigits.Enabled = false;
                scaleTabPage.xIntInptDigits.Enabled = false;
                scaleTabPage.xChkBxFloatingPoints.Enabled = false;
                scaleTabPage.xLblTicksNumColor.Enabled = false;
                scaleTabPage.xLblFloatingPoints.Enabled = false;
                scaleTabPage.xIntInptFloatingPoints.Enabled = false;
                scaleTabPage.xShowTickNumColorPicker.Enabled = false;
                tempXScalePageStruct.TickNumberColor = Color.Black;
                scaleTabPage.xShowTickNumColorPicker.SelectedColor = tempXScalePageStruct.TickNumberColor;
                tempXScalePageStruct.EDisplayFloatingPoint = eCheckState.E_CHECKED;
                scaleTabPage.xChkBxFloatingPoints.Checked = true;
                tempXScalePageStruct.Digits = 6;
                scaleTabPage.xIntInptDigits.Value = (int)tempXScalePageStruct.Digits;
                tempXScalePageStruct.FloatingDigit = 3;
                scaleTabPage.xIntInptFloatingPoints.Value = (int)tempXScalePageStruct.FloatingDigit;
                ResetXFontCtrls();
                scaleTabPage.xFontLbl.Enabled = false;
                scaleTabPage.xFontCmbBx.Enabled = false;
                scaleTabPage.xStyleLbl.Enabled = false;
                scaleTabPage.xStyleCmbBx.Enabled = false;
                scaleTabPage.xMagnificationWLbl.Enabled = false;
                scaleTabPage.xMagnificationWCmbBx.Enabled = false;
                scaleTabPage.xMagnificationHLbl.Enabled = false;
                scaleTabPage.xMagnificationHCmbBx.Enabled = false;
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    scaleTabPage.xSizeLbl.Enabled = false;
                    scaleTabPage.xSizeIntInpt.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Each combo is only changed if it has items, so a call before the combos are filled
        /// leaves them alone. Magnification width goes to the second entry and height to the first.
        /// The size becomes 16 with outline fonts and 8 otherwise.
        /// </summary>
        protected void ResetXFontCtrls()
        {
            if (scaleTabPage.xFontCmbBx.Items.Count > 0)
            {
                scaleTabPage.xFontCmbBx.SelectedIndex = 0;
            }
            if (scaleTabPage.xStyleCmbBx.Items.Count > 0)
            {
                scaleTabPage.xStyleCmbBx.SelectedIndex = 0;
            }
            if (scaleTabPage.xMagnificationWCmbBx.Items.Count > 0)
            {
                scaleTabPage.xMagnificationWCmbBx.SelectedIndex = 1;
            }
            if (scaleTabPage.xMagnificationHCmbBx.Items.Count > 0)
            {
                scaleTabPage.xMagnificationHCmbBx.SelectedIndex = 0;
            }
            scaleTabPage.xSizeIntInpt.Value = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ? 16 : 8;
            scaleTabPage.xShowTickNumColorPicker.SelectedColor = Color.Black;
        }

        /// <summary>
        /// The digit and floating-point controls appear only for 32-bit real data when
        /// ShowXFloatingPtCtrls is set. When they are shown, the checkbox is set from the struct
        /// and their enabled state is worked out again. The cast throws unless newPartLabelCDC is a
        /// PartCommonDataCDC.
        /// </summary>
        protected void ShowHideXFloatingPtCtrls()
        {
            if (((PartCommonDataCDC)this.newPartLabelCDC).DataType == eDataType.eT_REAL32 && ShowXFloatingPtCtrls)
            {
                scaleTabPage.xLblDigits.Visible = true;
                scaleTabPage.xIntInptDigits.Visible = true;
                scaleTabPage.xChkBxFloatingPoints.Visible = true;
                scaleTabPage.xLblFloatingPoints.Visible = true;
                scaleTabPage.xIntInptFloatingPoints.Visible = true;
                this.SetCheckedStatusofCheckboxControl(scaleTabPage.xChkBxFloatingPoints,
                    tempXScalePageStruct.EDisplayFloatingPoint);
                EnableDisableXFloatingPointControls();
            }
            else
            {
                scaleTabPage.xLblDigits.Visible = false;
                scaleTabPage.xIntInptDigits.Visible = false;
                scaleTabPage.xChkBxFloatingPoints.Visible = false;
                scaleTabPage.xLblFloatingPoints.Visible = false;
                scaleTabPage.xIntInptFloatingPoints.Visible = false;
            }

        }



        /// <summary>
        /// shows/hide the Y scale related floating point controls
        /// </summary>
        protected void ShowHideYFloatingPtCtrls()
        {
            // Same rule as the X version, using tempYScalePageStruct, ShowYFloatingPtCtrls and the
            // y controls.
            if (((PartCommonDataCDC)this.newPartLabelCDC).DataType == eDataType.eT_REAL32 && ShowYFloatingPtCtrls)
            {
                scaleTabPage.yLblDigits.Visible = true;
                scaleTabPage.yIntInptDigits.Visible = true;
                scaleTabPage.yChkBxFloatingPoints.Visible = true;
                scaleTabPage.yLblFloatingPoints.Visible = true;
                scaleTabPage.yIntInptFloatingPoints.Visible = true;
                this.SetCheckedStatusofCheckboxControl(scaleTabPage.yChkBxFloatingPoints,
                    tempYScalePageStruct.EDisplayFloatingPoint);
                EnableDisableYFloatingPointControls();
            }
            else
            {
                scaleTabPage.yLblDigits.Visible = false;
                scaleTabPage.yIntInptDigits.Visible = false;
                scaleTabPage.yChkBxFloatingPoints.Visible = false;
                scaleTabPage.yLblFloatingPoints.Visible = false;
                scaleTabPage.yIntInptFloatingPoints.Visible = false;
            }
        }

        /// <summary>
        /// Stores the new state before calling the enable logic, which reads the struct.
        /// </summary>
        protected void xChkOnShowTicks_CheckedChanged(object sender, EventArgs e)
        {

            tempXScalePageStruct.ShowTicksCheck =
             this.GetCheckedStatusofCheckboxControl(scaleTabPage.xChkOnShowTicks);
            EnableDisableControlsOnXShowTicks();

        }

        /// <summary>
        /// With ticks on, the division, tick-number, grid and tick-colour controls are enabled, and
        /// bar charts lose the data-over grid entry. With ticks off, those controls (except
        /// show-grid) are disabled, tick numbers unchecked, histograms also lose show-grid, and
        /// data-over is re-added if missing. The tick-number logic then runs. If the grid is shown,
        /// the grid-type combo is rebuilt, replacing the add or remove just done.
        /// </summary>
        protected void EnableDisableControlsOnXShowTicks()
        {
            if (tempXScalePageStruct.ShowTicksCheck == eCheckState.E_CHECKED)
            {
                scaleTabPage.xLblMajorDiv.Enabled = true;
                scaleTabPage.xlblMinorDiv.Enabled = true;
                scaleTabPage.xNumMajorDiv.Enabled = true;
                scaleTabPage.xNumMinorDiv.Enabled = true;
                scaleTabPage.xChkOnShowTickNo.Enabled = true;
                scaleTabPage.xChkOnShowGrid.Enabled = true;
                scaleTabPage.xShowTicksColorPicker.Enabled = true;
                scaleTabPage.xLblShowTickColor.Enabled = true;
                if (newPartLabelCDC.EntityType == eEntityType.E_BARCHART)
                {
                    scaleTabPage.xCmbBxGridType.Items.Remove(gridStyleDataOver);
                }
            }
            else
            {
                scaleTabPage.xLblMajorDiv.Enabled = false;
                scaleTabPage.xlblMinorDiv.Enabled = false;
                scaleTabPage.xNumMajorDiv.Enabled = false;
                scaleTabPage.xNumMinorDiv.Enabled = false;
                scaleTabPage.xChkOnShowTickNo.Enabled = false;
                scaleTabPage.xChkOnShowTickNo.Checked = false;
                scaleTabPage.xShowTicksColorPicker.Enabled = false;
                scaleTabPage.xLblShowTickColor.Enabled = false;
                if (ChartTypeForLineChart == eLineChartType.Histogram)
                {
                    scaleTabPage.xChkOnShowGrid.Enabled = false;
                    scaleTabPage.xChkOnShowGrid.Checked = false;
                }

                if (!scaleTabPage.xCmbBxGridType.Items.Contains(gridStyleDataOver))
                {
                    scaleTabPage.xCmbBxGridType.Items.Add(gridStyleDataOver);
                }
            }
            EnableDisableOnXShowTickNumbers();
            if (tempXScalePageStruct.ShowGridCheck == eCheckState.E_CHECKED)
            {
                PopulateXGridTypeCmbBx(ref scaleTabPage.xCmbBxGridType, tempXScalePageStruct.GridType,
                     tempXScalePageStruct.ShowTicksCheck);
            }
        }

        /// <summary>
        /// The division counts are narrowed to short by the cast when stored in the struct.
        /// </summary>
        protected void xNumMajorDiv_ValueChanged(object sender, EventArgs e)
        {
            tempXScalePageStruct.MajorDivisions = (short)scaleTabPage.xNumMajorDiv.Value;
        }

        protected void xNumMinorDiv_ValueChanged(object sender, EventArgs e)
        {
            tempXScalePageStruct.MinorDivisions = (short)scaleTabPage.xNumMinorDiv.Value;
        }

        /// <summary>
        /// The tick, tick-number and grid colours have no change handlers here, so this copies them
        /// from the pickers on demand. It must run before the struct's colours are read.
        /// </summary>
        protected void SetXTickColor()
        {
            tempXScalePageStruct.TickColor = scaleTabPage.xShowTicksColorPicker.SelectedColor;
            tempXScalePageStruct.TickNumberColor = scaleTabPage.xShowTickNumColorPicker.SelectedColor;
            tempXScalePageStruct.GridColor = scaleTabPage.xShowGridColorPicker.SelectedColor;
        }

        /// <summary>
        /// The struct stores digit counts as bytes, while CheckScaleDigitsAndFloatingDigits
        /// compares the input values directly.
        /// </summary>
        protected void xIntInptFloatingPoints_ValueChanged(object sender, EventArgs e)
        {
            tempXScalePageStruct.FloatingDigit = (byte)scaleTabPage.xIntInptFloatingPoints.Value;
        }

        protected void xIntInptDigits_ValueChanged(object sender, EventArgs e)
        {
            tempXScalePageStruct.Digits = (byte)scaleTabPage.xIntInptDigits.Value;
        }

        /// <summary>
        /// Stores the new state before recomputing, because the enable logic reads the struct.
        /// </summary>
        protected void xChkBxFloatingPoints_CheckedChanged(object sender, EventArgs e)
        {
            tempXScalePageStruct.EDisplayFloatingPoint =
             this.GetCheckedStatusofCheckboxControl(scaleTabPage.xChkBxFloatingPoints);
            EnableDisableXFloatingPointControls();
        }

        /// <summary>
        /// Digits and the floating-point checkbox need only tick numbers on; the floating-digit
        /// input needs floating point on as well. Whenever that input is disabled, floating digits
        /// go back to 3 in struct and control, so a value typed earlier is lost once either
        /// checkbox is cleared.
        /// </summary>
        protected void EnableDisableXFloatingPointControls()
        {
            if (tempXScalePageStruct.ShowTickNumberCheck == eCheckState.E_CHECKED)
            {
                scaleTabPage.xChkBxFloatingPoints.Enabled = true;
                scaleTabPage.xLblDigits.Enabled = true;
                scaleTabPage.xIntInptDigits.Enabled = true;

            }
            else
            {
                scaleTabPage.xChkBxFloatingPoints.Enabled = false;
                scaleTabPage.xLblDigits.Enabled = false;
                scaleTabPage.xIntInptDigits.Enabled = false;
            }

            if (tempXScalePageStruct.EDisplayFloatingPoint == eCheckState.E_CHECKED
                && tempXScalePageStruct.ShowTickNumberCheck == eCheckState.E_CHECKED)
            {
                scaleTabPage.xLblFloatingPoints.Enabled = true;
                scaleTabPage.xIntInptFloatingPoints.Enabled = true;
            }
            else
            {
                scaleTabPage.xLblFloatingPoints.Enabled = false;
                scaleTabPage.xIntInptFloatingPoints.Enabled = false;
                tempXScalePageStruct.FloatingDigit = 3;
                scaleTabPage.xIntInptFloatingPoints.Value = (int)tempXScalePageStruct.FloatingDigit;
            }
        }

        /// <summary>
        /// Y counterpart of the method above, with the same rules applied to tempYScalePageStruct
        /// and the y controls.
        /// </summary>
        protected void EnableDisableYFloatingPointControls()
        {
            if (tempYScalePageStruct.ShowTickNumberCheck == eCheckState.E_CHECKED)
            {
                scaleTabPage.yChkBxFloatingPoints.Enabled = true;
                scaleTabPage.yLblDigits.Enabled = true;
                scaleTabPage.yIntInptDigits.Enabled = true;

            }
            else
            {
                scaleTabPage.yChkBxFloatingPoints.Enabled = false;
                scaleTabPage.yLblDigits.Enabled = false;
                scaleTabPage.yIntInptDigits.Enabled = false;
            }

            if (tempYScalePageStruct.EDisplayFloatingPoint == eCheckState.E_CHECKED
                && tempYScalePageStruct.ShowTickNumberCheck == eCheckState.E_CHECKED)
            {
                scaleTabPage.yLblFloatingPoints.Enabled = true;
                scaleTabPage.yIntInptFloatingPoints.Enabled = true;
            }
            else
            {
                scaleTabPage.yLblFloatingPoints.Enabled = false;
                scaleTabPage.yIntInptFloatingPoints.Enabled = false;
                tempYScalePageStruct.FloatingDigit = 3;
                scaleTabPage.yIntInptFloatingPoints.Value = (int)tempYScalePageStruct.FloatingDigit;
            }
        }

        /// <summary>
        /// The list order depends on the OI type: standard first, then stroke only without outline
        /// fonts, then 7-segment, except on the 150-dot touch type where only the first entry
        /// exists. An out-of-range index falls back to the first entry; other errors are logged.
        /// </summary>
        protected void PopulateScaleFontCmbBx(ref DevComponents.DotNetBar.Controls.ComboBoxEx scaleFontCmbBx, byte fontIndex)
        {
            try
            {
                string europeanString = String.Empty;
                string strokeString = String.Empty;
                string SevenSegment = String.Empty;

                // OI types with outline fonts label the first entry with the European string;
                // others use the standard string.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                    europeanString = (XMLResourceManager.Default.GetMLString("WNV_European_50"));
                else
                    europeanString = (XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_STANDARD_50"));
                strokeString = (XMLResourceManager.Default.GetMLString("WNV_FONT_STROKE_50"));
                SevenSegment = (XMLResourceManager.Default.GetMLString("WNV_FONT_7_SEGMENT_50"));
                scaleFontCmbBx.Items.Clear();
                scaleFontCmbBx.Items.Add(europeanString);
                if (ConfigurationDataBase.Default.GetCurrentOIType() != eOIType.eT_TOUCH_150DOT)
                {
                    if (!CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                    {
                        scaleFontCmbBx.Items.Add(strokeString);
                    }
                    scaleFontCmbBx.Items.Add(SevenSegment);
                }
                // With outline fonts on a type other than 150-dot, the list is standard then
                // 7-segment, so fontIndex 2 is out of range and selects entry 0. The index is a
                // list position, so callers must map font types to positions for the current OI
                // type.
                scaleFontCmbBx.SelectedIndex = fontIndex < scaleFontCmbBx.Items.Count ? fontIndex : 0;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                   new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception),
                   null);
            }
        }

        /// <summary>
        /// Only the standard, TrueType and stroke types change anything. Standard: style is enabled
        /// and magnification shown only when X font controls are shown without outline fonts, size
        /// is shown only with outline fonts, and without them size is forced to 8. TrueType and
        /// stroke: style is disabled and reset, magnification hidden, size always shown. The size
        /// limit is 512 with outline fonts, else 128. Dimmed-checked tick numbers then disable
        /// style for any type.
        /// </summary>
        protected void EnableDisableOnXFontTypeChange()
        {
            bool isOutlineFontSupported = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
            switch (tempXScalePageStruct.Tick_byFontType)
            {
                case (byte)eFontType.EX_STANDARD:
                    scaleTabPage.xStyleLbl.Enabled =
                    scaleTabPage.xStyleCmbBx.Enabled = ShowXFontCtrls && !isOutlineFontSupported;
                    scaleTabPage.xMagnificationWLbl.Visible =
                    scaleTabPage.xMagnificationWCmbBx.Visible =
                    scaleTabPage.xMagnificationHLbl.Visible =
                    scaleTabPage.xMagnificationHCmbBx.Visible = ShowXFontCtrls && !isOutlineFontSupported;
                    scaleTabPage.xSizeLbl.Visible =
                    scaleTabPage.xSizeIntInpt.Visible = ShowXFontCtrls && isOutlineFontSupported;
                    scaleTabPage.xSizeIntInpt.MaxValue = isOutlineFontSupported ? 512 : 128;
                    if (!isOutlineFontSupported)
                        scaleTabPage.xSizeIntInpt.Value = 8;
                    break;
                case (byte)eFontType.EX_TRUE_TYPE:
                case (byte)eFontType.EX_STROKE:

                    scaleTabPage.xStyleLbl.Enabled =
                    scaleTabPage.xStyleCmbBx.Enabled = false;//style is available only for standard Font type
                    if (scaleTabPage.xStyleCmbBx.Items.Count > 0)
                    {
                        scaleTabPage.xStyleCmbBx.SelectedIndex = 0;
                    }
                    scaleTabPage.xMagnificationWLbl.Visible =
                    scaleTabPage.xMagnificationWCmbBx.Visible =
                    scaleTabPage.xMagnificationHLbl.Visible =
                    scaleTabPage.xMagnificationHCmbBx.Visible = false;
                    scaleTabPage.xSizeLbl.Visible =
                    scaleTabPage.xSizeIntInpt.Visible = true;
                    scaleTabPage.xSizeIntInpt.MaxValue = isOutlineFontSupported ? 512 : 128;
                    break;
                default:
                    break;
            }
            if (tempXScalePageStruct.ShowTickNumberCheck == eCheckState.E_DIMMED_CHECKED)
            {
                scaleTabPage.xStyleLbl.Enabled =
                    scaleTabPage.xStyleCmbBx.Enabled = false;
            }
        }

        /// <summary>
        /// Y counterpart of the method above, with the same rules read from tempYScalePageStruct
        /// and ShowYFontCtrls.
        /// </summary>
        protected void EnableDisableOnYFontTypeChange()
        {
            bool isOutlineFontSupported = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
            switch (tempYScalePageStruct.Tick_byFontType)
            {
                case (byte)eFontType.EX_STANDARD:
                    scaleTabPage.yStyleLbl.Enabled =
                    scaleTabPage.yStyleCmbBx.Enabled = ShowYFontCtrls && !isOutlineFontSupported;
                    scaleTabPage.yMagnificationWLbl.Visible =
                    scaleTabPage.yMagnificationWCmbBx.Visible =
                    scaleTabPage.yMagnificationHLbl.Visible =
                    scaleTabPage.yMagnificationHCmbBx.Visible = ShowYFontCtrls && !isOutlineFontSupported;
                    scaleTabPage.ySizeLbl.Visible =
                    scaleTabPage.ySizeIntInpt.Visible = ShowYFontCtrls && isOutlineFontSupported;
                    scaleTabPage.ySizeIntInpt.MaxValue = isOutlineFontSupported ? 512 : 128;
                    if (!isOutlineFontSupported)
                        scaleTabPage.ySizeIntInpt.Value = 8;
                    break;
                case (byte)eFontType.EX_TRUE_TYPE:
                case (byte)eFontType.EX_STROKE:

                    scaleTabPage.yStyleLbl.Enabled =
                    scaleTabPage.yStyleCmbBx.Enabled = false;//style is available only for standard Font type
                    if (scaleTabPage.yStyleCmbBx.Items.Count > 0)
                    {
                        scaleTabPage.yStyleCmbBx.SelectedIndex = 0;
                    }
                    scaleTabPage.yMagnificationWLbl.Visible =
                    scaleTabPage.yMagnificationWCmbBx.Visible =
                    scaleTabPage.yMagnificationHLbl.Visible =
                    scaleTabPage.yMagnificationHCmbBx.Visible = false;
                    scaleTabPage.ySizeLbl.Visible =
                    scaleTabPage.ySizeIntInpt.Visible = true;
                    scaleTabPage.ySizeIntInpt.MaxValue = isOutlineFontSupported ? 512 : 128;
                    break;
                default:
                    break;
            }
            if (tempYScalePageStruct.ShowTickNumberCheck == eCheckState.E_DIMMED_CHECKED)
            {
                scaleTabPage.yStyleLbl.Enabled =
                    scaleTabPage.yStyleCmbBx.Enabled = false;
            }
        }

        /// <summary>
        /// With ticks checked, both grid types are offered and the text is set to match gridStyle;
        /// any other style leaves no text chosen after the clear. With ticks unchecked or dimmed,
        /// only data-over is offered and it is selected.
        /// </summary>
        protected void PopulateYGridTypeCmbBx(ref DevComponents.DotNetBar.Controls.ComboBoxEx gridTypeCmbBx,
            eGridStyle gridStyle, eCheckState showTickCheckState)
        {
            gridTypeCmbBx.Items.Clear();

            if (showTickCheckState == eCheckState.E_CHECKED)
            {
                gridTypeCmbBx.Items.Add(gridStyleScale);
                gridTypeCmbBx.Items.Add(gridStyleDataOver);
                if (gridStyle == eGridStyle.E_GRID_DATA_OVER)
                {
                    gridTypeCmbBx.Text = gridStyleDataOver;
                }
                else if (gridStyle == eGridStyle.E_GRID_SCALE)
                {
                    gridTypeCmbBx.Text = gridStyleScale;
                }
            }
            else
            {
                gridTypeCmbBx.Items.Add(gridStyleDataOver);
                gridTypeCmbBx.Text = gridStyleDataOver;
            }
        }

        /// <summary>
        /// Unlike the Y version, the scale entry is offered only when this handler is a
        /// BarChartPropertiesDldHandler, and other charts always end on data-over. For example, a
        /// non-bar handler with ticks checked and gridStyle scale gets a single data-over item,
        /// selected.
        /// </summary>
        protected void PopulateXGridTypeCmbBx(ref DevComponents.DotNetBar.Controls.ComboBoxEx gridTypeCmbBx,
            eGridStyle gridStyle, eCheckState showTickCheckState)
        {
            gridTypeCmbBx.Items.Clear();
            if (showTickCheckState == eCheckState.E_CHECKED)
            {
                if (this is BarChartPropertiesDldHandler)
                {
                    gridTypeCmbBx.Items.Add(gridStyleScale);
                }
                gridTypeCmbBx.Items.Add(gridStyleDataOver);
                if (this is BarChartPropertiesDldHandler)
                {
                    if (gridStyle == eGridStyle.E_GRID_DATA_OVER)
                    {
                        gridTypeCmbBx.Text = gridStyleDataOver;
                    }
                    else if (gridStyle == eGridStyle.E_GRID_SCALE)
                    {
                        gridTypeCmbBx.Text = gridStyleScale;
                    }
                }
                else
                {
                    gridTypeCmbBx.Text = gridStyleDataOver;
                }
            }
            else
            {
                gridTypeCmbBx.Items.Add(gridStyleDataOver);
                gridTypeCmbBx.Text = gridStyleDataOver;
            }
        }

        /// <summary>
        /// Selects by position, expecting scale at index 0 and data-over at index 1, the layout
        /// PopulateYGridTypeCmbBx builds with ticks checked. Dimmed ticks force index 1, and an
        /// unknown style leaves the selection unchanged.
        /// </summary>
        private void SetGridType(ref DevComponents.DotNetBar.Controls.ComboBoxEx gridTypeCmbBx,
           eGridStyle gridStyle, eCheckState showTickCheckState)
        {
            if (showTickCheckState == eCheckState.E_DIMMED_CHECKED)
            {
                gridTypeCmbBx.SelectedIndex = 1;
                return;
            }

            if (gridStyle == eGridStyle.E_GRID_SCALE)
            {
                gridTypeCmbBx.SelectedIndex = 0;
            }
            else if (gridStyle == eGridStyle.E_GRID_DATA_OVER)
            {
                gridTypeCmbBx.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Reads the style back from the combo text, so the text must match gridStyleScale or
        /// gridStyleDataOver exactly. Any other text, including empty, gives data-over, so the
        /// result is never eUnKnown.
        /// </summary>
        protected eGridStyle GetGridType(DevComponents.DotNetBar.Controls.ComboBoxEx gridTypeCmbBx)
        {
            eGridStyle gridStyle;
            gridStyle = eGridStyle.eUnKnown;
            if (gridTypeCmbBx.Text.Equals(gridStyleScale))
            {
                gridStyle = eGridStyle.E_GRID_SCALE;
            }
            else if (gridTypeCmbBx.Text.Equals(gridStyleDataOver))
            {
                gridStyle = eGridStyle.E_GRID_DATA_OVER;
            }
            else
            {
                gridStyle = eGridStyle.E_GRID_DATA_OVER;
            }
            return gridStyle;
        }

        /// <summary>
        /// The item order here must match the indexes in SetLineType and GetLineType, so adding or
        /// moving an entry means changing both switches.
        /// </summary>
        protected void PopulateScaleLineTypeCmbBx(ref DevComponents.DotNetBar.Controls.ComboBoxEx lineTypeCmbBx,
            eLineStyle lineStyle)
        {
            string lineTypeSolid = XMLResourceManager.Default.GetMLString("WNV_LINE_TYPE_SOLID_50");
            string lineTypeDot = XMLResourceManager.Default.GetMLString("WNV_LINE_TYPE_DOT_50");
            string lineTypeDash = XMLResourceManager.Default.GetMLString("WNV_LINE_TYPE_DASH_50");
            string lineTypeLongDash = XMLResourceManager.Default.GetMLString("WNV_LINE_TYPE_LONG_DASH_50");
            string lineTypeLongDashDot = XMLResourceManager.Default.GetMLString("WNV_LINE_TYPE_LONG_DASH_DOT_50");
            string lineTypeLongDashDotDot = XMLResourceManager.Default.GetMLString("WNV_LINE_TYPE_LONG_DASH_DOT_DOT_50");
            lineTypeCmbBx.Items.Clear();
            lineTypeCmbBx.Items.Add(lineTypeSolid);
            lineTypeCmbBx.Items.Add(lineTypeDot);
            lineTypeCmbBx.Items.Add(lineTypeDash);
            lineTypeCmbBx.Items.Add(lineTypeLongDash);
            lineTypeCmbBx.Items.Add(lineTypeLongDashDot);
            lineTypeCmbBx.Items.Add(lineTypeLongDashDotDot);
            SetLineType(lineTypeCmbBx, lineStyle);
        }

        /// <summary>
        /// A style outside the six listed cases leaves whatever selection the combo has after being
        /// cleared.
        /// </summary>
        private void SetLineType(DevComponents.DotNetBar.Controls.ComboBoxEx lineTypeCmbBx,
            eLineStyle lineStyle)
        {
            switch (lineStyle)
            {
                case eLineStyle.E_SOLID:
                    lineTypeCmbBx.SelectedIndex = 0;
                    break;
                case eLineStyle.E_DOTTED:
                    lineTypeCmbBx.SelectedIndex = 1;
                    break;
                case eLineStyle.E_DASHED:
                    lineTypeCmbBx.SelectedIndex = 2;
                    break;
                case eLineStyle.E_LONGDASHED:
                    lineTypeCmbBx.SelectedIndex = 3;
                    break;
                case eLineStyle.E_LONGDASHDOT:
                    lineTypeCmbBx.SelectedIndex = 4;
                    break;
                case eLineStyle.E_LONGDASHDOTDOT:
                    lineTypeCmbBx.SelectedIndex = 5;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reverses SetLineType. No selection (-1) or any index past 5 gives solid.
        /// </summary>
        protected eLineStyle GetLineType(DevComponents.DotNetBar.Controls.ComboBoxEx lineTypeCmbBx)
        {
            eLineStyle lineStyle = eLineStyle.E_SOLID;
            switch (lineTypeCmbBx.SelectedIndex)
            {
                case 0:
                    lineStyle = eLineStyle.E_SOLID;
                    break;
                case 1:
                    lineStyle = eLineStyle.E_DOTTED;
                    break;
                case 2:
                    lineStyle = eLineStyle.E_DASHED;
                    break;
                case 3:
                    lineStyle = eLineStyle.E_LONGDASHED;
                    break;
                case 4:
                    lineStyle = eLineStyle.E_LONGDASHDOT;
                    break;
                case 5:
                    lineStyle = eLineStyle.E_LONGDASHDOTDOT;
                    break;
            }
            return lineStyle;
        }

        /// <summary>
        /// The check runs only for 32-bit real data when the chosen axis's show-ticks,
        /// show-tick-numbers and floating-point boxes are all checked; otherwise it returns true.
        /// For example, 6 digits with 7 floating digits shows the error, switches to the scale tab,
        /// focuses the floating-digit input and returns false, while 6 and 6 pass. It reads the
        /// controls directly, not the scale structs.
        /// </summary>
        protected bool CheckScaleDigitsAndFloatingDigits(bool isFloat32, bool isXDigits)
        {
            bool isValid = true;
            bool isDigitProperty = 
                isXDigits ? scaleTabPage.xChkOnShowTicks.Checked : scaleTabPage.yChkOnShowTicks.Checked;
            bool isDigitxShowNum =
                isXDigits ? scaleTabPage.xChkOnShowTickNo.Checked : scaleTabPage.yChkOnShowTickNo.Checked;
            bool isFloatPoint =
                isXDigits ? scaleTabPage.xChkBxFloatingPoints.Checked : scaleTabPage.yChkBxFloatingPoints.Checked;
            if (isFloat32 && isDigitProperty && isDigitxShowNum && isFloatPoint)
            {
                int digitNum = isXDigits ? scaleTabPage.xIntInptDigits.Value : scaleTabPage.yIntInptDigits.Value;
                if ((isXDigits ? scaleTabPage.xIntInptFloatingPoints.Value : 
                    scaleTabPage.yIntInptFloatingPoints.Value) > digitNum)
                {
                    MessageBox.Show(errMessageInvalidScaledata, dialogTitleString,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    partObjectPropertiesDialog.tabControl1.SelectedTab = scaleTbItem;
                    if (isXDigits)
                    {
                        scaleTabPage.xIntInptFloatingPoints.Focus();
                    }
                    else
                    {
                        scaleTabPage.yIntInptFloatingPoints.Focus();
                    }
                    isValid = false;
                }
            }
            return isValid;
        }
        #endregion

        /// <summary>
        /// AddLabelTab uses partObjectPropertiesDialog and newPartLabelCDC and runs after
        /// base.Init. AddScaleTab is not called here.
        /// </summary>
        protected override void Init()
        {
            base.Init();

            this.AddLabelTab();
        }

        protected override void OnBtnOkClick()
        {
            base.OnBtnOkClick();
        }

    }
}
