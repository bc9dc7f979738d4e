/*
 * Builds and runs the modal properties dialog for a bar chart part. The constructor clones the
 * part's BarChartCDC so that every tab edits a local copy. Init then creates the general, data,
 * view and data-over pages, adds the scale, label, trigger-condition and option tabs, wires the
 * events and shows the dialog. Handlers keep the view controls in step with the chosen OFF image,
 * adjust the scale and label controls when those tabs are opened, open device pickers, and
 * normalise the origin, minimum and maximum boxes when they lose focus. Init runs inside the
 * constructor, so construction does not return until the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindOINV3.DialogManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV4.TagManager;
using System.Globalization;
using WindLDR.Globals.ResourceManagement;
using TCE.ICore;
using WindOINV4.MonitorManager;
using WindOINV4.WebPageEditor;
using DevComponents.DotNetBar.Controls;
using GartaVan;
using WindOINV3.Common.Factory;
using WindLDR.CommonInterfaces.TagManager;
using WindOINV3.ProjectDB;
using WindOINV3.CDC;
using static DevComponents.DotNetBar.TabStrip;

namespace WindOINV3.DialogEventHandlers
{
    partial class BarChartPropertiesDldHandler : ChartPropertiesDlgHandler
    {
        #region int Variables

        /// <summary>
        /// General tab page. Its data type and chart type combos, its origin, minimum and maximum
        /// radio buttons and its device text boxes are all wired in SubcribeEvents.
        /// </summary>
        private BarChartPropertiesGeneralTabPage barChartPropertiesgeneraltabpage = null;
        private TabControlPanel generalTbCtrlPanel = null;
        protected TabControlPanel dataTbCtrlPanel = null;
        protected BarChartPropertiesDataTabPage dataPropertiesTabPage = null;

        private Data.DataObjects.PartObjectComponent selectedComponent = null;

        /// <summary>
        /// Clone of the part's CDC that the tabs edit. The constructor also assigns it to
        /// newPartLabelCDC, so both fields refer to the same object.
        /// </summary>
        private BarChartCDC BarChartCDC_LocalCopy = null;
        /// <summary>
        /// Reference to the part's own CDC object, not a clone, unlike BarChartCDC_LocalCopy.
        /// </summary>
        private BarChartCDC BarChartCDC_Original = null;

        /// <summary>
        /// Assigned in Init from WNVManager's NV3 symbol table.
        /// </summary>
        ISymbolTable symbolTable;

        protected double maxLimitForValue;
        protected double minLimitForValue;

        string floatOrginValue;
        string floatMinValue;
        string floatMaxValue;

        int totalRows = 11;

        bool isOpenedFlag;

        eDataType preDataType = eDataType.UNDEFINED;

        /// <summary>
        /// Field initialisers run before the constructor body, so this message is fetched from the
        /// resource manager each time a handler is created.
        /// </summary>
        string errMessageBarInvalid = XMLResourceManager.Default.GetMLString("WNV_BAR_CHART_DATA_INVALID_MESSAGE_50");

        /// <summary>
        /// Stored Use Text Manager states for the X and Y axes. They are passed to
        /// CheckUncheckEnableDisableUseTextManager when the label tab is selected.
        /// </summary>
        bool xUseTextManagerChecked;
        bool yUseTextManagerChecked;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public BarChartPropertiesDldHandler()
        {
            // Any exception from Init is logged and not rethrown, so it never escapes the
            // constructor.
            try
            {
                Init();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Created on 27-09-2017 For WNV NV4 Conversion.
        /// </summary>
        public BarChartPropertiesDldHandler(Common.IComponent component)
        {
            // Failures in the casts, the cloning or the whole dialog run end up in the catch below
            // and are only logged.
            try
            {
                // The component must be a PartObjectComponent whose partDataCDC is a BarChartCDC.
                // Otherwise one of the casts throws and control jumps to the catch.
                selectedComponent = (Data.DataObjects.PartObjectComponent)component;
                entityID = selectedComponent.EntityID;
                layerOrderFrontBack = selectedComponent.LayerOrder;

                // The clone is what the dialog edits, so changes made in the tabs touch the copy
                // rather than partDataCDC itself.
                this.BarChartCDC_LocalCopy = (BarChartCDC)((BarChartCDC)selectedComponent.partDataCDC).Clone();
                this.BarChartCDC_Original = (BarChartCDC)selectedComponent.partDataCDC;
                // initialPartLabelCDC is a second, separate clone that keeps the pre-edit state,
                // independent of the copy the tabs change.
                initialPartLabelCDC = (PartCommonDataCDC)this.BarChartCDC_LocalCopy.Clone();
                this.newPartLabelCDC = this.BarChartCDC_LocalCopy;
                // The entity type is forced on the copy, whatever value the clone carried.
                this.BarChartCDC_LocalCopy.EntityType = eEntityType.E_BARCHART;
                Init();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        private void Init()
        {
            // The flag is cleared on the part's own CDC, not on the copy, before the dialog opens.
            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;
            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_BAR_CHART_PROPERTIES_DIALOG_TITLE_50");

            if (this.BarChartCDC_LocalCopy != null)
            {
                // The pre-edit snapshot is taken again from the local copy just before the tabs
                // are built.
                initialPartLabelCDC = (PartCommonDataCDC)this.BarChartCDC_LocalCopy.Clone();
            }

            symbolTable = WNVManager.Default.NV3SymbolTable;

            DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.PartObjectPropertiesDialog;
            // DialogType is set on the shared factory before CreateDialog, and the result is cast
            // to PartObjectPropertiesDialog.
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = dialogTitleString;

            //Tab 1
            barChartPropertiesgeneraltabpage = new BarChartPropertiesGeneralTabPage();
           
            // Caps the part name through the text box's MaxByteLength property at 20.
            barChartPropertiesgeneraltabpage.txtPartName.MaxByteLength = 20u;
            CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, barChartPropertiesgeneraltabpage);
            generalTbItem.Text = generalTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);
            // CurrentDataType is taken from the copy before the data tab is created.
            this.CurrentDataType = BarChartCDC_LocalCopy.DataType;

            //Tab  - Data
            dataPropertiesTabPage = new BarChartPropertiesDataTabPage();
            CreateTabPage(ref dataTbItem, ref dataTbCtrlPanel, dataPropertiesTabPage);
            dataTbItem.Text = dataTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(dataTbItem);

            // The numeric control accepts 0 to 10 inclusive and starts at 0. Both Value and Text
            // are set so the displayed text matches the value.
            dataPropertiesTabPage.intNumber.MaxValue = 10;
            dataPropertiesTabPage.intNumber.MinValue = 0;
            dataPropertiesTabPage.intNumber.Value = 0;
            dataPropertiesTabPage.intNumber.Text = 0.ToString();
            // Hands the data tab's grid to tempDataGridView.
            tempDataGridView = dataPropertiesTabPage.grdSettings;

            // This must run after both the general and the data pages exist, because it sets the
            // IME mode on text boxes in each of them.
            SetDeviceImeModeFromAutoChangeIME();
            //Tab  - View
            viewPropertiesTabPage = new CommonViewPropertiesTabPage();

            CreateTabPage(ref viewTbItem, ref viewTbCtrlPanel, viewPropertiesTabPage);
            viewTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_TITLE_50");
            partObjectPropertiesDialog.tabControl1.Tabs.Add(viewTbItem);
            // The OFF pattern picker is told the component type before InitViewTab fills the view
            // tab.
            viewPropertiesTabPage.offPatternPicker.SelectedComponent = selectedComponent.ComponentType;
            InitViewTab();
            // The OFF group panel is only re-evaluated when the view is neither Picture nor None.
            if (!viewPropertiesTabPage.rdoPicture.Checked && !viewPropertiesTabPage.rdoNone.Checked)
            {
                ShowHideFlangeControlData();
            }
            // The data-over page is always created, because AddDevicesToSymbolTable reads its
            // controls. Its tab is only added in information display mode.
            AddCommonDataOverTabPropertiesDlg();

            if (this.BarChartCDC_LocalCopy.CurrentMode == eCurrentMode.INFORMATION_DISPLAY)
            {
                partObjectPropertiesDialog.tabControl1.Tabs.Add(dataOverTbItem);
            }
            // Enables or disables the gradation and None patterns of the pattern picker for the
            // "BARCHART" case.
            tempPatternPicker.EnableDisbleGradationNonePatterns("BARCHART");

            AddScaleTab();
            AddLabelTab();
            AddTriggerConditionTabToPropertiesDlg();
            AddOptionTab();

            // Subscription needs every page and the dialog's OK and Advanced buttons to exist, so
            // it comes after all the tabs are added.
            SubcribeEvents();

            //Refresh Tabs
            partObjectPropertiesDialog.tabControl1.Refresh();
            ShowHideOptionTAbControls();

            IsAdvancedPropVisited = false;
            SetDialogInfo();
            SetDataOverPageInformation();

            // The dialog is sized from the scale page. For example, a 500 by 400 scale page gives
            // a dialog 560 wide, a tab control 450 high and a dialog 550 high.
            partObjectPropertiesDialog.Width = scaleTabPage.Width + 60;
            partObjectPropertiesDialog.tabControl1.Height = scaleTabPage.Height + 50;
            partObjectPropertiesDialog.Height = partObjectPropertiesDialog.tabControl1.Height + 100;
            SetSelectedTab(selectedComponent);
            
            // ShowDialog is modal and blocks here until the dialog closes, inside the constructor
            // call.
            partObjectPropertiesDialog.ShowDialog();
        }

        private void SetDeviceImeModeFromAutoChangeIME()
        {
            // One IME mode is read once and applied to the three origin, minimum and maximum
            // device boxes and to the data tab's textBox1.
            ImeMode imeModeAutoChangeIME = WNVManager.Default.GetImeModeFromAutoChangeIME();
            barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.ImeMode = imeModeAutoChangeIME;
            barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.ImeMode = imeModeAutoChangeIME;
            barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.ImeMode = imeModeAutoChangeIME;
            dataPropertiesTabPage.textBox1.ImeMode = imeModeAutoChangeIME;
        }

        private void ShowHideOptionTAbControls()
        {
            // The front layer control of the option tab is always made visible.
            optionPropertiesTabPage.frontLayer.Visible = true; 
            
        }

        public override void btnBrowse_Click(object sender, EventArgs e)
        {
            // The base browse runs first, so the OFF image ID may already have changed when the
            // panel state is re-evaluated below.
            base.btnBrowse_Click(sender, e);

            if (!viewPropertiesTabPage.rdoPicture.Checked && !viewPropertiesTabPage.rdoNone.Checked)
            {
                ShowHideFlangeControlData();
            }
        }

        public override void ShowHideFlangeControlData()
        {
            // Looks up the representation by the current part name and the OFF image ID of
            // newPartLabelCDC. That object must therefore be a PartImageCDC, or the cast throws.
            // When the lookup returns null, the panel keeps its previous Enabled state.
            WindOINV3.RepManager.RepresentationClasses.Representation rep = WindOINV3.RepManager.RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(WindOINV3.RepManager.RepresentationManager.Default.GetPartCurrentName(), (int)((PartImageCDC)newPartLabelCDC).OFFImageID);

            if (rep != null)
            {
                // For a complex representation the count comes from its flange representation;
                // otherwise it comes from the representation itself.
                if (rep.IfObjectIsComplex)
                {
                    // The panel is enabled only for more than two OFF shapes. With 2 shapes it is
                    // disabled; with 3 it is enabled.
                    if (((WindOINV3.RepManager.RepresentationClasses.ComplexRepresentation)rep).FlangeRepresentation.OffShapes <= 2)
                    {
                        viewPropertiesTabPage.offGroupPanel.Enabled = false;
                    }

                    else
                    {
                        viewPropertiesTabPage.offGroupPanel.Enabled = true;
                    }
                }

                else
                {
                    if (rep.OffShapes <= 2)
                    {
                        viewPropertiesTabPage.offGroupPanel.Enabled = false;
                    }

                    else
                    {
                        viewPropertiesTabPage.offGroupPanel.Enabled = true;
                    }
                }
            }
        }

        protected void AddCommonDataOverTabPropertiesDlg()
        {
            // Each call builds a new page and tab item. InitDataOverTab then loads the page from
            // the CDC.
            dataOverPropertiesTabPage = new CommonDataOverPropertiesTabPage();

            CreateTabPage(ref dataOverTbItem, ref dataOverTbCtrlPanel, dataOverPropertiesTabPage);
            dataOverTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_DATADISPLAY_PROPERTIES_DATA_OVER_PAGE_TITLE_50");

            InitDataOverTab();
        }

        void SubcribeEvents()
        {
            // The events are attached after the pages were filled in Init.
            this.barChartPropertiesgeneraltabpage.cmbDataType.SelectedIndexChanged += new EventHandler(cmbDataType_SelectedIndexChanged);
            this.barChartPropertiesgeneraltabpage.cmbChartType.SelectedIndexChanged += new EventHandler(cmbChartType_SelectedIndexChanged);


            this.barChartPropertiesgeneraltabpage.rbOriginValue.CheckedChanged += new System.EventHandler(this.rbOriginValue_CheckedChanged);
            this.barChartPropertiesgeneraltabpage.rbOriginDevice.CheckedChanged += new System.EventHandler(this.rbOriginDevice_CheckedChanged);

            this.barChartPropertiesgeneraltabpage.rbMinimumValue.CheckedChanged += new System.EventHandler(this.rbMinimumValue_CheckedChanged);
            this.barChartPropertiesgeneraltabpage.rbMinimumDevice.CheckedChanged += new System.EventHandler(this.rbMinimumDevice_CheckedChanged);

            this.barChartPropertiesgeneraltabpage.rbMaximumValue.CheckedChanged += new System.EventHandler(this.rbMaximumValue_CheckedChanged);
            this.barChartPropertiesgeneraltabpage.rbMaximumDevice.CheckedChanged += new System.EventHandler(this.rbMaximumDevice_CheckedChanged);
            
            //Advanced Button Event
            this.partObjectPropertiesDialog.btnAdvancedBasic.Click += new System.EventHandler(this.btnAdvancedBasic_Click);

            // The OK click goes to btnOk_Click.
            this.partObjectPropertiesDialog.btnOk.Click += new EventHandler(btnOk_Click);
            // The three device boxes share one LostFocus handler. The handler uses the sender to
            // tell which box lost focus.
            this.barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.LostFocus += new EventHandler(this.txtOriginDisplayDevice_LostFocus);
            this.barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.LostFocus += new EventHandler(this.txtOriginDisplayDevice_LostFocus);
            this.barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.LostFocus += new EventHandler(this.txtOriginDisplayDevice_LostFocus);
            this.barChartPropertiesgeneraltabpage.txtPartName.TextChanged += new EventHandler(txtPartName_TextChanged);
            this.barChartPropertiesgeneraltabpage.btnOriginDisplayDevice.Click += new EventHandler(btnOriginDisplayDevice_Click);
            this.barChartPropertiesgeneraltabpage.btnMinimumDisplayDevice.Click += new EventHandler(btnMinimumDisplayDevice_Click);
            this.barChartPropertiesgeneraltabpage.btnMaximumDisplayDevice.Click += new EventHandler(btnMaximumDisplayDevice_Click);

            // Tab changes trigger the scale and label control updates below.
            partObjectPropertiesDialog.tabControl1.SelectedTabChanged += new SelectedTabChangedEventHandler(tabControl1_SelectedTabChanged);

            // The three boxes share TxtValueMax_TextChanged. txtOriginDisplayDevice_LostFocus
            // detaches it for the duration of its rewrite.
            this.barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.TextChanged += new EventHandler(TxtValueMax_TextChanged);
            this.barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.TextChanged += new EventHandler(TxtValueMax_TextChanged);
            this.barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.TextChanged += new EventHandler(TxtValueMax_TextChanged);

            // DropDownClosed and KeyDown are wired on the data type combo in addition to
            // SelectedIndexChanged.
            this.barChartPropertiesgeneraltabpage.cmbDataType.DropDownClosed += new EventHandler(cmbDataType_DropDownClosed);
            this.barChartPropertiesgeneraltabpage.cmbDataType.KeyDown += new KeyEventHandler(cmbDataType_KeyDown);
        }

        void tabControl1_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            // Tabs are matched by title text rather than by the tab object. Any tab whose text
            // equals the scale tab's text takes this branch.
            if (string.Equals(partObjectPropertiesDialog.tabControl1.SelectedTab.Text, scaleTbItem.Text))
            {
                //1 Initialize show/hide flags
                InitializeShowHideBools();

                //2 Show/Hide controls depending upon chart type
                ShowHideScaleTabCtrls();

                // Enabling comes after ShowHideScaleTabCtrls, so for the two X graph types the
                // grid checkbox ends up enabled whatever that call decided.
                if (BarChartCDC_LocalCopy.GraphType == eGraphType.SCALE_X ||
                    BarChartCDC_LocalCopy.GraphType == eGraphType.SCALE_X_WITH_MARKS)
                {
                    scaleTabPage.xChkOnShowGrid.Enabled = true;
                }
            }

            if (string.Equals(partObjectPropertiesDialog.tabControl1.SelectedTab.Text, labelTbItem.Text))
            {
                //1 Initialize show/hide flags
                InitializeShowHideBools();

                //2 Show/Hide controls depending upon chart type
                ShowHideLabelTabControls();

                // X graph types use the X axis checkbox and the stored X state, and Y types use
                // the Y pair. Any other graph type skips the call.
                if (BarChartCDC_LocalCopy.GraphType == eGraphType.SCALE_X ||
                    BarChartCDC_LocalCopy.GraphType == eGraphType.SCALE_X_WITH_MARKS)
                {
                    CheckUncheckEnableDisableUseTextManager(labelPropertiesTabPage.chkXAxis.Checked, xUseTextManagerChecked);
                }

                else if (BarChartCDC_LocalCopy.GraphType == eGraphType.SCALE_Y ||
                    BarChartCDC_LocalCopy.GraphType == eGraphType.SCALE_Y_WITH_MARKS)
                {
                    CheckUncheckEnableDisableUseTextManager(labelPropertiesTabPage.chkYAxis.Checked, yUseTextManagerChecked );
                }
            }
        }

        #region Events

        void btnMaximumDisplayDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the maximum box and the "WORD_R_RW" string to the shared device dialog
                // helper. Errors are logged, not rethrown.
                NV3HelperFunctions.ShowTCEDialogForAll(barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        void btnMinimumDisplayDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the maximum button, but for the minimum device box.
                NV3HelperFunctions.ShowTCEDialogForAll(barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        void btnOriginDisplayDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the maximum button, but for the origin device box.
                NV3HelperFunctions.ShowTCEDialogForAll(barChartPropertiesgeneraltabpage.txtOriginDisplayDevice, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        void txtPartName_TextChanged(object sender, EventArgs e)
        {
            // The part name is saved on every text change, not only when the dialog is confirmed.
            SavePartName(barChartPropertiesgeneraltabpage.txtPartName);
        }

        void txtOriginDisplayDevice_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Detaching TextChanged first means the text written by
                // SetDefualtDataForFloatInMinMax does not fire TxtValueMax_TextChanged. Removal
                // with a new delegate works because delegates of the same target and method
                // compare equal.
                barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.TextChanged -= new EventHandler(TxtValueMax_TextChanged);
                barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.TextChanged -= new EventHandler(TxtValueMax_TextChanged);
                barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.TextChanged -= new EventHandler(TxtValueMax_TextChanged);

                // Rewrites the sender's text if needed, then the three handlers are attached
                // again.
                SetDefualtDataForFloatInMinMax(sender);
                barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.TextChanged += new EventHandler(TxtValueMax_TextChanged);
                barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.TextChanged += new EventHandler(TxtValueMax_TextChanged);
                barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.TextChanged += new EventHandler(TxtValueMax_TextChanged);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        protected void SetDefualtDataForFloatInMinMax(Object sender)
        {
            string floatValue = string.Empty;
            // A value is taken only when the sender's own Value radio button is checked. In device
            // mode floatValue stays empty.
            if (sender.Equals(barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice) && barChartPropertiesgeneraltabpage.rbMinimumValue.Checked)
            {
                floatValue = barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.Text;
            }
            else if (sender.Equals(barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice) && barChartPropertiesgeneraltabpage.rbMaximumValue.Checked)
            {
                floatValue = barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Text;
            }
            else if (sender.Equals(barChartPropertiesgeneraltabpage.txtOriginDisplayDevice) && barChartPropertiesgeneraltabpage.rbOriginValue.Checked)
            {
                floatValue = barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.Text;
            }
            // In device mode the empty branch runs, but none of its conditions match, so nothing
            // changes. For a value-mode box, an empty or whitespace text gets a default.
            if (string.IsNullOrWhiteSpace(floatValue))
            {
                // Defaults are 0 for minimum and origin and 100 for maximum. An empty maximum box
                // therefore becomes "100".
                if (sender.Equals(barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice) && barChartPropertiesgeneraltabpage.rbMinimumValue.Checked)
                {
                    barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.Text = "0";
                }
                else if (sender.Equals(barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice) && barChartPropertiesgeneraltabpage.rbMaximumValue.Checked)
                {
                    barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Text = "100";
                }
                else if (sender.Equals(barChartPropertiesgeneraltabpage.txtOriginDisplayDevice) && barChartPropertiesgeneraltabpage.rbOriginValue.Checked)
                {
                    barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.Text = "0";
                }
            }
            else
            {
                double valueToCheck = 0;
                // Parsing uses the invariant culture with NumberStyles.Any. Text that does not
                // parse, such as "abc", is left as typed.
                if (double.TryParse(floatValue, NumberStyles.Any, CultureInfo.InvariantCulture, out valueToCheck))
                {
                    valueToCheck = double.Parse(floatValue, NumberStyles.Any, CultureInfo.InvariantCulture);
                    if (sender.Equals(barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice) && barChartPropertiesgeneraltabpage.rbMinimumValue.Checked)
                    {
                        // FormTextForFloat32 takes floatValue by ref, and the rewritten string is
                        // what goes back into the box.
                        Helper.FormTextForFloat32(ref floatValue, "0");
                        barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.Text = floatValue;
                    }
                    else if (sender.Equals(barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice) && barChartPropertiesgeneraltabpage.rbMaximumValue.Checked)
                    {
                        // A maximum of exactly 100 is written as the literal "100", without
                        // passing through FormTextForFloat32.
                        if (valueToCheck == 100)
                        {
                            barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Text = "100";
                        }
                        else
                        {
                            Helper.FormTextForFloat32(ref floatValue, "0");
                            barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Text = floatValue;
                        }
                    }
                    else if (sender.Equals(barChartPropertiesgeneraltabpage.txtOriginDisplayDevice) && barChartPropertiesgeneraltabpage.rbOriginValue.Checked)
                    {
                        Helper.FormTextForFloat32(ref floatValue, "0");
                        barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.Text = floatValue;
                    }
                }
            }
        }

        #endregion

        private void AddDevicesToSymbolTable()
        {
            // The three display-device texts are passed whether their radio buttons are in value
            // or device mode.
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(barChartPropertiesgeneraltabpage.txtMinimumDisplayDevice.Text);
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(barChartPropertiesgeneraltabpage.txtMaximumDisplayDevice.Text);
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(barChartPropertiesgeneraltabpage.txtOriginDisplayDevice.Text);

            // The data-over maximum device is added only when device mode is chosen and the
            // Maximum box is checked. The minimum device below follows the same rule, while the
            // report device and the trigger devices are always checked.
            if (dataOverPropertiesTabPage.rdDevice.Checked && dataOverPropertiesTabPage.chkMaximum.Checked)
            {
                WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(BarChartCDC_LocalCopy.commonDataOverStruct.MaxDevice);
            }

            if (dataOverPropertiesTabPage.rdDevice.Checked && dataOverPropertiesTabPage.chkMinimum.Checked)
            {
                WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(BarChartCDC_LocalCopy.commonDataOverStruct.MinDevice);
            }

            //Check for data over device
            WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(BarChartCDC_LocalCopy.commonDataOverStruct.ReportDevice);

            //Check for Trigger Tab Devices
            CheckAndAddTrigerConditionDevices();

            //Add device texts data tab 
            for (int index = 0; index < BarChartCDC_LocalCopy.BarGraphDataList.Count; index++)
            {
                // Reference devices of the data list entries are added only when non-empty; null
                // or empty entries are skipped.
                if (!string.IsNullOrEmpty(BarChartCDC_LocalCopy.BarGraphDataList[index].ReferenceDevice))
                {
                    WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(BarChartCDC_LocalCopy.BarGraphDataList[index].ReferenceDevice);
                }
            }
        }

        #endregion        
    }
}
